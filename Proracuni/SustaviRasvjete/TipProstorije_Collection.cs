/*
 * Holds a fixed catalogue of 69 room types, each tied to a building-group number and built with a
 * name, an optional numeric value and, for the first room of each group, a true argument. Rooms
 * get global Ids 1 to 69 from one counter in the order added, so an Id never repeats across groups
 * even where names do. Callers list a group's rooms with GetListByTipZgrade, take its first room
 * with GetDefault(int), and check a saved group/room pair with CheckIfNotValid, which relies on
 * the two-key Find. Dispose clears the list and Instance so the next read rebuilds it.
 */
using DataBase;
using System.Collections.Generic;

namespace Proracuni.SustaviRasvjete
{
    public class TipProstorije_Collection : Basics.Collection
    {
        #region STATIC
        //STATIC
        public static TipProstorije_Collection Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new TipProstorije_Collection();
                }

                return _instance;
            }
            private set
            {
                _instance = value;
            }
        }
        private static TipProstorije_Collection _instance;
        //end-STATIC

        #endregion

        private TipProstorije_Collection()
        {
            base.ChildObject = this;


            // These group numbers are what GetListByTipZgrade, GetDefault(int) and the two-key
            // Find compare against TipZgrade. No group uses 6, so asking for 6 gives an empty list
            // or null.
            int counter = 1;
            int uredskeZgradeId = 1;
            int zgradeZaObrazovanjeID = 2;
            int zgradeBolniceID = 3;
            int zgradeRadniPogon = 8;
            int zgradaHoteličkogTipa = 4;
            int zgradaRestoranskogTipa = 5;
            int zgradaTrgovine = 7;
            int ostaleNestambeneZgrade = 9;

            // UREDSKE ZGRADE
            Add(new TipProstorije(counter++, uredskeZgradeId, "Zatvoreni ured - 1 osoba", 0.4, true));
            // Office rooms take Ids 1 to 14. Entries given only a name use the shorter
            // TipProstorije overload instead of an explicit value.
            Add(new TipProstorije(counter++, uredskeZgradeId, "Zatvoreni ured - 2-6 osoba", 0.30));
            Add(new TipProstorije(counter++, uredskeZgradeId, "Otvoreni ured > 6 osoba/30 m2"));
            Add(new TipProstorije(counter++, uredskeZgradeId, "Otvoreni ured > 6 osoba/10 m2", 0.20));
            Add(new TipProstorije(counter++, uredskeZgradeId, "Hodnik / koridor", 0.40));
            Add(new TipProstorije(counter++, uredskeZgradeId, "Ulazni hall"));
            Add(new TipProstorije(counter++, uredskeZgradeId, "Showroom/izložbeni prostor", 0.60));
            Add(new TipProstorije(counter++, uredskeZgradeId, "Kupaonica", 0.90));
            Add(new TipProstorije(counter++, uredskeZgradeId, "Sanitarni prostori", 0.50));
            Add(new TipProstorije(counter++, uredskeZgradeId, "Ostave/svlačionice", 0.90));
            Add(new TipProstorije(counter++, uredskeZgradeId, "Kotlovnica", 0.98));
            Add(new TipProstorije(counter++, uredskeZgradeId, "Kopiraona/server soba", 0.50));
            Add(new TipProstorije(counter++, uredskeZgradeId, "Konferencijska dvorana", 0.50));
            Add(new TipProstorije(counter++, uredskeZgradeId, "Arhiv", 0.98));

            // ZGRADE ZA OBRAZOVANJE
            Add(new TipProstorije(counter++, zgradeZaObrazovanjeID, "Učionica", 0.25, true));
            // Education rooms take Ids 15 to 26. Učionica is 15, so Find(2, 15) finds it while
            // Find(1, 15) returns null.
            Add(new TipProstorije(counter++, zgradeZaObrazovanjeID, "Prostorija za grupne aktivnosti", 0.30));
            Add(new TipProstorije(counter++, zgradeZaObrazovanjeID, "Hodnik / koridor", 0.60));
            Add(new TipProstorije(counter++, zgradeZaObrazovanjeID, "Zajednička prostorija", 0.50));
            Add(new TipProstorije(counter++, zgradeZaObrazovanjeID, "Predavaonica", 0.40));
            Add(new TipProstorije(counter++, zgradeZaObrazovanjeID, "Prostorija za osoblje", 0.40));
            Add(new TipProstorije(counter++, zgradeZaObrazovanjeID, "Školska/sportska dvorana", 0.30));
            Add(new TipProstorije(counter++, zgradeZaObrazovanjeID, "Blagovaonica", 0.20));
            Add(new TipProstorije(counter++, zgradeZaObrazovanjeID, "Zbornica", 0.40));
            Add(new TipProstorije(counter++, zgradeZaObrazovanjeID, "Kopiraona/ostava", 0.40));
            Add(new TipProstorije(counter++, zgradeZaObrazovanjeID, "Kuhinja", 0.20));
            Add(new TipProstorije(counter++, zgradeZaObrazovanjeID, "Knjižnica", 0.40));

            // BOLNICE
            Add(new TipProstorije(counter++, zgradeBolniceID, "Bolnička soba", 0d, true));
            // Hospital rooms take Ids 27 to 37, and the first of them passes 0d explicitly
            // together with true.
            Add(new TipProstorije(counter++, zgradeBolniceID, "Ambulantna obrada/dijagnostika", 0.40));
            Add(new TipProstorije(counter++, zgradeBolniceID, "Predrađaona/operacijska soba", 0.40));
            Add(new TipProstorije(counter++, zgradeBolniceID, "Postoperativni oporavak"));
            Add(new TipProstorije(counter++, zgradeBolniceID, "Operacijska sala"));
            Add(new TipProstorije(counter++, zgradeBolniceID, "Hodnik / koridor"));
            Add(new TipProstorije(counter++, zgradeBolniceID, "Podzemni tehnički koridori", 0.70));
            Add(new TipProstorije(counter++, zgradeBolniceID, "Čekaonica"));
            Add(new TipProstorije(counter++, zgradeBolniceID, "Ulazni hall"));
            Add(new TipProstorije(counter++, zgradeBolniceID, "Dnevna soba", 0.20));
            Add(new TipProstorije(counter++, zgradeBolniceID, "Laboratorij", 0.20));


            // RADNI POGON
            Add(new TipProstorije(counter++, zgradeRadniPogon, "Radni pogon/hala", 0d, true));
            // Group 8 is added before groups 4 and 5 and takes Ids 38 to 42, so Ids follow the Add
            // order, not the group number.
            Add(new TipProstorije(counter++, zgradeRadniPogon, "Radionica", 0.20));
            Add(new TipProstorije(counter++, zgradeRadniPogon, "Zatvoreni skladišni prostor", 0.40));
            Add(new TipProstorije(counter++, zgradeRadniPogon, "Otvoreni skladišni prostor", 0.20));
            Add(new TipProstorije(counter++, zgradeRadniPogon, "Lakirnica/bojaonica", 0.20));

            // "HOTELI"
            Add(new TipProstorije(counter++, zgradaHoteličkogTipa, "Ulazni hall/lobby", 0, true));
            Add(new TipProstorije(counter++, zgradaHoteličkogTipa, "Hodnik / koridor", 0.40));
            Add(new TipProstorije(counter++, zgradaHoteličkogTipa, "Hotelska soba", 0.60));
            Add(new TipProstorije(counter++, zgradaHoteličkogTipa, "Blagovaonica/restoran/bar"));
            Add(new TipProstorije(counter++, zgradaHoteličkogTipa, "Kuhinja"));
            Add(new TipProstorije(counter++, zgradaHoteličkogTipa, "Konferencijska dvorana", 0.40));
            Add(new TipProstorije(counter++, zgradaHoteličkogTipa, "Kuhinja/spremište", 0.50));

            // "RESTORANI"
            Add(new TipProstorije(counter++, zgradaRestoranskogTipa, "Ulazni hall/lobby", 0, true));
            // Group 4 takes Ids 43 to 49. Group 5 repeats its seven names and values with Ids 50
            // to 56, so one name maps to two Ids: Hotelska soba is 45 in group 4 and 52 in group
            // 5.
            Add(new TipProstorije(counter++, zgradaRestoranskogTipa, "Hodnik / koridor", 0.40));
            Add(new TipProstorije(counter++, zgradaRestoranskogTipa, "Hotelska soba", 0.60));
            Add(new TipProstorije(counter++, zgradaRestoranskogTipa, "Blagovaonica/restoran/bar"));
            Add(new TipProstorije(counter++, zgradaRestoranskogTipa, "Kuhinja"));
            Add(new TipProstorije(counter++, zgradaRestoranskogTipa, "Konferencijska dvorana", 0.40));
            Add(new TipProstorije(counter++, zgradaRestoranskogTipa, "Kuhinja/spremište", 0.50));

            // "TRGOVINE"
            Add(new TipProstorije(counter++, zgradaTrgovine, "Prodajna zona", 0, true));
            // Shop rooms take Ids 57 to 59, and the last group, 9, takes 60 to 69.
            Add(new TipProstorije(counter++, zgradaTrgovine, "Spremišta (lokalna)", 0.20));
            Add(new TipProstorije(counter++, zgradaTrgovine, "Skladišna zona/hangari", 0.6));

            // "OSTALE ZGRADE"
            Add(new TipProstorije(counter++, ostaleNestambeneZgrade, "Čekaonice", 0, true));
            Add(new TipProstorije(counter++, ostaleNestambeneZgrade, "Stepeništa/stubišta", 0.2));
            Add(new TipProstorije(counter++, ostaleNestambeneZgrade, "Kazališne dvorane i auditoriji"));
            Add(new TipProstorije(counter++, ostaleNestambeneZgrade, "Kongresne/izložbene hale", 0.5));
            Add(new TipProstorije(counter++, ostaleNestambeneZgrade, "Muzeji/izložbeni prostori"));
            Add(new TipProstorije(counter++, ostaleNestambeneZgrade, "Knjižnice/čitaonice"));
            Add(new TipProstorije(counter++, ostaleNestambeneZgrade, "Knjižnice/arhive", 0.9));
            Add(new TipProstorije(counter++, ostaleNestambeneZgrade, "Sportske dvorane", 0.3));
            Add(new TipProstorije(counter++, ostaleNestambeneZgrade, "Privatne garaže", 0.95));
            Add(new TipProstorije(counter++, ostaleNestambeneZgrade, "Javne garaže", 0.8));



        }


        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }



        public override void Add()
        {
        }
        public new TipProstorije this[int index]
        {
            get { return (base[index] as TipProstorije); }
        }

        public TipProstorije Find(int Id)
        {
            foreach (TipProstorije item in this)
            {
                if (item.Id == Id)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Names repeat across groups, so this returns the first match in Add order. Find("Hodnik /
        /// koridor") gives the office room, Id 5, and never a later group's copy. Comparison is
        /// exact and case-sensitive.
        /// </summary>
        public TipProstorije Find(string tempNaziv)
        {
            foreach (TipProstorije item in this)
            {
                if (item.Naziv == tempNaziv)
                {
                    return item;
                }
            }
            return null;
        }


        /// <summary>
        /// Both the global Id and the group must match. Since Ids are unique, this confirms that
        /// room idTipProstorije belongs to group idTipZgrade: Find(3, 27) succeeds, while Find(2,
        /// 27) returns null.
        /// </summary>
        public TipProstorije Find(int idTipZgrade, int idTipProstorije)
        {
            foreach (TipProstorije item in this)
            {
                if (item.Id == idTipProstorije && item.TipZgrade == idTipZgrade)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a new list on each call, in Add order. An unknown group gives an empty list, not
        /// null.
        /// </summary>
        public List<TipProstorije> GetListByTipZgrade(int zgradaId)
        {
            List<TipProstorije> tempTipProstorijeBuilding = new List<TipProstorije>();
            foreach (TipProstorije item in this)
            {
                if (item.TipZgrade == zgradaId)
                {
                    tempTipProstorijeBuilding.Add(item);
                }
            }
            return tempTipProstorijeBuilding;
        }

        /// <summary>
        /// Returns the group's first room in Add order without looking at the Default flag. For
        /// every group above, that first room is the one added with true; for example,
        /// GetDefault(2) gives Učionica, Id 15.
        /// </summary>
        public TipProstorije GetDefault(int zgradaId)
        {
            foreach (TipProstorije item in this)
            {
                if (item.TipZgrade == zgradaId)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Scans the whole catalogue, across all groups, for the first item whose Default is set,
        /// so the result does not depend on any building group; it returns null if no item has the
        /// flag.
        /// </summary>
        public TipProstorije GetDefault()
        {
            foreach (TipProstorije item in this)
            {
                if (item.Default)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns true when the pair does not exist, so false means the pair is valid. For
        /// example, CheckIfNotValid(1, 5) is false and CheckIfNotValid(2, 5) is true.
        /// </summary>
        public bool CheckIfNotValid(int idTipZgrade, int idTipProstorije)
        {
            if (Find(idTipZgrade, idTipProstorije) == null)
            {
                return true;
            }

            return false;
        }
    }
}
