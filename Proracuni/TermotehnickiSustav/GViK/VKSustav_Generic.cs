/*
 * Empty abstract base; only derived system classes such as GViKSustav construct it.
 */
using Basics;
namespace Proracuni.TermotehnickiSustav.GViK
{
	public abstract class VKSustav_Generic
	{
		protected VKSustav_Generic ()
		{
		}
	}
}
