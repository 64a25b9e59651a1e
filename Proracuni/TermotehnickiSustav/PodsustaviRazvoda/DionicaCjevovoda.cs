/*
 * Models one pipe section of a heating distribution subsystem, stored as a row of
 * V3_DioniceCjevovoda, and computes its monthly heat losses. Each persisted property setter
 * updates its backing field, raises OnPropertyValueChanged and issues a one-column SQL UPDATE. The
 * length and Ψ setters also call the parent subsystem's OnProracunChange. String wrapper
 * properties format and parse those values for a property grid. Azuriraj_Q_H_dis_ls_m fills three
 * 12-month loss arrays from Ψ, the three lengths and the parent's monthly temperature and time
 * data. Azuriraj_Q_H_dis_rbl_m then scales those arrays by the k1 and k2 factors, so it must run
 * second.
 */
using System;
using System.ComponentModel;
using System.Data.Common;

using Basics;
using DataBase;
using System.Drawing.Design;
using System.ComponentModel.Design;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class DionicaCjevovoda : Logika, IDatabaseObject, IUnsubscribe
    {
        /// <summary>
        /// Category label shared by the grid-visible properties; strCijeviIzolirane repeats the
        /// same literal instead of this constant.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";

        #region Fields
        /// <summary>
        /// Id.
        /// </summary>
        protected int _id;
        /// <summary>
        /// Podsustav razvoda. 
        /// </summary>
        protected PodsustavRazvoda _podsustavRazvoda;
        /// <summary>
        /// Vrsta dionice u domáćinstvu. 
        /// </summary>
        protected VrstaDionice_Record _vrstaDionice;
        /// <summary>
        /// Pozicija cjevovoda u domáćinstvu. 
        /// </summary>
        protected PozicijaCjevovoda_Record _pozicijaCjevovoda;
        /// <summary>
        /// Duljina cjevovoda kroz grijani prostor
        /// </summary>
        protected double _l1;
        /// <summary>
        /// Duljina cjevovoda kroz negrijani prostor koji graničí sa grijanim
        /// </summary>
        protected double _l2;
        /// <summary>
        /// Duljina cjevovoda kroz negrijani prostor koji ne graničí sa grijanim
        /// </summary>
        protected double _l3;
        /// <summary>
        /// Jesu li cijevi izolirane (1 - da, 0 - ne).
        /// </summary>
        protected int _cijeviIzolirane;
        /// <summary>
        /// Linear heat transfer coefficient Ψ; the Psi setter keeps it at zero or above.
        /// </summary>
        protected double _psi;
     
        /// <summary>
        /// Single-value loss fields, reached only through their properties; the monthly update
        /// methods write the arrays, not these.
        /// </summary>
        private double _q_H_dis_ls_1;
        private double _q_H_dis_ls_2;
        private double _q_H_dis_ls_3;

        private double _q_H_dis_rbl_1;
        private double _q_H_dis_rbl_2;
        private double _q_H_dis_rbl_3;

        #endregion

        #region Properties
        /// <summary>
        /// Naziv objekta.
        /// </summary>
        [IdejniProjektVisible(false)]
        [GlavniProjektVisible(false)]
        [Browsable(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Dionica cjevovoda";
            }
        }

        /// <summary>
        /// Id.
        /// </summary>
        [Description("Identifikacijski broj.")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        [DisplayName("#")]
        public int Id
        {
            get
            {
                return _id;
            }
            protected set
            {
                // Assigning the same id raises no notification; the id normally comes from
                // GetLastInsertedId or from the database reader.
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable(false)]
        public PodsustavRazvoda PodsustavRazvoda
        {
            get
            {
                return _podsustavRazvoda;
            }
            set
            {
                // Reference comparison: only a different instance raises the notification and
                // writes the IdPodsustaviRazvoda column, which the update reads back through the
                // getter below.
                if (_podsustavRazvoda != value)
                {
                    _podsustavRazvoda = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPodsustaviRazvoda"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdPodsustaviRazvoda
        {
            get
            {
                // A missing parent is reported and stored as 0.
                if (PodsustavRazvoda != null)
                {
                    return PodsustavRazvoda.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Resolves the id through PodsustavRazvodaCollection and routes through the object
                // setter, so this also notifies and writes the column when the found instance
                // differs.
                PodsustavRazvoda = PodsustavRazvodaCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public VrstaDionice_Record VrstaDionice_Record
        {
            get
            {
                return _vrstaDionice;
            }
            set
            {
                if (_vrstaDionice != value)
                {
                    _vrstaDionice = value;
                    OnPropertyValueChanged();
                    // Same pattern as the parent link: only a new instance triggers notification
                    // and an update of IdVrsteDionica.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteDionica"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdVrsteDionica
        {
            get
            {
                if (VrstaDionice_Record != null)
                {
                    return VrstaDionice_Record.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // The id is resolved via VrstaDionice_Collection and then goes through the object
                // setter with its database write.
                VrstaDionice_Record = VrstaDionice_Collection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public PozicijaCjevovoda_Record PozicijaCjevovoda
        {
            get
            {
                return _pozicijaCjevovoda;
            }
            set
            {
                if (_pozicijaCjevovoda != value)
                {
                    _pozicijaCjevovoda = value;
                    OnPropertyValueChanged();
                    // Only a different position instance is persisted, into the
                    // IdPozicijeCjevovoda column.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPozicijeCjevovoda"));
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdPozicijeCjevovoda
        {
            get
            {
                if (PozicijaCjevovoda != null)
                {
                    return PozicijaCjevovoda.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // The id is looked up in PozicijaCjevovoda_Collection; the result passes through
                // the setter above.
                PozicijaCjevovoda = PozicijaCjevovoda_Collection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int CijeviIzolirane
        {
            get
            {
                return _cijeviIzolirane;
            }
            set
            {
                // Stored as an integer column; the bool and string properties below both funnel
                // changes through this setter.
                if (_cijeviIzolirane != value)
                {
                    _cijeviIzolirane = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "CijeviIzolirane"));
                }
            }
        }

            [Browsable(false)]
            public bool CijeviIzoliraneBool
            {
                get
                {
                    // Only exactly 1 reads as true; 0 and any other integer read as false.
                    if (CijeviIzolirane == 1)
                        return true;
                    else
                        return false;
                }
                set
                {                
                    // Converts to the 0/1 form and delegates to CijeviIzolirane, so the
                    // notification and database write happen in one place.
                    int cijeviIzoliraneInt = value ? 1 : 0;
                    if (CijeviIzolirane != cijeviIzoliraneInt)
                        CijeviIzolirane = cijeviIzoliraneInt;
                }
            }

        /// <summary>
        /// Type converter that offers "Da" and "Ne" as the only grid choices; returning true from
        /// GetStandardValuesExclusive blocks free-text entry.
        /// </summary>
        protected internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] cmbStrings = { "Da", "Ne" };

                return new TypeConverter.StandardValuesCollection(cmbStrings);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        [TypeConverter(typeof(cmbBool))]
        [Description("Odabir jesu li cijevi izolirane")]
        [Category("01. Osnovni podaci")]
        [DisplayName("Cijevi izolirane")]
        [DefaultValue("Ne")]
        public string strCijeviIzolirane
        {
            get
            {
                if (CijeviIzoliraneBool)
                    return "Da";
                return "Ne";
            }
            set
            {
                bool val;
                // Exact, case-sensitive match: every other string, including null or a different
                // casing, maps to false.
                if (value == "Da")
                    val = true;
                else
                    val = false;
                
                if (CijeviIzoliraneBool != val)
                    CijeviIzoliraneBool = val;
            }
        }

        /// <summary>
        /// Duljina cjevovoda kroz grijani prostor  DEFAULT
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public double L1
        {
            get
            {
                return _l1;
            }
            set
            {
                // Exact floating-point comparison, so even a tiny difference counts as a change.
                // PodsustavRazvoda must be assigned before a length is changed, because its
                // OnProracunChange is called here.
                if (_l1 != value)
                {
                    _l1 = value;
                    OnPropertyValueChanged();
                    PodsustavRazvoda.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "L1"));
                }
            }
        }
        [DisplayName("L1")]
        [Description("Duljina cjevovoda kroz grijani prostor [m].")]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string StrL1
        {
            get
            {
                // Two decimals using the current culture, e.g. 3.456 gives "3.46"; TryParse in the
                // setter also follows the current culture.
                return String.Format("{0:0.00}", L1);
            }
            set
            {
                double val = 0;
                // Text that does not parse is ignored silently, leaving L1 unchanged.
                if (double.TryParse(value, out val))
                {
                    L1 = val;
                }
            }
        }

        /// <summary>
        /// Duljina cjevovoda kroz negrijani prostor koji graničí sa grijanim. DEFAULT
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public double L2
        {
            get
            {
                return _l2;
            }
            set
            {
                // Same contract as L1: it notifies, triggers the parent's recalculation hook and
                // writes the L2 column.
                if (_l2 != value)
                {
                    _l2 = value;
                    OnPropertyValueChanged();
                    PodsustavRazvoda.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "L2"));
                }
            }
        }
        [DisplayName("L2")]
        [Description("Duljina cjevovoda kroz grijani prostor [m].")]
        [DefaultValue("0,00")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string StrL2
        {
            get
            {
                return String.Format("{0:0.00}", L2);
            }
            set
            {
                double val = 0;
                // Unparseable input leaves L2 untouched.
                if (double.TryParse(value, out val))
                {
                    L2 = val;
                }
            }
        }

        /// <summary>
        /// Duljina cjevovoda kroz negrijani prostor koji ne graničí sa grijanim.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public double L3
        {
            get
            {
                return _l3;
            }
            set
            {
                // Same contract as L1, writing the L3 column; the parent must be set.
                if (_l3 != value)
                {
                    _l3 = value;
                    OnPropertyValueChanged();
                    PodsustavRazvoda.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "L3"));
                }
            }
        }
        [DisplayName("L3")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        [Description("Duljina cjevovoda kroz negrijani prostor koji ne graniči s grijanim [m].")]
        public string StrL3
        {
            get
            {
                return String.Format("{0:0.00}", L3);
            }
            set
            {
                double val = 0;
                // Unparseable input leaves L3 untouched.
                if (double.TryParse(value, out val))
                {
                    L3 = val;
                }
            }
        }

        /// <summary>
        /// Koeficijent prolaska topline cjevovoda (Ψ). DEFAULT
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public double Psi
        {
            get
            {
                return _psi;
            }
            set
            {
                // Negative values are dropped without notice, e.g. -0.1 leaves Psi unchanged; 0 is
                // accepted.
                if (_psi != value && value >= 0)
                {
                    _psi = value;
                    OnPropertyValueChanged();
                    PodsustavRazvoda.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Psi"));
                }
            }
        }

        [DisplayName("Ѱ")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        [Description("Duljinski koeficijent prolaska topline cjevovoda, Ѱ [W/mK].")]
        public string StrPsi
        {
            get
            {
                return String.Format("{0:0.00}", Psi);
            }
            set
            {
                // Parse failure leaves Psi as is; a parsed negative value is then rejected by the
                // Psi setter.
                double val = 0;
                if (double.TryParse(value, out val))
                {
                    Psi = val;
                }
            }
        }

        /// <summary>
        /// Twelve monthly slots, indexed 0 to 11. The getter returns the live array, so element
        /// writes such as those in Azuriraj_Q_H_dis_ls_m change stored state directly. The setter
        /// swaps the reference without notification or a database write.
        /// </summary>
        private double[] _q_H_dis_ls_1_m = new double[12];
        [Browsable(false)]
        public double[] Q_H_dis_ls_1_m
        {
            get
            {
                return _q_H_dis_ls_1_m;
            }
            set
            {
                if (_q_H_dis_ls_1_m != value)
                {
                    _q_H_dis_ls_1_m = value;
                }
            }
        }

        private double[] _q_H_dis_ls_2_m = new double[12];
        [Browsable(false)]
        public double[] Q_H_dis_ls_2_m
        {
            get
            {
                return _q_H_dis_ls_2_m;
            }
            set
            {
                if (_q_H_dis_ls_2_m != value)
                {
                    _q_H_dis_ls_2_m = value;
                }
            }
        }

        private double[] _q_H_dis_ls_3_m = new double[12];
        [Browsable(false)]
        public double[] Q_H_dis_ls_3_m
        {
            get
            {
                return _q_H_dis_ls_3_m;
            }
            set
            {
                if (_q_H_dis_ls_3_m != value)
                {
                    _q_H_dis_ls_3_m = value;
                }
            }
        }

        /// <summary>
        /// Recoverable share of the matching loss array, filled by Azuriraj_Q_H_dis_rbl_m; the same
        /// live-array rules apply.
        /// </summary>
        private double[] _q_H_dis_rbl_1_m = new double[12];
        [Browsable(false)]
        public double[] Q_H_dis_rbl_1_m
        {
            get
            {
                return _q_H_dis_rbl_1_m;
            }
            set
            {
                if (_q_H_dis_rbl_1_m != value)
                {
                    _q_H_dis_rbl_1_m = value;
                }
            }
        }

        private double[] _q_H_dis_rbl_2_m = new double[12];
        [Browsable(false)]
        public double[] Q_H_dis_rbl_2_m
        {
            get
            {
                return _q_H_dis_rbl_2_m;
            }
            set
            {
                if (_q_H_dis_rbl_2_m != value)
                {
                    _q_H_dis_rbl_2_m = value;
                }
            }
        }

        private double[] _q_H_dis_rbl_3_m = new double[12];
        [Browsable(false)]
        public double[] Q_H_dis_rbl_3_m
        {
            get
            {
                return _q_H_dis_rbl_3_m;
            }
            set
            {
                if (_q_H_dis_rbl_3_m != value)
                {
                    _q_H_dis_rbl_3_m = value;
                }
            }
        }
        #endregion

        #region Constructors - Initialization - Dispose

        /// <summary>
        /// Parameterless constructor for derived types; it runs neither SetupFields nor any
        /// database access.
        /// </summary>
        protected DionicaCjevovoda()
        {
        }

        public DionicaCjevovoda(PodsustavRazvoda podsustavRazvoda,
                                VrstaDionice_Record vrstaDionice,
                                PozicijaCjevovoda_Record pozicijaCjevovoda,
                                bool cijeviIzolirane
                                )
        {
            // SetupFields must come first: CreateSQLInsert below builds from this object,
            // including CorrespondingTable.
            SetupFields();

            // Assigning fields directly bypasses the setters, so no per-column UPDATE or
            // OnProracunChange call runs before the row exists.
            _podsustavRazvoda = podsustavRazvoda;
            _vrstaDionice = vrstaDionice;
            _pozicijaCjevovoda = pozicijaCjevovoda;
            _cijeviIzolirane = cijeviIzolirane ? 1 : 0;

            string sqlCommand = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQueryWhileLoading(sqlCommand);

            // The database assigns the autoincrement Id; reading it right after the insert ties
            // this instance to its new row.
            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();
        }

        public DionicaCjevovoda(int Id)
        {
            SetupFields();

            // Only the first matching row is used. If none matches, the object keeps its
            // SetupFields defaults and Id stays 0.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");

            if (dr.Read())
            {
                FillObject(dr);
            }

            // The reader is closed after the read attempt, whether or not a row was found.
            dr.Close();

            SubscribeEvents();
        }

        /// <summary>
        /// The caller must position the reader on a row; this constructor reads it but does not
        /// close it.
        /// </summary>
        public DionicaCjevovoda(DbDataReader dr)
        {
            SetupFields();
            
            FillObject(dr);

            SubscribeEvents();
        }

        protected void FillObject(DbDataReader dr)
        {
            try
            {
                // Population is delegated to Logika.InitializeObject; any exception it throws
                // propagates unchanged.
                Logika.InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected void SetupFields()
        {
            // Names the table for this type; the Id constructor builds its SELECT from it.
            CorrespondingTable = "V3_DioniceCjevovoda";

            // Resets the record links, the three lengths and Ψ to zero; the parent link and the
            // insulation flag are not touched here.
            _vrstaDionice = null;
            _pozicijaCjevovoda = null;
            _l1 = 0;
            _l2 = 0;
            _l3 = 0;
            _psi = 0;
        }

        public void Dispose(Object objectToDispose)
        {
            // Unsubscribes, then deletes the row built from objectToDispose by CreateSQLDelete.
            UnsubscribeEvents();
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        #endregion

        #region Public and Protected Methods

        /// <summary>
        /// Called last in every public constructor; UnsubscribeEvents is its counterpart, called
        /// from Dispose.
        /// </summary>
        public void SubscribeEvents()
        {

        }

        public void UnsubscribeEvents()
        {

        }

        /// <summary>
        /// Monthly loss = Ψ·(θm − θi)·l·t/1000. For example Ψ=0.2, θm=50, θi=20, l=10 and t=720
        /// give 0.2·30·10·720/1000 = 43.2.
        /// </summary>
        protected double Izracunaj_Q_H_dis_ls(double psi, double theta_m, double theta_i, double l, double t_uk)
        {
            double val = 0;
            val = psi * (theta_m - theta_i) * l * t_uk / 1000;
            // A medium colder than its surroundings gives a negative result, which is clamped to
            // 0; e.g. θm=15 and θi=20 give 0.
            val = Math.Max(0, val);
            // Any result that SharedGlobals.NumberIsValid rejects is replaced by 0, so a bad input
            // never reaches the arrays.
            if(!SharedGlobals.NumberIsValid(val))
            {
                val = 0;
            }
            return val;
        }

        /// <summary>
        /// Azuriranje Q_H_dis_ls_m po mjesecima
        /// </summary>
        public void Azuriraj_Q_H_dis_ls_m()
        {
            // The heated-space call always returns the zone's internal temperature Ti; the other
            // two calls take the unheated branch of Dohvati_Theta_i.
            double theta_1 = Dohvati_Theta_i(PozicijaCjevovoda, true);
            double theta_2 = Dohvati_Theta_i(PozicijaCjevovoda, false);
            double theta_3 = Dohvati_Theta_i(PozicijaCjevovoda, false);
            
            // PodsustavRazvoda must be set, and its Theta_m_m and T_uk_m must each hold at least
            // 12 entries; month i uses index i in every array.
            for(int i = 0; i < 12; i++)
            {
                Q_H_dis_ls_1_m[i] = Izracunaj_Q_H_dis_ls(Psi, PodsustavRazvoda.Theta_m_m[i], theta_1, L1, PodsustavRazvoda.T_uk_m[i]);
                Q_H_dis_ls_2_m[i] = Izracunaj_Q_H_dis_ls(Psi, PodsustavRazvoda.Theta_m_m[i], theta_2, L2, PodsustavRazvoda.T_uk_m[i]);
                Q_H_dis_ls_3_m[i] = Izracunaj_Q_H_dis_ls(Psi, PodsustavRazvoda.Theta_m_m[i], theta_3, L3, PodsustavRazvoda.T_uk_m[i]);
            }
        }

        private double Dohvati_Theta_i(PozicijaCjevovoda_Record pozicijaCjevovoda, bool grijaniProstor)
        {
            double Theta_i;

            // The surrounding-temperature table is used only for an unheated section whose
            // position has L_v set. Every other case uses the zone's Ti, reached through the
            // parent subsystem chain, so PozicijaCjevovoda must not be null.
            if(!grijaniProstor && pozicijaCjevovoda.L_v)
            {
                Theta_i = TemperaturaIzvanCijevi_Collection.Instance.GetTheta_i(pozicijaCjevovoda, grijaniProstor);
            }
            else
            {
                Theta_i = PodsustavRazvoda.SustavGrijanja.TermotehnickiSustav.Zona.Ti;
            }
            return Theta_i;
        }

        protected double Izracunaj_Q_H_dis_rbl(double q_H_dis_ls, double k1, double k2)
        {
            double val = 0;
            // For example q=43.2, k1=0.5 and k2=0.9 give 0.5·0.9·43.2 = 19.44.
            val = k1 * k2 * q_H_dis_ls;
            val = Math.Max(0, val);
            if(!SharedGlobals.NumberIsValid(val))
            {
                val = 0;
            }
            return val;
        }

        /// <summary>
        /// Reads the ls arrays, so it must run after Azuriraj_Q_H_dis_ls_m; otherwise it scales
        /// stale or zero values. The same k2 applies to all three lengths.
        /// </summary>
        public void Azuriraj_Q_H_dis_rbl_m()
        {
            for (int i = 0; i < 12; i++)
            {
                Q_H_dis_rbl_1_m[i] = Izracunaj_Q_H_dis_rbl(Q_H_dis_ls_1_m[i], Odredi_K1(VrstaProstora.GrijaniProstor), Odredi_K2(VrstaDionice_Record));
                Q_H_dis_rbl_2_m[i] = Izracunaj_Q_H_dis_rbl(Q_H_dis_ls_2_m[i], Odredi_K1(VrstaProstora.GraniciSGrijanim), Odredi_K2(VrstaDionice_Record));
                // k1 is 0 for this space type, so every entry of the third recoverable array is 0.
                Q_H_dis_rbl_3_m[i] = Izracunaj_Q_H_dis_rbl(Q_H_dis_ls_3_m[i], Odredi_K1(VrstaProstora.NeGraniciSGrijanim), Odredi_K2(VrstaDionice_Record));
            }            
        }

        /// <summary>
        /// Maps the space type to k1: heated 1, adjacent to heated 0.5, not adjacent 0.
        /// </summary>
        private double Odredi_K1(VrstaProstora vrstaProstora)
        {
            double k1 = 0;

            switch (vrstaProstora)
            {
                case VrstaProstora.GrijaniProstor:
                    k1 = 1;
                    break;
                case VrstaProstora.GraniciSGrijanim:
                    k1 = 0.5;
                    break;
                case VrstaProstora.NeGraniciSGrijanim:
                    k1 = 0;
                    break;
            }

            return k1;
        }

        protected double Odredi_K2(VrstaDionice_Record vrstaDionice)
        {
            double k2 = 0;

            // Flags are checked in priority order and read from the VrstaDionice_Record property,
            // which must be non-null. If none is set, k2 stays 0 and all recoverable losses become
            // 0.
            if (VrstaDionice_Record.UnutrasnjiZid)
            {
                k2 = 1;
            }
            else if (VrstaDionice_Record.IzoliraniVanjskiZid)
            {
                k2 = 0.9;
            }
            else if(VrstaDionice_Record.NeizoliraniVanjskiZid)
            {
                k2 = 0.6;
            }
            return k2;
        }

        /// <summary>
        /// Plain stored value: its setter raises no notification and does no database write.
        /// </summary>
        [Browsable(false)]
        public double Q_H_dis_ls_1
        {
            get
            {
                return _q_H_dis_ls_1;
            }
            set
            {
                if (_q_H_dis_ls_1 != value)
                {
                    _q_H_dis_ls_1 = value;
                }
            }
        }

        [Browsable(false)]
        public double Q_H_dis_ls_2
        {
            get
            {
                return _q_H_dis_ls_2;
            }
            set
            {
                if (_q_H_dis_ls_2 != value)
                {
                    _q_H_dis_ls_2 = value;
                }
            }
        }

        [Browsable(false)]
        public double Q_H_dis_ls_3
        {
            get
            {
                return _q_H_dis_ls_3;
            }
            set
            {
                if (_q_H_dis_ls_3 != value)
                {
                    _q_H_dis_ls_3 = value;
                }
            }
        }

        [Browsable(false)]
        public double Q_H_dis_rbl_1
        {
            get
            {
                return _q_H_dis_rbl_1;
            }
            set
            {
                if (_q_H_dis_rbl_1 != value)
                {
                    _q_H_dis_rbl_1 = value;
                }
            }
        }

        [Browsable(false)]
        public double Q_H_dis_rbl_2
        {
            get
            {
                return _q_H_dis_rbl_2;
            }
            set
            {
                if (_q_H_dis_rbl_2 != value)
                {
                    _q_H_dis_rbl_2 = value;
                }
            }
        }

        [Browsable(false)]
        public double Q_H_dis_rbl_3
        {
            get
            {
                return _q_H_dis_rbl_3;
            }
            set
            {
                if (_q_H_dis_rbl_3 != value)
                {
                    _q_H_dis_rbl_3 = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Space categories that select the k1 factor in Odredi_K1.
        /// </summary>
        private enum VrstaProstora
        {
            GrijaniProstor,
            GraniciSGrijanim,
            NeGraniciSGrijanim
        }
    }
}
