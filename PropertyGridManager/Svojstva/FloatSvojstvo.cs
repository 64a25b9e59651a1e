/*
 * Adds nothing to AbstractSvojstvo except a public parameterless constructor.
 */
namespace PropertyGridManager.Svojstva
{
    public class FloatSvojstvo : AbstractSvojstvo
    {
        #region 3: Konstruktori

        public FloatSvojstvo() { }

        #endregion
    }
}
