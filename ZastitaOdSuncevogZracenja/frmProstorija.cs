/*
 * Binds two grids: the rooms of the active zone through prostorijaCollectionBindingSource, and the
 * openings of the selected room through prostorijaOtvorCollectionBindingSource. SelectedProstorija
 * is the hub. Setting it moves its event subscriptions from the old room to the new one, rebinds
 * the openings grid, clears the selected opening and raises the static SelectedProstorijaChanged,
 * whose handler puts the room in the property grid. While the form is visible, zone changes, added
 * or removed rooms and a change of the critical room reload the room list through
 * RefreshProstorije. That method reselects the current row and repaints the image column.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Basics;
using BasicLibrary;
using Proracuni.Zone;
using Proracuni.ZastitaOdSuncevogZracenja;

namespace ZastitaOdSuncevogZracenja
{
    /// <summary>
    /// The rooms of the active zone with the summer protection result, and the openings of the
    /// selected room. Rooms and openings are added and removed through UcZastitaOdSuncevogZracenjaMenu.
    /// </summary>
    public class frmProstorija : CommonFormElements
    {
        #region Members
        /// <summary>
        /// Backing fields of SelectedProstorija and SelectedProstorijaOtvor; assign them only
        /// through the properties, which keep subscriptions, the openings grid and the property
        /// grid in step.
        /// </summary>
        Prostorija _selectedProstorija;
        ProstorijaOtvor _selectedProstorijaOtvor;
        #endregion Members

        #region Constructors

        public frmProstorija(uiZastitaOdSuncevogZracenja uiZastitaOdSuncevogZracenja)
        {
            formSetUp(uiZastitaOdSuncevogZracenja);
        }

        public frmProstorija(uiZastitaOdSuncevogZracenja uiZastitaOdSuncevogZracenja, int formIndex, int formCount)
        {
            // formIndex and formCount are set before formSetUp so that the Load it raises already
            // sees them.
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiZastitaOdSuncevogZracenja);
        }

        /// <summary>
        /// Shared by both constructors. The grids and binding sources exist only after
        /// InitializeComponent, so it must come before ClearSelection and OnLoad.
        /// </summary>
        private void formSetUp(uiZastitaOdSuncevogZracenja uiZastitaOdSuncevogZracenja)
        {
            ui = uiZastitaOdSuncevogZracenja;
            ChildForm = this;
            LogicForm = null;
            InitializeComponent();
            dgvProstorije.ClearSelection();
            // Raising Load by hand binds the grid to the active zone's rooms during construction.
            this.OnLoad(null);
            InfoMessage = "Forma za rad s prostorijama i zaštitom od sunčevog zračenja";
        }

        protected override void SubscribeEvents()
        {
            // The base handlers are added first. UnSubscribeEvents removes the same set, and
            // removing through a new delegate works because delegates for the same method and
            // target compare equal. SelectedProstorijaChanged and SelectedProstorijaOtvorChange
            // are static, so every subscribed instance handles a change raised by any instance.
            base.SubscribeEvents();
            SelectedProstorijaChanged += new EventHandler(frmProstorija_SelectedProstorijaChanged);
            SelectedProstorijaOtvorChange += new EventHandler(frmProstorija_SelectedProstorijaOtvorChange);
            SharedEvents.ActiveZonaChanged += new SharedDelegates.ActiveZonaChangedHandler(Events_ActiveZonaChanged);
            ProstorijaCollection.Instance.ObjectAdded += new EventHandler(ProstorijaCollection_Changed);
            ProstorijaCollection.Instance.ObjectRemoved += new EventHandler(ProstorijaCollection_Changed);
            ProstorijaCollection.Instance.KriticnaProstorijaChanged += new EventHandler(ProstorijaCollection_Changed);
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            SelectedProstorijaChanged -= new EventHandler(frmProstorija_SelectedProstorijaChanged);
            SelectedProstorijaOtvorChange -= new EventHandler(frmProstorija_SelectedProstorijaOtvorChange);
            SharedEvents.ActiveZonaChanged -= new SharedDelegates.ActiveZonaChangedHandler(Events_ActiveZonaChanged);
            ProstorijaCollection.Instance.ObjectAdded -= new EventHandler(ProstorijaCollection_Changed);
            ProstorijaCollection.Instance.ObjectRemoved -= new EventHandler(ProstorijaCollection_Changed);
            ProstorijaCollection.Instance.KriticnaProstorijaChanged -= new EventHandler(ProstorijaCollection_Changed);
        }

        #endregion Constructors

        #region Properties

        public BindingSource ProstorijaCollectionBindingSource
        {
            get { return prostorijaCollectionBindingSource; }
        }

        public BindingSource ProstorijaOtvorCollectionBindingSource
        {
            get { return prostorijaOtvorCollectionBindingSource; }
        }

        public Prostorija SelectedProstorija
        {
            get { return _selectedProstorija; }
            set
            {
                // When the value equals the current room, nothing is resubscribed, rebound or
                // raised.
                if (_selectedProstorija != value)
                {
                    // The old room's handlers are removed before the field changes, so a
                    // deselected room no longer triggers SelectedProstorija_Changed.
                    if (_selectedProstorija != null)
                    {
                        _selectedProstorija.IzracunatiGtotFChanged -= new EventHandler(SelectedProstorija_Changed);
                        _selectedProstorija.ErrorsListChanged -= new EventHandler(SelectedProstorija_Changed);
                        _selectedProstorija.ProstorijaOtvoriCol.CollectionChanged -= new EventHandler(SelectedProstorija_Changed);
                    }

                    _selectedProstorija = value;

                    if (_selectedProstorija != null)
                    {
                        _selectedProstorija.IzracunatiGtotFChanged += new EventHandler(SelectedProstorija_Changed);
                        _selectedProstorija.ErrorsListChanged += new EventHandler(SelectedProstorija_Changed);
                        // The openings grid is rebound when an opening is added or removed.
                        _selectedProstorija.ProstorijaOtvoriCol.CollectionChanged += new EventHandler(SelectedProstorija_Changed);
                    }

                    // The openings grid follows the selected room.
                    // For Mono: its grid reads Current from the shorter list before moving the position into it.
                    ProstorijaOtvorCollectionBindingSource.Position = Math.Min(ProstorijaOtvorCollectionBindingSource.Position, GetOtvoriList().Count - 1);
                    // GetOtvoriList reads the new field, so the assignment above must come first.
                    // For example, with the old room at position 4 of 5 openings and a new room
                    // with 2, Position first becomes Math.Min(4, 1) = 1, and then the list of 2 is
                    // bound; a room with no openings gives -1.
                    ProstorijaOtvorCollectionBindingSource.DataSource = GetOtvoriList();
                    // Cleared before the room event is raised, so the opening handler, if it runs,
                    // already sees the new room.
                    SelectedProstorijaOtvor = null;
                    OnSelectedProstorijaChanged();
                }
            }
        }

        public ProstorijaOtvor SelectedProstorijaOtvor
        {
            get { return _selectedProstorijaOtvor; }
            set
            {
                if (_selectedProstorijaOtvor != value)
                {
                    _selectedProstorijaOtvor = value;
                    OnSelectedProstorijaOtvorChange();
                }
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// A new room of the active zone; it adds itself to ProstorijaCollection and becomes the
        /// selected room.
        /// </summary>
        public void AddProstorija()
        {
            // Property grid refresh stays suspended from here until the matching resume call at
            // the end of the method.
            SharedEvents.OnPropertyGrid_SuspendRefresh(this, null);
            Prostorija prostorija = new Prostorija();
            ProstorijaCollectionBindingSource.DataSource = GetProstorijeList();
            // MoveLast moves the binding position to the last row; SelectedProstorija is then set
            // explicitly to the new room.
            ProstorijaCollectionBindingSource.MoveLast();
            SelectedProstorija = prostorija;
            SharedEvents.OnPropertyGrid_ResumeRefresh(this, null);
        }

        private List<Prostorija> GetProstorijeList()
        {
            Zona zona = SharedGlobals.Instance.ActiveZona as Zona;
            // Without an active Zona, whether it is null or of another type, the grid gets an
            // empty list rather than null.
            if (zona == null)
                return new List<Prostorija>();
            return ProstorijaCollection.Instance.GetListByZone(zona);
        }

        private List<ProstorijaOtvor> GetOtvoriList()
        {
            List<ProstorijaOtvor> list = new List<ProstorijaOtvor>();
            // Copies the room's openings into a new list, so later changes to ProstorijaOtvoriCol
            // reach the grid only through a rebind. With no selected room the list is empty.
            if (SelectedProstorija != null)
            {
                foreach (ProstorijaOtvor o in SelectedProstorija.ProstorijaOtvoriCol)
                    list.Add(o);
            }
            return list;
        }

        /// <summary>
        /// After rebinding, the selected room follows the binding source's Current, which is null
        /// on an empty list. PaintDgvCells must run after the rebind, because rebinding recreates
        /// the rows.
        /// </summary>
        private void RefreshProstorije()
        {
            ProstorijaCollectionBindingSource.DataSource = GetProstorijeList();
            SelectedProstorija = ProstorijaCollectionBindingSource.Current as Prostorija;
            PaintDgvCells();
        }

        private void PaintDgvCells()
        {
            // Relies on every row being bound to a Prostorija; AllowUserToAddRows is false, so
            // there is no new-row placeholder without a bound item.
            foreach (DataGridViewRow r in dgvProstorije.Rows)
            {
                // The image column has no DataPropertyName, so it is filled from each room's
                // ErrorList after every rebind.
                r.Cells["Zadovoljava"].Value = (r.DataBoundItem as Prostorija).ErrorList.HighestErrorImage;
            }
        }

        #endregion Methods

        #region EventHandlers

        private void frmProstorija_Load(object sender, EventArgs e)
        {
            // Resets the selection before binding. A room is selected later through
            // dgvProstorije_SelectionChanged or RefreshProstorije.
            SelectedProstorija = null;
            ProstorijaCollectionBindingSource.DataSource = GetProstorijeList();
        }

        private void frmProstorija_VisibleChanged(object sender, EventArgs e)
        {
            // Hidden forms skip refreshes, so becoming visible catches up on any zone or
            // collection change missed in the meantime.
            if (Visible)
                RefreshProstorije();
        }

        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // Clearing first unsubscribes from the old zone's room and empties the openings
                // grid before the new zone's rooms are bound.
                SelectedProstorija = null;
                RefreshProstorije();
            }
        }

        private void ProstorijaCollection_Changed(object sender, EventArgs e)
        {
            if (Visible)
                RefreshProstorije();
        }

        /// <summary>
        /// Runs when the selected room's gtot·f, error list or openings change. It rebinds the
        /// openings from a fresh copy, redraws the room grid so changed text values show, and
        /// repaints the image column from ErrorList.
        /// </summary>
        private void SelectedProstorija_Changed(object sender, EventArgs e)
        {
            // For Mono: its grid reads Current from the shorter list before moving the position into it.
            ProstorijaOtvorCollectionBindingSource.Position = Math.Min(ProstorijaOtvorCollectionBindingSource.Position, GetOtvoriList().Count - 1);
            ProstorijaOtvorCollectionBindingSource.DataSource = GetOtvoriList();
            dgvProstorije.Refresh();
            PaintDgvCells();
        }

        /// <summary>
        /// The grid moves the binding source's Current, and that row becomes the selected room; it
        /// is null when the list is empty.
        /// </summary>
        private void dgvProstorije_SelectionChanged(object sender, EventArgs e)
        {
            if (SelectedProstorija != ProstorijaCollectionBindingSource.Current as Prostorija)
                SelectedProstorija = ProstorijaCollectionBindingSource.Current as Prostorija;
        }

        private void dgvProstorijaOtvori_SelectionChanged(object sender, EventArgs e)
        {
            if (SelectedProstorijaOtvor != ProstorijaOtvorCollectionBindingSource.Current as ProstorijaOtvor)
                SelectedProstorijaOtvor = ProstorijaOtvorCollectionBindingSource.Current as ProstorijaOtvor;
        }

        private void frmProstorija_SelectedProstorijaChanged(object sender, EventArgs e)
        {
            // Properties is set even to null, but ui.OnPropertiesChanged is called only for a real
            // room.
            Properties = SelectedProstorija;
            if (SelectedProstorija != null)
                ui.OnPropertiesChanged();
        }

        private void frmProstorija_SelectedProstorijaOtvorChange(object sender, EventArgs e)
        {
            // The property grid shows the selected opening, or the room when none is selected.
            if (SelectedProstorijaOtvor != null)
                Properties = SelectedProstorijaOtvor;
            else
                Properties = SelectedProstorija;
            if (Properties != null)
                ui.OnPropertiesChanged();
        }

        #endregion EventHandlers

        #region Events

        public static event EventHandler SelectedProstorijaChanged;
        /// <summary>
        /// Raised with a null sender and null args, so handlers must read the selection from the
        /// form. Nothing is raised while ApplicationState is Constructor.
        /// </summary>
        public void OnSelectedProstorijaChanged()
        {
            if (SelectedProstorijaChanged != null
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Constructor)
                SelectedProstorijaChanged(null, null);
        }

        public static event EventHandler SelectedProstorijaOtvorChange;
        /// <summary>
        /// Same rule as OnSelectedProstorijaChanged: suppressed during the Constructor state.
        /// </summary>
        public void OnSelectedProstorijaOtvorChange()
        {
            if (SelectedProstorijaOtvorChange != null
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Constructor)
                SelectedProstorijaOtvorChange(null, null);
        }

        #endregion Events

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource prostorijaCollectionBindingSource;
        private System.Windows.Forms.BindingSource prostorijaOtvorCollectionBindingSource;
        private SharedUI.comDataGridView dgvProstorije;
        private SharedUI.comDataGridView dgvProstorijaOtvori;

        /// <summary>
        /// The two binding sources were created with this container, so disposing components
        /// disposes them as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a read-only text column whose Name equals its DataPropertyName, so cells can be
        /// looked up by the bound property name.
        /// </summary>
        private static DataGridViewTextBoxColumn Stupac(string dataPropertyName, string headerText, int width)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = dataPropertyName;
            c.Name = dataPropertyName;
            c.HeaderText = headerText;
            c.ReadOnly = true;
            c.Width = width;
            return c;
        }

        /// <summary>
        /// AutoGenerateColumns is false on both grids, so only the listed columns appear. The image
        /// column Zadovoljava has no DataPropertyName; PaintDgvCells fills its cells.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvProstorije = new SharedUI.comDataGridView();
            this.dgvProstorijaOtvori = new SharedUI.comDataGridView();
            this.prostorijaCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.prostorijaOtvorCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            DataGridViewImageColumn zadovoljava = new DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProstorije)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProstorijaOtvori)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prostorijaCollectionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prostorijaOtvorCollectionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvProstorije
            // 
            this.dgvProstorije.AllowUserToAddRows = false;
            this.dgvProstorije.AllowUserToDeleteRows = false;
            this.dgvProstorije.AllowUserToResizeRows = false;
            this.dgvProstorije.AutoGenerateColumns = false;
            this.dgvProstorije.BackgroundColor = System.Drawing.Color.LightGray;
            zadovoljava.HeaderText = " ";
            zadovoljava.Name = "Zadovoljava";
            zadovoljava.ReadOnly = true;
            zadovoljava.Width = 30;
            this.dgvProstorije.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            Stupac("NazivProstorije", "Naziv prostorije", 130),
            Stupac("StrOrijentacija", "Orijentacija", 80),
            Stupac("strPovrsinaGradjevniDio", "A zida [m²]", 70),
            Stupac("strPovrsinaOtvora", "A otvora [m²]", 70),
            Stupac("strPovrsinaOstakljenja", "Ag [m²]", 60),
            Stupac("strUdioOstakljenja", "f", 50),
            Stupac("strIzracunatiGtotF", "gtot·f", 60),
            Stupac("strDopusteniGtotF", "Dopušteno", 70),
            Stupac("strZadovoljava", "Zadovoljava", 75),
            zadovoljava});
            this.dgvProstorije.DataSource = this.prostorijaCollectionBindingSource;
            this.dgvProstorije.EmptyMessage = "Nema podataka!";
            this.dgvProstorije.EnableHeadersVisualStyles = false;
            this.dgvProstorije.Location = new System.Drawing.Point(9, 9);
            this.dgvProstorije.MultiSelect = false;
            this.dgvProstorije.Name = "dgvProstorije";
            this.dgvProstorije.ReadOnly = true;
            this.dgvProstorije.RowHeadersVisible = false;
            this.dgvProstorije.RowTemplate.Height = 18;
            this.dgvProstorije.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProstorije.Size = new System.Drawing.Size(700, 200);
            this.dgvProstorije.TabIndex = 0;
            this.dgvProstorije.Tag = "Ovdje radite s prostorijama...";
            this.dgvProstorije.SelectionChanged += new System.EventHandler(this.dgvProstorije_SelectionChanged);
            // 
            // dgvProstorijaOtvori
            // 
            this.dgvProstorijaOtvori.AllowUserToAddRows = false;
            this.dgvProstorijaOtvori.AllowUserToDeleteRows = false;
            this.dgvProstorijaOtvori.AllowUserToResizeRows = false;
            this.dgvProstorijaOtvori.AutoGenerateColumns = false;
            this.dgvProstorijaOtvori.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvProstorijaOtvori.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            Stupac("strNazivOtvora", "Naziv otvora", 130),
            Stupac("strn", "n", 40),
            Stupac("strAw", "Aw [m²]", 60),
            Stupac("strAg", "Ag [m²]", 60),
            Stupac("strG_Okomito", "g┴", 50),
            Stupac("strFc", "Fc", 50)});
            this.dgvProstorijaOtvori.DataSource = this.prostorijaOtvorCollectionBindingSource;
            this.dgvProstorijaOtvori.EmptyMessage = "Nema podataka!";
            this.dgvProstorijaOtvori.EnableHeadersVisualStyles = false;
            this.dgvProstorijaOtvori.Location = new System.Drawing.Point(9, 218);
            this.dgvProstorijaOtvori.MultiSelect = false;
            this.dgvProstorijaOtvori.Name = "dgvProstorijaOtvori";
            this.dgvProstorijaOtvori.ReadOnly = true;
            this.dgvProstorijaOtvori.RowHeadersVisible = false;
            this.dgvProstorijaOtvori.RowTemplate.Height = 18;
            this.dgvProstorijaOtvori.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProstorijaOtvori.Size = new System.Drawing.Size(700, 150);
            this.dgvProstorijaOtvori.TabIndex = 1;
            this.dgvProstorijaOtvori.Tag = "Ovdje radite s otvorima prostorije...";
            this.dgvProstorijaOtvori.SelectionChanged += new System.EventHandler(this.dgvProstorijaOtvori_SelectionChanged);
            // 
            // frmProstorija
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(720, 410);
            this.Controls.Add(this.dgvProstorije);
            this.Controls.Add(this.dgvProstorijaOtvori);
            this.Name = "frmProstorija";
            this.Text = "Zaštita od sunčevog zračenja";
            this.Load += new System.EventHandler(this.frmProstorija_Load);
            this.VisibleChanged += new System.EventHandler(this.frmProstorija_VisibleChanged);
            this.Controls.SetChildIndex(this.dgvProstorije, 0);
            this.Controls.SetChildIndex(this.dgvProstorijaOtvori, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProstorije)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProstorijaOtvori)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prostorijaCollectionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prostorijaOtvorCollectionBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
