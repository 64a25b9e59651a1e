/*
 * Tracks whether one building element meets the dynamic thermal requirement. The constructor sets
 * default fields, loads the element's row from the GradjevniDijelovi table by Id, and then
 * subscribes to events. When the element raises ProracunChange, this object raises
 * ProracunDinKChanged. Its own handler then compares U with MaxU from the element's LogProracunU
 * and asks the element to refresh its error list. Surface mass is summed from the element's
 * layers, either all of them or only those before a boundary layer. Dispose must be called to
 * detach the handlers from the element.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using System.ComponentModel;
using DataBase;
using Basics;

namespace Proracuni.GradjevniDijelovi
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class LogProracunDinK : Logika
    {
        /// <summary>
        /// Shared category name, so the property grid groups every visible property of this check
        /// under one heading.
        /// </summary>
        public const string catProracuni = "01. Proračun dinamičkih karakteristika";
        #region FIELDS

        private GradjevniDio _gradjevniDio;
        private bool _chkZadovoljavaDinK;
        private float _plosnaMasa;
        private float _plosnaMasaCm;

        #endregion

        public LogProracunDinK(GradjevniDio gradjevniDio)
        {
            SetupFields(gradjevniDio);
            // Single quotes in the Id are doubled so the value stays inside the SQL string
            // literal. If no row matches, the defaults from SetupFields stay in place.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + "GradjevniDijelovi" + " WHERE " + "Id" + " = '" + (gradjevniDio.Id + "").Replace("'", "''") + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
            // Events are wired only after the fields have been filled from the database row.
            SubscribeEvents();
        }

        private void SetupFields(GradjevniDio gradjevniDio)
        {
            CorrespondingTable = "GradjevniDijelovi";
            _gradjevniDio = gradjevniDio;
            _chkZadovoljavaDinK = false;
            _plosnaMasa = 0;
            _plosnaMasaCm = 0;
        }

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

        #region CTOR + DTOR

        /// <summary>
        /// The two subscriptions form a chain: the element's ProracunChange calls
        /// OnProracunDinKChanged, whose event then runs this object's own recalculation handler.
        /// </summary>
        private void SubscribeEvents()
        {
            this.GradjevniDio.ProracunChange += new EventHandler(GradjevniDio_ProracunChange);
            ProracunDinKChanged += new EventHandler(LogProracunDinK_ProracunDinKChanged);
        }

        /// <summary>
        /// Removing a newly created delegate works because delegate equality compares the target
        /// and the method, not the instance.
        /// </summary>
        private void UnsubscribeEvents()
        {
            this.GradjevniDio.ProracunChange -= new EventHandler(GradjevniDio_ProracunChange);
            ProracunDinKChanged -= new EventHandler(LogProracunDinK_ProracunDinKChanged);
        }

        /// <summary>
        /// Without this call, the element's event keeps referencing this object and keeps
        /// triggering recalculations.
        /// </summary>
        public void Dispose()
        {
            UnsubscribeEvents();
        }

        #endregion

        #region PROPERTIES (int, float, DateTime, bool)

        [Browsable(false)]
        public bool ChkZadovoljavaDinK
        {
            get { return _chkZadovoljavaDinK; }
            set
            {
                if (_chkZadovoljavaDinK != value)
                {
                    _chkZadovoljavaDinK = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Shows "-" when the check does not apply to this element, and otherwise shows pass or
        /// fail text based on ChkZadovoljavaDinK.
        /// </summary>
        [DisplayName("Zadovoljava")]
        [Category(catProracuni)]
        [ReadOnly(true)]
        [Description("Pokazuje da li građevni dio zadovoljava po pitanju dinamičkih karakteristika.")]
        public string Zadovoljava
        {
            get
            {
                if (this.PotrebnoRacunati)
                {
                    if (ChkZadovoljavaDinK)
                        return "Zadovoljava";
                    else
                        return "Ne zadovoljava";
                }
                else
                    return "-";
            }
        }
        [Browsable(false)]
        public float PlosnaMasa
        {
            get { return _plosnaMasa; }
            // Only a real change, compared as an exact float, raises the generic change
            // notification and PlosnaMasaChanged.
            set
            {
                if (_plosnaMasa != value)
                {
                    _plosnaMasa = value;
                    OnPropertyValueChanged();
                    OnPlosnaMasaChanged();
                }
            }
        }
        [Browsable(false)]
        public float PlosnaMasaCm
        {
            get { return _plosnaMasaCm; }
            set
            {
                if (_plosnaMasaCm != value)
                {
                    _plosnaMasaCm = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [DisplayName("Plošna masa"), Category(catProracuni), ReadOnly(true), Description("Plošna masa [Kg/m<sup>2</sup>].")]
        public string StrPlosnaMasa
        {
            get
            {
                return String.Format("{0:0.00}", this.PlosnaMasa);
            }
        }
        /// <summary>
        /// Elements under 100 kg/m² count as light. For example, 99.9 gives true and 100 gives
        /// false.
        /// </summary>
        [Browsable(false)]
        public bool LaganiGradjevniDio
        {
            get
            {
                return PlosnaMasa < 100;
            }
        }

        #endregion

        #region OBJECTS (private, public)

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

        #endregion

        #region LIST

        #endregion

        #region CALCULATED PROPERTIES

        [Browsable(false)]
        public float U
        {
            get { return this.GradjevniDio.LogProracunU.U; }
        }
        [DisplayName("U"), Category(catProracuni), Description("Koeficijent prolaska topline [W/m<sup>2</sup>K]."), ReadOnly(true)]
        [DefaultValue("")]
        public string strU
        {
            get
            {
                return String.Format("{0:0.00}", this.U);
            }
        }
        [Browsable(false)]
        public float Umax
        {
            get { return this.GradjevniDio.LogProracunU.MaxU; }
        }
        [DisplayName("Umax"), Category(catProracuni), Description("Maksimalni koeficijent prolaska topline u pogledu dinamičkih toplinskih karakteristika [W/m<sup>2</sup>K]."), ReadOnly(true)]
        [DefaultValue("")]
        public string strUmax
        {
            get
            {
                // Shows "-" when the element has no maximum U defined, matching the rule that such
                // elements pass.
                if (this.GradjevniDio.ChkDefiniranMaxU)
                    return String.Format("{0:0.00}", this.Umax);
                else
                    return ("-");
            }
        }
        [Browsable(false)]
        public bool PotrebnoRacunati
        {
            get
            {
                // True only when the element type has ChkDinK set and the current project type is
                // not a certificate project.
                if (GradjevniDio.VrstaGradjevnogDijela.ChkDinK && !ProjectNew.logNewProject.Instance.VrstaProjekta.ChkCertifikat)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// With djelomicnaMasa false, this sums all layers. With it true, floors on ground sum the
        /// layers before the waterproofing layer. Roofs and facades sum the layers before the
        /// strongly ventilated air layer, or else before the waterproofing layer. Every other case
        /// sums all layers. The local variable shadows the field, so the method only returns the
        /// value and does not update PlosnaMasa.
        /// </summary>
        public float IzracunPlosneMase(bool djelomicnaMasa = false)
        {
            float _plosnaMasa = 0;
            if (!djelomicnaMasa)
                _plosnaMasa = ZbrojPlosneMase();
            else
            {
                if(GradjevniDio.VrstaGradjevnogDijela.ChkPodoviNaTlu && GradjevniDio.Slojevi.DohvatiSlojHidroizolacije() != null)
                {
                    Sloj hidroizolacija = GradjevniDio.Slojevi.DohvatiSlojHidroizolacije();
                    _plosnaMasa = ZbrojPlosneMase(hidroizolacija);
                }
                else if (GradjevniDio.VrstaGradjevnogDijela.ChkKrovProcelja && (GradjevniDio.Slojevi.DohvatiSlojHidroizolacije() != null || GradjevniDio.Slojevi.DohvatiSlojJakoVentiliranogZraka() != null))
                {
                    Sloj JVZ = GradjevniDio.Slojevi.DohvatiSlojJakoVentiliranogZraka();
                    if (JVZ != null)
                    {
                        _plosnaMasa = ZbrojPlosneMase(JVZ);
                    }
                    else
                    {
                        Sloj hidroizolacija = GradjevniDio.Slojevi.DohvatiSlojHidroizolacije();
                        if (hidroizolacija != null)
                            _plosnaMasa = ZbrojPlosneMase(hidroizolacija);
                    }
                }
                else
                    _plosnaMasa = ZbrojPlosneMase();
            }
            return _plosnaMasa;
        }

        /// <summary>
        /// The comparison on RedniBroj is strict, so the boundary layer itself is excluded. For
        /// example, layers 1, 2 and 3 with masses 10, 20 and 30 and a boundary at layer 3 give 30.
        /// </summary>
        private float ZbrojPlosneMase(Sloj doSloja)
        {
            float result = 0;
            foreach (Sloj sloj in GradjevniDio.Slojevi)
            {
                if (sloj.RedniBroj < doSloja.RedniBroj)
                    result += sloj.PlosnaMasa;
            }
            return result;
        }

        private float ZbrojPlosneMase()
        {
            float result = 0;
            foreach (Sloj sloj in GradjevniDio.Slojevi)
            {
                result += sloj.PlosnaMasa;
            }
            return result;
        }

        #endregion

        #region METHODS (public, private)

        /// <summary>
        /// The element passes when U is at most Umax, or when no maximum is defined. When the check
        /// is not required, the result is always true. For example, U = 0.30 and Umax = 0.25 with a
        /// maximum defined gives false.
        /// </summary>
        public void AzurirajProracunDink()
        {
            if (this.PotrebnoRacunati)
                ChkZadovoljavaDinK = (this.U <= this.Umax || !GradjevniDio.ChkDefiniranMaxU);
            else
                ChkZadovoljavaDinK = true;
        }

        #endregion

        [Browsable(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        public override string ObjectName
        {
            get { return "Proračun dinamičkih karakteristika"; }
        }

        #region EVENTS

        /// <summary>
        /// The recalculation runs first, so the refreshed error list sees the new pass or fail
        /// state.
        /// </summary>
        private void LogProracunDinK_ProracunDinKChanged(object sender, EventArgs e)
        {
            this.AzurirajProracunDink();
            this.GradjevniDio.OnErrorsListChange();
        }

        private void GradjevniDio_ProracunChange(object sender, EventArgs e)
        {
            this.OnProracunDinKChanged();
        }

        public event EventHandler ProracunDinKChanged;
        /// <summary>
        /// The event is raised only when it has subscribers, the global events flag is set and the
        /// application is not loading. It passes null event arguments.
        /// </summary>
        private void OnProracunDinKChanged()
        {
            if (ProracunDinKChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Load)
            {
                ProracunDinKChanged(this, null);
            }
        }

        public event EventHandler PlosnaMasaChanged;
        /// <summary>
        /// This uses the same guards as OnProracunDinKChanged. It is called from the PlosnaMasa
        /// setter after a value change.
        /// </summary>
        private void OnPlosnaMasaChanged()
        {
            if (PlosnaMasaChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Load)
            {
                PlosnaMasaChanged(this, null);
            }
        }

        #endregion
    }
}
