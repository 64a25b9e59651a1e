/*
 * Shows the twelve monthly HgmH entries of a GubitakTloGeneric as read-only two-decimal strings in
 * a property grid, the heating counterpart of the HgmC rows in MjesecniHgHladjenje. Nothing is
 * computed or stored here beyond the reference passed to the constructor. Each getter indexes HgmH
 * at read time and formats the result, so whatever fills HgmH must do so before the grid reads
 * these rows, and later changes appear on the next refresh. The properties run in order from index
 * 0 for Sijecanj to index 11 for Prosinac.
 */
namespace Proracuni.PrijenosToplinePrekoTla
{
    using Basics;
    using System.ComponentModel;
    using System.Drawing.Design;

    public class MjesecniHgGrijanje : Logika
    {
        #region Construction
        /// <summary>
        /// Set once and never reassigned, so this object always reads from the instance it was
        /// built with.
        /// </summary>
        private readonly GubitakTloGeneric _gubitakTlo;
        /// <summary>
        /// The argument is stored unchecked; a null value is only noticed when a month property
        /// dereferences GubitakTlo.
        /// </summary>
        public MjesecniHgGrijanje(GubitakTloGeneric gubitakTlo)
        {
            _gubitakTlo = gubitakTlo;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Only Browsable(false) is a standard grid attribute here; it keeps the fixed heading out
        /// of the rows, while the other five pass false for their project kinds.
        /// </summary>
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [StambeneNestambeneVisible(false)]
        [Browsable(false)]
        public override string ObjectName
        {
            get { return "Mjesečni stacionarni koeficijenti (za proračun grijanja)"; }
        }

        /// <summary>
        /// Kept out of the grid so that only the twelve formatted strings are listed; the getters
        /// below go through it instead of the field.
        /// </summary>
        [Browsable(false)]
        public GubitakTloGeneric GubitakTlo
        {
            get { return _gubitakTlo; }
        }

        /// <summary>
        /// ReadOnly(true) together with a getter-only property means the grid cannot write back, so
        /// HgmH can be changed only through GubitakTloGeneric itself.
        /// </summary>
        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,H (Siječanj)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec siječanj [W/K].")]
        [DefaultValue("0,00")]
        public string Sijecanj
        {
            // Formatting follows the current culture with two fixed decimals: -3.456 becomes
            // "-3,46" under a comma culture, and 0.004 rounds to "0,00", which matches the
            // DefaultValue text.
            get { return string.Format("{0:0.00}", GubitakTlo.HgmH[0]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,H (Veljača)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec veljaču [W/K].")]
        [DefaultValue("0,00")]
        public string Veljaca
        {
            get { return string.Format("{0:0.00}", GubitakTlo.HgmH[1]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,H (Ožujak)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec ožujak [W/K].")]
        [DefaultValue("0,00")]
        public string Ozujak
        {
            get { return string.Format("{0:0.00}", GubitakTlo.HgmH[2]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,H (Travanj)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec travanj [W/K].")]
        [DefaultValue("0,00")]
        public string Travanj
        {
            // The index is hard-coded per property, so reordering or renaming these properties
            // does not change which HgmH entry each one reads.
            get { return string.Format("{0:0.00}", GubitakTlo.HgmH[3]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,H (Svibanj)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec svibanj [W/K].")]
        [DefaultValue("0,00")]
        public string Svibanj
        {
            get { return string.Format("{0:0.00}", GubitakTlo.HgmH[4]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,H (Lipanj)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec lipanj [W/K].")]
        [DefaultValue("0,00")]
        public string Lipanj
        {
            get { return string.Format("{0:0.00}", GubitakTlo.HgmH[5]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,H (Srpanj)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec srpanj [W/K].")]
        [DefaultValue("0,00")]
        public string Srpanj
        {
            get { return string.Format("{0:0.00}", GubitakTlo.HgmH[6]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,H (Kolovoz)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec kolovoz [W/K].")]
        [DefaultValue("0,00")]
        public string Kolovoz
        {
            get { return string.Format("{0:0.00}", GubitakTlo.HgmH[7]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,H (Rujan)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec rujan [W/K].")]
        [DefaultValue("0,00")]
        public string Rujan
        {
            get { return string.Format("{0:0.00}", GubitakTlo.HgmH[8]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,H (Listopad)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec listopad [W/K].")]
        [DefaultValue("0,00")]
        public string Listopad
        {
            get { return string.Format("{0:0.00}", GubitakTlo.HgmH[9]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,H (Studeni)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec studeni [W/K].")]
        [DefaultValue("0,00")]
        public string Studeni
        {
            get { return string.Format("{0:0.00}", GubitakTlo.HgmH[10]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,H (Prosinac)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec prosinac [W/K].")]
        [DefaultValue("0,00")]
        public string Prosinac
        {
            // Index 11 is the last read, so HgmH needs at least twelve entries, or this getter
            // throws on access.
            get { return string.Format("{0:0.00}", GubitakTlo.HgmH[11]); }
        }
        #endregion Properties
    }
}
