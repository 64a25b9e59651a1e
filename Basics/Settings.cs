using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;

namespace Basics
{
    /// <summary>
    /// Persisted with XmlSerializer through Save/LoadSettings. Which members survive a restart
    /// depends on whether each one has a public setter.
    /// </summary>
    [Serializable]
    public sealed class Settings
    {
        public const string Properties_Heading = "Promjena podataka";
        public const string Properties_Heading_Grad = "Pregled podataka";
        /// <summary>
        /// Set only through Instance, LoadSettings' caller, and ResetInstance. SaveSettings writes
        /// whatever object this holds.
        /// </summary>
        static private Settings instance = null;

        #region Slike u itemu GlavniPrikazSadrzaja

        public static string ImageValidationZadovoljava = "Resources\\Pics\\Validation\\zadovoljava.png";
        public static string ImageValidationNedefiniran = "Resources\\Pics\\Validation\\nedefiniran.png";
        public static string ImageValidationNeZadovoljava = "Resources\\Pics\\Validation\\nezadovoljava.png";

        #endregion

        #region Print Manager

        public const string PRINTING_MANAGER_HTML_TEMPLATES = "PrintingManagerHTMLTemplates";
        public const string PRINTING_MANAGER_FAST_REPORT = "PrintingManagerFastReport";

        #endregion

        #region Path do postavki

        // Path do file postavki
        static private string _Path_Settings = "Settings";

        // File u cijem su nazivu postavke
        static private string _Settings_FileName = "settings" + BasicDictionaries.FileExtensionValues[FileExtensions.ECSettingsFile];

        // File za update postavki
        static private string _SettingsUpdate_FileName = "settingsUpdate" + BasicDictionaries.FileExtensionValues[FileExtensions.ECSettingsFile];

        // Ime aplikacije
        public static string ApplicationName = "BELROTOR Energetski Certifikator";

        #endregion

        #region Ostalo

        /// <summary>
        /// Has no setter and is assigned only by its initializer in this class, so DebugEnviroment
        /// reports false.
        /// </summary>
        private bool _debugEnviroment = false;

        // Postavlja true/false da li je sve u incijalnom oknu raspoređeno, proširno, ili skupljeno
        private bool _Properties_ExpandAll = false;

        // Definira u kojoj mjeri u potrebnoj energiji pretpostavlja grijanje(kWh/m2a) ili hlađenje(kWh/boravku)
        private PotrebnaEnergijaUnits _potrebnaEnergijaUnit;
        #endregion

        #region Vrijednosti koje otprilike definiraju temperaturu nakon proteka vode kroz kuću
        float zagrijavanjeVodeThrLevel = 27, zagrijavanjeVodeX = 39.5f, zagrijavanjeVodeY = 90.2f, zagrijavanjeVodeZ = 1.49f,
            zagrijavanjeVodeMinLevel = 14, zagrijavanjeVodeRo = 1.16f;
        #endregion

        #region Constructors

        /// <summary>
        /// Private, so outside code obtains the object through Instance and not by construction.
        /// </summary>
        private Settings()
        {
        }

        #endregion

        #region Definicija varijabli

        private bool _printHeaderAndFooter = false;
        private bool _printArtifitialHeaderAndFooter = false;
        private bool _createPrintPreview = false;
        private bool _userChoosesPath = false;
        private bool _grafickiPrikazGradjevnogDijela_3D = false;
        private bool _projectsRenamed = false;
        private int _RecentProjectsInOrb_MaxNumber = 10;

        // korisnički definrani paths
        private string _Path_Projects = @"Database\Projects";
        private string _Path_WorkingProject = @"Database\Working";
        private string _Path_ProjectsBackup = @"Database\Backups";
        private string _Path_ProjectsTemplate = @"Database\Template";
        private string _Path_Unsaved = @"Database\Unsaved";
        private string _Path_Recovery = @"Database\Recovery";
        private string _Path_Database = @"Database";

        // default - izvorni Resources paths
        private string _Path_Resources = "Resources";
        private string _Path_DialogIcons = @"Resources\Pics\DialogIcons";
        private string _Path_KosaIzolacija = @"Resources\Pics\KosaIzolacija";

        // Paths fileova u kojima se nalaze o pojedinostima programa
        private string _Path_OVerziji = @"Resources\Docs\O_verziji.rtf";
        private string _Path_OSponzorima = @"Resources\Docs\O_sponzorima.rtf";
        private string _Path_LicencaText = @"Resources\Docs\EULA.rtf";
        private string _Path_OProgramu = @"Resources\Docs\O_programu.rtf";
        private string _Path_Pomoc = @"Resources\Docs\Pomoc.chm";
        private string _Path_HrvatskeNorme = @"Resources\Docs\HrvatskeNorme.pdf";
        private string _Path_TehnickiPropis = @"Resources\Docs\TehnickiPropis.pdf";
        private string _Path_ToplinskiMostoviPDF = @"Resources\Docs\ToplinskiMostovi.pdf";
        private string _Path_ToplinskiMostoviCAD = @"Resources\Docs\ToplinskiMostoviCAD.dwg";
        private string _Path_TroskovnickiOpisi_Word = @"Resources\Docs\TroskovnickiOpisi_Word.doc";
        private string _Path_TroskovnickiOpisi_OpenO = @"Resources\Docs\TroskovnickiOpisi_OpenO.odt";
        private string _Path_Upute = @"Resources\Docs\Upute.pdf";

        // Path za temporary datoteke
        private string _Path_ImportTemporary = @"Database\ImportTemp";
        private string _Path_IspisTemp = @"Temp";
        private string _Path_IspisHTMLTemplates = @"Templates\Ispisi";
        private string _Path_IspisFastReport = @"Templates\Ispisi";

        public string PathWelcome = @"Resources\Docs\welcome.rtf";

        public string PathCertificateTemplate = @"Resources\Docs\template.docx";
        public string PathCertificateTemplateHTML = @"Resources\Docs\template.html";
        public string PathCertificateTemplateFolder = @"Resources\Docs\template_files";
        public string PathCertificateDefault = @"Resources\Docs\default.html";

