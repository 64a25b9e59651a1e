/*
 * Holds a fixed table of performance coefficients, one row for each heat-pump type, standard
 * point, source temperature and sink temperature. The table is built lazily on the first read of
 * Instance and shared afterwards. Each type's source temperatures are the same grid that
 * StandardnaRadnaTockaCollection gives that type, and each is paired with sink values 35 and 50.
 * GetUcinakByStandardnaTocka and GetBy_Theta_sc_Theta_sk look up rows by exact equality, so the
 * temperatures passed in must be grid values, such as the bounds from GetGraniceInterpolacije.
 * Dispose clears the rows and resets the shared object.
 */
using Basics;

using BaseBasics = Basics;

using System.Windows.Forms;



namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class StandardneKarakteristikeUcinkaDTCollection : BaseBasics.Collection
    {
        #region Instanca
        /// <summary>
        /// Shared object behind Instance; null before first use and after Dispose.
        /// </summary>
        private static StandardneKarakteristikeUcinkaDTCollection instance;
        private StandardneKarakteristikeUcinkaDTCollection()
        {
            ChildObject = this;
            // Post-increment gives the rows Ids 1 to 18 in order: type 0 gets 1 to 8, type 1 gets
            // 9 to 14 and type 2 gets 15 to 18.
            int id = 1, idVrstaDT = 0, idStandRadnaTocka = 0;
            //A7/W50
            Add(new StandardneKarakteristikeUcinkaDTRecord(id++, idVrstaDT, idStandRadnaTocka, -7, 35, 0.72));
            Add(new StandardneKarakteristikeUcinkaDTRecord(id++, idVrstaDT, idStandRadnaTocka, -7, 50, 0.68));

            Add(new StandardneKarakteristikeUcinkaDTRecord(id++, idVrstaDT, idStandRadnaTocka, 2, 35, 0.88));
            Add(new StandardneKarakteristikeUcinkaDTRecord(id++, idVrstaDT, idStandRadnaTocka, 2, 50, 0.85));

            Add(new StandardneKarakteristikeUcinkaDTRecord(id++, idVrstaDT, idStandRadnaTocka, 7, 35, 1.04));
            // In each type, the row whose pair matches its label (7/50 here, 0/50 and 10/50 below)
            // carries coefficient 1.
            Add(new StandardneKarakteristikeUcinkaDTRecord(id++, idVrstaDT, idStandRadnaTocka, 7, 50, 1));

            Add(new StandardneKarakteristikeUcinkaDTRecord(id++, idVrstaDT, idStandRadnaTocka, 20, 35, 1.36));
            Add(new StandardneKarakteristikeUcinkaDTRecord(id++, idVrstaDT, idStandRadnaTocka, 20, 50, 1.29));


            // Dizalica B0/W50
            idVrstaDT = 1;
            // The standard-point id equals the type id, as in the order values of
            // StandardnaRadnaTockaCollection.
            idStandRadnaTocka = 1;
            Add(new StandardneKarakteristikeUcinkaDTRecord(id++, idVrstaDT, idStandRadnaTocka, -5, 35, 0.92));
            Add(new StandardneKarakteristikeUcinkaDTRecord(id++, idVrstaDT, idStandRadnaTocka, -5, 50, 0.86));

            Add(new StandardneKarakteristikeUcinkaDTRecord(id++, idVrstaDT, idStandRadnaTocka, 0, 35, 1.07));
            Add(new StandardneKarakteristikeUcinkaDTRecord(id++, idVrstaDT, idStandRadnaTocka, 0, 50, 1));

            Add(new StandardneKarakteristikeUcinkaDTRecord(id++, idVrstaDT, idStandRadnaTocka, 5, 35, 1.22));
            Add(new StandardneKarakteristikeUcinkaDTRecord(id++, idVrstaDT, idStandRadnaTocka, 5, 50, 1.15));



            // W10/W50
            idVrstaDT = 2;
            // Type 2 has only two grid temperatures, so it has four rows.
            idStandRadnaTocka = 2;
            Add(new StandardneKarakteristikeUcinkaDTRecord(id++, idVrstaDT, idStandRadnaTocka, 10, 35, 1.07));
            Add(new StandardneKarakteristikeUcinkaDTRecord(id++, idVrstaDT, idStandRadnaTocka, 10, 50, 1));

            Add(new StandardneKarakteristikeUcinkaDTRecord(id++, idVrstaDT, idStandRadnaTocka, 15, 35, 1.2));
            Add(new StandardneKarakteristikeUcinkaDTRecord(id++, idVrstaDT, idStandRadnaTocka, 15, 50, 1.13));
        }

        public static StandardneKarakteristikeUcinkaDTCollection Instance
        {
            get
            {
                // The 18 rows are built only while the field is null.
                if (StandardneKarakteristikeUcinkaDTCollection.instance == null)
                {
                    StandardneKarakteristikeUcinkaDTCollection.instance = new StandardneKarakteristikeUcinkaDTCollection();
                }
                return StandardneKarakteristikeUcinkaDTCollection.instance;
            }
            private set { StandardneKarakteristikeUcinkaDTCollection.instance = value; }
        }

        public override void Dispose()
        {
            // After this, an object obtained earlier yields no rows, and the next Instance read
            // rebuilds the table.
            List.Clear();
            Instance = null;
        }
        #endregion

        public override void Add()
        {
            // Ne pokreni funkciju.
        }

        #region Properties
        public StandardneKarakteristikeUcinkaDTRecord this[int index]
        {
            // The as-cast returns null rather than throwing for an item of another type.
            get { return base[index] as StandardneKarakteristikeUcinkaDTRecord; }
        }
        #endregion

        #region Find metode
        public StandardneKarakteristikeUcinkaDTRecord Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as StandardneKarakteristikeUcinkaDTRecord;
        }

        public StandardneKarakteristikeUcinkaDTRecord Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as StandardneKarakteristikeUcinkaDTRecord;
        }
        #endregion

        #region Nove Find metode
        public StandardneKarakteristikeUcinkaDTRecord Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as StandardneKarakteristikeUcinkaDTRecord;
        }
        #endregion


        #region Nove metode

        public StandardneKarakteristikeUcinkaDTRecord Find(int Id)
        {
            // Linear scan; the first matching Id is returned, or null if none matches.
            foreach (StandardneKarakteristikeUcinkaDTRecord record in this)
            {
                if (record.Id == Id)
                {
                    return record;
                }
            }
            return null;
        }

        public StandardneKarakteristikeUcinkaDTRecord GetBy_Theta_sc_Theta_sk(int theta_sc, double theta_sk)
        {
            StandardneKarakteristikeUcinkaDTRecord record = null;
            // Type and standard point are not checked, so the first row in insertion order with
            // both temperatures wins. The grids built here do not overlap, so a source temperature
            // alone selects the type. A non-grid value such as 40 for theta_sk gives null.
            foreach (StandardneKarakteristikeUcinkaDTRecord rekord in instance)
            {
                if (rekord.Theta_sc == theta_sc && rekord.Theta_sk == theta_sk)
                {
                    record = rekord;
                    break;
                }
            }
            return record;
        }

        /// <summary>
        /// Metoda vraća koeficijent učinka ovisno o vrsti dizalice topline, odabranoj standardnoj radnoj točki
        /// i vanjskoj te ulaznoj temperaturi u kondezatorskom krugu.
        /// </summary>
        public static double GetUcinakByStandardnaTocka( int idVrstaDT, int idStandardnaRadnaTocka, double theta_sc, double theta_sk )
        {
            double ucinak = 0;
            // Being static, this reads through Instance and so builds the table if needed. All
            // four values must match exactly. For example, (0, 0, 7, 50) returns 1 and (0, 0, 5,
            // 50) returns 0, the same value returned whenever no row matches.
            foreach (StandardneKarakteristikeUcinkaDTRecord uceinak in Instance)
            {
                if (uceinak.IdVrstaDT == idVrstaDT && uceinak.StandardnaTockaId == idStandardnaRadnaTocka
                    && uceinak.Theta_sc == theta_sc && uceinak.Theta_sk == theta_sk )
                {
                    ucinak = uceinak.Koef;
                    break;
                }
            }
            return ucinak;
        }



        #endregion
    }
}
