
/*
 * Stores a heat pump's computed energy results as double properties and pairs most of them with a
 * getter-only string that formats the number to two decimals. The string views carry
 * System.ComponentModel attributes such as Category, DisplayName, Description, ReadOnly and
 * Browsable, which attribute-driven property browsers use to group and label them. The double
 * properties have no logic of their own: each getter returns a backing field and each setter
 * writes that field. Whatever fills these values elsewhere in DizalicaTopline must run before the
 * strings are read, or they show 0.00. Every double is marked Browsable(false) and every in-season
 * or out-of-season string is hidden too, so a browser shows only the total figures.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public partial class DizalicaTopline : Basics.Logika, Basics.IDatabaseObject
    {
        #region Q HW,gen,ls,rbl,ukupno
        /// <summary>
        /// Browsable(false) keeps this in-season string out of attribute-driven property browsers.
        /// Its category, display name and description therefore appear only where a browser is told
        /// to list hidden members. ReadOnly(true) matches the getter-only declaration.
        /// </summary>
        [System.ComponentModel.Category("05. Toplinski gubici"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Q HW,gen,ls,rbl,ukupno (unutar sezone)")]
        [System.ComponentModel.Description("Iskorisitivi toplinski gubici dizalice topline Q<sub>HW,gen,ls,rbl,ukupno</sub>" +
            " (gubici kroz ovojnicu spremnika i primarne cirkulacije) unutar sezone grijanja [kWh]. Ovise o b,gen redukcijskom " +
            "faktoru koji se odnosi na smještaj spremnika.")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string strQ_HW_gen_ls_rbl_ukupno_UnutarSezone
        {
            // With no format provider, string.Format uses the current culture. The custom pattern
            // 0.00 always gives at least one integer digit, exactly two rounded decimals and no
            // digit grouping. For example, 1234.567 becomes 1234.57, with the culture's decimal
            // separator in place of the point.
            get { return string.Format("{0:0.00}", Q_HW_gen_ls_rbl_ukupno_UnutarSezone); }
        }
        /// <summary>
        /// This is the out-of-season share of the same losses. Unlike the private setters further
        /// down, any caller may assign it. It reads 0 until something does, because a double field
        /// starts at zero.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_HW_gen_ls_rbl_ukupno_IzvanSezone
        {
            get { return _Q_HW_gen_ls_rbl_ukupno_izvanSezone; }
            set
            {
                // The inequality test only skips writing a value equal to the stored one. No event
                // or flag follows, so the outcome matches a plain assignment. NaN never equals
                // itself, so a NaN is written again on each set. Every setter in this class
                // follows the same pattern.
                if (_Q_HW_gen_ls_rbl_ukupno_izvanSezone != value)
                {
                    _Q_HW_gen_ls_rbl_ukupno_izvanSezone = value;
                }
            }
        }
        /// <summary>
        /// The declared default is the text 0,00 with a comma. The getter returns exactly that text
        /// for zero only when the current culture uses a comma as decimal separator; otherwise zero
        /// comes out as 0.00.
        /// </summary>
        [System.ComponentModel.Category("05. Toplinski gubici"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Q HW,gen,ls,rbl,ukupno (izvan sezone)")]
        [System.ComponentModel.Description("Iskorisitivi toplinski gubici dizalice topline Q<sub>HW,gen,ls,rbl,ukupno</sub>" +
            " (gubici kroz ovojnicu spremnika i primarne cirkulacije) izvan sezone grijanja [kWh]. Ovise o b,gen redukcijskom " +
            "faktoru koji se odnosi na smještaj spremnika.")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string strQ_HW_gen_ls_rbl_ukupno_IzvanSezone
        {
            // Reads the public double above, so whatever a caller last assigned appears here,
            // rounded to two decimals. For example, 17.999 shows as 18.00.
            get { return string.Format("{0:0.00}", Q_HW_gen_ls_rbl_ukupno_IzvanSezone); }
        }
        #endregion
        #region Q HW,gen,aux,ls,rbl
        /// <summary>
        /// The private setter means only members of DizalicaTopline can assign this loss value.
        /// Outside code can read it but never overwrite it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_HW_gen_aux_ls_rbl
        {
            get { return _Q_HW_gen_aux_ls_rbl; }
            private set
            {
                if (_Q_HW_gen_aux_ls_rbl != value)
                {
                    _Q_HW_gen_aux_ls_rbl = value;
                }
            }
        }
        /// <summary>
        /// Unlike the two loss strings above, this one is browsable and has no seasonal pair. It is
        /// the only figure that can appear under 05. Toplinski gubici, since both other members of
        /// that category are hidden.
        /// </summary>
        [System.ComponentModel.Category("05. Toplinski gubici"), System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("Q HW,gen,aux,ls,rbl")]
        [System.ComponentModel.Description("Iskoristivi toplinski gubici pomoćne energije Q<sub>HW,gen,aux,ls,rbl</sub> [kWh]. Ovise o b gen,aux redukcijskom temperaturnom faktoru koji se odnosi na smještaj pomoćnih uređaja.")]
        [System.ComponentModel.DefaultValue("0,00")]
        [System.ComponentModel.Browsable(true)]
        public string StrQ_HW_gen_aux_ls_rbl
        {
            // Formats the stored value on every read with no caching, so a new assignment shows up
            // on the very next read.
            get { return string.Format("{0:0.00}", Q_HW_gen_aux_ls_rbl); }
        }
        #endregion
        #region Energije pomoćnog izvora
        /// <summary>
        /// Ukupna godišnja toplinska energija pomoćnog izvora Q HW,bu,ukupno [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_HW_bu
        {
            get { return _Q_HW_bu; }
            // Public setter for the yearly total. The total and its two seasonal values are
            // separate fields, and nothing here keeps the total equal to their sum. Code that
            // changes one must update the others itself.
            set
            {
                if (_Q_HW_bu != value)
                {
                    _Q_HW_bu = value;
                }
            }
        }
        /// <summary>
        /// This is the visible string for the backup-source total. Its in-season and out-of-season
        /// strings further down are hidden, so in the browser this total stands alone for its
        /// value.
        /// </summary>
        [System.ComponentModel.Category("06. Energije pomoćnog izvora"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Q HW,bu,ukupno")]
        [System.ComponentModel.Description("Ukupna godišnja toplinska energija pomoćnog izvora Q<sub>HW,bu,ukupno</sub> [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string strQ_HW_bu
        {
            // The pattern pads to two decimals, so a stored 512.3 prints as 512.30 and a stored 7
            // prints as 7.00.
            get { return string.Format("{0:0.00}", Q_HW_bu); }
        }
        /// <summary>
        /// In-season part of the backup-source total, kept in its own field with a public setter.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_HW_bu_UnutarSezone
        {
            get { return _Q_HW_bu_unutarSezone; }
            set
            {
                if (_Q_HW_bu_unutarSezone != value)
                {
                    _Q_HW_bu_unutarSezone = value;
                }
            }
        }
        /// <summary>
        /// Browsable(false) sits on its own attribute line here instead of beside Category. Both
        /// forms attach the same attributes to the property, so the effect is identical.
        /// </summary>
        [System.ComponentModel.Category("06. Energije pomoćnog izvora"), System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Q HW,bu,ukupno (unutar sezone)")]
        [System.ComponentModel.Description("Ukupna godišnja toplinska energija pomoćnog izvora Q<sub>HW,bu,ukupno</sub> unutar sezone grijanja [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string strQ_HW_bu_UnutarSezone
        {
            get { return string.Format("{0:0.00}", Q_HW_bu_UnutarSezone); }
        }
        /// <summary>
        /// Setting this out-of-season part leaves both the total and the in-season field untouched.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_HW_bu_IzvanSezone
        {
            get { return _Q_HW_bu_izvanSezone; }
            set
            {
                if (_Q_HW_bu_izvanSezone != value)
                {
                    _Q_HW_bu_izvanSezone = value;
                }
            }
        }
        /// <summary>
        /// The + joins two string literals into one constant. Attribute arguments must be
        /// compile-time constants, so only literal concatenation like this is allowed in the
        /// description.
        /// </summary>
        [System.ComponentModel.Category("06. Energije pomoćnog izvora"), System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Q HW,bu,ukupno (izvan sezone)")]
        [System.ComponentModel.Description("Ukupna godišnja toplinska energija pomoćnog izvora Q<sub>HW,bu,ukupno</sub> " +
            "izvan sezone grijanja [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string strQ_HW_bu_IzvanSezone
        {
            // Negative values keep their sign, so a stored -4.2 prints as -4.20.
            get { return string.Format("{0:0.00}", Q_HW_bu_IzvanSezone); }
        }
        /// <summary>
        /// Godišnja toplinska energija pomoćnog izvora za grijanje prostora Q H,bu [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_H_bu
        {
            get { return _Q_H_bu; }
            // Public setter for backup-source heat for space heating. Its visible string is
            // strQ_H_bu, while the strings for its two seasonal splits are hidden.
            set
            {
                if (_Q_H_bu != value)
                {
                    _Q_H_bu = value;
                }
            }
        }
        /// <summary>
        /// Ukupna godišnja toplinska energija pomoćnog izvora za grijanje prostora [kWh]
        /// </summary>
        [System.ComponentModel.Category("06. Energije pomoćnog izvora"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Q H,bu")]
        [System.ComponentModel.Description("Godišnja toplinska energija pomoćnog izvora za grijanje prostora Q<sub>H,bu</sub> [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string strQ_H_bu
        {
            // Display-only view of Q_H_bu. With no setter, nothing can write back through it,
            // whatever ReadOnly says.
            get { return string.Format("{0:0.00}", Q_H_bu); }
        }
        /// <summary>
        /// Godišnja toplinska energija pomoćnog izvora za grijanje prostora Q H,bu unutar sezone grijanja [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_H_bu_UnutarSezone
        {
            get { return _Q_H_bu_unutarSezone; }
            set
            {
                // Same guard as the other setters. Writing the in-season share does not recompute
                // Q_H_bu.
                if (_Q_H_bu_unutarSezone != value)
                {
                    _Q_H_bu_unutarSezone = value;
                }
            }
        }
        /// <summary>
        /// Ukupna godišnja toplinska energija pomoćnog izvora za grijanje prostora unutar sezone grijanja [kWh]
        /// </summary>
        [System.ComponentModel.Category("06. Energije pomoćnog izvora"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Q H,bu (unutar sezone)")]
        [System.ComponentModel.Description("Toplinska energija pomoćnog izvora za grijanje prostora Q<sub>H,bu</sub> unutar sezone grijanja [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string strQ_H_bu_UnutarSezone
        {
            get { return string.Format("{0:0.00}", Q_H_bu_UnutarSezone); }
        }
        /// <summary>
        /// Godišnja toplinska energija pomoćnog izvora za grijanje prostora Q H,bu izvan sezone grijanja [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_H_bu_IzvanSezone
        {
            // Together with the in-season field, this splits Q_H_bu by season. All three are
            // assigned separately, so reading them between assignments can show parts that do not
            // add up to the total.
            get { return _Q_H_bu_izvanSezone; }
            set
            {
                if (_Q_H_bu_izvanSezone != value)
                {
                    _Q_H_bu_izvanSezone = value;
                }
            }
        }
        /// <summary>
        /// Ukupna godišnja toplinska energija pomoćnog izvora za grijanje prostora izvan sezone grijanja [kWh]
        /// </summary>
        [System.ComponentModel.Category("06. Energije pomoćnog izvora"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Q H,bu (izvan sezone)")]
        [System.ComponentModel.Description("Toplinska energija za grijanje prostora pomoćnog izvora Q<sub>H,bu</sub> izvan sezone grijanja [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string strQ_H_bu_IzvanSezone
        {
            // Hidden like every other seasonal string in this class. It is listed only if a
            // browser ignores the Browsable filter.
            get { return string.Format("{0:0.00}", Q_H_bu_IzvanSezone); }
        }
        /// <summary>
        /// Godišnja toplinska energija pomoćnog izvora za grijanje PTV  [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_W_bu
        {
            get { return _Q_W_bu; }
            // Public setter for backup-source heat for PTV. Its total string strQ_W_bu is
            // browsable; the seasonal strings are not.
            set
            {
                if (_Q_W_bu != value)
                {
                    _Q_W_bu = value;
                }
            }
        }
        /// <summary>
        /// Ukupna godišnja toplinska energija pomoćnog izvora za grijanje PTV[kWh]
        /// </summary>
        [System.ComponentModel.Category("06. Energije pomoćnog izvora"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Q W,bu")]
        [System.ComponentModel.Description("Godišnja toplinska energija pomoćnog izvora za grijanje PTV Q<sub>W,bu</sub> [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string strQ_W_bu
        {
            // Current-culture, two-decimal formatting as elsewhere. In a culture with a comma
            // separator, 88.125 appears as 88,13 or 88,12 depending on how the binary double
            // rounds, so do not rely on exact midpoints.
            get { return string.Format("{0:0.00}", Q_W_bu); }
        }
        /// <summary>
        /// Godišnja toplinska energija pomoćnog izvora za grijanje PTV  unutar sezone grijanja [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_W_bu_UnutarSezone
        {
            // In-season PTV share from the backup source, with no coupling to Q_W_bu.
            get { return _Q_W_bu_unutarSezone; }
            set
            {
                if (_Q_W_bu_unutarSezone != value)
                {
                    _Q_W_bu_unutarSezone = value;
                }
            }
        }
        /// <summary>
        /// This summary-less string still has a description, but being hidden it is reachable only
        /// by name in code.
        /// </summary>
        [System.ComponentModel.Category("06. Energije pomoćnog izvora"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Q W,bu (unutar sezone)")]
        [System.ComponentModel.Description("Toplinska energija pomoćnog izvora za grijanje PTV Q<sub>W,bu</sub> unutar sezone grijanja [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string strQ_W_bu_UnutarSezone
        {
            get { return string.Format("{0:0.00}", Q_W_bu_UnutarSezone); }
        }
        /// <summary>
        /// Godišnja toplinska energija pomoćnog izvora za grijanje PTV  izvan sezone grijanja [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_W_bu_IzvanSezone
        {
            // Out-of-season PTV share from the backup source. It has a public setter like the rest
            // of this region.
            get { return _Q_W_bu_izvanSezone; }
            set
            {
                if (_Q_W_bu_izvanSezone != value)
                {
                    _Q_W_bu_izvanSezone = value;
                }
            }
        }
        /// <summary>
        /// Ukupna godišnja toplinska energija pomoćnog izvora za grijanje PTV  izvan sezone grijanja [kWh]
        /// </summary>
        [System.ComponentModel.Category("06. Energije pomoćnog izvora"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Q W,bu (izvan sezone)")]
        [System.ComponentModel.Description("Toplinska energija za grijanje PTV pomoćnog izvora Q<sub>W,bu</sub> izvan sezone grijanja [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string strQ_W_bu_IzvanSezone
        {
            // Hidden string for the out-of-season PTV share, formatted the same way as its
            // siblings.
            get { return string.Format("{0:0.00}", Q_W_bu_IzvanSezone); }
        }
        /// <summary>
        /// Energija za pogon pomoćnog električnog grijaća E<sub>HW,bu</sub> [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double E_HW_bu
        {
            get { return _E_HW_bu; }
            // Public setter for the backup heater's electrical energy. Its string view strE_HW_bu
            // is the one electrical figure from this region that a browser can show.
            set
            {
                if (_E_HW_bu != value)
                {
                    _E_HW_bu = value;
                }
            }
        }
        /// <summary>
        /// Energija za pogon pomoćnog električnog grijaća E<sub>HW,bu</sub> [kWh]
        /// </summary>
        [System.ComponentModel.Category("06. Energije pomoćnog izvora"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("E HW,bu")]
        [System.ComponentModel.Description("Energija za pogon pomoćnog električnog grijaća E<sub>HW,bu</sub> [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string strE_HW_bu
        {
            // Visible view of E_HW_bu under 06. Energije pomoćnog izvora. The numeric prefix fixes
            // where the category sorts when categories are ordered by name.
            get { return string.Format("{0:0.00}", E_HW_bu); }
        }
        /// <summary>
        /// Energija za pogon pomoćnog električnog grijaća za grijanje prostora E<sub>H,bu<sub/> [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double E_H_bu
        {
            // No string view is declared for E_H_bu, so this value is reachable only from code,
            // never through an attribute-driven browser.
            get { return _E_H_bu; }
            set
            {
                if (_E_H_bu != value)
                {
                    _E_H_bu = value;
                }
            }
        }
        /// <summary>
        /// Energija za pogon pomoćnog električnog grijaća za grijanje PTV E<sub>W,bu</sub> [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double E_W_bu
        {
            get { return _E_W_bu; }
            // E_W_bu also has no string view. Nothing here ties E_HW_bu to the sum of E_H_bu and
            // E_W_bu; each is set on its own.
            set
            {
                if (_E_W_bu != value)
                {
                    _E_W_bu = value;
                }
            }
        }
        #endregion
        #region Proizvedena energija
        /// <summary>
        /// Ukupna godišnja toplinska energija proizvedena za grijanje PTV Q W,hp [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_W_hp_ukupno
        {
            get { return _Q_W_hp_ukupno; }
            // Public setter for total PTV heat produced. The property name and backing field both
            // carry the ukupno suffix.
            set
            {
                if (_Q_W_hp_ukupno != value)
                {
                    _Q_W_hp_ukupno = value;
                }
            }
        }
        /// <summary>
        /// In-season PTV heat produced. Unlike the backup-source seasonal values, it has no string
        /// view at all.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_W_hp_UnutarSezone
        {
            get { return _Q_W_hp_UnutarSezone; }
            set
            {
                if (_Q_W_hp_UnutarSezone != value)
                {
                    _Q_W_hp_UnutarSezone = value;
                }
            }
        }
        /// <summary>
        /// On a yearly basis = ukupna toplinska energija proizvedena za grijanje PTV izvan grijane sezone Q W,hp,izvan sezone [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_W_hp_IzvanSezone
        {
            // Out-of-season PTV heat produced, with no string view either. It is visible only
            // through code that reads the double.
            get { return _Q_W_hp_IzvanSezone; }
            set
            {
                if (_Q_W_hp_IzvanSezone != value)
                {
                    _Q_W_hp_IzvanSezone = value;
                }
            }
        }
        /// <summary>
        /// On a yearly basis = ukupna toplinska energija proizvedena za grijanje PTV Q W,hp [kWh]
        /// </summary>
        [System.ComponentModel.Category("07. Proizvedena energija"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Q W,hp")]
        [System.ComponentModel.Description("Ukupna godišnja toplinska energija proizvedena dizalicom topline za pripremu PTV Q<sub>W,hp</sub> [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string strQ_W_hp_ukupno
        {
            // The only displayed PTV production figure, found under 07. Proizvedena energija.
            get { return string.Format("{0:0.00}", Q_W_hp_ukupno); }
        }
        /// <summary>
        /// On a yearly basis = ukupna toplinska energija prvedena za grijanje prostora Q H,hp [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_H_hp_ukupno
        {
            get { return _Q_H_hp_ukupno; }
            // Public setter for total space-heating heat produced. It does not update Q_HW_hp,
            // which holds the combined figure separately.
            set
            {
                if (_Q_H_hp_ukupno != value)
                {
                    _Q_H_hp_ukupno = value;
                }
            }
        }
        /// <summary>
        /// In-season space-heating production. It has no string view and a public setter.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_H_hp_UnutarSezone
        {
            get { return _Q_H_hp_UnutarSezone; }
            set
            {
                if (_Q_H_hp_UnutarSezone != value)
                {
                    _Q_H_hp_UnutarSezone = value;
                }
            }
        }
        /// <summary>
        /// Out-of-season space-heating production. It is stored apart from both the total and the
        /// in-season part.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_H_hp_IzvanSezone
        {
            get { return _Q_H_hp_IzvanSezone; }
            set
            {
                if (_Q_H_hp_IzvanSezone != value)
                {
                    _Q_H_hp_IzvanSezone = value;
                }
            }
        }
        /// <summary>
        /// On a yearly basis = ukupna toplinska energija prvedena za grijanje prostora Q H,hp [kWh]
        /// </summary>
        [System.ComponentModel.Category("07. Proizvedena energija"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Q H,hp")]
        [System.ComponentModel.Description("Ukupna godišnja toplinska energija proizvedena dizalicom topline za grijanje prostora Q<sub>H,hp</sub> [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string strQ_H_hp_ukupno
        {
            // Visible string for space-heating production. It formats Q_H_hp_ukupno, not the
            // seasonal fields.
            get { return string.Format("{0:0.00}", Q_H_hp_ukupno); }
        }
        /// <summary>
        /// Combined production for space heating and PTV. Nothing here computes it from
        /// Q_W_hp_ukupno and Q_H_hp_ukupno; it holds whatever was last assigned.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_HW_hp
        {
            get { return _Q_HW_hp; }
            set
            {
                if (_Q_HW_hp != value)
                {
                    _Q_HW_hp = value;
                }
            }
        }
        /// <summary>
        /// In-season combined production, with its own field and public setter.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_HW_hp_UnutarSezone
        {
            get { return _Q_HW_hp_UnutarSezone; }
            set
            {
                if (_Q_HW_hp_UnutarSezone != value)
                {
                    _Q_HW_hp_UnutarSezone = value;
                }
            }
        }
        /// <summary>
        /// Out-of-season combined production, also without a string view.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_HW_hp_IzvanSezone
        {
            get { return _Q_HW_hp_IzvanSezone; }
            set
            {
                if (_Q_HW_hp_IzvanSezone != value)
                {
                    _Q_HW_hp_IzvanSezone = value;
                }
            }
        }
        /// <summary>
        /// On a yearly basis = ukupna toplinska energija proizvedena za grijanje PTV i prostora  Q HW,hp [kWh
        /// </summary>
        [System.ComponentModel.Category("07. Proizvedena energija"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Q HW,hp")]
        [System.ComponentModel.Description("Ukupna godišnja toplinska energija proizvedena dizalicom topline za pripremu PTV i grijanje prostora Q<sub>HW,hp</sub> [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string strQ_HW_hp
        {
            // Visible view of the combined production total, shown beside Q W,hp and Q H,hp in the
            // same category.
            get { return string.Format("{0:0.00}", Q_HW_hp); }
        }
        #endregion
        #region Pomoćna energija
        /// <summary>
        /// Pomoćna energija W HW,gen,aux [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double W_HW_gen_aux_ukupno
        {
            // The property carries ukupno in its name but wraps _W_HW_gen_aux. The private setter
            // limits writes to DizalicaTopline.
            get { return _W_HW_gen_aux; }
            private set
            {
                if (_W_HW_gen_aux != value)
                {
                    _W_HW_gen_aux = value;
                }
            }
        }
        /// <summary>
        /// Visible string for the auxiliary energy total under 08. Pomoćna energija.
        /// </summary>
        [System.ComponentModel.Category("08. Pomoćna energija"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("W HW,gen,aux")]
        [System.ComponentModel.Description("Pomoćna energija W<sub>HW,gen,aux</sub> [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string StrW_HW_gen_aux
        {
            // String views in this class start with either str or Str. Name-based lookups such as
            // reflection are case-sensitive by default, so they need the exact spelling.
            get { return string.Format("{0:0.00}", W_HW_gen_aux_ukupno); }
        }
        /// <summary>
        /// Pomoćna energija W HW,gen,aux unutar sezone grijanja [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double W_HW_gen_aux_ukupno_unutarSezone
        {
            get { return _W_HW_gen_aux_unutarSezone; }
            // Private setter, so the in-season auxiliary energy can change only from inside
            // DizalicaTopline.
            private set
            {
                if (_W_HW_gen_aux_unutarSezone != value)
                {
                    _W_HW_gen_aux_unutarSezone = value;
                }
            }
        }
        /// <summary>
        /// Hidden view of the in-season auxiliary energy.
        /// </summary>
        [System.ComponentModel.Category("08. Pomoćna energija"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("W HW,gen,aux (unutar sezone)")]
        [System.ComponentModel.Description("Pomoćna energija W<sub>HW,gen,aux</sub> unutar sezone grijanja [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string StrW_HW_gen_aux_unutarSezone
        {
            get { return string.Format("{0:0.00}", W_HW_gen_aux_ukupno_unutarSezone); }
        }
        /// <summary>
        /// Pomoćna energija W HW,gen,aux izvan sezone grijanja [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double W_HW_gen_aux_ukupno_izvanSezone
        {
            get { return _W_HW_gen_aux_izvanSezone; }
            // Out-of-season auxiliary energy, also privately settable. Its total and both parts
            // are assigned independently.
            private set
            {
                if (_W_HW_gen_aux_izvanSezone != value)
                {
                    _W_HW_gen_aux_izvanSezone = value;
                }
            }
        }
        [System.ComponentModel.Category("08. Pomoćna energija"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("W HW,gen,aux (izvan sezone)")]
        [System.ComponentModel.Description("Pomoćna energija W<sub>HW,gen,aux</sub> izvan sezone grijanja [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string StrW_HW_gen_aux_izvanSezone
        {
            // Hidden view of the out-of-season auxiliary energy, formatted to two decimals.
            get { return string.Format("{0:0.00}", W_HW_gen_aux_ukupno_izvanSezone); }
        }
        /// <summary>
        /// Ukupna godišnja toplinska energija pomoćnog izvora Q HW,gen,aux,rvd [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_HW_gen_aux_rvd
        {
            get { return _Q_HW_gen_aux_rvd; }
            // Private setter for the yearly Q_HW_gen_aux_rvd value. Callers outside the class can
            // only read it.
            private set
            {
                if (_Q_HW_gen_aux_rvd != value)
                {
                    _Q_HW_gen_aux_rvd = value;
                }
            }
        }
        /// <summary>
        /// Visible string for Q_HW_gen_aux_rvd in the auxiliary-energy category.
        /// </summary>
        [System.ComponentModel.Category("08. Pomoćna energija"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Q HW,gen,aux,rvd")]
        [System.ComponentModel.Description("Pomoćna energija Q<sub>HW,gen,aux,rvd</sub> [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string StrQ_HW_gen_aux_rvd
        {
            get { return string.Format("{0:0.00}", Q_HW_gen_aux_rvd); }
        }
        /// <summary>
        /// Ukupna godišnja toplinska energija pomoćnog izvora Q HW,gen,aux,rvd unutar sezone grijanja [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_HW_gen_aux_rvd_UnutarSezone
        {
            get { return _Q_HW_gen_aux_rvd_unutarSezone; }
            // In-season share of Q_HW_gen_aux_rvd, writable only from within the class.
            private set
            {
                if (_Q_HW_gen_aux_rvd_unutarSezone != value)
                {
                    _Q_HW_gen_aux_rvd_unutarSezone = value;
                }
            }
        }
        /// <summary>
        /// Hidden view of the in-season share.
        /// </summary>
        [System.ComponentModel.Category("08. Pomoćna energija"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Q HW,gen,aux,rvd (unutar sezone)")]
        [System.ComponentModel.Description("Pomoćna energija Q<sub>HW,gen,aux,rvd</sub> unutar sezone grijanja [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string StrQ_HW_gen_aux_rvd_UnutarSezone
        {
            get { return string.Format("{0:0.00}", Q_HW_gen_aux_rvd_UnutarSezone); }
        }
        /// <summary>
        /// Ukupna godišnja toplinska energija pomoćnog izvora Q HW,gen,aux,rvd izvan sezone grijanja [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double Q_HW_gen_aux_rvd_IzvanSezone
        {
            get { return _Q_HW_gen_aux_rvd_izvanSezone; }
            // Out-of-season share of Q_HW_gen_aux_rvd, writable only from within the class.
            private set
            {
                if (_Q_HW_gen_aux_rvd_izvanSezone != value)
                {
                    _Q_HW_gen_aux_rvd_izvanSezone = value;
                }
            }
        }
        [System.ComponentModel.Category("08. Pomoćna energija"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Q HW,gen,aux,rvd (izvan sezone)")]
        [System.ComponentModel.Description("Pomoćna energija Q<sub>HW,gen,aux,rvd</sub> izvan sezone grijanja [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string StrQ_HW_gen_aux_rvd_IzvanSezone
        {
            // Hidden view of the out-of-season share. For example, a stored 0.004 prints as 0.00,
            // so very small values look like zero here.
            get { return string.Format("{0:0.00}", Q_HW_gen_aux_rvd_IzvanSezone); }
        }
        #endregion
        #region ELEKTRIČNA ENERGIJA
        /// <summary>
        /// Ukupna električna energija za pogon odvodnog ventilatora u režimu grijanja prostora E H,hp,in [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double E_H_hp_in
        {
            get { return _E_H_hp_in; }
            // Private setter for electrical energy in space-heating mode. Only DizalicaTopline can
            // change it.
            private set
            {
                if (_E_H_hp_in != value)
                {
                    _E_H_hp_in = value;
                }
            }
        }
        [System.ComponentModel.Category("09. Električna energija"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("E H,hp,in")]
        [System.ComponentModel.Description("Električna energija za pogon DT u režimu grijanja prostora E<sub>H,hp,in</sub> [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string StrE_H_hp_in
        {
            // Visible string for E_H_hp_in under 09. Električna energija.
            get { return string.Format("{0:0.00}", E_H_hp_in); }
        }
        /// <summary>
        /// Ukupna električna energija za pogon odvodnog ventilatora u režimu grijanja prostora E H,hp,in unutar sezone grijanja [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double E_H_hp_in_UnutarSezone
        {
            get { return _E_H_hp_in_unutarSezone; }
            // In-season part of E_H_hp_in, with a private setter like the rest of the electrical
            // values.
            private set
            {
                if (_E_H_hp_in_unutarSezone != value)
                {
                    _E_H_hp_in_unutarSezone = value;
                }
            }
        }
        /// <summary>
        /// The string property is spelled StrE_H_hp_in_unutarSezone, with a lowercase u, while the
        /// double is E_H_hp_in_UnutarSezone. Binding by name needs each exact form.
        /// </summary>
        [System.ComponentModel.Category("09. Električna energija"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("E H,hp,in (unutar sezone)")]
        [System.ComponentModel.Description("Električna energija za pogon DT u režimu grijanja prostora E<sub>H,hp,in</sub> unutar sezone grijanja [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string StrE_H_hp_in_unutarSezone
        {
            get { return string.Format("{0:0.00}", E_H_hp_in_UnutarSezone); }
        }
        /// <summary>
        /// Ukupna električna energija za pogon odvodnog ventilatora u režimu grijanja prostora E H,hp,in izvan sezone grijanja [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double E_H_hp_in_IzvanSezone
        {
            get { return _E_H_hp_in_izvanSezone; }
            // Out-of-season part of E_H_hp_in. The class writes it independently of the total.
            private set
            {
                if (_E_H_hp_in_izvanSezone != value)
                {
                    _E_H_hp_in_izvanSezone = value;
                }
            }
        }
        /// <summary>
        /// Browsable(false) on its own line hides this view, the same as listing it with Category.
        /// </summary>
        [System.ComponentModel.Category("09. Električna energija"), System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("E H,hp,in (izvan sezone)")]
        [System.ComponentModel.Description("Električna energija za pogon DT u režimu grijanja prostora E<sub>H,hp,in</sub> izvan sezone grijanja [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string StrE_H_hp_in_izvanSezone
        {
            get { return string.Format("{0:0.00}", E_H_hp_in_IzvanSezone); }
        }
        /// <summary>
        /// Ukupna električna energija za pogon odvodnog ventilatora u režimu pripreme PTV E W,hp,in [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double E_W_hp_in
        {
            get { return _E_W_hp_in; }
            // Private setter for electrical energy in PTV mode.
            private set
            {
                if (_E_W_hp_in != value)
                {
                    _E_W_hp_in = value;
                }
            }
        }
        [System.ComponentModel.Category("09. Električna energija"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("E W,hp,in")]
        [System.ComponentModel.Description("Električna energija za pogon DT u režimu PTV E<sub>W,hp,in</sub> [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string StrE_W_hp_in
        {
            // Visible view of E_W_hp_in.
            get { return string.Format("{0:0.00}", E_W_hp_in); }
        }
        /// <summary>
        /// Ukupna električna energija za pogon odvodnog ventilatora u režimu pripreme PTV E W,hp,in unutar sezone grijanja [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double E_W_hp_in_UnutarSezone
        {
            get { return _E_W_hp_in_UnutarSezone; }
            // In-season part of E_W_hp_in. Its backing field is spelled _E_W_hp_in_UnutarSezone
            // with a capital U.
            private set
            {
                if (_E_W_hp_in_UnutarSezone != value)
                {
                    _E_W_hp_in_UnutarSezone = value;
                }
            }
        }
        /// <summary>
        /// Hidden view of the in-season PTV-mode electricity.
        /// </summary>
        [System.ComponentModel.Category("09. Električna energija"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("E W,hp,in (unutar sezone)")]
        [System.ComponentModel.Description("Električna energija za pogon DT u režimu PTV E<sub>W,hp,in</sub> unutar sezone grijanja [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string StrE_W_hp_in_UnutarSezone
        {
            get { return string.Format("{0:0.00}", E_W_hp_in_UnutarSezone); }
        }
        /// <summary>
        /// Ukupna električna energija za pogon odvodnog ventilatora u režimu pripreme PTV E W,hp,in izvan sezone grijanja [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double E_W_hp_in_IzvanSezone
        {
            get { return _E_W_hp_in_IzvanSezone; }
            // Out-of-season part of E_W_hp_in, privately settable.
            private set
            {
                if (_E_W_hp_in_IzvanSezone != value)
                {
                    _E_W_hp_in_IzvanSezone = value;
                }
            }
        }
        [System.ComponentModel.Category("09. Električna energija"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("E W,hp,in (izvan sezone)")]
        [System.ComponentModel.Description("Električna energija za pogon DT u režimu PTV E<sub>W,hp,in</sub> izvan sezone grijanja [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string StrE_W_hp_in_IzvanSezone
        {
            // Hidden view of the out-of-season PTV-mode electricity.
            get { return string.Format("{0:0.00}", E_W_hp_in_IzvanSezone); }
        }
        /// <summary>
        /// Ukupna električna energija za pogon odvodnog ventilatora u režimu grijanja prostora i pripreme PTV E HW,hp,in [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double E_HW_hp_in
        {
            get { return _E_HW_hp_in; }
            // Private setter for the combined electrical energy. Nothing here derives it from
            // E_H_hp_in and E_W_hp_in, so it holds whatever the class last stored.
            private set
            {
                if (_E_HW_hp_in != value)
                {
                    _E_HW_hp_in = value;
                }
            }
        }
        [System.ComponentModel.Category("09. Električna energija"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("E HW,hp,in")]
        [System.ComponentModel.Description("Ukupna električna energija za pogon DT E<sub>HW,hp,in</sub>[kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string StrE_HW_hp_in
        {
            // Visible view of the combined electrical total. For example, 2045.678 is shown as
            // 2045.68.
            get { return string.Format("{0:0.00}", E_HW_hp_in); }
        }
        /// <summary>
        /// Ukupna električna energija za pogon odvodnog ventilatora u režimu grijanja prostora i pripreme PTV E HW,hp,in unutar sezone grijanja [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double E_HW_hp_in_UnutarSezone
        {
            get { return _E_HW_hp_in_unutarSezone; }
            // In-season combined electrical energy, written only from within the class.
            private set
            {
                if (_E_HW_hp_in_unutarSezone != value)
                {
                    _E_HW_hp_in_unutarSezone = value;
                }
            }
        }
        /// <summary>
        /// Hidden view of the in-season combined electricity.
        /// </summary>
        [System.ComponentModel.Category("09. Električna energija"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("E HW,hp,in (unutar sezone)")]
        [System.ComponentModel.Description("Ukupna električna energija za pogon DT E<sub>HW,hp,in</sub> unutar sezone grijanja [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string StrE_HW_hp_in_UnutarSezone
        {
            get { return string.Format("{0:0.00}", E_HW_hp_in_UnutarSezone); }
        }
        /// <summary>
        /// Ukupna električna energija za pogon odvodnog ventilatora u režimu grijanja prostora i pripreme PTV E HW,hp,in izvan sezone grijanja [kWh]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double E_HW_hp_in_IzvanSezone
        {
            get { return _E_HW_hp_in_izvanSezone; }
            // Out-of-season combined electrical energy, written only from within the class.
            private set
            {
                if (_E_HW_hp_in_izvanSezone != value)
                {
                    _E_HW_hp_in_izvanSezone = value;
                }
            }
        }
        [System.ComponentModel.Category("09. Električna energija"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("E HW,hp,in (izvan sezone)")]
        [System.ComponentModel.Description("Ukupna električna energija za pogon DT E<sub>HW,hp,in</sub> izvan sezone grijanja [kWh].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string StrE_HW_hp_in_IzvanSezone
        {
            // Hidden view of the out-of-season combined electricity.
            get { return string.Format("{0:0.00}", E_HW_hp_in_IzvanSezone); }
        }
        #endregion
        #region OBNOVLJIVA ENERGIJA
        /// <summary>
        /// GODIŠNJI TOPLINSKI MNOŽITELJ DIZALICE TOPLINE [-]
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double SPF_HW_hp
        {
            get { return _SPF_HW_hp; }
            // Private setter for the dimensionless SPF value. It is 0 until the class assigns it,
            // and the string view then shows 0.00.
            private set
            {
                if (_SPF_HW_hp != value)
                {
                    _SPF_HW_hp = value;
                }
            }
        }
        /// <summary>
        /// The only browsable member of 10. Obnovljiva energija. Its description carries subscript
        /// markup in plain text, and any display of it depends on the consumer.
        /// </summary>
        [System.ComponentModel.Category("10. Obnovljiva energija"), System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("SPF HW,hp")]
        [System.ComponentModel.Description("Godišnji toplinski množitelj dizalice topline SPF<sub>HW,hp (unutar sezone)</sub> [-].")]
        [System.ComponentModel.DefaultValue("0,00")]
        public string StrSPF_HW_hp
        {
            // Formats the SPF to two decimals, so a stored 3.456 shows as 3.46.
            get { return string.Format("{0:0.00}", SPF_HW_hp); }
        }
        #endregion
    }
}