        private string _pathEnergetskiCertifikatStambenaZgrada = @"Templates\Certifikat\EnergetskiCertifikat_StambenaZgrada.frx";

        /// <summary>
        /// Predložak za ispis certifikata nestambene zgrade
        /// </summary>
        private string _pathEnergetskiCertifikatNestambenaZgrada = @"Templates\Certifikat\EnergetskiCertifikat_NestambenaZgrada.frx";

        /// <summary>
        /// Predložak za ispis certifikata za sve ostalo
        /// </summary>
        private string _pathEnergetskiCertifikatOstalo = @"Templates\Certifikat\EnergetskiCertifikat_Ostalo.frx";

        private string _pathEnergetskiCertifikatTemplate = @"Templates\Certifikat\";

        private string _Template_FileName = "project" + BasicDictionaries.FileExtensionValues[FileExtensions.ECProjectFile];
        private string _TemplateUpdate_FileName = "projectUpdate" + BasicDictionaries.FileExtensionValues[FileExtensions.ECProjectFile];
        private string _appName = "BELROTOR Energetski Certifikator";
        /// <summary>
        /// "%DESKTOP%" and "%APP_PATH%" are tokens that the Path_IspisZadnji getter resolves on
        /// every read. Any other text is used as a literal folder.
        /// </summary>
        private string _Path_IspisZadnji = "%DESKTOP%";
        private string _Path_CertifikatZadnji = "%DESKTOP%";
        private string _path_VrsteGradjevnihDijelovaSlike = @"Resources\Pics\KucaZidovi";
        private string _path_VrstaKonfiguracijskogSustavaSlike = @"Resources\Pics\SustaviGrijanja";
        private string _path_ToplinskiMostoviSlike = @"Resources\Pics\ToplinskiMostovi";
        private string _path_ZracneSupljineSlike = @"Resources\Pics\ZracneSupljine";
        private string _path_StatusBarSlike = @"Resources\Pics\StatusBar";
        private string _path_MaterijaliOpisi = @"Resources\Pics\MaterijaliOpisi";
        private string _path_OpisiProizvodjaca = @"Resources\Docs\Proizvodjaci";
        private string _path_ZoneSlike = @"Resources\Pics\ZoneIcons";
        private string _path_HeteroSlike = @"Resources\Pics\Hetero";
        private string _path_OkviriSlike = @"Resources\Pics\Okviri";
        private string _fullPath_GubiciTloSlab = @"Resources\Pics\GubiciTlo\Slab.jpg";
        private string _fullPath_GubiciTloSuspended = @"Resources\Pics\GubiciTlo\Suspended.jpg";
        private string _fullPath_GubiciTloBasement = @"Resources\Pics\GubiciTlo\Basement.jpg";
        private string _PrintingManagerUsed = PRINTING_MANAGER_FAST_REPORT;
        private string _path_IspisLoading = @"Resources\Pics\Ispisi\loading.gif";
        private string _path_ShemeVentilacijeSlike = @"Resources\Pics\Ventilacija";
        private string _path_SQLite = "System.Data.SQLite.dll";
        private string _path_SQLite32 = @"Resources\Dlls\System.Data.SQLite32.dll";
        private string _path_SQLite64 = @"Resources\Dlls\System.Data.SQLite64.dll";

        private bool _overideUserInterfaceSettings = true;

        //Backup informacije
        private int _Backup_TimeToDelete = 30;
        private int _Backup_NumOfProjectsToKeep = 50;

        //Recovery informacije
        private int _Recovery_NumOfFilesToKeep = 20;
        private int _Recovery_TimeToDelete = 45;

        // Prozor za svojstva
        private bool _Properties_AutoExpand = true;
        private bool _Properties_AutoSort = true;

        // Defaultno ime novog projekta
        private string _Default_ProjectName = "Novi projekt";

        // Default vrijednosti
        private float _Zone_Ti = 20, _Zone_Ti_C = 22, _Zone_Fi_i = 50;
        private int _Zone_VrstaZone = 2, _ZoneNacinGrijanja = 2, _ZoneNacinGrijanjaPTV = 1, _ZoneNacinHladjenja = 2;
        private float _ZoneBrojEtazaKoef_1 = 0.76f, _ZoneBrojEtazaKoef_2 = 0.8f;

        // Rsi otvora
        private float _rsiOtvora = 0.13f;

        // Update postavke
        private string _Update_CurrentDatabaseVersion = "0.0.0.0";

        //Boje
        private Color _LockedColumnColor = System.Drawing.Color.Gray;
        private Color _UnlockedColumnColor = System.Drawing.Color.WhiteSmoke;
        private Color _backgroundSelectedRowColor = System.Drawing.SystemColors.GradientActiveCaption;
        private Color _foregroundSelectedRowColor = System.Drawing.SystemColors.Highlight;

        //Odabir interfejsa
        private SharedGlobals.Sucelja _defaultProjectInterface = SharedGlobals.Sucelja.GradjevniDijelovi;
        private SharedGlobals.Sucelja _defaultNonProjectInterface = SharedGlobals.Sucelja.ProjectExisting;

        /// <summary>
        /// Starts from the running assembly's product version. Because AppVersion has a public
        /// setter it is also serialised, so a value loaded from the settings file replaces this
        /// one.
        /// </summary>
        private string _appVersion = System.Windows.Forms.Application.ProductVersion;
        private bool _autoUpdate = true, _requestAdmin = true;

        /// <summary>
        /// Minimalni Id predloška, kako bi bio ocijenjen kao korisnički materijal
        /// </summary>
        private int _minKorisnickiPredlozakId = 10000;

        /// <summary>
        /// Minimalni Id materijala, kako bi taj materijal bio korisnički
        /// </summary>
        private int _minKorisnickiMaterijalId = 50000;

        /// <summary>
        /// Minimalni Id zgrade, kako bi sva izmjene radjene na građevnom dijelu korisnikove zgrade bile snimljenu u korisnikovu verziju tog građevnog dijela
        /// </summary>
        private int _minKorisnickiGradId = 1000;

        private bool _showAfterCreating = true;
        private string _printingFormat = "";
        private string _printingScope = "";
        private string _outputDirectory = "";

