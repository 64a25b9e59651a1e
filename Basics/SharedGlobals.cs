using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Basics
{
    /// <summary>
    /// Jedno zajednicko mjesto za stanje aplikacije koje dijele svi dijelovi programa: aktivna zona,
    /// grad, sucelje i glavna forma, stanje aplikacije i forme, zastavice dogadjaja, liste objekata
    /// koje se oslobadjaju pri zatvaranju projekta te rezultati zahtjeva proracuna.
    /// </summary>
    public sealed class SharedGlobals
    {
        #region Singleton

        private static SharedGlobals instance;

        private SharedGlobals()
        {
        }

        public static SharedGlobals Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SharedGlobals();
                }
                return instance;
            }
        }

        #endregion

        #region Enums

        /// <summary>
        /// Stanje aplikacije. Zadano je none.
        /// </summary>
        public enum AppState
        {
            none,
            Analyzer, Anihilation, AppClosing, AppLoading, ApplicationClosing, ApplicationImportingProjects,
            ApplicationLoading, B2B, BatchProcessing, BatchRunningInProgress, Begin, Building,
            BulkOperationActive, Busy, CLOSING_APPLICATION, CTORLoading, ClassCompiling, ClearingMemoryOnNew,
            Client, Closing, ClosingProject, CollectionOK, Constructor, ConsturctionState, Creating,
            CumulativeEdit, DATABASE_LOAD, DataChecking, DatababaseManage, DatabaseConnection,
            DatabaseInitialization, Database_save, DbLoading, Default, DefaultData, DeleteWholeProject, Demo,
            Deserialization, Deserialize, Deserializing, Destroying, Dispose, Edit, Empty, EnergetskiCertifikat,
            FOLDed_SQL, FTUConfig, FormClosing, FormInitializing, FormLoad, Generator, Glavni_Proracun_Elaborat,
            INITIALIZATION, Idling, ImportState, Importing, Inicijalizacija, Initialization, Initialize,
            Initializing, InitializingVariablesFromDataSet, Initiating, InitiatingSingletonInstance, IsSwitching,
            Izracun, KreiranjeZona, Load, Loading, LoadingData, LoadingFromFile, LoadingProject, LoadingTables,
            LogicRefreshing, MainWorkspace, Migration, NoEvents, NoProjectLoaded, Normal,
            ObjectChanged, ObjectLoadingFromDB, OpenDocument, OpenFile, Opening, OpeningXml, OtvaranjeProjekta,
            OtvorenProjektUcitavanje, POSTPROCESSING, Parsing, Passive, Posting, PrebacivanjePodataka,
            PrepApartmentHouse3D, ProcessImport, ProjectLoaded,
            ProjectProccessing, ProjektWork, ProjektnaDokumentacijaLoaded, Provjera, Racunanje, ReadFromLocalDB,
            ReadXml, Reading, ReadingFromDB, Ready, RefreshSeekable, Regenerate, Repair, Reporting, Repository,
            Resuming, Rezercijski, Running, Saving, SavingXml, SchemeLoad, SerializationDeserialization,
            SerializationInProgress, SerializingData, Server, ShowDatabase, ShuttingDown, SkippingCalculations,
            Sorting, SpecialLoading, StartUp, StartupInitializing, StudenskiProjekat, SviListovi, SwitchProjects,
            Template, TemplateEditor, Testing, UcitavanjeProjekta, Unloading, UserControlEmptyConstructorRuntime,
            UserInterfaceRefresh, WAITING, WhileDeserialize, XMLSetup, Zatvaranje, Zero, appstateLoadingDB,
            eLoading, xmlLOADING,
            // One state under three names: ManageDB skips writes in ProjectIsLoading, Logika and the
            // collections hold back events in ProjectLoading, and the collections return to Loading.
            ProjectIsLoading = Loading, ProjectLoading = Loading,
            // The hourly climate rows fill their 24-hour arrays in NORMAL_USE (temperatures) and WEB
            // (humidity); they are read only while the project loads, so both name that state.
            NORMAL_USE = Loading, WEB = Loading
        }

        /// <summary>
        /// Stanje forme. Zadano je none.
        /// </summary>
        public enum FormStates
        {
            none,
            Empty,
            Browse, Dgv, EditMode, EditOnSelection, FormLoading, Import, IzracunNeMozeCrtati, LOADING, Loading,
            Locked, ReloadingData, Reset, Setup, UPDATING, WaitingForRequestedEditData
        }

        /// <summary>
        /// Sucelja koja se mogu prikazati prva (Settings.DefaultProjectInterface/DefaultNonProjectInterface).
        /// </summary>
        public enum Sucelja
        {
            GradjevniDijelovi,
            ProjectExisting
        }

        #endregion

        #region Stanje aplikacije

        private AppState _applicationState = AppState.none;
        private AppState _previousApplicationState = AppState.none;

        /// <summary>
        /// Trenutno stanje aplikacije. Kod promjene se pamti prethodno stanje, koje vraca
        /// SetPreviousApplicationState.
        /// </summary>
        public AppState ApplicationState
        {
            get { return _applicationState; }
            set
            {
                if (_applicationState != value)
                {
                    _previousApplicationState = _applicationState;
                    _applicationState = value;
                }
            }
        }

        /// <summary>
        /// Vraca stanje aplikacije koje je bilo aktivno prije zadnje promjene.
        /// </summary>
        public void SetPreviousApplicationState()
        {
            ApplicationState = _previousApplicationState;
        }

        public FormStates FormState { get; set; } = FormStates.none;

        #endregion

        #region Zastavice

        public bool GlobalEventsFlag { get; set; } = true;

        public bool UIEventsFlag { get; set; } = true;

        /// <summary>
        /// False while a collection loads its rows specially; PropertyValueChanged is raised only
        /// while it is true (Logika.OnPropertyValueChanged).
        /// </summary>
        public bool SpecialLoadingFlag { get; set; } = true;

        public bool DestroyingProjectFlag { get; set; }

        public bool FormClosingFlag { get; set; }

        public bool ApplicationChangeingCityFlag { get; set; }

        public bool UcZonaA_checkedFlag { get; set; }

        public bool UsingOnlyGradovi { get; set; }

        public bool ProjektUspjesnoUcitan { get; set; }

        public bool moveInProgress { get; set; }

        /// <summary>
        /// Forma se selektira samo kad su obje zastavice postavljene; druga se postavlja nakon
        /// prvog poziva (CommonFormElements.Select).
        /// </summary>
        public bool BugFlag_SelectForm { get; set; } = true;

        public bool BugFlag_SelectForm2 { get; set; }

        #endregion

        #region Aktivni objekti

        public object MainForm { get; set; }

        private object _activeZona;
        /// <summary>
        /// Promjena aktivne zone javlja se svima preko SharedEvents.ActiveZonaChanged.
        /// </summary>
        public object ActiveZona
        {
            get { return _activeZona; }
            set
            {
                if (_activeZona != value)
                {
                    _activeZona = value;
                    SharedEvents.OnActiveZonaChanged();
                }
            }
        }

        public int ActiveZonaId { get; set; }

        public object ActiveGrad { get; set; }

        private object _activeTermotehnickiSustav;
        /// <summary>
        /// Promjena aktivnog sustava javlja se preko SharedEvents.ActiveTermotehnickiSustav_Changed.
        /// </summary>
        public object ActiveTermotehnickiSustav
        {
            get { return _activeTermotehnickiSustav; }
            set
            {
                if (_activeTermotehnickiSustav != value)
                {
                    _activeTermotehnickiSustav = value;
                    SharedEvents.OnActiveTermotehnickiSustav_Changed(null, null);
                }
            }
        }

        public InterfaceBasic ActiveInterface { get; set; }

        public object ActiveUserInterface { get; set; }

        public object ProNewProject { get; set; }

        public object ProKlimatoloski { get; set; }

        public object FrmKlimatskiPodaci { get; set; }

        public object FrmKlimatskiPodaciSatni { get; set; }

        public int IdLastSelectedMaterial { get; set; } = 1;

        public int IdLastSelectedVrstaGradjevnogDijela { get; set; } = 1;

        /// <summary>
        /// Atribut vidljivosti po vrsti projekta; null znaci da se sve prikazuje.
        /// </summary>
        public Type VrstaProjektaVisibleAttribute { get; set; }

        /// <summary>
        /// Atribut vidljivosti po vrsti objekta; null znaci da se sve prikazuje.
        /// </summary>
        public Type VrstaObjektaVisibleAttribute { get; set; }

        #endregion

        #region Liste za oslobadjanje

        public List<ICustomCollection> CollectionList { get; } = new List<ICustomCollection>();

        public List<ICustomCatalog> CatalogList { get; } = new List<ICustomCatalog>();

        public List<InterfaceBasic> InterfaceList { get; } = new List<InterfaceBasic>();

        #endregion

        #region Rezultati zahtjeva proracuna

        public ProracunZoneData ProracunDataGradjevniDijelovi { get; set; }
        public ProracunZoneData ProracunDataOtvori { get; set; }
        public ProracunZoneData ProracunDataToplinaPrekoTla { get; set; }
        public ProracunZoneData ProracunDataToplinskihMostova { get; set; }
        public ProracunZoneData ProracunDataZastitaOdSuncevaZracenja { get; set; }
        public ProracunZoneData ProracunDataTransmisijskiGubici { get; set; }
        public ProracunZoneData ProracunDataToplinskiGubici { get; set; }
        public ProracunZoneData ProracunDataToplinskiDobici { get; set; }
        public ProracunZoneData ProracunDataPotrebnaEnergija { get; set; }
        public ProracunZoneData ProracunDataStaklenici { get; set; }
        public ProracunZoneData ProracunDataGraniceIzmedjuZona { get; set; }

        public object GradjevniDijeloviObjectData { get; set; }

        public object OtvoriObjectData { get; set; }

        #endregion

        #region Dijalozi

        /// <summary>
        /// Rezultat zadnjeg prilagodjenog dijaloga (SharedEvents.OnCustomDialogShow).
        /// </summary>
        public static DialogResult CustomDialogResult { get; set; } = DialogResult.None;

        #endregion

        #region Sustav

        public static bool Is64BitOperatingSystem()
        {
            return Environment.Is64BitOperatingSystem;
        }

        /// <summary>
        /// Ime operativnog sustava, npr. "Windows 7".
        /// </summary>
        public string OSName
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;
                if (os.Platform != PlatformID.Win32NT)
                {
                    return os.VersionString;
                }
                Version v = os.Version;
                if (v.Major == 5 && v.Minor == 1) return "Windows XP";
                if (v.Major == 6 && v.Minor == 0) return "Windows Vista";
                if (v.Major == 6 && v.Minor == 1) return "Windows 7";
                if (v.Major == 6 && v.Minor == 2) return "Windows 8";
                if (v.Major == 6 && v.Minor == 3) return "Windows 8.1";
                if (v.Major == 10) return "Windows 10";
                return os.VersionString;
            }
        }

        /// <summary>
        /// Decimalni separator kulture zamjenjuje tockom, kako bi broj bio ispravan u SQL-u.
        /// </summary>
        public string ReplaceDecimalSeparator(string value)
        {
            string separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (separator == ".")
            {
                return value;
            }
            return value.Replace(separator, ".");
        }

        #endregion

        #region Kontrole i atributi

        /// <summary>
        /// Radio gumbi u razlicitim spremnicima ne iskljucuju se sami: kad je sender ukljucen,
        /// svaki drugi gumb se iskljucuje.
        /// </summary>
        public void ProvjeriRadioButton(object sender, RadioButton radioButton)
        {
            RadioButton senderButton = sender as RadioButton;
            if (senderButton != null && senderButton.Checked && senderButton != radioButton && radioButton.Checked)
            {
                radioButton.Checked = false;
            }
        }

        /// <summary>
        /// Mijenja polje atributa svojstva (npr. "isReadOnly" ReadOnlyAttributea) kako bi se
        /// promijenio prikaz svojstva u property gridu.
        /// </summary>
        public void EditAttribute<T>(string propertyName, string attributeFieldName, T value, object obj)
        {
            PropertyDescriptor descriptor = TypeDescriptor.GetProperties(obj)[propertyName];
            if (descriptor == null)
            {
                return;
            }
            foreach (Attribute attribute in descriptor.Attributes)
            {
                // Mono keeps the value in the auto-property's backing field (<IsReadOnly>k__BackingField).
                FieldInfo field = attribute.GetType().GetField(attributeFieldName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                    ?? attribute.GetType().GetField("<" + char.ToUpper(attributeFieldName[0]) + attributeFieldName.Substring(1) + ">k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null && field.FieldType == typeof(T))
                {
                    field.SetValue(attribute, value);
                }
            }
        }

        #endregion

        #region Brojevi

        public static bool NumberIsValid(float number)
        {
            return !float.IsNaN(number) && !float.IsInfinity(number);
        }

        public static bool NumberIsValid(double number)
        {
            return !double.IsNaN(number) && !double.IsInfinity(number);
        }

        public static float SetNumberInInterval(float number, float min, float max)
        {
            if (number < min) return min;
            if (number > max) return max;
            return number;
        }

        public static bool ValidateNumberRange(float number, float min, float max)
        {
            return number >= min && number <= max;
        }

        public static bool ValidateNumberRange(double number, double min, double max)
        {
            return number >= min && number <= max;
        }

        public static float GetMaxNumber(float a, float b)
        {
            return Math.Max(a, b);
        }

        public static string GetRomanNumeral(int number)
        {
            int[] vrijednosti = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            string[] znakovi = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < vrijednosti.Length; i++)
            {
                while (number >= vrijednosti[i])
                {
                    sb.Append(znakovi[i]);
                    number -= vrijednosti[i];
                }
            }
            return sb.ToString();
        }

        #endregion

        #region Pretvorbe jedinica

        /// <summary>1 kWh = 3,6 MJ</summary>
        public static float ConvertFrom_MJ_To_kWh(float mj) { return mj / 3.6f; }
        public static double ConvertFrom_MJ_To_kWh(double mj) { return mj / 3.6; }

        /// <summary>1 Wh = 0,0036 MJ</summary>
        public static double ConvertFrom_Wh_To_MJ(double wh) { return wh * 0.0036; }

        public static double ConvertFrom_MJ_To_Wh(double mj) { return mj / 0.0036; }

        /// <summary>Energija u kWh kroz trajanje u satima daje srednju snagu u W.</summary>
        public static double ConvertFrom_kWh_To_W(double kwh, double sati) { return kwh * 1000 / sati; }

        /// <summary>1 W·d = 86 400 J = 0,0864 MJ</summary>
        public static float ConvertFromWdToMJ(float wd) { return wd * 0.0864f; }
        public static double ConvertFromWdToMJ(double wd) { return wd * 0.0864; }

        /// <summary>1 W·d = 24 Wh = 0,024 kWh</summary>
        public static float ConvertFromWdToKWh(float wd) { return wd * 0.024f; }
        public static double ConvertFromWdToKWh(double wd) { return wd * 0.024; }

        #endregion

        #region Polja vrijednosti

        public static double[] ZbrojiMjesecneVrijednosti(double[] prve, double[] druge)
        {
            double[] zbroj = new double[Math.Max(prve.Length, druge.Length)];
            for (int i = 0; i < zbroj.Length; i++)
            {
                zbroj[i] = (i < prve.Length ? prve[i] : 0) + (i < druge.Length ? druge[i] : 0);
            }
            return zbroj;
        }

        public static double[] PrebaciPoljeFloatUDouble(float[] polje)
        {
            double[] rezultat = new double[polje.Length];
            for (int i = 0; i < polje.Length; i++)
            {
                rezultat[i] = polje[i];
            }
            return rezultat;
        }

        /// <summary>
        /// Zbroj svih vrijednosti polja (npr. 24 satne vrijednosti dana ili 12 mjesecnih). Nule
        /// zbroju ne doprinose, pa ukljuciNule na zbroj ne utjece.
        /// </summary>
        public static double IzracunajUkupnuVrijednost(double[] vrijednosti, bool ukljuciNule = true)
        {
            double zbroj = 0;
            foreach (double v in vrijednosti)
            {
                zbroj += v;
            }
            return zbroj;
        }

        public static float IzracunajUkupnuVrijednost(float[] vrijednosti, bool ukljuciNule = true)
        {
            float zbroj = 0;
            foreach (float v in vrijednosti)
            {
                zbroj += v;
            }
            return zbroj;
        }

        public static double IzracunajUkupnuVrijednost(double[][] vrijednosti, bool ukljuciNule = true)
        {
            double zbroj = 0;
            foreach (double[] red in vrijednosti)
            {
                zbroj += IzracunajUkupnuVrijednost(red, ukljuciNule);
            }
            return zbroj;
        }

        public static float IzracunajUkupnuVrijednost(float[][] vrijednosti, bool ukljuciNule = true)
        {
            float zbroj = 0;
            foreach (float[] red in vrijednosti)
            {
                zbroj += IzracunajUkupnuVrijednost(red, ukljuciNule);
            }
            return zbroj;
        }

        /// <summary>
        /// Godisnja vrijednost je zbroj svih vrijednosti godine (12 mjesecnih, ili satne po mjesecima).
        /// </summary>
        public static double IzracunajGodisnjuVrijednost(double[] vrijednosti, bool ukljuciNule = true)
        {
            return IzracunajUkupnuVrijednost(vrijednosti, ukljuciNule);
        }

        public static float IzracunajGodisnjuVrijednost(float[] vrijednosti, bool ukljuciNule = true)
        {
            return IzracunajUkupnuVrijednost(vrijednosti, ukljuciNule);
        }

        public static double IzracunajGodisnjuVrijednost(double[][] vrijednosti, bool ukljuciNule = true)
        {
            return IzracunajUkupnuVrijednost(vrijednosti, ukljuciNule);
        }

        public static float IzracunajGodisnjuVrijednost(float[][] vrijednosti, bool ukljuciNule = true)
        {
            return IzracunajUkupnuVrijednost(vrijednosti, ukljuciNule);
        }

        /// <summary>
        /// Srednja vrijednost polja. Bez ukljuciNule nule se preskacu (npr. sati ili mjeseci kad
        /// sustav ne radi), pa je srednja vrijednost ona razdoblja rada; temperature se uprosjecuju
        /// s nulama. Bez ijedne vrijednosti rezultat je 0.
        /// </summary>
        public static double IzracunajProsjecnuVrijednost(double[] vrijednosti, bool ukljuciNule = true)
        {
            return IzracunajProsjecnuVrijednost(vrijednosti, 0, vrijednosti.Length - 1, ukljuciNule);
        }

        public static float IzracunajProsjecnuVrijednost(float[] vrijednosti, bool ukljuciNule = true)
        {
            return IzracunajProsjecnuVrijednost(vrijednosti, 0, vrijednosti.Length - 1, ukljuciNule);
        }

        /// <summary>
        /// Srednja vrijednost clanova od indeksa pocetak do kraj, oba ukljucena (npr. sati rada
        /// sustava).
        /// </summary>
        public static double IzracunajProsjecnuVrijednost(double[] vrijednosti, int pocetak, int kraj, bool ukljuciNule)
        {
            double zbroj = 0;
            int broj = 0;
            for (int i = Math.Max(pocetak, 0); i <= kraj && i < vrijednosti.Length; i++)
            {
                double v = vrijednosti[i];
                if (!ukljuciNule && v == 0) continue;
                zbroj += v;
                broj++;
            }
            return broj > 0 ? zbroj / broj : 0;
        }

        public static float IzracunajProsjecnuVrijednost(float[] vrijednosti, int pocetak, int kraj, bool ukljuciNule)
        {
            float zbroj = 0;
            int broj = 0;
            for (int i = Math.Max(pocetak, 0); i <= kraj && i < vrijednosti.Length; i++)
            {
                float v = vrijednosti[i];
                if (!ukljuciNule && v == 0) continue;
                zbroj += v;
                broj++;
            }
            return broj > 0 ? zbroj / broj : 0;
        }

        #endregion
    }
}
