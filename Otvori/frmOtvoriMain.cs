/*
 * Shows the openings (Otvor) of the active zone in a read-only grid and keeps one selected opening
 * in step with three lazily created editor controls and the shared property panel. The grid is
 * bound through otvoriCollectionBindingSource to an array copy of
 * OtvorCollection.Instance.GetListByZona, so every add, remove, zone change or re-show rebinds it
 * to a fresh array and repaints the status image column. Selection changes go through the
 * SelectedOtvor setter, which moves the ErrorsListChanged subscription and raises the static
 * SelectedOtvorChange event; its handler refreshes Properties, ui and the editors. Edits coming
 * from the editor controls are written into the selected opening, the grid is refreshed, and that
 * opening is kept as the template for the next new opening of the same kind. Event wiring is added
 * in SubscribeEvents and removed in UnSubscribeEvents.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Basics;
using BasicLibrary;
using Proracuni.Otvori;
using Proracuni.Zone;
using SharedUI;

namespace Otvori
{
    public partial class frmOtvoriMain : CommonFormElements
	{
		#region Members
		
        /// <summary>
        /// Each editor control is created on first access through its property, which also wires
        /// its events, so read these through the properties rather than the fields.
        /// </summary>
        ucOtvorQI           _ucOtvorQI;
        ucOdabirVrsteOkvira _ucOdabirVrsteOkvira;
        ucOdabirPredloska   _ucOdabirPredloska;                   
		/// <summary>
		/// Backing field for SelectedOtvor; change it only through the setter so the
		/// ErrorsListChanged subscription follows the selected object.
		/// </summary>
		Proracuni.Otvori.Otvor _selectedOtvor;
        /// <summary>
        /// Last edited declared and calculated opening; UcOtvorQI_NewOtvorAdded passes them to
        /// Logika.PopulateObject when a new opening of that kind is created.
        /// </summary>
        Proracuni.Otvori.Otvor _templateDeklarirani;
        Proracuni.Otvori.Otvor _templateProracun;
		#endregion Members


		#region Constructors and Destructors

        public frmOtvoriMain(uiDeklariraniOtvori uiDeklariraniOtvori)
		{
            formSetUp(uiDeklariraniOtvori);
        }
        /// <summary>
        /// formIndex and formCount are assigned before formSetUp, so they are in place during the
        /// setup calls.
        /// </summary>
        public frmOtvoriMain(uiDeklariraniOtvori uiDeklariraniOtvori, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiDeklariraniOtvori);
        }

        /// <summary>
        /// InitializeComponent has to run before ClearSelection and SetMaxWidth, because both use
        /// dgvOtvori and its eleven columns created there.
        /// </summary>
        private void formSetUp(uiDeklariraniOtvori uiDeklariraniOtvori)
        {
            ui = uiDeklariraniOtvori; 
			ChildForm = this;
			LogicForm = null;
			InitializeComponent();
            dgvOtvori.ClearSelection();
            // OnLoad is invoked directly during construction, so the load handler runs and the
            // grid gets its first binding before the form is shown.
            this.OnLoad(null);						

            SetMaxWidth();
            InfoMessage = "Forma za rad s otvorima";		
        }

        /// <summary>
        /// SelectedOtvorChange is static, so each form instance that subscribes runs its own
        /// handler when any instance raises it. Reading UcOdabirPredloska here creates that control
        /// if it does not exist yet.
        /// </summary>
        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            SelectedOtvorChange += new EventHandler(frmOtvoriMain_SelectedOtvorChange);
            SharedEvents.ActiveZonaChanged += new SharedDelegates.ActiveZonaChangedHandler(Events_ActiveZonaChanged);
            FormSelected += new EventHandler(frmOtvoriMain_FormSelected);
            OtvorCollection.Instance.ObjectAdded += new EventHandler(OtvorCollection_ObjectAdded);
            OtvorCollection.Instance.ObjectRemoved += new EventHandler(OtvorCollection_ObjectRemoved);
            OtvorCollection.Instance.ProracunChanged += new EventHandler(OtvorCollection_ProracunChanged);
            UcOdabirPredloska.UgUwChanged += new EventHandler(UcOdabirPredloska_UgUwChanged);

            // The setter may already have attached the handler; removing before adding keeps
            // exactly one subscription, because delegates with the same target and method compare
            // equal.
            if (_selectedOtvor != null)
            {
                _selectedOtvor.ErrorsListChanged -= new EventHandler(SelectedOtvor_ErrorsListChanged);
                _selectedOtvor.ErrorsListChanged += new EventHandler(SelectedOtvor_ErrorsListChanged);
            }
        }

        /// <summary>
        /// Mirrors SubscribeEvents; each -= with a new delegate removes the matching one, since
        /// delegate equality compares target and method.
        /// </summary>
        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            SelectedOtvorChange -= new EventHandler(frmOtvoriMain_SelectedOtvorChange);
            SharedEvents.ActiveZonaChanged -= new SharedDelegates.ActiveZonaChangedHandler(Events_ActiveZonaChanged);
            FormSelected -= new EventHandler(frmOtvoriMain_FormSelected);
            OtvorCollection.Instance.ObjectAdded -= new EventHandler(OtvorCollection_ObjectAdded);
            OtvorCollection.Instance.ObjectRemoved -= new EventHandler(OtvorCollection_ObjectRemoved);
            OtvorCollection.Instance.ProracunChanged -= new EventHandler(OtvorCollection_ProracunChanged);
            UcOdabirPredloska.UgUwChanged -= new EventHandler(UcOdabirPredloska_UgUwChanged);

            if (_selectedOtvor != null)
                _selectedOtvor.ErrorsListChanged -= new EventHandler(SelectedOtvor_ErrorsListChanged);
        }

		#endregion Constructors and Destructors

	    #region Properties
	       
		public BindingSource OtvoriCollectionBindingSource
        {
            get { return otvoriCollectionBindingSource; }
        } 

        /// <summary>
        /// The setter does nothing when the same reference is assigned, so no event fires in that
        /// case; callers that need the refresh anyway call OnSelectedOtvorChange themselves.
        /// </summary>
        public Otvor SelectedOtvor
		{
			get
			{
				return _selectedOtvor;
			}
			set
			{
				if (_selectedOtvor != value)
				{
					// Detach from the old opening first, so its error changes no longer repaint
					// this grid after it is deselected.
					if (_selectedOtvor != null)
					{
						_selectedOtvor.ErrorsListChanged -= new EventHandler(SelectedOtvor_ErrorsListChanged);
					}
										
					_selectedOtvor = value ;

					if (_selectedOtvor != null)
					{
						_selectedOtvor.ErrorsListChanged += new EventHandler(SelectedOtvor_ErrorsListChanged);	
					}



					// OnSelectedOtvorChange raises the static event unless the application state
					// is Constructor.
					OnSelectedOtvorChange();
				}
			}
        }

        /// <summary>
        /// Built once; the six handlers are attached only at creation, so they are never attached
        /// twice. Any access, including SuspendAll, creates the control.
        /// </summary>
        public ucOtvorQI UcOtvorQI
        {
            get
            {
                if (_ucOtvorQI == null)
                {
                    _ucOtvorQI = new ucOtvorQI();
                    _ucOtvorQI.NazivChanged += new EventHandler(UcOtvorQI_NazivChanged);
                    _ucOtvorQI.PovrsinaChanged += new EventHandler(UcOtvorQI_PovrsinaChanged);
                    _ucOtvorQI.UwChanged += new EventHandler(UcOtvorQI_UwChanged);
                    _ucOtvorQI.UgChanged += new EventHandler(UcOtvorQI_UgChanged);
                    _ucOtvorQI.BrojOtvoraChanged += new EventHandler(UcOtvorQI_BrojOtvoraChanged);
                    _ucOtvorQI.NewOtvorAdded += new EventHandler(UcOtvorQI_NewOtvorAdded);
                }
                return _ucOtvorQI;
            }            
        }

        public ucOdabirVrsteOkvira UcOdabirVrsteOkvira
        {
            get
            {
                if (_ucOdabirVrsteOkvira == null)
                {
                    _ucOdabirVrsteOkvira = new ucOdabirVrsteOkvira();
                    _ucOdabirVrsteOkvira.OkvirSlikaChanged += new EventHandler(UcOdabirVrsteOkvira_OkvirSlikaChanged);
                    _ucOdabirVrsteOkvira.TipOkviraChanged += new EventHandler(UcOdabirVrsteOkvira_TipOkviraChanged);                    
                }
                return _ucOdabirVrsteOkvira;
            }
        }

        /// <summary>
        /// No events are wired here; its UgUwChanged handler is attached in SubscribeEvents.
        /// </summary>
        public ucOdabirPredloska UcOdabirPredloska
        {
            get
            {
                if (_ucOdabirPredloska == null)
                {
                    _ucOdabirPredloska = new ucOdabirPredloska();
                    
                }
                return _ucOdabirPredloska;
            }
        }

        /// <summary>
        /// Holds a reference, not a copy, so later edits to that same opening also change the
        /// template.
        /// </summary>
        public Otvor TemplateDeklarirani
        {
            get { return _templateDeklarirani; }
            set { _templateDeklarirani = value; }
        }

        public Otvor TemplateProracun
        {
            get { return _templateProracun; }
            set { _templateProracun = value; }
        }
	    #endregion Properties

        #region Methods

        /// <summary>
        /// Chooses editors by the opening's Proracun flag: for Da the frame picker gets the opening
        /// cast with as (null if it is not a ProracunOtvor); otherwise the template picker gets it
        /// cast to DeklariraniOtvor. The template picker's components are hidden in both branches.
        /// </summary>
        private void HandleComponentsDisplay()
        {
            #region Ovisno o tome kako je otvor definiran   
            if (SelectedOtvor != null)
            {                
                // Ako je otvor definiran proracunom
                if (SelectedOtvor.Proracun == (int)ProracunOtvori.DaNe.Da)
                {               
                    UcOtvorQI.SelectedOtvor = SelectedOtvor;                                        
                    if(SelectedOtvor.Proracun == (int)ProracunOtvori.DaNe.Da)
                        UcOdabirVrsteOkvira.SelectedOtvor = SelectedOtvor as ProracunOtvor; 
                    UcOdabirPredloska.HandleComponentsVisibility(false);                    
                }
                else
                {               
                    UcOtvorQI.SelectedOtvor = SelectedOtvor;
                    UcOdabirPredloska.OdabraniOtvor = (DeklariraniOtvor)SelectedOtvor;
                    UcOdabirPredloska.HandleComponentsVisibility(false);                    
                }               
            }
            // Assigned even when nothing is selected, so the property panel is cleared with a
            // null.
            Properties = SelectedOtvor;
            #endregion   
        }

        /// <summary>
        /// The three arrays are matched by index to the ten text columns; the image column is not
        /// listed. After resizing, the grid fills its parent minus 20 pixels, e.g. a 400 pixel
        /// parent gives a 380 pixel grid.
        /// </summary>
        void ResizeControls()
		{

            string[] dgvColumnName = new string[] {
            "Naziv",
            "Ug1",
            "Ug2",
            "Ug",
			"Uf",
			"Uw1",
			"Uw2",
			"ΔR",
			"n",
			"Uw"};				

			string[] dgvColumnHeaderText = new string[] {
			"Naziv otvora",
            "Ug1",
			"Ug2", 
			"Ug",
			"Uf",
			"Uw1",
			"Uw2",
			"ΔR",
			"n",
            "Uw [W/m² K]"};	
		
			string[] dgvColumnHeaderTextEng = new string[] {
			"Naziv otvora",
            "Ug1",
			"Ug2", 
			"Ug",
			"Uf",
			"Uw1",
			"Uw2",
			"ΔR",
			"n",
            "Uw [W/m² K]"};	
		
		    ResizeComponents.ResizeDataGridView(dgvOtvori,
												dgvColumnName,
												dgvColumnHeaderText,
												dgvColumnHeaderTextEng);

			if (dgvOtvori.Parent != null)
			{
				dgvOtvori.Height = dgvOtvori.Parent.Height - 20;
			}
		}

        /// <summary>
        /// Stores a width number in each column's Tag by position in the column order: 300 for the
        /// name, 200 for Uw, 40 for the image column and 120 for the rest. Adding or reordering
        /// columns shifts which column gets which value.
        /// </summary>
        private void SetMaxWidth()
        {
            dgvOtvori.Columns[0].Tag = 300;
            dgvOtvori.Columns[1].Tag = 120;
            dgvOtvori.Columns[2].Tag = 120;
            dgvOtvori.Columns[3].Tag = 120;
            dgvOtvori.Columns[4].Tag = 120;
            dgvOtvori.Columns[5].Tag = 120;
            dgvOtvori.Columns[6].Tag = 120;
            dgvOtvori.Columns[7].Tag = 120;
            dgvOtvori.Columns[8].Tag = 120;
            dgvOtvori.Columns[9].Tag = 200;
            dgvOtvori.Columns[10].Tag = 40;          
        }

        /// <summary>
        /// The image column has no DataPropertyName, so its values are set by hand from each row's
        /// bound Otvor (ErrorList.HighestErrorImage). Rebinding creates new rows, so this must run
        /// after every DataSource change.
        /// </summary>
        private void PaintDgvCells()
        {
            foreach (DataGridViewRow r in dgvOtvori.Rows)
            {
                foreach (DataGridViewCell c in r.Cells)
                {
                    if (c.OwningColumn.Name == "Zadovoljava")
                        c.Value = (r.DataBoundItem as Otvor).ErrorList.HighestErrorImage;                                 
                }
            }            
        }

        /// <summary>
        /// Paired with ResumeAll, which resumes the same three controls in reverse order.
        /// </summary>
        private void SuspendAll()
        {
            this.SuspendLayout();
            UcOtvorQI.SuspendLayout();
            dgvOtvori.SuspendLayout();
        }

        private void ResumeAll()
        {
            dgvOtvori.ResumeLayout();
            UcOtvorQI.ResumeLayout();
            this.ResumeLayout();
        }
        #endregion Methods

        #region EventHandlers

        /// <summary>
        /// Clears the selection before the first binding so no opening from an earlier state stays
        /// selected.
        /// </summary>
        private void frmOtvoriMain_Load(object sender, EventArgs e)
        {
            SelectedOtvor = null;
            // For Mono: bound as an array, the columns take Otvor's properties (over a list, those of its first item's type).
            OtvoriCollectionBindingSource.DataSource = OtvorCollection.Instance.GetListByZona(SharedGlobals.Instance.ActiveZona as Zona).ToArray();
        }

        private void frmOtvoriMain_FormSelected(object sender, EventArgs e)
        {
            HandleComponentsDisplay();
        }
	
		 /// <summary>
		 /// Only acts when the form becomes visible. Example: Position 4 with three openings left
		 /// in the zone gives Min(4, 2) = 2 before rebinding.
		 /// </summary>
		 private void frmOtvoriMain_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {            
                // Reselecting from the binding source's Current keeps SelectedOtvor in step with
                // the grid after rebinding.
                // For Mono: its grid reads Current from the shorter list before moving the position into it.
                OtvoriCollectionBindingSource.Position = Math.Min(OtvoriCollectionBindingSource.Position, OtvorCollection.Instance.GetListByZona(SharedGlobals.Instance.ActiveZona as Zona).Count - 1);
                OtvoriCollectionBindingSource.DataSource = OtvorCollection.Instance.GetListByZona(SharedGlobals.Instance.ActiveZona as Zona).ToArray();
                // Current is null when the rebound list is empty, which clears the selection and
                // the property panel.
                SelectedOtvor = OtvoriCollectionBindingSource.Current as Otvor;
                PaintDgvCells();

                if (SelectedOtvor != null)
                    SelectedOtvor.RefreshPropertiesReadOnlyAttribute();
            }
        }


        /// <summary>
        /// Ignored while FormState is Dgv; otherwise selection follows the binding source's
        /// Current.
        /// </summary>
        private void dgvOtvori_SelectionChanged(object sender, EventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Dgv && 
                SelectedOtvor != OtvoriCollectionBindingSource.Current as Otvor)
                SelectedOtvor = OtvoriCollectionBindingSource.Current as Otvor; 
        }

        /// <summary>
        /// Applies only to calculated openings (Proracun == Da); the event args are expected to be
        /// UcOkvirSlikaEventArgs.
        /// </summary>
        private void UcOdabirVrsteOkvira_TipOkviraChanged(object sender, EventArgs e)
        {
            // Predavanje informacije iz slot tipa na sloj tipa
            if (SelectedOtvor != null && SelectedOtvor.Proracun == (int)ProracunOtvori.DaNe.Da)
                (SelectedOtvor as ProracunOtvor).TipOkvira = (e as UcOkvirSlikaEventArgs).tipOkvira;   
        }
        private void UcOdabirVrsteOkvira_OkvirSlikaChanged(object sender, EventArgs e)
        {
            // Predavanje informacije iz slot tipa na sloj tipa
            if (SelectedOtvor != null && SelectedOtvor.Proracun == (int)ProracunOtvori.DaNe.Da)
                (SelectedOtvor as ProracunOtvor).VrstaOkvira = (e as UcOkvirSlikaEventArgs).vrstaOkvira;           
        }

        /// <summary>
        /// The text is parsed with float.TryParse; text that does not parse leaves 0, so "abc"
        /// writes 0. txtBrI goes through the string property with two decimals, e.g. 3 becomes
        /// "3.00" with the current culture's separator. An unknown box name changes nothing but
        /// still refreshes and records the template.
        /// </summary>
        private void UcOtvorQI_BrojOtvoraChanged(object sender,EventArgs e)
        {
            if (SelectedOtvor != null)
            {
                float outFloat;
                TextBox t = (TextBox)(e as OtvorQIEventArgs).BrojTextBox;
                float.TryParse(t.Text, out outFloat);

                switch (((e as OtvorQIEventArgs).BrojTextBox as TextBox).Name)
                {
                    case ("txtBrI"):
                        SelectedOtvor.strBrI = string.Format("{0:0.00}", outFloat);
                        break;
                    case ("txtBrZ"):
                        SelectedOtvor.BrZ = outFloat;
                        break;
                    case ("txtBrS"):
                        SelectedOtvor.BrS = outFloat;
                        break;
                    case ("txtBrJ"):
                        SelectedOtvor.BrJ = outFloat;
                        break;
                    case ("txtBrSI"):
                        SelectedOtvor.BrSI = outFloat;
                        break;
                    case ("txtBrSZ"):
                        SelectedOtvor.BrSZ = outFloat;
                        break;
                    case ("txtBrJI"):
                        SelectedOtvor.BrJI = outFloat;
                        break;
                    case ("txtBrJZ"):
                        SelectedOtvor.BrJZ = outFloat;
                        break;
                }
                // Refresh redraws the bound text columns with the new value. The type test is
                // exact, so only an object whose runtime type is ProracunOtvor becomes
                // TemplateProracun and every other type becomes TemplateDeklarirani.
                dgvOtvori.Refresh();
                if (this._selectedOtvor.GetType() == typeof(ProracunOtvor))
                {                    
                    TemplateProracun = SelectedOtvor;
                }
                else
                {
                    TemplateDeklarirani = SelectedOtvor;
                }
            }
        }

        /// <summary>
        /// Same pattern as the count handler: write Uw, redraw the grid, record the template.
        /// </summary>
        private void UcOtvorQI_UwChanged(object sender,EventArgs e)
        {
            if (SelectedOtvor != null)
            {                
                SelectedOtvor.Uw = (e as OtvorQIEventArgs).Uw;
                dgvOtvori.Refresh();

                if (this._selectedOtvor.GetType() == typeof(ProracunOtvor))
                {
                    TemplateProracun = SelectedOtvor;
                }
                else
                {
                    TemplateDeklarirani = SelectedOtvor;
                }
            }
        }
        private void UcOtvorQI_UgChanged(object sender, EventArgs e)
        {
            if (SelectedOtvor != null)
            {                
                SelectedOtvor.Ug = (e as OtvorQIEventArgs).Ug;
                dgvOtvori.Refresh();

                if (this._selectedOtvor.GetType() == typeof(ProracunOtvor))
                {
                    TemplateProracun = SelectedOtvor;
                }
                else
                {
                    TemplateDeklarirani = SelectedOtvor;
                }
            }
        }
        /// <summary>
        /// The area reaches the opening through its string property, via ToString of the value from
        /// the event args.
        /// </summary>
        private void UcOtvorQI_PovrsinaChanged(object sender, EventArgs e)
        {
            if (SelectedOtvor != null)
            {      
                SelectedOtvor.strPlostinaW = (e as OtvorQIEventArgs).PovrsinaOtvora.ToString();
                dgvOtvori.Refresh();

                if (this._selectedOtvor.GetType() == typeof(ProracunOtvor))
                {
                    TemplateProracun = SelectedOtvor;
                }
                else
                {
                    TemplateDeklarirani = SelectedOtvor;
                }
            }
        }
        /// <summary>
        /// Writes the name, then redraws and records the template as the other editor handlers do.
        /// </summary>
        private void UcOtvorQI_NazivChanged(object sender,EventArgs e)
        {
            if (SelectedOtvor != null)
            {                
                SelectedOtvor.NazivOtvora = (e as OtvorQIEventArgs).Naziv;
                dgvOtvori.Refresh();

                if (this._selectedOtvor.GetType() == typeof(ProracunOtvor))
                {
                    TemplateProracun = SelectedOtvor;
                }
                else
                {
                    TemplateDeklarirani = SelectedOtvor;
                }
            }
        }
        
        /// <summary>
        /// MultiSelect is false, so SelectedRows holds at most one row; this handler skips while
        /// FormState is Dgv.
        /// </summary>
        private void dgvOtvori_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Dgv &&             
              dgvOtvori.SelectedRows.Count > 0)                    
                SelectedOtvor = dgvOtvori.SelectedRows[0].DataBoundItem as Otvor;
        }

        /// <summary>
        /// Hidden forms skip this and rebind on becoming visible. The selection is cleared before
        /// rebinding so the previous zone's opening is not kept as selected.
        /// </summary>
        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {            
            if(Visible)
            {
                // For Mono: its grid reads Current from the shorter list before moving the position into it.
                OtvoriCollectionBindingSource.Position = Math.Min(OtvoriCollectionBindingSource.Position, OtvorCollection.Instance.GetListByZona(SharedGlobals.Instance.ActiveZona as Zona).Count - 1);
                SelectedOtvor = null;                               
                OtvoriCollectionBindingSource.DataSource = OtvorCollection.Instance.GetListByZona(SharedGlobals.Instance.ActiveZona as Zona).ToArray();
                PaintDgvCells();
            }
        }

        /// <summary>
        /// Runs for every subscribed instance, each using its own SelectedOtvor.
        /// ui.OnPropertiesChanged is called only when an opening is selected.
        /// </summary>
        private void frmOtvoriMain_SelectedOtvorChange(object sender, System.EventArgs e)
        {   
            Properties = SelectedOtvor;
            if (SelectedOtvor != null)
            {
                SelectedOtvor.RefreshPropertiesReadOnlyAttribute();
                ui.OnPropertiesChanged();
            }
            HandleComponentsDisplay();            
        }

        private void UcOdabirPredloska_UgUwChanged(object sender, System.EventArgs e)
        {
            dgvOtvori.Refresh();
        }

        /// <summary>
        /// A change in the selected opening's errors can change its status image, so the image
        /// column is repainted.
        /// </summary>
        private void SelectedOtvor_ErrorsListChanged(Object sender, EventArgs e)
        {
            PaintDgvCells();
        }

        /// <summary>
        /// The event args' Proracun flag chooses the type. The object is added to the collection
        /// before the template is applied, so ObjectAdded rebinds the grid first. The listed names
        /// are passed with the template to Logika.PopulateObject.
        /// </summary>
        private void UcOtvorQI_NewOtvorAdded(object sender, EventArgs e)
        {
            string[] propertyNotToClean = new string[] { "Id",
                                                         "NazivOtvora",
                                                         "BrS",
                                                         "BrJ",                                                         
                                                         "BrI",                                                        
                                                         "BrZ",
                                                         "BrSZ",
                                                         "BrSI",
                                                         "BrJZ",
                                                         "BrJI"};

            // Deklariran(0) ili Proracun(1)
            Otvor o = null;
            if ((e as OtvorQIEventArgs).Proracun) 
            {
                o = new ProracunOtvor();
                OtvorCollection.Instance.Add(o);      
                if (TemplateProracun != null)           
                    Logika.PopulateObject(TemplateProracun, o, propertyNotToClean, false);    
                               
            }
            else //Deklariran otvor
            {
                o = new DeklariraniOtvor();
                OtvorCollection.Instance.Add(o);      
                if (TemplateDeklarirani != null)        
                    Logika.PopulateObject(TemplateDeklarirani, o, propertyNotToClean, false);
            }

            // The new opening is then selected; if it already is selected, the event is raised
            // directly, since the setter would not fire it for the same reference.
            OtvoriCollectionBindingSource.MoveLast();
            // Selecting the new opening, or raising the event directly when it is already selected,
            // fires SelectedOtvorChange, so the editor and property panel show the populated object.
            if (SelectedOtvor == o)
                OnSelectedOtvorChange();
            else
                SelectedOtvor = o;
        }

        /// <summary>
        /// Only visible forms rebind here; a hidden one rebinds when it is shown. After rebinding
        /// it moves to the last row, repaints the images and puts focus in the editor.
        /// </summary>
        private void OtvorCollection_ObjectAdded(object sender, EventArgs e)
        {         
            if (Visible)
            {                
                SuspendAll();
                List<Otvor> source = OtvorCollection.Instance.GetListByZona(SharedGlobals.Instance.ActiveZona as Zona);               
                OtvoriCollectionBindingSource.DataSource = source.ToArray();                
                //Sigurna je da je doda ps na zadnji, te mu se forcebly premješta fokus na zadnji redak
                //jer prilikom dodavanja niza otvora uzastopce, nebi išlo bez da je na zadnji redak.
                OtvoriCollectionBindingSource.MoveLast();               
                PaintDgvCells();               
                UcOtvorQI.InitializeFocus();
                this.ResumeLayout();
                ResumeAll();                
            }             
        }

        /// <summary>
        /// The position is clamped to the shorter list, e.g. five openings at position 4 with one
        /// removed gives Min(4, 3) = 3.
        /// </summary>
        private void OtvorCollection_ObjectRemoved(object sender, EventArgs e)
        {            
            if (Visible)
            {
                //Pazi jer selected property nije bindan, te nije okinut obavijest o promjeni
                SuspendAll();                
                List<Otvor> source = OtvorCollection.Instance.GetListByZona(SharedGlobals.Instance.ActiveZona as Zona);              
                // For Mono: its grid reads Current from the shorter list before moving the position into it.
                OtvoriCollectionBindingSource.Position = Math.Min(OtvoriCollectionBindingSource.Position, source.Count - 1);
                OtvoriCollectionBindingSource.DataSource = source.ToArray();                
                PaintDgvCells();
                ResumeAll();
            }  
        }

        /// <summary>
        /// Double-clicking a row only moves focus into the editor; selection is handled by the
        /// click and selection handlers.
        /// </summary>
        private void dgvOtvori_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {   
            UcOtvorQI.InitializeFocus();
        }

        /// <summary>
        /// The bound text columns are redrawn when the collection reports a calculation change.
        /// </summary>
        private void OtvorCollection_ProracunChanged(object sender, EventArgs e)
        {
            dgvOtvori.Refresh();
        }

        /// <summary>
        /// Resizing is done only while the current form is a frmOtvoriMain.
        /// </summary>
        private void frmOtvoriMain_Resize(object sender, EventArgs e)
        {
            // Kako je ovaj form ujedno i object edit, dobro je znati da je trenutno aktivan
            if (CommonFormElementsAbstract.CurrentForm is frmOtvoriMain)
            {
                ResizeControls();             
            }

        }
        
	    #endregion EventHandlers        
    }
}
