/*
 * Stores one entry with an Id, a Naziv, three boolean flags (NiskotemperaturniRazvod,
 * SrednjetemperaturniRazvod, VisokotemperaturniRazvod), one double Theta_d and a Default marker.
 * The constructor fills every field in a single step. Id and Naziv can be reassigned later;
 * everything else is read-only through its getter. ObjectName overrides the Logika member with a
 * constant label.
 */
using Proracuni.RezultatProracuna;
using Basics;
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class TipRazvoda_Record : Logika
    {
        private int _id;
        private string _naziv;


        /// <summary>
        /// The three flags are independent booleans. Nothing here requires exactly one of them to
        /// be set, and nothing links them to Theta_d.
        /// </summary>
        private bool _niskotemperaturniRazvod;
        private bool _srednjetemperaturniRazvod;
        private bool _visokotemperaturniRazvod;
        /// <summary>
        /// The double is stored as passed, with no range check, and it cannot be changed after
        /// construction.
        /// </summary>
        private double _theta_d;

        private bool _default;

        /// <summary>
        /// Constant label, identical for every instance.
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


        public bool NiskotemperaturniRazvod
        {
            get
            {
                return _niskotemperaturniRazvod;
            }
        }
        public bool SrednjetemperaturniRazvod
        {
            get
            {
                return _srednjetemperaturniRazvod;
            }
        }
        public bool VisokotemperaturniRazvod
        {
            get
            {
                return _visokotemperaturniRazvod;
            }
        }
        public double Theta_d
        {
            get
            {
                return _theta_d;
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
        /// Arguments map one-to-one onto the fields in declaration order. _default is optional and
        /// false when omitted; it needs this._default because the parameter hides the field.
        /// </summary>
        public TipRazvoda_Record(int id, string naziv, bool niskotemperaturniRazvod, bool srednjetemperaturniRazvod, bool visokotemperaturniRazvod, double theta_d, bool _default = false)
        {
            this._id = id;
            this._naziv = naziv;
            this._niskotemperaturniRazvod = niskotemperaturniRazvod;
            this._srednjetemperaturniRazvod = srednjetemperaturniRazvod;
            this._visokotemperaturniRazvod = visokotemperaturniRazvod;
            this._theta_d = theta_d;
            this._default = _default;
        }
        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
