namespace PrimarnaEnergija
{
    partial class FrmPrimarnaEnergija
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvElementi = new SharedUI.comDataGridView();
            this.lblElementi = new System.Windows.Forms.Label();
            this.lblEnergenti = new System.Windows.Forms.Label();
            this.dgvEnergenti = new SharedUI.comDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CO2Faktor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CO2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Naziv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Energent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Termotehnicki = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_gen_in = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W_aux = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.E_del = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Eprim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvElementi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEnergenti)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(712, 614);
            this.btnFinish.Margin = new System.Windows.Forms.Padding(5);

            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(604, 614);
            this.btnNext.Margin = new System.Windows.Forms.Padding(5);

            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(496, 614);
            this.btnPrevious.Margin = new System.Windows.Forms.Padding(5);

            // 
            // dgvElementi
            // 
            this.dgvElementi.AllowUserToAddRows = false;
            this.dgvElementi.AllowUserToDeleteRows = false;
            this.dgvElementi.AllowUserToResizeRows = false;
            this.dgvElementi.AlternateColors = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvElementi.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvElementi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvElementi.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvElementi.ColumnHeadersHeight = 22;
            this.dgvElementi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvElementi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Naziv,
            this.Energent,
            this.Termotehnicki,
            this.Q_gen_in,
            this.W_aux,
            this.E_del,
            this.Eprim});
            this.dgvElementi.EmptyMessage = "Termotehnički sustavi nisu kreirani u aktivnoj zoni.";
            this.dgvElementi.EnableHeadersVisualStyles = false;
            this.dgvElementi.Location = new System.Drawing.Point(0, 36);
            this.dgvElementi.Margin = new System.Windows.Forms.Padding(0);
            this.dgvElementi.MultiSelect = false;
            this.dgvElementi.Name = "dgvElementi";
            this.dgvElementi.ReadOnly = true;
            this.dgvElementi.RowHeadersVisible = false;
            this.dgvElementi.RowTemplate.Height = 18;
            this.dgvElementi.RowTemplate.ReadOnly = true;
            this.dgvElementi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvElementi.Size = new System.Drawing.Size(828, 292);
            this.dgvElementi.TabIndex = 139;
            // 
            // lblElementi
            // 
            this.lblElementi.AutoSize = true;
            this.lblElementi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblElementi.Location = new System.Drawing.Point(4, 12);
            this.lblElementi.Margin = new System.Windows.Forms.Padding(4, 12, 4, 6);
            this.lblElementi.Name = "lblElementi";
            this.lblElementi.Size = new System.Drawing.Size(247, 17);
            this.lblElementi.TabIndex = 140;
            this.lblElementi.Text = "Primarna energija po elementima";
            // 
            // lblEnergenti
            // 
            this.lblEnergenti.AutoSize = true;
            this.lblEnergenti.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblEnergenti.Location = new System.Drawing.Point(4, 340);
            this.lblEnergenti.Margin = new System.Windows.Forms.Padding(4, 12, 4, 6);
            this.lblEnergenti.Name = "lblEnergenti";
            this.lblEnergenti.Size = new System.Drawing.Size(255, 17);
            this.lblEnergenti.TabIndex = 141;
            this.lblEnergenti.Text = "Primarna energija po energentima";
            // 
            // dgvEnergenti
            // 
            this.dgvEnergenti.AllowUserToAddRows = false;
            this.dgvEnergenti.AllowUserToDeleteRows = false;
            this.dgvEnergenti.AllowUserToResizeRows = false;
            this.dgvEnergenti.AlternateColors = true;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvEnergenti.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvEnergenti.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvEnergenti.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvEnergenti.ColumnHeadersHeight = 22;
            this.dgvEnergenti.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvEnergenti.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn4,
            this.CO2Faktor,
            this.CO2});
            this.dgvEnergenti.EmptyMessage = "Termotehnički sustavi nisu kreirani u aktivnoj zoni.";
            this.dgvEnergenti.EnableHeadersVisualStyles = false;
            this.dgvEnergenti.Location = new System.Drawing.Point(0, 364);
            this.dgvEnergenti.Margin = new System.Windows.Forms.Padding(0);
            this.dgvEnergenti.MultiSelect = false;
            this.dgvEnergenti.Name = "dgvEnergenti";
            this.dgvEnergenti.ReadOnly = true;
            this.dgvEnergenti.RowHeadersVisible = false;
            this.dgvEnergenti.RowTemplate.Height = 18;
            this.dgvEnergenti.RowTemplate.ReadOnly = true;
            this.dgvEnergenti.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEnergenti.Size = new System.Drawing.Size(828, 293);
            this.dgvEnergenti.TabIndex = 142;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.FillWeight = 200F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Naziv";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn3.HeaderText = "E<sub>del</sub>  [kWh]";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn2.HeaderText = "f<sub>p</sub>";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn4.HeaderText = "E<sub>prim</sub>  [kWh]";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // CO2Faktor
            // 
            this.CO2Faktor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.CO2Faktor.DefaultCellStyle = dataGridViewCellStyle6;
            this.CO2Faktor.HeaderText = "CO<sub>2</sub> [kg/kWh]";
            this.CO2Faktor.Name = "CO2Faktor";
            this.CO2Faktor.ReadOnly = true;
            // 
            // CO2
            // 
            this.CO2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.CO2.DefaultCellStyle = dataGridViewCellStyle7;
            this.CO2.HeaderText = "CO<sub>2</sub> [kg]";
            this.CO2.Name = "CO2";
            this.CO2.ReadOnly = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dgvElementi, 0, 1);
            // For Mono: the label asked for the taken row 1 went below its grid; label row 2, grid row 3.
            this.tableLayoutPanel1.Controls.Add(this.lblEnergenti, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dgvEnergenti, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblElementi, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(828, 657);
            this.tableLayoutPanel1.TabIndex = 147;
            // 
            // Naziv
            // 
            this.Naziv.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Naziv.FillWeight = 150F;
            this.Naziv.HeaderText = "Naziv";
            this.Naziv.Name = "Naziv";
            this.Naziv.ReadOnly = true;
            // 
            // Energent
            // 
            this.Energent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Energent.HeaderText = "Energent";
            this.Energent.Name = "Energent";
            this.Energent.ReadOnly = true;
            // 
            // Termotehnicki
            // 
            this.Termotehnicki.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Termotehnicki.HeaderText = "Termotehnički";
            this.Termotehnicki.Name = "Termotehnicki";
            this.Termotehnicki.ReadOnly = true;
            // 
            // Q_gen_in
            // 
            this.Q_gen_in.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_gen_in.DefaultCellStyle = dataGridViewCellStyle8;
            this.Q_gen_in.HeaderText = "Q<sub>gen,in</sub>* [kWh]";
            this.Q_gen_in.Name = "Q_gen_in";
            this.Q_gen_in.ReadOnly = true;
            this.Q_gen_in.ToolTipText = "isporučena energija generatoru topline (kWh).\r\n\r\n *U slučaju električnog generato" +
    "ra rashladnog učinka koristi se vrijednost EC,gen,del,el umjesto QC,gen,in";
            // 
            // W_aux
            // 
            this.W_aux.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.W_aux.DefaultCellStyle = dataGridViewCellStyle9;
            this.W_aux.HeaderText = "W<sub>aux</sub>  [kWh]";
            this.W_aux.Name = "W_aux";
            this.W_aux.ReadOnly = true;
            // 
            // E_del
            // 
            this.E_del.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.E_del.DefaultCellStyle = dataGridViewCellStyle10;
            this.E_del.HeaderText = "E<sub>del</sub>  [kWh]";
            this.E_del.Name = "E_del";
            this.E_del.ReadOnly = true;
            // 
            // Eprim
            // 
            this.Eprim.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Eprim.DefaultCellStyle = dataGridViewCellStyle11;
            this.Eprim.HeaderText = "E<sub>prim</sub> [kWh]";
            this.Eprim.Name = "Eprim";
            this.Eprim.ReadOnly = true;
            // 
            // FrmPrimarnaEnergija
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(828, 657);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmPrimarnaEnergija";
            this.Text = "Primarna energija";
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvElementi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEnergenti)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SharedUI.comDataGridView dgvElementi;
        private System.Windows.Forms.Label lblElementi;
        private System.Windows.Forms.Label lblEnergenti;
        private SharedUI.comDataGridView dgvEnergenti;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn CO2Faktor;
        private System.Windows.Forms.DataGridViewTextBoxColumn CO2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Naziv;
        private System.Windows.Forms.DataGridViewTextBoxColumn Energent;
        private System.Windows.Forms.DataGridViewTextBoxColumn Termotehnicki;
        private System.Windows.Forms.DataGridViewTextBoxColumn Q_gen_in;
        private System.Windows.Forms.DataGridViewTextBoxColumn W_aux;
        private System.Windows.Forms.DataGridViewTextBoxColumn E_del;
        private System.Windows.Forms.DataGridViewTextBoxColumn Eprim;
    }
}
