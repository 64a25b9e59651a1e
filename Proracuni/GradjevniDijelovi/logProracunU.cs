/*
 * Computes the total thermal resistance R and the coefficient U of one GradjevniDio from its
 * layers, then checks U against a maximum chosen from the zone temperatures and the project type.
 * The constructor loads stored values from the GradjevniDijelovi table and then subscribes the
 * object to its own ToplinskiOtporChanged event. From then on, a change of R, when the global
 * event conditions allow it, runs AzurirajU and recomputes U and ChkZadovoljava.
 * AzurirajOtporGradjevnogDijela is the usual entry point: certificate projects derive R from the
 * stored U, and others run either the fixed-value or the per-month layer calculation. The
 * per-month version can clear the shared EnableEvents flag to write backing fields quietly, and it
 * sets the flag back to true at its end.
 */
using Basics;
using DataBase;
using Proracuni.KlimatskiPodaci;
using Proracuni.ProjectNew;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

namespace Proracuni.GradjevniDijelovi
{
    /// <summary>
    /// The results are shown as read-only string properties grouped under catProracuni, while the
    /// float properties they format are hidden from the grid with Browsable(false).
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class LogProracunU : Logika
    {
        /// <summary>
        /// Category name used by the Category attribute of each displayed property below, so the
        /// properties appear together in one group.
        /// </summary>
        public const string catProracuni = "01. Proračun prolaska topline - U";
        private GradjevniDio _gradjevniDio;
        /// <summary>
        /// Backing fields for the results of the last calculation. SetupFields zeroes them, and the
        /// calculation methods overwrite them either through the private setters or directly when
        /// EnableEvents is false.
        /// </summary>
        private bool _chkZadovoljava;
        private float _u;
        private float _r;
        /// <summary>
        /// _rtu and _rtv are reset to 0 at the start of each layer calculation. They only get
        /// values when a listed layer matches DohvatiSlojSlaboVentilirajucegZraka.
        /// </summary>
        private float _rtu;
        private float _rtv;
        private float _rsi;
        private float _rse;
        /// <summary>
        /// Holds the roof covering resistance added in the last calculation; it is written
        /// directly, with no property setter or notification.
        /// </summary>
        private float _ru;
        private float _rtUpper;
        private float _rtLower;
        private float _deltaU;
        /// <summary>
        /// Starts true. The per-month calculation may clear it for a single pass and sets it back
        /// to true at its end.
        /// </summary>
        private bool _enableEvents = true;

        /// <summary>
        /// Zeroes all results first, then reads the row whose Id equals the element's Id, with
        /// single quotes in the Id doubled inside the SQL literal. The base InitializeObject fills
        /// the properties from that row. When no row matches, the fields keep the zeroed state from
        /// SetupFields.
        /// </summary>
        public LogProracunU(GradjevniDio gradjevniDio)
        {
            SetupFields(gradjevniDio);
            
                DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GradjevniDijelovi WHERE Id = '" + Convert.ToString(gradjevniDio.Id).Replace("'", "''") + "'");
                if (dr.Read())
                {
                    FillObject(dr);
                }
                dr.Close();
            // Subscribing only after the row is read means that values set during loading do not
            // run AzurirajU through this object's own handler.
            SubscribeEvents();
        }

        /// <summary>
        /// Sets CorrespondingTable to the same table the constructor queries, stores the element,
        /// and resets every numeric result to 0 and the pass flag to false.
        /// </summary>
        private void SetupFields(GradjevniDio gradjevniDio)
        {
            this.CorrespondingTable = "GradjevniDijelovi";
            _gradjevniDio = gradjevniDio;
            _chkZadovoljava = false;
            _u = 0;
            _r = 0;
            _rtu = 0;
            _rtv = 0;
            _rsi = 0;
            _rse = 0;
            _ru = 0;
            _rtUpper = 0;
            _rtLower = 0;
            _deltaU = 0;
        }

        /// <summary>
        /// Exceptions from InitializeObject are rethrown unchanged, so a failed load aborts the
        /// constructor before SubscribeEvents runs.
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

        #region Instancing events
        /// <summary>
        /// UChanged is raised by the U setter and ToplinskiOtporChanged by the R setter. Each fires
        /// only on a real change and only when the global conditions checked in OnUChanged and
        /// OnToplinskiOtporChanged hold.
        /// </summary>
        public event EventHandler UChanged;
        public event EventHandler ToplinskiOtporChanged;
        #endregion


        #region INSTANCE PROPERTIES_GET

        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        [StambeneNestambeneVisible(false)]
        [EnergetskiCertifikatVisible(false),
        GlavniProjektVisible(false), IdejniProjektVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Proračun prolaska topline";
            }
        }
        
