/*
 * Builds the transmission-loss drop-down menu and routes its clicks. The five view items ask the
 * main window, through BasicLibrary.Events, to show the matching form held by the
 * uiTransmisijskiGubici singleton. Dodaj, Obriši and Zatvori act on whichever form
 * CommonFormElementsAbstract.CurrentForm holds at click time. Each time the drop-down opens,
 * HandleButtonsState recomputes which items are enabled from the current form, its selection and
 * the project's ChkCertifikat flag, so the enabled states are only as fresh as the last opening.
 */
using System;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using Proracuni.TransmisijskiGubici;
using SharedUI;
using Proracuni.ProjectNew;

namespace TransmisijskiGubici
{
    public partial class ucTransmisijskiGubiciMenu : UserControl
    {
        public ucTransmisijskiGubiciMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Exposes the top-level item whose drop-down holds every entry; the entries' Click
        /// handlers stay bound to this control instance wherever the item is hosted.
        /// </summary>
        public ToolStripMenuItem MenuItem
        {
            get { return TransmisijskiGubiciToolStripMenuItem; }
            set { TransmisijskiGubiciToolStripMenuItem = value; }
        }
        
        private void HandleButtonsState()
        {
            // When the project's ChkCertifikat is set, the four per-part items are disabled;
            // Ukupni gubici is not touched here, so it stays enabled.
            gubiciHaToolStripMenuItem.Enabled = !logNewProject.Instance.VrstaProjekta.ChkCertifikat;
            gubiciHdToolStripMenuItem.Enabled = !logNewProject.Instance.VrstaProjekta.ChkCertifikat;
            gubiciHgToolStripMenuItem.Enabled = !logNewProject.Instance.VrstaProjekta.ChkCertifikat;
            gubiciHuToolStripMenuItem.Enabled = !logNewProject.Instance.VrstaProjekta.ChkCertifikat;

            zatvoriToolStripMenuItem.Enabled = CommonFormElementsAbstract.CurrentForm is frmTransmisijskiGubici ||
                                               CommonFormElementsAbstract.CurrentForm is frmTransmisijskiHa ||
                                               CommonFormElementsAbstract.CurrentForm is frmTransmisijskiHd ||
                                               CommonFormElementsAbstract.CurrentForm is frmTransmisijskiHg ||
                                               CommonFormElementsAbstract.CurrentForm is frmTransmisijskiHu;
            // Adding applies only to the Hu and Ha forms.
            dodajToolStripMenuItem.Enabled = CommonFormElementsAbstract.CurrentForm is frmTransmisijskiHu ||
                                             CommonFormElementsAbstract.CurrentForm is frmTransmisijskiHa;
            // && binds tighter than ||, so deleting needs either the Hu form with a selected
            // NegrijaniGubitak or the Ha form with a selected GubitakSusjedni; for example, the Ha
            // form with nothing selected leaves Obriši disabled while Dodaj is enabled.
            obrisiToolStripMenuItem.Enabled = CommonFormElementsAbstract.CurrentForm is frmTransmisijskiHu &&
                                              uiTransmisijskiGubici.Instance.FrmTransmisijskiHu.SelectedNegrijaniGubitak != null ||
                                              CommonFormElementsAbstract.CurrentForm is frmTransmisijskiHa &&
                                              uiTransmisijskiGubici.Instance.FrmTransmisijskiHa.SelectedGubitakSusjedni != null;

        }

        private void dodajToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //prvo se dodaje ovisno o tome koji podprozor je upaljen
            if (CommonFormElementsAbstract.CurrentForm is frmTransmisijskiHu)
            {
                //dodavanje negrijanog gubitka
                uiTransmisijskiGubici.Instance.FrmTransmisijskiHu.AddNegrijaniGubitak();
            }
            else if (CommonFormElementsAbstract.CurrentForm is frmTransmisijskiHa)
            {
                //dodavanje susjednog gubitka
                GubitakSusjedni gubitakSusjedni = new GubitakSusjedni(uiTransmisijskiGubici.Instance.FrmTransmisijskiHa.SelectedTransmisijskiGubitak);
            }
        }

        private void obrisiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //prvo se briše ovisno o tome koji podprozor je upaljen
            if (CommonFormElementsAbstract.CurrentForm is frmTransmisijskiHu)
            {
                //brisanje negrijanog gubitka
                NegrijaniGubitak ng = (uiTransmisijskiGubici.Instance.FrmTransmisijskiHu.NegrijaniGubiciCollectionBindingSource.Current as NegrijaniGubitak);
                // The item comes from the binding source's Current; the as-cast yields null for an
                // empty source or an item of another type, and then nothing is removed.
                if (ng != null) NegrijaniGubitakCollection.Instance.Remove(ng);
            }
            else if (CommonFormElementsAbstract.CurrentForm is frmTransmisijskiHa)
            {
                //brisanje susjednog gubitka
                GubitakSusjedni gubitakSusjedni = uiTransmisijskiGubici.Instance.FrmTransmisijskiHa.SelectedGubitakSusjedni;
                if (gubitakSusjedni != null)  GubitakSusjedniCollection.Instance.Remove(gubitakSusjedni);
            }

        }

        /// <summary>
        /// Leaving goes through the default interface; the item is enabled only while one of the
        /// five transmission forms is current.
        /// </summary>
        private void zatvoriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //zatvaranje forme
            Interface.OpenDefaultInterface();
        }

        private void transmisijskiGubiciToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            HandleButtonsState();
        }

        /// <summary>
        /// Each view item raises the shared form-change request with null arguments; the form
        /// getter first recreates the form if it was disposed.
        /// </summary>
        private void ukupniGubiciToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //poziv forme FrmTransmisijskiGubici
            BasicLibrary.Events.OnFrmMain_FormChangeRequested(uiTransmisijskiGubici.Instance.FrmTransmisijskiGubici, null);
        }

        private void gubiciHdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //poziv forme FrmTransmisijskiHd
            BasicLibrary.Events.OnFrmMain_FormChangeRequested(uiTransmisijskiGubici.Instance.FrmTransmisijskiHd, null);
        }

        private void gubiciHgToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //poziv forme FrmTransmisijskiHg
            BasicLibrary.Events.OnFrmMain_FormChangeRequested(uiTransmisijskiGubici.Instance.FrmTransmisijskiHg, null);
        }

        private void gubiciHuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //poziv forme FrmTransmisijskiHu
            BasicLibrary.Events.OnFrmMain_FormChangeRequested(uiTransmisijskiGubici.Instance.FrmTransmisijskiHu, null);
        }

        private void gubiciHaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //poziv forme FrmTransmisijskiHa
            BasicLibrary.Events.OnFrmMain_FormChangeRequested(uiTransmisijskiGubici.Instance.FrmTransmisijskiHa, null);
        }
    }
}
