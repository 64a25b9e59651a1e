/*
 * Holds nine fixed F_D_S_Faktor entries that cross three lux levels (300, 500, 750) with three
 * daylight amounts from KolicinaDnevneSvjetlostiEnum, each with its own factor value. The list is
 * built once on first read of Instance and rebuilt after Dispose. Lookups by Id, by exact name and
 * by the Default flag scan in insertion order and return the first match or null.
 */
using DataBase;
using System.Collections.Generic;

namespace Proracuni.SustaviRasvjete
{
    public class F_D_S_Faktor_Collection:Basics.Collection
    {
        #region STATIC
        //STATIC
        public static F_D_S_Faktor_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new F_D_S_Faktor_Collection();
                }

                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }
        private static F_D_S_Faktor_Collection _instance;
        //end-STATIC

        #endregion

        private F_D_S_Faktor_Collection()
        {
            base.ChildObject = this;

            // Ids go level by level and, within a level, Slaba, Srednja, Jaka, so Id = (level - 1)
            // * 3 + position. For example, 500 lx with Jaka is (2 - 1) * 3 + 3 = 6 with factor
            // 0.82. For one daylight amount the factor falls as the lux level rises: Slaba goes
            // 0.70, 0.51, 0.36.
            Add(new F_D_S_Faktor(1,"300 lx (slaba p.d.s)", 0.70,KolicinaDnevneSvjetlostiEnum.Slaba,false));
            Add(new F_D_S_Faktor(2, "300 lx (srednja p.d.s)", 0.82,KolicinaDnevneSvjetlostiEnum.Srednja,true));
            Add(new F_D_S_Faktor(3, "300 lx (jaka p.d.s)", 0.89,KolicinaDnevneSvjetlostiEnum.Jaka,false));
            Add(new F_D_S_Faktor(4, "500 lx (slaba p.d.s)", 0.51,KolicinaDnevneSvjetlostiEnum.Slaba,false));
            Add(new F_D_S_Faktor(5, "500 lx (srednja p.d.s)", 0.70,KolicinaDnevneSvjetlostiEnum.Srednja,false));
            Add(new F_D_S_Faktor(6, "500 lx (jaka p.d.s)", 0.82,KolicinaDnevneSvjetlostiEnum.Jaka,false));
            Add(new F_D_S_Faktor(7, "750 lx (slaba p.d.s)", 0.36,KolicinaDnevneSvjetlostiEnum.Slaba,false));
            Add(new F_D_S_Faktor(8, "750 lx (srednja p.d.s)", 0.55,KolicinaDnevneSvjetlostiEnum.Srednja,false));
            Add(new F_D_S_Faktor(9, "750 lx (jaka p.d.s)", 0.72,KolicinaDnevneSvjetlostiEnum.Jaka,false));
        }


        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }



        public override void Add()
        {
        }
        public new F_D_S_Faktor this[int index]
        {
            get { return (base[index] as F_D_S_Faktor); }
        }

        public F_D_S_Faktor Find(int Id)
        {
            foreach (F_D_S_Faktor item in this)
            {
                if (item.Id == Id)
                {
                    return item;
                }
            }
            return null;
        }

        public F_D_S_Faktor Find(string tempNaziv)
        {
            foreach (F_D_S_Faktor item in this)
            {
                if (item.Naziv == tempNaziv)
                {
                    return item;
                }
            }
            return null;
        }

        public F_D_S_Faktor GetDefault()
        {
            foreach (F_D_S_Faktor item in this)
            {
                if (item.Default)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Numbers the three lux levels 1 to 3. These match the level term in the Id formula above,
        /// not the entry Ids themselves.
        /// </summary>
        public enum F_D_S_Enum
        {
            _300_lx = 1,
            _500_lx = 2,
            _750_lx = 3
        }
    }
}
