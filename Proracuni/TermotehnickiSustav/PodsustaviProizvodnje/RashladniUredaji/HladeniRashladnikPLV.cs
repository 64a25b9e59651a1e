using System.Data.Common;
    
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji
{
/// <summary>
/// Interface za poziv pojedinačnog hlađenja, trenutno interface je implementiran kod Split sustava RashljanihPLV i Chiller-a.
/// </summary>
public interface HladeniRashladnikPLV
{
	#region [ Properties ]
	/// <summary>
	/// Identifies the unit; the other members feed the per-unit cooling calculation.
	/// </summary>
	int Id { get; }
	string OznakaKompresora { get; }
	double PLV_AV { get; }
	double fR_VK { get; }
	double fR_TK { get; }
	#endregion //Properties
}
}
