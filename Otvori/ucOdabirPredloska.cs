/*
 * Lets the user pick a frame material, a frame template, a glazing period and a glazing template,
 * shows the resulting Uf, Ug and Uw, and writes them into the selected opening. Assigning
 * OdabraniOtvor subscribes to that opening's UsePredlozakU event, whose handler fills the material
 * list, preselects the opening's stored choices and shows this control in a dialog through
 * uiDeklariraniOtvori. Choices cascade: a material click refills the frame templates, the frame
 * template setter refills the period combo and glazing list, and glazing or period changes refresh
 * the text boxes. The apply button copies the values into the opening, raises UgUwChanged and
 * closes the hosting form. The two selected_ID fields and the Selected* properties are separate
 * state, so each handler that changes a selection assigns both.
 */
using System;
using System.Windows.Forms;
using Proracuni.Otvori;
using BasicLibrary;
using SharedUI;
using Basics;

namespace Otvori
	{
	public partial class ucOdabirPredloska : comUserControl
		{
		/// <summary>
		/// Set only through OdabraniOtvor so that the UsePredlozakU subscription follows the
		/// instance.
		/// </summary>
		private DeklariraniOtvor _odabraniOtvor;
		/// <summary>
		/// Together with the next field this is the key pair passed to
		/// PredlozakTablicaOtvoraCollection.Find in getTxtUw and SaveValues.
		/// </summary>
		int selected_ID_PredlozakOkvira;
		int selected_ID_PredlozakVrstaOstakljenja;
		PredlozakOkvira _selectedPredlozakOkvira;
		PredlozakVrstaOstakljenja _selectedPredlozakOstakljenja;
		TipOkvira _selectedTipOkvira;
		/// <summary>
		/// HandleComponentsVisibility uses it to show this control in a dialog, so it has to be
		/// assigned before the opening raises UsePredlozakU.
		/// </summary>
		private BasicLibrary.Interface _uiDeklariraniOtvori;

		/// <summary>
		/// Raised from OnUgUwChanged after the apply button has written the values into the
		/// opening.
		/// </summary>
		public event EventHandler UgUwChanged;

		public ucOdabirPredloska() : base()
			{
			InitializeComponent();
			SubscribeEvents();

			base.InfoMessage = "Omogućuje brzi unos Uw i Ug na temelju ponuđenog predloška prema tipovima otvara"
								+ " i vrsti ostakljenja!";
			}

		~ucOdabirPredloska()
			{
			UnsubscribeEvents();
			}

		/// <summary>
		/// Subscribes to all events.
		/// </summary>
		public void SubscribeEvents()
			{
			}

		/// <summary>
		/// Unsubscribes all events.
		/// </summary>
		public void UnsubscribeEvents()
			{
			}

		/// <summary>
		/// Assigning the same instance again does nothing, so the handler is never attached twice;
		/// a new opening gets the handler only after it has been removed from the previous one.
		/// </summary>
		public DeklariraniOtvor OdabraniOtvor
			{
			get { return _odabraniOtvor; }
			set
				{
				if (_odabraniOtvor != value)
					{
					if (_odabraniOtvor != null)
						{
						_odabraniOtvor.UsePredlozakU -= SelectedOtvor_UsePredlozakU;
						}

					_odabraniOtvor = value;
					if (_odabraniOtvor != null)
						{
						_odabraniOtvor.UsePredlozakU += SelectedOtvor_UsePredlozakU;
						}
					}
				}
			}

		/// <summary>
		/// Order matters: the period combo is refilled and then set to the opening's stored period
		/// before the glazing list is built, because PopulateListViewOstakljenja filters by
		/// cmbRazdoblje.SelectedItem. A null value fails in PopulateCmbRazdoblje, which reads its
		/// Id.
		/// </summary>
		PredlozakOkvira SelectedPredlozakOkvira
			{
			get { return _selectedPredlozakOkvira; }
			set
				{
				_selectedPredlozakOkvira = value;
				// select item in list;
				SelectedPopisOkviraItemInList();
				PopulateCmbRazdoblje();
				cmbRazdobljeSelectedItem();
				PopulateListViewOstakljenja();
				}
			}

		/// <summary>
		/// Highlighting may replace the value with the first listed glazing, so after assignment
		/// the getter can return a different template than was given.
		/// </summary>
		PredlozakVrstaOstakljenja SelectedPredlozakVrstaOstakljenja
			{
			get { return _selectedPredlozakOstakljenja; }
			set
				{
				_selectedPredlozakOstakljenja = value;
				// select item in list
				SelectedPopisOstakljenjaItemInList();
				}
			}

		TipOkvira SelectedTipOkvira
			{
			get { return _selectedTipOkvira; }
			set
				{
				_selectedTipOkvira = value;
				SelectedPopisTipOkviraItemInList();
				}
			}

		public BasicLibrary.Interface uiDeklariraniOtvori
			{
			get { return _uiDeklariraniOtvori; }
			set { _uiDeklariraniOtvori = value; }
			}


		#region Methods
	
		// populate all available tip okvira into list view
		public void PopulateListViewMaterijalOkvira()
			{
			// set defaults to nothing
			lvMaterijalOkvira.SuspendLayout();
			lvMaterijalOkvira.Items.Clear();
			ListViewItem lvi;
			// Each row's text is the type's Id as a string; the selection helpers and
			// lvMaterijalOkvira_Click parse it back with int.Parse.
			foreach (TipOkvira to in TipOkviraCollection.Instance)
				{
				lvi = lvMaterijalOkvira.Items.Add(to.Id.ToString());
				lvi.SubItems.Add(to.VrstaMaterijala);
				lvi.ToolTipText = to.ObjectName;
				}

			lvMaterijalOkvira.ResumeLayout();
			lvMaterijalOkvira.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

			}
		public void PopulateListViewOkvira()
			{
			// set defaults to nothing
			this.lvPopisOkvira.SuspendLayout();
			this.lvPopisOkvira.Items.Clear();
			// With no opening the list stays empty; otherwise SelectedTipOkvira must be non-null,
			// since its Id filters the templates.
			if (OdabraniOtvor != null)
				{
				ListViewItem lvi;
				foreach (PredlozakOkvira po in PredlozakOkviraCollection.Instance)
					{
					if (po.idTipOkvira == SelectedTipOkvira.Id)
						{
						lvi = lvPopisOkvira.Items.Add(po.Id.ToString());
						lvi.SubItems.Add(po.Naziv);
						lvi.ToolTipText = po.ObjectName;
						}
					}
				}

			this.lvPopisOkvira.ResumeLayout();
			lvPopisOkvira.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			}
		public void PopulateCmbRazdoblje()
			{
			cmbRazdoblje.SuspendLayout();
			cmbRazdoblje.Items.Clear();
			PredlozakVrstaOstakljenja pvo = null;
			int id_PredlozakVrstaOstakljenja = 0;
			// Collects the distinct periods of the glazing templates paired with the current frame
			// template; for example, pairs with glazings in periods A, A and B give the items A
			// and B.
			for (int i = 0; i < PredlozakTablicaOtvoraCollection.Instance.Count; i++)
				{
				if (PredlozakTablicaOtvoraCollection.Instance[i].ID_PredlozakOkvira == SelectedPredlozakOkvira.Id)
					{
					id_PredlozakVrstaOstakljenja = PredlozakTablicaOtvoraCollection.Instance[i].ID_PredlozakVrstaOstakljenja;
					pvo = PredlozakVrstaOstakljenjaCollection.Instance.Find(id_PredlozakVrstaOstakljenja);
					if (!cmbRazdoblje.Items.Contains(pvo.Razdoblje))
						{
						cmbRazdoblje.Items.Add(pvo.Razdoblje);
						}
					}
				}

			if (cmbRazdoblje.Items.Count > 0)
				{
				// Setting the index from code does not raise SelectionChangeCommitted, so the
				// glazing list is not refilled here; callers do that themselves.
				cmbRazdoblje.SelectedIndex = 0;
				}
			cmbRazdoblje.ResumeLayout();
			}
		public void PopulateListViewOstakljenja()
			{
			// set defaults to nothing
			this.lvPopisOstakljenja.SuspendLayout();
			this.lvPopisOstakljenja.Items.Clear();
			PredlozakVrstaOstakljenja pvo = null;
			int id_PredlozakVrstaOstakljenja = 0;
			for (int i = 0; i < PredlozakTablicaOtvoraCollection.Instance.Count; i++)
				{
				// When the combo is empty SelectedItem is null, and no row with a non-null period
				// matches, so the list stays empty.
				if (PredlozakTablicaOtvoraCollection.Instance[i].ID_PredlozakOkvira == SelectedPredlozakOkvira.Id &&
					PredlozakTablicaOtvoraCollection.Instance[i].Razdoblje.Equals(cmbRazdoblje.SelectedItem))
					{
					id_PredlozakVrstaOstakljenja = PredlozakTablicaOtvoraCollection.Instance[i].ID_PredlozakVrstaOstakljenja;
					pvo = PredlozakVrstaOstakljenjaCollection.Instance.Find(id_PredlozakVrstaOstakljenja);
					// The row text is the glazing template ID from the table row, which the click
					// handlers later parse and look up.
					ListViewItem lvi = lvPopisOstakljenja.Items.Add(id_PredlozakVrstaOstakljenja.ToString());
					lvi.SubItems.Add(pvo.Ostakljenje);
					lvi.ToolTipText = pvo.Ostakljenje;
					}
				}
			this.lvPopisOstakljenja.ResumeLayout();
			lvPopisOstakljenja.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			}

		// to initialize focus if needed after handles are initialized
		public void InitializeFocus()
			{
			this.lvMaterijalOkvira.Focus();
			}

		// if changes are made, repopulate and show fields with new data
		private void ValuesUgUwChanged()
			{
			// Both Selected* properties must be non-null here; Uw comes from the pair table, not
			// from either template.
			txtUf.Text = SelectedPredlozakOkvira.strUf;
			txtUg.Text = SelectedPredlozakVrstaOstakljenja.strUg;
			txtUw.Text = getTxtUw();
			}

		private string getTxtUw()
			{
			// When the pair of IDs has no table row, Uw falls back to the first listed glazing,
			// which requires the glazing list to have at least one row.
			if (PredlozakTablicaOtvoraCollection.Instance.Find(selected_ID_PredlozakOkvira, selected_ID_PredlozakVrstaOstakljenja)== null)
				{
				return PredlozakTablicaOtvoraCollection.Instance.Find(selected_ID_PredlozakOkvira, 
					int.Parse(this.lvPopisOstakljenja.Items[0].Text)).strUw;
				}
			return PredlozakTablicaOtvoraCollection.Instance.Find(selected_ID_PredlozakOkvira, 
				selected_ID_PredlozakVrstaOstakljenja).strUw;
			}

		// save values for selected Deklarirani otvor
		private void SaveValues()
			{
			// save selected values
			SelectedValuesInListViewSaved();

			// check all, firs one nad list is default
			CheckSelectedItemsInListView();

			// Ug comes from the glazing template, Uw from the table row for the ID pair and Uf
			// from the frame template; the check above runs first so the glazing ID matches the
			// highlighted row.
			OdabraniOtvor.Ug = SelectedPredlozakVrstaOstakljenja.Ug;
			OdabraniOtvor.Uw = PredlozakTablicaOtvoraCollection.Instance.Find(selected_ID_PredlozakOkvira,
							selected_ID_PredlozakVrstaOstakljenja).Uw;
			OdabraniOtvor.Uf = SelectedPredlozakOkvira.Uf;

			// triger event
			OnUgUwChanged();
			}

		/// <summary>
		/// Makes sure each list has a highlighted row and that
		/// selected_ID_PredlozakVrstaOstakljenja matches the highlighted glazing, falling back to
		/// the current template's row or the first row.
		/// </summary>
		private void CheckSelectedItemsInListView()
			{
			if (lvMaterijalOkvira.SelectedItems.Count == 0)
				{
				SelectedPopisTipOkviraItemInList();
				}
			if (lvPopisOkvira.SelectedItems.Count == 0)
				{
				SelectedPopisOkviraItemInList();
				}

			if (lvPopisOstakljenja.SelectedItems.Count > 0)
				{
				selected_ID_PredlozakVrstaOstakljenja = int.Parse(this.lvPopisOstakljenja.SelectedItems[0].Text);
				}
			else
				{
				SelectedPopisOstakljenjaItemInList();
				selected_ID_PredlozakVrstaOstakljenja = SelectedPredlozakVrstaOstakljenja.Id;
				}
			}

		private void SelectedValuesInListViewSaved()
			{
			this.OdabraniOtvor.TipOkvira = SelectedTipOkvira;
			OdabraniOtvor.PredlozakOkvira = SelectedPredlozakOkvira;
			OdabraniOtvor.PredlozakVrstaOstakljenja = SelectedPredlozakVrstaOstakljenja;
			}

		// sets suspend layout on control init on show
		public void DoSuspendLayout()
			{
			this.lvPopisOkvira.SuspendLayout();
			this.lvPopisOstakljenja.SuspendLayout();
			}
		// centralized popul
		public void HandleComponentsVisibility(bool show = true)
			{
			// shows only if table of available prozori of spec. tipOkvira isn't empty!
			if (show)
				{
				// The material list has to exist before SelectedTipOkvira is assigned, because the
				// setter highlights its row.
				PopulateListViewMaterijalOkvira();
				SelectedTipOkvira = _odabraniOtvor.TipOkvira;
				// A type with ChkBeton equal to 1 gets empty, disabled template lists and no Ug/Uw
				// values.
				if (OdabraniOtvor.TipOkvira.ChkBeton != 1)
					{
					//Beton = false
					selected_ID_PredlozakOkvira = _odabraniOtvor.IdPredlozakOkvira;
					selected_ID_PredlozakVrstaOstakljenja = _odabraniOtvor.IdPredlozakVrstaOstakljenja;
					PopulateListViewOkvira();
					// Set after PopulateListViewOkvira so the row can be highlighted; the setter
					// also builds the combo and glazing list before the glazing template is
					// chosen.
					SelectedPredlozakOkvira = _odabraniOtvor.PredlozakOkvira;
					SelectedPredlozakVrstaOstakljenja = PredlozakVrstaOstakljenjaCollection.Instance.Find(selected_ID_PredlozakVrstaOstakljenja);
					ValuesUgUwChanged();
					enableListViewFields();
					}
				else
					{
					//materijali su Beton/aluminij (Beton = true)
					clerListViewFields();
					disableListViewFields();
					}
				// InitializeFocus runs only after this call returns.
				uiDeklariraniOtvori.ShowUcInFormDialog(this, "Odabir tipa okvira", -1, -1);
				InitializeFocus();
				}
			}

		private void SelectedPopisTipOkviraItemInList()
			{
			// Assigning through the setter calls this method again; with the opening's type
			// non-null that inner call does the highlighting and the outer one repeats it.
			if (SelectedTipOkvira == null)
				{ SelectedTipOkvira = OdabraniOtvor.TipOkvira; }
			this.lvMaterijalOkvira.SelectedItems.Clear();

			// due to list initialization!
			if (lvMaterijalOkvira.FocusedItem != null)
				{ lvMaterijalOkvira.FocusedItem.Focused = false; }

			if (SelectedTipOkvira != null)
				{
				foreach (ListViewItem lvi in lvMaterijalOkvira.Items)
					{
					if (int.Parse(lvi.Text) == SelectedTipOkvira.Id)
						{
						lvi.Selected = true;
						lvMaterijalOkvira.Items[lvi.Index].Selected = true;
						lvMaterijalOkvira.Items[lvi.Index].Focused = true;
						lvMaterijalOkvira.EnsureVisible(lvi.Index);
						break;
						}
					}
				}
			}
		private void SelectedPopisOkviraItemInList()
			{
			this.lvPopisOkvira.SelectedItems.Clear();
			// due to list initialization!
			if (lvPopisOkvira.FocusedItem != null)
				{ lvPopisOkvira.FocusedItem.Focused = false; }

			if (SelectedPredlozakOkvira != null)
				{
				// For Mono: SelectedItems stays empty until the list has its handle, so a found flag tells it.
				bool found = false;
				foreach (ListViewItem lvi in this.lvPopisOkvira.Items)
					{
					if (int.Parse(lvi.Text) == SelectedPredlozakOkvira.Id)
						{
						found = true;
						lvi.Selected = true;
						lvPopisOkvira.Items[lvi.Index].Selected = true;
						lvPopisOkvira.Items[lvi.Index].Focused = true;
						lvPopisOkvira.EnsureVisible(lvi.Index);
						break;
						}
					}
				// The first row is taken when the template is not listed; this needs at least one
				// row.
				if (!found)
					{
					// always select first one of none selected
					lvPopisOkvira.Items[0].Selected = true;
					lvPopisOkvira.Items[0].Focused = true;
					lvPopisOkvira.EnsureVisible(0);
					}
				}
			}
		private void SelectedPopisOstakljenjaItemInList()
			{
			this.lvPopisOstakljenja.SelectedItems.Clear();
			// due to list initialization!
			if (lvPopisOstakljenja.FocusedItem != null)
				{ lvPopisOstakljenja.FocusedItem.Focused = false; }

			if (SelectedPredlozakVrstaOstakljenja != null)
				{
				// For Mono: SelectedItems stays empty until the list has its handle, so a found flag tells it.
				bool found = false;
				foreach (ListViewItem lvi in this.lvPopisOstakljenja.Items)
					{
					if (int.Parse(lvi.Text) == SelectedPredlozakVrstaOstakljenja.Id)
						{
						found = true;
						lvi.Selected = true;
						lvPopisOstakljenja.Items[lvi.Index].Selected = true;
						lvPopisOstakljenja.Items[lvi.Index].Focused = true;
						lvPopisOstakljenja.EnsureVisible(lvi.Index);
						break;
						}
					}
				// If the template is not listed, the setter is given the first listed glazing. The
				// setter calls this method again, and that second call finds the row (found), so the
				// recursion ends after one step.
				if (!found)
					{ SelectedPredlozakVrstaOstakljenja = PredlozakVrstaOstakljenjaCollection.Instance.Find(int.Parse
																			(this.lvPopisOstakljenja.Items[0].Text)); }
				}
			}
		/// <summary>
		/// Runs after a material click: non-Beton types get their frame templates listed, the first
		/// template chosen through the cascading setter, and then the first glazing if any exists.
		/// </summary>
		private void TestPopulateListView()
			{
			if (SelectedTipOkvira.ChkBeton == 1) //Beton = true
				{
				clerListViewFields();
				disableListViewFields();

				}
			else
				{
				enableListViewFields();
				PopulateListViewOkvira();
				SelectedPredlozakOkvira = PredlozakOkviraCollection.Instance
											.Find(int.Parse(this.lvPopisOkvira.Items[0].Text)) as PredlozakOkvira;

				// With no glazing rows the text boxes keep their previous values.
				if (this.lvPopisOstakljenja.Items.Count != 0)
					{
					selected_ID_PredlozakOkvira = SelectedPredlozakOkvira.Id;
					SelectedPredlozakVrstaOstakljenja = PredlozakVrstaOstakljenjaCollection.Instance.Find(
															int.Parse(this.lvPopisOstakljenja.Items[0].Text));
					ValuesUgUwChanged();
					}
				}
			}

		private void clerListViewFields()
			{
			this.lvPopisOkvira.Items.Clear();
			this.lvPopisOstakljenja.Items.Clear();
			this.cmbRazdoblje.Items.Clear();
			}
		private void enableListViewFields()
			{
			this.lvPopisOkvira.Enabled = true;
			this.lvPopisOstakljenja.Enabled = true;
			this.cmbRazdoblje.Enabled = true;
			this.btnInsertUgUw.Enabled = true;
			}

		private void disableListViewFields()
			{
			this.lvPopisOkvira.Enabled = false;
			this.lvPopisOstakljenja.Enabled = false;
			this.cmbRazdoblje.Enabled = false;
			this.btnInsertUgUw.Enabled = false;
			}

		private void cmbRazdobljeSelectedItem()
			{
			for (int i = 0; i < this.cmbRazdoblje.Items.Count; i++)
				{
				// The loop does not stop at a match, so the last equal item wins; the opening's
				// stored glazing template must be non-null.
				if (this.cmbRazdoblje.Items[i].Equals(OdabraniOtvor.PredlozakVrstaOstakljenja.Razdoblje))
					{
					this.cmbRazdoblje.SelectedIndex = i;
					}
				}
			}

		#endregion


		#region Event Handling
		/// <summary>
		/// To show components Odabira Tipa okvira
		/// </summary>
		private void SelectedOtvor_UsePredlozakU(object sender, EventArgs e)
			{
			HandleComponentsVisibility(true);
			}

		///<summary>To save VRSTA OKVIRA</summary>
		private void lvPopisOkvira_KeyPress(object sender, KeyPressEventArgs e)
			{
			// Enter moves focus to the glazing list, then to the apply button, for keyboard-only
			// entry.
			if (e.KeyChar == '\r')
				{ this.lvPopisOstakljenja.Focus(); }
			}
		///<summary>To save VRSTA OSTAKLJENJA</summary>
		private void lvPopisOstakljenja_KeyPress(object sender, KeyPressEventArgs e)
			{
			if (e.KeyChar == '\r')
				{ this.btnInsertUgUw.Focus(); }
			}

		#region Click

		private void btnInsertUgUw_Click(object sender, EventArgs e)
			{
			SaveValues();
			// Only a Form that directly contains this control is closed; in other hosts the
			// control stays open after saving.
			if (base.Parent != null && base.Parent is Form)
				{
				((Form)base.Parent).Close();
				}
			}


		private void lvPopisOkvira_Click(object sender, EventArgs e)
			{

			// Without a highlighted row the previous frame template is kept and used below.
			if (lvPopisOkvira.SelectedItems.Count > 0)
				{
				SelectedPredlozakOkvira = PredlozakOkviraCollection.Instance
											.Find(int.Parse(this.lvPopisOkvira.SelectedItems[0].Text))
											as PredlozakOkvira;
				OdabraniOtvor.PredlozakOkvira = SelectedPredlozakOkvira;
				// Uf is read back from the opening after the template has been assigned to it.
				this.txtUf.Text = OdabraniOtvor.strUf;
				}
			if (this.lvPopisOstakljenja.Items.Count != 0)
				{
				selected_ID_PredlozakOkvira = SelectedPredlozakOkvira.Id;
				// A new frame template resets the glazing choice to the first listed row.
				selected_ID_PredlozakVrstaOstakljenja = int.Parse(this.lvPopisOstakljenja.Items[0].Text);
				SelectedPredlozakVrstaOstakljenja = PredlozakVrstaOstakljenjaCollection.Instance
													.Find(selected_ID_PredlozakVrstaOstakljenja);
				ValuesUgUwChanged();
				}
			}
		private void lvPopisOstakljenja_Click(object sender, EventArgs e)
			{
			if (lvPopisOstakljenja.SelectedItems.Count != 0)
				{
				selected_ID_PredlozakOkvira = SelectedPredlozakOkvira.Id;
				selected_ID_PredlozakVrstaOstakljenja = int.Parse(this.lvPopisOstakljenja.SelectedItems[0].Text);
				SelectedPredlozakVrstaOstakljenja = PredlozakVrstaOstakljenjaCollection.Instance
													.Find(selected_ID_PredlozakVrstaOstakljenja);
				ValuesUgUwChanged();
				}
			}
		private void cmbRazdoblje_selectedValueChanged(object sender, EventArgs e)
			{
			// Runs only on a user change of period; the list is refilled for the new period and
			// its first glazing is chosen.
			this.PopulateListViewOstakljenja();
			if (this.lvPopisOstakljenja.Items.Count != 0)
				{
				selected_ID_PredlozakOkvira = SelectedPredlozakOkvira.Id;
				selected_ID_PredlozakVrstaOstakljenja = int.Parse(this.lvPopisOstakljenja.Items[0].Text);
				SelectedPredlozakVrstaOstakljenja = PredlozakVrstaOstakljenjaCollection.Instance
													.Find(selected_ID_PredlozakVrstaOstakljenja);
				ValuesUgUwChanged();
				}
			}

		private void lvMaterijalOkvira_Click(object sender, EventArgs e)
			{
			// Reads the first selected row; the type is reassigned only when it differs, but the
			// template lists are rebuilt either way.
			TipOkvira to = TipOkviraCollection.Instance.
							Find(int.Parse(lvMaterijalOkvira.SelectedItems[0].Text));
			if (to != SelectedTipOkvira)
				{
				SelectedTipOkvira = to;
				}

			TestPopulateListView();
			}
		private void btnOdustani_Click(object sender, EventArgs e)
			{
			if (base.Parent != null && base.Parent is Form)
				{
				((Form)base.Parent).Close();
				}
			}
		#endregion

		private void OnUgUwChanged()
			{
			OtvorQIEventArgs e = new OtvorQIEventArgs();
			// Values are parsed from the text boxes, not taken from the opening; a text that does
			// not parse leaves the field at 0.
			float.TryParse(txtUg.Text, out e.Ug);
			float.TryParse(txtUw.Text, out e.Uw);

			//Fire event if we are not loading from XML!!!
			if (UgUwChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.xmlLOADING)
				{
				UgUwChanged(this, e);
				}
			}

		#endregion
		}
	}
