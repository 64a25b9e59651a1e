/*
 * Edits the floors of one zone through a grid bound to a BindingSource. PopulateData stores the
 * zone, binds the floor list that EtazaCollection returns for it and sets the buttons.
 * RefreshZonaData has the zone recompute its totals from its floors and writes them to the labels.
 * Adding or deleting a floor goes through the zone and then rebinds. The static ProracunChanged
 * event is subscribed in the constructor and stays subscribed until DisposeUserControl is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Basics;
using Proracuni.Zone;
using SharedUI;

namespace ProjectZone
{
	/// <summary>
	/// Floors (etaže) of one zone: the grid edits each floor's name, height, useful area and count,
	/// the buttons add and remove floors, and the labels show the zone's floor count, average floor
	/// height and useful area computed from them.
	/// </summary>
	public class UcEtaze : comUserControl
	{
		/// <summary>
		/// The zone whose floors are shown; null means the labels show only their captions.
		/// </summary>
		private Zona _zona;

		private IContainer components;
		private comDataGridView dgvEtaze;
		private BindingSource etazeBindingSource;
		private DataGridViewTextBoxColumn nazivColumn;
		private DataGridViewTextBoxColumn visinaColumn;
		private DataGridViewTextBoxColumn akColumn;
		private DataGridViewTextBoxColumn akCrtanoColumn;
		private DataGridViewTextBoxColumn nColumn;
		private Panel pnlDno;
		private Button btnDodajEtazu;
		private Button btnObrisiEtazu;
		private Label lblBrojEtaza;
		private Label lblVisinaEtaze;
		private Label lblAk;

		public UcEtaze()
		{
			InitializeComponent();
			SubscribeEvents();
		}

		private void SubscribeEvents()
		{
			// The event is static, so every instance receives it until it unsubscribes.
			EtazaCollection.ProracunChanged += new EventHandler(EtazaCollection_ProracunChanged);
		}

		private void UnsubscribeEvents()
		{
			EtazaCollection.ProracunChanged -= new EventHandler(EtazaCollection_ProracunChanged);
		}

		/// <summary>
		/// Dispose does not unsubscribe; without this call the static event keeps the handler
		/// attached.
		/// </summary>
		public void DisposeUserControl()
		{
			UnsubscribeEvents();
		}

		public Zona SelectedZona
		{
			get { return this._zona; }
		}

		/// <summary>
		/// Shows the floors of the given zone; with no zone the grid is empty and the buttons are
		/// disabled.
		/// </summary>
		public void PopulateData(Zona zona)
		{
			this._zona = zona;

			// For Mono: it keeps the old position over the shorter list bound below.
			etazeBindingSource.MoveFirst();
			if (zona != null)
				etazeBindingSource.DataSource = EtazaCollection.Instance.GetListByZone(zona);
			else
				etazeBindingSource.DataSource = new List<Etaza>();

			// Passing false refreshes the items without telling the grid that the item type's
			// properties changed.
			etazeBindingSource.ResetBindings(false);

			btnDodajEtazu.Enabled = zona != null;
			// Deleting is disabled when the zone has no floors.
			btnObrisiEtazu.Enabled = zona != null && etazeBindingSource.Count > 0;

			RefreshZonaData();
		}

		private void RefreshZonaData()
		{
			if (this._zona == null)
			{
				lblBrojEtaza.Text = "Broj etaža: ";
				lblVisinaEtaze.Text = "Prosječna visina etaže: ";
				lblAk.Text = "Ak: ";
				return;
			}

			// The zone recomputes its values here, before the Str properties below are read.
			this._zona.AzurirajEtaze();

			lblBrojEtaza.Text = "Broj etaža: " + this._zona.StrBrojEtaza;
			lblVisinaEtaze.Text = "Prosječna visina etaže: " + this._zona.StrVisinaEtaze + " m";
			lblAk.Text = "Ak: " + this._zona.strPlostinaKorisnePovrsine + " m²";
		}

		#region Events

		private void btnDodajEtazu_Click(object sender, EventArgs e)
		{
			if (this._zona != null)
			{
				this._zona.DodajEtazu();
				PopulateData(this._zona);
				// Moves the current row to the end of the rebuilt list.
				etazeBindingSource.MoveLast();
			}
		}

		private void btnObrisiEtazu_Click(object sender, EventArgs e)
		{
			// Current is null when the list is empty, and then nothing is deleted.
			Etaza etaza = etazeBindingSource.Current as Etaza;

			if (this._zona != null && etaza != null)
			{
				this._zona.ObrisiEtazu(etaza);
				PopulateData(this._zona);
			}
		}

		private void dgvEtaze_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Redraws the edited row so the read-only Ak' column shows its recomputed value.
			dgvEtaze.InvalidateRow(e.RowIndex);
			RefreshZonaData();
		}

		private void EtazaCollection_ProracunChanged(object sender, EventArgs e)
		{
			// Reacts only to floors of the shown zone, and skips the refresh while a cell is being
			// edited; CellEndEdit refreshes once the edit ends.
			if (this._zona != null && sender is Etaza && (sender as Etaza).Zona == this._zona && !dgvEtaze.IsCurrentCellInEditMode)
			{
				dgvEtaze.Invalidate();
				RefreshZonaData();
			}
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
			this.dgvEtaze = new SharedUI.comDataGridView();
			this.etazeBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.nazivColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.visinaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.akColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.akCrtanoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pnlDno = new System.Windows.Forms.Panel();
			this.btnDodajEtazu = new System.Windows.Forms.Button();
			this.btnObrisiEtazu = new System.Windows.Forms.Button();
			this.lblBrojEtaza = new System.Windows.Forms.Label();
			this.lblVisinaEtaze = new System.Windows.Forms.Label();
			this.lblAk = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgvEtaze)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.etazeBindingSource)).BeginInit();
			this.pnlDno.SuspendLayout();
			this.SuspendLayout();
			// 
			// nazivColumn
			// 
			this.nazivColumn.DataPropertyName = "Naziv";
			this.nazivColumn.HeaderText = "Naziv";
			this.nazivColumn.Name = "nazivColumn";
			this.nazivColumn.FillWeight = 160F;
			// 
			// visinaColumn
			// 
			this.visinaColumn.DataPropertyName = "StrVisina";
			this.visinaColumn.HeaderText = "h [m]";
			this.visinaColumn.Name = "visinaColumn";
			// 
			// akColumn
			// 
			this.akColumn.DataPropertyName = "StrAk";
			this.akColumn.HeaderText = "Ak [m²]";
			this.akColumn.Name = "akColumn";
			// 
			// akCrtanoColumn
			// 
			this.akCrtanoColumn.DataPropertyName = "StrAk_crtano";
			this.akCrtanoColumn.HeaderText = "Ak' [m²]";
			this.akCrtanoColumn.Name = "akCrtanoColumn";
			this.akCrtanoColumn.ReadOnly = true;
			// 
			// nColumn
			// 
			this.nColumn.DataPropertyName = "StrN";
			this.nColumn.HeaderText = "n";
			this.nColumn.Name = "nColumn";
			this.nColumn.FillWeight = 50F;
			// 
			// dgvEtaze
			// 
			this.dgvEtaze.AllowUserToAddRows = false;
			this.dgvEtaze.AllowUserToDeleteRows = false;
			this.dgvEtaze.AutoGenerateColumns = false;
			this.dgvEtaze.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvEtaze.BackgroundColor = System.Drawing.Color.LightGray;
			this.dgvEtaze.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvEtaze.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.nazivColumn,
			this.visinaColumn,
			this.akColumn,
			this.akCrtanoColumn,
			this.nColumn});
			this.dgvEtaze.DataSource = this.etazeBindingSource;
			this.dgvEtaze.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvEtaze.MultiSelect = false;
			this.dgvEtaze.Name = "dgvEtaze";
			this.dgvEtaze.RowHeadersVisible = false;
			this.dgvEtaze.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvEtaze.TabIndex = 0;
			this.dgvEtaze.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEtaze_CellEndEdit);
			// 
			// btnDodajEtazu
			// 
			this.btnDodajEtazu.Location = new System.Drawing.Point(6, 8);
			this.btnDodajEtazu.Name = "btnDodajEtazu";
			this.btnDodajEtazu.Size = new System.Drawing.Size(100, 23);
			this.btnDodajEtazu.TabIndex = 1;
			this.btnDodajEtazu.Text = "Dodaj etažu";
			this.btnDodajEtazu.Click += new System.EventHandler(this.btnDodajEtazu_Click);
			// 
			// btnObrisiEtazu
			// 
			this.btnObrisiEtazu.Location = new System.Drawing.Point(112, 8);
			this.btnObrisiEtazu.Name = "btnObrisiEtazu";
			this.btnObrisiEtazu.Size = new System.Drawing.Size(100, 23);
			this.btnObrisiEtazu.TabIndex = 2;
			this.btnObrisiEtazu.Text = "Obriši etažu";
			this.btnObrisiEtazu.Click += new System.EventHandler(this.btnObrisiEtazu_Click);
			// 
			// lblBrojEtaza
			// 
			this.lblBrojEtaza.AutoSize = true;
			this.lblBrojEtaza.Location = new System.Drawing.Point(230, 4);
			this.lblBrojEtaza.Name = "lblBrojEtaza";
			// 
			// lblVisinaEtaze
			// 
			this.lblVisinaEtaze.AutoSize = true;
			this.lblVisinaEtaze.Location = new System.Drawing.Point(230, 20);
			this.lblVisinaEtaze.Name = "lblVisinaEtaze";
			// 
			// lblAk
			// 
			this.lblAk.AutoSize = true;
			this.lblAk.Location = new System.Drawing.Point(230, 36);
			this.lblAk.Name = "lblAk";
			// 
			// pnlDno
			// 
			this.pnlDno.Controls.Add(this.btnDodajEtazu);
			this.pnlDno.Controls.Add(this.btnObrisiEtazu);
			this.pnlDno.Controls.Add(this.lblBrojEtaza);
			this.pnlDno.Controls.Add(this.lblVisinaEtaze);
			this.pnlDno.Controls.Add(this.lblAk);
			this.pnlDno.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlDno.Height = 56;
			this.pnlDno.Name = "pnlDno";
			// 
			// UcEtaze
			// 
			this.Controls.Add(this.dgvEtaze);
			this.Controls.Add(this.pnlDno);
			this.Name = "UcEtaze";
			this.Size = new System.Drawing.Size(520, 300);
			((System.ComponentModel.ISupportInitialize)(this.dgvEtaze)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.etazeBindingSource)).EndInit();
			this.pnlDno.ResumeLayout(false);
			this.pnlDno.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
