using Basics;
using Proracuni.KlimatskiPodaci;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav
{
    /// <summary>
    /// Monthly solar irradiation of a collector facing south at 45°, for the two reference climates:
    /// Id 1 from the continental reference station, Id 2 from the coastal one (GradCollection's
    /// reference stations). The stations' mean irradiance on that plane over the month [W/m²] gives the
    /// solar energy E_sol_in [kWh/m²] and the mean irradiance over the month I_m [W/m²]; their
    /// monthly outdoor temperature is Theta_e_avg.
    /// </summary>
    public class MjesecnoZracenjeOzracenostPlohe_Collection : Collection
    {
        private static readonly int[] DaniUMjesecu = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
        private static MjesecnoZracenjeOzracenostPlohe_Collection instance;

        private MjesecnoZracenjeOzracenostPlohe_Collection()
        {
            ChildObject = this;
            Grad kontinentalna = GradCollection.Instance.GetReferentanKontinentalna();
            Grad primorska = GradCollection.Instance.GetReferentanPrimorska();
            if (kontinentalna != null)
                Add(Napravi(1, "Kontinentalna Hrvatska (" + kontinentalna.NazivGrada + ")", kontinentalna, true));
            if (primorska != null)
                Add(Napravi(2, "Primorska Hrvatska (" + primorska.NazivGrada + ")", primorska, false));
        }

        private static MjesecnoZracenjeOzracenostPlohe Napravi(int id, string naziv, Grad grad, bool _default)
        {
            float[] e_sol_in = new float[12];
            float[] i_m = new float[12];
            float[] theta_e = new float[12];
            for (int m = 0; m < 12; m++)
            {
                GradGlobalnoSuncevoZracenje zracenje = grad.SuncevoZracenje[m];
                e_sol_in[m] = zracenje.S_45 * DaniUMjesecu[m] * 24f / 1000f;
                i_m[m] = e_sol_in[m] * 1000f / (DaniUMjesecu[m] * 24f);
                theta_e[m] = grad.MjesecnaVanjskaTemperatura[m];
            }
            return new MjesecnoZracenjeOzracenostPlohe(id, naziv, new MjesecneVrijednosti(i_m), new MjesecneVrijednosti(e_sol_in), new MjesecneVrijednosti(theta_e), _default);
        }

        public static MjesecnoZracenjeOzracenostPlohe_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new MjesecnoZracenjeOzracenostPlohe_Collection();
                return instance;
            }
            private set { instance = value; }
        }

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add()
        {
        }

        public MjesecnoZracenjeOzracenostPlohe Find(int Id)
        {
            foreach (MjesecnoZracenjeOzracenostPlohe z in this)
                if (z.Id == Id)
                    return z;
            return null;
        }
    }
}
