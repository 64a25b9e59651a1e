/*
 * Holds the building-parts menu and turns its clicks into actions on the shared
 * uiGradjevniDijelovi instance. These actions add and remove parts and layers, and open the
 * calculation, material, sloped-insulation and heterogeneous-layer forms. Every handler reads the
 * current selection from the list form FrmPopisGradjevnihDijelova, so menu actions follow whatever
 * part or layer is selected there. The DropDownOpening handlers check that selection each time a
 * menu opens and enable only the items that can act on it. The host interface takes the top-level
 * menu item through MenuItem, so this control mostly serves as the container the designer builds
 * the items in.
 */
namespace GradjevniDijelovi
{
    using System;
    using System.Windows.Forms;

    using Proracuni.GradjevniDijelovi;
    using Basics;
    using BasicLibrary;

    public partial class ucGradjevniDijeloviMenu : UserControl
    {

        public ucGradjevniDijeloviMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Exposes the top-level item with its whole dropdown; uiGradjevniDijelovi reads it once in
        /// LoadDataToInterface and assigns it to its UserMenuItem.
        /// </summary>
        public ToolStripMenuItem MenuItem
        {
            get { return this.građevniDjeloviToolStripMenuItem; }
            set { this.građevniDjeloviToolStripMenuItem = value; }
        }

        #region Click Metode

        /// <summary>
        /// Sits in the Proračuni submenu, which the designer keeps hidden; the visible Proračun U
        /// item below opens the same form in the same way.
        /// </summary>
        private void proračunUItem_Click(object sender, EventArgs e)
        {
            frmProracunU frm = uiGradjevniDijelovi.Instance.FrmProracunU;
            uiGradjevniDijelovi.Instance.ShowFormDialog(frm);
        }

        private void proračunUToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmProracunU frm = uiGradjevniDijelovi.Instance.FrmProracunU;
            uiGradjevniDijelovi.Instance.ShowFormDialog(frm);
        }

        /// <summary>
        /// Property-change handling in Logika is switched off while the new part joins the
        /// collection and turned back on afterwards, so whatever Logika gates on this flag is
        /// skipped during the add.
        /// </summary>
        private void dodajDioItem_Click(object sender, EventArgs e)
        {
            Logika.OnPropertyValueChangedEnabled = false;

            GradjevniDio gd = new GradjevniDio();
            GradjevniDioCollection.Instance.Add(gd);

            Logika.OnPropertyValueChangedEnabled = true;

            // Resets the shared last-selected material id to 1 after each new part.
            SharedGlobals.Instance.IdLastSelectedMaterial = 1;
        }

