namespace TermotehnickiSustav
{
    partial class UcDuljineCjevovodaPTV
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnZatvori = new System.Windows.Forms.Button();
            this.tabControlCjevovodi = new System.Windows.Forms.TabControl();
            this.tabPageDuljine = new System.Windows.Forms.TabPage();
            this.tabPageKoefGubTopl = new System.Windows.Forms.TabPage();
            this.dgvDuljineCjevovoda = new SharedUI.comDataGridView();
            this.Zaglavlje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VrstaDionice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unutrasnjiZidNeizolirane = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VrstaDionice2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VanjskiIzoliraniZidNeizoliraneCijevi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControlCjevovodi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDuljineCjevovoda)).BeginInit();
            this.SuspendLayout();
            // 
            // btnZatvori
            // 
            this.btnZatvori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZatvori.Location = new System.Drawing.Point(625, 474);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(106, 23);
            this.btnZatvori.TabIndex = 9;
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.UseVisualStyleBackColor = true;
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // tabControlCjevovodi
            // 
            this.tabControlCjevovodi.Controls.Add(this.tabPageDuljine);
            this.tabControlCjevovodi.Controls.Add(this.tabPageKoefGubTopl);
            this.tabControlCjevovodi.Location = new System.Drawing.Point(402, 3);
            this.tabControlCjevovodi.Name = "tabControlCjevovodi";
            this.tabControlCjevovodi.SelectedIndex = 0;
            this.tabControlCjevovodi.Size = new System.Drawing.Size(339, 458);
            this.tabControlCjevovodi.TabIndex = 12;
            // 
            // tabPageDuljine
            // 
            this.tabPageDuljine.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageDuljine.Location = new System.Drawing.Point(4, 22);
            this.tabPageDuljine.Name = "tabPageDuljine";
            this.tabPageDuljine.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDuljine.Size = new System.Drawing.Size(331, 493);
            this.tabPageDuljine.TabIndex = 0;
            this.tabPageDuljine.Text = "Kalkulator duljina cjevovoda";
            // 
            // tabPageKoefGubTopl
            // 
            this.tabPageKoefGubTopl.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageKoefGubTopl.Location = new System.Drawing.Point(4, 22);
            this.tabPageKoefGubTopl.Name = "tabPageKoefGubTopl";
            this.tabPageKoefGubTopl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageKoefGubTopl.Size = new System.Drawing.Size(331, 432);
            this.tabPageKoefGubTopl.TabIndex = 1;
            this.tabPageKoefGubTopl.Text = "Kalkulator koef. topl. gubitaka cijevi";
            // 
            // dgvDuljineCjevovoda
            // 
            this.dgvDuljineCjevovoda.AllowUserToAddRows = false;
            this.dgvDuljineCjevovoda.AllowUserToDeleteRows = false;
            this.dgvDuljineCjevovoda.AllowUserToResizeRows = false;
            this.dgvDuljineCjevovoda.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvDuljineCjevovoda.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDuljineCjevovoda.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Zaglavlje,
            this.VrstaDionice1,
            this.unutrasnjiZidNeizolirane,
            this.VrstaDionice2,
            this.VanjskiIzoliraniZidNeizoliraneCijevi});
            this.dgvDuljineCjevovoda.EmptyMessage = "Nema podataka!";
            this.dgvDuljineCjevovoda.EnableHeadersVisualStyles = false;
            this.dgvDuljineCjevovoda.Location = new System.Drawing.Point(7, 5);
            this.dgvDuljineCjevovoda.Margin = new System.Windows.Forms.Padding(0);
            this.dgvDuljineCjevovoda.MultiSelect = false;
            this.dgvDuljineCjevovoda.Name = "dgvDuljineCjevovoda";
            this.dgvDuljineCjevovoda.RowHeadersVisible = false;
            this.dgvDuljineCjevovoda.RowHeadersWidth = 100;
            this.dgvDuljineCjevovoda.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgvDuljineCjevovoda.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDuljineCjevovoda.RowTemplate.Height = 18;
            this.dgvDuljineCjevovoda.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvDuljineCjevovoda.Size = new System.Drawing.Size(390, 455);
            this.dgvDuljineCjevovoda.TabIndex = 8;
            this.dgvDuljineCjevovoda.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDuljineCjevovoda_CellEndEdit);
            // 
            // Zaglavlje
            // 
            this.Zaglavlje.HeaderText = "";
            this.Zaglavlje.Name = "Zaglavlje";
            // 
            // VrstaDionice1
            // 
            this.VrstaDionice1.HeaderText = "Dionica je dio cirkulacijske petlje";
            this.VrstaDionice1.Name = "VrstaDionice1";
            this.VrstaDionice1.Width = 70;
            // 
            // unutrasnjiZidNeizolirane
            // 
            this.unutrasnjiZidNeizolirane.HeaderText = " ";
            this.unutrasnjiZidNeizolirane.Name = "unutrasnjiZidNeizolirane";
            this.unutrasnjiZidNeizolirane.Width = 60;
            // 
            // VrstaDionice2
            // 
            this.VrstaDionice2.HeaderText = "Dionica je izvan cirkulacijske petlje";
            this.VrstaDionice2.Name = "VrstaDionice2";
            this.VrstaDionice2.Width = 70;
            // 
            // VanjskiIzoliraniZidNeizoliraneCijevi
            // 
            this.VanjskiIzoliraniZidNeizoliraneCijevi.HeaderText = " ";
            this.VanjskiIzoliraniZidNeizoliraneCijevi.Name = "VanjskiIzoliraniZidNeizoliraneCijevi";
            this.VanjskiIzoliraniZidNeizoliraneCijevi.Width = 60;
            // 
            // UcDuljineCjevovodaPTV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tabControlCjevovodi);
            this.Controls.Add(this.btnZatvori);
            this.Controls.Add(this.dgvDuljineCjevovoda);
            this.Name = "UcDuljineCjevovodaPTV";
            this.Size = new System.Drawing.Size(743, 500);
            this.VisibleChanged += new System.EventHandler(this.UcDuljineCjevovodaPTV_VisibleChanged);
            this.tabControlCjevovodi.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDuljineCjevovoda)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SharedUI.comDataGridView dgvDuljineCjevovoda;
        private System.Windows.Forms.Button btnZatvori;
        private System.Windows.Forms.TabControl tabControlCjevovodi;
        private System.Windows.Forms.TabPage tabPageDuljine;
        private System.Windows.Forms.TabPage tabPageKoefGubTopl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Zaglavlje;
        private System.Windows.Forms.DataGridViewTextBoxColumn VrstaDionice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn unutrasnjiZidNeizolirane;
        private System.Windows.Forms.DataGridViewTextBoxColumn VrstaDionice2;
        private System.Windows.Forms.DataGridViewTextBoxColumn VanjskiIzoliraniZidNeizoliraneCijevi;
    }
}
