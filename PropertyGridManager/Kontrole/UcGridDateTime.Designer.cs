namespace PropertyGridManager.Kontrole
{
    partial class UcGridDateTime
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._labela = new BasicLibrary.ImprovedLabel();
            this._dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // _labela
            // 
            this._labela.AutoSize = true;
            this._labela.Location = new System.Drawing.Point(0, 0);
            this._labela.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._labela.Name = "_labela";
            this._labela.MaximumSize = new System.Drawing.Size(148, 50);
            this._labela.Size = new System.Drawing.Size(101, 23);
            this._labela.TabIndex = 6;
            this._labela.Text = "Date time";
            // 
            // _dateTimePicker
            // 
            this._dateTimePicker.Location = new System.Drawing.Point(150, 0);
            this._dateTimePicker.MinimumSize = new System.Drawing.Size(115, 0);
            this._dateTimePicker.Name = "_dateTimePicker";
            this._dateTimePicker.Size = new System.Drawing.Size(300, 20);
            this._dateTimePicker.TabIndex = 9;
            // 
            // UcGridDateTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._dateTimePicker);
            this.Controls.Add(this._labela);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcGridDateTime";
            this.Size = new System.Drawing.Size(453, 26);
            this.Load += new System.EventHandler(this.ucGridDateTime_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BasicLibrary.ImprovedLabel _labela;
        private System.Windows.Forms.DateTimePicker _dateTimePicker;
    }
}
