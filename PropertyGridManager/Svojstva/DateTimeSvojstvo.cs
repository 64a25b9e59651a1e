/*
 * Adds nothing to AbstractSvojstvo except a public parameterless constructor.
 */
namespace PropertyGridManager.Svojstva
{
    public class DateTimeSvojstvo : AbstractSvojstvo
    {
        #region 3: Konstruktori

        public DateTimeSvojstvo() { }

        #endregion
    }
}
