/*
 * Keeps the rows of table KlimatoloskeZone in one shared list of KlimatoloskaZona objects that is
 * loaded the first time Instance is read. The load builds a KlimatoloskaZona from each reader row
 * and adds it. Later reads return the same list until Dispose empties it and clears the static
 * field, so the next read queries the table again. Add() only constructs a KlimatoloskaZona, whose
 * constructor inserts the row, stores the new id and adds itself here.
 */
using System.Collections.Generic;

using DataBase;


namespace Proracuni.KlimatskiPodaci
{
    public class KlimatoloskaZonaCollection : Basics.Collection
    {
        public override void Dispose()
        {
            this.List.Clear();
            Instance = null;
        }

        public override void Add()
        {
            // The result is not kept because the KlimatoloskaZona constructor already adds the
            // object to Instance.
            new KlimatoloskaZona();
        }

        #region Constructors

        //Konstruktor klase
        private KlimatoloskaZonaCollection()
        {
            this.ChildObject = this;
        }

        #endregion

        #region Singleton Implementation

        private static KlimatoloskaZonaCollection instance;

        public static KlimatoloskaZonaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new KlimatoloskaZonaCollection();

                    System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM KlimatoloskeZone");

                    while (dr.Read())
                    {
                        KlimatoloskaZona zona = new KlimatoloskaZona(dr);
                        instance.Add(zona);
                    }
                    dr.Close();
                }

                return instance;
            }
            private set { instance = value; }
        }

        #endregion

        #region Overriden Members

        public new KlimatoloskaZona this[int index]
        {
            get { return base[index] as KlimatoloskaZona; }
        }

        public new KlimatoloskaZona Find(object PrimaryKeyValue)
        {
            return (base.Find(PrimaryKeyValue) as KlimatoloskaZona);
        }

        public new KlimatoloskaZona Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue) as KlimatoloskaZona);
        }

        public new KlimatoloskaZona Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues) as KlimatoloskaZona);
        }

        #endregion

        /// <summary>
        /// Scans in load order and returns the first zone whose Id matches, or null when none does.
        /// </summary>
        public KlimatoloskaZona Find(int Id)
        {
            foreach (KlimatoloskaZona loc in this)
            {
                if (loc.Id == Id)
                    return loc;
            }

            return null;
        }
    }
}
