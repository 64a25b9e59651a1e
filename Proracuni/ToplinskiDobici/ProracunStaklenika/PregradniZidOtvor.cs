/*
 * Represents one opening placed on a partition wall. It is stored as a row of the
 * PregradniZidOtvori table and linked to a PregradniZidGradjevniDio and an Otvor by their ids.
 * Most shown values (Aw, Uw, Ffw, Gw, Nagib, Orijentacija) are read live from the linked Otvor or
 * wall. KorisnickiUnosN, N and the link ids are written back to the database by their setters.
 * Changing N or KorisnickiUnosN, or an OtvorPropertiesChanged notification, fires the private
 * ProracunChange event, whose handler recomputes Hp = Aw * Uw * N and then raises the public
 * ProracunChanged. Both events are suppressed while the application is in its construction state.
 */
using Basics;
using DataBase.Shared;
using Proracuni.Otvori;
using System;
using System.ComponentModel;
using System.Data.Common;

namespace Proracuni.ToplinskiDobici.ProracunStaklenika
{
    public class PregradniZidOtvor : Logika, IDatabaseObject, IUnsubscribe
    {
        #region Public Member

        /// <summary>
        /// Category names used by the Category attributes below to group the properties when they
        /// are shown in a property grid.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        public const string catRezultatiProracuna = "02. Rezultati proračuna";

        #endregion // Public Member

        #region Private Members

        private int _id;

        private Otvor _otvor;
        private PregradniZidGradjevniDio _pregradniZidGradjevniDio;

        /// <summary>
        /// Int flag: 1 means the count N is entered by the user, and any other value means N is
        /// taken from the Otvor. ChkKorisnickiUnosN exposes it as a bool.
        /// </summary>
        int _korisnickiUnosN;
        /// <summary>
        /// Backing store for the user-entered count. The N getter returns it only while
        /// KorisnickiUnosN is 1.
        /// </summary>
        float _n;

        /// <summary>
        /// Result of the last AzurirajProracun. The Hp property carries no DataBase attribute,
        /// unlike N, so the value is recomputed rather than read from the row.
        /// </summary>
        float _hp;

        #endregion // Private Members

        #region Constructors

        /// <summary>
        /// The wall and opening are assigned before CreateSQLInsert(this) so that the insert built
        /// from this object includes them. The generated key is then read back into _id with
        /// GetLastInsertedId.
        /// </summary>
        public PregradniZidOtvor(PregradniZidGradjevniDio pregradniZidGradjevniDio, Otvor otvor)
        {
            // SetupFields clears both references, so it has to run before they are assigned.
            SetupFields();

            _pregradniZidGradjevniDio = pregradniZidGradjevniDio;
            _otvor = otvor;

            string strSql = DataBase.ManageDB.CreateSQLInsert(this);
            int success = DataBase.ManageDB.ExecuteNonQuery(strSql);
            _id = DataBase.ManageDB.GetLastInsertedId();

            SubscribeEvents();
        }

        /// <summary>
        /// Loads an existing row by primary key. If no row matches, the object keeps the defaults
        /// from SetupFields and Id stays 0.
        /// </summary>
        public PregradniZidOtvor(int Id)
        {
            SetupFields();

            using (DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM PregradniZidOtvori WHERE Id = '" + Id + "'"))
            {
                // Only the first matching row is used, and the using block disposes the reader
                // even if FillObject throws.
                if (dr.Read())
                {
                    FillObject(dr);
                }
            }

            SubscribeEvents();
        }

        /// <summary>
        /// Builds the object from the current row of a reader that the caller has already advanced,
        /// as PregradniZidOtvorCollection does while looping over its query. FillObject runs
        /// SetupFields first, so no separate reset is needed here.
        /// </summary>
        public PregradniZidOtvor(DbDataReader dr)
        {
            FillObject(dr);

            SubscribeEvents();
        }

        /// <summary>
        /// Resets the fields, then lets Logika.InitializeObject populate this object from the
        /// reader's current row. Any exception reaches the caller unchanged.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            SetupFields();

            try
            {

                Logika.InitializeObject(this, dr);

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The handlers are detached first, so this object stops reacting to ProracunChange and
        /// Otvor notifications before the row of objectToDispose is deleted.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();

            DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));