        private string _mailKontakt = "mailto:contact@vendor.example";
        private string _webPage = @"http://www.vendor.example/";
        private string _webPageLorrovel = @"http://www.faculty.example/";

        // Update values
        private string _updateHost = @"http://updates.example/update/";
        private string _updateVersionInfoFile = "versions.xml";
        private string _updateBackupDirName = "BriroRixBackup";
        private string _updateTempDirName = "BriroRixTemp";
        private string _updatePosebanPrioritetEXE = "EXE:";
        private string _updateApplication = "BriroRixUpdate.exe";
        private string _updateLOG = "update.log";
        private string _updateFileZaPokrenuti = "BriroRix2013.exe";

        private string _korisnickiUnosIzolacije = "";

        private int _timeToDeleteLOG = 30;
        private string _integrityCheckLOG = @"integrity.xml";
        private string _integrityCheckPath = @"Logs\";

        private string _imeKorisnika = "";
        private string _mailKorisnika = "";


        #endregion


        #region public variables

        /// <summary>
        /// Provijera u kojoj enviromentu se nalazi
        /// </summary>
        public bool DebugEnviroment { get { return _debugEnviroment; } }


        /// <summary>
        /// Provjera da li se izvršava update u pozadini
        /// </summary>
        public bool AutoUpdate
        {
            get { return _autoUpdate; }
            set { _autoUpdate = value; }
        }

        /// <summary>
        /// Provjera da li se je prilikom pokretanja programa 
        /// zatraženo pokretanje kao administrator
        /// </summary>
        public bool RequestAdmin
        {
            get { return _requestAdmin; }
            set { _requestAdmin = value; }
        }

        /// <summary>
        /// Projekt se je preimenovao
        /// </summary>
        public bool ProjectsRenamed
        {
            get { return _projectsRenamed; }
            set { _projectsRenamed = value; }
        }

        /// <summary>
        /// Definira koliko se pamti otvorenih projekata u glavnom prozoru
        /// </summary>
        public int RecentProjectsInOrb_MaxNumber { get { return _RecentProjectsInOrb_MaxNumber; } set { _RecentProjectsInOrb_MaxNumber = value; } }

        public bool CreatePrintPreview { get { return _createPrintPreview; } set { _createPrintPreview = value; } }

        public string OutputDirectory
        {
            get
            {
                // An unset directory falls back to the desktop. The result is stored in the field,
                // so once this getter has run the absolute desktop path is what SaveSettings
                // writes.
                if (_outputDirectory == null || _outputDirectory == "")
                {
                    _outputDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                }
                return _outputDirectory;
            }
            set
            {
                _outputDirectory = value;
            }
        }

        public string PrintingScope
        {
            get { return _printingScope; }
            set { _printingScope = value; }
        }

        public string PrintingFormat
        {
            get { return _printingFormat; }
            set { _printingFormat = value; }
        }

        public bool PrintHeaderAndFooter { get { return _printHeaderAndFooter; } set { _printHeaderAndFooter = value; } }
        public bool ShowAfterCreating { get { return _showAfterCreating; } set { _showAfterCreating = value; } }
        public bool PrintArtifitialHeaderAndFooter { get { return _printArtifitialHeaderAndFooter; } set { _printArtifitialHeaderAndFooter = value; } }

        public bool UserChoosesPath { get { return _userChoosesPath; } set { _userChoosesPath = value; } }


        public string Path_IspisZadnji
        {
            get
            {
                // Tokens are resolved on every read. The serializer also reads through this
                // getter, so saving replaces the token with the resolved absolute path, and later
                // loads see a fixed folder.
                if (_Path_IspisZadnji == "%APP_PATH%")
                    return Path.GetDirectoryName(Application.ExecutablePath);
                if (_Path_IspisZadnji == "%DESKTOP%")
                    return Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                return _Path_IspisZadnji;
            }
            set
            {
                _Path_IspisZadnji = value;
            }
        }

        public string Path_CertifikatZadnji
        {
            get
            {
                // Same token handling as Path_IspisZadnji. After one save the stored value is the
                // resolved path, not the token.
                if (_Path_CertifikatZadnji == "%APP_PATH%")
                    return Path.GetDirectoryName(Application.ExecutablePath);
                if (_Path_CertifikatZadnji == "%DESKTOP%")
                    return Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                return _Path_CertifikatZadnji;
            }
            set
            {
                _Path_CertifikatZadnji = value;
            }
        }

        /// <summary>
        /// Predstavlja path do foldera u kojem se nalaze projekti korisnika
        /// </summary>
        public string Path_Projects { get { return _Path_Projects; } set { _Path_Projects = value; } }

        /// <summary>
        /// Predstavlja path do foldera u kojem se nalaze projekti korisnika
        /// </summary>
        public string Path_WorkingProject { get { return _Path_WorkingProject; } set { _Path_WorkingProject = value; } }

        public string Path_Unsaved { get { return _Path_Unsaved; } set { _Path_Unsaved = value; } }
        public string Path_Recovery { get { return _Path_Recovery; } set { _Path_Recovery = value; } }
        public string Path_Database { get { return _Path_Database; } set { _Path_Database = value; } }

        /// <summary>
        /// Predstavlja path do foldera u kojem se nalaze arhive.
        /// Kada se projekt brise i kada se radi backup, projekti se stavljaju u ovaj folder.
        /// </summary>
        public string Path_ProjectsBackup { get { return _Path_ProjectsBackup; } set { _Path_ProjectsBackup = value; } }

        /// <summary>
        /// Predstavlja path do foldera u kojem se nalazi projekt koji predstavlja 
        /// predložak novih projekata
        /// </summary>
        public string Path_ProjectsTemplate { get { return _Path_ProjectsTemplate; } set { _Path_ProjectsTemplate = value; } }

        /// <summary>
        /// Predstavlja path do privremenog foldera u koji se stavljaju dokumenti prilikom importa
        /// </summary>
        public string Path_ImportTemporary { get { return _Path_ImportTemporary; } set { _Path_ImportTemporary = value; } }

        /// <summary>
        /// Predstavlja ime fajla u kojem se nalazi projekt koji predstavlja 
        /// predložak novih projekata
        /// </summary>
        public string Template_FileName { get { return _Template_FileName; } set { _Template_FileName = value; } }

