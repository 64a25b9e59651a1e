/*
 * Describes a distribution type of a substation: an id, a name, three flags for low-, medium- and
 * high-temperature distribution, a temperature value Theta_d and a default marker. Only Id and
 * Naziv have setters. The flags, Theta_d and Default are fixed once the constructor has run.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje
{
    public class TipRazvodaPodstanice_Record : Logika
    {
        private int _id;
        private string _naziv;
        private bool _niskotemperaturniRazvod;
        private bool _srednjetemperaturniRazvod;
        private bool _visokotemperaturniRazvod;
        private double _theta_d;
        private bool _default;

        #region Properties

        /// <summary>
        /// Fixed display name, the same for every instance.
        /// </summary>
        public override string ObjectName
        {
            get
            {
                return "Tip razvoda";
            }
        }
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Naziv
        {
            get { return _naziv; }
            set { _naziv = value; }
        }

        /// <summary>
        /// Read-only; the value can only come from the constructor.
        /// </summary>
        public bool NiskotemperaturniRazvod
        {
            get { return _niskotemperaturniRazvod; }
        }

        public bool SrednjetemperaturniRazvod
        {
            get { return _srednjetemperaturniRazvod; }
        }

        public bool VisokotemperaturniRazvod
        {
            get { return _visokotemperaturniRazvod; }
        }

        public double Theta_d
        {
            get { return _theta_d; }
        }

        public bool Default
        {
            get { return _default; }
        }

        #endregion // Properties

        /// <summary>
        /// Writes straight to the fields. The three flags are not checked against each other, so
        /// any combination, including all true or all false, is stored as given. Default is false
        /// when omitted.
        /// </summary>
        public TipRazvodaPodstanice_Record(int id, string naziv, bool niskotemperaturniRazvod, bool srednjetemperaturniRazvod, bool visokotemperaturniRazvod, double theta_d,  bool _default = false)
        {
            this._id = id;
            this._naziv = naziv;
            this._niskotemperaturniRazvod = niskotemperaturniRazvod;
            this._srednjetemperaturniRazvod = srednjetemperaturniRazvod;
            this._visokotemperaturniRazvod = visokotemperaturniRazvod;
            this._theta_d = theta_d;
            this._default = _default;
        }

        #region Destructors

        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }

        #endregion // Destructors

    }
}
