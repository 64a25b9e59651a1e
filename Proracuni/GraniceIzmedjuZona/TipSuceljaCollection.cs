using System.Collections.Generic;
using System.Data.Common;
using DataBase;
using Basics;

namespace Proracuni.GraniceIzmedjuZona
{
    /// <summary>
    /// Following <c>Singleton</c> class is a list that contains all the TipSucelja objects
    /// </summary>
    public class TipSuceljaCollection : Collection
    {
        /// <summary>
        /// Field is used as a part of a singleton class for the static Instance property so we can create an instance of the class only once.
        /// </summary>
        private static TipSuceljaCollection instance;

        ///<summary>
        ///Private constructor: the Instance property fills the list from the database.
        ///</summary>
        private TipSuceljaCollection()
        {
            ChildObject = this;
        }

        /// <summary>
        /// Function returns the static instance property so we can create an instance of the class only once.
        /// </summary>
        public static TipSuceljaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TipSuceljaCollection();
                    // The list is filled once on first access; later changes to the table are not
                    // reloaded until Dispose resets the instance.
                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM TipoviSucelja");
                    while (dr.Read())
                    {
                        // Uses the reader constructor, which does not add itself to the
                        // collection, so Add here is the only registration.
                        TipSucelja tipSucelja = new TipSucelja(dr);
                        instance.Add(tipSucelja);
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
        /// <summary>
        /// Function call when Application is exiting.
        /// </summary>
        public override void Dispose()
        {
            this.List.Clear();
            // Resets the singleton so the next access reloads from the database.
            Instance = null;
        }

        /// <summary>
        /// Function is used to add a new TipSucelja and insert it to the list.
        /// </summary>
        public override void Add()
        {
            // The TipSucelja constructor adds itself to this collection.
            new TipSucelja();
        }

        /// <summary>
        /// Property gets the TipSucelja at the specified index in the list.
        /// </summary>
        public new TipSucelja this[int index]
        {
            get { return base[index] as TipSucelja; }
        }
        /// <summary>
        /// Finds a TipSucelja in the list based on its Primary Key.
        /// </summary>
        public new TipSucelja Find(object PrimaryKeyValue)
        {
            return (base.Find(PrimaryKeyValue) as TipSucelja);
        }

        ///<summary>
        ///Finds TipSucelja in the list based on one of its Column's information. Returns null if not found.
        ///</summary>
        public new TipSucelja Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue) as TipSucelja);
        }

        ///<summary>
        ///Finds TipSucelja in the list based on a these Column's values. Returns null if not found.
        ///</summary>
        public new TipSucelja Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues) as TipSucelja);
        }

        public TipSucelja Find(int Id)
        {
            // Linear search by Id; returns null when none matches, including Id 0 of an unsaved
            // object.
            foreach (TipSucelja ts in this)
            {
                if (ts.Id == Id)
                {
                    return ts;
                }
            }
            return null;
        }
    }
}
