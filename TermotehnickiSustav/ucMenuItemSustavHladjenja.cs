/*
 * Drives the "Sustav hlađenja" drop-down menu hosted by the control. It sends the user to
 * cooling-system forms through the uiSustavHladjenja singleton and adds or removes the cooling
 * system of the active thermotechnical system. Each time the drop-down opens, HandleButtonsState
 * recalculates which items are enabled from the shared collections and the current form, and
 * caches the first matching cooling system and production subsystem in fields. The wizard items
 * open their dialog through the instance stored in UiSustavHladjenja, so that property must be
 * assigned before those items are clicked.
 */
using Basics;
using BasicLibrary;
using SharedUI;
using System;
using System.Windows.Forms;
using Proracuni.TermotehnickiSustav;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodHladenja;

namespace TermotehnickiSustav
{
    public partial class ucMenuItemSustavHladjenja : UserControl
    {
        private uiSustavHladjenja _uiSustavHladjenja;
        /// <summary>
        /// These cached references are recalculated every time the menu opens and hold the first
        /// matching entry from the collections, not whatever the user selected inside a form.
        /// </summary>
        private SustavHladenja _selectedSustavHladenja;
        private PodsustavProizvodnjeHladenja _selectedPodsustavProizvodnje;
        private PodsustavRazvodaHladenja _selectedPodsustavRazvodaHladenja;

        public ucMenuItemSustavHladjenja()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setter only replaces the field, so the menuStrip and the DropDownOpening handler
        /// stay attached to the item created in InitializeComponent.
        /// </summary>
        public ToolStripMenuItem MenuItem
        {
            get { return sustavHladenjaToolStripMenuItem; }
            set { sustavHladenjaToolStripMenuItem = value; }
        }

        /// <summary>
        /// dodajSustavWizardToolStripMenuItem_Click reads FrmDefiniranjeKonfiguracijeHladenje
        /// through this property; the inequality check only skips a redundant assignment and
        /// triggers nothing else.
        /// </summary>
        public uiSustavHladjenja UiSustavHladjenja
        {
            get { return _uiSustavHladjenja; }
            set
            {
                if (_uiSustavHladjenja != value)
                {
                    _uiSustavHladjenja = value;
                }
            }
        }

        /// <summary>
        /// The cache is cleared first so a system belonging to a previously active thermotechnical
        /// system cannot leak into the new state. With zero cooling systems, the add and wizard
        /// items are enabled while delete and the tank items are disabled. With one system, add is
        /// disabled and delete is enabled only while FrmSustavHladjenja is the current form.
        /// </summary>
        private void HandleButtonsState()
        {
            _selectedSustavHladenja = null;
            _selectedPodsustavProizvodnje = null;
            _selectedPodsustavRazvodaHladenja = null;

            // obavezno definirati aktivni termotehnički sustav
            Proracuni.TermotehnickiSustav.TermotehnickiSustav activeTermotehnicki = (Proracuni.TermotehnickiSustav.TermotehnickiSustav)SharedGlobals.Instance.ActiveTermotehnickiSustav;

            // SELEKTIRANJE SUSTAVA HLADJENJA
            int numSustaviHladjenja = SustavHladenjaCollection.Instance.GetList<SustavHladenja>().FindAll(sustav => sustav.TermotehnickiSustav == activeTermotehnicki).Count;
            // Only the first cooling system that belongs to the active thermotechnical system is
            // taken, and the list is filtered a second time to fetch it.
            if (numSustaviHladjenja > 0)
                _selectedSustavHladenja = SustavHladenjaCollection.Instance.GetList<SustavHladenja>().FindAll(sustav => sustav.TermotehnickiSustav == activeTermotehnicki)[0];

            dodajSustavToolStripMenuItem.Enabled = numSustaviHladjenja < 1;
            hladenjeWizardToolStripMenuItem.Enabled = numSustaviHladjenja < 1;
            // Deletion requires exactly one cooling system, so a count of two or more disables it
            // even on the right form.
            obrišiSustavToolStripMenuItem.Enabled = CommonFormElementsAbstract.CurrentForm is FrmSustavHladjenja && numSustaviHladjenja == 1 && _selectedSustavHladenja != null;

            // SELEKTIRANJE SPREMNIKA U SUSTAVU
            var selectedSpremnik = uiSustavHladjenja.Instance.FrmPodsustavSpremnikaHladjenje.SelectedPodsustav;
            int numSpremnici = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineGeneric_Collection.Instance.GetList<Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineGeneric>().FindAll(spremnik => spremnik.SustavHladenja == _selectedSustavHladenja && spremnik is Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici.AkumulacijskiSpremnikToplineGrijanje).Count;

            // Adding a tank requires a selected cooling system and no existing heating-type tank
            // counted for it.
            dodajSpremnikGrijanjeMenuItem.Enabled = numSpremnici == 0 && _selectedSustavHladenja != null;
            dodajSpremnikHladenjaMenuItem.Enabled = false;
            dodajPodsustavSpremnikaMenuItem.Enabled = numSpremnici < 1 && _selectedSustavHladenja != null;
            obrisiSpremnikMenuItem.Enabled = CommonFormElementsAbstract.CurrentForm is FrmPodsustavPredajeHladjenje && selectedSpremnik != null;

            // SELEKTIRANJE PODSUSTAVA PROIZVODNJE U SUSTAVU
            int numPodsustaviProizvodnje = PodsustavProizvodnjeHladenjaCollection.Instance.GetList<PodsustavProizvodnjeHladenja>().FindAll(podsustavProizvodnje => podsustavProizvodnje.SustavHladenja == _selectedSustavHladenja).Count;
            // The first production subsystem of the selected cooling system is cached here; when
            // no system was found, the filter compares against null.
            if (numPodsustaviProizvodnje > 0)
                _selectedPodsustavProizvodnje = PodsustavProizvodnjeHladenjaCollection.Instance.GetList<PodsustavProizvodnjeHladenja>().FindAll(podsustavProizvodnje => podsustavProizvodnje.SustavHladenja == _selectedSustavHladenja)[0];




            // SELEKTIRANJE GENERATORA U SUSTAVU
            // defaultno onemogućeni svi gumbi


            dodajKotaoToolStripMenuItem.Enabled = false;
            // Every generator add and delete item is set to disabled on each opening, whatever the
            // collections contain.
            obrišiKotaoToolStripMenuItem.Enabled = false;
            dodajSolarniSustavToolStripMenuItem.Enabled = false;
            obrišiSolarniSustavToolStripMenuItem.Enabled = false;
            dodajDizalicuToplineToolStripMenuItem.Enabled = false;
            obrišiDizalicuToplineToolStripMenuItem.Enabled = false;

            // The distribution add and delete items are likewise forced off on every opening.
            dodajRazvodHladenjaMenuItem.Enabled = false;
            obrisiRazvodHladenjaMenuItem.Enabled = false;
        }