        /// <summary>
        /// Set only by AzurirajU. The setter notifies through OnPropertyValueChanged only on a real
        /// change, and Zadovoljava turns the flag into the displayed text.
        /// </summary>
        [Browsable(false)]
        public bool ChkZadovoljava
        {
            get
            {
                return _chkZadovoljava;
            }
            private set
            {
                if (_chkZadovoljava != value)
                {
                    _chkZadovoljava = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Category(catProracuni)]
        [DisplayName("Zadovoljava")]
        [Description("Izračunata vrijednost proračuna U.")]
        [ReadOnly(true)]
        public string Zadovoljava
        {
            get
            {
                if (ChkZadovoljava)
                {
                    return "Zadovoljava";
                }
                else
                {
                    return "Ne zadovoljava";
                }
            }
        }

        /// <summary>
        /// Two decimals for display, so U = 0.4173 shows as 0.42, while strProracunU3 shows 0.417.
        /// Both read U, so certificate projects show KorisnickiU.
        /// </summary>
        [Category(catProracuni)]
        [DisplayName("U")]
        [Description("Koeficijent prolaska topline građevnog dijela [W/m<sup>2</sup>K].")]
        [DefaultValue("")]
        [ReadOnly(true)]
        public string strProracunU
        {
            get
            {
                return string.Format("{0:0.00}", U);
                
            }
            
        }

        [Browsable(false)]
        public string strProracunU3
        {
            get
            {
                return string.Format("{0:0.000}", U);

            }

        }

        /// <summary>
        /// In certificate projects (ChkCertifikat) the getter ignores the calculated _u and returns
        /// the element's KorisnickiU. Everything that reads U therefore works from that value,
        /// including IzracunOtporaGradjevnogDijelaEC.
        /// </summary>
        [Browsable(false)]
        public float U
        {
            get
            {
                if (logNewProject.Instance.VrstaProjekta.ChkCertifikat)
                {
                    return GradjevniDio.KorisnickiU;
                }
                else
                {
                    return _u;
                }
                
            }
            // A value that fails SharedGlobals.NumberIsValid is stored as 0 before the
            // notifications, so handlers read 0 rather than that value. In certificate projects _u
            // still changes here, but the getter keeps returning KorisnickiU.
            private set
            {
                if (_u != value)
                {
                    _u = value;

                    if (!SharedGlobals.NumberIsValid(_u))
                    {
                        _u = 0;
                    }
                        
                    OnPropertyValueChanged();
                    OnUChanged();
                }
            }
        }

        /// <summary>
        /// Changing R raises ToplinskiOtporChanged, which this object handles itself by calling
        /// AzurirajU. R must therefore be assigned after DeltaU for U to pick up the current
        /// correction.
        /// </summary>
        [Browsable(false)]
        public float R
        {
            get
            {
                return _r;
            }
            private set
            {
                if (_r != value)
                {
                    _r = value;
                    OnPropertyValueChanged();
                    OnToplinskiOtporChanged();
                }
            }
        }

        [Category(catProracuni)]
        [DisplayName("RT")]
        [Description("Ukupni toplinski otpor građevnog dijela.")]
        [ReadOnly(true)]
        public string strR
        {
            get
            {
                return string.Format("{0:0.000}", R);
            }
            
        }

        /// <summary>
        /// Set only when the element has a heterogeneous layer. No calculation in this class resets
        /// it, so otherwise it keeps its last value; the same holds for RTLower.
        /// </summary>
        [Browsable(false)]
        public float RTUpper
        {
            get
            {
                return _rtUpper;
            }
            private set
            {
                if (_rtUpper != value)
                {
                    _rtUpper = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Category(catProracuni)]
        [DisplayName("RT'")]
        [Description("Toplinski otprt RTUpper.")]
        [ReadOnly(true)]
        public string strRTUpper
        {
            get
            {
                return string.Format("{0:0.000}", RTUpper);
            }
            
        }

        [Browsable(false)]
        public float RTLower
        {
            get
            {
                return _rtLower;
            }
            private set
            {
                if (_rtLower != value)
                {
                    _rtLower = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Category(catProracuni)]
        [DisplayName("RT''")]
        [Description("Toplinski otprt RTLower.")]
        [ReadOnly(true)]
        public string strRTLower
        {
            get
            {
                return string.Format("{0:0.000}", RTLower);
            }
            
        }
        //Toplinski otpor kompletnog presjeka kao da se radi o neventiliranom sloju zraka
        [Browsable(false)]
        public float Rtu
        {
            get
            {
                return _rtu;
            }
        }

        [Category(catProracuni)]
        [DisplayName("Rtu")]
        [Description("Toplinski otpor kompletnog presjeka, kao da se radi o neventiliranom sloju zraka.")]
        [ReadOnly(true)]
        public string strRtu
        {
            get
            {
                return string.Format("{0:0.000}", Rtu);
            }
            
        }

        //Toplinski otpor kompletnog presjeka kao da se radi o jako ventiliranom sloju zraka, uzimaju se u obzir samo slojevi do sloja zraka
        [Browsable(false)]
        public float Rtv
        {
            get
            {
                return _rtv;
            }
        }

        [Category(catProracuni)]
        [DisplayName("Rtv")]
        [Description("Toplinski otpor kompletnog presjeka kao da se radi o jako ventiliranom sloju zraka, uzimaju se u obzir samo slojevi do sloja zraka.")]
        [ReadOnly(true)]
        public string strRtv
        {
            get
            {
                return string.Format("{0:0.000}", Rtv);
            }
            
        }

        /// <summary>
        /// Holds the inner surface resistance of the last calculation: the element type's Ri in the
        /// fixed-value path, or the IzracunRsi result for the given month in the per-month path.
        /// </summary>
        [Browsable(false)]
        public float Rsi
        {
            get
            {
                return _rsi;
            }
            private set
            {
                if (_rsi != value)
                {
                    _rsi = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Category(catProracuni)]
        [DisplayName("Rsi")]
        [Description("Plošni toplinski otpor unutarnje površine zida/krova [m2K/W].")]
        [ReadOnly(true)]
        public string strRsi
        {
            get
            {
                return string.Format("{0:0.000}", Rsi);
            }
            
        }

        /// <summary>
        /// Holds the outer surface resistance actually added to R. This may be the overhang product
        /// from KorekcijaOtporaZaIstake, or the Rsi value when Interrupt is true, and is not
        /// necessarily the element type's Re.
        /// </summary>
        [Browsable(false)]
        public float Rse
        {
            get
            {
                return _rse;
            }
            private set
            {
                if (_rse != value)
                {
                    _rse = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable(true)]
        [Hidable(true)]
        [Category(catProracuni)]
        [DisplayName("Rse")]
        [Description("Plošni toplinski otpor vanjske površine zida/krova [m2K/W].")]
        [ReadOnly(true)]
        public string strRse
        {
            get
            {
                return string.Format("{0:0.000}", Rse);
            }

        }

        /// <summary>
        /// Formats the same Rse value as strRse under another display name and stays hidden from
        /// the grid.
        /// </summary>
        [Browsable(false)]
        [Hidable(true)]
        [Category(catProracuni)]
        [DisplayName("Rsp")]
        [Description("Površinski toplinski otpor građevnog dijela (vanjska strana).")]
        [ReadOnly(true)]
        public string strRsp
        {
            get
            {
                return string.Format("{0:0.000}", Rse);
            }

        }

        /// <summary>
        /// Shows the covering's own strRu only for roofs with a VrstaPokrova chosen. This is the
        /// same condition under which KorekcijaOtporaZaKrovove adds Ru to R; otherwise a dash is
        /// shown.
        /// </summary>
        [Category(catProracuni)]
        [DisplayName("Ru")]
        [Description("Toplinski otpor vrste pokrova.")]
        [ReadOnly(true)]
        public string strRu
        {
            get
            {
                if (GradjevniDio.VrstaGradjevnogDijela.KrovoviBool && GradjevniDio.VrstaPokrova != null)
                {
                    return GradjevniDio.VrstaPokrova.strRu;
                }
                else
                {
                    return "-";
                }
            }
            
        }

        /// <summary>
        /// Sum of the corrections from KorekcijaUkupnoDeltaU. It is added to 1/R when U is formed,
        /// never to R itself.
        /// </summary>
        [Browsable(false)]
        public float DeltaU
        {
            get
            {
                return _deltaU;
            }
            private set
            {
                if (_deltaU != value)
                {
                    _deltaU = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Category(catProracuni)]
        [DisplayName("ΔU")]
        [Description("DeltaU")]
        [ReadOnly(true)]
        public string StrDeltaU
        {
            get
            {
                return string.Format("{0:0.000}", DeltaU);
            }
            
        }

        /// <summary>
        /// Mirrors ChkEpsilonBool. When true, IzracunUkupnogOtpora uses the per-month calculation
        /// with month Id 13 instead of the fixed surface resistances.
        /// </summary>
        [Browsable(false)]
        public bool IzracunRSA
        {
            get
            {
                return GradjevniDio.ChkEpsilonBool;
            }
        }

        /// <summary>
        /// Recomputed on every read, so it follows the current zone temperatures, project type and
        /// layers without caching.
        /// </summary>
        [Browsable(false)]
        public float MaxU
        {
            get
            {
                    return IzracunajUmax();
            }
        }

        /// <summary>
        /// Shows a dash when no maximum is defined for the element, which matches AzurirajU: that
        /// method only fails the check when ChkDefiniranMaxU is set.
        /// </summary>
        [Browsable(false)]
        public string strMaxU
        {
            get
            {
                if (GradjevniDio.ChkDefiniranMaxU)
                {
                    return string.Format("{0:0.00}", MaxU);
                }
                else
                {
                    return "-";
                }
            }
        }
        #endregion

        #region SubscribeToEvents
        /// <summary>
        /// The object subscribes to its own ToplinskiOtporChanged, so each raised change of R leads
        /// to AzurirajU.
        /// </summary>
        private void SubscribeEvents()
        {

            this.ToplinskiOtporChanged += LogProracunU_ToplinskiOtporChanged;
            this.UChanged += LogProracunU_UChanged;
        }


        #endregion

        #region ChangedEvents
        void LogProracunU_ToplinskiOtporChanged(object sender, EventArgs e)
        {
            AzurirajU();
        }

        void LogProracunU_UChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raises only when a subscriber exists, SharedGlobals.Instance.GlobalEventsFlag is set and
        /// the application state is not Glavni_Proracun_Elaborat. In that state, U and R change
        /// without notifying anyone.
        /// </summary>
        private void OnUChanged()
        {
            if (UChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Glavni_Proracun_Elaborat)
            {
                UChanged(this, null);
            }
        }

        /// <summary>
        /// Uses the same gating as OnUChanged. When the gate blocks, a change of R does not reach
        /// AzurirajU, so callers needing a current U call it themselves, as GetMonthResults does.
        /// </summary>
        private void OnToplinskiOtporChanged()
        {
            if (ToplinskiOtporChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Glavni_Proracun_Elaborat)
            {
                ToplinskiOtporChanged(this, null);
            }
        }

        #endregion

        #region INSTANCE METHODS

        /// <summary>
        /// Evaluated anew through DohvatiPrekid on every access, so it follows the current layer
        /// list rather than a stored flag.
        /// </summary>
        [Browsable(false)]
        private bool Interrupt
        {
            get
            {
                return DohvatiPrekid();
            }
        }

        [Browsable(false)]
        private GradjevniDio GradjevniDio
        {
            get { return _gradjevniDio; }
            set 
            {
                if (_gradjevniDio != value)
                {
                    _gradjevniDio = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable(false)]
        public bool EnableEvents 
        {
            get { return _enableEvents; }
            set 
            {
                if (_enableEvents != value)
                {
                    _enableEvents = value;
                }
            }
        }

        /// <summary>
        /// Searches all of the element's layers rather than the filtered list used in the
        /// calculation. It can therefore be true for a layer that DohvatiSlojeveZaIzracun excludes.
        /// </summary>
        [Browsable(false)]
        public bool PostojiSlaboventilirajuciZrak
        {
            get
            {
                if (DohvatiSlojSlaboVentilirajucegZraka() != null)
                {
                    return true;
                }

                return false;
            }
        }

        [Browsable(false)]
        public Sloj SlojSlaboventilirajucegZraka
        {
            get
            {
                return DohvatiSlojSlaboVentilirajucegZraka();
            }
        }
        #endregion

        /// <summary>
        /// The loop does not stop at a match. With several layers having ChkZrakBool and ZrakV 2,
        /// the last one in list order is returned, and null when none matches.
        /// </summary>
        private Sloj DohvatiSlojSlaboVentilirajucegZraka(List<Sloj> listaSlojeva)
        {
            Sloj sloj = null;

            foreach (Sloj slojPromatran in listaSlojeva)
            {
                if (slojPromatran.ChkZrakBool && slojPromatran.ZrakV == 2)
                {
                    sloj = slojPromatran;
                }
            }

            return sloj;
        }
        /// <summary>
        /// Same search over all of the element's layers instead of a given list; it also returns
        /// the last match, or null.
        /// </summary>
        public Sloj DohvatiSlojSlaboVentilirajucegZraka()
        {
            Sloj sloj = null;

            foreach (Sloj slojPromatran in GradjevniDio.Slojevi)
            {
                if (slojPromatran.ChkZrakBool && slojPromatran.ZrakV == 2)
                {
                    sloj = slojPromatran;
                }
            }

            return sloj;
        }

        /// <summary>
        /// Holds the same test used by both DohvatiSlojSlaboVentilirajucegZraka overloads, so the
        /// sum below starts at a layer those methods would also find.
        /// </summary>
        private bool JeSlaboVentilirajućiSlojZraka(Sloj sloj)
        {
            if (sloj.ChkZrakBool && sloj.ZrakV == 2)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sums IzracunOtporaSloja from the first matching layer to the end of the list, that layer
        /// included. For example, layer resistances 0.5, 0.18 (matching) and 0.1 give 0.28, and a
        /// list without a match gives 0.
        /// </summary>
        public float IzracunOtporaSlojevaPoslijeSlaboventilirajucegSlojaZraka(List<Sloj> listaSlojeva)
        {
            bool pronadjen = false;
            float otporSlojeva = 0.0f;

            foreach (Sloj sloj in listaSlojeva)
            {
                if (JeSlaboVentilirajućiSlojZraka(sloj))
                {
                    pronadjen = true;
                }

                if (pronadjen)
                {
                    otporSlojeva += sloj.IzracunOtporaSloja(); ;
                }
            }

            return otporSlojeva;
        }

        /// <summary>
        /// Interpolates linearly between rtu and rtv by the opening av. An av of 500 gives rtu and
        /// 1500 gives rtv; rtu 2.0, rtv 1.0 and av 1000 give 0.5 * 2.0 + 0.5 * 1.0 = 1.5. Nothing
        /// here clamps av, so values outside 500 to 1500 extrapolate.
        /// </summary>
        private float IzracunOtporaZaSlaboVentiliraniSlojZraka(float rtu, float rtv, float av)
        {
            //PTV9 rev C Stranica 66
            float ru = 0.0f;

            ru = 
                ((1500 - av) / 1000) * rtu + 
                (av - 500) / 1000 * rtv;

            return ru;
        }

        private float IzracunRtu(float ukupanOtporSlojeva)
        {
            //PTV9 rev C Stranica 66
            return ukupanOtporSlojeva;
        }

        /// <summary>
        /// Subtracts the resistance from the air layer onward, so rtv keeps only the layers before
        /// it. For example, a total of 0.78 with 0.28 after the air layer gives 0.5.
        /// </summary>
        private float IzracunRtv(float ukupanOtporSlojeva, float otporSlojevaPoslijeZraka)
        {
            return ukupanOtporSlojeva - otporSlojevaPoslijeZraka;
        }

        /// <summary>
        /// Fixed surface resistances taken from the element type, used by the fixed-value path, the
        /// certificate path and the Interrupt case. The per-month path computes them with
        /// IzracunRsi and IzracunRse instead.
        /// </summary>
        public float DohvatiRsi()
        {
            return GradjevniDio.VrstaGradjevnogDijela.Ri;
        }
        public float DohvatiRse()
        {
            return GradjevniDio.VrstaGradjevnogDijela.Re;
        }

        /// <summary>
        /// With a floor heating layer the result is fixed at 0.1. Otherwise it is 1 /
        /// (EpsilonUnutarnji * Hro + Hci), with Hro looked up by the element's Ti; for example,
        /// epsilon 0.9, Hro 5 and Hci 2.5 give 1 / 7 ≈ 0.143. A zero denominator yields 0 instead
        /// of a division.
        /// </summary>
        private float IzracunRsi(Mjesec mjesec)
        {
            //PTV9 rev C Stranica 67
            Grad grad = null;
            float vjetar = 0.0f;
            float temperaturaVanjskiZrak = 0.0f;
            float ti = 0.0f;
            float hci = 0.0f;
            float hro = 0.0f;
            float rsi = 0.0f;
            
            if (GradjevniDioImaGrijanje())
            {
                rsi = 0.1f;
            }
            else
            {
                grad = SharedGlobals.Instance.ActiveGrad as Grad;
                vjetar = grad.GetVjetarByMjesec(mjesec);
                temperaturaVanjskiZrak = grad.GetTempByMjesec(mjesec);
                ti = GradjevniDio.Ti;
                float epsilon = GradjevniDio.EpsilonUnutarnji;
                hci = GradjevniDio.VrstaGradjevnogDijela.Hci; ;
                hro = HroVrijednostCollection.Instance.GetByTemperature(ti).Hro;

                float produkt = epsilon * hro;
                if (produkt + hci != 0)
                {
                    rsi = 1 / (produkt + hci);
                }
                else
                {
                    rsi = 0;
                }
            }

            return rsi;
        }

        /// <summary>
        /// Elements with ChkPremaTlu get 0. Otherwise the month's wind speed v gives 4 + 4v, and
        /// the result is 1 / (EpsilonVanjski * Hro + 4 + 4v), with Hro looked up by the month's
        /// outside temperature. For example, v 4, epsilon 0.9 and Hro 5 give 1 / (4.5 + 20) ≈
        /// 0.041.
        /// </summary>
        private float IzracunRse(Mjesec mjesec)
        {
            //PTV9 rev C Stranica 67
            Grad grad = null;
            float rse = 0.0f;
            
            if(!GradjevniDio.VrstaGradjevnogDijela.ChkPremaTlu)
            {
                    grad = SharedGlobals.Instance.ActiveGrad as Grad;
                
                float vjetar = 0.0f;
                float vanjskaTemperatura = 0.0f;
                float epsilon = 0.0f;
                float vrijednostPremaTablici = 0.0f;
                float hro = 0.0f;
                vjetar = grad.GetVjetarByMjesec(mjesec);
                vanjskaTemperatura = grad.GetTempByMjesec(mjesec);
                epsilon = GradjevniDio.EpsilonVanjski;
                vrijednostPremaTablici = 4 + 4 * vjetar;
                hro = HroVrijednostCollection.Instance.GetByTemperature(vanjskaTemperatura).Hro;
                float produkt = epsilon * hro;

                if (produkt + vrijednostPremaTablici != 0)
                {
                    rse = 1 / (produkt + vrijednostPremaTablici);
                }
                else
                {
                    rse = 0;
                }
            }
            
            return rse;
        }

        /// <summary>
        /// True when the layer collection reports a floor heating layer. This switches IzracunRsi
        /// to its fixed value; IzracunajUmax makes the same lookup for its 0.3 maximum.
        /// </summary>
        public bool GradjevniDioImaGrijanje()
        {
            if (GradjevniDio.Slojevi.GetPodnoGrijanje() != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fixed-value calculation. It sums the layers, replaces the sum by the interpolated value
        /// when a listed layer matches DohvatiSlojSlaboVentilirajucegZraka, and adds Rsi, Rse and
        /// the roof covering. It then adds the sloped insulation, applies the heterogeneous
        /// correction and computes DeltaU from the final total. It does not set R or U, since the
        /// caller assigns R. An element with no layers returns 0 but still refreshes the
        /// UlaziUProracun flags.
        /// </summary>
        private float IzracunOtporaGradjevnogDijela()
        {
            float rt = 0.0f;
            if (GradjevniDio.Slojevi.Count > 0)
            {
                //Dohvatiti slojeve koji ulaze u proracun
                List<Sloj> slojeviKojiUlazeUIzracun = DohvatiSlojeveZaIzracun();
                float otporSlojeva = 0.0f;
                float otporSlojevaPoslijeZracnogSloja = 0.0f;
                _rtu = 0;
                _rtv = 0;

                //RT = sum(Ri) + Rsi + Rri + Ru + Rsi + Rsp
                rt = IzracunUkupnogOtporaSlojeva(GradjevniDio.Slojevi.GetList<Sloj>());
                Sloj sloj;
                sloj = DohvatiSlojSlaboVentilirajucegZraka(slojeviKojiUlazeUIzracun);

                if (sloj != null)
                {
                    otporSlojeva = rt;
                    otporSlojevaPoslijeZracnogSloja = IzracunOtporaSlojevaPoslijeSlaboventilirajucegSlojaZraka(slojeviKojiUlazeUIzracun);
                    _rtu = IzracunRtu(otporSlojeva);
                    _rtv = IzracunRtv(otporSlojeva, otporSlojevaPoslijeZracnogSloja);
                    rt = IzracunOtporaZaSlaboVentiliraniSlojZraka(_rtu, _rtv, sloj.ZrakAv);
                }

                //R_s_i
                Rsi = DohvatiRsi();
                rt += Rsi;

                //ovdje ulazi provjera da li građevni dio ima istake ako ima treba se popuniti Rse i Rsi za istake temperaturnih faktora
                if (DefiniraneIstake())
                {
                    float rse = DohvatiRse();
                    Rse = KorekcijaOtporaZaIstake(rse);
                }//u slucaju da se radi o otvorima sa presjekom većim od 1500, onda se uzima da je Rse=Rsi
                else if (Interrupt)
                {
                    Rse = DohvatiRsi();
                }//u normalnoj proceduri se uzima Rse vrijednost
                else
                {
                    Rse = DohvatiRse();
                }

                // Rse is added only after one of the three branches has set it. The sum therefore
                // uses the overhang product, the Rsi value or the type's Re, checked in that order
                // of priority.
                rt += Rse;
                // Stays 0 unless the element is a roof with a covering chosen.
                _ru = KorekcijaOtporaZaKrovove();
                rt += _ru;
                
                // The sloped-insulation and heterogeneous steps receive the running total, so they
                // must stay after Rsi, Rse and Ru are added, or their input changes. For example,
                // layers 2.0 plus Rsi 0.13, Rse 0.04 and Ru 0.1 pass 2.27 to
                // IzracunOtporKoseIzolacije.
                if (GradjevniDio.VrstaGradjevnogDijela.ChkKosi && GradjevniDio.Slojevi.CheckIfKosiExists())
                {
                    Sloj kosiSloj = GradjevniDio.Slojevi.GetKosi();
                    if (kosiSloj != null)
                    {
                        float otporKoseIzolacije = kosiSloj.IzracunOtporKoseIzolacije(rt);
                        rt += otporKoseIzolacije;
                    }
                    
                }

                if (GradjevniDio.VrstaGradjevnogDijela.ChkHetero && GradjevniDio.Slojevi.CheckIfHeteroExists())
                {
                    Sloj heteroSloj = GradjevniDio.Slojevi.GetHetero();
                    // A heterogeneous layer with zero thickness is skipped here, so RTUpper and
                    // RTLower keep their previous values. Otherwise IzracunOtporHeterogenogSloja
                    // is called before KorekcijaHeteroOtpora replaces rt with the corrected total.
                    if (heteroSloj != null && heteroSloj.Debljina !=0)
                    {
                        RTUpper = heteroSloj.HeterogeniSlojevi.IzracunRTUpper(rt);
                        RTLower = heteroSloj.HeterogeniSlojevi.IzracunRTLower(rt);

                        heteroSloj.IzracunOtporHeterogenogSloja(rt);
                        rt = heteroSloj.KorekcijaHeteroOtpora(rt);
                    }
                }
                // DeltaU is computed from the final total. Assigning it here, before the caller
                // sets R, lets AzurirajU use the current correction.
                DeltaU = KorekcijaUkupnoDeltaU(slojeviKojiUlazeUIzracun,rt);

                

            }
            // Runs even when the element has no layers, so each layer's UlaziUProracun reflects
            // the current DohvatiSlojeveZaIzracun result after this path.
            AzurirajSlojeveBezIzracuna();
            if (!SharedGlobals.NumberIsValid(rt))
            {
                rt = 0;
            }
            
            return rt;
        }

        /// <summary>
        /// Per-month calculation with the same order of steps as the fixed-value version, but with
        /// surface resistances from IzracunRsi and IzracunRse for the given month, and it assigns R
        /// and U itself. When ChkEpsilonBool is set and the month Id is not 13, EnableEvents is
        /// cleared. Results then go into the backing fields without property notifications or the
        /// R-to-AzurirajU chain.
        /// </summary>
        public float IzracunOtporaGradjevnogDijela(Mjesec mjesec)
        {

            

            if (GradjevniDio.ChkEpsilonBool && mjesec.Id != 13)
            {
                EnableEvents = false;
            }
            float rt = 0.0f;
            if (GradjevniDio.Slojevi.Count > 0)
            {
                //Dohvatiti slojeve koji ulaze u proracun
                List<Sloj> slojeviKojiUlazeUIzracun = DohvatiSlojeveZaIzracun();
                float otporSlojeva = 0.0f;
                float otporSlojevaPoslijeZracnogSloja = 0.0f;
                _rtu = 0;
                _rtv = 0;

                //RT = sum(Ri) + Rsi + Rri + Ru + Rsi + Rsp
                rt = IzracunUkupnogOtporaSlojeva(GradjevniDio.Slojevi.GetList<Sloj>());
                Sloj sloj;
                sloj = DohvatiSlojSlaboVentilirajucegZraka(slojeviKojiUlazeUIzracun);

                if (sloj != null)
                {
                    otporSlojeva = rt;
                    otporSlojevaPoslijeZracnogSloja = IzracunOtporaSlojevaPoslijeSlaboventilirajucegSlojaZraka(slojeviKojiUlazeUIzracun);
                    _rtu = IzracunRtu(otporSlojeva);
                    _rtv = IzracunRtv(otporSlojeva, otporSlojevaPoslijeZracnogSloja);
                    rt = IzracunOtporaZaSlaboVentiliraniSlojZraka(_rtu, _rtv, sloj.ZrakAv);
                }

                //R_s_i
                if (EnableEvents)
                {
                    Rsi = IzracunRsi(mjesec);
                }
                else
                {
                    _rsi = IzracunRsi(mjesec);
                }
                rt += Rsi;

                //ovdje ulazi provjera da li građevni dio ima istake ako ima treba se popuniti Rse i Rsi za istake temperaturnih faktora
                if (DefiniraneIstake())
                {
                    float rse = IzracunRse(mjesec);
                    if (EnableEvents)
                    {
                        Rse = KorekcijaOtporaZaIstake(rse);
                    }
                    else
                    {
                        _rse = KorekcijaOtporaZaIstake(rse);
                    }
                }//u slucaju da se radi o otvorima sa presjekom većim od 1500, onda se uzima da je Rse=Rsi
                else if (Interrupt)
                {
                    if (EnableEvents)
                    {
                        // In the Interrupt case Rse takes the month's inner value, computed again
                        // by IzracunRsi.
                        Rse = IzracunRsi(mjesec);
                    }
                    else
                    {
                        _rse = IzracunRsi(mjesec);
                    }
                    
                }//u normalnoj proceduri se uzima Rse vrijednost
                else
                {
                    if (EnableEvents)
                    {
                        Rse = IzracunRse(mjesec);
                    }
                    else
                    {
                        _rse = IzracunRse(mjesec);
                    }
                }

                rt += Rse;
                _ru = KorekcijaOtporaZaKrovove();
                rt += _ru;
                
                if (GradjevniDio.VrstaGradjevnogDijela.ChkKosi && GradjevniDio.Slojevi.CheckIfKosiExists())
                {
                    Sloj kosiSloj = GradjevniDio.Slojevi.GetKosi();
                    if (kosiSloj != null)
                    {
                        float otporKoseIzolacije = kosiSloj.IzracunOtporKoseIzolacije(rt);
                        rt += otporKoseIzolacije;
                    }

                }


                if (GradjevniDio.VrstaGradjevnogDijela.ChkHetero && GradjevniDio.Slojevi.CheckIfHeteroExists())
                {
                    Sloj heteroSloj = GradjevniDio.Slojevi.GetHetero();
                    if (heteroSloj != null)
                    {
                        if (EnableEvents)
                        {
                            RTUpper = heteroSloj.HeterogeniSlojevi.IzracunRTUpper(rt);
                            RTLower = heteroSloj.HeterogeniSlojevi.IzracunRTLower(rt);
                        }
                        else
                        {
                            _rtUpper = heteroSloj.HeterogeniSlojevi.IzracunRTUpper(rt);
                            _rtLower = heteroSloj.HeterogeniSlojevi.IzracunRTLower(rt);
                        }

                        heteroSloj.IzracunOtporHeterogenogSloja(rt);
                        rt = heteroSloj.KorekcijaHeteroOtpora(rt);
                    }
                }
                if (EnableEvents)
                {
                    DeltaU = KorekcijaUkupnoDeltaU(slojeviKojiUlazeUIzracun, rt);
                }
                else
                {
                    _deltaU = KorekcijaUkupnoDeltaU(slojeviKojiUlazeUIzracun, rt);
                }
            }

            // With events on, setting R may already run AzurirajU through ToplinskiOtporChanged. U
            // is then set again to 1/R + DeltaU, so it is current even when the global conditions
            // block that chain; for example, R 2.5 and DeltaU 0.02 give U 0.42.
            if (EnableEvents)
            {
                if (SharedGlobals.NumberIsValid(rt))
                {
                    R = rt;
                    U = 1 / R + DeltaU;
                }
                else
                {
                    R = 0;
                    U = 0;
                }

            }
            else
            {

                // The quiet branch writes _r and _u directly, and R here already reads the new _r.
                // A _u that fails NumberIsValid, such as one from a zero R, is reset to 0.
                _r = rt;
                _u = 1 / R;
                if (!SharedGlobals.NumberIsValid(_u))
                {
                    _u = 0;
                }
                
            }

            // Reset on every call, so the next call starts with events enabled unless it clears
            // them again itself.
            EnableEvents = true;
            if (!SharedGlobals.NumberIsValid(rt))
            {
                rt = 0;
            }
            
            return rt;
        }

        /// <summary>
        /// Certificate path: R is 1/U, where U returns the element's KorisnickiU, so 0.5 gives 2.0.
        /// Rsi and Rse are filled from the element type without being added to the result. A zero U
        /// gives positive infinity in float division, which the caller then checks with
        /// NumberIsValid.
        /// </summary>
        private float IzracunOtporaGradjevnogDijelaEC()
        {
            float otporGradjevnogDijela = 0.0f;
            float rsi = 0.0f;
            float rse = 0.0f;

            otporGradjevnogDijela = 1 / U;

            //R_s_i
            rsi = DohvatiRsi();
            rse = DohvatiRse();

            Rse = rse;
            Rsi = rsi;

            return otporGradjevnogDijela;
        }

        /// <summary>
        /// Chooses between the per-month calculation for month Id 13, when IzracunRSA is set, and
        /// the fixed-value calculation. Only the first of these assigns R and U on its own.
        /// </summary>
        public float IzracunUkupnogOtpora()
        {
            float otporGradjevnogDijela = 0.0f;
            if (IzracunRSA)
            {
                // Passing month Id 13 keeps EnableEvents on, because the quiet mode is only
                // entered for other months.
                otporGradjevnogDijela = IzracunOtporaGradjevnogDijela(MjesecCollection.Instance.Find(13));
            }
            else
            {
                otporGradjevnogDijela = IzracunOtporaGradjevnogDijela();
            }

            if (!SharedGlobals.NumberIsValid(otporGradjevnogDijela))
            {
                otporGradjevnogDijela = 0;
            }
            
            return otporGradjevnogDijela;
        }

        /// <summary>
        /// Plain sum of IzracunOtporaSloja over the given list, for example 0.02 + 2.5 + 0.18 =
        /// 2.70; an empty list gives 0.
        /// </summary>
        public float IzracunUkupnogOtporaSlojeva(List<Sloj> listaSlojeva)
        {
            float ukupanOtporSlojeva = 0.0f;

            foreach (Sloj sloj in listaSlojeva)
            {
                ukupanOtporSlojeva += sloj.IzracunOtporaSloja();
            }
            
            if (!SharedGlobals.NumberIsValid(ukupanOtporSlojeva))
            {
                ukupanOtporSlojeva = 0;
            }
            return ukupanOtporSlojeva;
        }

        /// <summary>
        /// Computes the total by project type and assigns R. Through ToplinskiOtporChanged, this
        /// recomputes U and ChkZadovoljava when the value changed and global events are allowed. If
        /// R equals its previous value no event fires, which is why GetMonthResults also calls
        /// AzurirajU afterwards.
        /// </summary>
        public void AzurirajOtporGradjevnogDijela()
        {
            float otporGradjevnogDijela = 0.0f;
            //R_t = sum(Ri) + Rsi + Rri + Ru + Rsi + Rsp
            if (!logNewProject.Instance.VrstaProjekta.ChkCertifikat)
            {
                otporGradjevnogDijela = IzracunUkupnogOtpora();
            }
            else
            {
                otporGradjevnogDijela = IzracunOtporaGradjevnogDijelaEC();
            }
            if (!SharedGlobals.NumberIsValid(otporGradjevnogDijela))
            {
                otporGradjevnogDijela = 0;
            }

            R = otporGradjevnogDijela;
        }

        /// <summary>
        /// Delegates to the element's LogProracunDinK, which computes PlosnaMasa with false and
        /// PlosnaMasaCm with true. This happens only when ProracunGradjevniDijelovi reports
        /// PotrebnoRacunatiProracun.
        /// </summary>
        public void AzurirajPlosnuMasu()
        {
            if (ProracunManager.Instance.ProracunGradjevniDijelovi.PotrebnoRacunatiProracun)
            {
                GradjevniDio.LogProracunDinK.PlosnaMasa = GradjevniDio.LogProracunDinK.IzracunPlosneMase(false);
                GradjevniDio.LogProracunDinK.PlosnaMasaCm = GradjevniDio.LogProracunDinK.IzracunPlosneMase(true);
            }
        }

        /// <summary>
        /// Outside certificate projects U becomes 1/R + DeltaU, so R 2.5 and DeltaU 0.02 give 0.42;
        /// in certificate projects U is left alone and the getter returns KorisnickiU. The check
        /// fails only when ChkDefiniranMaxU is set and U exceeds the maximum or is 0. Otherwise
        /// ChkZadovoljava is true, so an element without a defined maximum always passes.
        /// </summary>
        public void AzurirajU()
        {
            float u = 0.0f;
            if (!logNewProject.Instance.VrstaProjekta.ChkCertifikat)
            {
                u = 1 / R;

                u += DeltaU;
                U = u;
            }

            if (!SharedGlobals.NumberIsValid(U))
            {
                U = 0;
            }
            // With Umax 0.45, a U of 0.42 passes and a U of 0.48 fails.
            float Umax = IzracunajUmax();
            if (U > Umax || U == 0)
            {
                if (GradjevniDio.ChkDefiniranMaxU)
                {
                    ChkZadovoljava = false;
                    return;
                }
            }
            ChkZadovoljava = true;
        }

        /// <summary>
        /// Floor heating fixes the maximum at 0.3. Otherwise one of the element type's M_U_m_m,
        /// M_U_m_v, M_U_v_m or M_U_v_v is picked by the zone's Ti (below 18 or not) and Te (at most
        /// 3 or not); for example, Ti 20 and Te 2 select M_U_v_m. Light elements then have the
        /// value capped.
        /// </summary>
        private float IzracunajUmax()
        {
            /*
             Ovo ima sve veze sa Pravilnik-om o energetskim karakteristikama zgrada 145/17, Aneks A, Tabela A.1 Maksimalno dozvoljeni koeficijent prolaska toplote U za svake zgrade, U W/m2K
             https://narodne-novine.nn.hr/clanci/sluzbeni/2017_12_145_3290.html

             Konkretno ee se koristi tabela A.1
             */
            float uMax = 0;
            if (GradjevniDio.Slojevi.GetPodnoGrijanje() != null)
            {
                uMax = 0.3f;
            }
            else
            {
                float ti = 0;
                float te = 0;
                ti = GradjevniDio.Zona.Ti;
                te = GradjevniDio.Zona.Te;

                // If none of ChkStambene, ChkNestambene, ChkMjesovite or ChkSlobodnostojece is
                // set, uMax stays 0. AzurirajU then fails every nonzero U when a maximum is
                // defined.
                if (logNewProject.Instance.VrstaObjekta.ChkStambene || logNewProject.Instance.VrstaObjekta.ChkNestambene || logNewProject.Instance.VrstaObjekta.ChkMjesovite)
                {
                    if (ti < 18)
                    {
                        if (te <= 3)
                        {
                            uMax = GradjevniDio.VrstaGradjevnogDijela.M_U_m_m;
                        }
                        else
                        {
                            uMax = GradjevniDio.VrstaGradjevnogDijela.M_U_m_v;
                        }
                    }
                    else
                    {
                        if (te <= 3)
                        {
                            uMax = GradjevniDio.VrstaGradjevnogDijela.M_U_v_m;
                        }
                        else
                        {
                            uMax = GradjevniDio.VrstaGradjevnogDijela.M_U_v_v;
                        }
                    }
                }
                else if (logNewProject.Instance.VrstaObjekta.ChkSlobodnostojece)
                {
                    if (ti < 18)
                    {
                        if (te <= 3)
                        {
                            uMax = GradjevniDio.VrstaGradjevnogDijela.M_U_m_m;
                        }
                        else
                        {
                            uMax = GradjevniDio.VrstaGradjevnogDijela.M_U_m_v;
                        }
                    }
                    else
                    {
                        if (te <= 3)
                        {
                            uMax = GradjevniDio.VrstaGradjevnogDijela.M_U_v_m;
                        }
                        else
                        {
                            uMax = GradjevniDio.VrstaGradjevnogDijela.M_U_v_v;
                        }
                    }
                }
            }
            // The caps only lower the value: a light wall with uMax 0.45 becomes 0.35, while one
            // with 0.30 keeps 0.30. The roof check comes first, so an element flagged both ways
            // with uMax above 0.3 gets 0.3.
            if (GradjevniDio.VrstaGradjevnogDijela.ChkDinK && GradjevniDio.LogProracunDinK.LaganiGradjevniDio)
            {

                if (GradjevniDio.VrstaGradjevnogDijela.ChkDinKKrovovi && uMax > 0.3f)
                {
                    uMax = 0.3f;
                }
                else if (GradjevniDio.VrstaGradjevnogDijela.ChkDinKZidovi && uMax > 0.35f)
                {
                    uMax = 0.35f;
                }
            }

            return uMax;
        }

        /// <summary>
        /// Marks each layer's UlaziUProracun by its membership in a freshly computed
        /// DohvatiSlojeveZaIzracun list, so the flags follow the layers' current state.
        /// </summary>
        private void AzurirajSlojeveBezIzracuna()
        {
            //napuni listu slojeva koji ulaze u proracun
            List<Sloj> slojeviKojiUlazeUIzracun = DohvatiSlojeveZaIzracun();

            foreach (Sloj sloj in GradjevniDio.Slojevi)
            {
                if (!slojeviKojiUlazeUIzracun.Contains(sloj))
                {
                    sloj.UlaziUProracun = false;
                }
                else
                {
                    sloj.UlaziUProracun = true;
                }
            }
        }
        private float KorekcijaOtporaZaKrovove()
        {
            float rs = 0.0f;

            if (GradjevniDio.VrstaGradjevnogDijela.KrovoviBool && GradjevniDio.VrstaPokrova != null)
            {
                rs = GradjevniDio.VrstaPokrova.Ru;
            }

            return rs;
        }
        /// <summary>
        /// Returns rse scaled by IstakaAp / IstakaA, so rse 0.04 with Ap 1 and A 4 gives 0.01, and
        /// the caller stores this product itself as Rse. A result failing NumberIsValid becomes 0.
        /// </summary>
        private float KorekcijaOtporaZaIstake(float rse)
        {
            //PTV9 rev C Stranica 68
            //Korekcija otpora za Istake - Temperaturni faktor
            float deltaR = 0.0f;
            if (GradjevniDio.ChkIstakaBool)
            {
                float ap = GradjevniDio.IstakaAp;
                float a = GradjevniDio.IstakaA;

                deltaR = rse * (ap / a);
            }

            if (!SharedGlobals.NumberIsValid(deltaR))
            {
                deltaR = 0;
            }
            
            return deltaR;
        }

        /// <summary>
        /// Requires that the type allows overhangs, the element has them enabled, and both A and Ap
        /// are nonzero. The last condition keeps KorekcijaOtporaZaIstake from dividing by zero.
        /// </summary>
        private bool DefiniraneIstake()
        {
            bool rezultat = false;
            if (GradjevniDio.VrstaGradjevnogDijela.ChkIstaka && GradjevniDio.ChkIstakaBool && GradjevniDio.IstakaA != 0 && GradjevniDio.IstakaAp != 0)
            {
                rezultat = true;

            }
            return rezultat;
        }

        /// <summary>
        /// Returns the cavity's DeltaU, or 0 when the element has no ZracnaSupljina.
        /// </summary>
        private float KorekcijaOtporaZaZracneSupljine()
        {

            if (GradjevniDio.ZracnaSupljina != null)
            {
                return GradjevniDio.ZracnaSupljina.DeltaU;

            }
            return 0.0f;
        }
        /// <summary>
        /// Adds up to four corrections to U. The cavity term is scaled by the square of the
        /// ChkAirGapsBool layer's share of the total, so cavity DeltaU 0.01, layer resistance 1 and
        /// total 4 give 0.01 * 0.25 * 0.25 = 0.000625. The Tiple, Nosaci and XPS terms each need
        /// their type and element flags. An invalid sum is returned as 0.
        /// </summary>
        private float KorekcijaUkupnoDeltaU(List<Sloj>listaSlojeva, float ukupniOtpor)
        {
            GradjevniDio gradjevnidio = GradjevniDio;
            float korekcijaOtporaZaTemperaturniFaktor = 0.0f;
            float korekcijaOtporaZaNosace = 0.0f; ;
            float korekcijaOtporaZaZracnuSupljinu = KorekcijaOtporaZaZracneSupljine();
            float deltaUTiple = 0.0f;
            float korekcijaOtporaPonovljenogSloja = 0.0f;
            float deltaURise = IzracunRiSloja(listaSlojeva);
            if (korekcijaOtporaZaZracnuSupljinu != 0 && deltaURise != 0)
            {
                deltaUTiple = korekcijaOtporaZaZracnuSupljinu * (deltaURise / ukupniOtpor * (deltaURise / ukupniOtpor));
                korekcijaOtporaZaTemperaturniFaktor += deltaUTiple;
            }

            //Finiranje i pribrajanje korekcije delta Utiple
            if (gradjevnidio.VrstaGradjevnogDijela.ChkTiple && gradjevnidio.TipleBool && gradjevnidio.TipTiple != null)
            {
                Sloj slojSaTiplama = DohvatiSlojSaTiplama();
                gradjevnidio.R1 = slojSaTiplama != null ? slojSaTiplama.R : 0;
                gradjevnidio.RTh = ukupniOtpor;
                gradjevnidio.Alfa_Tiple = Izracunaj_Alfa(gradjevnidio.D_1, gradjevnidio.D_0);
                gradjevnidio.Delta_U_f = Izracunaj_Delta_U_f(gradjevnidio.Alfa_Tiple, gradjevnidio.TipTiple.Lambda, gradjevnidio.Af, gradjevnidio.BrojTipli, gradjevnidio.D_0, gradjevnidio.R1, ukupniOtpor);
                korekcijaOtporaZaTemperaturniFaktor += gradjevnidio.Delta_U_f;
            }

            if (GradjevniDio.VrstaGradjevnogDijela.ChkNosaci && GradjevniDio.NosaciBool)
            {
                korekcijaOtporaZaNosace += KorekcijaOtporaZaNosace();

                korekcijaOtporaZaTemperaturniFaktor += korekcijaOtporaZaNosace;
            }

            if (GradjevniDio.VrstaGradjevnogDijela.ChkAnnexD)
            {
                if (gradjevnidio.ObrnutiKrovoviBool && GradjevniDio.Slojevi.CheckIfXpsExists())
                {
                    korekcijaOtporaPonovljenogSloja =  KorekcijaDeltaUr(ukupniOtpor);
                    korekcijaOtporaZaTemperaturniFaktor += korekcijaOtporaPonovljenogSloja;
                }
            }

            if (!SharedGlobals.NumberIsValid(korekcijaOtporaZaTemperaturniFaktor))
            {
                korekcijaOtporaZaTemperaturniFaktor = 0;
            }
            
            return korekcijaOtporaZaTemperaturniFaktor;
        }

        /// <summary>
        /// Computes alfa * lambda_f * a_f * n_f / d_0 * (r_1 / r_T_h)^2. For example, 0.8, 50,
        /// 0.00002, 5 and 0.1 give 0.04, and an r_1 / r_T_h of 0.5 scales that by 0.25 to 0.01.
        /// </summary>
        private float Izracunaj_Delta_U_f(float alfa, float lambda_f, float a_f, float n_f, float d_0, float r_1, float r_T_h)
        {
            float rezultat = 0;
            rezultat = alfa * (lambda_f * a_f * n_f / d_0) * (float)Math.Pow((r_1 / r_T_h), 2);

            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            
            return rezultat;
        }

        //sub funkkija za dohvat koeficijenta alfa
        private float Izracunaj_Alfa(float d_1, float d_0)
        {
            // Computes 0.8 times d_1 / d_0, capped at 0.8. A d_1 of 0.06 with d_0 0.1 gives 0.48,
            // and any d_1 at least as large as d_0 gives 0.8.
            float rezultat = 0;
            rezultat = 0.8f * (d_1 / d_0);
            rezultat = Math.Min(0.8f, rezultat);

            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            
            return rezultat;
        }

        //sub funkkija koja dohvata sloj sa tiplama
        private Sloj DohvatiSlojSaTiplama()
        {
            // Scans from the last layer backwards and returns the highest-index layer whose
            // material has TermoBool, or null when there is none.
            Sloj sloj = null;

            for (int i = GradjevniDio.Slojevi.Count - 1; i >= 0; i--)
            {
                if (GradjevniDio.Slojevi[i].Materijal.TermoBool)
                {
                    sloj = GradjevniDio.Slojevi[i];
                    break;
                }
            }
            return sloj;
        }

        //sub funkkija za korekciju otpora za nosace
        private float KorekcijaOtporaZaNosace()
        {
            // Product of the coefficient's Alfa, the support type's Lambda, BrojNosaca and the
            // computed cross-section area. It is 0 when either lookup object is missing.
            float otporNosaca = 0;
            if (GradjevniDio.VrstaGradjevnogDijela.ChkNosaci && GradjevniDio.NosaciBool && GradjevniDio.AlfaKoeficijentNosaca != null && GradjevniDio.TipNosaca != null)
            {
                otporNosaca = GradjevniDio.AlfaKoeficijentNosaca.Alfa * GradjevniDio.TipNosaca.Lambda * GradjevniDio.BrojNosaca * GradjevniDio.IzracunPovrsinaPresjekaNosaca();
            }

            if (!SharedGlobals.NumberIsValid(otporNosaca))
            {
                otporNosaca = 0;
            }
            return otporNosaca;
        }

        private float KorekcijaOtporaZaKoseIzolacije(float ukupniOtpor)
        {
            float korekcijaOtporaZaKoseIzolacije = 0;

            if (GradjevniDio.VrstaGradjevnogDijela.ChkKosi)
            {
                //provjeri ako postoji gradjevni dio sa kosom
                //dohvati taj kosi sloj iz gradjevnoga dijela
                //pozovi funkciju u tom kosi sloju koja ce napuniti
                Sloj kosiSloj = GradjevniDio.Slojevi.GetKosi();
                if (kosiSloj != null)
                {
                    korekcijaOtporaZaKoseIzolacije = kosiSloj.IzracunOtporKoseIzolacije(ukupniOtpor);
                }
            }

            if (!SharedGlobals.NumberIsValid(korekcijaOtporaZaKoseIzolacije))
            {
                korekcijaOtporaZaKoseIzolacije = 0;
            }

            return korekcijaOtporaZaKoseIzolacije;
        }

        //sub funkkija za korekciju otpora za ponovljene slojeve
        private float KorekcijaDeltaUr(float ukupniOtpor)
        {
            // Computes KolicinaKise * FxFaktor * (xpsRi / ukupniOtpor)^2, guarded against a zero
            // total. For example, 2, 0.04, an XPS R of 3 and a total of 4 give 2 * 0.04 * 0.5625 =
            // 0.045. Without an XPS layer, xpsRi is 0 and so is the result.
            float deltaUr = 0;
            float kolicinaKise = GradjevniDio.KolicinaKise;
            float fxFaktor = GradjevniDio.FxFaktor;
            float xpsRi = OdrediXpsRi();
            if (ukupniOtpor != 0)
            {
                deltaUr = kolicinaKise * fxFaktor * (float)Math.Pow((xpsRi / ukupniOtpor), 2.0);
            }

            if (!SharedGlobals.NumberIsValid(deltaUr))
            {
                deltaUr = 0;
            }
            return deltaUr;
        }

        private float OdrediXpsRi()
        {
            float xpsr = 0;
            Sloj sloj = GradjevniDio.Slojevi.GetXps();
            if (sloj != null)
            {
                xpsr = sloj.R;
            }
            else
            {
                xpsr = 0;
            }

            return xpsr;
        }

        /// <summary>
        /// Builds a table with twelve month columns and four text rows, R, U, Rsi and Rse in that
        /// order. It runs the per-month calculation for month Ids 1 to 12 and reads the formatted
        /// properties after each pass, so U has two decimals and the rest three.
        /// </summary>
        public DataTable GetMonthResults()
        {
            DataTable dataTable = new DataTable();
            DataColumn[] colArray = new DataColumn[12];

            string[] mjeseci = new string[] { "Sij.", "Velj.", "Ožu.", "Tra.", "Svi.", "Lip.", "Srp.", "Kol.", "Ruj.", "Lis.", "Stu.", "Pro." };
            for (int i = 0; i < 12; i++)
            {
                colArray[i] = new DataColumn(mjeseci[i]);
            }

            dataTable.Columns.AddRange(colArray);

            DataRow drMonthValuesR = dataTable.NewRow();
            DataRow drMonthValuesU = dataTable.NewRow();
            DataRow drMonthValuesRsi = dataTable.NewRow();
            DataRow drMonthValuesRse = dataTable.NewRow();

            // Each pass overwrites the shared results, so the values must be read right after the
            // call, before the next month replaces them.
            for (int i = 1; i < 13; i++)
            {
                IzracunOtporaGradjevnogDijela(MjesecCollection.Instance.Find(i));
                drMonthValuesR[i - 1] = strR;
                drMonthValuesU[i - 1] = strProracunU;
                drMonthValuesRsi[i - 1] = strRsi;
                drMonthValuesRse[i - 1] = strRse;
            }
            // After the monthly passes R holds the last month, so the element is recalculated
            // and U refreshed before returning.
            AzurirajOtporGradjevnogDijela();
            AzurirajU();
            dataTable.Rows.Add(drMonthValuesR);
            dataTable.Rows.Add(drMonthValuesU);
            dataTable.Rows.Add(drMonthValuesRsi);
            dataTable.Rows.Add(drMonthValuesRse);

            return dataTable;
        }

        /// <summary>
        /// Selects the layers that count toward the calculation from the RedniBroj of the last
        /// ChkGrijanjeBool layer and the first ChkHidroBool layer. It then trims the list at an air
        /// layer with an opening above 1500 and drops the sloped and heterogeneous layers. For
        /// example, with layers 1 to 6, ChkGrijanjeBool at 2 and ChkHidroBool at 5, the result is
        /// 3, 4 and 5.
        /// </summary>
        public List<Sloj> DohvatiSlojeveZaIzracun()
        {
            List<Sloj> listaSlojeva = new List<Sloj>();

            Sloj zadnjiSlojSaGrijanem = DohvatiZadnjiSlojSaGrijanjem();
            Sloj prviSlojSaHidroizolacijom = DohvatiPrviSlojSaHidroizolacijom();

            #region provjera pozicije slojeva sa grijanjem i hidroizolacijom
            //ovdje se provjerava pozicija slojeva sa grijanjem i hidroizolacijom da bi se mogli izbaciti slojevi

            //Situacija 01 - nema slojeva sa grijanjem niti hidroizolacijom
            if (zadnjiSlojSaGrijanem == null && prviSlojSaHidroizolacijom == null)
            {
                //Ne zanima nas redosljed slojeva sa grijanjem i hidroizolacijama
                //jer svi dolaze u proracun
                foreach (Sloj sloj in GradjevniDio.Slojevi)
                {
                    listaSlojeva.Add(sloj);
                }
            }
            //Situacija 02 - postoji sloj sa grijanjem ali ne postoji hidroizolacija
            else if (zadnjiSlojSaGrijanem != null && prviSlojSaHidroizolacijom == null)
            {
                foreach (Sloj sloj in GradjevniDio.Slojevi)
                {
                    // Only layers after the last ChkGrijanjeBool layer count, so that layer at 2
                    // of 5 leaves 3, 4 and 5.
                    if (sloj.RedniBroj > zadnjiSlojSaGrijanem.RedniBroj)
                    {
                        listaSlojeva.Add(sloj);
                    }
                }
            }
            //Situacija 03 - ne postoji sloj sa grijanjem ali postoji hidroizolacija
            else if (zadnjiSlojSaGrijanem == null && prviSlojSaHidroizolacijom != null)
            {
                foreach (Sloj sloj in GradjevniDio.Slojevi)
                {
                    // Layers up to and including the first ChkHidroBool layer count, so that layer
                    // at 3 leaves 1, 2 and 3.
                    if (sloj.RedniBroj <= prviSlojSaHidroizolacijom.RedniBroj)
                    {
                        listaSlojeva.Add(sloj);
                    }
                }
            }
            //Situacija 04 - postoji sloj sa grijanjem i hidroizolacija
            else if (zadnjiSlojSaGrijanem != null && prviSlojSaHidroizolacijom != null)
            {
                #region pozicija sloja sa grijanjem je ispred hidroizolacije
                //ovo je ispravan raspored od strane projektanta
                if (zadnjiSlojSaGrijanem.RedniBroj < prviSlojSaHidroizolacijom.RedniBroj)
                {
                    //tada u listu slojeva za proracun ubaci one koji su iza grijanja a prije hidroizolacije
                    foreach (Sloj sloj in GradjevniDio.Slojevi)
                    {
                        //ordinarni brojevi
                        if (sloj.RedniBroj > zadnjiSlojSaGrijanem.RedniBroj && sloj.RedniBroj <= prviSlojSaHidroizolacijom.RedniBroj)
                        {
                            // Counts layers strictly after the ChkGrijanjeBool layer and up to the
                            // ChkHidroBool layer. When the former is not before the latter,
                            // nothing is added and the list stays empty.
                            listaSlojeva.Add(sloj);
                        }
                    }
                }
                
                #endregion
            }
            #endregion
            //u ovom slucaju imamo sloj sa zracnom supljinom u koji se dodje nakon izbacivanja slojeva ispred grijanja i hidroizolacije
            Sloj slojSaZrakom = DohvatiSlojSaZrakomVelicinaOtvora(listaSlojeva);
            // Removes that air layer and every layer with a higher RedniBroj. The scan runs
            // backwards, so removals do not shift indices still to be visited.
            if (slojSaZrakom != null)
            {
                if (slojSaZrakom.OdrediVelicinuOtvora() > 1500)
                {
                    //sada treba izbaciti sve slojeve iza sloja sa zracnom supljinom radi proracuna
                    int count = listaSlojeva.Count;
                    for (int i = count - 1; i >= 0; i--)
                    {
                        if (listaSlojeva[i].RedniBroj >= slojSaZrakom.RedniBroj)
                        {
                            listaSlojeva.Remove(listaSlojeva[i]);
                        }
                    }
                }
            }

            #region dubioza
            //maknut ovaj sloj radi potrebe da se u proracunu korekcija temperaturnog faktora za ponovljene slojeve pojavi na XPS sloju
            if (GradjevniDio.Slojevi.CheckIfKosiExists())
            {
                // Takes the sloped layer out of the sums over this list; the calculation methods
                // add its effect through IzracunOtporKoseIzolacije instead. It is removed at most
                // once, by reference.
                Sloj slojSaKosom = GradjevniDio.Slojevi.GetKosi();
                int count = listaSlojeva.Count;
                for (int i = count - 1; i >= 0; i--)
                {
                    if (listaSlojeva[i] == slojSaKosom)
                    {
                        listaSlojeva.Remove(listaSlojeva[i]);
                        break;
                    }
                }
            }



            if (GradjevniDio.Slojevi.CheckIfHeteroExists())
            {
                // With PostojiVisokoVentiliraniPodslojZraka, every layer from the heterogeneous
                // layer's RedniBroj onward is dropped. The heterogeneous layer itself is then
                // removed in every case; its effect enters through the heterogeneous correction
                // instead.
                Sloj sloj = GradjevniDio.Slojevi.GetHetero();
                int count2 = 0;
                if (sloj.HeterogeniSlojevi.PostojiVisokoVentiliraniPodslojZraka())
                {
                    count2 = listaSlojeva.Count;
                    for (int i = count2 - 1; i >= 0; i--)
                    {
                        if (listaSlojeva[i].RedniBroj >= sloj.RedniBroj)
                        {
                            listaSlojeva.Remove(listaSlojeva[i]);
                        }
                    }
                }

                count2 = listaSlojeva.Count;
                for (int i = count2 - 1; i >= 0; i--)
                {
                    if (listaSlojeva[i] == sloj)
                    {
                        listaSlojeva.Remove(listaSlojeva[i]);
                        break;
                    }
                }
            }
            #endregion

            return listaSlojeva;
        }

        private Sloj DohvatiSlojSaZrakom(List<Sloj> listaSlojeva)
        {
            Sloj slojSaZrakom = null;

            foreach (var sloj in listaSlojeva)
            {
                if (sloj.JeSlojZraka())
                {
                    slojSaZrakom = sloj;
                    break;
                }
            }

            return slojSaZrakom;
        }

        private Sloj DohvatiSlojSaZrakomVelicinaOtvora(List<Sloj> listaSlojeva)
        {
            Sloj slojSaZrakom = null;

            foreach (var sloj in listaSlojeva)
            {
                if (sloj.JeSlojZraka() && sloj.OdrediVelicinuOtvora() > 1500)
                {
                    slojSaZrakom = sloj;
                    break;
                }
            }

            return slojSaZrakom;
        }
        private Sloj DohvatiHeterogeniSloj(List<Sloj> listaSlojeva)
        {
            Sloj slojSaZrakom = null;

            foreach (var sloj in listaSlojeva)
            {
                if (sloj.Materijal.HeteroBool)
                {
                    slojSaZrakom = sloj;
                }
            }

            return slojSaZrakom;
        }
        /// <summary>
        /// Picks the ChkGrijanjeBool layer with the highest RedniBroj, independent of collection
        /// order. On equal numbers, the one found first is kept.
        /// </summary>
        private Sloj DohvatiZadnjiSlojSaGrijanjem()
        {
            Sloj zadnjiSlojSaGrijanem = null;

            foreach (var sloj in GradjevniDio.Slojevi)
            {
                if (((Sloj)sloj).ChkGrijanjeBool)
                {

                    if (zadnjiSlojSaGrijanem == null || zadnjiSlojSaGrijanem.RedniBroj < ((Sloj)sloj).RedniBroj)
                    {
                        zadnjiSlojSaGrijanem = (Sloj)sloj;
                    }
                }
            }

            return zadnjiSlojSaGrijanem;
        }

        /// <summary>
        /// Returns the first ChkHidroBool layer in collection order rather than by RedniBroj. It is
        /// the one with the lowest RedniBroj only when the collection is kept in that order.
        /// </summary>
        private Sloj DohvatiPrviSlojSaHidroizolacijom()
        {
            Sloj prviSlojSaHidroizolacijom = null;

            foreach (Sloj sloj in GradjevniDio.Slojevi)
            {
                if (sloj.ChkHidroBool)
                {
                    prviSlojSaHidroizolacijom = sloj;
                    break;
                }
            }

            return prviSlojSaHidroizolacijom;
        }
        #region Funkcije za dohvat manje korekcije tj delta r
        /// <summary>
        /// Resistance of the first ChkAirGapsBool layer, computed as Debljina / 100 / Lambda, so
        /// Debljina 5 and Lambda 0.025 give 0.05 / 0.025 = 2. A zero Lambda or no such layer gives
        /// 0.
        /// </summary>
        private float IzracunRiSloja(List<Sloj> listaSlojeva)
        {
            Sloj sloj = DohvatiSlojSaZracnimSupljinama(listaSlojeva);
            float rezultat = 0;
            if (sloj != null)
            {
                float d_1 = sloj.Debljina / 100;
                float lambda = sloj.Lambda;
                if (sloj.ChkAirGapsBool)
                {
                    if (lambda != 0)
                    {
                        rezultat = d_1 / lambda;
                    }
                    else
                    {
                        rezultat = 0;
                    }
                }
                else
                {
                    rezultat = 0;
                }
            }

            if (!SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0;
            }
            
            return rezultat;
        }

        private Sloj DohvatiSlojSaZracnimSupljinama(List<Sloj> listaSlojeva)
        {
            foreach (var sloj in listaSlojeva)
            {
                if (sloj.ChkAirGapsBool)
                {
                    return sloj;
                }
            }
            return null;
        }
        #endregion
        #region Funkcije za dohvat slojeva gdje se ide po principu maximalnog prekida. cilj je da se odradi provjera da li isti korisnik uzima rse_4 ili rse_8. tok je da se provjerava da li postoji bilo koji sloj sa velikom zonom ventilirajuceg razmaka i onda se ide od tog sloja jer sljedeci slojevi ne ulaj uproracun. Ako ne ulaze treba završiti provjeru
        /// <summary>
        /// True when the layer returned by GetSlojSaZrakom has an opening above 1500, or when the
        /// heterogeneous layer reports PostojiVisokoVentiliraniPodslojZraka. Interrupt uses this to
        /// give Rse the inner surface value.
        /// </summary>
        private bool DohvatiPrekid()
        {
            bool najvecaVelicinaPresjeka = false;

            Sloj prviNailazakPresjeka = this.GradjevniDio.Slojevi.GetSlojSaZrakom();
            Sloj heteroSloj = this.GradjevniDio.Slojevi.GetHetero();

            if (prviNailazakPresjeka != null && prviNailazakPresjeka.OdrediVelicinuOtvora() > 1500)
            {
                najvecaVelicinaPresjeka = true;
            }
            else if (heteroSloj != null && heteroSloj.HeterogeniSlojevi.PostojiVisokoVentiliraniPodslojZraka())
            {
                najvecaVelicinaPresjeka = true;
            }

            return najvecaVelicinaPresjeka;
        }
        #endregion

        /// <summary>
        /// Returns strR, so the object's text is R with three decimals.
        /// </summary>
        public override string ToString()
        {
            return strR;
        }

        /// <summary>
        /// Subtracts both surface resistances and every layer whose R is below 0.06 from R. For
        /// example, R 3.0, Rsi 0.13, Rse 0.04 and layers 0.02, 0.05 and 2.5 give 3.0 − 0.17 − 0.07
        /// = 2.76. It reads stored results, so R must be current.
        /// </summary>
        public float GetRf()
        {
            float rr = 0.0f;
            rr = R;
            rr -= Rsi;
            rr -= Rse;
            foreach (Sloj sloj in GradjevniDio.Slojevi)
            {
                if (sloj.R < 0.06)
                {
                    rr -= sloj.R;
                }
            }
            return rr;
        }

        /// <summary>
        /// R without the two surface resistances, which gives 2.83 for the values above.
        /// </summary>
        public float GetRw()
        {
            float rw = 0.0f;
            rw = R;
            rw -= Rsi;
            rw -= Rse;

            return rw;
        }

        /// <summary>
        /// Sums layer R from the first layer forward. It stops before a ChkGrijanjeBool layer or a
        /// layer with ChkZrakBool and ZrakV 3, and stops after including a ChkHidroBool layer. For
        /// example, layers 0.1, 0.2 (ChkHidroBool) and 0.3 give 0.3.
        /// </summary>
        public float GetPovrsinskoGrijanjeRi()
        {
            float rezult = 0.0f;
            foreach (Sloj sloj in GradjevniDio.Slojevi)
            {
                if (sloj.ChkGrijanjeBool || (sloj.ChkZrakBool && sloj.ZrakV == 3))
                {
                    break;
                }

                rezult += sloj.R;

                if (sloj.ChkHidroBool)
                {
                    break;
                }
            }

            return rezult;
        }

        /// <summary>
        /// Applies the same stopping rules walking backwards from the last layer. For the same
        /// layers it returns 0.3 + 0.2 = 0.5, with the ChkHidroBool layer included as the stop.
        /// </summary>
        public float GetPovrsinskoGrijanjeRe()
        {
            float rezult = 0.0f;
            int count = GradjevniDio.Slojevi.Count;
            for (int i = count - 1; i >= 0; i--)
            {
                if (GradjevniDio.Slojevi[i].ChkGrijanjeBool || (GradjevniDio.Slojevi[i].ChkZrakBool && GradjevniDio.Slojevi[i].ZrakV == 3))
                {
                    break;
                }

                rezult += GradjevniDio.Slojevi[i].R;

                if (GradjevniDio.Slojevi[i].ChkHidroBool)
                {
                    break;
                }
            }

            return rezult;
        }

        /// <summary>
        /// Outside certificate projects, this sums layer R over every layer, including any that
        /// DohvatiSlojeveZaIzracun leaves out. In certificate projects it returns R minus Rse and
        /// Rsi, so R 2.0 with the surface values above gives 1.83.
        /// </summary>
        public float GetOtporSvihSlojeva()
        {
            float otpor = 0.0f;
            if (!logNewProject.Instance.VrstaProjekta.ChkCertifikat)
            {
                foreach (Sloj sloj in GradjevniDio.Slojevi)
                {
                    otpor += sloj.R;
                }
            }
            else
            {
                //PTV9 - rev0 !!!! stranica 6 - Pretvoreni U vrijednosti iz Energetskog certifikata nemoraju biti u skladu sa slojevima
                otpor = R - (Rse + Rsi);
            }
            return otpor;
        }
    }
}
