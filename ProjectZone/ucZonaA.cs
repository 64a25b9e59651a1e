/*
 * Lists a zone's building parts and openings, one row each, where the check box marks whether that
 * part belongs to the envelope, and shows the zone's envelope area A below the list.
 * InitializeData stores the zone and rebuilds every row from the two collections, keeping each
 * part in its row's Tag. It then updates the label. When the user ticks a box, the dirty-state
 * handler commits the edit so that CellValueChanged fires at once. That handler copies the flag
 * onto the tagged part, has the zone recompute its envelope and then redraws the label. Ticks take
 * effect only while SharedGlobals.Instance.UcZonaA_checkedFlag is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Basics;
using Proracuni.GradjevniDijelovi;
using Proracuni.Otvori;
using Proracuni.Zone;
using SharedUI;

namespace ProjectZone
{
	/// <summary>
	/// Envelope area (A, oplošje) of one zone: lists the zone's building parts and openings with
	/// their areas; the check box of a row says whether it belongs to the envelope, and the label
	/// shows the zone's A computed from the checked rows.
	/// </summary>
	public class ucZonaA : comUserControl
	{
		/// <summary>
		/// The zone being shown. When it is null the list stays empty and the label reads only "A =
		/// ".
		/// </summary>
		private Zona _zona;

		private IContainer components;
		private comDataGridView dgvOplosje;
		private DataGridViewCheckBoxColumn oplosjeColumn;
		private DataGridViewTextBoxColumn nazivColumn;
		private DataGridViewTextBoxColumn vrstaColumn;
		private DataGridViewTextBoxColumn povrsinaColumn;
		private Label lblA;

		public ucZonaA()
		{
			InitializeComponent();
		}

		public Zona SelectedZona
		{
			get { return this._zona; }
		}

		/// <summary>
		/// Fills the list with the zone's building parts and openings. uiNewProject clears
		/// SharedGlobals.UcZonaA_checkedFlag around this call, so the check boxes set here are not
		/// taken as the user's changes.
		/// </summary>
		public void InitializeData(Zona zona)
		{
			this._zona = zona;
			dgvOplosje.Rows.Clear();

			if (zona != null)
			{
				foreach (GradjevniDio gradjevniDio in GradjevniDioCollection.Instance.GetListByZone(zona))
				{
					// Rows.Add returns the new row's index. The part itself goes into Tag so that
					// CellValueChanged can write the user's tick back onto it.
					int i = dgvOplosje.Rows.Add(gradjevniDio.ChkOplosjeBool, gradjevniDio.Naziv, "Građevni dio", string.Format("{0:0.00}", gradjevniDio.Agd));
					dgvOplosje.Rows[i].Tag = gradjevniDio;
				}

				foreach (Otvor otvor in OtvorCollection.Instance.GetListByZona(zona))
				{
					int i = dgvOplosje.Rows.Add(otvor.ChkOplosjeBool, otvor.NazivOtvora, "Otvor", string.Format("{0:0.00}", otvor.PlostinaSum));
					dgvOplosje.Rows[i].Tag = otvor;
				}
			}

			RefreshA();
		}

		private void RefreshA()
		{
			if (this._zona != null)
				lblA.Text = "A = " + this._zona.strOplosjeGrijanogProstora + " m²";
			else
				lblA.Text = "A = ";
		}

		#region Events

		private void dgvOplosje_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// A check box cell reports its new value only once the edit is committed.
			if (dgvOplosje.IsCurrentCellDirty && dgvOplosje.CurrentCell is DataGridViewCheckBoxCell)
				dgvOplosje.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		private void dgvOplosje_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// A row index below zero is the header row. Only the check box column is handled, and
			// nothing happens while the flag is cleared, so filling the grid does not write back.
			if (e.RowIndex < 0 || e.ColumnIndex != oplosjeColumn.Index || !SharedGlobals.Instance.UcZonaA_checkedFlag)
				return;

			bool uOplosju = Convert.ToBoolean(dgvOplosje.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
			object dio = dgvOplosje.Rows[e.RowIndex].Tag;

			// A row whose Tag is of neither type keeps its object unchanged, but the zone is still
			// recomputed.
			if (dio is GradjevniDio)
				(dio as GradjevniDio).ChkOplosjeBool = uOplosju;
			else if (dio is Otvor)
				(dio as Otvor).ChkOplosjeBool = uOplosju;

			// The zone has to recompute its envelope first, because RefreshA only reads
			// strOplosjeGrijanogProstora.
			this._zona.RefreshOplosjeZona();
			RefreshA();
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dgvOplosje = new SharedUI.comDataGridView();
			this.oplosjeColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.nazivColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.vrstaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.povrsinaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblA = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgvOplosje)).BeginInit();
			this.SuspendLayout();
			// 
			// oplosjeColumn
			// 
			this.oplosjeColumn.HeaderText = "U oplošju";
			this.oplosjeColumn.Name = "oplosjeColumn";
			this.oplosjeColumn.FillWeight = 50F;
			// 
			// nazivColumn
			// 
			this.nazivColumn.HeaderText = "Naziv";
			this.nazivColumn.Name = "nazivColumn";
			this.nazivColumn.ReadOnly = true;
			this.nazivColumn.FillWeight = 160F;
			// 
			// vrstaColumn
			// 
			this.vrstaColumn.HeaderText = "Vrsta";
			this.vrstaColumn.Name = "vrstaColumn";
			this.vrstaColumn.ReadOnly = true;
			// 
			// povrsinaColumn
			// 
			this.povrsinaColumn.HeaderText = "A [m²]";
			this.povrsinaColumn.Name = "povrsinaColumn";
			this.povrsinaColumn.ReadOnly = true;
			// 
			// dgvOplosje
			// 
			this.dgvOplosje.AllowUserToAddRows = false;
			this.dgvOplosje.AllowUserToDeleteRows = false;
			this.dgvOplosje.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvOplosje.BackgroundColor = System.Drawing.Color.LightGray;
			this.dgvOplosje.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvOplosje.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.oplosjeColumn,
			this.nazivColumn,
			this.vrstaColumn,
			this.povrsinaColumn});
			this.dgvOplosje.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvOplosje.MultiSelect = false;
			this.dgvOplosje.Name = "dgvOplosje";
			this.dgvOplosje.RowHeadersVisible = false;
			this.dgvOplosje.TabIndex = 0;
			this.dgvOplosje.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvOplosje_CurrentCellDirtyStateChanged);
			this.dgvOplosje.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOplosje_CellValueChanged);
			// 
			// lblA
			// 
			this.lblA.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblA.Height = 24;
			this.lblA.Name = "lblA";
			this.lblA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ucZonaA
			// 
			this.Controls.Add(this.dgvOplosje);
			this.Controls.Add(this.lblA);
			this.Name = "ucZonaA";
			this.Size = new System.Drawing.Size(520, 300);
			((System.ComponentModel.ISupportInitialize)(this.dgvOplosje)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
