/*
 * Adds nothing to AbstractSvojstvo except a public parameterless constructor.
 */
namespace PropertyGridManager.Svojstva
{
    public class IntSvojstvo : AbstractSvojstvo
    {
        #region 3: Konstruktori

        public IntSvojstvo() { }

        #endregion
    }
}
