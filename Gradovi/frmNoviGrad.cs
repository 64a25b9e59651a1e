/*
 * A dialog for entering a new city. On Load it clears its state and lists the reference stations
 * from GradCollection, wrapped in PostajaItem. Dodaj passes the typed name and the chosen station
 * to DodajGrad. DodajGrad either returns a new Grad filled from that station, or leaves a red
 * message in lblPoruka and returns null. Only on success is NoviGrad set and the dialog closed
 * with OK; otherwise it stays open for correction.
 */
using System;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using Proracuni.KlimatskiPodaci;

namespace Gradovi
{
    /// <summary>
    /// Adds a user's city: its name and the reference station whose climate data it takes. The
    /// new city (Grad with KorisnickiGrad set) is written to the project and to the template
    /// database, so later projects have it too.
    /// </summary>
    public class frmNoviGrad : Form
    {
        private Label lblNaziv;
        private TextBox txtNazivGrada;
        private Label lblReferentnaPostaja;
        private ComboBox cmbReferentnaPostaja;
        private Label lblPoruka;
        private Button btnDodaj;
        private Button btnOdustani;

        public frmNoviGrad(Interface ui)
        {
            this.ui = ui;
            InitializeComponent();
        }

        public Interface ui { get; private set; }

        /// <summary>
        /// The city added by the last "Dodaj"; null until one is added.
        /// </summary>
        public Grad NoviGrad { get; private set; }

        private void PopulateReferentnePostaje()
        {
            // Cleared first so that a repeated fill never lists a station twice.
            cmbReferentnaPostaja.Items.Clear();
            foreach (Grad grad in GradCollection.Instance.GetReferentnePostaje())
                cmbReferentnaPostaja.Items.Add(new PostajaItem(grad));
            // With no stations the combo stays empty, so Dodaj is refused with the station
            // message.
            if (cmbReferentnaPostaja.Items.Count > 0)
                cmbReferentnaPostaja.SelectedIndex = 0;
        }

        /// <summary>
        /// Makes the city from the entered name and the chosen station; an empty or already used
        /// name, or no station, is refused with a message.
        /// </summary>
        public Grad DodajGrad(string nazivGrada, Grad referentnaPostaja)
        {
            // Null counts as empty. For example, "  Split " becomes "Split", which is used both
            // for the duplicate check and as the stored name.
            nazivGrada = (nazivGrada ?? "").Trim();
            if (nazivGrada == "")
            {
                lblPoruka.Text = "Unesite naziv grada!";
                return null;
            }
            // The checks run in the order name, duplicate, station, so only the first failure is
            // shown.
            if (GradCollection.Instance.Find("NazivGrada", nazivGrada) != null)
            {
                lblPoruka.Text = "Grad s nazivom '" + nazivGrada + "' već postoji!";
                return null;
            }
            if (referentnaPostaja == null)
            {
                lblPoruka.Text = "Odaberite referentnu postaju!";
                return null;
            }

            // The name and the station are assigned before PopulateFromReferentnaPostaja runs, so
            // that the filling step has the station available.
            Grad grad = new Grad(true);
            grad.NazivGrada = nazivGrada;
            grad.ReferentnaPostaja = referentnaPostaja;
            grad.PopulateFromReferentnaPostaja();

            // Clears any earlier refusal and keeps the city in NoviGrad, so the caller can read it
            // after the dialog closes.
            lblPoruka.Text = "";
            NoviGrad = grad;
            return grad;
        }

        #region Events

        private void frmNoviGrad_Load(object sender, EventArgs e)
        {
            // Starts from a blank state, so NoviGrad is null again unless Dodaj succeeds.
            NoviGrad = null;
            txtNazivGrada.Text = "";
            lblPoruka.Text = "";
            PopulateReferentnePostaje();
        }

