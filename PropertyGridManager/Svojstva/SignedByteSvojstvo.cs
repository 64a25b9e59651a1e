/*
 * Marker node that GridHelper picks for SByte values; it adds nothing.
 */
namespace PropertyGridManager.Svojstva
{
    public class SignedByteSvojstvo : AbstractSvojstvo
    {
        public SignedByteSvojstvo()
        {
        }
    }
}
