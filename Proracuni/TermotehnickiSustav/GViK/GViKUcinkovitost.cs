/*
 * Holds one GViK efficiency entry: an id, the name, the install location and whether it is inside
 * the building, the three eta factors, the Q_C_Ve_mech flag, Delta_theta_W_gen and a Default
 * marker. The constructor sets every value once, and getter-only properties read them back, so an
 * entry cannot change after it is built.
 */
namespace Proracuni.TermotehnickiSustav.GViK
{
    public class GViKUcinkovitost
    {
        private int _id;
        private string _nazivRashladnogSustava;
        private string _mjestoInstalacije;
        private bool _instalacijaUnutarZgrade;
        private double _eta_C_em_sens;
        private double _eta_C_em;
        private double _eta_C_dis;
        private bool _checkRacunati_Q_C_Ve_mech;
        private double _delta_theta_W_gen;

        private bool _default;

        #region Constructor

        /// <summary>
        /// Parameters arrive in a different order from the fields: the three eta values come before
        /// mjestoInstalacije, and delta_theta_W_gen follows the Q_C_Ve_mech flag, so callers
        /// passing arguments by position must follow this signature. Leaving out __default gives
        /// false.
        /// </summary>
        public GViKUcinkovitost(int id, string nazivRashladnogSustava, double eta_C_em_sens, double eta_C_em, double eta_C_dis, string mjestoInstalacije, bool instalacijaUnutarZgrade, bool checkRacunati_Q_C_Ve_mech, double delta_theta_W_gen, bool __default = false)
        {
            _id = id;
            _nazivRashladnogSustava = nazivRashladnogSustava;
            _eta_C_em_sens = eta_C_em_sens;
            _eta_C_em = eta_C_em;
            _eta_C_dis = eta_C_dis;
            _default = __default;
            _mjestoInstalacije = mjestoInstalacije;
            _instalacijaUnutarZgrade = instalacijaUnutarZgrade;
            _delta_theta_W_gen = delta_theta_W_gen;
            _checkRacunati_Q_C_Ve_mech = checkRacunati_Q_C_Ve_mech;
        }

        #endregion

        #region Get-Only Properties
        public int Id { get { return _id; } }

        public string NazivRashladnogSustava { get { return _nazivRashladnogSustava; } }

        public string MjestoInstalacije { get { return _mjestoInstalacije; } }

        public bool InstalacijaUnutarZgrade { get { return _instalacijaUnutarZgrade; } }

        public double Eta_C_em_sens { get { return _eta_C_em_sens; } }

        public double Eta_C_em { get { return _eta_C_em; } }

        public double Eta_C_dis { get { return _eta_C_dis; } }

        public bool CheckRacunati_Q_C_Ve_mech { get { return _checkRacunati_Q_C_Ve_mech; } }

        public double Delta_theta_W_gen { get { return _delta_theta_W_gen; } }

        public bool Default { get { return _default; } }
        #endregion

    }
}
