/*
 * Marker node that GridHelper picks for UInt16 values; it adds nothing.
 */
namespace PropertyGridManager.Svojstva
{
    public class UnsignedShortSvojstvo : AbstractSvojstvo
    {
        public UnsignedShortSvojstvo()
        {
        }
    }
}
