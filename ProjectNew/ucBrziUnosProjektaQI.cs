/*
 * Quick-entry panel for a new project's name, kind of project, kind of building and city. Each
 * list view holds the record's Id as the item text and its name as a subitem. Selections are
 * matched both ways by parsing that text back to an integer. LoadFormData copies the state of
 * logNewProject into the controls while _flagSelect is false, so that its own selections do not
 * fire writes. The user's choices go to logNewProject, or to SharedEvents for the city, followed
 * by a reload that shows what was actually stored and a status message.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Basics;
using Proracuni.KlimatskiPodaci;
using Proracuni.ProjectNew;
using SharedUI;

namespace ProjectNew
{
	/// <summary>
	/// Quick entry of the project's basic data: its name, the kind of project, the kind of
	/// building and the project's city. Each choice is written straight to logNewProject, which
	/// stores it in the Projekt row.
	/// </summary>
	public class ucBrziUnosProjektaQI : comUserControl
	{
		/// <summary>
		/// False only while LoadFormData sets selections; the SelectedIndexChanged handlers check
		/// it and ignore those programmatic changes.
		/// </summary>
		private bool _flagSelect = true;

		private IContainer components;
		private Label labelNazivProjekta;
		private TextBox txtNazivProjekta;
		private Label labelVrstaProjekta;
		private ListView lvVrstaProjekta;
		private ColumnHeader columnIdProjekta;
		private ColumnHeader columnVrstaProjekta;
		private Label labelVrstaObjekta;
		private ListView lvVrstaObjekta;
		private ColumnHeader columnIdObjekta;
		private ColumnHeader columnVrstaObjekta;
		private Label labelGrad;
		private ListView lvGrad;
		private ColumnHeader columnIdGrada;
		private ColumnHeader columnNazivGrada;
		private Label labelKlimatoloskiPodaci;

		public ucBrziUnosProjektaQI()
		{
			InitializeComponent();

			// Lists are filled before LoadFormData, because the selection is found by the Id in
			// each item's text.
			PopulateVrstaProjekta();
			PopulateVrstaObjekta();
			PopulateGradovi();

			LoadFormData();
		}

		#region Populate

		private void PopulateVrstaProjekta()
		{
			lvVrstaProjekta.Items.Clear();
			foreach (VrstaProjekta vrsta in VrstaProjektaCollection.Instance)
			{
				// The item text must stay the plain integer Id, because SelectItem and the
				// selection handlers parse it with int.Parse.
				ListViewItem item = lvVrstaProjekta.Items.Add(vrsta.Id.ToString());
				item.SubItems.Add(vrsta.Vrsta);
			}
		}

		private void PopulateVrstaObjekta()
		{
			lvVrstaObjekta.Items.Clear();
			foreach (VrstaObjekta vrsta in VrstaObjektaCollection.Instance)
			{
				ListViewItem item = lvVrstaObjekta.Items.Add(vrsta.Id.ToString());
				item.SubItems.Add(vrsta.Vrsta);
			}
		}

		private void PopulateGradovi()
		{
			lvGrad.Items.Clear();
			foreach (Grad grad in GradCollection.Instance)
			{
				ListViewItem item = lvGrad.Items.Add(grad.Id.ToString());
				item.SubItems.Add(grad.NazivGrada);
			}
		}

		#endregion

		#region Load

		/// <summary>
		/// Shows what logNewProject holds; the list selections made here do not write back.
		/// </summary>
		public void LoadFormData()
		{
			logNewProject projekt = logNewProject.Instance;
			// With no project the controls are left as they are and _flagSelect is not touched.
			if (projekt == null)
				return;

			// Without this, selecting the city in lvGrad would fire lvGrad_SelectedIndexChanged,
			// which raises OnActiveGradChanged and calls LoadFormData again.
			this._flagSelect = false;

			txtNazivProjekta.Text = projekt.NazivProjekta;
			SelectItem(lvVrstaProjekta, projekt.IdVrsteProjekta);
			SelectItem(lvVrstaObjekta, projekt.IdVrsteObjekta);
			SelectItem(lvGrad, projekt.IdGradovi);

			// With no city the climate label is emptied rather than left showing the previous
			// city's data.
			if (projekt.Grad != null)
				labelKlimatoloskiPodaci.Text = "Referentna postaja: " + projekt.Grad.ReferentnaPostaja.NazivGrada +
					",  θe god. = " + projekt.Grad.strGodTemp + " °C";
			else
				labelKlimatoloskiPodaci.Text = "";

			this._flagSelect = true;
		}

		private static void SelectItem(ListView listView, int id)
		{
			// Clearing first means that an id no item carries, such as one missing from its
			// collection, leaves the list with no selection.
			listView.SelectedItems.Clear();
			foreach (ListViewItem item in listView.Items)
			{
				if (int.Parse(item.Text) == id)
				{
					item.Selected = true;
					item.Focused = true;
					// Scrolls the list so the matched item is in view.
					listView.EnsureVisible(item.Index);
					break;
				}
			}
		}

		#endregion

		#region Events

		private void txtNazivProjekta_Leave(object sender, EventArgs e)
		{
			// An empty name is not kept: logNewProject gives the default project name back, and
			// the box shows it.
			logNewProject.Instance.NazivProjekta = txtNazivProjekta.Text;
			// Reloads so the box shows the name logNewProject kept rather than what was typed.
			LoadFormData();
		}

		private void txtNazivProjekta_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter commits the name the same way leaving the box does, then moves focus on to the
			// project kind list.
			if (e.KeyChar == '\r')
			{
				txtNazivProjekta_Leave(sender, e);
				lvVrstaProjekta.Focus();
			}
		}

		private void lvVrstaProjekta_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Changing a selection can raise the event while nothing is selected, so the Count
			// check skips that case.
			if (this._flagSelect && lvVrstaProjekta.SelectedItems.Count > 0)
			{
				VrstaProjekta vrsta = VrstaProjektaCollection.Instance.Find(int.Parse(lvVrstaProjekta.SelectedItems[0].Text));
				logNewProject.Instance.VrstaProjekta = vrsta;
				SharedEvents.OnChangeInfo(vrsta.Vrsta, DialogIcons.OK);
			}
		}

		private void lvVrstaObjekta_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this._flagSelect && lvVrstaObjekta.SelectedItems.Count > 0)
			{
				VrstaObjekta vrsta = VrstaObjektaCollection.Instance.Find(int.Parse(lvVrstaObjekta.SelectedItems[0].Text));
				logNewProject.Instance.VrstaObjekta = vrsta;
				// The building kind may be refused (a detached building keeps one zone only), so
				// the list shows again what the project holds.
				LoadFormData();
				SharedEvents.OnChangeInfo(vrsta.Vrsta, DialogIcons.OK);
			}
		}

		private void lvGrad_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this._flagSelect && lvGrad.SelectedItems.Count > 0)
			{
				Grad grad = GradCollection.Instance.Find(int.Parse(lvGrad.SelectedItems[0].Text));
				// The same event as "Postavi aktivni grad" of the climate data form, so every
				// listener, logNewProject too, takes the new city.
				SharedEvents.OnActiveGradChanged(grad);
				// The reload runs after the event so the climate label shows the reference station
				// and annual temperature of the new city.
				LoadFormData();
				SharedEvents.OnChangeInfo(grad.NazivGrada, DialogIcons.OK);
			}
		}

		private void ucBrziUnosProjektaQI_VisibleChanged(object sender, EventArgs e)
		{
			// The lists are refreshed only when the panel becomes visible, not when it is hidden.
			if (Visible)
			{
				// A city added on the climate data form since is listed too.
				PopulateGradovi();
				LoadFormData();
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
			this.labelNazivProjekta = new System.Windows.Forms.Label();
			this.txtNazivProjekta = new System.Windows.Forms.TextBox();
			this.labelVrstaProjekta = new System.Windows.Forms.Label();
			this.lvVrstaProjekta = new System.Windows.Forms.ListView();
			this.columnIdProjekta = new System.Windows.Forms.ColumnHeader();
			this.columnVrstaProjekta = new System.Windows.Forms.ColumnHeader();
			this.labelVrstaObjekta = new System.Windows.Forms.Label();
			this.lvVrstaObjekta = new System.Windows.Forms.ListView();
			this.columnIdObjekta = new System.Windows.Forms.ColumnHeader();
			this.columnVrstaObjekta = new System.Windows.Forms.ColumnHeader();
			this.labelGrad = new System.Windows.Forms.Label();
			this.lvGrad = new System.Windows.Forms.ListView();
			this.columnIdGrada = new System.Windows.Forms.ColumnHeader();
			this.columnNazivGrada = new System.Windows.Forms.ColumnHeader();
			this.labelKlimatoloskiPodaci = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelNazivProjekta
			// 
			this.labelNazivProjekta.AutoSize = true;
			this.labelNazivProjekta.Location = new System.Drawing.Point(12, 14);
			this.labelNazivProjekta.Name = "labelNazivProjekta";
			this.labelNazivProjekta.Text = "Naziv projekta:";
			// 
			// txtNazivProjekta
			// 
			this.txtNazivProjekta.Location = new System.Drawing.Point(120, 11);
			this.txtNazivProjekta.Name = "txtNazivProjekta";
			this.txtNazivProjekta.Size = new System.Drawing.Size(400, 20);
			this.txtNazivProjekta.TabIndex = 0;
			this.txtNazivProjekta.Tag = "Naziv projekta koji će se koristiti pri popisu projekata i pri ispisu podataka o projektu.";
			this.txtNazivProjekta.Leave += new System.EventHandler(this.txtNazivProjekta_Leave);
			this.txtNazivProjekta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNazivProjekta_KeyPress);
			// 
			// labelVrstaProjekta
			// 
			this.labelVrstaProjekta.AutoSize = true;
			this.labelVrstaProjekta.Location = new System.Drawing.Point(12, 44);
			this.labelVrstaProjekta.Name = "labelVrstaProjekta";
			this.labelVrstaProjekta.Text = "Vrsta projekta:";
			// 
			// lvVrstaProjekta
			// 
			this.columnIdProjekta.Text = "#";
			this.columnIdProjekta.Width = 30;
			this.columnVrstaProjekta.Text = "Vrsta projekta";
			this.columnVrstaProjekta.Width = 360;
			this.lvVrstaProjekta.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnIdProjekta,
			this.columnVrstaProjekta});
			this.lvVrstaProjekta.FullRowSelect = true;
			this.lvVrstaProjekta.HideSelection = false;
			this.lvVrstaProjekta.Location = new System.Drawing.Point(120, 44);
			this.lvVrstaProjekta.MultiSelect = false;
			this.lvVrstaProjekta.Name = "lvVrstaProjekta";
			this.lvVrstaProjekta.Size = new System.Drawing.Size(400, 80);
			this.lvVrstaProjekta.TabIndex = 1;
			this.lvVrstaProjekta.View = System.Windows.Forms.View.Details;
			this.lvVrstaProjekta.SelectedIndexChanged += new System.EventHandler(this.lvVrstaProjekta_SelectedIndexChanged);
			// 
			// labelVrstaObjekta
			// 
			this.labelVrstaObjekta.AutoSize = true;
			this.labelVrstaObjekta.Location = new System.Drawing.Point(12, 134);
			this.labelVrstaObjekta.Name = "labelVrstaObjekta";
			this.labelVrstaObjekta.Text = "Vrsta objekta:";
			// 
			// lvVrstaObjekta
			// 
			this.columnIdObjekta.Text = "#";
			this.columnIdObjekta.Width = 30;
			this.columnVrstaObjekta.Text = "Vrsta objekta";
			this.columnVrstaObjekta.Width = 360;
			this.lvVrstaObjekta.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnIdObjekta,
			this.columnVrstaObjekta});
			this.lvVrstaObjekta.FullRowSelect = true;
			this.lvVrstaObjekta.HideSelection = false;
			this.lvVrstaObjekta.Location = new System.Drawing.Point(120, 134);
			this.lvVrstaObjekta.MultiSelect = false;
			this.lvVrstaObjekta.Name = "lvVrstaObjekta";
			this.lvVrstaObjekta.Size = new System.Drawing.Size(400, 90);
			this.lvVrstaObjekta.TabIndex = 2;
			this.lvVrstaObjekta.View = System.Windows.Forms.View.Details;
			this.lvVrstaObjekta.SelectedIndexChanged += new System.EventHandler(this.lvVrstaObjekta_SelectedIndexChanged);
			// 
			// labelGrad
			// 
			this.labelGrad.AutoSize = true;
			this.labelGrad.Location = new System.Drawing.Point(12, 234);
			this.labelGrad.Name = "labelGrad";
			this.labelGrad.Text = "Grad:";
			// 
			// lvGrad
			// 
			this.columnIdGrada.Text = "#";
			this.columnIdGrada.Width = 40;
			this.columnNazivGrada.Text = "Naziv grada";
			this.columnNazivGrada.Width = 350;
			this.lvGrad.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnIdGrada,
			this.columnNazivGrada});
			this.lvGrad.FullRowSelect = true;
			this.lvGrad.HideSelection = false;
			this.lvGrad.Location = new System.Drawing.Point(120, 234);
			this.lvGrad.MultiSelect = false;
			this.lvGrad.Name = "lvGrad";
			this.lvGrad.Size = new System.Drawing.Size(400, 140);
			this.lvGrad.TabIndex = 3;
			this.lvGrad.View = System.Windows.Forms.View.Details;
			this.lvGrad.SelectedIndexChanged += new System.EventHandler(this.lvGrad_SelectedIndexChanged);
			// 
			// labelKlimatoloskiPodaci
			// 
			this.labelKlimatoloskiPodaci.AutoSize = true;
			this.labelKlimatoloskiPodaci.Location = new System.Drawing.Point(120, 382);
			this.labelKlimatoloskiPodaci.Name = "labelKlimatoloskiPodaci";
			// 
			// ucBrziUnosProjektaQI
			// 
			this.Controls.Add(this.labelNazivProjekta);
			this.Controls.Add(this.txtNazivProjekta);
			this.Controls.Add(this.labelVrstaProjekta);
			this.Controls.Add(this.lvVrstaProjekta);
			this.Controls.Add(this.labelVrstaObjekta);
			this.Controls.Add(this.lvVrstaObjekta);
			this.Controls.Add(this.labelGrad);
			this.Controls.Add(this.lvGrad);
			this.Controls.Add(this.labelKlimatoloskiPodaci);
			this.Name = "ucBrziUnosProjektaQI";
			this.Size = new System.Drawing.Size(542, 436);
			this.VisibleChanged += new System.EventHandler(this.ucBrziUnosProjektaQI_VisibleChanged);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
