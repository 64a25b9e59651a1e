/*
 * Keeps the energy certificate for one building zone as a database row and exposes it to a
 * property grid. Only the ids and the responsible-person strings are stored in the row, and each
 * setter writes its own column as soon as the value changes. Most other values are read on demand
 * from the zone, the project-wide general data, the active city and the calculation objects, and
 * are formatted as text with two decimals. To produce a document, OsvjeziProracune first refreshes
 * the calculations those values depend on. The three Popuni methods then turn the values and the
 * pass/fail checks into placeholder maps for the certificate template.
 */
using Basics;
using DataBase;
using Proracuni.Certifikat;
using Proracuni.PotrebnaEnergija;
using Proracuni.Zone;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing.Design;

namespace Proracuni.NSCertifikat {
    /// <summary>
    /// Certificate for one zone. Most values are read live from the zone, the project data or the
    /// calculation objects. Only the members marked DataBase( true ) are columns of the
    /// V3_Certifikati row.
    /// </summary>
    public class ECertifikat: Logika, IDatabaseObject {
        #region Misc

        /// <summary>
        /// Validity text printed on the certificate as is. Nothing parses it as a duration.
        /// </summary>
        public const string rokVazenja = "10 godina";

        #endregion Misc

        #region Fields

        /// <summary>
        /// The number prefix makes the property grid, which sorts categories alphabetically, show
        /// the categories in this order.
        /// </summary>
        private const string catCertifikat = "01. Energetski certifikat";

        /// <summary>
        /// Category for the building's identity, address and cadastral data. Besides the visible
        /// building fields, the hidden partition U-value texts near the end of the class also name
        /// this category.
        /// </summary>
        private const string catOsnovniPodaci = "02. Građevina";

        /// <summary>
        /// Category for derived building properties such as area, shape factor, energy class and
        /// the needed-energy figures.
        /// </summary>
        private const string catSvojstva = "03. Svojstva građevine";

        /// <summary>
        /// Category for the people and firms named on the certificate, both the project-wide ones
        /// and the ones stored in this row.
        /// </summary>
        private const string catOsobe = "04. Odgovorne osobe";

        /// <summary>
        /// Category for the thermotechnical systems entry and the delivered and primary energy
        /// texts, most of which are hidden from the grid.
        /// </summary>
        private const string catTermotehnicki = "05. Termotehnički sustavi";

        /// <summary>
        /// Category for the U-value and limit texts of the zone's building elements and openings.
        /// Most members in it are hidden and exist only for the template.
        /// </summary>
        private const string catOstalo = "06. Koeficijenti prolaska topline";

        /// <summary>
        /// Backing field for Id. The int constructor sets it before its SELECT, and the zone
        /// constructor sets it from GetLastInsertedId after the insert, so the row key is known
        /// from those points on.
        /// </summary>
        private int _id;

        /// <summary>
        /// Backing field for Zona. Nearly every display property dereferences it without a null
        /// check, so most of them throw when no zone is set. IdZona's getter is one of the few
        /// members that tolerate null.
        /// </summary>
        private Zona _zona;

        /// <summary>
        /// Linked thermotechnical data for this zone. The checkbox dictionary, strGodinaGenGrijanje
        /// and the DrugiIzvor placeholders read it without a null check, while Dispose sets it to
        /// null.
        /// </summary>
        private TermotehnickiCertifikat _termotehnickiCertifikat;

        /// <summary>
        /// Cache for PotrebnaEnergijaObject. It stays null until the getter's first successful
        /// lookup, and SetupFields does not touch it.
        /// </summary>
        private PotrebnaEnergija.PotrebnaEnergija _potrebnaEnergija;

        /// <summary>
        /// Cache for RezultatProracuna. The limits QHndD, QCndD, EdelD and EprimD and the
        /// transmission coefficient are all read through it.
        /// </summary>
        private RezultatProracuna.RezultatProracuna _rezultatProracuna;

        /// <summary>
        /// Created by the PrimarnaEnergija getter on first use. The CO2, E_del and E_prim figures
        /// read it.
        /// </summary>
        private TermotehnickiSustav.PrimarnaEnergijaObjekta _primarnaEnergija;

        #region Defaultne vrijednosti

        private StanjeZgrade _stanjeZgrade;

        /// <summary>
        /// Backing field for SlozenostZgrade. It is null when a stored or selected id is unknown to
        /// the collection, and CheckJednostavni and CheckSlozeni then throw on its Id.
        /// </summary>
        private SlozenostZgrade _slozenostZgrade;

        /// <summary>
        /// Backing field for VrstaZgrade. strVrstaZgrade and IdVrstaZgrade map null to "" and 0,
        /// but the energy-class lookup needs a non-null value.
        /// </summary>
        private VrstaZgrade _vrstaZgrade;

        #endregion Defaultne vrijednosti

        #region Field edit/DB

        /// <summary>
        /// Responsible-person columns stored in this row. Each starts as "" and changes only
        /// through its property, which compares the value, stores it and issues a one-column
        /// update.
        /// </summary>
        private string _strOvlastenaPravnaOsoba;

        /// <summary>
        /// Registration number of the issuing person. It is written to the template as !%RegBroj%!.
        /// </summary>
        private string _strRegBroj;

        private string _strOvlastenaFizickaOsoba;

        /// <summary>
        /// Mirror of GradjevinskiDio.strOvlastenaOsoba. The strGradjevinar setter writes both the
        /// field and the part, so the two agree after any change through the property.
        /// </summary>
        private string _strGradjevinar;

        /// <summary>
        /// Mirror of GradjevinskiDio.strPravnaOsoba, kept in step by the strGradjevinarPravna
        /// setter.
        /// </summary>
        private string _strGradjevinarPravna;

        /// <summary>
        /// Mirror of GradjevinskiDio.strRegistarskiBroj, kept in step by the strGradjevinarRegBroj
        /// setter.
        /// </summary>
        private string _strGradjevinarRegBroj;

        /// <summary>
        /// Mirror of StrojarskiDio.strOvlastenaOsoba. It follows the same field, part and column
        /// order as the civil-engineering fields.
        /// </summary>
        private string _strStrojar;

        private string _strStrojarPravna;

        private string _strStrojarRegBroj;

        /// <summary>
        /// Mirror of ElektrotehnickiDio.strOvlastenaOsoba. The column name for the registration
        /// number ends in RegBr rather than RegBroj, and the property uses that exact name.
        /// </summary>
        private string _strElektrotehnicar;

        private string _strElektrotehnicarPravna;

        private string _strElektrotehnicarRegBr;

        #endregion Field edit/DB

        #region Dijelovi certifikata

        /// <summary>
        /// Part object for the civil/architectural section. It is created lazily by its getter and
        /// receives values from the strGradjevinar setters. PohraniOdgovorneOsobe copies its values
        /// back into the stored fields.
        /// </summary>
        private OdgovornaOsoba _gradjevinskiDio;

        /// <summary>
        /// Part object for the mechanical section, with the same lazy creation and two-way copying
        /// as the civil one.
        /// </summary>
        private OdgovornaOsoba _strojarskiDio;

        /// <summary>
        /// Part object for the electrical section, with the same lazy creation and two-way copying.
        /// </summary>
        private OdgovornaOsoba _elektrotehnickiDio;

        #endregion Dijelovi certifikata

        /// <summary>
        /// Map from "!%name%!" text placeholders to their values. PopuniDictionary fills it, and
        /// PopuniPotencialRazredDictionary then replaces the Q_H,nd class entries in it.
        /// </summary>
        private Dictionary<string, string> _rjecnik;

        /// <summary>
        /// Map from "!#name#!" placeholders of the E_prim classes to either the class name or "".
        /// Only PopuniPotencialRazredDictionary fills it.
        /// </summary>
        private Dictionary<string, string> _rjecnikRazredi;

        /// <summary>
        /// Map from "!$name$!" checkbox placeholders to a label and a checked or unchecked mark.
        /// PopuniCheckboxDictionary rebuilds it on each call.
        /// </summary>
        private Dictionary<string, CertifikatCheckbox> _boolRjecnik;

        /// <summary>
        /// Fills the grid drop-down from VrstaZgrade_Collection with the "Naziv" column tied to
        /// "Id". The strVrstaZgrade setter relies on that id being the text before the first ':'.
        /// </summary>
        internal class cmbVrstaZgrade : StringConverter {
            /// <summary>
            /// Rebuilt on each call from the collection's current list, so the drop-down reflects
            /// whatever the collection holds when the grid asks.
            /// </summary>
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues( ITypeDescriptorContext context ) {
                List<VrstaZgrade> lInts = VrstaZgrade_Collection.Instance.GetList<VrstaZgrade>();
                String[] strNames = VrstaZgrade_Collection.Instance.GetIdentifiedColumn<VrstaZgrade>( "Naziv", lInts, "Id" );
                return new TypeConverter.StandardValuesCollection( strNames );
            }

            /// <summary>
            /// True here and in GetStandardValuesExclusive makes the grid offer a fixed list, so
            /// free text cannot reach the setter's id parsing.
            /// </summary>
            public override Boolean GetStandardValuesSupported( ITypeDescriptorContext context ) {
                return true;
            }

            public override Boolean GetStandardValuesExclusive( ITypeDescriptorContext context ) {
                return true;
            }
        };

        /// <summary>
        /// Same pattern as cmbVrstaZgrade, for SlozenostZgrade. strSlozenostZgrade parses the id
        /// before ':' in the same way.
        /// </summary>
        internal class cmbSlozenostZgrade : StringConverter {
            /// <summary>
            /// Same steps as cmbVrstaZgrade.GetStandardValues, reading the complexity collection
            /// instead.
            /// </summary>
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues( ITypeDescriptorContext context ) {
                List<SlozenostZgrade> lInts = SlozenostZgrade_Collection.Instance.GetList<SlozenostZgrade>();
                String[] strNames = SlozenostZgrade_Collection.Instance.GetIdentifiedColumn<SlozenostZgrade>( "Naziv", lInts, "Id" );
                return new TypeConverter.StandardValuesCollection( strNames );
            }

            public override Boolean GetStandardValuesSupported( ITypeDescriptorContext context ) {
                return true;
            }

            public override Boolean GetStandardValuesExclusive( ITypeDescriptorContext context ) {
                return true;
            }
        };

        /// <summary>
        /// Same pattern for EnergetskiRazred. No property in this class uses this converter.
        /// </summary>
        internal class cmbEnergetskiRazred : StringConverter {
            /// <summary>
            /// Same steps for the energy-class collection. The array holds the Naziv column tied to
            /// Id for each listed class.
            /// </summary>
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues( ITypeDescriptorContext context ) {
                List<EnergetskiRazred> lInts = EnergetskiRazred_Collection.Instance.GetList<EnergetskiRazred>();
                String[] strNames = EnergetskiRazred_Collection.Instance.GetIdentifiedColumn<EnergetskiRazred>( "Naziv", lInts, "Id" );
                return new TypeConverter.StandardValuesCollection( strNames );
            }

            public override Boolean GetStandardValuesSupported( ITypeDescriptorContext context ) {
                return true;
            }

            public override Boolean GetStandardValuesExclusive( ITypeDescriptorContext context ) {
                return true;
            }
        };

        #endregion Fields

        #region Constructor/destructor/dispose