        /// <summary>
        /// Predstavlja ime fajla u kojem se nalazi baza za update programa
        /// </summary>
        public string TemplateUpdate_FileName { get { return _TemplateUpdate_FileName; } set { _TemplateUpdate_FileName = value; } }

        /// <summary>
        /// Path do foldera s predlošcima certifikata
        /// </summary>
        public string PathEnergetskiCertifikatTemplate
        {
            // Has no setter, so it is not saved and always equals the field default.
            get { return _pathEnergetskiCertifikatTemplate; }
        }

        /// <summary>
        /// Path do foldera u kojem se nalaze resursi
        /// </summary>
        public string PathResources { get { return _Path_Resources; } set { _Path_Resources = value; } }

        /// <summary>
        /// Path do foldera u kojem se nalaze ikone dijaloga
        /// </summary>
        public string PathDialogIcons { get { return _Path_DialogIcons; } set { _Path_DialogIcons = value; } }

        /// <summary>
        /// Path do foldera u kojem se nalaze slike za koze u projektu
        /// </summary>
        public string PathKosaIzolacija { get { return _Path_KosaIzolacija; } set { _Path_KosaIzolacija = value; } }

        /// <summary>
        /// Path do filea u kojem se nalazi text o verziji
        /// </summary>
        public string PathOVerziji { get { return _Path_OVerziji; } set { _Path_OVerziji = value; } }

        /// <summary>
        /// Path do filea u kojem se nalazi text o sponzorima
        /// </summary>
        public string PathOSponzorima { get { return _Path_OSponzorima; } set { _Path_OSponzorima = value; } }

        /// <summary>
        /// Path do filea u kojem se nalazi text o licenci
        /// </summary>
        public string PathLicencaText { get { return _Path_LicencaText; } set { _Path_LicencaText = value; } }

        /// <summary>
        /// Path do fileova u kojima se nalazi text o programu
        /// </summary>
        public string PathOProgramu { get { return _Path_OProgramu; } set { _Path_OProgramu = value; } }

        /// <summary>
        /// Path do filea u kojem se nalazi help
        /// </summary>
        public string PathPomoc { get { return _Path_Pomoc; } set { _Path_Pomoc = value; } }

        /// <summary>
        /// Path do filea u kojem se nalaze Hrvatske norme za proračun tijeka godišnje potrošnje toplinske energije
        /// </summary>
        public string Path_HrvatskeNorme { get { return _Path_HrvatskeNorme; } set { _Path_HrvatskeNorme = value; } }

        /// <summary>
        /// Path do PDF filea o toplinskim mostovima
        /// </summary>
        public string Path_ToplinskiMostoviPDF { get { return _Path_ToplinskiMostoviPDF; } set { _Path_ToplinskiMostoviPDF = value; } }

        /// <summary>
        /// Path do CAD filea o toplinskim mostovima
        /// </summary>
        public string Path_ToplinskiMostoviCAD { get { return _Path_ToplinskiMostoviCAD; } set { _Path_ToplinskiMostoviCAD = value; } }

        /// <summary>
        /// Path do filea u kojem se nalazi Bibliografija Tehničkog propisa
        /// </summary>
        public string Path_TehnickiPropis { get { return _Path_TehnickiPropis; } set { _Path_TehnickiPropis = value; } }

        /// <summary>
        /// Path do Word filea s troškovničkim opisima
        /// </summary>
        public string Path_TroskovnickiOpisi_Word { get { return _Path_TroskovnickiOpisi_Word; } set { _Path_TroskovnickiOpisi_Word = value; } }

        /// <summary>
        /// Path do OpenOffice filea s troškovničkim opisima
        /// </summary>
        public string Path_TroskovnickiOpisi_OpenO { get { return _Path_TroskovnickiOpisi_OpenO; } set { _Path_TroskovnickiOpisi_OpenO = value; } }

        /// <summary>
        /// Path do filea u kojem se nalaze upute za montažu, projektiranje, i 
        /// ostale uporabe proizvoda
        /// </summary>
        public string Path_Upute { get { return _Path_Upute; } set { _Path_Upute = value; } }

        /// <summary>
        /// Path do foldera u kojem se nalaze settingsi
        /// </summary>
        static public string Path_Settings { get { return _Path_Settings; } set { _Path_Settings = value; } }

        /// <summary>
        /// File u kojem su postavke programa
        /// </summary>
        static public string Settings_FileName { get { return _Settings_FileName; } set { _Settings_FileName = value; } }

        /// <summary>
        /// File u kojem se nalaze update za vrijednosti file
        /// </summary>
        static public string SettingsUpdate_FileName { get { return _SettingsUpdate_FileName; } set { _SettingsUpdate_FileName = value; } }

        /// <summary>
        /// Path do file u kojem se nalazi template za ispis
        /// </summary>
        public string Path_IspisHTMLTemplates { get { return _Path_IspisHTMLTemplates; } set { _Path_IspisHTMLTemplates = value; } }

        /// <summary>
        /// Path do file u kojem se nalazi template za ispis
        /// </summary>
        public string Path_IspisFastReport { get { return _Path_IspisFastReport; } set { _Path_IspisFastReport = value; } }

        /// <summary>
        /// Path za slike koje prikazuju ispis certifikata 
        /// za stambene zgrade.
        /// </summary>
        public string PathEnergetskiCertifikatStambenaZgrada { get { return _pathEnergetskiCertifikatStambenaZgrada; } set { _pathEnergetskiCertifikatStambenaZgrada = value; } }

        /// <summary>
        /// Path za slike koje prikazuju ispis certifikata 
        /// za nestambene zgrade.
        /// </summary>
        public string PathEnergetskiCertifikatNestambenaZgrada { get { return _pathEnergetskiCertifikatNestambenaZgrada; } set { _pathEnergetskiCertifikatNestambenaZgrada = value; } }

        /// <summary>
        /// Path za slike koje prikazuju ispis certifikata 
        /// za sve ostalo
        /// </summary>
        public string PathEnergetskiCertifikatOstalo { get { return _pathEnergetskiCertifikatOstalo; } set { _pathEnergetskiCertifikatOstalo = value; } }

