/*
 * Loads every row of the PrimarnaEnergijaEnergenti table into a lazily created singleton
 * collection of PrimarnaEnergijaEnergent items and offers typed lookups over it. The first read of
 * Instance runs the private constructor, which fills the list from a data reader. Dispose empties
 * the list and clears the singleton, so the next Instance access queries the table again. The
 * filter and default methods walk the singleton Instance, and the Find overloads cast base results
 * to the item type.
 */
using System.Collections.Generic;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.RezultatProracuna
{
    public class PrimarnaEnergijaEnergentCollection : Collection
    {
        #region Singleton

        /// <summary>
        /// Backing field for Instance; stays null until first access and returns to null after
        /// Dispose.
        /// </summary>
        private static PrimarnaEnergijaEnergentCollection instance;

        private PrimarnaEnergijaEnergentCollection()
        {
            ChildObject = this;

            // Every column of every row is read; each row becomes one item in table order, and
            // that order sets the numbering in GetListForIzvor and which item the default methods
            // pick.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PrimarnaEnergijaEnergenti");

            while (dr.Read())
            {
                PrimarnaEnergijaEnergent item = new PrimarnaEnergijaEnergent(dr);
                Add(item);
            }

            // The reader is closed only after all rows are read, so an exception while building an
            // item leaves it open.
            dr.Close();
            SubscribeEvents();
        }

        /// <summary>
        /// Creates and loads the collection on first get; later gets return the same object until
        /// Dispose resets it.
        /// </summary>
        public static PrimarnaEnergijaEnergentCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PrimarnaEnergijaEnergentCollection();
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
            UnsubscribeEvents();
            List.Clear();
            // Going through the private setter clears the cached singleton, so this object is not
            // reused and the next Instance access builds a fresh one from the database.
            Instance = null;
        }

        private void SubscribeEvents()
        {

        }

        private void UnsubscribeEvents()
        {

        }
        #endregion Singleton

        public override void Add()
        {
            // Adds a new item built with the parameterless constructor rather than from a database
            // row.
            Add(new PrimarnaEnergijaEnergent());
        }

        public override void Add(object o)
        {
            base.Add(o);
        }

        public override void Remove(object ob)
        {
            base.Remove(ob);
        }

        public new PrimarnaEnergijaEnergent this[int index]
        {
            // Uses as, so an element of another type comes back as null instead of throwing.
            get { return base[index] as PrimarnaEnergijaEnergent; }
        }

        public string[] GetListForIzvor(PrimarnaEnergijaIzvor izvor)
        {
            List<string> lista = new List<string>();
            // Counts every item, matching or not, so each label is the item's 1-based position in
            // the whole collection; if only the first and third items match, the result is "1: …"
            // and "3: …".
            int i = 1;

            foreach (PrimarnaEnergijaEnergent energent in Instance)
            {
                if (energent.PrimarnaEnergijaIzvor == izvor)
                {
                    lista.Add(i.ToString() + ": " + energent.Naziv);
                }
                i++;
            }

            return lista.ToArray();
        }

        public List<PrimarnaEnergijaEnergent> GetListForApsorpcijskiRashladniUredaj()
        {
            List<PrimarnaEnergijaEnergent> lst = new List<PrimarnaEnergijaEnergent>();

            foreach (PrimarnaEnergijaEnergent energent in Instance)
            {
                // Requires the absorption flag to equal exactly 1 and IsObrisan to equal 0; any
                // other value excludes the item.
                if(energent.IsAbsorpcijskiRashladniUredjaj == 1 && energent.IsObrisan == 0)
                {
                    lst.Add(energent);
                }
            }

            return lst;
        }
        /// <summary>
        /// Uses the same filter as GetListForApsorpcijskiRashladniUredaj, so the default is that
        /// list's first item. Returns null when no carrier qualifies.
        /// </summary>
        public PrimarnaEnergijaEnergent GetDefaultEnergentForARU()
        {
            PrimarnaEnergijaEnergent energent = null;

            foreach (PrimarnaEnergijaEnergent e in Instance)
            {
                if (e.IsAbsorpcijskiRashladniUredjaj == 1 && e.IsObrisan == 0)
                {
                    energent = e;
                    break;
                }
            }

            return energent;
        }
        public List<PrimarnaEnergijaEnergent> GetListForKogeneracija()
        {
            List<PrimarnaEnergijaEnergent> lst = new List<PrimarnaEnergijaEnergent>();

            foreach (PrimarnaEnergijaEnergent energent in Instance)
            {
                if (energent.IsKogeneracija == 1 && energent.IsObrisan == 0)
                {
                    lst.Add(energent);
                }
            }

            return lst;
        }
        /// <summary>
        /// Same filter as GetListForKogeneracija, returning its first item, or null when none
        /// qualifies.
        /// </summary>
        public PrimarnaEnergijaEnergent GetDefaultEnergentForKogeneracija()
        {
            PrimarnaEnergijaEnergent energent = null;

            foreach (PrimarnaEnergijaEnergent e in Instance)
            {
                if (e.IsKogeneracija == 1 && e.IsObrisan == 0)
                {
                    energent = e;
                    break;
                }
            }

            return energent;
        }



        /// <summary>
        /// Unlike the ARU and Kogeneracija lists, this does not check IsObrisan.
        /// </summary>
        public List<PrimarnaEnergijaEnergent> GetListByIzvor(PrimarnaEnergijaIzvor izvor)
        {
            List<PrimarnaEnergijaEnergent> lista = new List<PrimarnaEnergijaEnergent>();

            foreach (PrimarnaEnergijaEnergent energent in Instance)
            {
                if (energent.PrimarnaEnergijaIzvor == izvor)
                {
                    lista.Add(energent);
                }
            }

            return lista;
        }


        /// <summary>
        /// Returns the Id of the first item with this izvor, without an IsObrisan check; returns 0
        /// when nothing matches.
        /// </summary>
        public int GetDefaultPrimEnByIdIzvora(PrimarnaEnergijaIzvor izvor)
        {
            int rez = 0;

            foreach (PrimarnaEnergijaEnergent energent in Instance)
            {
                if(energent.PrimarnaEnergijaIzvor == izvor)
                {
                    rez = energent.Id;
                    return rez;
                }
            }

            return rez;
        }


        public new PrimarnaEnergijaEnergent Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as PrimarnaEnergijaEnergent;
        }

        public new PrimarnaEnergijaEnergent Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as PrimarnaEnergijaEnergent;
        }

        public new PrimarnaEnergijaEnergent Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as PrimarnaEnergijaEnergent;
        }

        /// <summary>
        /// Linear scan of this collection by Id, returning null when no item matches.
        /// </summary>
        public PrimarnaEnergijaEnergent Find(int Id)
        {
            foreach (PrimarnaEnergijaEnergent primarnaEnergijaEnergent in this)
            {
                if(primarnaEnergijaEnergent.Id == Id)
                {
                    return primarnaEnergijaEnergent;
                }
            }
            return null;
        }

    }
}
