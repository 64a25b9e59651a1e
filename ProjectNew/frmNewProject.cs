/*
 * Hosts one quick-entry panel that fills this borderless form and keeps it in step with
 * logNewProject. Showing or hiding the form asks the property grid to expand
 * logNewProject.Instance, and a change to its display properties reloads the panel's data. Event
 * handlers are attached and detached in two paired overrides, so they must stay symmetric.
 */
using System;
using System.Windows.Forms;
 
using BasicLibrary;
using Proracuni.ProjectNew;

namespace ProjectNew
{
    public class frmNewProject : CommonFormElements
    {
		ucBrziUnosProjektaQI _ucBrziUnosProjektaQI;
		private System.ComponentModel.IContainer components;

		public frmNewProject(Interface Interface)
        {
			InitializeComponent();
			ui = Interface;
			LoadForm();
		}

		protected override void SubscribeEvents()
		{
			base.SubscribeEvents();
			this.VisibleChanged += new EventHandler(frmNewProject_VisibleChanged);
			logNewProject.DisplayPropertiesChanged += new EventHandler(logNewProject_DisplayPropertiesChanged);
		}

		protected override void UnSubscribeEvents()
		{
			base.UnSubscribeEvents();
			this.VisibleChanged -= new EventHandler(frmNewProject_VisibleChanged);
			logNewProject.DisplayPropertiesChanged -= new EventHandler(logNewProject_DisplayPropertiesChanged);
		}

		/// <summary>
		/// The getter builds the panel on its first read, so LoadForm and the reload handler share
		/// one instance. Setting null makes the next read build a new panel that is not in
		/// Controls.
		/// </summary>
		public ucBrziUnosProjektaQI UcBrziUnosProjektaQI
		{
			get
			{
				if (_ucBrziUnosProjektaQI == null)
				{
					_ucBrziUnosProjektaQI = new ucBrziUnosProjektaQI();
				}
				return _ucBrziUnosProjektaQI;
			}
			set { _ucBrziUnosProjektaQI = value; }
		}

		#region Events

		private void LoadForm()
		{
			this.Controls.Add(UcBrziUnosProjektaQI);
			UcBrziUnosProjektaQI.Dock = DockStyle.Fill;
		}

		void frmNewProject_VisibleChanged(object sender, EventArgs e)
		{
			// Runs on both showing and hiding.
			BasicLibrary.Events.OnPropertyGrid_ExpandObjectRequested(logNewProject.Instance, null);
		}

		/// <summary>
		/// A change made in the property grid shows in the panel at once, so its name box holds no
		/// old name to write back when it is left.
		/// </summary>
		void logNewProject_DisplayPropertiesChanged(object sender, EventArgs e)
		{
			UcBrziUnosProjektaQI.LoadFormData();
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// No shown code assigns components, so this null check is what skips its disposal.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(542, 436);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "frmNewProject_m";
			this.Text = "Osnovni podaci";
			this.ResumeLayout(false);
		}
	}
}
