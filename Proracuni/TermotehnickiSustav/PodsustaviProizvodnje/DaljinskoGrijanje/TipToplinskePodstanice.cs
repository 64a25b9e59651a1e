/*
 * Describes a heat substation type: an id, a name, two values D_dh_gen and Theta_dh_gen_in, and a
 * default marker. Every value has a plain public getter and setter with no change check or
 * notification. Koef_B_dh_gen refers to this type alongside an insulation class.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje
{
    public class TipToplinskePodstanice: Logika
    {
        #region Fields

        private int _id;
        private string _naziv;
        private double _D_dh_gen;
        private double _Theta_dh_gen_in;
        private bool _default;
        #endregion // Fields


        #region Proprties

        public override string ObjectName
        {
            get
            {
                return "Tip toplinske podstanice";
            }
        }

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string Naziv
        {
            get
            {
                return _naziv;
            }
            set
            {
                _naziv = value;
            }
        }

        public double D_dh_gen
        {
            get { return _D_dh_gen; }
            set { _D_dh_gen = value; }
        }

        public double Theta_dh_gen_in
        {
            get { return _Theta_dh_gen_in; }
            set { _Theta_dh_gen_in = value; }
        }

        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }

        #endregion // Properties

        #region Constructors

        /// <summary>
        /// The parameters D_dh_gen and Theta_dh_gen_in share the property names, so this. is
        /// needed. Without it, each parameter would be assigned to itself and the properties would
        /// stay 0.
        /// </summary>
        public TipToplinskePodstanice(int id, string naziv, double D_dh_gen, double Theta_dh_gen_in, bool _default = false)
        {
            Id = id;
            Naziv = naziv;
            this.D_dh_gen = D_dh_gen;
            this.Theta_dh_gen_in = Theta_dh_gen_in;
            Default = _default;
        }
        #endregion // Constructors

        #region Methods
        /// <summary>
        /// Leaves both numeric values at 0, Naziv null and Default false until the setters are
        /// used.
        /// </summary>
        public TipToplinskePodstanice()
        {
        }
        #endregion // Methods
    }
}
