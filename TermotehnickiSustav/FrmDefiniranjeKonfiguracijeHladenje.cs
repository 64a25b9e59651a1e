/*
 * Edits a single cooling configuration in a property grid and, on Definiraj, passes it to
 * SustavHladenjaCollection.AddSustavHladenja for the active thermotechnical system. A
 * configuration with no production sub-system is refused with a warning.
 */
using System;
using System.Windows.Forms;

using Basics;
using Proracuni.TermotehnickiSustav;

namespace TermotehnickiSustav
{
    /// <summary>
    /// Dialog that defines the cooling system of the active thermotechnical system: the numbers of
    /// its sub-systems and chillers are entered in the grid and the system is built from them.
    /// </summary>
    public class FrmDefiniranjeKonfiguracijeHladenje : Form
    {
        private object ui;
        private PropertyGrid pgKonfiguracija;
        private Button btnDefiniraj;
        private Button btnZatvori;
        /// <summary>
        /// Created once per dialog; every click of Definiraj passes this same object on.
        /// </summary>
        private KonfiguracijaSustavaHladenja _konfiguracija;

        public FrmDefiniranjeKonfiguracijeHladenje(uiSustavHladjenja ui)
        {
            this.ui = ui;
            _konfiguracija = new KonfiguracijaSustavaHladenja();
            // Starting each count at 1 means the untouched defaults already pass the production
            // check in DefinirajSustav.
            _konfiguracija.BrojPodsustavaPredajeHladenja = 1;
            _konfiguracija.BrojPodsustavaRazvodaHladenja = 1;
            _konfiguracija.BrojPodsustavaProizvodnjeHladenja = 1;
            _konfiguracija.BrojElektricnihRashladnihUredaja = 1;
            InitializeComponent();
            pgKonfiguracija.SelectedObject = _konfiguracija;
        }

        public KonfiguracijaSustavaHladenja Konfiguracija
        {
            get { return _konfiguracija; }
        }

        /// <summary>
        /// Builds the cooling system; a system with no production sub-system is refused, and greska
        /// tells why.
        /// </summary>
        public bool DefinirajSustav(out string greska)
        {
            greska = null;
            Proracuni.TermotehnickiSustav.TermotehnickiSustav termotehnickiSustav = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            // Without an active system this returns false with greska still null, so the click
            // shows nothing and the dialog stays open.
            if (termotehnickiSustav == null)
                return false;
            // Only the production count is checked here; zero or a negative number is refused,
            // while the other counts go through unchecked.
            if (_konfiguracija.BrojPodsustavaProizvodnjeHladenja <= 0)
            {
                greska = "Sustav hlađenja mora imati podsustav proizvodnje.";
                return false;
            }
            SustavHladenjaCollection.Instance.AddSustavHladenja(_konfiguracija, termotehnickiSustav);
            return true;
        }

        private void btnDefiniraj_Click(object sender, EventArgs e)
        {
            string greska;
            if (DefinirajSustav(out greska))
                Close();
            else if (greska != null)
                MessageBox.Show(greska, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.pgKonfiguracija = new PropertyGrid();
            this.btnDefiniraj = new Button();
            this.btnZatvori = new Button();
            this.SuspendLayout();
            this.pgKonfiguracija.Location = new System.Drawing.Point(12, 12);
            this.pgKonfiguracija.Size = new System.Drawing.Size(400, 330);
            this.pgKonfiguracija.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pgKonfiguracija.ToolbarVisible = false;
            this.btnDefiniraj.Location = new System.Drawing.Point(226, 350);
            this.btnDefiniraj.Size = new System.Drawing.Size(90, 23);
            this.btnDefiniraj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDefiniraj.Text = "Definiraj";
            this.btnDefiniraj.Click += new EventHandler(this.btnDefiniraj_Click);
            this.btnZatvori.Location = new System.Drawing.Point(322, 350);
            this.btnZatvori.Size = new System.Drawing.Size(90, 23);
            this.btnZatvori.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.Click += new EventHandler(this.btnZatvori_Click);
            this.ClientSize = new System.Drawing.Size(424, 382);
            this.Controls.Add(this.pgKonfiguracija);
            this.Controls.Add(this.btnDefiniraj);
            this.Controls.Add(this.btnZatvori);
            this.Text = "Definiranje konfiguracije sustava hlađenja";
            this.ResumeLayout(false);
        }
    }
}
