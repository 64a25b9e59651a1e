/*
 * Shows the twelve monthly entries of the Fim collection held by a GubitakTloGeneric as read-only
 * text rows in a property grid. The source object is handed in once through the constructor and
 * never replaced. Each month property formats its entry again on every read, so the grid shows the
 * source's current numbers rather than a copy taken at construction. Index 0 feeds Sijecanj, and
 * each following property takes the next index, up to 11 for Prosinac.
 */
namespace Proracuni.PrijenosToplinePrekoTla
{
    using Basics;
    using System.ComponentModel;
    using System.Drawing.Design;
    
    public class MjesecniFim : Logika
    {
        #region Construction
        /// <summary>
        /// This reference is shared with anything else that holds the same GubitakTloGeneric.
        /// readonly fixes only the reference, so the values behind it can still change between
        /// reads.
        /// </summary>
        private readonly GubitakTloGeneric _gubitakTlo;
        /// <summary>
        /// No null check is made here, so a null argument shows up later as a
        /// NullReferenceException from the first month getter that runs.
        /// </summary>
        public MjesecniFim(GubitakTloGeneric gubitakTlo)
        {
            _gubitakTlo = gubitakTlo;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Browsable(false) keeps this fixed label out of the grid rows, and the five other
        /// attributes each pass false for their own project kind.
        /// </summary>
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [StambeneNestambeneVisible(false)]
        public override string ObjectName
        {
            get { return "Mjesečni toplinski tok izmjene prema tlu"; }
        }

        /// <summary>
        /// Hidden so that the grid lists only the formatted months and not the whole source object;
        /// every month getter reads through this property.
        /// </summary>
        [Browsable(false)]
        public GubitakTloGeneric GubitakTlo
        {
            get { return _gubitakTlo; }
        }

        /// <summary>
        /// The property grid treats a row as holding its default only when the returned string
        /// equals "0,00". That happens when the entry rounds to zero and the current culture writes
        /// a comma as its decimal separator.
        /// </summary>
        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Φm (Siječanj)")]
        [Description("Toplinski tok izmjene prema tlu za mjesec siječanj [W].")]
        [DefaultValue("0,00")]
        public string Sijecanj
        {
            // string.Format with no provider uses the current culture, and "0.00" rounds to two
            // decimals: 1234.567 reads as "1234,57" under a comma culture and as "1234.57" under
            // invariant culture.
            get { return string.Format("{0:0.00}", GubitakTlo.Fim[0]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Φm (Veljača)")]
        [Description("Toplinski tok izmjene prema tlu za mjesec veljaču [W].")]
        [DefaultValue("0,00")]
        public string Veljaca
        {
            get { return string.Format("{0:0.00}", GubitakTlo.Fim[1]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Φm (Ožujak)")]
        [Description("Toplinski tok izmjene prema tlu za mjesec ožujak [W].")]
        [DefaultValue("0,00")]
        public string Ozujak
        {
            get { return string.Format("{0:0.00}", GubitakTlo.Fim[2]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Φm (Travanj)")]
        [Description("Toplinski tok izmjene prema tlu za mjesec travanj [W].")]
        [DefaultValue("0,00")]
        public string Travanj
        {
            get { return string.Format("{0:0.00}", GubitakTlo.Fim[3]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Φm (Svibanj)")]
        [Description("Toplinski tok izmjene prema tlu za mjesec svibanj [W].")]
        [DefaultValue("0,00")]
        public string Svibanj
        {
            get { return string.Format("{0:0.00}", GubitakTlo.Fim[4]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Φm (Lipanj)")]
        [Description("Toplinski tok izmjene prema tlu za mjesec lipanj [W].")]
        [DefaultValue("0,00")]
        public string Lipanj
        {
            get { return string.Format("{0:0.00}", GubitakTlo.Fim[5]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Φm (Srpanj)")]
        [Description("Toplinski tok izmjene prema tlu za mjesec srpanj [W].")]
        [DefaultValue("0,00")]
        public string Srpanj
        {
            get { return string.Format("{0:0.00}", GubitakTlo.Fim[6]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Φm (Kolovoz)")]
        [Description("Toplinski tok izmjene prema tlu za mjesec kolovoz [W].")]
        [DefaultValue("0,00")]
        public string Kolovoz
        {
            get { return string.Format("{0:0.00}", GubitakTlo.Fim[7]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Φm (Rujan)")]
        [Description("Toplinski tok izmjene prema tlu za mjesec rujan [W].")]
        [DefaultValue("0,00")]
        public string Rujan
        {
            get { return string.Format("{0:0.00}", GubitakTlo.Fim[8]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Φm (Listopad)")]
        [Description("Toplinski tok izmjene prema tlu za mjesec listopad [W].")]
        [DefaultValue("0,00")]
        public string Listopad
        {
            get { return string.Format("{0:0.00}", GubitakTlo.Fim[9]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Φm (Studeni)")]
        [Description("Toplinski tok izmjene prema tlu za mjesec studeni [W].")]
        [DefaultValue("0,00")]
        public string Studeni
        {
            get { return string.Format("{0:0.00}", GubitakTlo.Fim[10]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Φm (Prosinac)")]
        [Description("Toplinski tok izmjene prema tlu za mjesec prosinac [W].")]
        [DefaultValue("0,00")]
        public string Prosinac
        {
            // Index 11 is the highest one read, so Fim must hold at least twelve entries by the
            // time the grid reaches this row.
            get { return string.Format("{0:0.00}", GubitakTlo.Fim[11]); }
        }
        #endregion Properties
    }
}
