namespace EnergetskiCertifikator
    {
    partial class ucMenuStripProject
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

        #region Component Designer generated code

        private void InitializeComponent()
            {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.datotekaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noviProjektToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otvoriProjektToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spremiProjektToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spremiKaoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ispišiProjektToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorDatoteka = new System.Windows.Forms.ToolStripSeparator();
            this.zatvoriProjektToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projektToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.osnovniPodaciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.klimatskiPodaciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.klimatskiPodacisatniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.definiraneZoneiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.definiraneZoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajZonuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrišiZonuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorZone = new System.Windows.Forms.ToolStripSeparator();
            this.podaciIProračuniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.građevniDijeloviToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prijenosToplinePremaTluToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toplinskiMostoviToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otvoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zaštitaOdSunčevogZračenjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transmisijskiGubiciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rbtnGraniceZona = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorPodaciIProracuni = new System.Windows.Forms.ToolStripSeparator();
            this.mehaničkaVentilacijaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toplinskiGubiciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ukupniToplinskiGubiciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ventilacijskiGubiciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transmisijskiGubiciToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ostaliGubiciToplineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toplinskiDobiciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ukupniDobiciToplineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unutarnjiDobiciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.solarniDobiciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dobiciPrekoStaklenikaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ostaliDobiciToplineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.potrebnaEnergijaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grijanjeIHlađenjesatnoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grijanjeIHlađenjemjesečnoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pTVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.termotehnickiMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.termotehničkiSustavToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sustaviGrijanjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sustavIPTVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sustavGVIKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dodajTermotehSustavToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrišiTermotehSustavToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorTermotehnicki = new System.Windows.Forms.ToolStripSeparator();
            this.itemRasvjeta = new System.Windows.Forms.ToolStripMenuItem();
            this.sustavRasvjeteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajRasvjetuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrišiRasvjetuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.fotonaponskiSustaviToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dodajFotonaponskiSustavToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrišiFotonaponskiSustavToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.primarnaEnergijaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.izracunPrimarneEnergijeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ispisEnergetskogCertiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ispisiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ispisiToolStripMenuItemLow = new System.Windows.Forms.ToolStripMenuItem();
            this.ispisiCijelogProjektaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ispisOznačenihPoglavljaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ispisEnergetskeIskazniceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ispisEnergetskogCertifikataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ispisTermotehničkihSustavaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorIspisi = new System.Windows.Forms.ToolStripSeparator();
            this.otvoriIzvještajToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.izvozIzvještajaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otvoriMaupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obrišiIzvještajToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oProgramuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.podaciOProgramuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.izradaProgramaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sistemskiZahtjeviToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorOProgramu1 = new System.Windows.Forms.ToolStripSeparator();
            this.postavkeAplikacijeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorOProgramu2 = new System.Windows.Forms.ToolStripSeparator();
            this.osvježiIzgledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odaberiOsnovniIzgledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorOProgramu3 = new System.Windows.Forms.ToolStripSeparator();
            this.izdvojiBrziUnosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prikažiSvojstvaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prikažiKomentarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pomoćToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pomoćToolStripMenuItemLow = new System.Windows.Forms.ToolStripMenuItem();
            this.uputeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kontaktToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.datotekaToolStripMenuItem,
            this.projektToolStripMenuItem,
            this.zoneToolStripMenuItem,
            this.podaciIProračuniToolStripMenuItem,
            this.termotehnickiMenuItem,
            this.itemRasvjeta,
            this.primarnaEnergijaMenuItem,
            this.ispisiToolStripMenuItem,
            this.oProgramuToolStripMenuItem,
            this.pomoćToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(827, 24);
            this.menuStrip.TabIndex = 2;
            this.menuStrip.Text = "menuStrip1";
            // 
            // datotekaToolStripMenuItem
            // 
            this.datotekaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noviProjektToolStripMenuItem,
            this.otvoriProjektToolStripMenuItem,
            this.spremiProjektToolStripMenuItem,
            this.spremiKaoToolStripMenuItem,
            this.ispišiProjektToolStripMenuItem,
            this.toolStripSeparatorDatoteka,
            this.zatvoriProjektToolStripMenuItem});
            this.datotekaToolStripMenuItem.Name = "datotekaToolStripMenuItem";
            this.datotekaToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.datotekaToolStripMenuItem.Text = "Datoteka";
            // 
            // noviProjektToolStripMenuItem
            // 
            this.noviProjektToolStripMenuItem.Name = "noviProjektToolStripMenuItem";
            this.noviProjektToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.noviProjektToolStripMenuItem.Text = "Novi projekt";
            this.noviProjektToolStripMenuItem.Visible = false;
            this.noviProjektToolStripMenuItem.Click += new System.EventHandler(this.noviProjektToolStripMenuItem_Click);
            // 
            // otvoriProjektToolStripMenuItem
            // 
            this.otvoriProjektToolStripMenuItem.Name = "otvoriProjektToolStripMenuItem";
            this.otvoriProjektToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.otvoriProjektToolStripMenuItem.Text = "Otvori projekt";
            this.otvoriProjektToolStripMenuItem.Visible = false;
            this.otvoriProjektToolStripMenuItem.Click += new System.EventHandler(this.otvoriProjektToolStripMenuItem_Click);
            // 
            // spremiProjektToolStripMenuItem
            // 
            this.spremiProjektToolStripMenuItem.Name = "spremiProjektToolStripMenuItem";
            this.spremiProjektToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.spremiProjektToolStripMenuItem.Text = "Spremi projekt";
            this.spremiProjektToolStripMenuItem.Click += new System.EventHandler(this.spremiProjekt_Click);
            // 
            // spremiKaoToolStripMenuItem
            // 
            this.spremiKaoToolStripMenuItem.Name = "spremiKaoToolStripMenuItem";
            this.spremiKaoToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.spremiKaoToolStripMenuItem.Text = "Spremi kao...";
            this.spremiKaoToolStripMenuItem.Click += new System.EventHandler(this.spremiProjektKao_Click);
            // 
            // ispišiProjektToolStripMenuItem
            // 
            this.ispišiProjektToolStripMenuItem.Name = "ispišiProjektToolStripMenuItem";
            this.ispišiProjektToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.ispišiProjektToolStripMenuItem.Text = "Ispiši projekt";
            // 
            // toolStripSeparatorDatoteka
            // 
            this.toolStripSeparatorDatoteka.Name = "toolStripSeparatorDatoteka";
            this.toolStripSeparatorDatoteka.Size = new System.Drawing.Size(148, 6);
            // 
            // zatvoriProjektToolStripMenuItem
            // 
            this.zatvoriProjektToolStripMenuItem.Name = "zatvoriProjektToolStripMenuItem";
            this.zatvoriProjektToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.zatvoriProjektToolStripMenuItem.Text = "Zatvori projekt";
            this.zatvoriProjektToolStripMenuItem.Click += new System.EventHandler(this.zatvoriProjektToolStripMenuItem_Click);
            // 
            // projektToolStripMenuItem
            // 
            this.projektToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.osnovniPodaciToolStripMenuItem,
            this.klimatskiPodaciToolStripMenuItem,
            this.klimatskiPodacisatniToolStripMenuItem,
            this.definiraneZoneiToolStripMenuItem});
            this.projektToolStripMenuItem.Name = "projektToolStripMenuItem";
            this.projektToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.projektToolStripMenuItem.Text = "Projekt";
            // 
            // osnovniPodaciToolStripMenuItem
            // 
            this.osnovniPodaciToolStripMenuItem.Name = "osnovniPodaciToolStripMenuItem";
            this.osnovniPodaciToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.osnovniPodaciToolStripMenuItem.Text = "Osnovni podaci";
            this.osnovniPodaciToolStripMenuItem.Click += new System.EventHandler(this.osnovniPodaciToolStripMenuItem_Click);
            // 
            // klimatskiPodaciToolStripMenuItem
            // 
            this.klimatskiPodaciToolStripMenuItem.Name = "klimatskiPodaciToolStripMenuItem";
            this.klimatskiPodaciToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.klimatskiPodaciToolStripMenuItem.Text = "Klimatski podaci";
            this.klimatskiPodaciToolStripMenuItem.Click += new System.EventHandler(this.klimatskiPodaciToolStripMenuItem_Click);
            // 
            // klimatskiPodacisatniToolStripMenuItem
            // 
            this.klimatskiPodacisatniToolStripMenuItem.Name = "klimatskiPodacisatniToolStripMenuItem";
            this.klimatskiPodacisatniToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.klimatskiPodacisatniToolStripMenuItem.Text = "Klimatski podaci (satni)";
            this.klimatskiPodacisatniToolStripMenuItem.Click += new System.EventHandler(this.klimatskiPodacisatniToolStripMenuItem_Click);
            // 
            // definiraneZoneiToolStripMenuItem
            // 
            this.definiraneZoneiToolStripMenuItem.Name = "definiraneZoneiToolStripMenuItem";
            this.definiraneZoneiToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.definiraneZoneiToolStripMenuItem.Text = "Definirane zone";
            this.definiraneZoneiToolStripMenuItem.Visible = false;
            this.definiraneZoneiToolStripMenuItem.Click += new System.EventHandler(this.definiraneZoneiToolStripMenuItem_Click);
            // 
            // zoneToolStripMenuItem
            // 
            this.zoneToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.definiraneZoneToolStripMenuItem,
            this.dodajZonuToolStripMenuItem,
            this.obrišiZonuToolStripMenuItem,
            this.toolStripSeparatorZone});
            this.zoneToolStripMenuItem.Name = "zoneToolStripMenuItem";
            this.zoneToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.zoneToolStripMenuItem.Text = "Zone";
            // 
            // definiraneZoneToolStripMenuItem
            // 
            this.definiraneZoneToolStripMenuItem.Name = "definiraneZoneToolStripMenuItem";
            this.definiraneZoneToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.definiraneZoneToolStripMenuItem.Text = "Definirane zone";
            this.definiraneZoneToolStripMenuItem.Click += new System.EventHandler(this.definiraneZoneiToolStripMenuItem_Click);
            // 
            // dodajZonuToolStripMenuItem
            // 
            this.dodajZonuToolStripMenuItem.Name = "dodajZonuToolStripMenuItem";
            this.dodajZonuToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.dodajZonuToolStripMenuItem.Text = "Dodaj zonu";
            this.dodajZonuToolStripMenuItem.Click += new System.EventHandler(this.dodajZonuToolStripMenuItem_Click);
            // 
            // obrišiZonuToolStripMenuItem
            // 
            this.obrišiZonuToolStripMenuItem.Name = "obrišiZonuToolStripMenuItem";
            this.obrišiZonuToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.obrišiZonuToolStripMenuItem.Text = "Obriši zonu";
            this.obrišiZonuToolStripMenuItem.Click += new System.EventHandler(this.obrišiZonuToolStripMenuItem_Click);
            // 
            // toolStripSeparatorZone
            // 
            this.toolStripSeparatorZone.Name = "toolStripSeparatorZone";
            this.toolStripSeparatorZone.Size = new System.Drawing.Size(153, 6);
            // 
            // podaciIProračuniToolStripMenuItem
            // 
            this.podaciIProračuniToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.građevniDijeloviToolStripMenuItem,
            this.prijenosToplinePremaTluToolStripMenuItem,
            this.toplinskiMostoviToolStripMenuItem,
            this.otvoriToolStripMenuItem,
            this.zaštitaOdSunčevogZračenjaToolStripMenuItem,
            this.transmisijskiGubiciToolStripMenuItem,
            this.rbtnGraniceZona,
            this.toolStripSeparatorPodaciIProracuni,
            this.mehaničkaVentilacijaToolStripMenuItem,
            this.toolStripSeparator3,
            this.toplinskiGubiciToolStripMenuItem,
            this.toplinskiDobiciToolStripMenuItem,
            this.potrebnaEnergijaToolStripMenuItem});
            this.podaciIProračuniToolStripMenuItem.Name = "podaciIProračuniToolStripMenuItem";
            this.podaciIProračuniToolStripMenuItem.Size = new System.Drawing.Size(115, 20);
            this.podaciIProračuniToolStripMenuItem.Text = "Podaci i proračuni";
            this.podaciIProračuniToolStripMenuItem.DropDownOpening += new System.EventHandler(this.podaciIProračuniToolStripMenuItem_DropDownOpening);
            // 
            // građevniDijeloviToolStripMenuItem
            // 
            this.građevniDijeloviToolStripMenuItem.Name = "građevniDijeloviToolStripMenuItem";
            this.građevniDijeloviToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.građevniDijeloviToolStripMenuItem.Text = "Građevni dijelovi";
            this.građevniDijeloviToolStripMenuItem.Click += new System.EventHandler(this.građevniDijeloviToolStripMenuItem_Click);
            // 
            // prijenosToplinePremaTluToolStripMenuItem
            // 
            this.prijenosToplinePremaTluToolStripMenuItem.Name = "prijenosToplinePremaTluToolStripMenuItem";
            this.prijenosToplinePremaTluToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.prijenosToplinePremaTluToolStripMenuItem.Text = "Prijenos topline prema tlu";
            this.prijenosToplinePremaTluToolStripMenuItem.Click += new System.EventHandler(this.prijenosToplinePremaTluToolStripMenuItem_Click);
            // 
            // toplinskiMostoviToolStripMenuItem
            // 
            this.toplinskiMostoviToolStripMenuItem.Name = "toplinskiMostoviToolStripMenuItem";
            this.toplinskiMostoviToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.toplinskiMostoviToolStripMenuItem.Text = "Toplinski mostovi";
            this.toplinskiMostoviToolStripMenuItem.Click += new System.EventHandler(this.toplinskiMostoviToolStripMenuItem_Click);
            // 
            // otvoriToolStripMenuItem
            // 
            this.otvoriToolStripMenuItem.Name = "otvoriToolStripMenuItem";
            this.otvoriToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.otvoriToolStripMenuItem.Text = "Otvori";
            this.otvoriToolStripMenuItem.Click += new System.EventHandler(this.otvoriToolStripMenuItem_Click);
            // 
            // zaštitaOdSunčevogZračenjaToolStripMenuItem
            // 
            this.zaštitaOdSunčevogZračenjaToolStripMenuItem.Name = "zaštitaOdSunčevogZračenjaToolStripMenuItem";
            this.zaštitaOdSunčevogZračenjaToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.zaštitaOdSunčevogZračenjaToolStripMenuItem.Text = "Zaštita od sunčevog zračenja";
            this.zaštitaOdSunčevogZračenjaToolStripMenuItem.Click += new System.EventHandler(this.zaštitaOdSunčevogZračenjaToolStripMenuItem_Click);
            // 
            // transmisijskiGubiciToolStripMenuItem
            // 
            this.transmisijskiGubiciToolStripMenuItem.Name = "transmisijskiGubiciToolStripMenuItem";
            this.transmisijskiGubiciToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.transmisijskiGubiciToolStripMenuItem.Text = "Transmisijski gubici";
            this.transmisijskiGubiciToolStripMenuItem.Click += new System.EventHandler(this.transmisijskiGubiciToolStripMenuItem_Click);
            // 
            // rbtnGraniceZona
            // 
            this.rbtnGraniceZona.Name = "rbtnGraniceZona";
            this.rbtnGraniceZona.Size = new System.Drawing.Size(226, 22);
            this.rbtnGraniceZona.Text = "Granice između zona";
            this.rbtnGraniceZona.Click += new System.EventHandler(this.graniceIzmeđuZonaToolStripMenuItem_Click);
            // 
            // toolStripSeparatorPodaciIProracuni
            // 
            this.toolStripSeparatorPodaciIProracuni.Name = "toolStripSeparatorPodaciIProracuni";
            this.toolStripSeparatorPodaciIProracuni.Size = new System.Drawing.Size(223, 6);
            // 
            // mehaničkaVentilacijaToolStripMenuItem
            // 
            this.mehaničkaVentilacijaToolStripMenuItem.Name = "mehaničkaVentilacijaToolStripMenuItem";
            this.mehaničkaVentilacijaToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.mehaničkaVentilacijaToolStripMenuItem.Text = "Mehanička ventilacija";
            this.mehaničkaVentilacijaToolStripMenuItem.Click += new System.EventHandler(this.mehanickaVentilacijaToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(223, 6);
            // 
            // toplinskiGubiciToolStripMenuItem
            // 
            this.toplinskiGubiciToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ukupniToplinskiGubiciToolStripMenuItem,
            this.ventilacijskiGubiciToolStripMenuItem,
            this.transmisijskiGubiciToolStripMenuItem1,
            this.ostaliGubiciToplineToolStripMenuItem});
            this.toplinskiGubiciToolStripMenuItem.Name = "toplinskiGubiciToolStripMenuItem";
            this.toplinskiGubiciToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.toplinskiGubiciToolStripMenuItem.Text = "Toplinski gubici";
            this.toplinskiGubiciToolStripMenuItem.Click += new System.EventHandler(this.toplinskiGubiciToolStripMenuItem_Click);
            // 
            // ukupniToplinskiGubiciToolStripMenuItem
            // 
            this.ukupniToplinskiGubiciToolStripMenuItem.Name = "ukupniToplinskiGubiciToolStripMenuItem";
            this.ukupniToplinskiGubiciToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.ukupniToplinskiGubiciToolStripMenuItem.Text = "Ukupni toplinski gubici";
            this.ukupniToplinskiGubiciToolStripMenuItem.Click += new System.EventHandler(this.ukupniToplinskiGubiciToolStripMenuItem_Click);
            // 
            // ventilacijskiGubiciToolStripMenuItem
            // 
            this.ventilacijskiGubiciToolStripMenuItem.Name = "ventilacijskiGubiciToolStripMenuItem";
            this.ventilacijskiGubiciToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.ventilacijskiGubiciToolStripMenuItem.Text = "Ventilacijski gubici";
            this.ventilacijskiGubiciToolStripMenuItem.Click += new System.EventHandler(this.ventilacijskiGubiciToolStripMenuItem_Click);
            // 
            // transmisijskiGubiciToolStripMenuItem1
            // 
            this.transmisijskiGubiciToolStripMenuItem1.Name = "transmisijskiGubiciToolStripMenuItem1";
            this.transmisijskiGubiciToolStripMenuItem1.Size = new System.Drawing.Size(196, 22);
            this.transmisijskiGubiciToolStripMenuItem1.Text = "Transmisijski gubici";
            this.transmisijskiGubiciToolStripMenuItem1.Click += new System.EventHandler(this.transmisijskiGubiciToolStripMenuItem1_Click);
            // 
            // ostaliGubiciToplineToolStripMenuItem
            // 
            this.ostaliGubiciToplineToolStripMenuItem.Name = "ostaliGubiciToplineToolStripMenuItem";
            this.ostaliGubiciToplineToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.ostaliGubiciToplineToolStripMenuItem.Text = "Ostali gubici topline";
            this.ostaliGubiciToplineToolStripMenuItem.Click += new System.EventHandler(this.ostaliGubiciToplineToolStripMenuItem_Click);
            // 
            // toplinskiDobiciToolStripMenuItem
            // 
            this.toplinskiDobiciToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ukupniDobiciToplineToolStripMenuItem,
            this.unutarnjiDobiciToolStripMenuItem,
            this.solarniDobiciToolStripMenuItem,
            this.dobiciPrekoStaklenikaToolStripMenuItem,
            this.ostaliDobiciToplineToolStripMenuItem});
            this.toplinskiDobiciToolStripMenuItem.Name = "toplinskiDobiciToolStripMenuItem";
            this.toplinskiDobiciToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.toplinskiDobiciToolStripMenuItem.Text = "Toplinski dobici";
            this.toplinskiDobiciToolStripMenuItem.Click += new System.EventHandler(this.toplinskiDobiciToolStripMenuItem_Click);
            // 
            // ukupniDobiciToplineToolStripMenuItem
            // 
            this.ukupniDobiciToplineToolStripMenuItem.Name = "ukupniDobiciToplineToolStripMenuItem";
            this.ukupniDobiciToplineToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.ukupniDobiciToplineToolStripMenuItem.Text = "Ukupni dobici topline";
            this.ukupniDobiciToplineToolStripMenuItem.Click += new System.EventHandler(this.ukupniDobiciToplineToolStripMenuItem_Click);
            // 
            // unutarnjiDobiciToolStripMenuItem
            // 
            this.unutarnjiDobiciToolStripMenuItem.Name = "unutarnjiDobiciToolStripMenuItem";
            this.unutarnjiDobiciToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.unutarnjiDobiciToolStripMenuItem.Text = "Unutarnji dobici";
            this.unutarnjiDobiciToolStripMenuItem.Click += new System.EventHandler(this.unutarnjiDobiciToolStripMenuItem_Click);
            // 
            // solarniDobiciToolStripMenuItem
            // 
            this.solarniDobiciToolStripMenuItem.Name = "solarniDobiciToolStripMenuItem";
            this.solarniDobiciToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.solarniDobiciToolStripMenuItem.Text = "Solarni toplinski dobici";
            this.solarniDobiciToolStripMenuItem.Click += new System.EventHandler(this.solarniDobiciToolStripMenuItem_Click);
            // 
            // dobiciPrekoStaklenikaToolStripMenuItem
            // 
            this.dobiciPrekoStaklenikaToolStripMenuItem.Name = "dobiciPrekoStaklenikaToolStripMenuItem";
            this.dobiciPrekoStaklenikaToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.dobiciPrekoStaklenikaToolStripMenuItem.Text = "Dobici preko staklenika";
            this.dobiciPrekoStaklenikaToolStripMenuItem.Click += new System.EventHandler(this.dobiciPrekoStaklenikaToolStripMenuItem_Click);
            // 
            // ostaliDobiciToplineToolStripMenuItem
            // 
            this.ostaliDobiciToplineToolStripMenuItem.Name = "ostaliDobiciToplineToolStripMenuItem";
            this.ostaliDobiciToplineToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.ostaliDobiciToplineToolStripMenuItem.Text = "Ostali dobici topline";
            this.ostaliDobiciToplineToolStripMenuItem.Click += new System.EventHandler(this.ostaliDobiciToplineToolStripMenuItem_Click);
            // 
            // potrebnaEnergijaToolStripMenuItem
            // 
            this.potrebnaEnergijaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.grijanjeIHlađenjesatnoToolStripMenuItem,
            this.grijanjeIHlađenjemjesečnoToolStripMenuItem,
            this.pTVToolStripMenuItem});
            this.potrebnaEnergijaToolStripMenuItem.Name = "potrebnaEnergijaToolStripMenuItem";
            this.potrebnaEnergijaToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.potrebnaEnergijaToolStripMenuItem.Text = "Potrebna energija";
            this.potrebnaEnergijaToolStripMenuItem.Click += new System.EventHandler(this.potrebnaEnergijaToolStripMenuItem_Click);
            // 
            // grijanjeIHlađenjesatnoToolStripMenuItem
            // 
            this.grijanjeIHlađenjesatnoToolStripMenuItem.Name = "grijanjeIHlađenjesatnoToolStripMenuItem";
            this.grijanjeIHlađenjesatnoToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.grijanjeIHlađenjesatnoToolStripMenuItem.Text = "Grijanje i hlađenje (satno)";
            this.grijanjeIHlađenjesatnoToolStripMenuItem.Click += new System.EventHandler(this.grijanjeIHlađenjesatnoToolStripMenuItem_Click);
            // 
            // grijanjeIHlađenjemjesečnoToolStripMenuItem
            // 
            this.grijanjeIHlađenjemjesečnoToolStripMenuItem.Name = "grijanjeIHlađenjemjesečnoToolStripMenuItem";
            this.grijanjeIHlađenjemjesečnoToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.grijanjeIHlađenjemjesečnoToolStripMenuItem.Text = "Grijanje i hlađenje (mjesečno)";
            this.grijanjeIHlađenjemjesečnoToolStripMenuItem.Click += new System.EventHandler(this.grijanjeIHlađenjemjesečnoToolStripMenuItem_Click);
            // 
            // pTVToolStripMenuItem
            // 
            this.pTVToolStripMenuItem.Name = "pTVToolStripMenuItem";
            this.pTVToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.pTVToolStripMenuItem.Text = "PTV";
            this.pTVToolStripMenuItem.Click += new System.EventHandler(this.pTVToolStripMenuItem_Click);
            // 
            // termotehnickiMenuItem
            // 
            this.termotehnickiMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.termotehničkiSustavToolStripMenuItem,
            this.sustaviGrijanjaToolStripMenuItem,
            this.sustavIPTVToolStripMenuItem,
            this.sustavGVIKToolStripMenuItem,
            this.toolStripSeparator1,
            this.dodajTermotehSustavToolStripMenuItem,
            this.obrišiTermotehSustavToolStripMenuItem,
            this.separatorTermotehnicki});
            this.termotehnickiMenuItem.Name = "termotehnickiMenuItem";
            this.termotehnickiMenuItem.Size = new System.Drawing.Size(134, 20);
            this.termotehnickiMenuItem.Text = "Termotehnički sustavi";
            this.termotehnickiMenuItem.DropDownOpening += new System.EventHandler(this.termotehničkiSustaviToolStripMenuItem_DropDownOpening);
            // 
            // termotehničkiSustavToolStripMenuItem
            // 
            this.termotehničkiSustavToolStripMenuItem.Name = "termotehničkiSustavToolStripMenuItem";
            this.termotehničkiSustavToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.termotehničkiSustavToolStripMenuItem.Text = "Definirani sustavi";
            this.termotehničkiSustavToolStripMenuItem.Click += new System.EventHandler(this.termotehničkiSustavToolStripMenuItem_Click);
            // 
            // sustaviGrijanjaToolStripMenuItem
            // 
            this.sustaviGrijanjaToolStripMenuItem.Name = "sustaviGrijanjaToolStripMenuItem";
            this.sustaviGrijanjaToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.sustaviGrijanjaToolStripMenuItem.Text = "Sustav grijanja prostora i PTV";
            this.sustaviGrijanjaToolStripMenuItem.Click += new System.EventHandler(this.sustaviGrijanjaToolStripMenuItem_Click);
            // 
            // sustavIPTVToolStripMenuItem
            // 
            this.sustavIPTVToolStripMenuItem.Name = "sustavIPTVToolStripMenuItem";
            this.sustavIPTVToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.sustavIPTVToolStripMenuItem.Text = "Sustav pripreme PTV";
            this.sustavIPTVToolStripMenuItem.Click += new System.EventHandler(this.sustavIPTVToolStripMenuItem_Click);
            // 
            // sustavGVIKToolStripMenuItem
            // 
            this.sustavGVIKToolStripMenuItem.Name = "sustavGVIKToolStripMenuItem";
            this.sustavGVIKToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.sustavGVIKToolStripMenuItem.Text = "Sustav hlađenja";
            this.sustavGVIKToolStripMenuItem.Click += new System.EventHandler(this.sustavGVIKToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(224, 6);
            // 
            // dodajTermotehSustavToolStripMenuItem
            // 
            this.dodajTermotehSustavToolStripMenuItem.Name = "dodajTermotehSustavToolStripMenuItem";
            this.dodajTermotehSustavToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.dodajTermotehSustavToolStripMenuItem.Text = "Dodaj termoteh. sustav";
            this.dodajTermotehSustavToolStripMenuItem.Click += new System.EventHandler(this.dodajTermotehSustavToolStripMenuItem_Click);
            // 
            // obrišiTermotehSustavToolStripMenuItem
            // 
            this.obrišiTermotehSustavToolStripMenuItem.Name = "obrišiTermotehSustavToolStripMenuItem";
            this.obrišiTermotehSustavToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.obrišiTermotehSustavToolStripMenuItem.Text = "Obriši termoteh. sustav";
            this.obrišiTermotehSustavToolStripMenuItem.Click += new System.EventHandler(this.obrišiTermotehSustavToolStripMenuItem_Click);
            // 
            // separatorTermotehnicki
            // 
            this.separatorTermotehnicki.Name = "separatorTermotehnicki";
            this.separatorTermotehnicki.Size = new System.Drawing.Size(224, 6);
            // 
            // itemRasvjeta
            // 
            this.itemRasvjeta.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sustavRasvjeteToolStripMenuItem,
            this.dodajRasvjetuToolStripMenuItem,
            this.obrišiRasvjetuToolStripMenuItem,
            this.toolStripSeparator2,
            this.fotonaponskiSustaviToolStripMenuItem,
            this.dodajFotonaponskiSustavToolStripMenuItem,
            this.obrišiFotonaponskiSustavToolStripMenuItem});
            this.itemRasvjeta.Name = "itemRasvjeta";
            this.itemRasvjeta.Size = new System.Drawing.Size(141, 20);
            this.itemRasvjeta.Text = "Rasvjeta i fotonaponski";
            this.itemRasvjeta.DropDownOpening += new System.EventHandler(this.itemRasvjeta_DropDownOpening);
            // 
            // sustavRasvjeteToolStripMenuItem
            // 
            this.sustavRasvjeteToolStripMenuItem.Name = "sustavRasvjeteToolStripMenuItem";
            this.sustavRasvjeteToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.sustavRasvjeteToolStripMenuItem.Text = "Sustav rasvjete";
            this.sustavRasvjeteToolStripMenuItem.Click += new System.EventHandler(this.sustavRasvjeteToolStripMenuItem_Click);
            // 
            // dodajRasvjetuToolStripMenuItem
            // 
            this.dodajRasvjetuToolStripMenuItem.Name = "dodajRasvjetuToolStripMenuItem";
            this.dodajRasvjetuToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.dodajRasvjetuToolStripMenuItem.Text = "Dodaj rasvjetu";
            this.dodajRasvjetuToolStripMenuItem.Click += new System.EventHandler(this.dodajRasvjetuToolStripMenuItem_Click);
            // 
            // obrišiRasvjetuToolStripMenuItem
            // 
            this.obrišiRasvjetuToolStripMenuItem.Name = "obrišiRasvjetuToolStripMenuItem";
            this.obrišiRasvjetuToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.obrišiRasvjetuToolStripMenuItem.Text = "Obriši rasvjetu";
            this.obrišiRasvjetuToolStripMenuItem.Click += new System.EventHandler(this.obrišiRasvjetuToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(211, 6);
            // 
            // fotonaponskiSustaviToolStripMenuItem
            // 
            this.fotonaponskiSustaviToolStripMenuItem.Name = "fotonaponskiSustaviToolStripMenuItem";
            this.fotonaponskiSustaviToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.fotonaponskiSustaviToolStripMenuItem.Text = "Fotonaponski sustavi";
            this.fotonaponskiSustaviToolStripMenuItem.Click += new System.EventHandler(this.fotonaponskiSustaviToolStripMenuItem_Click);
            // 
            // dodajFotonaponskiSustavToolStripMenuItem
            // 
            this.dodajFotonaponskiSustavToolStripMenuItem.Name = "dodajFotonaponskiSustavToolStripMenuItem";
            this.dodajFotonaponskiSustavToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.dodajFotonaponskiSustavToolStripMenuItem.Text = "Dodaj fotonaponski sustav";
            this.dodajFotonaponskiSustavToolStripMenuItem.Click += new System.EventHandler(this.dodajFotonaponskiSustavToolStripMenuItem_Click);
            // 
            // obrišiFotonaponskiSustavToolStripMenuItem
            // 
            this.obrišiFotonaponskiSustavToolStripMenuItem.Name = "obrišiFotonaponskiSustavToolStripMenuItem";
            this.obrišiFotonaponskiSustavToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.obrišiFotonaponskiSustavToolStripMenuItem.Text = "Obriši fotonaponski sustav";
            this.obrišiFotonaponskiSustavToolStripMenuItem.Click += new System.EventHandler(this.obrišiFotonaponskiSustavToolStripMenuItem_Click);
            // 
            // primarnaEnergijaMenuItem
            // 
            this.primarnaEnergijaMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.izracunPrimarneEnergijeToolStripMenuItem,
            this.ispisEnergetskogCertiToolStripMenuItem});
            this.primarnaEnergijaMenuItem.Name = "primarnaEnergijaMenuItem";
            this.primarnaEnergijaMenuItem.Size = new System.Drawing.Size(122, 20);
            this.primarnaEnergijaMenuItem.Text = "Energetski certifikat";
            // 
            // izracunPrimarneEnergijeToolStripMenuItem
            // 
            this.izracunPrimarneEnergijeToolStripMenuItem.Name = "izracunPrimarneEnergijeToolStripMenuItem";
            this.izracunPrimarneEnergijeToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.izracunPrimarneEnergijeToolStripMenuItem.Text = "Primarna energija";
            this.izracunPrimarneEnergijeToolStripMenuItem.Click += new System.EventHandler(this.izracunPrimarneEnergijeToolStripMenuItem_Click);
            // 
            // ispisEnergetskogCertiToolStripMenuItem
            // 
            this.ispisEnergetskogCertiToolStripMenuItem.Name = "ispisEnergetskogCertiToolStripMenuItem";
            this.ispisEnergetskogCertiToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.ispisEnergetskogCertiToolStripMenuItem.Text = "Pregled energetskog certifikata";
            this.ispisEnergetskogCertiToolStripMenuItem.Click += new System.EventHandler(this.ispisEnergetskogCertiToolStripMenuItem_Click);
            // 
            // ispisiToolStripMenuItem
            // 
            this.ispisiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ispisiToolStripMenuItemLow,
            this.ispisiCijelogProjektaToolStripMenuItem,
            this.ispisOznačenihPoglavljaToolStripMenuItem,
            this.ispisEnergetskeIskazniceToolStripMenuItem,
            this.ispisEnergetskogCertifikataToolStripMenuItem,
            this.ispisTermotehničkihSustavaToolStripMenuItem,
            this.toolStripSeparatorIspisi,
            this.otvoriIzvještajToolStripMenuItem,
            this.izvozIzvještajaToolStripMenuItem,
            this.otvoriMaupToolStripMenuItem,
            this.obrišiIzvještajToolStripMenuItem});
            this.ispisiToolStripMenuItem.Name = "ispisiToolStripMenuItem";
            this.ispisiToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.ispisiToolStripMenuItem.Text = "Ispisi";
            // 
            // ispisiToolStripMenuItemLow
            // 
            this.ispisiToolStripMenuItemLow.Name = "ispisiToolStripMenuItemLow";
            this.ispisiToolStripMenuItemLow.Size = new System.Drawing.Size(223, 22);
            this.ispisiToolStripMenuItemLow.Text = "Ispisi";
            // 
            // ispisiCijelogProjektaToolStripMenuItem
            // 
            this.ispisiCijelogProjektaToolStripMenuItem.Name = "ispisiCijelogProjektaToolStripMenuItem";
            this.ispisiCijelogProjektaToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.ispisiCijelogProjektaToolStripMenuItem.Text = "Ispis cijelog projekta";
            // 
            // ispisOznačenihPoglavljaToolStripMenuItem
            // 
            this.ispisOznačenihPoglavljaToolStripMenuItem.Name = "ispisOznačenihPoglavljaToolStripMenuItem";
            this.ispisOznačenihPoglavljaToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.ispisOznačenihPoglavljaToolStripMenuItem.Text = "Ispis označenih poglavlja";
            // 
            // ispisEnergetskeIskazniceToolStripMenuItem
            // 
            this.ispisEnergetskeIskazniceToolStripMenuItem.Name = "ispisEnergetskeIskazniceToolStripMenuItem";
            this.ispisEnergetskeIskazniceToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.ispisEnergetskeIskazniceToolStripMenuItem.Text = "Ispis energetske iskaznice";
            // 
            // ispisEnergetskogCertifikataToolStripMenuItem
            // 
            this.ispisEnergetskogCertifikataToolStripMenuItem.Name = "ispisEnergetskogCertifikataToolStripMenuItem";
            this.ispisEnergetskogCertifikataToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.ispisEnergetskogCertifikataToolStripMenuItem.Text = "Ispis energetskog certifikata";
            // 
            // ispisTermotehničkihSustavaToolStripMenuItem
            // 
            this.ispisTermotehničkihSustavaToolStripMenuItem.Name = "ispisTermotehničkihSustavaToolStripMenuItem";
            this.ispisTermotehničkihSustavaToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.ispisTermotehničkihSustavaToolStripMenuItem.Text = "Ispis termotehničkih sustava";
            // 
            // toolStripSeparatorIspisi
            // 
            this.toolStripSeparatorIspisi.Name = "toolStripSeparatorIspisi";
            this.toolStripSeparatorIspisi.Size = new System.Drawing.Size(220, 6);
            // 
            // otvoriIzvještajToolStripMenuItem
            // 
            this.otvoriIzvještajToolStripMenuItem.Name = "otvoriIzvještajToolStripMenuItem";
            this.otvoriIzvještajToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.otvoriIzvještajToolStripMenuItem.Text = "Otvori izvještaj";
            // 
            // izvozIzvještajaToolStripMenuItem
            // 
            this.izvozIzvještajaToolStripMenuItem.Name = "izvozIzvještajaToolStripMenuItem";
            this.izvozIzvještajaToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.izvozIzvještajaToolStripMenuItem.Text = "Izvoz izvještaja";
            // 
            // otvoriMaupToolStripMenuItem
            // 
            this.otvoriMaupToolStripMenuItem.Name = "otvoriMaupToolStripMenuItem";
            this.otvoriMaupToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.otvoriMaupToolStripMenuItem.Text = "Otvori mapu";
            // 
            // obrišiIzvještajToolStripMenuItem
            // 
            this.obrišiIzvještajToolStripMenuItem.Name = "obrišiIzvještajToolStripMenuItem";
            this.obrišiIzvještajToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.obrišiIzvještajToolStripMenuItem.Text = "Obriši izvještaj";
            // 
            // oProgramuToolStripMenuItem
            // 
            this.oProgramuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.podaciOProgramuToolStripMenuItem,
            this.izradaProgramaToolStripMenuItem,
            this.sistemskiZahtjeviToolStripMenuItem,
            this.toolStripSeparatorOProgramu1,
            this.postavkeAplikacijeToolStripMenuItem,
            this.toolStripSeparatorOProgramu2,
            this.osvježiIzgledToolStripMenuItem,
            this.odaberiOsnovniIzgledToolStripMenuItem,
            this.toolStripSeparatorOProgramu3,
            this.izdvojiBrziUnosToolStripMenuItem,
            this.prikažiSvojstvaToolStripMenuItem,
            this.prikažiKomentarToolStripMenuItem});
            this.oProgramuToolStripMenuItem.Name = "oProgramuToolStripMenuItem";
            this.oProgramuToolStripMenuItem.Size = new System.Drawing.Size(84, 20);
            this.oProgramuToolStripMenuItem.Text = "O programu";
            // 
            // podaciOProgramuToolStripMenuItem
            // 
            this.podaciOProgramuToolStripMenuItem.Name = "podaciOProgramuToolStripMenuItem";
            this.podaciOProgramuToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.podaciOProgramuToolStripMenuItem.Text = "Podaci o programu";
            // 
            // izradaProgramaToolStripMenuItem
            // 
            this.izradaProgramaToolStripMenuItem.Name = "izradaProgramaToolStripMenuItem";
            this.izradaProgramaToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.izradaProgramaToolStripMenuItem.Text = "Izrada programa";
            // 
            // sistemskiZahtjeviToolStripMenuItem
            // 
            this.sistemskiZahtjeviToolStripMenuItem.Name = "sistemskiZahtjeviToolStripMenuItem";
            this.sistemskiZahtjeviToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.sistemskiZahtjeviToolStripMenuItem.Text = "Sistemski zahtjevi";
            // 
            // toolStripSeparatorOProgramu1
            // 
            this.toolStripSeparatorOProgramu1.Name = "toolStripSeparatorOProgramu1";
            this.toolStripSeparatorOProgramu1.Size = new System.Drawing.Size(192, 6);
            // 
            // postavkeAplikacijeToolStripMenuItem
            // 
            this.postavkeAplikacijeToolStripMenuItem.Name = "postavkeAplikacijeToolStripMenuItem";
            this.postavkeAplikacijeToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.postavkeAplikacijeToolStripMenuItem.Text = "Postavke aplikacije";
            // 
            // toolStripSeparatorOProgramu2
            // 
            this.toolStripSeparatorOProgramu2.Name = "toolStripSeparatorOProgramu2";
            this.toolStripSeparatorOProgramu2.Size = new System.Drawing.Size(192, 6);
            // 
            // osvježiIzgledToolStripMenuItem
            // 
            this.osvježiIzgledToolStripMenuItem.Name = "osvježiIzgledToolStripMenuItem";
            this.osvježiIzgledToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.osvježiIzgledToolStripMenuItem.Text = "Osvježi izgled";
            // 
            // odaberiOsnovniIzgledToolStripMenuItem
            // 
            this.odaberiOsnovniIzgledToolStripMenuItem.Name = "odaberiOsnovniIzgledToolStripMenuItem";
            this.odaberiOsnovniIzgledToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.odaberiOsnovniIzgledToolStripMenuItem.Text = "Odaberi osnovni izgled";
            // 
            // toolStripSeparatorOProgramu3
            // 
            this.toolStripSeparatorOProgramu3.Name = "toolStripSeparatorOProgramu3";
            this.toolStripSeparatorOProgramu3.Size = new System.Drawing.Size(192, 6);
            // 
            // izdvojiBrziUnosToolStripMenuItem
            // 
            this.izdvojiBrziUnosToolStripMenuItem.Name = "izdvojiBrziUnosToolStripMenuItem";
            this.izdvojiBrziUnosToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.izdvojiBrziUnosToolStripMenuItem.Text = "Izdvoji brzi unos";
            // 
            // prikažiSvojstvaToolStripMenuItem
            // 
            this.prikažiSvojstvaToolStripMenuItem.Name = "prikažiSvojstvaToolStripMenuItem";
            this.prikažiSvojstvaToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.prikažiSvojstvaToolStripMenuItem.Text = "Prikaži svojstva";
            // 
            // prikažiKomentarToolStripMenuItem
            // 
            this.prikažiKomentarToolStripMenuItem.Name = "prikažiKomentarToolStripMenuItem";
            this.prikažiKomentarToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.prikažiKomentarToolStripMenuItem.Text = "Prikaži komentar";
            // 
            // pomoćToolStripMenuItem
            // 
            this.pomoćToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pomoćToolStripMenuItemLow,
            this.uputeToolStripMenuItem,
            this.kontaktToolStripMenuItem,
            this.webToolStripMenuItem});
            this.pomoćToolStripMenuItem.Name = "pomoćToolStripMenuItem";
            this.pomoćToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.pomoćToolStripMenuItem.Text = "Pomoć";
            // 
            // pomoćToolStripMenuItemLow
            // 
            this.pomoćToolStripMenuItemLow.Name = "pomoćToolStripMenuItemLow";
            this.pomoćToolStripMenuItemLow.Size = new System.Drawing.Size(115, 22);
            this.pomoćToolStripMenuItemLow.Text = "Pomoć";
            // 
            // uputeToolStripMenuItem
            // 
            this.uputeToolStripMenuItem.Name = "uputeToolStripMenuItem";
            this.uputeToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.uputeToolStripMenuItem.Text = "Upute";
            // 
            // kontaktToolStripMenuItem
            // 
            this.kontaktToolStripMenuItem.Name = "kontaktToolStripMenuItem";
            this.kontaktToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.kontaktToolStripMenuItem.Text = "Kontakt";
            // 
            // webToolStripMenuItem
            // 
            this.webToolStripMenuItem.Name = "webToolStripMenuItem";
            this.webToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.webToolStripMenuItem.Text = "Web";
            // 
            // ucMenuStripProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.menuStrip);
            this.Name = "ucMenuStripProject";
            this.Size = new System.Drawing.Size(827, 24);
            this.VisibleChanged += new System.EventHandler(this.ucMenuStripProject_VisibleChanged);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem datotekaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spremiProjektToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spremiKaoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ispišiProjektToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorDatoteka;
        private System.Windows.Forms.ToolStripMenuItem zatvoriProjektToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projektToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem osnovniPodaciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem klimatskiPodaciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem definiraneZoneiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem definiraneZoneToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem zoneToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem dodajZonuToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem obrišiZonuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem podaciIProračuniToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem građevniDijeloviToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem prijenosToplinePremaTluToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toplinskiMostoviToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem otvoriToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zaštitaOdSunčevogZračenjaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transmisijskiGubiciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rbtnGraniceZona;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorPodaciIProracuni;
        private System.Windows.Forms.ToolStripMenuItem toplinskiGubiciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toplinskiDobiciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem potrebnaEnergijaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem termotehnickiMenuItem;
        private System.Windows.Forms.ToolStripMenuItem termotehničkiSustavToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sustaviGrijanjaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sustavIPTVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ispisiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ispisiToolStripMenuItemLow;
        private System.Windows.Forms.ToolStripMenuItem ispisiCijelogProjektaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ispisOznačenihPoglavljaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ispisEnergetskeIskazniceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ispisEnergetskogCertifikataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ispisTermotehničkihSustavaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorIspisi;
        private System.Windows.Forms.ToolStripMenuItem otvoriIzvještajToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem izvozIzvještajaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem otvoriMaupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem obrišiIzvještajToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oProgramuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem podaciOProgramuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sistemskiZahtjeviToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem izradaProgramaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorOProgramu1;
        private System.Windows.Forms.ToolStripMenuItem postavkeAplikacijeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorOProgramu2;
        private System.Windows.Forms.ToolStripMenuItem osvježiIzgledToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem odaberiOsnovniIzgledToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorOProgramu3;
        private System.Windows.Forms.ToolStripMenuItem izdvojiBrziUnosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem prikažiSvojstvaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem prikažiKomentarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pomoćToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pomoćToolStripMenuItemLow;
        private System.Windows.Forms.ToolStripMenuItem uputeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kontaktToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem webToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem otvoriProjektToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorZone;
        private System.Windows.Forms.ToolStripMenuItem noviProjektToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem dodajTermotehSustavToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem obrišiTermotehSustavToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator separatorTermotehnicki;
        private System.Windows.Forms.ToolStripMenuItem sustavGVIKToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem itemRasvjeta;
        private System.Windows.Forms.ToolStripMenuItem sustavRasvjeteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dodajRasvjetuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem obrišiRasvjetuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem primarnaEnergijaMenuItem;
        private System.Windows.Forms.ToolStripMenuItem izracunPrimarneEnergijeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem fotonaponskiSustaviToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dodajFotonaponskiSustavToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem obrišiFotonaponskiSustavToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ispisEnergetskogCertiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ukupniToplinskiGubiciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ventilacijskiGubiciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transmisijskiGubiciToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ostaliGubiciToplineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ukupniDobiciToplineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unutarnjiDobiciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem solarniDobiciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dobiciPrekoStaklenikaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ostaliDobiciToplineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mehaničkaVentilacijaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem klimatskiPodacisatniToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem grijanjeIHlađenjesatnoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem grijanjeIHlađenjemjesečnoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pTVToolStripMenuItem;
        }
    }
