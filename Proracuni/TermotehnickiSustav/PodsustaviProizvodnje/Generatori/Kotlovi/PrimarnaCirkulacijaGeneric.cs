/*
 * Models a boiler's primary circulation loop whose settings live in one database row and whose
 * monthly heat losses are calculated from the boiler's output. Each persisted setter writes only
 * its own column through ManageDB at once, and a change to length, insulation or placement raises
 * the private ProracunChange event. That event reruns AzurirajProracun and then raises the public
 * ProracunChanged for outside listeners. The monthly chain turns output into operating time by
 * dividing by the boiler's Fi_Pn, turns that time into losses with the insulation K and pipe
 * length, and scales losses by the placement coefficient. Derived classes supply Q_gnr_out_m and
 * can use the protected auxiliary-energy helpers.
 */
#region

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Drawing.Design;
using Basics;
using DataBase;

#endregion

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    [TypeConverter(typeof (PropertySorter))]
    public abstract class PrimarnaCirkulacijaGeneric : Logika, IUnsubscribe, IDatabaseObject
    {
        #region Category Tags

        /// <summary>
        /// Each category name begins with a two-digit number, so sorting them as text keeps the
        /// groups in order 01 to 06.
        /// </summary>
        protected const string catOsnovniPodaci = "01. Osnovni podaci";
        protected const string catToplinskiGubici = "02. Toplinski gubici primarne cirkulacije";
        protected const string catIskoristiviToplinskiGubici = "03. Iskoristivi toplinski gubici primarne cirkulacije";
        protected const string catPomocnaEnergija = "04. Proračun pomoćne energije";
        protected const string catVracenaPomocnaEnergija = "05. Proračun vraćene pomoćne energije";
        protected const string catIskoristivaPomocnaEnergija = "06. Proračun iskoristive pomoćne energije";

        #endregion

        #region Fields

        //Mjesecne vrijednosti
        private double[] _t_gnr_nom_m = new double[12];
        /// <summary>
        /// Each monthly array has 12 slots, index 0 for the first month. The Azuriraj_ loops write
        /// into the existing array in place, so a caller holding the array sees new values without
        /// reassigning it.
        /// </summary>
        private double[] _q_p_ls_m = new double[12];
        private double[] _q_p_ls_rbl_m = new double[12];
        private double[] _q_st_aux_pu_rvd_m = new double[12];
        private double[] _q_st_aux_pu_rbl_m = new double[12];

        //Sistemski atributi
        private int _id;
        /// <summary>
        /// Set directly by the constructor for a new loop, and through the id properties when a row
        /// is loaded.
        /// </summary>
        private PodsustavProizvodnje _podsustavProizvodnje;
        private Kotao _kotao;

        //Atributi varijabli
        protected int _tipPrimarneCirkulacije;
        /// <summary>
        /// Both records start from their collection's GetDefault() in SetupFields, so a row without
        /// stored ids still has usable K and Koeficijent values.
        /// </summary>
        private IzoliranostPrimarneCirkulacije_Record _izoliranostPrimarneCirkulacije_Record;
        private double _l_p;
        private SmjestajPrimarneCirkulacije_Record _smjestajPrimarneCirkulacije;

        #endregion

        #region Abstract Properties

        /// <summary>
        /// First input of the loss chain. Azuriraj_T_gnr_nom_m reads indexes 0 to 11, so an
        /// override must return at least 12 values.
        /// </summary>
        [Browsable(false)]
        public abstract double[] Q_gnr_out_m { get; }

        #endregion

        #region Properties

        [GlavniProjektVisible(false)]
        [Browsable(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public override string ObjectName
        {
            get { return "Primarna cirkulacija spremnika"; }
        }

        [Browsable(false)]
        [DisplayName("#")]
        [DefaultValue("")]
        [Category(catOsnovniPodaci)]
        [AutoIncrement(true)]
        [Description("Identifikacijski broj primarne cirkulacije")]
        [PropertyOrder(100)]
        [ReadOnly(true)]
        [DataBase(true)] [PrimaryKey(true)]
        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int TipPrimarneCirkulacije
        {
            get { return _tipPrimarneCirkulacije; }
            set
            {
                // A changed type calls OnPropertyValueChanged, not OnProracunChange, so it is
                // saved but does not rerun the loss calculation.
                if (_tipPrimarneCirkulacije != value)
                {
                    _tipPrimarneCirkulacije = value;
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "TipPrimarneCirkulacije"));
                }
            }
        }

        [Browsable(false)]
        public PodsustavProizvodnje PodsustavProizvodnje
        {
            get { return _podsustavProizvodnje; }
            set
            {
                // Saving writes the IdPodsustaviProizvodnje column, which reads the new
                // subsystem's Id, or 0 for null.
                if (_podsustavProizvodnje != value)
                {
                    _podsustavProizvodnje = value;

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPodsustaviProizvodnje"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdPodsustaviProizvodnje
        {
            get
            {
                if (PodsustavProizvodnje != null)
                {
                    return PodsustavProizvodnje.Id;
                }
                return 0;
            }
            // Goes through the PodsustavProizvodnje setter, so the lookup result is also written
            // back to the row.
            set { PodsustavProizvodnje = PodsustavProizvodnjeCollection.Instance.Find(value); }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdKotlovi
        {
            get
            {
                if (Kotao != null)
                {
                    return Kotao.Id;
                }
                return 0;
            }
            // The boiler is looked up in the current subsystem's Kotlovi. PodsustavProizvodnje
            // must already be set, so IdPodsustaviProizvodnje has to be assigned before this
            // property.
            set { Kotao = PodsustavProizvodnje.Kotlovi.Find(value); }
        }

        [Browsable(false)]
        public Kotao Kotao
        {
            get { return _kotao; }
            set
            {
                if (_kotao != value)
                {
                    _kotao = value;

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdKotlovi"));
                }
            }
        }

        [Browsable(false)]
        public double P_gnr_nom
        {
            // Reads straight from the boiler, so Kotao must be set before any recalculation runs.
            get { return Kotao.Fi_Pn; }
        }

        [Browsable(false)]
        public double[] T_gnr_nom_m
        {
            get { return _t_gnr_nom_m; }
            set
            {
                if (_t_gnr_nom_m != value)
                {
                    _t_gnr_nom_m = value;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public double L_p
        {
            get { return _l_p; }
            set
            {
                if (_l_p != value)
                {
                    _l_p = value;
                    // The recalculation runs synchronously and before the column update, so
                    // listeners of ProracunChanged see new results before the row is written.
                    OnProracunChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "L_p"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdIzoliranostiPrimarneCirkulacije
        {
            get
            {
                if (IzoliranostPrimarneCirkulacije_Record != null)
                {
                    return IzoliranostPrimarneCirkulacije_Record.Id;
                }
                return 0;
            }
            set
            {
                // An unknown id gives whatever Find returns, and that result goes through the
                // record setter and is saved.
                IzoliranostPrimarneCirkulacije_Record = IzoliranostPrimarneCirkulacije_Collection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public IzoliranostPrimarneCirkulacije_Record IzoliranostPrimarneCirkulacije_Record
        {
            get { return _izoliranostPrimarneCirkulacije_Record; }
            set
            {
                if (_izoliranostPrimarneCirkulacije_Record != value)
                {
                    _izoliranostPrimarneCirkulacije_Record = value;
                    // Insulation K is a factor in Q_p_ls, so a change reruns the chain.
                    OnProracunChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdIzoliranostiPrimarneCirkulacije"));
                }
            }
        }

        [Browsable(false)]
        public double[] Q_p_ls_m
        {
            get { return _q_p_ls_m; }
            set
            {
                if (_q_p_ls_m != value)
                {
                    _q_p_ls_m = value;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdSmjestajiPrimarneCirkulacije
        {
            get
            {
                if (SmjestajPrimarneCirkulacije_Record != null)
                {
                    return SmjestajPrimarneCirkulacije_Record.Id;
                }
                return 0;
            }
            set { SmjestajPrimarneCirkulacije_Record = SmjestajPrimarneCirkulacije_Collection.Instance.Find(value); }
        }

        [Browsable(false)]
        public SmjestajPrimarneCirkulacije_Record SmjestajPrimarneCirkulacije_Record
        {
            get { return _smjestajPrimarneCirkulacije; }
            set
            {
                if (_smjestajPrimarneCirkulacije != value)
                {
                    _smjestajPrimarneCirkulacije = value;
                    // The placement Koeficijent scales the recoverable losses, so a change reruns
                    // the chain.
                    OnProracunChange();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSmjestajiPrimarneCirkulacije"));
                }
            }
        }

        [Browsable(false)]
        public double[] Q_p_ls_rbl_m
        {
            get { return _q_p_ls_rbl_m; }
            set
            {
                if (_q_p_ls_rbl_m != value)
                {
                    _q_p_ls_rbl_m = value;
                }
            }
        }

        /// <summary>
        /// AzurirajProracun in this class does not fill the two auxiliary-energy arrays. They hold
        /// whatever is assigned or written into them, starting as zeros.
        /// </summary>
        [Browsable(false)]
        public double[] Q_st_aux_pu_rvd_m
        {
            get { return _q_st_aux_pu_rvd_m; }
            set
            {
                if (_q_st_aux_pu_rvd_m != value)
                {
                    _q_st_aux_pu_rvd_m = value;
                }
            }
        }

        [Browsable(false)]
        public double[] Q_st_aux_pu_rbl_m
        {
            get { return _q_st_aux_pu_rbl_m; }
            set
            {
                if (_q_st_aux_pu_rbl_m != value)
                {
                    _q_st_aux_pu_rbl_m = value;
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Private trigger whose only subscriber is the recalculation handler. ProracunChanged
        /// below is the notice other objects receive once results are current.
        /// </summary>
        private event EventHandler ProracunChange;

        public event EventHandler ProracunChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// Fields are set directly rather than through setters, so no UPDATE runs before the row
        /// exists. The INSERT comes first because _id is taken from GetLastInsertedId right after
        /// it. The object is then validated and registered in the shared collection.
        /// </summary>
        public PrimarnaCirkulacijaGeneric(Kotao kotao)
        {
            SetupFields();

            _podsustavProizvodnje = kotao.PodsustavProizvodnje;
            _kotao = kotao;

            string insertSQL = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(insertSQL);
            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();
            InitializeErrorList();

            CheckObjectValidity();

            PrimarnaCirkulacijaGenericCollection.Instance.Add(this);
        }

        public PrimarnaCirkulacijaGeneric(int Id)
        {
            SetupFields();

            // If no row matches, Read returns false and the object keeps the defaults from
            // SetupFields.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id +
                                                     "'");
            if (dr.Read())
            {
                FillObject(dr);
            }

            SubscribeEvents();
            InitializeErrorList();
        }

        /// <summary>
        /// The reader must already be positioned on a row; this constructor does not call Read
        /// itself.
        /// </summary>
        public PrimarnaCirkulacijaGeneric(DbDataReader dr)
        {
            SetupFields();

            FillObject(dr);
            SubscribeEvents();

            InitializeErrorList();
        }

        /// <summary>
        /// Resets defaults and then lets the inherited InitializeObject fill properties from the
        /// reader's current row. Any exception reaches the caller unchanged.
        /// </summary>
        private void FillObject(DbDataReader dr)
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

        /// <summary>
        /// Override points must keep the base call, because the table name used by every SQL
        /// statement is set here.
        /// </summary>
        protected virtual void SetupFields()
        {
            CorrespondingTable = "V3_PrimarneCirkulacije";
            _izoliranostPrimarneCirkulacije_Record = IzoliranostPrimarneCirkulacije_Collection.Instance.GetDefault();
            _l_p = 0;
            _smjestajPrimarneCirkulacije = SmjestajPrimarneCirkulacije_Collection.Instance.GetDefault();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Deletes the row that ManageDB.CreateSQLDelete builds for objectToDispose. This loop's
        /// events are not detached here.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            int res = ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        protected virtual void SubscribeEvents()
        {
            ProracunChange += PrimarnaCirkulacijaGeneric_ProracunChange;
        }

        /// <summary>
        /// After this call, changes to length, insulation or placement are still saved but no
        /// longer trigger recalculation or ProracunChanged.
        /// </summary>
        public virtual void UnsubscribeEvents()
        {
            ProracunChange -= PrimarnaCirkulacijaGeneric_ProracunChange;
        }

        /// <summary>
        /// Order matters: Q_p_ls reads T_gnr_nom_m, and Q_p_ls_rbl reads Q_p_ls_m, so each step
        /// needs the previous one's current values.
        /// </summary>
        public virtual void AzurirajProracun()
        {
            Azuriraj_T_gnr_nom_m();
            Azuriraj_Q_p_ls_m();
            Azuriraj_Q_p_ls_rbl_m();
        }

        public virtual void HandlePropertiesVisibility()
        {
        }

        #endregion

        #region Proracun

        /// <summary>
        /// Example: output 1500 with Fi_Pn 25 gives 60. A zero Fi_Pn yields a non-finite quotient;
        /// if NumberIsValid rejects it, 0 is stored instead.
        /// </summary>
        private double Izracunaj_T_gnr_nom(double q_gnr_out, double p_gnr_nom)
        {
            double retVal = 0;
            retVal = q_gnr_out / p_gnr_nom;

            if (!SharedGlobals.NumberIsValid(retVal))
            {
                retVal = 0;
            }

            return retVal;
        }

        private void Azuriraj_T_gnr_nom_m()
        {
            for (int i = 0; i < 12; i++)
            {
                T_gnr_nom_m[i] = Izracunaj_T_gnr_nom(Q_gnr_out_m[i], P_gnr_nom);
            }
        }

        /// <summary>
        /// Example: K 0.2, length 10 and time 60 give 0.2 × 10 × 60 / 1000 = 0.12.
        /// </summary>
        private double Izracunaj_Q_p_ls(IzoliranostPrimarneCirkulacije_Record izoliranostPrimarneCirkulacije,
                                        double l_p,
                                        double t_gnr_nom)
        {
            double retVal = 0;
            retVal = izoliranostPrimarneCirkulacije.K * l_p * t_gnr_nom / 1000;

            if (!SharedGlobals.NumberIsValid(retVal))
            {
                retVal = 0;
            }

            return retVal;
        }

        private void Azuriraj_Q_p_ls_m()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_p_ls_m[i] = Izracunaj_Q_p_ls(IzoliranostPrimarneCirkulacije_Record, L_p, T_gnr_nom_m[i]);
            }
        }

        /// <summary>
        /// Example: Koeficijent 0.5 applied to a loss of 0.12 gives 0.06 recoverable.
        /// </summary>
        private double Izracunaj_Q_p_ls_rbl(SmjestajPrimarneCirkulacije_Record smjestajPrimarneCirkulacije,
                                            double q_p_ls)
        {
            double retVal = 0;
            retVal = smjestajPrimarneCirkulacije.Koeficijent*q_p_ls;

            if (!SharedGlobals.NumberIsValid(retVal))
            {
                retVal = 0;
            }

            return retVal;
        }

        private void Azuriraj_Q_p_ls_rbl_m()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_p_ls_rbl_m[i] = Izracunaj_Q_p_ls_rbl(SmjestajPrimarneCirkulacije_Record, Q_p_ls_m[i]);
            }
        }

        /// <summary>
        /// Example: auxiliary energy 40 gives 40 × 0.75 = 30.
        /// </summary>
        protected double Izracunaj_Q_st_aux_pu_rvd(double w_st_aux_pu)
        {
            double retVal = 0;
            retVal = w_st_aux_pu*0.75;

            if (!SharedGlobals.NumberIsValid(retVal))
            {
                retVal = 0;
            }

            return retVal;
        }

        /// <summary>
        /// Example: 40 with k_p 0.8 gives 40 × 0.25 × 0.8 = 8. With k_p 1 this and the 0.75 share
        /// above together account for the whole input.
        /// </summary>
        protected double Izracunaj_Q_st_aux_pu_rbl(double w_st_aux_pu, double k_p)
        {
            double retVal = 0;
            retVal = w_st_aux_pu*0.25*k_p;

            if (!SharedGlobals.NumberIsValid(retVal))
            {
                retVal = 0;
            }

            return retVal;
        }

        #endregion

        #region Property Value Changed

        /// <summary>
        /// Hides the inherited method and forwards to Logika.OnPropertyValueChanged only while
        /// TermotehnickiSustav.PokrenutIterativniProracun is false.
        /// </summary>
        protected new void OnPropertyValueChanged()
        {
            if (!TermotehnickiSustav.PokrenutIterativniProracun)
            {
                Logika.OnPropertyValueChanged();
            }
        }

        #endregion

        #region Proracun Change

        /// <summary>
        /// Raised only when a handler is attached, GlobalEventsFlag is set and the application is
        /// not closing. Otherwise setters still save values but results are not refreshed.
        /// </summary>
        protected void OnProracunChange()
        {
            if (ProracunChange != null && SharedGlobals.Instance.GlobalEventsFlag &&
                SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Closing)
            {
                ProracunChange(this, null);
            }
        }

        /// <summary>
        /// Public, so other objects can announce this loop's results as changed under the same
        /// global conditions.
        /// </summary>
        public void OnProracunChanged()
        {
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag &&
                SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Closing)
            {
                ProracunChanged(this, null);
            }
        }

        /// <summary>
        /// Recalculates first and then notifies, so ProracunChanged listeners always read refreshed
        /// monthly arrays.
        /// </summary>
        private void PrimarnaCirkulacijaGeneric_ProracunChange(object sender, EventArgs e)
        {
            AzurirajProracun();
            OnProracunChanged();
        }

        #endregion

        #region Editors

        #region ComboBoxEditors

        /// <summary>
        /// Exclusive standard values limit a property grid entry to exactly the two strings listed.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override Boolean GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] idKoeficijent = new string[] {"Da", "Ne"};

                return new TypeConverter.StandardValuesCollection(idKoeficijent);
            }

            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbIzoliranostPrimarneCirkulacije : StringConverter
        {
            public override Boolean GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Names come from the Naziv column keyed by Id, so the list follows the records
                // currently in the collection.
                string[] naziv =
                    IzoliranostPrimarneCirkulacije_Collection.Instance.GetIdentifiedColumn
                        <IzoliranostPrimarneCirkulacije_Record>("Naziv", "Id");

                return new TypeConverter.StandardValuesCollection(naziv);
            }

            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        internal class cmbSmjestajPrimarneCirkulacije : StringConverter
        {
            public override Boolean GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Built the same way as the insulation list, from the placement collection's Naziv
                // column keyed by Id.
                string[] naziv =
                    SmjestajPrimarneCirkulacije_Collection.Instance.GetIdentifiedColumn
                        <SmjestajPrimarneCirkulacije_Record>("Naziv", "Id");

                return new TypeConverter.StandardValuesCollection(naziv);
            }

            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #endregion
        
    }
}
