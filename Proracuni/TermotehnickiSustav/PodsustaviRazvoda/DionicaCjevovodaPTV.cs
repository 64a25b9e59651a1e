/*
 * Models one pipe section of a distribution subsystem as a row in the V3_DioniceCjevovodaPTV
 * table, and computes that section's monthly pipe heat losses. Each persisted property setter
 * writes its own column at once through ManageDB. Changes to L1, L2, L3 or Psi also call the
 * parent's PodsustavRazvodaPTV.OnProracunChange. Azuriraj_Q_H_dis_ls_col fills three 12-month
 * arrays from Psi and the lengths, together with the parent's average water temperature and
 * monthly times and the zone's monthly interior temperature. One constructor inserts a new row and
 * takes its generated Id; the other two fill the object from an existing row.
 */
using Basics;
using DataBase;
using Proracuni.KlimatskiPodaci;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodPTV;
using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;
using Proracuni.Zone;
using System;
using System.ComponentModel;
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class DionicaCjevovodaPTV : Logika, IDatabaseObject, IUnsubscribe
    {
        //**** fields koje sadje baza podataka
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        /// <summary>
        /// Primary key, set from GetLastInsertedId right after the insert in the creating
        /// constructor, and 0 before that.
        /// </summary>
        private int _id;
        private PodsustavRazvodaPTV _podsustavRazvodaPTV;
        private CirkulacijskaPetlja_Record _cirkulacijskaPetlja_Record;
        private PozicijaCjevovoda_Record _pozicijaCjevovoda;
        private double _l1;
        private double _l2;
        private double _l3;
        private double _psi;
        /// <summary>
        /// Insulation flag kept as an int to match its database column; 1 means insulated, and any
        /// other value reads as not insulated through CijeviIzoliraneBool.
        /// </summary>
        private int _cijeviIzolirane;


        /// <summary>
        /// Totals exposed by the properties at the end of the class; unlike the monthly arrays
        /// below, nothing in this class computes them, and they have no database column.
        /// </summary>
        private double _q_W_dis_ls_col_grijani; //Q_W_dis_ls_col
        private double _q_W_dis_ls_col_negrijani; //Q_H_dis_ls_col
        private double _q_W_dis_ls_col_unutar_sezone;
        private double _q_H_dis_ls_izvan_sezone; //Q_H_dis_ls_col za ljetni u mjesecima u kojima je HG ugašeno


        /// <summary>
        /// Monthly losses indexed 0 to 11 and overwritten element by element by
        /// Azuriraj_Q_H_dis_ls_col: the grijani array uses L1, the negrijani array uses L2 + L3,
        /// and the third array holds their sum.
        /// </summary>
        private double[] _q_W_dis_ls_col_grijani_m = new double[12];
        private double[] _q_W_dis_ls_col_negrijani_m = new double[12];
        private double[] _q_W_dis_ls_col_m = new double[12];

        [GlavniProjektVisible(false), Browsable(false), EnergetskiCertifikatVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Dionica cjevovoda";
            }
        }
        [DisplayName("#"), Description("Identifikacijski broj."), ReadOnly(true), PrimaryKey(true), AutoIncrement(true), DataBase(true), Category(catOsnovniPodaci)]
        public int Id
        {
            get
            {
                return _id;
            }
            // The protected setter notifies listeners but issues no UPDATE, unlike the other
            // persisted setters, because Id is the key that the updates themselves use.
            protected set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }
        //**** components
        [Browsable(false)]
        public PodsustavRazvodaPTV PodsustavRazvodaPTV
        {
            get
            {
                return _podsustavRazvodaPTV;
            }
            set
            {
                if (_podsustavRazvodaPTV != value)
                {
                    _podsustavRazvodaPTV = value;
                    OnPropertyValueChanged();
                    // Each persisted setter writes only its own column right after the change; the
                    // != check above prevents a redundant UPDATE when the same value is assigned
                    // again.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPodsustavRazvodaPTV"));
                }
            }
        }

        [Browsable(false), DataBase(true)]
        public Int32 IdPodsustavRazvodaPTV
        {
            get { if (PodsustavRazvodaPTV != null) return PodsustavRazvodaPTV.Id; else return 0; }
            // Resolves the stored Id to an object through the collection and assigns it through
            // the PodsustavRazvodaPTV setter, so setting the Id also writes the column.
            set { PodsustavRazvodaPTV = PodsustavRazvodaPTVCollection.Instance.Find(value); }
        }
        [Browsable(false)]
        public CirkulacijskaPetlja_Record CirkulacijskaPetlja_Record
        {
            get
            {
                return _cirkulacijskaPetlja_Record;
            }
            set
            {
                if (_cirkulacijskaPetlja_Record != value)
                {
                    _cirkulacijskaPetlja_Record = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdCirkulacijskaPetlja"));
                }
            }
        }

        [Browsable(false), DataBase(true)]
        public int IdCirkulacijskaPetlja
        {
            get { if (CirkulacijskaPetlja_Record != null) return CirkulacijskaPetlja_Record.Id; else return 0; }
            set { CirkulacijskaPetlja_Record = CirkulacijskaPetlja_Collection.Instance.Find(value); }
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
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPozicijeCjevovoda"));
                }
            }
        }
        [Browsable(false), DataBase(true)]
        public Int32 IdPozicijeCjevovoda
        {
            get { if (PozicijaCjevovoda != null) return PozicijaCjevovoda.Id; else return 0; }
            set { PozicijaCjevovoda = PozicijaCjevovoda_Collection.Instance.Find(value); }
        }


        [Browsable(false)]
        public Zona Zona
        {
            get 
            {
                // Takes the zone from the heating system when the parent has one, and otherwise
                // from the system reached through SustavPripremePTV; PodsustavRazvodaPTV must be
                // set, or this throws a NullReferenceException.
                if (PodsustavRazvodaPTV.SustavGrijanja == null)
                    return PodsustavRazvodaPTV.SustavPripremePTV.TermotehnickiSustav.Zona;
                else
                    return PodsustavRazvodaPTV.SustavGrijanja.TermotehnickiSustav.Zona;
            }
        }

        #region Popisne velicine

        [Browsable(false), DataBase(true)]
        public int CijeviIzolirane
        {
            get { return _cijeviIzolirane; }
            set
            {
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
                // Only exactly 1 counts as insulated; 0 and any other stored number return false.
                if (CijeviIzolirane == 1)
                    return true;
                else
                    return false;
            }
            set
            {
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;

                if (CijeviIzolirane != val)
                    CijeviIzolirane = val;
            }
        }
        /// <summary>
        /// Shown in the property grid as a Da/Ne drop-down via cmbBool; the chain
        /// strCijeviIzolirane, then CijeviIzoliraneBool, then CijeviIzolirane ends in a single
        /// column update.
        /// </summary>
        [DisplayName("Cijevi izolirane"), Description("Odabir jesu li cijevi izolirane"), DefaultValue("Ne"), TypeConverter(typeof(cmbBool)), Category(catOsnovniPodaci)]
        public string strCijeviIzolirane
        {
            get
            {
                if (CijeviIzoliraneBool == true)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool val;
                // The comparison is exact and case-sensitive, so any text other than "Da",
                // including "da" or null, marks the pipes as not insulated.
                if (value == "Da")
                    val = true;
                else
                    val = false;

                if (CijeviIzoliraneBool != val)
                    CijeviIzoliraneBool = val;
            }
        }

        [Browsable(false), DataBase(true)]
        public double L1
        {
            get
            {
                return _l1;
            }
            set
            {
                if (_l1 != value)
                {
                    _l1 = value;
                    OnPropertyValueChanged();
                    // The parent recalculation is signalled before the column write, and the null
                    // check lets the length be set while the section has no parent yet.
                    if (PodsustavRazvodaPTV != null)
                        PodsustavRazvodaPTV.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "L1"));
                }
            }
        }

        [Browsable(true), DisplayName("L1"), Description("Duljina cjevovoda kroz grijani prostor [m]."), DefaultValue("0,00"), ReadOnly(true)]
        public string StrL1
        {
            // Formats with the current culture and exactly two decimals, so 12.5 shows as 12.50,
            // or as 12,50 under a decimal-comma culture.
            get { return String.Format("{0:0.00}", L1); }
            set
            {
                double d = 0;
                // Parsing uses the current culture; text that does not parse leaves L1 unchanged
                // and raises no error.
                if (double.TryParse(value, out d))
                    L1 = d;
            }

        }
        [Browsable(false), DataBase(true)]
        public double L2
        {
            get
            {
                return _l2;
            }
            set
            {
                if (_l2 != value)
                {
                    _l2 = value;

                    OnPropertyValueChanged();
                    if (PodsustavRazvodaPTV != null)
                        PodsustavRazvodaPTV.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "L2"));
                }
            }
        }

        [Browsable(true), DisplayName("L2"), Description("Duljina cjevovoda kroz grijani prostor [m]."), DefaultValue("0,00"), ReadOnly(true)]
        public string StrL2
        {
            get { return String.Format("{0:0.00}", L2); }
            set
            {
                double d = 0;
                if (double.TryParse(value, out d))
                    L2 = d;
            }

        }
        [Browsable(false), DataBase(true)]
        public double L3
        {
            get
            {
                return _l3;
            }
            set
            {
                if (_l3 != value)
                {
                    _l3 = value;

                    OnPropertyValueChanged();
                    if (PodsustavRazvodaPTV != null)
                        PodsustavRazvodaPTV.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "L3"));
                }
            }
        }


        [Browsable(true), DisplayName("L3"), Description("Duljina cjevovoda kroz negrijani prostor koji ne graniči s grijanim [m]."), DefaultValue("0,00"), ReadOnly(true)]
        public string StrL3
        {
            get { return String.Format("{0:0.00}", L3); }
            set
            {
                double d = 0;
                if (double.TryParse(value, out d))
                    L3 = d;
            }

        }

        [Browsable(false), DataBase(true)]
        public double Psi
        {
            get
            {
                return _psi;
            }
            set
            {
                // Negative values are silently ignored and Psi keeps its previous value; 0 is
                // accepted and makes every computed loss 0.
                if (_psi != value && value >= 0)
                {
                    _psi = value;
                    OnPropertyValueChanged();
                    if (PodsustavRazvodaPTV != null)
                        PodsustavRazvodaPTV.OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Psi"));
                }
            }
        }

        [Browsable(true), DisplayName("Ѱ"), Description("Duljinski koeficijent prolaska topline cjevovoda, Ѱ [W/mK]."), DefaultValue("0,00"), ReadOnly(true)]
        public string StrPsi
        {
            get { return String.Format("{0:0.00}", Psi); }
            set
            {
                double d = 0;
                if (double.TryParse(value, out d))
                    Psi = d;
            }
        }

        //mjesecni duljinski gubici topline
        [Browsable(false)]
        public double[] Q_W_dis_ls_col_grijani_m
        {
            get { return _q_W_dis_ls_col_grijani_m; }
            set
            {
                // The setter swaps the whole array reference with no notification or database
                // write; Azuriraj_Q_H_dis_ls_col writes into whichever array is held, so that
                // array needs at least 12 elements.
                if (_q_W_dis_ls_col_grijani_m != value)
                {
                    _q_W_dis_ls_col_grijani_m = value;
                }
            }
        }

        [Browsable(false)]
        public double[] Q_W_dis_ls_col_negrijani_m
        {
            get { return _q_W_dis_ls_col_negrijani_m; }
            set
            {
                if (_q_W_dis_ls_col_negrijani_m != value)
                {
                    _q_W_dis_ls_col_negrijani_m = value;
                }
            }
        }

        [Browsable(false)]
        public double[] Q_W_dis_ls_col_m
        {
            get { return  _q_W_dis_ls_col_m; }
            set
            {
                if (_q_W_dis_ls_col_m != value)
                {
                    _q_W_dis_ls_col_m = value;
                }
            }
        }
        #endregion

        //dohvacanje odredenih velicina iz nadredenih komponenti
        public double Dohvati_Theta_amb_grijani(int mjesec)
        {
            // mjesec is a 0-based month index, as supplied by the 0-to-11 loop in
            // Azuriraj_Q_H_dis_ls_col, and must be valid for Zona.Theta_int_m.
            return Zona.Theta_int_m[mjesec];
        }

        [Browsable(false)]
        public double Dohvati_Theta_amb_negrijani(int mjesec)
        {
            // For the unheated lengths, months flagged ChkLjetni in MjesecCollection use the
            // zone's interior temperature, and all other months use the fixed value 13.
            if (MjesecCollection.Instance[mjesec].ChkLjetni == true)
                return Zona.Theta_int_m[mjesec];
            else
                return 13;
        }

        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="podsustavRazvoda">nadredena komponenta</param>
        /// <param name="cirkulacijskaPetlja_Record">cirkulacijska petlja</param>
        /// <param name="pozicijaCjevovoda">pozicija cjevovoda (unutar ili izvan grijanog volumena)</param>
        /// <param name="cijeviIzolirane">true - izolirane / false - neizolirane</param>

        public DionicaCjevovodaPTV(PodsustavRazvodaPTV podsustavRazvoda, CirkulacijskaPetlja_Record cirkulacijskaPetlja_Record, PozicijaCjevovoda_Record pozicijaCjevovoda, bool cijeviIzolirane)
        {
            // SetupFields must run first because it sets CorrespondingTable, which CreateSQLInsert
            // needs in order to name the target table.
            SetupFields();
            // The backing fields are set directly, so no per-property UPDATE and no
            // OnProracunChange fires before the row exists.
            this._podsustavRazvodaPTV = podsustavRazvoda;
            this._cirkulacijskaPetlja_Record = cirkulacijskaPetlja_Record;
            this._pozicijaCjevovoda = pozicijaCjevovoda;
            this._cijeviIzolirane = cijeviIzolirane == false ? 0 : 1;

            string s = ManageDB.CreateSQLInsert(this);

            ManageDB.ExecuteNonQueryWhileLoading(s);
            // The Id is taken from the last insert, so no other insert may run between the
            // statement above and this call.
            _id = ManageDB.GetLastInsertedId();
            SubscribeEvents();
        }

        /// <summary>
        /// konstruktor koji se koristi za dohvacanje postojece baze, pretrazuje se na osnovu Id-a
        /// </summary>
        /// <param name="Id"></param>
        public DionicaCjevovodaPTV(int Id)
        {
            SetupFields();
            // Loads one row by Id; if no row matches, the object keeps the SetupFields defaults
            // and has no parent, and the reader is still closed.
            DbDataReader DR = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");
            if (DR.Read() == true)
            {
                FillObject(DR);
            }
            DR.Close();

            SubscribeEvents();
        }

        /// <summary>
        /// konstruktor koji se koristi za dohvacanje postojece baze(i svih objekata koji su obuhvaceni).
        /// </summary>
        /// <param name="dr"></param>
        public DionicaCjevovodaPTV(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
            SubscribeEvents();
        }

        /// <summary>
        /// Popunjavanje objekta s svim svojim svojstvima i objektima koje obuhvaca sa svim podacima.
        /// </summary>
        /// <param name="dr"></param>
        private void FillObject(DbDataReader dr)
        {
            try
            {
                // The base class fills the properties from the reader's current row; any exception
                // is passed to the caller unchanged.
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                //pojava greske prilikom dohvacanja baze
                throw;
            }
        }

        /// <summary>
        /// Postavljanje pocetnih vrijednosti polja.
        /// </summary>
        private void SetupFields()
        {
            // Resets only the links and numeric inputs; _podsustavRazvodaPTV and _cijeviIzolirane
            // keep their null and 0 defaults until a constructor or the loading code sets them.
            CorrespondingTable = "V3_DioniceCjevovodaPTV";
            _cirkulacijskaPetlja_Record = null;
            _pozicijaCjevovoda = null;
            _l1 = 0;
            _l2 = 0;
            _l3 = 0;
            _psi = 0;
        }

        /// <summary>
        /// Metoda koja se poziva prilikom unistenja objekta
        /// </summary>
        /// <param name="objectToDispose"></param>
        public void Dispose(object objectToDispose)
        {
            // Event handlers are removed before the database row built for objectToDispose is
            // deleted.
            UnsubscribeEvents();
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        #region IUnsubscribe funkcije

        /// <summary>
        /// Funkcija za subscribe kada se objekt inicijalizira.
        /// </summary>
        private void SubscribeEvents()
        {
        }

        /// <summary>
        /// Funkciu za unsubscribe kada zelimo uniti objekt da ne bi proslo do curenja memorije.
        /// </summary>
        public void UnsubscribeEvents()
        {
        }



        #endregion

        #region Proracun potrebne topline za pokrivanje gubitaka topline cjevovoda

        /// <summary>
        /// Proracun gubitaka topline cijevovoda
        /// </summary>
        /// <param name="psi"></param>
        /// <param name="theta_W_dis_avg"></param>
        /// <param name="theta_amb_i"></param>
        /// <param name="l"></param>
        /// <param name="t_uk_W"></param>
        /// <returns></returns>
        private double Izracunaj_Q_H_dis_ls_col(double psi, double theta_W_dis_avg, double theta_amb_i, double l, double t_uk_W)
        {
            double q = 0;

            // Example: Psi 0.2, average water temperature 50, ambient 20, length 10 and time 720
            // give 0.2 × 30 × 10 × 720 / 1000 = 43.2; with time in hours, the division turns W·h
            // into kWh. The result is negative when the ambient is warmer than the water.
            q = psi * (theta_W_dis_avg - theta_amb_i) * l * t_uk_W / 1000; //osnovna funkcija za proracun n
            // A result that SharedGlobals.NumberIsValid rejects becomes 0, so one bad input does
            // not carry into the monthly sums.
            if (SharedGlobals.NumberIsValid(q) == false)
                q = 0;

            return q;
        }

        /// <summary>
        /// Azuriranje gubitaka topline cjevovoda
        /// </summary>
        public void Azuriraj_Q_H_dis_ls_col()
        {
            // Requires a parent with a Theta_W_dis_avg and a T_uk_W_m of 12 entries; both parts
            // share Psi and the average water temperature, and they differ only in length and
            // ambient temperature.
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                Q_W_dis_ls_col_grijani_m[mjesec] = Izracunaj_Q_H_dis_ls_col(Psi, PodsustavRazvodaPTV.Theta_W_dis_avg, Dohvati_Theta_amb_grijani(mjesec), L1, PodsustavRazvodaPTV.T_uk_W_m[mjesec]);
                Q_W_dis_ls_col_negrijani_m[mjesec] = Izracunaj_Q_H_dis_ls_col(Psi, PodsustavRazvodaPTV.Theta_W_dis_avg, Dohvati_Theta_amb_negrijani(mjesec), (L2 + L3), PodsustavRazvodaPTV.T_uk_W_m[mjesec]);
                // The total adds the two stored monthly values, so it already includes any zero
                // that replaced an invalid result.
                Q_W_dis_ls_col_m[mjesec] = Q_W_dis_ls_col_grijani_m[mjesec] + Q_W_dis_ls_col_negrijani_m[mjesec];
            }
        }
        [Browsable(false)]
        public double Q_W_dis_ls_col_grijani { get { return _q_W_dis_ls_col_grijani; } set { if (_q_W_dis_ls_col_grijani != value) { _q_W_dis_ls_col_grijani = value; } } }
        [Browsable(false)]
        public double Q_W_dis_ls_col_negrijani { get { return _q_W_dis_ls_col_negrijani; } set { if (_q_W_dis_ls_col_negrijani != value) { _q_W_dis_ls_col_negrijani = value; } } }
        [Browsable(false)]
        public double Q_W_dis_ls_col_unutar_sezone { get { return _q_W_dis_ls_col_unutar_sezone; } set { if (_q_W_dis_ls_col_unutar_sezone != value) { _q_W_dis_ls_col_unutar_sezone = value; } } }
        [Browsable(false)]
        public double Q_W_dis_ls_col_izvan_sezone { get { return _q_H_dis_ls_izvan_sezone; } set { if (_q_H_dis_ls_izvan_sezone != value) { _q_H_dis_ls_izvan_sezone = value; } } }
        #endregion

        internal class cmbBool : StringConverter
        {
            /// <summary>
            /// Exclusive standard values make the grid offer only the list below and accept no free
            /// text.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] vrijednosti = new string[] { "Da", "Ne" };
                return new StandardValuesCollection(vrijednosti);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
    }
}
