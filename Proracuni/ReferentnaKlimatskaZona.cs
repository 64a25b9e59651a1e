/*
 * Global two-member enum whose Description attributes repeat each member's name.
 */
using System.ComponentModel;//

public enum ReferentnaKlimatskaZona
{
	[Description("Primorska")]Primorska,
	[Description("Kontinentalna")]Kontinentalna
}
