/*
 * Holds the two presence/absence detection choices, with Ids 1 and 2 taken from the nested Enums,
 * as one lazily created list. F_OC_Faktor_Collection uses the same enum values as its detection
 * key, so an Id from here can be passed straight to F_OC_Faktor_Collection.Find and
 * NacinRadaRegulacije_Collection.GetList. Dispose clears the list and Instance so the next read
 * rebuilds both entries.
 */
using DataBase;
using System.Collections.Generic;

namespace Proracuni.SustaviRasvjete
{
    public class DetekcijaPrisutnostiOdsutnosti_Collection : Basics.Collection
    {
        #region STATIC
        //STATIC
        public static DetekcijaPrisutnostiOdsutnosti_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DetekcijaPrisutnostiOdsutnosti_Collection();
                }

                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }
        private static DetekcijaPrisutnostiOdsutnosti_Collection _instance;
        //end-STATIC

        #endregion

        private DetekcijaPrisutnostiOdsutnosti_Collection()
        {
            base.ChildObject = this;


            // Only the first entry gets the extra true argument; the second uses the shorter
            // constructor.
            Add(new DetekcijaPrisutnostiOdsutnosti((int)Enums.BezDetekcije, "Sustavi bez detekcije prisutnosti/odsutnosti", true));
            Add(new DetekcijaPrisutnostiOdsutnosti((int)Enums.SaDetekcijom, "Sustavi sa detekcijom prisutnosti/odsutnosti"));


        }


        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }



        public override void Add()
        {
        }
        public new DetekcijaPrisutnostiOdsutnosti this[int index]
        {
            get { return (base[index] as DetekcijaPrisutnostiOdsutnosti); }
        }

        public DetekcijaPrisutnostiOdsutnosti Find(int Id)
        {
            foreach (DetekcijaPrisutnostiOdsutnosti item in this)
            {
                if (item.Id == Id)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Exact, case-sensitive comparison against the full Naziv text as added above; any other
        /// spelling returns null.
        /// </summary>
        public DetekcijaPrisutnostiOdsutnosti Find(string tempNaziv)
        {
            foreach (DetekcijaPrisutnostiOdsutnosti item in this)
            {
                if (item.Naziv == tempNaziv)
                {
                    return item;
                }
            }
            return null;
        }

        public DetekcijaPrisutnostiOdsutnosti GetDefault()
        {
            foreach (DetekcijaPrisutnostiOdsutnosti item in this)
            {
                if (item.Default)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// These values are the entry Ids. Changing them also changes the detection keys of every
        /// F_OC_Faktor row, because that table reads them too.
        /// </summary>
        public enum Enums
        {
            BezDetekcije = 1,
            SaDetekcijom = 2
        }
    }

}
