/*
 * Describes one insulation level of a PTV circulation loop, carrying an id, a display name, the
 * coefficient K and a flag marking the default choice. The constructor sets all four values. Id
 * and Naziv stay writable, while K and Default have getters only, so those two are fixed once the
 * record exists. ObjectName returns a fixed label for this kind of record.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV
{
    /// <summary>
    /// klasa koja opisuje izolaciju cirkulacijske petlje
    /// </summary>
    public class IzoliranostCirkulacijskePetlje_Record : Basics.Logika
    {
        private int _id;
        private string _naziv;
        private double _k;
        private bool _default;


        /// <summary>
        /// naziv vrste objekta
        /// </summary>
        public override string ObjectName
        {
            get
            {
                return "Izolacija cirkulacijske petlje";
            }
        }


        // __________________________________________________________________________
        // C# GETERI-SETER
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
                return this._naziv;
            }
            set
            {
                this._naziv = value;
            }
        }

        /// <summary>
        /// K has no setter, so a record's coefficient is fixed once constructed; a different
        /// insulation level needs a new record.
        /// </summary>
        public double K
        {
            get { return _k; }
        }

        public bool Default
        {
            get
            {
                return _default;
            }
        }

        // _______________________________________________________

        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="id"></param>
        /// <param name="naziv"></param>
        /// <param name="k"></param>
        public IzoliranostCirkulacijskePetlje_Record(int id, string naziv, double k, bool _default = false)
        {
            this._id = id;
            this._naziv = naziv;
            this._k = k;
            // The constructor parameter _default hides the field of the same name. Writing
            // this._default makes the field the target, and leaving the argument out stores false.
            this._default = _default;
        }

        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
