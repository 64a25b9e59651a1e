/*
 * Keeps one COPDeltaTheta column per θsc listed in the DizalicaTopline's StandardnaRadnaTocka. The
 * constructor sets the grid labels, then builds and computes the columns, and only then subscribes
 * to the DizalicaTopline. KarakteristikeUpdated recomputes the values of the existing columns.
 * KarakteristikeChanged clears the list and rebuilds every column from the current θsc list.
 */
using System;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class COPDeltaThetaCollection : StupovniPodatakCollection
    {
        public COPDeltaThetaCollection(DizalicaTopline dizalicaTopline)
            : base(dizalicaTopline)
        {
            string prefix = "θsc =";
            string sufix = "°C";
            string description = "COP Δϑ za temperaturni režim na kondenzatoru različit od standardnog za temperaturu θsc standardne točke.";
            OpisTablicnogPodatka tekstualniPodaci = new OpisTablicnogPodatka(prefix, sufix, description);
            this.TekstualniPodaci = tekstualniPodaci;

            StvoriStupovnePodatke(dizalicaTopline);
            SubscribeEvents();
        }

        protected override void SubscribeEvents()
        {
            (this.PromjenjiviObject as DizalicaTopline).KarakteristikeUpdated += new System.EventHandler(DizalicaTopline_KarakteristikeUpdated);
            (this.PromjenjiviObject as DizalicaTopline).KarakteristikeChanged += new System.EventHandler(DizalicaTopline_KarakteristikeChanged);
        }

        /// <summary>
        /// Removal works with freshly created delegates because delegates for the same target and
        /// method compare equal.
        /// </summary>
        protected override void UnsubscribeEvents()
        {
            (this.PromjenjiviObject as DizalicaTopline).KarakteristikeUpdated -= new System.EventHandler(DizalicaTopline_KarakteristikeUpdated);
            (this.PromjenjiviObject as DizalicaTopline).KarakteristikeChanged -= new System.EventHandler(DizalicaTopline_KarakteristikeChanged);
        }

        /// <summary>
        /// Clearing first keeps columns for θsc values no longer listed from staying behind and
        /// avoids adding duplicates.
        /// </summary>
        public void DefinirajStupovnePodatke(DizalicaTopline dizalicaTopline)
        {
            this.Clear();
            StvoriStupovnePodatke(dizalicaTopline);
        }

        public void StvoriStupovnePodatke(DizalicaTopline dizalicaTopline)
        {
            double theta_sc;

            foreach (double temp in dizalicaTopline.StandardnaRadnaTocka.Theta_sc)
            {
                theta_sc = temp;
                // Each column is added before AzurirajVrijednosti, which on a new column first
                // adds its θsk rows and then computes their values.
                StupovniPodatak novi = new COPDeltaTheta(dizalicaTopline, theta_sc);
                this.Add(novi);
                novi.AzurirajVrijednosti();
            }

        }

        #region Event handlers

        private void DizalicaTopline_KarakteristikeUpdated(object sender, EventArgs e)
        {
            AzurirajSveStupce();
        }

        private void DizalicaTopline_KarakteristikeChanged(object sender, EventArgs e)
        {
            DefinirajStupovnePodatke(this.PromjenjiviObject as DizalicaTopline);
        }

        #endregion

    }
}
