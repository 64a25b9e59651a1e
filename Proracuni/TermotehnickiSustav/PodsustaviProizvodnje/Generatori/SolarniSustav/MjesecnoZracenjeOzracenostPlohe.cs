/*
 * Stores one named set of three twelve-value monthly series, an Id and a Default flag, plus
 * E_sol_in_a, the sum of the twelve E_sol_in values. That sum is taken once, in the constructor,
 * so later changes to E_sol_in or its values leave E_sol_in_a unchanged unless it is set too.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav
{
    public class MjesecnoZracenjeOzracenostPlohe : Logika
    {
        int _id;
        string _naziv;
        bool _default;
        MjesecneVrijednosti _i_m;
        MjesecneVrijednosti _e_sol_in;
        MjesecneVrijednosti _theta_e_avg;

        double _e_sol_in_a;

        /// <summary>
        /// The parameterless constructor leaves every series null and E_sol_in_a at 0.
        /// </summary>
        public MjesecnoZracenjeOzracenostPlohe()
        {
        }

        /// <summary>
        /// E_sol_in must be non-null, and indices 0 to 11 of its Vrijednosti are read; any entries
        /// past index 11 are left out of the sum. Example: twelve values of 100 give E_sol_in_a =
        /// 1200.
        /// </summary>
        public MjesecnoZracenjeOzracenostPlohe(
            int id,
            string Naziv,
            MjesecneVrijednosti I_m,
            MjesecneVrijednosti E_sol_in,
            MjesecneVrijednosti Theta_e_avg,
            bool _default = false
            )
        {
            Id = id;
            this.Naziv = Naziv;
            this.I_m = I_m;
            this.E_sol_in = E_sol_in;
            E_sol_in_a = 0;
            for(int i = 0; i < 12; i++)
            {
                E_sol_in_a += E_sol_in.Vrijednosti[i];
            }
            this.Theta_e_avg = Theta_e_avg;
            Default = _default;
        }
        public override string ObjectName => "Mjesecno zracenje i sunceva energija";
        public int Id { get => _id; set => _id = value; }
        public string Naziv { get => _naziv; set => _naziv = value; }
        public MjesecneVrijednosti I_m { get => _i_m; set => _i_m = value; }
        public MjesecneVrijednosti E_sol_in { get => _e_sol_in; set => _e_sol_in = value; }
        public double E_sol_in_a { get => _e_sol_in_a; set => _e_sol_in_a = value; }
        public MjesecneVrijednosti Theta_e_avg { get => _theta_e_avg; set => _theta_e_avg = value; }
        public bool Default { get => _default; set => _default = value; }

    }

}
