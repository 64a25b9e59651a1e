using System.ComponentModel;
using Basics;

namespace Proracuni.GraniceIzmedjuZona
{
    public partial class GranicaGeneric
    {
        #region Properties

        #region U and A

        [Browsable(false)]
        [DataBase(true)]
        public abstract float A
        {
            get;
            set;
        }

        [PropertyOrder(4)]
        [DefaultValue("0,00")]
        [Category(cat)]
        [DisplayName("A")]
        [Description("Ploština objekta (građevnog dijela ili otvora) [m<sup>2</sup>].")]
        [ReadOnly(false)]
        public abstract string strA
        {
            get;set;
        }

        [Browsable(false)]
        [DataBase(true)]
        public abstract float U
        {
            get;
            set;
        }

        [PropertyOrder(6)]
        [DefaultValue("0,00")]
        [Category(cat)]
        [DisplayName("U")]        
        [Description("Koeficijent prolaska topline objekta (građevnog dijela ili otvora) [W/m<sup>2</sup>K]")]
        [ReadOnly(false)]
        public abstract string strU
        {
            get;set;
        }
        #endregion

        #endregion
    }
}
