/*
 * One row of heat pump output data, tied to table V3_UcinciDizaliceTopline. It is built from a
 * foreign key, a defining value and an amount.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class Ucinak : RetkovniPodatak
    {
        public const string CORRESPONDING_TABLE = "V3_UcinciDizaliceTopline";

        public Ucinak(int foreignKeyValue,double definirajuciPodatak, double iznos)
            : base(foreignKeyValue,definirajuciPodatak, iznos,CORRESPONDING_TABLE)
        { 

        }

        /// <summary>
        /// Exposes the inherited ForeignKeyValue under this table's column name, and hides it from
        /// property browsers.
        /// </summary>
        [DataBase(true), System.ComponentModel.Browsable(false)]
        public int IdKarakteristikeDT
        {
            get
            {
                return this.ForeignKeyValue;
            }
        }



    }
}
