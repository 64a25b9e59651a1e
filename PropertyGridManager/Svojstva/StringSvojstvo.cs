/*
 * Node for string values, also used for GridValue and dictionary entries.
 */
using System.Drawing.Design;

namespace PropertyGridManager.Svojstva
{
    public class StringSvojstvo : AbstractSvojstvo
    {
        public StringSvojstvo()
        {
        }
    }
}
