namespace PropertyGridManager.Kontrole
{
    partial class UcGridKolekcija
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._switch_button = new System.Windows.Forms.Button();
            this._flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._imeKolekcije = new BasicLibrary.ImprovedLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _switch_button
            // 
            this._switch_button.Location = new System.Drawing.Point(0, 0);
            this._switch_button.Margin = new System.Windows.Forms.Padding(0);
            this._switch_button.Name = "_switch_button";
            this._switch_button.Size = new System.Drawing.Size(20, 20);
            this._switch_button.TabIndex = 6;
            this._switch_button.TabStop = false;
            this._switch_button.Text = "+";
            this._switch_button.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this._switch_button.UseVisualStyleBackColor = true;
            this._switch_button.Click += new System.EventHandler(this.switch_button_Click);
            // 
            // _flowLayoutPanel
            // 
            this._flowLayoutPanel.AutoSize = true;
            this._flowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._flowLayoutPanel.Location = new System.Drawing.Point(24, 20);
            this._flowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this._flowLayoutPanel.Name = "_flowLayoutPanel";
            this._flowLayoutPanel.Size = new System.Drawing.Size(0, 0);
            this._flowLayoutPanel.TabIndex = 5;
            this._flowLayoutPanel.Visible = false;
            this._flowLayoutPanel.WrapContents = false;
            this._flowLayoutPanel.VisibleChanged += new System.EventHandler(this._flowLayoutPanel_VisibleChanged);
            // 
            // _imeKolekcije
            // 
            this._imeKolekcije.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._imeKolekcije.Location = new System.Drawing.Point(24, 0);
            this._imeKolekcije.Name = "_imeKolekcije";
            this._imeKolekcije.Size = new System.Drawing.Size(250, 17);
            this._imeKolekcije.TabIndex = 4;
            this._imeKolekcije.Text = "ImeKolekcije";
            // 
            // UcGridKolekcija
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._switch_button);
            this.Controls.Add(this._flowLayoutPanel);
            this.Controls.Add(this._imeKolekcije);
            this.Name = "UcGridKolekcija";
            this.Size = new System.Drawing.Size(277, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button _switch_button;
        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel;
        private BasicLibrary.ImprovedLabel _imeKolekcije;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
