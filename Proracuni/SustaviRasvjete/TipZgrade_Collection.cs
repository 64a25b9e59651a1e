using System.Collections.Generic;

namespace Proracuni.SustaviRasvjete
{
    /// <summary>
    /// Building types of the lighting calculation. The Ids are the ones TipProstorije_Collection and
    /// Predefiniran_LENI_Collection use as idTipZgrade.
    /// </summary>
    public class TipZgrade_Collection : Basics.Collection
    {
        #region STATIC
        //STATIC
        public static TipZgrade_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new TipZgrade_Collection();
                }

                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }
        private static TipZgrade_Collection _instance;
        //end-STATIC

        #endregion

        private TipZgrade_Collection()
        {
            base.ChildObject = this;

            // Id, naziv, F_A for the whole building, quick method, detailed method, F_A for the
            // whole building possible, default. Sports buildings (6) have no room types, so the
            // detailed method leaves them out; other non-residential buildings (9) have no
            // predefined LENI row and take F_A only per room type.
            Add(new TipZgrade(1, "Uredske zgrade", 0.2, true, true, true, true));
            Add(new TipZgrade(2, "Zgrade za obrazovanje", 0.2, true, true, true));
            Add(new TipZgrade(3, "Bolnice", 0d, true, true, true));
            Add(new TipZgrade(4, "Hoteli", 0d, true, true, true));
            Add(new TipZgrade(5, "Restorani", 0d, true, true, true));
            Add(new TipZgrade(6, "Sportski objekti", 0d, true, false, true));
            Add(new TipZgrade(7, "Zgrade trgovine", 0d, true, true, true));
            Add(new TipZgrade(8, "Radni pogoni", 0d, true, true, true));
            Add(new TipZgrade(9, "Ostale nestambene zgrade", 0d, false, true, false));
        }

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add()
        {
        }

        public new TipZgrade this[int index]
        {
            get { return (base[index] as TipZgrade); }
        }

        public TipZgrade Find(int Id)
        {
            foreach (TipZgrade item in this)
            {
                if (item.Id == Id)
                {
                    return item;
                }
            }
            return null;
        }

        public TipZgrade GetDefault()
        {
            foreach (TipZgrade item in this)
            {
                if (item.Default)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Building types of the quick method (predefined LENI values).
        /// </summary>
        public List<TipZgrade> GetListBrzaMetoda()
        {
            List<TipZgrade> list = new List<TipZgrade>();
            foreach (TipZgrade item in this)
            {
                if (item.BrzaMetoda)
                {
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// Building types of the detailed method; with F_A determined per room type
        /// (prostorije = true) also the types whose F_A is only given per room.
        /// </summary>
        public List<TipZgrade> GetListSlozena(bool prostorije)
        {
            List<TipZgrade> list = new List<TipZgrade>();
            foreach (TipZgrade item in this)
            {
                if (item.SlozenaMetoda && (prostorije || item.F_A_ZaZgradu))
                {
                    list.Add(item);
                }
            }
            return list;
        }
    }
}