            objectToDispose = null;
            GC.Collect();
        }

        /// <summary>
        /// Both handlers feed one recompute chain: OtvorPropertiesChanged raises ProracunChange,
        /// and the ProracunChange handler recomputes Hp.
        /// </summary>
        private void SubscribeEvents()
        {
            ProracunChange += PregradniZidOtvor_ProracunChange;
            Otvor.OtvorPropertiesChanged += Otvor_OtvorPropertiesChanged;
        }

        /// <summary>
        /// Must remove exactly the handlers SubscribeEvents adds, otherwise a disposed object would
        /// keep recomputing on Otvor changes.
        /// </summary>
        public void UnsubscribeEvents()
        {
            ProracunChange -= PregradniZidOtvor_ProracunChange;
            Otvor.OtvorPropertiesChanged -= Otvor_OtvorPropertiesChanged;
        }

        /// <summary>
        /// Sets the table name this object maps to and resets the links and the count fields. _id
        /// and _hp are left untouched.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "PregradniZidOtvori";

            _otvor = null;
            _pregradniZidGradjevniDio = null;

            _korisnickiUnosN = 0;
            _n = 0;
        }

        #endregion // Constructors

        #region Properties


        #region Main Properties

        /// <summary>
        /// Every visibility attribute is false, so this fixed display name never appears as an
        /// editable property.
        /// </summary>
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Otvor na pregradnom zidu";
            }
        }

        /// <summary>
        /// Primary key assigned by the database on insert. The setter is private and raises
        /// OnPropertyValueChanged only when the value really changes.
        /// </summary>
        [DataBase(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        [ReadOnly(true)]
        [Description("Identifikacijski broj otvora na pregradnom zidu.")]
        [Category(PregradniZidOtvor.catOsnovniPodaci)]
        [DisplayName("#")]
        public int Id
        {
            get
            {
                return _id;
            }

            private set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Setting a different wall raises the property change and immediately updates the
        /// IdPregradniZidGradjevniDijelovi column of this row. Assigning the same reference does
        /// nothing.
        /// </summary>
        [Browsable(false)]
        public PregradniZidGradjevniDio PregradniZidGradjevniDio
        {
            get
            {
                return _pregradniZidGradjevniDio;
            }

            set
            {
                if (_pregradniZidGradjevniDio != value)
                {
                    _pregradniZidGradjevniDio = value;
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdPregradniZidGradjevniDijelovi"));

                }
            }
        }

        /// <summary>
        /// Database-mapped form of the wall link. It reads 0 when no wall is set, and on write it
        /// resolves the id through the shared PregradniZidGradjevniDioCollection and stores the
        /// result of Find.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int IdPregradniZidGradjevniDijelovi
        {

            get
            {
                if (PregradniZidGradjevniDio != null)
                {
                    return PregradniZidGradjevniDio.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                PregradniZidGradjevniDio = PregradniZidGradjevniDioCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Returns an empty string when either the wall or its GradjevniDio is missing.
        /// </summary>
        [ReadOnly(true)]
        [Description("Pregradni zid na kojem se nalazi otvor.")]
        [Category(PregradniZidOtvor.catOsnovniPodaci)]
        [DisplayName("Pregradni zid")]
        [DefaultValue("")]
        public string StrPregradniZidGradjevniDio
        {
            get
            {
                if (PregradniZidGradjevniDio != null && PregradniZidGradjevniDio.GradjevniDio != null)
                {
                    return PregradniZidGradjevniDio.GradjevniDio.Naziv;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Same pattern as the wall link, but persists the IdOtvori column.
        /// </summary>
        [Browsable(false)]
        public Otvor Otvor
        {
            get
            {
                return _otvor;
            }

            set
            {
                if (_otvor != value)
                {
                    _otvor = value;
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdOtvori"));

                }
            }
        }

        /// <summary>
        /// Reads 0 when no Otvor is set. On write it resolves the id through
        /// OtvorCollection.Instance and goes through the Otvor setter, which also persists the
        /// column.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int IdOtvori
        {

            get
            {
                if (Otvor != null)
                {
                    return Otvor.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                Otvor = OtvorCollection.Instance.Find(value);
            }
        }

        [ReadOnly(true)]
        [Description("Otvor koji se nalazi na pregradnom zidu.")]
        [Category(PregradniZidOtvor.catOsnovniPodaci)]
        [DisplayName("Otvor")]
        [DefaultValue("")]
        public string StrOtvor
        {
            get
            {
                if (Otvor != null)
                {
                    return Otvor.NazivOtvora;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Taken from the wall, not from the opening, so a wall must be set before this is read,
        /// including indirectly through N in automatic mode.
        /// </summary>
        [Browsable(false)]
        public Orijentacija Orijentacija
        {
            get
            {
                return PregradniZidGradjevniDio.Orijentacija;
            }
        }

        [ReadOnly(true)]
        [Description("Orijentacija otvora na pregradnom zidu.")]
        [Category(PregradniZidOtvor.catOsnovniPodaci)]
        [DisplayName("Orijentacija")]
        [DefaultValue("Istok")]
        public string StrOrijentacija
        {
            get
            {
                if (Orijentacija != null)
                {
                    return Orijentacija.Naziv;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Nagib is an int, but StrNagib formats it with two decimals in the current culture, so 90
        /// shows as "90.00", or "90,00" where the decimal separator is a comma.
        /// </summary>
        [Browsable(false)]
        public int Nagib
        {
            get
            {
                return Otvor.KutNagiba;
            }
        }

        [ReadOnly(false)]
        [Description("Nagib otvora.")]
        [Category(PregradniZidOtvor.catOsnovniPodaci)]
        [DisplayName("Nagib")]
        [DefaultValue("90")]
        public string StrNagib
        {
            get
            {
                return String.Format("{0:0.00}", Nagib);
            }
        }

        /// <summary>
        /// Ffw, Aw, Uw and Gw are computed or read from the linked Otvor on each access. They
        /// follow changes to the opening without being stored here, and each needs Otvor to be set.
        /// </summary>
        [Browsable(false)]
        public float Ffw
        {
            get
            {
                return Otvor.Izracunaj_F_F();
            }
        }

        [ReadOnly(false)]
        [Description("Udio površine okvira u ukupnoj površini otvora.")]
        [Category(PregradniZidOtvor.catOsnovniPodaci)]
        [DisplayName("Ff,w")]
        [DefaultValue("0,00")]
        public string StrFfw
        {
            get
            {
                return String.Format("{0:0.00}", Ffw);
            }
        }

        [Browsable(false)]
        public float Aw
        {
            get
            {
                return Otvor.PlostinaW;
            }
        }

        [ReadOnly(false)]
        [Description("Ploština cijelog otvora [m<sup>2</sup>].")]
        [Category(PregradniZidOtvor.catOsnovniPodaci)]
        [DisplayName("Aw")]
        [DefaultValue("0,00")]
        public string StrAw
        {
            get
            {
                return String.Format("{0:0.00}", Aw);
            }
        }

        [Browsable(false)]
        public float Uw
        {
            get
            {
                return Otvor.Uw;
            }
        }

        [ReadOnly(false)]
        [Description("Koeficijent prolaska topline otvora [W/m<sup>2</sup>K].")]
        [Category(PregradniZidOtvor.catOsnovniPodaci)]
        [DisplayName("Uw")]
        [DefaultValue("0,00")]
        public string StrUw
        {
            get
            {
                return String.Format("{0:0.00}", Uw);
            }
        }

        [Browsable(false)]
        public float Gw
        {
            get
            {
                return Otvor.GetPropusnostOtvora();
            }
        }

        [ReadOnly(false)]
        [Description("Ukupno propuštanje solarne energije kroz ostakljenu površinu prozora.")]
        [Category(PregradniZidOtvor.catOsnovniPodaci)]
        [DisplayName("gw")]
        [DefaultValue("0,00")]
        public string StrGw
        {
            get
            {
                return String.Format("{0:0.00}", Gw);
            }
        }

        /// <summary>
        /// Order of steps in the setter: first StrN's read-only state is updated, then the change
        /// is announced, then OnProracunChange recomputes Hp, and last the column is persisted.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int KorisnickiUnosN
        {
            get
            {
                return _korisnickiUnosN;
            }
            set
            {
                if (_korisnickiUnosN != value)
                {
                    _korisnickiUnosN = value;
                    HandlePropertiesVisibility();
                    OnPropertyValueChanged();
                    OnProracunChange();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "KorisnickiUnosN"));
                }
            }
        }

        /// <summary>
        /// Bool view of KorisnickiUnosN, true only for 1. Assigning writes 1 or 0, and only when
        /// the value differs, so no redundant database update runs.
        /// </summary>
        [Browsable(false)]
        public bool ChkKorisnickiUnosN
        {
            get
            {
                if (KorisnickiUnosN == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                int intVal = 0;
                if (value == true)
                {
                    intVal = 1;
                }
                else
                {
                    intVal = 0;
                }

                if (KorisnickiUnosN != intVal)
                {
                    KorisnickiUnosN = intVal;
                }
            }
        }

        /// <summary>
        /// Shown in the grid through cmbBool. "Da" maps to true, and any other string, including
        /// "Ne", maps to false.
        /// </summary>
        [ReadOnly(false)]
        [Description("Definira da li korisnik unosi broj otvora ovog tipa na pregradnom zidu, ili se taj broj preuzima od originalnog otvora.")]
        [Category(PregradniZidOtvor.catOsnovniPodaci)]
        [DisplayName("Korisnički unos")]
        [TypeConverter(typeof(cmbBool))]
        [DefaultValue("Ne")]
        public string StrKorisnickiUnosN
        {
            get
            {
                if (ChkKorisnickiUnosN)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                bool chk;

                if (value == "Da")
                {
                    chk = true;
                }
                else
                {
                    chk = false;
                }

                if (ChkKorisnickiUnosN != chk)
                {
                    ChkKorisnickiUnosN = chk;
                }
            }
        }

        /// <summary>
        /// Effective count used by IzracunajHp. In user mode it is _n. Otherwise it is
        /// Otvor.GetBrojOtvoraByOrijentacija for the wall's orientation, or 0 when there is no
        /// Otvor. The setter compares and writes _n in either mode, so a value set in automatic
        /// mode stays stored but unused until user mode is switched on.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public float N
        {
            get
            {
                float brojOtvora = 0;

                if (ChkKorisnickiUnosN)
                {
                    brojOtvora = _n;
                }
                else
                {
                    if (Otvor != null)
                    {
                        brojOtvora = Otvor.GetBrojOtvoraByOrijentacija(Orijentacija);
                    }
                    
                }

                return brojOtvora;
            }
            set
            {
                if (_n != value)
                {
                    _n = value;
                    OnPropertyValueChanged();
                    OnProracunChange();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "N"));
                }
            }
        }

        [ReadOnly(false)]
        [Description("Broj otvora ovog tipa na pregradnom zidu.")]
        [Category(PregradniZidOtvor.catOsnovniPodaci)]
        [DisplayName("n")]
        [DefaultValue("0,00")]
        public string StrN
        {
            get
            {
                return String.Format("{0:0.00}", N);
            }
            // float.TryParse sets dVal to 0 on failure, so text that cannot be parsed sets N to 0.
            // Parsing uses the current culture's decimal separator.
            set
            {
                float dVal = 0;
                float.TryParse(value, out dVal);

                N = dVal;
            }
        }

        /// <summary>
        /// The setter only raises a property change. It neither persists nor fires ProracunChange,
        /// so assigning Hp from the recompute handler does not loop.
        /// </summary>
        [Browsable(false)]
        public float Hp
        {
            get
            {
                return _hp;
            }
            set
            {
                if (_hp != value)
                {
                    _hp = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [ReadOnly(false)]
        [Description("Koeficijent prolaska topline transmisije kroz otvor na pregradnom zidu [W/K].")]
        [Category(PregradniZidOtvor.catRezultatiProracuna)]
        [DisplayName("Hp")]
        [DefaultValue("0,00")]
        public string StrHp
        {
            get
            {
                return String.Format("{0:0.00}", Hp);
            }
        }

        #endregion // Main properties

        #endregion // Properties

        #region Public Methods

        /// <summary>
        /// Marks StrN read-only unless user entry is on. The KorisnickiUnosN setter calls it on
        /// each change of the flag.
        /// </summary>
        public void HandlePropertiesVisibility()
        {
            EditAttribute("StrN", "isReadOnly", !ChkKorisnickiUnosN);
        }

        /// <summary>
        /// Hp = Aw * Uw * N. For example, Aw 2.0, Uw 1.4 and N 3 give 2.0 * 1.4 * 3 = 8.4.
        /// </summary>
        private float IzracunajHp()
        {
            float hpt = 0;

            hpt = Aw * Uw *N;

            return hpt;
        }

        /// <summary>
        /// Assigns through the Hp property, so a property change is raised only if the recomputed
        /// value differs.
        /// </summary>
        public void AzurirajProracun()
        {
            this.Hp = IzracunajHp();
        }

        #endregion // Public Methods

        #region Events

        /// <summary>
        /// Recomputes first and raises ProracunChanged afterwards, so subscribers such as the
        /// owning collection see the new Hp.
        /// </summary>
        void PregradniZidOtvor_ProracunChange(object sender, EventArgs e)
        {
            AzurirajProracun();
            OnProracunChanged();
        }

        /// <summary>
        /// Edits of the linked opening go through the same chain as edits of N, so Hp follows them.
        /// </summary>
        void Otvor_OtvorPropertiesChanged(object sender, EventArgs e)
        {
            OnProracunChange();
        }


        #endregion // Events

        #region Change event

        /// <summary>
        /// Private trigger for recomputation. Subscribed in SubscribeEvents to
        /// PregradniZidOtvor_ProracunChange.
        /// </summary>
        private event EventHandler ProracunChange;

        private void OnProracunChange()
        {
            if (ProracunChange != null)
            {

                // While in ConsturctionState nothing is raised, so Hp keeps its previous value
                // until a later change or an explicit AzurirajProracun call.
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ConsturctionState)
                {
                    ProracunChange(this, null); // notify subscribers
                }
            }
        }

        #endregion // Change event

        #region Change event

        /// <summary>
        /// Public notification raised after Hp has been recomputed. PregradniZidOtvorCollection.Add
        /// subscribes to it.
        /// </summary>
        public event EventHandler ProracunChanged;

        private void OnProracunChanged()
        {
            if (ProracunChanged != null)
            {

                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ConsturctionState)
                {
                    ProracunChanged(this, null); // notify subscribers
                }
            }
        }

        #endregion // Change event

        #region Class PropertiesConverter

        /// <summary>
        /// Gives StrKorisnickiUnosN a drop-down of exactly "Da" and "Ne". Because
        /// GetStandardValuesExclusive returns true, the grid offers no free-text entry.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] brojevi = { "Da", "Ne" };

                return new TypeConverter.StandardValuesCollection(brojevi);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion // Class PropertiesConverter
    }
}