        private void btnDodaj_Click(object sender, EventArgs e)
        {
            PostajaItem postaja = cmbReferentnaPostaja.SelectedItem as PostajaItem;
            // No chosen station passes null, which DodajGrad refuses.
            if (DodajGrad(txtNazivGrada.Text, postaja != null ? postaja.Grad : null) != null)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnOdustani_Click(object sender, EventArgs e)
        {
            // NoviGrad stays as Load left it, so a cancelled dialog yields null.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        /// <summary>
        /// Lets the combo show the station's NazivGrada through ToString while the item still
        /// carries the Grad itself.
        /// </summary>
        private class PostajaItem
        {
            public PostajaItem(Grad grad) { Grad = grad; }
            public Grad Grad { get; private set; }
            public override string ToString() { return Grad.NazivGrada; }
        }

        private void InitializeComponent()
        {
            this.lblNaziv = new System.Windows.Forms.Label();
            this.txtNazivGrada = new System.Windows.Forms.TextBox();
            this.lblReferentnaPostaja = new System.Windows.Forms.Label();
            this.cmbReferentnaPostaja = new System.Windows.Forms.ComboBox();
            this.lblPoruka = new System.Windows.Forms.Label();
            this.btnDodaj = new System.Windows.Forms.Button();
            this.btnOdustani = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNaziv
            // 
            this.lblNaziv.AutoSize = true;
            this.lblNaziv.Location = new System.Drawing.Point(12, 15);
            this.lblNaziv.Name = "lblNaziv";
            this.lblNaziv.Text = "Naziv grada:";
            // 
            // txtNazivGrada
            // 
            this.txtNazivGrada.Location = new System.Drawing.Point(130, 12);
            this.txtNazivGrada.Name = "txtNazivGrada";
            this.txtNazivGrada.Size = new System.Drawing.Size(220, 20);
            this.txtNazivGrada.TabIndex = 0;
            // 
            // lblReferentnaPostaja
            // 
            this.lblReferentnaPostaja.AutoSize = true;
            this.lblReferentnaPostaja.Location = new System.Drawing.Point(12, 45);
            this.lblReferentnaPostaja.Name = "lblReferentnaPostaja";
            this.lblReferentnaPostaja.Text = "Referentna postaja:";
            // 
            // cmbReferentnaPostaja
            // 
            this.cmbReferentnaPostaja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReferentnaPostaja.Location = new System.Drawing.Point(130, 42);
            this.cmbReferentnaPostaja.Name = "cmbReferentnaPostaja";
            this.cmbReferentnaPostaja.Size = new System.Drawing.Size(220, 21);
            this.cmbReferentnaPostaja.TabIndex = 1;
            // 
            // lblPoruka
            // 
            this.lblPoruka.AutoSize = true;
            this.lblPoruka.ForeColor = System.Drawing.Color.Red;
            this.lblPoruka.Location = new System.Drawing.Point(12, 75);
            this.lblPoruka.Name = "lblPoruka";
            // 
            // btnDodaj
            // 
            this.btnDodaj.Location = new System.Drawing.Point(194, 100);
            this.btnDodaj.Name = "btnDodaj";
            this.btnDodaj.Size = new System.Drawing.Size(75, 23);
            this.btnDodaj.TabIndex = 2;
            this.btnDodaj.Text = "Dodaj";
            this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
            // 
            // btnOdustani
            // 
            this.btnOdustani.Location = new System.Drawing.Point(275, 100);
            this.btnOdustani.Name = "btnOdustani";
            this.btnOdustani.Size = new System.Drawing.Size(75, 23);
            this.btnOdustani.TabIndex = 3;
            this.btnOdustani.Text = "Odustani";
            this.btnOdustani.Click += new System.EventHandler(this.btnOdustani_Click);
            // 
            // frmNoviGrad
            // 
            this.AcceptButton = this.btnDodaj;
            this.CancelButton = this.btnOdustani;
            this.ClientSize = new System.Drawing.Size(364, 135);
            this.Controls.Add(this.lblNaziv);
            this.Controls.Add(this.txtNazivGrada);
            this.Controls.Add(this.lblReferentnaPostaja);
            this.Controls.Add(this.cmbReferentnaPostaja);
            this.Controls.Add(this.lblPoruka);
            this.Controls.Add(this.btnDodaj);
            this.Controls.Add(this.btnOdustani);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNoviGrad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Novi grad";
            this.Load += new System.EventHandler(this.frmNoviGrad_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
