/*
 * Holds the one general-data record of the current project, such as building, location, years and
 * the people and firms involved, kept in the table "Projekt" and edited through a property grid.
 * The first read of Instance builds the object, reads the first row of that table and fills the
 * fields through the base class. Every setter ignores a value equal to the stored one; otherwise
 * it stores the value, raises change notifications and at once writes that single column back with
 * ManageDB. Dispose only drops the cached object, so the next Instance read loads the row again
 * from the database.
 */
using Basics;
using DataBase;
using System;
using System.ComponentModel;

namespace Proracuni.ProjectNew
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class logOpciPodaci : Logika
    {
        /// <summary>
        /// These must be compile-time constants because they are used as Category attribute
        /// arguments; catGeneralProjectData is also assigned to CategoryAttributes when Instance
        /// creates the object.
        /// </summary>
        public const string catGeneralProjectData = "Opći podaci o projektu";
        public const string catGeneralProjectDataDesc = "Promjena općih podataka o projektu i podataka o odgovornim osobama.";
        public const string catArchitect = "Podaci o projektantu";


        /// <summary>
        /// Shared cache behind Instance: null until the first read, and null again after Dispose or
        /// after the Instance setter is given null.
        /// </summary>
        private static logOpciPodaci instance = null;
        private int _id;
        private string _gradjevina;
        private string _mjestoGradnje;
        private string _adresa;
        private int _godinaGradnje;
        private int _godinaZadnjeRekostrukcije;
        private string _oznakaProjekta;
        private string _investitor;
        private string _izvodjac;
        private string _projektantskaTvrtka;
        private string _glavniProjektant;
        private string _projektantElaborata;
        private string _napomena;
        private string _izradio;
        private string _naruciteljEnCertifikata;
        private string _adresaNaruciteljaEnCertifikata;
        #region ctor/dtor
        /// <summary>
        /// Reachable only through Instance. If "Projekt" has no rows, Read returns false, nothing
        /// is filled, and the getters then return "" for the strings and 0 for Id and the years.
        /// </summary>
        private logOpciPodaci()
        {
            SetupFields();
            // All rows are selected but only the first is read, so extra rows in the table are
            // ignored.
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM Projekt");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
            dr.Dispose();

            SubscribeEvents();
        }
        /// <summary>
        /// Sets the table name the base class works with; it is called both here and in FillObject,
        /// and setting it twice has no other effect.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "Projekt";
        }
        /// <summary>
        /// Fills this object from the row the reader is positioned on; an exception from
        /// InitializeObject is rethrown unchanged and so reaches the constructor and the caller of
        /// Instance.
        /// </summary>
        private void FillObject(System.Data.Common.DbDataReader dr)
        {
            SetupFields();
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception) { throw; }
        }
        #endregion ctor/dtor
        #region Properties


        /// <summary>
        /// Lazily creates the object on first read, but not while SharedGlobals reports that the
        /// project is being destroyed; in that state a read returns null when no object is cached,
        /// so callers during teardown must handle null. The setter replaces the cache without
        /// touching the database.
        /// </summary>
        public static logOpciPodaci Instance
        {
            get
            {
                if ((instance == null) && !SharedGlobals.Instance.DestroyingProjectFlag)
                {
                    
                    instance = new logOpciPodaci();
                    // Assigned only after the constructor has finished, so CategoryAttributes is
                    // not yet set while the row is being loaded.
                    instance.CategoryAttributes = catGeneralProjectData;
                        
                }
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Primary key, hidden from the grid; the setter is private, so no code outside this class
        /// can assign it directly.
        /// </summary>
        [PrimaryKey(true), Browsable(false), DataBase(true), AutoIncrement(true)]
        public int Id
        {
            get { return _id; }
            private set { _id = value; }
        }

        [Category(catGeneralProjectData),DataBase(true ), Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),typeof(System.Drawing.Design.UITypeEditor))]
        [Description( "Opis građevine")]
        [ReadOnly(false)]
        [DisplayName("Građevina")]
        public string Gradjevina
        {
            get
            {
                // A null field is replaced by "" and kept, so callers never see null; the
                // replacement is not written to the database.
                if (_gradjevina == null) { _gradjevina = ""; }
                return _gradjevina;
            }
            set
            {
                // The comparison is done on the raw field, so a value equal to the stored one
                // causes no events and no database write. Example: after the getter has turned
                // null into "", assigning "" is ignored, while assigning null counts as a change
                // and produces an update.
                if (_gradjevina != value)
                {
                    _gradjevina = value;
                    OnPropertyValueChanged();
                    OnDisplayPropertiesChanged();
                    // The field is assigned before this call, so the object handed to
                    // CreateSQLUpdate already carries the new value; every accepted change causes
                    // its own immediate database write of the named column.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Gradjevina"));
                }
            }
        }

        [Category(catGeneralProjectData),ReadOnly(false), DataBase(true),Description("Lokacija na kojoj se vrši gradnja."),Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),typeof(System.Drawing.Design.UITypeEditor)), DisplayName("Mjesto gradnje")]
        public string MjestoGradnje
        {
            get
            {
                if (_mjestoGradnje == null) { _mjestoGradnje = ""; }
                return _mjestoGradnje;
            }
            set
            {
                if (_mjestoGradnje != value)
                {
                    _mjestoGradnje = value;
                    OnPropertyValueChanged();
                    OnDisplayPropertiesChanged();
                    // The string passed to CreateSQLUpdate has to name this property; reusing a
                    // setter body for a new property without changing it would update the wrong
                    // column.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "MjestoGradnje"));
                }
            }
        }

        [DataBase(true), ReadOnly(false),Category(catGeneralProjectData),Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),typeof(System.Drawing.Design.UITypeEditor)),DisplayName("Adresa građevine"),Description("Adresa na kojoj se vrši gradnja.")]
        public string Adresa
        {
            get
            {
                if (_adresa == null) { _adresa = ""; }
                return _adresa;
            }
            set
            {
                if (_adresa != value)
                {
                    _adresa = value;
                    OnPropertyValueChanged();
                    OnDisplayPropertiesChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Adresa"));
                }
            }
        }
        /// <summary>
        /// String wrapper for the grid; it has no DataBase attribute and is not persisted itself,
        /// and only GodinaGradnje is stored. A stored 0 means the year is unknown and is shown as
        /// empty text.
        /// </summary>
        [DisplayName("Godina izgradnje"), ReadOnly(false), Category(catGeneralProjectData)]
        [Description("Godina kraja gradnje zgrade.")]
        public string strGodinaGradnje
        {
            get 
            {
                if (GodinaGradnje != 0)
                {
                    return GodinaGradnje.ToString();
                }
                return "";
            }
            set 
            {
                // int.TryParse always overwrites number, and on failure sets it to 0. Example:
                // "1985" stores 1985, while "", "abc" or "19.85" store 0, which clears the year
                // and makes the getter show "".
                int number = GodinaGradnje;
                int.TryParse(value, out number);
                GodinaGradnje = number;
            }
        }
        /// <summary>
        /// The stored year, hidden from the grid and edited through strGodinaGradnje. Unlike the
        /// string properties, its setter also raises OpciPodaciChanged, after the display
        /// notification and before the database write.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int GodinaGradnje
        {
            get
            {
                return _godinaGradnje;
            }
            set
            {
                if (_godinaGradnje != value)
                {
                    _godinaGradnje = value;
                    OnPropertyValueChanged();
                    OnDisplayPropertiesChanged();
                    OnOpciPodaciChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "GodinaGradnje"));
                }
            }
        }


        /// <summary>
        /// Same string-to-int wrapper as strGodinaGradnje: unparsable or empty input stores 0, and
        /// 0 is shown as empty text.
        /// </summary>
        [ReadOnly(false), DisplayName("Godina zadnje rekonstrukcije"), Description("Godina zadnje rekonstrukcije."), Category(catGeneralProjectData)]
        public string strGodinaZadnjeRekostrukcije
        {
            get 
            {
                if (GodinaZadnjeRekostrukcije != 0)
                {
                    return GodinaZadnjeRekostrukcije.ToString();
                }
                return "";
            }
            set 
            {
                int number = GodinaZadnjeRekostrukcije;
                int.TryParse(value, out number);
                GodinaZadnjeRekostrukcije = number;
            }
        }
        /// <summary>
        /// Hidden stored year; like GodinaGradnje, an accepted change also raises
        /// OpciPodaciChanged.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int GodinaZadnjeRekostrukcije
        {
            get
            {
                return _godinaZadnjeRekostrukcije;
            }
            set
            {
                if (_godinaZadnjeRekostrukcije != value)
                {
                    _godinaZadnjeRekostrukcije = value;
                    OnPropertyValueChanged();
                    OnDisplayPropertiesChanged();
                    OnOpciPodaciChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "GodinaZadnjeRekostrukcije"));
                }
            }
        }

        /// <summary>
        /// The grid groups entries by the Category value: Investitor, Izvodjac, GlavniProjektant
        /// and ProjektantskaTvrtka use catArchitect, and the other editable strings use
        /// catGeneralProjectData.
        /// </summary>
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor)),Description("<Opis>"),Category(catGeneralProjectData),ReadOnly(false), DisplayName("Oznaka Projekta"), DataBase(true)]
        public string OznakaProjekta
        {
            get
            {
                if (_oznakaProjekta == null) { _oznakaProjekta = ""; }
                return _oznakaProjekta;
            }
            set
            {
                if (_oznakaProjekta != value)
                {
                    _oznakaProjekta = value;
                    OnPropertyValueChanged();
                    OnDisplayPropertiesChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "OznakaProjekta"));
                }
            }
        }

        /// <summary>
        /// Setter follows the same compare, store, notify, then write order, without raising
        /// OpciPodaciChanged.
        /// </summary>
        [DataBase(true), Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor)),Description("<Opis>"),ReadOnly(false), DisplayName("Investitor"),Category(catArchitect)]
        public string Investitor
        {
            get
            {
                if (_investitor == null) { _investitor = ""; }
                return _investitor;
            }
            set
            {
                if (_investitor != value)
                {
                    _investitor = value;
                    OnPropertyValueChanged();
                    OnDisplayPropertiesChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Investitor"));
                }
            }
        }

        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),typeof(System.Drawing.Design.UITypeEditor)),DataBase(true),Category(catArchitect),Description("<Opis>"),ReadOnly(false), DisplayName("Izvođač radova")]
        public string Izvodjac
        {
            get
            {
                if (_izvodjac == null) { _izvodjac = ""; }
                return _izvodjac;
            }
            set
            {
                if (_izvodjac != value)
                {
                    _izvodjac = value;
                    OnPropertyValueChanged();
                    OnDisplayPropertiesChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Izvodjac"));
                }
            }
        }

        /// <summary>
        /// Shown in the general group rather than the architect group, although it describes a
        /// party to the project.
        /// </summary>
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),typeof(System.Drawing.Design.UITypeEditor)), DataBase(true),DisplayName("Naziv naručitelja energetskog certifikata"),Description("<Opis>"),ReadOnly(false), Category(catGeneralProjectData)]
        public string NaruciteljEnCertifikata
        {
            get
            {
                if (_naruciteljEnCertifikata == null) { _naruciteljEnCertifikata = ""; }
                return _naruciteljEnCertifikata;
            }
            set 
            {
                if (_naruciteljEnCertifikata != value) 
                {
                    _naruciteljEnCertifikata = value;
                    OnPropertyValueChanged();
                    OnDisplayPropertiesChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "NaruciteljEnCertifikata"));
                }
            }
        }

        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor)), ReadOnly(false), DataBase(true), Category(catGeneralProjectData), DisplayName("Adresa naručitelja energetskog certifikata"), Description("<Opis>")]
        public string AdresaNaruciteljaEnCertifikata
        {
            get
            {
                if (_adresaNaruciteljaEnCertifikata == null) { _adresaNaruciteljaEnCertifikata = ""; }
                return _adresaNaruciteljaEnCertifikata;
            }
            set
            {
                if (_adresaNaruciteljaEnCertifikata != value)
                {
                    _adresaNaruciteljaEnCertifikata = value;
                    OnPropertyValueChanged();
                    OnDisplayPropertiesChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "AdresaNaruciteljaEnCertifikata"));
                }
            }
        }

        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),typeof(System.Drawing.Design.UITypeEditor)), DataBase(true), DisplayName("Glavni projektant"),ReadOnly(false),Category(catArchitect),Description("<Opis>")]
        public string GlavniProjektant
        {
            get
            {
                if (_glavniProjektant == null) { _glavniProjektant = ""; }
                return _glavniProjektant;
            }
            set
            {
                if (_glavniProjektant != value)
                {
                    _glavniProjektant = value;
                    OnPropertyValueChanged();
                    OnDisplayPropertiesChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "GlavniProjektant"));
                }
            }
        }

        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),typeof(System.Drawing.Design.UITypeEditor)),DataBase(true),DisplayName("Projektant elaborata"),ReadOnly(false), Category(catGeneralProjectData), Description("<Opis svojstva>")]
        public string ProjektantElaborata
        {
            get
            {
                if (_projektantElaborata == null) { _projektantElaborata = ""; }
                return _projektantElaborata;
            }
            set
            {
                if (_projektantElaborata != value)
                {
                    _projektantElaborata = value;
                    OnPropertyValueChanged();
                    OnDisplayPropertiesChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ProjektantElaborata"));
                }
            }
        }

        /// <summary>
        /// The attributes are split over several lines but work the same way as the single-line
        /// lists on the other properties.
        /// </summary>
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor)),Description("Naziv projektantske tvrtke.")]
        [DataBase(true)]
        [DisplayName("Projektantska Tvrtka")]
        [ReadOnly(false)]
        [Category(catArchitect)]
        public string ProjektantskaTvrtka
        {
            get 
            {
                if (_projektantskaTvrtka == null) { _projektantskaTvrtka = ""; }
                return _projektantskaTvrtka;
            }
            set 
            {
                if (_projektantskaTvrtka != value)
                {
                    _projektantskaTvrtka = value;
                    OnPropertyValueChanged();
                    OnDisplayPropertiesChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ProjektantskaTvrtka"));
                }
            }

        }

        [DataBase(true),Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),typeof(System.Drawing.Design.UITypeEditor)),ReadOnly(false), DisplayName("Izradio"), Category(catGeneralProjectData), Description("<Opis>")]
        public string Izradio
        {
            get
            {
                if (_izradio == null) { _izradio = ""; }
                return _izradio;
            }
            set 
            {
                if (_izradio != value) 
                {
                    _izradio = value;
                    OnPropertyValueChanged();
                    OnDisplayPropertiesChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Izradio"));
                }
            }
        }

        [ReadOnly(false), DisplayName("Napomena"), Category(catGeneralProjectData), Description("<Opis>"), Editor(typeof(System.ComponentModel.Design.MultilineStringEditor),typeof(System.Drawing.Design.UITypeEditor)), DataBase(true)]
        public string Napomena
        {
            get 
            {
                if (_napomena == null) { _napomena = ""; }
                return _napomena;
            }
            set 
            {
                if (_napomena != value) 
                {
                    _napomena = value;
                    OnPropertyValueChanged();
                    OnDisplayPropertiesChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Napomena"));
                }
            }
        }
        #endregion Properties


        #region methods
        /// <summary>
        /// With the ExpandableObjectConverter, this text is what the grid shows on the collapsed
        /// row, so that row has no summary.
        /// </summary>
        public override string ToString()
        {
            return "";
        }
        #endregion

        #region Eventhandling
        private void SubscribeEvents()
        { 
            
        }

        public void UnSubscribeEvents()
        {
            
        }

        /// <summary>
        /// Only clears the static cache. Handlers attached to the old object's OpciPodaciChanged
        /// stay on that object, and handlers on the static DisplayPropertiesChanged remain
        /// attached.
        /// </summary>
        public static void Dispose()
        {
            instance = null;
        }
        #endregion Eventhandling

        /// <summary>
        /// Hidden from the grid in general and in each of the listed project-type views.
        /// </summary>
        [Browsable(false), SlobodnostojeceVisible(false),StambeneNestambeneVisible(false),EnergetskiCertifikatVisible(false), IdejniProjektVisible(false),GlavniProjektVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Podaci o projektu";
            }
        }

        /// <summary>
        /// Instance event, so subscribers are tied to the object that was current when they
        /// subscribed.
        /// </summary>
        public event EventHandler OpciPodaciChanged;
        private void OnOpciPodaciChanged()
        {
            // No event is raised while SharedGlobals reports ReadingFromDB, so loading values does
            // not trigger dependent handlers.
            if (OpciPodaciChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ReadingFromDB)
            {
                OpciPodaciChanged(this, null);
            }
        }

        /// <summary>
        /// Static event: any instance raises it, and handlers survive Dispose and the creation of a
        /// new instance.
        /// </summary>
        public static event EventHandler DisplayPropertiesChanged;
        private void OnDisplayPropertiesChanged()
        {
            // Suppressed during ReadingFromDB, the same as OpciPodaciChanged.
            if (DisplayPropertiesChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ReadingFromDB)
            {
                DisplayPropertiesChanged(this, null);
            }
        }

        private void logOpciPodaci_PropertyValueChanged()
        {
            OnOpciPodaciChanged();
        }

    }
}
