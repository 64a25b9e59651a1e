/*
 * Adds nothing to AbstractSvojstvo except a public parameterless constructor.
 */
namespace PropertyGridManager.Svojstva
{
    public class DecimalSvojstvo : AbstractSvojstvo
    {
        #region 3: Konstruktori

        public DecimalSvojstvo() { }

        #endregion
    }
}
