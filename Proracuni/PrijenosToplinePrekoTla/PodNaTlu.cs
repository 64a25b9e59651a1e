/*
 * Models a floor slab lying on the ground as one kind of ground heat-loss element. It holds the
 * optional edge-insulation inputs, shows them and the computed results in a property grid as
 * Croatian-labelled strings, and computes the transmittance U, the loss coefficient Hg and two
 * periodic coefficients. Each input setter stores its value, triggers a recalculation through
 * OnProracunGubitkaChange, notifies Logika and writes that one column back through ManageDB.
 * During AzurirajProracun, IzracunU and IzracunHg each rebuild dt, Uo and, when edge insulation is
 * on, R', D' and ΔΨ, and store each intermediate in a read-only result property for display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel.Design;
using Basics;
using Proracuni.Materijali;
using DataBase;

namespace Proracuni.PrijenosToplinePrekoTla
{
    /// <summary>
    /// Ground-loss element whose IUnsubscribe implementation lets owners detach the
    /// ErrorsListChange handler that SubscribeEvents attaches.
    /// </summary>
    public class PodNaTlu : GubitakTloGeneric, Basics.IUnsubscribe
    {
        /// <summary>
        /// The constructors forward to the base for a new element, for one given by id, or for one
        /// read from a data reader row.
        /// </summary>
        public PodNaTlu()
            : base()
        { }

        public PodNaTlu(int Id)
            : base(Id)
        { }

        public PodNaTlu(DbDataReader dr)
            : base(dr)
        { }

        /// <summary>
        /// After the base sets up its own fields, this turns edge insulation off, makes it
        /// horizontal with no material and zero sizes, and tags the element with the PodNaTlu loss
        /// type.
        /// </summary>
        protected override void SetupFields()
        {
            base.SetupFields();

            _materijal = null;
            _tip = (int)TipoviGubitkaTlo.PodNaTlu;
            _tipRubneIzolacije = 0;
            _rubnaIzolacija = 0;
            _dn = 0;
            _dd = 0;
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();

            // UnsubscribeEvents removes this handler again with a new delegate, which works
            // because delegates to the same instance method compare equal.
            ErrorsListChange += new EventHandler(PodNaTlu_ErrorsListChange);
        }

        /// <summary>
        /// Fixed display name, hidden in every view mode by the visibility attributes.
        /// </summary>
        [EnergetskiCertifikatVisible(false), Browsable(false), StambeneNestambeneVisible(false), GlavniProjektVisible(false), SlobodnostojeceVisible(false),
        IdejniProjektVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Pod na tlu";
            }
        }

        public override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();

            ErrorsListChange -= new EventHandler(PodNaTlu_ErrorsListChange);
        }

        #region Svojstva

        //---rubna izolacija
        public const string catRubnaIzolacija = "03. Rubna izolacija";
        /// <summary>
        /// 0 means no edge insulation and any other value means it is present; RubnaIzolacijaBool
        /// maps it to 0 or 1.
        /// </summary>
        private int _rubnaIzolacija;
        [Browsable(false), DataBase(true)]
        public int RubnaIzolacija
        {
            get { return _rubnaIzolacija; }
            set
            {
                if (_rubnaIzolacija != value)
                {
                    _rubnaIzolacija = value;
                    // Runs before the recalculation so the four edge-insulation fields become
                    // editable or read-only as soon as the switch changes.
                    RefreshPropertiesReadOnlyAttribute();
                    OnProracunGubitkaChange();
                    Logika.OnPropertyValueChanged();
                    // Persists only this column; the equality check above keeps an identical
                    // assignment from recalculating or writing.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "RubnaIzolacija"));
                }
            }
        }

        [Browsable(false)]
        public bool RubnaIzolacijaBool
        {
            get
            {
                if (RubnaIzolacija == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int val;

                if (value == false)
                    val = 0;
                else
                    val = 1;

                // Writes through RubnaIzolacija so its refresh, recalculation and database update
                // run. A stored value such as 2 reads as true, and setting true then stores 1.
                if (RubnaIzolacija != val)
                    RubnaIzolacija = val;
            }
        }

        /// <summary>
        /// Grid-facing yes/no string for the switch; cmbBool restricts input to "Da" and "Ne".
        /// </summary>
        [Browsable(true), DisplayName("Rubna izolacija"), DefaultValue("Ne"), ReadOnly(false),
        PropertyOrder(300), Description("Pokazuje da li gubitak ima definiranu rubnu izolaciju."), Tag("Rubna izolacija"),
        Category(catRubnaIzolacija)]
        [TypeConverter(typeof(cmbBool))]
        public string strRubnaIzolacijaBool
        {
            get
            {
                if (RubnaIzolacijaBool)
                    return "Da";
                else
                    return "Ne";
            }
            set
            {
                bool val;

                // Any text other than exactly "Da" counts as no.
                if (value == "Da")
                    val = true;
                else
                    val = false;

                RubnaIzolacijaBool = val;
            }
        }
        /// <summary>
        /// Turns the grid cell into a fixed drop-down of the two strings the setter understands.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                String[] values =
                    new string[] { "Da", "Ne" };

                return new StandardValuesCollection(values);
            }
            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// 0 is horizontal and 1 is vertical; IzracunDeltaPsi treats every value other than 0 as
        /// vertical.
        /// </summary>
        private int _tipRubneIzolacije;
        [Browsable(false), DataBase(true)]
        public int TipRubneIzolacije
        {
            get { return _tipRubneIzolacije; }
            set
            {
                if (_tipRubneIzolacije != value)
                {
                    _tipRubneIzolacije = value;
                    OnProracunGubitkaChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "TipRubneIzolacije"));
                }
            }
        }
        [Description("Pokazuje o kojem se tipu rubne izolacije radi."), ReadOnly(false), DisplayName("Tip rubne izolacije"),
        PropertyOrder(301), DefaultValue("Horizontalna rubna izolacija"),
        Category(catRubnaIzolacija)]
        [TypeConverter(typeof(cmbTipRubneIzolacije))]
        public string strTipRubneIzolacije
        {
            get
            {
                string tip = "";

                // Values other than 0 and 1 show as an empty string.
                switch (TipRubneIzolacije)
                {
                    case 0:
                        tip = "Horizontalna rubna izolacija";
                        break;
                    case 1:
                        tip = "Vertikalna rubna izolacija";
                        break;
                }

                return tip;
            }
            set
            {
                // Takes the number before the colon of a drop-down entry and subtracts one, so "2
                // : Vertikalna rubna izolacija" stores 1.
                TipRubneIzolacije = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
            }
        }
        /// <summary>
        /// Entries are numbered from 1, and the setter turns that number back into the 0-based
        /// type.
        /// </summary>
        internal class cmbTipRubneIzolacije : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                String[] values =
                    new string[] { "1 : Horizontalna rubna izolacija", "2 : Vertikalna rubna izolacija" };

                return new StandardValuesCollection(values);
            }
            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        private Materijal _materijal;
        [Browsable(false)]
        public Materijal Materijal
        {
            get
            {
                // Lazily defaults to the first edge-insulation material in the shared collection.
                // It stays null when that list is empty, and the getter writes nothing to the
                // database.
                if (_materijal == null)
                {
                    List<Materijal> lst = MaterijalCollection.Instance.GetEdgeMaterijali();
                    if (lst.Count > 0)
                        _materijal = MaterijalCollection.Instance.GetEdgeMaterijali()[0];
                }

                return _materijal;
            }
            set
            {
                if (_materijal != value)
                {
                    _materijal = value;
                    OnProracunGubitkaChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdMaterijali"));
                }
            }
        }
        /// <summary>
        /// Database-facing material id, 0 when there is none. The setter goes through Materijal, so
        /// assigning it also recalculates and issues an update. If Find yields null, the next read
        /// falls back to the default material.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int IdMaterijali
        {
            get
            {
                if (Materijal != null)
                    return Materijal.Id;
                else
                    return 0;
            }
            set
            {
                Materijal = MaterijalCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Shows the material name, while the setter expects an id-prefixed drop-down entry
        /// instead.
        /// </summary>
        [DisplayName("Materijal izolacije"), Description("Pokazuje koji je materijal odabran za rubnu izolaciju."),
        ReadOnly(false), DefaultValue(""), PropertyOrder(302),
        Category("03. Rubna izolacija")]
        [TypeConverter(typeof(cmbMaterijalRubneIzolacije))]
        public string strMaterijal
        {
            get
            {
                if (Materijal != null)
                    return Materijal.NazivMaterijala;
                else
                    return "";
            }
            set
            {
                // Parses the material id in front of the colon, matching the entries that
                // cmbMaterijalRubneIzolacije offers.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                Materijal = MaterijalCollection.Instance.Find(id);
            }
        }
        internal class cmbMaterijalRubneIzolacije : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // Offers only edge-insulation materials, the same set the Materijal getter
                // defaults from; the setter needs each entry to begin with the id and a colon.
                List<Materijal> lst = MaterijalCollection.Instance.GetEdgeMaterijali();
                String[] values =
                    MaterijalCollection.Instance.GetIdentifiedColumn<Materijal>("NazivMaterijala", lst, "Id");

                return new StandardValuesCollection(values);
            }
            public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Width or depth of the edge insulation in metres, passed to IzracunDeltaPsi as d.
        /// </summary>
        private float _dd;
        [DataBase(true), Browsable(false)]
        public float Dd
        {
            get { return _dd; }
            set
            {
                if (_dd != value)
                {
                    _dd = value;
                    OnProracunGubitkaChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Dd"));
                }
            }
        }

        [Description("Širina ili dubina rubne izolacije [m]."), Category("03. Rubna izolacija"),
        DisplayName("D"), PropertyOrder(303), DefaultValue("0,00"),
        ReadOnly(false)]
        public string strDd
        {
            // Two-decimal format in the current culture, so 0.5 shows as "0,50" where the comma is
            // the decimal separator.
            get { return String.Format("{0:0.00}", _dd); }
            set
            {
                float temp = 0;
                // If parsing fails, temp stays 0, so unreadable input sets the value to zero.
                // Parsing uses the current culture.
                float.TryParse(value, out temp);
                Dd = temp;
            }
        }

        /// <summary>
        /// Edge-insulation thickness in centimetres; every calculation divides it by 100 to get
        /// metres.
        /// </summary>
        private float _dn;
        [Browsable(false), DataBase(true)]
        public float Dn
        {
            get { return _dn; }
            set
            {
                if (_dn != value)
                {
                    _dn = value;
                    OnProracunGubitkaChange();
                    Logika.OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Dn"));
                }
            }
        }
        [Description("Debljina rubne izolacije [cm]."), Category("03. Rubna izolacija"),
        DisplayName("Dn"), PropertyOrder(304), DefaultValue("0,00"),
        ReadOnly(false)]
        public string strDn
        {
            get { return String.Format("{0:0.00}", _dn); }
            set
            {
                float temp = 0;
                float.TryParse(value, out temp);
                Dn = temp;
            }
        }

        /// <summary>
        /// This and the result fields below are set only by the Izracun methods. They notify Logika
        /// on change, but they neither trigger recalculation nor write to the database.
        /// </summary>
        private float _dt;
        [Browsable(false)]
        public float Dt
        {
            get { return _dt; }
            set
            {
                if (_dt != value)
                {
                    _dt = value;
                    Logika.OnPropertyValueChanged();
                }
            }
        }
        [Description("Ukupna ekvivalentna debljina - pod [m]."), DisplayName("Dt"),
        Category("04. Rezultati proračuna"), PropertyOrder(402), DefaultValue("0,00"),
        ReadOnly(true)]
        public string strDt
        {
            get { return String.Format("{0:0.00}", Dt); }
        }

        private float _dcrt;
        [Browsable(false)]
        public float DCrt
        {
            get { return _dcrt; }
            set
            {
                if (_dcrt != value)
                {
                    _dcrt = value;
                    Logika.OnPropertyValueChanged();
                }
            }
        }
        [Description("Dodatna ekvivalentna debljina zbog rubne izolacije [m]."), Category("04. Rezultati proračuna"),
        DefaultValue("0,00"), DisplayName("D'"), ReadOnly(true), PropertyOrder(403)]
        public string strDCrt
        {
            get { return String.Format("{0:0.00}", DCrt); }
        }

        private float _rf;
        [Browsable(false)]
        public float Rf
        {
            get { return _rf; }
            set
            {
                if (_rf != value)
                {
                    _rf = value;
                    Logika.OnPropertyValueChanged();
                }
            }
        }
        [Description("Toplinski otpor podne konstrukcije [m<sup>2</sup>K/W]."), PropertyOrder(404),
        DisplayName("Rf"), ReadOnly(true), Category("04. Rezultati proračuna"), DefaultValue("0,00")]
        public string strRf
        {
            get { return String.Format("{0:0.00}", Rf); }
        }

        private float _deltaPsi;
        [Browsable(false)]
        public float DeltaPsi
        {
            get { return _deltaPsi; }
            set
            {
                if (_deltaPsi != value)
                {
                    _deltaPsi = value;
                    Logika.OnPropertyValueChanged();
                }
            }
        }
        [Description("Korektivni toplinski faktor rubne toplinske izolacije poda."), Category("04. Rezultati proračuna"),
        DefaultValue("0,00"), DisplayName("ΔѰ"), ReadOnly(true), PropertyOrder(405)]
        public string strDeltaPsi
        {
            get { return String.Format("{0:0.00}", DeltaPsi); }
        }

        private float _uo;
        [Browsable(false)]
        public float Uo
        {
            get { return _uo; }
            set
            {
                if (_uo != value)
                {
                    _uo = value;
                    Logika.OnPropertyValueChanged();
                }
            }
        }
        [Description("Osnovni (bazni) koeficijent prolaska topline podova na tlu [W/m<sup>2</sup>K]."), DefaultValue("0,00"),
        DisplayName("Uo"), ReadOnly(true), Category("04. Rezultati proračuna"), PropertyOrder(406)]
        public string strUo
        {
            get { return String.Format("{0:0.00}", Uo); }
        }

        private float _rCrt;
        [Browsable(false)]
        public float RCrt
        {
            get { return _rCrt; }
            set
            {
                if (_rCrt != value)
                {
                    _rCrt = value;
                    Logika.OnPropertyValueChanged();
                }
            }
        }
        [Description("Dodatni otpor prijelaza topline kroz rubnu izolaciju [m<sup>2</sup>K/W]."), DefaultValue("0,00"),
        DisplayName("R'"), ReadOnly(true), Category("04. Rezultati proračuna"), PropertyOrder(407)]
        public string strRCrt
        {
            get { return String.Format("{0:0.00}", RCrt); }
        }

        /// <summary>
        /// Computed on each read as Dn converted to metres divided by the material lambda; 5 cm
        /// with 0.035 gives about 1.43, and it is 0 with no material. The local Rn in IzracunDt
        /// holds wall thickness instead.
        /// </summary>
        [Browsable(false)]
        public float Rn
        {
            get
            {
                if (Materijal != null)
                    return Dn / 100f / Materijal.Lambda;
                else
                    return 0;
            }
        }
        [Description("Otpor prijelazu topline horizontalne ili vertikalne izolacije [m<sup>2</sup>K/W]."), Category("04. Rezultati proračuna"),
        DefaultValue("0,00"), DisplayName("Rn"), PropertyOrder(408), ReadOnly(true)]
        public string strRn
        {
            get { return String.Format("{0:0.00}", Rn); }
        }
        #endregion Svojstva

        /// <summary>
        /// Both results are computed before the base update, so anything it does with U and Hg sees
        /// the new values. IzracunHg runs last, so the displayed intermediates come from its pass.
        /// </summary>
        public override void AzurirajProracun()
        {
            U = IzracunU();
            Hg = IzracunHg();

            base.AzurirajProracun();
        }

        //koeficijent prolaska topline
        private float IzracunU()
        {
            // Locals _dn and _dd shadow the fields, and _dn here is in metres.
            float U = 0, dt = 0, bCrta = 0, lambdaTlo = 0, lambdaMaterijal = 0, deltaPsi = 0, uo = 0, rCrt = 0,
                d = 0, _dn = 0, _dd = 0;

            bCrta = BCrta;
            _dd = Dd;
            _dn = Dn / 100f;

            if (VrstaTla != null)
                lambdaTlo = VrstaTla.Lambda;

            if (Materijal != null)
                lambdaMaterijal = Materijal.Lambda;

            dt = IzracunDt();

            uo = IzracunUo(dt, BCrta, lambdaTlo);

            if (RubnaIzolacijaBool == false)
            {
                U = uo;
            }
            else //RubnaIzolacijaBool == true
            {
                rCrt = IzracunRCrt(lambdaTlo, lambdaMaterijal, _dn);
                d = IzracunDCrt(lambdaTlo, rCrt);
                deltaPsi = IzracunDeltaPsi(_dd, dt, d, lambdaTlo);
                // U = Uo + 2ΔΨ/B'. Example: Uo 0.184, ΔΨ −0.025 and B' 10 give 0.184 − 0.005 ≈
                // 0.179.
                U = uo + 2f * deltaPsi / bCrta;
            }

            // A U that SharedGlobals.NumberIsValid rejects is returned as 0 rather than passed on.
            if (!SharedGlobals.NumberIsValid(U))
            {
                U = 0;
            }

            return U;
        }

        //gubitak topline kroz ovu komponentu
        private float IzracunHg()
        {
            float hg = 0, povrsina = 0, U = 0, bCrta = 0, lambdaTlo = 0, lambdaMaterijal = 0, deltaPsi = 0, dt = 0, uo = 0,
                _dd = 0, _dn = 0, rCrt = 0, dCrt = 0, p = 0;

            povrsina = A;
            bCrta = BCrta;
            _dn = Dn / 100f;
            _dd = Dd;
            p = P;

            if (VrstaTla != null)
                lambdaTlo = VrstaTla.Lambda;

            if (Materijal != null)
                lambdaMaterijal = Materijal.Lambda;

            dt = IzracunDt();

            uo = IzracunUo(dt, bCrta, lambdaTlo);

            if (RubnaIzolacijaBool == false)
            {
                // Without edge insulation the loss is A·Uo plus the perimeter times ValuePsi. R'
                // and D' are still recalculated, and because IzracunRCrt gives 0 with the switch
                // off, their displayed values reset to 0.
                hg = povrsina * uo + p * ValuePsi;

                rCrt = IzracunRCrt(lambdaTlo, lambdaMaterijal, _dn);

                dCrt = IzracunDCrt(lambdaTlo, rCrt);
            }
            else //RubnaIzolacija == Yes
            {
                rCrt = IzracunRCrt(lambdaTlo, lambdaMaterijal, _dn);

                dCrt = IzracunDCrt(lambdaTlo, rCrt);

                deltaPsi = IzracunDeltaPsi(Dd, dt, dCrt, lambdaTlo);

                // With edge insulation, ΔΨ is added per metre of perimeter: Hg = A·Uo + P·ΔΨ +
                // P·ValuePsi.
                hg = povrsina * uo + p * deltaPsi + p * ValuePsi;
            }

            if (!SharedGlobals.NumberIsValid(hg))
            {
                hg = 0;
            }

            return hg;
        }

        /// <summary>
        /// Equivalent thickness dt = w + λground·(Rf + Rsi + Rse), with w the wall thickness
        /// converted from cm, Rsi 0.17 and Rse 0. Example: a 30 cm wall, λ 2.0 and Rf 3.0 give 0.30
        /// + 2.0·3.17 = 6.64 m.
        /// </summary>
        private float IzracunDt()
        {
            // Local Rn holds wall thickness and local Rf shadows the property of the same name, so
            // the property is written through this.Rf.
            float dt = 0, Rn = 0, lambdaZid = 0, lambdaTlo = 0, Rf = 0, Rsi = 0, Rse = 0;

            if (Zid != null)
            {
                Rn = Zid.Debljina / 100f;
            }

            if (VrstaTla != null)
            {
                lambdaTlo = VrstaTla.Lambda;
            }

            if (Pod != null)
            {
                Rf = Pod.LogProracunU.GetRf();
                // Stores the floor resistance for display before the surface resistances are
                // added; with no Pod the displayed Rf keeps its old value.
                this.Rf = Rf;
            }

            Rse = 0;
            Rsi = 0.17f;

            Rf += Rse;
            Rf += Rsi;

            dt = Rn + lambdaTlo * Rf;

            if (!SharedGlobals.NumberIsValid(dt))
            {
                dt = 0;
            }

            // Stores dt for display, which happens on every call, including those from
            // IzracunajHpi and IzracunajHpe.
            Dt = dt;

            return dt;
        }

        /// <summary>
        /// The formula depends on whether dt is below B'. Example: dt 6.64, B' 10, λ 2 give
        /// 4/(31.415 + 6.64)·ln(31.415/6.64 + 1) ≈ 0.105·1.746 ≈ 0.184. When dt ≥ B' it is
        /// λ/(0.457B' + dt); B' 5 gives 2/(2.285 + 6.64) ≈ 0.224.
        /// </summary>
        private float IzracunUo(float dt, float bCrta, float lambdaTlo)
        {
            float uo = 0;

            if (dt < bCrta)
                uo = 2 * lambdaTlo / (3.1415f * bCrta + dt) * (float)Math.Log(3.1415 * bCrta / dt + 1);
            else //dt >= bCrta
                uo = lambdaTlo / (0.457f * bCrta + dt);

            if (!SharedGlobals.NumberIsValid(uo))
            {
                uo = 0;
            }

            Uo = uo;

            return uo;
        }

        /// <summary>
        /// ΔΨ = −(λ/π)·[ln(d/dt + 1) − ln(d/(dt + D') + 1)], with 2d in place of d for vertical
        /// insulation. Horizontal example: d 1, dt 6.64, D' 2.807, λ 2 give −0.6366·(0.1403 −
        /// 0.1006) ≈ −0.025. A positive D' makes it negative, and d 0 gives 0.
        /// </summary>
        private float IzracunDeltaPsi(float d, float dt, float dCrt, float lambdaTlo)
        {
            float deltaPsi = 0;

            if (TipRubneIzolacije == 0)
                deltaPsi = -1f * (lambdaTlo / 3.1415f) * ((float)Math.Log(d / dt + 1) - (float)Math.Log(d / (dt + dCrt) + 1));
            else // (int)TipRubneIzolacije == 1
                deltaPsi = -1f * (lambdaTlo / 3.1415f) * ((float)Math.Log(2 * d / dt + 1) - (float)Math.Log(2 * d / (dt + dCrt) + 1));

            if (!SharedGlobals.NumberIsValid(deltaPsi))
            {
                deltaPsi = 0;
            }

            DeltaPsi = deltaPsi;

            return deltaPsi;
        }

        /// <summary>
        /// R' = dn/λmaterial − dn/λground, with dn in metres, computed only when edge insulation is
        /// on and 0 otherwise. Example: 0.05 m, 0.035 and 2.0 give 1.4286 − 0.025 ≈ 1.404.
        /// </summary>
        private float IzracunRCrt(float lambdaTlo, float lambdaMaterijal, float dn)
        {
            float rCrt = 0;

            if (RubnaIzolacijaBool)
            {
                rCrt = dn / lambdaMaterijal - dn / lambdaTlo;
            }

            if (!SharedGlobals.NumberIsValid(rCrt))
            {
                rCrt = 0;
            }

            RCrt = rCrt;

            return rCrt;
        }

        /// <summary>
        /// D' = R'·λground, so 1.404·2.0 ≈ 2.81 m; it is zero whenever R' is zero.
        /// </summary>
        private float IzracunDCrt(float lambdaTlo, float rCrt)
        {
            float dcrt = 0;

            dcrt = rCrt * lambdaTlo;

            if (!SharedGlobals.NumberIsValid(dcrt))
            {
                dcrt = 0;
            }

            DCrt = dcrt;

            return dcrt;
        }

        /// <summary>
        /// Hpi = A·(λ/dt)·sqrt(2/((1 + δ/dt)² + 1)), with λ and δ taken from the soil type.
        /// Example: A 100, λ 2, δ 3.2, dt 6.64 give 100·0.301·0.791 ≈ 23.8. Calling IzracunDt also
        /// refreshes Dt and Rf.
        /// </summary>
        protected override float IzracunajHpi()
        {
            float hpi = 0;
            float povrsina = A;
            float lambda = 0;
            float delta = 0;

            if (VrstaTla != null)
            {
                lambda = VrstaTla.Lambda;
                delta = VrstaTla.Delta;
            }

            float dt = IzracunDt();

            hpi = povrsina * (lambda / dt) * (float)Math.Sqrt(2 / (Math.Pow(1 + delta / dt, 2) + 1));

            if (!SharedGlobals.NumberIsValid(hpi))
            {
                hpi = 0;
            }

            return hpi;
        }

        /// <summary>
        /// Hpe = 0.37·P·λ·ln(δ/dt + 1). Example: P 40, λ 2, δ 3.2, dt 6.64 give 29.6·ln(1.482) ≈
        /// 29.6·0.393 ≈ 11.6.
        /// </summary>
        protected override float IzracunajHpe()
        {
            float hpe = 0;
            float a = 0.37f;
            float p = P;
            float lambda = 0;
            float delta = 0;

            if (VrstaTla != null)
            {
                lambda = VrstaTla.Lambda;
                delta = VrstaTla.Delta;
            }

            float dt = IzracunDt();

            hpe = a * p * lambda * (float)Math.Log(delta / dt + 1);

            if (!SharedGlobals.NumberIsValid(hpe))
            {
                hpe = 0;
            }

            return hpe;
        }

        public override void RefreshPropertiesReadOnlyAttribute()
        {
            base.RefreshPropertiesReadOnlyAttribute();

            RefreshRubnaIzolacijaProperties();
        }

        /// <summary>
        /// Makes type, material, D and Dn read-only whenever the raw field is 0, which is the off
        /// state of RubnaIzolacijaBool.
        /// </summary>
        private void RefreshRubnaIzolacijaProperties()
        {
            bool rubnaIzolacijaUkljucena = false;

            if (_rubnaIzolacija != 0)
            {
                rubnaIzolacijaUkljucena = true;
            }

            EditAttribute<bool>("strTipRubneIzolacije", "isReadOnly", !rubnaIzolacijaUkljucena);
            EditAttribute<bool>("strMaterijal", "isReadOnly", !rubnaIzolacijaUkljucena);
            EditAttribute<bool>("strDd", "isReadOnly", !rubnaIzolacijaUkljucena);
            EditAttribute<bool>("strDn", "isReadOnly", !rubnaIzolacijaUkljucena);
        }

        /// <summary>
        /// Re-checks this object's validity, then raises the change notification to listeners.
        /// </summary>
        private void PodNaTlu_ErrorsListChange(object sender, EventArgs e)
        {
            CheckObjectValidity();
            OnErrorsListChanged();
        }
    }
}
