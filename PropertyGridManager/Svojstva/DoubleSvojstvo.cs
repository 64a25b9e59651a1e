/*
 * Adds nothing to AbstractSvojstvo except a public parameterless constructor.
 */
namespace PropertyGridManager.Svojstva
{
    public class DoubleSvojstvo :AbstractSvojstvo
    {
        #region 3: Konstruktori

        public DoubleSvojstvo() { }

        #endregion

    }
}
