/*
 * Shows, read-only, the RTF description file of the selected material's producer and opens clicked
 * links through the shell. Setting SelectedMaterijal builds the path from the settings folder and
 * the producer's relative path, reloading only when that path changes.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using BasicLibrary;
using Proracuni.Materijali;

namespace GradjevniDijelovi
{
	public class ucProizvodjac : UserControl
	{
		private Materijal _selectedMaterijal;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RichTextBox rtbProizvodjac;
		private string loadedFile = "";
		
		public ucProizvodjac()
		{
			InitializeComponent();
			
		}
		

		
		public Materijal SelectedMaterijal
		{
			get { return _selectedMaterijal; }
			set {
				if(_selectedMaterijal!=value)
				{
					// Assigning null is ignored, so the previous material and its text stay shown.
					if(value!=null)
					{
						_selectedMaterijal= value;
						
						string newFile = Basics.Settings.Instance.Path_OpisiProizvodjaca +"\\"+ _selectedMaterijal.Proizvodjac.PutanjaOpisa;
						// Materials sharing one producer file skip the reload.
						if(loadedFile != newFile)
						{
							rtbProizvodjac.LoadFile(newFile,RichTextBoxStreamType.RichText);
							// Recorded only after LoadFile returns, so a load that throws leaves
							// the old path recorded.
							loadedFile = newFile;
						}
					}
				}
			}
		}
		protected override CreateParams CreateParams
        { 
            get 
            {
                CreateParams cp = base.CreateParams; 
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
		
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		
        void InitializeComponent() {
            this.rtbProizvodjac = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // rtbProizvodjac
            // 
            this.rtbProizvodjac.BackColor = System.Drawing.Color.White;
            this.rtbProizvodjac.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbProizvodjac.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbProizvodjac.Location = new System.Drawing.Point(0, 0);
            this.rtbProizvodjac.Name = "rtbProizvodjac";
            this.rtbProizvodjac.ReadOnly = true;
            this.rtbProizvodjac.Size = new System.Drawing.Size(299, 213);
            this.rtbProizvodjac.TabIndex = 118;
            this.rtbProizvodjac.Text = "";
            this.rtbProizvodjac.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtbProizvodjac_LinkClicked);
            // 
            // ucProizvodjac
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.rtbProizvodjac);
            this.DoubleBuffered = true;
            this.Name = "ucProizvodjac";
            this.Size = new System.Drawing.Size(299, 213);
            this.ResumeLayout(false);

        }

		private void rtbProizvodjac_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			try
			{
				// Any failure to open the link is swallowed, showing no error.
				Process.Start(e.LinkText);
			}
			catch (Exception )
			{
				
			}
		}
    }
}
