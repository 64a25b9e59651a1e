/*
 * Menu control for the climate data form. Its items forward clicks to frmKlimatskiPodaci, which
 * each handler reaches through the uiKlimatoloskiPodaci singleton; that singleton is created on
 * first access. "Postavi aktivni grad" reuses the form's button handler. The other items switch
 * the form's tab control by index, so several directions share one tab.
 */
using System;
using System.Windows.Forms;

using Gradovi;

namespace KlimatskiPodaci {
    public partial class ucKlimatskiPodaciMenuItem : UserControl {
        public ucKlimatskiPodaciMenuItem() {
            InitializeComponent();

        }

        /// <summary>
        /// Exposes the top-level drop-down so a host can put it in its own menu. Assigning replaces
        /// only the field; the item that InitializeComponent added to menuStrip stays there.
        /// </summary>
        public ToolStripMenuItem MenuItem {
            get {
                return klimatskiPodaciToolStripMenuItem;
            }
            set {
                klimatskiPodaciToolStripMenuItem = value;
            }
        }


        private void odaberiGradToolStripMenuItem_Click(object sender, EventArgs e) {
            // Passes a null sender and null args, so the button handler must not rely on them.
            // FrmKlimatskiPodaci is null when the shared form is not a frmKlimatskiPodaci, and
            // this line then throws.
            KlimatskiPodaci.uiKlimatoloskiPodaci.Instance.FrmKlimatskiPodaci.btnPostaviAktivanGrad_Click(null, null);
        }

        private void osnovniPodaciToolStripMenuItem_Click(object sender, EventArgs e) {
            // Indexes follow tab order: 0 for Osnovni podaci, 1 for Jug, Jugoistok and Jugozapad,
            // 2 for Istok, Zapad, Sjeveroistok and Sjeverozapad, and 3 for Sjever. Reordering the
            // tabs changes what each item shows, and an index past the last tab throws
            // ArgumentOutOfRangeException.
            KlimatskiPodaci.uiKlimatoloskiPodaci.Instance.FrmKlimatskiPodaci.tabKlimatskiPodaci.SelectedIndex = 0;
        }

        private void jugToolStripMenuItem_Click(object sender, EventArgs e) {
            KlimatskiPodaci.uiKlimatoloskiPodaci.Instance.FrmKlimatskiPodaci.tabKlimatskiPodaci.SelectedIndex = 1;
        }

        private void jugoistokToolStripMenuItem_Click(object sender, EventArgs e) {
            KlimatskiPodaci.uiKlimatoloskiPodaci.Instance.FrmKlimatskiPodaci.tabKlimatskiPodaci.SelectedIndex = 1;
        }

        private void jugozapadToolStripMenuItem_Click(object sender, EventArgs e) {
            KlimatskiPodaci.uiKlimatoloskiPodaci.Instance.FrmKlimatskiPodaci.tabKlimatskiPodaci.SelectedIndex = 1;
        }

        private void istokToolStripMenuItem_Click(object sender, EventArgs e) {
            KlimatskiPodaci.uiKlimatoloskiPodaci.Instance.FrmKlimatskiPodaci.tabKlimatskiPodaci.SelectedIndex = 2;
        }

        private void zapadToolStripMenuItem_Click(object sender, EventArgs e) {
            KlimatskiPodaci.uiKlimatoloskiPodaci.Instance.FrmKlimatskiPodaci.tabKlimatskiPodaci.SelectedIndex = 2;
        }

        private void sjeveroistokToolStripMenuItem_Click(object sender, EventArgs e) {
            KlimatskiPodaci.uiKlimatoloskiPodaci.Instance.FrmKlimatskiPodaci.tabKlimatskiPodaci.SelectedIndex = 2;
        }

        private void sjeverozapadToolStripMenuItem_Click(object sender, EventArgs e) {
            KlimatskiPodaci.uiKlimatoloskiPodaci.Instance.FrmKlimatskiPodaci.tabKlimatskiPodaci.SelectedIndex = 2;
        }

        private void sjeverToolStripMenuItem_Click(object sender, EventArgs e) {
            KlimatskiPodaci.uiKlimatoloskiPodaci.Instance.FrmKlimatskiPodaci.tabKlimatskiPodaci.SelectedIndex = 3;
        }
    }
}