        private void dodajDioIzPredloškaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmOdabirGradjevnihDijelova frm = uiGradjevniDijelovi.Instance.FrmOdabirGradjevnihDijelova;
            uiGradjevniDijelovi.Instance.ShowFormDialog(frm);

        }

        /// <summary>
        /// Both the Logika flag and the property grid refresh are suspended around the removal and
        /// restored in reverse order. The part comes from the binding source's Current item rather
        /// than SelectedGradjevniDio. If nothing is current, or it is not a GradjevniDio, nothing
        /// is removed but the flags are still restored.
        /// </summary>
        private void obrišiDioItem_Click(object sender, EventArgs e)
        {
            Logika.OnPropertyValueChangedEnabled = false;

            SharedEvents.OnPropertyGrid_SuspendRefresh(this, null);
            
            GradjevniDio gd = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.GradjevniDijeloviCollectionBindingSource.Current as GradjevniDio;
            if (gd != null)
            {
                GradjevniDioCollection.Instance.Remove(gd);
            }

            SharedEvents.OnPropertyGrid_ResumeRefresh(this, null);

            Logika.OnPropertyValueChangedEnabled = true;
        }

        private void kopirajItem_Click(object sender, EventArgs e)
        {
            GradjevniDio gradDio = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedGradjevniDio;
            if (gradDio == null)
            {
                return;
            }
            gradDio.KopirajGradjevniDio();
            uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.GradjevniDijeloviCollectionBindingSource.MoveLast();
        }

        /// <summary>
        /// Does nothing without a selected part; otherwise the new layer is added and the layer
        /// binding source moves to its last entry so the added layer becomes current.
        /// </summary>
        private void dodajItem_Click(object sender, EventArgs e)
        {
            GradjevniDio gradDio = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedGradjevniDio;

            if (gradDio != null)
            {
                gradDio.AddSloj();

                uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SlojCollectionBindingSource.MoveLast();
            }
        }

        /// <summary>
        /// Needs both a selected part and a selected layer. After removal the list's SelectedSloj
        /// is set to the binding source's new current layer, or to null when the part has no layers
        /// left, so it never keeps the removed layer.
        /// </summary>
        private void obrišiItem_Click(object sender, EventArgs e)
        {
            SharedEvents.OnPropertyGrid_SuspendRefresh(this, null);

            GradjevniDio gradDio = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedGradjevniDio;
            Sloj sloj = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedSloj;

            if (sloj != null && gradDio != null)
            {
                gradDio.RemoveSloj(sloj);
                if (uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SlojCollectionBindingSource.Count == 0)
                {
                    uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedSloj = null;
                }
                else
                {
                    uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedSloj = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SlojCollectionBindingSource.Current as Sloj;
                }
            }

            SharedEvents.OnPropertyGrid_ResumeRefresh(this, null);

        }

        /// <summary>
        /// The materials dialog receives the selected layer before it is shown; the layer dropdown
        /// disables this item when no layer is selected.
        /// </summary>
        private void materijaliItem_Click(object sender, EventArgs e)
        {
            Materijali.FrmMaterijali frm = uiGradjevniDijelovi.Instance.FrmMaterijali;
            frm.SelectedSloj = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedSloj;
            uiGradjevniDijelovi.Instance.ShowFormDialog(frm);
        }

        private void difuzijaItem_Click(object sender, EventArgs e)
        {
            frmProracunDifuzije frm = uiGradjevniDijelovi.Instance.FrmProracunDifuzije;
            uiGradjevniDijelovi.Instance.ShowFormDialog(frm);
        }

        private void dinamičkeKarakteristikeItem_Click(object sender, EventArgs e)
        {
            frmDinamickeKarakteristike frm = uiGradjevniDijelovi.Instance.FrmDinamickeKarakteristike;
            uiGradjevniDijelovi.Instance.ShowFormDialog(frm);
        }

        /// <summary>
        /// Opens only for a selected layer whose material has KosiBool set, the same test the layer
        /// dropdown uses to enable the item. Unlike the calculation dialogs, this form goes through
        /// OnNewFormShowed rather than ShowFormDialog.
        /// </summary>
        private void koseIzolacijeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sloj sloj = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedSloj;

            if (sloj != null && sloj.Materijal.KosiBool)
            {
                frmKoseIzolacije frm =  uiGradjevniDijelovi.Instance.FrmKoseIzolacije;
                frm.SelectedSloj = sloj;
                uiGradjevniDijelovi.Instance.OnNewFormShowed(frm);
            }
        }

        /// <summary>
        /// Same pattern as the sloped insulation handler, gated on HeteroBool instead.
        /// </summary>
        private void heterogeniSlojeviToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sloj sloj = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedSloj;

            if (sloj != null && sloj.Materijal.HeteroBool)
            {
                frmHeterogeniSlojevi frm = uiGradjevniDijelovi.Instance.FrmHeterogeniSlojevi;
                frm.SelectedSloj = sloj;
                uiGradjevniDijelovi.Instance.OnNewFormShowed(frm);
            }
        }

        #endregion

        #region MenuItems DropDownOpening

        /// <summary>
        /// Runs each time the layer submenu opens, so the enabled states reflect the selection at
        /// that moment. Delete and material choice need only a selected layer; the last two items
        /// also need the matching flag on the layer's material. For example, a layer with KosiBool
        /// true and HeteroBool false enables sloped insulation and disables heterogeneous layer.
        /// </summary>
        private void slojeviItem_DropDownOpening(object sender, EventArgs e)
        {
            Sloj sloj = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedSloj;

            obrišiItem.Enabled = sloj == null ? false : true;
            materijaliItem.Enabled = sloj == null ? false : true;
            koseIzolacijeToolStripMenuItem.Enabled = sloj == null || sloj.Materijal.KosiBool == false ? false : true ;
            heterogeniSlojeviToolStripMenuItem.Enabled = sloj == null || sloj.Materijal.HeteroBool == false ? false : true;
        }

        /// <summary>
        /// Part deletion is enabled only while the list form has a selected part.
        /// </summary>
        private void građevniDjeloviToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            GradjevniDio gradDio = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedGradjevniDio;
            obrišiDioItem.Enabled = gradDio == null ? false : true;
        }

        #endregion

        #region Zatvori

        /// <summary>
        /// Leaves this section by asking Interface to open the default interface.
        /// </summary>
        private void zatvoriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Interface.OpenDefaultInterface();
        }

        #endregion

    }
}
