/*
 * Represents one layer of a building-part template stored in PredlozakSlojevi: material,
 * thickness, ordinal, integer check flags, air-layer values and emissivities, plus lazily created
 * child collections of sloped insulations and heterogeneous sublayers. Each of the three
 * constructors runs SetupFields first. One attaches a new layer to a template and takes the next
 * ordinal from that template's layers, one loads a row by Id, and one fills from a reader the
 * caller has positioned. GetNextId splits the key range at Settings.MinKorisnickiPredlozakId into
 * non-user and user templates. Changes to ordinal, material, thickness and ChkHidro also raise
 * VisualChange.
 */
#region INCLUDES
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;

using Basics;
using DataBase;
using Proracuni.Materijali;
#endregion // INCLUDES

namespace Proracuni.GradjevniDijelovi
{
    /// <summary>
    /// Predlozak Sloja u građevnom djelu
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PredlozakSloj : Logika, IDatabaseObject
    {
        /// <summary>
        /// Category names for grouping the layer's properties in a property grid.
        /// </summary>
        public const string catOsnovniPodaci = "1. Osnovni podaci";
        public const string catKorekcije = "2. Korekcije sloja";
        public const string catHeteroKosi = "3. Heterogeni slojevi, kose izolacije";

        #region FIELDS
        private int _id;

        private PredlozakGradjevniDio _predlozakGradjevniDio;
        private Materijal _materijal;
        private float _debljina;
        private int _redniBroj;

        /// <summary>
        /// The Chk fields are stored as int rather than bool, like the other database-mapped flags
        /// here.
        /// </summary>
        private int _chkGrijanje;
        private int _chkHidro;
        private int _chkZrak;
        /// <summary>
        /// Defaults to 3 in SetupFields.
        /// </summary>
        private int _zrakV;
        /// <summary>
        /// Defaults to 0, but the ZrakAv setter ignores values outside 500 to 1500, so the property
        /// can't bring it back to 0.
        /// </summary>
        private float _zrakAv;
        private int _chkAirGaps;
        private int _chkNeventilirani;
        private float _epsilon1;
        private float _epsilon2;

        /// <summary>
        /// Both collections start null and are created on first access through their properties.
        /// </summary>
        private PredlozakKosaIzolacijaCollection _predlozakKoseIzolacije;
        private PredlozakHeterogeniSlojCollection _heterogeniSlojevi;
        #endregion //FIELDS

        #region CONSTRUCTORS
        /// <summary>
        /// Konstruktor novog sloja u zadanom predlošku građevnog dijela.
        /// </summary>
        public PredlozakSloj(PredlozakGradjevniDio gd)
        {
            // Fields are assigned directly, so no change notifications are raised. The new layer's
            // Id stays 0, and gd must not be null because its layer collection provides the next
            // ordinal.
            SetupFields();

            _predlozakGradjevniDio = gd;
            _redniBroj = gd.PredlozakSlojevi.GetNextRedniBroj();
        }
        /// <summary>
        /// Konstruktor koji se koristi kod dohvata sloja iz baze podataka.
        /// </summary>
        /// <param name="Id">Id sloja kojeg trebams</param>
        public PredlozakSloj(int Id)
        {
            // If no row matches, the layer keeps its defaults and Id 0.
            SetupFields();

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PredlozakSlojevi WHERE Id = '" + Id + "'");

            if (dr.Read())
                    FillObject(dr);

            dr.Close();
          
        }

        /// <summary>
        /// The caller must call Read first and still owns the reader, since this constructor
        /// doesn't close it.
        /// </summary>
        public PredlozakSloj(DbDataReader dr)
        {
            this.SetupFields();
            this.FillObject(dr);
        }
        private void FillObject(DbDataReader dr)
        {
            try
            {
                // Any exception from InitializeObject reaches the constructor unchanged.
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }
        private void SetupFields()
        {
            CorrespondingTable = "PredlozakSlojevi";
            _debljina = 0.00f;
            // Index 0 of the material catalog is the default, so that catalog must not be empty.
            _materijal = MaterijalCollection.Instance[0];

            _chkGrijanje = 0;
            _chkHidro = 0;
            _chkZrak = 0;
            _zrakV = 3;
            _zrakAv = 0.0f;
            _chkAirGaps = 0;
            _chkNeventilirani = 0;
            _epsilon1 = 0;
            _epsilon2 = 0;
            _predlozakKoseIzolacije = null;
        }
        /// <summary>
        /// Reading the collection properties here creates empty collections if none existed yet,
        /// and Clear is then called on them.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            if (PredlozakHeterogeniSlojevi != null && PredlozakHeterogeniSlojevi.Count > 0)
                        PredlozakHeterogeniSlojevi.Clear();

            if (PredlozakKoseIzolacije != null && PredlozakKoseIzolacije.Count >= 0)
                        PredlozakKoseIzolacije.Clear();

            objectToDispose = null;
        }

        #endregion //CONSTRUCTORS

        #region METHODS
        
        #region Database
        /// <summary>
        /// Daje iduci dostupni Id sloja u tablici
        /// </summary>
        /// <param name="korisnickiPredlozak">Da li se radi o korisničkom predlošku</param>
        /// <returns>Id</returns>
        public static int GetNextId(bool korisnickiPredlozak)
        {
            // For non-user templates the threshold is passed to GetMaxId and 1 is added. For user
            // templates the table-wide maximum is used: below the threshold the threshold itself
            // is returned, otherwise max+1. For example, with threshold 10000, a max of 57 gives
            // 10000 and a max of 10004 gives 10005.
            int id = 0;
            if (!korisnickiPredlozak)
            {
                id = ManageDB.GetMaxId("PredlozakSlojevi", "Id", Settings.Instance.MinKorisnickiPredlozakId);
                id++;
            }
            else
            {
                id = ManageDB.GetMaxId("PredlozakSlojevi", "Id");
                if (id < Settings.Instance.MinKorisnickiPredlozakId)
                    id = Settings.Instance.MinKorisnickiPredlozakId;
                else
                    id++;
            }
            return id;
        }
        #endregion

        #region Chart Visual Change Event
        /// <summary>
        /// Prilikom izmjene neshodne izmjene svojstava sloja
        /// </summary>
        public event EventHandler VisualChange;
        /// <summary>
        /// VisualChange is suppressed while the application is Loading, so filling from the
        /// database triggers no redraws. The handler receives null instead of EventArgs.
        /// </summary>
        private void OnVisualChange()
        {
            if (VisualChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                VisualChange(this, null);
        }
        #endregion //Chart Visual Change Event

        #endregion //METHODS

        #region Properties
        #region Predlozak Sloj properties
        [Browsable(false)]
        [IdejniProjektVisible(false), EnergetskiCertifikatVisible(false), StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false), GlavniProjektVisible(false)]
        public override string ObjectName
        {
            get { return "Sloj"; }
        }

        [DisplayName("#"), Category(catOsnovniPodaci), Description("Identifikacijski broj sloja"), ReadOnly(true)]
        [DataBase(true), PrimaryKey(true)]
        public int Id
        {
            get { return _id; }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        public PredlozakGradjevniDio PredlozakGradjevniDio
        {
            get { return _predlozakGradjevniDio; }
            set
            {
                if (_predlozakGradjevniDio != value)
                {
                    _predlozakGradjevniDio = value;
                    OnPropertyValueChanged();
                }
            }
        }
        /// <summary>
        /// The getter returns 0 when no template is set; the setter looks the template up by Id in
        /// the shared collection.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int IdPredlozakGradjevniDijelovi
        {
            get
            {
                if (this.PredlozakGradjevniDio != null)
                    return this.PredlozakGradjevniDio.Id;
                return 0;
            }
            set
            {
                this.PredlozakGradjevniDio = PredlozakGradjevniDioCollection.Instance.Find(value);
            }
        }
        /// <summary>
        /// Set to the template's next ordinal when a new layer is created, and each change raises
        /// VisualChange.
        /// </summary>
        [DataBase(true), Ordering(true)]
        [Browsable(false)]
        public int RedniBroj
        {
            get { return _redniBroj; }
            set
            {
                if (_redniBroj != value)
                {
                    _redniBroj = value;
                    OnPropertyValueChanged();
                    OnVisualChange();
                }
            }
        }
        [DataBase(false), Ordering(false)]
        [Browsable(false)]
        public string strRedniBroj
        {
            get
            {
                return this.RedniBroj.ToString("0");
            }
        }
        [Browsable(false)]
        public Materijal Materijal
        {
            get { return _materijal; }
            set
            {
                if (_materijal != value)
                {
                    _materijal = value;
                    OnPropertyValueChanged();
                    OnVisualChange();
                }
            }
        }
        /// <summary>
        /// Reads and writes the material through its catalog Id; 0 is returned when no material is
        /// set.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int IdMaterijali
        {
            get
            {
                if (this.Materijal != null)
                    return this.Materijal.Id;
                return 0;
            }
            set
            {
                this.Materijal = MaterijalCollection.Instance.Find(value);
            }
        }
        [Browsable(false), DataBase(true)]
        public float Debljina
        {
            get { return _debljina; }
            set
            {
                if (_debljina != value)
                {
                    _debljina = value;
                    OnPropertyValueChanged();
                    OnVisualChange();
                }
            }
        }
        [Browsable(false)]
        [Category(catOsnovniPodaci), DataBase(false)]
        public string strDebljina
        {
            // Shows the thickness with two decimals; the empty setter ignores edits.
            get { return this.Debljina.ToString("0.00"); }
            set { }
        }
        [Browsable(false), DataBase(true)]
        public int ChkGrijanje
        {
            get { return _chkGrijanje; }
            set
            {
                if (_chkGrijanje != value)
                {
                    _chkGrijanje = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false), DataBase(true)]
        public int ChkHidro
        {
            get { return _chkHidro; }
            set
            {
                if (_chkHidro != value)
                {
                    _chkHidro = value;
                    OnPropertyValueChanged();
                    OnVisualChange();
                }
            }
        }
        [Browsable(false), DataBase(true)]
        public int ChkZrak
        {
            get { return _chkZrak; }
            set
            {
                if (_chkZrak != value)
                {
                    _chkZrak = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false), DataBase(true)]
        public int ZrakV
        {
            get { return _zrakV; }
            set
            {
                if (_zrakV != value)
                {
                    _zrakV = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false), DataBase(true)]
        public float ZrakAv
        {
            get { return _zrakAv; }
            set
            {
                // Values outside 500 to 1500, and unchanged values, are silently ignored without
                // any notification.
                if (_zrakAv != value && value >= 500 && value <= 1500)
                {
                    _zrakAv = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false), DataBase(true)]
        public int ChkAirGaps
        {
            get { return _chkAirGaps; }
            set
            {
                if (_chkAirGaps != value)
                {
                    _chkAirGaps = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public int ChkNeventilirani
        {
            get { return _chkNeventilirani; }
            set
            {
                if (_chkNeventilirani != value)
                {
                    _chkNeventilirani = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false), DataBase(true)]
        public float Epsilon1
        {
            get { return _epsilon1; }
            set
            {
                if (_epsilon1 != value)
                {
                    _epsilon1 = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false), DataBase(true)]
        public float Epsilon2
        {
            get { return _epsilon2; }
            set
            {
                if (_epsilon2 != value)
                {
                    _epsilon2 = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable(false)]
        public PredlozakKosaIzolacijaCollection PredlozakKoseIzolacije
        {
            get
            {
                // Created lazily with this layer as its owner, so reading the property never
                // returns null.
                if (_predlozakKoseIzolacije == null)
                    _predlozakKoseIzolacije = new PredlozakKosaIzolacijaCollection(this);
                return _predlozakKoseIzolacije;
            }
            private set
            {
                _predlozakKoseIzolacije = value;
            }
        }
        [Browsable(false)]
        public PredlozakHeterogeniSlojCollection PredlozakHeterogeniSlojevi
        {
            get
            {
                // Created lazily in the same way as PredlozakKoseIzolacije.
                if (_heterogeniSlojevi == null)
                    _heterogeniSlojevi = new PredlozakHeterogeniSlojCollection(this);
                return _heterogeniSlojevi;
            }
            private set
            {
                _heterogeniSlojevi = value;
            }
        }
        #endregion //Predlozak sloj properties
        #endregion //Proerties
    }
}
