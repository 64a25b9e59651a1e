/*
 * One column of standard temperature differences for a single θsc, with rows keyed by θsk. Rows
 * come from the StandardnaRadnaTocka θsk list when the column is empty. Each refresh sets a row's
 * Iznos from the matching UcinciDizalice_mjenjajuci value in Karakteristike, divided by M_standard
 * times the water heat capacity.
 */
using System.Collections.Generic;
using Basics;
using System.ComponentModel;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class DeltaThetaStandard : StupovniPodatak
    {
        #region Attributes

        private DizalicaTopline _dizalicaTopline;
        
        #endregion

        #region Constructors

        public DeltaThetaStandard(DizalicaTopline dizalicaTopline, double theta_sc) :
            base(theta_sc)
        {
            _dizalicaTopline = dizalicaTopline;
            string prefix = "Δθstandard, θsk =";
            string sufix = "°C";
            string description = "Razlika temperatura na kondenzatoru za određeni θsk";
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
            double phi_H_standa;

            //moraju se ažurirati vrijednosti red.Iznos
            foreach (RetkovniPodatak red in this.RetkovniPodaci)
            {
                // Needs a Karakteristike entry for this column's θsc that holds a row for this
                // row's θsk.
                phi_H_standa = this.DizalicaTopline.Karakteristike.FindByTheta_sc(this.DefinirajucaVrijednost).UcinciDizalice_mjenjajuci.FindByDefinirajucaVrijednost(red.DefinirajucaVrijednost).Iznos;
                red.Iznos = IzracunajDeltaThetaStandard(red, this.DizalicaTopline.M_standard, phi_H_standa);
            }
            

        }

        /// <summary>
        /// Δθ = phi_H_standa / (m_standard × 4.187); e.g. 10 and 0.5 give 10 / 2.0935 ≈ 4.78. With
        /// m_standard of 0, double division yields an infinity or NaN instead of throwing, and
        /// NumberIsValid decides whether 0.0 is stored instead.
        /// </summary>
        private double IzracunajDeltaThetaStandard(RetkovniPodatak red, double m_standard, double phi_H_standa)
        {
            double answer;

            double c_v_w = 4.187; //specific heat capacity of water in kJ/kgK

			answer = phi_H_standa / (m_standard * c_v_w);

            if (!SharedGlobals.NumberIsValid(answer))
            {
                answer = 0.0;
            }

            return answer;
        }

        /// <summary>
        /// Uses the same GetTheta_sk_list call as COPDeltaTheta, so for the same DizalicaTopline
        /// state both tables get the same row keys.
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
