using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using Proracuni.ToplinskiGubici;
using Proracuni.ProjectNew;
using Proracuni.Zone;

namespace ToplinskiGubici
{
    public class ucToplinskiGubitciMenu : UserControl
    {
        #region Construction and destruction
        public ucToplinskiGubitciMenu()
        {
            InitializeComponent();

            SubscribeEvents();
        }
        private void SubscribeEvents()
        {
            Basics.SharedEvents.ToplinskiGubiciFormsVisibleChanged += new EventHandler(Events_ToplinskiGubiciFormsVisibleChange);
            SharedEvents.ActiveZonaChanged += new SharedDelegates.ActiveZonaChangedHandler(Globals_ActiveZonaChanged);
            ToplinskiGubitakCollection.UkljucivanjeGrijanjaChanged += new EventHandler(ToplinskiGubitakCollection_UkljucivanjeGrijanjaChanged);
            logNewProject.VrstaProjektaChanged += new EventHandler(logNewProject_VrstaProjektaChanged);  
        }
        private void UnSubscribeEvents()
        {
            SharedEvents.ToplinskiGubiciFormsVisibleChanged -= new EventHandler(Events_ToplinskiGubiciFormsVisibleChange);
            SharedEvents.ActiveZonaChanged -= new SharedDelegates.ActiveZonaChangedHandler(Globals_ActiveZonaChanged);
            ToplinskiGubitakCollection.UkljucivanjeGrijanjaChanged -= new EventHandler(ToplinskiGubitakCollection_UkljucivanjeGrijanjaChanged);
            logNewProject.VrstaProjektaChanged -= new EventHandler(logNewProject_VrstaProjektaChanged);    
        }
        public void DisposeUserControl()
        {
            UnSubscribeEvents();
        }
        #endregion

        #region Properties
        public ToolStripMenuItem MenuItem
        {
            get
            {
                return toplinskiGubiciToolStripMenuItem;
            }
            set
            {
                toplinskiGubiciToolStripMenuItem = value;
            }
        }
        #endregion

        #region Methods
        private void PostaviGumbUkljucivanjeGrijanja(Zona zona)
        {
            int ukljucivanjeGrijanja = ToplinskiGubitakCollection.Instance.GetObjectByZone(zona).UkljucivanjeGrijanja;

            rbtnUkljucivanjeGrijanja0.Checked = ukljucivanjeGrijanja == 0;
            rbtnUkljucivanjeGrijanja1.Checked = ukljucivanjeGrijanja == 1;
            rbtnUkljucivanjeGrijanja2.Checked = ukljucivanjeGrijanja == 2;
        }
        private void HandleButtonsState()
        {
            rbtnVentilacijskiGubici.Enabled = !logNewProject.Instance.VrstaProjekta.ChkCertifikat;
            rbtnOstaliGubici.Enabled = !logNewProject.Instance.VrstaProjekta.ChkCertifikat;
            rbtnTransmisijskiGubici.Enabled = !logNewProject.Instance.VrstaProjekta.ChkCertifikat;

            rbtnZatvori.Enabled = uiToplinskiGubici.Instance.FrmOstaliToplinskiGubici.Visible ||
                                  uiToplinskiGubici.Instance.FrmVentilacija.Visible ||
                                  uiToplinskiGubici.Instance.FrmToplinskiTransmisijskiGubici.Visible ||
                                  uiToplinskiGubici.Instance.FrmUkupniToplinskiGubici.Visible;   
        }
        #endregion  

