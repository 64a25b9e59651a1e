/*
 * Builds a fixed table of 23 air-cooled chiller rows, each with an efficiency. Each row is keyed
 * by compressor label, system type (air-handling unit or room), temperature and humidity
 * regulation, and heat recovery. Room rows store Nema for both regulation and recovery, while
 * air-handling rows store real options. The four-key Find scans for an exact match. When a room
 * system is requested with any real option, it retries once with both set to Nema, so room lookups
 * in effect ignore those two keys. The table is built once through the lazy Instance and is
 * discarded by Dispose.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji
{
    internal class ZrakomHladeniRashladnikPLV_Collection : Collection
    {
        /// <summary>
        /// Klimakomora is 1 and Sobni is 2, and Find's vrstaSustava argument must carry one of
        /// these integers.
        /// </summary>
        public enum VrstaSustava // Parametar 1
        {
            Klimakomora = 1,
            Sobni = 2
        }

        public enum RegulacijaTemperatureIVlage // Parametar 2
        {
            Nema = 0, // Null database entry - za sobne sustave vazeci u svim situacijama
            Djelomicna = 1,
            Potpuna = 2
        }

        public enum PovratTopline // Parametar 3
        {
            Nema = 0, // Null database entry - za sobne sustave vazeci u svim situacijama
            BezPovrataTopline = 1,
            PovratTopline = 2,
            PovratLatentneIOsjetneTopline = 3,
        }

        #region Singleton Pattern Code
        /// <summary>
        /// Cached shared instance; it is null until the first Instance read and null again after
        /// Dispose.
        /// </summary>
        static ZrakomHladeniRashladnikPLV_Collection _instance = null;
        ZrakomHladeniRashladnikPLV_Collection()
        {
            ChildObject = this;

            // partialRegulation holds Djelomicna (1), not Nema.
            int partialRegulation = (int)RegulacijaTemperatureIVlage.Djelomicna;
            int fullRegulation = (int)RegulacijaTemperatureIVlage.Potpuna;
            int sobni = (int)VrstaSustava.Sobni;
            int klimakomora = (int)VrstaSustava.Klimakomora;
            // Room rows pass this zero for both regulation and recovery, which is the exact form
            // that Find's fallback searches for.
            int NAPH = (int)PovratTopline.Nema;
            int WithoutRecovery = (int)PovratTopline.BezPovrataTopline;
            int HeatRecovery = (int)PovratTopline.PovratTopline;
            int LatentAndSensibleRecovery = (int)PovratTopline.PovratLatentneIOsjetneTopline;

            // Labels (A), (B), (C) and (G) each get one room row plus four air-handling rows.
            Add(new ZrakomHladeniRashladnikPLV(Id: 1, OznakaKompresora: "(A)", VrstaSustava: sobni, RegulacijaTemperatureIVlage: NAPH, PovratTopline: NAPH, Efikasnost: 1.32, Default: true));

            // Air-handling rows pair Djelomicna with WithoutRecovery and HeatRecovery, and Potpuna with
            // WithoutRecovery and LatentAndSensibleRecovery. Any other pair returns null.
            Add(new ZrakomHladeniRashladnikPLV(Id: 2, OznakaKompresora: "(A)", VrstaSustava: klimakomora, RegulacijaTemperatureIVlage: partialRegulation, PovratTopline: WithoutRecovery, Efikasnost: 1.37));

            Add(new ZrakomHladeniRashladnikPLV(Id: 3, OznakaKompresora: "(A)", VrstaSustava: klimakomora, RegulacijaTemperatureIVlage: partialRegulation, PovratTopline: HeatRecovery, Efikasnost: 1.35));

            Add(new ZrakomHladeniRashladnikPLV(Id: 4, OznakaKompresora: "(A)", VrstaSustava: klimakomora, RegulacijaTemperatureIVlage: fullRegulation, PovratTopline: WithoutRecovery, Efikasnost: 1.36));

            Add(new ZrakomHladeniRashladnikPLV(Id: 5, OznakaKompresora: "(A)", VrstaSustava: klimakomora, RegulacijaTemperatureIVlage: fullRegulation, PovratTopline: LatentAndSensibleRecovery, Efikasnost: 1.34));

            Add(new ZrakomHladeniRashladnikPLV(Id: 6, OznakaKompresora: "(B)", VrstaSustava: sobni, RegulacijaTemperatureIVlage: NAPH, PovratTopline: NAPH, Efikasnost: 1.43));

            Add(new ZrakomHladeniRashladnikPLV(Id: 7, OznakaKompresora: "(B)", VrstaSustava: klimakomora, RegulacijaTemperatureIVlage: partialRegulation, PovratTopline: WithoutRecovery, Efikasnost: 1.5));

            Add(new ZrakomHladeniRashladnikPLV(Id: 8, OznakaKompresora: "(B)", VrstaSustava: klimakomora, RegulacijaTemperatureIVlage: partialRegulation, PovratTopline: HeatRecovery, Efikasnost: 1.48));

            Add(new ZrakomHladeniRashladnikPLV(Id: 9, OznakaKompresora: "(B)", VrstaSustava: klimakomora, RegulacijaTemperatureIVlage: fullRegulation, PovratTopline: WithoutRecovery, Efikasnost: 1.49));

            Add(new ZrakomHladeniRashladnikPLV(Id: 10, OznakaKompresora: "(B)", VrstaSustava: klimakomora, RegulacijaTemperatureIVlage: fullRegulation, PovratTopline: LatentAndSensibleRecovery, Efikasnost: 1.46));

            Add(new ZrakomHladeniRashladnikPLV(Id: 11, OznakaKompresora: "(C)", VrstaSustava: sobni, RegulacijaTemperatureIVlage: NAPH, PovratTopline: NAPH, Efikasnost: 1.14));

            Add(new ZrakomHladeniRashladnikPLV(Id: 12, OznakaKompresora: "(C)", VrstaSustava: klimakomora, RegulacijaTemperatureIVlage: partialRegulation, PovratTopline: WithoutRecovery, Efikasnost: 1.09));

            Add(new ZrakomHladeniRashladnikPLV(Id: 13, OznakaKompresora: "(C)", VrstaSustava: klimakomora, RegulacijaTemperatureIVlage: partialRegulation, PovratTopline: HeatRecovery, Efikasnost: 1.1));

            Add(new ZrakomHladeniRashladnikPLV(Id: 14, OznakaKompresora: "(C)", VrstaSustava: klimakomora, RegulacijaTemperatureIVlage: fullRegulation, PovratTopline: WithoutRecovery, Efikasnost: 1.09));

            Add(new ZrakomHladeniRashladnikPLV(Id: 15, OznakaKompresora: "(C)", VrstaSustava: klimakomora, RegulacijaTemperatureIVlage: fullRegulation, PovratTopline: LatentAndSensibleRecovery, Efikasnost: 1.11));

            // Labels (D), (E) and (F) have only a room row, so any air-handling lookup with them
            // returns null.
            Add(new ZrakomHladeniRashladnikPLV(Id: 16, OznakaKompresora: "(D)", VrstaSustava: sobni, RegulacijaTemperatureIVlage: NAPH, PovratTopline: NAPH, Efikasnost: 1.24));

            Add(new ZrakomHladeniRashladnikPLV(Id: 17, OznakaKompresora: "(E)", VrstaSustava: sobni, RegulacijaTemperatureIVlage: NAPH, PovratTopline: NAPH, Efikasnost: 0.85));

            Add(new ZrakomHladeniRashladnikPLV(Id: 18, OznakaKompresora: "(F)", VrstaSustava: sobni, RegulacijaTemperatureIVlage: NAPH, PovratTopline: NAPH, Efikasnost: 1.37));

            Add(new ZrakomHladeniRashladnikPLV(Id: 19, OznakaKompresora: "(G)", VrstaSustava: sobni, RegulacijaTemperatureIVlage: NAPH, PovratTopline: NAPH, Efikasnost: 1.33));

            Add(new ZrakomHladeniRashladnikPLV(Id: 20, OznakaKompresora: "(G)", VrstaSustava: klimakomora, RegulacijaTemperatureIVlage: partialRegulation, PovratTopline: WithoutRecovery, Efikasnost: 1.21));

            Add(new ZrakomHladeniRashladnikPLV(Id: 21, OznakaKompresora: "(G)", VrstaSustava: klimakomora, RegulacijaTemperatureIVlage: partialRegulation, PovratTopline: HeatRecovery, Efikasnost: 1.23));

            Add(new ZrakomHladeniRashladnikPLV(Id: 22, OznakaKompresora: "(G)", VrstaSustava: klimakomora, RegulacijaTemperatureIVlage: fullRegulation, PovratTopline: WithoutRecovery, Efikasnost: 1.23));

            Add(new ZrakomHladeniRashladnikPLV(Id: 23, OznakaKompresora: "(G)", VrstaSustava: klimakomora, RegulacijaTemperatureIVlage: fullRegulation, PovratTopline: LatentAndSensibleRecovery, Efikasnost: 1.28));
        }

        /// <summary>
        /// Pristup instanci klase.
        /// </summary>
        public static ZrakomHladeniRashladnikPLV_Collection Instance
        {
            get
            {
                if (_instance == null) _instance = new ZrakomHladeniRashladnikPLV_Collection();
                return _instance;
            }
            private set { _instance = value; }
        }
        #endregion

        /// <summary>
        /// Clears the rows and drops the cached instance. An old reference stays empty, while the
        /// next Instance read rebuilds all 23 rows.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add()
        {

        }

        public ZrakomHladeniRashladnikPLV this[int index]
        {
            // The as cast gives null instead of throwing when the stored item is of another type.
            get { return base[index] as ZrakomHladeniRashladnikPLV; }
        }

        /// <summary>
        /// Ids run from 1 to 23 without gaps, so any other value returns null.
        /// </summary>
        public ZrakomHladeniRashladnikPLV Find(int Id)
        {
            foreach (ZrakomHladeniRashladnikPLV item in this) // Pogledaj sve iteme u ovoj kolekciji jedan po jedan
            {
                if (item.Id == Id)
                {
                    return item; // Ukoliko nađeš ovdje je svrha petlje - vrati item
                }
            }
            return null; // vrati null ako ne nadješ nista
        }

        /// <summary>
        /// Example: Find("(B)", 1, 1, 2) matches Id 8 directly with efficiency 1.48. Find("(B)", 2,
        /// 1, 2) finds no room row with those options, takes the fallback below and returns Id 6
        /// with efficiency 1.43. The label must include its parentheses.
        /// </summary>
        public ZrakomHladeniRashladnikPLV Find(string oznakaKompresora, int vrstaSustava, int regulacijaTempVlaga, int povratTopline)
        {
            foreach (ZrakomHladeniRashladnikPLV item in this)
            {
                if (item.OznakaKompresora == oznakaKompresora
                    && item.VrstaSustava == vrstaSustava
                    && item.RegulacijaTemperatureIVlage == regulacijaTempVlaga
                    && item.PovratTopline == povratTopline)
                {
                    return item;
                }
            }

            // The fallback recurses at most once, because the retry passes Nema for both options,
            // which makes this condition false. An unknown label therefore ends in null instead of
            // looping. An air-handling request never falls back, and neither does a room request
            // that already used Nema for both options.
            if (vrstaSustava == (int)VrstaSustava.Sobni // Za sobne sustave uvijek vraca isti rashladni
                && (regulacijaTempVlaga != (int)RegulacijaTemperatureIVlage.Nema || povratTopline != (int)PovratTopline.Nema))
            {
                return this.Find(oznakaKompresora, vrstaSustava, (int)RegulacijaTemperatureIVlage.Nema, (int)PovratTopline.Nema);
            }

            return null;
        }

        /// <summary>
        /// Id 1, the (A) room row, is the only row flagged as default, so it is returned unless
        /// Dispose has emptied this instance.
        /// </summary>
        public ZrakomHladeniRashladnikPLV GetDefault()
        {
            foreach (ZrakomHladeniRashladnikPLV item in this)
            {
                if(item.Default)
                {
                    return item;
                }
            }

            return null;
        }
    }
}
