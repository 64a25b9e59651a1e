/*
 * Keeps one shared, lazily loaded list of every moisture generator kind in
 * V2_VrsteGeneratoraVlage. The first read of Instance fills the list from the table. Dispose
 * clears the list and drops the instance, so the next read queries the table again. Add leaves
 * inserting and listing to the item's constructor, and the Find methods and GetDefault search only
 * what has been loaded.
 */
using System.Collections.Generic;
using System.Data.Common;
using Basics;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    public class VrstaGeneratoraVlageCollection : Collection
    {
        private static VrstaGeneratoraVlageCollection instance;

        private VrstaGeneratoraVlageCollection() { base.ChildObject = this; }

        public new static VrstaGeneratoraVlageCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new VrstaGeneratoraVlageCollection();

                    // This table name must match the one set in VrstaGeneratoraVlage.SetupFields,
                    // because the items later build their own SQL from that name.
                    DbDataReader reader = DataBase.ManageDB.GetDataReader(
                            "SELECT * FROM V2_VrsteGeneratoraVlage");

                    while (reader.Read())
                    {
                        VrstaGeneratoraVlage newObj = new VrstaGeneratoraVlage(reader);
                        instance.Add(newObj);
                    }

                    reader.Close();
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
            this.List.Clear();
            VrstaGeneratoraVlageCollection.Instance = null;
        }

        public override void Add()
        {
            // The constructor adds the new object to Instance.
            new VrstaGeneratoraVlage();
        }

        public new VrstaGeneratoraVlage this[int index]
        {
            // The cast uses as, so an entry of another type comes back as null instead of
            // throwing.
            get { return base[index] as VrstaGeneratoraVlage; }
        }

        public new VrstaGeneratoraVlage Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as VrstaGeneratoraVlage;
        }

        public new VrstaGeneratoraVlage Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as VrstaGeneratoraVlage;
        }

        public new VrstaGeneratoraVlage Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as VrstaGeneratoraVlage;
        }

        /// <summary>
        /// Scans the list in order and returns the first item with this Id, or null. An int
        /// argument binds to this overload rather than Find(object), because int is the closer
        /// match.
        /// </summary>
        public VrstaGeneratoraVlage Find(int Id)
        {
            foreach(VrstaGeneratoraVlage vgv in this)
            {
                if(vgv.Id == Id)
                {
                    return vgv;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first item in list order whose Default is nonzero, or null when no item is
        /// flagged. With rows flagged 0, 1 and 1, it returns the second row.
        /// </summary>
        public VrstaGeneratoraVlage GetDefault()
        {
            VrstaGeneratoraVlage defaultVrsta = null;

            foreach (VrstaGeneratoraVlage vrsta in instance)
            {
                if (vrsta.ChkDefault)
                {
                    defaultVrsta = vrsta;
                    break;
                }
            }

            return defaultVrsta;
        }
    }
}
