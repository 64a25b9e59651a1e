namespace Otvori
{
    partial class ucOtvorQI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.lblNaslov = new System.Windows.Forms.Label();
            this.pnlPovrsinaOrijentacija = new System.Windows.Forms.Panel();
            this.txtBrI = new SharedUI.comTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtBrJZ = new SharedUI.comTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBrJI = new SharedUI.comTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtBrSZ = new SharedUI.comTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtBrSI = new SharedUI.comTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtBrJ = new SharedUI.comTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtBrS = new SharedUI.comTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtBrZ = new SharedUI.comTextBox();
            this.txtNaziv = new SharedUI.comTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPovrsina = new SharedUI.comTextBox();
            this.lblPovrsina = new System.Windows.Forms.Label();
            this.lblUw = new System.Windows.Forms.Label();
            this.txtUw = new SharedUI.comTextBox();
            this.lblBrojOtvora = new System.Windows.Forms.Label();
            this.panelGlavni = new System.Windows.Forms.Panel();
            this.btnZatvori = new System.Windows.Forms.Button();
            this.btnNoviDeklarirani = new System.Windows.Forms.Button();
            this.txtUg = new SharedUI.comTextBox();
            this.lblUg = new System.Windows.Forms.Label();
            this.pnlPovrsinaOrijentacija.SuspendLayout();
            this.panelGlavni.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNaslov
            // 
            this.lblNaslov.AutoSize = true;
            this.lblNaslov.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblNaslov.Location = new System.Drawing.Point(3, 10);
            this.lblNaslov.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.lblNaslov.Name = "lblNaslov";
            this.lblNaslov.Size = new System.Drawing.Size(80, 13);
            this.lblNaslov.TabIndex = 122;
            this.lblNaslov.Text = "Unos otvora:";
            // 
            // pnlPovrsinaOrijentacija
            // 
            this.pnlPovrsinaOrijentacija.Controls.Add(this.txtBrI);
            this.pnlPovrsinaOrijentacija.Controls.Add(this.label4);
            this.pnlPovrsinaOrijentacija.Controls.Add(this.label5);
            this.pnlPovrsinaOrijentacija.Controls.Add(this.txtBrJZ);
            this.pnlPovrsinaOrijentacija.Controls.Add(this.label6);
            this.pnlPovrsinaOrijentacija.Controls.Add(this.txtBrJI);
            this.pnlPovrsinaOrijentacija.Controls.Add(this.label7);
            this.pnlPovrsinaOrijentacija.Controls.Add(this.txtBrSZ);
            this.pnlPovrsinaOrijentacija.Controls.Add(this.label11);
            this.pnlPovrsinaOrijentacija.Controls.Add(this.txtBrSI);
            this.pnlPovrsinaOrijentacija.Controls.Add(this.label10);
            this.pnlPovrsinaOrijentacija.Controls.Add(this.txtBrJ);
            this.pnlPovrsinaOrijentacija.Controls.Add(this.label9);
            this.pnlPovrsinaOrijentacija.Controls.Add(this.txtBrS);
            this.pnlPovrsinaOrijentacija.Controls.Add(this.label8);
            this.pnlPovrsinaOrijentacija.Controls.Add(this.txtBrZ);
            this.pnlPovrsinaOrijentacija.Location = new System.Drawing.Point(29, 134);
            this.pnlPovrsinaOrijentacija.Name = "pnlPovrsinaOrijentacija";
            this.pnlPovrsinaOrijentacija.Size = new System.Drawing.Size(284, 56);
            this.pnlPovrsinaOrijentacija.TabIndex = 3;
            // 
            // txtBrI
            // 
            this.txtBrI.Location = new System.Drawing.Point(24, 3);
            this.txtBrI.Name = "txtBrI";
            this.txtBrI.Size = new System.Drawing.Size(39, 20);
            this.txtBrI.TabIndex = 0;
            this.txtBrI.Text = "0";
            this.txtBrI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBrI.Leave += new System.EventHandler(this.txtBrI_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 13);
            this.label4.TabIndex = 136;
            this.label4.Text = "I:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(73, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 13);
            this.label5.TabIndex = 137;
            this.label5.Text = "Z:";
            // 
            // txtBrJZ
            // 
            this.txtBrJZ.Location = new System.Drawing.Point(240, 29);
            this.txtBrJZ.Name = "txtBrJZ";
            this.txtBrJZ.Size = new System.Drawing.Size(39, 20);
            this.txtBrJZ.TabIndex = 7;
            this.txtBrJZ.Text = "0";
            this.txtBrJZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBrJZ.Leave += new System.EventHandler(this.txtBrI_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(147, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 13);
            this.label6.TabIndex = 139;
            this.label6.Text = "S:";
            // 
            // txtBrJI
            // 
            this.txtBrJI.Location = new System.Drawing.Point(164, 29);
            this.txtBrJI.Name = "txtBrJI";
            this.txtBrJI.Size = new System.Drawing.Size(39, 20);
            this.txtBrJI.TabIndex = 6;
            this.txtBrJI.Text = "0";
            this.txtBrJI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBrJI.Leave += new System.EventHandler(this.txtBrI_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(223, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(15, 13);
            this.label7.TabIndex = 141;
            this.label7.Text = "J:";
            // 
            // txtBrSZ
            // 
            this.txtBrSZ.Location = new System.Drawing.Point(90, 29);
            this.txtBrSZ.Name = "txtBrSZ";
            this.txtBrSZ.Size = new System.Drawing.Size(39, 20);
            this.txtBrSZ.TabIndex = 5;
            this.txtBrSZ.Text = "0";
            this.txtBrSZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBrSZ.Leave += new System.EventHandler(this.txtBrI_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 32);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(20, 13);
            this.label11.TabIndex = 144;
            this.label11.Text = "SI:";
            // 
            // txtBrSI
            // 
            this.txtBrSI.Location = new System.Drawing.Point(24, 29);
            this.txtBrSI.Name = "txtBrSI";
            this.txtBrSI.Size = new System.Drawing.Size(39, 20);
            this.txtBrSI.TabIndex = 4;
            this.txtBrSI.Text = "0";
            this.txtBrSI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBrSI.Leave += new System.EventHandler(this.txtBrI_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(66, 32);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 13);
            this.label10.TabIndex = 145;
            this.label10.Text = "SZ:";
            // 
            // txtBrJ
            // 
            this.txtBrJ.Location = new System.Drawing.Point(240, 3);
            this.txtBrJ.Name = "txtBrJ";
            this.txtBrJ.Size = new System.Drawing.Size(39, 20);
            this.txtBrJ.TabIndex = 3;
            this.txtBrJ.Text = "0";
            this.txtBrJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBrJ.Leave += new System.EventHandler(this.txtBrI_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(146, 32);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(18, 13);
            this.label9.TabIndex = 147;
            this.label9.Text = "JI:";
            // 
            // txtBrS
            // 
            this.txtBrS.Location = new System.Drawing.Point(164, 3);
            this.txtBrS.Name = "txtBrS";
            this.txtBrS.Size = new System.Drawing.Size(39, 20);
            this.txtBrS.TabIndex = 2;
            this.txtBrS.Text = "0";
            this.txtBrS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBrS.Leave += new System.EventHandler(this.txtBrI_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(217, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(22, 13);
            this.label8.TabIndex = 149;
            this.label8.Text = "JZ:";
            // 
            // txtBrZ
            // 
            this.txtBrZ.Location = new System.Drawing.Point(90, 3);
            this.txtBrZ.Name = "txtBrZ";
            this.txtBrZ.Size = new System.Drawing.Size(39, 20);
            this.txtBrZ.TabIndex = 1;
            this.txtBrZ.Text = "0";
            this.txtBrZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBrZ.Leave += new System.EventHandler(this.txtBrI_Leave);
            // 
            // txtNaziv
            // 
            this.txtNaziv.Location = new System.Drawing.Point(53, 60);
            this.txtNaziv.Name = "txtNaziv";
            this.txtNaziv.Size = new System.Drawing.Size(260, 20);
            this.txtNaziv.TabIndex = 0;
            this.txtNaziv.Tag = "Unesite naziv otvora";
            this.txtNaziv.Text = "Unesite naziv otvora";
            this.txtNaziv.Leave += new System.EventHandler(this.txtNaziv_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 153;
            this.label1.Text = "Naziv:";
            // 
            // txtPovrsina
            // 
            this.txtPovrsina.Location = new System.Drawing.Point(53, 86);
            this.txtPovrsina.Name = "txtPovrsina";
            this.txtPovrsina.Size = new System.Drawing.Size(50, 20);
            this.txtPovrsina.TabIndex = 1;
            this.txtPovrsina.Tag = "Unesite površinu otvora";
            this.txtPovrsina.Text = "Unesite površinu otvora";
            this.txtPovrsina.Leave += new System.EventHandler(this.txtPovrsina_Leave);
            // 
            // lblPovrsina
            // 
            this.lblPovrsina.AutoSize = true;
            this.lblPovrsina.Location = new System.Drawing.Point(11, 89);
            this.lblPovrsina.Name = "lblPovrsina";
            this.lblPovrsina.Size = new System.Drawing.Size(25, 13);
            this.lblPovrsina.TabIndex = 155;
            this.lblPovrsina.Text = "Aw:";
            // 
            // lblUw
            // 
            this.lblUw.AutoSize = true;
            this.lblUw.Location = new System.Drawing.Point(231, 89);
            this.lblUw.Name = "lblUw";
            this.lblUw.Size = new System.Drawing.Size(26, 13);
            this.lblUw.TabIndex = 155;
            this.lblUw.Text = "Uw:";
            // 
            // txtUw
            // 
            this.txtUw.Location = new System.Drawing.Point(263, 86);
            this.txtUw.Name = "txtUw";
            this.txtUw.Size = new System.Drawing.Size(50, 20);
            this.txtUw.TabIndex = 3;
            this.txtUw.Tag = "Unesite Uw otvora";
            this.txtUw.Text = "Unesite Uw otvora";
            this.txtUw.Leave += new System.EventHandler(this.txtUw_Leave);
            // 
            // lblBrojOtvora
            // 
            this.lblBrojOtvora.AutoSize = true;
            this.lblBrojOtvora.Location = new System.Drawing.Point(11, 118);
            this.lblBrojOtvora.Name = "lblBrojOtvora";
            this.lblBrojOtvora.Size = new System.Drawing.Size(61, 13);
            this.lblBrojOtvora.TabIndex = 155;
            this.lblBrojOtvora.Text = "Broj otvora:";
            // 
            // panelGlavni
            // 
            this.panelGlavni.Controls.Add(this.btnZatvori);
            this.panelGlavni.Controls.Add(this.btnNoviDeklarirani);
            this.panelGlavni.Controls.Add(this.txtUg);
            this.panelGlavni.Controls.Add(this.lblUg);
            this.panelGlavni.Controls.Add(this.txtUw);
            this.panelGlavni.Controls.Add(this.lblBrojOtvora);
            this.panelGlavni.Controls.Add(this.lblUw);
            this.panelGlavni.Controls.Add(this.txtPovrsina);
            this.panelGlavni.Controls.Add(this.lblPovrsina);
            this.panelGlavni.Controls.Add(this.txtNaziv);
            this.panelGlavni.Controls.Add(this.label1);
            this.panelGlavni.Controls.Add(this.pnlPovrsinaOrijentacija);
            this.panelGlavni.Controls.Add(this.lblNaslov);
            this.panelGlavni.Location = new System.Drawing.Point(0, 0);
            this.panelGlavni.Name = "panelGlavni";
            this.panelGlavni.Size = new System.Drawing.Size(338, 230);
            this.panelGlavni.TabIndex = 156;
            // 
            // btnZatvori
            // 
            this.btnZatvori.Location = new System.Drawing.Point(238, 196);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(75, 23);
            this.btnZatvori.TabIndex = 160;
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.UseVisualStyleBackColor = true;
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // btnNoviDeklarirani
            // 
            this.btnNoviDeklarirani.Location = new System.Drawing.Point(29, 196);
            this.btnNoviDeklarirani.Name = "btnNoviDeklarirani";
            this.btnNoviDeklarirani.Size = new System.Drawing.Size(75, 23);
            this.btnNoviDeklarirani.TabIndex = 158;
            this.btnNoviDeklarirani.Text = "Novi otvor";
            this.btnNoviDeklarirani.UseVisualStyleBackColor = true;
            this.btnNoviDeklarirani.Click += new System.EventHandler(this.btnNoviDeklarirani_Click);
            // 
            // txtUg
            // 
            this.txtUg.Location = new System.Drawing.Point(164, 86);
            this.txtUg.Name = "txtUg";
            this.txtUg.Size = new System.Drawing.Size(50, 20);
            this.txtUg.TabIndex = 2;
            this.txtUg.Tag = "Unesite Ug otvora";
            this.txtUg.Text = "Unesite Ug otvora";
            this.txtUg.Leave += new System.EventHandler(this.txtUg_Leave);
            // 
            // lblUg
            // 
            this.lblUg.AutoSize = true;
            this.lblUg.Location = new System.Drawing.Point(134, 89);
            this.lblUg.Name = "lblUg";
            this.lblUg.Size = new System.Drawing.Size(24, 13);
            this.lblUg.TabIndex = 157;
            this.lblUg.Text = "Ug:";
            // 
            // ucOtvorQI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panelGlavni);
            this.Name = "ucOtvorQI";
            this.Size = new System.Drawing.Size(347, 230);
            this.pnlPovrsinaOrijentacija.ResumeLayout(false);
            this.pnlPovrsinaOrijentacija.PerformLayout();
            this.panelGlavni.ResumeLayout(false);
            this.panelGlavni.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblNaslov;
        private System.Windows.Forms.Panel pnlPovrsinaOrijentacija;
        private SharedUI.comTextBox txtBrI;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private SharedUI.comTextBox txtBrJZ;
        private System.Windows.Forms.Label label6;
        private SharedUI.comTextBox txtBrJI;
        private System.Windows.Forms.Label label7;
        private SharedUI.comTextBox txtBrSZ;
        private System.Windows.Forms.Label label11;
        private SharedUI.comTextBox txtBrSI;
        private System.Windows.Forms.Label label10;
        private SharedUI.comTextBox txtBrJ;
        private System.Windows.Forms.Label label9;
        private SharedUI.comTextBox txtBrS;
        private System.Windows.Forms.Label label8;
        private SharedUI.comTextBox txtBrZ;
        private SharedUI.comTextBox txtNaziv;
        private System.Windows.Forms.Label label1;
        private SharedUI.comTextBox txtPovrsina;
        private System.Windows.Forms.Label lblPovrsina;
        private System.Windows.Forms.Label lblUw;
        private SharedUI.comTextBox txtUw;
        private System.Windows.Forms.Label lblBrojOtvora;
        private System.Windows.Forms.Panel panelGlavni;
        private SharedUI.comTextBox txtUg;
        private System.Windows.Forms.Label lblUg;
        private System.Windows.Forms.Button btnZatvori;
        private System.Windows.Forms.Button btnNoviDeklarirani;
    }
}
