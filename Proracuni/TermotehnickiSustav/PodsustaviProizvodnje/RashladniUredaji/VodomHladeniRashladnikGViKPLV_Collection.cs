/*
 * Builds, on first use, an in-memory table of 88 rows for water-cooled chillers in air-handling
 * systems. Each row is keyed by a compressor code string and four integers that mirror the nested
 * enums, and carries an efficiency factor and a pressure drop. Callers cast enum values to int and
 * pass them to the five-argument Find, which returns the exact matching row or null. Find by Id
 * and GetDefault scan the same list in insertion order. Dispose empties the list and clears the
 * shared instance, so the next Instance read rebuilds every row.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji
{
    /// <summary>
    /// Part-load efficiency factor and pressure drop for water-cooled chillers in air-handling
    /// systems. There is one row per combination of compressor code, regulation, heat recovery,
    /// water supply mode and supply kind. The list is built once, on the first read of Instance.
    /// </summary>
    internal class VodomHladeniRashladnikGViKPLV_Collection : Collection
    {
        /// <summary>
        /// None of the four parameter enums defines 0. Passing 0, or any int not listed, for a
        /// parameter therefore makes the five-argument Find return null.
        /// </summary>
        public enum RegulacijaTemperatureIVlage // Parametar 2
        {
            Djelomicna = 1,
            Potpuna = 2
        }

        public enum PovratTopline // Parametar 3
        {
            BezPovrataTopline = 1,
            PovratTopline = 2,
            PovratLatentneIOsjetneTopline = 3,
        }

        /// <summary>
        /// Compressor codes (1) and (4) have rows only for value 1 and (6) only for value 2, while
        /// (2), (3), (5) and (7) have both. This parameter therefore decides per code whether a
        /// lookup can succeed.
        /// </summary>
        public enum NacinDovodaVode // Parametar 4
        {
            Konstantno = 1,
            Promjenjivo = 2
        }

        /// <summary>
        /// Every combination of the other four values appears once with each member of this enum.
        /// Rows therefore come in Tower then DryCooler pairs with consecutive Ids.
        /// </summary>
        public enum VrstaDovodaVode // Parametar 5
        {
            RashladniToranj = 1,
            SuhiRashladnik = 2
        }

        #region Singleton Pattern Code
        /// <summary>
        /// Holds the single shared table. It is null until the first read of Instance, and null
        /// again after Dispose.
        /// </summary>
        static VodomHladeniRashladnikGViKPLV_Collection _instance = null;
        VodomHladeniRashladnikGViKPLV_Collection()
        {
            // The collection assigns itself as ChildObject before any row is added.
            ChildObject = this;

            // Enum values are cast to int because rows store plain ints and Find compares them.
            // Renumbering an enum changes which rows a caller's parameters match.
            int Full = (int)RegulacijaTemperatureIVlage.Potpuna;
            int Partial = (int)RegulacijaTemperatureIVlage.Djelomicna;
            int WithoutRecovery = (int)PovratTopline.BezPovrataTopline;
            int HeatRecovery = (int)PovratTopline.PovratTopline;
            int LatentAndSensibleRecovery = (int)PovratTopline.PovratLatentneIOsjetneTopline;
            int Constant = (int)NacinDovodaVode.Konstantno;
            int Changeable = (int)NacinDovodaVode.Promjenjivo;
            int Tower = (int)VrstaDovodaVode.RashladniToranj;
            int DryCooler = (int)VrstaDovodaVode.SuhiRashladnik;

            // Each compressor block pairs Partial with WithoutRecovery and HeatRecovery, and Full with
            // WithoutRecovery and LatentAndSensibleRecovery. Partial with LatentAndSensibleRecovery, or Full with HeatRecovery, matches no row, so
            // Find returns null for those combinations.
            Add(new VodomHladeniRashladnikGViKPLV(
                Id: 1,
                OznakaKompresora: "(1)",
                RegulacijaTemperatureIVlage: Partial,
                PovratTopline: WithoutRecovery,
                NacinDovodaVode: Constant,
                VrstaDovodaVode: Tower,
                Efikasnost: 0.93,
                PadTlaka: 0.1,
                Default: true));

            // Row 2 repeats row 1 with a dry cooler. The factor stays 0.93 and the pressure drop
            // falls from 0.1 to 0.08. The Default argument is not passed here, unlike in row 1.
            Add(new VodomHladeniRashladnikGViKPLV(
                Id: 2,
                OznakaKompresora: "(1)",
                RegulacijaTemperatureIVlage: Partial,
                PovratTopline: WithoutRecovery,
                NacinDovodaVode: Constant, 
                VrstaDovodaVode: DryCooler, 
                Efikasnost:0.93, 
                PadTlaka:0.08));

            // Compressor "(1)" has only Constant rows, so Find with "(1)" and Changeable returns
            // null.
            Add(new VodomHladeniRashladnikGViKPLV(Id: 3, "(1)", Partial, HeatRecovery, Constant, Tower, 0.92, 0.1));

            // For (1), the dry-cooler rows keep the tower factor and lower only the pressure drop.
            // For example, rows 3 and 4 both give 0.92, with drops of 0.1 and 0.08.
            Add(new VodomHladeniRashladnikGViKPLV(Id: 4, "(1)", Partial, HeatRecovery, Constant, DryCooler, 0.92, 0.08));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 5, "(1)", Full, WithoutRecovery, Constant, Tower, 0.92, 0.1));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 6, "(1)", Full, WithoutRecovery, Constant, DryCooler, 0.92, 0.08));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 7, "(1)", Full, LatentAndSensibleRecovery, Constant, Tower, 0.92, 0.1));

            // Row 8's dry-cooler pressure drop is 0.09, against 0.08 in the other (1) dry-cooler
            // rows.
            Add(new VodomHladeniRashladnikGViKPLV(Id: 8, "(1)", Full, LatentAndSensibleRecovery, Constant, DryCooler, 0.92, 0.09));

            // Compressor "(2)" has both supply modes, 16 rows in all. Its Changeable rows carry
            // far larger pressure drops, 0.29 to 0.71, against 0.08 to 0.11 for Constant.
            Add(new VodomHladeniRashladnikGViKPLV(Id: 9, "(2)", Partial, WithoutRecovery, Constant, Tower, 1.33, 0.09));

            // In the Constant rows of (2) the dry cooler also lowers the factor: row 9 gives 1.33
            // with a tower and row 10 gives 1.27.
            Add(new VodomHladeniRashladnikGViKPLV(Id: 10, "(2)", Partial, WithoutRecovery, Constant, DryCooler, 1.27, 0.08));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 11, "(2)", Partial, HeatRecovery, Constant, Tower, 1.33, 0.1));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 12, "(2)", Partial, HeatRecovery, Constant, DryCooler, 1.27, 0.08));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 13, "(2)", Full, WithoutRecovery, Constant, Tower, 1.33, 0.1));

            // Rows 13 and 14 have the same factors as rows 9 and 10. Between Partial and Full,
            // only the tower pressure drop differs here, 0.09 against 0.1.
            Add(new VodomHladeniRashladnikGViKPLV(Id: 14, "(2)", Full, WithoutRecovery, Constant, DryCooler, 1.27, 0.08));

            // Latent and sensible recovery lowers the (2) Constant factors slightly, to 1.32 and
            // 1.26 against 1.33 and 1.27.
            Add(new VodomHladeniRashladnikGViKPLV(Id: 15, "(2)", Full, LatentAndSensibleRecovery, Constant, Tower, 1.32, 0.11));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 16, "(2)", Full, LatentAndSensibleRecovery, Constant, DryCooler, 1.26, 0.08));

            // The Changeable rows reverse the pattern of the Constant rows. The dry cooler gives
            // the higher factor and a much larger pressure drop: row 17 gives 1.57 and 0.29, and
            // row 18 gives 1.75 and 0.7.
            Add(new VodomHladeniRashladnikGViKPLV(Id: 17, "(2)", Partial, WithoutRecovery, Changeable, Tower, 1.57, 0.29));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 18, "(2)", Partial, WithoutRecovery, Changeable, DryCooler, 1.75, 0.7));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 19, "(2)", Partial, HeatRecovery, Changeable, Tower, 1.56, 0.31));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 20, "(2)", Partial, HeatRecovery, Changeable, DryCooler, 1.74, 0.71));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 21, "(2)", Full, WithoutRecovery, Changeable, Tower, 1.56, 0.3));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 22, "(2)", Full, WithoutRecovery, Changeable, DryCooler, 1.75, 0.65));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 23, "(2)", Full, LatentAndSensibleRecovery, Changeable, Tower, 1.55, 0.36));

            // Traced lookup: Find with "(2)", Full (2), LatentAndSensibleRecovery (3), Changeable
            // (2) and DryCooler (2) passes over rows 1 to 23 and returns this row, with factor
            // 1.73 and pressure drop 0.68.
            Add(new VodomHladeniRashladnikGViKPLV(Id: 24, "(2)", Full, LatentAndSensibleRecovery, Changeable, DryCooler, 1.73, 0.68));

            // Compressor (3) has both supply modes. Its Constant factors stay between 0.70 and
            // 0.77, and its Changeable factors between 0.86 and 1.02.
            Add(new VodomHladeniRashladnikGViKPLV(Id: 25, "(3)", Partial, WithoutRecovery, Constant, Tower, 0.73, 0.1));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 26, "(3)", Partial, WithoutRecovery, Constant, DryCooler, 0.7, 0.08));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 27, "(3)", Partial, HeatRecovery, Constant, Tower, 0.75, 0.11));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 28, "(3)", Partial, HeatRecovery, Constant, DryCooler, 0.72, 0.08));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 29, "(3)", Full, WithoutRecovery, Constant, Tower, 0.75, 0.1));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 30, "(3)", Full, WithoutRecovery, Constant, DryCooler, 0.71, 0.08));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 31, "(3)", Full, LatentAndSensibleRecovery, Constant, Tower, 0.77, 0.12));

            // Row 32 ends the Constant half of (3). As for (2), each half lists the Partial rows
            // before the Full ones and each pair as tower then dry cooler.
            Add(new VodomHladeniRashladnikGViKPLV(Id: 32, "(3)", Full, LatentAndSensibleRecovery, Constant, DryCooler, 0.74, 0.09));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 33, "(3)", Partial, WithoutRecovery, Changeable, Tower, 0.86, 0.31));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 34, "(3)", Partial, WithoutRecovery, Changeable, DryCooler, 0.95, 0.72));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 35, "(3)", Partial, HeatRecovery, Changeable, Tower, 0.88, 0.34));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 36, "(3)", Partial, HeatRecovery, Changeable, DryCooler, 0.99, 0.73));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 37, "(3)", Full, WithoutRecovery, Changeable, Tower, 0.88, 0.33));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 38, "(3)", Full, WithoutRecovery, Changeable, DryCooler, 0.98, 0.67));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 39, "(3)", Full, LatentAndSensibleRecovery, Changeable, Tower, 0.91, 0.38));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 40, "(3)", Full, LatentAndSensibleRecovery, Changeable, DryCooler, 1.02, 0.71));

            // Compressor "(4)" has only Constant rows, like "(1)".
            Add(new VodomHladeniRashladnikGViKPLV(Id: 41, "(4)", Partial, WithoutRecovery, Constant, Tower, 0.45, 0.1));

            // The (4) block holds the lowest factors in the table, 0.45 to 0.51, with the usual
            // Constant pressure drops of 0.08 to 0.12.
            Add(new VodomHladeniRashladnikGViKPLV(Id: 42, "(4)", Partial, WithoutRecovery, Constant, DryCooler, 0.45, 0.08));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 43, "(4)", Partial, HeatRecovery, Constant, Tower, 0.48, 0.11));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 44, "(4)", Partial, HeatRecovery, Constant, DryCooler, 0.48, 0.09));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 45, "(4)", Full, WithoutRecovery, Constant, Tower, 0.47, 0.11));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 46, "(4)", Full, WithoutRecovery, Constant, DryCooler, 0.47, 0.08));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 47, "(4)", Full, LatentAndSensibleRecovery, Constant, Tower, 0.51, 0.12));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 48, "(4)", Full, LatentAndSensibleRecovery, Constant, DryCooler, 0.51, 0.09));

            // Compressor (5) has both modes. In its Changeable rows the dry-cooler factors, 1.53
            // to 1.66, are about half again the tower factors, 1.02 to 1.11.
            Add(new VodomHladeniRashladnikGViKPLV(Id: 49, "(5)", Partial, WithoutRecovery, Constant, Tower, 0.87, 0.09));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 50, "(5)", Partial, WithoutRecovery, Constant, DryCooler, 0.83, 0.08));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 51, "(5)", Partial, HeatRecovery, Constant, Tower, 0.91, 0.1));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 52, "(5)", Partial, HeatRecovery, Constant, DryCooler, 0.87, 0.08));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 53, "(5)", Full, WithoutRecovery, Constant, Tower, 0.9, 0.1));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 54, "(5)", Full, WithoutRecovery, Constant, DryCooler, 0.86, 0.08));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 55, "(5)", Full, LatentAndSensibleRecovery, Constant, Tower, 0.95, 0.11));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 56, "(5)", Full, LatentAndSensibleRecovery, Constant, DryCooler, 0.91, 0.08));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 57, "(5)", Partial, WithoutRecovery, Changeable, Tower, 1.02, 0.3));

            // Row 58 is where the dry-cooler jump for (5) begins: 1.53 against 1.02 for the tower
            // in row 57, with pressure drops of 0.72 and 0.3.
            Add(new VodomHladeniRashladnikGViKPLV(Id: 58, "(5)", Partial, WithoutRecovery, Changeable, DryCooler, 1.53, 0.72));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 59, "(5)", Partial, HeatRecovery, Changeable, Tower, 1.06, 0.33));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 60, "(5)", Partial, HeatRecovery, Changeable, DryCooler, 1.58, 0.73));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 61, "(5)", Full, WithoutRecovery, Changeable, Tower, 1.05, 0.32));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 62, "(5)", Full, WithoutRecovery, Changeable, DryCooler, 1.58, 0.67));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 63, "(5)", Full, LatentAndSensibleRecovery, Changeable, Tower, 1.11, 0.37));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 64, "(5)", Full, LatentAndSensibleRecovery, Changeable, DryCooler, 1.66, 0.7));

            // Compressor "(6)" has only Changeable rows, so Find with "(6)" and Constant returns
            // null.
            Add(new VodomHladeniRashladnikGViKPLV(Id: 65, "(6)", Partial, WithoutRecovery, Changeable, Tower, 1.07, 0.3));

            // As in the other Changeable rows, the (6) tower pressure drops stay between 0.3 and
            // 0.37 and the dry-cooler drops between 0.66 and 0.73.
            Add(new VodomHladeniRashladnikGViKPLV(Id: 66, "(6)", Partial, WithoutRecovery, Changeable, DryCooler, 1.19, 0.71));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 67, "(6)", Partial, HeatRecovery, Changeable, Tower, 1.11, 0.32));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 68, "(6)", Partial, HeatRecovery, Changeable, DryCooler, 1.23, 0.73));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 69, "(6)", Full, WithoutRecovery, Changeable, Tower, 1.1, 0.32));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 70, "(6)", Full, WithoutRecovery, Changeable, DryCooler, 1.23, 0.66));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 71, "(6)", Full, LatentAndSensibleRecovery, Changeable, Tower, 1.15, 0.37));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 72, "(6)", Full, LatentAndSensibleRecovery, Changeable, DryCooler, 1.29, 0.7));

            // Compressor (7) closes the table with both modes in rows 73 to 88. Row 88 is the last
            // Id, so Find by Id returns null for any Id above 88.
            Add(new VodomHladeniRashladnikGViKPLV(Id: 73, "(7)", Partial, WithoutRecovery, Constant, Tower, 0.99, 0.09));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 74, "(7)", Partial, WithoutRecovery, Constant, DryCooler, 0.95, 0.08));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 75, "(7)", Partial, HeatRecovery, Constant, Tower, 1.01, 0.1));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 76, "(7)", Partial, HeatRecovery, Constant, DryCooler, 0.97, 0.08));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 77, "(7)", Full, WithoutRecovery, Constant, Tower, 1.01, 0.1));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 78, "(7)", Full, WithoutRecovery, Constant, DryCooler, 0.96, 0.08));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 79, "(7)", Full, LatentAndSensibleRecovery, Constant, Tower, 1.04, 0.11));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 80, "(7)", Full, LatentAndSensibleRecovery, Constant, DryCooler, 1, 0.08));

            // In the Changeable rows of (7), tower and dry-cooler factors are nearly equal, 1.28
            // to 1.34. Here the supply kind mainly changes the pressure drop.
            Add(new VodomHladeniRashladnikGViKPLV(Id: 81, "(7)", Partial, WithoutRecovery, Changeable, Tower, 1.28, 0.3));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 82, "(7)", Partial, WithoutRecovery, Changeable, DryCooler, 1.29, 0.73));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 83, "(7)", Partial, HeatRecovery, Changeable, Tower, 1.3, 0.33));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 84, "(7)", Partial, HeatRecovery, Changeable, DryCooler, 1.31, 0.74));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 85, "(7)", Full, WithoutRecovery, Changeable, Tower, 1.29, 0.31));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 86, "(7)", Full, WithoutRecovery, Changeable, DryCooler, 1.31, 0.67));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 87, "(7)", Full, LatentAndSensibleRecovery, Changeable, Tower, 1.32, 0.36));

            Add(new VodomHladeniRashladnikGViKPLV(Id: 88, "(7)", Full, LatentAndSensibleRecovery, Changeable, DryCooler, 1.34, 0.7));
        }

        /// <summary>
        /// Pristup instanci klase.
        /// </summary>
        public static VodomHladeniRashladnikGViKPLV_Collection Instance
        {
            get
            {
                // The first read runs the constructor and adds all rows. Every later read returns
                // the same object until Dispose sets it back to null.
                if (_instance == null) _instance = new VodomHladeniRashladnikGViKPLV_Collection();
                return _instance;
            }
            private set { _instance = value; }
        }
        #endregion

        /// <summary>
        /// Empties the list and drops the shared instance. The next read of Instance rebuilds all
        /// 88 rows.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        /// <summary>
        /// The parameterless Add is overridden with an empty body, so calling it adds no row. Rows
        /// come only from the constructor.
        /// </summary>
        public override void Add()
        {

        }

        /// <summary>
        /// The as-cast yields null instead of throwing when the stored element is not of this type.
        /// </summary>
        public VodomHladeniRashladnikGViKPLV this[int index]
        {
            get { return base[index] as VodomHladeniRashladnikGViKPLV; }
        }

        /// <summary>
        /// Ids run from 1 to 88 without repeats, so the first match is the only one.
        /// </summary>
        public VodomHladeniRashladnikGViKPLV Find(int Id)
        {
            foreach (VodomHladeniRashladnikGViKPLV item in this) // Pogledaj sve iteme u ovoj kolekciji jedan po jedan
            {
                if (item.Id == Id)
                {
                    return item; // Ukoliko nađeš ovdje je svrha petlje - vrati item
                }
            }
            return null; // vrati null ako ne nadješ nista
        }

        /// <summary>
        /// All five values must match exactly, and the compressor code includes its parentheses,
        /// such as "(3)". Unlike the air-cooled table there is no fallback, so a combination not in
        /// the table returns null and the caller has to handle that.
        /// </summary>
        public VodomHladeniRashladnikGViKPLV Find(string oznakaKompresora, int regulacijaTempVlaga, int povratTopline, int nacinDovoda, int vrstaDovoda)
        {
            // Rows are checked in Id order and the first full match is returned. No two rows share
            // all five values, so that match is the only one. The code string is compared with ==,
            // which for strings is ordinal and case-sensitive, so "3" or "( 3)" matches nothing.
            foreach (VodomHladeniRashladnikGViKPLV item in this)
            {
                if (item.OznakaKompresora == oznakaKompresora && item.RegulacijaTemperatureIVlage == regulacijaTempVlaga
                    && item.PovratTopline == povratTopline && item.PovratTopline == povratTopline
                    && item.NacinDovodaVode == nacinDovoda && item.VrstaDovodaVode == vrstaDovoda)
                {
                    return item;
                }
            }

            // Callers get null rather than a nearest row. A caller that reads the efficiency
            // factor or pressure drop from the result therefore needs a null check first.
            return null;
        }

        /// <summary>
        /// Only row 1 is flagged: "(1)", Partial, WithoutRecovery, Constant, Tower, factor 0.93,
        /// pressure drop 0.1. It returns null only if that flag is removed from every row.
        /// </summary>
        public VodomHladeniRashladnikGViKPLV GetDefault()
        {
            // Scans in insertion order, so the flagged row 1 is found on the first step.
            foreach (VodomHladeniRashladnikGViKPLV item in this)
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
