/*
 * Keeps one lazily created collection of four options with Ids 0 to 3, where Id 1 "Bez povrata
 * topline" is the default, and filters them against the regulation choice defined by
 * RegulacijaTemperatureIVlage_Collection. GetListByRegulacija starts from the Id 1 member and adds
 * at most one more, picked by comparing the given regulation Id with that collection's Enumeracija
 * values. The other lookups scan in insertion order and return null on no match, and Dispose
 * clears the list and resets the shared instance.
 */
using Basics;
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.PomocneKolekcije
{
    public class PovratTopline_Collection : Collection
    {
        private static PovratTopline_Collection _instance;

        private PovratTopline_Collection()
        {
            ChildObject = this;

            Add(new PovratTopline(0, "Nema", false));
            Add(new PovratTopline(1, "Bez povrata topline", true));
            Add(new PovratTopline(2, "Povrat topline", false));
            Add(new PovratTopline(3, "Povrat latentne i osjetne topline", false));
        }

        public static PovratTopline_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new PovratTopline_Collection();

                return PovratTopline_Collection._instance;
            }
            private set => _instance = value;
        }

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add()
        {
        }

        /// <summary>
        /// Indexes by position, so this[0] is the Id 0 member "Nema" and this[1] is the Id 1
        /// default.
        /// </summary>
        public PovratTopline this[int index] { get { return base[index] as PovratTopline; } }

        public PovratTopline Find(int Id)
        {
            foreach (PovratTopline o in this)
                if (o.Id == Id)
                {
                    return o;
                }
            return null;
        }

        public PovratTopline Find(string naziv)
        {
            foreach (PovratTopline o in this)
                if (o.Naziv == naziv)
                {
                    return o;
                }
            return null;
        }

        /// <summary>
        /// Vraca Default clan iz kolekcije
        /// </summary>
        public PovratTopline GetDefault()
        {
            foreach (PovratTopline o in this)
                if (o.Default)
                {
                    return o;
                }
            return null;
        }

        /// <summary>
        /// Vraca listu povrata topline ovisno o izabranoj regulaciji
        /// Lista uvijek sadrzi clan bez povrata topline
        /// Djelomicna regulacija (Id=1) omogucava i izbor povrata topline
        /// Potpuna regulacija (Id=2) omogucava i izbor povrata latentne i osjetne topline
        /// </summary>
        public List<PovratTopline> GetListByRegulacija(int IdRegulacija)
        {
            List<PovratTopline> lista = new List<PovratTopline>();
            // Enumeracija.BezPovrata is 1, so every returned list begins with the Id 1 member.
            lista.Add(Find((int)Enumeracija.BezPovrata));

            // Example: IdRegulacija 1 (Djelomicna) gives Ids [1, 2]; 2 (Potpuna) gives [1, 3]; 0
            // or any other value gives just [1]. The Id 0 member "Nema" is never returned here.
            if (IdRegulacija == (int)RegulacijaTemperatureIVlage_Collection.Enumeracija.Djelomicna)
            {
                lista.Add(Find((int)Enumeracija.PotvratTopline));
            }
            else if(IdRegulacija == (int)RegulacijaTemperatureIVlage_Collection.Enumeracija.Potpuna)
            {
                lista.Add(Find((int)Enumeracija.PovratLatente));
            }

            return lista;
        }

        public enum Enumeracija
        {
            Nema=0,
            BezPovrata = 1,
            PotvratTopline = 2,
            PovratLatente=3
        }

    }
}
