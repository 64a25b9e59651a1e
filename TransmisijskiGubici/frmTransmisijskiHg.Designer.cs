namespace TransmisijskiGubici {
    partial class frmTransmisijskiHg {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblPodaci = new System.Windows.Forms.Label();
            this.dgvGubiciTlo = new SharedUI.comDataGridView();
            this.gubitakTloGenericCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblHeader = new System.Windows.Forms.Label();
            this.dgvMjesecniPodaci = new System.Windows.Forms.DataGridView();
            this.Fim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Hgm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strTipDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strPodDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strUDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strHg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGubiciTlo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gubitakTloGenericCollectionBindingSource)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMjesecniPodaci)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(819, 515);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(738, 515);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(657, 515);
            // 
            // lblPodaci
            // 
            this.lblPodaci.AutoSize = true;
            this.lblPodaci.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPodaci.Location = new System.Drawing.Point(12, 10);
            this.lblPodaci.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.lblPodaci.Name = "lblPodaci";
            this.lblPodaci.Size = new System.Drawing.Size(89, 13);
            this.lblPodaci.TabIndex = 120;
            this.lblPodaci.Text = "Gubici kroz tlo";
            // 
            // dgvGubiciTlo
            // 
            this.dgvGubiciTlo.AllowUserToAddRows = false;
            this.dgvGubiciTlo.AllowUserToDeleteRows = false;
            this.dgvGubiciTlo.AllowUserToResizeRows = false;
            this.dgvGubiciTlo.AlternateColors = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvGubiciTlo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGubiciTlo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvGubiciTlo.AutoGenerateColumns = false;
            this.dgvGubiciTlo.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvGubiciTlo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGubiciTlo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.strTipDataGridViewTextBoxColumn,
            this.strPodDataGridViewTextBoxColumn,
            this.strUDataGridViewTextBoxColumn,
            this.strHg});
            this.dgvGubiciTlo.DataSource = this.gubitakTloGenericCollectionBindingSource;
            this.dgvGubiciTlo.EmptyMessage = "Za aktivnu zonu nema definiranih gubitaka preko tla.";
            this.dgvGubiciTlo.EnableHeadersVisualStyles = false;
            this.dgvGubiciTlo.Location = new System.Drawing.Point(15, 28);
            this.dgvGubiciTlo.Margin = new System.Windows.Forms.Padding(0);
            this.dgvGubiciTlo.MultiSelect = false;
            this.dgvGubiciTlo.Name = "dgvGubiciTlo";
            this.dgvGubiciTlo.ReadOnly = true;
            this.dgvGubiciTlo.RowHeadersVisible = false;
            this.dgvGubiciTlo.RowTemplate.Height = 18;
            this.dgvGubiciTlo.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGubiciTlo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGubiciTlo.Size = new System.Drawing.Size(876, 212);
            this.dgvGubiciTlo.TabIndex = 124;
            // 
            // gubitakTloGenericCollectionBindingSource
            // 
            this.gubitakTloGenericCollectionBindingSource.DataSource = typeof(Proracuni.PrijenosToplinePrekoTla.GubitakTloGenericCollection);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.dgvGubiciTlo);
            this.splitContainer1.Panel1.Controls.Add(this.lblPodaci);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.lblHeader);
            this.splitContainer1.Panel2.Controls.Add(this.dgvMjesecniPodaci);
            this.splitContainer1.Size = new System.Drawing.Size(906, 550);
            this.splitContainer1.SplitterDistance = 250;
            this.splitContainer1.TabIndex = 126;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader.Location = new System.Drawing.Point(22, 7);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(41, 13);
            this.lblHeader.TabIndex = 126;
            this.lblHeader.Tag = "";
            this.lblHeader.Text = "Mjesec";
            // 
            // dgvMjesecniPodaci
            // 
            this.dgvMjesecniPodaci.AllowUserToAddRows = false;
            this.dgvMjesecniPodaci.AllowUserToDeleteRows = false;
            this.dgvMjesecniPodaci.AllowUserToResizeColumns = false;
            this.dgvMjesecniPodaci.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            this.dgvMjesecniPodaci.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMjesecniPodaci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMjesecniPodaci.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvMjesecniPodaci.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMjesecniPodaci.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvMjesecniPodaci.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMjesecniPodaci.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Fim,
            this.Hgm});
            this.dgvMjesecniPodaci.EnableHeadersVisualStyles = false;
            this.dgvMjesecniPodaci.Location = new System.Drawing.Point(15, 4);
            this.dgvMjesecniPodaci.MultiSelect = false;
            this.dgvMjesecniPodaci.Name = "dgvMjesecniPodaci";
            this.dgvMjesecniPodaci.ReadOnly = true;
            this.dgvMjesecniPodaci.RowHeadersWidth = 80;
            this.dgvMjesecniPodaci.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgvMjesecniPodaci.RowTemplate.Height = 18;
            this.dgvMjesecniPodaci.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvMjesecniPodaci.Size = new System.Drawing.Size(879, 280);
            this.dgvMjesecniPodaci.TabIndex = 125;
            // 
            // Fim
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Fim.DefaultCellStyle = dataGridViewCellStyle4;
            this.Fim.HeaderText = "∑Φ<sub>m</sub> [W]";
            this.Fim.MinimumWidth = 100;
            this.Fim.Name = "Fim";
            this.Fim.ReadOnly = true;
            this.Fim.ToolTipText = "Ukupni toplinski tok izmjene topline s tlom za proračunski mjesec [W]";
            // 
            // Hgm
            // 
            this.Hgm.HeaderText = "∑H<sub>g,m</sub> [W/K]";
            this.Hgm.Name = "Hgm";
            this.Hgm.ReadOnly = true;
            this.Hgm.ToolTipText = "Ukupni koeficijent transmisijske izmjene topline prema tlu za proračunski mjesec " +
                "[W/K]";
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "#";
            this.idDataGridViewTextBoxColumn.MinimumWidth = 40;
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.Width = 40;
            // 
            // strTipDataGridViewTextBoxColumn
            // 
            this.strTipDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strTipDataGridViewTextBoxColumn.DataPropertyName = "strTip";
            this.strTipDataGridViewTextBoxColumn.HeaderText = "Tip gubitka";
            this.strTipDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.strTipDataGridViewTextBoxColumn.Name = "strTipDataGridViewTextBoxColumn";
            this.strTipDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // strPodDataGridViewTextBoxColumn
            // 
            this.strPodDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strPodDataGridViewTextBoxColumn.DataPropertyName = "strPod";
            this.strPodDataGridViewTextBoxColumn.HeaderText = "Pod";
            this.strPodDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.strPodDataGridViewTextBoxColumn.Name = "strPodDataGridViewTextBoxColumn";
            this.strPodDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // strUDataGridViewTextBoxColumn
            // 
            this.strUDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strUDataGridViewTextBoxColumn.DataPropertyName = "strU";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strUDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.strUDataGridViewTextBoxColumn.HeaderText = "U";
            this.strUDataGridViewTextBoxColumn.MinimumWidth = 60;
            this.strUDataGridViewTextBoxColumn.Name = "strUDataGridViewTextBoxColumn";
            this.strUDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // strHg
            // 
            this.strHg.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strHg.DataPropertyName = "strHg";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strHg.DefaultCellStyle = dataGridViewCellStyle6;
            this.strHg.HeaderText = "Hg";
            this.strHg.MinimumWidth = 60;
            this.strHg.Name = "strHg";
            this.strHg.ReadOnly = true;
            // 
            // frmTransmisijskiHg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(906, 550);
            this.Controls.Add(this.splitContainer1);
            this.HelpKeyword = "TransmisijskiGubici";
            this.HelpKeywordLink = "transmisijski-gubici.html";
            this.Name = "frmTransmisijskiHg";
            this.Text = "Gubici HG";
            this.Load += new System.EventHandler(this.frmTransmisijskiHg_Load);
            this.VisibleChanged += new System.EventHandler(this.frmTransmisijskiHg_VisibleChanged);
            this.Resize += new System.EventHandler(this.frmTransmisijskiHg_Resize);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGubiciTlo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gubitakTloGenericCollectionBindingSource)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMjesecniPodaci)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblPodaci;
        private SharedUI.comDataGridView dgvGubiciTlo;
        private System.Windows.Forms.BindingSource gubitakTloGenericCollectionBindingSource;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.DataGridView dgvMjesecniPodaci;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fim;
        private System.Windows.Forms.DataGridViewTextBoxColumn Hgm;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strTipDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strPodDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strUDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strHg;
    }
}
