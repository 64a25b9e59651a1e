/*
 * Builds a collection with one DeltaThetaStandard column per standard-point temperature in the
 * heat pump's StandardnaRadnaTocka.Theta_sc, and keeps it in step with that heat pump. The
 * constructor sets the descriptive text, builds and computes the columns, then subscribes to the
 * heat pump. A KarakteristikeUpdated event recomputes the existing columns in place through
 * AzurirajSveStupce. A KarakteristikeChanged event clears the collection and rebuilds it from the
 * current temperature list.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    using System;
    using System.Drawing.Design;
    using System.Windows.Forms.Design;
    using Basics;

    public class DeltaThetaStandardCollection : StupovniPodatakCollection
    {
        /// <summary>
        /// The heat pump goes to the base constructor, and SubscribeEvents later reads it back from
        /// PromjenjiviObject with an as-cast. If PromjenjiviObject is not a DizalicaTopline, that
        /// cast yields null and subscribing throws.
        /// </summary>
        public DeltaThetaStandardCollection(DizalicaTopline dizalicaTopline)
            : base(dizalicaTopline)
        {
            var opisSimbola = "θsc =";
            var opisMjerneJedinice = "°C";
            var opis = "Temeperaturna razlika na kondenzatoru pri standardnim uvjetima za temperaturu θsc standardne točke.";
            var tekstualniPodaci = new OpisTablicnogPodatka(opisSimbola, opisMjerneJedinice, opis);
            this.TekstualniPodaci = tekstualniPodaci;
            // Columns are built and computed before the handlers are attached, so building them
            // here does not depend on any heat pump event.
            this.StvoriStupovnePodatke(dizalicaTopline);
            this.SubscribeEvents();
        }

        protected override void SubscribeEvents()
        {
            (this.PromjenjiviObject as DizalicaTopline).KarakteristikeUpdated += this.DizalicaTopline_KarakteristikeUpdated;
            (this.PromjenjiviObject as DizalicaTopline).KarakteristikeChanged += this.DizalicaTopline_KarakteristikeChanged;
        }

        protected override void UnsubscribeEvents()
        {
            (this.PromjenjiviObject as DizalicaTopline).KarakteristikeUpdated -= this.DizalicaTopline_KarakteristikeUpdated;
            (this.PromjenjiviObject as DizalicaTopline).KarakteristikeChanged -= this.DizalicaTopline_KarakteristikeChanged;
        }

        public void DefinirajStupovnePodatke(DizalicaTopline dizalicaTopline)
        {
            // Clearing first means a rebuild replaces the old columns. Without it, each
            // KarakteristikeChanged would append a second full set of columns.
            this.Clear();
            this.StvoriStupovnePodatke(dizalicaTopline);
        }

        public void StvoriStupovnePodatke(DizalicaTopline dizalicaTopline)
        {
            var standardnaTocka = dizalicaTopline.StandardnaRadnaTocka;
            double tempStandardneTocke;
            // One column is made per Theta_sc entry, in list order: three temperatures give three
            // columns. An empty list leaves the collection empty.
            foreach (var tempObj in standardnaTocka.Theta_sc)
            {
                tempStandardneTocke = tempObj;
                var deltaThetaSc = new DeltaThetaStandard(dizalicaTopline, tempStandardneTocke);
                this.Add(deltaThetaSc);
                // Each column is added to the collection first and then has its values computed.
                deltaThetaSc.AzurirajVrijednosti();
            }
        }

        private void DizalicaTopline_KarakteristikeUpdated(object sender, EventArgs e)
        {
            this.AzurirajSveStupce();
        }

        private void DizalicaTopline_KarakteristikeChanged(object sender, EventArgs e)
        {
            this.DefinirajStupovnePodatke(this.PromjenjiviObject as DizalicaTopline);
        }
    }
}
