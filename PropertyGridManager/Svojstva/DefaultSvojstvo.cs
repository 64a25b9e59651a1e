/*
 * Adds nothing to AbstractSvojstvo except a public parameterless constructor.
 */
namespace PropertyGridManager.Svojstva
{
    public class DefaultSvojstvo : AbstractSvojstvo
    {
        #region 3: Konstruktori

        public DefaultSvojstvo() { }

        #endregion
    }
}
