/*
 * Loads every row of the PartialShadingCorrFo table into one shared, lazily built collection of
 * PartialShadingCorrFo objects. The first Instance read queries the table once, and later reads
 * reuse that list. Dispose drops it so the next read reloads the table. The typed indexer and Find
 * overloads cast the base results.
 */
using DataBase;
using System.Collections.Generic;

using Basics;

using System.Data.Common;

namespace Proracuni.Otvori
{
    //========================
    public class PartialShadingCorrFoCollection : Collection
    //------------------------
    {
        private static PartialShadingCorrFoCollection instance;

        private PartialShadingCorrFoCollection ()
        {
            ChildObject = this;
            
            // Each row the reader returns becomes one PartialShadingCorrFo, built from the
            // reader's current record.
            DbDataReader dbSetovi = ManageDB.GetDataReader ("SELECT * FROM PartialShadingCorrFo");

            while (dbSetovi.Read ())
            {
                PartialShadingCorrFo pscfo = new PartialShadingCorrFo (dbSetovi);
                Add (pscfo);
            }
            // The reader is closed only after the loop has consumed every row.
            dbSetovi.Close ();
        }

        public static PartialShadingCorrFoCollection Instance
        {
            get
            {
                if (instance == null) 
                {
                    instance = new PartialShadingCorrFoCollection ();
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
            base.List.Clear();
            // Nulling Instance makes its next get build a fresh collection from the database.
            Instance = null;
        }

        public override void Add()
        {
            new PartialShadingCorrFo();
        }

        public override void Remove(object gd)
        {
            base.Remove(gd);
        }

        /// <summary>
        /// The cast with as gives null instead of throwing when the element is not a
        /// PartialShadingCorrFo.
        /// </summary>
        public new PartialShadingCorrFo this[int index] { get { return base[index] as PartialShadingCorrFo; } }
        public new PartialShadingCorrFo Find(object PrimaryKeyValue) { return base.Find(PrimaryKeyValue) as PartialShadingCorrFo; }
        public new PartialShadingCorrFo Find(string ColumnName, object ColumnValue) { return base.Find(ColumnName, ColumnValue) as PartialShadingCorrFo; }
        public new PartialShadingCorrFo Find(string[] ColumnNames,
                                 object[] ColumnValues) { return base.Find(ColumnNames, ColumnValues) as PartialShadingCorrFo; }

        /// <summary>
        /// A linear scan that returns the first element whose Id matches, or null when none does.
        /// </summary>
        public PartialShadingCorrFo Find(int Id)
        {
            foreach (PartialShadingCorrFo pscfo in this)
            {
                if (pscfo.Id == Id) return pscfo;
            }

            return null;
        }
    }
}
