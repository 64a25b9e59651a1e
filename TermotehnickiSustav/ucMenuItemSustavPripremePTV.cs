/*
 * Builds one drop-down menu for the domestic hot water system of the active thermal system. Its
 * items add, open and delete the system, its tank and distribution subsystems, and the boilers,
 * solar systems and heat pumps of its production subsystem. Each time the drop-down opens,
 * HandleButtonsState reads the shared collections and the current selections of the forms held by
 * uiPTV.Instance, sets every item's Enabled state, and caches the chosen system, its first
 * production subsystem and any selected PTV distribution subsystem in fields. The click handlers
 * then act on those cached fields or on the forms' own selections, change the data through
 * SustavPripremePTVCollection, and reload the affected form so its grid matches the data. Most add
 * handlers show a form, switch its tab, add, reload, and then select the new row or set the
 * property view, in that order.
 */
#region Using directives

using Basics;
using BasicLibrary;
using Proracuni.TermotehnickiSustav;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda;
using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;
using SharedUI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using static SharedUI.CommonFormElementsAbstract;

#endregion Using directives

namespace TermotehnickiSustav
{
    /// <summary>
    /// Drop-down menu for the domestic hot water system of the active thermal system. Item states
    /// are refreshed on every opening.
    /// </summary>
    public class ucMenuItemSustavPripremePTV : UserControl
    {
        /// <summary>
        /// The selection fields below are set only by HandleButtonsState and read by the click
        /// handlers.
        /// </summary>
        private uiPTV _uiPTV;
        /// <summary>
        /// The first system owned by the active thermal system at the last opening, or null. When
        /// it is null, every add item that needs a target system is disabled.
        /// </summary>
        private SustavPripremePTV _selectedSustavPTV;
        /// <summary>
        /// The first production subsystem of the cached system. New boilers, solar systems and heat
        /// pumps go into it, and their add items stay disabled while it is null.
        /// </summary>
        private PodsustavProizvodnje _selectedPodsustavProizvodnje = null;
        /// <summary>
        /// Set only when the distribution form is current and its selection is a
        /// PodsustavRazvodaPTV. The distribution delete handler removes exactly this object.
        /// </summary>
        private PodsustavRazvodaPTV _selectedRazvodPTV = null;

        /// <summary>
        /// Dispose releases this container only when it is not null. InitializeComponent never
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds only the top-level drop-down. All other items are nested under that drop-down.
        /// </summary>
        private MenuStrip menuStrip;
        private ToolStripMenuItem sustavPripremePTVToolStripMenuItem;
        private ToolStripMenuItem podsustaviPredajeToolStripMenuItem;
        private ToolStripMenuItem podsustaviRazvodaToolStripMenuItem;
        private ToolStripMenuItem podsustaviProizvodnjeToolStripMenuItem;
        private ToolStripMenuItem podsustaviSpremnikaToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem dodajSustavToolStripMenuItem;
        private ToolStripMenuItem obrišiSustavToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem zatvoriToolStripMenuItem;
        /// <summary>
        /// Opens the PTV results form. The item's caption differs from its field name.
        /// </summary>
        private ToolStripMenuItem sustavPripremePTVToolStripMenuItem1;
        /// <summary>
        /// This item and the next one call the same method, so both add the same kind of system.
        /// </summary>
        private ToolStripMenuItem PTVToolStripMenuItem;
        private ToolStripMenuItem grijanjeIPTVToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorSpremnici;
        private ToolStripMenuItem dodajPodsustavSpremnikaMenuItem;
        /// <summary>
        /// Its Click is wired to dodajSpremnikPripremePTVMenuItem_Click. That handler reads the
        /// system form and needs an existing distribution subsystem.
        /// </summary>
        private ToolStripMenuItem dodajSpremnikGrijanjeMenuItem;
        private ToolStripMenuItem dodajSpremnikPTVMenuItem;
        private ToolStripMenuItem obrisiSpremnikMenuItem;
        private ToolStripMenuItem generatoriToolStripMenuItem;
        private ToolStripMenuItem dodajKotaoToolStripMenuItem;
        private ToolStripMenuItem obrišiKotaoToolStripMenuItem;
        private ToolStripMenuItem dodajSolarniSustavToolStripMenuItem;
        private ToolStripMenuItem obrišiSolarniSustavToolStripMenuItem;
        private ToolStripMenuItem dodajDizalicuToplineToolStripMenuItem;
        private ToolStripMenuItem obrišiDizalicuToplineToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem dodajRazvodPTVMenuItem;
        private ToolStripMenuItem obrisiRazvodPTVMenuItem;
        /// <summary>
        /// A nested wizard entry under "Dodaj sustav". It uses the same handler as
        /// grijanjeWizardToolStripMenuItem.
        /// </summary>
        private ToolStripMenuItem čarobnjakToolStripMenuItem;
        /// <summary>
        /// The top-level wizard entry. HandleButtonsState enables it only while the active thermal
        /// system has no PTV system.
        /// </summary>
        private ToolStripMenuItem grijanjeWizardToolStripMenuItem;

        #region Properties

        /// <summary>
        /// The top-level drop-down. Its DropDownOpening event drives HandleButtonsState.
        /// </summary>
        public ToolStripMenuItem MenuItem
        {
            // Hands out the top-level item itself, so a host can add it to another menu.
            get { return sustavPripremePTVToolStripMenuItem; }
            // A replacement item does not receive the DropDownOpening subscription.
            // InitializeComponent attached that subscription to the original item, so
            // HandleButtonsState would stop running for the new one.
            set { sustavPripremePTVToolStripMenuItem = value; }
        }

        public uiPTV UiPTV
        {
            get
            {
                return _uiPTV;
            }
            set
            {
                if (_uiPTV != value)
                    _uiPTV = value;
            }
        }

        #endregion Properties

