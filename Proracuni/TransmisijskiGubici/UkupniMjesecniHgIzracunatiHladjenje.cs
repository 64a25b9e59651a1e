/*
 * Does for cooling what the heating view does for heating. It keeps one TransmisijskiGubitak and
 * turns the twelve entries of its HgmC into read-only strings with three decimals, one property
 * per month from index 0 (Sijecanj) to index 11 (Prosinac). Nothing is cached, and each get
 * re-reads HgmC, so the grid shows whatever the wrapped object holds at that moment. Only the
 * month rows are browsable.
 */
using System;
using System.ComponentModel;
using Basics;

namespace Proracuni.TransmisijskiGubici
{
	public class UkupniMjesecniHgIzracunatiHladjenje : Logika
	{
		/// <summary>
		/// Set only in the constructor and used by all twelve getters, so a null here shows up as
		/// an exception on the first month the grid reads.
		/// </summary>
		private TransmisijskiGubitak _transmisijskiGubitak;

		/// <summary>
		/// Stores the caller's instance without copying or checking it. HgmC must have values at
		/// indexes 0 through 11 by the time the grid reads them.
		/// </summary>
		public UkupniMjesecniHgIzracunatiHladjenje(TransmisijskiGubitak transmisijskiGubitak)
		{
			this._transmisijskiGubitak = transmisijskiGubitak;
		}

		#region Overrides

		/// <summary>
		/// Caption for the cooling view. Browsable(false) keeps it out of the grid, and every
		/// custom visibility attribute is set to false.
		/// </summary>
		[EnergetskiCertifikatVisible(false)]
		[GlavniProjektVisible(false)]
		[IdejniProjektVisible(false)]
		[SlobodnostojeceVisible(false)]
		[StambeneNestambeneVisible(false)]
		[Browsable(false)]
		public override string ObjectName { get { return "Ukupni izračunati mjesečni Hg (za hlađenje)"; } }

		#endregion

		#region Properties

		/// <summary>
		/// Returns the constructor's instance itself, so month getters read its current HgmC.
		/// </summary>
		[Browsable(false)]
		public TransmisijskiGubitak TransmisijskiGubitak { get { return this._transmisijskiGubitak; } }

		/// <summary>
		/// An HgmC[0] of 3.5 shows as "3,500" or "3.500", depending on the current culture's
		/// separator. A value such as 0.0004 rounds to "0,000" or "0.000", which under a comma
		/// culture is the same text as DefaultValue.
		/// </summary>
		[DisplayName("Hg,m,C (Siječanj)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec siječanj [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Sijecanj { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmC[0]); } }

		[DisplayName("Hg,m,C (Veljača)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec veljaču [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Veljaca { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmC[1]); } }

		[DisplayName("Hg,m,C (Ožujak)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec ožujak [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Ozujak { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmC[2]); } }

		[DisplayName("Hg,m,C (Travanj)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec travanj [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Travanj { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmC[3]); } }

		[DisplayName("Hg,m,C (Svibanj)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec svibanj [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Svibanj { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmC[4]); } }

		[DisplayName("Hg,m,C (Lipanj)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec lipanj [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Lipanj { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmC[5]); } }

		[DisplayName("Hg,m,C (Srpanj)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec srpanj [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Srpanj { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmC[6]); } }

		/// <summary>
		/// Kolovoz is the eighth month, so it uses index 7. Every getter uses its month's
		/// zero-based position in the year.
		/// </summary>
		[DisplayName("Hg,m,C (Kolovoz)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec kolovoz [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Kolovoz { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmC[7]); } }

		[DisplayName("Hg,m,C (Rujan)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec rujan [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Rujan { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmC[8]); } }

		[DisplayName("Hg,m,C (Listopad)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec listopad [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Listopad { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmC[9]); } }

		[DisplayName("Hg,m,C (Studeni)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec studeni [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Studeni { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmC[10]); } }

		/// <summary>
		/// Index 11 is the highest one read, so HgmC must hold twelve entries for every row to
		/// display.
		/// </summary>
		[DisplayName("Hg,m,C (Prosinac)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun hlađenja za mjesec prosinac [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Prosinac { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmC[11]); } }

		#endregion
	}
}
