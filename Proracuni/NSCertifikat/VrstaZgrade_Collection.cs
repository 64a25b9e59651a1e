/*
 * Holds a fixed list of nine building kinds with Ids 1 to 9, each built from an Id, a name, a
 * description and three boolean arguments. The list is created once on first read of Instance and
 * never reads the database. Lookups scan in insertion order and return the first match or null, by
 * Id, by exact name, or by one of the Default, Stambena and Obiteljska flags. Dispose clears the
 * list and Instance, so the next read rebuilds the same nine entries.
 */
using DataBase;
using System.Collections.Generic;

namespace Proracuni.NSCertifikat
{
    public class VrstaZgrade_Collection : Basics.Collection
    {
        #region STATIC
        //STATIC
        public static VrstaZgrade_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new VrstaZgrade_Collection();
                }

                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }
        private static VrstaZgrade_Collection _instance;
        //end-STATIC

        #endregion

        private VrstaZgrade_Collection()
        {
            base.ChildObject = this;

            // Ids run 1 to 9 in the order added. Id 1 and Id 2 are the only entries with any of
            // the three boolean arguments set to true.
            Add(new VrstaZgrade(1, "Višestambene zgrade", "stambena zgrada sa dva i više stana i zgrade za stanovanje zajednica", true, true, false));
            Add(new VrstaZgrade(2, "Obiteljske kuće", "stambena zgrada s jednim stanom i stambene zgrade u nizu s jednim stanom", false, false, true));
            Add(new VrstaZgrade(3, "Uredske zgrade", "uredske, administrativne i druge poslovne zgrade slične pretežite namjene", false, false, false));
            Add(new VrstaZgrade(4, "Zgrade za obrazovanje", "školske i fakultetske zgrade, vrtići i druge odgojne i obrazovne ustanove", false, false, false));
            Add(new VrstaZgrade(5, "Bolnice", "bolnice i ostale zgrade namijenjene zdravstveno-socijalnoj i rehabilitacijskoj svrsi", false, false, false));
            Add(new VrstaZgrade(6, "Hoteli i restorani", "hoteli i restorani i slične zgrade za kratkotrajni boravak", false, false, false));
            Add(new VrstaZgrade(7, "Sportske dvorane", "sportske građevine", false, false, false));
            Add(new VrstaZgrade(8, "Zgrade trgovine", "zgrade veleprodaje i maloprodaje (trgovački centri, zgrade s dućanima)", false, false, false));
            Add(new VrstaZgrade(9, "Ostale nestambene zgrade", "druge nestambene zgrade koje se griju na temperaturu +18 °C", false, false, false));
        }


        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }



        public override void Add()
        {
        }
        public new VrstaZgrade this[int index]
        {
            get { return (base[index] as VrstaZgrade); }
        }

        public VrstaZgrade Find(int Id)
        {
            foreach (VrstaZgrade item in this)
            {
                if (item.Id == Id)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Uses string ==, so matching is exact and case-sensitive: Find("Bolnice") gives Id 5,
        /// while Find("bolnice") gives null.
        /// </summary>
        public VrstaZgrade Find(string naziv)
        {
            foreach (VrstaZgrade item in this)
            {
                if (item.Naziv == naziv)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// GetDefault, GetStambena and GetObiteljska share one pattern: they return the first item
        /// in insertion order whose flag is set, or null if no item has it.
        /// </summary>
        public VrstaZgrade GetDefault()
        {
            foreach (VrstaZgrade item in this)
            {
                if (item.Default)
                {
                    return item;
                }
            }
            return null;
        }


        public VrstaZgrade GetStambena()
        {
            foreach (VrstaZgrade item in this)
            {
                if (item.Stambena)
                {
                    return item;
                }
            }
            return null;
        }

        public VrstaZgrade GetObiteljska()
        {
            foreach (VrstaZgrade item in this)
            {
                if (item.Obiteljska)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
