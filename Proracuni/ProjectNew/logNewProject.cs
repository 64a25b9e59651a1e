/*
 * Holds the single project record and exposes it for editing in a property grid, along with its
 * project kind, building kind and city. The private constructor loads the first row of table
 * Projekt, or in UsingOnlyGradovi mode just takes the first city, then subscribes to shared and
 * zone events and builds the error list. Property setters write each changed column straight back
 * with ManageDB, update shared globals and raise static events. Validity rules PR01–PR07 compare
 * the project against ZonaCollection and are re-evaluated whenever the zone collection or its
 * errors change. Drop-down converters and an XML path reader support the grid and the application
 * title.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using DataBase;
using DataBase.Catalogs;

using Basics;

using Proracuni.KlimatskiPodaci;
using Proracuni.Zone;

namespace Proracuni.ProjectNew
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class logNewProject : Logika
    {
        #region Category Attributes

        public const string catNewProject = "Osnovni podaci o projektu";
        public const string catNewProjectDesc = "Omogućuje promjenu osnovnih podataka o projektu.";

        #endregion

        /// <summary>
        /// Static events shared by every listener. Each is raised through a helper below that
        /// suppresses it while the application state is appstateLoadingDB.
        /// </summary>
        public static event EventHandler DisplayPropertiesChanged;
        public static event EventHandler ActiveGradChanged;
        public static event EventHandler VrstaObjektaChanged;
        public static event EventHandler VrstaProjektaChanged;
        #region Private variables

        /// <summary>
        /// Backing store for Instance. It stays null until first access and can be reset through
        /// the Instance setter.
        /// </summary>
        private static logNewProject instance;

        private int _id;

        private DateTime _datum = DateTime.Today;
        private DateTime _datumIzmjene = DateTime.Today;
        private string _nazivProjekta;
        private string _ispisProjekta;
        private string _ispisProjektaEC;
        private string _ispisProjektaTT;

        private VrstaProjekta _vrstaProjekta;
        private VrstaObjekta _vrstaObjekta;

        private Grad _grad;

        private int _mogucStariProracunSolarnihDobitaka;
        private int _mogucStariProracunVentilacije;
        #endregion

        #region Constructor
        /// <summary>
        /// CorrespondingTable is assigned before SetUpFields because SetUpFields already runs the
        /// Grad setter, and that setter issues ManageDB.CreateSQLUpdate(this, ...). The error list
        /// must exist before CheckObjectValidity looks up entries by code.
        /// </summary>
        private logNewProject()
        {

            this.CorrespondingTable = "Projekt";
            SetUpFields();
            SubscribeEvents();
            this.InitializeErrorList();
            this.CheckObjectValidity();
        }
        #endregion

        /// <summary>
        /// Fills the fields from the first row of Projekt. The kind fields are assigned directly
        /// rather than through their setters, so loading shows no dialog, removes no zones and
        /// writes nothing back. The visibility attributes are therefore set explicitly afterwards.
        /// </summary>
        void SetUpFields()
        {
            if (SharedGlobals.Instance.UsingOnlyGradovi == false)
            {
                System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM Projekt");
                dr.Read();
                // A DBNull Id means the row holds no saved project, so the field initialisers stay
                // in effect.
                if (dr["Id"] != DBNull.Value)
                {
                    _id = Convert.ToInt32(dr["Id"]);
                    _nazivProjekta = dr["NazivProjekta"].ToString();
                    _ispisProjekta = dr["IspisProjekta"].ToString();
                    _ispisProjektaEC = dr["IspisProjektaEC"].ToString();
                    _ispisProjektaTT = dr["IspisProjektaTT"].ToString();
                    _datum = DateTime.Parse(dr["Datum"].ToString());
                    _mogucStariProracunSolarnihDobitaka = Convert.ToInt32(dr["MogucStariProracunSolarnihDobitaka"]);
                    _mogucStariProracunVentilacije = Convert.ToInt32(dr["MogucStariProracunVentilacije"]);
                    // If DatumIzmjene does not parse, the column is first set equal to Datum for
                    // the table, and then a fresh reader re-reads the row. An unreadable
                    // modification date therefore ends up equal to the creation date.
                    try
                    {
                        _datumIzmjene = DateTime.Parse(dr["DatumIzmjene"].ToString());
                    }
                    catch
                    {
                        ManageDB.ExecuteNonQueryWhileLoading("UPDATE Projekt SET DatumIzmjene = Datum");
                        dr = ManageDB.GetDataReader("SELECT * FROM Projekt");
                        dr.Read();
                        _datumIzmjene = DateTime.Parse(dr["DatumIzmjene"].ToString());
                    }
                    
                    // Called only after NazivProjekta has been loaded, because the title is built
                    // from it.
                    UpdateApplicationTitle();
                    int _vrstaProjektaId = Convert.ToInt32(dr["IdVrsteProjekta"]);
                    // A stored id of 0 maps to the entry with Id 1. The same mapping is applied to
                    // IdVrsteObjekta and IdGradovi below.
                    if (_vrstaProjektaId == 0)
                        _vrstaProjektaId = 1;
                    this._vrstaProjekta = VrstaProjektaCollection.Instance.Find(_vrstaProjektaId);
                    SetVrstaProjektaVisibleAttribute();

                    int _vrstaObjektaId = Convert.ToInt32(dr["IdVrsteObjekta"]);
                    if (_vrstaObjektaId == 0)
                        _vrstaObjektaId = 1;
                    this._vrstaObjekta = VrstaObjektaCollection.Instance.Find(_vrstaObjektaId);
                    SetVrstaObjektaVisibleAttribute();

                    int _gradId = Convert.ToInt32(dr["IdGradovi"]);
                    if (_gradId == 0)
                        _gradId = 1;
                    // Assigned through the property, so SharedGlobals.Instance.ActiveGrad is set
                    // and ActiveGradChanged is raised. During loading the setter also writes
                    // IdGradovi back.
                    this.Grad = GradCollection.Instance.Find(_gradId);
                    // When the loaded city has ChkObrisan_MGIPU set, the city with Id 32 is used
                    // instead.
                    if (Grad.ChkObrisan_MGIPU)
                    {
                        _gradId = 32;
                        this.Grad = GradCollection.Instance.Find(_gradId);
                    }
                    

                }
                dr.Close();
            }
            else
            {
                // In UsingOnlyGradovi mode nothing is read from the database, and the first city
                // in GradCollection becomes the project city if any cities exist.
                if ((GradCollection.Instance != null) && (GradCollection.Instance.Count > 0))
                    this.Grad = GradCollection.Instance[0];
            }
        }

        #region Singelton Pattern

        /// <summary>
        /// Lazily creates the singleton. While SharedGlobals.Instance.DestroyingProjectFlag is set
        /// and no instance exists, the getter returns null instead of building a new project.
        /// Callers must therefore handle null during teardown.
        /// </summary>
        public static logNewProject Instance
        {
            get
            {
                if (instance == null)
                    if (!SharedGlobals.Instance.DestroyingProjectFlag)
                    {
                        instance = new logNewProject();
                        instance.CategoryAttributes = logNewProject.catNewProject;
                    }
                return instance;
            }
            set { instance = value; }
        }

        #endregion

        void SubscribeEvents()
        {
            // These are static events, so every handler added here must be removed with
            // UnsubscribeEvents before the instance is discarded. Removing with a new delegate
            // works because delegates compare equal by target and method.
            SharedEvents.ActiveGradChanged += new Basics.SharedDelegates.ActiveGradChangedHandler(Events_ActiveGradChanged);
            this.ErrorsListChange += new EventHandler(LogNewProject_ErrorsListChange);
            ZonaCollection.ZonaErrorListChanged += new EventHandler(ZonaCollection_ErrorListChanged);
            ZonaCollection.SCollectionChanged += new EventHandler(ZonaCollection_SCollectionChanged);
        }
        /// <summary>
        /// Mirror of SubscribeEvents, detaching the same four handlers from the same events.
        /// </summary>
        public void UnsubscribeEvents()
        {
            SharedEvents.ActiveGradChanged -= new Basics.SharedDelegates.ActiveGradChangedHandler(Events_ActiveGradChanged);
            this.ErrorsListChange -= new EventHandler(LogNewProject_ErrorsListChange);
            ZonaCollection.ZonaErrorListChanged -= new EventHandler(ZonaCollection_ErrorListChanged);
            ZonaCollection.SCollectionChanged -= new EventHandler(ZonaCollection_SCollectionChanged);
        }

        #region Logik Members
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [StambeneNestambeneVisible(false)]
        [Browsable(false)]
        public override string ObjectName
        {
            get
            {
                return "Novi projekt";
            }
        }

        #endregion

        #region Projekt properties
        [Browsable(false)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        [DataBase(true)]
        public int Id
        {
            // Set only from the database row in SetUpFields. The attributes mark it as the
            // auto-increment primary key.
            get { return _id; }
            private set { _id = value; }
        }

        [DataBase(true)]
        [Description("Datum izrade projekta se automatski učitava prema trenutnom datumu na sustavu.")]
        [Category("Osnovni podaci o projektu")]
        [DisplayName("Datum kreiranja")]
        [ReadOnly(true)]
        public DateTime Datum
        {
            get { return _datum; }
            set { _datum = value; OnPropertyValueChanged(); }
        }

        [DataBase(true)]
        [Description("Posljednji datum izmjene projekta se automatski upisuje.")]
        [Category("Osnovni podaci o projektu")]
        [DisplayName("Datum izmjene")]
        [ReadOnly(true)]
        public DateTime DatumIzmjene
        {
            get { return _datumIzmjene; }
            // Acts only on a real change. It then raises the change notifications and persists
            // just the DatumIzmjene column.
            set
            {
                if (_datumIzmjene != value){
                    _datumIzmjene = value;
                    OnPropertyValueChanged();
                    OnDisplayPropertiesChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "DatumIzmjene"));
                }
            }
        }
       
        [Description("Naziv projekta koji će se koristiti pri popisu projekata i pri ispisu podataka o projektu.")]
        [Category("Osnovni podaci o projektu")]
        [DisplayName("Naziv projekta")]
        [ReadOnly(false)]
        [DataBase(true)]
        public string NazivProjekta
        {
            // An empty name is replaced by Settings.Instance.Default_ProjectName and stored in the
            // field. A null name is returned as is.
            get { if (_nazivProjekta == "") _nazivProjekta = Settings.Instance.Default_ProjectName; return _nazivProjekta; }
            // On change the title is rebuilt first. OnErrorsListChange then causes PR01 to be
            // rechecked through LogNewProject_ErrorsListChange, and finally the column is saved.
            set {
                if (_nazivProjekta != value)
                {
                    _nazivProjekta = value;
                    UpdateApplicationTitle();
                    OnPropertyValueChanged();
                    OnErrorsListChange();
                    OnDisplayPropertiesChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "NazivProjekta"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public string IspisProjekta
        {
            get { return _ispisProjekta; }
            // The three Ispis properties are only persisted. They raise no events and are hidden
            // from the grid.
            set
                {
                    if (_ispisProjekta != value)
                    {
                        _ispisProjekta = value;
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IspisProjekta"));
                    }
                }
        }
        [DataBase(true)]
        [Browsable(false)]
        public string IspisProjektaEC
        {
            get { return _ispisProjektaEC; }
            set
            {
                if (_ispisProjektaEC != value)
                {
                    _ispisProjektaEC = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IspisProjektaEC"));
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public string IspisProjektaTT
        {
            get { return _ispisProjektaTT; }
            set
            {
                if (_ispisProjektaTT != value)
                {
                    _ispisProjektaTT = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IspisProjektaTT"));
                }
            }
        }

        [Browsable(false)]
        public VrstaProjekta VrstaProjekta
        {
            get { return _vrstaProjekta; }
            // The visibility attribute is updated before the events are raised, so listeners
            // reading SharedGlobals.Instance.VrstaProjektaVisibleAttribute see the new kind. The
            // column written is IdVrsteProjekta, whose getter derives it from this object.
            set
            {
                if (_vrstaProjekta != value)
                {
                    _vrstaProjekta = value;
                    SetVrstaProjektaVisibleAttribute();
                    OnPropertyValueChanged();
                    OnVrstaProjektaChanged();
                    OnDisplayPropertiesChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteProjekta"));
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public int IdVrsteProjekta
        {
            // Returns 0 when no kind is set. The setter resolves the id through
            // VrstaProjektaCollection, so an unknown id sets whatever Find returns.
            get { if (this.VrstaProjekta != null)
                return this.VrstaProjekta.Id; 
                 else
                return 0; }
            set { this.VrstaProjekta = VrstaProjektaCollection.Instance.Find(value); }
        }
        [Description("Vrsta projekta")]
        [Category("Osnovni podaci o projektu")]
        [DisplayName("Vrsta projekta")]
        [DefaultValue("Glavni projekt i energetski certifikat")]
        [TypeConverter(typeof(cmbVrstaProjekta))]
        [ReadOnly(false)]
        public string strVrstaProjekta
        {
            get
            {
                if (this.VrstaProjekta != null)
                    return this.VrstaProjekta.Vrsta;
                else
                    return "";
            }
            set
            {
                // The value must start with a number followed by ':'. That number is treated as
                // 1-based, so a value starting with "3:" reads the Id from row 2 of VrsteProjekta.
                // A value without ':' makes Substring throw.
                int id_projekta = Convert.ToInt32(VrsteProjekta.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                this.VrstaProjekta = VrstaProjektaCollection.Instance.Find(id_projekta);
            }
        }

        [Browsable(false)]
        public VrstaObjekta VrstaObjekta
        {
            get { return _vrstaObjekta; }
            // The change is applied only if no confirmation is needed or the user confirms. The
            // remaining steps run either way, and the saved IdVrsteObjekta reflects whichever kind
            // is current afterwards.
            set
            {
                if (_vrstaObjekta != value)
                {
                    bool promjenaVrsteObjekta = this.ProvjeriPromjenuVrsteObjekta(value);
                    bool nastavak = false;

                    if (promjenaVrsteObjekta == true)
                    {
                        // The shared result is reset before the dialog is shown, so a result left
                        // over from an earlier dialog cannot count as confirmation. Only OK or Yes
                        // continues.
                        SharedGlobals.CustomDialogResult = DialogResult.None;
                        SharedEvents.OnCustomDialogShow(CustomDialogTypes.DialogQuestion, "Upozorenje!", "Slobodnostojeće zgrade mogu imati samo jednu zonu! Ako nastavite, sve zone osim prve " + Environment.NewLine + "će biti IZBRISANE. Želite li nastaviti?", DialogIcons.Warning, true, 100, DialogQuestionButtons.YesNo);
                        nastavak = (SharedGlobals.CustomDialogResult == DialogResult.OK || SharedGlobals.CustomDialogResult == DialogResult.Yes) ? true : false;
                    }
                    
                    if (promjenaVrsteObjekta == false || (promjenaVrsteObjekta == true && nastavak != false))
                        _vrstaObjekta = value;

                    SetVrstaObjektaVisibleAttribute();
                    OnPropertyValueChanged();
                    OnVrstaObjektaChanged();
                    // Runs after the kind is decided. It deletes zones only if the current kind is
                    // freestanding, so declining the dialog leaves the zones untouched.
                    this.ObrisiVisakZona();
                    OnDisplayPropertiesChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteObjekta"));
                   
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public int IdVrsteObjekta
        {
            set { this.VrstaObjekta = VrstaObjektaCollection.Instance.Find(value); }
            get { if (this.VrstaObjekta != null)
                return this.VrstaObjekta.Id;
                else
                return 0;
            }
        }
        [Description("Vrsta objekta")]
        [Category("Osnovni podaci o projektu")]
        [DisplayName("Vrsta objekta")]
        [DefaultValue("Stambena zgrada")]
        [TypeConverter(typeof(cmbVrstaObjekta))]
        [ReadOnly(false)]
        public string strVrstaObjekta
        {
            get {
                if (this.VrstaObjekta != null)
                    return this.VrstaObjekta.Skraceno;
                else
                    return "";
            }
            set
            {
                // Same parsing as in strVrstaProjekta, against VrsteObjekta. For example, "1:"
                // reads the Id from row 0.
                int id_objekta = Convert.ToInt32(VrsteObjekta.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                this.VrstaObjekta = VrstaObjektaCollection.Instance.Find(id_objekta);
            }
        }

        [Browsable(false)]
        public Grad Grad
        {
            get { return _grad; }
            // Setting a different city also makes it the shared ActiveGrad and raises
            // ActiveGradChanged. The IdGradovi column is written only outside UsingOnlyGradovi
            // mode, because that mode has no project row.
            set 
            { 
                if (_grad != value)
                {
                    _grad = value;
                    SharedGlobals.Instance.ActiveGrad = _grad;
                    OnActiveGradChanged();
                    OnPropertyValueChanged();
                    if (SharedGlobals.Instance.UsingOnlyGradovi == false)
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdGradovi"));

                }
               
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public int IdGradovi
        {
            get { if (this.Grad != null)
                { return Grad.Id; }
                else
                { return 0; } }
            set { Grad = GradCollection.Instance.Find(value); }
        }

        /// <summary>
        /// Adopts the city announced through SharedEvents. The equality check in the Grad setter
        /// means that receiving the current city again changes nothing.
        /// </summary>
        void Events_ActiveGradChanged(object sender, ActiveGradChangedEventArgs e)
        {
            if (SharedGlobals.Instance.UsingOnlyGradovi == false)
                this.Grad = e.grad as Grad;
            else
                this.Grad = e.grad as Grad;
        }
        #endregion

        #region Overrides

        public override string ToString()
        {
            return "";
        }

        [DataBase(true)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [Browsable(false)]
        public int MogucStariProracunSolarnihDobitaka
        {
            // Reads the singleton's project kind, not necessarily this object's. For a kind with
            // ChkCertifikat it always reports 1, whatever value is stored. VrstaProjekta must be
            // non-null here.
            get 
            { 
                if(Instance.VrstaProjekta.ChkCertifikat == true)
                    return 1;
                else
                    return _mogucStariProracunSolarnihDobitaka; 
            }
            set { _mogucStariProracunSolarnihDobitaka = value; }
        }
        [DataBase(true)]
        [GlavniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        public int MogucStariProracunVentilacije
        {
            get
            {
                if (Instance.VrstaProjekta.ChkCertifikat == true)
                    return 1;
                else
                    return _mogucStariProracunVentilacije;
            }
            set { _mogucStariProracunVentilacije = value; }
        }

        /// <summary>
        /// Reports true only for a switch from a residential, non-residential or mixed kind to a
        /// freestanding kind while more than one zone exists. That is exactly the case where
        /// ObrisiVisakZona would delete zones.
        /// </summary>
        private bool ProvjeriPromjenuVrsteObjekta(VrstaObjekta novaVrstaObjekta)
        {
            bool vrstaObjektaPromjena = false;

            if (this.VrstaObjekta.ChkStambene == true || this.VrstaObjekta.ChkNestambene == true || this.VrstaObjekta.ChkMjesovite == true)
                if (novaVrstaObjekta.ChkSlobodnostojece == true && ZonaCollection.Instance.Count > 1)
                    vrstaObjektaPromjena = true;

            return vrstaObjektaPromjena;
        }
        /// <summary>
        /// Keeps zone 0 and removes the others from the end downward, so the remaining indices stay
        /// valid. With three zones it removes index 2 and then index 1.
        /// </summary>
        private void ObrisiVisakZona()
        {
            int brZona = ZonaCollection.Instance.Count;
            if (this.VrstaObjekta.ChkSlobodnostojece == true && brZona > 1)
            {
                for (int i = brZona - 1; i > 0; i--)
                {
                    ZonaCollection.Instance.Remove(ZonaCollection.Instance[i]);
                }
            }

        }
        void UpdateApplicationTitle()
        {
            // The title is the project name, an optional " [file]" part, then the application name
            // and the version in brackets.
            SharedEvents.OnUpdateApplicationTitle(this, NazivProjekta + GetFileNameForAppTitle() + " - " + Basics.Settings.Instance.AppName + " [v" + Basics.Settings.Instance.AppVersion + "]");
        }

       /// <summary>
       /// Looks for &lt;EKO directory&gt;\&lt;project name&gt;.xml next to the current database
       /// name. It returns " [name]" built from the stored path, or an empty string when no path is
       /// found.
       /// </summary>
       private string GetFileNameForAppTitle()
        {
            ManageDocs Docs = ManageDocs.Instance();
            string currentProjectName = Docs.getProjectName(ManageDB.AccessDB.DataBasePath);
            string filePath = Docs.ReturnDirectoryPath(ManageDocsDirectoryEnum.EKO, true) + @"\" + currentProjectName + ".xml";
            string path = LoadXMLProjectPath(filePath);
            if (path != null && path != string.Empty)
                path = " [" + Docs.GetFileName(path) + "]";
            else
                path = "";

            return path;
        }
        /// <summary>
        /// Reads a Putanja document with DTD processing prohibited and no resolver, so no external
        /// entities are fetched. Any failure, such as a missing file or malformed XML, yields an
        /// empty string instead of an exception.
        /// </summary>
        public string LoadXMLProjectPath(string filePath)
        {
            string path = "";

            try
            {
                StreamReader reader = new StreamReader(filePath);
                XmlSerializer xml_serializer = new XmlSerializer(typeof(Putanja));
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                XmlReader xmlReader = XmlReader.Create(reader, settings);
                path = (xml_serializer.Deserialize(xmlReader) as Putanja).Value;
                reader.Close();

                return path;
            }
            catch
            {
                return path;
            }
        }

        #endregion

        #region Errors

        /// <summary>
        /// Registers the seven project rule entries under codes PR01–PR07, with the project name as
        /// their source. CheckObjectValidity later switches them on or off. Both methods skip the
        /// rules under the same UsingOnlyGradovi condition, so GetError is only called for codes
        /// that were registered.
        /// </summary>
        protected override void InitializeErrorList()
        {
            base.InitializeErrorList();
            if (SharedGlobals.Instance.UsingOnlyGradovi == false)
            {
                this.ErrorList.AddError("PR01", "Projektu nije definiran naziv!", this.NazivProjekta, this, CustomErrorType.Error, "", false);
                this.ErrorList.AddError("PR02", "Granice između zona u projektu nisu ispravno definirane!", this.NazivProjekta, this, CustomErrorType.Error, "", false);
                this.ErrorList.AddError("PR03", "Jedna ili više zona projekta nije ispravno definirana!", this.NazivProjekta, this, CustomErrorType.Error, "", false);
                this.ErrorList.AddError("PR04", "Projekt sa vrstom STAMBENA ZGRADA treba imati samo STAMBENE zone!", this.NazivProjekta, this, CustomErrorType.Error, "", false);
                this.ErrorList.AddError("PR05", "Projekt sa vrstom NESTAMBENA ZGRADA treba imati samo NESTAMBENE zone!", this.NazivProjekta, this, CustomErrorType.Error, "", false);
                this.ErrorList.AddError("PR06", "Projekt sa vrstom MJEŠOVITA ZGRADA treba imati barem po jednu STAMBENU i NESTAMBENU zonu!", this.NazivProjekta, this, CustomErrorType.Error, "", false);
                this.ErrorList.AddError("PR07", "Projekt sa vrstom SLOBODNOSTOJEĆA ZGRADA može imati samo jednu zonu, i ta zona mora biti DIO MANJI OD 50 M2!", this.NazivProjekta, this, CustomErrorType.Error, "", false);
            }
        }
        public override void CheckObjectValidity()
        {
            base.CheckObjectValidity();
            if (SharedGlobals.Instance.UsingOnlyGradovi == false)
            {
                // Only an empty string activates PR01. The NazivProjekta getter replaces an empty
                // name with the default name, so this error appears only if that default is also
                // empty.
                this.ErrorList.GetError("PR01").Active = ((NazivProjekta == "") ? true : false);

                // The request event is raised before the shared value is read. A null
                // ProracunDataGraniceIzmedjuZona is treated as valid, so PR02 is active only when
                // that value exists and is not Validan.
                SharedEvents.OnGraniceIzmedjuZonaRequested();
                this.ErrorList.GetError("PR02").Active = ((SharedGlobals.Instance.ProracunDataGraniceIzmedjuZona == null || SharedGlobals.Instance.ProracunDataGraniceIzmedjuZona.Validan == true)) ? false : true;

                this.ErrorList.GetError("PR03").Active = !ZonaCollection.Instance.ZoneValidne();
                this.ErrorList.GetError("PR04").Active = this.CheckVrstaObjektaValidity("PR04");
                this.ErrorList.GetError("PR05").Active = this.CheckVrstaObjektaValidity("PR05");
                this.ErrorList.GetError("PR06").Active = this.CheckVrstaObjektaValidity("PR06");
                // PR07 indexes zone 0 only when exactly one zone exists.
                this.ErrorList.GetError("PR07").Active = this.CheckVrstaObjektaValidity("PR07");

                // Refreshes the source on every entry, including those added by the base class,
                // because the name may have changed since registration.
                foreach (CustomError error in this.ErrorList.Lista)
                {
                    error.ErrorSource = this.NazivProjekta;
                }
            }
        }
       
        /// <summary>
        /// Collects the objects whose errors are shown for the project: the singleton first, then
        /// each zone in collection order. In UsingOnlyGradovi mode only the project itself is
        /// returned.
        /// </summary>
        public List<Basics.Logika> GetProjektniObjektiGreske()
        {
            List<Basics.Logika> lista = new List<Basics.Logika>();

            lista.Add(Instance);

            if (SharedGlobals.Instance.UsingOnlyGradovi == false)
            {
                foreach (Zona zone in ZonaCollection.Instance)
                {
                    lista.Add(zone);
                }
            }

            return lista;
        }
        #endregion

        #region Additional Help Methods

        /// <summary>
        /// All these raisers stay silent while the state is appstateLoadingDB, so loading a project
        /// does not trigger downstream refreshes.
        /// </summary>
        public void OnDisplayPropertiesChanged()
        {
            if (DisplayPropertiesChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.appstateLoadingDB)
                DisplayPropertiesChanged(this, null);
        }
        void OnActiveGradChanged()
        {
            // Because && binds tighter than ||, this event also fires during loading when
            // ApplicationChangeingCityFlag is set.
            if (ActiveGradChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.appstateLoadingDB || ActiveGradChanged != null && SharedGlobals.Instance.ApplicationChangeingCityFlag)
                ActiveGradChanged(this, null);
        }
        void OnVrstaObjektaChanged()
        {
            if (VrstaObjektaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.appstateLoadingDB)
                VrstaObjektaChanged(this, null);
        }
        void OnVrstaProjektaChanged()
        {
            if (VrstaProjektaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.appstateLoadingDB)
                VrstaProjektaChanged(this, null);
        }
        public void RefreshProracun()
        {
            this.CheckObjectValidity();
        }
        /// <summary>
        /// The checks run in the order ChkCertifikat, ChkGlavni, ChkIdejni, and the first match
        /// wins. If none is set, the shared attribute keeps its previous value.
        /// </summary>
        void SetVrstaProjektaVisibleAttribute()
        {
            if (this.VrstaProjekta.ChkCertifikat)
            {
                SharedGlobals.Instance.VrstaProjektaVisibleAttribute = typeof(EnergetskiCertifikatVisibleAttribute);
                return;
            }
            if (this.VrstaProjekta.ChkGlavni)
            {
                SharedGlobals.Instance.VrstaProjektaVisibleAttribute = typeof(GlavniProjektVisibleAttribute);
                return;
            }
            if (this.VrstaProjekta.ChkIdejni)
            {
                SharedGlobals.Instance.VrstaProjektaVisibleAttribute = typeof(IdejniProjektVisibleAttribute);
                return;
            }
        }
        /// <summary>
        /// ChkSlobodnostojece takes precedence over the other three flags. A kind with none of
        /// these flags leaves the shared attribute unchanged.
        /// </summary>
        void SetVrstaObjektaVisibleAttribute()
        {
            if (this.VrstaObjekta.ChkSlobodnostojece)
            {
                SharedGlobals.Instance.VrstaObjektaVisibleAttribute = typeof(SlobodnostojeceVisibleAttribute);
                return;
            }
            if (this.VrstaObjekta.ChkStambene || this.VrstaObjekta.ChkNestambene || this.VrstaObjekta.ChkMjesovite)
            {
                SharedGlobals.Instance.VrstaObjektaVisibleAttribute = typeof(StambeneNestambeneVisibleAttribute);
                return;
            }
        }

        /// <summary>
        /// Returns true when the rule for the given code is broken. PR04 and PR05 are broken by any
        /// zone of the wrong type. They never fire when there are no zones.
        /// </summary>
        bool CheckVrstaObjektaValidity(string errorCode)
        {
            bool constraintBroken = false;
            switch (errorCode)
            {
                case "PR04":
                    if (this.VrstaObjekta.ChkStambene)
                        foreach (Zona zone in ZonaCollection.Instance)
                            if (zone.VrstaZone.ChkStambena == false)
                            {
                                constraintBroken = true;
                                break;
                            }
                    break;
                case "PR05":
                    if (this.VrstaObjekta.ChkNestambene)
                        foreach (Zona zone in ZonaCollection.Instance)
                            if (zone.VrstaZone.ChkNestambena == false)
                            {
                                constraintBroken = true;
                                break;
                            }
                    break;
                case "PR06":
                    // PR06 requires at least one zone of each type. An empty zone collection
                    // therefore breaks it, since neither flag gets set.
                    bool stambena = false, nestambena = false;
                    if (this.VrstaObjekta.ChkMjesovite)
                    {
                        foreach (Zona zone in ZonaCollection.Instance)
                        {
                            if (zone.VrstaZone.ChkStambena == true)
                                stambena = true;
                            if (zone.VrstaZone.ChkNestambena == true)
                                nestambena = true;
                        }
                        constraintBroken = (stambena == false || nestambena == false) ? true : false;
                    }
                    break;
                case "PR07":
                    // With zero zones PR07 stays inactive. With exactly one zone it is broken only
                    // if that zone lacks ChkDo50m, and with more than one zone it is always
                    // broken.
                    if (this.VrstaObjekta.ChkSlobodnostojece)
                        if (ZonaCollection.Instance.Count > 1 || (ZonaCollection.Instance.Count == 1 && ZonaCollection.Instance[0].VrstaZone.ChkDo50m == false))
                            constraintBroken = true;
                    break;
                // Unknown codes report no violation.
                default:
                    break;
            }
            return constraintBroken;
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Reacts only to ZonaCollection senders. It routes the change through ErrorsListChange, so
        /// the project rules are rechecked.
        /// </summary>
        void ZonaCollection_ErrorListChanged(object sender, EventArgs e)
        {
            if (sender is ZonaCollection)
                OnErrorsListChange();
        }
        /// <summary>
        /// Entry point of the recheck chain: the rules are re-evaluated first, and only then is the
        /// base class's OnErrorsListChanged raised, so listeners see current flags.
        /// </summary>
        void LogNewProject_ErrorsListChange(object sender, EventArgs e)
        {
            this.CheckObjectValidity();
            this.OnErrorsListChanged();
        }
        /// <summary>
        /// Adding or removing zones affects PR03–PR07, so the rules are rechecked.
        /// </summary>
        void ZonaCollection_SCollectionChanged(object sender, EventArgs e)
        {
            OnErrorsListChange();
        }

        #endregion
        
        #region TypeConverters

        /// <summary>
        /// Grid drop-down for strVrstaProjekta. The list is exclusive and offers only the first and
        /// third entries of the Vrsta column.
        /// </summary>
        internal class cmbVrstaProjekta : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] types = VrsteProjekta.Instance.GetIndexedColumn("Vrsta");
                return new StandardValuesCollection(new string[] { types[0], types[2] });
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// Grid drop-down for strVrstaObjekta. It offers every entry of the Skraceno column and
        /// accepts no free text.
        /// </summary>
        internal class cmbVrstaObjekta : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] types = VrsteObjekta.Instance.GetIndexedColumn("Skraceno");
                return new StandardValuesCollection(types);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
       
        #endregion
        /// <summary>
        /// Deserialisation target for the XML file read by LoadXMLProjectPath. Value carries the
        /// stored path.
        /// </summary>
        public class Putanja
        {
            public string Value;
        }
    }
}
