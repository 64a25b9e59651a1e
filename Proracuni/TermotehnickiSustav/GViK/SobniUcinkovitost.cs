/*
 * Holds one Sobni efficiency entry: an id, the name, the three eta factors, Delta_theta_W_gen and
 * a Default marker. The constructor sets them all and getter-only properties expose them. It
 * carries the same numeric fields as GViKUcinkovitost but has no installation location and no
 * Q_C_Ve_mech flag.
 */
namespace Proracuni.TermotehnickiSustav.GViK
{
    public class SobniUcinkovitost
    {
        private int _id;
        private string _naziv;
        private double _eta_C_em_sens;
        private double _eta_C_em;
        private double _eta_C_dis;
        private double _delta_theta_W_gen;

        private bool _default;

        /// <summary>
        /// Arguments follow the field order, and leaving out __default yields false, so an entry is
        /// not the default unless the caller asks for it.
        /// </summary>
        public SobniUcinkovitost(int id, string naziv, double eta_C_em_sens, double eta_C_em, double eta_C_dis, double delta_theta_W_gen, bool __default = false)
        {
            _id = id;
            _naziv = naziv;
            _eta_C_em_sens = eta_C_em_sens;
            _eta_C_em = eta_C_em;
            _eta_C_dis = eta_C_dis;
            _delta_theta_W_gen = delta_theta_W_gen;
            _default = __default;
        }

        #region Get-Only Properties

        public int Id { get { return _id; } }

        public string Naziv { get { return _naziv; } }

        public double Eta_C_em_sens { get { return _eta_C_em_sens; } }

        public double Eta_C_em { get { return _eta_C_em; } }

        public double Eta_C_dis { get { return _eta_C_dis; } }

        public double Delta_theta_W_gen { get { return _delta_theta_W_gen; } }

        public bool Default { get { return _default; } }

        #endregion

    }
}
