/*
 * Holds one lighting-control option as an id, a name and three daylight control factors for weak,
 * medium and strong daylight supply; every value is fixed by the constructor except the Default
 * flag.
 */
namespace Proracuni.SustaviRasvjete
{
    /// <summary>
    /// Lighting control (manual or automatic) with its daylight control factor F_D,C,n for weak,
    /// medium and strong daylight supply.
    /// </summary>
    public class KontrolaRadaRasvjete
    {
        private int _id;
        private string _naziv;
        /// <summary>
        /// The three factors are stored exactly as passed in, with no check of their range or
        /// order.
        /// </summary>
        private double _F_D_C_n_slaba;
        private double _F_D_C_n_srednja;
        private double _F_D_C_n_jaka;
        private bool _default;

        /// <summary>
        /// When __default is omitted the option is created as non-default.
        /// </summary>
        public KontrolaRadaRasvjete(int id, string naziv, double f_D_C_n_slaba, double f_D_C_n_srednja, double f_D_C_n_jaka, bool __default = false)
        {
            _id = id;
            _naziv = naziv;
            _F_D_C_n_slaba = f_D_C_n_slaba;
            _F_D_C_n_srednja = f_D_C_n_srednja;
            _F_D_C_n_jaka = f_D_C_n_jaka;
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
        public double F_D_C_n_slaba
        {
            get { return _F_D_C_n_slaba; }
        }
        public double F_D_C_n_srednja
        {
            get { return _F_D_C_n_srednja; }
        }
        public double F_D_C_n_jaka
        {
            get { return _F_D_C_n_jaka; }
        }
        public bool Default
        {
            get { return _default; }
            // Default is the only settable member, and nothing here keeps the flag unique among
            // options.
            set { _default = value; }
        }
    }
}
