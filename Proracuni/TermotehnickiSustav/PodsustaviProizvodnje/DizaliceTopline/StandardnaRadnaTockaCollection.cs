/*
 * Holds the fixed standard operating points, one per heat-pump type, each with its own ascending
 * list of source temperatures. The points are built lazily on the first read of Instance and
 * shared afterwards. Each point passes through the private Add, which calls
 * AzurirajPoredakTemperatura before storing it. Callers pick a point by type with
 * GetDefaultByVrsta or list its labels with GetIdentifiedNaziveByVrsta. For a given source
 * temperature, GetGraniceInterpolacije returns the two neighbouring grid temperatures of that
 * point, which can then be looked up in the performance-coefficient table. Dispose clears the rows
 * and resets the shared object.
 */
using Basics;
using System;
using System.Collections.Generic;
using System.Linq;

using BaseBasics = Basics;

using System.Windows.Forms;



namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class StandardnaRadnaTockaCollection : BaseBasics.Collection
    {
        #region Konstante

        /// <summary>
        /// Position 0, the first entry of the two-element range lists filled in the constructor.
        /// </summary>
        public const int DONJA_GRANICA_RASPONA = 0;

        /// <summary>
        /// Position 1, the second entry of those two-element range lists.
        /// </summary>
        public const int GORNJA_GRANICA_RASPONA = 1;

        #endregion

        #region Instanca
        /// <summary>
        /// Shared object behind Instance; null before first use and after Dispose.
        /// </summary>
        private static StandardnaRadnaTockaCollection instance;
        private StandardnaRadnaTockaCollection()
        {
            ChildObject = this;

            // Scratch lists reused for all three rows. The initializer gives each list two
            // elements, so the index writes below are valid.
            List<double> lsVelUlazaIzlaza = new List<double>(2) {0, 0};
            List<double> lsGraniceRaspona = new List<double>(2) { 0, 0 };
            double[] temperature;
            int idVrstaDT;
            int redoslijed;
            StandardnaRadnaTockaRecord radnaTocka;
            string naziv_unos = "";
            string naziv_racunanje = "";

            lsVelUlazaIzlaza[0] = 35;
            lsVelUlazaIzlaza[1] = 45;

            lsGraniceRaspona[0] = 35;
            lsGraniceRaspona[1] = 50;
            naziv_unos = "A7/W50 - Standardna točka prema EN 252-2";
            naziv_racunanje = "A7/W35 - Standardna točka prema HRN EN 14511";
            // The grid must be ascending with at least two entries, because
            // GetGraniceInterpolacije relies on both.
            temperature = new double[] { -7, 2, 7, 20 };
            idVrstaDT = 0;
            redoslijed = 0;
            // Fresh List copies are passed so that overwriting the scratch lists for the next row
            // cannot change this row's values.
            radnaTocka = new StandardnaRadnaTockaRecord(idVrstaDT, redoslijed, naziv_unos, naziv_racunanje, temperature, new List<double>(lsVelUlazaIzlaza), new List<double>(lsGraniceRaspona), true);
            Add(radnaTocka);


            lsVelUlazaIzlaza[0] = 35;
            lsVelUlazaIzlaza[1] = 45;

            lsGraniceRaspona[0] = 35;
            lsGraniceRaspona[1] = 50;
            naziv_unos = "B0/W50 - Standardna točka prema EN 252-2";
            naziv_racunanje = "B0/W35 - Standardna točka prema HRN EN 14511";
            temperature = new double[] { -5, 0, 5 };
            // Type 1 gets its own grid {-5, 0, 5}, and its order value matches its type id.
            idVrstaDT = 1;
            redoslijed = 1;
            radnaTocka = new StandardnaRadnaTockaRecord(idVrstaDT, redoslijed, naziv_unos, naziv_racunanje, temperature, new List<double>(lsVelUlazaIzlaza), new List<double>(lsGraniceRaspona), false);
            Add(radnaTocka);


            lsVelUlazaIzlaza[0] = 35;
            lsVelUlazaIzlaza[1] = 45;

            lsGraniceRaspona[0] = 35;
            lsGraniceRaspona[1] = 50;
            naziv_unos = "W10/W50 - Standardna točka prema EN 252-2";
            naziv_racunanje = "W10/W35 - Standardna točka prema HRN EN 14511";
            // The smallest grid: with only two entries, every input interpolates between 10 and
            // 15.
            temperature = new double[] { 10, 15 };
            idVrstaDT = 2;
            redoslijed = 2;
            radnaTocka = new StandardnaRadnaTockaRecord(idVrstaDT, redoslijed, naziv_unos, naziv_racunanje, temperature, new List<double>(lsVelUlazaIzlaza), new List<double>(lsGraniceRaspona), false);
            Add(radnaTocka);
        }

        public static StandardnaRadnaTockaCollection Instance
        {
            get
            {
                if (StandardnaRadnaTockaCollection.instance == null)
                {
                    // The three points are built only while the field is null, so reads between
                    // two Dispose calls share one set.
                    StandardnaRadnaTockaCollection.instance = new StandardnaRadnaTockaCollection();
                }
                return StandardnaRadnaTockaCollection.instance;
            }
            private set { StandardnaRadnaTockaCollection.instance = value; }
        }



        public override void Dispose()
        {
            // Clearing before nulling leaves an object obtained earlier without rows; the next
            // Instance read rebuilds all three points.
            List.Clear();
            Instance = null;
        }


        #endregion

        public override void Add()
        {
            // Ne pokreni funkciju.
        }

        #region Nove metode
        /// <summary>
        /// The constructor's Add calls resolve here rather than to the base Add, because C# prefers
        /// an applicable method declared in the derived class. So every point built in the
        /// constructor goes through AzurirajPoredakTemperatura before it is stored.
        /// </summary>
        private void Add( StandardnaRadnaTockaRecord tocka )
        {
            tocka.AzurirajPoredakTemperatura();
            base.Add(tocka);
        }
        #endregion


        #region Properties

        public StandardnaRadnaTockaRecord this[int index]
        {
            // The as-cast returns null instead of throwing for an item of another type.
            get { return base[index] as StandardnaRadnaTockaRecord; }
        }
        #endregion

        #region Find metode
        public StandardnaRadnaTockaRecord Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as StandardnaRadnaTockaRecord;
        }

        public StandardnaRadnaTockaRecord Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as StandardnaRadnaTockaRecord;
        }
        #endregion

        #region Nove Find metode
        public StandardnaRadnaTockaRecord Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as StandardnaRadnaTockaRecord;
        }
        #endregion

        #region Nove metode

        public StandardnaRadnaTockaRecord Find(int Id)
        {
            // Linear scan; the first row with this Id wins and null means no match.
            foreach (StandardnaRadnaTockaRecord record in this)
            {
                if (record.Id == Id)
                {
                    return record;
                }
            }
            return null;
        }

        /// <summary>
        /// Metoda vraća defaultni zapis
        /// </summary>
        public StandardnaRadnaTockaRecord GetDefault()
        {
            StandardnaRadnaTockaRecord defaultRecord = null;
            // Returns the first row in insertion order whose Default is set, or null when none is.
            foreach (StandardnaRadnaTockaRecord record in instance)
            {
                if(record.Default)
                {
                    defaultRecord = record;
                    break;
                }
            }
            return defaultRecord;
        }

        /// <summary>
        /// Metoda vraća defaultnu standardnu radnu točku ovisno o vrsti dizalice topline
        /// </summary>
        public StandardnaRadnaTockaRecord GetDefaultByVrsta( int idVrstaDT )
        {
            StandardnaRadnaTockaRecord tocka = null;
            // There is no break, so the last row of this type is returned. With one row per type
            // as built here, idVrstaDT 1 gives the B0 point and an unknown type gives null.
            foreach (StandardnaRadnaTockaRecord record in this)
            {
                if (record.IdVrstaDT == idVrstaDT)
                {
                    tocka = record;
                }
            }

            return tocka;
        }

        /// <summary>
        /// Metoda vraća nazive svih indentificiranih standardnih točaka (String formata broj : naziv)
        /// </summary>
        public string[] GetIdentifiedNaziveByVrsta( int idVrstaDT, bool unos )
        {
            // Each entry reads "Id : name". unos picks Naziv_unos (the W35 label of HRN EN 14511,
            // as the constructor takes the names in the other order); otherwise Naziv_racunanje
            // (the W50 label) is used. Returns an empty array when no row has this type.
            List<string> naziviStandTocaka = new List<string>();
            string naziv = "";
            foreach (StandardnaRadnaTockaRecord record in this)
            {
                if (record.IdVrstaDT == idVrstaDT)
                {
                    naziv = unos ? record.Naziv_unos : record.Naziv_racunanje;
                    // The int Id is concatenated with " : " and the chosen label, one entry per
                    // matching row in insertion order.
                    naziviStandTocaka.Add( record.Id + " : " + naziv );
                }
            }

            return naziviStandTocaka.ToArray();




        }

        /// <summary>
        /// Metoda vraća granice interpolacije za unesenu vanjsku temperaturu
        /// </summary>
        public double[] GetGraniceInterpolacije(StandardnaRadnaTockaRecord tocka, double theta_sc_in)
        {
            // The array starts as {0, 0} and keeps those values only if none of the branches below
            // fills it.
            double[] rasponInterpolacije = new double[2];
            double[] temperature = tocka.Theta_sc;
            // The search covers only the first brTemperatura entries. At least two are needed, or
            // the index arithmetic below fails.
            int brTemperatura = tocka.BrojKarakteristikaDT;

            // At or below the first grid value the first segment is used for extrapolation. With
            // {-7, 2, 7, 20}, an input of -10 gives [-7, 2].
            if( theta_sc_in <= temperature[0] )
            {
                rasponInterpolacije[0] = temperature[0];
                rasponInterpolacije[1] = temperature[1];
                return rasponInterpolacije;
            }
            else if (theta_sc_in >= temperature[brTemperatura - 1])
            {
                // At or above the last grid value the last segment is used. With {-7, 2, 7, 20},
                // an input of 25 gives [7, 20].
                rasponInterpolacije[0] = temperature[brTemperatura - 2];
                rasponInterpolacije[1] = temperature[brTemperatura - 1];
                return rasponInterpolacije;
            }
            else
            {
                // Finds the first grid value strictly above the input. With {-7, 2, 7, 20} and
                // input 5, i=1 fails (5<2) and i=2 matches, giving [2, 7]. An exact hit such as 2
                // also gives [2, 7].
                for (int i = 1; i < brTemperatura; i++)
                {
                    if (theta_sc_in < temperature[i])
                    {
                        rasponInterpolacije[0] = temperature[i-1];
                        rasponInterpolacije[1] = temperature[i];
                        break;
                    }
                }
                return rasponInterpolacije;
            }
        }


        #endregion
    }
}
