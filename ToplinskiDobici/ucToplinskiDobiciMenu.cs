/*
 * Builds a menu strip with one top-level item whose drop-down opens the heat-gains views held by
 * the uiToplinskiDobici singleton. The same menu stores the active zone's internal-gains
 * calculation code, forwards opening and building-part exclusion commands to the solar view, and
 * adds or deletes partition items on the direct-gains view. Each time the drop-down opens,
 * HandleButtonsState recomputes the Enabled and Checked states from
 * CommonFormElementsAbstract.CurrentForm, the direct-gains tab index and the zone's stored code.
 * Click handlers only write shared state or call into the singleton's forms and never refresh the
 * menu themselves. The shared state lives outside the control, in the singleton,
 * ToplinskiDobitakCollection and PregradniZidGradjevniDioCollection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BasicLibrary;
using Basics;
using Proracuni.ToplinskiDobici;
using Proracuni.ToplinskiDobici.ProracunStaklenika;
using SharedUI;

namespace ToplinskiDobici
{
    /// <summary>
    /// Heat-gains menu: opens the gains views and edits the active zone's gains settings through
    /// the uiToplinskiDobici singleton.
    /// </summary>
    public class ucToplinskiDobiciMenu : UserControl
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Everything the MenuItem property and the handlers touch is created in
        /// InitializeComponent, including the DropDownOpening wiring. Until it runs, those fields
        /// are null.
        /// </summary>
        public ucToplinskiDobiciMenu()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Exposes the top-level item so a host can place it in its own menu. The setter only swaps
        /// the reference; the drop-down items and the DropDownOpening handler stay on the item
        /// built in InitializeComponent.
        /// </summary>
        public ToolStripMenuItem MenuItem
        {
            get { return toplinskiDobiciToolStripMenuItem; }
            set { toplinskiDobiciToolStripMenuItem = value; }
        }

        #region Private Methods
        /// <summary>
        /// Recomputes every item's Enabled and Checked state from the active form, tab and zone. It
        /// runs each time the drop-down opens, so states are only as fresh as the last opening.
        /// </summary>
        private void HandleButtonsState()
        {
            // InterniTipProracuna uses the codes 1, 2 and 3 written by the three
            // calculation-method click handlers. Any other value leaves all three items unchecked.
            int tipProracuna = ToplinskiDobitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona).InterniTipProracuna;

            // The calculation-method choices apply only while the internal-gains view is the
            // current form.
            rbtnProracunPremaPropisu.Enabled = CommonFormElementsAbstract.CurrentForm is FrmUnutarnjiDobici;
            // All three method items share the same form test, so they are enabled or disabled
            // together.
            rbtnUnosKorisnickeVrijednosti.Enabled = CommonFormElementsAbstract.CurrentForm is FrmUnutarnjiDobici;
            rbtnProracunPremaAnexu.Enabled = CommonFormElementsAbstract.CurrentForm is FrmUnutarnjiDobici;

            // Check marks come only from the stored code; the click handlers just store it, and
            // the marks update the next time the menu opens.
            rbtnProracunPremaPropisu.Checked = tipProracuna == 1;
            // Only one code can be stored, so at most one of the three items is checked, and they
            // behave as a radio group.
            rbtnUnosKorisnickeVrijednosti.Checked = tipProracuna == 2;
            rbtnProracunPremaAnexu.Checked = tipProracuna == 3;

            // Close is enabled while at least one of the five gains views is visible. For example,
            // with only the solar view shown it is enabled, and with none shown it is greyed out.
            rbtnZatvori.Enabled = uiToplinskiDobici.Instance.FrmDirektniDobici.Visible
                ||
                uiToplinskiDobici.Instance.FrmOstaliDobici.Visible
                ||
                uiToplinskiDobici.Instance.FrmSolarniDobici.Visible 
                ||
                uiToplinskiDobici.Instance.FrmUkupniDobici.Visible
                ||
                uiToplinskiDobici.Instance.FrmUnutarnjiDobici.Visible;

            // The test is against the frmSolarniDobici type, so both exclusion items are enabled
            // only while that view is the current form.
            izuzmiOtvorIzSolarnihDobitakaToolStripMenuItem.Enabled = CommonFormElementsAbstract.CurrentForm is frmSolarniDobici;
            izuzmiGradDioIzSolarnihDobitakaToolStripMenuItem.Enabled = CommonFormElementsAbstract.CurrentForm is frmSolarniDobici;

            // Tab indices 0 and 3 are the only ones the add and delete handlers act on; keep these
            // conditions in step with them.
            rbtnDodajStaklenike.Enabled = CommonFormElementsAbstract.CurrentForm is frmDobiciPrekoStaklenika && ((uiToplinskiDobici.Instance.FrmDirektniDobici.TabDirektniIndirektni.SelectedIndex == 0) || (uiToplinskiDobici.Instance.FrmDirektniDobici.TabDirektniIndirektni.SelectedIndex == 3));
            // Delete also needs a current row in the binding source that belongs to the selected
            // tab.
            rbtnObrisiStaklenike.Enabled = CommonFormElementsAbstract.CurrentForm is frmDobiciPrekoStaklenika && (((uiToplinskiDobici.Instance.FrmDirektniDobici.TabDirektniIndirektni.SelectedIndex == 0) && uiToplinskiDobici.Instance.FrmDirektniDobici.PregradniZidCollectionBindingSource.Current != null) || ((uiToplinskiDobici.Instance.FrmDirektniDobici.TabDirektniIndirektni.SelectedIndex == 3) && uiToplinskiDobici.Instance.FrmDirektniDobici.ApsorpcijskaPovrsinaCollectionBindingSource.Current != null));
        }
        #endregion

        #region Private Events
        /// <summary>
        /// Sends the singleton's total-gains form to OnNewFormShowed. The other view items below
        /// follow the same pattern, each with its own form.
        /// </summary>
        private void menuItemUkupniToplinskiDobici_Click(object sender, EventArgs e)
        {
            uiToplinskiDobici.Instance.OnNewFormShowed(uiToplinskiDobici.Instance.FrmUkupniDobici);
        }

        /// <summary>
        /// Opens the singleton's solar-gains form. The exclusion items act on this view only while
        /// it is visible.
        /// </summary>
        private void rbtnSolarniDobici_Click(object sender, EventArgs e)
        {
            uiToplinskiDobici.Instance.OnNewFormShowed(uiToplinskiDobici.Instance.FrmSolarniDobici);
        }

        /// <summary>
        /// Opens FrmDirektniDobici, the view whose tab index and binding sources the add and delete
        /// handlers read.
        /// </summary>
        private void rbtnDobiciKrozStaklenike_Click(object sender, EventArgs e)
        {
            uiToplinskiDobici.Instance.OnNewFormShowed(uiToplinskiDobici.Instance.FrmDirektniDobici);
        }

        /// <summary>
        /// Opens the singleton's "other gains" form.
        /// </summary>
        private void rbtnOstaliDobici_Click(object sender, EventArgs e)
        {
            uiToplinskiDobici.Instance.OnNewFormShowed(uiToplinskiDobici.Instance.FrmOstaliDobici);
        }

        /// <summary>
        /// Opens FrmUnutarnjiDobici. The three calculation-method items are enabled only while it
        /// is the current form.
        /// </summary>
        private void rbtnUnutarnjiDobici_Click(object sender, EventArgs e)
        {
            uiToplinskiDobici.Instance.OnNewFormShowed(uiToplinskiDobici.Instance.FrmUnutarnjiDobici);
        }

        /// <summary>
        /// Close does not hide the gains forms one by one. It hands control to
        /// Interface.OpenDefaultInterface.
        /// </summary>
        private void rbtnZatvori_Click(object sender, EventArgs e)
        {
            Interface.OpenDefaultInterface();
        }

        private void izuzmiOtvorIzSolarnihDobitakaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Enabled state was computed when the menu opened. The visibility check stops the
            // call from reaching a solar view that is not shown.
            if (uiToplinskiDobici.Instance.FrmSolarniDobici.Visible)
                uiToplinskiDobici.Instance.FrmSolarniDobici.OznaciSelektiraniOtvor();
        }

        private void izuzmiGradDioIzSolarnihDobitakaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same visibility check as the opening exclusion, but calls the building-part
            // variant on the solar view.
            if (uiToplinskiDobici.Instance.FrmSolarniDobici.Visible)
                uiToplinskiDobici.Instance.FrmSolarniDobici.OznaciGradjevniDio();
        }

        private void rbtnTehnickiPropis_Click(object sender, EventArgs e)
        {
            // Code 1 matches "Proračun prema propisu"; HandleButtonsState reads the same code
            // back.
            ToplinskiDobitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona).InterniTipProracuna = 1; 
        }

        private void rbtnUnosVrijednosti_Click(object sender, EventArgs e)
        {
            // Code 2 matches "Unos vrijednosti".
            ToplinskiDobitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as  Proracuni.Zone.Zona).InterniTipProracuna = 2; 
        }

        private void rbtnAnnex_Click(object sender, EventArgs e)
        {
            // Code 3 matches "Proračun prema HR/EN 13790".
            ToplinskiDobitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona).InterniTipProracuna = 3; 
        }


        /// <summary>
        /// Adding only builds a new partition and publishes it through the singleton's Properties.
        /// Nothing is put into PregradniZidGradjevniDioCollection here. Any tab other than 0 or 3
        /// makes the click do nothing.
        /// </summary>
        private void rbtnDodajStaklenike_Click(object sender, EventArgs e)
        {
            if (uiToplinskiDobici.Instance.FrmDirektniDobici.TabDirektniIndirektni.SelectedIndex == 0)
            {
                PregradniZidGradjevniDio zid = new PregradniZidGradjevniDio(false);
                // Properties is assigned before OnPropertiesChanged is raised, so handlers of that
                // event read the new partition. Tab 0 builds it with false, tab 3 with true.
                uiToplinskiDobici.Instance.Properties = zid;
                uiToplinskiDobici.Instance.OnPropertiesChanged();
            }
            else if (uiToplinskiDobici.Instance.FrmDirektniDobici.TabDirektniIndirektni.SelectedIndex == 3)
            {
                // Tab 3 counterpart of the branch above. It differs only in the constructor
                // argument, and the same assign-then-raise order applies.
                PregradniZidGradjevniDio zid = new PregradniZidGradjevniDio(true);
                uiToplinskiDobici.Instance.Properties = zid;
                uiToplinskiDobici.Instance.OnPropertiesChanged();
            }
        }

        /// <summary>
        /// Deletion reads the selected tab to choose a binding source. A tab other than 0 or 3, a
        /// missing current row, or an item of the other kind leaves the collection unchanged.
        /// </summary>
        private void rbtnObrisiStaklenike_Click(object sender, EventArgs e)
        {
            if (uiToplinskiDobici.Instance.FrmDirektniDobici.TabDirektniIndirektni.SelectedIndex == 0)
            {

                // The "as" cast yields null both when there is no current row and when the row is
                // not a PregradniZidGradjevniDio. The null check below covers both cases.
                var selected = uiToplinskiDobici.Instance.FrmDirektniDobici.PregradniZidCollectionBindingSource.Current as PregradniZidGradjevniDio;

                // Both tabs remove from the same PregradniZidGradjevniDioCollection. The
                // ChkApsorpcijskaPovrsina test keeps tab 0 from deleting an item listed on tab 3,
                // and the reverse.
                if (selected != null && !selected.ChkApsorpcijskaPovrsina)
                {
                    // Removal goes through the shared collection singleton, not the binding
                    // source. SelectedPregradniZid is reset only after that.
                    PregradniZidGradjevniDioCollection.Instance.Remove(selected);

                    // Resets SelectedPregradniZid so the form does not keep the removed item: null
                    // when the list is empty, otherwise the binding source's current row.
                    if (uiToplinskiDobici.Instance.FrmDirektniDobici.PregradniZidCollectionBindingSource.Count == 0)
                    {
                        uiToplinskiDobici.Instance.FrmDirektniDobici.SelectedPregradniZid = null;
                    }
                    else
                    {
                        uiToplinskiDobici.Instance.FrmDirektniDobici.SelectedPregradniZid = uiToplinskiDobici.Instance.FrmDirektniDobici.PregradniZidCollectionBindingSource.Current as PregradniZidGradjevniDio;
                    }
                }
            }
            else if (uiToplinskiDobici.Instance.FrmDirektniDobici.TabDirektniIndirektni.SelectedIndex == 3)
            {

                // Same pattern as tab 0, but it reads the absorption-surface binding source.
                var selected = uiToplinskiDobici.Instance.FrmDirektniDobici.ApsorpcijskaPovrsinaCollectionBindingSource.Current as PregradniZidGradjevniDio;

                // Mirror of the tab 0 branch: only items with ChkApsorpcijskaPovrsina set are
                // removed here.
                if (selected != null && selected.ChkApsorpcijskaPovrsina)
                {
                    PregradniZidGradjevniDioCollection.Instance.Remove(selected);

                    // For example, if the removed item was the last one in this list, Count is 0
                    // and SelectedPregradniZid becomes null. Otherwise it takes whatever row the
                    // binding source now reports as current.
                    if (uiToplinskiDobici.Instance.FrmDirektniDobici.ApsorpcijskaPovrsinaCollectionBindingSource.Count == 0)
                    {
                        uiToplinskiDobici.Instance.FrmDirektniDobici.SelectedPregradniZid = null;
                    }
                    else
                    {
                        uiToplinskiDobici.Instance.FrmDirektniDobici.SelectedPregradniZid = uiToplinskiDobici.Instance.FrmDirektniDobici.ApsorpcijskaPovrsinaCollectionBindingSource.Current as PregradniZidGradjevniDio;
                    }
                }
            }

        }

        /// <summary>
        /// Wired to DropDownOpening in InitializeComponent, so states are refreshed before the
        /// items appear. Clicks made while the drop-down is open do not refresh them again.
        /// </summary>
        private void toplinskiDobiciToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // This is the only caller of HandleButtonsState.
            this.HandleButtonsState();
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose (disposing true). The
            // base call then disposes child controls, including menuStrip1 and its items.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.toplinskiDobiciToolStripMenuItem = new ToolStripMenuItem();
            this.ukupniToplinskiGubiciToolStripMenuItem = new ToolStripMenuItem();
            this.rbtnSolarniDobici = new ToolStripMenuItem();
            this.rbtnDobiciKrozStaklenike = new ToolStripMenuItem();
            this.rbtnUnutarnjiDobici = new ToolStripMenuItem();
            this.rbtnOstaliDobici = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.rbtnProracunPremaPropisu = new ToolStripMenuItem();
            this.rbtnUnosKorisnickeVrijednosti = new ToolStripMenuItem();
            this.rbtnProracunPremaAnexu = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.izuzmiOtvorIzSolarnihDobitakaToolStripMenuItem = new ToolStripMenuItem();
            this.izuzmiGradDioIzSolarnihDobitakaToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.rbtnDodajStaklenike = new ToolStripMenuItem();
            this.rbtnObrisiStaklenike = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.rbtnZatvori = new ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new Size(20, 20);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
                this.toplinskiDobiciToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new Padding(8, 2, 0, 2);
            this.menuStrip1.Size = new Size(200, 28);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toplinskiDobiciToolStripMenuItem
            // 
            this.toplinskiDobiciToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.ukupniToplinskiGubiciToolStripMenuItem,
                this.rbtnUnutarnjiDobici,
                this.rbtnSolarniDobici,
                this.rbtnDobiciKrozStaklenike,
                this.rbtnOstaliDobici,
                this.toolStripSeparator1,
                this.rbtnProracunPremaPropisu,
                this.rbtnUnosKorisnickeVrijednosti,
                this.rbtnProracunPremaAnexu,
                this.toolStripSeparator2,
                this.izuzmiOtvorIzSolarnihDobitakaToolStripMenuItem,
                this.izuzmiGradDioIzSolarnihDobitakaToolStripMenuItem,
                this.toolStripSeparator3,
                this.rbtnDodajStaklenike,
                this.rbtnObrisiStaklenike,
                this.toolStripSeparator4,
                this.rbtnZatvori});
            this.toplinskiDobiciToolStripMenuItem.Name = "toplinskiDobiciToolStripMenuItem";
            this.toplinskiDobiciToolStripMenuItem.Size = new Size(126, 24);
            this.toplinskiDobiciToolStripMenuItem.Text = "Toplinski dobici";
            this.toplinskiDobiciToolStripMenuItem.DropDownOpening += new EventHandler(this.toplinskiDobiciToolStripMenuItem_DropDownOpening);
            // 
            // ukupniToplinskiGubiciToolStripMenuItem
            // 
            this.ukupniToplinskiGubiciToolStripMenuItem.Name = "ukupniToplinskiGubiciToolStripMenuItem";
            this.ukupniToplinskiGubiciToolStripMenuItem.Size = new Size(319, 24);
            this.ukupniToplinskiGubiciToolStripMenuItem.Text = "Ukupni toplinski gubici";
            this.ukupniToplinskiGubiciToolStripMenuItem.Click += new EventHandler(this.menuItemUkupniToplinskiDobici_Click);
            // 
            // rbtnSolarniDobici
            // 
            this.rbtnSolarniDobici.Name = "rbtnSolarniDobici";
            this.rbtnSolarniDobici.Size = new Size(319, 24);
            this.rbtnSolarniDobici.Text = "Solarni dobici";
            this.rbtnSolarniDobici.Click += new EventHandler(this.rbtnSolarniDobici_Click);
            // 
            // rbtnDobiciKrozStaklenike
            // 
            this.rbtnDobiciKrozStaklenike.Name = "rbtnDobiciKrozStaklenike";
            this.rbtnDobiciKrozStaklenike.Size = new Size(319, 24);
            this.rbtnDobiciKrozStaklenike.Text = "Dobici kroz staklenike";
            this.rbtnDobiciKrozStaklenike.Click += new EventHandler(this.rbtnDobiciKrozStaklenike_Click);
            // 
            // rbtnUnutarnjiDobici
            // 
            this.rbtnUnutarnjiDobici.Name = "rbtnUnutarnjiDobici";
            this.rbtnUnutarnjiDobici.Size = new Size(319, 24);
            this.rbtnUnutarnjiDobici.Text = "Unutarnji dobici";
            this.rbtnUnutarnjiDobici.Click += new EventHandler(this.rbtnUnutarnjiDobici_Click);
            // 
            // rbtnOstaliDobici
            // 
            this.rbtnOstaliDobici.Name = "rbtnOstaliDobici";
            this.rbtnOstaliDobici.Size = new Size(319, 24);
            this.rbtnOstaliDobici.Text = "Ostali dobici";
            this.rbtnOstaliDobici.Click += new EventHandler(this.rbtnOstaliDobici_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(316, 6);
            // 
            // rbtnProracunPremaPropisu
            // 
            this.rbtnProracunPremaPropisu.Name = "rbtnProracunPremaPropisu";
            this.rbtnProracunPremaPropisu.Size = new Size(319, 24);
            this.rbtnProracunPremaPropisu.Text = "Proračun prema propisu";
            this.rbtnProracunPremaPropisu.Click += new EventHandler(this.rbtnTehnickiPropis_Click);
            // 
            // rbtnUnosKorisnickeVrijednosti
            // 
            this.rbtnUnosKorisnickeVrijednosti.Name = "rbtnUnosKorisnickeVrijednosti";
            this.rbtnUnosKorisnickeVrijednosti.Size = new Size(319, 24);
            this.rbtnUnosKorisnickeVrijednosti.Text = "Unos vrijednosti";
            this.rbtnUnosKorisnickeVrijednosti.Click += new EventHandler(this.rbtnUnosVrijednosti_Click);
            // 
            // rbtnProracunPremaAnexu
            // 
            this.rbtnProracunPremaAnexu.Name = "rbtnProracunPremaAnexu";
            this.rbtnProracunPremaAnexu.Size = new Size(319, 24);
            this.rbtnProracunPremaAnexu.Text = "Proračun prema HR/EN 13790";
            this.rbtnProracunPremaAnexu.Click += new EventHandler(this.rbtnAnnex_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(316, 6);
            // 
            // izuzmiOtvorIzSolarnihDobitakaToolStripMenuItem
            // 
            this.izuzmiOtvorIzSolarnihDobitakaToolStripMenuItem.Name = "izuzmiOtvorIzSolarnihDobitakaToolStripMenuItem";
            this.izuzmiOtvorIzSolarnihDobitakaToolStripMenuItem.Size = new Size(319, 24);
            this.izuzmiOtvorIzSolarnihDobitakaToolStripMenuItem.Text = "Izuzmi otvor iz solarnih dobitaka";
            this.izuzmiOtvorIzSolarnihDobitakaToolStripMenuItem.Click += new EventHandler(this.izuzmiOtvorIzSolarnihDobitakaToolStripMenuItem_Click);
            // 
            // izuzmiGradDioIzSolarnihDobitakaToolStripMenuItem
            // 
            this.izuzmiGradDioIzSolarnihDobitakaToolStripMenuItem.Name = "izuzmiGradDioIzSolarnihDobitakaToolStripMenuItem";
            this.izuzmiGradDioIzSolarnihDobitakaToolStripMenuItem.Size = new Size(319, 24);
            this.izuzmiGradDioIzSolarnihDobitakaToolStripMenuItem.Text = "Izuzmi građ. dio iz solarnih dobitaka";
            this.izuzmiGradDioIzSolarnihDobitakaToolStripMenuItem.Click += new EventHandler(this.izuzmiGradDioIzSolarnihDobitakaToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(316, 6);
            // 
            // rbtnDodajStaklenike
            // 
            this.rbtnDodajStaklenike.Name = "rbtnDodajStaklenike";
            this.rbtnDodajStaklenike.Size = new Size(319, 24);
            this.rbtnDodajStaklenike.Text = "Dodaj";
            this.rbtnDodajStaklenike.Click += new EventHandler(this.rbtnDodajStaklenike_Click);
            // 
            // rbtnObrisiStaklenike
            // 
            this.rbtnObrisiStaklenike.Name = "rbtnObrisiStaklenike";
            this.rbtnObrisiStaklenike.Size = new Size(319, 24);
            this.rbtnObrisiStaklenike.Text = "Obriši";
            this.rbtnObrisiStaklenike.Click += new EventHandler(this.rbtnObrisiStaklenike_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(316, 6);
            // 
            // rbtnZatvori
            // 
            this.rbtnZatvori.Name = "rbtnZatvori";
            this.rbtnZatvori.Size = new Size(319, 24);
            this.rbtnZatvori.Text = "Zatvori";
            this.rbtnZatvori.Click += new EventHandler(this.rbtnZatvori_Click);
            // 
            // ucToplinskiDobiciMenu
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip1);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "ucToplinskiDobiciMenu";
            this.Size = new Size(200, 185);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Holds only the top-level heat-gains item. A host can take that item through MenuItem
        /// instead of showing this strip.
        /// </summary>
        private MenuStrip menuStrip1;
        /// <summary>
        /// Returned by MenuItem. The drop-down items and the DropDownOpening handler are attached
        /// to the instance created in InitializeComponent.
        /// </summary>
        private ToolStripMenuItem toplinskiDobiciToolStripMenuItem;
        private ToolStripMenuItem rbtnSolarniDobici;
        private ToolStripMenuItem rbtnDobiciKrozStaklenike;
        private ToolStripMenuItem rbtnUnutarnjiDobici;
        private ToolStripMenuItem rbtnOstaliDobici;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// This item and the next two map to the codes 1, 2 and 3 in InterniTipProracuna of the
        /// active zone's gains object.
        /// </summary>
        private ToolStripMenuItem rbtnProracunPremaPropisu;
        private ToolStripMenuItem rbtnUnosKorisnickeVrijednosti;
        private ToolStripMenuItem rbtnProracunPremaAnexu;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// The two exclusion items call OznaciSelektiraniOtvor and OznaciGradjevniDio on the solar
        /// view when it is visible.
        /// </summary>
        private ToolStripMenuItem izuzmiOtvorIzSolarnihDobitakaToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// The add and delete items act on tabs 0 and 3 of FrmDirektniDobici. Their Enabled rules
        /// in HandleButtonsState mirror the branches in their click handlers.
        /// </summary>
        private ToolStripMenuItem rbtnDodajStaklenike;
        private ToolStripMenuItem rbtnObrisiStaklenike;
        private ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Close item, enabled while any gains view is visible.
        /// </summary>
        private ToolStripMenuItem rbtnZatvori;
        /// <summary>
        /// First entry of the drop-down, wired to menuItemUkupniToplinskiDobici_Click.
        /// </summary>
        private ToolStripMenuItem ukupniToplinskiGubiciToolStripMenuItem;
        private ToolStripMenuItem izuzmiGradDioIzSolarnihDobitakaToolStripMenuItem;
    }
}
