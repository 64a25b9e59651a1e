/*
 * Keeps one shared, lazily loaded list of KlasaRazvodnihKanala objects read from the
 * V2_KlaseRazvodnihKanala table. The first read of Instance builds the list row by row, and later
 * reads return the same list. Dispose empties the list and clears the stored reference, so the
 * next read of Instance reloads from the table. Add only constructs a new KlasaRazvodnihKanala and
 * keeps no reference to it; the typed lookups cast the base collection's results back to the item
 * type.
 */
using System.Collections.Generic;
using Basics;
using DataBase;
using System.Data.Common;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    public class KlasaRazvodnihKanalaCollection : Basics.Collection
    {
        #region Variables

        private static KlasaRazvodnihKanalaCollection instance;

        #endregion

        #region Constructors

        private KlasaRazvodnihKanalaCollection()
        {
            ChildObject = this;
        }

        public static KlasaRazvodnihKanalaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new KlasaRazvodnihKanalaCollection();
                    // Each row becomes one item through its DbDataReader constructor, and the
                    // reader is closed once every row has been read.
                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V2_KlaseRazvodnihKanala");
                    while (dr.Read())
                    {
                        KlasaRazvodnihKanala klasa = new KlasaRazvodnihKanala(dr);
                        instance.Add(klasa);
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

        #region General Methods

        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }

        public override void Add()
        {
            new KlasaRazvodnihKanala();
        }

        public KlasaRazvodnihKanala this[int index]
        {
            // The as cast yields null instead of throwing when the stored element isn't a
            // KlasaRazvodnihKanala.
            get { return base[index] as KlasaRazvodnihKanala; }
        }

        public KlasaRazvodnihKanala Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as KlasaRazvodnihKanala;
        }

        public KlasaRazvodnihKanala Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as KlasaRazvodnihKanala;
        }

        public KlasaRazvodnihKanala Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as KlasaRazvodnihKanala;
        }

        public KlasaRazvodnihKanala Find(int Id)
        {
            // Linear scan in load order: the first item with a matching Id is returned, or null if
            // none matches.
            foreach (KlasaRazvodnihKanala klasa in this)
            {
                if (klasa.Id == Id) return klasa;
            }
            return null;
        }

        public KlasaRazvodnihKanala GetDefault()
        {
            KlasaRazvodnihKanala defaultKlasa = null;
            // Stops at the first item, in load order, whose ChkDefault is true, and gives null for
            // an empty list or one with no flagged item.
            foreach (KlasaRazvodnihKanala klasa in instance)
            {
                if (klasa.ChkDefault)
                {
                    defaultKlasa = klasa;
                    break;
                }
            }
            return defaultKlasa;
        }
       
        #endregion

      
    }


}
