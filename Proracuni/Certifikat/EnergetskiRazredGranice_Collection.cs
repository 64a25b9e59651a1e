/*
 * Keeps one shared, lazily loaded list of every row in V3_EnergetskiRazrediGranice and uses it to
 * pick an energy class from a building type, a region and a value. The first read of Instance
 * loads all rows through the reader constructor of EnergetskiRazredGranice. Dispose clears the
 * list and drops the instance, so the next read reloads from the database. Find and the indexer
 * cast base results to EnergetskiRazredGranice, which gives null when an item is of another type.
 */
using System.Collections.Generic;
using DataBase;
using Basics;
using System.Data.Common;

namespace Proracuni.Certifikat
{
    class EnergetskiRazredGranice_Collection : Collection
    {
        #region fields
        /// <summary>
        /// Region codes, passed to IzracunajEnergetskiRazred as plain ints; any other int value
        /// matches no row.
        /// </summary>
        public enum RegijaEnum { Kontinentalna = 1, Primorska = 2 }

        private static EnergetskiRazredGranice_Collection instance;
        #endregion


        #region constructors
        private EnergetskiRazredGranice_Collection()
        {
            this.ChildObject = this;
        }
        #endregion


        #region properties

        public static EnergetskiRazredGranice_Collection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new EnergetskiRazredGranice_Collection();

                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_EnergetskiRazrediGranice");
                    while (dr.Read())
                    {
                        EnergetskiRazredGranice er = new EnergetskiRazredGranice(dr);
                        instance.Add(er);
                    }
                    dr.Close();
                }

                return instance;
            }
            private set
            {
                instance = value;
            }
        }
        #endregion


        #region methods
        public override void Dispose()
        {
            this.List.Clear();
            Instance = null;
        }

        public override void Add()
        {
            // The parameterless constructor inserts a database row before the object is added
            // here.
            this.Add(new EnergetskiRazredGranice());
        }

        public EnergetskiRazredGranice this[int index]
        {
            get { return base[index] as EnergetskiRazredGranice; }
        }

        new public EnergetskiRazredGranice Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as EnergetskiRazredGranice;
        }


        new public EnergetskiRazredGranice Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as EnergetskiRazredGranice;
        }


        new public EnergetskiRazredGranice Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as EnergetskiRazredGranice;
        }


        /// <summary>
        /// Linear scan by Id that returns the first match, or null if there is none; an int
        /// argument binds to this overload rather than Find(object).
        /// </summary>
        public EnergetskiRazredGranice Find(int Id)
        {
            foreach (EnergetskiRazredGranice erg in this)
            {
                if (erg.Id == Id)
                    return erg;
            }
            return null;
        }

        /// <summary>
        /// Scans the rows in list order and returns IdEnergetskiRazred of the first row for the
        /// building type whose range for the given region holds e_prim, with the lower bound
        /// excluded and the upper bound included. Example: with KontinentalnaDG 50 and
        /// KontinentalnaGG 100, e_prim 50 does not match and 100 does. If no row matches, including
        /// when the region value is unknown, the result is 8.
        /// </summary>
        public int IzracunajEnergetskiRazred(int idVrstaZgrade, int regijaEnum, float e_prim)
        {
            foreach (EnergetskiRazredGranice er in this)
            {
                if (er.IdVrstaZgrade == idVrstaZgrade)
                {
                    if (regijaEnum == (int)RegijaEnum.Kontinentalna)
                    {
                        if (e_prim > er.KontinentalnaDG && e_prim <= er.KontinentalnaGG)
                            return er.IdEnergetskiRazred;
                    }
                    else if (regijaEnum == (int)RegijaEnum.Primorska)
                    {
                        if (e_prim > er.PrimorskaDG && e_prim <= er.PrimorskaGG)
                            return er.IdEnergetskiRazred;
                    }
                }
            }
            return 8;
        }
        #endregion
    }
}
