/*
 * Builds a fixed table of 22 water-cooled room-unit rows, each carrying an efficiency and a
 * pressure drop. Each row is keyed by compressor label, water supply mode and water supply type.
 * The private constructor fills the table once, and Instance creates it on first use. Callers then
 * look up a row by Id, by the three keys or by the default flag. Each lookup is a linear scan in
 * insertion order that returns the first match or null. Dispose empties the table so that the next
 * Instance read rebuilds it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji
{
    internal class VodomHladeniRashladnikSobniPLV_Collection : Collection
    {
        public enum RegulacijaTemperatureIVlage // Parametar 1
        {
            Djelomicna = 1,
            Potpuna = 2
        }

        public enum PovratTopline // Parametar 2
        {
            BezPovrataTopline = 1,
            PovratTopline = 2,
            PovratLatentneIOsjetneTopline = 3,
        }

        /// <summary>
        /// Rows store these integer values, 1 and 2, and Find compares its nacinDovoda argument
        /// against them.
        /// </summary>
        public enum NacinDovodaVode // Parametar 3
        {
            Konstantno = 1,
            Promjenjivo = 2
        }

        /// <summary>
        /// Rows store these integer values, 1 and 2, and Find compares its vrstaDovoda argument
        /// against them.
        /// </summary>
        public enum VrstaDovodaVode // Parametar 4
        {
            RashladniToranj = 1,
            SuhiRashladnik = 2
        }

        #region Singleton Pattern Code
        /// <summary>
        /// Cached shared instance; it is null until the first Instance read and null again after
        /// Dispose.
        /// </summary>
        static VodomHladeniRashladnikSobniPLV_Collection _instance = null;
        VodomHladeniRashladnikSobniPLV_Collection()
        {
            ChildObject = this;

            // The enum members become plain ints because rows and Find compare integers, so a
            // caller must cast the same members for a lookup to match.
            int Constant = (int)NacinDovodaVode.Konstantno;
            int Changeable = (int)NacinDovodaVode.Promjenjivo;
            int Tower = (int)VrstaDovodaVode.RashladniToranj;
            int DryCooler = (int)VrstaDovodaVode.SuhiRashladnik;

            // Each compressor label has two or four rows, and no label, mode and type triple
            // repeats, so the three-key Find yields at most one row. Labels (1) and (4) have only
            // Konstantno rows, and (6) has only Promjenjivo rows, so asking for the other mode
            // with these labels returns null.
            Add(new VodomHladeniRashladnikSobniPLV(Id: 1, OznakaKompresora: "(1)", NacinDovodaVode: Constant, VrstaDovodaVode: Tower, Efikasnost: 0.92, PadTlaka: 0.12, Default: true));

            Add(new VodomHladeniRashladnikSobniPLV(Id: 2, OznakaKompresora: "(1)", NacinDovodaVode: Constant, VrstaDovodaVode: DryCooler, Efikasnost: 0.92, PadTlaka: 0.09));

            Add(new VodomHladeniRashladnikSobniPLV(Id: 3, OznakaKompresora: "(2)", NacinDovodaVode: Constant, VrstaDovodaVode: Tower, Efikasnost: 1.31, PadTlaka: 0.12));

            Add(new VodomHladeniRashladnikSobniPLV(Id: 4, OznakaKompresora: "(2)", NacinDovodaVode: Constant, VrstaDovodaVode: DryCooler, Efikasnost: 1.26, PadTlaka: 0.08));

            // Example: Find("(2)", 2, 1), which is Promjenjivo with RashladniToranj, stops at this
            // row and returns Id 5 with efficiency 1.54 and pressure drop 0.37.
            Add(new VodomHladeniRashladnikSobniPLV(Id: 5, OznakaKompresora: "(2)", NacinDovodaVode: Changeable, VrstaDovodaVode: Tower, Efikasnost: 1.54, PadTlaka: 0.37));

            Add(new VodomHladeniRashladnikSobniPLV(Id: 6, OznakaKompresora: "(2)", NacinDovodaVode: Changeable, VrstaDovodaVode: DryCooler, Efikasnost: 1.74, PadTlaka: 0.63));

            Add(new VodomHladeniRashladnikSobniPLV(Id: 7, OznakaKompresora: "(3)", NacinDovodaVode: Constant, VrstaDovodaVode: Tower, Efikasnost: 0.82, PadTlaka: 0.13));

            Add(new VodomHladeniRashladnikSobniPLV(Id: 8, OznakaKompresora: "(3)", NacinDovodaVode: Constant, VrstaDovodaVode: DryCooler, Efikasnost: 0.79, PadTlaka: 0.09));

            Add(new VodomHladeniRashladnikSobniPLV(Id: 9, OznakaKompresora: "(3)", NacinDovodaVode: Changeable, VrstaDovodaVode: Tower, Efikasnost: 0.96, PadTlaka: 0.4));

            Add(new VodomHladeniRashladnikSobniPLV(Id: 10, OznakaKompresora: "(3)", NacinDovodaVode: Changeable, VrstaDovodaVode: DryCooler, Efikasnost: 1.09, PadTlaka: 0.65));

            Add(new VodomHladeniRashladnikSobniPLV(Id: 11, OznakaKompresora: "(4)", NacinDovodaVode: Constant, VrstaDovodaVode: Tower, Efikasnost: 0.56, PadTlaka: 0.13));

            Add(new VodomHladeniRashladnikSobniPLV(Id: 12, OznakaKompresora: "(4)", NacinDovodaVode: Constant, VrstaDovodaVode: DryCooler, Efikasnost: 0.56, PadTlaka: 0.09));

            Add(new VodomHladeniRashladnikSobniPLV(Id: 13, OznakaKompresora: "(5)", NacinDovodaVode: Constant, VrstaDovodaVode: Tower, Efikasnost: 1.01, PadTlaka: 0.12));

            Add(new VodomHladeniRashladnikSobniPLV(Id: 14, OznakaKompresora: "(5)", NacinDovodaVode: Constant, VrstaDovodaVode: DryCooler, Efikasnost: 0.97, PadTlaka: 0.09));

            Add(new VodomHladeniRashladnikSobniPLV(Id: 15, OznakaKompresora: "(5)", NacinDovodaVode: Changeable, VrstaDovodaVode: Tower, Efikasnost: 1.19, PadTlaka: 0.38));

            Add(new VodomHladeniRashladnikSobniPLV(Id: 16, OznakaKompresora: "(5)", NacinDovodaVode: Changeable, VrstaDovodaVode: DryCooler, Efikasnost: 1.79, PadTlaka: 0.64));

            Add(new VodomHladeniRashladnikSobniPLV(Id: 17, OznakaKompresora: "(6)", NacinDovodaVode: Changeable, VrstaDovodaVode: Tower, Efikasnost: 1.21, PadTlaka: 0.38));

            Add(new VodomHladeniRashladnikSobniPLV(Id: 18, OznakaKompresora: "(6)", NacinDovodaVode: Changeable, VrstaDovodaVode: DryCooler, Efikasnost: 1.37, PadTlaka: 0.64));

            Add(new VodomHladeniRashladnikSobniPLV(Id: 19, OznakaKompresora: "(7)", NacinDovodaVode: Constant, VrstaDovodaVode: Tower, Efikasnost: 1.07, PadTlaka: 0.12));

            Add(new VodomHladeniRashladnikSobniPLV(Id: 20, OznakaKompresora: "(7)", NacinDovodaVode: Constant, VrstaDovodaVode: DryCooler, Efikasnost: 1.09, PadTlaka: 0.08));

            Add(new VodomHladeniRashladnikSobniPLV(Id: 21, OznakaKompresora: "(7)", NacinDovodaVode: Changeable, VrstaDovodaVode: Tower, Efikasnost: 1.35, PadTlaka: 0.37));

            Add(new VodomHladeniRashladnikSobniPLV(Id: 22, OznakaKompresora: "(7)", NacinDovodaVode: Changeable, VrstaDovodaVode: DryCooler, Efikasnost: 1.46, PadTlaka: 0.64));
        }

        /// <summary>
        /// Pristup instanci klase.
        /// </summary>
        public static VodomHladeniRashladnikSobniPLV_Collection Instance
        {
            get
            {
                if (_instance == null) _instance = new VodomHladeniRashladnikSobniPLV_Collection();
                return _instance;
            }
            private set { _instance = value; }
        }
        #endregion

        /// <summary>
        /// Clears the rows and drops the cached instance. An old reference stays empty, while the
        /// next Instance read builds a new table of 22 rows.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add()
        {

        }

        public VodomHladeniRashladnikSobniPLV this[int index]
        {
            // The as cast gives null instead of throwing when the stored item is of another type.
            get { return base[index] as VodomHladeniRashladnikSobniPLV; }
        }

        /// <summary>
        /// Ids run from 1 to 22 without gaps, so any other value returns null.
        /// </summary>
        public VodomHladeniRashladnikSobniPLV Find(int Id)
        {
            foreach (VodomHladeniRashladnikSobniPLV item in this) // Pogledaj sve iteme u ovoj kolekciji jedan po jedan
            {
                if (item.Id == Id)
                {
                    return item; // Ukoliko nađeš ovdje je svrha petlje - vrati item
                }
            }
            return null; // vrati null ako ne nadješ nista
        }

        /// <summary>
        /// The label must include its parentheses and match exactly, so "(3)" finds rows and "3"
        /// finds none. The two ints must be the enum values cast as in the constructor.
        /// </summary>
        public VodomHladeniRashladnikSobniPLV Find(string oznakaKompresora, int nacinDovoda, int vrstaDovoda)
        {
            foreach (VodomHladeniRashladnikSobniPLV item in this)
            {
                if (item.OznakaKompresora == oznakaKompresora
                    && item.NacinDovodaVode == nacinDovoda 
                    && item.VrstaDovodaVode == vrstaDovoda)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Id 1 is the only row with the default flag, so this returns it, or returns null on an
        /// instance that Dispose has emptied.
        /// </summary>
        public VodomHladeniRashladnikSobniPLV GetDefault()
        {
            foreach (VodomHladeniRashladnikSobniPLV item in this)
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
