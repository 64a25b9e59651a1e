/*
 * Holds one transparent-surface template row from table PredlozakPojedinacneProzirnePovrsine for
 * display in a property grid ordered by PropertySorter. Stored integer ids for the glass type, gas
 * and parent opening template are turned into objects by looking them up in the singleton
 * collections, and read back from those objects when saved. Every constructor runs SetupFields
 * first, so defaults exist before any reader columns are applied, and the glass and gas
 * collections must already be loaded at that point. GetNextId picks ids for new rows from one of
 * two ranges, depending on whether the template is built-in or user-made.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;
using TypeConverter = System.ComponentModel.TypeConverter;



namespace Proracuni.Otvori
{
    /// <summary>
    /// Template for one transparent surface of an opening: glass type, gas, thickness, emissivity
    /// and glass-frame joint length.
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    public class PredlozakPojedinacnaProzirnaPovrsina : Logika, IDatabaseObject
    {

        /// <summary>
        /// Shared Category value for every visible property of this class, so they all appear in
        /// one group in the grid.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";

        private int _id;
        /// <summary>
        /// Parent opening template; it is not stored directly but through IdPredlozakOtvori as its
        /// id.
        /// </summary>
        private PredlozakOtvor _predlozakOtvor;
        private VrstaStakla _vrstaStakla;
        private int _debljina;
        /// <summary>
        /// Pane count, 1 by default; strOstakljenje turns it into a name for display.
        /// </summary>
        private int _ostakljenje;
        private string _glazingDebljine;
        private float _epsilon;
        private VrstaPlina _vrstaPlina;
        /// <summary>
        /// Glass-to-frame joint length, which strLg shows in metres.
        /// </summary>
        private float _lg;

        /// <summary>
        /// Builds an unsaved object with defaults only; nothing is read from or written to the
        /// database, and Id stays 0.
        /// </summary>
        public PredlozakPojedinacnaProzirnaPovrsina()
            : base()
        {
            this.SetupFields();
        }

        public PredlozakPojedinacnaProzirnaPovrsina(PredlozakOtvor predlozakOtvor)
        {
            // The parent is assigned to the field directly, so no change notification is raised
            // while constructing.
            this.SetupFields();
            _predlozakOtvor = predlozakOtvor;
        }

        public PredlozakPojedinacnaProzirnaPovrsina(int Id)
        {
            // Runs here so that an unmatched id still has defaults; FillObject calls it again just
            // before the row values are applied.
            this.SetupFields();
            // If no row matches, the object keeps the defaults from SetupFields.
            using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PredlozakPojedinacneProzirnePovrsine WHERE Id = '" + Id + "'"))
            {
                // Only the first matching row is used, and the reader is closed by the using block
                // afterwards.
                if (dr.Read())
                {
                    this.FillObject(dr);
                }
            }
        }

        public PredlozakPojedinacnaProzirnaPovrsina(DbDataReader dr)
        {
            // SetupFields runs inside FillObject before the reader values, so columns present in
            // the row overwrite the defaults.
            this.FillObject(dr);
        }

        void FillObject(DbDataReader dr)
        {
            SetupFields();
            // The catch block only rethrows, so reader or conversion errors reach the
            // constructor's caller with the object partly filled.
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Dispose(object objectToDispose)
        {

            // Deletes nothing from the database; only the local reference is cleared.
            objectToDispose = null;
            System.GC.Collect();
        }

        /// <summary>
        /// Fixed label for this kind of object, hidden from the grid and from every project-type
        /// view.
        /// </summary>
        [Browsable(false)]
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        public override string ObjectName
        {
            get { return "Prozirna površina"; }
        }

        /// <summary>
        /// Primary key, shown read-only; it is set from the reader or by the caller, never
        /// generated here.
        /// </summary>
        [Description("Identifikacijski broj pojedinačne površine.")]
        [Category(catOsnovniPodaci)]
        [PrimaryKey(true)]
        [DisplayName("Id")]
        [PropertyOrder(100)]
        [DataBase(true)]
        [ReadOnly(true)]
        public int Id
        {
            set
            {
                // Comparing first means re-assigning the same value, for example while reloading a
                // row, raises no notification.
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Has no DataBase attribute, so it is persisted only through IdPredlozakOtvori.
        /// </summary>
        [Browsable(false)]
        public PredlozakOtvor PredlozakOtvor
        {
            set
            {
                if (_predlozakOtvor != value)
                {
                    _predlozakOtvor = value;
                    OnPropertyValueChanged();
                }
            }
            get
            {
                return _predlozakOtvor;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdPredlozakOtvori
        {
            set
            {
                // The stored id is resolved through the opening template collection; an unknown id
                // leaves PredlozakOtvor null and is saved back as 0.
                this.PredlozakOtvor = PredlozakOtvorCollection.Instance.Find(value);
            }
            get
            {
                // Reading the id from the resolved object keeps the saved id equal to whatever
                // template is currently attached.
                if (this.PredlozakOtvor != null)
                {
                    return this.PredlozakOtvor.Id;
                }
                return 0;
            }
        }

        /// <summary>
        /// Persisted but hidden; the grid shows it only through strOstakljenje.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int Ostakljenje
        {
            set
            {
                if (_ostakljenje != value)
                {
                    _ostakljenje = value;
                    OnPropertyValueChanged();
                }
            }
            get
            {
                return _ostakljenje;
            }
        }

        /// <summary>
        /// Getter-only, so the grid cannot edit the pane count, for example 2 shows as "Dvostruko"
        /// and 4 as "4".
        /// </summary>
        [Category(catOsnovniPodaci)]
        [Description("Ostakljenje površine.")]
        [DisplayName("Ostakljenje površine")]
        [DefaultValue("Jednostruko")]
        [PropertyOrder(104)]
        [ReadOnly(true)]
        public string strOstakljenje
        {
            get
            {
                // Values 1 to 3 get a name; any other count is shown as its bare number.
                if (this.Ostakljenje == 1)
                    return "Jednostruko";
                if (this.Ostakljenje == 2)
                    return "Dvostruko";
                if (this.Ostakljenje == 3)
                    return "Trostruko";
                return Ostakljenje.ToString();
            }
        }

        /// <summary>
        /// Resolved object for IdVrsteStakala; assigning it directly also changes the id that will
        /// be saved.
        /// </summary>
        [Browsable(false)]
        public VrstaStakla VrstaStakla
        {
            set
            {
                if (_vrstaStakla != value)
                {
                    _vrstaStakla = value;
                    OnPropertyValueChanged();
                }
            }
            get
            {
                return _vrstaStakla;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdVrsteStakala
        {
            set
            {
                // Unknown glass ids give a null VrstaStakla, shown as an empty string and saved as
                // 0.
                this.VrstaStakla = VrstaStaklaCollection.Instance.Find(value);
            }
            get
            {
                if (this.VrstaStakla != null)
                {
                    return this.VrstaStakla.Id;
                }
                return 0;
            }
        }

        /// <summary>
        /// Shows the resolved glass type's TipStakla text rather than its id.
        /// </summary>
        [Category(catOsnovniPodaci)]
        [Description("Vrsta stakla površine.")]
        [DisplayName("Vrsta stakla")]
        [DefaultValue("Obično staklo")]
        [PropertyOrder(106)]
        [ReadOnly(true)]
        public string strVrstaStakla
        {
            get
            {
                if (VrstaStakla != null)
                    return this.VrstaStakla.TipStakla;

                return "";
            }
        }


        [Category(catOsnovniPodaci)]
        [Description("Epsilon.")]
        [DisplayName("ε")]
        [DefaultValue("0,89")]
        [PropertyOrder(108)]
        [ReadOnly(true)]
        public string strEspilon
        {
            get
            {
                // Two decimals, so the default 0.89 shows as 0.89 in the current culture's format.
                return string.Format("{0:0.00}", Epsilon);
            }
        }

        /// <summary>
        /// Emissivity stored as a float; SetupFields gives 0.89 until a row supplies another value.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public float Epsilon
        {
            set
            {
                if (_epsilon != value)
                {
                    _epsilon = value;
                    OnPropertyValueChanged();
                }
            }
            get
            {
                return _epsilon;
            }
        }

        /// <summary>
        /// Whole-number thickness in millimetres, shown unformatted by strDebljina, for example 4
        /// as "4".
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int Debljina
        {
            set
            {
                if (_debljina != value)
                {
                    _debljina = value;
                    OnPropertyValueChanged();
                }
            }
            get
            {
                return _debljina;
            }
        }

        [Category(catOsnovniPodaci)]
        [Description("Debljina staklene površine [mm].")]
        [DisplayName("Debljina stakla [mm]")]
        [DefaultValue("0")]
        [PropertyOrder(110)]
        [ReadOnly(true)]
        public string strDebljina
        {
            get
            {
                return Debljina.ToString();
            }
        }


        /// <summary>
        /// Free text stored and shown as given, with no parsing or validation of its parts;
        /// SetupFields starts it as an empty string.
        /// </summary>
        [DataBase(true)]
        [DefaultValue("4-6-4")]
        [Description("Debljine glazinga.")]
        [PropertyOrder(112)]
        [DisplayName("Glazing debljine")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        public string GlazingDebljine
        {
            // Returns the raw field, so a null loaded from the row stays null here.
            get
            {
                return _glazingDebljine;
            }
            set
            {
                if (_glazingDebljine != value)
                {
                    _glazingDebljine = value;
                    // Raised through the static Logika notifier, unlike the other setters here,
                    // which call the inherited instance one.
                    Logika.OnPropertyValueChanged();
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Lg
        {
            set
            {
                // Lg changes raise no change notification.
                if (_lg != value)
                {
                    _lg = value;
                }
            }
            get
            {
                return _lg;
            }
        }
        /// <summary>
        /// Two-decimal text of Lg, for example 2.5 shows as "2.50" or "2,50" depending on the
        /// current culture.
        /// </summary>
        [Category(catOsnovniPodaci)]
        [Description("Duljina veze stakla i okvira [m].")]
        [DisplayName("lg[m]")]
        [DefaultValue("0,00")]
        [PropertyOrder(114)]
        [ReadOnly(true)]
        public string strLg
        {
            get
            {
                return string.Format("{0:0.00}", Lg);
            }
        }

        /// <summary>
        /// Resolved object for IdVrstePlinova; SetupFields starts it as the first gas in the
        /// collection.
        /// </summary>
        [Browsable(false)]
        public VrstaPlina VrstaPlina
        {
            set
            {
                if (_vrstaPlina != value)
                {
                    _vrstaPlina = value;
                    OnPropertyValueChanged();
                }
            }
            get
            {
                return _vrstaPlina;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdVrstePlinova
        {
            set
            {
                // Unknown gas ids give a null VrstaPlina, shown as an empty string and saved as 0.
                this.VrstaPlina = VrstaPlinaCollection.Instance.Find(value);
            }
            get
            {
                if (this.VrstaPlina != null)
                {
                    return this.VrstaPlina.Id;
                }
                return 0;
            }
        }


        [Category(catOsnovniPodaci)]
        [Description("Vrsta plina za pojedinu staklenu površinu.")]
        [DisplayName("Vrsta plina")]
        [DefaultValue("Argon")]
        [PropertyOrder(116)]
        [ReadOnly(true)]
        public string strVrstaPlina
        {
            // Shows the resolved gas's NazivPlina rather than its id.
            get
            {
                if (VrstaPlina != null)
                    return this.VrstaPlina.NazivPlina;

                return "";
            }
        }

        /// <summary>
        /// Called by every constructor and by FillObject; it sets the inherited CorrespondingTable
        /// and resets the defaults below.
        /// </summary>
        private void SetupFields()
        {
            // Table name used for this object's rows, the same one queried by the id constructor
            // and GetNextId.
            this.CorrespondingTable = "PredlozakPojedinacneProzirnePovrsine";
            _glazingDebljine = "";
            // Defaults are single glazing, emissivity 0.89 and the first gas and glass entries;
            // both collections must be non-empty.
            _ostakljenje = 1;
            _epsilon = (float)0.89;
            _vrstaPlina = VrstaPlinaCollection.Instance[0];
            _vrstaStakla = VrstaStaklaCollection.Instance[0];
        }

        /// <summary>
        /// Ids below Settings.MinKorisnickiPredlozakId are for built-in templates and ids from it
        /// upward for user templates.
        /// </summary>
        public static int GetNextId(bool korisnickiPredlozak)
        {
            // Start value for the result; both branches below overwrite it.
            int nextId = 0;
            if (!korisnickiPredlozak)
            {
                // Built-in: one past the highest id found with the min-user-id argument passed to
                // GetMaxId.
                nextId = ManageDB.GetMaxId("PredlozakPojedinacneProzirnePovrsine", "Id", Settings.Instance.MinKorisnickiPredlozakId);
                nextId++;
            }
            else
            {
                // Highest id across the whole table, used to keep user ids at or above the
                // threshold.
                nextId = ManageDB.GetMaxId("PredlozakPojedinacneProzirnePovrsine", "Id");
                // User: with threshold 1000 and highest id 20, the result is 1000; with highest id
                // 1005 it is 1006.
                if (nextId < Settings.Instance.MinKorisnickiPredlozakId)
                {
                    nextId = Settings.Instance.MinKorisnickiPredlozakId;
                }
                else
                {
                    nextId++;
                }
            }
            // The id is only computed here and nothing in this method reserves it, so two calls
            // made before a row is inserted return the same value.
            return nextId;
        }


    }
}
