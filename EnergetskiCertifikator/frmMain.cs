using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using Proracuni.Certifikat;
using Proracuni.KlimatskiPodaci;
using Proracuni.ProjectNew;
using Proracuni.Zone;
using System;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using DataBase;
using SharedUI;
using Proracuni;
using ProjectNew;

namespace EnergetskiCertifikator
{
    public partial class frmMain : Form
    {

        #region Fieldovi

        private List<Form> _additionalForms;
        private Form _selectedForm;
        private static frmMain _instance;
        private DialogProgress _progressDialog;
        private string _upute;
        private IContainer components;

        public ucMenuStripMain ucMenuStripMain;
        public ucMenuStripProject ucMenuStripProject;
        private SplitContainer splitContainer;

        private TabControl tabControl;
        private SplitContainer splitContainerMainHelp;

        private ImprovedLabel lblUpute;
        private ImprovedLabel statusNaslov;
        #endregion

        #region Konstruktori

        /// <summary>
        /// Ovdje je deklaracija forme MainWindow-a.
        /// </summary>
        private frmMain()
        {
            //frmMain forma može biti samo jedna pa se zbog toga u konstruktoru provjerava je
            //li frmMain već otvorena. Ukoliko je, ugasi se nova i aktivira postojeća
            BringToFrontIfRunning();
            // Instance must be assigned before CheckSystemArchitecture runs. ChangeSQLiteFile
            // calls Instance.Close(), and with _instance still null the getter would construct a
            // second frmMain.
            Instance = this;
            SharedGlobals.Instance.MainForm = Instance;

            SettingsEC.Instance.HideAdditionalImplementation = true;

            CheckSystemArchitecture();

            InitializeComponent();

        }

        #endregion

        #region Properties

