/*
 * Shows the twelve monthly heating values in a TransmisijskiGubitak's HgmH as read-only strings
 * with three decimals, for display in a property grid. The wrapped object is set once in the
 * constructor. Each month property reads one index of HgmH on every get, so the shown values
 * follow later changes to that object without any refresh here. Sijecanj maps to index 0 and
 * Prosinac to index 11. Browsable(false) hides ObjectName and the wrapped object, so only the
 * twelve month rows are visible.
 */
using System;
using System.ComponentModel;
using Basics;

namespace Proracuni.TransmisijskiGubici
{
	public class UkupniMjesecniHgIzracunatiGrijanje : Logika
	{
		/// <summary>
		/// Assigned only in the constructor and dereferenced by every month getter, so it must be
		/// non-null when the grid reads the properties.
		/// </summary>
		private TransmisijskiGubitak _transmisijskiGubitak;

		/// <summary>
		/// The argument is stored as is, with no copy or check. HgmH must have entries at indexes 0
		/// through 11, or the getter for a missing index throws.
		/// </summary>
		public UkupniMjesecniHgIzracunatiGrijanje(TransmisijskiGubitak transmisijskiGubitak)
		{
			this._transmisijskiGubitak = transmisijskiGubitak;
		}

		#region Overrides

		/// <summary>
		/// Fixed caption returned through the Logika override. Every custom visibility attribute is
		/// false, and Browsable(false) keeps it out of the grid.
		/// </summary>
		[SlobodnostojeceVisible(false)]
		[StambeneNestambeneVisible(false)]
		[EnergetskiCertifikatVisible(false)]
		[IdejniProjektVisible(false)]
		[GlavniProjektVisible(false)]
		[Browsable(false)]
		public override string ObjectName { get { return "Ukupni izračunati mjesečni Hg (za grijanje)"; } }

		#endregion

		#region Properties

		/// <summary>
		/// Returns the same instance passed to the constructor, not a copy. It is hidden so that
		/// only the formatted monthly values appear.
		/// </summary>
		[Browsable(false)]
		public TransmisijskiGubitak TransmisijskiGubitak { get { return this._transmisijskiGubitak; } }

		/// <summary>
		/// String.Format uses the current culture. An HgmH[0] of 12.3456 becomes "12,346" where the
		/// decimal separator is a comma and "12.346" where it is a point. The DefaultValue "0,000"
		/// matches a zero only under a comma culture, and a PropertyGrid uses that match to decide
		/// whether to show the value in bold.
		/// </summary>
		[DisplayName("Hg,m,H (Siječanj)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec siječanj [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Sijecanj { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmH[0]); } }

		[DisplayName("Hg,m,H (Veljača)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec veljaču [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Veljaca { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmH[1]); } }

		[DisplayName("Hg,m,H (Ožujak)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec ožujak [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Ozujak { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmH[2]); } }

		[DisplayName("Hg,m,H (Travanj)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec travanj [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Travanj { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmH[3]); } }

		[DisplayName("Hg,m,H (Svibanj)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec svibanj [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Svibanj { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmH[4]); } }

		[DisplayName("Hg,m,H (Lipanj)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec lipanj [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Lipanj { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmH[5]); } }

		[DisplayName("Hg,m,H (Srpanj)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec srpanj [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Srpanj { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmH[6]); } }

		[DisplayName("Hg,m,H (Kolovoz)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec kolovoz [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Kolovoz { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmH[7]); } }

		[DisplayName("Hg,m,H (Rujan)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec rujan [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Rujan { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmH[8]); } }

		[DisplayName("Hg,m,H (Listopad)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec listopad [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Listopad { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmH[9]); } }

		[DisplayName("Hg,m,H (Studeni)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec studeni [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Studeni { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmH[10]); } }

		/// <summary>
		/// Index 11 is the last month, so HgmH needs twelve entries for this getter to succeed.
		/// ReadOnly(true) and the getter-only property both keep the grid from editing the value.
		/// </summary>
		[DisplayName("Hg,m,H (Prosinac)")]
		[Description("Ukupni izračunati stacionarni koeficijent transmisijske izmjene prema tlu za proračun grijanja za mjesec prosinac [W/K].")]
		[ReadOnly(true)]
		[DefaultValue("0,000")]
		[Browsable(true)]
		public String Prosinac { get { return String.Format("{0:0.000}", TransmisijskiGubitak.HgmH[11]); } }

		#endregion
	}
}