        /// <summary>
        /// Matches tabName against the tab's Name, not its displayed Text, and stops at the first
        /// hit. If nothing matches, the current tab stays selected; a null tabName throws when
        /// Equals is called.
        /// </summary>
        private void setTabByName(string tabName)
        {
            TabControl tabGeneratori = uiSustavHladjenja.Instance.FrmPodsustaviProizvodnjeHladenja.TabCtrlGeneratori;
            foreach (TabPage page in tabGeneratori.TabPages)
            {
                if (tabName.Equals(page.Name))
                {
                    tabGeneratori.SelectedTab = page;
                    break;
                }
            }
        }

        /// <summary>
        /// Opens the calculation-results form ("Rezultati proračuna") of the cooling system.
        /// </summary>
        private void sustavHladenjaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            uiSustavHladjenja.Instance.OnNewFormShowed(uiSustavHladjenja.Instance.FrmSustavHladjenja);
        }

        private void podsustaviRazvodaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uiSustavHladjenja.Instance.OnNewFormShowed(uiSustavHladjenja.Instance.FrmPodsustavRazvodaHladjenje);
        }

        private void podsustaviProizvodnjeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uiSustavHladjenja.Instance.OnNewFormShowed(uiSustavHladjenja.Instance.FrmPodsustaviProizvodnjeHladenja);
        }

        private void podsustaviSpremnikaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the neighbouring handlers, this one routes the form through
            // SharedGlobals.Instance.ActiveInterface rather than calling the singleton's own
            // OnNewFormShowed.
            SharedGlobals.Instance.ActiveInterface.OnNewFormShowed(uiSustavHladjenja.Instance.FrmPodsustavSpremnikaHladjenje);
        }


        /// <summary>
        /// Shared by the top-level wizard item and the "Čarobnjak" item in the "Dodaj sustav"
        /// submenu.
        /// </summary>
        private void dodajSustavWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uiSustavHladjenja.Instance.ShowFormDialog(UiSustavHladjenja.FrmDefiniranjeKonfiguracijeHladenje);
        }

        /// <summary>
        /// Removes the system selected in FrmSustavHladjenja, not the cached
        /// _selectedSustavHladenja. A null selection, or any other current form, does nothing.
        /// </summary>
        private void obrišiSustavToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CommonFormElementsAbstract.CurrentForm is FrmSustavHladjenja)
            {
                SustavHladenja selectedSustavHladenja = uiSustavHladjenja.Instance.FrmSustavHladjenja.SelectedSustavHladenja;
                if (selectedSustavHladenja != null)
                {
                    SustavHladenjaCollection.Instance.RemoveSustavHladenja(selectedSustavHladenja);
                }
            }
        }

        /// <summary>
        /// The property-grid refresh is suspended while the default interface is opened and resumed
        /// afterwards, so the grid is not refreshed during the switch.
        /// </summary>
        private void zatvoriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SharedEvents.OnPropertyGrid_SuspendRefresh(this, null);
            Interface.OpenDefaultInterface();
            SharedEvents.OnPropertyGrid_ResumeRefresh(this, null);
        }

        /// <summary>
        /// Recalculating state on each opening keeps the items in step with the current form and
        /// collections without any change notifications.
        /// </summary>
        private void sustavHladenjaToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            HandleButtonsState();
        }

        /// <summary>
        /// This item and the "Grijanje i PTV" item both lead to the same add operation.
        /// </summary>
        private void HladenjeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DodajSustavHladenja();
        }

        private void grijanjeIPTVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DodajSustavHladenja();
        }

        private void DodajSustavHladenja()
        {
            // The as-cast yields null when the active system is of another type, and that null is
            // passed on to AddSustavHladenja.
            Proracuni.TermotehnickiSustav.TermotehnickiSustav activeTermotehnickiSustav = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            SustavHladenjaCollection.Instance.AddSustavHladenja(activeTermotehnickiSustav);
        }

        private void dodajSpremnikPripremePTVMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void dodajSpremnikPTVMenuItem_Click(object sender, EventArgs e)
        {
        }


        private void obrisiSpremnikMenuItem_Click(object sender, EventArgs e)
        {


        }


        private void dodajKotaoToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void obrisiKotaoToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void dodajSolarniSustavToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void obrisiSolarniSustavToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void dodajDizalicuToplineToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void obrisiDizalicuToplineToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void dodajRazvodPTVMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void obrisiRazvodPTVMenuItem_Click(object sender, EventArgs e)
        {

        }
    }
}
