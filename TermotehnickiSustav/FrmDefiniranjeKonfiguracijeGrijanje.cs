/*
 * Lists heating configurations in a read-only grid and shows the current row's configuration in a
 * property grid. Definiraj hands that configuration, or a copy of it, to
 * SustavGrijanjaCollection.AddSustavGrijanja for the active thermotechnical system. Each grid row
 * carries its configuration object in Tag, and the current row is read back from there. The
 * protected constructor and the virtual DefinirajSustav let a derived dialog supply its own title,
 * its own list through PopuniKonfiguracije and its own build step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Basics;
using Proracuni.TermotehnickiSustav;

namespace TermotehnickiSustav
{
    /// <summary>
    /// Dialog that defines the heating system of the active thermotechnical system from one of the
    /// heating configurations, with all its sub-systems and generators. A configuration whose
    /// number of boilers is entered is first copied into a user-defined one (which never writes to
    /// the catalogue) that carries the entered number.
    /// </summary>
    public class FrmDefiniranjeKonfiguracijeGrijanje : Form
    {
        protected object ui;
        protected DataGridView dgvKonfiguracije;
        protected PropertyGrid pgKonfiguracija;
        protected Button btnDefiniraj;
        protected Button btnZatvori;
        /// <summary>
        /// Holds the list last passed to PopuniKonfiguracije; that list is kept by reference and
        /// replaces the previous one.
        /// </summary>
        private List<KonfiguracijaSustava> _konfiguracije = new List<KonfiguracijaSustava>();

        public FrmDefiniranjeKonfiguracijeGrijanje(uiSustavGrijanja ui)
        {
            this.ui = ui;
            InitializeComponent("Definiranje konfiguracije sustava grijanja");
            PopuniKonfiguracije(KonfiguracijaSustavaCollection.Instance.GetKonfiguracijeSustavaGrijanja());
        }

        /// <summary>
        /// Fills no rows, so a derived dialog must call PopuniKonfiguracije itself; until then
        /// SelectedKonfiguracijaSustava is null and DefinirajSustav returns false with no message.
        /// </summary>
        protected FrmDefiniranjeKonfiguracijeGrijanje(object ui, string naslov)
        {
            this.ui = ui;
            InitializeComponent(naslov);
        }

        /// <summary>
        /// Null when the grid has no current row, for example when the list is empty.
        /// </summary>
        public KonfiguracijaSustava SelectedKonfiguracijaSustava
        {
            get
            {
                if (dgvKonfiguracije.CurrentRow == null)
                    return null;
                return dgvKonfiguracije.CurrentRow.Tag as KonfiguracijaSustava;
            }
        }

        protected void PopuniKonfiguracije(List<KonfiguracijaSustava> konfiguracije)
        {
            _konfiguracije = konfiguracije;
            dgvKonfiguracije.Rows.Clear();
            foreach (KonfiguracijaSustava k in konfiguracije)
            {
                dgvKonfiguracije.Rows.Add(k.Id.ToString(), k.Naziv, k.Opis);
                // The new row is always the last one, and its Tag is how
                // SelectedKonfiguracijaSustava gets the object back.
                dgvKonfiguracije.Rows[dgvKonfiguracije.Rows.Count - 1].Tag = k;
            }
            // Called after refilling so the property grid and the button match the row now
            // current; with an empty list this clears the grid and disables Definiraj.
            PrikaziOdabranu();
        }

        protected void PrikaziOdabranu()
        {
            KonfiguracijaSustava k = SelectedKonfiguracijaSustava;
            // The configuration's properties are readied before it is handed to the property grid.
            if (k != null)
                k.HandlePropertiesVisibility();
            pgKonfiguracija.SelectedObject = k;
            btnDefiniraj.Enabled = k != null;
        }

        /// <summary>
        /// A user-defined copy of a catalogue configuration; where the configuration asks for the
        /// number of boilers to be entered, the entered number is the one taken.
        /// </summary>
        public static KonfiguracijaSustava KopirajKonfiguraciju(KonfiguracijaSustava izvor)
        {
            // Only Naziv and the sub-system and generator counts and flags are copied; Id and Opis
            // are not.
            KonfiguracijaSustava k = new KonfiguracijaSustava(true);
            k.Naziv = izvor.Naziv;
            k.ChkSustavGrijanja = izvor.ChkSustavGrijanja;
            k.ChkSustavPTV = izvor.ChkSustavPTV;
            k.ChkSustavHladenja = izvor.ChkSustavHladenja;
            k.BrojPodsustavaPredaje = izvor.BrojPodsustavaPredaje;
            k.BrojPodsustavaRazvoda = izvor.BrojPodsustavaRazvoda;
            k.BrojPodsustavaGViKa = izvor.BrojPodsustavaGViKa;
            k.BrojPodsustavaSpremnika = izvor.BrojPodsustavaSpremnika;
            k.BrojPodsustavaProizvodnje = izvor.BrojPodsustavaProizvodnje;
            // For example, with UnosKotlova 1, BrojKotlovaUnos 3 and BrojKotlova 1, the copy gets
            // 3 boilers; with any other UnosKotlova it keeps 1.
            k.BrojKotlova = izvor.UnosKotlova == 1 ? izvor.BrojKotlovaUnos : izvor.BrojKotlova;
            k.BrojDizalicaTopline = izvor.BrojDizalicaTopline;
            k.BrojSolarnihSustava = izvor.BrojSolarnihSustava;
            k.ChkSolarniDodatniGenerator = izvor.ChkSolarniDodatniGenerator;
            k.BrojPodsustavaRazvodaPTV = izvor.BrojPodsustavaRazvodaPTV;
            k.BrojPodsustavaSpremnikaPTV = izvor.BrojPodsustavaSpremnikaPTV;
            k.BrojPodsustavaProizvodnjePTV = izvor.BrojPodsustavaProizvodnjePTV;
            k.BrojProtocnihElektricnihZagrijaca = izvor.BrojProtocnihElektricnihZagrijaca;
            k.BrojPlinskihSpremnika = izvor.BrojPlinskihSpremnika;
            k.BrojElektricnihSpremnika = izvor.BrojElektricnihSpremnika;
            k.BrojPodsustavaProizvodnjeHladenja = izvor.BrojPodsustavaProizvodnjeHladenja;
            k.BrojDaljinskihGrijanja = izvor.BrojDaljinskihGrijanja;
            k.BrojKogeneracija = izvor.BrojKogeneracija;
            return k;
        }

        /// <summary>
        /// Builds the system from the chosen configuration; true when it was built, else greska
        /// tells why (null when nothing was chosen).
        /// </summary>
        public virtual bool DefinirajSustav(out string greska)
        {
            // This method never sets greska, so a missing active system or selection closes
            // nothing and shows no warning; an override may set it.
            greska = null;
            Proracuni.TermotehnickiSustav.TermotehnickiSustav termotehnickiSustav = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            KonfiguracijaSustava odabrana = SelectedKonfiguracijaSustava;
            if (termotehnickiSustav == null || odabrana == null)
                return false;
            // When UnosKotlova is not 1, the selected configuration object itself is passed on,
            // not a copy.
            SustavGrijanjaCollection.Instance.AddSustavGrijanja(odabrana.UnosKotlova == 1 ? KopirajKonfiguraciju(odabrana) : odabrana, termotehnickiSustav);
            return true;
        }

        private void btnDefiniraj_Click(object sender, EventArgs e)
        {
            string greska;
            // The dialog closes only on success; a failure shows a warning only when greska
            // carries a message.
            if (DefinirajSustav(out greska))
                Close();
            else if (greska != null)
                MessageBox.Show(greska, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgvKonfiguracije_SelectionChanged(object sender, EventArgs e)
        {
            PrikaziOdabranu();
        }

        /// <summary>
        /// The grid is read-only with single, full-row selection, so CurrentRow is exactly the one
        /// chosen configuration.
        /// </summary>
        private void InitializeComponent(string naslov)
        {
            this.dgvKonfiguracije = new DataGridView();
            this.pgKonfiguracija = new PropertyGrid();
            this.btnDefiniraj = new Button();
            this.btnZatvori = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKonfiguracije)).BeginInit();
            this.SuspendLayout();
            this.dgvKonfiguracije.Location = new System.Drawing.Point(12, 12);
            this.dgvKonfiguracije.Size = new System.Drawing.Size(420, 360);
            this.dgvKonfiguracije.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.dgvKonfiguracije.AllowUserToAddRows = false;
            this.dgvKonfiguracije.AllowUserToDeleteRows = false;
            this.dgvKonfiguracije.ReadOnly = true;
            this.dgvKonfiguracije.MultiSelect = false;
            this.dgvKonfiguracije.RowHeadersVisible = false;
            this.dgvKonfiguracije.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvKonfiguracije.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvKonfiguracije.Columns.Add("Id", "#");
            this.dgvKonfiguracije.Columns.Add("Naziv", "Naziv");
            this.dgvKonfiguracije.Columns.Add("Opis", "Opis");
            this.dgvKonfiguracije.Name = "dgvKonfiguracije";
            this.dgvKonfiguracije.SelectionChanged += new EventHandler(this.dgvKonfiguracije_SelectionChanged);
            this.pgKonfiguracija.Location = new System.Drawing.Point(440, 12);
            this.pgKonfiguracija.Size = new System.Drawing.Size(300, 360);
            this.pgKonfiguracija.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pgKonfiguracija.ToolbarVisible = false;
            this.pgKonfiguracija.Name = "pgKonfiguracija";
            this.btnDefiniraj.Location = new System.Drawing.Point(558, 380);
            this.btnDefiniraj.Size = new System.Drawing.Size(90, 23);
            this.btnDefiniraj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDefiniraj.Text = "Definiraj";
            this.btnDefiniraj.Name = "btnDefiniraj";
            this.btnDefiniraj.Click += new EventHandler(this.btnDefiniraj_Click);
            this.btnZatvori.Location = new System.Drawing.Point(652, 380);
            this.btnZatvori.Size = new System.Drawing.Size(90, 23);
            this.btnZatvori.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Click += new EventHandler(this.btnZatvori_Click);
            this.ClientSize = new System.Drawing.Size(754, 412);
            this.Controls.Add(this.dgvKonfiguracije);
            this.Controls.Add(this.pgKonfiguracija);
            this.Controls.Add(this.btnDefiniraj);
            this.Controls.Add(this.btnZatvori);
            this.Text = naslov;
            ((System.ComponentModel.ISupportInitialize)(this.dgvKonfiguracije)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
