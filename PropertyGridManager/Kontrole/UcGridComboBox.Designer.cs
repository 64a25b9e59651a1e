namespace PropertyGridManager.Kontrole
{
    partial class UcGridComboBox
    {
        private System.ComponentModel.IContainer components = null;
        private CustomGridComboBox _comboBox;
        private BasicLibrary.ImprovedLabel _labela;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._comboBox = new CustomGridComboBox();
            this._labela = new BasicLibrary.ImprovedLabel();
            this.SuspendLayout();
            // 
            // _comboBox
            // 
            this._comboBox.BackColor = System.Drawing.SystemColors.Window;
            this._comboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBox.FormattingEnabled = true;
            this._comboBox.Location = new System.Drawing.Point(150, 0);
            this._comboBox.MinimumSize = new System.Drawing.Size(115, 0);
            this._comboBox.Name = "_comboBox";
            this._comboBox.Size = new System.Drawing.Size(300, 21);
            this._comboBox.TabIndex = 7;
            // 
            // _labela
            // 
            this._labela.AutoSize = true;
            this._labela.Location = new System.Drawing.Point(0, 0);
            this._labela.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._labela.Name = "_labela";
            this._labela.MaximumSize = new System.Drawing.Size(148, 50);
            this._labela.Size = new System.Drawing.Size(108, 23);
            this._labela.TabIndex = 6;
            this._labela.Text = "Ovo je malo ";
            // 
            // UcGridComboBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._comboBox);
            this.Controls.Add(this._labela);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcGridComboBox";
            this.Size = new System.Drawing.Size(453, 60);
            this.Load += new System.EventHandler(this.ucGridComboBox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