        /// <summary>
        /// Builds from a reader that is already positioned. It inserts nothing. SetupFields must
        /// run first so every column that FillObject skips keeps a default instead of null.
        /// </summary>
        public ECertifikat( DbDataReader dr ) {
            // SetupFields runs before FillObject so that CorrespondingTable, the dictionaries and
            // the default building type and complexity are in place before any column is mapped.
            SetupFields();
            // InitializeObject maps the reader's current row onto this object. Unlike the zone
            // constructor, this path does not call CheckObjectValidity afterwards.
            FillObject( dr );
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Creates a new certificate for a zone and inserts its row. SetupFields runs before
        /// CreateSQLInsert so the insert sees the default building type, complexity and empty
        /// strings.
        /// </summary>
        public ECertifikat( Zona zona ) {
            // Resets defaults first, so the insert below sees "" for all responsible-person
            // strings.
            SetupFields();

            // Sets the field, not the Zona property, so no IdZona update is issued for a row that
            // does not exist yet.
            _zona = zona;
            // Set before the insert so IdTermotehnickiCertifikat holds a real id when the insert
            // statement is built.
            TermotehnickiCertifikat = new TermotehnickiCertifikat( zona );

            // The insert is built from this object after the zone and the thermotechnical link are
            // in place, so both ids go into the new row.
            String strSQL = ManageDB.CreateSQLInsert( this );
            ManageDB.ExecuteNonQuery( strSQL );

            // Id is known only after the insert. Every update before this line runs with the zero
            // Id.
            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();
            InitializeErrorList();
            // Only this constructor validates at once. The reader and id constructors stop after
            // InitializeErrorList.
            CheckObjectValidity();
        }

        /// <summary>
        /// Loads one row by id. If no row matches, the object keeps the SetupFields defaults but
        /// still takes the given id.
        /// </summary>
        public ECertifikat( int id ) {
            SetupFields();

            // Set before the query because the WHERE clause is built from Id.
            _id = id;

            // The table name comes from CorrespondingTable, which SetupFields has just set. A
            // different table name there changes the table this query reads.
            DbDataReader dr = ManageDB.GetDataReader( "SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'" );

            // Only the first returned row is used. Any further rows with the same Id are ignored.
            if( dr.Read() ) {
                FillObject( dr );
            }
            // The reader is closed even when no row was found, so the connection is free for the
            // updates that later setters issue.
            dr.Close();

            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Removes the linked thermotechnical certificate from its collection, then deletes the row
        /// of the passed object. The passed object, not this one, decides which row is deleted.
        /// </summary>
        public void Dispose( Object objectToDispose ) {
            // Removal from the collection comes first, because once the property is null there is
            // no reference left to remove.
            TermotehnickiCertifikat_Collection.Instance.Remove( TermotehnickiCertifikat );
            // This assignment goes through the property setter, so it also issues an
            // IdTermotehnickiCertifikat update before the delete.
            TermotehnickiCertifikat = null;

            // The delete statement is built from objectToDispose, so passing a different object
            // deletes that object's row while this certificate's link has already been cleared.
            ManageDB.ExecuteNonQuery( ManageDB.CreateSQLDelete( objectToDispose ) );
            // Only clears the local parameter. The caller's reference stays as it was.
            objectToDispose = null;
        }

        /// <summary>
        /// Resets all state to defaults. The strings are "" rather than null so the placeholder
        /// dictionaries and the SQL builders never get a null value from them.
        /// </summary>
        private void SetupFields() {
            // Table used by the id constructor's SELECT and carried by this object when it is
            // passed to the SQL builders.
            CorrespondingTable = "V3_Certifikati";

            // GetDefault is called on every reset, so the defaults follow the collections' current
            // content rather than fixed ids.
            _stanjeZgrade = StanjeZgrade_Collection.Instance.GetDefault();
            _vrstaZgrade = VrstaZgrade_Collection.Instance.GetDefault();
            _slozenostZgrade = SlozenostZgrade_Collection.Instance.GetDefault();

            // New dictionaries on every reset, so a freshly built object has no placeholders until
            // the Popuni methods run.
            _rjecnik = new Dictionary<string, string>();
            _rjecnikRazredi = new Dictionary<string, string>();
            _boolRjecnik = new Dictionary<string, CertifikatCheckbox>();

            _strOvlastenaPravnaOsoba = "";
            _strRegBroj = "";
            _strOvlastenaFizickaOsoba = "";
            _strGradjevinar = "";
            _strGradjevinarPravna = "";
            _strGradjevinarRegBroj = "";
            _strStrojar = "";
            _strStrojarPravna = "";
            _strStrojarRegBroj = "";
            _strElektrotehnicar = "";
            _strElektrotehnicarPravna = "";
            _strElektrotehnicarRegBr = "";

            // The responsible-person parts stay null until their getters first create them.
            _gradjevinskiDio = null;
            _strojarskiDio = null;
            _elektrotehnickiDio = null;
        }

        /// <summary>
        /// Rethrows without wrapping, so the caller sees the original exception and stack trace.
        /// </summary>
        protected void FillObject( DbDataReader dr ) {
            try {
                // Passes this object and the reader positioned on the row. The try/catch only
                // rethrows, so a failure partway leaves the values set so far in place.
                InitializeObject( this, dr );
            } catch( Exception ) {
                throw;
            }
        }

        #endregion Constructor/destructor/dispose

        #region EventSubscribing

        private void SubscribeEvents() {
        }

        private void UnsubscribeEvents() {
        }

        #endregion EventSubscribing

        #region Properties

        #region BaseClass

        /// <summary>
        /// Returns the same fixed name for every certificate, and the attribute keeps it out of the
        /// grid.
        /// </summary>
        [Browsable( false )]
        public override string ObjectName {
            get {
                return "Certifikat";
            }
        }

        #endregion BaseClass

        #region 01. Energetski certifikat

        /// <summary>
        /// Read-only in the grid. The zone constructor gets the value from GetLastInsertedId, and
        /// the int constructor assigns it before querying.
        /// </summary>
        [DisplayName( "#" )]
        [Category( catCertifikat )]
        [ReadOnly( true )]
        [Description( "Identifikacijski broj certifikata sustava" )]
        [PrimaryKey( true )]
        [AutoIncrement( true )]
        [DataBase( true )]
        [DefaultValue( "" )]
        [PropertyOrder( 100 )]
        public int Id {
            get {
                return _id;
            }
            set {
                // Plain assignment with no database update, unlike the column setters further
                // down.
                _id = value;
            }
        }

        [DisplayName( "Oznaka certifikata" )]
        [Category( catCertifikat )]
        [Description( "Oznaka energetskog certifikata" )]
        [ReadOnly( false )]
        [Browsable( true )]
        public string strOznaka {
            // The certificate label is kept on the zone, not in this row. Changing it changes the
            // zone.
            get {
                return Zona.OznakaCertifikata;
            }
            set {
                // Compares first, so the change event fires only when the label really changes.
                // Identical input leaves both the zone and the event untouched.
                if( Zona.OznakaCertifikata != value ) {
                    Zona.OznakaCertifikata = value;
                    // No SQL is issued here, because the value is stored on the zone. The event
                    // lets listeners react to the edit.
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Never stored. It is recomputed on every read.
        /// </summary>
        [DisplayName( "Datum certifikata" )]
        [Category( catCertifikat )]
        [ReadOnly( true )]
        [Browsable( false )]
        public string strDatum {
            get {
                // Today's date on every read. In a custom format, "/" becomes the culture's date
                // separator, so a croatian culture gives e.g. "05.03.2024" rather than
                // "05/03/2024".
                return DateTime.Now.ToString( "dd/MM/yyyy" );
            }
        }

        [DisplayName( "Rok isteka" )]
        [Category( catCertifikat )]
        [ReadOnly( true )]
        [Browsable( false )]
        public string strRok {
            // Returns the constant rokVazenja, so every certificate shows the same validity text.
            get {
                return rokVazenja;
            }
        }

        [DisplayName( "Naziv naručitelja" )]
        [Category( catCertifikat )]
        [Description( "Naziv naručitelja energetskog certifikata" )]
        [ReadOnly( false )]
        [Browsable( true )]
        public string strNaruciteljEnCertifikata {
            get {
                // Client name and address live in the project-wide logOpciPodaci singleton, so
                // every certificate in the project shows and edits the same value.
                return ProjectNew.logOpciPodaci.Instance.NaruciteljEnCertifikata;
            }
            set {
                // Same compare, assign and notify pattern as strOznaka, but the target is the
                // project-wide general data.
                if( ProjectNew.logOpciPodaci.Instance.NaruciteljEnCertifikata != value ) {
                    ProjectNew.logOpciPodaci.Instance.NaruciteljEnCertifikata = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DisplayName( "Adresa naručitelja" )]
        [Category( catCertifikat )]
        [Description( "Adresa naručitelja energetskog certifikata" )]
        [ReadOnly( false )]
        [Browsable( true )]
        public string strAdresaNaruciteljaEnCertifikata {
            get {
                // Read from the same project-wide instance as the client name, so all certificates
                // share the address.
                return ProjectNew.logOpciPodaci.Instance.AdresaNaruciteljaEnCertifikata;
            }
            set {
                if( ProjectNew.logOpciPodaci.Instance.AdresaNaruciteljaEnCertifikata != value ) {
                    ProjectNew.logOpciPodaci.Instance.AdresaNaruciteljaEnCertifikata = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable( false )]
        public Zona Zona {
            get {
                return _zona;
            }
            // Each assignment immediately writes IdZona to the database, including the one made
            // while loading from a reader.
            set {
                // The field is assigned before the update, so the statement reads the new IdZona,
                // or 0 for null.
                _zona = value;
                ManageDB.ExecuteNonQuery( ManageDB.CreateSQLUpdate( this, "IdZona" ) );
            }
        }

        [Browsable( false )]
        [DataBase( true )]
        public int IdZona {
            get {
                // 0 stands for "no zone", both when saving and when reading back.
                if( Zona != null ) {
                    return Zona.Id;
                } else {
                    return 0;
                }
            }
            set {
                // Find may return null for an unknown id. The Zona setter then stores null and
                // persists 0.
                Zona = ZonaCollection.Instance.Find(value);
            }
        }

        [Browsable( false )]
        public TermotehnickiCertifikat TermotehnickiCertifikat {
            get {
                return _termotehnickiCertifikat;
            }
            // Writes the link column on every assignment, even when the value has not changed.
            set {
                _termotehnickiCertifikat = value;
                // Column update for the link. It runs even when the value was already set, and
                // with Id 0 when the row is not yet inserted.
                ManageDB.ExecuteNonQuery( ManageDB.CreateSQLUpdate( this, "IdTermotehnickiCertifikat" ) );
            }
        }

        [Browsable( false )]
        [DataBase( true )]
        public int IdTermotehnickiCertifikat {
            get {
                if( TermotehnickiCertifikat != null ) {
                    return TermotehnickiCertifikat.Id;
                } else {
                    return 0;
                }
            }
            // When the stored id is not found, a fresh thermotechnical certificate is created for
            // the current Zona. Zona must therefore already be set when this runs, or the new
            // certificate gets whatever Zona holds at that moment.
            set {
                // A failed lookup followed by creation writes the column twice through the setter:
                // first 0 for the null result, then the id of the new certificate.
                TermotehnickiCertifikat = TermotehnickiCertifikat_Collection.Instance.Find( value );
                if( TermotehnickiCertifikat == null ) {
                    // The new certificate is built from whatever Zona holds now. This getter reads
                    // _zona, which the reader path may or may not have set by this point,
                    // depending on the order of column mapping.
                    TermotehnickiCertifikat = new TermotehnickiCertifikat( Zona );
                }
            }
        }

        [Browsable( false )]
        public RezultatProracuna.RezultatProracuna RezultatProracuna {
            // Looked up once per object and then cached. Assigning a different Zona later does not
            // refresh it.
            get {
                // Only a non-null result is cached. If the lookup returns null, the next read
                // tries again, and every caller that dereferences the result then throws.
                if( this._rezultatProracuna == null ) {
                    _rezultatProracuna = Proracuni.RezultatProracuna.RezultatProracunaCollection.Instance.GetObjectByZone( Zona );
                }
                return _rezultatProracuna;
            }
        }

        [Browsable( false )]
        public PotrebnaEnergija.PotrebnaEnergija PotrebnaEnergijaObject {
            // Cached on first use in the same way. Results follow the zone that was current at
            // first access.
            get {
                // Same retry rule as RezultatProracuna. QHndU, QCndU, E_L_U and the ventilation
                // sums all read through this object.
                if( this._potrebnaEnergija == null ) {
                    _potrebnaEnergija = PotrebnaEnergijaCollection.Instance.GetObjectByZone( Zona );
                }
                return _potrebnaEnergija;
            }
        }

        [Browsable( false )]
        public TermotehnickiSustav.PrimarnaEnergijaObjekta PrimarnaEnergija {
            // Created on first use. It has no tie to Zona beyond what PrimarnaEnergijaObjekta
            // reads itself.
            get {
                // A single instance per certificate. OsvjeziProracune refreshes this same object,
                // and the CO2 and energy getters read from it.
                if( this._primarnaEnergija == null ) {
                    _primarnaEnergija = new TermotehnickiSustav.PrimarnaEnergijaObjekta();
                }
                return _primarnaEnergija;
            }
        }

        #endregion 01. Energetski certifikat

        #region 02. Građevina

        [DisplayName( "Naziv zgrade" )]
        [Category( catOsnovniPodaci )]
        [Description( "Naziv zgrade" )]
        [ReadOnly( false )]
        [Browsable( true )]
        public string strNazivZgrade {
            get {
                // Building and zone names are stored on the zone, like the certificate label.
                return Zona.NazivZgrade;
            }
            set {
                // Same compare, assign and notify pattern. The building name lives on the zone, so
                // other readers of the zone see the edit at once.
                if( Zona.NazivZgrade != value ) {
                    Zona.NazivZgrade = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DisplayName( "Naziv samostalne uporabne cjeline" )]
        [Category( catOsnovniPodaci )]
        [Description( "Naziv samostalne uporabne cjeline" )]
        [ReadOnly( false )]
        [Browsable( true )]
        public string strUporabnaCjelina {
            get {
                // Reads the zone's NazivZone, so renaming the zone elsewhere changes this field
                // too.
                return Zona.NazivZone;
            }
            set {
                if( Zona.NazivZone != value ) {
                    Zona.NazivZone = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable( false )]
        public VrstaZgrade VrstaZgrade {
            get {
                return _vrstaZgrade;
            }
            set {
                // Writes only on a real change, so reselecting the same type issues no SQL.
                if( _vrstaZgrade != value ) {
                    _vrstaZgrade = value;
                    // The update uses IdVrstaZgrade, which reads the field just assigned, so a
                    // null type is stored as 0.
                    ManageDB.ExecuteNonQuery( ManageDB.CreateSQLUpdate( this, "IdVrstaZgrade" ) );
                    // The change event fires after the database write, so listeners see the stored
                    // value.
                    OnPropertyValueChanged();
                }
            }
        }

        [DisplayName( "Vrsta zgrade" )]
        [Category( catOsnovniPodaci )]
        [Description( "Vrsta zgrade prema energetskom certifikatu." )]
        [ReadOnly( false )]
        [PropertyOrder( 201 )]
        [DefaultValue( "" )]
        [TypeConverter( typeof( cmbVrstaZgrade ) )]
        public string strVrstaZgrade {
            // "" when no type is set, so the placeholder still gets a value.
            get {
                if( this.VrstaZgrade != null ) {
                    return this.VrstaZgrade.Naziv;
                } else {
                    return "";
                }
            }
            // Convert.ToInt32 also throws FormatException when the text before ':' is not a whole
            // number. For example "x:Stambena" fails, and ":Stambena" gives an empty prefix that
            // fails the same way.
            set {
                // The grid value carries the id before the first ':'. For example "3:Stambena"
                // gives id 3. A value without ':' makes IndexOf return -1, and Substring then
                // throws ArgumentOutOfRangeException.
                int id = Convert.ToInt32( value.Substring( 0, value.IndexOf( ":" ) ) );
                // An id unknown to the collection stores null, which reads back as "" and as
                // IdVrstaZgrade 0.
                this.VrstaZgrade = VrstaZgrade_Collection.Instance.Find( id );
            }
        }

        [Browsable( false )]
        [DataBase( true )]
        public int IdVrstaZgrade {
            get {
                if( this.VrstaZgrade != null ) {
                    return this.VrstaZgrade.Id;
                } else {
                    return 0;
                }
            }
            // An unknown id stores null through the property, which the getter then returns as 0
            // on the next save.
            set {
                // Used by loading. It goes through the same change check, so loading the current
                // value writes nothing.
                this.VrstaZgrade = VrstaZgrade_Collection.Instance.Find( value );
            }
        }

        [DisplayName( "Ulica i kućni broj" )]
        [Category( catOsnovniPodaci )]
        [Description( "Ulica i kućni broj" )]
        [ReadOnly( false )]
        [Browsable( true )]
        public string strUlicaIKucniBroj {
            get {
                // Street and number live on the zone, like the building name.
                return Zona.UlicaIKucniBroj;
            }
            set {
                if( Zona.UlicaIKucniBroj != value ) {
                    Zona.UlicaIKucniBroj = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DisplayName( "Poštanski broj" )]
        [Category( catOsnovniPodaci )]
        [Description( "Poštanski broj" )]
        [ReadOnly( false )]
        [Browsable( true )]
        public string strPostanskiBroj {
            get {
                // Postal code is kept as text on the zone, so leading zeros and spaces are
                // preserved.
                return Zona.PostanskiBroj;
            }
            set {
                if( Zona.PostanskiBroj != value ) {
                    Zona.PostanskiBroj = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DisplayName( "Mjesto" )]
        [Category( catOsnovniPodaci )]
        [Description( "Mjesto" )]
        [ReadOnly( true )]
        [Browsable( true )]
        [Tag("OdabirNaselja")]
        public string strNaselje {
            // Read-only here. The Tag lets the editor open a settlement picker. Throws when the
            // zone has no Naselje.
            get {
                return Zona.Naselje.Naziv;
            }
        }

        /// <summary>
        /// Same dereference chain as strNaselje, returned as the settlement id's text. It throws in
        /// the same case.
        /// </summary>
        [Browsable( false )]
        public string strNaseljeId {
            get {
                return Zona.Naselje.Id.ToString();
            }
        }

        [DisplayName( "Katastarska čestica" )]
        [Category( catOsnovniPodaci )]
        [Description( "Katastarska čestica" )]
        [ReadOnly( false )]
        [Browsable( true )]
        public string strKatastarskaCestica {
            get {
                // Cadastral parcel text, stored on the zone.
                return Zona.KatastarskaCestica;
            }
            set {
                if( Zona.KatastarskaCestica != value ) {
                    Zona.KatastarskaCestica = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DisplayName( "Katastarska općina" )]
        [Category( catOsnovniPodaci )]
        [Description( "Katastarska općina" )]
        [ReadOnly( false )]
        [Browsable( true )]
        public string strKatastarskaOpcina {
            get {
                // Cadastral municipality text, stored on the zone.
                return Zona.KatastarskaOpcina;
            }
            set {
                if( Zona.KatastarskaOpcina != value ) {
                    Zona.KatastarskaOpcina = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DisplayName( "Vlasnik/investitor" )]
        [Category( catOsnovniPodaci )]
        [Description( "Vlasnik/investitor" )]
        [ReadOnly( false )]
        [Browsable( true )]
        public string strInvestitor {
            get {
                // Investor name from the project-wide data, shared by all certificates in the
                // project.
                return ProjectNew.logOpciPodaci.Instance.Investitor;
            }
            set {
                if( ProjectNew.logOpciPodaci.Instance.Investitor != value ) {
                    ProjectNew.logOpciPodaci.Instance.Investitor = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DisplayName( "Godina izgradnje" )]
        [Category( catOsnovniPodaci )]
        [Description( "Godina izgradnje" )]
        [ReadOnly( false )]
        [Browsable( true )]
        public string strGodinaIzgradnje {
            // Shows the stored year even when it is 0.
            get {
                return ProjectNew.logOpciPodaci.Instance.GodinaGradnje.ToString();
            }
            set {
                // Text that is not an integer is silently ignored and the old year stays.
                int godina = 0;
                // TryParse accepts surrounding spaces and a leading sign. So " 1998 " stores 1998
                // and "-5" stores -5, while "", "1998." or "abc" leave the old year.
                if( Int32.TryParse( value, out godina ) ) {
                    // No event is raised when the parsed year equals the stored one, for example
                    // typing "1998" over 1998.
                    if( ProjectNew.logOpciPodaci.Instance.GodinaGradnje != godina ) {
                        ProjectNew.logOpciPodaci.Instance.GodinaGradnje = godina;
                        OnPropertyValueChanged();
                    }
                }
            }
        }

        [DisplayName( "Godina zadnje rekonstrukcije" )]
        [Category( catOsnovniPodaci )]
        [Description( "Godina zadnje rekonstrukcije" )]
        [ReadOnly( false )]
        [Browsable( true )]
        public string strGodinaRekostrukcije {
            get {
                // A year of 0 means "never reconstructed" and is shown as "".
                if( ProjectNew.logOpciPodaci.Instance.GodinaZadnjeRekostrukcije != 0 ) {
                    return ProjectNew.logOpciPodaci.Instance.GodinaZadnjeRekostrukcije.ToString();
                } else {
                    return "";
                }
            }
            // Typing "0" stores 0, which the getter then shows as "". An empty cell fails
            // TryParse, so clearing the cell keeps the previous year.
            set {
                int godina = 0;
                if( Int32.TryParse( value, out godina ) ) {
                    if( ProjectNew.logOpciPodaci.Instance.GodinaZadnjeRekostrukcije != godina ) {
                        ProjectNew.logOpciPodaci.Instance.GodinaZadnjeRekostrukcije = godina;
                        OnPropertyValueChanged();
                    }
                }
            }
        }

        [Browsable( false )]
        public StanjeZgrade StanjeZgrade {
            // Derived from the zone flags, with this precedence: new, then reconstruction,
            // otherwise existing. The third test is the negation of the second, so one of the
            // three branches always returns.
            get {
                if( Zona.ChkNovaZgrada ) {
                    // Find may return null if the collection lacks the enum id. strStanjeZgrade
                    // covers that case, but CheckNova and the others do not.
                    return StanjeZgrade_Collection.Instance.Find( (int)StanjeZgrade_Collection.enumStanjeZgrade.nova );
                } else if( Zona.ChkRekonstrukcija ) {
                    // Reached only when the new-building flag is false, so a zone marked both new
                    // and reconstructed reads as new.
                    return StanjeZgrade_Collection.Instance.Find( (int)StanjeZgrade_Collection.enumStanjeZgrade.rekonstrukcija );
                } else if( !Zona.ChkRekonstrukcija ) {
                    return StanjeZgrade_Collection.Instance.Find( (int)StanjeZgrade_Collection.enumStanjeZgrade.postojeca );
                }
                return _stanjeZgrade;
            }
        }

        #endregion 02. Građevina

        #region 03. Svojstva

        [DisplayName( "Stanje zgrade" )]
        [Category( catSvojstva )]
        [Description( "Stanje zgrade (nova, postojeća, rekostrukcija)." )]
        [ReadOnly( true )]
        [PropertyOrder( 201 )]
        [DefaultValue( "nova" )]
        public string strStanjeZgrade {
            get {
                // Read-only in the grid. The state follows the zone's new-building and
                // reconstruction flags rather than any column in this row.
                if( this.StanjeZgrade != null ) {
                    return this.StanjeZgrade.Naziv;
                } else {
                    return "";
                }
            }
        }

        [Browsable( false )]
        public SlozenostZgrade SlozenostZgrade {
            get {
                return _slozenostZgrade;
            }
            set {
                // Same change check as VrstaZgrade, so only real changes reach the database.
                if( _slozenostZgrade != value ) {
                    _slozenostZgrade = value;
                    // The update reads IdSlozenostZgrade, which reflects the field just assigned,
                    // so a null complexity is stored as 0.
                    ManageDB.ExecuteNonQuery( ManageDB.CreateSQLUpdate( this, "IdSlozenostZgrade" ) );
                }
            }
        }

        [DisplayName( "Složenost zgrade" )]
        [Category( catSvojstva )]
        [Description( "Složenost tehničkog sustava zgrade." )]
        [ReadOnly( false )]
        [PropertyOrder( 201 )]
        [DefaultValue( "zgrada s jednostavnim tehničkim sustavom" )]
        [TypeConverter( typeof( cmbSlozenostZgrade ) )]
        public string strSlozenostZgrade {
            get {
                if( this.SlozenostZgrade != null ) {
                    return this.SlozenostZgrade.Naziv;
                } else {
                    return "";
                }
            }
            // An id unknown to the collection stores null. That null reads back as "" and 0, and
            // makes CheckJednostavni and CheckSlozeni throw.
            set {
                // Same "id:name" parsing as strVrstaZgrade, with the same exception when ':' is
                // missing.
                int id = Convert.ToInt32( value.Substring( 0, value.IndexOf( ":" ) ) );
                this.SlozenostZgrade = SlozenostZgrade_Collection.Instance.Find( id );
            }
        }

        [Browsable( false )]
        [DataBase( true )]
        public int IdSlozenostZgrade {
            get {
                if( this.SlozenostZgrade != null ) {
                    return this.SlozenostZgrade.Id;
                } else {
                    return 0;
                }
            }
            set {
                // Loading path. Find's result goes through the same change check, so reloading an
                // unchanged id issues no SQL.
                this.SlozenostZgrade = SlozenostZgrade_Collection.Instance.Find( value );
            }
        }

        [DisplayName( "A<sub>k</sub> [m<sup>2</sup>]" )]
        [Category( catSvojstva )]
        [Browsable( true )]
        [Description( "Ploština korisne površine A<sub>k</sub> [m<sup>2</sup>]" )]
        [ReadOnly( true )]
        public string strPlostinaKorisnePovrsine {
            get {
                // Two decimals, using the current culture's decimal separator.
                return String.Format( "{0:0.00}", Zona.PlostinaKorisnePovrsine );
            }
        }

        [DisplayName( "A [m<sup>2</sup>]" )]
        [Category( catSvojstva )]
        [Browsable( true )]
        [Description( "Ploština bruto površine A [m<sup>2</sup>]" )]
        [ReadOnly( true )]
        public string strPlostinaBrutoPovrsina {
            get {
                // The value is read from the zone's PlostinaProcelja and formatted with two
                // decimals for the template's gross-area field.
                return String.Format( "{0:0.00}", Zona.PlostinaProcelja );
            }
        }

        [DisplayName( "f<sub>0</sub> [m<sup>-1</sup>]" )]
        [Category( catSvojstva )]
        [Browsable( true )]
        [Description( "Faktor oblika zgrade f<sub>0</sub> [m<sup>-1</sup>]" )]
        [ReadOnly( true )]
        public string strFaktorOblika {
            get {
                // Shape factor from the zone. For example 0.456 is printed as "0.46" with the
                // culture's separator.
                return String.Format( "{0:0.00}", Zona.FaktorOblikaZgrade );
            }
        }

        /// <summary>
        /// Design-temperature class for the certificate form: 1 when θint,H is at least 18,
        /// otherwise 2. For example 20 °C gives 1 and 15 °C gives 2.
        /// </summary>
        [Browsable( false )]
        public int UnutarnjaProjektnaTemp {
            get {
                if( Theta_int_H >= 18 ) {
                    return 1;
                } else {
                    return 2;
                }
            }
        }

        [Browsable( false )]
        public string strUnutarnjaProjektnaTemp {
            get {
                // The value is 1 or 2, so the text is a single digit in any culture.
                return UnutarnjaProjektnaTemp.ToString();
            }
        }

        /// <summary>
        /// 1 when the coldest-month mean outside temperature Te is at most 3.0 °C, otherwise 2. For
        /// example -1.2 gives 1 and 6.5 gives 2.
        /// </summary>
        [Browsable( false )]
        public int SredMjesecnaTempVanjskogZrakaNajhladnijegMjeseca {
            get {
                if( Zona.Te <= 3.0 ) {
                    return 1;
                } else {
                    return 2;
                }
            }
        }

        [Browsable( false )]
        public string strSredMjesecnaTempVanjskogZrakaNajhladnijegMjeseca {
            get {
                // Text form of the 1-or-2 climate flag for the template, driven by Zona.Te.
                return SredMjesecnaTempVanjskogZrakaNajhladnijegMjeseca.ToString();
            }
        }

        [DisplayName( "Meteorološka postaja" )]
        [Category( catSvojstva )]
        [Browsable( true )]
        [Description( "Meteorološka postaja" )]
        [ReadOnly( true )]
        public string strMeteroloskaPostaja {
            get {
                // Comes from the project's city, not from the zone.
                return ProjectNew.logNewProject.Instance.Grad.ReferentnaPostaja.NazivGrada;
            }
        }

        [Browsable( false )]
        public double CO2_Ref {
            get {
                // Taken from the shared primary-energy object, which PrimarnaEnergija creates on
                // first use.
                return this.PrimarnaEnergija.Zona_CO2;
            }
        }

        [DisplayName( "Emisija CO2, ref" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strCO2_Ref {
            get {
                // Formatting only. Whether the number is current depends on the last
                // OsvjeziProracune.
                return String.Format( "{0:0.00}", CO2_Ref );
            }
        }

        [Browsable( false )]
        public double CO2S_Ref {
            get {
                // Specific value per useful area. For example 3000 kg over 120 m2 is 25 kg/m2. The
                // cast makes the division a float division, and any result that NumberIsValid
                // rejects is reported as 0.
                float co2S = (float)CO2_Ref / Zona.PlostinaKorisnePovrsine;
                if( !SharedGlobals.NumberIsValid( co2S ) ) {
                    co2S = 0;
                }
                // The float result widens to double on return, so the getter's type does not
                // change the precision of the division.
                return co2S;
            }
        }

        [DisplayName( "Specifična emisija CO2, ref" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strCO2S_Ref {
            get {
                return String.Format( "{0:0.00}", CO2S_Ref );
            }
        }

        [Browsable( false )]
        public double CO2_Stvarni {
            get {
                return this.PrimarnaEnergija.Zona_CO2;
            }
        }

        [DisplayName( "Emisija CO2, stvarni" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strCO2_Stvarni {
            get {
                return String.Format( "{0:0.00}", CO2_Stvarni );
            }
        }

        [Browsable( false )]
        public double CO2S_Stvarni {
            get {
                // Same per-area division and 0 fallback as CO2S_Ref.
                float co2S = (float)CO2_Stvarni / Zona.PlostinaKorisnePovrsine;
                if( !SharedGlobals.NumberIsValid( co2S ) ) {
                    co2S = 0;
                }
                return co2S;
            }
        }

        [DisplayName( "Specifična emisija CO2, stvarni" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strCO2S_Stvarni {
            get {
                return String.Format( "{0:0.00}", CO2S_Stvarni );
            }
        }

        [DisplayName( "E<sub>prim</sub> [kWh/m<sup>2</sup>a]" )]
        [Category( catSvojstva )]
        [Browsable( true )]
        [Description( "Specifična godišnja primarna energija [kWh/m<sup>2</sup>a]" )]
        [ReadOnly( true )]
        public string strEprimS {
            get {
                // The same text goes into both !%EprimIzracun%! and !%EprimS%! in
                // PopuniDictionary.
                return String.Format( "{0:0.00}", EprimS );
            }
        }

        [DisplayName( "" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public EnergetskiRazred EnergetskiRazred {
            get {
                // Climate category passed to the class lookup: 1 continental, 2 coastal, 0 when
                // the active city has neither flag. Continental wins when both flags are set.
                int regija = 0;
                if( this.CheckKontinentalna ) {
                    regija = 1;
                } else if( this.CheckPrimorska ) {
                    regija = 2;
                }

                // Needs VrstaZgrade to be set. A null type throws here and in every property that
                // reads the class.
                int razred = Proracuni.Certifikat.EnergetskiRazredGranice_Collection.Instance.IzracunajEnergetskiRazred( this.VrstaZgrade.Id, regija, this.EprimS );
                // Find receives the class id returned by IzracunajEnergetskiRazred. An id unknown
                // to the collection gives null, and strEnergetskiRazred and strEnergetskiRazredId
                // then throw.
                return EnergetskiRazred_Collection.Instance.Find( razred );
            }
        }

        [DisplayName( "Energetski razred" )]
        [Category( catSvojstva )]
        [Browsable( true )]
        [Description( "Energetski razred po E<sub>prim</sub>" )]
        [ReadOnly( true )]
        public string strEnergetskiRazred {
            get {
                // Each read recomputes the class from E_prim, the building type and the active
                // city's climate flags.
                return this.EnergetskiRazred.Naziv;
            }
        }

        [Browsable( false )]
        public string strEnergetskiRazredId {
            get {
                // Id of the same recomputed class, as text.
                return this.EnergetskiRazred.Id.ToString();
            }
        }

        [DisplayName( "Q<sub>H,nd</sub> [kWh/m<sup>2</sup>a]" )]
        [Category( catSvojstva )]
        [Browsable( true )]
        [Description( "Specifična godišnja potrebna toplinska energija za grijanje [kWh/m<sup>2</sup>a]" )]
        [ReadOnly( true )]
        public string strQ_H_nd {
            get {
                // Same text as strQHndS, since both format QHndS with two decimals. The template
                // receives it under !%QHndIzracun%!.
                return String.Format( "{0:0.00}", QHndS );
            }
        }

        [DisplayName( "" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public EnergetskiRazred_QHnd EnergetskiRazred_QHnd {
            get {
                // Class by specific heating need alone. It does not depend on building type or
                // climate.
                return EnergetskiRazredGranice_QHnd_Collection.Instance.OdrediRazred( QHndS );
            }
        }

        [DisplayName( "Energ. razred po Q<sub>H,nd</sub>" )]
        [Category( catSvojstva )]
        [Browsable( true )]
        [Description( "Energetski razred zgrade određen po Q<sub>H,nd</sub>" )]
        [ReadOnly( true )]
        public string strEnergetskiRazred_SpecGodisPotrebaGrijanje {
            get {
                // Throws if OdrediRazred returns no class for the value.
                return this.EnergetskiRazred_QHnd.Naziv;
            }
        }

        [Browsable( false )]
        public string energetskiRazredId_SpecGodisPotrebaGrijanje {
            get {
                // Id of the same Q_H,nd class, recomputed on each read.
                return this.EnergetskiRazred_QHnd.Id.ToString();
            }
        }

        #endregion 03. Svojstva

        #region 04. OdgovorneOsobe

        [DisplayName( "Izvođač radova" )]
        [Category( catOsobe )]
        [Description( "Izvođač radova." )]
        [ReadOnly( false )]
        [Browsable( true )]
        public string strIzvodjac {
            get {
                // Contractor name from the project-wide data, shared across certificates.
                return ProjectNew.logOpciPodaci.Instance.Izvodjac;
            }
            set {
                if( ProjectNew.logOpciPodaci.Instance.Izvodjac != value ) {
                    ProjectNew.logOpciPodaci.Instance.Izvodjac = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DisplayName( "Glavni projektant" )]
        [Category( catOsobe )]
        [Description( "Projektant glavnog projekta" )]
        [ReadOnly( false )]
        [Browsable( true )]
        public string strGlavniProjektant {
            get {
                // Lead designer from the project-wide data, with the same compare-then-notify
                // pattern.
                return ProjectNew.logOpciPodaci.Instance.GlavniProjektant;
            }
            set {
                if( ProjectNew.logOpciPodaci.Instance.GlavniProjektant != value ) {
                    ProjectNew.logOpciPodaci.Instance.GlavniProjektant = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DisplayName( "Ovlaštena pravna osoba" )]
        [Category( catOsobe )]
        [Description( "Naziv ovlaštene pravne osobe" )]
        [ReadOnly( false )]
        [Browsable( true )]
        [DataBase( true )]
        public string strOvlastenaPravnaOsoba {
            // Stored in this row, unlike the client and designer fields, which are project-wide.
            get {
                return _strOvlastenaPravnaOsoba;
            }
            set {
                // Each real change issues its own UPDATE for that one column, then raises the
                // change event.
                if( _strOvlastenaPravnaOsoba != value ) {
                    // The field is assigned before the update, so the statement reads the new
                    // value for this column.
                    _strOvlastenaPravnaOsoba = value;
                    // One UPDATE per changed column. Editing three fields issues three separate
                    // statements.
                    ManageDB.ExecuteNonQuery( ManageDB.CreateSQLUpdate( this, "strOvlastenaPravnaOsoba" ) );
                    OnPropertyValueChanged();
                }
            }
        }

        [DisplayName( "Registarski broj" )]
        [Category( catOsobe )]
        [Description( "Registarski broj osobe koja je izdala energetski certifikat." )]
        [ReadOnly( false )]
        [Browsable( true )]
        [DataBase( true )]
        public string strRegBroj {
            get {
                return _strRegBroj;
            }
            set {
                if( _strRegBroj != value ) {
                    _strRegBroj = value;
                    // Same single-column write as strOvlastenaPravnaOsoba, here for the
                    // registration number.
                    ManageDB.ExecuteNonQuery( ManageDB.CreateSQLUpdate( this, "strRegBroj" ) );
                    OnPropertyValueChanged();
                }
            }
        }

        [DisplayName( "Ovlaštena fizička osoba" )]
        [Category( catOsobe )]
        [Description( "Ime i prezime imenovane osobe u ovlaštenoj pravnoj osobi ili ime i prezime ovlaštene fizičke osobe." )]
        [ReadOnly( false )]
        [Browsable( true )]
        [DataBase( true )]
        public string strOvlastenaFizickaOsoba {
            get {
                return _strOvlastenaFizickaOsoba;
            }
            set {
                if( _strOvlastenaFizickaOsoba != value ) {
                    _strOvlastenaFizickaOsoba = value;
                    // Same single-column write, for the named natural person.
                    ManageDB.ExecuteNonQuery( ManageDB.CreateSQLUpdate( this, "strOvlastenaFizickaOsoba" ) );
                    OnPropertyValueChanged();
                }
            }
        }

        #region Gradjevinski

        [DisplayName( "Građevinski/arhitektonski dio" )]
        [Category( catOsobe )]
        [Description( "Podaci o ovlaštenim osobama koje su sudjelovale u izradi građevinskog/arhitektonskog dijela energetskog certifikata." )]
        [ReadOnly( false )]
        public OdgovornaOsoba GradjevinskiDio {
            // Created on first access and bound to this certificate. The three str… fields below
            // mirror its values.
            get {
                if( _gradjevinskiDio == null ) {
                    // The part receives this certificate in its constructor. Because SetupFields
                    // nulls the field, each newly built certificate starts with a new part.
                    _gradjevinskiDio = new OdgovornaOsoba( this );
                }
                return _gradjevinskiDio;
            }
        }

        [Browsable( false )]
        [DataBase( true )]
        public string strGradjevinar {
            get {
                return _strGradjevinar;
            }
            // Keeps the part object and the column in step: the value goes into the part first,
            // then to the database.
            set {
                // A loaded value of "" matches the SetupFields default, so the setter does nothing
                // and the part keeps whatever values it started with.
                if( _strGradjevinar != value ) {
                    _strGradjevinar = value;
                    // Reading GradjevinskiDio here creates the part if needed, so loading from the
                    // database also fills the parts.
                    this.GradjevinskiDio.strOvlastenaOsoba = value;
                    // Both the part and the column hold the new text before the event fires.
                    ManageDB.ExecuteNonQuery( ManageDB.CreateSQLUpdate( this, "strGradjevinar" ) );
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable( false )]
        [DataBase( true )]
        public string strGradjevinarPravna {
            get {
                return _strGradjevinarPravna;
            }
            set {
                if( _strGradjevinarPravna != value ) {
                    _strGradjevinarPravna = value;
                    // Same field, part and column order as strGradjevinar, for the legal entity.
                    this.GradjevinskiDio.strPravnaOsoba = value;
                    ManageDB.ExecuteNonQuery( ManageDB.CreateSQLUpdate( this, "strGradjevinarPravna" ) );
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable( false )]
        [DataBase( true )]
        public string strGradjevinarRegBroj {
            get {
                return _strGradjevinarRegBroj;
            }
            set {
                if( _strGradjevinarRegBroj != value ) {
                    _strGradjevinarRegBroj = value;
                    // Same order, for the registration number of the civil section.
                    this.GradjevinskiDio.strRegistarskiBroj = value;
                    ManageDB.ExecuteNonQuery( ManageDB.CreateSQLUpdate( this, "strGradjevinarRegBroj" ) );
                    OnPropertyValueChanged();
                }
            }
        }

        #endregion Gradjevinski

        #region Strojarski

        [DisplayName( "Strojarski dio" )]
        [Category( catOsobe )]
        [Description( "Podaci o ovlaštenim osobama koje su sudjelovale u izradi strojarskog dijela energetskog certifikata." )]
        [ReadOnly( false )]
        public OdgovornaOsoba StrojarskiDio {
            get {
                if( _strojarskiDio == null ) {
                    _strojarskiDio = new OdgovornaOsoba( this );
                }
                return _strojarskiDio;
            }
        }

        [Browsable( false )]
        [DataBase( true )]
        public string strStrojar {
            get {
                return _strStrojar;
            }
            set {
                // A loaded "" matches the default here too, so the mechanical part is neither
                // created nor changed by that value.
                if( _strStrojar != value ) {
                    _strStrojar = value;
                    // Pushes the value into the mechanical part, which its getter creates if
                    // needed.
                    this.StrojarskiDio.strOvlastenaOsoba = value;
                    ManageDB.ExecuteNonQuery( ManageDB.CreateSQLUpdate( this, "strStrojar" ) );
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable( false )]
        [DataBase( true )]
        public string strStrojarPravna {
            get {
                return _strStrojarPravna;
            }
            set {
                if( _strStrojarPravna != value ) {
                    _strStrojarPravna = value;
                    // Same field, part and column order, for the mechanical legal entity.
                    this.StrojarskiDio.strPravnaOsoba = value;
                    ManageDB.ExecuteNonQuery( ManageDB.CreateSQLUpdate( this, "strStrojarPravna" ) );
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable( false )]
        [DataBase( true )]
        public string strStrojarRegBroj {
            get {
                return _strStrojarRegBroj;
            }
            set {
                if( _strStrojarRegBroj != value ) {
                    _strStrojarRegBroj = value;
                    // Same order, for the mechanical registration number.
                    this.StrojarskiDio.strRegistarskiBroj = value;
                    ManageDB.ExecuteNonQuery( ManageDB.CreateSQLUpdate( this, "strStrojarRegBroj" ) );
                    OnPropertyValueChanged();
                }
            }
        }

        #endregion Strojarski

        #region Elektrotehnicki

        [DisplayName( "Elektrotehnički dio" )]
        [Category( catOsobe )]
        [Description( "Podaci o ovlaštenim osobama koje su sudjelovale u izradi elektrotehničkog dijela energetskog certifikata." )]
        [ReadOnly( false )]
        public OdgovornaOsoba ElektrotehnickiDio {
            get {
                if( _elektrotehnickiDio == null ) {
                    _elektrotehnickiDio = new OdgovornaOsoba( this );
                }
                return _elektrotehnickiDio;
            }
        }

        [Browsable( false )]
        [DataBase( true )]
        public string strElektrotehnicar {
            get {
                return _strElektrotehnicar;
            }
            set {
                // Same rule for the electrical section. An unchanged value skips the part, the SQL
                // and the event.
                if( _strElektrotehnicar != value ) {
                    _strElektrotehnicar = value;
                    this.ElektrotehnickiDio.strOvlastenaOsoba = value;
                    ManageDB.ExecuteNonQuery( ManageDB.CreateSQLUpdate( this, "strElektrotehnicar" ) );
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable( false )]
        [DataBase( true )]
        public string strElektrotehnicarPravna {
            get {
                return _strElektrotehnicarPravna;
            }
            set {
                if( _strElektrotehnicarPravna != value ) {
                    _strElektrotehnicarPravna = value;
                    // Same field, part and column order, for the electrical legal entity.
                    this.ElektrotehnickiDio.strPravnaOsoba = value;
                    ManageDB.ExecuteNonQuery( ManageDB.CreateSQLUpdate( this, "strElektrotehnicarPravna" ) );
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable( false )]
        [DataBase( true )]
        public string strElektrotehnicarRegBr {
            get {
                return _strElektrotehnicarRegBr;
            }
            set {
                if( _strElektrotehnicarRegBr != value ) {
                    _strElektrotehnicarRegBr = value;
                    // Same order. The column is named strElektrotehnicarRegBr, and the update
                    // passes that exact name.
                    this.ElektrotehnickiDio.strRegistarskiBroj = value;
                    ManageDB.ExecuteNonQuery( ManageDB.CreateSQLUpdate( this, "strElektrotehnicarRegBr" ) );
                    OnPropertyValueChanged();
                }
            }
        }

        #endregion Elektrotehnicki

        #endregion 04. OdgovorneOsobe

        #region 05. Termotehnicki

        [DisplayName( "Termotehnički sustavi" )]
        [Category( catTermotehnicki )]
        [Description( "Podaci o termotehničkim sustavima zgrade." )]
        [ReadOnly( true )]
        [Browsable( true )]
        [Tag("TermotehnickiCertifikat")]
        public string strTermotehnickiCertifikat {
            // Fixed text. The Tag lets the editor open a separate form for the thermotechnical
            // data.
            get {
                return "Otvorite formu za unos";
            }
        }

        #endregion 05. Termotehnicki

        #region 06. Ostalo

        /// <summary>
        /// Value of the wall with the largest area in the zone. -1 means the zone has no such wall.
        /// The str form shows "" for that case, and the Da/Ne checks mark neither box.
        /// </summary>
        [Browsable( false )]
        public float VanjskiU {
            get {
                // GetZidMaxPovrsine receives the zone as is. A null zone goes through to that
                // call.
                Proracuni.GradjevniDijelovi.GradjevniDio zid = Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.GetZidMaxPovrsine( this.Zona );
                if( zid != null ) {
                    // Each read looks the wall up again, so a caller that reads this twice does
                    // the search twice.
                    return zid.LogProracunU.U;
                }
                // The sentinel is compared by exact equality in strVanjskiU and the Da/Ne checks.
                // The literal -1 there converts to float, so it matches -1f exactly.
                return -1f;
            }
        }

        [DisplayName( "Vanjski zidovi U [W/(m2K)]" )]
        [Category( catOstalo )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strVanjskiU {
            get {
                if( VanjskiU != -1 ) {
                    // VanjskiU is read again here, which repeats the wall search. For example a U
                    // of 0.283 prints as "0.28".
                    return String.Format( "{0:0.00}", VanjskiU );
                }
                return "";
            }
        }

        /// <summary>
        /// Limit for the same largest wall, with the same -1 sentinel.
        /// </summary>
        [Browsable( false )]
        public float VanjskiUdop {
            get {
                Proracuni.GradjevniDijelovi.GradjevniDio zid = Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.GetZidMaxPovrsine( this.Zona );
                if( zid != null ) {
                    // MaxU comes from the same wall's U calculation, so the value and its limit
                    // describe one element.
                    return zid.LogProracunU.MaxU;
                }
                return -1f;
            }
        }

        [DisplayName( "Vanjski zidovi U dop [W/(m2K)]" )]
        [Category( catOstalo )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strVanjskiUdop {
            get {
                if( VanjskiUdop != -1 ) {
                    // Reads the limit again for formatting, repeating the wall search.
                    return String.Format( "{0:0.00}", VanjskiUdop );
                }
                return "";
            }
        }

        /// <summary>
        /// Roof, floor, ceiling, unheated and partition values below follow the same pattern: the
        /// largest element of that kind, and -1 when there is none.
        /// </summary>
        [Browsable( false )]
        public float KrovU {
            get {
                // GetKrovMaxPovrsine chooses the roof. Its U and MaxU are read in separate
                // getters, each repeating the search.
                Proracuni.GradjevniDijelovi.GradjevniDio krov = Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.GetKrovMaxPovrsine( this.Zona );
                if( krov != null ) {
                    return krov.LogProracunU.U;
                }
                return -1f;
            }
        }

        [DisplayName( "Krovovi U [W/(m2K)]" )]
        [Category( catOstalo )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strKrovU {
            get {
                if( KrovU != -1 ) {
                    return String.Format( "{0:0.00}", KrovU );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float KrovUdop {
            get {
                Proracuni.GradjevniDijelovi.GradjevniDio krov = Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.GetKrovMaxPovrsine( this.Zona );
                if( krov != null ) {
                    // Limit taken from the same roof's U calculation.
                    return krov.LogProracunU.MaxU;
                }
                return -1f;
            }
        }

        [DisplayName( "Krovovi dop U [W/(m2K)]" )]
        [Category( catOstalo )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strKrovUdop {
            get {
                if( KrovUdop != -1 ) {
                    return String.Format( "{0:0.00}", KrovUdop );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float TloU {
            get {
                // The Tlo properties read the floor that GetPodMaxPovrsine selects for the zone.
                Proracuni.GradjevniDijelovi.GradjevniDio tlo = Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.GetPodMaxPovrsine( this.Zona );
                if( tlo != null ) {
                    return tlo.LogProracunU.U;
                }
                return -1f;
            }
        }

        [DisplayName( "Podovi U [W/(m2K)]" )]
        [Category( catOstalo )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strTloU {
            get {
                if( TloU != -1 ) {
                    return String.Format( "{0:0.00}", TloU );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float TloUdop {
            get {
                Proracuni.GradjevniDijelovi.GradjevniDio tlo = Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.GetPodMaxPovrsine( this.Zona );
                if( tlo != null ) {
                    return tlo.LogProracunU.MaxU;
                }
                return -1f;
            }
        }

        [DisplayName( "Podovi dop U [W/(m2K)]" )]
        [Category( catOstalo )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strTloUdop {
            get {
                if( TloUdop != -1 ) {
                    return String.Format( "{0:0.00}", TloUdop );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float StropU {
            get {
                // Ceiling chosen by GetStropMaxPovrsine. The -1 sentinel applies when it returns
                // null.
                Proracuni.GradjevniDijelovi.GradjevniDio strop = Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.GetStropMaxPovrsine( this.Zona );
                if( strop != null ) {
                    return strop.LogProracunU.U;
                }
                return -1f;
            }
        }

        [DisplayName( "Stropovi U [W/(m2K)]" )]
        [Category( catOstalo )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strStropU {
            get {
                if( StropU != -1 ) {
                    return String.Format( "{0:0.00}", StropU );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float StropUdop {
            get {
                Proracuni.GradjevniDijelovi.GradjevniDio strop = Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.GetStropMaxPovrsine( this.Zona );
                if( strop != null ) {
                    return strop.LogProracunU.MaxU;
                }
                return -1f;
            }
        }

        [DisplayName( "Stropovi dop U [W/(m2K)]" )]
        [Category( catOstalo )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strStropUdop {
            get {
                if( StropUdop != -1 ) {
                    return String.Format( "{0:0.00}", StropUdop );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float NegrijaniU {
            get {
                // Element toward unheated space, chosen by GetNegrijaniMaxPovrsine.
                Proracuni.GradjevniDijelovi.GradjevniDio negrijani = Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.GetNegrijaniMaxPovrsine( this.Zona );
                if( negrijani != null ) {
                    return negrijani.LogProracunU.U;
                }
                return -1f;
            }
        }

        [DisplayName( "Negrijani U [W/(m2K)]" )]
        [Category( catOstalo )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strNegrijaniU {
            get {
                if( NegrijaniU != -1 ) {
                    return String.Format( "{0:0.00}", NegrijaniU );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float NegrijaniUdop {
            get {
                Proracuni.GradjevniDijelovi.GradjevniDio negrijani = Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.GetNegrijaniMaxPovrsine( this.Zona );
                if( negrijani != null ) {
                    return negrijani.LogProracunU.MaxU;
                }
                return -1f;
            }
        }

        [DisplayName( "Negrijani dop U [W/(m2K)]" )]
        [Category( catOstalo )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strNegrijaniUdop {
            get {
                if( NegrijaniUdop != -1 ) {
                    return String.Format( "{0:0.00}", NegrijaniUdop );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float ProzorU {
            get {
                // Window chosen by the collection's certificate rule for the largest opening. Uw
                // is the whole window, Ug below is the glazing only.
                Proracuni.Otvori.Otvor prozor = Proracuni.Otvori.OtvorCollection.Instance.GetOtvorMaxPovrsinaZaCertifikatByZone( this.Zona );
                // Null when the collection selects no opening for the certificate in this zone,
                // which gives the -1 sentinel below.
                if( prozor != null ) {
                    return prozor.Uw;
                }
                return -1f;
            }
        }

        [DisplayName( "Prozori U [W/(m2K)]" )]
        [Category( catOstalo )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strProzorU {
            get {
                if( ProzorU != -1 ) {
                    return String.Format( "{0:0.00}", ProzorU );
                }
                return "";
            }
        }

        /// <summary>
        /// The limit comes from the "CertifikatProzor" opening type, evaluated at an inside
        /// temperature and at Te. The inside temperature is the average over the zone's elements
        /// when any exist, otherwise the zone's Ti.
        /// </summary>
        [Browsable( false )]
        public float ProzorUdop {
            get {
                // Starts at 0, but one of the two branches below always overwrites it.
                float t_unutarnji = 0;
                // The list is fetched only for its count. The averaging call then walks the zone's
                // elements again. For example a zone with no elements and Ti 20 uses 20.
                if( Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.GetListByZone( this.Zona ).Count > 0 ) {
                    t_unutarnji = Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.IzracunajProsjecnuTemperaturu( this.Zona );
                } else {
                    // Fallback for a zone with no building elements, where no average can be
                    // taken.
                    t_unutarnji = this.Zona.Ti;
                }

                // Throws if no opening type matches "CertifikatProzor" with 1.
                return Proracuni.Otvori.TipOtvoraCollection.Instance.Find( "CertifikatProzor", 1 ).IzracunajMaxUw( t_unutarnji, this.Zona.Te );
            }
        }

        [DisplayName( "Prozori dop U [W/(m2K)]" )]
        [Category( catOstalo )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strProzorUdop {
            get {
                // ProzorUdop comes from the opening type rather than from a window, so the zone
                // having no window does not by itself make it -1.
                if( ProzorUdop != -1 ) {
                    return String.Format( "{0:0.00}", ProzorUdop );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float OstakljeniProzorU {
            get {
                // Same window as ProzorU, found by a second lookup of its own.
                Proracuni.Otvori.Otvor prozor = Proracuni.Otvori.OtvorCollection.Instance.GetOtvorMaxPovrsinaZaCertifikatByZone( this.Zona );
                if( prozor != null ) {
                    return prozor.Ug;
                }
                return -1f;
            }
        }

        [DisplayName( "Ostakljeni dio prozora U [W/(m2K)]" )]
        [Category( catOstalo )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strOstakljeniProzorU {
            get {
                if( OstakljeniProzorU != -1 ) {
                    return String.Format( "{0:0.00}", OstakljeniProzorU );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float OstakljeniProzorUdop {
            get {
                Proracuni.Otvori.Otvor prozor = Proracuni.Otvori.OtvorCollection.Instance.GetOtvorMaxPovrsinaZaCertifikatByZone( this.Zona );
                if( prozor != null ) {
                    // MaxUg is stored on that window, unlike ProzorUdop, which is computed from an
                    // opening type and the temperatures.
                    return prozor.MaxUg;
                }

                return -1f;
            }
        }

        [DisplayName( "Ostakljeni dio prozora dop U [W/(m2K)]" )]
        [Category( catOstalo )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strOstakljeniProzorUdop {
            get {
                if( OstakljeniProzorUdop != -1 ) {
                    return String.Format( "{0:0.00}", OstakljeniProzorUdop );
                }
                return "";
            }
        }

        [Browsable( false )]
        [DisplayName( "Vanjska vrata U [W/(m2K)]" )]
        public float VrataU {
            get {
                // Door with the largest area chosen by the collection's certificate rule. Its Uw
                // is used as the door U-value.
                Proracuni.Otvori.Otvor vrata = Proracuni.Otvori.OtvorCollection.Instance.GetVrataMaxPovrsinaZaCertifikatByZone( this.Zona );
                if( vrata != null ) {
                    return vrata.Uw;
                }
                return -1f;
            }
        }

        [DisplayName( "Vanjska vrata U [W/(m2K)]" )]
        [Category( catOstalo )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strVrataU {
            get {
                if( VrataU != -1 ) {
                    // The door sentinel is -1, so a zone without doors shows "" here while
                    // strVrataUdop still prints a limit.
                    return String.Format( "{0:0.00}", VrataU );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float VrataUdop {
            get {
                float t_unutarnji = 0;
                if( Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.GetListByZone( this.Zona ).Count > 0 ) {
                    t_unutarnji = Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.IzracunajProsjecnuTemperaturu( this.Zona );
                } else {
                    t_unutarnji = this.Zona.Ti;
                }
                // Same inside-temperature rule as ProzorUdop, using the "CertifikatVrata" type.
                return Proracuni.Otvori.TipOtvoraCollection.Instance.Find( "CertifikatVrata", 1 ).IzracunajMaxUw( t_unutarnji, this.Zona.Te );
            }
        }

        [DisplayName( "Vanjska vrata dop U [W/(m2K)]" )]
        [Category( catOstalo )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strVrataUdop {
            get {
                // Always formatted, even when the zone has no doors.
                return String.Format( "{0:0.00}", VrataUdop );
            }
        }

        [Browsable( false )]
        public float RoleteU {
            get {
                Proracuni.Otvori.Otvor rolete = Proracuni.Otvori.OtvorCollection.Instance.GetRoleteMaxPovrsinaZaCertifikatByZone( this.Zona );
                if( rolete != null ) {
                    return rolete.Uw;
                }
                // Returns 0, not -1, when there is no roller-shutter box. strRoleteU therefore
                // shows "0.00" and CheckRoleteUDa compares 0 with the limit.
                return 0;
            }
        }

        [DisplayName( "U<sub>kut.rolete</sub> [W/(m<sup>2</sup>K)]" )]
        [Category( catOstalo )]
        [Browsable( true )]
        [Description( "Koeficijent prolaska topline kroz stjenke kutije za rolete [W/(m<sup>2</sup>K)]" )]
        [ReadOnly( true )]
        public string strRoleteU {
            get {
                if( RoleteU != -1 ) {
                    return String.Format( "{0:0.00}", RoleteU );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float RoleteUdop {
            get {
                float t_unutarnji = 0;
                // Same inside-temperature choice as ProzorUdop, from the average over the zone's
                // elements or from Ti.
                if( Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.GetListByZone( this.Zona ).Count > 0 ) {
                    t_unutarnji = Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.IzracunajProsjecnuTemperaturu( this.Zona );
                } else {
                    t_unutarnji = this.Zona.Ti;
                }
                // Same inside-temperature rule, using the "CertifikatRolete" type.
                return Proracuni.Otvori.TipOtvoraCollection.Instance.Find( "CertifikatRolete", 1 ).IzracunajMaxUw( t_unutarnji, this.Zona.Te );
            }
        }

        [DisplayName( "U<sub>kut.rolete,dop</sub> [W/(m<sup>2</sup>K)]" )]
        [Category( catOstalo )]
        [Browsable( true )]
        [Description( "Najveći dopušteni koeficijent prolaska topline kroz stjenke kutija za rolete [W/(m<sup>2</sup>K)]" )]
        [ReadOnly( true )]
        public string strRoleteUdop {
            get {
                return String.Format( "{0:0.00}", RoleteUdop );
            }
        }

        [Browsable( false )]
        public float IzmedjuU {
            get {
                // Partition element chosen by GetIzmedjuMaxPovrsine. The -1 sentinel applies when
                // there is none.
                Proracuni.GradjevniDijelovi.GradjevniDio izmedju = Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.GetIzmedjuMaxPovrsine( this.Zona );
                if( izmedju != null ) {
                    return izmedju.LogProracunU.U;
                }
                return -1f;
            }
        }

        /// <summary>
        /// Listed under the building category, not the U-value category, and hidden.
        /// </summary>
        [DisplayName( "U<sub>pregradni</sub> [W/(m<sup>2</sup>K)]" )]
        [Category( catOsnovniPodaci )]
        [Browsable( false )]
        [Description( "Koeficijent prolaska topline kroz zidove i stropove između samostalnih uporabnih cjelina zgrade [W/(m<sup>2</sup>K)]" )]
        [ReadOnly( true )]
        public string strIzmedjuU {
            get {
                if( IzmedjuU != -1 ) {
                    return String.Format( "{0:0.00}", IzmedjuU );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float IzmedjuUdop {
            get {
                Proracuni.GradjevniDijelovi.GradjevniDio izmedju = Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.GetIzmedjuMaxPovrsine( this.Zona );
                if( izmedju != null ) {
                    // Limit from the same partition element's U calculation.
                    return izmedju.LogProracunU.MaxU;
                }
                return -1f;
            }
        }

        [DisplayName( "U<sub>pregradni,dop</sub> [W/(m<sup>2</sup>K)]" )]
        [Category( catOsnovniPodaci )]
        [Browsable( false )]
        [Description( "Najveći dopušteni koeficijent prolaska topline kroz zidove i stropove između samostalnih uporabnih cjelina zgrade [W/(m<sup>2</sup>K)]" )]
        [ReadOnly( true )]
        public string strIzmedjuUdop {
            get {
                if( IzmedjuUdop != -1 ) {
                    return String.Format( "{0:0.00}", IzmedjuUdop );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float KupoleU {
            get {
                // Largest dome chosen by the collection's certificate rule. Its Uw is the dome
                // value.
                Proracuni.Otvori.Otvor kupole = Proracuni.Otvori.OtvorCollection.Instance.GetKupoleMaxPovrsinaZaCertifikatByZone( this.Zona );
                if( kupole != null ) {
                    return kupole.Uw;
                }
                // Returns 0 when there is no dome, so the str form shows "0.00" rather than "".
                return 0;
            }
        }

        [DisplayName( "U<sub>kupole</sub> [W/(m<sup>2</sup>K)]" )]
        [Category( catOstalo )]
        [Browsable( true )]
        [Description( "Koeficijent prolaska topline kroz kupole [W/(m<sup>2</sup>K)]" )]
        [ReadOnly( true )]
        public string strKupoleU {
            get {
                if( KupoleU != -1 ) {
                    return String.Format( "{0:0.00}", KupoleU );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float KupoleUdop {
            get {
                float t_unutarnji = 0;
                // Same inside-temperature rule as the other opening limits.
                if( Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.GetListByZone( this.Zona ).Count > 0 ) {
                    t_unutarnji = Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.IzracunajProsjecnuTemperaturu( this.Zona );
                } else {
                    t_unutarnji = this.Zona.Ti;
                }
                // Same inside-temperature rule, using the "CertifikatKupola" type.
                return Proracuni.Otvori.TipOtvoraCollection.Instance.Find( "CertifikatKupola", 1 ).IzracunajMaxUw( t_unutarnji, this.Zona.Te );
            }
        }

        [DisplayName( "U<sub>kupole,dop</sub> [W/(m<sup>2</sup>K)]" )]
        [Category( catOstalo )]
        [Browsable( true )]
        [Description( "Najveći dopušteni koeficijent prolaska topline kroz kupole [W/(m<sup>2</sup>K)]" )]
        [ReadOnly( true )]
        public string strKupoleUdop {
            get {
                return String.Format( "{0:0.00}", KupoleUdop );
            }
        }

        [Browsable( false )]
        public float VjetrobraniU {
            get {
                // Largest windbreak chosen by the collection's certificate rule.
                Proracuni.Otvori.Otvor vjetrobrani = Proracuni.Otvori.OtvorCollection.Instance.GetVjetrobraniMaxPovrsinaZaCertifikatByZone( this.Zona );
                if( vjetrobrani != null ) {
                    return vjetrobrani.Uw;
                }
                // Returns 0 when there is no windbreak, as for domes.
                return 0;
            }
        }

        [DisplayName( "U<sub>vjetrobr.</sub> [W/(m<sup>2</sup>K)]" )]
        [Category( catOstalo )]
        [Browsable( true )]
        [Description( "Koeficijent prolaska topline kroz definirane vjetrobrane [W/(m<sup>2</sup>K)]" )]
        [ReadOnly( true )]
        public string strVjetrobraniU {
            get {
                if( VjetrobraniU != -1 ) {
                    return String.Format( "{0:0.00}", VjetrobraniU );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float VjetrobraniUdop {
            get {
                // Same inside-temperature rule, evaluated on every read.
                float t_unutarnji = 0;
                if( Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.GetListByZone( this.Zona ).Count > 0 ) {
                    t_unutarnji = Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.IzracunajProsjecnuTemperaturu( this.Zona );
                } else {
                    t_unutarnji = this.Zona.Ti;
                }
                // Same inside-temperature rule, using the "CertifikatVjetrobran" type.
                return Proracuni.Otvori.TipOtvoraCollection.Instance.Find( "CertifikatVjetrobran", 1 ).IzracunajMaxUw( t_unutarnji, this.Zona.Te );
            }
        }

        [DisplayName( "U<sub>vjetrobr.,dop</sub> [W/(m<sup>2</sup>K)]" )]
        [Category( catOstalo )]
        [Browsable( true )]
        [Description( "Najveći dopušteni koeficijent prolaska topline kroz definirane vjetrobrane [W/(m<sup>2</sup>K)]" )]
        [ReadOnly( true )]
        public string strVjetrobraniUdop {
            get {
                return String.Format( "{0:0.00}", VjetrobraniUdop );
            }
        }

        [Browsable( false )]
        public float H_tr_ajd {
            get {
                // Throws if the zone has no calculation result.
                return this.RezultatProracuna.Htr_crtano;
            }
        }

        [DisplayName( "Koeficijent transmisijskog toplinskog gubitka" )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strH_tr_ajd {
            get {
                // Throws through H_tr_ajd when no result exists. PopuniDictionary reads this, so
                // the whole fill stops in that case.
                return String.Format( "{0:0.00}", H_tr_ajd );
            }
        }

        [Browsable( false )]
        public float Theta_int_H {
            get {
                // This value drives UnutarnjaProjektnaTemp.
                return Zona.Ti;
            }
        }

        [DisplayName( "θ int,H" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strTheta_int_H {
            get {
                // Inside heating temperature as text. For example 20 prints as "20.00".
                return String.Format( "{0:0.00}", Theta_int_H );
            }
        }

        [Browsable( false )]
        public float Theta_int_C {
            get {
                // Cooling design temperature from the zone, shown in the hidden θ int,C field.
                return Zona.Ti_C;
            }
        }

        [DisplayName( "θ int,C" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strTheta_int_C {
            get {
                return String.Format( "{0:0.00}", Theta_int_C );
            }
        }

        [Browsable( false )]
        public float T_d {
            get {
                // Zone value read directly. The string form adds two-decimal formatting only.
                return Zona.ZonaT_d;
            }
        }

        [DisplayName( "t d" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strT_d {
            get {
                return String.Format( "{0:0.00}", T_d );
            }
        }

        [Browsable( false )]
        public float T_kor {
            get {
                // Zone value read directly, formatted by strT_kor.
                return Zona.ZonaTKor;
            }
        }

        [DisplayName( "Godina proizvodnje izvora toplinske energije za grijanje" )]
        [Category( catTermotehnicki )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strGodinaGenGrijanje {
            // Throws when TermotehnickiCertifikat is null, as after Dispose.
            get {
                // A production year of 0 means "not given" and is shown as "".
                if( this.TermotehnickiCertifikat.GodinaGenGrijanje != 0 ) {
                    return this.TermotehnickiCertifikat.GodinaGenGrijanje.ToString();
                } else {
                    return "";
                }
            }
        }

        [DisplayName( "t kor" )]
        [Category( catTermotehnicki )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strT_kor {
            get {
                return String.Format( "{0:0.00}", T_kor );
            }
        }

        [Browsable( false )]
        public float D_use_tj {
            get {
                return Zona.ZonaD_use_tj;
            }
        }

        [DisplayName( "d use,tj" )]
        [Category( catTermotehnicki )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strD_use_tj {
            get {
                return String.Format( "{0:0.00}", D_use_tj );
            }
        }

        [Browsable( false )]
        public float Tv_mech {
            get {
                return Zona.ZonaTv_mech;
            }
        }

        [DisplayName( "t v,mech" )]
        [Category( catTermotehnicki )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strTv_mech {
            get {
                return String.Format( "{0:0.00}", Tv_mech );
            }
        }

        [Browsable( false )]
        public float QHndU {
            get {
                // Annual total from the hourly calculation. It reflects the last AzurirajProracun
                // run.
                return (float)PotrebnaEnergijaObject.SatniProracun.Q_H_nd_a;
            }
        }

        [DisplayName( "Q H nd,ukupno" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strQHndU {
            get {
                // Total annual heating need with two decimals, for example 12000 prints as
                // "12000.00".
                return String.Format( "{0:0.00}", QHndU );
            }
        }

        [Browsable( false )]
        public float QHndS {
            get {
                // Per useful area. For example 12000 kWh over 100 m2 is 120 kWh/m2a. Values
                // rejected by NumberIsValid become 0.
                float qhndS = QHndU / Zona.PlostinaKorisnePovrsine;
                if( !SharedGlobals.NumberIsValid( qhndS ) ) {
                    qhndS = 0;
                }
                return qhndS;
            }
        }

        [DisplayName( "Q H nd,specifično" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strQHndS {
            get {
                // QHndS never returns -1, so this always formats a number.
                if( QHndS != -1 ) {
                    return String.Format( "{0:0.00}", QHndS );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float QHndD {
            get {
                // The allowed value is already specific, so it is compared directly with QHndS.
                return this.RezultatProracuna.Qh_dvocrtanoMax;
            }
        }

        [DisplayName( "Q H nd,dopušteno" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strQHndD {
            get {
                // QHndD comes straight from the result object, so the "" branch applies only if
                // that object reports exactly -1.
                if( QHndD != -1 ) {
                    return String.Format( "{0:0.00}", QHndD );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float QWndU {
            get {
                // Throws if the zone has no domestic hot water object.
                return (float)PotrebnaEnergija.PTV.PotrebnaEnergijaPTV_Collection.Instance.GetObjectByZone(Zona).Q_W;
            }
        }

        [DisplayName( "Q W nd,ukupno" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strQWndU {
            get {
                // Throws through QWndU when the zone has no hot-water object.
                return String.Format( "{0:0.00}", QWndU );
            }
        }

        [Browsable( false )]
        public float QWndS {
            get {
                // For example 2400 kWh over 120 m2 gives 20 kWh/m2a. Results that NumberIsValid
                // rejects become 0.
                float qWnd = QWndU / Zona.PlostinaKorisnePovrsine;
                if( !SharedGlobals.NumberIsValid( qWnd ) ) {
                    qWnd = 0;
                }
                return qWnd;
            }
        }

        [DisplayName( "Q W nd,specifično" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strQWndS {
            get {
                // The -1 test reads QHndS, not QWndS. Both are never -1, so the text is always
                // formatted.
                if( QHndS != -1 ) {
                    return String.Format( "{0:0.00}", QWndS );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float QCndU {
            get {
                // Annual cooling total from the same hourly calculation object as QHndU,
                // reflecting its last refresh.
                return (float)PotrebnaEnergijaObject.SatniProracun.Q_C_nd_a;
            }
        }

        [DisplayName( "Q C nd,ukupno" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strQCndU {
            get {
                if( QCndU != -1 ) {
                    return String.Format( "{0:0.00}", QCndU );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float QCndS {
            get {
                // For example 3000 kWh over 150 m2 gives 20 kWh/m2a, with the same 0 fallback for
                // invalid results.
                float qcndS = QCndU / Zona.PlostinaKorisnePovrsine;
                if( !SharedGlobals.NumberIsValid( qcndS ) ) {
                    qcndS = 0;
                }
                return qcndS;
            }
        }

        [DisplayName( "Q C nd,specifično" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strQCndS {
            get {
                if( QCndS != -1 ) {
                    return String.Format( "{0:0.00}", QCndS );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float QCndD {
            get {
                // Limit taken from the result object without conversion and compared directly with
                // QCndS.
                return this.RezultatProracuna.QCnd_crtanoMax;
            }
        }

        [DisplayName( "Q C nd,dopušteno" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strQCndD {
            get {
                if( QCndD != -1 ) {
                    return String.Format( "{0:0.00}", QCndD );
                }
                return "";
            }
        }

        [Browsable( false )]
        public double QVendU_Ref {
            get {
                // Sum of the annual totals of the monthly cooling and heating ventilation values.
                return SharedGlobals.IzracunajGodisnjuVrijednost( this.PotrebnaEnergijaObject.SatniProracun.Q_Ve_C_m, true ) + SharedGlobals.IzracunajGodisnjuVrijednost( this.PotrebnaEnergijaObject.SatniProracun.Q_Ve_H_m, true );
            }
        }

        [DisplayName( "Q Ve nd ref,ukupno" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strQVendU_Ref {
            get {
                if( QVendU_Ref != -1 ) {
                    return String.Format( "{0:0.00}", QVendU_Ref );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float QVendS_Ref {
            get {
                // The division runs in double and is narrowed to float before the validity check.
                float qVenS = (float)( QVendU_Ref / Zona.PlostinaKorisnePovrsine );
                if( !SharedGlobals.NumberIsValid( qVenS ) ) {
                    qVenS = 0;
                }
                return qVenS;
            }
        }

        [DisplayName( "Q Ve nd ref,specifično" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strQVendS_Ref {
            get {
                if( QVendS_Ref != -1 ) {
                    return String.Format( "{0:0.00}", QVendS_Ref );
                }
                return "";
            }
        }

        [Browsable( false )]
        public double QVendU_Stvarni {
            get {
                // Built from the same monthly series as QVendU_Ref, so both give the same total.
                return SharedGlobals.IzracunajGodisnjuVrijednost( this.PotrebnaEnergijaObject.SatniProracun.Q_Ve_C_m, true ) + SharedGlobals.IzracunajGodisnjuVrijednost( this.PotrebnaEnergijaObject.SatniProracun.Q_Ve_H_m, true );
            }
        }

        [DisplayName( "Q Ve nd stvarni,ukupno" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strQVendU_Stvarni {
            get {
                if( QVendU_Stvarni != -1 ) {
                    return String.Format( "{0:0.00}", QVendU_Stvarni );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float QVendS_Stvarni {
            get {
                // Same double division and float narrowing as QVendS_Ref.
                float qVenS = (float)( QVendU_Stvarni / Zona.PlostinaKorisnePovrsine );
                if( !SharedGlobals.NumberIsValid( qVenS ) ) {
                    qVenS = 0;
                }
                return qVenS;
            }
        }

        [DisplayName( "Q Ve nd stvarni,specifično" )]
        [Category( catSvojstva )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strQVendS_Stvarni {
            get {
                if( QVendS_Stvarni != -1 ) {
                    return String.Format( "{0:0.00}", QVendS_Stvarni );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float E_L_U {
            get {
                // E_L from the needed-energy object, narrowed to float.
                return (float)this.PotrebnaEnergijaObject.E_L;
            }
        }

        [DisplayName( "E L,ukupno" )]
        [Category( catTermotehnicki )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strE_L_U {
            get {
                if( E_L_U != -1 ) {
                    return String.Format( "{0:0.00}", E_L_U );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float E_L_S {
            get {
                // For example 1500 kWh over 100 m2 gives 15 kWh/m2a, or 0 when NumberIsValid
                // rejects the result.
                float e_L_S = E_L_U / Zona.PlostinaKorisnePovrsine;
                if( !SharedGlobals.NumberIsValid( e_L_S ) ) {
                    e_L_S = 0;
                }
                return e_L_S;
            }
        }

        [DisplayName( "E L,specifično" )]
        [Category( catTermotehnicki )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strE_L_S {
            get {
                if( E_L_S != -1 ) {
                    return String.Format( "{0:0.00}", E_L_S );
                }
                return "";
            }
        }

        [Browsable( false )]
        public float EdelU {
            get {
                // Delivered energy of the active zone, as the primary-energy object defines it.
                return (float)this.PrimarnaEnergija.Dohvati_E_del_AktivneZone();
            }
        }

        [DisplayName( "E del,ukupno" )]
        [Category( catTermotehnicki )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strEdelU {
            get {
                // Total delivered energy as text, read again from the primary-energy object on
                // each call.
                return String.Format( "{0:0.00}", EdelU );
            }
        }

        [Browsable( false )]
        public float EdelS {
            get {
                // Zero delivered energy returns 0 directly, without dividing.
                if( EdelU != 0 ) {
                    // For example 9000 kWh over 150 m2 gives 60 kWh/m2a. EdelU is read once more
                    // here, repeating its lookup.
                    float edelS = EdelU / Zona.PlostinaKorisnePovrsine;
                    if( !SharedGlobals.NumberIsValid( edelS ) ) {
                        edelS = 0;
                    }
                    return edelS;
                }
                return 0;
            }
        }

        [DisplayName( "E del,specifično" )]
        [Category( catTermotehnicki )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strEdelS {
            get {
                return String.Format( "{0:0.00}", EdelS );
            }
        }

        [Browsable( false )]
        public float EdelD {
            get {
                // Limit from the result object. CheckEdelI compares it with EdelS.
                return this.RezultatProracuna.E_del_max;
            }
        }

        [DisplayName( "E del,dopušteno" )]
        [Category( catTermotehnicki )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strEdelD {
            get {
                return String.Format( "{0:0.00}", EdelD );
            }
        }

        [Browsable( false )]
        public float EprimU {
            get {
                // Total primary energy for the zone, narrowed to float.
                return (float)this.PrimarnaEnergija.Zona_E_prim;
            }
        }

        [DisplayName( "E prim,ukupno" )]
        [Category( catTermotehnicki )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strEprimU {
            get {
                return String.Format( "{0:0.00}", EprimU );
            }
        }

        [Browsable( false )]
        public float EprimS {
            get {
                // Same shortcut as EdelS. A zone with zero E_prim gets 0, which EnergetskiRazred
                // then classes.
                if( EprimU != 0 ) {
                    // For example 18000 kWh over 120 m2 gives 150 kWh/m2a, which is the value the
                    // energy-class lookup receives.
                    float eprimS = EprimU / Zona.PlostinaKorisnePovrsine;
                    if( !SharedGlobals.NumberIsValid( eprimS ) ) {
                        eprimS = 0;
                    }
                    return eprimS;
                }
                return 0;
            }
        }

        [Browsable( false )]
        public float EprimD {
            get {
                // Limit from the result object. CheckEprimI compares it with EprimS.
                return this.RezultatProracuna.E_prim_max;
            }
        }

        [DisplayName( "E prim,dopušteno" )]
        [Category( catTermotehnicki )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strEprimD {
            get {
                return String.Format( "{0:0.00}", EprimD );
            }
        }

        [DisplayName( "Udio obnovljivih u radu tehničkih sustava" )]
        [Category( catTermotehnicki )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strUdioObnovljivihTehno {
            get {
                // Rounded to a whole number. Math.Round uses banker's rounding, so 42.5 gives "42"
                // and 43.5 gives "44".
                double rRen = Zona.Zona_R_ren_1;
                return Math.Round( rRen, 0 ).ToString();
            }
        }

        [DisplayName( "Udio obnovljivih u radu termotehničkih sustava" )]
        [Category( catTermotehnicki )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strUdioObnovljivihTermo {
            get {
                // Same whole-number rounding as strUdioObnovljivihTehno, applied to the zone's
                // second renewable share.
                double rRen = Zona.Zona_R_ren_2;
                return Math.Round( rRen, 0 ).ToString();
            }
        }

        [DisplayName( "nZEB" )]
        [Category( catTermotehnicki )]
        [Browsable( false )]
        [ReadOnly( true )]
        public string strnZEB {
            get {
                // Each read evaluates CheckNZEB again, which may read the result object and
                // recompute the specific values.
                if( CheckNZEB() ) {
                    return "nZEB";
                } else {
                    return "";
                }
            }
        }

        #endregion 06. Ostalo

        #region Flags

        /// <summary>
        /// Counts as nZEB only if the zone is marked zero-energy and both the E_prim and Q_H,nd
        /// limits are met.
        /// </summary>
        private Boolean CheckNZEB() {
            // && stops at the first false, so a zone not marked zero-energy never evaluates the
            // two limit checks.
            return this.Zona.ChkZgradaNulteEnergije && this.CheckEprimI && this.CheckQHndI;
        }

        #region CheckStanje

        [Browsable( false )]
        public Boolean CheckNova {
            get {
                // Throws when StanjeZgrade is null, which happens if the collection lacks the
                // chosen state id.
                if( this.StanjeZgrade.Id == (int)StanjeZgrade_Collection.enumStanjeZgrade.nova ) {
                    return true;
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckPostojeca {
            get {
                // Reads StanjeZgrade again, which re-derives the state from the zone flags on each
                // call.
                if( this.StanjeZgrade.Id == (int)StanjeZgrade_Collection.enumStanjeZgrade.postojeca ) {
                    return true;
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckRekostrukcija {
            get {
                // Same pattern for reconstruction. At most one of the three state checks is true
                // for a given state.
                if( this.StanjeZgrade.Id == (int)StanjeZgrade_Collection.enumStanjeZgrade.rekonstrukcija ) {
                    return true;
                }
                return false;
            }
        }

        #endregion CheckStanje

        #region CheckSlozenost

        [Browsable( false )]
        public Boolean CheckJednostavni {
            get {
                // Needs SlozenostZgrade to be set.
                if( this.SlozenostZgrade.Id == (int)SlozenostZgrade_Collection.enumSlozenostZgrade.jednostavni ) {
                    return true;
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckSlozeni {
            get {
                // Same comparison against the complex-system id, with the same null requirement as
                // CheckJednostavni.
                if( this.SlozenostZgrade.Id == (int)SlozenostZgrade_Collection.enumSlozenostZgrade.slozeni ) {
                    return true;
                }
                return false;
            }
        }

        #endregion CheckSlozenost

        #region Energetski razredi

        [Browsable( false )]
        public Boolean CheckKontinentalna {
            get {
                // Uses the globally active city, not the zone or project city. If ActiveGrad is
                // not a Grad, the cast gives null and this throws.
                return ( SharedGlobals.Instance.ActiveGrad as Proracuni.KlimatskiPodaci.Grad ).ChkKontinentalnaHrvatska;
            }
        }

        [Browsable( false )]
        public Boolean CheckPrimorska {
            get {
                // Same cast as CheckKontinentalna. EnergetskiRazred tests this flag only when the
                // continental flag is false.
                return ( SharedGlobals.Instance.ActiveGrad as Proracuni.KlimatskiPodaci.Grad ).ChkPrimorskaHrvatska;
            }
        }

        #endregion Energetski razredi

        #region CheckUvjeti

        /// <summary>
        /// Da and Ne are both false when the element is missing (-1), so the form leaves both boxes
        /// empty. A value exactly at the limit counts as Da.
        /// </summary>
        [Browsable( false )]
        public Boolean CheckVanjskiUDa {
            get {
                if( VanjskiU != -1 ) {
                    if( VanjskiU <= VanjskiUdop ) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckVanjskiUNe {
            get {
                if( VanjskiU != -1 ) {
                    // Any value above the limit counts as Ne. For example 0.31 against 0.30 is Ne,
                    // and exactly 0.30 is Da.
                    if( VanjskiU > VanjskiUdop ) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckKrovUDa {
            get {
                // Reads KrovU up to twice and KrovUdop once, and each read runs its own roof
                // search.
                if( KrovU != -1 ) {
                    if( KrovU <= KrovUdop ) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckKrovUNe {
            get {
                if( KrovU != -1 ) {
                    if( KrovU > KrovUdop ) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckTloUDa {
            get {
                // Same Da rule for floors, using the floor that GetPodMaxPovrsine returns.
                if( TloU != -1 ) {
                    if( TloU <= TloUdop ) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckTloUNe {
            get {
                if( TloU != -1 ) {
                    if( TloU > TloUdop ) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckStropUDa {
            get {
                // Same Da rule for ceilings, with the -1 sentinel leaving both boxes empty.
                if( StropU != -1 ) {
                    if( StropU <= StropUdop ) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckStropUNe {
            get {
                if( StropU != -1 ) {
                    if( StropU > StropUdop ) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckNegrijaniUDa {
            get {
                // Same Da rule for elements toward unheated space.
                if( NegrijaniU != -1 ) {
                    if( NegrijaniU <= NegrijaniUdop ) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckNegrijaniUNe {
            get {
                if( NegrijaniU != -1 ) {
                    if( NegrijaniU > NegrijaniUdop ) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckProzorUDa {
            get {
                // Each read runs the window lookup twice and the opening-type limit once.
                if( ProzorU != -1 ) {
                    if( ProzorU <= ProzorUdop ) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckProzorUNe {
            get {
                if( ProzorU != -1 ) {
                    if( ProzorU > ProzorUdop ) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckOstakljeniProzorUDa {
            get {
                // Compares the glazing Ug with the window's own stored MaxUg rather than an
                // opening-type limit.
                if( OstakljeniProzorU != -1 ) {
                    if( OstakljeniProzorU <= OstakljeniProzorUdop ) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckVrataUDa {
            get {
                // A zone without doors gives -1 here, so both door boxes stay empty even though
                // strVrataUdop still prints a limit.
                if( VrataU != -1 ) {
                    if( VrataU <= VrataUdop ) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckVrataUNe {
            get {
                if( VrataU != -1 ) {
                    if( VrataU > VrataUdop ) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckRoleteUDa {
            get {
                if( RoleteU != -1 ) {
                    if( RoleteU <= RoleteUdop ) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckIzmedjuUDa {
            get {
                // Same Da rule for partitions between separate units.
                if( IzmedjuU != -1 ) {
                    if( IzmedjuU <= IzmedjuUdop ) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckIzmedjuUNe {
            get {
                if( IzmedjuU != -1 ) {
                    if( IzmedjuU > IzmedjuUdop ) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckKupoleUDa {
            get {
                // KupoleU returns 0 without a dome, so the -1 test passes and 0 is compared with
                // KupoleUdop.
                if( KupoleU != -1 ) {
                    if( KupoleU <= KupoleUdop ) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckVjetrobraniUDa {
            get {
                // VjetrobraniU also returns 0 when there is no windbreak, so the comparison runs
                // with 0 in that case.
                if( VjetrobraniU != -1 ) {
                    if( VjetrobraniU <= VjetrobraniUdop ) {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckQHndI {
            // Has no missing-value case. With a zero area QHndS is 0, which passes any
            // non-negative limit.
            get {
                if( this.QHndS <= this.QHndD ) {
                    return true;
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckQCndI {
            get {
                // Same form for cooling: the specific value against the result object's limit,
                // with a value equal to the limit passing.
                if( this.QCndS <= this.QCndD ) {
                    return true;
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckEdelI {
            get {
                // For example 60 against a limit of 75 passes and 80 fails.
                if( this.EdelS <= this.EdelD ) {
                    return true;
                }
                return false;
            }
        }

        [Browsable( false )]
        public Boolean CheckEprimI {
            get {
                // The result feeds both the E_prim checkbox pair and CheckNZEB.
                if( this.EprimS <= this.EprimD ) {
                    return true;
                }
                return false;
            }
        }

        #endregion CheckUvjeti

        #region CheckGrijanje

        /// <summary>
        /// Not stored and not used when the certificate is filled. The checkbox dictionary reads
        /// the flags of TermotehnickiCertifikat.
        /// </summary>
        [Browsable( false )]
        public bool CheckLokalnoGrijanje {
            get;
            set;
        }

        [Browsable( false )]
        public bool CheckEtaznoGrijanje {
            get;
            set;
        }

        [Browsable( false )]
        public bool CheckCentralnoGrijanje {
            get;
            set;
        }

        [Browsable( false )]
        public bool CheckDaljinskoGrijanje {
            get;
            set;
        }

        #endregion CheckGrijanje

        #region CheckPTV

        [Browsable( false )]
        public bool CheckSpremnikPTV {
            get;
            set;
        }

        [Browsable( false )]
        public bool CheckProtocnoPTV {
            get;
            set;
        }

        #endregion CheckPTV

        #endregion Flags

        [Browsable( false )]
        public Dictionary<string, string> Rjecnik {
            // Returns the live dictionary, so callers see later fills and can change its entries
            // directly.
            get {
                return _rjecnik;
            }
        }

        [Browsable( false )]
        public Dictionary<string, CertifikatCheckbox> BoolRjecnik {
            // Live checkbox map, rebuilt in place by PopuniCheckboxDictionary.
            get {
                return _boolRjecnik;
            }
        }

        [Browsable( false )]
        public Dictionary<string, string> RjecnikRazredi {
            // Live E_prim class map, filled only by PopuniPotencialRazredDictionary.
            get {
                return _rjecnikRazredi;
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Order matters: the needed energy and hot water come first, because the results and
        /// primary energy are computed from them.
        /// </summary>
        public void OsvjeziProracune() {
            // The first call here also looks up and caches the needed-energy object when it is not
            // cached yet.
            this.PotrebnaEnergijaObject.AzurirajProracun();
            // The hot-water object is fetched from its collection on each call, unlike the cached
            // needed-energy object, and a missing one throws here.
            PotrebnaEnergija.PTV.PotrebnaEnergijaPTV_Collection.Instance.GetObjectByZone(Zona).AzurirajProracun();
            // Uses the cached result object. If the lookup found none, this line throws.
            this.RezultatProracuna.AzurirajProracun();
            // Refreshes the same primary-energy instance that the CO2, E_del and E_prim getters
            // read.
            this.PrimarnaEnergija.AzurirajProracun();
        }

        /// <summary>
        /// Clear runs first because Add throws on a key that already exists. The placeholder names
        /// must match the document template exactly, including their spelling.
        /// </summary>
        public void PopuniDictionary() {
            Rjecnik.Clear();

            // Reading these properties can throw, for example strNaselje without a settlement. An
            // exception leaves Rjecnik partly filled.
            Rjecnik.Add( "!%NazivZgrade%!", this.strNazivZgrade );
            Rjecnik.Add( "!%NazivSamostalneUporabneCjeline%!", this.strUporabnaCjelina );

            Rjecnik.Add( "!%UlicaKucniBroj%!", this.strUlicaIKucniBroj );
            Rjecnik.Add( "!%PB%!", this.strPostanskiBroj );
            // The settlement name reaches the template as !%Mjesto%!.
            Rjecnik.Add( "!%Mjesto%!", this.strNaselje );

            // The key says VrstaZgradePremaSlozenosti but receives the complexity name, while
            // !%VrstaZgrade%! gets the building type name.
            Rjecnik.Add( "!%VrstaZgradePremaSlozenosti%!", this.strSlozenostZgrade );

            Rjecnik.Add( "!%VrstaZgrade%!", this.strVrstaZgrade );

            Rjecnik.Add( "!%Investitor%!", this.strInvestitor );

            Rjecnik.Add( "!%KatastarskaCestica%!", this.strKatastarskaCestica );
            Rjecnik.Add( "!%KatastarskaOpcina%!", this.strKatastarskaOpcina );

            // Area texts are formatted with two decimals in the current culture.
            Rjecnik.Add( "!%KorisnaPovrsina%!", this.strPlostinaKorisnePovrsine );
            Rjecnik.Add( "!%BrutoPovrsina%!", this.strPlostinaBrutoPovrsina );

            Rjecnik.Add( "!%MeteoroloskaPostaja%!", this.strMeteroloskaPostaja );

            Rjecnik.Add( "!%FaktorOblika%!", this.strFaktorOblika );

            // Both year texts come from the project-wide data, and a reconstruction year of 0
            // becomes "".
            Rjecnik.Add( "!%GodinaIzgradnje%!", this.strGodinaIzgradnje );
            Rjecnik.Add( "!%GodinaRekonst%!", this.strGodinaRekostrukcije );

            // The …Izracun keys and their …S counterparts for Q_H,nd, E_prim and E_del receive
            // identical texts.
            Rjecnik.Add( "!%QHndIzracun%!", this.strQ_H_nd );
            Rjecnik.Add( "!%EprimIzracun%!", this.strEprimS );
            // !%CO2Izracun%! takes the specific reference emission, that is CO2 per useful area.
            Rjecnik.Add( "!%CO2Izracun%!", this.strCO2S_Ref );
            Rjecnik.Add( "!%EdelIzracun%!", this.strEdelS );

            // Class placeholders start empty. PopuniPotencialRazredDictionary replaces them later,
            // so it has to run after this method, or Clear would wipe its entries.
            Rjecnik.Add( "!%A+%!", "" );
            Rjecnik.Add( "!%A%!", "" );
            Rjecnik.Add( "!%B%!", "" );
            Rjecnik.Add( "!%C%!", "" );
            Rjecnik.Add( "!%D%!", "" );
            Rjecnik.Add( "!%E%!", "" );
            Rjecnik.Add( "!%F%!", "" );
            Rjecnik.Add( "!%G%!", "" );

            // The label is read from the zone at this moment, so later edits need a new fill.
            Rjecnik.Add( "!%OznakaCertifikata%!", this.strOznaka );

            // strDatum is evaluated here, so the printed date is the day this method runs.
            Rjecnik.Add( "!%Datum%!", this.strDatum );
            Rjecnik.Add( "!%Rok%!", this.strRok );

            // These three come from this row's own fields.
            Rjecnik.Add( "!%OvlastenaPravnaOsoba%!", this.strOvlastenaPravnaOsoba );
            Rjecnik.Add( "!%RegBroj%!", this.strRegBroj );
            Rjecnik.Add( "!%OvlastenaFizickaOsoba%!", this.strOvlastenaFizickaOsoba );

            // These read the row fields, so values typed into the parts but not yet stored by
            // PohraniOdgovorneOsobe do not appear.
            Rjecnik.Add( "!%Gradjevinar%!", this.strGradjevinar );
            Rjecnik.Add( "!%GradjevinarPravna%!", this.strGradjevinarPravna );
            Rjecnik.Add( "!%GradjRegBr%!", this.strGradjevinarRegBroj );

            Rjecnik.Add( "!%Strojar%!", this.strStrojar );
            Rjecnik.Add( "!%StrojarPravna%!", this.strStrojarPravna );
            Rjecnik.Add( "!%StrojRegBr%!", this.strStrojarRegBroj );

            Rjecnik.Add( "!%Eketrotehnicar%!", this.strElektrotehnicar );
            Rjecnik.Add( "!%ElektrotehnicarPravna%!", this.strElektrotehnicarPravna );
            Rjecnik.Add( "!%ElekRegBr%!", this.strElektrotehnicarRegBr );

            // Each U text repeats its element lookups, so this block searches the zone's elements
            // many times.
            Rjecnik.Add( "!%H_tr_ajd%!", this.strH_tr_ajd );
            Rjecnik.Add( "!%VanjskiU%!", this.strVanjskiU );
            Rjecnik.Add( "!%VanjskiUdop%!", this.strVanjskiUdop );
            Rjecnik.Add( "!%KrovU%!", this.strKrovU );
            Rjecnik.Add( "!%KrovUdop%!", this.strKrovUdop );
            Rjecnik.Add( "!%TloU%!", this.strTloU );
            Rjecnik.Add( "!%TloUdop%!", this.strTloUdop );
            Rjecnik.Add( "!%StropU%!", this.strStropU );
            Rjecnik.Add( "!%StropUdop%!", this.strStropUdop );
            Rjecnik.Add( "!%NegrijaniU%!", this.strNegrijaniU );
            Rjecnik.Add( "!%NegrijaniUdop%!", this.strNegrijaniUdop );
            Rjecnik.Add( "!%ProzorU%!", this.strProzorU );
            Rjecnik.Add( "!%ProzorUdop%!", this.strProzorUdop );
            Rjecnik.Add( "!%VrataU%!", this.strVrataU );
            Rjecnik.Add( "!%VrataUdop%!", this.strVrataUdop );
            Rjecnik.Add( "!%IzmedjuU%!", this.strIzmedjuU );
            Rjecnik.Add( "!%IzmedjuUdop%!", this.strIzmedjuUdop );

            // Throws if TermotehnickiCertifikat is null, before the next four lines run.
            Rjecnik.Add( "!%GodinaGenGrijanje%!", this.strGodinaGenGrijanje );

            // The four texts are read directly from TermotehnickiCertifikat without formatting.
            Rjecnik.Add( "!%DrugiIzvor%!", this.TermotehnickiCertifikat.strDrugiGrijanje );
            Rjecnik.Add( "!%DrugiIzvorPTV%!", this.TermotehnickiCertifikat.strDrugiPTV );
            Rjecnik.Add( "!%DrugiIzvorHlađenje%!", this.TermotehnickiCertifikat.strDrugiHladjenje );
            Rjecnik.Add( "!%DrugiIzvorObnovljivi%!", this.TermotehnickiCertifikat.strDrugiObnovljivi );

            // Total, specific and allowed heating need, each as a two-decimal text or "" for the
            // -1 case.
            Rjecnik.Add( "!%QHndU%!", this.strQHndU );
            Rjecnik.Add( "!%QHndS%!", this.strQHndS );
            Rjecnik.Add( "!%QHndD%!", this.strQHndD );
            Rjecnik.Add( "!%QCndU%!", this.strQCndU );
            Rjecnik.Add( "!%QCndS%!", this.strQCndS );
            Rjecnik.Add( "!%QCndD%!", this.strQCndD );

            // Delivered and primary energy triples: total, per area and allowed.
            Rjecnik.Add( "!%EdelU%!", this.strEdelU );
            Rjecnik.Add( "!%EdelS%!", this.strEdelS );
            Rjecnik.Add( "!%EdelD%!", this.strEdelD );
            Rjecnik.Add( "!%EprimU%!", this.strEprimU );
            Rjecnik.Add( "!%EprimS%!", this.strEprimS );
            Rjecnik.Add( "!%EprimD%!", this.strEprimD );
            // Renewable shares rounded to whole numbers.
            Rjecnik.Add( "!%UdioObnovljivihTehno%!", this.strUdioObnovljivihTehno );
            Rjecnik.Add( "!%UdioObnovljivihTermo%!", this.strUdioObnovljivihTermo );

            // Anything that is not continental is printed as coastal, including a city with
            // neither flag.
            Rjecnik.Add( "!%ReferentnaKlima%!", this.CheckKontinentalna ? "Kontinentalna" : "Primorska" );

            // !%nZEB%! is "nZEB" or "", so the template shows the word only for zones that pass
            // all three conditions.
            Rjecnik.Add( "!%nZEB%!", this.strnZEB );
        }

        /// <summary>
        /// Checkbox placeholders become HTML entities: &amp;#9746; is a ballot box with an X,
        /// &amp;#9744; an empty one. The first argument is the label beside the box.
        /// </summary>
        public void PopuniCheckboxDictionary() {
            // Cleared first for the same reason as Rjecnik, since the same keys are added on each
            // call.
            BoolRjecnik.Clear();

            //Stanje
            BoolRjecnik.Add( "!$nova$!", new CertifikatCheckbox( "nova", this.CheckNova ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            // The three state boxes use the derived StanjeZgrade, so at most one of them is
            // marked.
            BoolRjecnik.Add( "!$postojeća$!", new CertifikatCheckbox( "postojeća", this.CheckPostojeca ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$rekonstrukcija$!", new CertifikatCheckbox( "rekonstrukcija", this.CheckRekostrukcija ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );

            //Uvjeti
            BoolRjecnik.Add( "!$DA1$!", new CertifikatCheckbox( "DA", this.CheckVanjskiUDa ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            // The DAn/NEn pairs follow the U rows of PopuniDictionary in the same order: walls,
            // roofs, floors, ceilings, unheated, windows, doors, partitions.
            BoolRjecnik.Add( "!$NE1$!", new CertifikatCheckbox( "NE", this.CheckVanjskiUNe ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$DA2$!", new CertifikatCheckbox( "DA", this.CheckKrovUDa ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$NE2$!", new CertifikatCheckbox( "NE", this.CheckKrovUNe ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$DA3$!", new CertifikatCheckbox( "DA", this.CheckTloUDa ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$NE3$!", new CertifikatCheckbox( "NE", this.CheckTloUNe ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$DA4$!", new CertifikatCheckbox( "DA", this.CheckStropUDa ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$NE4$!", new CertifikatCheckbox( "NE", this.CheckStropUNe ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$DA5$!", new CertifikatCheckbox( "DA", this.CheckNegrijaniUDa ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$NE5$!", new CertifikatCheckbox( "NE", this.CheckNegrijaniUNe ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            // The window pair alone runs four window searches and two opening-type limit
            // calculations.
            BoolRjecnik.Add( "!$DA6$!", new CertifikatCheckbox( "DA", this.CheckProzorUDa ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$NE6$!", new CertifikatCheckbox( "NE", this.CheckProzorUNe ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            // Door boxes follow the missing-value rule of the U checks, so no door leaves both
            // boxes empty.
            BoolRjecnik.Add( "!$DA7$!", new CertifikatCheckbox( "DA", this.CheckVrataUDa ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$NE7$!", new CertifikatCheckbox( "NE", this.CheckVrataUNe ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$DA8$!", new CertifikatCheckbox( "DA", this.CheckIzmedjuUDa ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$NE8$!", new CertifikatCheckbox( "NE", this.CheckIzmedjuUNe ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$DA9$!", new CertifikatCheckbox( "DA", this.CheckQHndI ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            // For the four energy limits NE is the inverse of DA, so exactly one box is always
            // marked, unlike the U-value rows.
            BoolRjecnik.Add( "!$NE9$!", new CertifikatCheckbox( "NE", this.CheckQHndI ? CertifikatCheckbox.CheckedNo : CertifikatCheckbox.CheckedYes ) );
            // Cooling uses the inverse rule, so one of DA10 and NE10 is always marked.
            BoolRjecnik.Add( "!$DA10$!", new CertifikatCheckbox( "DA", this.CheckQCndI ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$NE10$!", new CertifikatCheckbox( "NE", this.CheckQCndI ? CertifikatCheckbox.CheckedNo : CertifikatCheckbox.CheckedYes ) );
            BoolRjecnik.Add( "!$DA11$!", new CertifikatCheckbox( "DA", this.CheckEdelI ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$NE11$!", new CertifikatCheckbox( "NE", this.CheckEdelI ? CertifikatCheckbox.CheckedNo : CertifikatCheckbox.CheckedYes ) );
            BoolRjecnik.Add( "!$DA12$!", new CertifikatCheckbox( "DA", this.CheckEprimI ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$NE12$!", new CertifikatCheckbox( "NE", this.CheckEprimI ? CertifikatCheckbox.CheckedNo : CertifikatCheckbox.CheckedYes ) );

            //Vrsta grijanja

            BoolRjecnik.Add( "!$lokalno1$!", new CertifikatCheckbox( "lokalno", this.TermotehnickiCertifikat.CheckLokalnoGrijanje ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            // The numeric suffix only keeps keys unique when a label repeats. It does not name the
            // group: for example etažno2 is cooling while lokalno2 is hot water.
            BoolRjecnik.Add( "!$etažno1$!", new CertifikatCheckbox( "etažno", this.TermotehnickiCertifikat.CheckEtaznoGrijanje ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$centralno1$!", new CertifikatCheckbox( "centralno", this.TermotehnickiCertifikat.CheckCentralnoGrijanje ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );

            BoolRjecnik.Add( "!$lokalno2$!", new CertifikatCheckbox( "lokalno", this.TermotehnickiCertifikat.CheckLokalnoPTV ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$centralno2$!", new CertifikatCheckbox( "centralno", this.TermotehnickiCertifikat.CheckCentralnoPTV ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            // Storage-tank and instantaneous hot-water boxes read separate flags, so both or
            // neither may be marked.
            BoolRjecnik.Add( "!$spremnik$!", new CertifikatCheckbox( "spremnik", this.TermotehnickiCertifikat.CheckSpremnikPTV ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$protočno$!", new CertifikatCheckbox( "protočno", this.TermotehnickiCertifikat.CheckProtocnoPTV ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );

            //Izvori

            BoolRjecnik.Add( "!$prirodni plin1$!", new CertifikatCheckbox( "prirodni plin", this.TermotehnickiCertifikat.CheckPlinGrijanje ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            // Heating sources carry suffix 1, and the hot-water sources below carry suffix 2.
            BoolRjecnik.Add( "!$ukapljeni naftni plin1$!", new CertifikatCheckbox( "ukapljeni naftni plin", this.TermotehnickiCertifikat.CheckUNPGrijanje ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$loživo ulje1$!", new CertifikatCheckbox( "loživo ulje", this.TermotehnickiCertifikat.CheckLozivoUljeGrijanje ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$električna energija1$!", new CertifikatCheckbox( "električna energija", this.TermotehnickiCertifikat.CheckElektricnaGrijanje ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$drvo (cjepanice)1$!", new CertifikatCheckbox( "drvo (cjepanice)", this.TermotehnickiCertifikat.CheckDrvoGrijanje ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$drvna biomasa1$!", new CertifikatCheckbox( "drvna biomasa", this.TermotehnickiCertifikat.CheckDrvnaGrijanje ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$daljinski izvor1$!", new CertifikatCheckbox( "daljinski izvor", this.TermotehnickiCertifikat.CheckDaljinskoGrijanje ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            // The "other" boxes have empty labels. Their text comes from the DrugiIzvor
            // placeholders in Rjecnik.
            BoolRjecnik.Add( "!$d1$!", new CertifikatCheckbox( "", this.TermotehnickiCertifikat.CheckDrugiGrijanje ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );

            // Hot-water sources, each mapped to its PTV flag on the thermotechnical certificate.
            BoolRjecnik.Add( "!$prirodni plin2$!", new CertifikatCheckbox( "prirodni plin", this.TermotehnickiCertifikat.CheckPlinPTV ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$ukapljeni naftni plin2$!", new CertifikatCheckbox( "ukapljeni naftni plin", this.TermotehnickiCertifikat.CheckUNPPTV ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$loživo ulje2$!", new CertifikatCheckbox( "loživo ulje", this.TermotehnickiCertifikat.CheckLozivoUljePTV ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$električna energija2$!", new CertifikatCheckbox( "električna energija", this.TermotehnickiCertifikat.CheckElektricnaPTV ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$drvo (cjepanice)2$!", new CertifikatCheckbox( "drvo (cjepanice)", this.TermotehnickiCertifikat.CheckDrvoPTV ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$drvna biomasa2$!", new CertifikatCheckbox( "drvna biomasa", this.TermotehnickiCertifikat.CheckDrvnaPTV ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$daljinski izvor2$!", new CertifikatCheckbox( "daljinski izvor", this.TermotehnickiCertifikat.CheckDaljinskoPTV ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$d2$!", new CertifikatCheckbox( "", this.TermotehnickiCertifikat.CheckDrugiPTV ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            // The "none" box for hot-water sources, read from CheckNemaPTV.
            BoolRjecnik.Add( "!$nema2$!", new CertifikatCheckbox( "nema", this.TermotehnickiCertifikat.CheckNemaPTV ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );

            // Cooling mode and source boxes. The suffixes 3 and 2 here avoid clashes with the
            // heating and hot-water keys.
            BoolRjecnik.Add( "!$lokalno3$!", new CertifikatCheckbox( "lokalno", this.TermotehnickiCertifikat.CheckLokalnoHladjenje ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$etažno2$!", new CertifikatCheckbox( "etažno", this.TermotehnickiCertifikat.CheckEtaznoHladjenje ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$centralno3$!", new CertifikatCheckbox( "centralno", this.TermotehnickiCertifikat.CheckCentralnoHladjenje ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$nema3$!", new CertifikatCheckbox( "nema", this.TermotehnickiCertifikat.CheckNemaHladjenje ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$električna energija3$!", new CertifikatCheckbox( "električna energija", this.TermotehnickiCertifikat.CheckElektricnaHladjenje ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$d3$!", new CertifikatCheckbox( "", this.TermotehnickiCertifikat.CheckDrugiHladjenje ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );

            // Ventilation and heat-pump boxes have keys equal to their labels, with no suffix.
            BoolRjecnik.Add( "!$prisilna bez sustava povrata topline$!", new CertifikatCheckbox( "prisilna bez sustava povrata topline", this.TermotehnickiCertifikat.CheckPrisilnaBezPovrata ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$prisilna sa sustavom povrata topline$!", new CertifikatCheckbox( "prisilna sa sustavom povrata topline", this.TermotehnickiCertifikat.CheckPrisilnasaPovratom ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$prirodna$!", new CertifikatCheckbox( "prirodna", this.TermotehnickiCertifikat.CheckPrirodna ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$dizalica topline$!", new CertifikatCheckbox( "dizalica topline", this.TermotehnickiCertifikat.CheckDizalicaTopline ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );

            // Renewable-source boxes. The "other" one has an empty label like d1 to d3.
            BoolRjecnik.Add( "!$d4$!", new CertifikatCheckbox( "", this.TermotehnickiCertifikat.CheckDrugiObnovljivi ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$solarni kolektori$!", new CertifikatCheckbox( "solarni kolektori", this.TermotehnickiCertifikat.CheckSolarni ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$biomasa$!", new CertifikatCheckbox( "biomasa", this.TermotehnickiCertifikat.CheckBiomasa ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$fotonapon$!", new CertifikatCheckbox( "fotonapon", this.TermotehnickiCertifikat.CheckFotonapon ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            // Shows the same flag as !$d4$!.
            BoolRjecnik.Add( "!$X$!", new CertifikatCheckbox( "", this.TermotehnickiCertifikat.CheckDrugiObnovljivi ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );

            //Nema

            BoolRjecnik.Add( "!$nema4$!", new CertifikatCheckbox( "nema", this.TermotehnickiCertifikat.CheckNemaNacinGrijanja ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            // nema4 to nema8 cover missing heating mode, hot-water mode, heating source, cooling
            // source and renewables, in that order.
            BoolRjecnik.Add( "!$nema5$!", new CertifikatCheckbox( "nema", this.TermotehnickiCertifikat.CheckNemaNacinPTV ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$nema6$!", new CertifikatCheckbox( "nema", this.TermotehnickiCertifikat.CheckNemaIzvorGrijanje ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$nema7$!", new CertifikatCheckbox( "nema", this.TermotehnickiCertifikat.CheckNemaIzvorHladjenje ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
            BoolRjecnik.Add( "!$nema8$!", new CertifikatCheckbox( "nema", this.TermotehnickiCertifikat.CheckNemaObnovljivihIzvora ? CertifikatCheckbox.CheckedYes : CertifikatCheckbox.CheckedNo ) );
        }

        /// <summary>
        /// Fills the Q_H,nd class placeholders in Rjecnik and the E_prim class placeholders in
        /// RjecnikRazredi. Only the current class carries its name; all others get "".
        /// </summary>
        public void PopuniPotencialRazredDictionary() {
            // Only RjecnikRazredi is cleared. The Q_H,nd entries live in Rjecnik, so their keys
            // are replaced one by one instead.
            RjecnikRazredi.Clear();
            // Every class in the collection gets a key. For example with a class named B current,
            // !%B%! becomes "B" and the others become "".
            foreach( EnergetskiRazred_QHnd qhnd in EnergetskiRazred_QHnd_Collection.Instance ) {
                // Remove before Add so the entries that PopuniDictionary preset do not make Add
                // throw.
                this.Rjecnik.Remove( "!%" + qhnd.Naziv + "%!" );
                // Compared by reference, so this works only if OdrediRazred returns an instance
                // taken from this same collection.
                if( qhnd == this.EnergetskiRazred_QHnd ) {
                    // EnergetskiRazred_QHnd is recomputed on every pass of this loop, as the
                    // E_prim class is in the next one.
                    this.Rjecnik.Add( "!%" + qhnd.Naziv + "%!", qhnd.Naziv );
                } else {
                    this.Rjecnik.Add( "!%" + qhnd.Naziv + "%!", "" );
                }
            }

            // E_prim classes go to the separate dictionary with !#…#! keys, so they cannot collide
            // with the Q_H,nd keys in Rjecnik.
            foreach( EnergetskiRazred _razred in EnergetskiRazred_Collection.Instance ) {
                // EnergetskiRazred is recomputed on every pass of the loop, once per class.
                if( _razred == this.EnergetskiRazred ) {
                    // The dictionary was cleared only once before the loop, so two classes with
                    // the same Naziv would make Add throw.
                    RjecnikRazredi.Add( "!#" + _razred.Naziv + "#!", _razred.Naziv );
                } else {
                    RjecnikRazredi.Add( "!#" + _razred.Naziv + "#!", "" );
                }
            }
        }

        /// <summary>
        /// Copies the values edited in the part objects into the columns. Each setter writes only a
        /// changed value and then pushes it back into the same part.
        /// </summary>
        public void PohraniOdgovorneOsobe() {
            // Reading a part creates it if needed, and its current values are what get compared
            // with the stored columns.
            this.strGradjevinar = this.GradjevinskiDio.strOvlastenaOsoba;
            this.strGradjevinarPravna = this.GradjevinskiDio.strPravnaOsoba;
            this.strGradjevinarRegBroj = this.GradjevinskiDio.strRegistarskiBroj;

            // Same copy for the mechanical part. Each changed value issues its own update.
            this.strStrojar = this.StrojarskiDio.strOvlastenaOsoba;
            this.strStrojarPravna = this.StrojarskiDio.strPravnaOsoba;
            this.strStrojarRegBroj = this.StrojarskiDio.strRegistarskiBroj;

            // Same copy for the electrical part, ending with the RegBr column.
            this.strElektrotehnicar = this.ElektrotehnickiDio.strOvlastenaOsoba;
            this.strElektrotehnicarPravna = this.ElektrotehnickiDio.strPravnaOsoba;
            this.strElektrotehnicarRegBr = this.ElektrotehnickiDio.strRegistarskiBroj;
        }

        #endregion Methods
    }
}
