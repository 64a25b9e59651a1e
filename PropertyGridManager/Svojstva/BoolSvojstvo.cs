/*
 * Adds nothing to AbstractSvojstvo beyond a public parameterless constructor.
 */
namespace PropertyGridManager.Svojstva
{
    public class BoolSvojstvo:AbstractSvojstvo
    {

        #region 3: Konstruktori

        public BoolSvojstvo()
        {
        }

        #endregion

       

    }
}
