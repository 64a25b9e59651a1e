/*
 * Models a storage tank on a cooling distribution subsystem and computes its monthly losses with
 * the same formula as the heating tank. The mean medium temperature is fixed at 13 and cannot be
 * changed by the user. Creation inserts a row into V3_PodsustaviSpremnika, and linking another
 * subsystem updates only its id column. AzurirajProracun runs the base update, fills Q_st_ls_m
 * from the cooling-side L_C_m array of the hourly calculation, derives Q_st_rbl_m from it, then
 * raises OnPropertyValueChanged.
 */
using System;
using System.Windows.Forms;
using DataBase;
using Basics;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda;
using System.ComponentModel;
using Proracuni.KlimatskiPodaci;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodHladenja;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici
{
    /// <summary>
    /// AkumulacijaSprmnikHladenja ☺
    /// </summary>
    public class AkumulacijskiSpremnikToplineHladenja : AkumulacijskiSpremnikToplineGeneric, IUnsubscribe, IDatabaseObject
    {
        #region Kontruktori

        /// <summary>
        /// The subsystem is assigned before the insert is built, so the new row stores its Id. The
        /// id is then read back, and events, the error list and the validity check are set up.
        /// </summary>
        public AkumulacijskiSpremnikToplineHladenja(SustavHladenja sustavHladenja, PodsustavRazvodaHladenja podsustavRazvoda) :
            base(sustavHladenja)
        {
            _podsustavRazvoda = podsustavRazvoda;

            string strSQLInsert;

            strSQLInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(strSQLInsert);

            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();

            InitializeErrorList();
            CheckObjectValidity();
        }

        /// <summary>
        /// Load constructors defer to the base class and do no insert or subscription here.
        /// </summary>
        public AkumulacijskiSpremnikToplineHladenja(int Id) :
            base(Id)
        {
        }

        public AkumulacijskiSpremnikToplineHladenja(System.Data.Common.DbDataReader dr) :
            base(dr)
        {
        }

        #endregion

        /// <summary>
        /// Persisted only as IdPodsustaviRazvoda.
        /// </summary>
        PodsustavRazvodaHladenja _podsustavRazvoda;

        /// <summary>
        /// There is no user-entry flag to initialise. _tip is set to 2, and the default placement
        /// comes from the cooling list.
        /// </summary>
        protected override void SetupFields()
        {
            CorrespondingTable = "V3_PodsustaviSpremnika";

            _smjestajSpremnika_Record = SmjestajSpremnika_Collection.Instance.GetDefaultHladenje();

            _tip = 2;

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

        #region Properties


        [PropertyOrder(101)]
        [DisplayName("Podsustav razvoda rashladnog učina")]
        [DefaultValue("")]
        [Category("01. Osnovni podaci")]
        [ReadOnly(true)]
        [Browsable(true)]
        [Description("Podsustav razvoda rashladnog učina na koji je spojen spremnik.")]
        public string StrPodsustavRazvoda
        {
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
        public PodsustavRazvodaHladenja PodsustavRazvoda
        {
            get
            {
                return _podsustavRazvoda;
            }
            set
            {
                // Writes the column only when the reference really changes.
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
                // Goes through the PodsustavRazvoda setter, so a changed id is written back to the
                // database.
                PodsustavRazvoda = PodsustavRazvodaHladenjaCollection.Instance.Find(value);
            }
        }


        // Naknadno dodano stoga 0 rowOrder
        [Browsable(false)]

        public double Theta_m
        {
            get
            {
                // Fixed value, independent of the linked subsystem and of any input.
                return 13;
            }

        }

        [Category("02. Ulazni podaci")]
        [DisplayName("θ m")]
        [DefaultValue("0,00")]
        [Description("Prosječna temperatura rashladnog medija [°C].")]
        [ReadOnly(false)]

        // Naknadno dodano stoga 1 rowOrder
        [PropertyOrder(204)]
        [Browsable(true)]
        public string StrTheta_m
        {
            // This property has only a getter, so the grid cannot edit it. It always shows 13 with
            // two decimals.
            get
            {
                return String.Format("{0:0.00}", Theta_m);
            }
        }

       [DisplayName("θ st,avg")]
        [Description("Prosječna temperatura vode u spremniku θ<sub>st,avg</sub>[°C]. Jednaka je prosječnoj temperaturi ogrjevnog medija.")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category("02. Ulazni podaci")]
        [Browsable(true)]
        [PropertyOrder(211)]
        public string StrTheta_st_avw
        {
            get
            {
                return String.Format("{0:0.00}", Theta_st_avg);
            }

        }
        // Naknadno dodano stoga 0 rowOrder
        [DataBase(false)]
        [Browsable(false)]
        public double Theta_st_avg
        {
            // Not stored; feeds the fixed 13 into the loss formula.
            get
            {
                return Theta_m;
            }
        }

        #endregion

        /// <summary>
        /// Q_st_rbl_m is built from the new Q_st_ls_m, so the loss update must run first.
        /// </summary>
        public override void AzurirajProracun()
        {
            base.AzurirajProracun();

            // Q_st_ls
            Azuriraj_Q_st_ls_m();

            // Q_st_rbl_m
            Azuriraj_Q_st_rbl_m();

            // Zove se OnPropertyValueChanged, ne zove se OnProracunChange, sve u svrhu da se javi
            // kontroli spremnika
            OnPropertyValueChanged();
        }

        // Q_st_ls - toplinski gubici spremnika
        // Q_st_rbl - iskoristivi gubici spremnika

        #region Pod proracun

        // prosječna temperatura rashladnog medija [°C] = Theta_st_avg
        // Updatanje Q_st_ls_m array-a
        private void Azuriraj_Q_st_ls_m()
        {
            for (int i = 0; i < 12; i++)
            {
                // Requires SustavHladenja and its chain down to L_C_m to be set. When the
                // surroundings are warmer than 13, the difference in the formula is negative and
                // the monthly loss comes out below zero.
                Q_st_ls_m[i] = Izracunaj_Q_st_ls(V_st,Theta_st_avg, Theta_amb_avg_m[i], this.SustavHladenja.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_C_m[i]);
            }
        }

        private double Izracunaj_Q_st_ls(double v_st, double theta_st_avg, double theta_amb_avg, float l_m)
        {
            double tmp = 0;

            // For example, v_st = 100, an ambient of 20 and l_m = 30 give 0.16 × 10 × (−7) × 24 ×
            // 30 / 1000 = −8.064.
            tmp = 0.16 * Math.Pow(v_st, 0.5) * (theta_st_avg - theta_amb_avg) * 24 * l_m / 1000;

            if (!SharedGlobals.NumberIsValid(tmp))
            {
                tmp = 0;
            }

            return tmp;
        }

        private double Izracunaj_Q_st_rbl(double k_st, double q_st_ls)
        {
            double tmp = 0;

            // Scales the monthly loss by K_st while keeping its sign.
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
                // Reads the Q_st_ls_m values written just before in AzurirajProracun.
                Q_st_rbl_m[i] = Izracunaj_Q_st_rbl(K_st, Q_st_ls_m[i]);
            }
        }

        #endregion

        /// <summary>
        /// Shows only the cooling-system field. There is no read-only toggle for θm because θm is
        /// fixed.
        /// </summary>
        public override void HandlePropertiesVisibility()
        {
            Logika.MakePropertyBrowsable(this, "StrSustavGrijanja", false);
            Logika.MakePropertyBrowsable(this, "StrSustavPripremePTV", false);
            Logika.MakePropertyBrowsable(this, "StrSustavHladenja", true);
        }
    }
}
