/*
 * One column of corrected COP values for a single θsc, with rows keyed by θsk. On the first
 * refresh of an empty column, DefinirajRetkovnePodatke adds one row per θsk of the standard
 * operating point. Every refresh then recomputes each row's Iznos from the owning DizalicaTopline.
 * It takes the standard COP from Karakteristike and the two temperature differences from
 * Delta_theta_standard and Delta_theta_opr. It also uses both temperatures converted to kelvin and
 * the Delta_theta_sk and Delta_theta_sc settings.
 */
using System.Collections.Generic;
using Basics;
using System.ComponentModel;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    internal class COPDeltaTheta : StupovniPodatak
    {
        #region Attributes

        private DizalicaTopline _dizalicaTopline;
        
        #endregion

        #region Constructors

        /// <summary>
        /// theta_sc becomes the column's DefinirajucaVrijednost, the θsc key in every lookup below;
        /// the row collection has to be created here because AzurirajVrijednosti reads its Count.
        /// </summary>
        public COPDeltaTheta(DizalicaTopline dizalicaTopline, double theta_sc) :
            base(theta_sc)
        {
            _dizalicaTopline = dizalicaTopline;
            string prefix = "COP Δθ, θsk =";
            string sufix = "°C";
            string description = "Korigirani faktor grijanja COP Δθ za temperaturni režim na kondenzatoru različit od standardnog za određeni θsk";
            OpisTablicnogPodatka tekstualniPodaci = new OpisTablicnogPodatka(prefix, sufix, description);
            this.RetkovniPodaci = new RetkovniPodatakCollection(tekstualniPodaci);
        }
        
        #endregion

        #region Properties
        [Browsable(false)]
        public DizalicaTopline DizalicaTopline
        {
            get { return _dizalicaTopline; }
        }
        #endregion

        #region Methods

        protected override void AzurirajRetkovnePodatke()
        {
            double cop_standard;
            double delta_theta_standard;
            double delta_theta_opr;
            double t_sk;
            double t_sc;
            double deltaThetaSk;
            double deltaThetaSc;

            //moraju se ažurirati vrijednosti red.Iznos
            foreach (RetkovniPodatak red in this.RetkovniPodaci)
            {
                // The three lookups need data already present for this column's θsc and this row's
                // θsk in Karakteristike, Delta_theta_standard and Delta_theta_opr.
                cop_standard = this.DizalicaTopline.Karakteristike.FindByTheta_sc(this.DefinirajucaVrijednost).COP_mjenjajuci.FindByDefinirajucaVrijednost(red.DefinirajucaVrijednost).Iznos;
                delta_theta_standard = this.DizalicaTopline.Delta_theta_standard.FindByDefinirajucaVrijednost(this.DefinirajucaVrijednost).RetkovniPodaci.FindByDefinirajucaVrijednost(red.DefinirajucaVrijednost).Iznos;
                delta_theta_opr = this.DizalicaTopline.Delta_theta_opr.FindByDefinirajucaVrijednost(this.DefinirajucaVrijednost).RetkovniPodaci.FindByDefinirajucaVrijednost(red.DefinirajucaVrijednost).Iznos;

                t_sk = IzracunajT_sk(red.DefinirajucaVrijednost);
                t_sc = IzracunajT_sc(this.DefinirajucaVrijednost);
                deltaThetaSk= this.DizalicaTopline.Delta_theta_sk;
                deltaThetaSc = this.DizalicaTopline.Delta_theta_sc;


                // For database-backed rows this write also issues an SQL update, but IznosChange
                // is not raised unless ChkUnutarnjePostavljanje has been set on the row.
                red.Iznos = IzracunajCOP_delta_theta(cop_standard, delta_theta_standard, delta_theta_opr, t_sk, t_sc, deltaThetaSk, deltaThetaSc);
            }
            

        }

        /// <summary>
        /// Computes cop_standard × (1 − tmpD / tmpN). Example: cop_standard 4, delta_theta_standard
        /// 5, delta_theta_opr 10, t_sk 308.15 (35 °C), t_sc 273.15 (0 °C), both Δθ settings 2.5
        /// give tmpD = −2.5 and tmpN = 308.15 − 2.5 + 2.5 − 270.65 = 37.5, so the result is 4 × (1
        /// + 0.0667) ≈ 4.27. A result NumberIsValid rejects becomes 0.0.
        /// </summary>
        private double IzracunajCOP_delta_theta(double cop_standard, double delta_theta_standard, double delta_theta_opr, 
            double t_sk, double t_sc, double deltaThetaSk, double deltaThetaSc)
        {
            double answer = 0.0;

            double tmpD = (delta_theta_standard - delta_theta_opr) / 2.0;
            double tmpN = t_sk - delta_theta_standard / 2.0 + deltaThetaSk - (t_sc - deltaThetaSc);
            answer = cop_standard * (1 - tmpD / tmpN);

            if (!SharedGlobals.NumberIsValid(answer))
            {
                answer = 0.0;
            }

            return answer;
        }

        /// <summary>
        /// Converts Celsius to kelvin by adding 273.15, e.g. 0 °C gives 273.15; a result
        /// NumberIsValid rejects becomes 0.0.
        /// </summary>
        private double IzracunajT_sc(double theta_sc)
        {
            double answer = 0.0;
            answer = theta_sc + 273.15;

            if (!SharedGlobals.NumberIsValid(answer))
            {
                answer = 0.0;
            }

            return answer;
        }

        /// <summary>
        /// Same Celsius-to-kelvin step for the row's θsk, e.g. 35 °C gives 308.15.
        /// </summary>
        private double IzracunajT_sk(double theta_sk)
        {
            double answer = 0.0;
            answer = theta_sk + 273.15;

            if (!SharedGlobals.NumberIsValid(answer))
            {
                answer = 0.0;
            }

            return answer;
        }


        private void IzracunajCOP_delta_theta(RetkovniPodatak red, double m_w_opr, double phi_H_sngl)
        {
            double answer;

            double c_v_w = 4.187; //specific heat capacity of water in kJ/kgK

			answer = phi_H_sngl / (m_w_opr * c_v_w);

            if (!SharedGlobals.NumberIsValid(answer))
            {
                answer = 0.0;
            }

            red.Iznos = answer;
        }


        /// <summary>
        /// Adds one row per θsk returned by GetTheta_sk_list, whose content depends on
        /// ChkKorisnickiUnos_Ucinak_COP; AzurirajVrijednosti calls this only while the column has
        /// no rows.
        /// </summary>
        protected override void DefinirajRetkovnePodatke()
        {
            //Standard, red uvijek postoji
            StandardnaRadnaTockaRecord StdRadnaTocka = DizalicaTopline.StandardnaRadnaTocka;

            List<double> theta_sk_list = StdRadnaTocka.GetTheta_sk_list(DizalicaTopline.ChkKorisnickiUnos_Ucinak_COP);
            foreach (double theta_sk in theta_sk_list)
            {
                double definirajucaVrijednost = theta_sk;
                this.RetkovniPodaci.DodajDefinirajucuVrijednost(definirajucaVrijednost);
            }
        }
        #endregion //Methods
    }
}
