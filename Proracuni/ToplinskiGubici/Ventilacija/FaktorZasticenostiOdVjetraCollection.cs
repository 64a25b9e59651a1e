/*
 * Holds one shared, lazily loaded list of every row in V2_FaktoriZasticenostiOdVjetra, with each
 * row wrapped as a FaktorZasticenostiOdVjetra. The first access to Instance reads the whole table.
 * Add inserts a new row through the entity's parameterless constructor, which puts itself into
 * this list. Dispose empties the list and drops the instance, so the next access reloads from the
 * database. Lookups search the loaded list by key or by the pair of exposure and shelter classes.
 */
using System.Collections.Generic;

using System.Windows.Forms;
using System.Data.Common;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    public class FaktorZasticenostiOdVjetraCollection : Basics.Collection
    {
        private static FaktorZasticenostiOdVjetraCollection instance;

        private FaktorZasticenostiOdVjetraCollection()
        {
            this.ChildObject = this;
        }

        public static FaktorZasticenostiOdVjetraCollection Instance
        {
            get
            {
                // The table is read only on the first access, or on the first access after
                // Dispose.
                if (instance == null)
                {
                    instance = new FaktorZasticenostiOdVjetraCollection();
                    // Ucitati kolekciju
                    DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM V2_FaktoriZasticenostiOdVjetra");
                    // The loop's Read advances the reader, and each row becomes one object through
                    // the reader constructor.
                    while (dr.Read() == true)
                    {
                        FaktorZasticenostiOdVjetra faktor = new FaktorZasticenostiOdVjetra(dr);
                        instance.Add(faktor);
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

        public override void Dispose()
        {

            List.Clear();
            // Goes through the private setter. Because instance is now null, the next Instance
            // access reloads the whole table.
            Instance = null;
        }

 

        public override void Add()
        {
            // The new object already adds itself to Instance in its constructor.
            new FaktorZasticenostiOdVjetra();
        }

        #region Functions

        public FaktorZasticenostiOdVjetra this[int index]
        {
            get { return base[index] as FaktorZasticenostiOdVjetra; }
        }

        public FaktorZasticenostiOdVjetra Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as FaktorZasticenostiOdVjetra;
        }

        public FaktorZasticenostiOdVjetra Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as FaktorZasticenostiOdVjetra;
        }
        public FaktorZasticenostiOdVjetra Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as FaktorZasticenostiOdVjetra;
        }

        /// <summary>
        /// An int argument selects this overload over Find(object). It is a linear scan that
        /// returns the first object with that Id, or null.
        /// </summary>
        public FaktorZasticenostiOdVjetra Find(int Id)
        {
            foreach (FaktorZasticenostiOdVjetra faktor in this)
            {
                if (faktor.Id == Id)
                    return faktor;
            }
            return null;
        }

        

        /// <summary>
        /// Returns the first row whose exposure and shelter classes both equal the given ones when
        /// compared with ==, or null if none does. Passing null for both matches rows that have
        /// neither class set.
        /// </summary>
        public FaktorZasticenostiOdVjetra DohvatiFaktorZasticenostiOdVjetra(KlasaIzlozenosti klasaIzlozenosti, KlasaZaklonjenosti klasaZaklonjenosti)
        {
            FaktorZasticenostiOdVjetra faktorZasticenostiOdVjetra = null;

            // Iterates the shared Instance, which is this same list when the method is called on
            // the singleton.
            foreach (FaktorZasticenostiOdVjetra fi in Instance)
            {
                if (fi.KlasaIzlozenosti == klasaIzlozenosti && fi.KlasaZaklonjenosti == klasaZaklonjenosti)
                {
                    faktorZasticenostiOdVjetra = fi;
                    break;
                }
            }

            return faktorZasticenostiOdVjetra;

        }

        #endregion
    }
}
