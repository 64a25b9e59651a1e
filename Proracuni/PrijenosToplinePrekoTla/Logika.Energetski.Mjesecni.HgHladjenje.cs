/*
 * Shows the twelve monthly HgmC entries of a GubitakTloGeneric as read-only two-decimal strings in
 * a property grid, mirroring MjesecniHgGrijanje, which reads HgmH from the same kind of source.
 * The only state is the reference taken by the constructor. Each month getter indexes HgmC and
 * formats it at read time, so the displayed text follows any later change to that collection.
 * Sijecanj reads index 0, and each property after it reads the next index, through 11 for
 * Prosinac.
 */
namespace Proracuni.PrijenosToplinePrekoTla
{
    using Basics;
    using System.ComponentModel;
    using System.Drawing.Design;
    
    public class MjesecniHgHladjenje : Logika
    {
        #region Construction
        /// <summary>
        /// Holds the source for every month row; readonly stops reassignment but not changes to
        /// HgmC inside the object it points to.
        /// </summary>
        private readonly GubitakTloGeneric _gubitakTlo;
        /// <summary>
        /// Nothing is validated or copied here, so passing null defers the failure to the first
        /// month getter that reads GubitakTlo.
        /// </summary>
        public MjesecniHgHladjenje(GubitakTloGeneric gubitakTlo)
        {
            _gubitakTlo = gubitakTlo;
        }
        #endregion
        #region Properties

        /// <summary>
        /// The fixed heading stays hidden from grid rows through Browsable(false); the remaining
        /// attributes pass false for each named project kind.
        /// </summary>
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [StambeneNestambeneVisible(false)]
        [Browsable(false)]
        public override string ObjectName
        {
            get { return "Mjesečni stacionarni koeficijenti (za proračun hlađenja)"; }
        }

        /// <summary>
        /// Hidden from the grid so that the source object is not listed as its own row; all twelve
        /// getters read HgmC through it.
        /// </summary>
        [Browsable(false)]
        public GubitakTloGeneric GubitakTlo
        {
            get { return _gubitakTlo; }
        }

        /// <summary>
        /// The grid marks this row as default only when the formatted text equals "0,00", which
        /// needs a comma decimal separator in the current culture and an entry that rounds to zero.
        /// </summary>
        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,C (Siječanj)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec siječanj [W/K].")]
        [DefaultValue("0,00")]
        public string Sijecanj
        {
            // No format provider is given, so the current culture decides the separator: 1234.567
            // becomes "1234,57" under a comma culture, and 0.004 becomes "0,00".
            get { return string.Format("{0:0.00}", GubitakTlo.HgmC[0]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,C (Veljača)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec veljaču [W/K].")]
        [DefaultValue("0,00")]
        public string Veljaca
        {
            get { return string.Format("{0:0.00}", GubitakTlo.HgmC[1]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,C (Ožujak)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec ožujak [W/K].")]
        [DefaultValue("0,00")]
        public string Ozujak
        {
            get { return string.Format("{0:0.00}", GubitakTlo.HgmC[2]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,C (Travanj)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec travanj [W/K].")]
        [DefaultValue("0,00")]
        public string Travanj
        {
            get { return string.Format("{0:0.00}", GubitakTlo.HgmC[3]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,C (Svibanj)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec svibanj [W/K].")]
        [DefaultValue("0,00")]
        public string Svibanj
        {
            get { return string.Format("{0:0.00}", GubitakTlo.HgmC[4]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,C (Lipanj)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec lipanj [W/K].")]
        [DefaultValue("0,00")]
        public string Lipanj
        {
            // Each property carries its own fixed index, so a wrong index here would show another
            // month's value under this DisplayName without any error.
            get { return string.Format("{0:0.00}", GubitakTlo.HgmC[5]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,C (Srpanj)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec srpanj [W/K].")]
        [DefaultValue("0,00")]
        public string Srpanj
        {
            get { return string.Format("{0:0.00}", GubitakTlo.HgmC[6]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,C (Kolovoz)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec kolovoz [W/K].")]
        [DefaultValue("0,00")]
        public string Kolovoz
        {
            get { return string.Format("{0:0.00}", GubitakTlo.HgmC[7]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,C (Rujan)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec rujan [W/K].")]
        [DefaultValue("0,00")]
        public string Rujan
        {
            get { return string.Format("{0:0.00}", GubitakTlo.HgmC[8]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,C (Listopad)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec listopad [W/K].")]
        [DefaultValue("0,00")]
        public string Listopad
        {
            get { return string.Format("{0:0.00}", GubitakTlo.HgmC[9]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,C (Studeni)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec studeni [W/K].")]
        [DefaultValue("0,00")]
        public string Studeni
        {
            get { return string.Format("{0:0.00}", GubitakTlo.HgmC[10]); }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Hg,m,C (Prosinac)")]
        [Description("Stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec prosinac [W/K].")]
        [DefaultValue("0,00")]
        public string Prosinac
        {
            // Index 11 is the highest read, so HgmC must hold at least twelve entries when this
            // row is drawn.
            get { return string.Format("{0:0.00}", GubitakTlo.HgmC[11]); }
        }
        #endregion Properties
    }
}
