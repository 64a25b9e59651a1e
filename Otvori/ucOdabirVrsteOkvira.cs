/*
 * Two linked list boxes: choosing a frame material refills the frame kinds with that material's
 * kinds, and choosing a kind shows its Uf value and picture. Filling done in code detaches the
 * list handlers, so only user choices and the first-kind default raise TipOkviraChanged and
 * OkvirSlikaChanged. Neither event is raised while the application is closing. Setting
 * SelectedOtvor preselects the opening's current material and kind.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SharedUI;
using Basics;
using Proracuni.Otvori;

namespace Otvori
{
    /// <summary>
    /// Event data of ucOdabirVrsteOkvira: the frame material and the frame kind picked.
    /// </summary>
    public class UcOkvirSlikaEventArgs : EventArgs
    {
        public TipOkvira tipOkvira;
        /// <summary>
        /// Set only for OkvirSlikaChanged; in TipOkviraChanged it stays null, because that event is
        /// raised before the kinds are refilled.
        /// </summary>
        public VrstaOkvira vrstaOkvira;
    }

    /// <summary>
    /// Picks the frame material (TipOkvira) and the frame kind (VrstaOkvira, with its picture) of a
    /// calculated opening. The choice is handed on through TipOkviraChanged and OkvirSlikaChanged.
    /// </summary>
    public class ucOdabirVrsteOkvira : comUserControl
    {
        private ProracunOtvor _selectedOtvor = null;

        private Label lblNaslov;
        private Label lblMaterijal;
        private Label lblVrsta;
        private ListBox lbTipOkvira;
        private ListBox lbVrstaOkvira;
        private PictureBox picOkvir;
        private Label lblUf;
        private Button btnZatvori;

        public event EventHandler TipOkviraChanged;
        public event EventHandler OkvirSlikaChanged;

        public ucOdabirVrsteOkvira()
        {
            InitializeComponent();

            this.InfoMessage = "Omogućuje odabir materijala i vrste okvira otvora.";
        }

        /// <summary>
        /// The calculated opening whose frame is being picked.
        /// </summary>
        public ProracunOtvor SelectedOtvor
        {
            get { return _selectedOtvor; }
            set
            {
                _selectedOtvor = value;
                PopulateTipOkvira();
            }
        }

        private void PopulateTipOkvira()
        {
            // The handler is detached while the list is refilled and preselected, so restoring the
            // opening's own material reports no change back.
            lbTipOkvira.SelectedIndexChanged -= lbTipOkvira_SelectedIndexChanged;
            lbTipOkvira.Items.Clear();
            foreach (TipOkvira to in TipOkviraCollection.Instance)
            {
                lbTipOkvira.Items.Add(to);
            }
            lbTipOkvira.DisplayMember = "VrstaMaterijala";
            if (SelectedOtvor != null)
                lbTipOkvira.SelectedItem = SelectedOtvor.TipOkvira;
            lbTipOkvira.SelectedIndexChanged += lbTipOkvira_SelectedIndexChanged;

            PopulateVrstaOkvira();
        }

        private void PopulateVrstaOkvira()
        {
            lbVrstaOkvira.SelectedIndexChanged -= lbVrstaOkvira_SelectedIndexChanged;
            lbVrstaOkvira.Items.Clear();
            TipOkvira tipOkvira = lbTipOkvira.SelectedItem as TipOkvira;
            if (tipOkvira != null)
            {
                foreach (VrstaOkvira vo in VrstaOkviraCollection.Instance.GetListByTipOkvira(tipOkvira))
                {
                    lbVrstaOkvira.Items.Add(vo);
                }
            }
            lbVrstaOkvira.DisplayMember = "Naziv";
            // Contains keeps out a kind from another material; without a match nothing is
            // selected, and ShowOkvir blanks the picture and Uf.
            if (SelectedOtvor != null && lbVrstaOkvira.Items.Contains(SelectedOtvor.VrstaOkvira))
                lbVrstaOkvira.SelectedItem = SelectedOtvor.VrstaOkvira;
            lbVrstaOkvira.SelectedIndexChanged += lbVrstaOkvira_SelectedIndexChanged;

            ShowOkvir(lbVrstaOkvira.SelectedItem as VrstaOkvira);
        }

        /// <summary>
        /// Shows the frame kind's Uf and its picture, Resources\Pics\ + Slika beside the exe.
        /// </summary>
        private void ShowOkvir(VrstaOkvira vrstaOkvira)
        {
            picOkvir.Image = null;
            lblUf.Text = "";
            if (vrstaOkvira == null)
                return;

            // Example: an Uf of 1.3 is shown as Uf = 1.30 W/m²K, with the current culture's
            // decimal separator.
            lblUf.Text = String.Format("Uf = {0:0.00} W/m²K", vrstaOkvira.Uf);
            string path = Path.Combine(Application.StartupPath, "Resources\\Pics\\" + vrstaOkvira.Slika);
            // The path is built even for an empty Slika, so both the empty check and File.Exists
            // guard the load; a missing file leaves the picture box blank.
            if (vrstaOkvira.Slika != "" && File.Exists(path))
                picOkvir.Image = Image.FromFile(path);
        }

        private void lbTipOkvira_SelectedIndexChanged(object sender, EventArgs e)
        {
            UcOkvirSlikaEventArgs eOkvir = new UcOkvirSlikaEventArgs();
            eOkvir.tipOkvira = lbTipOkvira.SelectedItem as TipOkvira;
            // Listeners see the new material while the kind list still holds the old material's
            // kinds.
            OnTipOkviraChanged(eOkvir);

            // If the opening's kind belongs to the new material, it is kept and no event is
            // raised; otherwise nothing is selected, and index 0 is then set with the handler
            // attached, which raises OkvirSlikaChanged for material B's first kind.
            PopulateVrstaOkvira();
            // The opening takes the first frame kind of the new material.
            if (lbVrstaOkvira.SelectedItem == null && lbVrstaOkvira.Items.Count > 0)
                lbVrstaOkvira.SelectedIndex = 0;
        }

        private void lbVrstaOkvira_SelectedIndexChanged(object sender, EventArgs e)
        {
            UcOkvirSlikaEventArgs eOkvir = new UcOkvirSlikaEventArgs();
            eOkvir.tipOkvira = lbTipOkvira.SelectedItem as TipOkvira;
            eOkvir.vrstaOkvira = lbVrstaOkvira.SelectedItem as VrstaOkvira;
            // Picture and Uf are updated before listeners hear of the change.
            ShowOkvir(eOkvir.vrstaOkvira);
            OnOkvirSlikaChanged(eOkvir);
        }

        private void OnTipOkviraChanged(UcOkvirSlikaEventArgs e)
        {
            // Listeners are not notified while the application is closing.
            if (TipOkviraChanged != null
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.CLOSING_APPLICATION)
                TipOkviraChanged(this, e);
        }

        private void OnOkvirSlikaChanged(UcOkvirSlikaEventArgs e)
        {
            if (OkvirSlikaChanged != null
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.CLOSING_APPLICATION)
                OkvirSlikaChanged(this, e);
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            // panel container is Form
            if (Parent != null
                && Parent is Form)
                (Parent as Form).Close();
        }

        private void InitializeComponent()
        {
            this.lblNaslov = new System.Windows.Forms.Label();
            this.lblMaterijal = new System.Windows.Forms.Label();
            this.lblVrsta = new System.Windows.Forms.Label();
            this.lbTipOkvira = new System.Windows.Forms.ListBox();
            this.lbVrstaOkvira = new System.Windows.Forms.ListBox();
            this.picOkvir = new System.Windows.Forms.PictureBox();
            this.lblUf = new System.Windows.Forms.Label();
            this.btnZatvori = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picOkvir)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNaslov
            // 
            this.lblNaslov.AutoSize = true;
            this.lblNaslov.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNaslov.Location = new System.Drawing.Point(3, 10);
            this.lblNaslov.Name = "lblNaslov";
            this.lblNaslov.Text = "Odabir vrste okvira:";
            // 
            // lblMaterijal
            // 
            this.lblMaterijal.AutoSize = true;
            this.lblMaterijal.Location = new System.Drawing.Point(6, 35);
            this.lblMaterijal.Name = "lblMaterijal";
            this.lblMaterijal.Text = "Materijal okvira";
            // 
            // lblVrsta
            // 
            this.lblVrsta.AutoSize = true;
            this.lblVrsta.Location = new System.Drawing.Point(166, 35);
            this.lblVrsta.Name = "lblVrsta";
            this.lblVrsta.Text = "Vrsta okvira";
            // 
            // lbTipOkvira
            // 
            this.lbTipOkvira.Location = new System.Drawing.Point(6, 52);
            this.lbTipOkvira.Name = "lbTipOkvira";
            this.lbTipOkvira.Size = new System.Drawing.Size(150, 160);
            this.lbTipOkvira.TabIndex = 0;
            // 
            // lbVrstaOkvira
            // 
            this.lbVrstaOkvira.Location = new System.Drawing.Point(166, 52);
            this.lbVrstaOkvira.Name = "lbVrstaOkvira";
            this.lbVrstaOkvira.Size = new System.Drawing.Size(200, 160);
            this.lbVrstaOkvira.TabIndex = 1;
            // 
            // picOkvir
            // 
            this.picOkvir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picOkvir.Location = new System.Drawing.Point(376, 52);
            this.picOkvir.Name = "picOkvir";
            this.picOkvir.Size = new System.Drawing.Size(140, 140);
            this.picOkvir.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // lblUf
            // 
            this.lblUf.AutoSize = true;
            this.lblUf.Location = new System.Drawing.Point(376, 199);
            this.lblUf.Name = "lblUf";
            // 
            // btnZatvori
            // 
            this.btnZatvori.Location = new System.Drawing.Point(441, 222);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(75, 23);
            this.btnZatvori.TabIndex = 2;
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // ucOdabirVrsteOkvira
            // 
            this.Controls.Add(this.lblNaslov);
            this.Controls.Add(this.lblMaterijal);
            this.Controls.Add(this.lblVrsta);
            this.Controls.Add(this.lbTipOkvira);
            this.Controls.Add(this.lbVrstaOkvira);
            this.Controls.Add(this.picOkvir);
            this.Controls.Add(this.lblUf);
            this.Controls.Add(this.btnZatvori);
            this.Name = "ucOdabirVrsteOkvira";
            this.Size = new System.Drawing.Size(524, 252);
            ((System.ComponentModel.ISupportInitialize)(this.picOkvir)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
