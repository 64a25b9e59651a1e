/*
 * Hourly counterpart of the climate data menu. Its items act on frmKlimatskiPodaciSatni through
 * the uiKlimatoloskiPodaci singleton, which also builds this control for its UserMenuItem.
 * "Postavi aktivni grad" calls the form's button handler with null arguments. Every other item
 * selects a tab by its Name through setTabByName, so only the page names matter, not their order.
 */
using System;
using System.Windows.Forms;

using Gradovi;

namespace KlimatskiPodaci
{
    public partial class ucKlimatskiPodaciSatniMenuItem : UserControl
    {
        public ucKlimatskiPodaciSatniMenuItem()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Top-level drop-down that uiKlimatoloskiPodaci installs as its menu item. Setting it
        /// replaces only the field, not the entry already in menuStrip.
        /// </summary>
        public ToolStripMenuItem MenuItem
        {
            get
            {
                return klimatskiPodaciToolStripMenuItem;
            }
            set
            {
                klimatskiPodaciToolStripMenuItem = value;
            }
        }


        private void odaberiGradToolStripMenuItem_Click(object sender, EventArgs e)
        {
            KlimatskiPodaci.uiKlimatoloskiPodaci.Instance.FrmKlimatskiPodaciSatni.btnPostaviAktivanGrad_Click(null, null);
        }      

    private void temperatureToolStripMenuItem_Click(object sender, EventArgs e)
    {
      setTabByName("tabTemp");
    }
    
    private void vlaznostToolStripMenuItem_Click(object sender, EventArgs e)
    {
      setTabByName("tabRel");
    }

    private void naRavnuPlohuToolStripMenuItem_Click(object sender, EventArgs e)
    {
      setTabByName("tab0");
    }

    private void istokToolStripMenuItem_Click(object sender, EventArgs e)
    {
      setTabByName("tabE");
    }

    private void zapadToolStripMenuItem_Click(object sender, EventArgs e)
    {
      setTabByName("tabW");
    }

    private void sjeverToolStripMenuItem_Click(object sender, EventArgs e)
    {
      setTabByName("tabN");
    }

    private void jugToolStripMenuItem_Click(object sender, EventArgs e)
    {
      setTabByName("tabS");
    }

    private void sjeveroistokToolStripMenuItem_Click(object sender, EventArgs e)
    {
      setTabByName("tabNE");
    }

    private void sjeverozapadToolStripMenuItem_Click(object sender, EventArgs e)
    {
      setTabByName("tabNW");
    }

    private void jugoistokToolStripMenuItem_Click(object sender, EventArgs e)
    {
      setTabByName("tabSE");
    }

    private void jugozapadToolStripMenuItem_Click(object sender, EventArgs e)
    {
      setTabByName("tabSW");
    }

    /// <summary>
    /// Searches TabPages in order with a case-sensitive ordinal match and selects the first page
    /// whose Name equals tabName. No match leaves the selection unchanged; for example, if the
    /// "tabNE" page is renamed, Sjeveroistok does nothing.
    /// </summary>
    private void setTabByName(string tabName)
    {
      // Reads the form again on every call. If the shared form is not a frmKlimatskiPodaciSatni,
      // the property is null and this line throws.
      var control = KlimatskiPodaci.uiKlimatoloskiPodaci.Instance.FrmKlimatskiPodaciSatni.tabKlimatskiPodaci;      
      foreach (TabPage tab in control.TabPages)
      {
        if (tabName.Equals(tab.Name))
        {
          control.SelectedTab = tab;
          break;
        }
      }

    }

    private void relativnaVlažnostToolStripMenuItem_Click(object sender, EventArgs e)
    {

    }
    }
}
