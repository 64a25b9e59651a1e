/*
 * Shows the active zone's certificate as a two-column table and as the form's Properties. Four
 * subscriptions keep both current: visibility, form selection, active-zone change and Logika
 * property changes. A refresh recalculates the certificate first, except after a property change,
 * where the stored values are only read back. A button writes the certificate to a chosen file
 * through XmlGenerator.
 */
using System;
using System.Windows.Forms;
using BasicLibrary;
using Basics;
using Proracuni.NSCertifikat;
using Proracuni.XMLExport3;
using SharedUI;

namespace NSCertifikat
{
    /// <summary>
    /// Review of the active zone's energy certificate: its main figures and energy class in the
    /// grid, every certificate field (responsible persons included) in the property grid, and the
    /// certificate's XML export.
    /// </summary>
    public class FrmCertifikat : CommonFormElements
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvCertifikat;
        private DataGridViewTextBoxColumn Podatak;
        private DataGridViewTextBoxColumn Vrijednost;
        private Button btnIzvozXML;
        private SaveFileDialog sfdIzvozXML;

        public FrmCertifikat(uiCertifikat uiCertifikat)
        {
            formSetUp(uiCertifikat);
        }

        /// <summary>
        /// Used by uiCertifikat when it builds its form group; index and count are set before
        /// formSetUp, so they are already in place when OnLoad runs.
        /// </summary>
        public FrmCertifikat(uiCertifikat uiCertifikat, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiCertifikat);
        }

        void formSetUp(uiCertifikat uiCertifikat)
        {
            // ui and ChildForm are assigned before the controls are built, so OnLoad already sees
            // the owning uiCertifikat.
            ui = uiCertifikat;
            ChildForm = this;
            InitializeComponent();
            OnLoad(null);
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            this.VisibleChanged += FrmCertifikat_VisibleChanged;
            FormSelected += FrmCertifikat_FormSelected;
            // A change of active zone reuses the FormSelected handler; every subscription added
            // here has a matching removal in UnSubscribeEvents.
            SharedEvents.ActiveZonaChanged += FrmCertifikat_FormSelected;
            Logika.PropertyValueChanged += Logika_PropertyValueChanged;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            this.VisibleChanged -= FrmCertifikat_VisibleChanged;
            FormSelected -= FrmCertifikat_FormSelected;
            SharedEvents.ActiveZonaChanged -= FrmCertifikat_FormSelected;
            Logika.PropertyValueChanged -= Logika_PropertyValueChanged;
        }

        /// <summary>
        /// The certificate of the active zone, with its calculations refreshed.
        /// </summary>
        public ECertifikat Certifikat
        {
            get
            {
                ECertifikat certifikat = ECertifikat_Collection.Instance.GetAktivCertifikat();
                // Every read recalculates, so a caller reading this property twice pays for two
                // recalculations.
                certifikat.OsvjeziProracune();
                return certifikat;
            }
        }

        /// <summary>
        /// Without osvjezi (a grid edit) only the table is filled again, without the calculations
        /// that ran when the screen was shown.
        /// </summary>
        public void PrikaziCertifikat(bool osvjezi = true)
        {
            ECertifikat certifikat = osvjezi ? Certifikat : ECertifikat_Collection.Instance.GetAktivCertifikat();
            // Rows are cleared and added again in a fixed order of eight, so a row's position
            // always holds the same figure.
            dgvCertifikat.Rows.Clear();
            dgvCertifikat.Rows.Add("Oznaka certifikata", certifikat.strOznaka);
            dgvCertifikat.Rows.Add("Vrsta zgrade", certifikat.strVrstaZgrade);
            dgvCertifikat.Rows.Add("Ploština korisne površine [m2]", certifikat.strPlostinaKorisnePovrsine);
            dgvCertifikat.Rows.Add("Q H,nd [kWh/m2a]", certifikat.strQ_H_nd);
            dgvCertifikat.Rows.Add("E prim [kWh/m2a]", certifikat.strEprimS);
            dgvCertifikat.Rows.Add("Energetski razred", certifikat.strEnergetskiRazred);
            dgvCertifikat.Rows.Add("Ovlaštena fizička osoba", certifikat.strOvlastenaFizickaOsoba);
            dgvCertifikat.Rows.Add("Ovlaštena pravna osoba", certifikat.strOvlastenaPravnaOsoba);
            // Properties is set last, handing the same certificate to the property grid.
            this.Properties = certifikat;
        }

        private void FrmCertifikat_FormSelected(object sender, EventArgs e)
        {
            // A null sender skips the current-form check, so a direct call with null always
            // refreshes; an event with a non-null sender refreshes only while this is the current
            // form.
            if (CommonFormElementsAbstract.CurrentForm == this || sender == null)
            {
                PrikaziCertifikat();
                // After the refresh the owning ui is told that Properties changed.
                this.ui.OnPropertiesChanged();
            }
        }

        private void Logika_PropertyValueChanged()
        {
            // Reading the certificate raises this event again (its primary energy is made on the
            // first read), so the handler is let go while the table is filled.
            Logika.PropertyValueChanged -= Logika_PropertyValueChanged;
            // A hidden form skips the redraw; FrmCertifikat_VisibleChanged refills it when it is
            // shown again as the current form.
            if (Visible)
            {
                PrikaziCertifikat(false);
            }
            Logika.PropertyValueChanged += Logika_PropertyValueChanged;
        }

        private void FrmCertifikat_VisibleChanged(object sender, EventArgs e)
        {
            // Only becoming visible on the current form refreshes; hiding does nothing.
            if (Visible && CommonFormElementsAbstract.CurrentForm == this)
            {
                PrikaziCertifikat();
            }
        }

        private void btnIzvozXML_Click(object sender, EventArgs e)
        {
            if (sfdIzvozXML.ShowDialog() == DialogResult.OK)
            {
                // GenerateXML receives only the chosen path and reports success as a bool;
                // cancelling the dialog skips the export and both messages.
                if (XmlGenerator.GenerateXML(sfdIzvozXML.FileName))
                {
                    new DialogOk().ShowDialog("Izvoz certifikata", "Certifikat je izvezen u XML datoteku.", DialogIcons.OK);
                }
                else
                {
                    new DialogOk().ShowDialog("Izvoz certifikata", "Certifikat nije izvezen u XML datoteku!", DialogIcons.Warning);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvCertifikat = new System.Windows.Forms.DataGridView();
            this.Podatak = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vrijednost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnIzvozXML = new System.Windows.Forms.Button();
            this.sfdIzvozXML = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCertifikat)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCertifikat
            // 
            this.dgvCertifikat.AllowUserToAddRows = false;
            this.dgvCertifikat.AllowUserToDeleteRows = false;
            this.dgvCertifikat.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCertifikat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Podatak, this.Vrijednost });
            this.dgvCertifikat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCertifikat.Name = "dgvCertifikat";
            this.dgvCertifikat.ReadOnly = true;
            this.dgvCertifikat.RowHeadersVisible = false;
            this.dgvCertifikat.TabIndex = 0;
            // 
            // Podatak
            // 
            this.Podatak.HeaderText = "Podatak";
            this.Podatak.Name = "Podatak";
            // 
            // Vrijednost
            // 
            this.Vrijednost.HeaderText = "Vrijednost";
            this.Vrijednost.Name = "Vrijednost";
            // 
            // btnIzvozXML
            // 
            this.btnIzvozXML.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnIzvozXML.Name = "btnIzvozXML";
            this.btnIzvozXML.TabIndex = 1;
            this.btnIzvozXML.Text = "Izvoz certifikata u XML";
            this.btnIzvozXML.Click += new System.EventHandler(this.btnIzvozXML_Click);
            // 
            // sfdIzvozXML
            // 
            this.sfdIzvozXML.DefaultExt = "xml";
            this.sfdIzvozXML.Filter = "XML datoteke (*.xml)|*.xml";
            // 
            // FrmCertifikat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 414);
            this.Controls.Add(this.dgvCertifikat);
            this.Controls.Add(this.btnIzvozXML);
            this.Name = "FrmCertifikat";
            this.Text = "Energetski certifikat";
            ((System.ComponentModel.ISupportInitialize)(this.dgvCertifikat)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
