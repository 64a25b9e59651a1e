using System;

namespace SharedUI
{
    public class comUserControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
		
        #region Constructor
        public comUserControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        public string InfoMessage { get; set; }
        #endregion

        private void UnsubscribeForMessages()
        {
            foreach (System.Windows.Forms.Control ctrl in Basics.Logika.GetControls(this))
            {
                ctrl.Enter -= new EventHandler(c_GotFocus);

                if (ctrl.GetType() == typeof(comDataGridView))
                {
                    (ctrl as comDataGridView).SelectionChanged -= new EventHandler(c_GotFocus);
                }
            }
        }
        private void SubscribeForMessages()
        {
            foreach (System.Windows.Forms.Control ctrl in Basics.Logika.GetControls(this))
            {
                ctrl.Enter += new EventHandler(c_GotFocus);

                if (ctrl.GetType() == typeof(comDataGridView))
                {
                    (ctrl as comDataGridView).SelectionChanged += new EventHandler(c_GotFocus);
                }
            }
        }
        #region Events

        private void comUserControl_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
                SubscribeForMessages();
            else 
                UnsubscribeForMessages();
        }
        private void c_GotFocus(object sender, EventArgs e)
        {
            if (((System.Windows.Forms.Control)sender).Tag != null)
            {
                Basics.SharedEvents.OnChangeInfo(((System.Windows.Forms.Control)sender).Tag.ToString(), Basics.DialogIcons.Info);
            }
            else
            {
                Basics.SharedEvents.OnChangeInfo(string.Empty, Basics.DialogIcons.None);
            }
        }
        private void comUserControl_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(InfoMessage))
            {
                Basics.SharedEvents.OnChangeInfo(InfoMessage, Basics.DialogIcons.Info);
            }
            else
            {
                Basics.SharedEvents.OnChangeInfo(InfoMessage, Basics.DialogIcons.None);
            }
        }

        #endregion

        #region Metods

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // comUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "comUserControl";
            this.VisibleChanged += new System.EventHandler(this.comUserControl_VisibleChanged);
            this.Click += new System.EventHandler(this.comUserControl_Click);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
