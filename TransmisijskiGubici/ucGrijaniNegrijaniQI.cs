/*
 * Shows two checked lists, one with the building parts and one with the openings of a
 * NegrijaniGubitak, and checks each item that the matching border collection already holds for
 * this control's border type. Clicking an item adds it to GranicniGradjevniDijeloviCollection or
 * GranicniOtvoriCollection, or removes it, with the same type, so the lists and the collections
 * stay in step. The type is fixed when the control is built: the public constructor passes
 * TIP_GRIJANI_NEGRIJANI and ucNegrijaniVanjskiQI passes TIP_NEGRIJANI_VANJSKI. Everything else is
 * shared.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Proracuni.GradjevniDijelovi;
using Proracuni.Otvori;
using Proracuni.TransmisijskiGubici;

namespace TransmisijskiGubici
{
    /// <summary>
    /// Picks the zone's building parts and openings that form the border between the heated and
    /// the unheated space of one unheated-space loss (Granice H-U).
    /// </summary>
    public class ucGrijaniNegrijaniQI : UserControl
    {
        private readonly NegrijaniGubitak _negrijaniGubitak;
        /// <summary>
        /// Border type passed to every Add and Remove call; it also chooses between
        /// IsGrijaniNegrijani and IsNegrijaniVanjski, and it never changes after construction.
        /// </summary>
        private readonly int _tip;
        /// <summary>
        /// Set and cleared in a try/finally in PopulateLists, so an exception while filling cannot
        /// leave the ItemCheck handlers silenced.
        /// </summary>
        private bool _punjenje;
        private Label lblGradjevniDijelovi;
        private CheckedListBox clbGradjevniDijelovi;
        private Label lblOtvori;
        private CheckedListBox clbOtvori;
        private Button btnZatvori;

        public ucGrijaniNegrijaniQI(NegrijaniGubitak negrijaniGubitak)
            : this(negrijaniGubitak, GranicniGradjevniDio.TIP_GRIJANI_NEGRIJANI)
        {
        }

        /// <summary>
        /// _tip must be set before PopulateLists, which reads it. InitializeComponent must also run
        /// first, because the lists and their ItemCheck handlers exist only after it.
        /// </summary>
        protected ucGrijaniNegrijaniQI(NegrijaniGubitak negrijaniGubitak, int tip)
        {
            _negrijaniGubitak = negrijaniGubitak;
            _tip = tip;
            InitializeComponent();
            PopulateLists();
        }

        public NegrijaniGubitak NegrijaniGubitak { get { return _negrijaniGubitak; } }

        private void PopulateLists()
        {
            // Adding a checked item raises ItemCheck; while the lists fill, nothing is changed.
            _punjenje = true;
            try { PopulateListsItems(); }
            finally { _punjenje = false; }
        }

        private void PopulateListsItems()
        {
            clbGradjevniDijelovi.Items.Clear();
            clbOtvori.Items.Clear();
            // With no loss the lists stay empty and the whole control is disabled, so the user
            // cannot check anything.
            if (_negrijaniGubitak == null)
            {
                Enabled = false;
                return;
            }
            foreach (GradjevniDio gd in _negrijaniGubitak.GradjevniDijelovi)
            {
                // Any type other than TIP_GRIJANI_NEGRIJANI is treated as the unheated-to-outside
                // border.
                bool granica = _tip == GranicniGradjevniDio.TIP_GRIJANI_NEGRIJANI
                    ? _negrijaniGubitak.GranicniGradjevniDijeloviCollection.IsGrijaniNegrijani(gd)
                    : _negrijaniGubitak.GranicniGradjevniDijeloviCollection.IsNegrijaniVanjski(gd);
                // The second argument sets the item's initial check state from the collection,
                // without reaching the collection.
                clbGradjevniDijelovi.Items.Add(new Stavka(gd, gd.Naziv), granica);
            }
            foreach (Otvor o in _negrijaniGubitak.Otvori)
            {
                bool granica = _tip == GranicniGradjevniDio.TIP_GRIJANI_NEGRIJANI
                    ? _negrijaniGubitak.GranicniOtvoriCollection.IsGrijaniNegrijani(o)
                    : _negrijaniGubitak.GranicniOtvoriCollection.IsNegrijaniVanjski(o);
                clbOtvori.Items.Add(new Stavka(o, o.NazivOtvora), granica);
            }
        }

        /// <summary>
        /// Adds the building part to the border, or takes it away (the collection deletes its row).
        /// </summary>
        public void PostaviGradjevniDio(GradjevniDio gd, bool granica)
        {
            if (granica)
                _negrijaniGubitak.GranicniGradjevniDijeloviCollection.AddGranicniGradjevniDio(gd, _tip);
            else
                _negrijaniGubitak.GranicniGradjevniDijeloviCollection.RemoveGranicniGradjevniDio(gd, _tip);
        }

        /// <summary>
        /// Adds the opening to the border, or takes it away (the collection deletes its row).
        /// </summary>
        public void PostaviOtvor(Otvor o, bool granica)
        {
            if (granica)
                _negrijaniGubitak.GranicniOtvoriCollection.AddGranicniOtvor(o, _tip);
            else
                _negrijaniGubitak.GranicniOtvoriCollection.RemoveGranicniOtvor(o, _tip);
        }

        private void clbGradjevniDijelovi_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_punjenje)
                return;
            // e.NewValue is used because ItemCheck is raised before the item's checked state
            // changes, so the list still holds the old value.
            Stavka s = clbGradjevniDijelovi.Items[e.Index] as Stavka;
            PostaviGradjevniDio(s.Objekt as GradjevniDio, e.NewValue == CheckState.Checked);
        }

        private void clbOtvori_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_punjenje)
                return;
            Stavka s = clbOtvori.Items[e.Index] as Stavka;
            PostaviOtvor(s.Objekt as Otvor, e.NewValue == CheckState.Checked);
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            // Closes the hosting form only when this control sits directly on a Form; inside any
            // other container the button does nothing.
            if (this.Parent != null && this.Parent is Form)
                ((Form)this.Parent).Close();
        }

        /// <summary>
        /// Keeps the model object together with the text the list shows; the list displays each
        /// item through ToString.
        /// </summary>
        private class Stavka
        {
            public readonly object Objekt;
            private readonly string _naziv;
            public Stavka(object objekt, string naziv) { Objekt = objekt; _naziv = naziv; }
            public override string ToString() { return _naziv; }
        }

        /// <summary>
        /// Both lists use CheckOnClick, so a single click toggles an item and goes straight through
        /// ItemCheck to the border collections.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGradjevniDijelovi = new Label();
            this.clbGradjevniDijelovi = new CheckedListBox();
            this.lblOtvori = new Label();
            this.clbOtvori = new CheckedListBox();
            this.btnZatvori = new Button();
            this.SuspendLayout();
            this.lblGradjevniDijelovi.AutoSize = true;
            this.lblGradjevniDijelovi.Location = new Point(12, 9);
            this.lblGradjevniDijelovi.Name = "lblGradjevniDijelovi";
            this.lblGradjevniDijelovi.Text = "Građevni dijelovi";
            this.clbGradjevniDijelovi.CheckOnClick = true;
            this.clbGradjevniDijelovi.Location = new Point(12, 27);
            this.clbGradjevniDijelovi.Name = "clbGradjevniDijelovi";
            this.clbGradjevniDijelovi.Size = new Size(360, 124);
            this.clbGradjevniDijelovi.ItemCheck += new ItemCheckEventHandler(this.clbGradjevniDijelovi_ItemCheck);
            this.lblOtvori.AutoSize = true;
            this.lblOtvori.Location = new Point(12, 160);
            this.lblOtvori.Name = "lblOtvori";
            this.lblOtvori.Text = "Otvori";
            this.clbOtvori.CheckOnClick = true;
            this.clbOtvori.Location = new Point(12, 178);
            this.clbOtvori.Name = "clbOtvori";
            this.clbOtvori.Size = new Size(360, 124);
            this.clbOtvori.ItemCheck += new ItemCheckEventHandler(this.clbOtvori_ItemCheck);
            this.btnZatvori.Location = new Point(297, 312);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new Size(75, 23);
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.Click += new EventHandler(this.btnZatvori_Click);
            this.Controls.Add(this.lblGradjevniDijelovi);
            this.Controls.Add(this.clbGradjevniDijelovi);
            this.Controls.Add(this.lblOtvori);
            this.Controls.Add(this.clbOtvori);
            this.Controls.Add(this.btnZatvori);
            this.Name = "ucGrijaniNegrijaniQI";
            this.Size = new Size(385, 345);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// The same choice for the border between the unheated space and the outside (Granice U-E).
    /// </summary>
    public class ucNegrijaniVanjskiQI : ucGrijaniNegrijaniQI
    {
        /// <summary>
        /// Only the border type differs; the lists, handlers and close button come from the base
        /// class.
        /// </summary>
        public ucNegrijaniVanjskiQI(NegrijaniGubitak negrijaniGubitak)
            : base(negrijaniGubitak, GranicniGradjevniDio.TIP_NEGRIJANI_VANJSKI)
        {
        }
    }
}
