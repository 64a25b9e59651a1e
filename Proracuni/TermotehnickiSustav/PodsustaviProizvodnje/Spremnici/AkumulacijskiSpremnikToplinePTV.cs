/*
 * Models a domestic hot water storage tank, which can belong to either a heating system or a
 * dedicated hot water system, and computes its monthly losses. Creation inserts a row into
 * V3_PodsustaviSpremnika carrying the linked PTV distribution subsystem's id; relinking updates
 * only IdPodsustaviRazvodaPTV. The mean water temperature is fixed at 60. Unlike the heating and
 * cooling tanks, the loss formula's l_m is the number of days in each month from MjesecCollection.
 * AzurirajProracun fills Q_st_ls_m, then Q_st_rbl_m, then raises OnPropertyValueChanged.
 */
using System;
using System.Windows.Forms;
using DataBase;
using Basics;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda;
using System.ComponentModel;
using Proracuni.KlimatskiPodaci;
using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici
{
    /// <summary>
    /// AkumulacijaSprmnikPTV ☺
    /// </summary>
    public class AkumulacijskiSpremnikToplinePTV : AkumulacijskiSpremnikToplineGeneric, IUnsubscribe, IDatabaseObject
    {
        #region Kontruktori

        /// <summary>
        /// Creates a tank under a heating system. The PTV subsystem is assigned before the insert
        /// so its Id goes into the new row.
        /// </summary>
        public AkumulacijskiSpremnikToplinePTV(SustavGrijanja sustavGrijanja, PodsustavRazvodaPTV podsustavRazvodaPTV) :
            base(sustavGrijanja)
        {
            _podsustavRazvodaPTV = podsustavRazvodaPTV;

            string strSQLInsert;

            strSQLInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(strSQLInsert);

            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();

            InitializeErrorList();
            CheckObjectValidity();
        }

        /// <summary>
        /// Same steps as the constructor above, for a tank owned by a dedicated hot water system
        /// instead.
        /// </summary>
        public AkumulacijskiSpremnikToplinePTV(SustavPripremePTV sustavPripremePTV, PodsustavRazvodaPTV podsustavRazvodaPTV) :
            base(sustavPripremePTV)
        {
            _podsustavRazvodaPTV = podsustavRazvodaPTV;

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
        public AkumulacijskiSpremnikToplinePTV(int Id) :
            base(Id)
        {
        }

        public AkumulacijskiSpremnikToplinePTV(System.Data.Common.DbDataReader dr) :
            base(dr)
        {
        }

        #endregion

        PodsustavRazvodaPTV _podsustavRazvodaPTV;

        /// <summary>
        /// _tip is 1 for this variant. The default placement comes from the heating list, as it
        /// does for the heating tank.
        /// </summary>
        protected override void SetupFields()
        {
            CorrespondingTable = "V3_PodsustaviSpremnika";

            _smjestajSpremnika_Record = SmjestajSpremnika_Collection.Instance.GetDefaultGrijanje();

            _tip = 1;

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
        [DisplayName("Podustav razvoda PTV")]
        [DefaultValue("")]
        [Description("Podsustav razvoda PTV na koji je spojen spremnik.")]
        [Category("01. Osnovni podaci")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrPodsustavRazvodaPTV
        {
            get
            {
                if (PodsustavRazvodaPTV != null)
                {
                    return PodsustavRazvodaPTV.Naziv;
                }
                else
                {
                    return "";
                }
            }
        }

        [SlobodnostojeceVisible(false)]
        [Browsable(false)]
        public PodsustavRazvodaPTV PodsustavRazvodaPTV
        {
            get
            {
                return _podsustavRazvodaPTV;
            }
            set
            {
                // Writes IdPodsustaviRazvodaPTV only when the reference actually changes.
                if (_podsustavRazvodaPTV != value)
                {
                    _podsustavRazvodaPTV = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdPodsustaviRazvodaPTV"));
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdPodsustaviRazvodaPTV
        {
            get
            {
                if (PodsustavRazvodaPTV != null)
                {
                    return PodsustavRazvodaPTV.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Resolved through PodsustavRazvodaPTVCollection and routed through the setter
                // above, so a different id is persisted.
                PodsustavRazvodaPTV = PodsustavRazvodaPTVCollection.Instance.Find(value);
            }
        }


        [DataBase(false)]
        [Browsable(false)]
        public double Theta_W_st_avg
        {
            get
            {
                // Fixed at 60, matching the grid description; neither stored nor editable.
                return 60;
            }
        }


        [DisplayName("θ st,avg")]
        [Description("Prosječna temperatura vode u spremniku θ<sub>W,st,avg</sub>[°C]. Uzima se vrijednost 60°C.")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category("02. Ulazni podaci")]
        [Browsable(true)]
        [PropertyOrder(211)]
        public string StrTheta_W_st_avw
        {
            get
            {
                return String.Format("{0:0.00}", Theta_W_st_avg);
            }

        }
        #endregion

        /// <summary>
        /// Q_st_rbl_m depends on the Q_st_ls_m values just written, so this order must hold.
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

        #region Pod proracun

        private double Izracunaj_Q_st_ls(double v_st, double theta_st_avg, double theta_amb_avg, float l_m)
        {
            double tmp = 0;

            // If SharedGlobals.NumberIsValid rejects the result, it is replaced with 0.
            tmp = 0.16 * Math.Pow(v_st, 0.5) * (theta_st_avg - theta_amb_avg) * 24 * l_m / 1000;

            if (!SharedGlobals.NumberIsValid(tmp))
            {
                tmp = 0;
            }

            return tmp;
        }

        // Updatanje Q_st_ls_m array-a
        private void Azuriraj_Q_st_ls_m()
        {
            for (int i = 0; i < 12; i++)
            {
                // Uses the month's day count as l_m, so this loss does not depend on the hourly
                // calculation. For example, v_st = 200, an ambient of 20 and a 31-day month give
                // 0.16 × √200 × 40 × 24 × 31 / 1000 ≈ 67.34.
                Q_st_ls_m[i] = Izracunaj_Q_st_ls(V_st, Theta_W_st_avg, Theta_amb_avg_m[i], Proracuni.KlimatskiPodaci.MjesecCollection.Instance[i].BrojDana);
            }
        }

        private double Izracunaj_Q_st_rbl(double k_st, double q_st_ls)
        {
            double tmp = 0;

            // Scales each monthly loss by K_st; for example, 0.5 × 67.34 ≈ 33.67.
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
                Q_st_rbl_m[i] = Izracunaj_Q_st_rbl(K_st, Q_st_ls_m[i]);
            }
        }

        #endregion

        public override void HandlePropertiesVisibility()
        {
            // Each owner field shows only when that owner is set, so a tank created under a
            // heating system hides the hot water system field, and the reverse.
            Logika.MakePropertyBrowsable(this, "StrSustavHladenja", false);
            Logika.MakePropertyBrowsable(this, "StrSustavGrijanja", this.SustavGrijanja != null);
            Logika.MakePropertyBrowsable(this, "StrSustavPripremePTV", this.SustavPripremePTV != null);
        }
    }
}
