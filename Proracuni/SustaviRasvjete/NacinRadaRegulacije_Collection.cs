/*
 * Holds the three lighting regulation modes, with Ids 1 to 3 from NacinRadaRegulacije_Enum, as one
 * lazily created list. Besides the usual lookups by Id, name and Default flag, GetList filters the
 * modes against F_OC_Faktor_Collection, whose rows use these same enum values as their mode key.
 * Dispose clears the list and Instance so the next read rebuilds it.
 */
using DataBase;
using System.Collections.Generic;

namespace Proracuni.SustaviRasvjete
{
    public class NacinRadaRegulacije_Collection : Basics.Collection
    {
        #region STATIC
        //STATIC
        public static NacinRadaRegulacije_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new NacinRadaRegulacije_Collection();
                }

                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }
        private static NacinRadaRegulacije_Collection _instance;
        //end-STATIC

        #endregion

        private NacinRadaRegulacije_Collection()
        {
            base.ChildObject = this;


            // The first entry is given true and the third false explicitly; the second uses the
            // shorter constructor.
            Add(new NacinRadaRegulacije((int)NacinRadaRegulacije_Enum.UkljIsklj, "(uključi/isključi)", true));
            Add(new NacinRadaRegulacije((int)NacinRadaRegulacije_Enum.UkljIskljPlusAutoGasenje, "(uključi/isključi) + automatsko gašenje rasvjete"));
            Add(new NacinRadaRegulacije((int)NacinRadaRegulacije_Enum.UkljPriguseno, "(uključi/prigušeno)", false));


        }


        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }



        public override void Add()
        {
        }
        public new NacinRadaRegulacije this[int index]
        {
            get { return (base[index] as NacinRadaRegulacije); }
        }

        public NacinRadaRegulacije Find(int Id)
        {
            foreach (NacinRadaRegulacije item in this)
            {
                if (item.Id == Id)
                {
                    return item;
                }
            }
            return null;
        }

        public NacinRadaRegulacije Find(string tempNaziv)
        {
            foreach (NacinRadaRegulacije item in this)
            {
                if (item.Naziv == tempNaziv)
                {
                    return item;
                }
            }
            return null;
        }

        public NacinRadaRegulacije GetDefault()
        {
            foreach (NacinRadaRegulacije item in this)
            {
                if (item.Default)
                {
                    return item;
                }
            }
            return null;
        }


        /// <summary>
        /// Keeps each mode for which F_OC_Faktor_Collection has a row with the given detection and
        /// control Ids, in this list's order. For example, GetList(1, 1) returns modes 1 and 2,
        /// GetList(2, 2) returns modes 1 and 3, and GetList(1, 2) returns an empty list, not null.
        /// The first call builds the F_OC singleton, whose constructor reads only enum constants
        /// and so does not call back into this Instance.
        /// </summary>
        public List<NacinRadaRegulacije> GetList(int detekcijaPrisutnistiId, int kontrolaRadaId)
        {
            List<NacinRadaRegulacije> tempList = new List<NacinRadaRegulacije>();
            foreach (NacinRadaRegulacije item in this)
            {
                if (F_OC_Faktor_Collection.Instance.Find(detekcijaPrisutnistiId,kontrolaRadaId, item.Id) != null)
                {
                    tempList.Add(item);
                }
            }
            return tempList;
        }

        public enum NacinRadaRegulacije_Enum
        {
            UkljIsklj = 1,
            UkljIskljPlusAutoGasenje = 2,
            UkljPriguseno = 3
        }
    }

}
