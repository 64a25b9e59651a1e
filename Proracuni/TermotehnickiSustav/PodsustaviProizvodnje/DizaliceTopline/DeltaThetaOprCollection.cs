/*
 * Holds the DeltaThetaOpr columns of one heat pump, one column for each θsc of its standard point.
 * The constructor sets the header text, builds and computes the columns, and then subscribes to
 * two of the pump's events. KarakteristikeUpdated keeps the columns and recomputes their values
 * through AzurirajSveStupce. KarakteristikeChanged clears the collection and builds it again from
 * the current standard point, because the set of θsc values may have changed.
 */
using System;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class DeltaThetaOprCollection : StupovniPodatakCollection
    {
        public DeltaThetaOprCollection(DizalicaTopline dizalicaTopline)
            : base(dizalicaTopline)
        {
            string prefix = "θsc =";
            string sufix = "°C";
            string description = "Razlika temperatura na kondenzatoru za temperaturu θsc standardne točke.";
            OpisTablicnogPodatka tekstualniPodaci = new OpisTablicnogPodatka(prefix, sufix, description);
            this.TekstualniPodaci = tekstualniPodaci;

            // The columns are built and computed before the events are subscribed.
            StvoriStupovnePodatke(dizalicaTopline);
            SubscribeEvents();
        }

        protected override void SubscribeEvents()
        {
            (this.PromjenjiviObject as DizalicaTopline).KarakteristikeUpdated += new System.EventHandler(DizalicaTopline_KarakteristikeUpdated);
            (this.PromjenjiviObject as DizalicaTopline).KarakteristikeChanged += new System.EventHandler(DizalicaTopline_KarakteristikeChanged);
        }

        /// <summary>
        /// Removing with a newly created delegate still works, because delegates compare equal when
        /// their target and method are the same.
        /// </summary>
        protected override void UnsubscribeEvents()
        {
            (this.PromjenjiviObject as DizalicaTopline).KarakteristikeUpdated -= new System.EventHandler(DizalicaTopline_KarakteristikeUpdated);
            (this.PromjenjiviObject as DizalicaTopline).KarakteristikeChanged -= new System.EventHandler(DizalicaTopline_KarakteristikeChanged);
        }

        public void DefinirajStupovnePodatke(DizalicaTopline dizalicaTopline)
        {
            // Clearing first means a rebuild replaces the columns instead of adding to them. For
            // example, two θsc values followed by three gives three columns, not five.
            this.Clear();
            StvoriStupovnePodatke(dizalicaTopline);
        }

        public void StvoriStupovnePodatke(DizalicaTopline dizalicaTopline)
        {
            double theta_sc;

            // Builds one column for each standard-point θsc, in the order they appear there.
            foreach (double temp in dizalicaTopline.StandardnaRadnaTocka.Theta_sc)
            {
                theta_sc = temp;
                // Each new column fills its rows and computes their values right away.
                StupovniPodatak novi = new DeltaThetaOpr(dizalicaTopline, theta_sc);
                // The column is added to the collection before its values are computed.
                this.Add(novi);
                novi.AzurirajVrijednosti();
            }

        }

        #region Event handlers

        /// <summary>
        /// Here the columns stay as they are and only their values are recomputed.
        /// </summary>
        private void DizalicaTopline_KarakteristikeUpdated(object sender, EventArgs e)
        {
            AzurirajSveStupce();
        }

        /// <summary>
        /// Rebuilds all columns whenever the characteristics change.
        /// </summary>
        private void DizalicaTopline_KarakteristikeChanged(object sender, EventArgs e)
        {
            DefinirajStupovnePodatke(this.PromjenjiviObject as DizalicaTopline);
        }

        #endregion

    }
}
