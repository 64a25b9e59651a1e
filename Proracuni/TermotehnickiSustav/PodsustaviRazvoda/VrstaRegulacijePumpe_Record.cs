/*
 * Pairs an Id and a Naziv with two double coefficients, C_p1 and C_p2, and a Default marker. All
 * of them are given to the constructor. The coefficients and Default are getter-only, while Id and
 * Naziv remain settable. ObjectName overrides the Logika member with a constant label.
 */
using Proracuni.RezultatProracuna;
using Basics;
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class VrstaRegulacijePumpe_Record : Logika
    {
        private int _id;
        private string _naziv;


        /// <summary>
        /// Both coefficients are stored unvalidated and cannot change after construction.
        /// </summary>
        private double _c_p1;
        private double _c_p2;
        private bool _default;

        public override string ObjectName
        {
            get
            {
                return "Vrsta regulacije pumpe";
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


        public double C_p1
        {
            get
            {
                return _c_p1;
            }
        }
        public double C_p2
        {
            get
            {
                return _c_p2;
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
        /// _default is optional, defaulting to false. It is assigned through this._default because
        /// the parameter hides the field.
        /// </summary>
        public VrstaRegulacijePumpe_Record(int id, string naziv, double c_p1, double c_p2, bool _default = false)
        {
            this._id = id;
            this._naziv = naziv;
            this._c_p1 = c_p1;
            this._c_p2 = c_p2;
            this._default = _default;
        }
        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