        #region Event Handling
        private void rbtnUkljucivanjeGrijanja0_Click(object sender, EventArgs e)
        {  
            ToplinskiGubitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Zona).UkljucivanjeGrijanja = 0;
        }
        private void rbtnUkljucivanjeGrijanja1_Click(object sender, EventArgs e)
        {
            ToplinskiGubitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Zona).UkljucivanjeGrijanja = 1;
        }
        private void rbtnUkljucivanjeGrijanja2_Click(object sender, EventArgs e)
        {
            ToplinskiGubitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Zona).UkljucivanjeGrijanja = 2;
        }
        private void Globals_ActiveZonaChanged(object sender, EventArgs e)
        {
            Zona zona = SharedGlobals.Instance.ActiveZona as Zona;

            PostaviGumbUkljucivanjeGrijanja(zona);
        }
        private void Events_ToplinskiGubiciFormsVisibleChange(object sender, EventArgs e)
        {
            HandleButtonsState();

            PostaviGumbUkljucivanjeGrijanja(SharedGlobals.Instance.ActiveZona as Zona);
        }
        #endregion

        #region Menu handlers
        private void rbtnGubiciProvjetravanjem_Click(object sender, EventArgs e)
        {   
            uiToplinskiGubici.Instance.OnNewFormShowed(uiToplinskiGubici.Instance.FrmVentilacija);
        }
        private void rbtnOstaliGubici_Click(object sender, EventArgs e)
        {
            uiToplinskiGubici.Instance.OnNewFormShowed(uiToplinskiGubici.Instance.FrmOstaliToplinskiGubici);
        }
        private void rbtnUkupniGubici_Click(object sender, EventArgs e)
        {
            uiToplinskiGubici.Instance.OnNewFormShowed(uiToplinskiGubici.Instance.FrmUkupniToplinskiGubici);
        }
        private void rbtnTransmisijskiGubici_Click(object sender, EventArgs e)
        {
            uiToplinskiGubici.Instance.OnNewFormShowed(uiToplinskiGubici.Instance.FrmToplinskiTransmisijskiGubici);
        }
        private void rbtnZatvori_Click(object sender, EventArgs e)
        {
            Interface.OpenDefaultInterface();
        }
        private void ToplinskiGubitakCollection_UkljucivanjeGrijanjaChanged(object sender, EventArgs e)
        {
            PostaviGumbUkljucivanjeGrijanja(SharedGlobals.Instance.ActiveZona as Zona);
        }
        private void logNewProject_VrstaProjektaChanged(object sender, EventArgs e)
        {
            HandleButtonsState();
        }
        #endregion

        #region Component designer code

        IContainer components = null;
        MenuStrip menuStrip1;
        ToolStripMenuItem toplinskiGubiciToolStripMenuItem;
        ToolStripMenuItem rbtnVentilacijskiGubici;
        ToolStripMenuItem rbtnTransmisijskiGubici;
        ToolStripMenuItem rbtnOstaliGubici;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem rbtnUkljucivanjeGrijanja0;
        private ToolStripMenuItem rbtnUkljucivanjeGrijanja1;
        private ToolStripMenuItem rbtnUkljucivanjeGrijanja2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem rbtnZatvori;
        private ToolStripMenuItem ukupniToplinskiGubiciToolStripMenuItem;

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
            menuStrip1 = new MenuStrip();
            toplinskiGubiciToolStripMenuItem = new ToolStripMenuItem();
            rbtnVentilacijskiGubici = new ToolStripMenuItem();
            rbtnTransmisijskiGubici = new ToolStripMenuItem();
            rbtnOstaliGubici = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            rbtnUkljucivanjeGrijanja0 = new ToolStripMenuItem();
            rbtnUkljucivanjeGrijanja1 = new ToolStripMenuItem();
            rbtnUkljucivanjeGrijanja2 = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            rbtnZatvori = new ToolStripMenuItem();
            ukupniToplinskiGubiciToolStripMenuItem = new ToolStripMenuItem();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] {
            toplinskiGubiciToolStripMenuItem});
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(150, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // toplinskiGubiciToolStripMenuItem
            // 
            toplinskiGubiciToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            ukupniToplinskiGubiciToolStripMenuItem,
            rbtnVentilacijskiGubici,
            rbtnTransmisijskiGubici,
            rbtnOstaliGubici,
            toolStripSeparator1,
            rbtnUkljucivanjeGrijanja0,
            rbtnUkljucivanjeGrijanja1,
            rbtnUkljucivanjeGrijanja2,
            toolStripSeparator2,
            rbtnZatvori});
            toplinskiGubiciToolStripMenuItem.Name = "toplinskiGubiciToolStripMenuItem";
            toplinskiGubiciToolStripMenuItem.Size = new System.Drawing.Size(102, 20);
            toplinskiGubiciToolStripMenuItem.Text = "Toplinski gubici";
            // 
            // rbtnVentilacijskiGubici
            // 
            rbtnVentilacijskiGubici.Name = "rbtnVentilacijskiGubici";
            rbtnVentilacijskiGubici.Size = new System.Drawing.Size(196, 22);
            rbtnVentilacijskiGubici.Text = "Ventilacijski gubici";
            rbtnVentilacijskiGubici.Click += new EventHandler(rbtnGubiciProvjetravanjem_Click);
            // 
            // rbtnTransmisijskiGubici
            // 
            rbtnTransmisijskiGubici.Name = "rbtnTransmisijskiGubici";
            rbtnTransmisijskiGubici.Size = new System.Drawing.Size(196, 22);
            rbtnTransmisijskiGubici.Text = "Transmisijski gubici";
            rbtnTransmisijskiGubici.Click += new EventHandler(rbtnTransmisijskiGubici_Click);
            // 
            // rbtnOstaliGubici
            // 
            rbtnOstaliGubici.Name = "rbtnOstaliGubici";
            rbtnOstaliGubici.Size = new System.Drawing.Size(196, 22);
            rbtnOstaliGubici.Text = "Ostali gubici";
            rbtnOstaliGubici.Click += new EventHandler(rbtnOstaliGubici_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(193, 6);
            // 
            // rbtnUkljucivanjeGrijanja0
            // 
            rbtnUkljucivanjeGrijanja0.Name = "rbtnUkljucivanjeGrijanja0";
            rbtnUkljucivanjeGrijanja0.Size = new System.Drawing.Size(196, 22);
            rbtnUkljucivanjeGrijanja0.Text = "Temperatura < 10";
            rbtnUkljucivanjeGrijanja0.Click += new EventHandler(rbtnUkljucivanjeGrijanja0_Click);
            // 
            // rbtnUkljucivanjeGrijanja1
            // 
            rbtnUkljucivanjeGrijanja1.Name = "rbtnUkljucivanjeGrijanja1";
            rbtnUkljucivanjeGrijanja1.Size = new System.Drawing.Size(196, 22);
            rbtnUkljucivanjeGrijanja1.Text = "Temperatura < 12";
            rbtnUkljucivanjeGrijanja1.Click += new EventHandler(rbtnUkljucivanjeGrijanja1_Click);
            // 
            // rbtnUkljucivanjeGrijanja2
            // 
            rbtnUkljucivanjeGrijanja2.Name = "rbtnUkljucivanjeGrijanja2";
            rbtnUkljucivanjeGrijanja2.Size = new System.Drawing.Size(196, 22);
            rbtnUkljucivanjeGrijanja2.Text = "Temperatura < 15";
            rbtnUkljucivanjeGrijanja2.Click += new EventHandler(rbtnUkljucivanjeGrijanja2_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(193, 6);
            // 
            // rbtnZatvori
            // 
            rbtnZatvori.Name = "rbtnZatvori";
            rbtnZatvori.Size = new System.Drawing.Size(196, 22);
            rbtnZatvori.Text = "Zatvori";
            rbtnZatvori.Click += new EventHandler(rbtnZatvori_Click);
            // 
            // ukupniToplinskiGubiciToolStripMenuItem
            // 
            ukupniToplinskiGubiciToolStripMenuItem.Name = "ukupniToplinskiGubiciToolStripMenuItem";
            ukupniToplinskiGubiciToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            ukupniToplinskiGubiciToolStripMenuItem.Text = "Ukupni toplinski gubici";
            ukupniToplinskiGubiciToolStripMenuItem.Click += new EventHandler(rbtnUkupniGubici_Click);
            // 
            // ucToplinskiGubitciMenu
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(menuStrip1);
            Name = "ucToplinskiGubitciMenu";
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