        /// <summary>
        /// Predstavlja program u kojem će se vršiti ispis
        /// </summary>
        public string PrintingManagerUsed { get { return _PrintingManagerUsed; } set { if (value == PRINTING_MANAGER_FAST_REPORT || value == PRINTING_MANAGER_HTML_TEMPLATES) _PrintingManagerUsed = value; } }

        /// <summary>
        /// Path do foldera u kojem se nalaze neke privremene datoteke
        /// </summary>
        public string Path_IspisTemp { get { return _Path_IspisTemp; } set { _Path_IspisTemp = value; } }

        #region Paths slika

        /// <summary>
        /// Path do slika koje predstavljaju i definiraju vrstu 
        /// grđevnog dijela
        /// </summary>
        public string Path_VrsteGradjevnihDijelovaSlike { get { return _path_VrsteGradjevnihDijelovaSlike; } set { _path_VrsteGradjevnihDijelovaSlike = value; } }

        /// <summary>
        /// Path do slika koje predstavljaju i definiraju vrstu 
        /// konfiguracijskog sustava
        /// </summary>
        public string Path_VrstaKonfiguracijskogSustavaSlike { get { return _path_VrstaKonfiguracijskogSustavaSlike; } set { _path_VrstaKonfiguracijskogSustavaSlike = value; } }

        /// <summary>
        /// Path do slika koje predstavljaju i definiraju pojedini toplinski most
        /// </summary>
        public string Path_ToplinskiMostoviSlike { get { return _path_ToplinskiMostoviSlike; } set { _path_ToplinskiMostoviSlike = value; } }

        /// <summary>
        /// Path do slika koje predstavljaju i definiraju pojedine vrste Zračnih šupljina
        /// u formatu Zracnesupljine.GetCurrentIconName() + ".jpg". 
        /// Pogledati getter metodu za Zracnesupljine klase ZracneSupljine.cs
        /// </summary>
        public string Path_ZracneSupljineSlike { get { return _path_ZracneSupljineSlike; } set { _path_ZracneSupljineSlike = value; } }

        /// <summary>
        /// Path do slika koji se prikazuje u statusBaru
        /// </summary>
        public string Path_StatusBarSlike { get { return _path_StatusBarSlike; } set { _path_StatusBarSlike = value; } }

        /// <summary>
        /// Path do slika koji se prikazuju u pojedinome izolacijskom materijalu u polju GeneralniOpis
        /// u formatu materijal_ + Id + ".jpg". 
        /// </summary>
        public string Path_MaterijaliOpisi { get { return _path_MaterijaliOpisi; } set { _path_MaterijaliOpisi = value; } }

        /// <summary>
        /// Path do slika koji se prikazuju u pojedinome izolacijskom materijalu u polju OpisProizvodjaca
        /// u formatu Id + ".jpg". 
        /// </summary>
        public string Path_OpisiProizvodjaca { get { return _path_OpisiProizvodjaca; } set { _path_OpisiProizvodjaca = value; } }

        /// <summary>
        /// Holds a file name only, with no folder, so it resolves against the working directory or
        /// the normal assembly search.
        /// </summary>
        public string Path_SQLite { get { return _path_SQLite; } set { _path_SQLite = value; } }
        public string Path_SQLite32 { get { return _path_SQLite32; } set { _path_SQLite32 = value; } }
        public string Path_SQLite64 { get { return _path_SQLite64; } set { _path_SQLite64 = value; } }

        /// <summary>
        /// Path do slika koji se prikazuju u pojedinim zonama u formatu oznaka je naziv slike. 
        /// Pogledati atribute klasa iz foldera Basics/ZoneRacunanja
        /// </summary>
        public string Path_ZoneSlike { get { return _path_ZoneSlike; } set { _path_ZoneSlike = value; } }

        /// <summary>
        /// Path do slika koji se prikazuju po kodu 
        /// </summary>
        public string Path_HeteroSlike { get { return _path_HeteroSlike; } set { _path_HeteroSlike = value; } }

        /// <summary>
        /// Path do slika koje predstavljaju i definiraju vrstu zidova u linijskim gradjevnim 
        /// elementima u Okvirnom pregledu projekta
        /// </summary>
        public string Path_OkviriSlike { get { return _path_OkviriSlike; } set { _path_OkviriSlike = value; } }

        /// <summary>
        /// Path do JPG koji se prikazuje u grafičkoj reprezentaciji građevnih dijelova od tipa
        /// GubiciDirektnoGreju, Podrum ili Tavan, tj. određuje sliku u pozadini grafičke reprezentacije
        /// </summary>
        public string FullPath_GubiciTloSlab { get { return _fullPath_GubiciTloSlab; } set { _fullPath_GubiciTloSlab = value; } }

        /// <summary>
        /// Path do JPG koji se prikazuje u grafičkoj reprezentaciji građevnih dijelova od tipa
        /// GubiciIznadNegrijanog, tj. određuje sliku u pozadini grafičke reprezentacije
        /// </summary>
        public string FullPath_GubiciTloSuspended { get { return _fullPath_GubiciTloSuspended; } set { _fullPath_GubiciTloSuspended = value; } }

        /// <summary>
        /// Path do JPG koji se prikazuje u grafičkoj reprezentaciji građevnih dijelova od tipa
        /// GubiciTloIspod, tj. određuje sliku u pozadini grafičke reprezentacije
        /// </summary>
        public string FullPath_GubiciTloBasement { get { return _fullPath_GubiciTloBasement; } set { _fullPath_GubiciTloBasement = value; } }

        /// <summary>
        /// Odredjuje Path do slike koja se prikazuje prilikom ispisa, i predstavlja da prethodni ispis još nije završen.
        /// </summary>
        public string Path_IspisiLoading { get { return _path_IspisLoading; } set { _path_IspisLoading = value; } }

        #endregion

        #region Ostale postavke

        /// <summary>
        /// Definira koliko dana se čuvaju backupovi nakon brisanja
        /// </summary>
        public int Backup_TimeToDelete { get { return _Backup_TimeToDelete; } set { _Backup_TimeToDelete = value; } }

