/*
 * Drives the heating and hot-water menu. Item handlers either show one of the system's screens
 * through OnNewFormShowed, or change the model through SustavGrijanjaCollection and then reload
 * the affected screen. State is shared in two places: the three cached fields filled by
 * HandleButtonsState, and the Selected properties of the system, tank, production and distribution
 * screens, which the delete handlers read directly. An add handler shows the screen, adds,
 * reloads, then selects or shows the new object. A delete handler clears the property panel and
 * the screen selection before reloading, so no view keeps the removed object.
 */
namespace TermotehnickiSustav
{
    using Basics;

    using Proracuni;
    using Proracuni.TermotehnickiSustav;
    using Proracuni.TermotehnickiSustav.GViK.PodsustaviProizvodnjeGViK;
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
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Menu control for the heating and hot-water system. Item states are recomputed each time the
    /// root drop-down opens, and the click handlers read the selections cached at that moment.
    /// </summary>
    public class ucMenuItemSustavGrijanja : UserControl
    {
        /// <summary>
        /// Assigned through UiSustavGrijanja. Several handlers reach the screens through this
        /// field, while HandleButtonsState and the delete handlers mostly go through the static
        /// uiSustavGrijanja.Instance.
        /// </summary>
        private uiSustavGrijanja _uiSustavGrijanja;

        /// <summary>
        /// Cached by HandleButtonsState when the drop-down opens. Handlers that read these fields
        /// act on the state at the last opening, not on any later change.
        /// </summary>
        private SustavGrijanja? _selectedSustavGrijanja;
        /// <summary>
        /// The first production subsystem of the cached heating system. It is the target of the
        /// add-boiler and add-heat-pump handlers and a guard in the delete handlers.
        /// </summary>
        private PodsustavProizvodnje? _selectedPodsustavProizvodnje;
        /// <summary>
        /// Set only when the distribution screen is current and its selected row is a PTV
        /// distribution; obrisiRazvodPTVMenuItem_Click deletes exactly this object.
        /// </summary>
        private PodsustavRazvodaPTV? _selectedRazvodPTV;

        private IContainer components;
        private MenuStrip menuStrip;
        private ToolStripMenuItem sustavGrijanjaToolStripMenuItem;
        private ToolStripMenuItem podsustaviPredajeToolStripMenuItem;
        private ToolStripMenuItem podsustaviRazvodaToolStripMenuItem;
        private ToolStripMenuItem podsustaviProizvodnjeToolStripMenuItem;
        private ToolStripMenuItem podsustaviSpremnikaToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem dodajSustavToolStripMenuItem;
        private ToolStripMenuItem obrišiSustavToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem zatvoriToolStripMenuItem;
        private ToolStripMenuItem sustavGrijanjaToolStripMenuItem1;


        private ToolStripMenuItem grijanjeToolStripMenuItem;
        private ToolStripMenuItem grijanjeIPTVToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorSpremnici;
        private ToolStripMenuItem dodajPodsustavSpremnikaMenuItem;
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
        private ToolStripMenuItem čarobnjakToolStripMenuItem;
        private ToolStripMenuItem grijanjeWizardToolStripMenuItem;
        private ToolStripMenuItem gViKToolStripMenuItem;
        private ToolStripMenuItem podsustavGViKToolStripMenuItem;

        /// <summary>
        /// Only builds the menu. The cached fields stay null until the root drop-down first opens,
        /// so handlers that read them do nothing before then.
        /// </summary>
        public ucMenuItemSustavGrijanja()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Exposes the root drop-down item. Its DropDownOpening handler is what keeps every child
        /// item's Enabled state current.
        /// </summary>
        public ToolStripMenuItem MenuItem
        {
            get { return this.sustavGrijanjaToolStripMenuItem; }
            set { this.sustavGrijanjaToolStripMenuItem = value; }
        }

        /// <summary>
        /// Stores the value only. No menu state is recomputed until the next drop-down opening.
        /// </summary>
        public uiSustavGrijanja UiSustavGrijanja
        {
            get { return this._uiSustavGrijanja; }
            set
            {
                if (this._uiSustavGrijanja != value)
                {
                    _uiSustavGrijanja = value;
                }
            }
        }