        #region Constructors

        public ucMenuItemSustavPripremePTV()
        {
            // No item states are computed here. Enabled values stay at their designer defaults
            // until the drop-down first opens.
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Recomputes the enabled state of every item and caches the selections that the click
        /// handlers act on. It runs each time the drop-down opens, so the cached fields reflect the
        /// configuration at that moment, not at the moment of a click.
        /// </summary>
        private void HandleButtonsState()
        {
            // Cleared first so a selection from an earlier opening never survives when the
            // matching object no longer exists.
            _selectedSustavPTV = null;
            _selectedPodsustavProizvodnje = null;
            _selectedRazvodPTV = null;

            // A direct cast, so an active object of any other type throws InvalidCastException
            // here instead of producing null.
            var activeTermotehnicki =
            (Proracuni.TermotehnickiSustav.TermotehnickiSustav)SharedGlobals.Instance.ActiveTermotehnickiSustav;
            var sustaviPTV =
                    SustavPripremePTVCollection.Instance.GetList().
                    FindAll(sustavPTV => sustavPTV.TermotehnickiSustav == activeTermotehnicki);

            // This count drives three items below. A count of 0 allows adding, a count of exactly
            // 1 allows deleting, and 2 or more allows neither.
            var brojSustavaPTV = sustaviPTV != null ? sustaviPTV.Count : 0;
            if (brojSustavaPTV > 0)
            {
                // Takes the first system that belongs to the active thermal system. Because adding
                // is allowed only while none exists, at most one is expected.
                _selectedSustavPTV = SustavPripremePTVCollection.Instance.GetList().FindAll(sustavPTV => sustavPTV.TermotehnickiSustav == activeTermotehnicki)[0];
            }
            // A new system, whether added directly or through the wizard, is offered only while
            // the active thermal system has none.
            dodajSustavToolStripMenuItem.Enabled = (brojSustavaPTV < 1);
            // The wizard follows the same rule as the direct add item, so both are on or off
            // together.
            grijanjeWizardToolStripMenuItem.Enabled = (brojSustavaPTV < 1);
            // Deleting is offered only from the system form, and only when exactly one system
            // exists.
            obrišiSustavToolStripMenuItem.Enabled = (CurrentForm is FrmSustavPripremePTV && brojSustavaPTV == 1 && _selectedSustavPTV != null);

            #region Spremnici

            // Holds whichever tank is selected in the tank form, of either kind.
            var selectedSpremnik = uiPTV.Instance.FrmPodsustavSpremnikaPTV.SelectedSpremnik;
            // Tanks are told apart by their runtime type. A tank of any other concrete type counts
            // toward neither total.
            var spremnikGrijanjeBrojac = AkumulacijskiSpremnikToplineGeneric_Collection.Instance.GetList().
                FindAll(spremnik => spremnik.SustavPripremePTV == _selectedSustavPTV && spremnik is AkumulacijskiSpremnikToplineGrijanje).Count;

            var spremnikPTVBrojac = AkumulacijskiSpremnikToplineGeneric_Collection.Instance.GetList().
                FindAll(spremnik => spremnik.SustavPripremePTV == _selectedSustavPTV && spremnik is AkumulacijskiSpremnikToplinePTV).Count;
            // At most one heating tank and one PTV tank per system. The parent item stays enabled
            // while the total is below two. For example, 1 heating + 0 PTV gives 1, so only the
            // PTV child is enabled.
            dodajSpremnikGrijanjeMenuItem.Enabled = spremnikGrijanjeBrojac == 0 && _selectedSustavPTV != null;
            dodajSpremnikPTVMenuItem.Enabled = spremnikPTVBrojac == 0 && _selectedSustavPTV != null;
            
            // With 1 heating and 1 PTV tank the sum is 2, so the parent item is disabled and
            // neither child can be reached.
            dodajPodsustavSpremnikaMenuItem.Enabled = spremnikGrijanjeBrojac + spremnikPTVBrojac < 2 && _selectedSustavPTV != null;
            
            // This checks only that the tank form is current and has a selection. It does not
            // check that the tank belongs to the cached system.
            obrisiSpremnikMenuItem.Enabled = (CurrentForm is FrmPodsustaviSpremnikaPTV && selectedSpremnik != null);

            #endregion

            #region Generatori
            // Counting and picking use the same predicate, so whenever this count is positive,
            // index 0 below exists.
            var brojPodsustavaPodsustavProizvodnje = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnjeCollection.Instance.GetList().
            FindAll(podsustavProizvodnje => podsustavProizvodnje.SustavPripremePTV == _selectedSustavPTV).Count;

            // The first production subsystem of the cached system becomes the target for new
            // generators.
            if (brojPodsustavaPodsustavProizvodnje > 0)
            {
                _selectedPodsustavProizvodnje = PodsustavProizvodnjeCollection.Instance.GetList().
                    FindAll(podsustavProizvodnje => podsustavProizvodnje.SustavPripremePTV == _selectedSustavPTV)[0];
            }

            // The menu does not limit the number of boilers. Solar systems and heat pumps are
            // limited to one each per production subsystem. The delete items follow the selection
            // in the production form, whichever form is current.
            dodajKotaoToolStripMenuItem.Enabled = _selectedPodsustavProizvodnje != null;
            // Unlike the tank and distribution deletes, the generator delete items ignore
            // CurrentForm. They depend only on the production form's selections.
            obrišiKotaoToolStripMenuItem.Enabled = uiPTV.Instance.FrmPodsustaviProizvodnje.SelectedKotao != null;
            dodajSolarniSustavToolStripMenuItem.Enabled = _selectedPodsustavProizvodnje != null && _selectedPodsustavProizvodnje.SolarniSustavi.Count == 0;
            obrišiSolarniSustavToolStripMenuItem.Enabled = uiPTV.Instance.FrmPodsustaviProizvodnje.SelectedSolarniSustav != null;
            dodajDizalicuToplineToolStripMenuItem.Enabled = _selectedPodsustavProizvodnje != null && _selectedPodsustavProizvodnje.DizaliceTopline.Count == 0;
            obrišiDizalicuToplineToolStripMenuItem.Enabled = uiPTV.Instance.FrmPodsustaviProizvodnje.SelectedDizalicaTopline != null;
            #endregion Generatori

            // Adding is enabled when a system is cached and its ChkSadrziPodsustavRazvodaPTV flag
            // is not true.
            dodajRazvodPTVMenuItem.Enabled = _selectedSustavPTV != null && !(_selectedSustavPTV.ChkSadrziPodsustavRazvodaPTV == true);
            // Delete is enabled only from the distribution form, and only when its selection is a
            // PTV distribution subsystem. The cached value is what the delete handler removes.
            if (CurrentForm is FrmPodsustaviRazvoda)
            {

                // The selection is read from FrmPodsustavRazvodaPTV, while the check above tests
                // CurrentForm against the FrmPodsustaviRazvoda type.
                var selectedRazvodPTV = uiPTV.Instance.FrmPodsustavRazvodaPTV.SelectedPodsustavRazvodaPTV;
                // An is-test is false for null, so an empty selection disables delete and leaves
                // _selectedRazvodPTV null.
                if (selectedRazvodPTV is Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV.PodsustavRazvodaPTV)
                {
                    _selectedRazvodPTV = selectedRazvodPTV;
                    obrisiRazvodPTVMenuItem.Enabled = true;
                }
                else
                {
                    obrisiRazvodPTVMenuItem.Enabled = false;
                }
            }
            else
            {
                obrisiRazvodPTVMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Matches on the TabPage Name, not its caption. If no page matches, the current tab stays
        /// selected.
        /// </summary>
        private void setTabByName(String tabName)
        {
            // Every tab name is looked up in the generator tab control of the production form,
            // whichever form is current.
            TabControl tabControl = uiPTV.Instance.FrmPodsustaviProizvodnje.TabCtrlGeneratori;
            foreach (TabPage page in tabControl.TabPages)
            {
                // String.Equals(string) is ordinal and case-sensitive, so "tabkotlovi" would not
                // match "tabKotlovi".
                if (tabName.Equals(page.Name))
                {
                    tabControl.SelectedTab = page;
                    // Stops at the first page with that name.
                    break;
                }
            }
        }

        #endregion Methods

        #region Events

        private void sustavPripremePTVToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Only navigation happens here. No data is created or changed.
            uiPTV.Instance.OnNewFormShowed(uiPTV.Instance.FrmSustavPripremePTV);
        }

        private void podsustaviRazvodaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uiPTV.Instance.OnNewFormShowed(uiPTV.Instance.FrmPodsustavRazvodaPTV);
        }

        private void podsustaviProizvodnjeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uiPTV.Instance.OnNewFormShowed(uiPTV.Instance.FrmPodsustaviProizvodnje);
        }

