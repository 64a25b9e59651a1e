/*
 * Holds one selectable entry made of an Id, a Naziv, two boolean flags (NegrijaniProstor,
 * GrijaniProstor), three double values (Theta_i_L_V, Theta_i_L_S, Theta_i_L_A) and a Default
 * marker. Every value enters through the constructor. Afterwards only Id and Naziv can be
 * reassigned; the flags, the three doubles and Default are exposed through getter-only properties.
 * ObjectName overrides the Logika base member with a fixed label.
 */
using Proracuni.RezultatProracuna;
using Basics;
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class TemperaturaIzvanCijevi_Record : Logika
    {
        private int _id;
        private string _naziv;


        /// <summary>
        /// The two flags are stored independently, so any combination is kept as given, including
        /// both true or both false.
        /// </summary>
        private bool _negrijaniProstor;
        private bool _grijaniProstor;
        /// <summary>
        /// The three values are stored exactly as passed; they are not checked, so negative numbers
        /// or NaN are kept as they are.
        /// </summary>
        private double _theta_i_L_V;
        private double _theta_i_L_S;
        private double _theta_i_L_A;

        private bool _default;

        /// <summary>
        /// Returns the same fixed label for every instance, whatever the record holds.
        /// </summary>
        public override string ObjectName
        {
            get
            {
                return "Prosječne temperature zraka izvan cijevi";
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


        public double Theta_i_L_V
        {
            get
            {
                return _theta_i_L_V;
            }
        }
        public double Theta_i_L_S
        {
            get
            {
                return _theta_i_L_S;
            }
        }
        public double Theta_i_L_A
        {
            get
            {
                return _theta_i_L_A;
            }
        }
        public bool NegrijaniProstor
        {
            get
            {
                return _negrijaniProstor;
            }
        }
        public bool GrijaniProstor
        {
            get
            {
                return _grijaniProstor;
            }
        }
        public bool Default
        {
            get
            {
                return _default;
            }
        }
        /// <summary>
        /// The optional parameter has the same name as the field. That is why the body writes
        /// this._default: without the this. prefix the parameter would be assigned to itself and
        /// the field would stay false.
        /// </summary>
        public TemperaturaIzvanCijevi_Record(int id, string naziv, bool negrijaniProstor, bool grijaniProstor, double theta_i_L_V, double theta_i_L_S, double theta_i_L_A, bool _default = false)
        {
            this._id = id;
            this._naziv = naziv;
            this._negrijaniProstor = negrijaniProstor;
            this._grijaniProstor = grijaniProstor;
            this._theta_i_L_V = theta_i_L_V;
            this._theta_i_L_S = theta_i_L_S;
            this._theta_i_L_A = theta_i_L_A;
            this._default = _default;
        }
        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
