/*
 * Two enums; QCnd_max offers only kWh_m2a, while QHnd_max adds kWh_m3a.
 */
using Basics;
using DataBase;
using System.Runtime.Serialization;//
        
namespace Proracuni.RezultatProracuna
{
    public enum QCnd_max_JedinicaMjere { kWh_m2a }
    public enum QHnd_max_JedinicaMjere { kWh_m2a, kWh_m3a }
}
