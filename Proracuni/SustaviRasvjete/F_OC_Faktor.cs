/*
 * Holds one entry that pairs the integer codes Detekcija, Regulacija and NacinRegulacije with a
 * double F_OC value, plus an Id and a Default flag. Every property reads and writes its backing
 * field directly, so the class does no validation, range checking or calculation, and any value is
 * accepted.
 */
namespace Proracuni.SustaviRasvjete
{
    public class F_OC_Faktor
    {
        private int _id;
        private int _detekcija;
        private int _regulacija;
        private int _nacinRegulacije;
        private double _F_OC;
        private bool _default;

        /// <summary>
        /// __default is optional and falls back to false, so an entry is marked as the default only
        /// when a caller passes true. Every other argument is stored unchanged.
        /// </summary>
        public F_OC_Faktor(int id, int detekcija, int regulacija, int nacinRegulacije, double f_OC, bool __default = false)
        {
            _id = id;
            _detekcija = detekcija;
            _regulacija = regulacija;
            _nacinRegulacije = nacinRegulacije;
            _F_OC = f_OC;
            _default = __default;
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int NacinRegulacije
        {
            get { return _nacinRegulacije; }
            set { _nacinRegulacije = value; }
        }

        public int Detekcija
        {
            get { return _detekcija; }
            set { _detekcija = value; }
        }

        public int Regulacija
        {
            get { return _regulacija; }
            set { _regulacija = value; }
        }

        /// <summary>
        /// Settable after construction, so changing F_OC on a shared instance is seen by every
        /// holder of that reference.
        /// </summary>
        public double F_OC
        {
            get { return _F_OC; }
            set { _F_OC = value; }
        }

        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }
    }
}
