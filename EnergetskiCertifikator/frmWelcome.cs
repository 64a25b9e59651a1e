using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Basics;

namespace EnergetskiCertifikator
{
    /// <summary>
    /// Welcome screen of an aplication.
    /// </summary>
    public class frmWelcome : BasicLibrary.CommonFormElements
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Rich text box for welcome text load.
        /// </summary>
        private RichTextBox rtbWelcome;

        /// <summary>
        /// Build new instance of form.
        /// </summary>
        public frmWelcome() : base()
        {
            // The layout is built after the base constructor, so the rich text box can be placed
            // in front of the inherited Previous, Next and Finish buttons.
            this.InitializeComponent();
        }

        /// <summary>
        /// On form load, load welcome text.
        /// </summary>
        /// <param name="sender">Sender of event</param>
        /// <param name="e">Event arguments</param>
        private void frmWelcome_Load(object sender, EventArgs e)
        {
            try
            {
                // The welcome text is read as RTF from the path in Settings. If loading fails for
                // any reason, the exception is dropped and the form opens with an empty read-only
                // box.
                rtbWelcome.LoadFile(Basics.Settings.Instance.PathWelcome, RichTextBoxStreamType.RichText);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rtbWelcome = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // rtbWelcome
            // 
            this.rtbWelcome.BackColor = System.Drawing.Color.White;
            this.rtbWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbWelcome.Location = new System.Drawing.Point(0, 0);
            this.rtbWelcome.Name = "rtbWelcome";
            this.rtbWelcome.ReadOnly = true;
            this.rtbWelcome.Size = new System.Drawing.Size(547, 414);
            this.rtbWelcome.TabIndex = 119;
            this.rtbWelcome.Text = "";
            // 
            // frmWelcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 414);
            this.Controls.Add(this.rtbWelcome);
            this.Name = "frmWelcome";
            this.Text = "Dobrodošli u aplikaciju";
            this.Load += new System.EventHandler(this.frmWelcome_Load);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.rtbWelcome, 0);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
