/*
 * Holds the heat-loss and recoverable-heat-loss results of the heat pump class as double
 * properties, each paired with a read-only string twin that a PropertyGrid-style editor shows. The
 * doubles are hidden from the grid and only store values written elsewhere; nothing here computes
 * or checks them. Each string getter formats its double on every read, so the display follows the
 * stored number without caching. The totals and the in-season and out-of-season variants are
 * independent fields: setting one never updates another, so callers must write every variant they
 * expect to read.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Basics;


namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public partial class DizalicaTopline : Logika, IDatabaseObject
    {

        #region Atributi

        //Toplinski gubici spremnika

        [Browsable(false)]
        public double Q_H_st_ls_UnutarSezone
        {
            // The getter returns the backing field, which is declared in another part of the
            // partial class. It holds whatever was last stored, or 0.0 by default.
            get { return _Q_H_st_ls_unutarSezone; }
            set
            {
                // The guard has no side effect, so it behaves like a plain assignment except for
                // signed zero. Because 0.0 == -0.0, writing -0.0 over a stored +0.0 is skipped and
                // the field keeps its earlier sign. NaN always passes the check, since NaN != NaN.
                if (_Q_H_st_ls_unutarSezone != value)
                {
                    _Q_H_st_ls_unutarSezone = value;
                }
            }
        }
        /// <summary>
        /// Grid metadata: ReadOnly(true) greys the row, and Browsable(false) keeps this in-season
        /// variant out of the grid entirely, although code can still read it. The category prefix
        /// "05." makes the category sort into place, because the grid orders categories
        /// alphabetically in categorized view.
        /// </summary>
        [Description(@" Toplinski gubici spremnika tople vode za grijanje unutar sezone grijanja Q<sub>H,st,ls (Unutar sezone)</sub> [kWh].")]
        [DisplayName("Q H,st,ls (Unutar sezone)")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string strQ_H_st_ls_UnutarSezone
        {
            // String.Format without a provider uses the current culture. For example, 1234.567
            // becomes "1234,57" under a comma-decimal culture and "1234.57" under the invariant
            // culture. The custom "0.00" format rounds to two places and adds no group separator,
            // so the DefaultValue "0,00" matches a zero result only when the culture's decimal
            // separator is a comma.
            get { return String.Format("{0:0.00}", Q_H_st_ls_UnutarSezone); }
        }

        /// <summary>
        /// The out-of-season counterpart of the property above. It has its own field, so no sum or
        /// difference links the two.
        /// </summary>
        [Browsable(false)]
        public double Q_H_st_ls_IzvanSezone
        {
            get { return _Q_H_st_ls_izvanSezone; }
            set
            {
                if (_Q_H_st_ls_izvanSezone != value)
                {
                    _Q_H_st_ls_izvanSezone = value;
                }
            }
        }
        /// <summary>
        /// Hidden from the grid like the in-season twin; only the total Q_W_st_ls further down is
        /// browsable.
        /// </summary>
        [Description(" Toplinski gubici spremnika tople vode za grijanje izvan sezone grijanja Q<sub>H,st,ls (Izvan sezone)</sub> [kWh].")]
        [DisplayName("Q H,st,ls (Izvan sezone)")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string strQ_H_st_ls_IzvanSezone
        {
            // A stored NaN shows as the culture's NaN symbol, not as digits, and a negative value
            // keeps its sign, for example -3.5 becomes "-3.50".
            get { return String.Format("{0:0.00}", Q_H_st_ls_IzvanSezone); }
        }

        /// <summary>
        /// The total for this storage loss is a separate field and is not derived from the two
        /// seasonal properties below it. Whoever fills the seasonal values must set this one as
        /// well.
        /// </summary>
        [Browsable(false)]
        public double Q_W_st_ls
        {
            get { return _Q_W_st_ls; }
            set
            {
                if (_Q_W_st_ls != value)
                {
                    _Q_W_st_ls = value;
                }
            }
        }
        /// <summary>
        /// Browsable(true) with ReadOnly(true) shows the value in the grid without letting the user
        /// edit it. The string property has no setter anyway, so the grid cannot write back through
        /// it.
        /// </summary>
        [Description("Ukupni godišnji toplinski gubici spremnika PTV Q<sub>W,st,ls</sub> [kWh].")]
        [DisplayName("Q W,st,ls")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string strQ_W_st_ls
        {
            // Recomputed on each grid refresh from the current Q_W_st_ls, so a new value appears
            // once the grid redraws.
            get { return String.Format("{0:0.00}", Q_W_st_ls); }
        }

        /// <summary>
        /// In-season part of the storage loss. It has the same equality-guarded setter pattern as
        /// the other storage-loss doubles.
        /// </summary>
        [Browsable(false)]
        public double Q_W_st_ls_UnutarSezone
        {
            get { return _Q_W_st_ls_unutarSezone; }
            set
            {
                if (_Q_W_st_ls_unutarSezone != value)
                {
                    _Q_W_st_ls_unutarSezone = value;
                }
            }
        }
        [Description(" Toplinski gubici spremnika PTV unutar sezone grijanja Q<sub>W,st,ls (Unutar sezone)</sub> [kWh].")]
        [DisplayName("Q W,st,ls (Unutar sezone)")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string strQ_W_st_ls_UnutarSezone
        {
            get { return String.Format("{0:0.00}", Q_W_st_ls_UnutarSezone); }
        }

        /// <summary>
        /// Out-of-season part, held in its own field. Reading it before any assignment yields 0.0.
        /// </summary>
        [Browsable(false)]
        public double Q_W_st_ls_IzvanSezone
        {
            get { return _Q_W_st_ls_izvanSezone; }
            set
            {
                if (_Q_W_st_ls_izvanSezone != value)
                {
                    _Q_W_st_ls_izvanSezone = value;
                }
            }
        }
        [Description(" Toplinski gubici spremnika PTV izvan sezone grijanja Q<sub>W,st,ls (Izvan sezone)</sub> [kWh].")]
        [DisplayName("Q W,st,ls (Izvan sezone)")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string strQ_W_st_ls_IzvanSezone
        {
            get { return String.Format("{0:0.00}", Q_W_st_ls_IzvanSezone); }
        }

        /// <summary>
        /// The in-season generator-loss total. The word ukupno marks a total in the name, but this
        /// getter only returns the stored value and sums nothing itself.
        /// </summary>
        [Browsable(false)]
        public double Q_H_gen_ls_ukupno_UnutarSezone
        {
            get { return _Q_H_gen_ls_ukupno_unutarSezone; }
            set
            {
                if (_Q_H_gen_ls_ukupno_unutarSezone != value)
                {
                    _Q_H_gen_ls_ukupno_unutarSezone = value;
                }
            }
        }
        [Description(@"Ukupi godišnji gubici topline dizalice topline Q<sub>H,gen,ls,ukupno</sub> u režimu grijanja prostora unutar sezone grijanja [kWh].")]
        [DisplayName("Q H,gen,ls,ukupno (unutar sezone)")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string strQ_H_gen_ls_ukupno_UnutarSezone
        {
            get { return String.Format("{0:0.00}", Q_H_gen_ls_ukupno_UnutarSezone); }
        }

        /// <summary>
        /// The out-of-season generator-loss total. It is independent of Q_H_gen_ls_ukupno and its
        /// in-season twin.
        /// </summary>
        [Browsable(false)]
        public double Q_H_gen_ls_ukupno_IzvanSezone
        {
            get { return _Q_H_gen_ls_ukupno_izvanSezone; }
            set
            {
                if (_Q_H_gen_ls_ukupno_izvanSezone != value)
                {
                    _Q_H_gen_ls_ukupno_izvanSezone = value;
                }
            }
        }
        [Description(@"Ukupi godišnji gubici topline dizalice topline Q<sub>H,gen,ls,ukupno</sub> u režimu grijanja prostora izvan sezone grijanja [kWh].")]
        [DisplayName("Q H,gen,ls,ukupno (izvan sezone)")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string strQ_H_gen_ls_ukupno_IzvanSezone
        {
            get { return String.Format("{0:0.00}", Q_H_gen_ls_ukupno_IzvanSezone); }
        }

        /// <summary>
        /// Unlike the guarded setters above, this one assigns unconditionally. The stored result is
        /// the same except for the signed-zero case, where the sign of the new zero is kept.
        /// </summary>
        [Browsable(false)]
        public double Q_H_pl_ls
        {
            get { return _Q_H_pl_ls; }
            set { _Q_H_pl_ls = value; }
        }
        /// <summary>
        /// Browsable, so this pipe-loss total appears in the grid; its two seasonal variants below
        /// are hidden.
        /// </summary>
        [Description(@"Toplinski gubici cjevovoda primarne cirkulacije spremnika tople za grijanje.")]
        [DisplayName("Q H,pl,st,ls")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string strQ_H_pl_ls
        {
            // Formatted on demand like the others; with no provider, the text depends on the
            // thread's current culture when the grid reads it.
            get { return String.Format("{0:0.00}", Q_H_pl_ls); }

        }

        /// <summary>
        /// In-season pipe loss with a plain setter. Values are stored as given, with no range
        /// check, so negatives or NaN pass through to the display.
        /// </summary>
        [Browsable(false)]
        public double Q_H_pl_ls_UnutarSezone
        {
            get { return _Q_H_pl_ls_unutarSezone; }
            set { _Q_H_pl_ls_unutarSezone = value; }
        }
        [Description(@"Toplinski gubici cjevovoda primarne cirkulacije spremnika tople za grijanje unutar sezone grijanja .")]
        [DisplayName("Q H,pl,st,ls (unutar sezone)")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string strQ_H_pl_ls_UnutarSezone
        {
            get { return String.Format("{0:0.00}", Q_H_pl_ls_UnutarSezone); }

        }

        /// <summary>
        /// Out-of-season pipe loss; plain field access with no validation.
        /// </summary>
        [Browsable(false)]
        public double Q_H_pl_ls_IzvanSezone
        {
            get { return _Q_H_pl_ls_izvanSezone; }
            set { _Q_H_pl_ls_izvanSezone = value; }
        }
        [Description(@"Toplinski gubici cjevovoda primarne cirkulacije spremnika tople za grijanje izvan sezone grijanja .")]
        [DisplayName("Q H,pl,st,ls (izvan sezone)")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string strQ_H_pl_ls_IzvanSezone
        {
            get { return String.Format("{0:0.00}", Q_H_pl_ls_IzvanSezone); }

        }

        /// <summary>
        /// Pipe-loss total for the second circuit, stored separately from its seasonal variants. It
        /// uses the same unconditional setter as Q_H_pl_ls.
        /// </summary>
        [Browsable(false)]
        public double Q_W_pl_ls
        {
            get { return _Q_W_pl_ls; }
            set { _Q_W_pl_ls = value; }
        }
        [Description(@"Toplinski gubici cjevovoda primarne cirkulacije spremnika tople PTV.")]
        [DisplayName("Q W,pl,st,ls")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string strQ_W_pl_ls
        {
            get { return String.Format("{0:0.00}", Q_W_pl_ls); }

        }

        /// <summary>
        /// In-season variant, hidden from the grid and read only through code.
        /// </summary>
        [Browsable(false)]
        public double Q_W_pl_ls_UnutarSezone
        {
            get { return _Q_W_pl_ls_unutarSezone; }
            set { _Q_W_pl_ls_unutarSezone = value; }
        }
        [Description(@"Toplinski gubici cjevovoda primarne cirkulacije spremnika tople PTV unutar sezone grijanja .")]
        [DisplayName("Q W,pl,st,ls (unutar sezone)")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string strQ_W_pl_ls_UnutarSezone
        {
            get { return String.Format("{0:0.00}", Q_W_pl_ls_UnutarSezone); }

        }

        /// <summary>
        /// Out-of-season variant, same pattern as the in-season one.
        /// </summary>
        [Browsable(false)]
        public double Q_W_pl_ls_IzvanSezone
        {
            get { return _Q_W_pl_ls_izvanSezone; }
            set { _Q_W_pl_ls_izvanSezone = value; }
        }
        [Description(@"Toplinski gubici cjevovoda primarne cirkulacije spremnika tople PTV izvan sezone grijanja .")]
        [DisplayName("Q W,pl,st,ls (izvan sezone)")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string strQ_W_pl_ls_IzvanSezone
        {
            get { return String.Format("{0:0.00}", Q_W_pl_ls_IzvanSezone); }

        }

        /// <summary>
        /// Guarded setter again; see the signed-zero note on the first property. No event is
        /// raised, so a grid showing this value refreshes only when the grid itself redraws.
        /// </summary>
        [Browsable(false)]
        public double Q_H_gen_ls_ukupno
        {
            get { return _Q_H_gen_ls_ukupno; }
            set
            {
                if (_Q_H_gen_ls_ukupno != value)
                {
                    _Q_H_gen_ls_ukupno = value;
                }
            }
        }
        /// <summary>
        /// A visible total in the grid. The HTML-like sub tags inside the Description are part of
        /// the literal text; how they appear depends on the control that renders the description.
        /// </summary>
        [Description(@"Ukupi godišnji gubici topline dizalice topline Q<sub>H,gen,ls,ukupno</sub> u režimu grijanja prostora [kWh].")]
        [DisplayName("Q H,gen,ls,ukupno")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string strQ_H_gen_ls_ukupno
        {
            get { return String.Format("{0:0.00}", Q_H_gen_ls_ukupno); }
        }

        /// <summary>
        /// Generator-loss total for the second circuit, kept independent from Q_H_gen_ls_ukupno.
        /// </summary>
        [Browsable(false)]
        public double Q_W_gen_ls_ukupno
        {
            get { return _Q_W_gen_ls_ukupno; }
            set
            {
                if (_Q_W_gen_ls_ukupno != value)
                {
                    _Q_W_gen_ls_ukupno = value;
                }
            }
        }
        [Description(@"Ukupi godišnji gubici topline dizalice topline Q<sub>W,gen,ls,ukupno</sub> u režimu pripreme PTV [kWh].")]
        [DisplayName("Q W,gen,ls,ukupno")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string strQ_W_gen_ls_ukupno
        {
            get { return String.Format("{0:0.00}", Q_W_gen_ls_ukupno); }
        }


        /// <summary>
        /// In-season part of Q_W_gen_ls_ukupno; no code here keeps the parts and the total
        /// consistent.
        /// </summary>
        [Browsable(false)]
        public double Q_W_gen_ls_ukupno_UnutarSezone
        {
            get { return _Q_W_gen_ls_ukupno_unutarSezone; }
            set
            {
                if (_Q_W_gen_ls_ukupno_unutarSezone != value)
                {
                    _Q_W_gen_ls_ukupno_unutarSezone = value;
                }
            }
        }
        [Description(@"Ukupi godišnji gubici topline dizalice topline Q<sub>W,gen,ls,ukupno</sub> u režimu pripreme PTV unutar sezone grijanja [kWh].")]
        [DisplayName("Q W,gen,ls,ukupno (unutar sezone)")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string strQ_W_gen_ls_ukupno_UnutarSezone
        {
            get { return String.Format("{0:0.00}", Q_W_gen_ls_ukupno_UnutarSezone); }
        }

        /// <summary>
        /// Out-of-season part, with the same guarded setter pattern.
        /// </summary>
        [Browsable(false)]
        public double Q_W_gen_ls_ukupno_IzvanSezone
        {
            get { return _Q_W_gen_ls_ukupno_izvanSezone; }
            set
            {
                if (_Q_W_gen_ls_ukupno_izvanSezone != value)
                {
                    _Q_W_gen_ls_ukupno_izvanSezone = value;
                }
            }
        }
        [Description(@"Ukupi godišnji gubici topline dizalice topline Q<sub>W,gen,ls,ukupno</sub> u režimu pripreme PTV izvan sezone grijanja [kWh].")]
        [DisplayName("Q W,gen,ls,ukupno (izvan sezone)")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string strQ_W_gen_ls_ukupno_IzvanSezone
        {
            get { return String.Format("{0:0.00}", Q_W_gen_ls_ukupno_IzvanSezone); }
        }


        /// <summary>
        /// A combined total named for both circuits. It has its own field and is not computed from
        /// the H and W properties in this file, so callers must set it explicitly.
        /// </summary>
        [Browsable(false)]
        public double Q_HW_gen_ls_ukupno
        {
            get { return _Q_HW_gen_ls_ukupno; }
            set
            {
                if (_Q_HW_gen_ls_ukupno != value)
                {
                    _Q_HW_gen_ls_ukupno = value;
                }
            }
        }
        /// <summary>
        /// Visible in the grid. Its Description text matches the W variant's symbol, while
        /// DisplayName shows HW; the grid shows DisplayName as the row label and Description in the
        /// help pane.
        /// </summary>
        [Description(@"Ukupi godišnji gubici topline dizalice topline Q<sub>W,gen,ls,ukupno</sub> [kWh].")]
        [DisplayName("Q HW,gen,ls,ukupno")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string strQ_HW_gen_ls_ukupno
        {
            get { return String.Format("{0:0.00}", Q_HW_gen_ls_ukupno); }
        }

        /// <summary>
        /// In-season variant of the combined total; the backing field name uses a capital U here,
        /// unlike most other fields.
        /// </summary>
        [Browsable(false)]
        public double Q_HW_gen_ls_ukupno_UnutarSezone
        {
            get { return _Q_HW_gen_ls_ukupno_UnutarSezone; }
            set
            {
                if (_Q_HW_gen_ls_ukupno_UnutarSezone != value)
                {
                    _Q_HW_gen_ls_ukupno_UnutarSezone = value;
                }
            }
        }
        [Description(@"Ukupi godišnji gubici topline dizalice topline Q<sub>W,gen,ls,ukupno</sub> unutar sezone grijanja [kWh].")]
        [DisplayName("Q HW,gen,ls,ukupno (unutar sezone)")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string strQ_HW_gen_ls_ukupno_UnutarSezone
        {
            get { return String.Format("{0:0.00}", Q_HW_gen_ls_ukupno_UnutarSezone); }
        }

        /// <summary>
        /// Out-of-season variant of the combined total, hidden from the grid.
        /// </summary>
        [Browsable(false)]
        public double Q_HW_gen_ls_ukupno_IzvanSezone
        {
            get { return _Q_HW_gen_ls_ukupno_IzvanSezone; }
            set
            {
                if (_Q_HW_gen_ls_ukupno_IzvanSezone != value)
                {
                    _Q_HW_gen_ls_ukupno_IzvanSezone = value;
                }
            }
        }
        [Description(@"Ukupi godišnji gubici topline dizalice topline Q<sub>W,gen,ls,ukupno</sub> izvan sezone grijanja [kWh].")]
        [DisplayName("Q HW,gen,ls,ukupno (izvan sezone)")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string strQ_HW_gen_ls_ukupno_IzvanSezone
        {
            get { return String.Format("{0:0.00}", Q_HW_gen_ls_ukupno_IzvanSezone); }
        }

        //Iskoristivi gubici

        [Browsable(false)]
        public double Q_H_p_ls_rbl
        {
            // Starts the recoverable-loss group. These properties share the "05." category with
            // the losses above, so the grid lists both groups under one heading.
            get { return _Q_H_p_ls_rbl; }
            set { _Q_H_p_ls_rbl = value; }
        }
        /// <summary>
        /// Visible read-only row for the recoverable pipe loss; 0.00 is shown until a value is
        /// assigned.
        /// </summary>
        [Description(@"Iskoristivi toplinski gubici cjevovoda primarne cirkulacije spremnika vode za grijanje [kWh].")]
        [DisplayName("Q H,p,ls,rbl")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string strQ_H_p_ls_rbl
        {
            get { return String.Format("{0:0.00}", Q_H_p_ls_rbl); }

        }

        /// <summary>
        /// Recoverable pipe loss for the second circuit, stored with a plain setter.
        /// </summary>
        [Browsable(false)]
        public double Q_W_p_ls_rbl
        {
            get { return _Q_W_p_ls_rbl; }
            set { _Q_W_p_ls_rbl = value; }
        }
        [Description(@"Iskoristivi toplinski gubici cjevovoda primarne cirkulacije spremnika vode za PTV [kWh].")]
        [DisplayName("Q W,p,ls,rbl")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string strQ_W_p_ls_rbl
        {
            get { return String.Format("{0:0.00}", Q_W_p_ls_rbl); }

        }

        /// <summary>
        /// Recoverable storage loss, plain setter, no seasonal variants in this group.
        /// </summary>
        [Browsable(false)]
        public double Q_H_st_ls_rbl
        {
            get { return _Q_H_st_ls_rbl; }
            set { _Q_H_st_ls_rbl = value; }
        }
        [Description(@"Iskoristivi toplinski gubici spremnika vode za grijanje [kWh].")]
        [DisplayName("Q H,st,ls,rbl")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string strQ_H_st_ls_rbl
        {
            get { return String.Format("{0:0.00}", Q_H_st_ls_rbl); }

        }

        /// <summary>
        /// The second-circuit counterpart of Q_H_st_ls_rbl, also without seasonal split.
        /// </summary>
        [Browsable(false)]
        public double Q_W_st_ls_rbl
        {
            get { return _Q_W_st_ls_rbl; }
            set { _Q_W_st_ls_rbl = value; }
        }
        [Description(@"Iskoristivi toplinski gubici spremnika vode za PTV [kWh].")]
        [DisplayName("Q W,st,ls,rbl")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string strQ_W_st_ls_rbl
        {
            get { return String.Format("{0:0.00}", Q_W_st_ls_rbl); }

        }

        /// <summary>
        /// A recoverable total. Nothing in this class derives it from the pipe and storage values
        /// above, so it reflects only what was last assigned.
        /// </summary>
        [Browsable(false)]
        public double Q_H_gen_ls_rbl_ukupno
        {
            get { return _Q_H_gen_ls_rbl_ukupno; }
            set
            {
                if (_Q_H_gen_ls_rbl_ukupno != value)
                {
                    _Q_H_gen_ls_rbl_ukupno = value;
                }
            }
        }
        /// <summary>
        /// The Description refers to a reduction factor, but no such factor appears in this code;
        /// the value shown is the stored double formatted to two decimals.
        /// </summary>
        [Description(@"Iskorisitivi toplinski gubici dizalice topline Q<sub>H,gen,ls,rbl,ukupno</sub> (gubici kroz ovojnicu spremnika i primarne cirkulacije) za grijanje [kWh]. Ovise o b,gen redukcijskom faktoru koji se odnosi na smještaj spremnika.")]
        [DisplayName("Q H,gen,ls,rbl,ukupno")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string strQ_H_gen_ls_rbl_ukupno
        {
            get { return String.Format("{0:0.00}", Q_H_gen_ls_rbl_ukupno); }
        }

        /// <summary>
        /// In-season recoverable total, with the guarded setter and hidden from the grid.
        /// </summary>
        [Browsable(false)]
        public double Q_H_gen_ls_rbl_ukupno_UnutarSezone
        {
            get { return _Q_H_gen_ls_rbl_ukupno_unutarSezone; }
            set
            {
                if (_Q_H_gen_ls_rbl_ukupno_unutarSezone != value)
                {
                    _Q_H_gen_ls_rbl_ukupno_unutarSezone = value;
                }
            }
        }
        [Description(@"Iskorisitivi toplinski gubici dizalice topline Q<sub>H,gen,ls,rbl,ukupno</sub> (gubici kroz ovojnicu spremnika i primarne cirkulacije) za grijanje unutar sezone grijanja [kWh]. Ovise o b,gen redukcijskom faktoru koji se odnosi na smještaj spremnika.")]
        [DisplayName("Q H,gen,ls,rbl,ukupno (unutar sezone)")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string strQ_H_gen_ls_rbl_ukupno_UnutarSezone
        {
            get { return String.Format("{0:0.00}", Q_H_gen_ls_rbl_ukupno_UnutarSezone); }
        }

        /// <summary>
        /// Out-of-season recoverable total, stored separately from the in-season one and from the
        /// total.
        /// </summary>
        [Browsable(false)]
        public double Q_H_gen_ls_rbl_ukupno_IzvanSezone
        {
            get { return _Q_H_gen_ls_rbl_ukupno_izvanSezone; }
            set
            {
                if (_Q_H_gen_ls_rbl_ukupno_izvanSezone != value)
                {
                    _Q_H_gen_ls_rbl_ukupno_izvanSezone = value;
                }
            }
        }
        [Description(@"Iskorisitivi toplinski gubici dizalice topline Q<sub>H,gen,ls,rbl,ukupno</sub> (gubici kroz ovojnicu spremnika i primarne cirkulacije) za grijanje izvan sezone grijanja [kWh]. Ovise o b,gen redukcijskom faktoru koji se odnosi na smještaj spremnika.")]
        [DisplayName("Q H,gen,ls,rbl,ukupno (izvan sezone)")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string strQ_H_gen_ls_rbl_ukupno_IzvanSezone
        {
            get { return String.Format("{0:0.00}", Q_H_gen_ls_rbl_ukupno_IzvanSezone); }
        }

        /// <summary>
        /// Recoverable total for the second circuit. Visibility is carried by its string twin,
        /// which is browsable.
        /// </summary>
        [Browsable(false)]    
        public double Q_W_gen_ls_rbl_ukupno
        {
            get { return _Q_W_gen_ls_rbl_ukupno; }
            set
            {
                if (_Q_W_gen_ls_rbl_ukupno != value)
                {
                    _Q_W_gen_ls_rbl_ukupno = value;
                }
            }
        }
        /// <summary>
        /// A visible, read-only row; like every string twin here, it has no setter, so the grid
        /// cannot push edits back into Q_W_gen_ls_rbl_ukupno.
        /// </summary>
        [Description(@"Iskorisitivi toplinski gubici dizalice topline Q<sub>W,gen,ls,rbl,ukupno</sub> (gubici kroz ovojnicu spremnika i primarne cirkulacije) PTV [kWh]. Ovise o b,gen redukcijskom faktoru koji se odnosi na smještaj spremnika.")]
        [DisplayName("Q W,gen,ls,rbl,ukupno")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string strQ_W_gen_ls_rbl_ukupno
        {
            get { return String.Format("{0:0.00}", Q_W_gen_ls_rbl_ukupno); }
        }

        /// <summary>
        /// In-season part of the second-circuit recoverable total.
        /// </summary>
        [Browsable(false)]
        public double Q_W_gen_ls_rbl_ukupno_UnutarSezone
        {
            get { return _Q_W_gen_ls_rbl_ukupno_unutarSezone; }
            set
            {
                if (_Q_W_gen_ls_rbl_ukupno_unutarSezone != value)
                {
                    _Q_W_gen_ls_rbl_ukupno_unutarSezone = value;
                }
            }
        }
        [Description(@"Iskorisitivi toplinski gubici dizalice topline Q<sub>W,gen,ls,rbl,ukupno</sub> (gubici kroz ovojnicu spremnika i primarne cirkulacije) za PTV unutar sezone grijanja [kWh]. Ovise o b,gen redukcijskom faktoru koji se odnosi na smještaj spremnika.")]
        [DisplayName("Q W,gen,ls,rbl,ukupno (unutar sezone)")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string strQ_W_gen_ls_rbl_ukupno_UnutarSezone
        {
            get { return String.Format("{0:0.00}", Q_W_gen_ls_rbl_ukupno_UnutarSezone); }
        }

        /// <summary>
        /// Out-of-season part; reading it before assignment gives 0.0, which displays as "0,00" or
        /// "0.00" depending on culture.
        /// </summary>
        [Browsable(false)]
        public double Q_W_gen_ls_rbl_ukupno_IzvanSezone
        {
            get { return _Q_W_gen_ls_rbl_ukupno_izvanSezone; }
            set
            {
                if (_Q_W_gen_ls_rbl_ukupno_izvanSezone != value)
                {
                    _Q_W_gen_ls_rbl_ukupno_izvanSezone = value;
                }
            }
        }
        [Description(@"Iskorisitivi toplinski gubici dizalice topline Q<sub>W,gen,ls,rbl,ukupno</sub> (gubici kroz ovojnicu spremnika i primarne cirkulacije) za PTV izvan sezone grijanja [kWh]. Ovise o b,gen redukcijskom faktoru koji se odnosi na smještaj spremnika.")]
        [DisplayName("Q W,gen,ls,rbl,ukupno (izvan sezone)")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(false)]
        public string strQ_W_gen_ls_rbl_ukupno_IzvanSezone
        {
            get { return String.Format("{0:0.00}", Q_W_gen_ls_rbl_ukupno_IzvanSezone); }
        }

        /// <summary>
        /// Combined recoverable total, set independently from the H and W recoverable totals above.
        /// </summary>
        [Browsable(false)]
        public double Q_HW_gen_ls_rbl_ukupno
        {
            get { return _Q_HW_gen_ls_rbl_ukupno; }
            set
            {
                if (_Q_HW_gen_ls_rbl_ukupno != value)
                {
                    _Q_HW_gen_ls_rbl_ukupno = value;
                }
            }
        }
        /// <summary>
        /// Visible in the grid. Through its string twin, the combined recoverable total appears
        /// beside the combined loss total Q_HW_gen_ls_ukupno under the same category.
        /// </summary>
        [Description(@"Iskorisitivi toplinski gubici dizalice topline Q<sub>HW,gen,ls,rbl,ukupno</sub> (gubici kroz ovojnicu spremnika i primarne cirkulacije) [kWh]. Ovise o b,gen redukcijskom faktoru koji se odnosi na smještaj spremnika.")]
        [DisplayName("Q HW,gen,ls,rbl,ukupno")]
        [Category("05. Toplinski gubici")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string strQ_HW_gen_ls_rbl_ukupno
        {
            get { return String.Format("{0:0.00}", Q_HW_gen_ls_rbl_ukupno); }
        }

        /// <summary>
        /// In-season combined recoverable total. It is reachable only from code, since it is hidden
        /// from the grid and has no formatted string twin.
        /// </summary>
        [Browsable(false)]
        public double Q_HW_gen_ls_rbl_ukupno_UnutarSezone
        {
            // Returns the field last written through the setter below, or 0.0 by default.
            get { return _Q_HW_gen_ls_rbl_ukupno_unutarSezone; }
            set
            {
                // Same guard as elsewhere: every value but a zero of the opposite sign replaces
                // the stored one.
                if (_Q_HW_gen_ls_rbl_ukupno_unutarSezone != value)
                {
                    _Q_HW_gen_ls_rbl_ukupno_unutarSezone = value;
                }
            }
        }

        #endregion       
    }
}
