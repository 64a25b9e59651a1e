/*
 * Marker node that GridHelper picks for UInt64 values; it adds nothing.
 */
namespace PropertyGridManager.Svojstva
{
    public class UnsignedLongSvojstvo : AbstractSvojstvo
    {
        public UnsignedLongSvojstvo()
        {
        }
    }
}
