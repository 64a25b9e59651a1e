namespace ToplinskiDobici
{
    using BasicLibrary;
    using Basics;
    using Proracuni.ToplinskiDobici;
    using SharedUI;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Otvori = Proracuni.Otvori;
    using GradjevniDijelovi = Proracuni.GradjevniDijelovi;
    using Zone = Proracuni.Zone;
    using KlimatskiPodaci = Proracuni.KlimatskiPodaci;

    public class frmSolarniDobici : CommonFormElements
    {
        #region Constructor, Dispose

        public frmSolarniDobici(uiToplinskiDobici uiToplinskiDobici)
        {
            InitializeComponent();
        }

        public frmSolarniDobici(uiToplinskiDobici uiToplinskiDobici, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;
            formSetUp(uiToplinskiDobici);
        }

        private void formSetUp(uiToplinskiDobici uiToplinskiDobici)
        {
            this.InitializeComponent();
            this.Set_BaseAndEvents(uiToplinskiDobici, this, null);
            this.OnLoad(null);
        }


        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            this.SelectedOtvorChange += new EventHandler(frmSolarniDobici_SelectedOtvorChange);
            this.SelectedGradjevniDioChange += new EventHandler(frmSolarniDobici_SelectedGradjevniDioChange);

            SharedEvents.ActiveZonaChanged += new Basics.SharedDelegates.ActiveZonaChangedHandler(Events_ActiveZonaChanged);
            Otvori.OtvorCollection.Instance.CollectionChanged += new EventHandler(Events_ActiveZonaChanged);

            ToplinskiDobitakCollection.ProracunChanged += new EventHandler(ToplinskiDobitakCollection_ProracunChanged);
            this.tabControl.SelectedIndexChanged += new EventHandler(TabControl_SelectedIndexChanged);
            this.FormSelected += new EventHandler(FrmSolarniDobici_FormSelected);
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();

            this.SelectedOtvorChange -= new EventHandler(frmSolarniDobici_SelectedOtvorChange);
            this.SelectedGradjevniDioChange -= new EventHandler(frmSolarniDobici_SelectedGradjevniDioChange);
            SharedEvents.ActiveZonaChanged -= new Basics.SharedDelegates.ActiveZonaChangedHandler(Events_ActiveZonaChanged);
            Otvori.OtvorCollection.Instance.CollectionChanged -= new EventHandler(Events_ActiveZonaChanged);

            ToplinskiDobitakCollection.ProracunChanged -= new EventHandler(ToplinskiDobitakCollection_ProracunChanged);
            this.tabControl.SelectedIndexChanged -= new EventHandler(TabControl_SelectedIndexChanged);
            this.FormSelected -= new EventHandler(FrmSolarniDobici_FormSelected);
        }

        #endregion

        #region Properties

        public BindingSource OtvorCollectionBindingSource
        {
            get { return this.otvoriCollectionBindingSource; }
        }

        public BindingSource GradjevniDioCollectionBindingSource
        {
            get { return this.gradjevniDioCollectionBindingSource; }
        }

        Otvori.Otvor _selectedOtvor;
        public Otvori.Otvor SelectedOtvor
        {
            get
            {
                return _selectedOtvor;
            }
            set
            {
                if (_selectedOtvor != value)
                {
                    _selectedOtvor = value;
                    SetOtvorReadOnlyAttribute();
                    this.OnSelectedOtvorChange();
                }
            }
        }

        private GradjevniDijelovi.GradjevniDio _selectedGradjevniDio;
        public GradjevniDijelovi.GradjevniDio SelectedGradjevniDio
        {
            get
            {
                return _selectedGradjevniDio;
            }
            set
            {
                if (_selectedGradjevniDio != value)
                {
                    _selectedGradjevniDio = value;
                    this.OnSelectedGradjevniDioChange();
                }
            }

        }

        public ToplinskiDobitak SelectedToplinskiDobitak
        {
            get
            {
                return ToplinskiDobitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Zone.Zona);
            }

        }

        ucToplinskiDobiciQI _ucToplinskiDobici = null;
        public ucToplinskiDobiciQI UcToplinskiDobiciQI
        {
            get
            {
                if (_ucToplinskiDobici == null)
                {
                    _ucToplinskiDobici = new ucToplinskiDobiciQI(SelectedToplinskiDobitak);
                }
                return _ucToplinskiDobici;
            }
        }
        #endregion

        #region User Methods

        private void RefreshGradjevniDijelovi()
        {
            int selectedIndex = 0;
            if (dgvGradjevniDjelovi.SelectedRows.Count > 0)
            {
                selectedIndex = dgvGradjevniDjelovi.SelectedRows[0].Index;
            }

            ToplinskiDobitak toplinskiDobitak = SelectedToplinskiDobitak;
            List<GradjevniDijelovi.GradjevniDio> gradjevniDijelovi = GradjevniDijelovi.GradjevniDioCollection.Instance.GetListByZone(toplinskiDobitak.Zona);
            string[][] rowDataAll = DohvatiPodatkeGradjevnihDijelova(gradjevniDijelovi);

            dgvGradjevniDjelovi.SuspendLayout();

            dgvGradjevniDjelovi.Rows.Clear();
            for (int i = 0; i < rowDataAll.GetLength(0); i++)
            {
                dgvGradjevniDjelovi.Rows.Add(rowDataAll[i]);
                dgvGradjevniDjelovi.Rows[i].Tag = gradjevniDijelovi[i];
            }

            dgvGradjevniDjelovi.ResumeLayout();

            if (dgvGradjevniDjelovi.Rows.Count > 0)
            {
                if (selectedIndex >= dgvGradjevniDjelovi.Rows.Count)
                {
                    selectedIndex = dgvGradjevniDjelovi.Rows.Count - 1;
                }
                dgvGradjevniDjelovi.Rows[selectedIndex].Selected = true;
            }
            this.SelectedGradjevniDio = GetSelectedGradjevniDio();
        }

        private string[][] DohvatiPodatkeGradjevnihDijelova(List<GradjevniDijelovi.GradjevniDio> gradjevniDijelovi)
        {
            int rowsCount = gradjevniDijelovi.Count;
            string[][] data = new string[rowsCount][];

            GradjevniDijelovi.GradjevniDio gd;
            for (int i = 0; i < rowsCount; i++)
            {
                gd = gradjevniDijelovi[i];
                data[i] = new string[] 
                {                     
                    gd.StrIzostavljenIzSolarnih,
                    gd.Naziv, 
                    gd.strVrstaGradjevnogDijela, 
                    gd.strAgdI, 
                    gd.strAgdZ, 
                    gd.strAgdS, 
                    gd.strAgdJ, 
                    gd.strAgdSI, 
                    gd.strAgdSZ, 
                    gd.strAgdJI, 
                    gd.strAgdJZ, 
                    gd.strAgd, 
                    gd.strKutNagiba
                };

            }

            return data;
        }

        private GradjevniDijelovi.GradjevniDio GetSelectedGradjevniDio()
        {
            GradjevniDijelovi.GradjevniDio selectedGradjevniDio = null;
            if (dgvGradjevniDjelovi.SelectedRows.Count > 0)
            {
                selectedGradjevniDio = dgvGradjevniDjelovi.SelectedRows[0].Tag as GradjevniDijelovi.GradjevniDio;
            }

            return selectedGradjevniDio;
        }

        private void RefreshOtvori()
        {
            int selectedIndex = 0;
            if (dgvOtvori.SelectedRows.Count > 0)
            {
                selectedIndex = dgvOtvori.SelectedRows[0].Index;
            }


            ToplinskiDobitak toplinskiDobitak = SelectedToplinskiDobitak;
            List<Otvori.Otvor> otvori = Otvori.OtvorCollection.Instance.GetListByZona(toplinskiDobitak.Zona);
            string[][] rowDataAll = DohvatiPodatkeOtvora(otvori);

            dgvOtvori.SuspendLayout();

            dgvOtvori.Rows.Clear();
            for (int i = 0; i < rowDataAll.GetLength(0); i++)
            {
                dgvOtvori.Rows.Add(rowDataAll[i]);
                dgvOtvori.Rows[i].Tag = otvori[i];
            }

            dgvOtvori.ResumeLayout();

            if (dgvOtvori.Rows.Count > 0)
            {
                if (selectedIndex >= dgvOtvori.Rows.Count)
                {
                    selectedIndex = dgvOtvori.Rows.Count - 1;
                }
                dgvOtvori.Rows[selectedIndex].Selected = true;
            }

            this.SelectedOtvor = GetSelectedOtvor();
        }

        private string[][] DohvatiPodatkeOtvora(List<Otvori.Otvor> otvori)
        {
            int rowsCount = otvori.Count;
            string[][] data = new string[rowsCount][];

            Otvori.Otvor o;
            for (int i = 0; i < rowsCount; i++)
            {
                o = otvori[i];
                data[i] = new string[] 
                { 
                    o.strChkOznacen,
                    o.NazivOtvora, 
                    o.strTipOtvora, 
                    o.strBrI, 
                    o.strBrZ, 
                    o.strBrS, 
                    o.strBrJ, 
                    o.strBrSI, 
                    o.strBrSZ, 
                    o.strBrJI, 
                    o.strBrJZ, 
                    o.strZbrojOtvora, 
                    o.strKutNagiba,
                    o.strKutObzora,
                    o.strKutNadstresnice,
                    o.strKutOtklona
                 };
            }

            return data;
        }

        private Otvori.Otvor GetSelectedOtvor()
        {
            Otvori.Otvor selectedOtvor = null;
            if (dgvOtvori.SelectedRows.Count > 0)
            {
                selectedOtvor = dgvOtvori.SelectedRows[0].Tag as Otvori.Otvor;
            }

            return selectedOtvor;
        }

        private void RefreshPanels()
        {
            ToplinskiDobitak toplinskiDobitak = SelectedToplinskiDobitak;
            if (toplinskiDobitak == null)
            {
                return;
            }

            this.RefreshGradjevniDijelovi();
            this.RefreshOtvori();

            toplinskiDobitak.RefreshPropertiesReadOnlyAttribute();

        }

        public void OznaciSelektiraniOtvor()
        {
            OznaciOtvor();
        }


        #endregion

        #region Events

        public event EventHandler SelectedOtvorChange;
        public void OnSelectedOtvorChange()
        {
            if (SelectedOtvorChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.FormInitializing)
            {
                SelectedOtvorChange(null, null);
            }
        }

        public event EventHandler SelectedGradjevniDioChange;
        private void OnSelectedGradjevniDioChange()
        {
            if (SelectedGradjevniDioChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.FormInitializing)
            {
                SelectedGradjevniDioChange(null, null);
            }
        }

        private void ExpandSelectedGradjevniDio()
        {
            if (SelectedGradjevniDio != null)
            {
                SelectedGradjevniDio.RefreshPropertiesReadOnlyAttribute();
                BasicLibrary.Events.OnPropertyGrid_ExpandObjectRequested(SelectedGradjevniDio, null);
            }
        }

        private void ExpandSelectedOtvor()
        {
            if (SelectedOtvor != null)
            {
                SelectedOtvor.RefreshPropertiesReadOnlyAttribute();
                BasicLibrary.Events.OnPropertyGrid_ExpandObjectRequested(SelectedOtvor, null);
            }
        }

        private void frmSolarniDobici_Load(object sender, EventArgs e)
        {
            BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested("03. Solarni dobici", null);
        }

        private void frmSolarniDobici_VisibleChanged(object sender, EventArgs e)
        {

            this.Properties = SelectedToplinskiDobitak;
            BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested("03. Solarni dobici", null);
            Basics.SharedEvents.OnToplinskiDobiciFormsVisibleChanged(this, null);
            this.RefreshPanels();
        }

        private void frmSolarniDobici_SelectedOtvorChange(object sender, EventArgs e)
        {
        }
        #region dgvToplinskiDobici


        private void dgvToplinskiDobici_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            ExpandSelectedOtvor();
        }

        private void dgvToplinskiDobici_SelectionChanged(object sender, EventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading && SelectedOtvor != this.OtvorCollectionBindingSource.Current as Otvori.Otvor)
            {
                SelectedOtvor = this.OtvorCollectionBindingSource.Current as Otvori.Otvor;
            }
        }
        #endregion

        #region Eventi
        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            if (this.Visible && CurrentForm == this)
            {
                this.RefreshPanels();
                this.RefreshData();
                this.Properties = SelectedToplinskiDobitak;
            }
        }
        #endregion
        private void frmSolarniDobici_FormSelected(object sender, EventArgs e)
        {
        }

        private void ToplinskiDobitakCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            { this.RefreshPanels(); }
        }

        #region DGV Gradjevni dijelovi

        private void dgvGradjevniDjelovi_SelectionChanged(object sender, EventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading)
            {
                SelectedGradjevniDio = GetSelectedGradjevniDio();
            }
        }

        private void dgvGradjevniDjelovi_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvGradjevniDjelovi.Columns[e.ColumnIndex].Name == "GradjevniDioOznacen")
            {
                OznaciGradjevniDio();
            }
        }

        private void dgvGradjevniDjelovi_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            ExpandSelectedGradjevniDio();
        }

        private void dgvGradjevniDjelovi_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvGradjevniDjelovi.Columns[e.ColumnIndex].Name == "GradjevniDioOznacen")
            {
                OznaciGradjevniDio();
            }
        }

        private void frmSolarniDobici_SelectedGradjevniDioChange(object sender, EventArgs e)
        {
        }

        #endregion

        #region DGV Otvori

        private void dgvOtvori_SelectionChanged(object sender, EventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading)
            {
                SelectedOtvor = GetSelectedOtvor();
            }
        }

        private void dgvOtvori_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvOtvori.Columns[e.ColumnIndex].Name == "OtvorOznacen")
            {
                OznaciOtvor();
            }
        }

        private void dgvOtvori_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            ExpandSelectedOtvor();
        }

        private void dgvOtvori_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvOtvori.Columns[e.ColumnIndex].Name == "OtvorOznacen")
            {
                OznaciOtvor();
            }
        }

        #endregion

        private void cmbMjeseci_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl.SelectedIndex == 1)
            {
                this.OsvjeziSatnePodatke(cmbMjeseci.SelectedIndex); 
            }
        }

        private void FrmSolarniDobici_FormSelected(object sender, EventArgs e)
        {
            this.RefreshData();
        }

        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RefreshData();
        }

        #endregion

        #region Vanjske metode

        /// <summary>
        /// Metoda označava (ili poništava označavanje) odabranog građevnog dijela koji NE ULAZI u proračun solarnih toplinskih dobitaka.
        /// </summary>
        public void OznaciGradjevniDio()
        {
            if (dgvGradjevniDjelovi.SelectedRows.Count > 0)
            {
                DataGridViewCell selectedCell = dgvGradjevniDjelovi.SelectedRows[0].Cells["GradjevniDioOznacen"];

                if (!selectedCell.ReadOnly)
                {
                    if (selectedCell.Value.ToString() == "Da") 
                    {
                        selectedCell.Value = "Ne";
                       
                    }
                    else
                    {
                        selectedCell.Value = "Da"; 
                    }
                }
            
                SelectedGradjevniDio.StrIzostavljenIzSolarnih = selectedCell.Value.ToString();
            }
        }
        /// <summary>
        /// Metoda označava (ili poništava označavanje) odabranog otvora koji je dio pročelja zgrade i koji je svojstva prozora (propusnosti svjetla).
        /// </summary>
        public void OznaciOtvor()
        {
            if (dgvOtvori.SelectedRows.Count > 0)
            {
                DataGridViewCell selectedCell = dgvOtvori.SelectedRows[0].Cells["OtvorOznacen"];

                if (!selectedCell.ReadOnly)
                {
                    if (selectedCell.Value.ToString() == "Da") 
                    {
                        selectedCell.Value = "Ne";
                    }
                    else
                    {
                        selectedCell.Value = "Da"; 
                    }

                    SelectedOtvor.strChkOznacen = selectedCell.Value.ToString();
                }
            }
        }



        private void SetOtvorReadOnlyAttribute()
        {
            if (dgvOtvori.SelectedRows.Count > 0)
            {
                Otvori.Otvor selectedOtvor = this.GetSelectedOtvor();
                if (selectedOtvor != null)
                {
                    DataGridViewCell selectedCell = dgvOtvori.SelectedRows[0].Cells["OtvorOznacen"];

                    if (selectedOtvor.TipOtvora.ChkProzor != 1 || selectedOtvor.CheckedDioProceljaBool == false)
                    {
                        selectedCell.ReadOnly = true;
                    }
                    else
                    {
                        selectedCell.ReadOnly = false;
                    }
                }
            }        
        }
        private void RefreshData()
        {

            if (tabControl.SelectedIndex == 1)
            {
                OsvjeziSatnePodatke(cmbMjeseci.SelectedIndex);
            }
            else if (tabControl.SelectedIndex == 2)
            {
                OsvjeziMjesecneSatnePodatke();
            }
        }

        private string[][] DohvatiSatnePodatke(int indexMjesec)
        {
            string[][] data = new string[24][];

            
            ToplinskiDobitak dobitak = SelectedToplinskiDobitak;


            for (int i = 0; i < 24; i++)
            {
                data[i] = new string[] 
                { 
                    (i).ToString() + "-" + ((i +1)).ToString(),
                    String.Format("{0:0.00}", dobitak.Q_sol_Satni[indexMjesec][i]), 
                    String.Format("{0:0.00}", dobitak.Q_sol_u_l_Satni[indexMjesec][i]), 
                    String.Format("{0:0.00}", dobitak.Q_sol_k_Satni[indexMjesec][i]),
                    String.Format("{0:0.00}", dobitak.Fi_sol_Satni[indexMjesec][i])
                 };
            }

            return data;
        }

        private string[][] DohvatiMjesecneSatnePodatke()
        {
            string[][] data = new string[12][];


            ToplinskiDobitak dobitak = SelectedToplinskiDobitak;


            for (int i = 0; i < 12; i++)
            {
                data[i] = new string[] 
                { 
                    KlimatskiPodaci.MjesecCollection.Instance[i].Naziv,
                    String.Format("{0:0.00}", dobitak.Q_sol_Satni_Mjesecni[i]), 
                    String.Format("{0:0.00}", dobitak.Q_sol_u_l_Satni_Mjesecni[i]), 
                    String.Format("{0:0.00}", dobitak.Q_sol_k_Satni_Mjesecni[i]),
                    String.Format("{0:0.00}", dobitak.Fi_sol_Satni_Mjesecni[i]),
                    KlimatskiPodaci.MjesecCollection.Instance[i].BrojDana.ToString()
                 };
            }

            return data;
        }

        private void OsvjeziSatnePodatke(int indexMjesec)
        {
            this.dgvSatniProracun.Rows.Clear();

            if (SelectedToplinskiDobitak != null)
            {
                string[][] rowDataAll = this.DohvatiSatnePodatke(indexMjesec);

                string[] redak = null;
                for (int i = 0; i < 24; i++)
                {
                    redak = rowDataAll[i];
                    this.dgvSatniProracun.Rows.Add(redak);
                }
            }

            ControlTextEnricher.Instance.EnrichControlText(this.dgvSatniProracun, false); 
        }

        private void OsvjeziMjesecneSatnePodatke()
        {
            this.dgvMjesecniRezultati.Rows.Clear();

            if (SelectedToplinskiDobitak != null)
            {
                string[][] rowDataAll = this.DohvatiMjesecneSatnePodatke();

                string[] redak = null;
                for (int i = 0; i < 12; i++)
                {
                    redak = rowDataAll[i];
                    this.dgvMjesecniRezultati.Rows.Add(redak);
                }
            }

            ControlTextEnricher.Instance.EnrichControlText(this.dgvMjesecniRezultati, false); 
        }
        #endregion

        #region Dispose & WindowsFormDesigner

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
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle28 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle29 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle30 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle31 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle32 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle33 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle34 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle35 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle36 = new DataGridViewCellStyle();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageOtvoriGradjevni = new System.Windows.Forms.TabPage();
            this.scSolarniDobiciNovi = new System.Windows.Forms.SplitContainer();
            this.dgvOtvori = new SharedUI.comDataGridView();
            this.OtvorOznacen = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nazivOtvoraDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strTipOtvoraDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strBrIDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strBrZDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strBrSDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strBrJDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strBrSIDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strBrSZDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strBrJIDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strBrJZDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZbrojOtvora = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strKutNagiba = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strKutObzoraDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strKutNadstresniceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strKutOtklonaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.dgvGradjevniDjelovi = new SharedUI.comDataGridView();
            this.GradjevniDioOznacen = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nazivDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strAgdIDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strAgdZDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strAgdSDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strAgdJDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strAgdSIDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strAgdSZDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strAgdJIDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strAgdJZDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Agd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strKutNagibaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPageSatniPodaci = new System.Windows.Forms.TabPage();
            this.cmbMjeseci = new System.Windows.Forms.ComboBox();
            this.lblDanMjeseca = new System.Windows.Forms.Label();
            this.dgvSatniProracun = new SharedUI.comDataGridView();
            this.tabPageUkupniRezultati = new System.Windows.Forms.TabPage();
            this.dgvMjesecniRezultati = new SharedUI.comDataGridView();
            this.otvoriCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gradjevniDioCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Sat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_sol_satni = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_sol_u_l_satni = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_sol_k_satni = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi_sol_satni = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mjesec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_sol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_sol_u_l = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q_sol_k = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi_sol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl.SuspendLayout();
            this.tabPageOtvoriGradjevni.SuspendLayout();
            this.scSolarniDobiciNovi.Panel1.SuspendLayout();
            this.scSolarniDobiciNovi.Panel2.SuspendLayout();
            this.scSolarniDobiciNovi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOtvori)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGradjevniDjelovi)).BeginInit();
            this.tabPageSatniPodaci.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSatniProracun)).BeginInit();
            this.tabPageUkupniRezultati.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMjesecniRezultati)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.otvoriCollectionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradjevniDioCollectionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(700, 515);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(619, 515);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(538, 515);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageOtvoriGradjevni);
            this.tabControl.Controls.Add(this.tabPageSatniPodaci);
            this.tabControl.Controls.Add(this.tabPageUkupniRezultati);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(787, 550);
            this.tabControl.TabIndex = 143;
            // 
            // tabPageOtvoriGradjevni
            // 
            this.tabPageOtvoriGradjevni.Controls.Add(this.scSolarniDobiciNovi);
            this.tabPageOtvoriGradjevni.Location = new System.Drawing.Point(4, 22);
            this.tabPageOtvoriGradjevni.Name = "tabPageOtvoriGradjevni";
            this.tabPageOtvoriGradjevni.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOtvoriGradjevni.Size = new System.Drawing.Size(779, 524);
            this.tabPageOtvoriGradjevni.TabIndex = 0;
            this.tabPageOtvoriGradjevni.Text = "Postavke proračuna";
            this.tabPageOtvoriGradjevni.UseVisualStyleBackColor = true;
            // 
            // scSolarniDobiciNovi
            // 
            this.scSolarniDobiciNovi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scSolarniDobiciNovi.Location = new System.Drawing.Point(3, 3);
            this.scSolarniDobiciNovi.Name = "scSolarniDobiciNovi";
            this.scSolarniDobiciNovi.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scSolarniDobiciNovi.Panel1
            // 
            this.scSolarniDobiciNovi.Panel1.AutoScroll = true;
            this.scSolarniDobiciNovi.Panel1.AutoScrollMinSize = new System.Drawing.Size(550, 180);
            this.scSolarniDobiciNovi.Panel1.Controls.Add(this.dgvOtvori);
            this.scSolarniDobiciNovi.Panel1.Controls.Add(this.label3);
            // 
            // scSolarniDobiciNovi.Panel2
            // 
            this.scSolarniDobiciNovi.Panel2.AutoScroll = true;
            this.scSolarniDobiciNovi.Panel2.AutoScrollMinSize = new System.Drawing.Size(550, 180);
            this.scSolarniDobiciNovi.Panel2.Controls.Add(this.dgvGradjevniDjelovi);
            this.scSolarniDobiciNovi.Panel2.Controls.Add(this.label2);
            this.scSolarniDobiciNovi.Size = new System.Drawing.Size(773, 518);
            this.scSolarniDobiciNovi.SplitterDistance = 252;
            this.scSolarniDobiciNovi.TabIndex = 142;
            // 
            // dgvOtvori
            // 
            this.dgvOtvori.AllowUserToAddRows = false;
            this.dgvOtvori.AllowUserToDeleteRows = false;
            this.dgvOtvori.AllowUserToResizeColumns = false;
            this.dgvOtvori.AllowUserToResizeRows = false;
            this.dgvOtvori.AlternateColors = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvOtvori.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOtvori.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOtvori.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvOtvori.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvOtvori.ColumnHeadersHeight = 18;
            this.dgvOtvori.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OtvorOznacen,
            this.nazivOtvoraDataGridViewTextBoxColumn,
            this.strTipOtvoraDataGridViewTextBoxColumn,
            this.strBrIDataGridViewTextBoxColumn,
            this.strBrZDataGridViewTextBoxColumn,
            this.strBrSDataGridViewTextBoxColumn,
            this.strBrJDataGridViewTextBoxColumn,
            this.strBrSIDataGridViewTextBoxColumn,
            this.strBrSZDataGridViewTextBoxColumn,
            this.strBrJIDataGridViewTextBoxColumn,
            this.strBrJZDataGridViewTextBoxColumn,
            this.ZbrojOtvora,
            this.strKutNagiba,
            this.strKutObzoraDataGridViewTextBoxColumn,
            this.strKutNadstresniceDataGridViewTextBoxColumn,
            this.strKutOtklonaDataGridViewTextBoxColumn});
            this.dgvOtvori.EmptyMessage = "Nema podataka!";
            this.dgvOtvori.EnableHeadersVisualStyles = false;
            this.dgvOtvori.Location = new System.Drawing.Point(9, 22);
            this.dgvOtvori.Margin = new System.Windows.Forms.Padding(0);
            this.dgvOtvori.MinimumSize = new System.Drawing.Size(500, 150);
            this.dgvOtvori.MultiSelect = false;
            this.dgvOtvori.Name = "dgvOtvori";
            this.dgvOtvori.ReadOnly = false;
            this.dgvOtvori.RowHeadersVisible = false;
            this.dgvOtvori.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOtvori.Size = new System.Drawing.Size(755, 208);
            this.dgvOtvori.TabIndex = 1;
            this.dgvOtvori.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOtvori_CellClick);
            this.dgvOtvori.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOtvori_CellContentClick);
            this.dgvOtvori.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOtvori_CellContentDoubleClick);
            this.dgvOtvori.SelectionChanged += new System.EventHandler(this.dgvOtvori_SelectionChanged);
            // 
            // OtvorOznacen
            // 
            this.OtvorOznacen.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.OtvorOznacen.FalseValue = "Da";
            this.OtvorOznacen.FillWeight = 25F;
            this.OtvorOznacen.HeaderText = "";
            this.OtvorOznacen.MinimumWidth = 25;
            this.OtvorOznacen.Name = "OtvorOznacen";
            this.OtvorOznacen.ReadOnly = true;
            this.OtvorOznacen.TrueValue = "Ne";
            this.OtvorOznacen.Width = 25;
            // 
            // nazivOtvoraDataGridViewTextBoxColumn
            // 
            this.nazivOtvoraDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nazivOtvoraDataGridViewTextBoxColumn.FillWeight = 130F;
            this.nazivOtvoraDataGridViewTextBoxColumn.HeaderText = "Naziv";
            this.nazivOtvoraDataGridViewTextBoxColumn.MinimumWidth = 130;
            this.nazivOtvoraDataGridViewTextBoxColumn.Name = "nazivOtvoraDataGridViewTextBoxColumn";
            this.nazivOtvoraDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // strTipOtvoraDataGridViewTextBoxColumn
            // 
            this.strTipOtvoraDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strTipOtvoraDataGridViewTextBoxColumn.FillWeight = 130F;
            this.strTipOtvoraDataGridViewTextBoxColumn.HeaderText = "Tip otvora";
            this.strTipOtvoraDataGridViewTextBoxColumn.MinimumWidth = 130;
            this.strTipOtvoraDataGridViewTextBoxColumn.Name = "strTipOtvoraDataGridViewTextBoxColumn";
            this.strTipOtvoraDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // strBrIDataGridViewTextBoxColumn
            // 
            this.strBrIDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strBrIDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.strBrIDataGridViewTextBoxColumn.FillWeight = 45F;
            this.strBrIDataGridViewTextBoxColumn.HeaderText = "I";
            this.strBrIDataGridViewTextBoxColumn.MinimumWidth = 45;
            this.strBrIDataGridViewTextBoxColumn.Name = "strBrIDataGridViewTextBoxColumn";
            this.strBrIDataGridViewTextBoxColumn.ReadOnly = true;
            this.strBrIDataGridViewTextBoxColumn.ToolTipText = "Broj otvora na istoku";
            // 
            // strBrZDataGridViewTextBoxColumn
            // 
            this.strBrZDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strBrZDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.strBrZDataGridViewTextBoxColumn.FillWeight = 45F;
            this.strBrZDataGridViewTextBoxColumn.HeaderText = "Z";
            this.strBrZDataGridViewTextBoxColumn.MinimumWidth = 45;
            this.strBrZDataGridViewTextBoxColumn.Name = "strBrZDataGridViewTextBoxColumn";
            this.strBrZDataGridViewTextBoxColumn.ReadOnly = true;
            this.strBrZDataGridViewTextBoxColumn.ToolTipText = "Broj otvora na zapadu";
            // 
            // strBrSDataGridViewTextBoxColumn
            // 
            this.strBrSDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strBrSDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.strBrSDataGridViewTextBoxColumn.FillWeight = 45F;
            this.strBrSDataGridViewTextBoxColumn.HeaderText = "S";
            this.strBrSDataGridViewTextBoxColumn.MinimumWidth = 45;
            this.strBrSDataGridViewTextBoxColumn.Name = "strBrSDataGridViewTextBoxColumn";
            this.strBrSDataGridViewTextBoxColumn.ReadOnly = true;
            this.strBrSDataGridViewTextBoxColumn.ToolTipText = "Broj otvora na sjeveru";
            // 
            // strBrJDataGridViewTextBoxColumn
            // 
            this.strBrJDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strBrJDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.strBrJDataGridViewTextBoxColumn.FillWeight = 45F;
            this.strBrJDataGridViewTextBoxColumn.HeaderText = "J";
            this.strBrJDataGridViewTextBoxColumn.MinimumWidth = 45;
            this.strBrJDataGridViewTextBoxColumn.Name = "strBrJDataGridViewTextBoxColumn";
            this.strBrJDataGridViewTextBoxColumn.ReadOnly = true;
            this.strBrJDataGridViewTextBoxColumn.ToolTipText = "Broj otvora na jugu";
            // 
            // strBrSIDataGridViewTextBoxColumn
            // 
            this.strBrSIDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strBrSIDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.strBrSIDataGridViewTextBoxColumn.FillWeight = 45F;
            this.strBrSIDataGridViewTextBoxColumn.HeaderText = "SI";
            this.strBrSIDataGridViewTextBoxColumn.MinimumWidth = 45;
            this.strBrSIDataGridViewTextBoxColumn.Name = "strBrSIDataGridViewTextBoxColumn";
            this.strBrSIDataGridViewTextBoxColumn.ReadOnly = true;
            this.strBrSIDataGridViewTextBoxColumn.ToolTipText = "Broj otvora na sjeveroistoku";
            // 
            // strBrSZDataGridViewTextBoxColumn
            // 
            this.strBrSZDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strBrSZDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.strBrSZDataGridViewTextBoxColumn.FillWeight = 45F;
            this.strBrSZDataGridViewTextBoxColumn.HeaderText = "SZ";
            this.strBrSZDataGridViewTextBoxColumn.MinimumWidth = 45;
            this.strBrSZDataGridViewTextBoxColumn.Name = "strBrSZDataGridViewTextBoxColumn";
            this.strBrSZDataGridViewTextBoxColumn.ReadOnly = true;
            this.strBrSZDataGridViewTextBoxColumn.ToolTipText = "Broj otvora na sjeverozapadu";
            // 
            // strBrJIDataGridViewTextBoxColumn
            // 
            this.strBrJIDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strBrJIDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.strBrJIDataGridViewTextBoxColumn.FillWeight = 45F;
            this.strBrJIDataGridViewTextBoxColumn.HeaderText = "JI";
            this.strBrJIDataGridViewTextBoxColumn.MinimumWidth = 45;
            this.strBrJIDataGridViewTextBoxColumn.Name = "strBrJIDataGridViewTextBoxColumn";
            this.strBrJIDataGridViewTextBoxColumn.ReadOnly = true;
            this.strBrJIDataGridViewTextBoxColumn.ToolTipText = "Broj otvora na jugoistoku";
            // 
            // strBrJZDataGridViewTextBoxColumn
            // 
            this.strBrJZDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strBrJZDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.strBrJZDataGridViewTextBoxColumn.FillWeight = 45F;
            this.strBrJZDataGridViewTextBoxColumn.HeaderText = "JZ";
            this.strBrJZDataGridViewTextBoxColumn.MinimumWidth = 45;
            this.strBrJZDataGridViewTextBoxColumn.Name = "strBrJZDataGridViewTextBoxColumn";
            this.strBrJZDataGridViewTextBoxColumn.ReadOnly = true;
            this.strBrJZDataGridViewTextBoxColumn.ToolTipText = "Broj otvora na jugozapadu";
            // 
            // ZbrojOtvora
            // 
            this.ZbrojOtvora.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ZbrojOtvora.DefaultCellStyle = dataGridViewCellStyle10;
            this.ZbrojOtvora.FillWeight = 45F;
            this.ZbrojOtvora.HeaderText = "Ʃ";
            this.ZbrojOtvora.MinimumWidth = 45;
            this.ZbrojOtvora.Name = "ZbrojOtvora";
            this.ZbrojOtvora.ReadOnly = true;
            // 
            // strKutNagiba
            // 
            this.strKutNagiba.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strKutNagiba.DefaultCellStyle = dataGridViewCellStyle11;
            this.strKutNagiba.FillWeight = 45F;
            this.strKutNagiba.HeaderText = "Nagib";
            this.strKutNagiba.MinimumWidth = 45;
            this.strKutNagiba.Name = "strKutNagiba";
            this.strKutNagiba.ReadOnly = true;
            this.strKutNagiba.ToolTipText = "Kut nagiba otvora";
            // 
            // strKutObzoraDataGridViewTextBoxColumn
            // 
            this.strKutObzoraDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strKutObzoraDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle12;
            this.strKutObzoraDataGridViewTextBoxColumn.FillWeight = 55F;
            this.strKutObzoraDataGridViewTextBoxColumn.HeaderText = "Kut osj.";
            this.strKutObzoraDataGridViewTextBoxColumn.MinimumWidth = 55;
            this.strKutObzoraDataGridViewTextBoxColumn.Name = "strKutObzoraDataGridViewTextBoxColumn";
            this.strKutObzoraDataGridViewTextBoxColumn.ReadOnly = true;
            this.strKutObzoraDataGridViewTextBoxColumn.ToolTipText = "Kut obzora ostalih objekata";
            // 
            // strKutNadstresniceDataGridViewTextBoxColumn
            // 
            this.strKutNadstresniceDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strKutNadstresniceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle13;
            this.strKutNadstresniceDataGridViewTextBoxColumn.FillWeight = 55F;
            this.strKutNadstresniceDataGridViewTextBoxColumn.HeaderText = "Kut h. s.";
            this.strKutNadstresniceDataGridViewTextBoxColumn.MinimumWidth = 55;
            this.strKutNadstresniceDataGridViewTextBoxColumn.Name = "strKutNadstresniceDataGridViewTextBoxColumn";
            this.strKutNadstresniceDataGridViewTextBoxColumn.ReadOnly = true;
            this.strKutNadstresniceDataGridViewTextBoxColumn.ToolTipText = "Kut zasjenjenja nadstrešnice";
            // 
            // strKutOtklonaDataGridViewTextBoxColumn
            // 
            this.strKutOtklonaDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strKutOtklonaDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle14;
            this.strKutOtklonaDataGridViewTextBoxColumn.FillWeight = 55F;
            this.strKutOtklonaDataGridViewTextBoxColumn.HeaderText = "Kut v. s.";
            this.strKutOtklonaDataGridViewTextBoxColumn.MinimumWidth = 55;
            this.strKutOtklonaDataGridViewTextBoxColumn.Name = "strKutOtklonaDataGridViewTextBoxColumn";
            this.strKutOtklonaDataGridViewTextBoxColumn.ReadOnly = true;
            this.strKutOtklonaDataGridViewTextBoxColumn.ToolTipText = "Kut zasjenjenja bočnog stakla";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(6, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(331, 13);
            this.label3.TabIndex = 120;
            this.label3.Text = "Označite otvore koji ne ulaze u proračun solarnih toplinskih dobitaka.";
            // 
            // dgvGradjevniDjelovi
            // 
            this.dgvGradjevniDjelovi.AllowUserToAddRows = false;
            this.dgvGradjevniDjelovi.AllowUserToDeleteRows = false;
            this.dgvGradjevniDjelovi.AllowUserToResizeRows = false;
            this.dgvGradjevniDjelovi.AlternateColors = true;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvGradjevniDjelovi.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvGradjevniDjelovi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvGradjevniDjelovi.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvGradjevniDjelovi.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvGradjevniDjelovi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGradjevniDjelovi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GradjevniDioOznacen,
            this.nazivDataGridViewTextBoxColumn,
            this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn,
            this.strAgdIDataGridViewTextBoxColumn,
            this.strAgdZDataGridViewTextBoxColumn,
            this.strAgdSDataGridViewTextBoxColumn,
            this.strAgdJDataGridViewTextBoxColumn,
            this.strAgdSIDataGridViewTextBoxColumn,
            this.strAgdSZDataGridViewTextBoxColumn,
            this.strAgdJIDataGridViewTextBoxColumn,
            this.strAgdJZDataGridViewTextBoxColumn,
            this.Agd,
            this.strKutNagibaDataGridViewTextBoxColumn});
            this.dgvGradjevniDjelovi.EmptyMessage = "Nema podataka!";
            this.dgvGradjevniDjelovi.EnableHeadersVisualStyles = false;
            this.dgvGradjevniDjelovi.Location = new System.Drawing.Point(9, 13);
            this.dgvGradjevniDjelovi.Margin = new System.Windows.Forms.Padding(0);
            this.dgvGradjevniDjelovi.MinimumSize = new System.Drawing.Size(500, 150);
            this.dgvGradjevniDjelovi.MultiSelect = false;
            this.dgvGradjevniDjelovi.Name = "dgvGradjevniDjelovi";
            this.dgvGradjevniDjelovi.RowHeadersVisible = false;
            this.dgvGradjevniDjelovi.RowTemplate.Height = 18;
            this.dgvGradjevniDjelovi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGradjevniDjelovi.Size = new System.Drawing.Size(755, 211);
            this.dgvGradjevniDjelovi.TabIndex = 122;
            this.dgvGradjevniDjelovi.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGradjevniDjelovi_CellClick);
            this.dgvGradjevniDjelovi.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGradjevniDjelovi_CellContentClick);
            this.dgvGradjevniDjelovi.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGradjevniDjelovi_CellContentDoubleClick);
            this.dgvGradjevniDjelovi.SelectionChanged += new System.EventHandler(this.dgvGradjevniDjelovi_SelectionChanged);
            // 
            // GradjevniDioOznacen
            // 
            this.GradjevniDioOznacen.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.GradjevniDioOznacen.FalseValue = "Ne";
            this.GradjevniDioOznacen.FillWeight = 25F;
            this.GradjevniDioOznacen.HeaderText = "";
            this.GradjevniDioOznacen.MinimumWidth = 25;
            this.GradjevniDioOznacen.Name = "GradjevniDioOznacen";
            this.GradjevniDioOznacen.ToolTipText = "Označite građevne dijelove koji NE ULAZE u proračun";
            this.GradjevniDioOznacen.TrueValue = "Da";
            this.GradjevniDioOznacen.Width = 25;
            // 
            // nazivDataGridViewTextBoxColumn
            // 
            this.nazivDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nazivDataGridViewTextBoxColumn.FillWeight = 130F;
            this.nazivDataGridViewTextBoxColumn.HeaderText = "Naziv";
            this.nazivDataGridViewTextBoxColumn.MinimumWidth = 130;
            this.nazivDataGridViewTextBoxColumn.Name = "nazivDataGridViewTextBoxColumn";
            this.nazivDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // strVrstaGradjevnogDijelaDataGridViewTextBoxColumn
            // 
            this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn.FillWeight = 130F;
            this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn.HeaderText = "Vrsta";
            this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn.MinimumWidth = 130;
            this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn.Name = "strVrstaGradjevnogDijelaDataGridViewTextBoxColumn";
            this.strVrstaGradjevnogDijelaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // strAgdIDataGridViewTextBoxColumn
            // 
            this.strAgdIDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strAgdIDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle16;
            this.strAgdIDataGridViewTextBoxColumn.FillWeight = 45F;
            this.strAgdIDataGridViewTextBoxColumn.HeaderText = "I";
            this.strAgdIDataGridViewTextBoxColumn.MinimumWidth = 45;
            this.strAgdIDataGridViewTextBoxColumn.Name = "strAgdIDataGridViewTextBoxColumn";
            this.strAgdIDataGridViewTextBoxColumn.ReadOnly = true;
            this.strAgdIDataGridViewTextBoxColumn.ToolTipText = "Površina građevnog dijela na istoku";
            // 
            // strAgdZDataGridViewTextBoxColumn
            // 
            this.strAgdZDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strAgdZDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle17;
            this.strAgdZDataGridViewTextBoxColumn.FillWeight = 45F;
            this.strAgdZDataGridViewTextBoxColumn.HeaderText = "Z";
            this.strAgdZDataGridViewTextBoxColumn.MinimumWidth = 45;
            this.strAgdZDataGridViewTextBoxColumn.Name = "strAgdZDataGridViewTextBoxColumn";
            this.strAgdZDataGridViewTextBoxColumn.ReadOnly = true;
            this.strAgdZDataGridViewTextBoxColumn.ToolTipText = "Površina građevnog dijela na zapadu";
            // 
            // strAgdSDataGridViewTextBoxColumn
            // 
            this.strAgdSDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strAgdSDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle18;
            this.strAgdSDataGridViewTextBoxColumn.FillWeight = 45F;
            this.strAgdSDataGridViewTextBoxColumn.HeaderText = "S";
            this.strAgdSDataGridViewTextBoxColumn.MinimumWidth = 45;
            this.strAgdSDataGridViewTextBoxColumn.Name = "strAgdSDataGridViewTextBoxColumn";
            this.strAgdSDataGridViewTextBoxColumn.ReadOnly = true;
            this.strAgdSDataGridViewTextBoxColumn.ToolTipText = "Površina građevnog dijela na sjeveru";
            // 
            // strAgdJDataGridViewTextBoxColumn
            // 
            this.strAgdJDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strAgdJDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle19;
            this.strAgdJDataGridViewTextBoxColumn.FillWeight = 45F;
            this.strAgdJDataGridViewTextBoxColumn.HeaderText = "J";
            this.strAgdJDataGridViewTextBoxColumn.MinimumWidth = 45;
            this.strAgdJDataGridViewTextBoxColumn.Name = "strAgdJDataGridViewTextBoxColumn";
            this.strAgdJDataGridViewTextBoxColumn.ReadOnly = true;
            this.strAgdJDataGridViewTextBoxColumn.ToolTipText = "Površina građevnog dijela na jugu";
            // 
            // strAgdSIDataGridViewTextBoxColumn
            // 
            this.strAgdSIDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strAgdSIDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle20;
            this.strAgdSIDataGridViewTextBoxColumn.FillWeight = 45F;
            this.strAgdSIDataGridViewTextBoxColumn.HeaderText = "SI";
            this.strAgdSIDataGridViewTextBoxColumn.MinimumWidth = 45;
            this.strAgdSIDataGridViewTextBoxColumn.Name = "strAgdSIDataGridViewTextBoxColumn";
            this.strAgdSIDataGridViewTextBoxColumn.ReadOnly = true;
            this.strAgdSIDataGridViewTextBoxColumn.ToolTipText = "Površina građevnog dijela na sjeveroistoku";
            // 
            // strAgdSZDataGridViewTextBoxColumn
            // 
            this.strAgdSZDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strAgdSZDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle21;
            this.strAgdSZDataGridViewTextBoxColumn.FillWeight = 45F;
            this.strAgdSZDataGridViewTextBoxColumn.HeaderText = "SZ";
            this.strAgdSZDataGridViewTextBoxColumn.MinimumWidth = 45;
            this.strAgdSZDataGridViewTextBoxColumn.Name = "strAgdSZDataGridViewTextBoxColumn";
            this.strAgdSZDataGridViewTextBoxColumn.ReadOnly = true;
            this.strAgdSZDataGridViewTextBoxColumn.ToolTipText = "Površina građevnog dijela na sjeverozapadu";
            // 
            // strAgdJIDataGridViewTextBoxColumn
            // 
            this.strAgdJIDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strAgdJIDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle22;
            this.strAgdJIDataGridViewTextBoxColumn.FillWeight = 45F;
            this.strAgdJIDataGridViewTextBoxColumn.HeaderText = "JI";
            this.strAgdJIDataGridViewTextBoxColumn.MinimumWidth = 45;
            this.strAgdJIDataGridViewTextBoxColumn.Name = "strAgdJIDataGridViewTextBoxColumn";
            this.strAgdJIDataGridViewTextBoxColumn.ReadOnly = true;
            this.strAgdJIDataGridViewTextBoxColumn.ToolTipText = "Površina građevnog dijela na jugoistoku";
            // 
            // strAgdJZDataGridViewTextBoxColumn
            // 
            this.strAgdJZDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strAgdJZDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle23;
            this.strAgdJZDataGridViewTextBoxColumn.FillWeight = 45F;
            this.strAgdJZDataGridViewTextBoxColumn.HeaderText = "JZ";
            this.strAgdJZDataGridViewTextBoxColumn.MinimumWidth = 45;
            this.strAgdJZDataGridViewTextBoxColumn.Name = "strAgdJZDataGridViewTextBoxColumn";
            this.strAgdJZDataGridViewTextBoxColumn.ReadOnly = true;
            this.strAgdJZDataGridViewTextBoxColumn.ToolTipText = "Površina građevnog dijela na jugozapadu";
            // 
            // Agd
            // 
            this.Agd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Agd.DefaultCellStyle = dataGridViewCellStyle24;
            this.Agd.FillWeight = 45F;
            this.Agd.HeaderText = "Σ";
            this.Agd.MinimumWidth = 45;
            this.Agd.Name = "Agd";
            // 
            // strKutNagibaDataGridViewTextBoxColumn
            // 
            this.strKutNagibaDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.strKutNagibaDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle25;
            this.strKutNagibaDataGridViewTextBoxColumn.FillWeight = 45F;
            this.strKutNagibaDataGridViewTextBoxColumn.HeaderText = "Nagib";
            this.strKutNagibaDataGridViewTextBoxColumn.MinimumWidth = 45;
            this.strKutNagibaDataGridViewTextBoxColumn.Name = "strKutNagibaDataGridViewTextBoxColumn";
            this.strKutNagibaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(6, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(386, 13);
            this.label2.TabIndex = 120;
            this.label2.Text = "Označite građevne dijelove koji ne ulaze u proračun solarnih toplinskih dobitaka." +
                "";
            // 
            // tabPageSatniPodaci
            // 
            this.tabPageSatniPodaci.Controls.Add(this.cmbMjeseci);
            this.tabPageSatniPodaci.Controls.Add(this.lblDanMjeseca);
            this.tabPageSatniPodaci.Controls.Add(this.dgvSatniProracun);
            this.tabPageSatniPodaci.Location = new System.Drawing.Point(4, 22);
            this.tabPageSatniPodaci.Name = "tabPageSatniPodaci";
            this.tabPageSatniPodaci.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSatniPodaci.Size = new System.Drawing.Size(779, 524);
            this.tabPageSatniPodaci.TabIndex = 1;
            this.tabPageSatniPodaci.Text = "Solarni dobici (satni)";
            this.tabPageSatniPodaci.UseVisualStyleBackColor = true;
            // 
            // cmbMjeseci
            // 
            this.cmbMjeseci.FormattingEnabled = true;
            this.cmbMjeseci.Items.AddRange(new object[] {
            "Siječanj",
            "Veljača",
            "Ožujak",
            "Travanj",
            "Svibanj",
            "Lipanj",
            "Srpanj",
            "Kolovoz",
            "Rujan",
            "Listopad",
            "Studeni",
            "Prosinac"});
            this.cmbMjeseci.Location = new System.Drawing.Point(152, 6);
            this.cmbMjeseci.Margin = new System.Windows.Forms.Padding(2);
            this.cmbMjeseci.Name = "cmbMjeseci";
            this.cmbMjeseci.Size = new System.Drawing.Size(134, 21);
            this.cmbMjeseci.TabIndex = 153;
            this.cmbMjeseci.Text = "Siječanj";
            this.cmbMjeseci.SelectedIndexChanged += new System.EventHandler(this.cmbMjeseci_SelectedIndexChanged);
            // 
            // lblDanMjeseca
            // 
            this.lblDanMjeseca.AutoSize = true;
            this.lblDanMjeseca.Location = new System.Drawing.Point(4, 9);
            this.lblDanMjeseca.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDanMjeseca.Name = "lblDanMjeseca";
            this.lblDanMjeseca.Size = new System.Drawing.Size(143, 13);
            this.lblDanMjeseca.TabIndex = 152;
            this.lblDanMjeseca.Text = "Karakterističan dan mjeseca:";
            // 
            // dgvSatniProracun
            // 
            this.dgvSatniProracun.AllowUserToAddRows = false;
            this.dgvSatniProracun.AllowUserToDeleteRows = false;
            this.dgvSatniProracun.AllowUserToResizeRows = false;
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvSatniProracun.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle26;
            this.dgvSatniProracun.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSatniProracun.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvSatniProracun.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSatniProracun.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Sat,
            this.Q_sol_satni,
            this.Q_sol_u_l_satni,
            this.Q_sol_k_satni,
            this.Fi_sol_satni});
            this.dgvSatniProracun.EmptyMessage = "Nema podataka!";
            this.dgvSatniProracun.EnableHeadersVisualStyles = false;
            this.dgvSatniProracun.Location = new System.Drawing.Point(3, 32);
            this.dgvSatniProracun.Margin = new System.Windows.Forms.Padding(0);
            this.dgvSatniProracun.MultiSelect = false;
            this.dgvSatniProracun.Name = "dgvSatniProracun";
            this.dgvSatniProracun.ReadOnly = true;
            this.dgvSatniProracun.RowHeadersVisible = false;
            this.dgvSatniProracun.RowTemplate.Height = 18;
            this.dgvSatniProracun.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSatniProracun.Size = new System.Drawing.Size(773, 489);
            this.dgvSatniProracun.TabIndex = 0;
            // 
            // tabPageUkupniRezultati
            // 
            this.tabPageUkupniRezultati.Controls.Add(this.dgvMjesecniRezultati);
            this.tabPageUkupniRezultati.Location = new System.Drawing.Point(4, 22);
            this.tabPageUkupniRezultati.Name = "tabPageUkupniRezultati";
            this.tabPageUkupniRezultati.Size = new System.Drawing.Size(779, 524);
            this.tabPageUkupniRezultati.TabIndex = 2;
            this.tabPageUkupniRezultati.Text = "Mjesečne vrijednosti";
            this.tabPageUkupniRezultati.UseVisualStyleBackColor = true;
            // 
            // dgvMjesecniRezultati
            // 
            this.dgvMjesecniRezultati.AllowUserToAddRows = false;
            this.dgvMjesecniRezultati.AllowUserToDeleteRows = false;
            this.dgvMjesecniRezultati.AllowUserToResizeRows = false;
            this.dgvMjesecniRezultati.AlternateColors = true;
            dataGridViewCellStyle27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dgvMjesecniRezultati.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle27;
            this.dgvMjesecniRezultati.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMjesecniRezultati.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvMjesecniRezultati.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMjesecniRezultati.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Mjesec,
            this.Q_sol,
            this.Q_sol_u_l,
            this.Q_sol_k,
            this.Fi_sol,
            this.d});
            this.dgvMjesecniRezultati.EmptyMessage = "Nema podataka!";
            this.dgvMjesecniRezultati.EnableHeadersVisualStyles = false;
            this.dgvMjesecniRezultati.Location = new System.Drawing.Point(3, 3);
            this.dgvMjesecniRezultati.Margin = new System.Windows.Forms.Padding(0);
            this.dgvMjesecniRezultati.MultiSelect = false;
            this.dgvMjesecniRezultati.Name = "dgvMjesecniRezultati";
            this.dgvMjesecniRezultati.ReadOnly = true;
            this.dgvMjesecniRezultati.RowHeadersVisible = false;
            this.dgvMjesecniRezultati.RowTemplate.Height = 18;
            this.dgvMjesecniRezultati.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMjesecniRezultati.Size = new System.Drawing.Size(773, 518);
            this.dgvMjesecniRezultati.TabIndex = 0;
            // 
            // otvoriCollectionBindingSource
            // 
            this.otvoriCollectionBindingSource.DataSource = typeof(Proracuni.Otvori.OtvorCollection);
            // 
            // gradjevniDioCollectionBindingSource
            // 
            this.gradjevniDioCollectionBindingSource.DataSource = typeof(Proracuni.GradjevniDijelovi.GradjevniDioCollection);
            // 
            // Sat
            // 
            this.Sat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Sat.FillWeight = 50F;
            this.Sat.HeaderText = "Sat";
            this.Sat.MinimumWidth = 50;
            this.Sat.Name = "Sat";
            this.Sat.ReadOnly = true;
            // 
            // Q_sol_satni
            // 
            this.Q_sol_satni.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_sol_satni.DefaultCellStyle = dataGridViewCellStyle28;
            this.Q_sol_satni.HeaderText = "Q<sub>sol</sub> [kWh]";
            this.Q_sol_satni.MinimumWidth = 100;
            this.Q_sol_satni.Name = "Q_sol_satni";
            this.Q_sol_satni.ReadOnly = true;
            // 
            // Q_sol_u_l_satni
            // 
            this.Q_sol_u_l_satni.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_sol_u_l_satni.DefaultCellStyle = dataGridViewCellStyle29;
            this.Q_sol_u_l_satni.HeaderText = "Q<sub>sol,u,l</sub> [kWh]";
            this.Q_sol_u_l_satni.MinimumWidth = 100;
            this.Q_sol_u_l_satni.Name = "Q_sol_u_l_satni";
            this.Q_sol_u_l_satni.ReadOnly = true;
            // 
            // Q_sol_k_satni
            // 
            this.Q_sol_k_satni.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_sol_k_satni.DefaultCellStyle = dataGridViewCellStyle30;
            this.Q_sol_k_satni.HeaderText = "Q<sub>sol,k</sub> [kWh]";
            this.Q_sol_k_satni.MinimumWidth = 100;
            this.Q_sol_k_satni.Name = "Q_sol_k_satni";
            this.Q_sol_k_satni.ReadOnly = true;
            // 
            // Fi_sol_satni
            // 
            this.Fi_sol_satni.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Fi_sol_satni.DefaultCellStyle = dataGridViewCellStyle31;
            this.Fi_sol_satni.HeaderText = "ϕ<sub>sol</sub> [W]";
            this.Fi_sol_satni.MinimumWidth = 125;
            this.Fi_sol_satni.Name = "Fi_sol_satni";
            this.Fi_sol_satni.ReadOnly = true;
            // 
            // Mjesec
            // 
            this.Mjesec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Mjesec.FillWeight = 75F;
            this.Mjesec.HeaderText = "Mjesec";
            this.Mjesec.MinimumWidth = 75;
            this.Mjesec.Name = "Mjesec";
            this.Mjesec.ReadOnly = true;
            // 
            // Q_sol
            // 
            this.Q_sol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_sol.DefaultCellStyle = dataGridViewCellStyle32;
            this.Q_sol.HeaderText = "Q<sub>sol</sub> [kWh]";
            this.Q_sol.MinimumWidth = 100;
            this.Q_sol.Name = "Q_sol";
            this.Q_sol.ReadOnly = true;
            // 
            // Q_sol_u_l
            // 
            this.Q_sol_u_l.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_sol_u_l.DefaultCellStyle = dataGridViewCellStyle33;
            this.Q_sol_u_l.HeaderText = "Q<sub>sol,u,l</sub> [kWh]";
            this.Q_sol_u_l.MinimumWidth = 100;
            this.Q_sol_u_l.Name = "Q_sol_u_l";
            this.Q_sol_u_l.ReadOnly = true;
            // 
            // Q_sol_k
            // 
            this.Q_sol_k.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Q_sol_k.DefaultCellStyle = dataGridViewCellStyle34;
            this.Q_sol_k.HeaderText = "Q<sub>sol,k</sub> [kWh]";
            this.Q_sol_k.MinimumWidth = 100;
            this.Q_sol_k.Name = "Q_sol_k";
            this.Q_sol_k.ReadOnly = true;
            // 
            // Fi_sol
            // 
            this.Fi_sol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Fi_sol.DefaultCellStyle = dataGridViewCellStyle35;
            this.Fi_sol.FillWeight = 125F;
            this.Fi_sol.HeaderText = "ϕ<sub>sol</sub> [W]";
            this.Fi_sol.MinimumWidth = 125;
            this.Fi_sol.Name = "Fi_sol";
            this.Fi_sol.ReadOnly = true;
            // 
            // d
            // 
            this.d.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.d.DefaultCellStyle = dataGridViewCellStyle36;
            this.d.FillWeight = 50F;
            this.d.HeaderText = "d";
            this.d.MinimumWidth = 50;
            this.d.Name = "d";
            this.d.ReadOnly = true;
            this.d.Width = 50;
            // 
            // frmSolarniDobici
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(787, 550);
            this.Controls.Add(this.tabControl);
            this.Name = "frmSolarniDobici";
            this.Text = "Solarni toplinski dobici";
            this.FormSelected += new System.EventHandler(this.frmSolarniDobici_FormSelected);
            this.Load += new System.EventHandler(this.frmSolarniDobici_Load);
            this.VisibleChanged += new System.EventHandler(this.frmSolarniDobici_VisibleChanged);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.tabControl.ResumeLayout(false);
            this.tabPageOtvoriGradjevni.ResumeLayout(false);
            this.scSolarniDobiciNovi.Panel1.ResumeLayout(false);
            this.scSolarniDobiciNovi.Panel1.PerformLayout();
            this.scSolarniDobiciNovi.Panel2.ResumeLayout(false);
            this.scSolarniDobiciNovi.Panel2.PerformLayout();
            this.scSolarniDobiciNovi.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOtvori)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGradjevniDjelovi)).EndInit();
            this.tabPageSatniPodaci.ResumeLayout(false);
            this.tabPageSatniPodaci.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSatniProracun)).EndInit();
            this.tabPageUkupniRezultati.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMjesecniRezultati)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.otvoriCollectionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradjevniDioCollectionBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion


        private System.ComponentModel.IContainer components;
        BindingSource otvoriCollectionBindingSource;
        private SplitContainer scSolarniDobiciNovi;
        private comDataGridView dgvOtvori;
        private Label label3;
        private Label label2;
        private comDataGridView dgvGradjevniDjelovi;
        private BindingSource gradjevniDioCollectionBindingSource;
        private DataGridViewCheckBoxColumn GradjevniDioOznacen;
        private DataGridViewTextBoxColumn nazivDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strVrstaGradjevnogDijelaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strAgdIDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strAgdZDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strAgdSDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strAgdJDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strAgdSIDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strAgdSZDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strAgdJIDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strAgdJZDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Agd;
        private DataGridViewTextBoxColumn strKutNagibaDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn OtvorOznacen;
        private DataGridViewTextBoxColumn nazivOtvoraDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strTipOtvoraDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strBrIDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strBrZDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strBrSDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strBrJDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strBrSIDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strBrSZDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strBrJIDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strBrJZDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ZbrojOtvora;
        private DataGridViewTextBoxColumn strKutNagiba;
        private DataGridViewTextBoxColumn strKutObzoraDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strKutNadstresniceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn strKutOtklonaDataGridViewTextBoxColumn;
        private TabControl tabControl;
        private TabPage tabPageOtvoriGradjevni;
        private TabPage tabPageSatniPodaci;
        private TabPage tabPageUkupniRezultati;
        private comDataGridView dgvSatniProracun;
        private comDataGridView dgvMjesecniRezultati;
        private ComboBox cmbMjeseci;
        private Label lblDanMjeseca;
        private DataGridViewTextBoxColumn Sat;
        private DataGridViewTextBoxColumn Q_sol_satni;
        private DataGridViewTextBoxColumn Q_sol_u_l_satni;
        private DataGridViewTextBoxColumn Q_sol_k_satni;
        private DataGridViewTextBoxColumn Fi_sol_satni;
        private DataGridViewTextBoxColumn Mjesec;
        private DataGridViewTextBoxColumn Q_sol;
        private DataGridViewTextBoxColumn Q_sol_u_l;
        private DataGridViewTextBoxColumn Q_sol_k;
        private DataGridViewTextBoxColumn Fi_sol;
        private DataGridViewTextBoxColumn d;
    }
}
