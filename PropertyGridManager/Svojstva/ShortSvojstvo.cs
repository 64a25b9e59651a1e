/*
 * Marker node that GridHelper picks for Int16 values; it adds nothing.
 */
namespace PropertyGridManager.Svojstva
{
    public class ShortSvojstvo : AbstractSvojstvo
    {
        public ShortSvojstvo()
        {
        }
    }
}
