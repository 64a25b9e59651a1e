/*
 * Binds a heating distribution subsystem to a panel of text boxes, reading and writing only the
 * subsystem's string properties. The four input boxes push their text on Leave and then show what
 * the subsystem kept, and the button runs AzurirajProracun. The six read-only boxes are refilled
 * by RefreshData. RefreshData runs when another subsystem is assigned, whenever the panel becomes
 * visible, and after each button click.
 */
using System;
using System.Windows.Forms;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda;

namespace TermotehnickiSustav
{
    /// <summary>
    /// Pipe length estimate of a heating distribution subsystem: the zone's length, width, storey
    /// height and number of storeys are written into the subsystem, which works out the lengths of
    /// its pipe sections (L_V, L_S, L_A, in outer and inner walls); the panel shows them.
    /// </summary>
    public class UcAproksimacijaDuljinaCjevovoda : UserControl
    {
        /// <summary>
        /// Null until assigned. While it is null, the inputs and the button are disabled and the
        /// handlers return without touching any data.
        /// </summary>
        private PodsustavRazvoda _grijanjePodsustavRazvoda;

        private TextBox txtL_L, txtL_W, txth_lev, txtN_lev;
        private TextBox txtL_V_vanjski, txtL_V_unutarnji, txtL_S_vanjski, txtL_S_unutarnji, txtL_A_vanjski, txtL_A_unutarnji;
        private Button btnIzracunaj;

        public UcAproksimacijaDuljinaCjevovoda()
        {
            InitializeComponent();
            this.VisibleChanged += UcAproksimacijaDuljinaCjevovoda_VisibleChanged;
        }

        public PodsustavRazvoda GrijanjePodsustavRazvoda
        {
            get { return _grijanjePodsustavRazvoda; }
            set
            {
                // Assigning the object already held does not refresh; call RefreshData directly to
                // reread it.
                if (_grijanjePodsustavRazvoda != value)
                {
                    _grijanjePodsustavRazvoda = value;
                    RefreshData();
                }
            }
        }

        public void RefreshData()
        {
            // Only the four inputs and the button are toggled. With no subsystem the method
            // returns before writing anything, so every box keeps the text it showed last.
            bool postoji = GrijanjePodsustavRazvoda != null;
            foreach (TextBox txt in new TextBox[] { txtL_L, txtL_W, txth_lev, txtN_lev })
                txt.Enabled = postoji;
            btnIzracunaj.Enabled = postoji;
            if (!postoji)
                return;

            txtL_L.Text = GrijanjePodsustavRazvoda.StrL_L;
            txtL_W.Text = GrijanjePodsustavRazvoda.StrL_W;
            txth_lev.Text = GrijanjePodsustavRazvoda.StrH_Lev;
            txtN_lev.Text = GrijanjePodsustavRazvoda.StrN_Lev;
            txtL_V_vanjski.Text = GrijanjePodsustavRazvoda.StrUkupno_L_V_vanjski;
            txtL_V_unutarnji.Text = GrijanjePodsustavRazvoda.StrUkupno_L_V_unutarnji;
            txtL_S_vanjski.Text = GrijanjePodsustavRazvoda.StrUkupno_L_S_vanjski;
            txtL_S_unutarnji.Text = GrijanjePodsustavRazvoda.StrUkupno_L_S_unutarnji;
            txtL_A_vanjski.Text = GrijanjePodsustavRazvoda.StrUkupno_L_A_vanjski;
            txtL_A_unutarnji.Text = GrijanjePodsustavRazvoda.StrUkupno_L_A_unutarnji;
        }

        private void UcAproksimacijaDuljinaCjevovoda_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
                RefreshData();
        }

        /// <summary>
        /// Hands the typed text to the subsystem; a value it refuses is replaced by the one it
        /// keeps.
        /// </summary>
        private void Unos_Leave(object sender, EventArgs e)
        {
            if (GrijanjePodsustavRazvoda == null)
                return;
            TextBox txt = sender as TextBox;
            // A sender that is none of the four inputs changes nothing.
            if (txt == txtL_L) { GrijanjePodsustavRazvoda.StrL_L = txt.Text; txt.Text = GrijanjePodsustavRazvoda.StrL_L; }
            else if (txt == txtL_W) { GrijanjePodsustavRazvoda.StrL_W = txt.Text; txt.Text = GrijanjePodsustavRazvoda.StrL_W; }
            else if (txt == txth_lev) { GrijanjePodsustavRazvoda.StrH_Lev = txt.Text; txt.Text = GrijanjePodsustavRazvoda.StrH_Lev; }
            else if (txt == txtN_lev) { GrijanjePodsustavRazvoda.StrN_Lev = txt.Text; txt.Text = GrijanjePodsustavRazvoda.StrN_Lev; }
        }

        private void btnIzracunaj_Click(object sender, EventArgs e)
        {
            // The calculation runs only when the subsystem has a SustavGrijanja. RefreshData
            // follows in every case, so the boxes show the subsystem's current strings.
            if (GrijanjePodsustavRazvoda != null && GrijanjePodsustavRazvoda.SustavGrijanja != null)
                GrijanjePodsustavRazvoda.AzurirajProracun();
            RefreshData();
        }

        /// <summary>
        /// Places a label and a box at absolute positions, with the label 3 pixels lower to line up
        /// with the text. Only input rows are editable and get the Leave handler.
        /// </summary>
        private TextBox DodajRedak(string naziv, int y, bool unos)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new System.Drawing.Point(3, y + 3);
            lbl.Text = naziv;
            TextBox txt = new TextBox();
            txt.Location = new System.Drawing.Point(180, y);
            txt.Size = new System.Drawing.Size(100, 20);
            txt.ReadOnly = !unos;
            if (unos)
                txt.Leave += new EventHandler(Unos_Leave);
            this.Controls.Add(lbl);
            this.Controls.Add(txt);
            return txt;
        }

        /// <summary>
        /// Rows sit 26 pixels apart; the larger gap after N_lev separates the inputs from the
        /// results.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            txtL_L = DodajRedak("L_L [m]", 10, true);
            txtL_W = DodajRedak("L_W [m]", 36, true);
            txth_lev = DodajRedak("h_lev [m]", 62, true);
            txtN_lev = DodajRedak("N_lev [-]", 88, true);
            txtL_V_vanjski = DodajRedak("L_V vanjski [m]", 130, false);
            txtL_V_unutarnji = DodajRedak("L_V unutarnji [m]", 156, false);
            txtL_S_vanjski = DodajRedak("L_S vanjski [m]", 182, false);
            txtL_S_unutarnji = DodajRedak("L_S unutarnji [m]", 208, false);
            txtL_A_vanjski = DodajRedak("L_A vanjski [m]", 234, false);
            txtL_A_unutarnji = DodajRedak("L_A unutarnji [m]", 260, false);
            btnIzracunaj = new Button();
            btnIzracunaj.Location = new System.Drawing.Point(180, 292);
            btnIzracunaj.Size = new System.Drawing.Size(100, 23);
            btnIzracunaj.Text = "Izračunaj";
            btnIzracunaj.Click += new EventHandler(btnIzracunaj_Click);
            this.Controls.Add(btnIzracunaj);
            this.Name = "UcAproksimacijaDuljinaCjevovoda";
            this.Size = new System.Drawing.Size(300, 330);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