        /// <summary>
        /// Definira koliko mu broj backupova dopušta da ih čuva za svaki projekt
        /// </summary>
        public int Backup_NumOfProjectsToKeep { get { return _Backup_NumOfProjectsToKeep; } set { _Backup_NumOfProjectsToKeep = value; } }

        /// <summary>
        /// Definira koliko dana se čuvaju recoveryji u slučaju greške u aplikaciji
        /// </summary>
        public int Recovery_TimeToDelete { get { return _Recovery_TimeToDelete; } set { _Recovery_TimeToDelete = value; } }

        /// <summary>
        /// Definira koliko broj recoveryja dopušta da ih čuva radi sigurnosti
        /// </summary>
        public int Recovery_NumOfFilesToKeep { get { return _Recovery_NumOfFilesToKeep; } set { _Recovery_NumOfFilesToKeep = value; } }

        /// <summary>
        /// Definira pristup unosa podataka u zonama
        /// </summary>
        public bool Properties_AutoExpand { get { return _Properties_AutoExpand; } set { _Properties_AutoExpand = value; } }

        /// <summary>
        /// Has a public setter, so unlike the zone and colour defaults it is saved and restored.
        /// </summary>
        public bool Properties_ExpandAll { get { return _Properties_ExpandAll; } set { _Properties_ExpandAll = value; } }

        /// <summary>
        /// Definira pristup unosa podataka u zonama
        /// </summary>
        public bool Properties_AutoSort { get { return _Properties_AutoSort; } set { _Properties_AutoSort = value; } }

        /// <summary>
        /// Definira naslov novog projekta
        /// </summary>
        public string Default_ProjectName { get { return _Default_ProjectName; } set { _Default_ProjectName = value; } }

        /// <summary>
        /// Zamjenjuje se ovisno o lokaciji zgrade
        /// </summary>
        public float Zone_Ti { get { return _Zone_Ti; } set { _Zone_Ti = value; } }

        /// <summary>
        /// Zamjenjuje se ovisno o kategoriji zgradi, default za stambenu zgradu
        /// </summary>
        public float Zone_Ti_C { get { return _Zone_Ti_C; } set { _Zone_Ti_C = value; } }

        /// <summary>
        /// Zamjenjuje se ovisno o lokaciji zgrade
        /// </summary>
        public float Zone_Fi_i { get { return _Zone_Fi_i; } set { _Zone_Fi_i = value; } }

        /// <summary>
        /// Pretpostavlja se da će se većinom se zgrade projektirati za priobalje
        /// </summary>
        public float ZoneBrojEtazaKoef_1 { get { return _ZoneBrojEtazaKoef_1; } }

        /// <summary>
        /// Pretpostavlja se da će se većinom se zgrade projektirati za ravnicu
        /// </summary>
        public float ZoneBrojEtazaKoef_2 { get { return _ZoneBrojEtazaKoef_2; } }

        /// <summary>
        /// Mijenja se ovisno o kategoriji zgrade, ovisi o tome da li se želi svaki prostor posebno projektirati
        /// ili zgradu odjednom
        /// </summary>
        public int Zone_VrstaZone { get { return _Zone_VrstaZone; } }

        /// <summary>
        /// Pretpostavlja se da će se u Hrvatskoj najviše zgrada projektirati sa srednjim načinom grijanja
        /// </summary>
        public int ZoneNacinGrijanja { get { return _ZoneNacinGrijanja; } }

        public int ZoneNacinGrijanjaPTV { get { return _ZoneNacinGrijanjaPTV; } }

        /// <summary>
        /// Pretpostavlja se da će se u Hrvatskoj najviše zgrada projektirati sa srednjim načinom hlađenja
        /// </summary>
        public int ZoneNacinHladjenja { get { return _ZoneNacinHladjenja; } }

        /// <summary>
        /// U hrvatskoj se preporučuje 0.13 Rsi vrijednost otvora
        /// </summary>
        public float RsiOtvora { get { return _rsiOtvora; } }

        /// <summary>
        /// Definira trenutnu verziju baze 
        /// </summary>
        public string Update_CurrentDatabaseVersion { get { return _Update_CurrentDatabaseVersion; } set { _Update_CurrentDatabaseVersion = value; } }

        /// <summary>
        /// Definira boju collumna koji se ne mogu promjeniti
        /// </summary>
        public Color LockedColumnColor { get { return _LockedColumnColor; } }

        /// <summary>
        /// Definira boju collumna koji se mogu promjeniti
        /// </summary>
        public Color UnlockedColumnColor { get { return _UnlockedColumnColor; } }

        /// <summary>
        /// Definira prvi prikaz interfejsa kada je projekt otvoren
        /// </summary>
        public SharedGlobals.Sucelja DefaultProjectInterface { get { return _defaultProjectInterface; } set { if (_defaultProjectInterface != value) _defaultProjectInterface = value; } }

        /// <summary>
        /// Definira prvi prikaz interfejsa kada projekt nije otvoren
        /// </summary>
        public SharedGlobals.Sucelja DefaultNonProjectInterface { get { return _defaultNonProjectInterface; } set { if (_defaultNonProjectInterface != value) _defaultNonProjectInterface = value; } }

        /// <summary>
        /// Definira boju kada je u Orb prikazano izabrani red u projektu
        /// </summary>
        public Color BackgroundSelectedRowColor { get { return _backgroundSelectedRowColor; } }

        /// <summary>
        /// Definira boju kada je u Orb prikazano izabrani red u projektu
        /// </summary>
        public Color ForegroundSelectedRowColor { get { return _foregroundSelectedRowColor; } }

        /// <summary>
        /// Has no initializer and no setter, so it holds the enum's default (zero) value.
        /// </summary>
        public PotrebnaEnergijaUnits PotrebnaEnergijaUnit { get { return _potrebnaEnergijaUnit; } }

        /// <summary>
        /// These water-heating constants are get-only and fixed by their initializers. They cannot
        /// be overridden from the settings or update file.
        /// </summary>
        public float ZagrijavanjeVodeThrLevel { get { return zagrijavanjeVodeThrLevel; } }
        public float ZagrijavanjeVodeX { get { return zagrijavanjeVodeX; } }
        public float ZagrijavanjeVodeY { get { return zagrijavanjeVodeY; } }
        public float ZagrijavanjeVodeZ { get { return zagrijavanjeVodeZ; } }
        public float ZagrijavanjeVodeMinLevel { get { return zagrijavanjeVodeMinLevel; } }
        