        private void podsustaviSpremnikaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the other navigation items, this one shows the tank form through
            // SharedGlobals.Instance.ActiveInterface instead of uiPTV.Instance.
            SharedGlobals.Instance.ActiveInterface.OnNewFormShowed(uiPTV.Instance.FrmPodsustavSpremnikaPTV);
        }

        /// <summary>
        /// Both the top-level wizard item and the nested "Čarobnjak" item are wired to this
        /// handler.
        /// </summary>
        private void dodajSustavWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The wizard opens as a dialog.
            uiPTV.Instance.ShowFormDialog(uiPTV.Instance.FrmDefiniranjeKonfiguracijePTV);
        }

        private void obrišiSustavToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CurrentForm is checked again because the Enabled state was computed when the menu
            // opened, not at the time of the click.
            if (CurrentForm is FrmSustavPripremePTV)
            {
                // This removes the system form's current selection, not the cached
                // _selectedSustavPTV. The two can differ.
                var sustavPripremePTV = uiPTV.Instance.FrmSustavPripremePTV.SelectedSustavPripremePTV;
                if (sustavPripremePTV != null)
                {
                    // No form is reloaded after the removal in this handler.
                    SustavPripremePTVCollection.Instance.RemoveSustavPripremePTV(sustavPripremePTV);
                }
            }
        }

        private void zatvoriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Property grid refresh is suspended while the default interface opens and is resumed
            // afterwards.
            Basics.SharedEvents.OnPropertyGrid_SuspendRefresh(this, null);
            // Suspending the refresh first means the property grid does not refresh while the
            // default interface is being set up.
            Interface.OpenDefaultInterface();
            Basics.SharedEvents.OnPropertyGrid_ResumeRefresh(this, null);
        }

        private void sustavPripremePTVToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // DropDownOpening fires before the items are shown, so the user always sees states
            // computed at that moment.
            HandleButtonsState();
        }

        private void PTVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dodajSustavPripremePTV();
        }
        private void grijanjeIPTVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dodajSustavPripremePTV();
        }

        /// <summary>
        /// The system must exist before its mandatory subsystems can be created for it. Both the
        /// PTV and the heating-and-PTV items end up here.
        /// </summary>
        private void dodajSustavPripremePTV()
        {
            // The as-cast yields null when the active object has another type. That null is passed
            // on unchanged to AddSustavPripremePTV.
            Proracuni.TermotehnickiSustav.TermotehnickiSustav termotehnicki = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            SustavPripremePTV sustav = SustavPripremePTVCollection.Instance.AddSustavPripremePTV(termotehnicki);
            // The mandatory subsystems are created for the instance returned above, so the add
            // must complete first.
            SustavPripremePTVCollection.Instance.StvoriObaveznePodsustave(sustav);
        }
        /// <summary>
        /// Takes the same two steps as dodajSustavPripremePTV, but for a heating system through
        /// SustavGrijanjaCollection.
        /// </summary>
        private void dodajSustavGrijanja()
        {
            Proracuni.TermotehnickiSustav.TermotehnickiSustav termotehnicki = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            SustavGrijanja sustav = SustavGrijanjaCollection.Instance.AddSustavGrijanja(termotehnicki);
            SustavGrijanjaCollection.Instance.StvoriObaveznePodsustave(sustav);
        }

        /// <summary>
        /// Uses the system selected in the system form, not the cached one. A tank is added only
        /// when that system already has at least one PTV distribution subsystem.
        /// </summary>
        private void dodajSpremnikPripremePTVMenuItem_Click(object sender, EventArgs e)
        {
            var sustavPTV = uiPTV.Instance.FrmSustavPripremePTV.SelectedSustavPripremePTV;
            // Keeps only the distribution subsystems of the form's selected system. A count above
            // zero is the only condition besides a non-null system.
            var postojeciRazvodPTV = PodsustavRazvodaPTVCollection.Instance.GetList().FindAll(razvod => razvod.SustavPripremePTV == sustavPTV);

            if (sustavPTV != null)
            {
                if (postojeciRazvodPTV.Count > 0)
                {
                    // This is the same collection call the PTV child makes. This path differs only
                    // in which system it reads and in the distribution check.
                    SustavPripremePTVCollection.Instance.DodajPodsustavSpremnikaPTV(sustavPTV);
                }

            }
        }


        private void dodajSpremnikPTVMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the cached system and adds without checking for a distribution subsystem.
            if (_selectedSustavPTV != null)
            {
                SustavPripremePTVCollection.Instance.DodajPodsustavSpremnikaPTV(_selectedSustavPTV);
            }
        }

        private void obrisiSpremnikMenuItem_Click(object sender, EventArgs e)
        {

            var spremnik = uiPTV.Instance.FrmPodsustavSpremnikaPTV.SelectedSpremnik;
            if (spremnik != null)
            {
                // Cleared before removal so the tank form no longer points at the tank being
                // removed.
                uiPTV.Instance.FrmPodsustavSpremnikaPTV.SelectedSpremnik = null;
                // One removal method serves tanks of either kind, so this handler deletes heating
                // and PTV tanks alike.
                SustavPripremePTVCollection.Instance.ObrisiPodsustavSpremnikaGeneric(spremnik);
            }
        }

        /// <summary>
        /// The order matters. The production form is shown and switched to the boiler tab, then the
        /// boiler is added, and the grid is reloaded before a row is selected, because the reload
        /// rebuilds the rows. The new boiler is expected to be the last row.
        /// </summary>
        private void dodajKotaoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_selectedSustavPTV != null && _selectedPodsustavProizvodnje != null)
            {
                // The system's own check can still refuse, even when the menu item was enabled at
                // opening. In that case nothing is shown or added.
                if (_selectedSustavPTV.ChkMogucnostDodavanjaNovogKotla() == true)
                {
                    uiPTV.Instance.OnNewFormShowed(uiPTV.Instance.FrmPodsustaviProizvodnje);
                    // New boilers start as user-defined boilers.
                    const PodsustaviProizvodnje.EnumsPodsProiz.KategorijaKotlova defaultKategorijaKotlova = PodsustaviProizvodnje.EnumsPodsProiz.KategorijaKotlova.KorisnickiDefiniraniKotlovi;
                    // If no page has this name, setTabByName leaves the current tab selected and
                    // the add still goes ahead.
                    setTabByName("tabKotlovi");
                    SustavPripremePTVCollection.Instance.DodajKotao(_selectedPodsustavProizvodnje, defaultKategorijaKotlova);
                    uiPTV.Instance.FrmPodsustaviProizvodnje.ReloadData();
                    var dgv = uiPTV.Instance.FrmPodsustaviProizvodnje.DGVKotlovi;
                    // For example, with three boilers after the reload Rows.Count is 3, so row
                    // index 2 is selected.
                    dgv.Rows[dgv.Rows.Count - 1].Selected = true;
                }
            }
        }

        /// <summary>
        /// Removal goes through the boiler's own production subsystem. The cached one only gates
        /// the action. The property view is cleared if it still shows the removed boiler.
        /// </summary>
        private void obrisiKotaoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var kotao = uiPTV.Instance.FrmPodsustaviProizvodnje.SelectedKotao;
            // The cached production subsystem only gates this handler. The removal uses the
            // boiler's own PodsustavProizvodnje.
            if (_selectedPodsustavProizvodnje != null && kotao != null)
            {
                SustavPripremePTVCollection.Instance.ObrisiKotao(kotao, kotao.PodsustavProizvodnje);
                // This check runs before the reload, so the property view never keeps showing a
                // boiler that has been removed.
                if (uiPTV.Instance.Properties == kotao)
                {
                    uiPTV.Instance.Properties = null;
                }
                kotao = null;
                // Clearing the form's selection also keeps the delete item disabled at the next
                // opening, because its Enabled state reads SelectedKotao.
                uiPTV.Instance.FrmPodsustaviProizvodnje.SelectedKotao = null;
                uiPTV.Instance.FrmPodsustaviProizvodnje.ReloadData();
            }
        }

        private void dodajSolarniSustavToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same two conditions as for boilers, followed by the system's solar-specific
            // check.
            if (_selectedSustavPTV != null && _selectedPodsustavProizvodnje != null)
                if (_selectedSustavPTV.ChkMogucnostDodavanjaNovogSolarnogSustava() == true)
                {
                    uiPTV.Instance.OnNewFormShowed(uiPTV.Instance.FrmPodsustaviProizvodnje);
                    setTabByName("tabSolarniSustavi");
                    // Passes whether the system is a PTV system, so the new solar system is set up
                    // to match.
                    SustavPripremePTVCollection.Instance.DodajSolarniSustav(_selectedPodsustavProizvodnje, _selectedSustavPTV.ChkIsSustavPTV);
                    // The reload comes before the property view is set, so the grid and the
                    // property view both show the new solar system.
                    uiPTV.Instance.FrmPodsustaviProizvodnje.ReloadData();
                    // Adding is enabled only while the list is empty, so index 0 is the solar
                    // system just added.
                    uiPTV.Instance.Properties = _selectedPodsustavProizvodnje.SolarniSustavi[0];
                }
        }

        /// <summary>
        /// Same steps as boiler removal: remove through the solar system's own production
        /// subsystem, clear the property view if it showed that solar system, then reload.
        /// </summary>
        private void obrisiSolarniSustavToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var solarniSustav = uiPTV.Instance.FrmPodsustaviProizvodnje.SelectedSolarniSustav;
            // The removal target comes from the production form's selection. The cached subsystem
            // only has to be non-null.
            if (_selectedPodsustavProizvodnje != null && solarniSustav != null)
            {
                SustavPripremePTVCollection.Instance.ObrisiSolarniSustav(solarniSustav, solarniSustav.PodsustavProizvodnje);
                if (uiPTV.Instance.Properties == solarniSustav)
                {
                    uiPTV.Instance.Properties = null;
                }
                solarniSustav = null;
                // Clearing this makes obrišiSolarniSustavToolStripMenuItem disabled at the next
                // opening.
                uiPTV.Instance.FrmPodsustaviProizvodnje.SelectedSolarniSustav = null;
                uiPTV.Instance.FrmPodsustaviProizvodnje.ReloadData();
            }
        }

        private void dodajDizalicuToplineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The add goes ahead only when the system's heat pump check allows it. Otherwise the
            // click does nothing.
            if (_selectedSustavPTV != null && _selectedPodsustavProizvodnje != null)
                if (_selectedSustavPTV.ChkMogucnostDodavanjaNoveDizaliceTopline() == true)
                {
                    uiPTV.Instance.OnNewFormShowed(uiPTV.Instance.FrmPodsustaviProizvodnje);
                    setTabByName("tabDizaliceTopline");
                    // Adds the heat pumps of the chosen configuration. Afterwards only the entry
                    // at index 0 is put into the property view.
                    SustavPripremePTVCollection.Instance.DodajDizaliceToplineOdabraneKonfiguracije(_selectedPodsustavProizvodnje);
                    uiPTV.Instance.FrmPodsustaviProizvodnje.ReloadData();
                    // Adding is enabled only while the list is empty, so index 0 is the heat pump
                    // just added.
                    uiPTV.Instance.Properties = _selectedPodsustavProizvodnje.DizaliceTopline[0];
                }
        }

        /// <summary>
        /// Same steps as boiler removal, applied to the selected heat pump.
        /// </summary>
        private void obrisiDizalicuToplineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dizalicaTopline = uiPTV.Instance.FrmPodsustaviProizvodnje.SelectedDizalicaTopline;
            if (_selectedPodsustavProizvodnje != null && dizalicaTopline != null)
            {
                SustavPripremePTVCollection.Instance.ObrisiDizalicuTopline(dizalicaTopline, dizalicaTopline.PodsustavProizvodnje);
                if (uiPTV.Instance.Properties == dizalicaTopline)
                {
                    uiPTV.Instance.Properties = null;
                }
                dizalicaTopline = null;
                // Clearing the selection before the reload keeps the grid from pointing at the
                // removed heat pump.
                uiPTV.Instance.FrmPodsustaviProizvodnje.SelectedDizalicaTopline = null;
                uiPTV.Instance.FrmPodsustaviProizvodnje.ReloadData();
            }
        }

        private void dodajRazvodPTVMenuItem_Click(object sender, EventArgs e)
        {
            if (_selectedSustavPTV != null)
            {
                // The subsystem is added before its form is shown, so the reload that follows
                // already includes it.
                SustavPripremePTVCollection.Instance.DodajPodsustavRazvodaPTV(_selectedSustavPTV);
                uiPTV.Instance.OnNewFormShowed(uiPTV.Instance.FrmPodsustavRazvodaPTV);
                uiPTV.Instance.FrmPodsustavRazvodaPTV.ReloadData();
                var dgv = uiPTV.Instance.FrmPodsustavRazvodaPTV.DGVPodsustaviRazvoda;
                // The reload must come before the selection. The new distribution subsystem is
                // expected to be the last row.
                dgv.Rows[dgv.Rows.Count - 1].Selected = true;
            }
        }

        /// <summary>
        /// A PTV tank that belongs to this system is removed before the distribution subsystem
        /// itself. Only the first matching tank is removed. The break leaves the loop right after
        /// the removal, so the collection it just changed is not enumerated further.
        /// </summary>
        private void obrisiRazvodPTVMenuItem_Click(object sender, EventArgs e)
        {
            // This field is non-null only when the delete item was enabled at the last opening.
            if (_selectedRazvodPTV != null)
            {
                // The system's flag decides whether to look for a tank at all. Without it, only
                // the distribution subsystem is removed.
                if (_selectedSustavPTV.ChkSadrziPodsustavSpremnikaPTV)
                {
                    // The grid selection is cleared before a tank that may be shown in it is
                    // removed.
                    uiPTV.Instance.FrmPodsustavSpremnikaPTV.DGVPodsustavSpremnika.ClearSelection();

                    AkumulacijskiSpremnikToplinePTV selectedSpremnikPTV = null;
                    foreach (AkumulacijskiSpremnikToplineGeneric spremnik in AkumulacijskiSpremnikToplineGeneric_Collection.Instance)
                    {
                        if (spremnik is AkumulacijskiSpremnikToplinePTV && spremnik.SustavPripremePTV == _selectedSustavPTV)
                        {
                            selectedSpremnikPTV = spremnik as AkumulacijskiSpremnikToplinePTV;
                            SustavPripremePTVCollection.Instance.ObrisiPodsustavSpremnikaGeneric(selectedSpremnikPTV);
                            // Here the tank form's selection is cleared after the removal, whereas
                            // obrisiSpremnikMenuItem_Click clears it before.
                            uiPTV.Instance.FrmPodsustavSpremnikaPTV.SelectedSpremnik = null;
                            break;
                        }
                    }
                }
                // The distribution subsystem is removed whether or not a matching tank was found.
                SustavPripremePTVCollection.Instance.ObrisiPodsustavRazvodaPTV(_selectedRazvodPTV);
                // Only the distribution form is reloaded. The tank form is not reloaded here.
                uiPTV.Instance.FrmPodsustavRazvodaPTV.ReloadData();
            }
        }


        #endregion Events

        #region Component Designer generated code

        /// <summary>
        /// Standard disposal pattern. The base call also disposes child controls, which include
        /// menuStrip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Several items start hidden, and their Enabled state still gets set on
        /// each opening.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.sustavPripremePTVToolStripMenuItem = new ToolStripMenuItem();
            this.sustavPripremePTVToolStripMenuItem1 = new ToolStripMenuItem();
            this.podsustaviPredajeToolStripMenuItem = new ToolStripMenuItem();
            this.podsustaviRazvodaToolStripMenuItem = new ToolStripMenuItem();
            this.podsustaviSpremnikaToolStripMenuItem = new ToolStripMenuItem();
            this.podsustaviProizvodnjeToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.grijanjeWizardToolStripMenuItem = new ToolStripMenuItem();
            this.dodajSustavToolStripMenuItem = new ToolStripMenuItem();
            this.PTVToolStripMenuItem = new ToolStripMenuItem();
            this.grijanjeIPTVToolStripMenuItem = new ToolStripMenuItem();
            this.čarobnjakToolStripMenuItem = new ToolStripMenuItem();
            this.obrišiSustavToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparatorSpremnici = new ToolStripSeparator();
            this.dodajPodsustavSpremnikaMenuItem = new ToolStripMenuItem();
            this.dodajSpremnikGrijanjeMenuItem = new ToolStripMenuItem();
            this.dodajSpremnikPTVMenuItem = new ToolStripMenuItem();
            this.obrisiSpremnikMenuItem = new ToolStripMenuItem();
            this.dodajRazvodPTVMenuItem = new ToolStripMenuItem();
            this.obrisiRazvodPTVMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.generatoriToolStripMenuItem = new ToolStripMenuItem();
            this.dodajKotaoToolStripMenuItem = new ToolStripMenuItem();
            this.obrišiKotaoToolStripMenuItem = new ToolStripMenuItem();
            this.dodajSolarniSustavToolStripMenuItem = new ToolStripMenuItem();
            this.obrišiSolarniSustavToolStripMenuItem = new ToolStripMenuItem();
            this.dodajDizalicuToplineToolStripMenuItem = new ToolStripMenuItem();
            this.obrišiDizalicuToplineToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.zatvoriToolStripMenuItem = new ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
            this.sustavPripremePTVToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(150, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // sustavPripremePTVToolStripMenuItem
            // 
            this.sustavPripremePTVToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.sustavPripremePTVToolStripMenuItem1,
            this.podsustaviPredajeToolStripMenuItem,
            this.podsustaviRazvodaToolStripMenuItem,
            this.podsustaviSpremnikaToolStripMenuItem,
            this.podsustaviProizvodnjeToolStripMenuItem,
            this.toolStripSeparator1,
            this.grijanjeWizardToolStripMenuItem,
            this.dodajSustavToolStripMenuItem,
            this.obrišiSustavToolStripMenuItem,
            this.toolStripSeparatorSpremnici,
            this.dodajPodsustavSpremnikaMenuItem,
            this.obrisiSpremnikMenuItem,
            this.dodajRazvodPTVMenuItem,
            this.obrisiRazvodPTVMenuItem,
            this.toolStripSeparator2,
            this.generatoriToolStripMenuItem,
            this.toolStripSeparator3,
            this.zatvoriToolStripMenuItem});
            this.sustavPripremePTVToolStripMenuItem.Name = "sustavPripremePTVToolStripMenuItem";
            this.sustavPripremePTVToolStripMenuItem.Size = new System.Drawing.Size(128, 20);
            this.sustavPripremePTVToolStripMenuItem.Text = "Sustav pripreme PTV";
            this.sustavPripremePTVToolStripMenuItem.DropDownOpening += new EventHandler(this.sustavPripremePTVToolStripMenuItem_DropDownOpening);
            // 
            // sustavPripremePTVToolStripMenuItem1
            // 
            this.sustavPripremePTVToolStripMenuItem1.Name = "sustavPripremePTVToolStripMenuItem1";
            this.sustavPripremePTVToolStripMenuItem1.Size = new System.Drawing.Size(279, 22);
            this.sustavPripremePTVToolStripMenuItem1.Text = "Rezultati proračuna PTV";
            this.sustavPripremePTVToolStripMenuItem1.Click += new EventHandler(this.sustavPripremePTVToolStripMenuItem1_Click);
            // 
            // podsustaviPredajeToolStripMenuItem
            // 
            this.podsustaviPredajeToolStripMenuItem.Name = "podsustaviPredajeToolStripMenuItem";
            this.podsustaviPredajeToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.podsustaviPredajeToolStripMenuItem.Text = "Podsustav predaje PTV";
            this.podsustaviPredajeToolStripMenuItem.Visible = false;
            // 
            // podsustaviRazvodaToolStripMenuItem
            // 
            this.podsustaviRazvodaToolStripMenuItem.Name = "podsustaviRazvodaToolStripMenuItem";
            this.podsustaviRazvodaToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.podsustaviRazvodaToolStripMenuItem.Text = "Podsustav razvoda PTV";
            this.podsustaviRazvodaToolStripMenuItem.Click += new EventHandler(this.podsustaviRazvodaToolStripMenuItem_Click);
            // 
            // podsustaviSpremnikaToolStripMenuItem
            // 
            this.podsustaviSpremnikaToolStripMenuItem.Name = "podsustaviSpremnikaToolStripMenuItem";
            this.podsustaviSpremnikaToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.podsustaviSpremnikaToolStripMenuItem.Text = "Podsustav spremnika PTV";
            this.podsustaviSpremnikaToolStripMenuItem.Click += new EventHandler(this.podsustaviSpremnikaToolStripMenuItem_Click);
            // 
            // podsustaviProizvodnjeToolStripMenuItem
            // 
            this.podsustaviProizvodnjeToolStripMenuItem.Name = "podsustaviProizvodnjeToolStripMenuItem";
            this.podsustaviProizvodnjeToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.podsustaviProizvodnjeToolStripMenuItem.Text = "Podsustav proizvodnje PTV";
            this.podsustaviProizvodnjeToolStripMenuItem.Click += new EventHandler(this.podsustaviProizvodnjeToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(276, 6);
            // 
            // grijanjeWizardToolStripMenuItem
            // 
            this.grijanjeWizardToolStripMenuItem.Name = "grijanjeWizardToolStripMenuItem";
            this.grijanjeWizardToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.grijanjeWizardToolStripMenuItem.Text = "Dodaj podsustave pomoću Čarobnjaka";
            this.grijanjeWizardToolStripMenuItem.Click += new EventHandler(this.dodajSustavWizardToolStripMenuItem_Click);
            // 
            // dodajSustavToolStripMenuItem
            // 
            this.dodajSustavToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.PTVToolStripMenuItem,
            this.grijanjeIPTVToolStripMenuItem,
            this.čarobnjakToolStripMenuItem});
            this.dodajSustavToolStripMenuItem.Name = "dodajSustavToolStripMenuItem";
            this.dodajSustavToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.dodajSustavToolStripMenuItem.Text = "Dodaj sustav";
            this.dodajSustavToolStripMenuItem.Visible = false;
            // 
            // PTVToolStripMenuItem
            // 
            this.PTVToolStripMenuItem.Name = "PTVToolStripMenuItem";
            this.PTVToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.PTVToolStripMenuItem.Text = "PTV";
            this.PTVToolStripMenuItem.Click += new EventHandler(this.PTVToolStripMenuItem_Click);
            // 
            // grijanjeIPTVToolStripMenuItem
            // 
            this.grijanjeIPTVToolStripMenuItem.Name = "grijanjeIPTVToolStripMenuItem";
            this.grijanjeIPTVToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.grijanjeIPTVToolStripMenuItem.Text = "Grijanje i PTV";
            this.grijanjeIPTVToolStripMenuItem.Click += new EventHandler(this.grijanjeIPTVToolStripMenuItem_Click);
            // 
            // čarobnjakToolStripMenuItem
            // 
            this.čarobnjakToolStripMenuItem.Name = "čarobnjakToolStripMenuItem";
            this.čarobnjakToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.čarobnjakToolStripMenuItem.Text = "Čarobnjak";
            this.čarobnjakToolStripMenuItem.Click += new EventHandler(this.dodajSustavWizardToolStripMenuItem_Click);
            // 
            // obrišiSustavToolStripMenuItem
            // 
            this.obrišiSustavToolStripMenuItem.Name = "obrišiSustavToolStripMenuItem";
            this.obrišiSustavToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.obrišiSustavToolStripMenuItem.Text = "Obriši sustav";
            this.obrišiSustavToolStripMenuItem.Visible = false;
            this.obrišiSustavToolStripMenuItem.Click += new EventHandler(this.obrišiSustavToolStripMenuItem_Click);
            // 
            // toolStripSeparatorSpremnici
            // 
            this.toolStripSeparatorSpremnici.Name = "toolStripSeparatorSpremnici";
            this.toolStripSeparatorSpremnici.Size = new System.Drawing.Size(276, 6);
            this.toolStripSeparatorSpremnici.Visible = false;
            // 
            // dodajPodsustavSpremnikaMenuItem
            // 
            this.dodajPodsustavSpremnikaMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.dodajSpremnikGrijanjeMenuItem,
            this.dodajSpremnikPTVMenuItem});
            this.dodajPodsustavSpremnikaMenuItem.Name = "dodajPodsustavSpremnikaMenuItem";
            this.dodajPodsustavSpremnikaMenuItem.Size = new System.Drawing.Size(279, 22);
            this.dodajPodsustavSpremnikaMenuItem.Text = "Dodaj podsustav spremnika";
            this.dodajPodsustavSpremnikaMenuItem.Visible = false;
            // 
            // dodajSpremnikGrijanjeMenuItem
            // 
            this.dodajSpremnikGrijanjeMenuItem.Name = "dodajSpremnikGrijanjeMenuItem";
            this.dodajSpremnikGrijanjeMenuItem.Size = new System.Drawing.Size(114, 22);
            this.dodajSpremnikGrijanjeMenuItem.Text = "Grijanje";
            this.dodajSpremnikGrijanjeMenuItem.Click += new EventHandler(this.dodajSpremnikPripremePTVMenuItem_Click);
            // 
            // dodajSpremnikPTVMenuItem
            // 
            this.dodajSpremnikPTVMenuItem.Name = "dodajSpremnikPTVMenuItem";
            this.dodajSpremnikPTVMenuItem.Size = new System.Drawing.Size(114, 22);
            this.dodajSpremnikPTVMenuItem.Text = "PTV";
            this.dodajSpremnikPTVMenuItem.Click += new EventHandler(this.dodajSpremnikPTVMenuItem_Click);
            // 
            // obrisiSpremnikMenuItem
            // 
            this.obrisiSpremnikMenuItem.Name = "obrisiSpremnikMenuItem";
            this.obrisiSpremnikMenuItem.Size = new System.Drawing.Size(279, 22);
            this.obrisiSpremnikMenuItem.Text = "Obriši podsustav spremnika";
            this.obrisiSpremnikMenuItem.Visible = false;
            this.obrisiSpremnikMenuItem.Click += new EventHandler(this.obrisiSpremnikMenuItem_Click);
            // 
            // dodajRazvodPTVMenuItem
            // 
            this.dodajRazvodPTVMenuItem.Name = "dodajRazvodPTVMenuItem";
            this.dodajRazvodPTVMenuItem.Size = new System.Drawing.Size(279, 22);
            this.dodajRazvodPTVMenuItem.Text = "Dodaj podsustav razvoda PTV";
            this.dodajRazvodPTVMenuItem.Visible = false;
            this.dodajRazvodPTVMenuItem.Click += new EventHandler(this.dodajRazvodPTVMenuItem_Click);
            // 
            // obrisiRazvodPTVMenuItem
            // 
            this.obrisiRazvodPTVMenuItem.Name = "obrisiRazvodPTVMenuItem";
            this.obrisiRazvodPTVMenuItem.Size = new System.Drawing.Size(279, 22);
            this.obrisiRazvodPTVMenuItem.Text = "Obrisi podsustav razvoda PTV";
            this.obrisiRazvodPTVMenuItem.Visible = false;
            this.obrisiRazvodPTVMenuItem.Click += new EventHandler(this.obrisiRazvodPTVMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(276, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // generatoriToolStripMenuItem
            // 
            this.generatoriToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.dodajKotaoToolStripMenuItem,
            this.obrišiKotaoToolStripMenuItem,
            this.dodajSolarniSustavToolStripMenuItem,
            this.obrišiSolarniSustavToolStripMenuItem,
            this.dodajDizalicuToplineToolStripMenuItem,
            this.obrišiDizalicuToplineToolStripMenuItem});
            this.generatoriToolStripMenuItem.Name = "generatoriToolStripMenuItem";
            this.generatoriToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.generatoriToolStripMenuItem.Text = "Generatori";
            this.generatoriToolStripMenuItem.Visible = false;
            // 
            // dodajKotaoToolStripMenuItem
            // 
            this.dodajKotaoToolStripMenuItem.Name = "dodajKotaoToolStripMenuItem";
            this.dodajKotaoToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.dodajKotaoToolStripMenuItem.Text = "Dodaj kotao";
            this.dodajKotaoToolStripMenuItem.Click += new EventHandler(this.dodajKotaoToolStripMenuItem_Click);
            // 
            // obrišiKotaoToolStripMenuItem
            // 
            this.obrišiKotaoToolStripMenuItem.Name = "obrišiKotaoToolStripMenuItem";
            this.obrišiKotaoToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.obrišiKotaoToolStripMenuItem.Text = "Obriši kotao";
            this.obrišiKotaoToolStripMenuItem.Click += new EventHandler(this.obrisiKotaoToolStripMenuItem_Click);
            // 
            // dodajSolarniSustavToolStripMenuItem
            // 
            this.dodajSolarniSustavToolStripMenuItem.Name = "dodajSolarniSustavToolStripMenuItem";
            this.dodajSolarniSustavToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.dodajSolarniSustavToolStripMenuItem.Text = "Dodaj solarni sustav";
            this.dodajSolarniSustavToolStripMenuItem.Click += new EventHandler(this.dodajSolarniSustavToolStripMenuItem_Click);
            // 
            // obrišiSolarniSustavToolStripMenuItem
            // 
            this.obrišiSolarniSustavToolStripMenuItem.Name = "obrišiSolarniSustavToolStripMenuItem";
            this.obrišiSolarniSustavToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.obrišiSolarniSustavToolStripMenuItem.Text = "Obriši solarni sustav";
            this.obrišiSolarniSustavToolStripMenuItem.Click += new EventHandler(this.obrisiSolarniSustavToolStripMenuItem_Click);
            // 
            // dodajDizalicuToplineToolStripMenuItem
            // 
            this.dodajDizalicuToplineToolStripMenuItem.Name = "dodajDizalicuToplineToolStripMenuItem";
            this.dodajDizalicuToplineToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.dodajDizalicuToplineToolStripMenuItem.Text = "Dodaj dizalicu topline";
            this.dodajDizalicuToplineToolStripMenuItem.Click += new EventHandler(this.dodajDizalicuToplineToolStripMenuItem_Click);
            // 
            // obrišiDizalicuToplineToolStripMenuItem
            // 
            this.obrišiDizalicuToplineToolStripMenuItem.Name = "obrišiDizalicuToplineToolStripMenuItem";
            this.obrišiDizalicuToplineToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.obrišiDizalicuToplineToolStripMenuItem.Text = "Obriši dizalicu topline";
            this.obrišiDizalicuToplineToolStripMenuItem.Click += new EventHandler(this.obrisiDizalicuToplineToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(276, 6);
            // 
            // zatvoriToolStripMenuItem
            // 
            this.zatvoriToolStripMenuItem.Name = "zatvoriToolStripMenuItem";
            this.zatvoriToolStripMenuItem.Size = new System.Drawing.Size(279, 22);
            this.zatvoriToolStripMenuItem.Text = "Zatvori";
            this.zatvoriToolStripMenuItem.Click += new EventHandler(this.zatvoriToolStripMenuItem_Click);
            // 
            // ucMenuItemSustavPripremePTV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip);
            this.Name = "ucMenuItemSustavPripremePTV";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
