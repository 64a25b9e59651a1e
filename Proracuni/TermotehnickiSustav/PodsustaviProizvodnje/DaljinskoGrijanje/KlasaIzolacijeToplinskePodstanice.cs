/*
 * Holds one insulation class of a heat substation: an id, a name, two integer values for the
 * primary and secondary circuit, and a flag marking it as the default. Values come either from the
 * five-argument constructor or from the public setters after the parameterless one. Koef_B_dh_gen
 * pairs an instance of this class with a TipToplinskePodstanice.
 */
using Basics;


namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje
{
    public class KlasaIzolacijeToplinskePodstanice : Logika
    {
        #region Fields

        private int _id;
        private string _naziv;
        private int _primarniKrug;
        private int _sekundarniKrug;
        private bool _default;

        #endregion // Fields

        #region Proprties

        /// <summary>
        /// Fixed display name, the same for every instance.
        /// </summary>
        public override string ObjectName
        {
            get 
            {
                return "Klasa izolacije toplinske podstanice";
            }
        }

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                // The comparison only skips an unchanged assignment; no notification is raised in
                // either case.
                if (this._id != value)
                {
                    this._id = value;
                }
            }
        }

        public string Naziv
        {
            get
            {
                return this._naziv;
            }
            set
            {
                if (this._naziv != value)
                {
                    this._naziv = value;
                }
            }
        }

        public int PrimarniKrug
        {
            get
            {
                return this._primarniKrug;
            }
            set
            {
                if (this._primarniKrug != value)
                {
                    this._primarniKrug = value;
                }
            }
        }

        public int SekundarniKrug
        {
            get
            {
                return this._sekundarniKrug;
            }
            set
            {
                if (this._sekundarniKrug != value)
                {
                    this._sekundarniKrug = value;
                }
            }
        }

        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }

        #endregion // Properties

        #region Constructors

        /// <summary>
        /// The parameter _default hides the field of the same name, so this.Default = _default
        /// stores the argument; it is false when the argument is omitted.
        /// </summary>
        public KlasaIzolacijeToplinskePodstanice(int Id, string Naziv, int PrimarniKrug, int SekundarniKrug, bool _default = false)
        {
            this.Id = Id;
            this.Naziv = Naziv;
            this.PrimarniKrug = PrimarniKrug;
            this.SekundarniKrug = SekundarniKrug;
            this.Default = _default;
        }
        #endregion // Constructors

        #region Methods
        /// <summary>
        /// Leaves Id and both circuit values at 0, Naziv null and Default false.
        /// </summary>
        public KlasaIzolacijeToplinskePodstanice()
        {
        }
        #endregion // Methods
    }
}
