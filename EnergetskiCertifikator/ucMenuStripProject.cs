/*
 * Builds the project menu bar's runtime behaviour on top of the designer layout: it keeps a list
 * of zone items under Zone and a list of thermotechnical system items under Termotehnički sustavi,
 * and it opens the project's forms from the other items. Checking a list item writes the chosen
 * object into SharedGlobals, and ActivateZona or ActivateTermotehnicki pick that item again (or
 * the first in the list) after a rebuild. A change of active zone rebuilds the system list for
 * that zone. DropDownOpening handlers set which add, delete and sub-form items are enabled, based
 * on the form currently shown and the current selection.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using NSCertifikat;
using PotrebnaEnergija;
using Proracuni.ProjectNew;
using Proracuni.SustaviRasvjete;
using Proracuni.TermotehnickiSustav;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi;
using Proracuni.Zone;
using ProjectNew;
using ProjectZone;
using PropertyGridManager;
using SharedUI;
using GradjevniDijelovi;
using Otvori;
using PrijenosToplinePrekoTla;
using ToplinskiMostovi;
using ZastitaOdSuncevogZracenja;
using GraniceIzmedjuZona;
using TransmisijskiGubici;
using ToplinskiGubici;
using ToplinskiDobici;
using SustavRasvjete;
using TermotehnickiSustav;
using PrimarnaEnergija;

#endregion

namespace EnergetskiCertifikator
    {
    using TermotehnickiSustav = Proracuni.TermotehnickiSustav.TermotehnickiSustav;

    public partial class ucMenuStripProject : UserControl
        {
        /// <summary>
        /// Set on the first opening of the Termotehnički sustavi menu, once the collection and
        /// active-system handlers are attached, and cleared again whenever this control's
        /// visibility changes.
        /// </summary>
        private bool isSubscribed;

        public ucMenuStripProject()
            {
            InitializeComponent();
            // From here on, every active-zone change rebuilds the list of systems shown under
            // Termotehnički sustavi.
            SharedEvents.ActiveZonaChanged += SharedEvents_ActiveZonaChanged;

            // With this setting on, the print, help and "O programu" menus are hidden along with
            // the listed items in them, leaving only the project-editing menus.
            if (SettingsEC.Instance.HideAdditionalImplementation)
                {
                ispišiProjektToolStripMenuItem.Visible = false;
                pomoćToolStripMenuItem.Visible = false;
                toolStripSeparatorOProgramu1.Visible = false;
                toolStripSeparatorOProgramu2.Visible = false;
                toolStripSeparatorOProgramu3.Visible = false;
                postavkeAplikacijeToolStripMenuItem.Visible = false;
                osvježiIzgledToolStripMenuItem.Visible = false;
                odaberiOsnovniIzgledToolStripMenuItem.Visible = false;
                izdvojiBrziUnosToolStripMenuItem.Visible = false;
                prikažiKomentarToolStripMenuItem.Visible = false;
                prikažiSvojstvaToolStripMenuItem.Visible = false;
                ispisiToolStripMenuItem.Visible = false;
                oProgramuToolStripMenuItem.Visible = false;
                }
            }


        /// <summary>
        /// Exposes the inner MenuStrip to the host form; the setter replaces only the field, not
        /// the control placed in this control's Controls.
        /// </summary>
        public MenuStrip menuBar
            {
            get { return menuStrip; }
            set { menuStrip = value; }
            }

        /// <summary>
        /// Puts the zone and system add and delete items back in the disabled state, so
        /// ChangeOptions only has to enable what the current form allows.
        /// </summary>
        private void DisableAllOptions()
            {
            obrišiZonuToolStripMenuItem.Enabled = false;
            dodajZonuToolStripMenuItem.Enabled = false;
            dodajTermotehSustavToolStripMenuItem.Enabled = false;
            obrišiTermotehSustavToolStripMenuItem.Enabled = false;
           
            }

        /// <summary>
        /// The Zone drop-down starts with four fixed designer items (Definirane zone, Dodaj zonu,
        /// Obriši zonu and a separator), so everything from index 4 on is a zone item and is
        /// removed, working backwards so the indexes stay valid.
        /// </summary>
        public void ClearZone()
            {
            for (int i = zoneToolStripMenuItem.DropDownItems.Count - 1; i >= 4; i--)
                {
                zoneToolStripMenuItem.DropDownItems.RemoveAt(i);
                }
            }

        /// <summary>
        /// Appends a checkable item for the zone after the fixed items and returns it; the zone is
        /// kept in Tag so clicks and ActivateZona can read it back.
        /// </summary>
        public ToolStripMenuItem CreateZonaMenuItem(Zona zona)
            {
            int stringSize = 20;
            string temporaryString = zona.NazivZone;

            // Long names are shortened for the menu: a 25-character name keeps its first 20
            // characters and gets "..." added, 23 characters in all.
            if (temporaryString.Length > stringSize)
                {
                temporaryString = temporaryString.Substring(0, stringSize) + "...";
                }
                {
                ToolStripMenuItem s = new ToolStripMenuItem();
                s.CheckOnClick = true;
                s.Tag = zona;
                s.Text = temporaryString;
                zoneToolStripMenuItem.DropDownItems.Add(s);
                s.Click += menuItemZona_Click;
                return (s);
                }
            }

        /// <summary>
        /// Checks the item of the active zone, matched by Id rather than by reference, and makes it
        /// active through menuItemZona_Click.
        /// </summary>
        public void ActivateZona()
            {
            ToolStripMenuItem item = null;
            if (SharedGlobals.Instance.ActiveZona != null)
                {
                int id = ((Zona)SharedGlobals.Instance.ActiveZona).Id;

                foreach (object o in zoneToolStripMenuItem.DropDownItems)
                    {
                    if (o is ToolStripMenuItem)
                        {
                        if ((o as ToolStripMenuItem).Tag is Zona &&
                            ((o as ToolStripMenuItem).Tag as Zona).Id == id)
                            {
                            item = o as ToolStripMenuItem;
                            break;
                            }
                        }
                    }
                }
            // When there is no active zone or no item matches it, the first zone item (index 4,
            // right after the fixed items) is chosen; with no zone items at all nothing is
            // checked.
            if (item == null && zoneToolStripMenuItem.DropDownItems.Count > 4)
                item = zoneToolStripMenuItem.DropDownItems[4] as ToolStripMenuItem;

            if (item != null)
                menuItemZona_Click(item, null);
            }

        /// <summary>
        /// Same selection as ActivateZona, for the system items that follow separatorTermotehnicki.
        /// </summary>
        public void ActivateTermotehnicki()
            {
            ToolStripMenuItem item = null;
            if (uiTermotehnickiSustav.Instance.ActiveTermotehnickiSustav != null)
                {
                int id = uiTermotehnickiSustav.Instance.ActiveTermotehnickiSustav.Id;

                foreach (object o in termotehnickiMenuItem.DropDownItems)
                    {
                    if (o is ToolStripMenuItem)
                        {
                        if ((o as ToolStripMenuItem).Tag is TermotehnickiSustav &&
                            ((o as ToolStripMenuItem).Tag as TermotehnickiSustav).Id == id)
                            {
                            item = o as ToolStripMenuItem;
                            break;
                            }
                        }
                    }
                }
            // The designer puts seven items before separatorTermotehnicki, so the first system
            // item sits at the separator's index plus one, index 8.
            int sepIndex = termotehnickiMenuItem.DropDownItems.IndexOf(separatorTermotehnicki) + 1;
            if (item == null && termotehnickiMenuItem.DropDownItems.Count > (sepIndex))
                item = termotehnickiMenuItem.DropDownItems[sepIndex] as ToolStripMenuItem;
            // The separator is shown only while at least one system item exists; with an empty
            // list it is hidden so the menu does not end in a bare line.
            separatorTermotehnicki.Visible = true;
            if (item != null)
                menuItemTermotehnicki_Click(item, null);
            else
                separatorTermotehnicki.Visible = false;
            }

        /// <summary>
        /// Enables the zone items only for frmZone; any other form leaves all four add and delete
        /// items disabled. Zone deletion needs at least two zones, so the last zone cannot be
        /// removed from here.
        /// </summary>
        public void ChangeOptions(CommonFormElements forma)
            {
            DisableAllOptions();

            if (forma is frmZone)
                {
                if (ZonaCollection.Instance.Count > 1) obrišiZonuToolStripMenuItem.Enabled = true;
                dodajZonuToolStripMenuItem.Enabled = true;
                return;
                }
            }

        #region Termotehnicki sustavi

        /// <summary>
        /// Removes every item after separatorTermotehnicki, from the end back to it, and keeps the
        /// separator and the fixed items above it.
        /// </summary>
        public void ClearTermotehnickiSustavi()
            {
            int sepIndex = termotehnickiMenuItem.DropDownItems.IndexOf(separatorTermotehnicki);
            int sepCount = termotehnickiMenuItem.DropDownItems.Count;
            for (int i = sepCount - 1; i > sepIndex; i--)
                {
                termotehnickiMenuItem.DropDownItems.RemoveAt(i);
                }
            }


        /// <summary>
        /// Names longer than 20 characters are shortened to 20 plus "..." here; the menu's
        /// DropDownOpening later rewrites the text with a 30-character limit.
        /// </summary>
        public ToolStripMenuItem CreateTermotehnickiSustavMenuItem(TermotehnickiSustav termotehnickiSustav)
            {
            int stringSize = 20;
            string temporaryString = termotehnickiSustav.Naziv;
            if (temporaryString.Length > stringSize)
                {
                temporaryString = temporaryString.Substring(0, stringSize) + "...";
                }

            ToolStripMenuItem s = new ToolStripMenuItem();
            s.CheckOnClick = true;
            s.Tag = termotehnickiSustav;
            s.Text = temporaryString;
            termotehnickiMenuItem.DropDownItems.Add(s);
            s.Click += menuItemTermotehnicki_Click;
            return (s);
            }

        #endregion

        #region Handle

        /// <summary>
        /// Also attached to the system collection's ObjectAdded and ObjectRemoved, so adding or
        /// removing a system rebuilds the list the same way. The list is filled with the systems of
        /// the active zone only and the active system is then checked again.
        /// </summary>
        private void SharedEvents_ActiveZonaChanged(object sender, EventArgs e)
            {
            Zona zona = SharedGlobals.Instance.ActiveZona as Zona;
            List<TermotehnickiSustav> termotehnickiSustavi = TermotehnickiSustavCollection.Instance.GetObjectListByZone(zona);
            ClearTermotehnickiSustavi();
            foreach (TermotehnickiSustav termotehnickiSustav in termotehnickiSustavi)
                {
                CreateTermotehnickiSustavMenuItem(termotehnickiSustav);
                }
            ActivateTermotehnicki();
            }

        /// <summary>
        /// Unchecks all items in the Zone drop-down, fixed items included, so only the clicked zone
        /// stays checked. Then it stores both the zone and its Id as active. ActivateZona calls
        /// this with null EventArgs.
        /// </summary>
        private void menuItemZona_Click(object sender, EventArgs e)
            {
            foreach (object o in zoneToolStripMenuItem.DropDownItems)
                {
                if (o is ToolStripMenuItem)
                    {
                    (o as ToolStripMenuItem).Checked = false;
                    }
                }
            (sender as ToolStripMenuItem).Checked = true;
            SharedGlobals.Instance.ActiveZona = (sender as ToolStripMenuItem).Tag;
            SharedGlobals.Instance.ActiveZonaId = (SharedGlobals.Instance.ActiveZona as Zona).Id;
            }

        /// <summary>
        /// Works like menuItemZona_Click for system items, but stores only the Tag object, not an
        /// Id.
        /// </summary>
        private void menuItemTermotehnicki_Click(object sender, EventArgs e)
            {
            foreach (object o in termotehnickiMenuItem.DropDownItems)
                {
                if (o is ToolStripMenuItem)
                    {
                    (o as ToolStripMenuItem).Checked = false;
                    }
                }
            (sender as ToolStripMenuItem).Checked = true;
            SharedGlobals.Instance.ActiveTermotehnickiSustav = (sender as ToolStripMenuItem).Tag;
            }

        private void spremiProjekt_Click(object sender, EventArgs e)
            {
            ProjectManager.Instance.SaveProject();
            }

        private void spremiProjektKao_Click(object sender, EventArgs e)
            {
            ProjectManager.Instance.SaveProjectAs();
            }

        private void zatvoriProjektToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.Close();
            }

        private void noviProjektToolStripMenuItem_Click(object sender, EventArgs e)
            {
            ProjectManager.Instance.CreateNewProject(VrsetProjekta.EnergetskiCertifikat);
            }

        private void otvoriProjektToolStripMenuItem_Click(object sender, EventArgs e)
            {
            // The working file path of the project that is open now is taken before opening
            // another, because afterwards ManageDocs refers to the new project.
            string tempPath = "";
            if (ProjectManager.Instance.ManageDocs.CurrentProjectPath != "")
                { tempPath = ProjectManager.Instance.ManageDocs.GetWorkingFilePath(); }

            // When nothing was opened (the close or the file dialog cancelled), the menus and the
            // interface stay as they are and no working file is deleted.
            if (ProjectManager.Instance.OpenExistingProject())
                {
                // The main menu strip is swapped for this project menu, and the current interface
                // is replaced by the new-project interface.
                frmMain.Instance.ucMenuStripMain.Hide();
                frmMain.Instance.ucMenuStripProject.Show();
                frmMain.Instance.CloseUserInterface((Interface)SharedGlobals.Instance.ActiveInterface);
                frmMain.Instance.SetUserInterface(uiNewProject.Instance);

                // The same project opened again has the same working file, which is now in use.
                if (tempPath != DataBase.ManageDB.DataBasePath)
                    ProjectManager.Instance.ManageDocs.DeleteFile(tempPath);
                }
            }

        #endregion

        #region Unaprijed

        private void osnovniPodaciToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiNewProject.Instance.FrmNewProject);
            }

        private void klimatskiPodaciToolStripMenuItem_Click(object sender, EventArgs e)
            {
            // The property grid's refresh is suspended while the form opens and resumed after it,
            // so the grid is not refreshed part-way through the switch; the next two handlers do
            // the same.
            SharedEvents.OnPropertyGrid_SuspendRefresh(this, null);
            frmMain.Instance.OpenForm(uiNewProject.Instance.FrmKlimatskiPodaci);
            SharedEvents.OnPropertyGrid_ResumeRefresh(this, null);
            }

        private void klimatskiPodacisatniToolStripMenuItem_Click(object sender, EventArgs e)
            {
            SharedEvents.OnPropertyGrid_SuspendRefresh(this, null);
            frmMain.Instance.OpenForm(uiNewProject.Instance.FrmKlimatskiPodaciSatni);
            SharedEvents.OnPropertyGrid_ResumeRefresh(this, null);
            }

        private void definiraneZoneiToolStripMenuItem_Click(object sender, EventArgs e)
            {
            SharedEvents.OnPropertyGrid_SuspendRefresh(this, null);
            frmMain.Instance.OpenForm(uiNewProject.Instance.FrmZone);
            SharedEvents.OnPropertyGrid_ResumeRefresh(this, null);
            }

        /// <summary>
        /// Only adds to the collection; the menu item for the new zone is not created here.
        /// </summary>
        private void dodajZonuToolStripMenuItem_Click(object sender, EventArgs e)
            {
            ZonaCollection.Instance.Add();
            }

        private void obrišiZonuToolStripMenuItem_Click(object sender, EventArgs e)
            {
            // Removal happens only after a Yes in the warning dialog, which states that all
            // calculation elements defined for the zone are deleted with it.
            DialogQuestion Upitnik = new DialogQuestion();
            DialogResult oznaka = Upitnik.ShowDialog("Brisanje zone!",
                "Brisanje zone će uzrokovati brisanje svih elemenata proračuna koji su definirani za tu zonu!" + "\n" +
                "Želite li nastaviti?",
                DialogIcons.Warning,
                true, 0);
            if (oznaka == DialogResult.Yes)
            {
                // The check uses the count before removal: with four zones the item is disabled
                // and one removal then leaves three.
                if (ZonaCollection.Instance.Count <= 4) obrišiZonuToolStripMenuItem.Enabled = false;
                // The zone removed is the one selected in the zone form's binding source, not the
                // zone checked in this menu; with no current row nothing is removed.
                Zona zona = uiNewProject.Instance.FrmZone.ZonaCollectionBindingSource.Current as Zona;
                if (zona != null) ZonaCollection.Instance.Remove(zona);
            }
            }

        private void građevniDijeloviToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova);
            }

        private void otvoriToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiDeklariraniOtvori.Instance.FrmOtvoriMain);
            }

        private void prijenosToplinePremaTluToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiPrijenosToplinePrekoTla.Instance.FrmPrijenosToplinePrekoTla);
            }

        private void toplinskiMostoviToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiToplinskiMostovi.Instance.frmToplinskiMostovi);
            }

        private void zaštitaOdSunčevogZračenjaToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiZastitaOdSuncevogZracenja.Instance.FrmProstorija);
            }

        private void graniceIzmeđuZonaToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona);
            }

        /// <summary>
        /// Re-evaluated on every opening, so the state follows the current zone count and project
        /// type. Granice između zona needs two zones or more, and two items are disabled when the
        /// project type has ChkCertifikat set.
        /// </summary>
        private void podaciIProračuniToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
            {
            rbtnGraniceZona.Enabled              = ZonaCollection.Instance.Count > 1;
            prijenosToplinePremaTluToolStripMenuItem.Enabled = !logNewProject.Instance.VrstaProjekta.ChkCertifikat;
            zaštitaOdSunčevogZračenjaToolStripMenuItem.Enabled = !logNewProject.Instance.VrstaProjekta.ChkCertifikat;
            }


        private void transmisijskiGubiciToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiTransmisijskiGubici.Instance.FrmTransmisijskiGubici);
            }

        /// <summary>
        /// Opens the ventilation form on its mechanical ventilation tab. Refresh is resumed only
        /// after the tab is chosen, and otvoriPrvi is then called on the property grid.
        /// </summary>
        private void mehanickaVentilacijaToolStripMenuItem_Click(object sender, EventArgs e)
            {
            SharedEvents.OnPropertyGrid_SuspendRefresh(this, null);
            frmMain.Instance.OpenForm(uiToplinskiGubici.Instance.FrmVentilacija);
            uiToplinskiGubici.Instance.FrmVentilacija.TabVentilacija.SelectTab("tabpMehanickaVentilacija");
            SharedEvents.OnPropertyGrid_ResumeRefresh(this, null);
            UcPropertyGrid.Instance.otvoriPrvi();
            }

        /// <summary>
        /// This item has its own submenu, so the Podaci i proračuni drop-down is closed here before
        /// the totals form opens; the same holds for Toplinski gubici below.
        /// </summary>
        private void toplinskiDobiciToolStripMenuItem_Click(object sender, EventArgs e)
            {
            podaciIProračuniToolStripMenuItem.DropDown.Close();
            frmMain.Instance.OpenForm(uiToplinskiDobici.Instance.FrmUkupniDobici);
            }

        private void ukupniDobiciToplineToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiToplinskiDobici.Instance.FrmUkupniDobici);
            }

        private void unutarnjiDobiciToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiToplinskiDobici.Instance.FrmUnutarnjiDobici);
            }

        private void solarniDobiciToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiToplinskiDobici.Instance.FrmSolarniDobici);
            }

        private void dobiciPrekoStaklenikaToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiToplinskiDobici.Instance.FrmDirektniDobici);
            }

        private void ostaliDobiciToplineToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiToplinskiDobici.Instance.FrmOstaliDobici);
            }

        private void toplinskiGubiciToolStripMenuItem_Click(object sender, EventArgs e)
            {
            podaciIProračuniToolStripMenuItem.DropDown.Close();
            frmMain.Instance.OpenForm(uiToplinskiGubici.Instance.FrmUkupniToplinskiGubici);
            }

        private void ukupniToplinskiGubiciToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiToplinskiGubici.Instance.FrmUkupniToplinskiGubici);
            }

        private void ventilacijskiGubiciToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiToplinskiGubici.Instance.FrmVentilacija);
            }

        private void transmisijskiGubiciToolStripMenuItem1_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiToplinskiGubici.Instance.FrmToplinskiTransmisijskiGubici);
            }

        private void ostaliGubiciToplineToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiToplinskiGubici.Instance.FrmOstaliToplinskiGubici);
            }

        private void potrebnaEnergijaToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija);
            }

        #endregion

        #region Termotahnički sustav

        private void termotehničkiSustavToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiTermotehnickiSustav.Instance.FrmTermotehnickiSustav);
            }

        /// <summary>
        /// Acts only while the system form is visible. The new system belongs to the active zone,
        /// and once the collection handlers are attached its ObjectAdded event rebuilds the system
        /// list.
        /// </summary>
        private void dodajTermotehSustavToolStripMenuItem_Click(object sender, EventArgs e)
            {
            if (uiTermotehnickiSustav.Instance.FrmTermotehnickiSustav.Visible)
                {
                TermotehnickiSustav termotehnickiSustav = new TermotehnickiSustav(SharedGlobals.Instance.ActiveZona as Zona);
                TermotehnickiSustavCollection.Instance.Add(termotehnickiSustav);
                }
            }

        private void sustaviGrijanjaToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiSustavGrijanja.Instance.FrmSustavGrijanja);
            }

        private void sustavIPTVToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiPTV.Instance.FrmSustavPripremePTV);
            }

        private void sustavGVIKToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiSustavHladjenja.Instance.FrmSustavHladjenja);
            }

        #endregion

        #region RasvjetaStavke

        private void sustavRasvjeteToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiRasvjeta.Instance.FrmSustavRasvjete);
            }

        private void dodajRasvjetuToolStripMenuItem_Click(object sender, EventArgs e)
            {
            // The lighting entry is added to the active zone first, and then the lighting form is
            // opened unless it is already the current form.
            RasvjetaCollection.Instance.AddRasvjeta(SharedGlobals.Instance.ActiveZona as Zona);
            if (CommonFormElementsAbstract.CurrentForm != uiRasvjeta.Instance.FrmSustavRasvjete)
                {
                frmMain.Instance.OpenForm(uiRasvjeta.Instance.FrmSustavRasvjete);
                }
            }

        /// <summary>
        /// Removes the row selected in the lighting form; with no selection nothing happens.
        /// </summary>
        private void obrišiRasvjetuToolStripMenuItem_Click(object sender, EventArgs e)
            {
            if (uiRasvjeta.Instance.FrmSustavRasvjete.SelectedRasvjeta != null)
                {
                RasvjetaCollection.Instance.RemoveRasvjeta(uiRasvjeta.Instance.FrmSustavRasvjete.SelectedRasvjeta);
                }
            }

        /// <summary>
        /// Add items are enabled on either the lighting or the photovoltaic form, but delete items
        /// only for the form shown and only with a row selected there. On any other form all four
        /// are disabled.
        /// </summary>
        private void itemRasvjeta_DropDownOpening(object sender, EventArgs e)
            {
            if (CommonFormElementsAbstract.CurrentForm == uiRasvjeta.Instance.FrmSustavRasvjete)
                {
                dodajRasvjetuToolStripMenuItem.Enabled = true;
                dodajFotonaponskiSustavToolStripMenuItem.Enabled = true;
                obrišiFotonaponskiSustavToolStripMenuItem.Enabled = false;
                if (uiRasvjeta.Instance.FrmSustavRasvjete.SelectedRasvjeta != null)
                    {
                    obrišiRasvjetuToolStripMenuItem.Enabled = true;
                    }
                else
                    {
                    obrišiRasvjetuToolStripMenuItem.Enabled = false;
                    }
                }
            else if (CommonFormElementsAbstract.CurrentForm == uiRasvjeta.Instance.FrmFotonaponski)
                {
                dodajRasvjetuToolStripMenuItem.Enabled = true;
                dodajFotonaponskiSustavToolStripMenuItem.Enabled = true;
                obrišiRasvjetuToolStripMenuItem.Enabled = false;
                if (uiRasvjeta.Instance.FrmFotonaponski.SelectedFotonaponski != null)
                    {
                    obrišiFotonaponskiSustavToolStripMenuItem.Enabled = true;
                    }
                else
                    {
                    obrišiFotonaponskiSustavToolStripMenuItem.Enabled = false;
                    }
                }
            else
                {
                dodajRasvjetuToolStripMenuItem.Enabled = false;
                obrišiRasvjetuToolStripMenuItem.Enabled = false;
                dodajFotonaponskiSustavToolStripMenuItem.Enabled = false;
                obrišiFotonaponskiSustavToolStripMenuItem.Enabled = false;
                }
            }

        private void fotonaponskiSustaviToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiRasvjeta.Instance.FrmFotonaponski);
            }

        private void dodajFotonaponskiSustavToolStripMenuItem_Click(object sender, EventArgs e)
            {
            // Same order as for lighting: add to the active zone, then open the photovoltaic form
            // if it is not already current.
            FotonaponskiSustav_Collection.Instance.AddFotonaponski(SharedGlobals.Instance.ActiveZona as Zona);
            if (CommonFormElementsAbstract.CurrentForm != uiRasvjeta.Instance.FrmFotonaponski)
                {
                frmMain.Instance.OpenForm(uiRasvjeta.Instance.FrmFotonaponski);
                }
            }

        private void obrišiFotonaponskiSustavToolStripMenuItem_Click(object sender, EventArgs e)
            {
            if (uiRasvjeta.Instance.FrmFotonaponski.SelectedFotonaponski != null)
                {
                FotonaponskiSustav_Collection.Instance.RemoveFotonaponski(uiRasvjeta.Instance.FrmFotonaponski.SelectedFotonaponski);
                }
            }

        #endregion

        #region PrimarnaEnergijaStavke

        private void izracunPrimarneEnergijeToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiPrimarnaEnergija.Instance.FrmPrimarnaEnergija);
            }

        private void ispisEnergetskogCertiToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiCertifikat.Instance.FrmCertifikat);
            }

        #endregion

        #region TermotehnickiMenuStavke

        /// <summary>
        /// Deletes the selected system together with what depends on it: first each heating system
        /// linked to it, then its hot-water and cooling entries, then the system itself, and
        /// finally clears the form's selection. It does nothing unless the system form is visible.
        /// </summary>
        private void obrišiTermotehSustavToolStripMenuItem_Click(object sender, EventArgs e)
            {
            if (uiTermotehnickiSustav.Instance.FrmTermotehnickiSustav.Visible)
                {
                TermotehnickiSustav termotehnickiSustav =
                    uiTermotehnickiSustav.Instance.FrmTermotehnickiSustav.ActiveTermotehnickiSustav;
                List<SustavGrijanja> sustaviGrijanja =
                    SustavGrijanjaCollection.Instance.GetListBy(termotehnickiSustav);
                if (sustaviGrijanja != null && sustaviGrijanja.Count > 0)
                    {
                    foreach (SustavGrijanja sustavGrijanja in sustaviGrijanja)
                        {
                        SustavGrijanjaCollection.Instance.RemoveSustavGrijanja(sustavGrijanja);
                        }
                    }
                SustavPripremePTVCollection.Instance.RemoveSustavPripremePTV(termotehnickiSustav);
                SustavHladenjaCollection.Instance.RemoveSustavHladenja(termotehnickiSustav);
                TermotehnickiSustavCollection.Instance.Remove(termotehnickiSustav);
                uiTermotehnickiSustav.Instance.FrmTermotehnickiSustav.ActiveTermotehnickiSustav = null;
                }
            }

        /// <summary>
        /// Add is allowed only while the system form is current; delete and the three sub-form
        /// items also need a selected system there. Otherwise all five are disabled.
        /// </summary>
        private void termotehničkiSustaviToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
            {
            if (CommonFormElementsAbstract.CurrentForm is FrmTermotehnickiSustav)
                {
                if (uiTermotehnickiSustav.Instance.FrmTermotehnickiSustav.ActiveTermotehnickiSustav != null)
                    {
                    obrišiTermotehSustavToolStripMenuItem.Enabled = true;
                    sustaviGrijanjaToolStripMenuItem.Enabled = true;
                    sustavIPTVToolStripMenuItem.Enabled = true;
                    sustavGVIKToolStripMenuItem.Enabled = true;
                    }
                else
                    {
                    obrišiTermotehSustavToolStripMenuItem.Enabled = false;
                    sustaviGrijanjaToolStripMenuItem.Enabled = false;
                    sustavIPTVToolStripMenuItem.Enabled = false;
                    sustavGVIKToolStripMenuItem.Enabled = false;
                    }
                dodajTermotehSustavToolStripMenuItem.Enabled = true;
                }
            else
                {
                dodajTermotehSustavToolStripMenuItem.Enabled = false;
                obrišiTermotehSustavToolStripMenuItem.Enabled = false;
                sustaviGrijanjaToolStripMenuItem.Enabled = false;
                sustavIPTVToolStripMenuItem.Enabled = false;
                sustavGVIKToolStripMenuItem.Enabled = false;
                }

            // The handlers are attached on the first opening after the control was created or its
            // visibility changed, not in the constructor.
            if (!isSubscribed)
                {
                TermotehnickiSustavCollection.Instance.ObjectAdded += SharedEvents_ActiveZonaChanged;
                TermotehnickiSustavCollection.Instance.ObjectRemoved += SharedEvents_ActiveZonaChanged;
                SharedEvents.ActiveTermotehnickiSustav_Changed += ActiveTermotehnickiSustav_Changed;
                isSubscribed = true;
                }


            // All items after the separator are system items made by
            // CreateTermotehnickiSustavMenuItem. Their texts are rebuilt from the current names,
            // so renamed systems show up, now with up to 30 characters before "...".
            int sepIndex = termotehnickiMenuItem.DropDownItems.IndexOf(separatorTermotehnicki);
            int sepCount = termotehnickiMenuItem.DropDownItems.Count;
            int stringSize = 30;
            string temporaryString = "";
            for (int i = sepCount - 1; i > sepIndex; i--)
                {
                temporaryString = (termotehnickiMenuItem.DropDownItems[i].Tag as
                    TermotehnickiSustav).Naziv;

                if (temporaryString.Length > stringSize)
                    {
                    temporaryString = temporaryString.Substring(0, stringSize) +
                                      "...";
                    }

                termotehnickiMenuItem.DropDownItems[i].Text = temporaryString;
                }
            }

        /// <summary>
        /// Re-checks the item of the new active system, or the first system item when none matches.
        /// </summary>
        private void ActiveTermotehnickiSustav_Changed(object sender, EventArgs e)
            {
            ActivateTermotehnicki();
            }


        #endregion

        /// <summary>
        /// Clearing the flag makes the next opening of the Termotehnički sustavi menu attach its
        /// handlers again.
        /// </summary>
        private void ucMenuStripProject_VisibleChanged(object sender, EventArgs e)
            {
            isSubscribed = false;
            }

        /// <summary>
        /// The three Potrebna energija items open the same form and differ only in the tab index
        /// set afterwards: 0 for hourly heating and cooling, 1 for monthly, 2 for PTV.
        /// OnNewFormShowed is then called for the form with that tab selected.
        /// </summary>
        private void grijanjeIHlađenjesatnoToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija);
            uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija.TabPotrebnaEnergija.SelectedIndex = 0;
            uiPotrebnaEnergija.Instance.OnNewFormShowed(uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija);
            }

        private void grijanjeIHlađenjemjesečnoToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija);
            uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija.TabPotrebnaEnergija.SelectedIndex = 1;
            uiPotrebnaEnergija.Instance.OnNewFormShowed(uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija);
            }

        private void pTVToolStripMenuItem_Click(object sender, EventArgs e)
            {
            frmMain.Instance.OpenForm(uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija);
            uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija.TabPotrebnaEnergija.SelectedIndex = 2;
            uiPotrebnaEnergija.Instance.OnNewFormShowed(uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija);
            }
        }
    }
