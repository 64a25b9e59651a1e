/*
 * Represents one opening placed in a room and keeps it in step with a database row in the
 * ProstorijeOtvori table. The opening works in one of two modes chosen by Zastavica: when it is
 * zero, the name, areas, Fc and g values are the object's own fields; when it is nonzero, they are
 * read from a linked Otvor and writes to them are ignored. Each persisted setter writes its one
 * column straight to the database, raises change events for listeners, and refreshes the error
 * list through the ErrorsListChange event that the object handles itself. A static reference to
 * the most recently created opening lets each new opening start in the same mode. The nested
 * converters supply the drop-down choices for selecting the mode and the linked opening in the
 * property grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

using Basics;
using DataBase;

using Proracuni.Otvori;

namespace Proracuni.ZastitaOdSuncevogZracenja
{
    public class ProstorijaOtvor : Logika, IDatabaseObject
    {
        #region Category
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        public const string catPlostina = "02. Ploština";
        public const string catZastita = "03. Zaštita od sunca";
        #endregion

        #region Type Description
        public const string category = "Osnovni podaci o otvoru";
        public const string categoryDesc = "Omogućuje promjenu osnovnih podataka otvora";
        #endregion


        #region Static Fields
        /// <summary>
        /// Shared by all instances: set by the inserting constructor and read by SetupFields, so a
        /// new opening copies the mode flag of the previous one.
        /// </summary>
        static ProstorijaOtvor _zadnjiDodaniOtvor;
        #endregion

        #region Fields
        int _id;
        string _nazivOtvora;
        float _fc;
        float _aw;
        float _ag;
        float _g_Okomito;
        int _n;
        /// <summary>
        /// Mode flag: 0 means the opening uses its own values, and any other value means it uses
        /// the linked _otvor.
        /// </summary>
        int _zastavica;

        Otvor _otvor;
        Prostorija _prostorija;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new opening for a room and inserts its row at once. SetupFields runs before
        /// the insert so the row is written with the default values and the inherited flag. The
        /// generated key is then read back into _id, because later updates identify the row through
        /// it. Validity is checked only after the row and the event subscriptions exist.
        /// </summary>
        public ProstorijaOtvor(Prostorija pr)
        {
            _prostorija = pr;

            SetupFields();

            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLInsert(this));
            _id = ManageDB.GetLastInsertedId();

            // Recorded only here, so openings loaded from the database do not change the mode that
            // new openings inherit.
            ZadnjiDodaniOtvor = this;

            SubscribeEvents();

            InitializeErrorList();
            CheckObjectValidity();
        }



        /// <summary>
        /// Rebuilds an opening from a row that is already stored, so it does not insert a row and
        /// does not become ZadnjiDodaniOtvor. FillObject calls SetupFields a second time; running
        /// it twice only resets the same defaults again.
        /// </summary>
        public ProstorijaOtvor(System.Data.Common.DbDataReader dr)
        {
            SetupFields();

            FillObject(dr);

            SubscribeEvents();

            // InitializeErrorList reads Prostorija.NazivProstorije, so the room must already be
            // set from the row by this point.
            InitializeErrorList();
        }



        /// <summary>
        /// Sets defaults before any stored values are applied. n starts at 1 so that a new opening
        /// counts once. The numeric fields start at 0, so the area warnings are active until real
        /// values are entered.
        /// </summary>
        void SetupFields()
        {
            CorrespondingTable = "ProstorijeOtvori";
            _nazivOtvora = "";

            _fc = 0;
            _aw = 0;
            _ag = 0;
            _g_Okomito = 0;

            _n = 1;

            // If nothing has been added yet, _zastavica keeps its default of 0, which is own-value
            // mode.
            if (ZadnjiDodaniOtvor != null)
            {
                _zastavica = ZadnjiDodaniOtvor.Zastavica;
            }
        }

        void FillObject(System.Data.Common.DbDataReader dr)
        {
            SetupFields();

            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Unsubscribes before deleting the row. OtvorCollection.Instance is a singleton that holds
        /// the ObjectRemoved handler, so a disposed opening that stayed subscribed would keep
        /// reacting to removals. Its Otvor setter would then issue updates for a row that no longer
        /// exists.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();

            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));

            objectToDispose = null;

            GC.Collect();
        }

        /// <summary>
        /// The ErrorsListChange subscription is what makes setters that call OnErrorsListChange
        /// re-run CheckObjectValidity.
        /// </summary>
        void SubscribeEvents()
        {
            this.ErrorsListChange += new EventHandler(ProstorijaOtvor_ErrorsListChange);

            OtvorCollection.Instance.ObjectRemoved += new EventHandler(OtvorCollection_ObjectRemoved);
        }

        void UnsubscribeEvents()
        {
            this.ErrorsListChange -= new EventHandler(ProstorijaOtvor_ErrorsListChange);

            OtvorCollection.Instance.ObjectRemoved -= new EventHandler(OtvorCollection_ObjectRemoved);
        }
        #endregion


        #region Properties
        //Overrides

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
                return "Otvor u prostoriji";
            }
        }



        /// <summary>
        /// The setter only assigns when the reference changes. The static field is shared across
        /// all instances and is not thread-scoped.
        /// </summary>
        public static ProstorijaOtvor ZadnjiDodaniOtvor
        {
            get
            {
                return _zadnjiDodaniOtvor;
            }
            set
            {
                if (_zadnjiDodaniOtvor != value)
                {
                    _zadnjiDodaniOtvor = value;
                }
            }
        }



        #region Column Properties

        /// <summary>
        /// The key is generated by the database and assigned in the inserting constructor, which is
        /// why its setter is private and the property is shown read-only.
        /// </summary>
        [DataBase(true)]
        [Category(catOsnovniPodaci)]
        [AutoIncrement(true)]
        [PrimaryKey(true)]
        [DisplayName("#")]
        [Description("Identifikacijski broj toplinskog mosta")]
        [DefaultValue("")]
        [ReadOnly(true)]
        public int Id
        {
            get
            {
                return _id;
            }

            private set
            {
                _id = value;
                OnPropertyValueChanged();
            }
        }
        #endregion
        #endregion

        #region Otvor and Postojeci Otvor
        /// <summary>
        /// In linked mode the getter returns the linked opening's name, or "" if none is linked. In
        /// own mode it returns the stored name, or "" if that name is null. The setter ignores
        /// writes in linked mode and also ignores the prompt text "Unesite naziv otvora...", so
        /// that placeholder is never stored as a name.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public string NazivOtvora
        {
            get
            {
                if (ChkZastavica == true)
                {
                    if (Otvor != null)
                    {
                        return Otvor.NazivOtvora;
                    }
                }
                else
                {
                    if (_nazivOtvora != null)
                    {
                        return _nazivOtvora;
                    }
                }
                return "";
            }
            set
            {
                if (ChkZastavica == false && _nazivOtvora != value)
                {
                    if (value != "Unesite naziv otvora...")
                    {
                        _nazivOtvora = value;
                        OnPropertyValueChanged();
                        OnObjectChanged();

                        OnErrorsListChange();
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "NazivOtvora"));
                    }
                }
            }
        }
        /// <summary>
        /// The property-grid view of NazivOtvora. PropertiesDisable switches it to read-only in
        /// linked mode.
        /// </summary>
        [Category(catOsnovniPodaci)]
        [DisplayName("Naziv otvora")]
        [Description("Naziv otvora na u prostoriji.")]
        [DefaultValue("")]
        [ReadOnly(false)]
        public string strNazivOtvora
        {
            get
            {
                return NazivOtvora;
            }
            set
            {
                NazivOtvora = value;
            }
        }



        /// <summary>
        /// Changing the link raises IzracunatiGtotFChanged, because Ag, Aw, Fc and G_Okomito read
        /// from the linked opening in linked mode. It then persists the IdPostojecegOtvora column,
        /// which is derived from the new link, or 0 when the link is null.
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
                    OnObjectChanged();

                    OnIzracunatiGtotFChanged();

                    OnPostojeciOtvorChanged();
                    OnErrorsListChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPostojecegOtvora"));
                }
            }
        }


        /// <summary>
        /// Stored column for the link. Assigning an id looks it up in OtvorCollection and goes
        /// through the Otvor setter, so the link is re-persisted and its events fire.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int IdPostojecegOtvora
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



        /// <summary>
        /// The new value is stored before the events are raised, so handlers already see the new
        /// mode. PropertiesDisable then swaps which grid fields are editable.
        /// IzracunatiGtotFChanged is raised because every delegated value can change with the mode.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int Zastavica
        {
            get
            {
                return _zastavica;
            }
            set
            {
                if (_zastavica != value)
                {
                    _zastavica = value;
                    OnObjectChanged();

                    OnOtvorChanged();

                    PropertiesDisable();

                    OnPropertyValueChanged();

                    OnIzracunatiGtotFChanged();
                    OnErrorsListChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Zastavica"));
                }
            }
        }

        /// <summary>
        /// Any nonzero flag reads as true, and the setter only ever writes 0 or 1. For example,
        /// with Zastavica 2, setting true computes 1, which differs from 2, so the flag is
        /// rewritten to 1 and StrZastavicaOtvorChanged is raised.
        /// </summary>
        [Browsable(false)]
        public bool ChkZastavica
        {
            get
            {
                if (Zastavica == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                int zastavica;

                if (value == false)
                {
                    zastavica = 0;
                }
                else
                {
                    zastavica = 1;
                }

                if (Zastavica != zastavica)
                {
                    Zastavica = zastavica;
                    OnStrZastavicaChanged();
                }
            }
        }


        /// <summary>
        /// Maps the "Da"/"Ne" choices of cmbBool to ChkZastavica. Any text other than exactly "Da"
        /// counts as "Ne".
        /// </summary>
        [Category(catOsnovniPodaci)]
        [DisplayName("Odabir postojećeg otvora")]
        [Description("Odabir postojećeg otvora.")]
        [DefaultValue("Ne")]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        public string strZastavica
        {
            get
            {
                if (ChkZastavica == true)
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

                if (ChkZastavica != chk)
                {
                    ChkZastavica = chk;
                }
            }
        }



        /// <summary>
        /// The getter shows only the linked opening's name. The setter expects the choice text from
        /// cmbOtvor and parses the number before the first colon as the Otvor id: "12:Prozor"
        /// selects id 12. The value must contain a colon, because IndexOf returns -1 without one
        /// and Substring then throws.
        /// </summary>
        [Category(catOsnovniPodaci)]
        [DisplayName("Postojeći otvor")]
        [Description("Definiranje otvora na prostoriji preko već postojećeg otvora.")]
        [DefaultValue("")]
        [TypeConverter(typeof(cmbOtvor))]
        [ReadOnly(false)]
        public string strOtvor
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
            set
            {
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                Otvor = OtvorCollection.Instance.Find(id);
            }
        }
        #endregion

        #region Idt and Prostorija
        /// <summary>
        /// Number of identical openings in the room. A negative value is not stored, but
        /// PropertyValueChanged and ObjectChanged are still raised so a bound view can re-read the
        /// unchanged value. Zero is accepted and turns on warning OTV-04.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int n
        {
            get
            {
                return _n;
            }
            set
            {
                if (_n != value)
                {
                    if (value >= 0)
                    {
                        _n = value;
                        OnPropertyValueChanged();
                        OnObjectChanged();

                        OnIzracunatiGtotFChanged();
                        OnErrorsListChange();

                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "n"));
                    }
                    else
                    {
                        OnPropertyValueChanged();
                        OnObjectChanged();
                    }
                }
            }
        }
        [Category(catOsnovniPodaci)]
        [DisplayName("n")]
        [Description("Broj otvora u prostoriji.")]
        [DefaultValue("1")]
        [ReadOnly(false)]
        public string strn
        {
            get
            {
                return n.ToString();
            }
            // int.TryParse sets broj to 0 when parsing fails, replacing the initial 1. So "abc"
            // becomes n = 0 and activates OTV-04.
            set
            {
                int broj = 1;

                int.TryParse(value, out broj);

                n = broj;
            }
        }


        /// <summary>
        /// Stored column for the owning room. Assigning an id resolves the room through
        /// ProstorijaCollection and persists IdProstorije through the Prostorija setter.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int IdProstorije
        {
            get
            {
                if (Prostorija != null)
                {
                    return Prostorija.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                Prostorija = ProstorijaCollection.Instance.Find(value);
            }
        }
        [Browsable(false)]
        public Prostorija Prostorija
        {
            get
            {
                return _prostorija;
            }
            set
            {
                if (_prostorija != value)
                {
                    _prostorija = value;
                    OnObjectChanged();
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdProstorije"));
                }
            }
        }


        /// <summary>
        /// Read-only display of the room name. It has no setter, and it returns null rather than ""
        /// when no room is set.
        /// </summary>
        [DefaultValue("")]
        [DisplayName("Prostorija")]
        [Description("Prostorija u kojoj se nalazi otvor.")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(false)]
        public string StrProstorija
        {
            get
            {
                if (Prostorija != null)
                {
                    return Prostorija.NazivProstorije;
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion
        
        #region Plostine
        /// <summary>
        /// Glazed area. In linked mode it is the linked opening's PlostinaG, or 0 without a link,
        /// and writes are ignored. In own mode only values of 0 or more are stored; rejected values
        /// still raise the change events so the view refreshes.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public float Ag
        {
            get
            {
                if (ChkZastavica == true)
                {
                    if (Otvor != null)
                    {
                        return Otvor.PlostinaG;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return _ag;
                }
            }
            set
            {
                if (ChkZastavica == false && _ag != value)
                {
                    if (value >= 0)
                    {
                        _ag = value;
                        OnPropertyValueChanged();
                        OnObjectChanged();

                        OnIzracunatiGtotFChanged();
                        OnErrorsListChange();

                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Ag"));
                    }
                    else
                    {
                        OnPropertyValueChanged();
                        OnObjectChanged();
                    }
                }
            }
        }



        /// <summary>
        /// Total opening area, following the same mode and range rules as Ag but using PlostinaW of
        /// the linked opening.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public float Aw
        {
            get
            {
                if (ChkZastavica == true)
                {
                    if (Otvor != null)
                    {
                        return Otvor.PlostinaW;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return _aw;
                }
            }
            set
            {
                if (ChkZastavica == false && _aw != value)
                {
                    if (value >= 0)
                    {
                        _aw = value;
                        OnPropertyValueChanged();
                        OnObjectChanged();

                        OnIzracunatiGtotFChanged();
                        OnErrorsListChange();

                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Aw"));
                    }
                    else
                    {
                        OnPropertyValueChanged();
                        OnObjectChanged();
                    }
                }
            }
        }


        /// <summary>
        /// The getter formats to two decimals using the current culture's separator, so 1.5 shows
        /// as "1,50" under a comma culture. float.TryParse also uses the current culture, and
        /// unparsable text becomes 0, which activates OTV-03.
        /// </summary>
        [Category(catPlostina)]
        [DisplayName("Aw")]
        [Description("Ploština otvora")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        public string strAw
        {
            get
            {
                return String.Format("{0:0.00}", Aw);
            }
            set
            {
                float brArea = 0;

                float.TryParse(value, out brArea);

                Aw = brArea;
            }
        }
        
        /// <summary>
        /// Same formatting and parsing as strAw. Unparsable text stores 0, which activates OTV-02.
        /// </summary>
        [Category(catPlostina)]
        [DisplayName("Ag")]
        [Description("Ploština ostakljenja otvora.")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        public string strAg
        {
            get
            {
                return String.Format("{0:0.00}", Ag);
            }
            set
            {
                float brArea = 0;

                float.TryParse(value, out brArea);

                Ag = brArea;
            }
        }
        #endregion

        #region Faktor umanjenja naprave
        /// <summary>
        /// Reduction factor of the shading device, limited to the range 0 to 1. In linked mode it
        /// comes from the linked opening's VrstaNaprave and is 0 when there is no link or no
        /// device. No error-list refresh is raised, since no check in CheckObjectValidity depends
        /// on Fc.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public float Fc
        {
            get
            {
                if (ChkZastavica == true)
                {
                    if (Otvor != null)
                    {
                        if (Otvor.VrstaNaprave != null)
                        {
                            return Otvor.VrstaNaprave.Fc;
                        }
                    }
                    return 0;
                }
                else
                {
                    return _fc;
                }
            }
            set
            {
                if (ChkZastavica == false && _fc != value)
                {
                    if (value <= 1 && value >= 0)
                    {
                        _fc = value;
                        OnPropertyValueChanged();
                        OnObjectChanged();

                        OnIzracunatiGtotFChanged();

                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Fc"));
                    }
                    else
                    {
                        OnPropertyValueChanged();
                        OnObjectChanged();
                    }
                }
            }
        }


        /// <summary>
        /// Two-decimal text view of Fc. Text outside 0 to 1, such as "1,5", is rejected by Fc, and
        /// the previous value stays.
        /// </summary>
        [Category(catZastita)]
        [DisplayName("Fc")]
        [Description("Faktor umanjenja naprave.")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        public string strFc
        {
            get
            {
                return String.Format("{0:0.00}", Fc);
            }
            set
            {
                float d = 0;

                float.TryParse(value, out d);

                Fc = d;
            }
        }
        #endregion

        #region Okomito propuštanje sunčevog zračenja
        /// <summary>
        /// Perpendicular total solar energy transmittance, limited to 0 to 1. In linked mode it is
        /// the linked opening's GOkomito, or 0 without a link. ObjectChanged and
        /// IzracunatiGtotFChanged are raised before PropertyValueChanged here.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public float G_Okomito
        {
            get
            {
                if (ChkZastavica == true)
                {
                    if (Otvor != null)
                    {
                        return Otvor.GOkomito;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return _g_Okomito;
                }
            }
            set
            {
                if (ChkZastavica == false && _g_Okomito != value)
                {
                    if (value <= 1 && value >= 0)
                    {
                        _g_Okomito = value;

                        OnObjectChanged();

                        OnIzracunatiGtotFChanged();
                        OnPropertyValueChanged();

                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "G_Okomito"));
                    }
                    else
                    {
                        OnObjectChanged();
                        OnPropertyValueChanged();
                    }
                }
            }
        }


        /// <summary>
        /// Parsing follows the other string wrappers: a failed parse yields 0, which lies inside
        /// the accepted range and is stored.
        /// </summary>
        [Category(catZastita)]
        [DisplayName("g┴")]
        [Description("Supanj propuštanja ukupne sunčeve energije.")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        public string strG_Okomito
        {
            get
            {
                return String.Format("{0:0.00}", G_Okomito);
            }
            set
            {
                float f;

                float.TryParse(value, out f);

                G_Okomito = f;
            }
        }
        #endregion

        #region Functions

        /// <summary>
        /// Makes the own-value fields read-only in linked mode and the strOtvor selector read-only
        /// in own mode, so only one set of inputs can be edited at a time.
        /// </summary>
        public void PropertiesDisable()
        {
            this.EditAttribute("strFc", "isReadOnly", ChkZastavica);
            this.EditAttribute("strNazivOtvora", "isReadOnly", ChkZastavica);
            this.EditAttribute("strAw", "isReadOnly", ChkZastavica);
            this.EditAttribute("strAg", "isReadOnly", ChkZastavica);
            this.EditAttribute("strG_Okomito", "isReadOnly", ChkZastavica);

            this.EditAttribute("strOtvor", "isReadOnly", !ChkZastavica);
        }
        #endregion

        #region Errors

        /// <summary>
        /// Registers the five warning codes once. CheckObjectValidity looks them up later by code,
        /// so every code used there must be added here first.
        /// </summary>
        protected override void InitializeErrorList()
        {
            base.InitializeErrorList();

            ErrorList.AddError("OTV-01", "Naziv otvora nije definiran!", NazivOtvora, this, CustomErrorType.Warning, Prostorija.NazivProstorije, false);
            ErrorList.AddError("OTV-02", "Ploština ostakljenja otvora nije definirana!", NazivOtvora, this, CustomErrorType.Warning, Prostorija.NazivProstorije, false);
            ErrorList.AddError("OTV-03", "Ploština otvora nije definirana!", NazivOtvora, this, CustomErrorType.Warning, Prostorija.NazivProstorije, false);
            ErrorList.AddError("OTV-04", "Broj otvora nije definiran!", NazivOtvora, this, CustomErrorType.Warning, Prostorija.NazivProstorije, false);
            ErrorList.AddError("OTV-05", "Nije odabran postojeći otvor!", NazivOtvora, this, CustomErrorType.Warning, Prostorija.NazivProstorije, false);
        }

        /// <summary>
        /// Own-mode checks (OTV-01 to 03) apply only when not linked, and OTV-05 applies only when
        /// linked. OTV-04 applies in both modes. Afterwards every error's source and zone are
        /// rewritten from the current name and room, because either may have changed since the
        /// errors were registered.
        /// </summary>
        public override void CheckObjectValidity()
        {
            base.CheckObjectValidity();

            ErrorList.GetError("OTV-01").Active = (ChkZastavica == false && NazivOtvora == "") ? true : false;
            ErrorList.GetError("OTV-02").Active = (ChkZastavica == false && Ag == 0) ? true : false;
            ErrorList.GetError("OTV-03").Active = (ChkZastavica == false && Aw == 0) ? true : false;
            ErrorList.GetError("OTV-04").Active = (n == 0) ? true : false;
            ErrorList.GetError("OTV-05").Active = (ChkZastavica == true && Otvor == null) ? true : false;

            foreach (CustomError item in ErrorList.Lista)
            {
                item.ErrorSource = NazivOtvora;
                item.NazivZone = Prostorija.NazivProstorije;
            }
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Triggered by OnErrorsListChange in the setters. It recomputes the flags first, so
        /// OnErrorsListChanged reports the updated list.
        /// </summary>
        void ProstorijaOtvor_ErrorsListChange(object sender, EventArgs e)
        {
            CheckObjectValidity();

            OnErrorsListChanged();
        }

        /// <summary>
        /// When the linked opening is removed from the shared collection, the link is cleared
        /// through the Otvor setter. That setter persists IdPostojecegOtvora as 0, and OTV-05 then
        /// becomes active in linked mode.
        /// </summary>
        void OtvorCollection_ObjectRemoved(object sender, EventArgs e)
        {
            Otvor o = (e as CollectionEventArgs).o as Otvor;

            if (Otvor == o)
            {
                Otvor = null;
            }
        }
        #endregion


        #region EventHandler ObjectChanged
        public event EventHandler ObjectChanged;
        /// <summary>
        /// All notifications in this class are suppressed while the application state is Busy.
        /// Listeners therefore miss changes made during that time, and nothing replays them
        /// afterwards.
        /// </summary>
        void OnObjectChanged()
        {
            if (ObjectChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Busy)
            {
                ObjectChanged(this, null);
            }
        }
        #endregion

        #region Eventhandler PostojeciOtvorChanged
        public event EventHandler PostojeciOtvorChanged;
        void OnPostojeciOtvorChanged()
        {
            if (PostojeciOtvorChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Busy)
            {
                PostojeciOtvorChanged(this, null);
            }
        }
        #endregion

        #region Eventhandler OtvorChanged
        public event EventHandler OtvorChanged;
        void OnOtvorChanged()
        {
            if (OtvorChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Busy)
            {
                OtvorChanged(this, null);
            }
        }
        #endregion

        #region EventHandler IzracunatiGtotFChanged
        public event EventHandler IzracunatiGtotFChanged;
        void OnIzracunatiGtotFChanged()
        {
            if (IzracunatiGtotFChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Busy)
            {
                IzracunatiGtotFChanged(this, null);
            }
        }
        #endregion

        #region EventHandler StrZastavicaOtvorChanged
        public event EventHandler StrZastavicaOtvorChanged;
        void OnStrZastavicaChanged()
        {
            if (StrZastavicaOtvorChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Busy)
            {
                StrZastavicaOtvorChanged(this, null);
            }
        }
        #endregion

        #region TypeConverters

        /// <summary>
        /// Supplies an exclusive list of existing openings for strOtvor. The list is limited to the
        /// active zone and to openings with the same orientation as this opening's room. The
        /// context instance must be a ProstorijaOtvor whose room is set.
        /// </summary>
        internal class cmbOtvor : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                Proracuni.Zone.Zona zona = SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona;

                DataBase.Shared.Orijentacija o = (context.Instance as ProstorijaOtvor).Prostorija.Orijentacija;

                List<Otvor> otvori = new List<Otvor>();

                otvori = OtvorCollection.Instance.GetOtvorByOrijentacija(zona, o);

                // The names are built with the Id column as identifier, which is the number the
                // strOtvor setter reads from before the colon.
                string[] nazivOtvora = OtvorCollection.Instance.GetIdentifiedColumn<Otvor>("NazivOtvora", otvori, "Id");

                return new TypeConverter.StandardValuesCollection(nazivOtvora);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }



        /// <summary>
        /// Restricts strZastavica to the two values "Da" and "Ne", which its setter maps to true
        /// and false.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] strChk = { "Da", "Ne" };
                return new TypeConverter.StandardValuesCollection(strChk);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        #endregion
    }
}
