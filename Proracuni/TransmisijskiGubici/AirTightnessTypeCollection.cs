/*
 * Reads every row of the AirTightnessType table into one shared, lazily created collection,
 * building an AirTightnessType from each row. It offers typed access by index and lookup by Id.
 * Dispose empties the list and drops the shared instance, so the next Instance access reads the
 * table again.
 */
using System.Collections.Generic;
using Basics;
using DataBase;

namespace Proracuni.TransmisijskiGubici
{
    internal class AirTightnessTypeCollection : Collection
    {
        private static AirTightnessTypeCollection instance;

        private AirTightnessTypeCollection()
        {
            ChildObject = this;

            // Citanje iz baze podatak
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM AirTightnessType");

            while (dr.Read())
            {
                AirTightnessType airTightnessType = new AirTightnessType(dr);

                // Dodavanje u kolekciju
                Add(airTightnessType);
            }

            dr.Close();
        }

        public static AirTightnessTypeCollection Instance
        {
            get
            {
                // The first access runs the constructor and its database read.
                if (instance == null)
                    instance = new AirTightnessTypeCollection();
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        override public void Dispose()
        {
            List.Clear();

            Instance = null;
        }

        override public void Add()
        {
            new AirTightnessType();
        }

        /// <summary>
        /// Yields null if the stored item is not an AirTightnessType.
        /// </summary>
        public new AirTightnessType this[int index]
        {
            get
            {
                return base[index] as AirTightnessType;
            }
        }

        /// <summary>
        /// Scans in read order and returns the first match, so a duplicate Id yields the earlier
        /// row; null if none matches.
        /// </summary>
        public AirTightnessType Find(int Id)
        {
            foreach (AirTightnessType at in this)
            {
                if (at.Id == Id)
                    return at;
            }

            return null;
        }
    }
}
