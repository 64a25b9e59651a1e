/*
 * Edits the edge insulation of the slab-on-ground loss selected in the ground heat transfer form.
 * Each time the control becomes visible, it reloads its fields from that loss. It disables itself
 * entirely when the selection is not a PodNaTlu. The checkbox switches the type and size inputs on
 * or off. Prihvati validates the entries and writes them back, and the accept button then closes
 * the hosting form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Proracuni.PrijenosToplinePrekoTla;

namespace PrijenosToplinePrekoTla
{
    /// <summary>
    /// Edge insulation of the selected slab-on-ground loss: with or without it, horizontal or
    /// vertical, and its thickness dn and width/depth D.
    /// </summary>
    public class ucRubnaIzolacija : UserControl
    {
        private CheckBox chkRubnaIzolacija;
        private RadioButton rbHorizontalna;
        private RadioButton rbVertikalna;
        private Label lblDn;
        private TextBox txtDn;
        private Label lblDd;
        private TextBox txtDd;
        private Label lblPoruka;
        private Button btnPrihvati;
        private Button btnZatvori;

        public ucRubnaIzolacija()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Edge insulation belongs to a slab on ground; any other loss gives null.
        /// </summary>
        public PodNaTlu SelectedPodNaTlu
        {
            get { return uiPrijenosToplinePrekoTla.Instance.FrmPrijenosToplinePrekoTla.SelectedGubitakTlo as PodNaTlu; }
        }

        private void PopulateControls()
        {
            PodNaTlu pod = SelectedPodNaTlu;
            lblPoruka.Text = "";
            // The message is cleared before this check, so it is also empty while the control sits
            // disabled.
            this.Enabled = pod != null;
            if (pod == null)
                return;
            chkRubnaIzolacija.Checked = pod.RubnaIzolacijaBool;
            // Type 0 is horizontal and 1 is vertical; any other stored value leaves both buttons
            // unchecked.
            rbHorizontalna.Checked = pod.TipRubneIzolacije == 0;
            rbVertikalna.Checked = pod.TipRubneIzolacije == 1;
            // The boxes show the string forms strDn and strDd rather than the float values.
            txtDn.Text = pod.strDn;
            txtDd.Text = pod.strDd;
            HandleControlsState();
        }

        private void HandleControlsState()
        {
            // Unchecking only disables the inputs; the typed values stay in the boxes.
            rbHorizontalna.Enabled = rbVertikalna.Enabled = txtDn.Enabled = txtDd.Enabled = chkRubnaIzolacija.Checked;
        }

        /// <summary>
        /// Writes the values to the loss; a thickness or width that is not a number is reported
        /// and nothing is written.
        /// </summary>
        public bool Prihvati()
        {
            PodNaTlu pod = SelectedPodNaTlu;
            if (pod == null)
                return false;
            float dn = 0f, dd = 0f;
            // Parsing uses the current culture's decimal separator. If dn fails, the ||
            // short-circuits and dd is never parsed.
            if (chkRubnaIzolacija.Checked && (!float.TryParse(txtDn.Text, out dn) || !float.TryParse(txtDd.Text, out dd)))
            {
                lblPoruka.Text = "Debljina i širina rubne izolacije moraju biti brojevi!";
                return false;
            }
            lblPoruka.Text = "";
            // When unchecked, only the flag is written; the earlier type, Dn and Dd stay on the
            // loss. For example, a stored Dn of 0.1 survives unchecking and accepting.
            pod.RubnaIzolacijaBool = chkRubnaIzolacija.Checked;
            if (chkRubnaIzolacija.Checked)
            {
                // If neither radio button is checked, the type is stored as 0, horizontal.
                pod.TipRubneIzolacije = rbVertikalna.Checked ? 1 : 0;
                pod.Dn = dn;
                pod.Dd = dd;
            }
            return true;
        }

        private void ucRubnaIzolacija_VisibleChanged(object sender, EventArgs e)
        {
            // Reloading on every show throws away values that were typed but not accepted.
            if (Visible)
                PopulateControls();
        }

        private void chkRubnaIzolacija_CheckedChanged(object sender, EventArgs e)
        {
            HandleControlsState();
        }

        private void btnPrihvati_Click(object sender, EventArgs e)
        {
            // The control closes only after a successful write; on failure the message stays
            // shown.
            if (Prihvati())
                btnZatvori_Click(sender, e);
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            // The form is closed only when it directly hosts this control; inside any other
            // container, nothing happens.
            if (this.Parent != null && this.Parent is Form)
                ((Form)this.Parent).Close();
        }

        private void InitializeComponent()
        {
            this.chkRubnaIzolacija = new CheckBox();
            this.rbHorizontalna = new RadioButton();
            this.rbVertikalna = new RadioButton();
            this.lblDn = new Label();
            this.txtDn = new TextBox();
            this.lblDd = new Label();
            this.txtDd = new TextBox();
            this.lblPoruka = new Label();
            this.btnPrihvati = new Button();
            this.btnZatvori = new Button();
            this.SuspendLayout();
            this.chkRubnaIzolacija.AutoSize = true;
            this.chkRubnaIzolacija.Location = new Point(12, 12);
            this.chkRubnaIzolacija.Name = "chkRubnaIzolacija";
            this.chkRubnaIzolacija.Text = "Rubna izolacija";
            this.chkRubnaIzolacija.CheckedChanged += new EventHandler(this.chkRubnaIzolacija_CheckedChanged);
            this.rbHorizontalna.AutoSize = true;
            this.rbHorizontalna.Location = new Point(12, 40);
            this.rbHorizontalna.Name = "rbHorizontalna";
            this.rbHorizontalna.Text = "Horizontalna rubna izolacija";
            this.rbVertikalna.AutoSize = true;
            this.rbVertikalna.Location = new Point(12, 64);
            this.rbVertikalna.Name = "rbVertikalna";
            this.rbVertikalna.Text = "Vertikalna rubna izolacija";
            this.lblDn.AutoSize = true;
            this.lblDn.Location = new Point(12, 96);
            this.lblDn.Name = "lblDn";
            this.lblDn.Text = "Debljina izolacije dn [m]";
            this.txtDn.Location = new Point(200, 93);
            this.txtDn.Name = "txtDn";
            this.txtDn.Size = new Size(80, 20);
            this.lblDd.AutoSize = true;
            this.lblDd.Location = new Point(12, 124);
            this.lblDd.Name = "lblDd";
            this.lblDd.Text = "Širina / dubina izolacije D [m]";
            this.txtDd.Location = new Point(200, 121);
            this.txtDd.Name = "txtDd";
            this.txtDd.Size = new Size(80, 20);
            this.lblPoruka.AutoSize = true;
            this.lblPoruka.ForeColor = Color.Red;
            this.lblPoruka.Location = new Point(12, 152);
            this.lblPoruka.Name = "lblPoruka";
            this.btnPrihvati.Location = new Point(124, 180);
            this.btnPrihvati.Name = "btnPrihvati";
            this.btnPrihvati.Size = new Size(75, 23);
            this.btnPrihvati.Text = "Prihvati";
            this.btnPrihvati.Click += new EventHandler(this.btnPrihvati_Click);
            this.btnZatvori.Location = new Point(205, 180);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new Size(75, 23);
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.Click += new EventHandler(this.btnZatvori_Click);
            this.Controls.Add(this.chkRubnaIzolacija);
            this.Controls.Add(this.rbHorizontalna);
            this.Controls.Add(this.rbVertikalna);
            this.Controls.Add(this.lblDn);
            this.Controls.Add(this.txtDn);
            this.Controls.Add(this.lblDd);
            this.Controls.Add(this.txtDd);
            this.Controls.Add(this.lblPoruka);
            this.Controls.Add(this.btnPrihvati);
            this.Controls.Add(this.btnZatvori);
            this.Name = "ucRubnaIzolacija";
            this.Size = new Size(300, 215);
            this.VisibleChanged += new EventHandler(this.ucRubnaIzolacija_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
