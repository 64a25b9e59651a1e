namespace PropertyGridManager.Kontrole
{
    partial class UcGridTextBox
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
            this._textBox = new System.Windows.Forms.TextBox();
            this._labela = new BasicLibrary.ImprovedLabel();
            this.SuspendLayout();
            // 
            // _textBox
            // 
            this._textBox.Location = new System.Drawing.Point(150, 0);
            this._textBox.MinimumSize = new System.Drawing.Size(115, 4);
            this._textBox.Name = "_textBox";
            this._textBox.Size = new System.Drawing.Size(300, 20);
            this._textBox.TabIndex = 5;
            // 
            // _labela
            // 
            this._labela.AutoSize = true;
            this._labela.Location = new System.Drawing.Point(0, 0);
            this._labela.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._labela.Name = "_labela";
            this._labela.MaximumSize = new System.Drawing.Size(148, 50);
            this._labela.Size = new System.Drawing.Size(101, 23);
            this._labela.TabIndex = 4;
            this._labela.Text = "Ovo je malo duzi ";
            // 
            // UcGridTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._textBox);
            this.Controls.Add(this._labela);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcGridTextBox";
            this.Size = new System.Drawing.Size(453, 45);
            this.Load += new System.EventHandler(this.ucGridTextBox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox _textBox;
        private BasicLibrary.ImprovedLabel _labela;
    }
}
