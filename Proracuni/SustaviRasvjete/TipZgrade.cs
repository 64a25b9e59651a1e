namespace Proracuni.SustaviRasvjete
{
    /// <summary>
    /// Building type of the lighting calculation with its absence factor F_A for the whole
    /// building; the flags tell which method lists offer it.
    /// </summary>
    public class TipZgrade
    {
        private int _id;
        private string _naziv;
        private double _F_A;
        private bool _brzaMetoda;
        private bool _slozenaMetoda;
        private bool _F_A_ZaZgradu;
        private bool _default;

        public TipZgrade(int id, string naziv, double f_A, bool brzaMetoda, bool slozenaMetoda, bool f_A_ZaZgradu, bool __default = false)
        {
            _id = id;
            _naziv = naziv;
            _F_A = f_A;
            _brzaMetoda = brzaMetoda;
            _slozenaMetoda = slozenaMetoda;
            _F_A_ZaZgradu = f_A_ZaZgradu;
            _default = __default;
        }

        public int Id
        {
            get { return _id; }
        }

        public string Naziv
        {
            get { return _naziv; }
        }

        public double F_A
        {
            get { return _F_A; }
        }

        public bool Default
        {
            get { return _default; }
        }

        /// <summary>
        /// Offered by the quick method (it has a row in Predefiniran_LENI_Collection).
        /// </summary>
        internal bool BrzaMetoda
        {
            get { return _brzaMetoda; }
        }

        /// <summary>
        /// Offered by the detailed method (it has room types in TipProstorije_Collection).
        /// </summary>
        internal bool SlozenaMetoda
        {
            get { return _slozenaMetoda; }
        }

        /// <summary>
        /// F_A can be taken for the whole building; otherwise only per room type.
        /// </summary>
        internal bool F_A_ZaZgradu
        {
            get { return _F_A_ZaZgradu; }
        }
    }
}
