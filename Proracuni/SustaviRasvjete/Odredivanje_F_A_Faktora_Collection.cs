/*
 * Holds the two Odredivanje_F_A_Faktora choices, with Ids 1 and 2 from the nested Enums, named for
 * calculation over the whole building and for individual spaces. The list is built once on first
 * read of Instance and never reads the database; Dispose clears the list and Instance so the next
 * read rebuilds it. Lookups by Id, exact name and Default flag scan in insertion order and return
 * the first match or null.
 */
using DataBase;
using System.Collections.Generic;

namespace Proracuni.SustaviRasvjete
{
    public class Odredivanje_F_A_Faktora_Collection : Basics.Collection
    {
        #region STATIC
        //STATIC
        public static Odredivanje_F_A_Faktora_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Odredivanje_F_A_Faktora_Collection();
                }

                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }
        private static Odredivanje_F_A_Faktora_Collection _instance;
        //end-STATIC

        #endregion

        private Odredivanje_F_A_Faktora_Collection()
        {
            base.ChildObject = this;

            // The whole-building entry gets true and the per-space entry false as the last
            // argument. Both Ids come from Enums, so reordering these calls does not change the
            // Ids.
            Add(new Odredivanje_F_A_Faktora((int)Enums.CijelaZgrada, "Kalkulacija za cijelu zgradu", true));
            Add(new Odredivanje_F_A_Faktora((int)Enums.PojedinacneProstorije, "Proračun za pojedinačne prostore", false));
        }


        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }



        public override void Add()
        {
        }
        public new Odredivanje_F_A_Faktora this[int index]
        {
            get { return (base[index] as Odredivanje_F_A_Faktora); }
        }

        public Odredivanje_F_A_Faktora Find(int Id)
        {
            foreach (Odredivanje_F_A_Faktora item in this)
            {
                if (item.Id == Id)
                {
                    return item;
                }
            }
            return null;
        }

        public Odredivanje_F_A_Faktora Find(string naziv)
        {
            foreach (Odredivanje_F_A_Faktora item in this)
            {
                if (item.Naziv == naziv)
                {
                    return item;
                }
            }
            return null;
        }


        public Odredivanje_F_A_Faktora GetDefault()
        {
            foreach (Odredivanje_F_A_Faktora item in this)
            {
                if (item.Default)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// These values double as the entry Ids that Find(int) expects.
        /// </summary>
        public enum Enums
        {
            CijelaZgrada = 1,
            PojedinacneProstorije = 2
        }


    }
}
