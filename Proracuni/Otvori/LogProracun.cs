/*
 * Computes heat-transfer values for one ProracunOtvor opening (surface resistances Rsi and Rse,
 * frame Uf, glazing Ug and overall Uw) and shows them as read-only, formatted property-grid
 * entries. The constructor binds to the opening, loads its stored row from the Otvori table and
 * subscribes to the opening's ProracunChange event, whose handler passes control back to the
 * opening. RefreshProracun runs the steps in a fixed order: IzracunajRSie, then PostaviUf, then
 * OdrediUgVrijednosti, then KorigirajUw. Each step reads values set by the earlier ones. The Uw
 * helpers snap Uf to a fixed grid, clamp Ug per glazing type and read or linearly interpolate rows
 * of singleton lookup tables. A result of -1 marks a value that could not be computed and is
 * displayed as a message instead of a number.
 */
using Basics;
using DataBase;
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;

namespace Proracuni.Otvori
{
    /// <summary>
    /// The expandable converter lets a property grid show this object's public properties as a
    /// nested node. The class holds the computed results for one ProracunOtvor and stays attached
    /// to it through the opening's ProracunChange event.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class LogProracun : Logika
    {
        #region Construction and Destruction
        /// <summary>
        /// SetupFields must run first because it assigns Otvor, which both the query and
        /// SubscribeEvents read. Defaults are set before the row is loaded, so anything read from
        /// the row replaces them. If no row has the opening's Id, the zeroed defaults remain and
        /// the object is still subscribed.
        /// </summary>
        public LogProracun(ProracunOtvor otvor)
            : base()
        {
            SetupFields(otvor);
            var drLogProracun = ManageDB.GetDataReader("SELECT * FROM Otvori WHERE Id = '" + otvor.Id + "'");
            // Only the first returned row is used. When Read returns false, loading is skipped.
            if (drLogProracun.Read()) FillObject(drLogProracun);
            drLogProracun.Close();
            SubscribeEvents();
        }
        private void SetupFields(ProracunOtvor otvor)
        {
            // This is the same table the constructor queries by the opening's Id.
            this.CorrespondingTable = "Otvori";
            // Assigned through the property, so a change notification is raised when the opening
            // differs from the current one.
            Otvor = otvor;
            // All results start at 0. The string properties show 0 as 0.00, not as the
            // cannot-compute message reserved for -1.
            this._rsi = 0.0F;
            this._rse = 0.0F;
            this._uw = 0.0F;
            this._uw1 = 0.0F;
            this._uw2 = 0.0F;
            this._uf = 0.0F;
            this._ug = 0.0F;
            this._ug1 = 0.0F;
            this._ug2 = 0.0F;          
        }
        /// <summary>
        /// The bare throw rethrows the same exception with its original stack trace, so a failure
        /// while filling the object propagates out of the constructor.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            try
            {
                InitializeObject(this, dr);
            }
            catch(Exception)
            {
                throw;
            }                
        }
        /// <summary>
        /// Detaches from the opening's event. Until this runs, the opening's event list keeps a
        /// reference to this instance and will keep calling its handler.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            UnSubscribeEvents();
            objectToDispose = null;
            GC.Collect();
        }
        #endregion
        #region Events
        private void SubscribeEvents()
        {
            this.Otvor.ProracunChange += new EventHandler(Otvor_ProracunChange);
        }
        private void UnSubscribeEvents()
        {
            // A fresh delegate removes the handler added in SubscribeEvents, because delegates
            // compare equal when their target and method match.
            this.Otvor.ProracunChange -= new EventHandler(Otvor_ProracunChange);
        }
        #endregion
        #region Parameters
        /// <summary>
        /// Hidden from the grid and from every project-type view. The getter always returns the
        /// same fixed label.
        /// </summary>
        [Browsable(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public override string ObjectName
        {
            get { return "Proračun otvora"; }
        }
        #endregion      
        #region Properties
        /// <summary>
        /// The opening whose data every calculation reads. It is set once by SetupFields and is
        /// kept private and non-browsable, so it does not appear in the grid.
        /// </summary>
        private ProracunOtvor _otvor;
        [Browsable(false)]
        private ProracunOtvor Otvor
        {
            get { return _otvor; }
            set { if (_otvor != value) { _otvor = value; OnPropertyValueChanged(); } }
        }
        /// <summary>
        /// Each result follows the same pattern: a float backing field, a hidden float property
        /// whose private setter raises OnPropertyValueChanged only when the value actually changes,
        /// and a read-only string view listed in the grid under catProracuni.
        /// </summary>
        private float _rsi;
        [Browsable(false)]
        public float Rsi
        {
            get { return _rsi; }
            private set { if (_rsi != value) { _rsi = value; OnPropertyValueChanged(); } }
        }
        [DisplayName("Rsi")]
        [Description("Površinski toplinski otpor otvora (unutranja strana).")]
        [ReadOnly(true)]
        [Category(catProracuni)]
        public string strRsi
        {
            // Surface resistances are shown with four decimals, so 0.13 appears as 0.1300. The U
            // values below use two decimals.
            get { return string.Format("{0:0.0000}", Rsi); }
        }
        private float _rse;
        [Browsable(false)]
        public float Rse
        {
            get { return _rse; }
            private set { if (_rse != value) { _rse = value; OnPropertyValueChanged(); } }
        }
        [DisplayName("Rse")]
        [Description("Površinski toplinski otpor otvora (vanjska strana).")]
        [ReadOnly(true)]
        [Category(catProracuni)]
        public string strRse
        {
            get { return string.Format("{0:0.0000}", Rse); }
        }
        private float _uf;
        [Browsable(false)]
        public float Uf
        {
            get { return _uf; }
            private set { if (_uf != value) { _uf = value; OnPropertyValueChanged(); } }
        }
        [DisplayName("Uf")]
        [Description("Koeficijent prolaska topline kroz okvir otvora.")]
        [ReadOnly(true)]
        [Category(catProracuni)]
        public string strUf
        {
            get
            {
                // -1 is what IzracunajUf returns when Uf cannot be derived, for example for an
                // unsupported number of frame thicknesses or a zero d1 on a metal frame.
                if (Uf == -1.0F)
                    return "Ne može se izračunati";
                return string.Format("{0:0.00}", Uf);
            }
        }
        private float _ug;
        [Browsable(false)]
        public float Ug
        {
            get { return _ug; }
            private set { if (_ug != value) { _ug = value; OnPropertyValueChanged(); } }
        }
        [DisplayName("Ug")]
        [Description("Koeficijent prolaska topline kroz staklenu površinu.")]
        [ReadOnly(true)]
        [Category(catProracuni)]
        public string strUg
        {
            get
            {
                if (Ug == -1.0F)
                    return "Ne može se izračunati";
                return string.Format("{0:0.00}", Ug);
            }
        }
        private float _ug1;
        [Browsable(false)]
        public float Ug1
        {
            get { return _ug1; }
            private set { if (_ug1 != value) { _ug1 = value; OnPropertyValueChanged(); } }
        }
        [DisplayName("Ug1")]
        [Description("Koeficijent prolaska topline kroz prvu staklenu površinu.")]
        [ReadOnly(true)]
        [Category(catProracuni)]
        public string strUg1   
        {
            get
            {
                if (Ug1 == -1.0F)
                    return "Ne može se izračunati";
                return string.Format("{0:0.00}", Ug1);
            }
        }
        private float _ug2;
        [Browsable(false)]
        public float Ug2
        {
            get { return _ug2; }
            private set { if (_ug2 != value) { _ug2 = value; OnPropertyValueChanged(); } }
        }
        /// <summary>
        /// This string view has no grid attributes, so it is listed under its member name in the
        /// default category.
        /// </summary>
        public string strUg2
        {
            get
            {
                if (Ug2 == -1.0F)
                    return "Ne može se izračunati";
                return string.Format("{0:0.00}", Ug2);
            }
        }
        private float _uw1;
        [Browsable(false)]
        public float Uw1
        {
            get { return _uw1; }
            private set { if (_uw1 != value) { _uw1 = value; OnPropertyValueChanged(); } }
        }
        [DisplayName("Uw1")]
        [Description("Koeficijent prolaska topline kroz prvu staklenu površinu.")]
        [ReadOnly(true)]
        [Category(catProracuni)]
        public string strUw1
        {
            get
            {
                if (Uw1 == -1.0F)
                    return "Ne može se izračunati";
                return string.Format("{0:0.00}", Uw1);
            }
        }
        private float _uw2;
        [Browsable(false)]
        public float Uw2
        {
            get { return _uw2; }
            private set { if (_uw2 != value) { _uw2 = value; OnPropertyValueChanged(); } }
        }
        [DisplayName("Uw2")]
        [Description("Koeficijent prolaska topline kroz drugu staklenu površinu.")]
        [ReadOnly(true)]
        [Category(catProracuni)]
        public string strUw2
        {
            get
            {
                if (Uw2 == -1.0F)
                    return "Ne može se izračunati";
                return string.Format("{0:0.00}", Uw2);
            }
        }
        private float _uw;
        [Browsable(false)]
        public float Uw
        {
            get { return _uw; }
            private set { if (_uw != value) { _uw = value; OnPropertyValueChanged(); } }
        }
        [DisplayName("Uw")]
        [Description("Koeficijenta prolaska topline kroz otvor.")]
        [ReadOnly(true)]
        [Category(catProracuni)]
        public string strUw
        {
            get
            {
                if (Uw == -1.0F)
                    return "Ne može se izračunati";
                return string.Format("{0:0.00}", Uw);
            }
        }
        /// <summary>
        /// Selects the OkvirPsiCollection row used by OdrediPsi. IzracunajUf sets it to 1, 2 or 3
        /// depending on the frame branch, so IzracunajUf must run before OdrediUgVrijednosti. Its
        /// setter raises no notification.
        /// </summary>
        private int _tipZaPsi;
        [Browsable(false)]
        public int TipZaPsi
        {
            get { return _tipZaPsi; }
            set { this._tipZaPsi = value; }
        }
        /// <summary>
        /// Gives the lowest emissivity among the opening's panes. The value 100 stands in for a
        /// missing second pane, so the first pane's value wins. For example, 0.89 and 0.1 give 0.1.
        /// With no first pane the result is 0, even if a second pane exists.
        /// </summary>
        [Browsable(false)]
        public float EpsilonMin
        {
            get 
            {
                if (Otvor.Ppp1 != null)
                {
                    float epsilon1 = Otvor.Ppp1.Epsilon;
                    float epsilon2 = 100.0F;
                    if (Otvor.Ppp2 != null)
                        epsilon2 = Otvor.Ppp2.Epsilon;                    
                    if (epsilon2 < epsilon1)
                        return epsilon2;
                    else
                        return epsilon1;
                }
                return 0.0F;
            }
        }
        #endregion
        #region Functions
        #region Proracun
        /// <summary>
        /// Writes the backing fields directly, so no change notification is raised. Rsi and Rse
        /// must be set before IzracunajUf and OdrediUgVrijednosti, which both read them.
        /// </summary>
        public void IzracunajRSie()
        {
            _rse = 0.04F;
            // An emissivity of exactly 0.89 uses the fixed 0.13. The formula below would give
            // 1/(4.4+3.6) = 0.125 for that case.
            if (EpsilonMin == 0.89F)
                _rsi = 0.13F;
            else
            {
                // Example with epsilon 0.1: 4.4*0.1/0.89 ≈ 0.494, plus 3.6 gives 4.094, so Rsi ≈
                // 0.244. With no first pane, epsilon 0 gives 1/3.6 ≈ 0.278.
                float numerator = 4.4F * EpsilonMin / 0.89F;
                float denominator = 3.6F;
                float partSum = numerator + denominator;
                // partSum is zero only for a negative emissivity near -0.728. The guard sets Rsi
                // to 0 instead of dividing.
                if (partSum == 0)
                    _rsi = 0;
                else
                    _rsi = 1.0F / partSum;
            }            
        }
        /// <summary>
        /// The frame type in TipOkvira.Id selects the method. Type 2 returns the stored Uf. Type 1
        /// looks up a table keyed by half the summed thicknesses. Type 3 uses a metal-frame
        /// formula. Any other type gives -1. Besides returning the result, the method sets
        /// TipZaPsi, and the type-1 interpolation branch also writes the Uf property.
        /// </summary>
        public float IzracunajUf()
        {
            float uf = 0.0F;
            if (Otvor.TipOkvira.Id == 2)
            {
                // Writing the field directly has the same effect as the property here, because the
                // TipZaPsi setter raises no notification.
                _tipZaPsi = 1;
                uf = Otvor.VrstaOkvira.Uf;
                // This early return skips the validity check at the end of the method.
                return uf;
            }
            else if (Otvor.TipOkvira.Id == 1)
            {
                TipZaPsi = 1;
                float sumD = 0.0F;
                float halfD = 0.0F;
                // Only 2, 3 or 4 thicknesses are summed. Any other count returns -1 at once, which
                // is shown as the cannot-compute message.
                switch (Otvor.VrstaOkvira.BrojDebljina)
                {
                    case 2:
                        sumD = Otvor.d1 + Otvor.d2;
                        break;
                    case 3:
                        sumD = Otvor.d1 + Otvor.d2 + Otvor.d3;
                        break;
                    case 4:
                        sumD = Otvor.d1 + Otvor.d2 + Otvor.d3 + Otvor.d4;
                        break;
                    default:
                        uf = -1.0F;
                        return uf;
                }
                // Half the summed thicknesses is clamped to the first and last df of
                // DrvoUFCollection, which the code treats as the table's low and high ends. For
                // example, d1 = 40 and d2 = 50 give 45.
                halfD = sumD / 2.0F;
                if (halfD < DrvoUFCollection.Instance[0].df)
                    halfD = DrvoUFCollection.Instance[0].df;
                if (halfD > DrvoUFCollection.Instance[DrvoUFCollection.Instance.Count - 1].df)
                    halfD = DrvoUFCollection.Instance[DrvoUFCollection.Instance.Count - 1].df;
                // An exact df match returns uf1 for TvrdocaDrva 0 and uf2 for any other hardness,
                // without interpolating.
                foreach (DrvoUF entry in DrvoUFCollection.Instance)
                {
                    if (entry.df == halfD)
                    {
                        if (Otvor.TvrdocaDrva == 0)
                            uf = entry.uf1;
                        else
                            uf = entry.uf2;
                        return uf;
                    }
                }
                for (int i = 0; i < DrvoUFCollection.Instance.Count; i++)
                {
                    // Linear interpolation between neighbouring rows. Because of the clamp, halfD
                    // never exceeds the last df, so i+1 stays in range once a match is found. This
                    // branch assigns the Uf property rather than the local variable, so it raises
                    // a change notification before returning.
                    if (halfD > DrvoUFCollection.Instance[i].df && halfD < DrvoUFCollection.Instance[i + 1].df)
                    {
                        // The variable named upper holds the row with the smaller df. Example with
                        // rows df 40 (uf1 2.0) and df 50 (uf1 1.8) and halfD 45: 2.0 + 5*(-0.2/10)
                        // = 1.9.
                        DrvoUF upper = DrvoUFCollection.Instance[i];
                        DrvoUF lower = DrvoUFCollection.Instance[i + 1];
                        if (Otvor.TvrdocaDrva == 0)
                            Uf = upper.uf1 + (halfD - upper.df) * (lower.uf1 - upper.uf1) / (lower.df - upper.df);
                        else
                            Uf = upper.uf2 + (halfD - upper.df) * (lower.uf2 - upper.uf2) / (lower.df - upper.df);
                        return Uf;
                    }
                }
            }
            else if (Otvor.TipOkvira.Id == 3)
            {
                float ufo = 0.0F;
                // A non-zero Ufo on the frame variant is used directly with TipZaPsi 3. Otherwise
                // Ufo is taken from MetalUFoCollection by d1, with TipZaPsi 2.
                if (Otvor.VrstaOkvira.Ufo != 0.0F)
                {
                    TipZaPsi = 3;
                    ufo = Otvor.VrstaOkvira.Ufo;
                }
                else
                {
                    TipZaPsi = 2;
                    // A zero d1 returns -1 before the table is consulted.
                    if (Otvor.d1 == 0)
                        return -1.0F;
                    // The clamp writes back into Otvor.d1, so the opening's own value is changed
                    // to the table's first or last d.
                    if (Otvor.d1 < MetalUFoCollection.Instance[0].d)
                        Otvor.d1 = MetalUFoCollection.Instance[0].d;
                    if (Otvor.d1 > MetalUFoCollection.Instance[MetalUFoCollection.Instance.Count - 1].d)
                        Otvor.d1 = MetalUFoCollection.Instance[MetalUFoCollection.Instance.Count - 1].d;
                    // Both loops run. The first takes an exact match, and the second interpolates
                    // when d1 falls strictly between two neighbouring rows. If neither applies,
                    // ufo stays 0.
                    foreach (MetalUFo entry in MetalUFoCollection.Instance)
                        if (entry.d == Otvor.d1)
                            ufo = entry.ufo;
                    for (int i = 0; i < MetalUFoCollection.Instance.Count; i++)
                        if (Otvor.d1 > MetalUFoCollection.Instance[i].d && Otvor.d1 < MetalUFoCollection.Instance[i + 1].d)
                        {
                            MetalUFo upper = MetalUFoCollection.Instance[i];
                            MetalUFo lower = MetalUFoCollection.Instance[i + 1];
                            ufo = upper.ufo + (Otvor.d1 - upper.d) * (lower.ufo - upper.ufo) / (lower.d - upper.d);
                        }
                }
                // The 0.17 taken from 1/ufo is replaced by the opening's own resistances weighted
                // by the area ratios. Example: ufo 5.0, Rsi 0.13, Rse 0.04 and both ratios 1 give
                // 1/5 - 0.17 = 0.03, then 0.13 + 0.03 + 0.04 = 0.20, so Uf = 5.0.
                float denominator = 1.0F / ufo - 0.17F;
                uf = 1.0F / (Rsi * (Otvor.Afi / Otvor.Adi) + denominator + Rse * (Otvor.Afe / Otvor.Ade));
            }
            else
                uf = -1.0F;
            // A result that SharedGlobals.NumberIsValid rejects becomes 0. The earlier return
            // statements bypass this check, and a timber lookup that found no bracketing rows
            // arrives here with uf still 0.
            if (!SharedGlobals.NumberIsValid(uf))
                uf = 0.0F;
            return uf;
        }
        /// <summary>
        /// Runs IzracunajUf and stores the result through the Uf setter, so a notification is
        /// raised only if the value changed. Any rejected number is stored as 0.
        /// </summary>
        public void PostaviUf()
        {
            float uf = 0.0F;
            uf = IzracunajUf();
            if (!SharedGlobals.NumberIsValid(uf))
                uf = 0;
            Uf = uf;
        }
        /// <summary>
        /// Computes all Ug and Uw values for a TipOtvora 1 opening that has a first pane, using
        /// Rsi, Rse, Uf and TipZaPsi from the earlier steps. In every other case, including
        /// variants 2 and 3 without a second pane, all six values are stored as 0. The results are
        /// written through the setters at the end.
        /// </summary>
        public void OdrediUgVrijednosti()
        {
            float uw = 0.0F;
            float uw1 = 0.0F;
            float uw2 = 0.0F;
            float ug1 = 0.0F;
            float ug2 = 0.0F;
            float ug = 0.0F;
            if (Otvor.Ppp1 != null)
            {
                float epsilon = Otvor.Ppp1.Epsilon;
                if (Otvor.TipOtvora.Id == 1)
                {
                    // VrstaProzora 1 uses one pane. Ug1 and Ug2 stay 0, and Uw comes from a table
                    // chosen by the frame share.
                    if (Otvor.VrstaProzora.Id == 1)
                    {
                        ug1 = 0.0F;
                        ug2 = 0.0F;
                        // Debljina is scaled by 1/1000 before it is divided by the glass Lambda.
                        // The local named lambda holds this scaled thickness, not a conductivity.
                        float lambda = Otvor.Ppp1.Debljina / 1000F;
                        // Ostakljenje 1 treats the pane as a single layer. For example, Debljina 4
                        // with Lambda 1.0, Rse 0.04 and Rsi 0.13 gives 1/(0.04+0.004+0.13) ≈ 5.75.
                        // Other values take Ug from UgGlazingCollection.
                        if (Otvor.Ppp1.Ostakljenje == 1)
                            ug = 1.0F / (Rse + lambda / Otvor.Ppp1.VrstaStakla.Lambda + Rsi);
                        else
                            ug = UgGlazingCollection.Instance.GetUg(Otvor.Ppp1);
                        // A frame share of at least 0.25 reads the UwVrijednostP table through
                        // OdrediUw1. A smaller share reads the UwVrijednostD table through
                        // OdrediUw2. For example, PlostinaF 0.3 of PlostinaW 1.5 gives 0.2 and
                        // uses OdrediUw2.
                        if (((Otvor.PlostinaF) / (Otvor.PlostinaW)) >= 0.25)
                            uw = OdrediUw1(Otvor.Ppp1.Ostakljenje, ug);
                        if (((Otvor.PlostinaF) / (Otvor.PlostinaW)) < 0.25)
                            uw = OdrediUw2(Otvor.Ppp1.Ostakljenje, ug);
                    }
                    else if (Otvor.VrstaProzora.Id == 2 && Otvor.Ppp2 != null)
                    {
                        ug = 0.0F;
                        if (Otvor.Ppp1.Ostakljenje == 1)
                        {
                            float lambda = Otvor.Ppp1.Debljina / 1000F;
                            ug1 = 1.0F / (Rse + lambda / Otvor.Ppp1.VrstaStakla.Lambda + Rsi);
                        }
                        else
                            ug1 = UgGlazingCollection.Instance.GetUg(Otvor.Ppp1);
                        if (Otvor.Ppp2.Ostakljenje == 1)
                        {
                            float lambda = Otvor.Ppp2.Debljina / 1000F;
                            ug2 = 1.0F / (Rse + lambda / Otvor.Ppp2.VrstaStakla.Lambda + Rsi);
                        }
                        else
                            ug2 = UgGlazingCollection.Instance.GetUg(Otvor.Ppp2);
                        // For each pane, Uw is read from both tables and interpolated on the frame
                        // share in percent, with OdrediUw2 at 20 and OdrediUw1 at 30. For example,
                        // 2.0 and 1.6 at a 25 % share give 1.8. Shares outside 20 to 30 are
                        // extrapolated along the same line.
                        float tmpUw1 = 0.0F; float tmpUw2 = 0.0F;
                        tmpUw1 = OdrediUw1(Otvor.Ppp1.Ostakljenje, ug1);
                        tmpUw2 = OdrediUw2(Otvor.Ppp1.Ostakljenje, ug1);
                        uw1 = Interpolacija((Otvor.PlostinaF) / (Otvor.PlostinaW) * 100, 20, tmpUw2, 30, tmpUw1);
                        tmpUw1 = OdrediUw1(Otvor.Ppp2.Ostakljenje, ug2);
                        tmpUw2 = OdrediUw2(Otvor.Ppp2.Ostakljenje, ug2);
                        uw2 = Interpolacija((Otvor.PlostinaF) / (Otvor.PlostinaW) * 100, 20, tmpUw2, 30, tmpUw1);
                        // The two panes are combined in series. Each 1/Uw already contains one Rsi
                        // and one Rse, so one pair is subtracted and the gap resistance from
                        // OdrediRs, chosen by RsVrijednost.Debljina and the lowest emissivity, is
                        // added.
                        uw = 1.0F / (1.0F / uw1 - Rsi + OdrediRs(Otvor.RsVrijednost.Debljina, EpsilonMin) - Rse + (1.0F / uw2));
                    }
                    else if (Otvor.VrstaProzora.Id == 3 && Otvor.Ppp2 != null)
                    {
                        ug = 0.0F;
                        if (Otvor.Ppp1.Ostakljenje == 1)
                        {
                            float lambda = Otvor.Ppp1.Debljina / 1000F;
                            ug1 = 1.0F / (Rse + lambda / Otvor.Ppp1.VrstaStakla.Lambda + Rsi);
                        }
                        else
                            ug1 = UgGlazingCollection.Instance.GetUg(Otvor.Ppp1);
                        if (Otvor.Ppp2.Ostakljenje == 1)
                        {
                            float lambda = Otvor.Ppp2.Debljina / 1000F;
                            ug2 = 1.0F / (Rse + lambda / Otvor.Ppp2.VrstaStakla.Lambda + Rsi);
                        }
                        else
                            ug2 = UgGlazingCollection.Instance.GetUg(Otvor.Ppp2);
                        // Applies the same series combination to the panes' Ug values, then rounds
                        // the result to two decimals with midpoints away from zero, so exactly
                        // 2.875 becomes 2.88.
                        ug = 1.0F / (1.0F / ug1 - Rsi + OdrediRs(Otvor.RsVrijednost.Debljina, EpsilonMin) - Rse + (1.0F / ug2));
                        ug = (float)Math.Round(ug, 2, MidpointRounding.AwayFromZero);
                        // The larger of the two panes' Lg values is used.
                        float lg = 0.0F;
                        lg = Otvor.Ppp1.Lg;
                        if (Otvor.Ppp2.Lg > lg)
                            lg = Otvor.Ppp2.Lg;
                        float sumUgUf = 0.0F;
                        float gUg = 0.0F; float fUf = 0.0F; float lPsi = 0.0F;
                        gUg = Otvor.PlostinaG * ug;
                        fUf = Otvor.PlostinaF * Uf;
                        lPsi = lg * OdrediPsi(TipZaPsi, EpsilonMin);
                        // Weights Ug, Uf and Psi by the glass area, frame area and Lg. Example:
                        // 1.2*1.1 + 0.3*1.5 + 4.8*0.06 = 2.058, divided by PlostinaW 1.5 gives
                        // about 1.37. This reads the Uf property, so PostaviUf must have run
                        // first.
                        uw = ((gUg + fUf + lPsi) / Otvor.PlostinaW);
                    }                    
                }
            }
            // Uw1 and Uw2 carry values only for VrstaProzora 2. Ug carries a value only for
            // variants 1 and 3.
            Uw = uw;
            Uw1 = uw1;
            Uw2 = uw2;
            Ug = ug;
            Ug1 = ug1;
            Ug2 = ug2;
        }
        /// <summary>
        /// Uses the first OkvirPsi row whose Id equals tip. Returns Psi1 for an emissivity at or
        /// above 0.89 and Psi2 below it, or -1 when no row matches.
        /// </summary>
        private float OdrediPsi(int tip, float epsilon)
        {
            foreach(OkvirPsi entry in OkvirPsiCollection.Instance)
                if (entry.Id == tip)
                {
                    if (epsilon >= 0.89)
                        return entry.Psi1;
                    else
                        return entry.Psi2;
                }
            return -1.0F;
        }
        /// <summary>
        /// Looks up the gap resistance for a thickness, choosing the column by exact emissivity:
        /// 0.1 or 0.05 gives a, 0.2 gives b, 0.4 gives c, 0.8 gives d and 0.89 gives e. A matching
        /// row with any other emissivity is passed over, and -1 is returned when no row yields a
        /// value.
        /// </summary>
        private float OdrediRs(int debljina, float epsilon)
        {
            foreach (RsVrijednost entry in RsVrijednostCollection.Instance)
            if (entry.Debljina == debljina)
			{
                if (epsilon == 0.1F || epsilon == 0.05F) 
                    return entry.a;
                else if (epsilon == 0.2F)
                    return entry.b;
                else if (epsilon == 0.4F)
                    return entry.c;
                else if (epsilon == 0.8F)
                    return entry.d;
                else if (epsilon == 0.89F)
                    return entry.e;
			}
            return -1.0F;
        }
        /// <summary>
        /// Reads a Uw from UwVrijednostPCollection for a glazing type and Ug, using the current Uf.
        /// First Uf is snapped to a column. Then Ug is clamped for the glazing type, an exact row
        /// or a bracketing pair is found, and the column value is returned directly or
        /// interpolated. The method returns -1 when nothing matches.
        /// </summary>
        private float OdrediUw1(int glazing, float ug)
        {
            float uf = Uf;
            float foundUg = ug;
            // Uf is clamped to 1 to 7 and then snapped to the nearest of 1.0, 1.4, 1.8, 2.2, 2.6,
            // 3.0, 3.4, 3.8 or 7.0, which map to columns Uf1 through Uf9. A tie goes to the upper
            // value. For example, 1.5 becomes 1.4, and 5.5 becomes 7.0 (distances 1.7 and 1.5).
            if (uf < 1.0F)
                uf = 1.0F;
            if (uf > 7.0F)
                uf = 7.0F;
            if (uf > 1.0F && uf < 1.4)
            {
                if (Math.Abs(uf - 1.0F) < Math.Abs(uf - 1.4))
                    uf = 1.0F;
                else
                    uf = 1.4F;
            }
            if (uf > 1.4 && uf < 1.8)
            {
                if (Math.Abs(uf - 1.4) < Math.Abs(uf - 1.8))
                    uf = 1.4F;
                else
                    uf = 1.8F;
            }
            if (uf > 1.8 && uf < 2.2)
            {
                if (Math.Abs(uf - 1.8) < Math.Abs(uf - 2.2))
                    uf = 1.8F;
                else
                    uf = 2.2F;
            }
            if (uf > 2.2 && uf < 2.6)
            {
                if (Math.Abs(uf - 2.2) < Math.Abs(uf - 2.6))
                    uf = 2.2F;
                else
                    uf = 2.6F;
            }
            if (uf > 2.6 && uf < 3.0)
            {
                if (Math.Abs(uf - 2.6) < Math.Abs(uf - 3.0))
                    uf = 2.6F;
                else
                    uf = 3.0F;
            }
            if (uf > 3.0 && uf < 3.4)
            {
                if (Math.Abs(uf - 3.0) < Math.Abs(uf - 3.4))
                    uf = 3.0F;
                else
                    uf = 3.4F;
            }
            if (uf > 3.4 && uf < 3.8)
            {
                if (Math.Abs(uf - 3.4) < Math.Abs(uf - 3.8))
                    uf = 3.4F;
                else
                    uf = 3.8F;
            }
            if (uf > 3.8 && uf < 7.0)
            {
                if (Math.Abs(uf - 3.8) < Math.Abs(uf - 7.0))
                    uf = 3.8F;
                else
                    uf = 7.0F;
            }
            // Glazing type 1 always ends up with Ug 5.7, whatever value was passed in.
            if (glazing == 1 && foundUg != 5.7)
            {
                foundUg = 5.7F;
            }            
            // Types 2 and 3 are clamped to their table ranges. Other glazing types are not
            // clamped.
            if (glazing == 2)
            {
                if (foundUg > 3.3)
                    foundUg = 3.3F;
                if (foundUg < 1.1)
                    foundUg = 1.1F;
            }            
            if (glazing == 3)
            {
                if (foundUg > 2.3)
                    foundUg = 2.3F;
                if (foundUg < 0.5)
                    foundUg = 0.5F;
            }
            float foundUgOrPartOfIt = -1.0F;
            bool interpolate = false;
            bool haveUg = false;
            float prev = -1.0F;
            float next = -1.0F;
            // There is no break, so the last matching row sets the flag. Its Ug equals foundUg in
            // any case.
            foreach(UwVrijednostP entry in UwVrijednostPCollection.Instance)
            {
                if (glazing == entry.TipGlazinga && foundUg == entry.Ug)
                {
                    foundUgOrPartOfIt = entry.Ug;
                    haveUg = true;
                }
            }
            if (!haveUg)
            {
                interpolate = true;
                // The bracketing search only accepts neighbouring rows that both have the
                // requested glazing type. The row it picks is used as the lower point, and the
                // following row as the upper point.
                for (int i = 0; i < UwVrijednostPCollection.Instance.Count - 1; i++)
                {
                    // If no bracketing pair exists, foundUgOrPartOfIt stays -1 and prev and next
                    // keep the last pair examined. The lookup below then normally finds no row and
                    // the method returns -1.
                    prev = UwVrijednostPCollection.Instance[i].Ug;
                    next = UwVrijednostPCollection.Instance[i + 1].Ug;
                    if (UwVrijednostPCollection.Instance[i].TipGlazinga == glazing && UwVrijednostPCollection.Instance[i + 1].TipGlazinga == glazing
                        && ((foundUg > prev && foundUg < next) || (foundUg < prev && foundUg > next)))
                    {
                        foundUgOrPartOfIt = prev;
                        break;
                    }
                }
            }
            float middlePos = 0.0F;
            float lowerPos = 0.0F;
            float lowerVal = 0.0F;
            float greaterPos = 0.0F;
            float greaterVal = 0.0F;
            // The first row of the glazing type whose Ug equals the exact value or the lower
            // bracket supplies the column. When interpolating, the value at foundUg is taken
            // between this row and the next. For example, Ug 1.2 between rows 1.1 (value 1.3) and
            // 1.3 (value 1.5) gives 1.4.
            for (int i = 0; i < UwVrijednostPCollection.Instance.Count; i++)
				if (glazing == UwVrijednostPCollection.Instance[i].TipGlazinga && foundUgOrPartOfIt == UwVrijednostPCollection.Instance[i].Ug)
				{
                    if (uf == 1.0F)
                    {
                        if (!interpolate)
                            return UwVrijednostPCollection.Instance[i].Uf1;
                        middlePos = foundUg;
                        lowerPos = prev;
                        lowerVal = UwVrijednostPCollection.Instance[i].Uf1;
                        greaterPos = next;
                        greaterVal = UwVrijednostPCollection.Instance[i + 1].Uf1;
                        return Interpolacija(middlePos, lowerPos, lowerVal, greaterPos, greaterVal);
                    }
                    // This and the following branches repeat the same read-or-interpolate step for
                    // columns Uf2 through Uf9.
                    if (uf == 1.4F)
			        {
				        if (!interpolate)
					        return UwVrijednostPCollection.Instance[i].Uf2;
				        middlePos = foundUg;
				        lowerPos = prev;
				        lowerVal = UwVrijednostPCollection.Instance[i].Uf2;
				        greaterPos = next;
                        greaterVal = UwVrijednostPCollection.Instance[i + 1].Uf2;
				        return Interpolacija(middlePos, lowerPos, lowerVal, greaterPos, greaterVal);
			        }
                    if (uf == 1.8F)
			        {
				        if (!interpolate)
					        return UwVrijednostPCollection.Instance[i].Uf3;
				        middlePos = foundUg;
				        lowerPos = prev;
				        lowerVal = UwVrijednostPCollection.Instance[i].Uf3;
				        greaterPos = next;
                        greaterVal = UwVrijednostPCollection.Instance[i + 1].Uf3;
				        return Interpolacija(middlePos, lowerPos, lowerVal, greaterPos, greaterVal);
			        }
                    if (uf == 2.2F)
			        {
				        if (!interpolate)
					        return UwVrijednostPCollection.Instance[i].Uf4;
				        middlePos = foundUg;
				        lowerPos = prev;
				        lowerVal = UwVrijednostPCollection.Instance[i].Uf4;
				        greaterPos = next;
                        greaterVal = UwVrijednostPCollection.Instance[i + 1].Uf4;
				        return Interpolacija(middlePos, lowerPos, lowerVal, greaterPos, greaterVal);
			        }
                    if (uf == 2.6F)
			        {
				        if (!interpolate)
					        return UwVrijednostPCollection.Instance[i].Uf5;
				        middlePos = foundUg;
				        lowerPos = prev;
				        lowerVal = UwVrijednostPCollection.Instance[i].Uf5;
				        greaterPos = next;
                        greaterVal = UwVrijednostPCollection.Instance[i + 1].Uf5;
				        return Interpolacija(middlePos, lowerPos, lowerVal, greaterPos, greaterVal);
			        }
                    if (uf == 3.0F)
			        {
				        if (!interpolate)
					        return UwVrijednostPCollection.Instance[i].Uf6;
				        middlePos = foundUg;
				        lowerPos = prev;
				        lowerVal = UwVrijednostPCollection.Instance[i].Uf6;
				        greaterPos = next;
                        greaterVal = UwVrijednostPCollection.Instance[i + 1].Uf6;
				        return Interpolacija(middlePos, lowerPos, lowerVal, greaterPos, greaterVal);
			        }
                    if (uf == 3.4F)
			        {
				        if (!interpolate)
					        return UwVrijednostPCollection.Instance[i].Uf7;
				        middlePos = foundUg;
				        lowerPos = prev;
				        lowerVal = UwVrijednostPCollection.Instance[i].Uf7;
				        greaterPos = next;
                        greaterVal = UwVrijednostPCollection.Instance[i + 1].Uf7;
				        return Interpolacija(middlePos, lowerPos, lowerVal, greaterPos, greaterVal);
			        }
                    if (uf == 3.8F)
			        {
				        if (!interpolate)
					        return UwVrijednostPCollection.Instance[i].Uf8;
				        middlePos = foundUg;
				        lowerPos = prev;
				        lowerVal = UwVrijednostPCollection.Instance[i].Uf8;
				        greaterPos = next;
                        greaterVal = UwVrijednostPCollection.Instance[i + 1].Uf8;
				        return Interpolacija(middlePos, lowerPos, lowerVal, greaterPos, greaterVal);
			        }
                    if (uf == 7.0F)
			        {
				        if (!interpolate)
					        return UwVrijednostPCollection.Instance[i].Uf9;
				        middlePos = foundUg;
				        lowerPos = prev;
				        lowerVal = UwVrijednostPCollection.Instance[i].Uf9;
				        greaterPos = next;
                        greaterVal = UwVrijednostPCollection.Instance[i + 1].Uf9;
				        return Interpolacija(middlePos, lowerPos, lowerVal, greaterPos, greaterVal);
			        }
				}
            // This is reached when no row of the glazing type matched or the snapped Uf equalled
            // no column.
            return -1.0F;
        }
        /// <summary>
        /// Follows the same procedure as OdrediUw1 over UwVrijednostDCollection.
        /// OdrediUgVrijednosti uses it for frame shares below 0.25 and as the 20 % point of the
        /// two-pane interpolation.
        /// </summary>
        private float OdrediUw2(int glazing, float ug)
        {
            float uf = Uf;
            float foundUg = ug;
            // Snaps Uf to the same grid as OdrediUw1. For example, 2.5 becomes 2.6 (distances 0.3
            // and 0.1).
            if (uf < 1)
                uf = 1;
            if (uf > 7)
                uf = 7;
            if (uf > 1 && uf < 1.4)
                if (Math.Abs(uf - 1) < Math.Abs(uf - 1.4))
                    uf = 1;
                else
                    uf = (float)1.4;
            if (uf > 1.4 && uf < 1.8)
                if (Math.Abs(uf - 1.4) < Math.Abs(uf - 1.8))
                    uf = (float)1.4;
                else
                    uf = (float)1.8;
            if (uf > 1.8 && uf < 2.2)
                if (Math.Abs(uf - 1.8) < Math.Abs(uf - 2.2))
                    uf = (float)1.8;
                else
                    uf = (float)2.2;
            if (uf > 2.2 && uf < 2.6)
                if (Math.Abs(uf - 2.2) < Math.Abs(uf - 2.6))
                    uf = (float)2.2;
                else
                    uf = (float)2.6;
            if (uf > 2.6 && uf < 3)
                if (Math.Abs(uf - 2.6) < Math.Abs(uf - 3))
                    uf = (float)2.6;
                else
                    uf = 3;
            if (uf > 3 && uf < 3.4)
                if (Math.Abs(uf - 3) < Math.Abs(uf - 3.4))
                    uf = 3;
                else
                    uf = (float)3.4;
            if (uf > 3.4 && uf < 3.8)
                if (Math.Abs(uf - 3.4) < Math.Abs(uf - 3.8))
                    uf = (float)3.4;
                else
                    uf = (float)3.8;
            if (uf > 3.8 && uf < 7)
                if (Math.Abs(uf - 3.8) < Math.Abs(uf - 7))
                    uf = (float)3.8;
                else
                    uf = 7;
            // The same Ug rules apply as in OdrediUw1: glazing type 1 always uses 5.7, and types 2
            // and 3 are clamped.
            if (glazing == 1 && foundUg != 5.7)
            {
                foundUg = (float)5.7;
            }            
            if (glazing == 2)
            {
                if (foundUg > 3.3)
                    foundUg = (float)3.3;
                if (foundUg < 1.1)
                    foundUg = (float)1.1;
            }            
            if (glazing == 3)
            {
                if (foundUg > 2.3)
                    foundUg = (float)2.3;
                if (foundUg < 0.5)
                    foundUg = (float)0.5;
            }
            float foundUgOrPartOfIt = -1.0F;
            bool interpolate = false;
            bool haveUg = false;
            float prev = -1.0F;
            float next = -1.0F;
            foreach(UwVrijednostD entry in UwVrijednostDCollection.Instance)
            {
                if (glazing == entry.TipGlazinga && foundUg == entry.Ug)
                {
                    foundUgOrPartOfIt = entry.Ug;
                    haveUg = true;
                }
            }
            if (!haveUg)
            {
                interpolate = true;
                // Accepts only neighbouring rows that both have the requested glazing type. The
                // lower row of the chosen pair becomes the row looked up below, and the next row
                // supplies the upper value.
                for (int i = 0; i < UwVrijednostDCollection.Instance.Count - 1; i++)
                {
                    prev = UwVrijednostDCollection.Instance[i].Ug;
                    next = UwVrijednostDCollection.Instance[i + 1].Ug;
                    if (UwVrijednostDCollection.Instance[i].TipGlazinga == glazing && UwVrijednostDCollection.Instance[i + 1].TipGlazinga == glazing
                        && ((foundUg > prev && foundUg < next) || (foundUg < prev && foundUg > next)))
                    {
                        foundUgOrPartOfIt = prev;
                        break;
                    }
                }
            }
            float middlePos = 0.0F;
            float lowerPos = 0.0F;
            float lowerVal = 0.0F;
            float greaterPos = 0.0F;
            float greaterVal = 0.0F;
            // The snapped Uf selects the column, Uf1 through Uf9, in the same order as in
            // OdrediUw1.
            for (int i = 0; i < UwVrijednostDCollection.Instance.Count; i++)
				if (glazing == UwVrijednostDCollection.Instance[i].TipGlazinga && foundUgOrPartOfIt == UwVrijednostDCollection.Instance[i].Ug)
				{
                    if (uf == (float)1.0)
                    {
                        if (!interpolate)
                            return UwVrijednostDCollection.Instance[i].Uf1;
				        middlePos = foundUg;
				        lowerPos = prev;
				        lowerVal = UwVrijednostDCollection.Instance[i].Uf1;
				        greaterPos = next;
                        greaterVal = UwVrijednostDCollection.Instance[i + 1].Uf1;
				        return Interpolacija(middlePos, lowerPos, lowerVal, greaterPos, greaterVal);
                    }
			        if (uf == (float)1.4)
			        {
				        if (!interpolate)
					        return UwVrijednostDCollection.Instance[i].Uf2;
				        middlePos = foundUg;
				        lowerPos = prev;
				        lowerVal = UwVrijednostDCollection.Instance[i].Uf2;
				        greaterPos = next;
                        greaterVal = UwVrijednostDCollection.Instance[i + 1].Uf2;
				        return Interpolacija(middlePos, lowerPos, lowerVal, greaterPos, greaterVal);
			        }
                    if (uf == (float)1.8)
			        {
				        if (!interpolate)
					        return UwVrijednostDCollection.Instance[i].Uf3;
				        middlePos = foundUg;
				        lowerPos = prev;
				        lowerVal = UwVrijednostDCollection.Instance[i].Uf3;
				        greaterPos = next;
                        greaterVal = UwVrijednostDCollection.Instance[i + 1].Uf3;
				        return Interpolacija(middlePos, lowerPos, lowerVal, greaterPos, greaterVal);
			        }
			
                    if (uf == (float)2.2)
			        {
				        if (!interpolate)
					        return UwVrijednostDCollection.Instance[i].Uf4;
				        middlePos = foundUg;
				        lowerPos = prev;
				        lowerVal = UwVrijednostDCollection.Instance[i].Uf4;
				        greaterPos = next;
                        greaterVal = UwVrijednostDCollection.Instance[i + 1].Uf4;
				        return Interpolacija(middlePos, lowerPos, lowerVal, greaterPos, greaterVal);
			        }
                    if (uf == (float)2.6)
			        {
				        if (!interpolate)
					        return UwVrijednostDCollection.Instance[i].Uf5;
				        middlePos = foundUg;
				        lowerPos = prev;
				        lowerVal = UwVrijednostDCollection.Instance[i].Uf5;
				        greaterPos = next;
                        greaterVal = UwVrijednostDCollection.Instance[i + 1].Uf5;
				        return Interpolacija(middlePos, lowerPos, lowerVal, greaterPos, greaterVal);
			        }
                    if (uf == (float)3.0)
			        {
				        if (!interpolate)
					        return UwVrijednostDCollection.Instance[i].Uf6;
				        middlePos = foundUg;
				        lowerPos = prev;
				        lowerVal = UwVrijednostDCollection.Instance[i].Uf6;
				        greaterPos = next;
                        greaterVal = UwVrijednostDCollection.Instance[i + 1].Uf6;
				        return Interpolacija(middlePos, lowerPos, lowerVal, greaterPos, greaterVal);
			        }
			
                    if (uf == (float)3.4)
			        {
				        if (!interpolate)
					        return UwVrijednostDCollection.Instance[i].Uf7;
				        middlePos = foundUg;
				        lowerPos = prev;
				        lowerVal = UwVrijednostDCollection.Instance[i].Uf7;
				        greaterPos = next;
                        greaterVal = UwVrijednostDCollection.Instance[i + 1].Uf7;
				        return Interpolacija(middlePos, lowerPos, lowerVal, greaterPos, greaterVal);
			        }
                    if (uf == (float)3.8)
			        {
				        if (!interpolate)
					        return UwVrijednostDCollection.Instance[i].Uf8;
				        middlePos = foundUg;
				        lowerPos = prev;
				        lowerVal = UwVrijednostDCollection.Instance[i].Uf8;
				        greaterPos = next;
                        greaterVal = UwVrijednostDCollection.Instance[i + 1].Uf8;
				        return Interpolacija(middlePos, lowerPos, lowerVal, greaterPos, greaterVal);
			        }
                    if (uf == (float)7.0)
			        {
				        if (!interpolate)
					        return UwVrijednostDCollection.Instance[i].Uf9;
				        middlePos = foundUg;
				        lowerPos = prev;
				        lowerVal = UwVrijednostDCollection.Instance[i].Uf9;
				        greaterPos = next;
                        greaterVal = UwVrijednostDCollection.Instance[i + 1].Uf9;
				        return Interpolacija(middlePos, lowerPos, lowerVal, greaterPos, greaterVal);
			        }
				}
            // Returns -1 when no row of the glazing type matched or the snapped Uf equalled no
            // column.
            return -1.0F;
        }
        /// <summary>
        /// When VrstaNaprave.DodatnaPodjela is 1, adds DeltaRKoef as an extra series resistance.
        /// For example, Uw 1.4 with 0.08 gives 1/(0.714+0.08) ≈ 1.26. It reads the current Uw, so
        /// each call lowers it again. RefreshProracun calls it once, right after Uw is recomputed.
        /// </summary>
        public void KorigirajUw()
        {
            if (Otvor.VrstaNaprave.DodatnaPodjela == 1)
                Uw = 1f / (1f / Uw + Otvor.DeltaRKoef);
        }
        #endregion
        #region Linear Interpolation
        /// <summary>
        /// Evaluates the straight line through (minorPos, minorVal) and (greaterPos, greaterVal) at
        /// middlePos, without clamping. Equal positions return minorVal instead of dividing by
        /// zero. For example, 25 between (20, 2.0) and (30, 1.6) gives 1.8.
        /// </summary>
        private float Interpolacija(float middlePos, float minorPos, float minorVal, float greaterPos, float greaterVal)
        {
            if ((greaterPos - minorPos) == 0)
                return minorVal;
            return minorVal + (middlePos - minorPos) * ((greaterVal - minorVal) / (greaterPos - minorPos));
        }
        #endregion
        #endregion
        #region Event handlers
        /// <summary>
        /// Any calculation change raised by the opening is forwarded to the opening's own
        /// RefreshProracun.
        /// </summary>
        private void Otvor_ProracunChange(object sender, EventArgs e)
        {
            Otvor.RefreshProracun();
        }
        /// <summary>
        /// Recomputes every result in dependency order. Rsi and Rse feed Uf and Ug, Uf and TipZaPsi
        /// feed the Uw values, and the optional correction applies to the fresh Uw.
        /// </summary>
        public void RefreshProracun()
        {
            // The OnPropertyValueChangedEnabled flag is off while the setters run. A single
            // OnPropertyValueChanged is raised after all steps finish.
            OnPropertyValueChangedEnabled = false;
            IzracunajRSie();
            PostaviUf();
            OdrediUgVrijednosti();
            KorigirajUw();
            OnPropertyValueChangedEnabled = true;
            OnPropertyValueChanged();
        }
        #endregion
        #region Constant strings
        /// <summary>
        /// The grid category shared by the Category attributes on the string results.
        /// </summary>
        public const string catProracuni = "01. Proračun";
        #endregion
    }
}
