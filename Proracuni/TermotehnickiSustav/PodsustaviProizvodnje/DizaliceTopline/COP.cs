/*
 * Row value stored in table V3_COP: the constructor hands the key, defining value and Iznos to the
 * base constructor, which inserts the row, and IdKarakteristikeDT exposes the foreign key as a
 * database column.
 */
using System.ComponentModel;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class COP : RetkovniPodatak
    {
        public const string CORRESPONDING_TABLE = "V3_COP";

        public COP
        (int foreignKeyValue, double definirajuciPodatak, double iznos) :
        base(foreignKeyValue, definirajuciPodatak, iznos, CORRESPONDING_TABLE)
        {
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdKarakteristikeDT
        {
            get
            {
                return this.ForeignKeyValue;
            }
        }
        
    }
}
