/*
 * Adds nothing to AbstractSvojstvo except a public parameterless constructor.
 */
namespace PropertyGridManager.Svojstva
{
    public class CharSvojstvo : AbstractSvojstvo
    {
        #region 3: Konstruktori

        public CharSvojstvo() { }

        #endregion
    }
}
