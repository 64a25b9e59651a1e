/*
 * Provides one lazily created collection of three regulation options: Id 0 "Nije primjenjivo", Id
 * 1 (the default) and Id 2. PovratTopline_Collection.GetListByRegulacija also reads the
 * Enumeracija values declared here. GetListToShow returns only Ids 1 and 2, leaving Id 0 out of
 * what callers offer. Lookups by Id, exact name or Default flag return the first match in
 * insertion order or null, and Dispose clears the list and resets the shared instance.
 */
using Basics;
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.PomocneKolekcije
{
    public class RegulacijaTemperatureIVlage_Collection : Collection
    {
        private static RegulacijaTemperatureIVlage_Collection _instance;

        private RegulacijaTemperatureIVlage_Collection()
        {
            ChildObject = this;

            Add(new RegulacijaTemperatureIVlage(0, "Nije primjenjivo", false));
            Add(new RegulacijaTemperatureIVlage(1, "Regulacija temeperature i djelomično vlage", true));
            Add(new RegulacijaTemperatureIVlage(2, "Potpuna regulacija temperature i vlage", false));
        }

        public static RegulacijaTemperatureIVlage_Collection Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new RegulacijaTemperatureIVlage_Collection();

                return RegulacijaTemperatureIVlage_Collection._instance;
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
        /// Position-based; for this seed data position and Id coincide, so this[0] is Id 0 and
        /// this[2] is Id 2.
        /// </summary>
        public RegulacijaTemperatureIVlage this[int index] { get { return base[index] as RegulacijaTemperatureIVlage; } }

        public RegulacijaTemperatureIVlage Find(int Id)
        {
            foreach (RegulacijaTemperatureIVlage o in this)
                if (o.Id == Id)
                {
                    return o;
                }
            return null;
        }

        public RegulacijaTemperatureIVlage Find(string naziv)
        {
            foreach (RegulacijaTemperatureIVlage o in this)
                if (o.Naziv == naziv)
                {
                    return o;
                }
            return null;
        }

        /// <summary>
        /// Vraca Default clan iz kolekcije
        /// </summary>
        public RegulacijaTemperatureIVlage GetDefault()
        {
            foreach (RegulacijaTemperatureIVlage o in this)
                if (o.Default)
                {
                    return o;
                }
            return null;
        }

        /// <summary>
        /// Vraca listu elemenata s Id djelomicne i potpune regulacije
        /// </summary>

        public List<RegulacijaTemperatureIVlage> GetListToShow()
        {
            // Builds a new list on each call, in the order Djelomicna (Id 1) then Potpuna (Id 2);
            // adding to or removing from it leaves the collection unchanged.
            return new List<RegulacijaTemperatureIVlage>() { Find((int)Enumeracija.Djelomicna), Find((int)Enumeracija.Potpuna) };
        }

        /// <summary>
        /// Values equal the seeded Ids; PovratTopline_Collection compares regulation Ids against
        /// Djelomicna and Potpuna.
        /// </summary>
        public enum Enumeracija
        {
            NijePrimjenjivo = 0,
            Djelomicna = 1,
            Potpuna = 2
        }


    }
}
