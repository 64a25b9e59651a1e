/*
 * Models one sloped insulation layer that belongs to a parent layer (Sloj), stores it as a row of
 * the KoseIzolacije table and computes its thermal resistances and U value. Every constructor runs
 * SetupFields first to set defaults, then either inserts a new row or fills the object from an
 * existing one, then hooks the base ErrorsListChange event and builds the error list. Each
 * persisted property setter writes only its own column right after the in-memory change, so the
 * object and its row stay in step field by field. The parent supplies R0 through AzurirajProracun,
 * which fills R1 and R2 and then derives U from those stored values by the formula chosen from the
 * TipKosine Id. String-typed wrapper properties and the two nested converters show this data in a
 * property grid as editable text and drop-down lists.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;
using DataBase;
using DataBase.Catalogs;

using Proracuni.Materijali;
using Basics;

namespace Proracuni.GradjevniDijelovi
{
    /// <summary>
    /// The expandable converter lets a property grid open this object as a nested, expandable
    /// entry.
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class KosaIzolacija : Logika, IDatabaseObject, IUnsubscribe
    {
        #region Constructors
	  /// <summary>
	  /// Creates a brand-new record. The parent is assigned to the field rather than through the
	  /// Sloj setter, because that setter issues an UPDATE and the row does not exist yet. The
	  /// INSERT is built only after defaults and parent are set, so the new row holds them. The Id
	  /// is then read back and written to the field directly, which raises no change notification.
	  /// </summary>
	  public KosaIzolacija(Sloj sloj)
        {
            SetupFields();
            _sloj = sloj;

            //insert in database and get last inserted Id
            String sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            this._id = ManageDB.GetLastInsertedId();

            SubscribeEvents();
            InitializeErrorList();
            CheckObjectValidity();
        }

        /// <summary>
        /// Loads an existing record by Id. If no row matches, the object keeps the defaults from
        /// SetupFields. Unlike the creating constructor, it does not call CheckObjectValidity here.
        /// </summary>
        public KosaIzolacija(int Id)
        {
            SetupFields();

            // The Id is an int, so the query text can hold only digits and a sign.
            string sql = "SELECT * FROM KoseIzolacije WHERE Id = '" + Id + "'";
            DbDataReader drKosaIzolacija = ManageDB.GetDataReader(sql);
            if (drKosaIzolacija.Read())
            {
                FillObject(drKosaIzolacija);
            }
            // The reader is closed before the event wiring, so no database cursor stays open while
            // the object is in use.
            drKosaIzolacija.Close();

            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Builds the object from a reader that the caller has already positioned on a row. The
        /// reader is neither advanced nor closed here, so the caller keeps ownership of it.
        /// </summary>
        public KosaIzolacija(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Any exception thrown by InitializeObject reaches the constructor unchanged.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            try
            {
               InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets defaults that the rest of the class relies on: InitializeErrorList and
        /// CheckObjectValidity read TipKosine.Tip and TipKosine.BoolD1, so TipKosine is never left
        /// null here. Both defaults are the first entries of their catalogs, and the material comes
        /// from the same Annex C list that cmbMaterijal offers. CorrespondingTable names the table
        /// the ManageDB SQL builders work on.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "KoseIzolacije";
            _tipKosine = TipKosineCollection.Instance[0];
            _sloj = null;
            _materijal = MaterijalCollection.Instance.GetAnnexCMaterijali()[0];
            _debljina2 = 0.0f;
            _debljina1 = 0.0f;
            _debljinaDdp = 0.0f;
            _povrsina = 0.0f;
        }

        /// <summary>
        /// When the base class reports a change to the error list, the handler re-runs the validity
        /// checks.
        /// </summary>
        private void SubscribeEvents()
        {
            base.ErrorsListChange += new EventHandler(KosaIzolacija_ErrorsListChange);
        }

        /// <summary>
        /// Removes the same handler that SubscribeEvents added. The -= works with a new delegate
        /// instance because delegates compare equal when they wrap the same method on the same
        /// target.
        /// </summary>
        public void UnsubscribeEvents()
        {
            base.ErrorsListChange -= new EventHandler(KosaIzolacija_ErrorsListChange);
        }

        /// <summary>
        /// Detaches from the base event, then deletes the database row of the object that was
        /// passed in, using a DELETE statement built from that object.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }

        #endregion

        #region Fields

        /// <summary>
        /// Property-grid category names. A property grid sorts categories alphabetically, so the
        /// numeric prefix keeps input data above results.
        /// </summary>
        public const string catSlojIzolacije = "01. Osnovni podaci";
        public const string catRezultati = "02. Rezultati";

        /// <summary>
        /// Primary key from the database. It is zero until the INSERT in the creating constructor,
        /// or the row load, sets it.
        /// </summary>
        private int _id;
        private TipKosine _tipKosine;
        private Sloj _sloj;
        private Materijal _materijal;
        /// <summary>
        /// All thicknesses are kept in centimetres. The calculations divide by 100 to get metres.
        /// </summary>
        private float _debljina2;
        private float _debljina1;
        private float _debljinaDdp;
        private float _povrsina;
        /// <summary>
        /// Calculated results. They have no DataBase attribute and no SQL update, so they exist
        /// only in memory and are refreshed by AzurirajProracun.
        /// </summary>
        private float _r0;
        private float _r1;
        private float _r2;
        private float _u;

        /// <summary>
        /// Lambda in W/mK of the layer under the sloped insulation; it is shared by every instance
        /// and used by IzracunRDdp.
        /// </summary>
        private static float _lambdaDdp = 0.04f;
        /// <summary>
        /// Thickness in cm of a fixed layer that is always added to the total thickness and to
        /// IzracunRFix.
        /// </summary>
        private static float _debljinaFiksnogSloja = 2.0f;

	  #endregion

        #region Properties

        /// <summary>
        /// Hidden from the property grid by Browsable(false) and the view-specific visibility
        /// attributes. It returns a fixed display label for this kind of object.
        /// </summary>
        [StambeneNestambeneVisible(false)]
        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Izolacije u nagibu";
            }
        }

        public static float LambdaDdp
        {
            get { return _lambdaDdp; }
        }

        public static float DebljinaFiksnogSloja
        {
            get { return _debljinaFiksnogSloja; }
        }

        #region Sql table properties

        /// <summary>
        /// Read-only in the grid, and the setter is private, so only loading code inside the class
        /// can change the key.
        /// </summary>
        [DisplayName("#")]
        [DataBase(true), PrimaryKey(true), AutoIncrement(true)]
        [Category(catSlojIzolacije)]
        [Description("Identifikacijski broj podsloja")]
        [ReadOnly(true)]
        public Int32 Id
        {
            get { return this._id; }
            private set
            {
                if (this._id != value)
                {
                    this._id = value; OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Changing the parent writes the IdSlojevi column at once. The equality check skips both
        /// the notification and the write when the same parent is assigned again.
        /// </summary>
        [Browsable(false)]
        public Sloj Sloj
        {
            get { return this._sloj; }
            set
            {
                if (this._sloj != value)
                {
                    this._sloj = value; OnPropertyValueChanged();

                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdSlojevi"));
                }
            }
        }

        /// <summary>
        /// Persisted link to the parent. The getter returns 0 when there is no parent. The setter
        /// resolves the Id through SlojCollection and goes through the Sloj setter, so it can also
        /// trigger that setter's UPDATE.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public Int32 IdSlojevi
        {
            get { if (this.Sloj != null) return this.Sloj.Id; else return 0; }
            set { this.Sloj = SlojCollection.GetSlojById(value); }
        }

        [Browsable(false)]
        public TipKosine TipKosine
        {
            get { return this._tipKosine; }
            set
            {
                if (this._tipKosine != value)
                {
                    this._tipKosine = value;
                    // Visibility is refreshed before the notifications, so anything that reacts to
                    // them already sees the new read-only state of d1.
                    HandlePropertiesVisibility();
                    OnPropertyValueChanged();

                    OnProracunChange();
                    OnTipKosineChanged();
                    // Validity depends on TipKosine.BoolD1, so the error list is re-evaluated
                    // whenever the type changes.
                    OnErrorsListChange();

                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdTipoviKosine"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public Int32 IdTipoviKosine
        {
            get
            {
                if (TipKosine != null)
                    return TipKosine.Id;
                else
                    return 0;
            }

            // Looks the type up by database Id. In contrast, strTipKosine looks it up by list
            // position.
            set { TipKosine = TipKosineCollection.Instance.Find(value); }
        }

        [DisplayName("Tip kosine")]
        [Description("Uobičajeni tipovi kose izolacije.")]
        [Category(catSlojIzolacije)]
        [TypeConverter(typeof(cmbTipKosine))]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue("Pravokutna površina")]
        public string strTipKosine
        {
            get { if (this.TipKosine != null) return this.TipKosine.Tip; else return ""; }
            set
            {
                // A value with no colon makes IndexOf return -1, so Substring throws.
                int index = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
                TipKosine = TipKosineCollection.Instance[index];
            }
        }

        [Browsable(false)]
        public Materijal Materijal
        {
            get { return this._materijal; }
            set
            {
                if (this._materijal != value)
                {
                    this._materijal = value;
                    OnPropertyValueChanged();
                    // The material change raises ProracunChange but not ErrorsListChange, because
                    // no validity rule reads the material.
                    OnProracunChange();

                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdMaterijali"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public Int32 IdMaterijali
        {
            get { if (Materijal != null) return Materijal.Id; else return 0; }
            // Find resolves the stored material Id. The Materijal setter then writes the column
            // again only if the material actually differs.
            set { Materijal = MaterijalCollection.Instance.Find(value); }
        }

        [DisplayName("Materijal")]
        [Description("Materijal od kojeg se sastoji kosa izolacija.")]
        [Category(catSlojIzolacije)]
        [DefaultValue("Knauf Insulation DDP-G")]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbMaterijal))]
        [Browsable(true)]
        public string strMaterijal
        {
            get { if (Materijal != null) return Materijal.NazivMaterijala; else return ""; }
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                Materijal = MaterijalCollection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Debljina1
        {
            get
            {
                return this._debljina1;
            }
            set
            {
                    if (this._debljina1 != value)
                    {
                        this._debljina1 = value;
                        OnPropertyValueChanged();

                        OnProracunChange();
                        OnDebljinaChanged();
                        OnErrorsListChange();

                        DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "Debljina1"));
                    }
            }
        }

        [DisplayName("d1")]
        [Description("Srednja debljina sloja u nagibu [cm].")]
        [Category(catSlojIzolacije)]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string strDebljina1
        {
            get
            {
                return string.Format("{0:0.00}", Debljina1);
            }
            set
            {
                float tempVal;
                if (float.TryParse(value, out tempVal))
                    this.Debljina1 = tempVal;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Debljina2
        {
            get
            {
                    return this._debljina2;
            }
            set
            {
                    if (this._debljina2 != value)
                    {
                        this._debljina2 = value;
                        OnPropertyValueChanged();

                        OnProracunChange();
                        OnDebljinaChanged();
                        OnErrorsListChange();

                        DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "Debljina2"));
                    }
            }
        }

        [DisplayName("d2")]
        [Description("Najveća debljina sloja u nagibu [cm].")]
        [Category(catSlojIzolacije)]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string strDebljina2
        {
            get
            {
                return string.Format("{0:0.00}", _debljina2);
            }
            set
            {
                    float tempVal;
                    if (float.TryParse(value, out tempVal))
                        this.Debljina2 = tempVal;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float DebljinaDdp
        {
            get { return this._debljinaDdp; }
            set
            {
                if (this._debljinaDdp != value)
                {
                    this._debljinaDdp = value;
                    OnPropertyValueChanged();

                    OnProracunChange();
                    OnDebljinaChanged();
                    OnErrorsListChange();

                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "DebljinaDdp"));
                }
            }
        }

        [DisplayName("DDP")]
        [Description("Debljina sloja koji je ispod sloja u nagibu [cm].")]
        [Category(catSlojIzolacije)]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string strDebljinaDdp
        {
            get { return string.Format("{0:0.00}", DebljinaDdp); }
            set
            {
                float tempVal;
                if (float.TryParse(value, out tempVal))
                    this.DebljinaDdp = tempVal;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Povrsina
        {
            get { return this._povrsina; }
            set
            {
                if (this._povrsina != value)
                {
                    this._povrsina = value;
                    OnPropertyValueChanged();

                    OnProracunChange();
                    OnErrorsListChange();

                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "Povrsina"));
                }
            }
        }

        [DisplayName("A")]
        [Description("Površina sloja u nagibu [m<sup>2</sup>].")]
        [Category(catSlojIzolacije)]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string strPovrsina
        {
            get { return string.Format("{0:0.00}", Povrsina); }
            set
            {
                float tempVal;
                if (float.TryParse(value, out tempVal))
                    this.Povrsina = tempVal;
            }
        }

        [DisplayName("λ")]
        [Description("Lambda - Koeficijent prolaska topline [W/mK] odabranog materijala.")]
        [Category(catSlojIzolacije)]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string strLambda
        {
            get { return string.Format("{0:0.0000}", this.Lambda); }
        }

        [Browsable(false)]
        public float Lambda
        {
            get 
            {
                if (this.Sloj != null)
                    return this.Sloj.Lambda;
                else
                    return 0.00f;
            }
        }
        
        [Browsable(false)]
        public float UkupnaDebljina
        {
            get { return IzracunUkupnaDebljina(); }
        }

        [DisplayName("Ukupna debljina")]
        [Description("Ukupna debljina sloja u nagibu [cm].")]
        [Category(catRezultati)]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string strUkupnaDebljina
        {
            get { return string.Format("{0:0.00}", this.UkupnaDebljina); }
        }

        [Browsable(false)]
        public float R0
        {
            get { return this._r0; }
            set
            {
                if (this._r0 != value)
                {
                    this._r0 = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DisplayName("R0")]
        [Description("Projektna vrijednost toplinskog otpora preostalih slojeva, uključujući plošne otpore prijelaza topline na obje strane [m<sup>2</sup>K/W].")]
        [Category(catRezultati)]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrR0
        {
            get { return string.Format("{0:0.00}", this.R0); }
        }

        [Browsable(false)]
        public float R1
        {
            get { return this._r1; }
            set
            {
                if (this._r1 != value)
                {
                    this._r1 = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DisplayName("R1")]
        [Description("Prosječna vrijednost toplinskog otpora sloja u nagibu [m<sup>2</sup>K/W].")]
        [Category(catRezultati)]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrR1
        {
            get { return string.Format("{0:0.00}", this.R1); }
        }

        [Browsable(false)]
        public float R2
        {
            get { return this._r2; }
            set
            {
                if (this._r2 != value)
                {
                    this._r2 = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DisplayName("R2")]
        [Description("Najveća vrijednost toplinskog otpora sloja u nagibu [m<sup>2</sup>K/W].")]
        [Category(catRezultati)]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrR2
        {
            get { return string.Format("{0:0.00}", this.R2); }
        }

        [Browsable(false)]
        public float U
        {
            get { return this._u; }
            set
            {
                if (this._u != value)
                {
                    this._u = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DisplayName("U")]
        [Description("Koeficijent prolaska topline sloja u nagibu [W/m<sup>2</sup>K].")]
        [Category(catRezultati)]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrU
        {
            get { return string.Format("{0:0.00}", this.U); }
        }


        #endregion //Sql table properties

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Sums three thicknesses in cm. For example, DDP 10 + fixed 2 + d2 15 = 27 cm. Only d2 is
        /// used, not d1.
        /// </summary>
        private float IzracunUkupnaDebljina()
        {
            float val = 0.0f;
            val = DebljinaDdp + DebljinaFiksnogSloja + Debljina2;
            return val;
        }

        /// <summary>
        /// Sets the parent layer's thickness to the largest value reported by the parent's whole
        /// collection of sloped insulations, not just this one. It needs Sloj to be non-null.
        /// </summary>
        private void AzurirajDebljinuSloja()
        {
            this.Sloj.Debljina = this.Sloj.KoseIzolacije.IzracunMaxDebljina();
        }

        #region Basic api methods

        /// <summary>
        /// Registers the five KI errors as inactive; CheckObjectValidity later switches them on.
        /// Each entry reads TipKosine.Tip and the parent's zone name, so the parent chain Sloj,
        /// GradjevniDio and Zona must already be set when this runs.
        /// </summary>
        protected override void InitializeErrorList()
        {
            base.InitializeErrorList();

            ErrorList.AddError("KI-01", "Srednja debljina sloja u nagibu (d1) nije definirana!", TipKosine.Tip, this, CustomErrorType.Error, Sloj.GradjevniDio.Zona.NazivZone, false);
            ErrorList.AddError("KI-02", "Najveća debljina sloja u nagibu (d2) nije definirana!", TipKosine.Tip, this, CustomErrorType.Error, Sloj.GradjevniDio.Zona.NazivZone, false);
            ErrorList.AddError("KI-03", "Srednja debljina sloja u nagibu (d1) mora biti manja od najveće debljine sloja (d2)!", TipKosine.Tip, this, CustomErrorType.Error, Sloj.GradjevniDio.Zona.NazivZone, false);
            ErrorList.AddError("KI-04", "Debljina sloja koji je ispod sloja u nagibu nije definirana!", TipKosine.Tip, this, CustomErrorType.Error, Sloj.GradjevniDio.Zona.NazivZone, false);
            ErrorList.AddError("KI-05", "Površina sloja u nagibu nije definirana!", TipKosine.Tip, this, CustomErrorType.Error, Sloj.GradjevniDio.Zona.NazivZone, false);
        }

        /// <summary>
        /// Sets each registered error from the current values. For example, with BoolD1 true, d1 =
        /// 8 and d2 = 6, KI-03 becomes active. When the type has BoolD1 false, d1 is not checked at
        /// all.
        /// </summary>
        public override void CheckObjectValidity()
        {
            base.CheckObjectValidity();

            ErrorList.GetError("KI-01").Active = TipKosine.BoolD1 && (this.Debljina1 <= 0);
            ErrorList.GetError("KI-02").Active = ((this.Debljina2 <= 0));
            ErrorList.GetError("KI-03").Active = TipKosine.BoolD1 && (this.Debljina1 >= this.Debljina2);
            ErrorList.GetError("KI-04").Active = ((this.DebljinaDdp <= 0));
            ErrorList.GetError("KI-05").Active = ((this.Povrsina <= 0));

            // Every error, including any registered by the base class, is tagged with the current
            // type name and zone, because both can change after registration.
            foreach (CustomError ce in ErrorList.Lista)
            {
                ce.ErrorSource = TipKosine.Tip;
                ce.NazivZone = Sloj.GradjevniDio.Zona.NazivZone;
            }

            OnErrorsListChanged();
        }

        #endregion

        #region Calculation

        /// <summary>
        /// Makes d1 read-only in the grid when the slope type does not use it. This matches the
        /// validity rules, which skip d1 for such types.
        /// </summary>
        public void HandlePropertiesVisibility()
        {
                EditAttribute("strDebljina1", "isReadOnly", !TipKosine.BoolD1);
        }

        /// <summary>
        /// Resistance of the fixed layer: cm are converted to m and divided by the parent's lambda.
        /// For example, 2 cm with lambda 0.04 gives 0.02 / 0.04 = 0.5 m²K/W. A zero lambda gives 0.
        /// </summary>
        public float IzracunRFix()
        {
            float val = 0.0f;

            float dFix = DebljinaFiksnogSloja / 100.0f;
            float l = Lambda;

            if (l != 0.0f)
            {
                val = dFix / l;
            }
            else
            {
                val = 0.0f;
            }
            return val;
        }

        /// <summary>
        /// Resistance of the layer under the slope, using the shared LambdaDdp rather than the
        /// parent's lambda. For example, 10 cm gives 0.1 / 0.04 = 2.5 m²K/W.
        /// </summary>
        public float IzracunRDdp()
        {
            float val = 0.0f;

            float dDdp = DebljinaDdp / 100.0f;
            float lDdp = LambdaDdp;

            if (lDdp != 0.0f)
            {
                val = dDdp / lDdp;
            }
            else
            {
                val = 0.0f;
            }
            return val;
        }
        
        /// <summary>
        /// Mean resistance of the slope: d1 in m divided by the parent's lambda. For example, 8 cm
        /// at 0.04 gives 2.0.
        /// </summary>
        private float IzracunR1()
        {
            float val = 0.0f;

            float d1 = Debljina1 / 100.0f;
            float l = Lambda;

            if (l != 0.0f)
            {
                val = d1 / l;
            }
            else
            {
                val = 0.0f;
            }
            return val;
        }

        /// <summary>
        /// Largest resistance of the slope: d2 in m divided by the parent's lambda. For example, 16
        /// cm at 0.04 gives 4.0.
        /// </summary>
        private float IzracunR2()
        {
            float val = 0.0f;

            float d2 = Debljina2 / 100.0f;
            float l = Lambda;

            if (l != 0.0f)
            {
                val = d2 / l;
            }
            else
            {
                val = 0.0f;
            }
            return val;
        }

        /// <summary>
        /// Reads the stored R0, R1 and R2 rather than recomputing them, so AzurirajProracun must
        /// set them first. Each case returns 0 instead of dividing by a zero resistance. An unknown
        /// or missing type also gives 0.
        /// </summary>
        public float IzracunU()
        {
            float val = 0.0f;

            float r0 = R0;
            float r1 = R1;
            float r2 = R2;

            if (this.TipKosine != null)
            {
                switch (this.TipKosine.Id)
                {
                    // Worked example with r0 = 1 and r2 = 2: (1/2)·ln 3 ≈ 0.549.
                    case 1:
                        {
                            if ((r2 == 0) || (r0 == 0))
                                break;
                            val = ((1.0f / r2) * (float)Math.Log((1.0f + (r2 / r0))));
                            break;
                        }
                    // Worked example with r0 = 1 and r2 = 2: (2/2)·((1 + 0.5)·ln 3 − 1) ≈ 0.648.
                    case 2:
                        {
                            if ((r0 == 0) || (r2 == 0))
                                break;
                            val = ((2.0f / r2) * ((1.0f + (r0 / r2)) * (float)Math.Log((1.0f + (r2 / r0))) - 1.0f));
                            break;
                        }
                    // Worked example with r0 = 1 and r2 = 2: (2/2)·(1 − 0.5·ln 3) ≈ 0.451.
                    case 3:
                        {
                            if ((r0 == 0) || (r2 == 0))
                                break;
                            val = ((2.0f / r2) * (1.0f - (r0 / r2) * (float)Math.Log((1.0f + (r2 / r0)))));
                            break;
                        }
                    // The only case that also needs r1. Worked example with r0 = 1, r1 = 1 and r2
                    // = 2: n0 ≈ 1.099, n1 ≈ 1.386, n2 ≈ 0.811, n ≈ 0.523 and m = 2, so U ≈ 0.523.
                    case 4:
                        {
                            if ((r0 == 0) || (r1 == 0) || (r2 == 0))
                                break;
                            float n0 = (r0 * r1 * (float)Math.Log((1.0f + (r2 / r0))));
                            float n1 = (r0 * r2 * (float)Math.Log((1.0f + (r1 / r0))));
                            float n2 = (r1 * r2 * (float)Math.Log((r0 + r2) / (r0 + r1)));
                            float n = n0 - n1 + n2;
                            // When r1 equals r2, both n and m are zero and the division gives NaN,
                            // which then goes to the validity check below.
                            float m = (r1 * r2 * (r2 - r1));
                            val = 2.0f * (n / m);
                            break;
                        }
                    default:
                        {
                            val = 0.0f;
                            break;
                        }
                }
            }
            //assuring valid float
            if (!SharedGlobals.NumberIsValid(val))
                val = 0.0f;

            // A negative result is clamped, so U is never below zero.
            if (val < 0)
                val = 0;

            return val;
        }

        /// <summary>
        /// R0 comes from outside as the resistance of the remaining layers, including surface
        /// resistances. The order matters: U is computed last because IzracunU reads the R0, R1 and
        /// R2 values set just before it.
        /// </summary>
        public void AzurirajProracun(float r0)
        {
            this.R0 = r0;
            this.R1 = IzracunR1();
            this.R2 = IzracunR2();
            this.U = IzracunU();
        }


        #endregion //Calculation

        #endregion //Methods

        #region Events

        // Declare the event.
        public event EventHandler ProracunChange;

        /// <summary>
        /// Fires only when there is a subscriber, global events are on and the application is not
        /// deserializing, so loading data does not start recalculation. The sender and arguments
        /// are passed as null.
        /// </summary>
        public void OnProracunChange()
        {
            if (this.ProracunChange != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserializing)
                this.ProracunChange(null, null);
        }


        // Declare the event.
        public event EventHandler DebljinaChanged;

        /// <summary>
        /// Same guard as OnProracunChange. Listeners get null as the sender, so they cannot tell
        /// which insulation changed.
        /// </summary>
        public void OnDebljinaChanged()
        {
            if (this.DebljinaChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserializing)
                this.DebljinaChanged(null, null);
        }
        
        // Declare the event.
        public event EventHandler TipKosineChanged;

        /// <summary>
        /// Same guard, but this object is passed as the sender, so a listener can tell which
        /// insulation changed type.
        /// </summary>
        private void OnTipKosineChanged()
        {
            if (this.TipKosineChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Deserializing)
                this.TipKosineChanged(this, null);
        }
        
        private void KosaIzolacija_ErrorsListChange(object sender, EventArgs e)
        {
            CheckObjectValidity();
        }
        #endregion //Events

        /// <summary>
        /// Makes the material an exclusive drop-down in the grid, listing only Annex C materials.
        /// Each entry is built with its Id column, which the strMaterijal setter parses back from
        /// the text before the colon.
        /// </summary>
        internal class cmbMaterijal : StringConverter
        {

            public override Boolean GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] strings = MaterijalCollection.Instance.GetIdentifiedColumn<Materijal>("NazivMaterijala", MaterijalCollection.Instance.GetAnnexCMaterijali(), "Id");
                return new StandardValuesCollection(strings);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        /// <summary>
        /// Makes the slope type an exclusive drop-down built from the Tip column of TipoviKosine.
        /// The strTipKosine setter turns the text before the colon back into a position in the
        /// list.
        /// </summary>
        internal class cmbTipKosine : StringConverter
        {

            public override Boolean GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] stringK = TipoviKosine.Instance.GetIndexedColumn("Tip");

                return new StandardValuesCollection(stringK);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
    }
}
