/*
 * Computes and stores the transmission heat transfer coefficients of one zone. A record is either
 * built for a zone, which inserts a row, or read from a database row. It then subscribes to the
 * building-part, opening, thermal-bridge, ground, unheated-space and adjacent-building sources.
 * Any change there runs AzurirajProracunTransmisijskihGubitaka, which rebuilds every stored sum in
 * one pass, checks the errors and raises ProracunChanged. UnsubscribeEvents has to be called when
 * the record goes away, because the collections it listens to outlive it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;
using Proracuni.Zone;
using Proracuni.ProjectNew;
using Proracuni.KlimatskiPodaci;
using Proracuni.GradjevniDijelovi;
using Proracuni.Otvori;
using Proracuni.ToplinskiMostovi;
using Proracuni.PrijenosToplinePrekoTla;

namespace Proracuni.TransmisijskiGubici
{
    /// <summary>
    /// Transmission heat transfer coefficients of one zone (HRN EN ISO 13789, 13790):
    /// Hd to the outside (building parts, openings and thermal bridges), Hg to the ground
    /// (monthly), Hu through unheated spaces and Ha to adjacent buildings, and the hourly
    /// method's H_tr_w, H_tr_op, H_tr_ms and H_tr_em.
    /// </summary>
    public class TransmisijskiGubitak : Logika, IDatabaseObject, IUnsubscribe
    {
        /// <summary>
        /// The numeric prefixes keep the categories in this order when a grid sorts them
        /// alphabetically.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        public const string catHd = "02. Gubici - HD";
        public const string catHg = "03. Gubici - HG";
        public const string catHu = "04. Gubici - HU";
        public const string catHa = "05. Gubici - HA";
        public const string catSatni = "06. Satni proračun";

        /// <summary>
        /// Heat transfer coefficient between the mass node and the surface node, h_ms [W/m²K].
        /// </summary>
        public const float h_ms = 9.1f;

        #region Fields

        private int _id;
        private Zona _zona;
        /// <summary>
        /// The three Hd parts are kept apart so each can be shown on its own, and so the hourly
        /// method can take the openings and the opaque parts separately.
        /// </summary>
        private float _hdGradjevniDijelovi;
        private float _hdOtvori;
        private float _hdToplinskiMostovi;
        private float _hu;
        private float _ha;
        private float _hg_avg;
        /// <summary>
        /// Monthly arrays, one value per month with index 0 as January. They are filled in place by
        /// the recalculation.
        /// </summary>
        private float[] _hgmH = new float[12];
        private float[] _hgmC = new float[12];
        private float[] _fi_m_g = new float[12];
        private float[] _htrmH = new float[12];
        private float[] _htrmC = new float[12];
        private float _a_m;
        private float _h_tr_ms;
        private float _h_tr_em;
        /// <summary>
        /// Indexed [month][hour]: a characteristic day of 24 hours for each of the 12 months,
        /// allocated in SetupFields before anything writes to them.
        /// </summary>
        private float[][] _q_tr_H_Satni;
        private float[][] _q_tr_C_Satni;

        #endregion

        #region Konstruktori

        /// <summary>
        /// Creates and stores a new record for the zone.
        /// </summary>
        public TransmisijskiGubitak(Zona zona)
        {
            SetupFields();
            _zona = zona;
            // The zone is written straight to the field before the insert, so the new row already
            // carries IdZone and the Zona setter's separate update is not run.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLInsert(this));
            _id = ManageDB.GetLastInsertedId();
            // The error list is built once the Id exists and before events are subscribed, because
            // the error handler calls CheckObjectValidity, which looks errors up in ErrorList.
            InitializeErrorList();
            SubscribeEvents();
        }

        public TransmisijskiGubitak(DbDataReader dr)
        {
            SetupFields();
            // If IdZone is assigned from the row, it resolves the zone through ZonaCollection, and
            // the Zona setter writes IdZone back when the zone changes.
            InitializeObject(this, dr);
            InitializeErrorList();
            SubscribeEvents();
        }

        private void SetupFields()
        {
            CorrespondingTable = "TransmisijskiGubici";
            _q_tr_H_Satni = new float[12][];
            _q_tr_C_Satni = new float[12][];
            for (int i = 0; i < 12; i++)
            {
                _q_tr_H_Satni[i] = new float[24];
                _q_tr_C_Satni[i] = new float[24];
            }
        }

        public void Dispose(object objectToDispose)
        {
            UnsubscribeEvents();
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        private void SubscribeEvents()
        {
            // Every source routes to the same full recalculation; there is no partial update.
            // Static events such as NegrijaniGubitakCollection.ProracunChanged make every
            // subscribed TransmisijskiGubitak recalculate, whichever zone changed.
            NegrijaniGubitakCollection.ProracunChanged += DefaultHandler_ProracunChange;
            GubitakSusjedniCollection.ProracunChanged += DefaultHandler_ProracunChange;
            GubitakTloGenericCollection.Instance.ProracunGubitakaChanged += DefaultHandler_ProracunChange;
            ToplinskiMostCollection.Instance.ProracunChanged += DefaultHandler_ProracunChange;
            ToplinskiMostCollection.Instance.CollectionChanged += DefaultHandler_ProracunChange;
            GradjevniDioCollection.Instance.CollectionChanged += DefaultHandler_ProracunChange;
            GradjevniDioCollection.Instance.ProracunUChanged += DefaultHandler_ProracunChange;
            GradjevniDioCollection.Instance.PovrsinaChanged += DefaultHandler_ProracunChange;
            GradjevniDioCollection.Instance.TransmisijskiSelectedChanged += DefaultHandler_ProracunChange;
            OtvorCollection.Instance.CollectionChanged += DefaultHandler_ProracunChange;
            OtvorCollection.Instance.TransmisijskiGubitakChange += DefaultHandler_ProracunChange;
            ZonaCollection.Instance.KorekcijaToplinskihMostovaChanged += DefaultHandler_ProracunChange;
            // Zona.CmChanged is static, so Zona_CmChanged filters on the sender.
            Zona.CmChanged += Zona_CmChanged;
            NegrijaniGubitakCollection.NegrijaniGubiciErrorListChanged += DefaultHandler_ErrorsListChange;
            GubitakSusjedniCollection.GubiciSusjedniErrorListChanged += DefaultHandler_ErrorsListChange;
            // The record also listens to its own ErrorsListChange, so its validity is re-checked
            // whenever that event fires.
            ErrorsListChange += TransmisijskiGubitak_ErrorsListChange;
        }

        /// <summary>
        /// Must mirror SubscribeEvents one for one. A handler left on a long-lived collection would
        /// keep this record recalculating and reachable after its row is deleted.
        /// </summary>
        public void UnsubscribeEvents()
        {
            NegrijaniGubitakCollection.ProracunChanged -= DefaultHandler_ProracunChange;
            GubitakSusjedniCollection.ProracunChanged -= DefaultHandler_ProracunChange;
            GubitakTloGenericCollection.Instance.ProracunGubitakaChanged -= DefaultHandler_ProracunChange;
            ToplinskiMostCollection.Instance.ProracunChanged -= DefaultHandler_ProracunChange;
            ToplinskiMostCollection.Instance.CollectionChanged -= DefaultHandler_ProracunChange;
            GradjevniDioCollection.Instance.CollectionChanged -= DefaultHandler_ProracunChange;
            GradjevniDioCollection.Instance.ProracunUChanged -= DefaultHandler_ProracunChange;
            GradjevniDioCollection.Instance.PovrsinaChanged -= DefaultHandler_ProracunChange;
            GradjevniDioCollection.Instance.TransmisijskiSelectedChanged -= DefaultHandler_ProracunChange;
            OtvorCollection.Instance.CollectionChanged -= DefaultHandler_ProracunChange;
            OtvorCollection.Instance.TransmisijskiGubitakChange -= DefaultHandler_ProracunChange;
            ZonaCollection.Instance.KorekcijaToplinskihMostovaChanged -= DefaultHandler_ProracunChange;
            Zona.CmChanged -= Zona_CmChanged;
            NegrijaniGubitakCollection.NegrijaniGubiciErrorListChanged -= DefaultHandler_ErrorsListChange;
            GubitakSusjedniCollection.GubiciSusjedniErrorListChanged -= DefaultHandler_ErrorsListChange;
            ErrorsListChange -= TransmisijskiGubitak_ErrorsListChange;
        }

        #endregion

        #region Proracun

        /// <summary>
        /// Building parts of the zone that count towards Hd: those marked as transmission parts,
        /// without the ground floors (their loss is Hg) and the walls to adjacent buildings (Ha).
        /// </summary>
        public List<GradjevniDio> GetGradjevniDijeloviHd()
        {
            List<GradjevniDio> list = new List<GradjevniDio>();
            // Without a zone the result is an empty list rather than an exception.
            if (Zona == null)
                return list;
            foreach (GradjevniDio gd in GradjevniDioCollection.Instance.GetListByZone(Zona))
            {
                if (gd.ChkTransmisijskiSelected && !gd.VrstaGradjevnogDijela.ChkTraziLs && !gd.VrstaGradjevnogDijela.ChkSusjedni)
                    list.Add(gd);
            }
            return list;
        }

        /// <summary>
        /// Openings of the zone that count towards Hd: those in a part counted in Hd, or in no part.
        /// </summary>
        public List<Otvor> GetOtvoriHd()
        {
            List<Otvor> list = new List<Otvor>();
            if (Zona == null)
                return list;
            foreach (Otvor o in OtvorCollection.Instance.GetListByZona(Zona))
            {
                if (o.GradjevniDio == null || o.GradjevniDio.ChkTransmisijskiSelected)
                    list.Add(o);
            }
            return list;
        }

        /// <summary>
        /// A·(U + ΔU_TM) of one building part; the flat correction ΔU_TM is added only when the
        /// thermal bridges are not calculated one by one.
        /// </summary>
        public float GetHdGradjevniDio(GradjevniDio gd)
        {
            // Example: A = 20 m², U = 0.30 and a flat correction of 0.05 W/m²K give 20·0.35 = 7.0
            // W/K when bridges are not calculated one by one, or 20·0.30 = 6.0 W/K when they are.
            float u = gd.LogProracunU.U;
            if (!Zona.KorekcijaToplinskihMostova.ChkProracun)
                u += Zona.KorekcijaToplinskihMostova.Koeficijent;
            float h = gd.Agd * u;
            // A product that NumberIsValid rejects counts as 0, so one bad part adds nothing
            // instead of spoiling the sum.
            return SharedGlobals.NumberIsValid(h) ? h : 0f;
        }

        /// <summary>
        /// Shared guard for every stored sum: a value that NumberIsValid rejects is stored as 0.
        /// </summary>
        private static float Valid(float value)
        {
            return SharedGlobals.NumberIsValid(value) ? value : 0f;
        }

        /// <summary>
        /// Recalculates every coefficient of the zone from its building parts, openings, ground
        /// losses, unheated-space losses, adjacent-building losses and thermal bridges.
        /// </summary>
        public void AzurirajProracunTransmisijskihGubitaka()
        {
            // Without a zone nothing is recalculated, no event is raised, and the previous values
            // stay.
            if (Zona == null)
                return;

            float hdGd = 0f;
            foreach (GradjevniDio gd in GetGradjevniDijeloviHd())
                hdGd += GetHdGradjevniDio(gd);
            _hdGradjevniDijelovi = Valid(hdGd);

            float hdO = 0f;
            // Opening values are summed without a per-term check. If the total fails
            // NumberIsValid, the whole opening sum becomes 0.
            foreach (Otvor o in GetOtvoriHd())
                hdO += o.IzracunTransmisijskiGubitak();
            _hdOtvori = Valid(hdO);

            _hdToplinskiMostovi = Valid(ToplinskiMostCollection.Instance.GetSumaToplinskiMostovi(Zona));

            float hu = 0f;
            // Only the unheated-space and adjacent-building losses linked to this record count,
            // not all of those in the collections.
            foreach (NegrijaniGubitak ng in NegrijaniGubitakCollection.Instance.GetListByTransmisijskiGubitak(this))
                hu += ng.Hu;
            _hu = Valid(hu);

            float ha = 0f;
            foreach (GubitakSusjedni gs in GubitakSusjedniCollection.Instance.GetListByTransmisijskiGubitak(this))
                ha += gs.Ha;
            _ha = Valid(ha);

            List<GubitakTloGeneric> tlo = GubitakTloGenericCollection.Instance.GetListByZone(Zona);
            float hgSum = 0f;
            // For each month, that month's entry from every ground element of the zone is added
            // up. With no ground elements, all twelve values stay 0.
            for (int i = 0; i < 12; i++)
            {
                float hgmH = 0f, hgmC = 0f, fim = 0f;
                foreach (GubitakTloGeneric g in tlo)
                {
                    hgmH += g.HgmH[i];
                    hgmC += g.HgmC[i];
                    fim += g.Fim[i];
                }
                _hgmH[i] = Valid(hgmH);
                _hgmC[i] = Valid(hgmC);
                _fi_m_g[i] = Valid(fim);
            }
            // Hg,avg is the floors' steady-state Hg; the monthly Hg,m (Φm / (θint - θe,m)) swing far out in summer.
            foreach (GubitakTloGeneric g in tlo)
                hgSum += g.Hg;
            _hg_avg = Valid(hgSum);

            // Uses Hd, Hu and Ha as just stored above, so this loop must come after those sums.
            // Example: Hd 120, Hg,m,H 15, Hu 8 and Ha 2 W/K give HtrmH 145 W/K for that month.
            for (int i = 0; i < 12; i++)
            {
                _htrmH[i] = Hd + _hgmH[i] + Hu + Ha;
                _htrmC[i] = Hd + _hgmC[i] + Hu + Ha;
            }

            // A zone without a partition wall type gets A_m = 0, and so H_tr_ms = 0. Example: an
            // Am factor of 2.5 and Af of 100 m² give A_m 250 m² and H_tr_ms 9.1·250 = 2275 W/K.
            float amKoeficijent = Zona.TipPregradnihZidova != null ? Zona.TipPregradnihZidova.AmKoeficijent : 0f;
            _a_m = Valid(amKoeficijent * Zona.Af);
            // Example for H_tr_em: H_tr_op 100 and H_tr_ms 2275 W/K give 1/(0.01 − 0.00044) ≈
            // 104.6 W/K. Float division by zero yields infinity, not an exception, so a zero
            // H_tr_op or H_tr_ms is left to Valid.
            _h_tr_ms = Valid(h_ms * _a_m);
            // 1/H_tr_em = 1/H_tr_op - 1/H_tr_ms (HRN EN ISO 13790, 12.2.2).
            _h_tr_em = Valid(1f / (1f / H_tr_op - 1f / _h_tr_ms));

            // The city comes from the project. With no city, or with fewer than m+1 months of
            // hourly temperatures, te is taken as 0 °C.
            Grad grad = logNewProject.Instance.Grad;
            for (int m = 0; m < 12; m++)
            {
                for (int h = 0; h < 24; h++)
                {
                    float te = grad != null && grad.TemperatureSatni.Count > m ? grad.TemperatureSatni[m].Temperature[h] : 0f;
                    // H_tr has no ground term. Example: H_tr 150 W/K, a set point of 20 °C and te
                    // of −5 °C give 150·25 = 3750 W. For cooling, a te above Ti_C gives a negative
                    // flow.
                    _q_tr_H_Satni[m][h] = Valid(H_tr * (Zona.Theta_int_set_H - te));
                    _q_tr_C_Satni[m][h] = Valid(H_tr * (Zona.Ti_C - te));
                }
            }

            // Errors are refreshed before ProracunChanged, so listeners see the current error
            // state.
            CheckObjectValidity();
            OnProracunChanged();
            OnPropertyValueChanged();
        }

        public void RefreshPropertiesVisibility()
        {
            // Visibility follows the project and building type held in SharedGlobals.
            ChangePropertiesVisibility(this, SharedGlobals.Instance.VrstaProjektaVisibleAttribute, SharedGlobals.Instance.VrstaObjektaVisibleAttribute);
        }

        #endregion

        #region Errors

        /// <summary>
        /// Registers the three checks once. CheckObjectValidity only switches their Active flags,
        /// so the codes here must match the ones looked up there.
        /// </summary>
        protected override void InitializeErrorList()
        {
            base.InitializeErrorList();
            // The zone name is passed as a string when the errors are registered, with an empty
            // string for a record without a zone.
            string naziv = Zona != null ? Zona.NazivZone : "";
            ErrorList.AddError("TG-01", "Nije definiran niti jedan građevni dio ni otvor prema vanjskom prostoru (Hd = 0)!",
                "Transmisijski gubici", this, CustomErrorType.Warning, naziv);
            ErrorList.AddError("TG-02", "Gubici preko negrijanih prostora sadrže greške!",
                "Transmisijski gubici", this, CustomErrorType.Error, naziv);
            ErrorList.AddError("TG-03", "Gubici kroz susjedne zgrade sadrže greške!",
                "Transmisijski gubici", this, CustomErrorType.Error, naziv);
        }

        public override void CheckObjectValidity()
        {
            base.CheckObjectValidity();
            // TG-01 follows the stored sums, so before the first recalculation Hd is 0 and the
            // warning is active.
            ErrorList.GetError("TG-01").Active = Hd <= 0f;
            ErrorList.GetError("TG-02").Active = NegrijaniGubitakCollection.Instance.CheckErrorsExist(this);
            ErrorList.GetError("TG-03").Active = GubitakSusjedniCollection.Instance.CheckErrorsExist(this);
        }

        #endregion

        #region Parametri

        [IdejniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [Browsable(false)]
        public override string ObjectName { get { return "Transmisijski gubici"; } }

        [Category(catOsnovniPodaci)]
        [Description("Identifikacijski broj.")]
        [DisplayName(@"#")]
        [ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true, "TransmisijskiGubici")]
        [AutoIncrement(true)]
        [Browsable(false)]
        public int Id
        {
            get { return _id; }
            private set
            {
                // The change notice is raised only when the value actually differs.
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        [ForeignKey("Zone", typeof(Zona))]
        public int IdZone
        {
            // 0 stands for no zone.
            get { return Zona != null ? Zona.Id : 0; }
            // The zone is resolved through ZonaCollection.Find, and the Zona setter then saves
            // IdZone whenever the zone changes.
            set { Zona = ZonaCollection.Instance.Find(value); }
        }

        [Browsable(false)]
        public Zona Zona
        {
            get { return _zona; }
            set
            {
                if (_zona != value)
                {
                    _zona = value;
                    OnPropertyValueChanged();
                    // The update writes only the IdZone column, after listeners have been told of
                    // the change.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZone"));
                }
            }
        }

        [Category(catOsnovniPodaci)]
        [DisplayName("Zona")]
        [Description("Zona kojoj pripadaju transmisijski gubici.")]
        [ReadOnly(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public string strZona { get { return Zona != null ? Zona.NazivZone : ""; } }

        /// <summary>Hd = Σ A·(U + ΔU_TM) + Σ Uw·Aw·n + Σ ψ·l [W/K].</summary>
        [Browsable(false)]
        public float Hd { get { return _hdGradjevniDijelovi + _hdOtvori + _hdToplinskiMostovi; } }

        [Browsable(false)]
        public float HdGradjevniDijelovi { get { return _hdGradjevniDijelovi; } }

        [Browsable(false)]
        public float HdOtvori { get { return _hdOtvori; } }

        [Browsable(false)]
        public float HdToplinskiMostovi { get { return _hdToplinskiMostovi; } }

        [Category(catHd)]
        [DisplayName("Hd")]
        [Description("Koeficijent transmisijske izmjene topline prema vanjskom prostoru, uključujući otvore i toplinske mostove [W/K].")]
        [ReadOnly(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public string strHd { get { return string.Format("{0:0.000}", Hd); } }

        [Category(catHd)]
        [DisplayName("Hd - građevni dijelovi")]
        [Description("Gubici kroz neprozirne građevne dijelove prema vanjskom prostoru, Σ A·(U + ΔU_TM) [W/K].")]
        [ReadOnly(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public string StrHdGradjevniDijelovi { get { return string.Format("{0:0.000}", HdGradjevniDijelovi); } }

        [Category(catHd)]
        [DisplayName("Hd - otvori")]
        [Description("Gubici kroz vanjske otvore, Σ Uw·Aw·n [W/K].")]
        [ReadOnly(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public string StrHdOtvori { get { return string.Format("{0:0.000}", HdOtvori); } }

        [Category(catHd)]
        [DisplayName("Hd - toplinski mostovi")]
        [Description("Gubici kroz toplinske mostove, Σ ψ·l [W/K].")]
        [ReadOnly(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public string StrHdToplinskiMostovi { get { return string.Format("{0:0.000}", HdToplinskiMostovi); } }

        /// <summary>
        /// The stored arrays themselves are returned, so a caller writing into them changes this
        /// record's values until the next recalculation.
        /// </summary>
        [Browsable(false)]
        public float[] HgmH { get { return _hgmH; } }

        [Browsable(false)]
        public float[] HgmC { get { return _hgmC; } }

        /// <summary>Monthly heat flow to the ground Φm of all ground losses of the zone [W].</summary>
        [Browsable(false)]
        public float[] Fi_m_g { get { return _fi_m_g; } }

        [Browsable(false)]
        public float Hg_avg { get { return _hg_avg; } }

        [Category(catHg)]
        [DisplayName("Hg,avg")]
        [Description("Uprosječeni koeficijent transmisijske izmjene topline prema tlu [W/K].")]
        [ReadOnly(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public string StrHg_avg { get { return string.Format("{0:0.000}", Hg_avg); } }

        [Category(catHg)]
        [DisplayName("Hg,m,H")]
        [Description("Ukupni izračunati mjesečni koeficijenti transmisijske izmjene prema tlu za grijanje [W/K].")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(true)]
        public UkupniMjesecniHgIzracunatiGrijanje UkupniMjesecniHgGrijanje { get { return new UkupniMjesecniHgIzracunatiGrijanje(this); } }

        /// <summary>
        /// A new wrapper is created on every read, so it always shows the current monthly values.
        /// </summary>
        [Category(catHg)]
        [DisplayName("Hg,m,C")]
        [Description("Ukupni izračunati mjesečni koeficijenti transmisijske izmjene prema tlu za hlađenje [W/K].")]
        [ReadOnly(true)]
        [Browsable(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(true)]
        public UkupniMjesecniHgIzracunatiHladjenje UkupniMjesecniHgHladjenje { get { return new UkupniMjesecniHgIzracunatiHladjenje(this); } }

        [Browsable(false)]
        public float Hu { get { return _hu; } }

        [Category(catHu)]
        [DisplayName("Hu")]
        [Description("Suma gubitaka preko negrijanih prostora [W/K], prema normi HRN EN 13789.")]
        [ReadOnly(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public string strHu { get { return string.Format("{0:0.000}", Hu); } }

        [Browsable(false)]
        public float Ha { get { return _ha; } }

        [Category(catHa)]
        [DisplayName("Ha")]
        [Description("Suma gubitaka kroz susjedne zgrade [W/K], prema normi HRN EN 13789.")]
        [ReadOnly(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public string strHa { get { return string.Format("{0:0.000}", Ha); } }

        /// <summary>Htr,m = Hd + Hg,m + Hu + Ha for heating, by month [W/K].</summary>
        [Browsable(false)]
        public float[] HtrmH { get { return _htrmH; } }

        [Browsable(false)]
        public float[] HtrmC { get { return _htrmC; } }

        /// <summary>
        /// Uses the steady-state Hg_avg rather than the monthly Hg,m values.
        /// </summary>
        [Browsable(false)]
        public float Htr_avg { get { return Hd + Hg_avg + Hu + Ha; } }

        [Category(catOsnovniPodaci)]
        [DisplayName("Htr,avg")]
        [Description("Uprosječeni koeficijent transmisijske izmjene topline, Hd + Hg,avg + Hu + Ha [W/K].")]
        [ReadOnly(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        public string StrHtr_avg { get { return string.Format("{0:0.000}", Htr_avg); } }

        /// <summary>Transmission through the openings (hourly method) [W/K].</summary>
        [Browsable(false)]
        public float H_tr_w { get { return _hdOtvori; } }

        /// <summary>Transmission through the opaque parts (hourly method); the ground is taken by Fi_m_g [W/K].</summary>
        [Browsable(false)]
        public float H_tr_op { get { return _hdGradjevniDijelovi + _hdToplinskiMostovi + Hu + Ha; } }

        /// <summary>
        /// Together these equal Hd + Hu + Ha, because H_tr_w and H_tr_op between them hold every Hd
        /// part.
        /// </summary>
        [Browsable(false)]
        public float H_tr { get { return H_tr_w + H_tr_op; } }

        [Browsable(false)]
        public float A_m { get { return _a_m; } }

        [Browsable(false)]
        public float H_tr_ms { get { return _h_tr_ms; } }

        [Browsable(false)]
        public float H_tr_em { get { return _h_tr_em; } }

        [Category(catSatni)]
        [DisplayName("H tr,w")]
        [Description("Koeficijent transmisijske izmjene topline kroz otvore [W/K].")]
        [ReadOnly(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(true)]
        public string StrH_tr_w { get { return string.Format("{0:0.00}", H_tr_w); } }

        [Category(catSatni)]
        [DisplayName("H tr,op")]
        [Description("Koeficijent transmisijske izmjene topline kroz neprozirne građevne dijelove [W/K].")]
        [ReadOnly(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(true)]
        public string StrH_tr_op { get { return string.Format("{0:0.00}", H_tr_op); } }

        [Category(catSatni)]
        [DisplayName("H tr")]
        [Description("Ukupni koeficijent transmisijske izmjene topline, H tr,w + H tr,op [W/K].")]
        [ReadOnly(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(true)]
        public string StrH_tr { get { return string.Format("{0:0.00}", H_tr); } }

        [Category(catSatni)]
        [DisplayName("A m")]
        [Description("Efektivna površina mase [m²].")]
        [ReadOnly(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(true)]
        public string StrA_m { get { return string.Format("{0:0.00}", A_m); } }

        [Category(catSatni)]
        [DisplayName("H tr,ms")]
        [Description("Koeficijent izmjene topline između čvora mase i čvora površine, h ms · A m [W/K].")]
        [ReadOnly(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(true)]
        public string StrH_tr_ms { get { return string.Format("{0:0.00}", H_tr_ms); } }

        [Category(catSatni)]
        [DisplayName("H tr,em")]
        [Description("Koeficijent izmjene topline između vanjskog prostora i čvora mase [W/K].")]
        [ReadOnly(true)]
        [Browsable(true)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(true)]
        public string StrH_tr_em { get { return string.Format("{0:0.00}", H_tr_em); } }

        /// <summary>Hourly transmission heat flow of the characteristic day, [month][hour] [W].</summary>
        [Browsable(false)]
        public float[][] Q_tr_H_Satni { get { return _q_tr_H_Satni; } }

        [Browsable(false)]
        public float[][] Q_tr_C_Satni { get { return _q_tr_C_Satni; } }

        #endregion

        #region Events

        /// <summary>
        /// Ignores the sender and args: any notification triggers the full recalculation.
        /// </summary>
        private void DefaultHandler_ProracunChange(object sender, EventArgs e)
        {
            AzurirajProracunTransmisijskihGubitaka();
        }

        private void Zona_CmChanged(object sender, EventArgs e)
        {
            // Cm (the mass type's Cm × Af) changes with Af and with the mass type, as A_m (its Am
            // factor × Af) does; the event is static, so only this zone's own is followed.
            if (sender == Zona)
                AzurirajProracunTransmisijskihGubitaka();
        }

        /// <summary>
        /// Only raises this record's ErrorsListChange. TransmisijskiGubitak_ErrorsListChange then
        /// re-checks validity and passes the change on.
        /// </summary>
        private void DefaultHandler_ErrorsListChange(object sender, EventArgs e)
        {
            OnErrorsListChange();
        }

        private void TransmisijskiGubitak_ErrorsListChange(object sender, EventArgs e)
        {
            CheckObjectValidity();
            OnErrorsListChanged();
        }

        public event EventHandler ProracunChanged;
        private void OnProracunChanged()
        {
            // Not raised while the application is Loading. The sender is this record, and the args
            // are null.
            if (ProracunChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                ProracunChanged(this, null);
        }

        #endregion
    }
}
