/*
 * Adds no members to VKSustav_Generic; its constructor only calls base().
 */
namespace Proracuni.TermotehnickiSustav.GViK
{
    public class SobniSustav : VKSustav_Generic
    {
        public SobniSustav() : base()
        {
            
        }
    }
}