        /// <summary>
        /// Instanca mainForm-a
        /// </summary>
        public static frmMain Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new frmMain();
                }
                return _instance;
            }

            private set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// Trenutno aktivni korisnički interfejs
        /// </summary>
        public IUserInterface IUserInterface
        {
            get
            {
                return (IUserInterface)SharedGlobals.Instance.ActiveUserInterface;
            }

            set
            {
                SharedGlobals.Instance.ActiveUserInterface = value;
            }
        }

        /// <summary>
        /// Trenutno aktivni interfejs
        /// </summary>
        public Interface Interface
        {
            get
            {
                return (Interface)SharedGlobals.Instance.ActiveInterface;
            }

            set
            {
                SharedGlobals.Instance.ActiveInterface = value;
            }
        }

        /// <summary>
        /// Dodatne, otvorene forme
        /// </summary>
        public List<Form> AdditionalForms
        {
            get
            {
                if (_additionalForms == null)
                {
                    _additionalForms = new List<Form>();
                }

                return _additionalForms;
            }

            set
            {
                _additionalForms = value;
            }
        }

        /// <summary>
        /// Glavni MenuStrip u formi MainWindow
        /// </summary>
        public MenuStrip menuStrip
        {
            get { return ucMenuStripProject.menuBar; }
            set { ucMenuStripProject.menuBar = value; }
        }

        /// <summary>
        /// PropertyGrid u formi
        /// </summary>
        public PropertyGridManager.UcPropertyGrid PropertyGridEC
        {
            get { return PropertyGridManager.UcPropertyGrid.Instance; }
            set { PropertyGridManager.UcPropertyGrid.Instance = value; }
        }

        /// <summary>
        /// Tekst Upute
        /// </summary>
        public string UputeNaslov
        {
            get
            {
                return statusNaslov.Text;
            }
            set
            {
                // Null becomes an empty string. The getter returns the enriched label text, while
                // UputeTekst's getter returns the raw text.
                if (value == null) value = "";
                statusNaslov.Text = ControlTextEnricher.Instance.EnrichText(value);
            }
        }

        /// <summary>
        /// Tekst Upute
        /// </summary>
        public string UputeTekst
        {
            get { return _upute; }
            set
            {
                _upute = value;
                // _upute is never null after this. The getter returns the text before enrichment.
                if (_upute == null) _upute = "";
                lblUpute.Text = ControlTextEnricher.Instance.EnrichText(_upute);
            }
        }

        #endregion

        #region Metode

        /// <summary>
        /// Inicijaliziranje osnovnih komponenata i stanja aplikacije
        /// </summary>
        private void InitializeBasicComponents()
        {
            splitContainer.SplitterMoved += splitContainer_SplitterMoved;
            Text = Settings.Instance.AppName;
            UputeNaslov = "Status:";
            UputeTekst = "Svi sustavi su učitani. Aplikacija je spremna za rad.";

            SharedEvents.ChangeInfo += Events_ChangeInfo;
            SharedEvents.ProjectInitializing += SharedEvents_ProjectInitializing;

            SharedEvents.InterfaceOpening += Events_OpenDefaultUi;
            BasicLibrary.Events.FrmMain_FormChangeRequested += Events_FrmMain_FormChangeRequested;
            BasicLibrary.Events.Help_ChangedString += Events_Help_ChangedString;
            // For Mono: after the change, as a form that closes once another is current removes a
            // page that Mono still reads after Selecting.
            tabControl.SelectedIndexChanged += tabControl_SelectedIndexChanged;
            tabControl.ControlAdded += tabControl_ControlAdded;
            SharedEvents.UpdateApplicationTitle += Events_UpdateApplicationTitle;
            SharedEvents.CustomDialogShow += Events_CustomDialogShow;
            Logika.ZoneCollectionChanged += AddNewZoneToMenu;
            Application.AddMessageFilter(new MessageFilter());

            splitContainer.Panel2.Controls.Add(PropertyGridEC);
            PropertyGridEC.Dock = DockStyle.Fill;

            //Učitavanje UI-a
            SetUserInterface(uiWelcome.Instance);
        }

        // Initial sequence of calls triggered by End User code. Query information about the OS and
        // install DLLs, as needed, that could not be distributed via common Application Manifest
        // dependency schemes.
        private static void CheckSystemArchitecture()
        {
            try
            {
                CheckSQLiteVersion();
            }
            catch
            {
                ChangeSQLiteFile();
            }
        }

        /// <summary>
        /// Kept in its own method so that a failure to load the SQLite assembly is raised when this
        /// method is called, inside the try in CheckSystemArchitecture. If the type were referenced
        /// in the caller, the failure could come before that try starts. Any exception counts as a
        /// failed check.
        /// </summary>
        private static void CheckSQLiteVersion()
        {
            SQLiteCommand var_SQLiteCommand_CheckSQLiteAcceptance = new SQLiteCommand();
        }

        private static void ChangeSQLiteFile()
        {
            Settings settings = Settings.Instance;

            string sql_replacement_Dll = "";
            string sql_replaceable_Dll = settings.Path_SQLite;
            string programDir = Path.GetDirectoryName(Application.ExecutablePath);

            // The replacement DLL is chosen by the bitness of the operating system and copied over
            // the file named by Path_SQLite in the executable's folder.
            if (Basics.SharedGlobals.Is64BitOperatingSystem())
            {
                sql_replacement_Dll = settings.Path_SQLite64;
            }
            else
            {
                sql_replacement_Dll = settings.Path_SQLite32;
            }

            try
            {
                File.Copy(sql_replacement_Dll, programDir + "\\" + sql_replaceable_Dll, true);

                Instance.Close();
            }
            catch (IOException)
            {
                // If the target DLL is locked or the copy fails with an IOException, the
                // replacement is written beside it under the same name plus the "~#$" suffix. The
                // form is then closed either way.
                File.Copy(sql_replacement_Dll, programDir + "\\" + sql_replaceable_Dll + "~#$", true);

                Instance.Close();
            }
        }

        public static void RestartApplication()
        {
            // The updater receives this process's id and the file to launch as its arguments.
            System.Diagnostics.Process.Start(Settings.Instance.UpdateApplication,
                System.Diagnostics.Process.GetCurrentProcess().Id.ToString() + " " + Settings.Instance.UpdateFileZaPokrenuti);
        }

        /// <summary>
        /// Spremanje podataka aplikacije: Layout, i settings
        /// </summary>
        private void SaveApplicationData()
        {
            Settings.SaveSettings();
            SaveLayout();
        }

        /// <summary>
        /// Spremanje Layouta aplikacije
        /// </summary>
        private void SaveLayout()
        {
        }

        /// <summary>
        /// Odbacivanje forme iz tab kontrole i liste aditional forms
        /// </summary>
        /// <param name="form"></param>
        private void RemoveForm(Form form)
        {
            int index = ExistsInTabControl(form);
            if (index != -1)
            {
                // For Mono: the focus leaves the page first, as in CloseUserInterface.
                tabControl.Focus();
                tabControl.TabPages.RemoveAt(index);
            }

            ClearExtraMenuItems();
        }

        /// <summary>
        /// Metoda koja provjerava postojanje forme u AdditionalForms listi. Uspoređuje se
        /// Name forme, dakle ne objektno.
        /// </summary>
        /// <param name="form">Forma koja se traži u listi</param>
        /// <returns>Funkcija vraća true ukoliko forma postoji u listi, u protivnom vraća false.</returns>
        private bool ExistsInAdditionalForms(Form form)
        {
            foreach (Form f in AdditionalForms)
            {
                // Compared by Name, so a different instance of a form with the same Name counts as
                // already open.
                if (f.Name == form.Name)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Ažuriranje tekstova upute u dnu glavne form-e.
        /// </summary>
        /// <param name="upute">Nova poruka</param>
        /// <param name="icon">Slika - Icon koji se prikazuje pored</param>
        private void SetUpute(string upute, DialogIcons icon = DialogIcons.Info)
        {
            // Calls from other threads are marshalled onto the UI thread before any label is
            // touched.
            if (lblUpute.InvokeRequired)
            {
                SharedDelegates.UputeChangedDelegate d = new SharedDelegates.UputeChangedDelegate(SetUpute);
                this.Invoke(d, new object[] { upute, icon });
                return;
            }

            // A null or empty message resets the panel to the default ready status rather than
            // clearing it.
            if (upute == null || upute == string.Empty)
            {
                UputeNaslov = "Status:";
                UputeTekst = "Svi sustavi su učitani. Aplikacija je spremna za rad.";
            }
            else
            {
                UputeTekst = upute;
            }

            if (UputeTekst != string.Empty)
                lblUpute.Visible = true;
            else
                lblUpute.Visible = false;

            if (UputeTekst != string.Empty && icon == DialogIcons.None)
                icon = DialogIcons.Info;

            string iconPath = DialogQuestion.GetDialogIconPath(icon);
        }

        private void AddNewZoneToMenu()
        {
            // Zone entries start after the first four fixed dropdown items. For example, 3 zones
            // should give 7 dropdown items. On a count mismatch, or any name or zone (a reopened
            // project's zones are new objects) differing at its position, the whole zone list is
            // rebuilt.
            if (ZonaCollection.Instance.Count != ucMenuStripProject.zoneToolStripMenuItem.DropDownItems.Count - 4)
            {
                ucMenuStripProject.ClearZone();
                for (int i = 0; i < ZonaCollection.Instance.Count; i++)
                {
                    ToolStripMenuItem item = ucMenuStripProject.CreateZonaMenuItem(ZonaCollection.Instance[i]);
                    item.Tag = ZonaCollection.Instance[i];
                }
            }
            else
            {
                for (int i = 0; i < ZonaCollection.Instance.Count; i++)
                {
                    if (ZonaCollection.Instance[i].NazivZone != ucMenuStripProject.zoneToolStripMenuItem.DropDownItems[i + 4].Text
                        || ZonaCollection.Instance[i] != ucMenuStripProject.zoneToolStripMenuItem.DropDownItems[i + 4].Tag)
                    {
                        ucMenuStripProject.ClearZone();
                        for (int j = 0; j < ZonaCollection.Instance.Count; j++)
                        {
                            ToolStripMenuItem item = ucMenuStripProject.CreateZonaMenuItem(ZonaCollection.Instance[j]);
                            item.Tag = ZonaCollection.Instance[j];
                        }
                        break;
                    }
                }
            }
            ucMenuStripProject.ActivateZona();
            // With fewer than two zones the delete entry is disabled, so the last zone can never
            // be deleted from the menu.
            if (ZonaCollection.Instance.Count < 2)
            {
                ucMenuStripProject.obrišiZonuToolStripMenuItem.Enabled = false;
            }
            else
            {
                ucMenuStripProject.obrišiZonuToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// Metoda koja u gornjem dijelu tabControl-a otvara "tab" ime je dano formi u kojoj se nalazi.
        /// </summary>
        private void SetTabPage(int indexOfForm)
        {
            if (tabControl.TabPages.Count > indexOfForm)
            {
                tabControl.SelectedTab = tabControl.TabPages[indexOfForm];
            }
        }

        private void AddTabPage(CommonFormElements childForm)
        {
            BindFormToTab(childForm);
            tabControl.SelectedTab = tabControl.TabPages[tabControl.TabPages.Count - 1];
        }

        /// <summary>
        /// Provjera je li forma otvorena. Funkcija vraća indeks tabPage-a na kojemu se forma nalazi, ukoliko se traži.
        /// </summary>
        /// <param name="form">Forma koja se traži u tabPage-u</param>
        /// <returns>Vraća index tabPage-a na kojem se tražena forma nalazi, ukoliko se traži, u protivnom ne vraća ništa</returns>
        private int ExistsInTabControl(Form form)
        {
            int index = -1;
            foreach (TabPage page in tabControl.TabPages)
            {
                index++;
                Form formNaPageu = page.Tag as Form;
                // Matches by Name, not by reference, and returns the zero-based page index. Every
                // page must hold its Form in Tag, as BindFormToTab sets it.
                if (formNaPageu.Name == form.Name)
                {
                    return index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Određuje u kojemu omjeru treba biti SplitContainer. 
        /// </summary>
        private void SetSplitterPosition()
        {
            // Wide windows give the tabs 75% of the width, e.g. 1920 gives 1440. Between 451 and
            // 1664 the property grid keeps a fixed 444, e.g. 1000 gives 556 for the tabs. At 450
            // or less the designer value stays.
            if (splitContainer.Size.Width > 1664)
            {
                splitContainer.SplitterDistance = (int)(splitContainer.Size.Width * 0.75);
            }
            else if (splitContainer.Size.Width > 450)
            {
                splitContainer.SplitterDistance = splitContainer.Size.Width - 444;
            }
        }
        #endregion

        #region Singleton Form Implementation
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);

        private void BringToFrontIfRunning()
        {
            // Win32 ShowWindow command that restores a minimized window.
            int SW_RESTORE = 9;
            string currentProcessName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
            // Process names containing "vshost" skip the check. Otherwise, if another process has
            // the same name, its window is restored when minimized, brought to front, and this
            // process exits with code 0. With more than two matches only one of the others is
            // activated.
            if (!currentProcessName.Contains("vshost"))
            {
                System.Diagnostics.Process[] runningProcess = System.Diagnostics.Process.GetProcessesByName(currentProcessName);
                if (runningProcess.Length > 1)
                {
                    System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
                    int index = 0;
                    if (runningProcess[0].Id == currentProcess.Id)
                    {
                        index = 1;
                    }

                    //Get the window handle of the window you want to be activated
                    IntPtr windowHandle = runningProcess[index].MainWindowHandle;
                    //If it's a WindowState.Minimized, change it to SW_RESTORE
                    if (IsIconic(windowHandle))
                        ShowWindowAsync(windowHandle, SW_RESTORE);
                    //Bring the window to foreground
                    SetForegroundWindow(windowHandle);

                    //Close current window
                    Environment.Exit(0);
                }
            }
        }
        #endregion

        #region Public Metode

        /// <summary>
        /// Otvaranje/Pozicioniranje prosljeđene forme
        /// </summary>
        /// <param name="childForm">Forma koju je potrebo otvoriti</param>
        public void OpenForm(CommonFormElements childForm)
        {
            SharedUI.CommonFormElementsAbstract.CurrentForm = childForm;

            int indexOfTabPage;
            // When the form belongs to another interface, the current one is closed and the new
            // one set first. The tab lookup is done only after the switch, so it sees the tabs
            // present under the new interface.
            if (Basics.SharedGlobals.Instance.ActiveInterface == childForm.ui)
            {
                indexOfTabPage = Instance.ExistsInTabControl(childForm);
                if (indexOfTabPage != -1)
                {
                    Instance.SetTabPage(indexOfTabPage);
                }
                else
                {
                    AddTabPage(childForm);
                }
            }
            else
            {
                CloseUserInterface(IUserInterface);
                // For Mono: clearing the old pages selects one of them, which made its form current again.
                SharedUI.CommonFormElementsAbstract.CurrentForm = childForm;
                SetUserInterface((Interface)childForm.ui);
                indexOfTabPage = Instance.ExistsInTabControl(childForm);
                if (indexOfTabPage != -1)
                {
                    Instance.SetTabPage(indexOfTabPage);
                }
                else
                {
                    AddTabPage(childForm);
                }
            }
        }

        /// <summary>
        /// Postavljanje korisničkog sučelja: njegove forme dolaze u TabControl, a njegov objekt u
        /// PropertyGrid.
        /// </summary>
        /// <param name="userInterface">Sučelje koje postaje aktivno</param>
        public void SetUserInterface(Interface userInterface)
        {
            // The interface is made active before its forms are bound, because the tab handlers
            // read IUserInterface.UserMenuItem.
            Interface = userInterface;
            IUserInterface = userInterface;

            userInterface.PropertyObjectChanged += PropertiesObjectChanged;
            userInterface.HelpChanged += HelpChanged;
            userInterface.ActiveFormChanged += FormChanged;
            userInterface.NewFormShowed += ShowNewForm;
            userInterface.NewFormClosed += CloseNewForm;
            BasicLibrary.Events.PropertyGrid_ItemSelected += userInterface.PropertyGrid_ItemSelected;
            userInterface.SubscribeUiEvents();

            foreach (Form childForm in userInterface.ChildForms)
            {
                (childForm as CommonFormElementsAbstract).PrijaviDogadjaje();
                BindFormToTab(childForm);
            }

            PropertyGridEC.PropertyGridObject = userInterface.Properties;
            if (!string.IsNullOrEmpty(userInterface.Help))
            {
                UputeTekst = userInterface.Help;
            }
        }

        /// <summary>
        /// Zatvaranje korisničkog sučelja: odjava njegovih događaja i uklanjanje njegovih formi
        /// iz TabControl-a.
        /// </summary>
        /// <param name="userInterface">Sučelje koje se zatvara</param>
        public void CloseUserInterface(IUserInterfaceBasic userInterface)
        {
            userInterface.PropertyObjectChanged -= PropertiesObjectChanged;
            userInterface.HelpChanged -= HelpChanged;
            userInterface.ActiveFormChanged -= FormChanged;
            userInterface.NewFormShowed -= ShowNewForm;
            userInterface.NewFormClosed -= CloseNewForm;
            BasicLibrary.Events.PropertyGrid_ItemSelected -= (userInterface as IUserInterface).PropertyGrid_ItemSelected;
            (userInterface as IUserInterface).UnSubscribeUiEvents();

            foreach (Form childForm in userInterface.ChildForms)
            {
                (childForm as CommonFormElementsAbstract).OdjaviDogadjaje();
            }

            // For Mono: the focus leaves the pages first, or their removal moves it to the half-cleared TabControl.
            tabControl.Focus();
            CloseAdditionalForms();
            // The forms are hidden first: Mono raises VisibleChanged on a still visible form while
            // its page is being removed, and a form that then refreshes the property grid makes the
            // half-cleared TabControl paint.
            foreach (TabPage page in tabControl.TabPages)
            {
                (page.Tag as Form).Visible = false;
            }
            tabControl.TabPages.Clear();
            ClearExtraMenuItems();
            (userInterface as InterfaceBasic).OnClosing();
        }

        /// <summary>
        /// Dodavanje forme u TabControl
        /// </summary>
        /// <param name="childForm">Forma koja se dodaje</param>
        public void BindFormToTab(Form childForm)
        {
            // Only forms visible for the current project type get a tab. For any other form
            // nothing is added.
            if (Logika.GetVisibleAttributeValue(childForm, SharedGlobals.Instance.VrstaProjektaVisibleAttribute))
            {
                childForm.Visible = false;
                childForm.WindowState = FormWindowState.Normal;
                TabPage page = new TabPage();
                page.Text = childForm.Text;
                page.Tag = childForm;

                //povezivanje forme sa tabPage-om
                childForm.Tag = page;

                int count = childForm.Controls.Count;

                // A Form must have TopLevel set to false before it can be added as a child control
                // of the tab page. It is kept hidden until that point and shown only afterwards.
                childForm.TopLevel = false;
                childForm.Visible = true;

                // For Mono: the form docks once the page has the tabs' size, not at a new page's 200x100.
                page.SuspendLayout();
                //  Forma se dodaje kao kontrola u tabPage.
                page.Controls.Add(childForm);

                if (childForm is CommonFormElements)
                {
                    (childForm as CommonFormElements).HideCommonButtons();
                }

                childForm.Dock = DockStyle.Fill;
                tabControl.TabPages.Add(page);
                page.ResumeLayout();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Zatvara prozor s ugašenim 'Instance' flag-om. 
        /// </summary>
        public void CloseAdditionalForms()
        {
            if (AdditionalForms.Count > 0)
            {
                foreach (Form formToClose in AdditionalForms)
                {
                    RemoveForm(formToClose);
                }

                AdditionalForms.Clear();
            }
        }

        /// <summary>
        /// Attaches a ToolStripMenuItem to the main menu.
        /// </summary>
        /// <param name="toolStripMenuItem">Jedan od glavnih menu tabova</param>
        public void AddMenuItem(ToolStripMenuItem toolStripMenuItem)
        {
            if (toolStripMenuItem != null && !menuStrip.Items.Contains(toolStripMenuItem))
            {
                // Added menus always go just before the last two fixed items, the reports and help
                // menus. With the base strip of 10 items, the first insert lands at index 8 and
                // makes 11 items.
                menuStrip.Items.Insert(menuStrip.Items.Count - 2, toolStripMenuItem);
                // The colour follows from the count after inserting. The 11th item, the interface
                // menu added first, is orange, and the 12th, the form menu, is a lighter shade.
                // This relies on the base strip having exactly 10 items.
                if (menuStrip.Items.Count == 11)
                {
                    toolStripMenuItem.BackColor = Color.FromArgb(255, 192, 128);
                }
                if (menuStrip.Items.Count == 12)
                {
                    toolStripMenuItem.BackColor = Color.FromArgb(255, 219, 182);
                }
            }
        }

        /// <summary>
        /// Metoda koja briše sve postojeće menuStripove koji su dodani u glavni menuStrip
        /// forme mainForm osim "Izvješća" i "Pomoć"
        /// </summary>
        public void ClearExtraMenuItems()
        {
            int brojElementaMenuStripa = menuStrip.Items.Count;
            if (menuStrip.Items.Count > 10)
            {
                // The count is captured before the loop because Items shrinks on each removal.
                // Removing at index 8 repeatedly strips everything between the 8 fixed leading
                // items and the 2 trailing ones. Example: with 12 items the loop runs for i = 8
                // and 9, removes two items and leaves 10.
                for (int i = 8; i < brojElementaMenuStripa - 2; i++)
                {
                    menuStrip.Items.RemoveAt(8);
                }
            }
        }

        #endregion

        #region Handling Events

        /// <summary>
        /// Akcije koje se izvode pri startu MainWindow-a
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            InitializeBasicComponents();
            SetSplitterPosition();
            // Only the first project file (.ecp) found in the working directory is opened: a working
            // copy left by a run that did not close its project. When there is none, the
            // directory's files and subfolders are deleted, and errors there are ignored.
            FileInfo[] pis = ManageDocsEC.Instance().ShowProjects(ManageDocsEC.Instance().ReturnDirectoryPath(ManageDocsDirectoryEnum.Working, true), "", BasicDictionaries.FileExtensionValues[FileExtensions.ECProjectFile], false);
            if (pis.Length > 0)
            {
                string path = pis[0].FullName;
                if (ProjectManager.Instance.OpenExistingProject(new FileInfo(path), true))
                {
                    // The project menu strip replaces the main one only after a project has
                    // opened.
                    ucMenuStripMain.Hide();
                    ucMenuStripProject.Show();
                    CloseUserInterface((Interface)SharedGlobals.Instance.ActiveInterface);
                    SetUserInterface(uiNewProject.Instance);
                }
            }
            else
            {
                try
                {
                    DirectoryInfo _currentPath = new DirectoryInfo(ManageDocsEC.Instance().ReturnDirectoryPath(ManageDocsDirectoryEnum.Working, true));
                    foreach (FileInfo file in _currentPath.GetFiles())
                    {
                        file.Delete();
                    }
                    foreach (DirectoryInfo subDirectory in _currentPath.GetDirectories())
                    {
                        subDirectory.Delete(true);
                    }

                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Second handler on the same event: this one repaints the tabs, and
        /// splitContainer_SplitterMoved_1 resizes the property grid columns.
        /// </summary>
        void splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            tabControl.Refresh();
        }

        /// <summary>
        /// Subscribed to SelectedIndexChanged (for Mono), so this runs after the change and
        /// SelectedTab is the page shown. The menu is rebuilt as interface menu first, then form menu, which gives
        /// the colours set in AddMenuItem. The catch ignores pages whose first control is not a
        /// CommonFormElements.
        /// </summary>
        void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearExtraMenuItems();
            AddMenuItem(IUserInterface.UserMenuItem);
            try
            {
                CommonFormElements selectedCommonElementsForm = (CommonFormElements)tabControl.SelectedTab.Controls[0];
                CommonFormElements.CurrentForm = selectedCommonElementsForm;
                if (selectedCommonElementsForm.Visible)
                {
                    SelectShownForm(selectedCommonElementsForm);
                }
                AddMenuItem(selectedCommonElementsForm.MenuItem);
                ucMenuStripProject.ChangeOptions(selectedCommonElementsForm);

            }
            catch
            {
            }
        }

        void tabControl_ControlAdded(object sender, ControlEventArgs e)
        {
            // Only the first page is handled here. Later pages get their menus when they are
            // selected.
            if (tabControl.TabCount == 1)
            {
                ClearExtraMenuItems();
                AddMenuItem(IUserInterface.UserMenuItem);
                AddMenuItem((tabControl.TabPages[0].Controls[0] as CommonFormElements).MenuItem);
            }
        }

        //Eventovi u djelokrugu događanja unutar Globalsa

        /// <summary>
        /// Metoda koja se aktivira kada u Globalsima dođe do promjene stringa za Upute.
        /// </summary>
        private void Events_ChangeInfo(object sender, EventArgs e)
        {
            // An empty message is passed with DialogIcons.None. SetUpute then falls back to the
            // default text and the Info icon.
            if ((e as Basics.ChangeInfoEventArgs).InfoMessage != null && (e as Basics.ChangeInfoEventArgs).InfoMessage != "")
            {
                SetUpute((e as Basics.ChangeInfoEventArgs).InfoMessage, (e as Basics.ChangeInfoEventArgs).Icon);
            }
            else
            {
                SetUpute((e as Basics.ChangeInfoEventArgs).InfoMessage, DialogIcons.None);
            }
        }

        private void ShowNewForm(object sender, NewFormShowedHandlerEventArgs e)
        {
            //Dodavanje nove forme u TabPage, ukoliko forma ne postoji u tabPage-u
            if (!ExistsInAdditionalForms(e.frmFormToShow) && ExistsInTabControl(e.frmFormToShow) == -1)
            {
                AdditionalForms.Add(e.frmFormToShow);
                BindFormToTab(e.frmFormToShow);

                //Usmjeravanje na novu formu
                if (e.showForm)
                {
                    tabControl.SelectedIndex = tabControl.TabPages.Count - 1;
                    SelectShownForm(e.frmFormToShow);

                    // forceShow logika
                    if (!e.frmFormToShow.Visible)
                    {
                        e.frmFormToShow.Visible = true;
                    }
                }
            }
            else
            {
                //Usmjeravanje na novu formu
                if (e.showForm)
                {
                    tabControl.SelectedIndex = ExistsInTabControl(e.frmFormToShow);
                    SelectShownForm(e.frmFormToShow);

                    // forceShow logika
                    if (!e.frmFormToShow.Visible)
                    {
                        e.frmFormToShow.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// For Mono: a page that is shown does not select its form (FormSelected) as on .NET, so the
        /// form is selected here, once each time it is shown.
        /// </summary>
        private void SelectShownForm(Form form)
        {
            if (_selectedForm != form)
            {
                _selectedForm = form;
                form.Select();
            }
        }

        private void CloseNewForm(object sender, NewFormClosedHandlerEventArgs e)
        {
            //Brisanje forme iz tabPage, ukoliko forma postoji u tabPage-u ili listi otvorenih formi
            if (ExistsInAdditionalForms(e.frmFormToClose) || ExistsInTabControl(e.frmFormToClose) != -1)
            {
                RemoveForm(e.frmFormToClose);
                AdditionalForms.Remove(e.frmFormToClose);
            }
        }

        /// <summary>
        /// Metoda koja radi refreshanje PropertyGrida, ukoliko je ObjectProperites promijenilo objekt.
        /// </summary>
        private void PropertiesObjectChanged(object sender, EventArgs e)
        {
            if (PropertyGridEC.PropertyGridObject != IUserInterface.Properties)
            {
                PropertyGridEC.PropertyGridObject = IUserInterface.Properties;
            }
        }

        private void FormChanged(object sender, EventArgs e)
        {
            if (sender == null)
            {
                // A null sender means every child form of the active group unregisters its events.
                // FormClosingFlag is held true only for the length of that loop.
                SharedGlobals.Instance.FormClosingFlag = true;
                for (int i = 0; i < IUserInterface.FormGroup.ChildForms.Count; i++)
                {
                    (IUserInterface.FormGroup.ChildForms[i] as CommonFormElements).OdjaviDogadjaje();
                }
                SharedGlobals.Instance.FormClosingFlag = false;
            }
            else
            {
                tabControl.SelectedTab = (sender as Form).Tag as TabPage;
            }
        }

        /// <summary>
        /// Prikaz dijaloga koji traži proračunski dio (npr. logNewProject); odgovor se vraća kroz
        /// SharedGlobals.CustomDialogResult.
        /// </summary>
        private void Events_CustomDialogShow(CustomDialogShowHandlerEventArgs e)
        {
            switch (e.dialogType)
            {
                case CustomDialogTypes.DialogOk:
                    SharedGlobals.CustomDialogResult = new DialogOk().ShowDialog(e.title, e.message, e.icon, e.preserveNecessaryHeight, e.necessaryHeight);
                    break;
                case CustomDialogTypes.DialogQuestion:
                    SharedGlobals.CustomDialogResult = new DialogQuestion().ShowDialog(e.title, e.message, e.icon, e.preserveNecessaryHeight, e.necessaryHeight, e.questionButtons);
                    break;
            }
        }

        private void HelpChanged(object sender, EventArgs e)
        {
            UputeTekst = IUserInterface.Help;
        }

        private void Events_UpdateApplicationTitle(object sender, UpdateApplicationTitleHandlerEventArgs e)
        {
            Text = e.NewApplicationTitle;
        }

        private void SharedEvents_ProjectInitializing(object sender, EventArgs e)
        {
            // The dialog runs InitializeProjectData. OnProjectLoaded is raised afterwards whether
            // loading succeeded or not, and ProjektUspjesnoUcitan decides whether the error box is
            // shown.
            _progressDialog = new DialogProgress();
            _progressDialog.Naslov = "Učitavanje podataka projekta...";
            _progressDialog.ShowDialog(InitializeProjectData, 100, ProgressBarStyle.Continuous, 200);
            Application.DoEvents();
            SharedEvents.OnProjectLoaded();
            AddNewZoneToMenu();
            // Joined only once the loaded project's zone is active: the load has recalculated
            // every zone already.
            SharedEvents.ActiveZonaChanged += ZonaCollection_TemperatureTiTeChanged;
            if (!SharedGlobals.Instance.ProjektUspjesnoUcitan)
            {
                DialogOk d = new DialogOk();
                d.ShowDialog("Učitavanje projekta", "Dogodila se pogreška pri učitavanju projekta. Ukoliko se ova poruka ponavlja, kontaktirajte tehničku podršku!", DialogIcons.Error, true, 0);
            }
            Instance.lblUpute.Visible = true;
            Instance.lblUpute.BringToFront();
        }

        private void InitializeProjectData()
        {
            // Busy stops frmMain_FormClosing from letting the window close while the data loads.
            // The state goes back to Empty only at the end, and the ProgressBarPerformStep handler
            // is attached only for this span.
            SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Busy;

            //Eventi na globalnom Event objektu.
            SharedEvents.ProgressBarPerformStep += EventsAbstract_ProgressBarPerformStep;

            // Handlers are detached before the data is destroyed and rebuilt, so loading does not
            // start a recalculation for every change. Removing them before adding them back also
            // keeps a reload from subscribing them twice.
            logNewProject.ActiveGradChanged -= LogNewProject_ActiveGradChanged;
            logNewProject.VrstaProjektaChanged -= logNewProject_VrstaProjektaChanged;
            ZonaCollection.TemperatureTiTeChanged -= ZonaCollection_TemperatureTiTeChanged;
            SharedEvents.ActiveZonaChanged -= ZonaCollection_TemperatureTiTeChanged;

            // Destroy closes the database and empties its path, but the path already names the
            // project being opened (ProjectManager sets it before OnProjectInitializing), so it is
            // given back before the data is loaded from it.
            string dataBasePath = ManageDB.DataBasePath;
            ProjectResources.Destroy();
            ManageDB.DataBasePath = dataBasePath;

            ProjectResources.InitializeData();

            Application.DoEvents();

            logNewProject.ActiveGradChanged += LogNewProject_ActiveGradChanged;
            logNewProject.VrstaProjektaChanged += logNewProject_VrstaProjektaChanged;
            ZonaCollection.TemperatureTiTeChanged += ZonaCollection_TemperatureTiTeChanged;

            SharedEvents.ProgressBarPerformStep -= EventsAbstract_ProgressBarPerformStep;

            SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Empty;
        }

        void LogNewProject_ActiveGradChanged(object sender, EventArgs e)
        {
            // Busy blocks closing for as long as the full recalculation runs in the progress
            // dialog.
            SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Busy;
            _progressDialog = new DialogProgress();
            _progressDialog.Naslov = "Promjena aktivnog grada u projektu i ažuriranje proračuna...";
            _progressDialog.ShowDialog(ProjectResources.IzracunajProracune, 100, ProgressBarStyle.Marquee, 200);
            SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Empty;
        }

        void logNewProject_VrstaProjektaChanged(object sender, EventArgs e)
        {
            SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Busy;
            _progressDialog = new DialogProgress();
            _progressDialog.Naslov = "Promjena vrste projekta i ažuriranje proračuna...";
            _progressDialog.ShowDialog(ProjectResources.IzracunajProracune, 100, ProgressBarStyle.Marquee, 200);
            SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Empty;
        }

        void ZonaCollection_TemperatureTiTeChanged(object sender, EventArgs e)
        {
            SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Busy;
            // A temperature change, and a zone made active (whose edits made while it was not were
            // not calculated), recalculate only the active zone, synchronously and without a
            // dialog.
            ProjectResources.IzracunajProracune(SharedGlobals.Instance.ActiveZona as Zona);
            SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Empty;
        }

        void EventsAbstract_ProgressBarPerformStep(ProgressDialogPerformedStepHandlerEventArgs e)
        {
            // Steps that arrive while no dialog exists are dropped.
            if (_progressDialog != null)
            {
                _progressDialog.PerformStep(e.progressStep);
            }
        }

        void Events_OpenDefaultUi(object sender, EventArgs e)
        {
            //Namjestanje centralnog formCollectiona na new_project default screen
            OpenForm(uiNewProject.Instance.FrmNewProject);
        }

        void Events_FrmMain_FormChangeRequested(object sender, EventArgs e)
        {
            OpenForm(sender as CommonFormElements);
        }

        void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused when the project close returns -1, and also while a load or
            // recalculation (Busy) or a project close is running.
            if (ProjectManager.Instance.CloseProject() == -1)
            {
                e.Cancel = true;
            }

            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Busy || SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.ClosingProject)
            {
                e.Cancel = true;
            }
        }

        void splitContainer_SplitterMoved_1(object sender, SplitterEventArgs e)
        {
            PropertyGridEC.AdjustControlWidths();
        }

        void Events_Help_ChangedString(object sender, EventArgs e)
        {
            string naslovHelpa = "";
            string tekstHelpa = "";
            // The sender carries the help as a string array of {title, text}. The default status
            // comes back unless both are present and non-empty.
            if (sender != null && sender is string[] && (sender as string[]).Length > 0)
            {
                naslovHelpa = (sender as string[])[0];
                if ((sender as string[]).Length > 1)
                {
                    tekstHelpa = (sender as string[])[1];
                }
            }
            if (naslovHelpa != "" && tekstHelpa != "")
            {
                UputeNaslov = naslovHelpa;
                UputeTekst = tekstHelpa;
            } else
            {
                UputeNaslov = "Status:";
                UputeTekst = "Svi sustavi su učitani. Aplikacija je spremna za rad.";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            splitContainer = new System.Windows.Forms.SplitContainer();
            splitContainerMainHelp = new System.Windows.Forms.SplitContainer();
            tabControl = new System.Windows.Forms.TabControl();
            lblUpute = new BasicLibrary.ImprovedLabel();
            statusNaslov = new BasicLibrary.ImprovedLabel();
            ucMenuStripMain = new ucMenuStripMain();
            ucMenuStripProject = new ucMenuStripProject();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.SuspendLayout();
            splitContainerMainHelp.Panel1.SuspendLayout();
            splitContainerMainHelp.Panel2.SuspendLayout();
            splitContainerMainHelp.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer
            // 
            splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer.Location = new System.Drawing.Point(0, 48);
            splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            splitContainer.Panel1.AccessibleName = "splitPanelTabControl";
            splitContainer.Panel1.Controls.Add(splitContainerMainHelp);
            // 
            // splitContainer.Panel2
            // 
            splitContainer.Panel2.AccessibleName = "splitPanelPropertyGrid";
            splitContainer.Size = new System.Drawing.Size(935, 463);
            splitContainer.SplitterDistance = 624;
            splitContainer.TabIndex = 2;
            splitContainer.SplitterMoved += splitContainer_SplitterMoved_1;
            // 
            // splitContainerMainHelp
            // 
            splitContainerMainHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainerMainHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerMainHelp.Location = new System.Drawing.Point(0, 0);
            splitContainerMainHelp.Name = "splitContainerMainHelp";
            splitContainerMainHelp.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMainHelp.Panel1
            // 
            splitContainerMainHelp.Panel1.Controls.Add(tabControl);
            // 
            // splitContainerMainHelp.Panel2
            // 
            splitContainerMainHelp.Panel2.Controls.Add(lblUpute);
            splitContainerMainHelp.Panel2.Controls.Add(statusNaslov);
            splitContainerMainHelp.Size = new System.Drawing.Size(624, 463);
            splitContainerMainHelp.SplitterDistance = 383;
            splitContainerMainHelp.TabIndex = 1;
            // 
            // tabControl
            // 
            tabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl.Location = new System.Drawing.Point(0, 0);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(622, 381);
            tabControl.TabIndex = 0;
            // 
            // lblUpute
            // 
            lblUpute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            lblUpute.Location = new System.Drawing.Point(11, 28);
            lblUpute.Name = "lblUpute";
            lblUpute.Size = new System.Drawing.Size(597, 40);
            lblUpute.TabIndex = 0;
            lblUpute.Text = "Poruka upute";
            // 
            // statusNaslov
            // 
            statusNaslov.Location = new System.Drawing.Point(11, 8);
            statusNaslov.Name = "statusNaslov";
            statusNaslov.Size = new System.Drawing.Size(230, 18);
            statusNaslov.TabIndex = 1;
            statusNaslov.Text = "Status:";
            // 
            // ucMenuStripMain
            // 
            ucMenuStripMain.AutoSize = true;
            ucMenuStripMain.Dock = System.Windows.Forms.DockStyle.Top;
            ucMenuStripMain.Location = new System.Drawing.Point(0, 24);
            ucMenuStripMain.Name = "ucMenuStripMain";
            ucMenuStripMain.Size = new System.Drawing.Size(935, 24);
            ucMenuStripMain.TabIndex = 1;
            // 
            // ucMenuStripProject
            // 
            ucMenuStripProject.AutoSize = true;
            ucMenuStripProject.Dock = System.Windows.Forms.DockStyle.Top;
            ucMenuStripProject.Location = new System.Drawing.Point(0, 0);
            ucMenuStripProject.Name = "ucMenuStripProject";
            ucMenuStripProject.Size = new System.Drawing.Size(935, 24);
            ucMenuStripProject.TabIndex = 8;
            ucMenuStripProject.Visible = false;
            // 
            // frmMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(935, 511);
            Controls.Add(splitContainer);
            Controls.Add(ucMenuStripMain);
            Controls.Add(ucMenuStripProject);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            IsMdiContainer = true;
            Name = "frmMain";
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Energetski Certifikator";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            FormClosing += frmMain_FormClosing;
            Load += frmMain_Load;
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.ResumeLayout(false);
            splitContainerMainHelp.Panel1.ResumeLayout(false);
            splitContainerMainHelp.Panel2.ResumeLayout(false);
            splitContainerMainHelp.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        internal class MessageFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                switch (m.Msg)
                {
                    // Only key-down messages are filtered. F1 is swallowed by returning true.
                    // Every other key is broadcast through OnGlobalKeyPressed and then passes
                    // through.
                    case 0x0100: //WM_KeyDown
                        if ((int)m.WParam == (int)Keys.F1)
                        {
                            return true;
                        }
                        SharedEvents.OnGlobalKeyPressed((Keys)(int)m.WParam);
                        break;
                }
                return false;
            }

        }
    }
}
