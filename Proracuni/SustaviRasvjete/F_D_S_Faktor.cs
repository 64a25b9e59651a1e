/*
 * Holds one F_D,S value together with the amount-of-daylight category it applies to. The id, name,
 * factor and category are fixed when the object is created, and only the Default flag can be
 * changed afterwards.
 */
namespace Proracuni.SustaviRasvjete
{
    /// <summary>
    /// Daylight supply factor F_D,S for one illuminance level and amount of daylight.
    /// </summary>
    public class F_D_S_Faktor
    {
        private int _id;
        private string _naziv;
        private double _F_D_S;
        /// <summary>
        /// Holds the daylight category this factor belongs to, so options with the same name can
        /// differ by category.
        /// </summary>
        private KolicinaDnevneSvjetlostiEnum _kolicinaDnevneSvjetlosti;
        private bool _default;

        /// <summary>
        /// If __default is omitted, the option starts as not the default.
        /// </summary>
        public F_D_S_Faktor(int id, string naziv, double f_D_S, KolicinaDnevneSvjetlostiEnum kolicinaDnevneSvjetlosti, bool __default = false)
        {
            _id = id;
            _naziv = naziv;
            _F_D_S = f_D_S;
            _kolicinaDnevneSvjetlosti = kolicinaDnevneSvjetlosti;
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
        public double F_D_S
        {
            get { return _F_D_S; }
        }
        public KolicinaDnevneSvjetlostiEnum KolicinaDnevneSvjetlosti
        {
            get { return _kolicinaDnevneSvjetlosti; }
        }
        public bool Default
        {
            get { return _default; }
            // This setter lets code outside move the default mark between options after
            // construction.
            set { _default = value; }
        }
    }
}
