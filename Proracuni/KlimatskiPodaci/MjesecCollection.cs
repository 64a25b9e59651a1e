/*
 * Keeps the rows of table Mjeseci in one shared list that Instance loads on first read. Dispose
 * empties the list and clears the static field, so the next read reloads the table. Rows with Id 1
 * to 12 are treated as calendar months: GetPrevious and GetNext look neighbours up by Id and wrap
 * between Id 12 and Id 1. The index overloads turn list positions into months, and months back
 * into positions, through the shared Instance.
 */
using System.Collections.Generic;

using DataBase;


namespace Proracuni.KlimatskiPodaci
{
    public class MjesecCollection : Basics.Collection
    {
        public override void Dispose()
        {
            this.List.Clear();
            Instance = null;
        }

        public override void Add()
        {
            // Unlike the other collections, the new Mjesec is added here directly, because the
            // parameterless Mjesec constructor runs no insert and does not register itself.
            Add(new Mjesec());
        }

        #region Constructors

        //Konstruktor klase
        private MjesecCollection()
        {
            this.ChildObject = this;
        }

        #endregion

        #region Singleton Implementation

        private static MjesecCollection instance;

        public static MjesecCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MjesecCollection();

                    System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM Mjeseci");

                    while (dr.Read())
                    {
                        Mjesec mjesec = new Mjesec(dr);
                        instance.Add(mjesec);
                    }
                    dr.Close();
                }

                return instance; 
            }
            private set { instance = value; }
        }

        #endregion

        #region Overridden Members

        public new Mjesec this[int index]
        {
            get { return base[index] as Mjesec; }
        }

        public new Mjesec Find(object PrimaryKeyValue)
        {
            return (base.Find(PrimaryKeyValue) as Mjesec);
        }

        public new Mjesec Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue) as Mjesec);
        }


        //Returns the month with the given Id.
        public Mjesec Find(int Id)
        {
            foreach (Mjesec mat in this)
            {
                if (mat.Id == Id)
                    return mat;
            }

            return null;
        }

        public new Mjesec Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues) as Mjesec);
        }

        
        #endregion

        // Vraca sve mjeseca osim godisnje vrijednosti
        public List<Mjesec> GetListaMjeseca()
        {
            List<Mjesec> listaMjeseca = new List<Mjesec>();
            // Keeps only rows with Id 12 or less, in load order. Any row with a higher Id is left
            // out.
            foreach (Mjesec mjesec in instance)
            {
                if (mjesec.Id <= 12) listaMjeseca.Add(mjesec);
            }
            return listaMjeseca;
        }

        //Vraca godišnju vrijednost
        public Mjesec DohvatiGodinu()
        {
            // Takes list position 12, the thirteenth row in load order, not the row whose Id is
            // 12.
            return this[12];
        }
    

        //Returns the previous object
        public Mjesec GetPrevious(Mjesec current)
        {
            Mjesec previousNULL = null;

            if (current != null)
            {

                // Ids 2 to 12 step back by one and Id 1 wraps to Find(12). Any other Id, such as 0
                // or 13, gives null, as does a null month.
                if ( 1 < current.Id && current.Id <= 12)
                {
                    previousNULL = Instance.Find(current.Id-1);
                }
                else if (current.Id == 1)
                {
                    previousNULL = Instance.Find(12);
                }
            }
            return previousNULL;
        }

        public Mjesec GetPrevious(int index)
        {
            // index is a position in Instance, not an Id. For example, if position 0 holds Id 1,
            // GetPrevious(0) returns the month with Id 12.
            return GetPrevious(Instance[index]);
        }

        public Mjesec GetNext(Mjesec current)
        {
            Mjesec nextNULL = null;

            if (current != null)
            {
                // Every Id below 12 steps forward, so Id 0 also gives Find(1). Id 12 wraps to
                // Find(1), and any Id above 12 gives null.
                if (current.Id < 12)
                {
                    nextNULL = Instance.Find(current.Id + 1);
                }
                else if (current.Id == 12)
                {
                    nextNULL = Instance.Find(1);
                }
            }
            return nextNULL;
        }

        public Mjesec GetNext(int index)
        {
            return GetNext(Instance[index]);
        }

        public int GetPreviousIndex(Mjesec current)
        {
            // Maps the neighbour back to its list position. When the month has no neighbour,
            // GetIndexOf receives null.
            return Instance.GetIndexOf(GetPrevious(current));
        }

        public int GetPreviousIndex(int index)
        {
            return GetPreviousIndex(Instance[index]);
        }

        public int GetNextIndex(Mjesec current)
        {
            return Instance.GetIndexOf(GetNext(current));
        }

        public int GetNextIndex(int index)
        {
            return GetNextIndex(Instance[index]);
        }

    }
}
