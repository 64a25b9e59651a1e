/*
 * Loads every row of the PrimarnaEnergijaIzvori table once into a process-wide singleton
 * collection of primary energy sources and answers lookups over it. The private constructor fills
 * the list from a data reader, and the Instance property creates it on first access. Dispose
 * empties the list and clears the singleton, so the next Instance access reloads it from the
 * database. The Get methods filter the list in its load order by the Grijanje or Hladjenje flag,
 * take the first match, or find by key or Id.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;
using Basics;

namespace Proracuni.RezultatProracuna
{
    public class PrimarnaEnergijaIzvorCollection : Collection
    {
        private static PrimarnaEnergijaIzvorCollection instance;
        /// <summary>
        /// Builds one PrimarnaEnergijaIzvor per row in reader order, so the list order, and so
        /// every index and first-match lookup below, follows the row order the query returns.
        /// </summary>
        private PrimarnaEnergijaIzvorCollection()
        {
            this.ChildObject = this;

            //initial filling
            DbDataReader reader = DataBase.ManageDB.GetDataReader("SELECT * FROM PrimarnaEnergijaIzvori");
            while (reader.Read())
            {
                PrimarnaEnergijaIzvor izvor = new PrimarnaEnergijaIzvor(reader);
                this.Add(izvor);
            }
            // Closed only after the loop has consumed every row.
            reader.Close(); // make sure you did it!


            this.SubscribeEvents();
        }

        #region Instance
        /// <summary>
        /// Lazily created on first read, which also runs the database query; there is no lock
        /// around the null check.
        /// </summary>
        public static PrimarnaEnergijaIzvorCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PrimarnaEnergijaIzvorCollection();
                }
                return instance;
            }
            private set { instance = value; }
        }
        #endregion

        #region Dispose
        public override void Dispose()
        {
            this.UnsubscribeEvents();
            this.List.Clear();
            // Resets the shared field so a later Instance call builds and loads a fresh
            // collection.
            Instance = null;
        }
        #endregion

        #region Events
        private void SubscribeEvents()
        {

        }
        private void UnsubscribeEvents()
        {
        }
        #endregion


        #region Methods


        #region Add, Remove
        /// <summary>
        /// Adds a source built with its parameterless constructor.
        /// </summary>
        public override void Add()
        {
            this.Add(new PrimarnaEnergijaIzvor());
        }
        public override void Add(object o)
        {
            base.Add(o);
        }
        public override void Remove(object o)
        {
            base.Remove(o);
        }
        #endregion

        #region Get
        public PrimarnaEnergijaIzvor this[int index]
        {
            get
            {
                return base[index] as PrimarnaEnergijaIzvor;
            }
        }
        /// <summary>
        /// Grijanje 1 keeps sources with Grijanje == 1, and 0 keeps those with Hladjenje == 1; any
        /// other value returns an empty array.
        /// </summary>
        public string[] GetListByGrijanje(int Grijanje)
        {
            // 0 hladjenje
            // 1 grijanje
            List<string> list = new List<string>();
            // Index counts every source, matched or not, so each label is the 1-based position in
            // the whole collection; for example, if only the first and third sources heat, the
            // result is "1: <Naziv>", "3: <Naziv>".
            int Index = 1;
            foreach (PrimarnaEnergijaIzvor izvor in Instance)
            {
                if (Grijanje == 1 && izvor.Grijanje == 1)
                {
                    list.Add(Index + ": " + izvor.Naziv);
                }
                if (Grijanje == 0 && izvor.Hladjenje == 1)
                {
                    list.Add(Index + ": " + izvor.Naziv);
                }
                Index++;
            }
            return (list.ToArray());
        }
        public List<PrimarnaEnergijaIzvor> GetListForGrijanje()
        {
            List<PrimarnaEnergijaIzvor> list = new List<PrimarnaEnergijaIzvor>(); ;
            foreach (PrimarnaEnergijaIzvor izvor in Instance)
            {
                if (izvor.Grijanje == 1)
                {
                    list.Add(izvor);
                }
            }
            return list;
        }
        public List<PrimarnaEnergijaIzvor> GetListForHladjenje()
        {
            List<PrimarnaEnergijaIzvor> list = new List<PrimarnaEnergijaIzvor>(); ;
            foreach (PrimarnaEnergijaIzvor izvor in Instance)
            {
                if (izvor.Hladjenje == 1)
                {
                    list.Add(izvor);
                }
            }
            return list;
        }
        /// <summary>
        /// Returns the first source in collection order that matches the requested mode, or null
        /// when none matches or Grijanje is neither 0 nor 1.
        /// </summary>
        public PrimarnaEnergijaIzvor GetDefaultIzvorByGrijanje(int Grijanje)
        {
            PrimarnaEnergijaIzvor prIzvor = null; ;
            // 0 hladjenje
            // 1 grijanje
            foreach (PrimarnaEnergijaIzvor izvor in Instance)
            {
                if (Grijanje == 1 && izvor.Grijanje == 1)
                {
                    prIzvor = izvor;
                    break;
                }
                if (Grijanje == 0 && izvor.Hladjenje == 1)
                {
                    prIzvor = izvor;
                    break;
                }
            }
            return (prIzvor);
        }
        public PrimarnaEnergijaIzvor Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as PrimarnaEnergijaIzvor;
        }
        public PrimarnaEnergijaIzvor Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as PrimarnaEnergijaIzvor;
        }
        public PrimarnaEnergijaIzvor Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as PrimarnaEnergijaIzvor;
        }
        /// <summary>
        /// Linear scan that returns the first source whose Id equals the argument, or null.
        /// </summary>
        public PrimarnaEnergijaIzvor Find(int Id)
        {
            foreach (PrimarnaEnergijaIzvor ei in this)
            {
                if (ei.Id == Id)
                    return ei;
            }
            return null;
        }


        #endregion

        #endregion
    }
}