        /// <summary>
        /// Recomputes the cached selections and the Enabled state of every item. The three fields
        /// are cleared first, so a selection from an earlier opening never survives when nothing
        /// matches now.
        /// </summary>
        private void HandleButtonsState()
        {
            this._selectedSustavGrijanja = null;
            this._selectedPodsustavProizvodnje = null;
            this._selectedRazvodPTV = null;

            // This is a direct cast, unlike the "as" used when adding a system. A non-null active
            // system of another type throws here, while null passes through.
            Proracuni.TermotehnickiSustav.TermotehnickiSustav? activeTermotehnicki = (Proracuni.TermotehnickiSustav.TermotehnickiSustav)SharedGlobals.Instance.ActiveTermotehnickiSustav;

            // Counts the heating systems tied to the active thermotechnical system by reference.
            // If the active system is null, the systems whose TermotehnickiSustav is null are
            // counted instead.
            int cnt = SustavGrijanjaCollection.Instance.GetList<SustavGrijanja>().FindAll(

                delegate (SustavGrijanja sustavGrijanja)
                {

                    return sustavGrijanja.TermotehnickiSustav == activeTermotehnicki;
                }

                ).Count;


            // Only the first heating system of the active thermotechnical system is used. cnt is
            // kept for the rules that follow.
            if (cnt > 0)
            {
                // The filter runs a second time to take element 0, which exists because cnt is
                // above zero. Element 0 is the first match in the collection's list order.
                this._selectedSustavGrijanja = SustavGrijanjaCollection.Instance.GetList<SustavGrijanja>().FindAll(

                                            delegate (SustavGrijanja sustavGrijanja)
                                            {

                                                return sustavGrijanja.TermotehnickiSustav == activeTermotehnicki;
                                            }

                    )[0];
            }


            // A system can be added only while the active thermotechnical system has none.
            // Deleting needs exactly one, and the system screen must be the current form.
            this.dodajSustavToolStripMenuItem.Enabled = (cnt < 1);
            // For example, with one system already tied to the active thermotechnical system, cnt
            // is 1, and both the add item and the wizard item are disabled.
            this.grijanjeWizardToolStripMenuItem.Enabled = (cnt < 1);

            // With two systems tied to the active one, cnt is 2, and deletion stays disabled even
            // on the system screen.
            this.obrišiSustavToolStripMenuItem.Enabled = SharedUI.CommonFormElementsAbstract.CurrentForm is FrmSustavGrijanja
                                                                && cnt == 1
                                                                    && this._selectedSustavGrijanja != null;

            // Read from the tank screen whatever screen is current; it only feeds the tank delete
            // item.
            AkumulacijskiSpremnikToplineGeneric? selectedSpremnik = uiSustavGrijanja.Instance.FrmPodsustaviSpremnika.SelectedSpremnik;

            // Both counts match tanks by the cached system. When that is null, they count tanks
            // whose SustavGrijanja is null, but the add items below are disabled anyway by their
            // null checks.
            int countSpremnikGrijanje = AkumulacijskiSpremnikToplineGeneric_Collection.Instance.GetList<AkumulacijskiSpremnikToplineGeneric>().FindAll(
                 delegate (AkumulacijskiSpremnikToplineGeneric spremnik)
                 {
                     return ((spremnik.SustavGrijanja == this._selectedSustavGrijanja) && (spremnik is AkumulacijskiSpremnikToplineGrijanje));
                 }
             ).Count;

            int countSpremnikPTV = AkumulacijskiSpremnikToplineGeneric_Collection.Instance.GetList<AkumulacijskiSpremnikToplineGeneric>().FindAll(
                 delegate (AkumulacijskiSpremnikToplineGeneric spremnik)
                 {
                     return ((spremnik.SustavGrijanja == this._selectedSustavGrijanja) && (spremnik is AkumulacijskiSpremnikToplinePTV));
                 }
             ).Count;

            // At most one heating tank and one PTV tank per system. For example, one heating tank
            // and no PTV tank gives 1 and 0: the heating item is disabled, the PTV item is
            // enabled, and the parent stays enabled because 1 + 0 < 2.
            this.dodajSpremnikGrijanjeMenuItem.Enabled = (countSpremnikGrijanje == 0) && (this._selectedSustavGrijanja != null);
            this.dodajSpremnikPTVMenuItem.Enabled = (countSpremnikPTV == 0) && (this._selectedSustavGrijanja != null);
            this.dodajPodsustavSpremnikaMenuItem.Enabled = (countSpremnikGrijanje + countSpremnikPTV < 2) && (this._selectedSustavGrijanja != null);


            // Delete is offered only on the heating tank screen, and only while that screen has a
            // selected tank.
            this.obrisiSpremnikMenuItem.Enabled = (SharedUI.CommonFormElementsAbstract.CurrentForm is FrmPodsustaviSpremnikaGrijanje) && (selectedSpremnik != null);


            // The first production subsystem of the selected system becomes the target for adding
            // boilers, solar systems and heat pumps.
            cnt = PodsustavProizvodnjeCollection.Instance.GetList<PodsustavProizvodnje>().FindAll(
               delegate (PodsustavProizvodnje podsustavProizvodnje)
               {
                   return (podsustavProizvodnje.SustavGrijanja == this._selectedSustavGrijanja);
               }
               ).Count;

            // The count is recomputed for the cached system. With no cached system, the filter
            // matches production subsystems whose SustavGrijanja is null.
            if (cnt > 0)
            {
                // Taken as element 0 of a second FindAll, so it is the first match in list order.
                this._selectedPodsustavProizvodnje = PodsustavProizvodnjeCollection.Instance.GetList<PodsustavProizvodnje>().FindAll(

                                            delegate (PodsustavProizvodnje podsustavProizvodnje)
                                            {

                                                return podsustavProizvodnje.SustavGrijanja == this._selectedSustavGrijanja;
                                            }

                    )[0];
            }
            // Needs only the cached production subsystem. The click handler further requires the
            // cached system and a true ChkMogucnostDodavanjaNovogKotla.
            this.dodajKotaoToolStripMenuItem.Enabled = (this._selectedPodsustavProizvodnje != null);

            // The delete items follow the production screen's own selection, not the cached
            // production subsystem.
            this.obrišiKotaoToolStripMenuItem.Enabled = (uiSustavGrijanja.Instance.FrmPodsustaviProizvodnje.SelectedKotao != null);

            // A solar system or a heat pump can be added only while the production subsystem has
            // none of that kind.
            this.dodajSolarniSustavToolStripMenuItem.Enabled = (this._selectedPodsustavProizvodnje != null)
                                                && (this._selectedPodsustavProizvodnje.SolarniSustavi.Count == 0);

            // As with boilers, enabled from the production screen's SelectedSolarniSustav,
            // whatever screen is current.
            this.obrišiSolarniSustavToolStripMenuItem.Enabled = (uiSustavGrijanja.Instance.FrmPodsustaviProizvodnje.SelectedSolarniSustav != null);



            this.dodajDizalicuToplineToolStripMenuItem.Enabled = (this._selectedPodsustavProizvodnje != null)
                                                        && (this._selectedPodsustavProizvodnje.DizaliceTopline.Count == 0);

            // The same rule holds for heat pumps: the production screen's SelectedDizalicaTopline
            // decides.
            this.obrišiDizalicuToplineToolStripMenuItem.Enabled = (uiSustavGrijanja.Instance.FrmPodsustaviProizvodnje.SelectedDizalicaTopline != null);


            // Enabled while a system is cached and its ChkSadrziPodsustavRazvodaPTV is false, so
            // this item cannot add a second PTV distribution to a system that reports one.
            this.dodajRazvodPTVMenuItem.Enabled = (this._selectedSustavGrijanja != null) && !_selectedSustavGrijanja.ChkSadrziPodsustavRazvodaPTV;

            // A PTV distribution can be deleted only from the distribution screen, and only when
            // the selected row is a PTV distribution. _selectedRazvodPTV stays null in every other
            // case, so the delete handler does nothing.
            if (SharedUI.CommonFormElementsAbstract.CurrentForm is FrmPodsustaviRazvoda)
            {
                // Read through the UiSustavGrijanja field, unlike the production and tank screens
                // above, which are reached through uiSustavGrijanja.Instance.
                IPodsustavRazvoda selectedItem = this.UiSustavGrijanja.FrmPodsustaviRazvoda.SelectedPodsustavRazvoda;


                if (selectedItem is PodsustavRazvodaPTV)
                {
                    this._selectedRazvodPTV = (PodsustavRazvodaPTV)selectedItem;
                    this.obrisiRazvodPTVMenuItem.Enabled = true;
                }
                else
                {
                    this.obrisiRazvodPTVMenuItem.Enabled = false;
                }

            }
            else
            {
                this.obrisiRazvodPTVMenuItem.Enabled = false;
            }


        }

