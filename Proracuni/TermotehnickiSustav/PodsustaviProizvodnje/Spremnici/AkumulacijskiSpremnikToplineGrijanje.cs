/*
 * Models a storage tank attached to a heating distribution subsystem and computes its monthly heat
 * losses. Constructing a new tank inserts a row into V3_PodsustaviSpremnika. After that, the
 * subsystem link, the user-entry flag and Theta_m each write their own column when their value
 * changes. AzurirajProracun runs the base update first. It then derives the mean medium
 * temperature, which is either typed in or the average of the subsystem's design supply and return
 * temperatures. From that it fills the twelve monthly losses Q_st_ls_m, and last the recoverable
 * share Q_st_rbl_m. The user-entry flag also switches StrTheta_m between editable and read-only.
 */
using System;
using System.Windows.Forms;
using DataBase;
using Basics;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda;
using System.ComponentModel;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici
{
    /// <summary>
    /// The heating, cooling and hot water tank classes all map to V3_PodsustaviSpremnika and are
    /// told apart by the _tip value set in SetupFields, which is 0 here.
    /// </summary>
    public class AkumulacijskiSpremnikToplineGrijanje : AkumulacijskiSpremnikToplineGeneric, IUnsubscribe, IDatabaseObject
    {
        #region Kontruktori

        /// <summary>
        /// Creates and persists a new tank. The subsystem must be assigned before CreateSQLInsert
        /// so that the IdPodsustaviRazvoda column in the insert carries its Id rather than 0.
        /// </summary>
        public AkumulacijskiSpremnikToplineGrijanje(SustavGrijanja sustavGrijanja, Proracuni.TermotehnickiSustav.PodsustaviRazvoda.PodsustavRazvoda podsustavRazvoda) :
            base(sustavGrijanja)
        {
            _podsustavRazvoda = podsustavRazvoda;

            string strSQLInsert;

            strSQLInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(strSQLInsert);

            // The database-assigned row id becomes this object's identity. It is read immediately
            // after the insert so that it refers to this row.
            _id = ManageDB.GetLastInsertedId();

            // Event subscription and the validity check run only once the object has its id.
            SubscribeEvents();

            InitializeErrorList();
            CheckObjectValidity();
        }

        /// <summary>
        /// Constructors for an existing row leave loading to the base class. Unlike the creating
        /// constructor, they neither insert a row nor subscribe events in this class.
        /// </summary>
        public AkumulacijskiSpremnikToplineGrijanje(int Id) :
            base(Id)
        {
        }

        public AkumulacijskiSpremnikToplineGrijanje(System.Data.Common.DbDataReader dr) :
            base(dr)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Defaults go straight into the backing fields, so they trigger no database update,
        /// visibility change or recalculation. Manual entry of θm starts switched on (flag 1) with
        /// a value of 0.0, and base.SetupFields runs last.
        /// </summary>
        protected override void SetupFields()
        {
            CorrespondingTable = "V3_PodsustaviSpremnika";

            _chkKorisnickiUnos_Theta_m = 1;
            _theta_m = 0.0;

            _smjestajSpremnika_Record = SmjestajSpremnika_Collection.Instance.GetDefaultGrijanje();

            _tip = 0;

            base.SetupFields();
        }

        public override void SubscribeEvents()
        {
            base.SubscribeEvents();
        }

        public override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();
        }

        /// <summary>
        /// Order matters here. Q_st_ls_m uses Theta_st_avg, which reads Theta_m and therefore
        /// _theta_m_Izracun, so Azuriraj_Theta_m must come first. Q_st_rbl_m is built from the
        /// fresh Q_st_ls_m, so it comes last.
        /// </summary>
        public override void AzurirajProracun()
        {
            base.AzurirajProracun();

            // Theta_m
            Azuriraj_Theta_m();

            // Q_st_ls
            Azuriraj_Q_st_ls_m();

            // Q_st_rbl_m
            Azuriraj_Q_st_rbl_m();

            // Zove se OnPropertyValueChanged, ne zove se OnProracunChange, sve u svrhu da se javi
            // SpremnikToplineGrijanjeControl-u
            OnPropertyValueChanged();
        }

        private void Azuriraj_Theta_m()
        {
            // Without a connected distribution subsystem, the computed value falls back to 0.
            _theta_m_Izracun = PodsustavRazvoda != null ? Izracunaj_Theta_m(PodsustavRazvoda.Theta_s_des, PodsustavRazvoda.Theta_r_des) : 0;
        }

        private double Izracunaj_Theta_m(double theta_s_des, double theta_r_des)
        {
            double tmp = 0;

            // Arithmetic mean of the design supply and return temperatures; for example, 55 and 45
            // give 50.
            tmp = (theta_s_des + theta_r_des) / 2;

            // If SharedGlobals.NumberIsValid rejects the result, it is replaced with 0, so one bad
            // input does not carry into the monthly arrays.
            if (!SharedGlobals.NumberIsValid(tmp))
            {
                tmp = 0;
            }

            return tmp;
        }

        private double Izracunaj_Q_st_ls(double v_st, double theta_st_avg, double theta_amb_avg, float l_m)
        {
            double tmp = 0;

            // Loss grows with the square root of the volume and linearly with the tank–ambient
            // difference and with l_m. For example, v_st = 400, a difference of 20 and l_m = 30
            // give 0.16 × 20 × 20 × 24 × 30 / 1000 = 46.08.
            tmp =  0.16 * Math.Pow(v_st, 0.5) * (theta_st_avg - theta_amb_avg) * 24 *  l_m / 1000;

            if (!SharedGlobals.NumberIsValid(tmp))
            {
                tmp = 0;
            }

            return tmp;
        }

        // Updatanje Q_st_ls_m array-a
        private void Azuriraj_Q_st_ls_m()
        {
            // Index i must line up across Theta_amb_avg_m, the heating-side L_H_m array of the
            // hourly calculation, and Q_st_ls_m.
            for (int i = 0; i < 12; i++)
            {
                // SustavGrijanja and the whole TermotehnickiSustav.PotrebnaEnergija.SatniProracun
                // chain are dereferenced here without null checks, so they must be set before
                // AzurirajProracun runs.
                Q_st_ls_m[i] = Izracunaj_Q_st_ls(V_st, Theta_st_avg, Theta_amb_avg_m[i], this.SustavGrijanja.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_H_m[i]);
            }
        }

        private double Izracunaj_Q_st_rbl(double k_st, double q_st_ls)
        {
            double tmp = 0;

            // The recoverable part scales the loss by K_st; for example, K_st = 0.5 and a loss of
            // 46.08 give 23.04.
            tmp = k_st * q_st_ls;

            if (!SharedGlobals.NumberIsValid(tmp))
            {
                tmp = 0;
            }

            return tmp;
        }

        // Updatanje Q_st_rbl_m array-a
        private void Azuriraj_Q_st_rbl_m()
        {
            for (int i = 0; i < 12; i++)
            {
                // Reads Q_st_ls_m, so this must run after Azuriraj_Q_st_ls_m in the same pass.
                Q_st_rbl_m[i] = Izracunaj_Q_st_rbl(K_st, Q_st_ls_m[i]);
            }
        }

        /// <summary>
        /// Shows only the heating-system field. StrTheta_m becomes read-only whenever θm is
        /// computed rather than typed in.
        /// </summary>
        public override void HandlePropertiesVisibility()
        {
            Logika.MakePropertyBrowsable(this, "StrSustavGrijanja", true);
            Logika.MakePropertyBrowsable(this, "StrSustavPripremePTV", false);
            Logika.MakePropertyBrowsable(this, "StrSustavHladenja", false);
            EditAttribute<bool>("StrTheta_m", "isReadOnly", !ChkKorisnickiUnos_Theta_mBool);
        }

        #endregion

        #region Varijable

        /// <summary>
        /// Persisted only through its Id, via IdPodsustaviRazvoda.
        /// </summary>
        PodsustavRazvoda _podsustavRazvoda;

        /// <summary>
        /// Stored as an int: 0 means computed, and any other value means user entry.
        /// </summary>
        int _chkKorisnickiUnos_Theta_m;
        double _theta_m;
        /// <summary>
        /// Last computed mean temperature, refreshed by Azuriraj_Theta_m during AzurirajProracun.
        /// </summary>
        double _theta_m_Izracun;

        #endregion

        #region Properties


        [PropertyOrder(101)]
        [DisplayName("Podsustav razvoda grijanja")]
        [DefaultValue("")]
        [Category("01. Osnovni podaci")]
        [ReadOnly(true)]
        [Browsable(true)]
        [Description("Podsustav razvoda grijanja na koji je spojen spremnik.")]
        public string StrPodsustavRazvoda
        {
            // Returns an empty string when no subsystem is linked.
            get
            {
                if (PodsustavRazvoda != null)
                {
                    return PodsustavRazvoda.Naziv;
                }
                else
                {
                    return "";
                }
            }

        }

        // Naknadno dodano stoga 0 rowOrder
        [SlobodnostojeceVisible(false)]
        [Browsable(false)]
        public PodsustavRazvoda PodsustavRazvoda
        {
            get
            {
                return _podsustavRazvoda;
            }
            set
            {
                // Writes the IdPodsustaviRazvoda column only when the reference changes; assigning
                // the same object again does nothing.
                if (_podsustavRazvoda != value)
                {
                    _podsustavRazvoda = value;

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPodsustaviRazvoda"));
                }
            }
        }

        // Naknadno dodano stoga 0 rowOrder
        [DataBase(true)]
        [Browsable(false)]
        public int IdPodsustaviRazvoda
        {
            get
            {
                // 0 stands for "no linked subsystem" in the stored row.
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
                // The found object is assigned through the PodsustavRazvoda setter, so a different
                // id also issues a database update.
                PodsustavRazvoda = PodsustavRazvodaCollection.Instance.Find(value);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int ChkKorisnickiUnos_Theta_m
        {
            get
            {
                return _chkKorisnickiUnos_Theta_m;
            }
            set
            {
                // The steps run in this order: store the flag, flip StrTheta_m's read-only state,
                // signal recalculation through OnProracunChange, then persist the column.
                if (_chkKorisnickiUnos_Theta_m != value)
                {
                    _chkKorisnickiUnos_Theta_m = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ChkKorisnickiUnos_Theta_m"));
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_Theta_mBool
        {
            get
            {
                // Any non-zero stored value counts as true.
                if( ChkKorisnickiUnos_Theta_m == 0)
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
                int tmp;
                if (!value)
                {
                    tmp = 0;
                }
                else
                {
                    tmp = 1;
                }
                if (ChkKorisnickiUnos_Theta_m != tmp)
                {
                    ChkKorisnickiUnos_Theta_m = tmp;
                }
            }
        }

        /// <summary>
        /// Type converter that gives the property grid an exclusive drop-down of exactly "Da" and
        /// "Ne" for StrChkKorisnickiUnos_Theta_mBool.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] Values = { "Da", "Ne" };
                return new StandardValuesCollection(Values);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }


        [Category("02. Ulazni podaci")]
        [DisplayName("Korisnički unos  θ m")]
        [DefaultValue("Da")]
        [Description("Definira unosi li se θ m ručno ili se računa.")]
        [ReadOnly(false)]
        [TypeConverter(typeof(cmbBool))]

        public string StrChkKorisnickiUnos_Theta_mBool
        {
            get
            {
                if (ChkKorisnickiUnos_Theta_mBool)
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
                bool tmp;
                // Only the exact, case-sensitive text "Da" turns manual entry on; any other text
                // turns it off.
                if (value == "Da")
                {
                    tmp = true;
                }
                else
                {
                    tmp = false;
                }
                ChkKorisnickiUnos_Theta_mBool = tmp;
            }
        }


        // Naknadno dodano stoga 0 rowOrder
        [DataBase(true)]
        [Browsable(false)]
        public double Theta_m
        {
            get
            {
                // When manual entry is off, the computed mean is returned. The typed-in _theta_m
                // is kept, but ignored until the flag is turned back on.
                if (!ChkKorisnickiUnos_Theta_mBool)
                {
                    return Theta_m_Izracun;
                }
                else
                {
                    return _theta_m;
                }
            }
            set
            {
                // The typed-in value is updated even in computed mode, and each real change
                // triggers OnProracunChange and a database update of Theta_m.
                if (_theta_m != value)
                {
                    _theta_m = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Theta_m"));
                }
            }
        }

        [Browsable(false)]
        public double Theta_m_Izracun
        {
            get
            {
                return _theta_m_Izracun;
            }
            set
            {
                // Setting this raises no event and writes nothing to the database.
                if (_theta_m_Izracun != value)
                {
                    _theta_m_Izracun = value;
                }
            }
        }

        [Category("02. Ulazni podaci")]
        [DisplayName("θ m")]
        [DefaultValue("0,00")]
        [Description("Prosječna temperatura ogrjevnog medija [°C].")]
        [ReadOnly(false)]

        // Naknadno dodano stoga 1 rowOrder
        [PropertyOrder(204)]
        [Browsable(true)]
        public string StrTheta_m
        {
            get
            {
                // Shown with two decimals and the current culture's separator, so 50 appears as
                // 50.00 or 50,00.
                return String.Format("{0:0.00}", Theta_m);
            }
            set
            {
                // Parsed as a float with the current culture. Text that fails to parse is ignored
                // and the old value stays.
                float value_float = 0;

                if (float.TryParse(value, out value_float))
                {
                    // An unchanged entry is skipped, so it causes no recalculation or database
                    // write.
                    if (!Theta_m.Equals(value_float))
                    {
                        Theta_m = value_float;
                    }
                }
            }
        }
        // Naknadno dodano stoga 0 rowOrder
        [DataBase(false)]
        [Browsable(false)]
        public double Theta_st_avg
        {
            // Not stored (DataBase(false)). This is the mean tank temperature that the monthly
            // loss formula reads.
            get
            {
                return Theta_m;
            }
        }

        #endregion
    }
}
