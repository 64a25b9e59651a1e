/*
 * Holds one entry named by Naziv and linked to an integer TipZgrade code, with a double F_A and a
 * Default flag. Values are stored as passed with no checks, so a null Naziv is accepted.
 */
namespace Proracuni.SustaviRasvjete
{
    public class TipProstorije
    {
        private int _id;
        private string _naziv;
        private int _tipZgrade;
        private double _F_A;
        private bool _default;

        /// <summary>
        /// tipZgrade comes before naziv here, unlike the field order. When omitted, f_A falls back
        /// to 0 and __default to false.
        /// </summary>
        public TipProstorije(int id, int tipZgrade, string naziv, double f_A = 0d, bool __default = false)
        {
            _id = id;
            _naziv = naziv;
            _tipZgrade = tipZgrade;
            _F_A = f_A;
            _default = __default;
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

        public int TipZgrade
        {
            get { return _tipZgrade; }
            set { _tipZgrade = value; }
        }

        /// <summary>
        /// Has no setter, so unlike the other properties, F_A is fixed once the object is
        /// constructed.
        /// </summary>
        public double F_A
        {
            get { return _F_A; }
        }

        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }
    }
}
