/*
 * Marker node that GridHelper picks for UInt32 values; it adds nothing.
 */
namespace PropertyGridManager.Svojstva
{
    public class UnsignedIntSvojstvo : AbstractSvojstvo
    {
        public UnsignedIntSvojstvo()
        {
        }
    }
}
