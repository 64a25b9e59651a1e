/*
 * Serves as the base for one interface-boundary object, which holds an area, a heat-transfer
 * coefficient and several 0/1 flags, is stored as a row of the GraniceSucelja table and is shown
 * in a property grid. An instance is either created together with a new row through the
 * GranicaIzmedjuZona constructor or loaded from an existing row, by Id or from an open reader. All
 * three constructors call SetupFields first, so derived overrides set their defaults before any
 * data arrives. The flag and link setters write their own column back at once and raise events
 * that a collection relays upward. The Da/Ne string properties wrap the int flags through bool
 * properties, and RefreshPropertiesAttributes toggles whether strA and strU can be edited.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;

namespace Proracuni.GraniceIzmedjuZona
{
    [TypeConverter(typeof(PropertySorter))]
    public abstract partial class GranicaGeneric : Logika, IDatabaseObject
    {
        #region Fields

        /// <summary>
        /// Category name shared by the grid attributes in this class and by the abstract A/U
        /// members.
        /// </summary>
        public const string cat = "Sučelja granice";
        protected int _id; //Primarni ključ
        protected GranicaIzmedjuZona _granicaIzmedjuZona;
        protected float _a; //Ploština  [m2]
        protected float _u; //Koeficijent prolaska topline      
        /// <summary>
        /// Holds 0 or 1 and is read through ChkOplosjeBool and StrChkOplosje; any non-zero value
        /// reads as true.
        /// </summary>
        protected int _chkOplosje;
        /// <summary>
        /// 0 means U is not user-entered and non-zero means it is; this decides whether strU is
        /// read-only, through RefreshPropertiesAttributes.
        /// </summary>
        protected int _korisnickiUnosU;
        /// <summary>
        /// Same rule as _korisnickiUnosU, but for the area A and the strA property.
        /// </summary>
        protected int _korisnickiUnosA;

        #endregion

        /// <summary>
        /// Creates a brand-new boundary row. The link is assigned before the INSERT is built
        /// because IdGraniceIzmedjuZona, a database-marked property, reads its value from this
        /// link. The new key is then read back into _id, and events are subscribed only after the
        /// row exists.
        /// </summary>
        public GranicaGeneric(GranicaIzmedjuZona g)
        {
            SetupFields();
            _granicaIzmedjuZona = g;
            string sql = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(sql);
            // Depends on GetLastInsertedId returning the key of the insert just executed, so
            // nothing may run between the two calls.
            _id = DataBase.ManageDB.GetLastInsertedId();
            SubscribeEvents();
            InitializeErrorList();
            // Only this constructor runs a validity check; the two loading constructors stop after
            // initializing the error list.
            CheckObjectValidity();
        }

       /// <summary>
       /// Loads one row by primary key. When no row matches, the object keeps the SetupFields
       /// defaults and _id stays 0.
       /// </summary>
       public GranicaGeneric(int Id)
        {
            SetupFields();
            DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM GraniceSucelja WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            // This constructor opened the reader, so it closes it; the DbDataReader constructor
            // leaves closing to its caller.
            dr.Close();
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Builds from the reader's current row, so the caller must already have called Read and
        /// still owns the reader.
        /// </summary>
        public GranicaGeneric(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// Copies the row's columns into this object through the inherited InitializeObject; any
        /// exception passes on unchanged.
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
        #region Functions

        /// <summary>
        /// Detaches this object's own error handler, then deletes the database row of
        /// objectToDispose, which need not be this object.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnSubscribeEvents();
            DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        /// <summary>
        /// Postavlja osnovne vrijednosti i dohvaća veze
        /// Virtualne metode omogućavaju overload u izvedenim klasama
        /// </summary>
        protected virtual void SetupFields()
        {
            // Because SetupFields runs before any load, a derived override can change the table
            // name or defaults and have them in place before filling.
            CorrespondingTable = "GraniceSucelja";
            _granicaIzmedjuZona = null;            
            _a = 0;
            _u = 0;
            _chkOplosje = 0;
            _korisnickiUnosU = 0;
            _korisnickiUnosA = 0;
        }

        /// <summary>
        /// Pretplaćuje metode na događaje
        /// Virtualne metode omogućavaju overload u izvedenim klasama
        /// </summary>
        protected virtual void SubscribeEvents()
        {
            // An error-list change reruns validation and then raises ErrorsListChanged, which
            // GranicaGenericCollection relays.
            ErrorsListChange += GranicaGeneric_ErrorsListChange;
        }

        /// <summary>
        /// Odjavljuje metode od događaja
        /// Virtualne metode omogućavaju overload u izvedenim klasama
        /// </summary>
        protected virtual void UnSubscribeEvents()
        {
            ErrorsListChange -= GranicaGeneric_ErrorsListChange;
        }
        #endregion
        #region Properties

         [ReadOnly(true)]
        [AutoIncrement(true)] 
        [DisplayName("#")]
        [Description("Identifikacijski broj granice sučelja.")]
        [Category(cat)]
        [PropertyOrder(1)]
        [DataBase(true)]
        [PrimaryKey(true)]
        public int Id
        {
            get
            {
                return _id;
            }
            // The protected setter only notifies; unlike the flag setters it writes nothing to the
            // database.
            protected set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        
        [Browsable(false)]      
        [DataBase(true)]
        public int KorisnickiUnosA
        {
            get
            {
                return _korisnickiUnosA;
            }
            // Assigning the same value again does nothing, so no SQL runs. On a real change it
            // refreshes the editability of strA and strU, notifies, raises the heat-gain and
            // error-list events, then updates only this column.
            set
            {
                if (_korisnickiUnosA != value)
                {
                    _korisnickiUnosA = value;
                    RefreshPropertiesAttributes();
                    OnPropertyValueChanged();
                    OnToplinskiDobitakChanged();
                    OnErrorsListChange();
                    string sql = DataBase.ManageDB.CreateSQLUpdate(this, "KorisnickiUnosA");
                    DataBase.ManageDB.ExecuteNonQuery(sql);
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnosA
        {
            get
            {
                return KorisnickiUnosA == 0 ? false : true;
            }
            set
            {
                // Collapses the bool to 0 or 1 and goes through KorisnickiUnosA so that its side
                // effects and database write happen.
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;
                if (KorisnickiUnosA != val)
                    KorisnickiUnosA = val;

            }
        }

        [TypeConverter(typeof(cmbBool))]
        [DisplayName("Korisnički unos A")]
        [Description("Pokazuje da li je površina A unesena od korisnika ili preuzeta od građevnog dijela/otvora.")]
        [ReadOnly(false)]
        [PropertyOrder(3)]
        [DefaultValue("Ne")]
        [Category(cat)]
        public string StrChkKorisnickiUnosA
        {
            get
            {
                return ChkKorisnickiUnosA == true ? "Da" : "Ne";
            }
            set
            {
                bool b;
                // Any string other than exactly Da becomes false, including null or lowercase da.
                if (value == "Da")
                    b = true;
                else
                    b = false;

                ChkKorisnickiUnosA = b;
            }
        }


        [Browsable(false)]
        [DataBase(true)]
        public int KorisnickiUnosU
        {
            get
            {
                return _korisnickiUnosU;
            }
            set
            {
                if (_korisnickiUnosU != value)
                {
                    _korisnickiUnosU = value;
                    RefreshPropertiesAttributes();
                    OnPropertyValueChanged();
                    OnToplinskiDobitakChanged();
                    OnErrorsListChange();
                    string sql = DataBase.ManageDB.CreateSQLUpdate(this, "KorisnickiUnosU");
                    DataBase.ManageDB.ExecuteNonQuery(sql);
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnosU
        {
            get
            { 
                // Reads the field directly, which gives the same result as the property because
                // the getter just returns the field.
                return _korisnickiUnosU == 0 ? false : true;
            }
            set
            {
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;
                if (KorisnickiUnosU != val)
                    KorisnickiUnosU = val;
              
            }
        }
         [DefaultValue("Ne")]      
        [Category(cat)]
        [Description("Pokazuje da li je koeficijent U unesen od korisnika ili preuzet od građevnog dijela/otvora.")]
        [DisplayName("Korisnički unos U")]       
        [TypeConverter(typeof(cmbBool))] 
        [PropertyOrder(5)]
        [ReadOnly(false)]
        public string StrChkKorisnickiUnosU
        {
            get
            {
                return ChkKorisnickiUnosU == true ? "Da" : "Ne";
            }
            set
            {
                bool b;
                if (value == "Da")
                    b = true;
                else
                    b = false;

                ChkKorisnickiUnosU = b;
            }
        }

        [PropertyOrder(7)]
        [ReadOnly(true)]
        [TypeConverter(typeof(cmbGranicaIzmedjuZona))]        
        [DisplayName("Granica između zona")]
        [Description("Granica između zona.")]
        [DefaultValue("")]
        [Category(cat)]
        public string strGranicaIzmedjuZona
        {
            get
            {
                // Shows "Zona1 name - Zona2 name", or an empty string when the link or either zone
                // is missing.
                if (GranicaIzmedjuZona != null && GranicaIzmedjuZona.Zona1 != null && GranicaIzmedjuZona.Zona2 != null)
                    return GranicaIzmedjuZona.Zona1.NazivZone + " - " + GranicaIzmedjuZona.Zona2.NazivZone;
                return "";
            }
            set
            {
                // Expects the "Id : name - name" text that cmbGranicaIzmedjuZona offers and parses
                // the part before the first colon. For example, "7 : A - B" gives "7 " and then 7,
                // since Convert.ToInt32 accepts trailing spaces. A value with no colon makes
                // IndexOf return -1, and Substring then throws.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                GranicaIzmedjuZona = GranicaIzmedjuZonaCollection.Instance.Find(id);
            }
        }

        [Browsable(false)]
        public GranicaIzmedjuZona GranicaIzmedjuZona
        {
            get
            {
                return _granicaIzmedjuZona;
            }
            set
            {
                // Compares references, so assigning the same object is a no-op. A different object
                // persists IdGraniceIzmedjuZona, which is computed from this link.
                if (_granicaIzmedjuZona != value)
                {
                    _granicaIzmedjuZona = value;
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this,"IdGraniceIzmedjuZona"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdGraniceIzmedjuZona
        {
            get
            {
                // 0 stands for "no link".
                if (GranicaIzmedjuZona != null)
                    return GranicaIzmedjuZona.Id;
                else return 0;
            }
            set
            {
                // Goes through the GranicaIzmedjuZona setter, so loading this column also triggers
                // that setter's change notification and database update.
                GranicaIzmedjuZona = GranicaIzmedjuZonaCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public bool ChkOplosjeBool
        {
            get
            {
                return ChkOplosje == 0 ? false : true;
            }
            set
            {
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;
                if (ChkOplosje != val)
                    ChkOplosje = val;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int ChkOplosje
        {
            get
            {
                return _chkOplosje;
            }
            // Unlike the user-entry flags, this setter neither refreshes attributes nor raises the
            // heat-gain event; it raises ChkOplosjeChanged instead.
            set
            {
                if (_chkOplosje != value)
                {
                    _chkOplosje = value;
                    OnPropertyValueChanged();
                    OnChkOplosjeChanged();
                    DataBase.ManageDB.ExecuteNonQuery( DataBase.ManageDB.CreateSQLUpdate(this,"ChkOplosje"));
                }
            }
        }

        [TypeConverter(typeof(cmbBool))] 
        [DisplayName("Dio oplošja")]
        [Description("Pokazuje da li građevni dio pripada oplošju grijanog dijela zgrade.")]
        [ReadOnly(false)]
        [PropertyOrder(10)]
        [DefaultValue("Ne")]
        [Category(cat)]
        public string StrChkOplosje
        {
            get
            {
                return ChkOplosjeBool == true ? "Da" : "Ne";
            }
            set
            {
                
                bool b;
                if (value == "Da")
                    b = true;
                else
                    b = false;

                    ChkOplosjeBool = b;
            }
        }
        #endregion 

        #region ErrorList
        protected override void InitializeErrorList()
        {
            base.InitializeErrorList();
        }

        public override void CheckObjectValidity()
        {
            base.CheckObjectValidity();
            
        }
        #endregion

        /// <summary>
        /// Makes strA editable only when the A user-entry flag is set, and strU likewise; for
        /// example, KorisnickiUnosU 0 sets strU read-only. Both user-entry setters call this before
        /// their own notification.
        /// </summary>
        public void RefreshPropertiesAttributes()
        {
            EditAttribute<bool>("strA", "isReadOnly", !ChkKorisnickiUnosA);
            EditAttribute<bool>("strU", "isReadOnly", !ChkKorisnickiUnosU);
            OnPropertyValueChanged();
        }

        void GranicaGeneric_ErrorsListChange(object sender, EventArgs e)
        {
            CheckObjectValidity();
            OnErrorsListChanged();
        }

        #region Event handling

        public event EventHandler ToplinskiDobitakChanged;

        /// <summary>
        /// Suppressed while the application state is Initializing, so setters run during loading
        /// raise nothing.
        /// </summary>
        protected void OnToplinskiDobitakChanged()
        {
            if (ToplinskiDobitakChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initializing)
                ToplinskiDobitakChanged(this, null);
        }

        public event EventHandler ChkOplosjeChanged;

        private void OnChkOplosjeChanged()
        {
            if (ChkOplosjeChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initializing)
                ChkOplosjeChanged(this, null);
        }

        /// <summary>
        /// Never raised in this class; the protected OnOtvorGradjevniDioChanged lets derived types
        /// raise it.
        /// </summary>
        public event EventHandler OtvorGradjevniDioChanged;

        protected void OnOtvorGradjevniDioChanged()
        {
            if (OtvorGradjevniDioChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initializing)
                OtvorGradjevniDioChanged(this, null);
        }
       
        #endregion

        #region CmbProberties

        /// <summary>
        /// Lists every zone boundary in the "Id : Zona1 - Zona2" format that the
        /// strGranicaIzmedjuZona setter parses. The list is exclusive, so only these entries can be
        /// chosen.
        /// </summary>
        internal class cmbGranicaIzmedjuZona : StringConverter
        {

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                int Count = GranicaIzmedjuZonaCollection.Instance.Count;
                string[] Gr = new string[Count];
                for (int i = 0; i < Count; i++)
                {
                    Gr[i] = GranicaIzmedjuZonaCollection.Instance[i].Id + " : " + GranicaIzmedjuZonaCollection.Instance[i].Zona1.NazivZone + " - " + GranicaIzmedjuZonaCollection.Instance[i].Zona2.NazivZone;
                }
                return new StandardValuesCollection(Gr);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

        }
        /// <summary>
        /// Limits the Da/Ne properties to exactly those two strings, which match the comparisons in
        /// their setters.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] D = new string[] { "Da", "Ne" };
                return new StandardValuesCollection(D);
            }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        #endregion
    }
}
