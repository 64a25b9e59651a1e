/*
 * Computes one column of a heat pump table: the temperature difference across the condenser for a
 * single θsc, which is the column's DefinirajucaVrijednost. DefinirajRetkovnePodatke creates one
 * row for each θsk of the pump's standard point. AzurirajRetkovnePodatke then sets each row's
 * Iznos from the pump's heating output at that θsc and θsk and from its flow M_w_opr. The text set
 * in the constructor describes each row.
 */
using System.Collections.Generic;
using Basics;
using System.ComponentModel;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class DeltaThetaOpr : StupovniPodatak
    {
        #region Attributes

        private DizalicaTopline _dizalicaTopline;
        
        #endregion

        #region Constructors

        public DeltaThetaOpr(DizalicaTopline dizalicaTopline, double theta_sc) :
            base(theta_sc)
        {
            _dizalicaTopline = dizalicaTopline;
            string prefix = "Δθopr, θsk =";
            string sufix = "°C";
            string description = "Razlika temperatura na kondenzatoru za određeni θsk";
            OpisTablicnogPodatka tekstualniPodaci = new OpisTablicnogPodatka(prefix, sufix, description);
            // Every row of the column is labelled with this prefix, this suffix and this
            // description.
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
            double phi_H_sngl;

            //moraju se ažurirati vrijednosti red.Iznos
            foreach (RetkovniPodatak red in this.RetkovniPodaci)
            {
                // First the characteristics are chosen for this column's θsc, and then the output
                // whose defining value equals this row's θsk.
                phi_H_sngl = this.DizalicaTopline.Karakteristike.FindByTheta_sc(this.DefinirajucaVrijednost).UcinciDizalice_mjenjajuci.FindByDefinirajucaVrijednost(red.DefinirajucaVrijednost).Iznos;
                red.Iznos = IzracunajDeltaThetaOpr(red, this.DizalicaTopline.M_w_opr, phi_H_sngl);
            }
            

        }

        private double IzracunajDeltaThetaOpr(RetkovniPodatak red, double m_w_opr, double phi_H_sngl)
        {
            double answer;

            double c_v_w = 4.187; //specific heat capacity of water in kJ/kgK

			// Δθ = Φ/(ṁ·c). For example 20.935 kW / (1 kg/s · 4.187) = 5 K. A flow of zero yields
			// 0.
			answer = phi_H_sngl / (m_w_opr * c_v_w);

            // Any result that SharedGlobals.NumberIsValid rejects is stored as 0.
            if (!SharedGlobals.NumberIsValid(answer))
            {
                answer = 0.0;
            }
            return answer;
        }

        protected override void DefinirajRetkovnePodatke()
        {
            //Standard, red uvijek postoji
            StandardnaRadnaTockaRecord StdRadnaTocka = DizalicaTopline.StandardnaRadnaTocka;

            // The θsk list comes from the standard point, with ChkKorisnickiUnos_Ucinak_COP passed
            // in to choose it. Each value becomes one row, in list order.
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
