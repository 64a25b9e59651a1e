/*
 * Shows, in a grid, the neighbour-building losses that belong to the active zone's transmission
 * loss record, and keeps that grid, the property view and the selection in step. Load, becoming
 * visible, add/remove notices from the GubitakSusjedniCollection singleton and active-zone changes
 * each rebuild the binding source from GetListByTransmisijskiGubitak, then refill the status image
 * column. Grid clicks and selection changes set SelectedGubitakSusjedni. Its setter moves error
 * and calculation subscriptions to the new item and raises a static event. The handler for that
 * event shows either the selected item or the zone's record as Properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using SharedUI;

using BasicLibrary;

using Basics;

using Proracuni.Zone;
using Proracuni.TransmisijskiGubici;

namespace TransmisijskiGubici
{
	[GlavniProjektVisible (true)]
	[EnergetskiCertifikatVisible (false)]
	public partial class frmTransmisijskiHa : CommonFormElements
	{
		#region Private fields

		/// <summary>
		/// Item whose ErrorsListChanged and ProracunChange the setter keeps hooked; null when no
		/// row is selected.
		/// </summary>
		private GubitakSusjedni			_selectedGubitakSusjedni = null;
		
		#endregion Private fields

		#region Constructors

		public frmTransmisijskiHa (uiTransmisijskiGubici uiTransmisijskiGubici)
		{
			formSetUp (uiTransmisijskiGubici);
		}

		public frmTransmisijskiHa (uiTransmisijskiGubici uiTransmisijskiGubici, int formIndex, int formCount)
		{
			this.formIndex = formIndex;
			this.formCount = formCount;

			formSetUp (uiTransmisijskiGubici);
		}

		/// <summary>
		/// OnLoad is called directly so the Load handler fills the binding source during
		/// construction. SetMaxWidth must run after InitializeComponent because it indexes the
		/// columns created there.
		/// </summary>
		private void formSetUp (uiTransmisijskiGubici uiTransmisijskiGubici)
        {
			ui = uiTransmisijskiGubici;
			ChildForm = this;

			InitializeComponent ();
			OnLoad (null);
			SetMaxWidth ();
		}

		#endregion Constructors

		#region Protected methods
		
		/// <summary>
		/// Also routes VisibleChanged to the FormSelected handler, so showing or hiding the form
		/// resets Properties. The handlers added here go onto the collection singleton and static
		/// events. UnSubscribeEvents must remove exactly the same set, or those sources keep
		/// referencing this form.
		/// </summary>
		protected override void SubscribeEvents ()
		{
			base.SubscribeEvents ();
			
			FormSelected += FrmTransmisijskiHa_FormSelected;
			VisibleChanged += FrmTransmisijskiHa_FormSelected;
			GubitakSusjedniCollection.Instance.ObjectAdded += GubitakSusjedniCollection_ObjectAdded;
			GubitakSusjedniCollection.Instance.ObjectRemoved += GubitakSusjedniCollection_ObjectRemoved;
			SelectedGubitakSusjedniChanged += FrmTransmisijskiHa_SelectedGubitakSusjedniChanged;
			SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;
		}

		protected override void UnSubscribeEvents ()
		{
			base.UnSubscribeEvents ();

			FormSelected -= FrmTransmisijskiHa_FormSelected;
			VisibleChanged -= FrmTransmisijskiHa_FormSelected;
			GubitakSusjedniCollection.Instance.ObjectAdded -= GubitakSusjedniCollection_ObjectAdded;
			GubitakSusjedniCollection.Instance.ObjectRemoved -= GubitakSusjedniCollection_ObjectRemoved;
			SelectedGubitakSusjedniChanged -= FrmTransmisijskiHa_SelectedGubitakSusjedniChanged;
			SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;
		}
		
		#endregion Protected methods

		#region Public properties

		/// <summary>
		/// Looked up again on every read, so it always follows the current active zone. A non-Zona
		/// ActiveZona is passed on as null.
		/// </summary>
		public TransmisijskiGubitak SelectedTransmisijskiGubitak
		{
			get
			{
				return TransmisijskiGubitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Zona);
			}
		}

		public BindingSource GubitakSusjedniCollectionBindingSource
		{
			get
			{
				return this.gubitakSusjedniCollectionBindingSource;
			}
		}

		public GubitakSusjedni SelectedGubitakSusjedni
		{
			get
			{
				return _selectedGubitakSusjedni;
			}
			set
			{
				// When the item changes, the handlers are taken off the old item before being
				// attached to the new one, so at most one item is hooked.
				if (_selectedGubitakSusjedni != value)
				{
					if (_selectedGubitakSusjedni != null)
					{
						_selectedGubitakSusjedni.ErrorsListChanged -= SelectedGubitakSusjedni_ErrorsListChanged;
						_selectedGubitakSusjedni.ProracunChange -= SelectedGubitakSusjedni_ProracunChanged;
					}

					_selectedGubitakSusjedni = value;

					if (_selectedGubitakSusjedni != null)
					{
						_selectedGubitakSusjedni.ErrorsListChanged += SelectedGubitakSusjedni_ErrorsListChanged;
						_selectedGubitakSusjedni.ProracunChange += SelectedGubitakSusjedni_ProracunChanged;
					}
				}

				// Raised even when the value did not change, so clicking the already selected row
				// still refreshes Properties.
				OnSelectedGubitakSusjedniChanged ();
			}
		}

		#endregion Public properties

		#region Private methods

		/// <summary>
		/// Each Tag holds a width in the column order of the AddRange call, from Id at 0 to
		/// Zadovoljava at 8. Adding or reordering columns requires updating these indices.
		/// </summary>
		private void SetMaxWidth ()
		{
			dgvGubiciSusjedni.Columns[0].Tag = 40;
			dgvGubiciSusjedni.Columns[1].Tag = 300;
			dgvGubiciSusjedni.Columns[2].Tag = 120;
			dgvGubiciSusjedni.Columns[3].Tag = 120;
			dgvGubiciSusjedni.Columns[4].Tag = 120;
			dgvGubiciSusjedni.Columns[5].Tag = 120;
			dgvGubiciSusjedni.Columns[6].Tag = 120;
			dgvGubiciSusjedni.Columns[7].Tag = 120;
			dgvGubiciSusjedni.Columns[8].Tag = 40;
		}

		/// <summary>
		/// Zadovoljava has no DataPropertyName, so its image is set here from each bound item's
		/// ErrorList. This must be repeated after every DataSource change.
		/// </summary>
		private void PaintDgvCells ()
		{
			foreach (DataGridViewRow row in dgvGubiciSusjedni.Rows)
			{
				foreach (DataGridViewCell cell in row.Cells)
				{
					if (cell.OwningColumn.Name == "Zadovoljava")
					{
						cell.Value = (row.DataBoundItem as GubitakSusjedni).ErrorList.HighestErrorImage;
					}
				}
			}
		}

		#endregion Private methods

		#region Event handlers

		private void frmTransmisijskiHa_Resize (object sender, EventArgs e)
		{
			if (CurrentForm is frmTransmisijskiHa)
			{
				ResizeComponents.ResizeDataGridView (dgvGubiciSusjedni, null, null, null);
				dgvGubiciSusjedni.Refresh ();
			}
		}

		private void frmTransmisijskiHa_Load (object sender, EventArgs e)
		{
			GubitakSusjedniCollectionBindingSource.DataSource = GubitakSusjedniCollection.Instance.GetListByTransmisijskiGubitak (SelectedTransmisijskiGubitak);
		}

		/// <summary>
		/// The reload happens only on becoming visible, but the shared notification and the repaint
		/// run on hiding too.
		/// </summary>
		private void frmTransmisijskiHa_VisibleChanged (object sender, EventArgs e)
		{
			if (Visible)
				GubitakSusjedniCollectionBindingSource.DataSource = GubitakSusjedniCollection.Instance.GetListByTransmisijskiGubitak (SelectedTransmisijskiGubitak);

			SharedEvents.OnTransmisijskiGubiciFormsVisibleChanged (this, null);
			PaintDgvCells ();
		}

		private void FrmTransmisijskiHa_FormSelected (object sender, EventArgs e)
		{
			if (SelectedGubitakSusjedni != null)
				Properties = SelectedGubitakSusjedni;
			else
				Properties = SelectedTransmisijskiGubitak;

			BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested ("05. Gubici - HA", null);
		}

		/// <summary>
		/// MoveLast makes the last row of the rebuilt list current.
		/// </summary>
		private void GubitakSusjedniCollection_ObjectAdded (object sender, EventArgs e)
		{
			if (Visible)
			{
				dgvGubiciSusjedni.SuspendLayout ();
				List<GubitakSusjedni> source = GubitakSusjedniCollection.Instance.GetListByTransmisijskiGubitak (SelectedTransmisijskiGubitak);
				GubitakSusjedniCollectionBindingSource.DataSource = source;
				GubitakSusjedniCollectionBindingSource.MoveLast ();
				PaintDgvCells ();
				dgvGubiciSusjedni.ResumeLayout ();
			}
		}

		private void GubitakSusjedniCollection_ObjectRemoved (object sender, EventArgs e)
		{
			if (Visible)
			{
				dgvGubiciSusjedni.SuspendLayout ();
				List<GubitakSusjedni> source = GubitakSusjedniCollection.Instance.GetListByTransmisijskiGubitak (SelectedTransmisijskiGubitak);
				GubitakSusjedniCollectionBindingSource.DataSource = source;
				PaintDgvCells ();
				dgvGubiciSusjedni.ResumeLayout ();
			}
		}

		/// <summary>
		/// The event is static, so every instance runs this handler for any instance's change. The
		/// CurrentForm check limits the update to the form on screen.
		/// </summary>
		private void FrmTransmisijskiHa_SelectedGubitakSusjedniChanged (object sender, EventArgs e)
		{
			if (CurrentForm == this)
			{
				if (SelectedGubitakSusjedni != null)
					Properties = SelectedGubitakSusjedni;
				else
					Properties = SelectedTransmisijskiGubitak;

				ui.OnPropertiesChanged ();
			}
		}

		private void dgvGubiciSusjedni_CellClick (object sender, DataGridViewCellEventArgs e)
		{
			// Ignored while the form state is Loading, so clicks during loading do not change the
			// selection.
			if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading && dgvGubiciSusjedni.SelectedRows.Count > 0)
				SelectedGubitakSusjedni = dgvGubiciSusjedni.SelectedRows[0].DataBoundItem as GubitakSusjedni;
		}

		private void dgvGubiciSusjedni_SelectionChanged (object sender, EventArgs e)
		{
			// Only assigns when Current differs, which avoids re-raising the change event on
			// repeated SelectionChanged calls.
			if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading && SelectedGubitakSusjedni != GubitakSusjedniCollectionBindingSource.Current as GubitakSusjedni)
				SelectedGubitakSusjedni = GubitakSusjedniCollectionBindingSource.Current as GubitakSusjedni;
		}

		private void Events_ActiveZonaChanged (object sender, EventArgs e)
		{
			if (Visible)
			{
				GubitakSusjedniCollectionBindingSource.DataSource = GubitakSusjedniCollection.Instance.GetListByTransmisijskiGubitak (SelectedTransmisijskiGubitak);

				// An empty list for the new zone leaves no row to select, so the zone's record is
				// shown instead of a stale item.
				if (GubitakSusjedniCollectionBindingSource.Count <= 0 && CurrentForm == this)
					Properties = SelectedTransmisijskiGubitak;

				PaintDgvCells ();
			}
		}

		/// <summary>
		/// A recalculation of the selected item only redraws the grid; the list is not reloaded.
		/// </summary>
		private void SelectedGubitakSusjedni_ProracunChanged (object sender, EventArgs e)
		{
			dgvGubiciSusjedni.Refresh ();
		}

		private void SelectedGubitakSusjedni_ErrorsListChanged (object sender, EventArgs e)
		{
			PaintDgvCells ();
		}

		#endregion Event handlers

		#region Event Invocators

		/// <summary>
		/// Raised with null arguments and suppressed while ApplicationState is Loading.
		/// </summary>
		public static event EventHandler SelectedGubitakSusjedniChanged;
		public void OnSelectedGubitakSusjedniChanged ()
		{
			if (SelectedGubitakSusjedniChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
				SelectedGubitakSusjedniChanged (this, null);
		}

		#endregion Event Invocators
	}
}
