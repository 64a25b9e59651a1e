/*
 * Marker node that GridHelper picks for Int64 values; it adds nothing.
 */
namespace PropertyGridManager.Svojstva
{
    public class LongSvojstvo : AbstractSvojstvo
    {
        public LongSvojstvo()
        {
        }
    }
}
