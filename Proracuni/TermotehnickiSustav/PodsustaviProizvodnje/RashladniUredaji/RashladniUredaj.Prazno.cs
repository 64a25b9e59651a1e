using System.Data.Common;
    
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji
{
}
