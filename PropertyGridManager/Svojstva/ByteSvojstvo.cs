/*
 * Adds nothing to AbstractSvojstvo except a public parameterless constructor.
 */
namespace PropertyGridManager.Svojstva
{
    public class ByteSvojstvo : AbstractSvojstvo
    {
        #region 3: Konstruktori

        public ByteSvojstvo() { }

        #endregion
    }
}