        /// <summary>
        /// The contact and web addresses are get-only, so they are not saved and not taken from the
        /// settings file.
        /// </summary>
        public string MailKontakt { get { return _mailKontakt; } }
        public string WebPage { get { return _webPage; } }
        public string WebPageLorrovel { get { return _webPageLorrovel; } }

        public float ZagrijavanjeVodeRo { get { return zagrijavanjeVodeRo; } }

        /// <summary>
        /// Predstavlja trenutnu verziju aplikacije, kako je u output programa.
        /// Osvježava se prilikom inicijalizacije windowsa.
        /// </summary>
        public string AppVersion { get { return _appVersion; } set { _appVersion = value; } }

        /// <summary>
        /// Predstavlja trenutno ime aplikacije, kako se je prikazuje u output programa.
        /// Osvježava se prilikom inicijalizacije windowsa.
        /// </summary>
        public string AppName { get { return _appName; } set { _appName = value; } }

        /// <summary>
        /// Predstavlja minimalni Id za novi predložak koji će se stvoriti, ako obrisani predložak
        /// na tom Id ne postoji.
        /// </summary>
        public int MinKorisnickiPredlozakId { get { return _minKorisnickiPredlozakId; } set { if (_minKorisnickiPredlozakId != value) _minKorisnickiPredlozakId = value; } }

        /// <summary>
        /// Predstavlja minimalni Id za novi materijal koji će se stvoriti, ako obrisani materijal
        /// na tom Id ne postoji.
        /// </summary>
        public int MinKorisnickiMaterijalId { get { return _minKorisnickiMaterijalId; } set { if (_minKorisnickiMaterijalId != value) _minKorisnickiMaterijalId = value; } }

        /// <summary>
        /// Predstavlja minimalni Id za novi građevni dio koji će se stvoriti u zgradi, ako obrisani građevni dio
        /// na tom Id ne postoji.
        /// </summary>
        public int MinKorisnickiGradId { get { return _minKorisnickiGradId; } set { if (_minKorisnickiGradId != value) _minKorisnickiGradId = value; } }


        /// <summary>
        /// Predstavlja da li unutar građevnog dijela postoji mogučnost grafičkog prikaza
        /// 3D ili 2D
        /// </summary>
        public bool GrafickiPrikazGradjevnogDijela_3D { get { return _grafickiPrikazGradjevnogDijela_3D; } set { if (_grafickiPrikazGradjevnogDijela_3D != value) _grafickiPrikazGradjevnogDijela_3D = value; } }

        /// <summary>
        /// Predstavlja unesenu stvarnu vrijednost izolacije
        /// </summary>
        public string KorisnickiUnosIzolacije { get { return _korisnickiUnosIzolacije; } set { _korisnickiUnosIzolacije = value; } }

        /// <summary>
        /// Definira da ukoliko je true da projekt nikada neće prikazivati interfejs koji je je zatekao u prethodnoj sesiji, 
        /// već interfejs sa lijeve strane projektne hijerarhije. 
        /// </summary>
        public bool OverideUserInterfaceSettings { get { return _overideUserInterfaceSettings; } set { _overideUserInterfaceSettings = value; } }

        /// <summary>
        /// Path do slika koje predstavljaju i definiraju vrstu 
        /// sheme ventilacije
        /// </summary>
        public string Path_ShemeVentilacijeSlike { get { return _path_ShemeVentilacijeSlike; } set { _path_ShemeVentilacijeSlike = value; } }

        /// <summary>
        /// Definira broj dana brisanja logova iz baze logova
        /// </summary>
        public int TimeToDeleteLOG { get { return _timeToDeleteLOG; } set { _timeToDeleteLOG = value; } }

        /// <summary>
        /// Definira ime file u kojem je log za from integrity check
        /// </summary>
        public string IntegrityCheckLOG { get { return _integrityCheckLOG; } set { _integrityCheckLOG = value; } }

        /// <summary>
        /// Definira path do file u kojem je log za from integrity check
        /// </summary>
        public string IntegrityCheckPath { get { return _integrityCheckPath; } set { _integrityCheckPath = value; } }


        public string ImeKorisnika { get { return _imeKorisnika; } set { _imeKorisnika = value; } }
        public string MailKorisnika { get { return _mailKorisnika; } set { _mailKorisnika = value; } }



        // Update postavke

        /// <summary>
        /// Adresa servera za update
        /// </summary>
        public string UpdateHost { get { return _updateHost; } set { _updateHost = value; } }

        /// <summary>
        /// Ime file na adresi na kojem se nalaze verzije i describeovi za update
        /// </summary>
        public string UpdateVersionInfoFile { get { return _updateVersionInfoFile; } set { _updateVersionInfoFile = value; } }

        /// <summary>
        /// Lokalni folder u kojem se nalazi backup za update
        /// </summary>
        public string UpdateBackupDirName { get { return _updateBackupDirName; } set { _updateBackupDirName = value; } }

        /// <summary>
        /// Lokalni folder u kojem se nalaze download updatea
        /// </summary>
        public string UpdateTempDirName { get { return _updateTempDirName; } set { _updateTempDirName = value; } }

        /// <summary>
        /// Posebni razred updatea, koji je stavljen na prvo mjesto, file koji je stavljen na 
        /// taj razred se moze pokrenuti kao zasebni proces, dok se u ostalim riješitiv BriroRixUpdatom 
        /// </summary>
        public string UpdatePosebanPrioritetEXE { get { return _updatePosebanPrioritetEXE; } set { _updatePosebanPrioritetEXE = value; } }

        /// <summary>
        /// Ime aplikacije za update
        /// </summary>
        public string UpdateApplication { get { return _updateApplication; } set { _updateApplication = value; } }

        /// <summary>
        /// Ime File za vođenje loga za update
        /// </summary>
        public string UpdateLOG { get { return _updateLOG; } set { _updateLOG = value; } }

