/*
 * Shows the type of one ground loss as three radio buttons and changes it on request. Setting
 * SelectedGubitakTlo enables the control and checks the button that matches the loss's Tip. When
 * Prihvati is clicked, the checked button is read as a type and passed to PromijeniTip, and then
 * the hosting form is closed. PromijeniTip builds a loss of the new class, copies the shared data
 * onto it, removes the old loss from GubitakTloGenericCollection, and makes the new loss the
 * selection both here and on the main ground-loss form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Proracuni.PrijenosToplinePrekoTla;

namespace PrijenosToplinePrekoTla
{
    /// <summary>
    /// Type of the selected ground loss: slab on ground, suspended floor or basement. Each type is
    /// its own class, so a change replaces the loss with a new one of the chosen type that keeps
    /// the zone, floor, wall, soil and geometry.
    /// </summary>
    public class ucTipGubitka : UserControl
    {
        /// <summary>
        /// Backing field for SelectedGubitakTlo; while it is null the whole control is disabled.
        /// </summary>
        private GubitakTloGeneric _selectedGubitakTlo;
        private RadioButton rbPodNaTlu;
        private RadioButton rbUzdignutiPod;
        private RadioButton rbPodrum;
        private Button btnPrihvati;
        private Button btnZatvori;

        public ucTipGubitka()
        {
            InitializeComponent();
        }

        public GubitakTloGeneric SelectedGubitakTlo
        {
            get { return _selectedGubitakTlo; }
            set
            {
                _selectedGubitakTlo = value;
                PopulateControls();
            }
        }

        private void PopulateControls()
        {
            // With no loss the method returns right after disabling, so the radio buttons keep
            // whatever state they had before.
            this.Enabled = SelectedGubitakTlo != null;
            if (SelectedGubitakTlo == null)
                return;
            rbPodNaTlu.Checked = SelectedGubitakTlo.Tip == GubitakTloGeneric.TipGubitka.Slab;
            rbUzdignutiPod.Checked = SelectedGubitakTlo.Tip == GubitakTloGeneric.TipGubitka.Suspended;
            rbPodrum.Checked = SelectedGubitakTlo.Tip == GubitakTloGeneric.TipGubitka.Crawl;
        }

        /// <summary>
        /// Maps the checked radio button back to a type; when neither of the other two buttons is
        /// checked, the result is Slab.
        /// </summary>
        private int OdabraniTip
        {
            get
            {
                if (rbUzdignutiPod.Checked)
                    return GubitakTloGeneric.TipGubitka.Suspended;
                if (rbPodrum.Checked)
                    return GubitakTloGeneric.TipGubitka.Crawl;
                return GubitakTloGeneric.TipGubitka.Slab;
            }
        }

        /// <summary>
        /// Replaces the selected loss when another type is chosen and returns the new one (the
        /// same loss when the type is unchanged).
        /// </summary>
        public GubitakTloGeneric PromijeniTip(int tip)
        {
            GubitakTloGeneric stari = SelectedGubitakTlo;
            // With no loss, or with the type already set, nothing is created or removed, so
            // accepting an unchanged type leaves the collection as it was.
            if (stari == null || stari.Tip == tip)
                return stari;

            // Each constructor stores the new loss and adds it to GubitakTloGenericCollection.
            GubitakTloGeneric novi;
            if (tip == GubitakTloGeneric.TipGubitka.Suspended)
                novi = new UzdignutiPod();
            else if (tip == GubitakTloGeneric.TipGubitka.Crawl)
                novi = new Podrum();
            else
                novi = new PodNaTlu();

            // The copy is made while the old loss is still in the collection, before it is removed
            // below.
            novi.Zona = stari.Zona;
            novi.VrstaTla = stari.VrstaTla;
            novi.Pod = stari.Pod;
            novi.Zid = stari.Zid;
            novi.A = stari.A;
            novi.P = stari.P;

            // Removing from the collection also deletes the stored old loss.
            GubitakTloGenericCollection.Instance.Remove(stari);

            // Going through the setter makes the radio buttons show the new loss's Tip, and the
            // main form gets the same object, so both views point at the new loss.
            SelectedGubitakTlo = novi;
            uiPrijenosToplinePrekoTla.Instance.FrmPrijenosToplinePrekoTla.SelectedGubitakTlo = novi;
            return novi;
        }

        private void btnPrihvati_Click(object sender, EventArgs e)
        {
            PromijeniTip(OdabraniTip);
            btnZatvori_Click(sender, e);
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            // The form is closed only when this control sits directly on a Form; hosted anywhere
            // else, the button does nothing.
            if (this.Parent != null && this.Parent is Form)
                ((Form)this.Parent).Close();
        }

        private void InitializeComponent()
        {
            this.rbPodNaTlu = new RadioButton();
            this.rbUzdignutiPod = new RadioButton();
            this.rbPodrum = new RadioButton();
            this.btnPrihvati = new Button();
            this.btnZatvori = new Button();
            this.SuspendLayout();
            this.rbPodNaTlu.AutoSize = true;
            this.rbPodNaTlu.Location = new Point(12, 12);
            this.rbPodNaTlu.Name = "rbPodNaTlu";
            this.rbPodNaTlu.Text = "Podovi na tlu";
            this.rbUzdignutiPod.AutoSize = true;
            this.rbUzdignutiPod.Location = new Point(12, 36);
            this.rbUzdignutiPod.Name = "rbUzdignutiPod";
            this.rbUzdignutiPod.Text = "Uzdignuti podovi";
            this.rbPodrum.AutoSize = true;
            this.rbPodrum.Location = new Point(12, 60);
            this.rbPodrum.Name = "rbPodrum";
            this.rbPodrum.Text = "Grijani i negrijani podrumi";
            this.btnPrihvati.Location = new Point(104, 92);
            this.btnPrihvati.Name = "btnPrihvati";
            this.btnPrihvati.Size = new Size(75, 23);
            this.btnPrihvati.Text = "Prihvati";
            this.btnPrihvati.Click += new EventHandler(this.btnPrihvati_Click);
            this.btnZatvori.Location = new Point(185, 92);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new Size(75, 23);
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.Click += new EventHandler(this.btnZatvori_Click);
            this.Controls.Add(this.rbPodNaTlu);
            this.Controls.Add(this.rbUzdignutiPod);
            this.Controls.Add(this.rbPodrum);
            this.Controls.Add(this.btnPrihvati);
            this.Controls.Add(this.btnZatvori);
            this.Name = "ucTipGubitka";
            this.Size = new Size(280, 125);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
