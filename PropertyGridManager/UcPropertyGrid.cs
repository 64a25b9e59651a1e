/*
 * Shows one object's properties as a tree of collapsible collection controls inside one shared
 * user control, and keeps that tree in step with requests that arrive as static events. Assigning
 * PropertyGridObject hands the object to a GridHelper, rebuilds the tree through a progress dialog
 * and opens the first nested collection. Expansion requests either open the chain of parent
 * collections that leads to an object, or open one top-level category after collapsing the others.
 * SuspendRefresh and ResumeRefresh bracket batches of changes: while suspended, rebuilds, value
 * refreshes, width adjustment and expansion are skipped or deferred, and ResumeRefresh replays
 * what is needed. Width adjustment walks the same tree so that value controls line up in one
 * column ending near this control's right edge.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using PropertyGridManager.Kontrole;
using PropertyGridManager.Svojstva;

namespace PropertyGridManager
{
    /// <summary>
    /// Created lazily by Instance, since the constructor is private; the Instance setter can put
    /// another instance in its place.
    /// </summary>
    public class UcPropertyGrid : UserControl
    {

        private delegate void showNewObjectDelegate();
        private static UcPropertyGrid _instance = null;
        private GridHelper _propertyGrid;
        private bool _suspendRefresh;
        /// <summary>
        /// Object shown by the last rebuild; SuspendRefresh also sets it so ResumeRefresh can tell,
        /// by reference, whether the object was replaced in the meantime.
        /// </summary>
        private object _displayedObject;
        /// <summary>
        /// Last object asked to expand, kept so ResumeRefresh can replay a request made while
        /// suspended.
        /// </summary>
        private object _toExpandObject;
        private bool _expandedObjectDuringSuspend;
        /// <summary>
        /// True while a RefreshValues call is queued and has not yet run; it folds many
        /// value-change events into one refresh.
        /// </summary>
        private bool _refreshValuesPosted;

        private int brojac = 1;
        /// <summary>
        /// Re-entry guard for the rebuild: it is set before the progress dialog starts and cleared
        /// at the end of showNewObject, so an assignment in between stores the object but starts no
        /// second rebuild.
        /// </summary>
        bool wait;

        private IContainer components = null;
        private Label _labelaObjekta;
        private UcGridKolekcija _ucKolekcijaPrikaz;

        private UcPropertyGrid()
        {
            InitializeComponent();

            // The root panel fills the control and scrolls instead of growing; the Load handler
            // later sets AutoSize back to true.
            _ucKolekcijaPrikaz.Panel.Dock = DockStyle.Fill;
            _ucKolekcijaPrikaz.Panel.AutoSize = false;
            _ucKolekcijaPrikaz.Panel.AutoScroll = true;
        }

        #region Getters/Setters
        private GridHelper PropertyGrid
        {
            get { return _propertyGrid ?? (_propertyGrid = new GridHelper()); }
            set { _propertyGrid = value; }
        }
        private FlowLayoutPanel PanelProperties
        {
            get { return _ucKolekcijaPrikaz.Panel; }
            set { _ucKolekcijaPrikaz.Panel = value; }
        }

        public static UcPropertyGrid Instance
        {
            get { return _instance ?? (_instance = new UcPropertyGrid()); }
            set { _instance = value; }
        }

        public object PropertyGridObject
        {
            get { return PropertyGrid.KIPropertyGridObject; }
            // The object reaches the helper and the root collection even when the rebuild is
            // skipped, so a later ResumeRefresh or RefreshPropertyGrid picks it up.
            set
            {
                PropertyGrid.KIPropertyGridObject = value;
                _ucKolekcijaPrikaz.ObjektKolekcije = value;
                this.brojac = 1;

                if (!_suspendRefresh&&wait == false)
                {
                    this.wait = true;
                    var dialog = new DialogProgress {Naslov = "Učitavanje objekta..."};
                    dialog.ShowDialog(new SharedDelegates.DoWorkMethod(showNewObject), 100, ProgressBarStyle.Marquee, 200);

                    
                }
            }
        }

        public UcGridKolekcija UcKolekcijaPrikaz
        {
            get { return _ucKolekcijaPrikaz; }
        }

        private void showNewObject()
        {
            // When called on a thread other than the one that owns the root collection, it
            // re-enters itself synchronously on that thread through Invoke, so all control work
            // below happens there.
            if (_ucKolekcijaPrikaz.InvokeRequired)
            {
                Invoke(new showNewObjectDelegate(showNewObject));
            }
            else
            {
                // Old child controls go first so the tree is built from empty.
                _ucKolekcijaPrikaz.UnSubscribeAndClearControls();
                this.brojac = 1;
                
                _displayedObject = PropertyGridObject;
                PanelProperties.Visible = true;
                // A Logika object is captioned by its ObjectName; anything else, null included,
                // gets the fixed caption.
                if (_displayedObject is Logika && _displayedObject != null)
                    _labelaObjekta.Text = ((Logika)_displayedObject).ObjectName;
                else
                {
                    _labelaObjekta.Text = "Parametri proračuna";
                }

                _ucKolekcijaPrikaz.Svojstvo = PropertyGrid.KolekcijaSvojstava;
                _ucKolekcijaPrikaz.LoadProperties();
                
                this.otvoriPrvi();
                
                // Pending messages are handled while wait is still true, so an assignment made by
                // one of them stores the object without starting another rebuild.
                Application.DoEvents();

                wait = false;
                
                
            }

        }
        #endregion


        /// <summary>
        /// Clicks the switch button of the first direct child that is a collection and stops; value
        /// controls before it are passed over, and with no collection nothing happens.
        /// </summary>
        public void otvoriPrvi()
        {

            for (int i = 0; i < PanelProperties.Controls.Count; i++)
            {
                var control = (UserControl)PanelProperties.Controls[i];

                if (control is UcGridKolekcija)
                {
                    ((UcGridKolekcija)control).SwitchButton.PerformClick();

                    return;
                }
            }
        }

        /// <summary>
        /// Depth-first search for a nested collection whose object is a Logika and the same
        /// reference as SelectedObject. On a match it collapses the tree, shows every ancestor of
        /// the match, shows its panel and focuses it; break ends only the current level's loop, so
        /// enclosing levels keep looping over their remaining children.
        /// </summary>
        private void ExpandSelectedControl(object SelectedObject, UcGridKolekcija KolekcijaPrikaz)
        {
            for (int i = 0; i < KolekcijaPrikaz.Panel.Controls.Count; i++)
            {
                var control = (UserControl)KolekcijaPrikaz.Panel.Controls[i];
                if (control is UcGridKolekcija)
                {
                    var grid = (UcGridKolekcija)control;
                    if (grid.ObjektKolekcije is Logika && grid.ObjektKolekcije == SelectedObject)
                    {
                        HideAll(_ucKolekcijaPrikaz);
                        ExpandSelectedControl(grid);

                        grid.Panel.Show();

                        if (grid.CanFocus)
                            grid.Focus();

                        break;
                    }

                    ExpandSelectedControl(SelectedObject, grid);
                }
            }
        }

        /// <summary>
        /// Collapses the tree, then asks the helper for the chain of property collections leading
        /// to the object; a null chain leaves everything collapsed.
        /// </summary>
        private void ExpandControlMain(object selectedObject)
        {
            HideAll(_ucKolekcijaPrikaz);
            var parents = PropertyGrid.getObjectParents(selectedObject);
            if (parents == null)
                return;

            searchAndClick(UcKolekcijaPrikaz, parents);
        }

        /// <summary>
        /// Walks down the tree along parents, which must list collections from the outermost
        /// inward, comparing Svojstvo by reference. Example: with [A, B], the root's child for A is
        /// clicked and the list becomes [B]; inside A the child for B is clicked and the list is
        /// empty, so every loop that resumes breaks at once.
        /// </summary>
        private void searchAndClick(UcGridKolekcija ucKolekcija, List<KolekcijaSvojstava> parents)
        {
            foreach (Control control in ucKolekcija.Panel.Controls)
            {
                if (parents.Count < 1)
                    break;

                if (control is UcGridKolekcija)
                {
                    var currParent = parents[0];
                    var grid = (UcGridKolekcija)control;
                    if ((object)grid.Svojstvo == (object)currParent)
                    {
                        // Removing the match from the caller's list before recursing lets the
                        // nested call look for the next entry at index 0.
                        parents.RemoveAt(0);
                        // The click comes before the recursion, so the nested search scans the
                        // panel as it is after the click.
                        grid.SwitchButton.PerformClick();
                        searchAndClick(grid, parents);
                    }

                }
            }
        }

        /// <summary>
        /// Collapses every expanded collection in this subtree, deepest first.
        /// </summary>
        private void HideAll(UcGridKolekcija KolekcijaPrikaz)
        {
            for (int i = 0; i < KolekcijaPrikaz.Panel.Controls.Count; i++)
            {

                var control = (UserControl)KolekcijaPrikaz.Panel.Controls[i];
                if (control is UcGridKolekcija)
                {
                    var Kolekcija = (UcGridKolekcija)control;
                    // Children are handled before this panel is cleared, since after Clear they
                    // can no longer be reached through Panel.Controls.
                    HideAll(Kolekcija);
                }
            }
            // The root is only a container (its panel's VisibleChanged marks it "-" too): it stays open.
            if (KolekcijaPrikaz.SwitchButton.Text == "-" && KolekcijaPrikaz != _ucKolekcijaPrikaz)
            {
                KolekcijaPrikaz.SwitchButton.Text = "+";
                // Collapsing removes the panel's child controls rather than only hiding them.
                KolekcijaPrikaz.Panel.Controls.Clear();
                KolekcijaPrikaz.Panel.Visible = false;
            }
        }

        /// <summary>
        /// Unlike HideAll, this only hides the panels of the root's direct child collections and
        /// marks them "+", keeping their child controls and leaving deeper levels as they are.
        /// </summary>
        private void HideFirstLevel()
        {
            for (int i = 0; i < _ucKolekcijaPrikaz.Panel.Controls.Count; i++)
            {
                var control = (UserControl)_ucKolekcijaPrikaz.Panel.Controls[i];

                if (control is UcGridKolekcija)
                {
                    var Kolekcija = (UcGridKolekcija)control;
                    Kolekcija.Panel.Hide();
                    Kolekcija.SwitchButton.Text = "+";
                }
            }
        }

        /// <summary>
        /// Shows each ancestor in turn, one parent per recursive call, until a control with no
        /// Parent is reached.
        /// </summary>
        private void ExpandSelectedControl(Control KolekcijaPrikaz)
        {
            if (KolekcijaPrikaz.Parent != null)
            {
                KolekcijaPrikaz.Parent.Show();
                ExpandSelectedControl(KolekcijaPrikaz.Parent);
            }
        }

        /// <summary>
        /// While suspended only the latest request is kept, and ResumeRefresh replays it.
        /// </summary>
        public void ExpandSelectedObject(object SelectedObject, bool forceRefresh = false)
        {
            _toExpandObject = SelectedObject;

            if (!_suspendRefresh)
            {
                ExpandControlMain(SelectedObject);

            }
            else
                _expandedObjectDuringSuspend = true;
        }

        /// <summary>
        /// Opens each direct child collection whose Naziv equals SelectedCategory, hiding the first
        /// level first; when several match, each hides the one before, so only the last stays open.
        /// When none matches, nothing is hidden.
        /// </summary>
        public void ExpandSelectedCategory(string SelectedCategory)
        {

            for (int i = 0; i < _ucKolekcijaPrikaz.Panel.Controls.Count; i++)
            {
                Control control = _ucKolekcijaPrikaz.Panel.Controls[i];
                if (control is UcGridKolekcija)
                {
                    if (((UcGridKolekcija)control).Naziv == SelectedCategory)
                    {
                        HideFirstLevel();
                        ((UcGridKolekcija)control).Panel.Visible = true;
                        ((UcGridKolekcija)control).SwitchButton.Text = "-";
                    }
                }
            }
        }

        public void RefreshPropertyGrid()
        {
            // Assigning the same object runs the setter, which rebuilds the tree unless refresh is
            // suspended or a rebuild is already running.
            PropertyGridObject = PropertyGridObject;
        }
        public void RefreshValues()
        {
            if (!_suspendRefresh)
                PropertyGrid.RefreshValues();
        }
        /// <summary>
        /// The flag is a bool, not a counter, so one ResumeRefresh ends any number of
        /// SuspendRefresh calls.
        /// </summary>
        public void SuspendRefresh()
        {
            this.SuspendLayout();
            _suspendRefresh = true;
            _displayedObject = PropertyGridObject;
        }
        public void ResumeRefresh()
        {
            // The flag is cleared first because RefreshPropertyGrid, RefreshValues and
            // ExpandSelectedObject do nothing while it is set.
            _suspendRefresh = false;

            // A replaced object needs a full rebuild; the same object only needs its values read
            // again.
            if (_displayedObject != PropertyGridObject)
                RefreshPropertyGrid();
            else
                RefreshValues();

            // The deferred expansion runs after the rebuild, so it searches the new tree.
            if (_expandedObjectDuringSuspend)
            {
                _expandedObjectDuringSuspend = false;
                if (_toExpandObject != null)
                    ExpandSelectedObject(_toExpandObject, true);
            }

            this.ResumeLayout();
        }


        /// <summary>
        /// Turns the root collection into a bare container with no label or switch button, an
        /// always-shown panel and one non-wrapping column, then subscribes to the shared events
        /// that drive the public methods.
        /// </summary>
        private void ucKIPropertyGrid_Load(object sender, EventArgs e)
        {
            _ucKolekcijaPrikaz.Labela.Visible = false;
            _ucKolekcijaPrikaz.SwitchButton.Visible = false;
            _ucKolekcijaPrikaz.Panel.Visible = true;
            _ucKolekcijaPrikaz.Panel.AutoScroll = true;


            _ucKolekcijaPrikaz.Panel.Dock = DockStyle.Fill;
            // Load runs after the constructor, so AutoSize ends up true.
            _ucKolekcijaPrikaz.Panel.AutoSize = true;
            _ucKolekcijaPrikaz.Panel.WrapContents = false;

            BasicLibrary.Events.PropertyGrid_ExpandObjectRequested +=
                Events_ExpandObject;
            BasicLibrary.Events.PropertyGrid_ExpandCategoryRequested +=
                Events_ExpandCategory;
            BasicLibrary.Events.PropertyGrid_RefreshPropertyGridObject +=
                Events_RefreshPropertyGrid;
            Basics.SharedEvents.PropertyGrid_SuspendRefresh +=
                Events_SuspendRefresh;
            Basics.SharedEvents.PropertyGrid_ResumeRefresh +=
                Events_ResumeRefresh;
            BasicLibrary.Events.PropertyGrid_AdjustControls +=
                Events_PropertyGrid_AdjustControls;
            Logika.PropertyValueChanged += Logika_PropertyValueChanged;
        }

        /// <summary>
        /// An edit's recalculation raises a value event for each value it sets; the shown values
        /// are refreshed once, after the edit is over.
        /// </summary>
        private void Logika_PropertyValueChanged()
        {
            // BeginInvoke needs a window handle, so events that come before one exists are
            // dropped.
            if (_refreshValuesPosted || !IsHandleCreated)
                return;
            _refreshValuesPosted = true;
            // The flag is cleared before RefreshValues runs, so a value event raised during the
            // refresh queues another. Example: five events in one edit queue a single refresh.
            BeginInvoke(new MethodInvoker(delegate { _refreshValuesPosted = false; RefreshValues(); }));
        }

        private void Events_PropertyGrid_AdjustControls(object sender, EventArgs e)
        {
            AdjustControlWidths();
        }

        private void Events_ExpandObject(object sender, EventArgs e)
        {
            // The event's sender carries the object to expand.
            ExpandSelectedObject(sender, false);
        }
        private void Events_ExpandCategory(object sender, EventArgs e)
        {
            // A sender that is not a string becomes null, which matches only collections whose
            // Naziv is null.
            ExpandSelectedCategory(sender as string);
        }

        private void Events_RefreshPropertyGrid(object sender, EventArgs e)
        {
            RefreshPropertyGrid();
        }

        private void Events_SuspendRefresh(object sender, EventArgs e)
        {
            SuspendRefresh();
        }

        private void Events_ResumeRefresh(object sender, EventArgs e)
        {
            ResumeRefresh();
        }
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        #region AdjustWidths

        /// <summary>
        /// The parent's layout, or this control's when it has no parent, is suspended around the
        /// pass so the many width changes are laid out once.
        /// </summary>
        public void AdjustControlWidths()
        {
            if (!_suspendRefresh)
            {
                if (Parent != null)
                {
                    Parent.SuspendLayout();
                    adjustControlWidths(_ucKolekcijaPrikaz, PropertyGridObject);
                    Parent.ResumeLayout();
                }
                else
                {
                    SuspendLayout();
                    adjustControlWidths(_ucKolekcijaPrikaz, PropertyGridObject);
                    ResumeLayout();
                }
            }
        }

        /// <summary>
        /// Recursively sizes one level so its value controls start at a shared X and end 35 px
        /// before this control's right edge. startPoint comes from the first value control or
        /// collection text box met at this level and is reused for the rest, so they line up. A
        /// null prikazaniObjekt stops this level and everything below it.
        /// </summary>
        private void adjustControlWidths(UcGridKolekcija kolekcijaPrikaz, object prikazaniObjekt)
        {
            var startPoint = new Point(-1, -1);
            // The end is this control's own width at every depth, not the width of the nested
            // collection.
            var endPoint = new Point(Width, Height);
            var isFinalSize = false;
            if (prikazaniObjekt != null)
            {
                for (int i = 0; i < kolekcijaPrikaz.Panel.Controls.Count; i++)
                {
                    var control = (UserControl)kolekcijaPrikaz.Panel.Controls[i];
                    if (control is UcGridKolekcija)
                    {
                        var grid = (UcGridKolekcija)control;
                        adjustControlWidths(grid, grid.ObjektKolekcije);
                        if (grid.TekstKolekcije != null)
                        {
                            if (startPoint.X == -1)
                            {
                                startPoint = GetPositionInPropertyGrid(grid.TekstKolekcije);
                            }

                            var maxPoint = endPoint;

                            // A label ending past 145 px moves the text box's end left by the
                            // overflow. Example: a label at X 10 that is 160 wide ends at 170, so
                            // difference is 25, the minimum width becomes 125 and the end moves 25
                            // px left.
                            if (grid.Labela.Width + grid.Labela.Location.X > 145)
                            {
                                var difference = grid.Labela.Width + grid.Labela.Location.X - 145;
                                grid.TekstKolekcije.MinimumSize = new Size(150 - difference, 4);
                                maxPoint = new Point(endPoint.X - difference, endPoint.Y);
                            }

                            SetControlWidth(grid.TekstKolekcije, startPoint, maxPoint);
                            if (grid.ButtonDodatno != null)
                            {
                                SetKolekcijaButtonDodatnoWidth(grid);
                            }
                        }
                    }
                    else
                    {
                        // Every child that is not a collection is taken to be a
                        // UcGridAbstractKontrola.
                        var abstractKontrola = (UcGridAbstractKontrola)control;
                        if (startPoint.X == -1)
                        {
                            startPoint = GetPositionInPropertyGrid(abstractKontrola.KontrolaZaVrijednost);
                        }

                        SetControlWidth(abstractKontrola.KontrolaZaVrijednost, startPoint, endPoint);

                        // PostaviParentDjecaSirina runs once per level, right after the first
                        // value control is sized.
                        if (!isFinalSize)
                        {
                            kolekcijaPrikaz.PostaviParentDjecaSirina();
                            isFinalSize = true;
                        }
                        if (abstractKontrola.ButtonDodatno != null)
                        {
                            SetButtonDodatnoWidth(abstractKontrola);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Example: with this control 357 px wide and a start X of 150, the width is 357 - 150 - 35
        /// = 172.
        /// </summary>
        private void SetControlWidth(Control ctrl, Point startPoint, Point endPoint)
        {
            ctrl.Width = endPoint.X - startPoint.X - 35;
        }

        /// <summary>
        /// Adds up Locations from the control through its parents, stopping before this
        /// UcPropertyGrid. Example: a box at (5, 2) in a panel at (140, 0) inside a collection at
        /// (0, 30) gives (145, 32).
        /// </summary>
        private Point GetPositionInPropertyGrid(Control ctrl)
        {
            var point = ctrl.Location;
            for (var parent = ctrl.Parent; !(parent is UcPropertyGrid) && parent != null; parent = parent.Parent)
            {
                var parentpoint = parent.Location;
                point.Offset(parentpoint.X, parent.Location.Y);
            }
            return point;

        }

        /// <summary>
        /// Takes 30 px from the value control, puts the extra button 4 px to its right at Y 0, then
        /// widens the control to reach the button's right edge. Example: a value control at X 150
        /// and 172 wide shrinks to 142, and the button goes to X 296.
        /// </summary>
        private void SetButtonDodatnoWidth(UcGridAbstractKontrola abstractKontrola)
        {
            abstractKontrola.KontrolaZaVrijednost.Width -= 30;
            abstractKontrola.ButtonDodatno.Location = new Point(abstractKontrola.KontrolaZaVrijednost.Location.X
                                                                +abstractKontrola.KontrolaZaVrijednost.Width + 4, 0);
            abstractKontrola.Width = abstractKontrola.ButtonDodatno.Location.X + abstractKontrola.ButtonDodatno.Width - abstractKontrola.Location.X
               ;


        }
        /// <summary>
        /// Same placement for a collection's text box, plus 5 px. MaximumSize caps the width, where
        /// a height of 0 sets no limit; AutoSize is off while Width is set and then back on, and
        /// the maximum keeps automatic sizing from widening it further.
        /// </summary>
        private void SetKolekcijaButtonDodatnoWidth(UcGridKolekcija kolekcija)
        {
            kolekcija.TekstKolekcije.Width -= 30;
            kolekcija.ButtonDodatno.Location = new Point(kolekcija.TekstKolekcije.Location.X
                                                                +kolekcija.TekstKolekcije.Width + 4, 0);
           var width= kolekcija.ButtonDodatno.Location.X + kolekcija.ButtonDodatno.Width - kolekcija.Location.X + 5;
            kolekcija.MaximumSize = new Size(width, 0);
            kolekcija.AutoSize = false;

            kolekcija.Width = width;
            
            kolekcija.AutoSize = true;

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: the caption label is docked at the top, the root collection fills the
        /// rest, and the Load handler is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this._labelaObjekta = new System.Windows.Forms.Label();
            this._ucKolekcijaPrikaz = new PropertyGridManager.Kontrole.UcGridKolekcija();
            this.SuspendLayout();
            // 
            // _labelaObjekta
            // 
            this._labelaObjekta.AutoSize = true;
            this._labelaObjekta.Dock = System.Windows.Forms.DockStyle.Top;
            this._labelaObjekta.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._labelaObjekta.Location = new System.Drawing.Point(0, 0);
            this._labelaObjekta.Name = "_labelaObjekta";
            this._labelaObjekta.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this._labelaObjekta.Size = new System.Drawing.Size(78, 25);
            this._labelaObjekta.TabIndex = 1;
            this._labelaObjekta.Text = "Svojstva";
            // 
            // _ucKolekcijaPrikaz
            // 
            this._ucKolekcijaPrikaz.AutoScroll = true;
            this._ucKolekcijaPrikaz.AutoSize = true;
            this._ucKolekcijaPrikaz.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucKolekcijaPrikaz.ButtonDodatno = null;
            this._ucKolekcijaPrikaz.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ucKolekcijaPrikaz.Location = new System.Drawing.Point(0, 25);
            this._ucKolekcijaPrikaz.Name = "_ucKolekcijaPrikaz";
            this._ucKolekcijaPrikaz.Naziv = null;
            this._ucKolekcijaPrikaz.ObjektKolekcije = null;
            this._ucKolekcijaPrikaz.Size = new System.Drawing.Size(357, 450);
            this._ucKolekcijaPrikaz.Svojstvo = null;
            this._ucKolekcijaPrikaz.TabIndex = 2;
            this._ucKolekcijaPrikaz.TekstKolekcije = null;
            // 
            // UcPropertyGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._ucKolekcijaPrikaz);
            this.Controls.Add(this._labelaObjekta);
            this.Name = "UcPropertyGrid";
            this.Size = new System.Drawing.Size(357, 475);
            this.Load += new System.EventHandler(this.ucKIPropertyGrid_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