        /// <summary>
        /// Ukazuje koji file se treba pokrenuti nakon dovršetka loga
        /// </summary>
        public string UpdateFileZaPokrenuti { get { return _updateFileZaPokrenuti; } set { _updateFileZaPokrenuti = value; } }

        #endregion

        #endregion

        #region Metode

        /// <summary>
        ///     Instance - Singleton Pattern(singleton because we don't want to use up precious resources)
        /// </summary>
        public static Settings Instance
        {
            // Loaded lazily on first access. After ResetInstance the next access reads the files
            // from disk again.
            get
            {
                if (instance == null)
                {
                    instance = Settings.LoadSettings();

                    // Covers the missing-folder case of LoadSettings, so callers never receive
                    // null from this property.
                    if (instance == null)
                        instance = new Settings();
                }
                return instance;
            }
        }

        /// <summary>
        /// Writes the whole current instance over the settings file and reports failure as false
        /// instead of throwing. If Instance was never read, instance is null; the resulting
        /// exception is caught and false is returned.
        /// </summary>
        static public bool SaveSettings()
        {
            try
            {
                // The paths are relative, so the folder is created under the process working
                // directory, not necessarily next to the executable.
                if (!Directory.Exists(Path_Settings))
                    Directory.CreateDirectory(_Path_Settings);
                // Only public read/write instance properties and public fields are written.
                // Get-only values such as the colours, zone defaults and RsiOtvora are never saved
                // and always come from the field initializers.
                System.Xml.XmlWriter wr = System.Xml.XmlWriter.Create(Path_Settings + @"\" + Settings_FileName);
                System.Xml.Serialization.XmlSerializer InstanceTemp = new System.Xml.Serialization.XmlSerializer(instance.GetType());
                InstanceTemp.Serialize(wr, instance);
                // The writer is closed only on success. On a serialisation error the catch returns
                // false without closing it, and the file may be left partly written.
                wr.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the settings object in three layers: field defaults, then the saved XML file,
        /// then the one-off update file. Returns null only when the settings folder is missing.
        /// The Instance getter turns that null into plain defaults.
        /// </summary>
        static public Settings LoadSettings()
        {
            // With no settings folder there is nothing to read, and the update file is not looked
            // for either, so a pending update waits until the folder exists.
            if (!Directory.Exists(Path_Settings))
                return null;
            
            // Prvo se učitavaju defaultne postavke

            Settings settings = new Settings();

            // Provjera da li je file postoji
            try
            {
                // A missing, locked or malformed settings file is swallowed by the empty catch
                // below. The field defaults created just above then stand, so a corrupt file
                // silently resets everything that is not in the update file.
                XmlReader reader = XmlReader.Create(Path_Settings + @"\" + Settings_FileName);
                XmlSerializer LoadedSettings = new XmlSerializer(settings.GetType());
                // The deserialised object replaces the default one. Any property absent from the
                // XML keeps its field initializer value, because the serializer starts from a new
                // instance.
                settings = (Settings)LoadedSettings.Deserialize(reader);
                reader.Close();
            }
            catch
            {
            }

            // Provjera da li je update postoji
            XmlReader updateReader = null;
            try
            {
                // The update file overrides single values by property name without replacing the
                // whole file. It is deleted after use, so each update is applied only once.
                if (File.Exists(Path_Settings + @"\" + SettingsUpdate_FileName))
                {
                    XmlDocument xDoc = new XmlDocument();
                    updateReader = XmlReader.Create(Path_Settings + @"\" + SettingsUpdate_FileName);

                    // Pokušava učitati file i dohvatiti opcije koje je korisnik izabrao
                    xDoc.Load(updateReader);

                    // Only the first element named "Settings" is read. Its direct children are the
                    // overrides, for example <Backup_TimeToDelete>60</Backup_TimeToDelete>.
                    XmlNodeList xnList = xDoc.GetElementsByTagName("Settings");
                    XmlNode xn = xnList[0];

                    // The cast to XmlElement assumes every child node is an element. A comment or
                    // text node between the elements makes the cast throw, and that reaches the
                    // outer catch.
                    for (XmlElement x = (XmlElement)xn.FirstChild; x != null; x = (XmlElement)x.NextSibling)
                    {
                        string name = x.Name;
                        string value = x.InnerText;
                        
                        // The element name must match a public property name exactly, case
                        // included. Unknown names are skipped, and static properties such as
                        // Path_Settings are not found because GetProperty looks only for instance
                        // members here.
                        PropertyInfo propInfo = settings.GetType().GetProperty(name);
                        if (propInfo != null)
                        {
                            try
                            {
                                // The target type is taken from the current value's runtime type,
                                // not from the declared property type. A property holding null at
                                // this point makes GetType throw, and the inner catch skips that
                                // entry.
                                object convertFrom = propInfo.GetValue(settings, null);
                                // Convert.ChangeType parses with the current culture, so a float
                                // written as "2.5" can fail or misread where the decimal separator
                                // is a comma. Enum and Color targets cannot be converted from a
                                // string this way. Get-only properties throw on SetValue. All of
                                // these failures are dropped one by one by the inner catch, and
                                // the remaining entries are still applied.
                                propInfo.SetValue(settings, System.Convert.ChangeType(value, convertFrom.GetType()), null);
                            }
                            catch
                            {
                            }
                        }
                    }

                    // The reader must be closed before File.Delete, or the open handle would make
                    // the delete fail and the update would be applied again on every start.
                    updateReader.Close();

                    File.Delete(Path_Settings + @"\" + SettingsUpdate_FileName);
                }

                // Only reached when the update step succeeded or there was no update file.
                // Failures inside the deserialisation try never prevent this return.
                return settings;
            }
            catch
            {
                // Any failure in the update file itself, such as bad XML, no "Settings" element or
                // a failed delete, keeps the settings that were already loaded.
                if (updateReader != null)
                    updateReader.Close();
                return settings;
            }
        }

        /// <summary>
        /// Clears the shared singleton even though this is an instance method. Unsaved changes on
        /// the current object are not written, and the next Instance access reloads from disk.
        /// </summary>
        public void ResetInstance()
        {
            // Only the reference is dropped. Objects that already hold the old instance keep it.
            instance = null;
        }

        #endregion
    }
}