        /// <summary>
        /// Matches on TabPage.Name, not the visible text. If no page has that name, the current tab
        /// is left as it is.
        /// </summary>
        private void setTabByName(string tabName)
        {
            // Always works on the production screen's tab control. tabName is the receiver of
            // Equals, so it must not be null. The loop stops at the first page whose Name matches.
            TabControl ctrls_tab = this.UiSustavGrijanja.FrmPodsustaviProizvodnje.TabCtrlGeneratori;

            foreach (TabPage page in ctrls_tab.TabPages)
            {

                if (tabName.Equals(page.Name))
                {
                    ctrls_tab.SelectedTab = page;
                    break;
                }
            }
        }

        /// <summary>
        /// The navigation handlers only ask the interface to show an existing screen instance. They
        /// change no data and do not read the cached fields.
        /// </summary>
        private void sustavGrijanjaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            uiSustavGrijanja.Instance.OnNewFormShowed(uiSustavGrijanja.Instance.FrmSustavGrijanja);
        }

        private void podsustaviPredajeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uiSustavGrijanja.Instance.OnNewFormShowed(uiSustavGrijanja.Instance.FrmPodsustaviPredaje);
        }

        private void podsustaviRazvodaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uiSustavGrijanja.Instance.OnNewFormShowed(uiSustavGrijanja.Instance.FrmPodsustaviRazvoda);
        }

        private void podsustaviProizvodnjeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uiSustavGrijanja.Instance.OnNewFormShowed(uiSustavGrijanja.Instance.FrmPodsustaviProizvodnje);
        }

        private void podsustaviSpremnikaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This handler goes through SharedGlobals.Instance.ActiveInterface instead of
            // uiSustavGrijanja.Instance.
            SharedGlobals.Instance.ActiveInterface.OnNewFormShowed(uiSustavGrijanja.Instance.FrmPodsustaviSpremnika);
        }

        /// <summary>
        /// The wizard opens as a dialog. Both the wizard item and the Čarobnjak sub-item are wired
        /// to this handler.
        /// </summary>
        private void dodajSustavWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog form is taken from the UiSustavGrijanja field, while ShowFormDialog is
            // called on uiSustavGrijanja.Instance.
            uiSustavGrijanja.Instance.ShowFormDialog(UiSustavGrijanja.FrmDefiniranjeKonfiguracije);
        }

        private void obrišiSustavToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checks the current form again at click time and deletes the system screen's
            // SelectedSustavGrijanja, not the cached system. With no selection, nothing happens.
            if (SharedUI.CommonFormElementsAbstract.CurrentForm is FrmSustavGrijanja)
            {
                SustavGrijanja? sustavGrijanja = uiSustavGrijanja.Instance.FrmSustavGrijanja.SelectedSustavGrijanja;

                if (sustavGrijanja != null)
                {
                    SustavGrijanjaCollection.Instance.RemoveSustavGrijanja(sustavGrijanja);
                }
            }
        }

        private void zatvoriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Property grid refreshes are suspended while the default interface opens and resumed
            // afterwards. The two calls must stay paired around the switch.
            SharedEvents.OnPropertyGrid_SuspendRefresh(this, null);
            BasicLibrary.Interface.OpenDefaultInterface();
            SharedEvents.OnPropertyGrid_ResumeRefresh(this, null);
        }

        private void sustavGrijanjaToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // DropDownOpening fires before the child items are shown, so their Enabled values and
            // the cached fields reflect the model at that moment.
            this.HandleButtonsState();
        }



        /// <summary>
        /// The heating item and the heating-and-PTV item both create the same system, with its
        /// mandatory subsystems.
        /// </summary>
        private void grijanjeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.dodajSustavGrijanja();
        }

        private void grijanjeIPTVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.dodajSustavGrijanja();
        }

        private void gViKToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DodajSustavGVik();
        }

        /// <summary>
        /// Creates a system for the active thermotechnical system and registers a single GViK
        /// production subsystem for it. No mandatory subsystems are created on this path.
        /// </summary>
        private void DodajSustavGVik()
        {
            // The as cast yields null if the active system is of another type, and that null is
            // passed on to AddSustavGrijanja.
            Proracuni.TermotehnickiSustav.TermotehnickiSustav? activeTermotehnicki = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;

            SustavGrijanja sustavGrijanja = SustavGrijanjaCollection.Instance.AddSustavGrijanja(activeTermotehnicki);

            // The GViK subsystem is built around the new system and only then added to its own
            // collection.
            PodsustavProizvodnjeGViK podsustavProizvodnjeGVik = new(sustavGrijanja);

            PodsustavProizvodnjeGViK_Collection.Instance.Add(podsustavProizvodnjeGVik);
        }

        private void dodajSustavGrijanja()
        {
            Proracuni.TermotehnickiSustav.TermotehnickiSustav? activeTermotehnicki = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            SustavGrijanja sustavGrijanja = SustavGrijanjaCollection.Instance.AddSustavGrijanja(activeTermotehnicki);

            // The mandatory subsystems are created after AddSustavGrijanja, so they receive the
            // system it returned.
            SustavGrijanjaCollection.Instance.StvoriObaveznePodsustave(sustavGrijanja);
        }


        /// <summary>
        /// A heating tank is added only when the system already has at least one distribution
        /// subsystem. Otherwise the click does nothing.
        /// </summary>
        private void dodajSpremnikGrijanjeMenuItem_Click(object sender, EventArgs e)
        {
            // Reads the system screen's selection, not the cached system used by the PTV handler.
            // The distribution filter runs before the null check: with a null system it matches
            // distributions without a system, but the condition below still rejects the click.
            SustavGrijanja sustavGrijanja = this._uiSustavGrijanja.FrmSustavGrijanja.SelectedSustavGrijanja;

            List<PodsustavRazvoda> podsustavi_razvoda = PodsustavRazvodaCollection.Instance.GetList<PodsustavRazvoda>().FindAll(
                                                            delegate (PodsustavRazvoda razvod)
                                                            {
                                                                return razvod.SustavGrijanja == sustavGrijanja;
                                                            });

            if (sustavGrijanja != null && podsustavi_razvoda.Count > 0)
            {
                SustavGrijanjaCollection.Instance.DodajPodsustavSpremnika(sustavGrijanja);
            }

        }

        /// <summary>
        /// Uses the system cached at the last opening of the menu.
        /// </summary>
        private void dodajSpremnikPTVMenuItem_Click(object sender, EventArgs e)
        {
            if (this._selectedSustavGrijanja != null)
            {
                SustavGrijanjaCollection.Instance.DodajPodsustavSpremnikaPTV(this._selectedSustavGrijanja);
            }
        }
        private void obrisiSpremnikMenuItem_Click(object sender, EventArgs e)
        {
            // Deletes the tank selected on the tank screen, not anything cached when the menu
            // opened.
            AkumulacijskiSpremnikToplineGeneric? spremnik = this.UiSustavGrijanja.FrmPodsustaviSpremnika.SelectedSpremnik;

            if (spremnik != null)
            {
                // The screen's selection is cleared before the tank is deleted, so the screen
                // stops referring to it.
                this.UiSustavGrijanja.FrmPodsustaviSpremnika.SelectedSpremnik = null;

                SustavGrijanjaCollection.Instance.ObrisiPodsustavSpremnikaGeneric(spremnik);
            }
        }




        private void dodajKotaoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both cached selections must be set, and the system must still allow another boiler.
            if ((this._selectedSustavGrijanja != null) && (this._selectedPodsustavProizvodnje != null))
            {
                if (this._selectedSustavGrijanja.ChkMogucnostDodavanjaNovogKotla())
                {
                    this.UiSustavGrijanja.OnNewFormShowed(this.UiSustavGrijanja.FrmPodsustaviProizvodnje);
                    this.setTabByName("tabKotlovi");

                    // The production screen is shown on the boiler tab first, so the new boiler
                    // appears where the user is looking.
                    SustavGrijanjaCollection.Instance.DodajKotao(this._selectedPodsustavProizvodnje, PodsustaviProizvodnje.EnumsPodsProiz.KategorijaKotlova.KorisnickiDefiniraniKotlovi);

                    // The grid is reloaded before selecting, because the new boiler is expected as
                    // its last row.
                    this.UiSustavGrijanja.FrmPodsustaviProizvodnje.ReloadData();


                    DataGridView dgvCtrl = this.UiSustavGrijanja.FrmPodsustaviProizvodnje.DGVKotlovi;

                    // Expects at least one row after the reload, which the add has just made;
                    // selecting the last row marks the new boiler.
                    dgvCtrl.Rows[dgvCtrl.Rows.Count - 1].Selected = true;
                }
            }
        }

        private void obrisiKotaoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The boiler comes from the production screen's selection at click time. The cached
            // subsystem must also be set, and that depends on the last menu opening.
            Kotao? selectedKotao = uiSustavGrijanja.Instance.FrmPodsustaviProizvodnje.SelectedKotao;

            if ((this._selectedPodsustavProizvodnje != null) && (selectedKotao != null))
            {
                // The boiler's own production subsystem is passed to the delete call. The cached
                // subsystem only serves as a guard.
                SustavGrijanjaCollection.Instance.ObrisiKotao(selectedKotao, selectedKotao.PodsustavProizvodnje);
                // The property panel is cleared only if it still shows the deleted object. The
                // form selection is reset before the reload.
                if (this.UiSustavGrijanja.Properties == selectedKotao) this.UiSustavGrijanja.Properties = null;
                this.UiSustavGrijanja.FrmPodsustaviProizvodnje.SelectedKotao = null;
                this.UiSustavGrijanja.FrmPodsustaviProizvodnje.ReloadData();
            }
        }


        private void dodajSolarniSustavToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((this._selectedSustavGrijanja != null) && (this._selectedPodsustavProizvodnje != null))
            {
                // Checked on the cached system even though the menu item was already limited to
                // production subsystems without a solar system.
                if (this._selectedSustavGrijanja.ChkMogucnostDodavanjaNovogSolarnogSustava())
                {
                    // This only opens the production screen on the solar tab. Nothing is added to
                    // the collections here.
                    this.UiSustavGrijanja.OnNewFormShowed(this.UiSustavGrijanja.FrmPodsustaviProizvodnje);
                    this.setTabByName("tabSolarniSustavi");
                }
            }
        }

        private void obrisiSolarniSustavToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SolarniSustavGeneric? selectedSolarniSustav = uiSustavGrijanja.Instance.FrmPodsustaviProizvodnje.SelectedSolarniSustav;

            if (this._selectedPodsustavProizvodnje != null && selectedSolarniSustav != null)
            {
                // The solar system's own production subsystem goes to the delete call. The
                // property panel and the selection are then cleared before the reload, as for
                // boilers.
                SustavGrijanjaCollection.Instance.ObrisiSolarniSustav(selectedSolarniSustav, selectedSolarniSustav.PodsustavProizvodnje);
                if (this.UiSustavGrijanja.Properties == selectedSolarniSustav) this.UiSustavGrijanja.Properties = null;
                this.UiSustavGrijanja.FrmPodsustaviProizvodnje.SelectedSolarniSustav = null;
                this.UiSustavGrijanja.FrmPodsustaviProizvodnje.ReloadData();
            }
        }

        private void dodajDizalicuToplineToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if ((this._selectedSustavGrijanja != null) && (this._selectedPodsustavProizvodnje != null))
            {
                // Checked on the cached system before the screen is shown, so a refusal leaves the
                // current screen as it was; the boiler handler keeps the same order.
                if (this._selectedSustavGrijanja.ChkMogucnostDodavanjaNoveDizaliceTopline())
                {
                    this.UiSustavGrijanja.OnNewFormShowed(this.UiSustavGrijanja.FrmPodsustaviProizvodnje);
                    this.setTabByName("tabDizaliceTopline");


                    // The grid is reloaded after the add so the new heat pumps are listed.
                    SustavGrijanjaCollection.Instance.DodajDizaliceToplineOdabraneKonfiguracije(this._selectedPodsustavProizvodnje);

                    this.UiSustavGrijanja.FrmPodsustaviProizvodnje.ReloadData();

                    // Shows the subsystem's first heat pump. The item is enabled only while the
                    // list is empty, so after the add, index 0 is the new entry.
                    this.UiSustavGrijanja.Properties = this._selectedPodsustavProizvodnje.DizaliceTopline[0];
                }
            }

        }

        private void obrisiDizalicuToplineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Taken from the production screen's selection at click time.
            DizalicaTopline? selectedDizalicaTopline = uiSustavGrijanja.Instance.FrmPodsustaviProizvodnje.SelectedDizalicaTopline;

            if ((this._selectedPodsustavProizvodnje != null) && (selectedDizalicaTopline != null))
            {

                SustavGrijanjaCollection.Instance.ObrisiDizalicuTopline(selectedDizalicaTopline, selectedDizalicaTopline.PodsustavProizvodnje);
                // Same order as for boilers: delete, clear the property panel if it shows this
                // object, reset the selection, then reload.
                if (this.UiSustavGrijanja.Properties == selectedDizalicaTopline) this.UiSustavGrijanja.Properties = null;
                this.UiSustavGrijanja.FrmPodsustaviProizvodnje.SelectedDizalicaTopline = null;
                this.UiSustavGrijanja.FrmPodsustaviProizvodnje.ReloadData();
            }
        }


        private void dodajRazvodPTVMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the cached system. The PTV distribution is added before its screen is shown.
            if (this._selectedSustavGrijanja != null)
            {
                // The distribution screen is shown and reloaded after the add, because the new PTV
                // distribution is expected as the last grid row.
                SustavGrijanjaCollection.Instance.DodajPodsustavRazvodaPTV(this._selectedSustavGrijanja);

                // Shown through the _uiSustavGrijanja field. The reload and the grid access that
                // follow go through the UiSustavGrijanja property, which returns the same field.
                this._uiSustavGrijanja.OnNewFormShowed(this.UiSustavGrijanja.FrmPodsustaviRazvoda);
                this.UiSustavGrijanja.FrmPodsustaviRazvoda.ReloadData();


                DataGridView dgvCtrl = this.UiSustavGrijanja.FrmPodsustaviRazvoda.DGVPodsustaviRazvoda;

                // Expects at least one row after the reload; the last row is selected as the new
                // PTV distribution.
                dgvCtrl.Rows[dgvCtrl.Rows.Count - 1].Selected = true;
            }
        }

        private void obrisiRazvodPTVMenuItem_Click(object sender, EventArgs e)
        {
            // _selectedRazvodPTV is not cleared here. It keeps the deleted object until the next
            // drop-down opening resets it.
            if (this._selectedRazvodPTV != null)
            {
                // If the system has a PTV tank, that tank is removed before the PTV distribution.
                // The tank grid's selection is cleared first.
                if (this._selectedSustavGrijanja.ChkSadrziPodsustavSpremnikaPTV)
                {
                    this.UiSustavGrijanja.FrmPodsustaviSpremnika.DGVPodsustavSpremnika.ClearSelection();
                    AkumulacijskiSpremnikToplinePTV? findPtvItem = null;
                    // Iterates the tank collection itself. The break right after the delete means
                    // enumeration does not go on after the collection has changed.
                    foreach (AkumulacijskiSpremnikToplineGeneric akuItem in AkumulacijskiSpremnikToplineGeneric_Collection.Instance)
                    {

                        if ((akuItem is AkumulacijskiSpremnikToplinePTV) && (akuItem.SustavGrijanja == this._selectedSustavGrijanja))
                        {
                            findPtvItem = (AkumulacijskiSpremnikToplinePTV)akuItem;
                            SustavGrijanjaCollection.Instance.ObrisiPodsustavSpremnikaGeneric(findPtvItem);
                            this.UiSustavGrijanja.FrmPodsustaviSpremnika.SelectedSpremnik = null;
                            // Stops at the first match, so at most one PTV tank is removed.
                            break;
                        }

                    }

                }

                // The PTV distribution is removed after its tank, and only the distribution screen
                // is reloaded.
                SustavGrijanjaCollection.Instance.ObrisiPodsustavRazvodaPTV(this._selectedRazvodPTV);
                this.UiSustavGrijanja.FrmPodsustaviRazvoda.ReloadData();
            }
        }

        #region Component Designer code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it has been created.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.sustavGrijanjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sustavGrijanjaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.podsustaviPredajeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.podsustaviRazvodaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.podsustaviSpremnikaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.podsustaviProizvodnjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.podsustavGViKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.grijanjeWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajSustavToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grijanjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grijanjeIPTVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gViKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.čarobnjakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrišiSustavToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorSpremnici = new System.Windows.Forms.ToolStripSeparator();
            this.dodajPodsustavSpremnikaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajSpremnikGrijanjeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajSpremnikPTVMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrisiSpremnikMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajRazvodPTVMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrisiRazvodPTVMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.generatoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajKotaoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrišiKotaoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajSolarniSustavToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrišiSolarniSustavToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajDizalicuToplineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrišiDizalicuToplineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.zatvoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sustavGrijanjaToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.menuStrip.Size = new System.Drawing.Size(277, 28);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // sustavGrijanjaToolStripMenuItem
            // 
            this.sustavGrijanjaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sustavGrijanjaToolStripMenuItem1,
            this.podsustaviPredajeToolStripMenuItem,
            this.podsustaviRazvodaToolStripMenuItem,
            this.podsustaviSpremnikaToolStripMenuItem,
            this.podsustaviProizvodnjeToolStripMenuItem,
            this.podsustavGViKToolStripMenuItem,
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
            this.sustavGrijanjaToolStripMenuItem.Name = "sustavGrijanjaToolStripMenuItem";
            this.sustavGrijanjaToolStripMenuItem.Size = new System.Drawing.Size(219, 24);
            this.sustavGrijanjaToolStripMenuItem.Text = "Sustav grijanja i pripreme PTV";
            this.sustavGrijanjaToolStripMenuItem.DropDownOpening += new System.EventHandler(this.sustavGrijanjaToolStripMenuItem_DropDownOpening);
            // 
            // sustavGrijanjaToolStripMenuItem1
            // 
            this.sustavGrijanjaToolStripMenuItem1.Name = "sustavGrijanjaToolStripMenuItem1";
            this.sustavGrijanjaToolStripMenuItem1.Size = new System.Drawing.Size(336, 24);
            this.sustavGrijanjaToolStripMenuItem1.Text = "Rezultati proračuna";
            this.sustavGrijanjaToolStripMenuItem1.Click += new System.EventHandler(this.sustavGrijanjaToolStripMenuItem1_Click);
            // 
            // podsustaviPredajeToolStripMenuItem
            // 
            this.podsustaviPredajeToolStripMenuItem.Name = "podsustaviPredajeToolStripMenuItem";
            this.podsustaviPredajeToolStripMenuItem.Size = new System.Drawing.Size(336, 24);
            this.podsustaviPredajeToolStripMenuItem.Text = "Podsustav predaje";
            this.podsustaviPredajeToolStripMenuItem.Click += new System.EventHandler(this.podsustaviPredajeToolStripMenuItem_Click);
            // 
            // podsustaviRazvodaToolStripMenuItem
            // 
            this.podsustaviRazvodaToolStripMenuItem.Name = "podsustaviRazvodaToolStripMenuItem";
            this.podsustaviRazvodaToolStripMenuItem.Size = new System.Drawing.Size(336, 24);
            this.podsustaviRazvodaToolStripMenuItem.Text = "Podsustav razvoda";
            this.podsustaviRazvodaToolStripMenuItem.Click += new System.EventHandler(this.podsustaviRazvodaToolStripMenuItem_Click);
            // 
            // podsustaviSpremnikaToolStripMenuItem
            // 
            this.podsustaviSpremnikaToolStripMenuItem.Name = "podsustaviSpremnikaToolStripMenuItem";
            this.podsustaviSpremnikaToolStripMenuItem.Size = new System.Drawing.Size(336, 24);
            this.podsustaviSpremnikaToolStripMenuItem.Text = "Podsustav spremnika";
            this.podsustaviSpremnikaToolStripMenuItem.Click += new System.EventHandler(this.podsustaviSpremnikaToolStripMenuItem_Click);
            // 
            // podsustaviProizvodnjeToolStripMenuItem
            // 
            this.podsustaviProizvodnjeToolStripMenuItem.Name = "podsustaviProizvodnjeToolStripMenuItem";
            this.podsustaviProizvodnjeToolStripMenuItem.Size = new System.Drawing.Size(336, 24);
            this.podsustaviProizvodnjeToolStripMenuItem.Text = "Podsustav proizvodnje";
            this.podsustaviProizvodnjeToolStripMenuItem.Click += new System.EventHandler(this.podsustaviProizvodnjeToolStripMenuItem_Click);
            // 
            // podsustavGViKToolStripMenuItem
            // 
            this.podsustavGViKToolStripMenuItem.Name = "podsustavGViKToolStripMenuItem";
            this.podsustavGViKToolStripMenuItem.Size = new System.Drawing.Size(336, 24);
            this.podsustavGViKToolStripMenuItem.Text = "Podsustav GViK";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(333, 6);
            // 
            // grijanjeWizardToolStripMenuItem
            // 
            this.grijanjeWizardToolStripMenuItem.Name = "grijanjeWizardToolStripMenuItem";
            this.grijanjeWizardToolStripMenuItem.Size = new System.Drawing.Size(336, 24);
            this.grijanjeWizardToolStripMenuItem.Text = "Dodaj podsustave pomoću Čarobnjaka";
            this.grijanjeWizardToolStripMenuItem.Click += new System.EventHandler(this.dodajSustavWizardToolStripMenuItem_Click);
            // 
            // dodajSustavToolStripMenuItem
            // 
            this.dodajSustavToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.grijanjeToolStripMenuItem,
            this.grijanjeIPTVToolStripMenuItem,
            this.gViKToolStripMenuItem,
            this.čarobnjakToolStripMenuItem});
            this.dodajSustavToolStripMenuItem.Name = "dodajSustavToolStripMenuItem";
            this.dodajSustavToolStripMenuItem.Size = new System.Drawing.Size(336, 24);
            this.dodajSustavToolStripMenuItem.Text = "Dodaj sustav";
            this.dodajSustavToolStripMenuItem.Visible = false;
            // 
            // grijanjeToolStripMenuItem
            // 
            this.grijanjeToolStripMenuItem.Name = "grijanjeToolStripMenuItem";
            this.grijanjeToolStripMenuItem.Size = new System.Drawing.Size(175, 24);
            this.grijanjeToolStripMenuItem.Text = "Grijanje";
            this.grijanjeToolStripMenuItem.Click += new System.EventHandler(this.grijanjeToolStripMenuItem_Click);
            // 
            // grijanjeIPTVToolStripMenuItem
            // 
            this.grijanjeIPTVToolStripMenuItem.Name = "grijanjeIPTVToolStripMenuItem";
            this.grijanjeIPTVToolStripMenuItem.Size = new System.Drawing.Size(175, 24);
            this.grijanjeIPTVToolStripMenuItem.Text = "Grijanje i PTV";
            this.grijanjeIPTVToolStripMenuItem.Click += new System.EventHandler(this.grijanjeIPTVToolStripMenuItem_Click);
            // 
            // gViKToolStripMenuItem
            // 
            this.gViKToolStripMenuItem.Name = "gViKToolStripMenuItem";
            this.gViKToolStripMenuItem.Size = new System.Drawing.Size(175, 24);
            this.gViKToolStripMenuItem.Text = "GViK";
            this.gViKToolStripMenuItem.Click += new System.EventHandler(this.gViKToolStripMenuItem_Click);
            // 
            // čarobnjakToolStripMenuItem
            // 
            this.čarobnjakToolStripMenuItem.Name = "čarobnjakToolStripMenuItem";
            this.čarobnjakToolStripMenuItem.Size = new System.Drawing.Size(175, 24);
            this.čarobnjakToolStripMenuItem.Text = "Čarobnjak";
            this.čarobnjakToolStripMenuItem.Click += new System.EventHandler(this.dodajSustavWizardToolStripMenuItem_Click);
            // 
            // obrišiSustavToolStripMenuItem
            // 
            this.obrišiSustavToolStripMenuItem.Name = "obrišiSustavToolStripMenuItem";
            this.obrišiSustavToolStripMenuItem.Size = new System.Drawing.Size(336, 24);
            this.obrišiSustavToolStripMenuItem.Text = "Obriši sustav";
            this.obrišiSustavToolStripMenuItem.Visible = false;
            this.obrišiSustavToolStripMenuItem.Click += new System.EventHandler(this.obrišiSustavToolStripMenuItem_Click);
            // 
            // toolStripSeparatorSpremnici
            // 
            this.toolStripSeparatorSpremnici.Name = "toolStripSeparatorSpremnici";
            this.toolStripSeparatorSpremnici.Size = new System.Drawing.Size(333, 6);
            this.toolStripSeparatorSpremnici.Visible = false;
            // 
            // dodajPodsustavSpremnikaMenuItem
            // 
            this.dodajPodsustavSpremnikaMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dodajSpremnikGrijanjeMenuItem,
            this.dodajSpremnikPTVMenuItem});
            this.dodajPodsustavSpremnikaMenuItem.Name = "dodajPodsustavSpremnikaMenuItem";
            this.dodajPodsustavSpremnikaMenuItem.Size = new System.Drawing.Size(336, 24);
            this.dodajPodsustavSpremnikaMenuItem.Text = "Dodaj podsustav spremnika";
            this.dodajPodsustavSpremnikaMenuItem.Visible = false;
            // 
            // dodajSpremnikGrijanjeMenuItem
            // 
            this.dodajSpremnikGrijanjeMenuItem.Name = "dodajSpremnikGrijanjeMenuItem";
            this.dodajSpremnikGrijanjeMenuItem.Size = new System.Drawing.Size(175, 24);
            this.dodajSpremnikGrijanjeMenuItem.Text = "Grijanje";
            this.dodajSpremnikGrijanjeMenuItem.Click += new System.EventHandler(this.dodajSpremnikGrijanjeMenuItem_Click);
            // 
            // dodajSpremnikPTVMenuItem
            // 
            this.dodajSpremnikPTVMenuItem.Name = "dodajSpremnikPTVMenuItem";
            this.dodajSpremnikPTVMenuItem.Size = new System.Drawing.Size(175, 24);
            this.dodajSpremnikPTVMenuItem.Text = "PTV";
            this.dodajSpremnikPTVMenuItem.Click += new System.EventHandler(this.dodajSpremnikPTVMenuItem_Click);
            // 
            // obrisiSpremnikMenuItem
            // 
            this.obrisiSpremnikMenuItem.Name = "obrisiSpremnikMenuItem";
            this.obrisiSpremnikMenuItem.Size = new System.Drawing.Size(336, 24);
            this.obrisiSpremnikMenuItem.Text = "Obriši podsustav spremnika";
            this.obrisiSpremnikMenuItem.Visible = false;
            this.obrisiSpremnikMenuItem.Click += new System.EventHandler(this.obrisiSpremnikMenuItem_Click);
            // 
            // dodajRazvodPTVMenuItem
            // 
            this.dodajRazvodPTVMenuItem.Name = "dodajRazvodPTVMenuItem";
            this.dodajRazvodPTVMenuItem.Size = new System.Drawing.Size(336, 24);
            this.dodajRazvodPTVMenuItem.Text = "Dodaj podsustav razvoda PTV";
            this.dodajRazvodPTVMenuItem.Visible = false;
            this.dodajRazvodPTVMenuItem.Click += new System.EventHandler(this.dodajRazvodPTVMenuItem_Click);
            // 
            // obrisiRazvodPTVMenuItem
            // 
            this.obrisiRazvodPTVMenuItem.Name = "obrisiRazvodPTVMenuItem";
            this.obrisiRazvodPTVMenuItem.Size = new System.Drawing.Size(336, 24);
            this.obrisiRazvodPTVMenuItem.Text = "Obrisi podsustav razvoda PTV";
            this.obrisiRazvodPTVMenuItem.Visible = false;
            this.obrisiRazvodPTVMenuItem.Click += new System.EventHandler(this.obrisiRazvodPTVMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(333, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // generatoriToolStripMenuItem
            // 
            this.generatoriToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dodajKotaoToolStripMenuItem,
            this.obrišiKotaoToolStripMenuItem,
            this.dodajSolarniSustavToolStripMenuItem,
            this.obrišiSolarniSustavToolStripMenuItem,
            this.dodajDizalicuToplineToolStripMenuItem,
            this.obrišiDizalicuToplineToolStripMenuItem});
            this.generatoriToolStripMenuItem.Name = "generatoriToolStripMenuItem";
            this.generatoriToolStripMenuItem.Size = new System.Drawing.Size(336, 24);
            this.generatoriToolStripMenuItem.Text = "Generatori";
            this.generatoriToolStripMenuItem.Visible = false;
            // 
            // dodajKotaoToolStripMenuItem
            // 
            this.dodajKotaoToolStripMenuItem.Name = "dodajKotaoToolStripMenuItem";
            this.dodajKotaoToolStripMenuItem.Size = new System.Drawing.Size(225, 24);
            this.dodajKotaoToolStripMenuItem.Text = "Dodaj kotao";
            this.dodajKotaoToolStripMenuItem.Click += new System.EventHandler(this.dodajKotaoToolStripMenuItem_Click);
            // 
            // obrišiKotaoToolStripMenuItem
            // 
            this.obrišiKotaoToolStripMenuItem.Name = "obrišiKotaoToolStripMenuItem";
            this.obrišiKotaoToolStripMenuItem.Size = new System.Drawing.Size(225, 24);
            this.obrišiKotaoToolStripMenuItem.Text = "Obriši kotao";
            this.obrišiKotaoToolStripMenuItem.Click += new System.EventHandler(this.obrisiKotaoToolStripMenuItem_Click);
            // 
            // dodajSolarniSustavToolStripMenuItem
            // 
            this.dodajSolarniSustavToolStripMenuItem.Name = "dodajSolarniSustavToolStripMenuItem";
            this.dodajSolarniSustavToolStripMenuItem.Size = new System.Drawing.Size(225, 24);
            this.dodajSolarniSustavToolStripMenuItem.Text = "Dodaj solarni sustav";
            this.dodajSolarniSustavToolStripMenuItem.Click += new System.EventHandler(this.dodajSolarniSustavToolStripMenuItem_Click);
            // 
            // obrišiSolarniSustavToolStripMenuItem
            // 
            this.obrišiSolarniSustavToolStripMenuItem.Name = "obrišiSolarniSustavToolStripMenuItem";
            this.obrišiSolarniSustavToolStripMenuItem.Size = new System.Drawing.Size(225, 24);
            this.obrišiSolarniSustavToolStripMenuItem.Text = "Obriši solarni sustav";
            this.obrišiSolarniSustavToolStripMenuItem.Click += new System.EventHandler(this.obrisiSolarniSustavToolStripMenuItem_Click);
            // 
            // dodajDizalicuToplineToolStripMenuItem
            // 
            this.dodajDizalicuToplineToolStripMenuItem.Name = "dodajDizalicuToplineToolStripMenuItem";
            this.dodajDizalicuToplineToolStripMenuItem.Size = new System.Drawing.Size(225, 24);
            this.dodajDizalicuToplineToolStripMenuItem.Text = "Dodaj dizalicu topline";
            this.dodajDizalicuToplineToolStripMenuItem.Click += new System.EventHandler(this.dodajDizalicuToplineToolStripMenuItem_Click);
            // 
            // obrišiDizalicuToplineToolStripMenuItem
            // 
            this.obrišiDizalicuToplineToolStripMenuItem.Name = "obrišiDizalicuToplineToolStripMenuItem";
            this.obrišiDizalicuToplineToolStripMenuItem.Size = new System.Drawing.Size(225, 24);
            this.obrišiDizalicuToplineToolStripMenuItem.Text = "Obriši dizalicu topline";
            this.obrišiDizalicuToplineToolStripMenuItem.Click += new System.EventHandler(this.obrisiDizalicuToplineToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(333, 6);
            // 
            // zatvoriToolStripMenuItem
            // 
            this.zatvoriToolStripMenuItem.Name = "zatvoriToolStripMenuItem";
            this.zatvoriToolStripMenuItem.Size = new System.Drawing.Size(336, 24);
            this.zatvoriToolStripMenuItem.Text = "Zatvori";
            this.zatvoriToolStripMenuItem.Click += new System.EventHandler(this.zatvoriToolStripMenuItem_Click);
            // 
            // ucMenuItemSustavGrijanja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ucMenuItemSustavGrijanja";
            this.Size = new System.Drawing.Size(277, 185);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
