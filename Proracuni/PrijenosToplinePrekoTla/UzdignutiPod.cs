/*
 * Models heat loss through the ground for a raised floor over a ventilated space below it, and
 * persists each editable setting to the database as soon as it changes. AzurirajProracun first
 * refreshes Rg from the chosen ground building element. It then derives Dg, Ug and Ux, combines
 * them with Uf into U, and computes Hg from U. The IzracunajHpi and IzracunajHpe overrides reuse
 * the Ux and Dg values stored by that pass. String properties feed a property grid: their setters
 * parse text, and two nested converters supply the drop-down lists. Changing the ground element
 * also re-subscribes to that element's U-change event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;

using Basics;
using DataBase;
using Proracuni.GradjevniDijelovi;
using Proracuni.KlimatskiPodaci;
using Proracuni.Zone;

namespace Proracuni.PrijenosToplinePrekoTla
{
    public class UzdignutiPod : GubitakTloGeneric, IUnsubscribe
    {
        #region Categories

        /// <summary>
        /// The same text is repeated literally in the Category attributes of strFwVrijednost and
        /// strFwVrijednostFaktor.
        /// </summary>
        public const string catIzlozenostVjetru = "03. Nastrujavanje vjetra";

        #endregion

        #region Fields

        /// <summary>
        /// While an element is held here, this object is subscribed to its LogProracunU.UChanged
        /// event; the GradjevniDioTlo setter is the only code that swaps the subscription.
        /// </summary>
        private GradjevniDio _gradjevniDioTlo;
        private float _rg;
        private float _h;
        private float _e;
        private float _v;
        /// <summary>
        /// Stays null until the FwVrijednost getter first runs, which then falls back to the first
        /// listed location.
        /// </summary>
        private FwVrijednost _fwVrijednost;
        /// <summary>
        /// _dg, _ux and _ug hold results written during the last IzracunU pass; IzracunajHpi and
        /// IzracunajHpe read _ux (and _dg) from here instead of recomputing them, so they are 0
        /// until IzracunU has run once.
        /// </summary>
        private float _dg;
        private float _ux;
        private float _ug;

        #endregion

        #region Constructors

        public UzdignutiPod() { }

        public UzdignutiPod(int Id) : base(Id) { }

        public UzdignutiPod(DbDataReader dr) : base(dr) { }

        #endregion

        #region Setups and subscriptions

        protected override void SetupFields()
        {
            base.SetupFields();

            _gradjevniDioTlo = null;
            _fwVrijednost = null;
            _tip = (int)TipoviGubitkaTlo.UzdignutiPod;
            _rg = 0;
            _h = 0;
            // Seeds ε with the same 0.002 that strE advertises as its default.
            _e = 0.002f;
            // The wind speed is copied once from the active Grad, so later edits to that city's
            // value do not reach this object.
            _v = (SharedGlobals.Instance.ActiveGrad as Grad).BrzinaVjetra;
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            // The GradjevniDioTloChanged handler keeps Rg in step with the chosen ground element.
            GradjevniDioTloChanged += new EventHandler(UzdignutiPod_GradjevniDioTloChanged);
            ErrorsListChange += new EventHandler(UzdignutiPod_ErrorsListChange);
        }

        public override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            // Removing with a fresh delegate works because delegates compare equal when their
            // target and method match.
            GradjevniDioTloChanged -= new EventHandler(UzdignutiPod_GradjevniDioTloChanged);
            ErrorsListChange -= new EventHandler(UzdignutiPod_ErrorsListChange);
        }

        #endregion

        #region Properties

        [StambeneNestambeneVisibleAttribute(false), Browsable(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        public override string ObjectName
        {
            get { return "Uzdignuti pod"; }   
        }

        [PropertyOrder(7)]
        [DisplayName("Građevni dio na tlu")]
        [Category("01. Osnovni podaci")]
        [Description("Građevni dio koji se nalazi na tlu.")]
        [DefaultValue("Na tlu ne postoji građevni dio")]
        [TypeConverter(typeof(cmbPodUzdignuti))]
        [ReadOnly(false)]
        public string strGradjevniDioTlo
        {
            get 
            {
                // The getter returns only Naziv, while the setter expects text that starts with an
                // Id and ':'.
                if (GradjevniDioTlo != null)
                    return GradjevniDioTlo.Naziv;
                return "Na tlu ne postoji građevni dio";
            }
            set 
            {
                // The sentinel text maps to no element; any other text must carry the Id before
                // the first ':'.
                if (value != "Na tlu ne postoji građevni dio")
                {
                    // For "12:Pod" this yields Id 12. Text with no ':' makes IndexOf return -1, so
                    // Substring throws, and a non-numeric prefix makes Convert.ToInt32 throw.
                    int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                    GradjevniDioTlo = GradjevniDioCollection.Instance.Find(id);
                }
                else
                    GradjevniDioTlo = null;
            }
        }

        [Browsable(false)]
        public GradjevniDio GradjevniDioTlo
        {
            get { return _gradjevniDioTlo; }
            set 
            {
                // The equality guard stops double subscription and skips redundant notifications
                // and database writes when the same element is set again.
                if (_gradjevniDioTlo != value)
                {
                    // The old element is detached before the field is replaced, so a dropped
                    // element no longer raises UChanged into this object.
                    if (_gradjevniDioTlo != null)
                        _gradjevniDioTlo.LogProracunU.UChanged -= new EventHandler(LogProracunU_UChanged);
                    _gradjevniDioTlo = value;
                    if (_gradjevniDioTlo != null)
                        _gradjevniDioTlo.LogProracunU.UChanged += new EventHandler(LogProracunU_UChanged);
                    // This raises GradjevniDioTloChanged first, and its handler runs AzurirajRg,
                    // so Rg is already current when OnProracunGubitkaChange fires. The event is
                    // suppressed while the application is sorting, and Rg then is not refreshed
                    // here.
                    OnGradjevniDioTloChanged();
                    OnProracunGubitkaChange();
                    Logika.OnPropertyValueChanged();
                    OnErrorsListChange();
                    // Only the IdTlo column is written; its value comes from the new element's Id,
                    // or 0 when it is cleared.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTlo"));
                }
            }
        }

        [Browsable(false), DataBaseAttribute(true)]
        public int IdTlo
        {
            get 
            {
                if (GradjevniDioTlo != null)
                    return GradjevniDioTlo.Id;
                return 0;
            }
            // Going through GradjevniDioTlo means a load by Id also subscribes to the element and
            // writes IdTlo back.
            set { GradjevniDioTlo = GradjevniDioCollection.Instance.Find(value); }
        }

        [Category("01. Osnovni podaci")]
        [DisplayName("Uf")]
        [PropertyOrder(15)]
        [Description("Koeficijent prolaska topline dijela poda iznad sanitarnog međuprostora (između unutarnjeg prostora i prostora ispod poda) [W/m<sup>2</sup>K].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        public string strUf
        {
            get
            {
                return string.Format("{0:0.00}", Uf);
            }
        }

        [Browsable(false)]
        public float Uf
        {
            get
            {
                // With no Pod, Uf is 0, and IzracunU then gives U = 0 because 1/0f is infinite.
                if (Pod != null)
                    return Pod.LogProracunU.U;
                return 0;
            }
        }

        [DisplayName("Ug'")]
        [PropertyOrder(16)]
        [Description("Koeficijent prolaska toplinskog toka kroz zemlju [W/m<sup>2</sup>K].")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category("01. Osnovni podaci")]
        public string strUg
        {
            get
            {
                return string.Format("{0:0.00}", Ug);
            }
            set
            {
                // float.TryParse uses the current culture and leaves iValue at 0 on failure, so
                // unparsable text sets Ug to 0.
                float iValue = 0;
                float.TryParse(value, out iValue);
                Ug = iValue;
            }
        }

        [Browsable(false)]
        public float Ug
        {
            get { return _ug; }
            set 
            {
                // Ug and Rg are not written to the database; both are recomputed on each
                // AzurirajProracun, so only a property-grid notification is raised.
                if (_ug != value)
                {
                    _ug = value;
                    Logika.OnPropertyValueChanged();
                }
            }
        }

        [Description("Toplinski otpor podne konstrukcije [m<sup>2</sup>K/W].")]
        [DisplayName("Rg'")]
        [PropertyOrder(16)]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category("01. Osnovni podaci")]
        public string strRg
        {
            get
            {
                return string.Format("{0:0.00}", _rg);
            }
            set
            {
                float iValue = 0;
                float.TryParse(value, out iValue);
                Rg = iValue;
            }
        }

        [Browsable(false)]
        public float Rg
        {
            get { return _rg; }
            set
            {
                if (_rg != value)
                {
                    _rg = value;
                    Logika.OnPropertyValueChanged();
                }
            }
        }

        [Description("Koeficijent prolaska topline zidova prostora ispod poda, smještenih iznad razine tla [W/m<sup>2</sup>K].")]
        [DisplayName("Uw")]
        [PropertyOrder(17)]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category("01. Osnovni podaci")]
        public string strUw
        {
            get
            {
                return string.Format("{0:0.00}", Uw);
            }
        }

        [Browsable(false)]
        public float Uw
        {
            get
            {
                // Uw comes from the base member Zid and is 0 when Zid is absent, which removes the
                // wall term from Ux.
                if (Zid != null)
                    return Zid.LogProracunU.U;
                return 0;
            }
        }

        [Category("01. Osnovni podaci")]
        [DisplayName("H")]
        [PropertyOrder(18)]
        [Description("Visina gornjeg sloja poda od nivoa zemlje [m].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        public string strH
        {
            get
            {
                return string.Format("{0:0.00}", _h);
            }
            set
            {
                float iValue = 0;
                float.TryParse(value, out iValue);
                H = iValue;
            }
        }

        [Browsable(false), DataBaseAttribute(true)]
        public float H
        {
            get { return _h; }
            set
            {
                // Each of H, E and V follows the same order on a real change: request a loss
                // recalculation, notify the grid, then persist its own column.
                if (_h != value)
                {
                    _h = value;
                    OnProracunGubitkaChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "H"));
                }
            }
        }

        [Description("Omjer ploštine ventilacijskog otvora u odnosu na opseg površine ispod poda [m<sup>2</sup>/m].")]
        [DisplayName("ε")]
        [PropertyOrder(19)]
        [ReadOnly(false)]
        [Category("01. Osnovni podaci")]
        [DefaultValue("0,002")]
        public string strE
        {
            get
            {
                // Three decimals are used because a typical value such as 0.002 would print as
                // 0,00 with two.
                return string.Format("{0:0.000}", _e);
            }
            set
            {
                float iValue = 0;
                float.TryParse(value, out iValue);
                E = iValue;
            }
        }

        [Browsable(false), DataBaseAttribute(true)]
        public float E
        {
            get { return _e; }
            set
            {
                if (_e != value)
                {
                    _e = value;
                    OnProracunGubitkaChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "E"));
                }
            }
        }

        [Description("Prosječna brzina vjetra na visini od 10 m [m/s].")]
        [DisplayName("V")]
        [PropertyOrder(20)]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category("01. Osnovni podaci")]
        public string strV
        {
            get
            {
                return string.Format("{0:0.00}", _v);
            }
            set
            {
                float iValue = 0;
                float.TryParse(value, out iValue);
                V = iValue;
            }
        }

        [Browsable(false), DataBaseAttribute(true)]
        public float V
        {
            get { return _v; }
            set
            {
                if (_v != value)
                {
                    _v = value;
                    OnProracunGubitkaChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "V"));
                }
            }
        }

        [DefaultValue("Zaklonjena")]
        [DisplayName("Lokacija zgrade")]
        [Description("Definira faktor zaklonjenosti zgrade od nastrujavanja vjetra.")]
        [Category("03. Nastrujavanje vjetra")]
        [TypeConverter(typeof(cmbFwVrijednosti))]
        [Info("Faktor zaklonjenosti zgrade od nastrujavanja vjetra definiran je Tablicom 1.3. Algoritma, a lokacija zgrade može imati sljedeće vrijednosti: zaklonjena (npr. centar grada, fw = 0.02), umjereno zaklonjena (npr. predgrađe, fw = 0.05) i otvorena (npr. ruralno područje, fw = 0.10).")]
        [ReadOnly(false)]
        public string strFwVrijednost
        {
            get 
            {
                if (FwVrijednost != null)
                    return FwVrijednost.Lokacija;
                return "";
            }
            set
            {
                // The number before ':' is a 1-based position in the indexed list, so "2:..."
                // selects the item at index 1. This differs from IdFwVrijednosti, which looks up
                // by Id.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
                FwVrijednost = FwVrijednostCollection.Instance[id];
            }
        }

        [Browsable(false)]
        public FwVrijednost FwVrijednost
        {
            get
            {
                // The lazy default is assigned straight to the field, so it raises no
                // recalculation and writes nothing to the database until the user picks a
                // location.
                if (_fwVrijednost == null)
                {
                    string[] nizovi = FwVrijednostCollection.Instance.GetIndexedColumn("Lokacija");
                    if (nizovi.Length > 0)
                    {
                        // This uses the same 1-based prefix parsing as strFwVrijednost's setter,
                        // so the fallback is the first entry of the indexed list.
                        int id = Convert.ToInt32(nizovi[0].Substring(0, nizovi[0].IndexOf(":"))) - 1;
                        _fwVrijednost = FwVrijednostCollection.Instance[id];
                    }
                }
                return _fwVrijednost;
            }
            set
            {
                if (_fwVrijednost != value)
                {
                    _fwVrijednost = value;
                    OnProracunGubitkaChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdFwVrijednosti"));
                }
            }
        }

        [DefaultValue("0,02")]
        [ReadOnly(true)]
        [DisplayName("fw")]
        [Description("Faktor zaklonjenosti zgrade od nastrujavanja vjetra.")]
        [Info("Faktor zaklonjenosti zgrade od nastrujavanja vjetra definiran je Tablicom 1.3. Algoritma, a lokacija zgrade može imati sljedeće vrijednosti: zaklonjena (npr. centar grada, fw = 0.02), umjereno zaklonjena (npr. predgrađe, fw = 0.05) i otvorena (npr. ruralno područje, fw = 0.10).")]
        [Category("03. Nastrujavanje vjetra")]
        public string strFwVrijednostFaktor
        {
            get
            {
                if (FwVrijednost != null)
                    return string.Format("{0:0.00}", FwVrijednost.Fw);
                return "";
            }
        }

        [Browsable(false), DataBaseAttribute(true)]
        public int IdFwVrijednosti
        {
            get 
            {
                if (FwVrijednost != null)
                    return FwVrijednost.Id;
                return 0;
            }
            // A load by Id passes through the FwVrijednost setter, so it also triggers a
            // recalculation and a write-back of IdFwVrijednosti.
            set { FwVrijednost = FwVrijednostCollection.Instance.Find(value); }
        }

        [PropertyOrder(403)]
        [DisplayName("Dg")]
        [DefaultValue("0,00")]
        [Category("04. Rezultati proračuna")]
        [Description("Dg")]
        [ReadOnly(true)]
        public string strDg
        {
            get
            {
                return string.Format("{0:0.00}", Dg);
            }
        }

        [Browsable(false)]
        public float Dg
        {
            get { return _dg; }
            set
            {
                // Dg and Ux are only results; they raise the instance notification but are never
                // persisted.
                if (_dg != value)
                {
                    _dg = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [PropertyOrder(404)]
        [Description("Ekvivalentan koeficijent prolaska topline između prostora ispod poda i vanjskog prostora, koji odgovara toplinskom toku kroz zidove prostora ispod poda i provjetravanju prostora ispod podne ploče [W/m2K].")]
        [DisplayName("Ux")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Category("04. Rezultati proračuna")]
        public string strUx
        {
            get
            {
                return string.Format("{0:0.00}", Ux);
            }
        }

        [Browsable(false)]
        public float Ux
        {
            get { return _ux; }
            set
            {
                if (_ux != value)
                {
                    _ux = value;
                    OnPropertyValueChanged();
                }
            }
        }

        #endregion

        #region Methods

        #region Axillary functions

        /// <summary>
        /// The order matters: Rg must be refreshed before IzracunU reads it. U and Hg are assigned
        /// before the base update runs.
        /// </summary>
        public override void AzurirajProracun()
        {
            AzurirajRg();
            U = IzracunU();
            Hg = IzracunHg();
            base.AzurirajProracun();
        }

        /// <summary>
        /// U combines the floor and the ground-plus-ventilation path as two resistances in series:
        /// U = 1 / (1/Uf + 1/(Ug + Ux)).
        /// </summary>
        private float IzracunU()
        {
            float u = 0;
            float uf = Uf;
            float ug = 0;
            float ux = 0;
            float dg = 0;
            float lambda = 0;
            float B = BCrta;
            // W is divided by 100 before it enters Dg.
            float W = this.W / 100;
            float h = H;
            float rg = Rg;
            // The inner surface resistance is fixed at 0.170 and the outer one at 0.
            float rsi = 0.170f;
            float rse = 0;
            float e = E;
            float v = V;
            float fw = 0;

            // Without a VrstaTla, lambda stays 0, so Dg reduces to W/100 and Ug becomes 0 whenever
            // Dg is positive.
            if (VrstaTla != null)
                lambda = VrstaTla.Lambda;
            if (FwVrijednost != null)
                fw = FwVrijednost.Fw;
            // Each helper also stores its result in Dg, Ug or Ux, so this call refreshes the
            // displayed intermediate values as well.
            dg = IzracunDg(W, lambda, rse, rsi, rg);
            ug = IzracunUg(lambda, B, dg);
            ux = IzracunUx(h, Uw, B, e, v, fw);
            // Example: Uf = 0.5, Ug = 0.544 and Ux = 0.287 give 1/(2 + 1/0.831) = 1/(2 + 1.203) ≈
            // 0.312.
            u = 1 / (1 / uf + 1 / (ug + ux));

            if (!SharedGlobals.NumberIsValid(u))
                u = 0;

            return u;
        }

        private float IzracunHg()
        {
            float hg = 0;
            float A = this.A;
            float P = this.P;
            float psi = ValuePsi;
            // U is computed again here instead of read from U, so Dg, Ug and Ux are recomputed and
            // stored a second time.
            float u = IzracunU();

            // Example: A = 50, u = 0.312, P = 30 and psi = 0.1 give 15.6 + 3 = 18.6.
            hg = A * u + P * psi;

            if (!SharedGlobals.NumberIsValid(hg))
                hg = 0;

            return hg;
        }

        private void AzurirajRg()
        {
            // With no ground element, Rg falls back to 0, which leaves only rsi and rse in Dg.
            if (GradjevniDioTlo != null)
                Rg = GradjevniDioTlo.LogProracunU.GetRf();
            else
                Rg = 0;
        }

        private float IzracunDg(float w, float lambdaTla, float rse, float rsi, float rg)
        {
            float dg = 0;

            // Example: W = 30 gives w = 0.3; with lambda = 2 and rg = 0.5, dg = 0.3 + 2 × (0.17 +
            // 0.5 + 0) = 1.64.
            dg = w + lambdaTla * (rsi + rg + rse);
            
            if (!SharedGlobals.NumberIsValid(dg))
                dg = 0;

            Dg = dg;
            return dg;
        }

        private float IzracunUg(float lambdaTla, float bCrt, float dg)
        {
            float ug = 0;

            // π is approximated as 3.1415. Example: lambda = 2, B = 5 and dg = 1.64 give 4/17.35 ×
            // ln(9.58 + 1) ≈ 0.2306 × 2.359 ≈ 0.544. With B = 0 the logarithm is ln 1, so Ug is 0.
            ug = 2 * lambdaTla / (3.1415f * bCrt + dg) * ((float)Math.Log((3.1415 * bCrt / dg) + 1));

            if (!SharedGlobals.NumberIsValid(ug))
                ug = 0;

            Ug = ug;
            return ug;
        }

        private float IzracunUx(float h, float uw, float bCrt, float e, float v, float fw)
        {
            float ux = 0;

            // The first term carries heat through the walls below the floor; the second uses the
            // fixed factor 1450 on ε, V and fw. Example: h = 0.5, uw = 1, B = 5, e = 0.002, v = 3
            // and fw = 0.05 give 0.2 + 0.435/5 = 0.287.
            ux = 2 * h * uw / bCrt + 1450 * e * v * fw / bCrt;

            if (!SharedGlobals.NumberIsValid(ux))
                ux = 0;

            Ux = ux;
            return ux;
        }

        #endregion

        #region Event handlers

        protected override void HandleGradjevniDioRemoval(GradjevniDio gradjevniDio)
        {
            base.HandleGradjevniDioRemoval(gradjevniDio);

            // Clearing through the setter also detaches from the removed element and persists
            // IdTlo as 0.
            if (GradjevniDioTlo == gradjevniDio)
                GradjevniDioTlo = null;
        }

        private void UzdignutiPod_GradjevniDioTloChanged(object sender, EventArgs e)
        {
            AzurirajRg();
        }

        private void UzdignutiPod_ErrorsListChange(object sender, EventArgs e)
        {
            // Validity is rechecked before the error-list change is forwarded.
            CheckObjectValidity();
            OnErrorsListChanged();
        }

        #endregion

        /// <summary>
        /// Uses the Ux stored by the last IzracunU, not a fresh value.
        /// </summary>
        protected override float IzracunajHpi()
        {
            float hpi = 0;
            float A = this.A;
            float uf = Uf;
            float lambda = 0;
            float delta = 0;
            if (VrstaTla != null)
            {
                lambda = VrstaTla.Lambda;
                delta = VrstaTla.Delta;
            }
            float ux = Ux;

            // Math.Pow(x, -1) is 1/x. Example: uf = 0.5, lambda = 2, delta = 3 and ux = 0.287 give
            // 1/(2 + 1/0.954) ≈ 0.328, so A = 50 gives about 16.4.
            hpi = A * (float)Math.Pow(1 / uf + 1 / (lambda / delta + ux), -1);

            if (!SharedGlobals.NumberIsValid(hpi))
                hpi = 0;

            return hpi;
        }

        protected override float IzracunajHpe()
        {
            float hpe = 0;
            // The 0.37 coefficient applies only to the perimeter term.
            float a = 0.37f;
            float uf = Uf;
            float P = this.P;
            float lambda = 0;
            float delta = 0;
            if (VrstaTla != null)
            {
                lambda = VrstaTla.Lambda;
                delta = VrstaTla.Delta;
            }
            float dg = Dg;
            float ux = Ux;
            float A = this.A;

            // Dg and Ux are the values stored by the last IzracunU. Example: P = 30, lambda = 2,
            // delta = 3, dg = 1.64, ux = 0.287, A = 50 and uf = 0.5 give 0.5 × (0.37 × 30 × 2 × ln
            // 2.829 + 14.35)/1.454 ≈ 0.5 × 37.44/1.454 ≈ 12.9.
            hpe = uf * ((a * P * lambda * (float)Math.Log(delta / dg + 1) + ux * A) / (lambda / delta + ux + uf));


            if (!SharedGlobals.NumberIsValid(hpe))
                hpe = 0;

            return hpe;
        }

        #endregion

        #region GradjevniDioTlo Events and delegates

        public event EventHandler GradjevniDioTloChanged;

        private void OnGradjevniDioTloChanged()
        {
            // The event is not raised while the application is sorting.
            if (GradjevniDioTloChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Sorting)
                GradjevniDioTloChanged(this, null);
        }

        #endregion

        #region cmbPodUzdignuti class

        internal class cmbPodUzdignuti : StringConverter
        {
            /// <summary>
            /// Returning true here and from GetStandardValuesSupported makes the property grid
            /// offer a drop-down limited to these values.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {

                List<string> names = new List<string>();
                // The sentinel goes first so the user can always clear the choice;
                // strGradjevniDioTlo maps it back to null.
                names.Add("Na tlu ne postoji građevni dio");
                // Only floors of the active Zona are offered. strGradjevniDioTlo expects each
                // entry to begin with the element's Id followed by ':'.
                names.AddRange(GradjevniDioCollection.Instance.GetIdentifiedColumn<GradjevniDio>("Naziv", GradjevniDioCollection.Instance.GetListPodoviByZone(SharedGlobals.Instance.ActiveZona as Zona), "Id"));
                string[] nizStringova = names.ToArray();

                return new TypeConverter.StandardValuesCollection(nizStringova);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #region cmbFwVrijednosti

        internal class cmbFwVrijednosti : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // strFwVrijednost and the FwVrijednost fallback read the number before ':' in
                // these entries as a 1-based position.
                string[] nizStringova = FwVrijednostCollection.Instance.GetIndexedColumn("Lokacija");

                return new TypeConverter.StandardValuesCollection(nizStringova);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion
    }
}
