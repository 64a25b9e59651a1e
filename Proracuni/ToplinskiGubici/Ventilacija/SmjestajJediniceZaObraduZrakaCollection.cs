/*
 * Keeps one shared, lazily loaded list of every SmjestajJediniceZaObraduZraka row in
 * V2_SmjestajiJediniceZaObraduZraka. The first read of Instance loads the table through the reader
 * constructor. Later reads return the same list until Dispose clears it and drops the reference;
 * the next read then reloads it from the database. Add creates a new entity, whose constructor
 * inserts a row and registers itself here.
 */
namespace Proracuni.ToplinskiGubici.Ventilacija
{
    using Basics;
    using System.Data.Common;

    public class SmjestajJediniceZaObraduZrakaCollection : Collection
    {
        private static SmjestajJediniceZaObraduZrakaCollection instance;

        private SmjestajJediniceZaObraduZrakaCollection()
        {
            base.ChildObject = this;
        }

        /// <summary>
        /// The entity constructor adds the new object to Instance.
        /// </summary>
        public override void Add()
        {
            new SmjestajJediniceZaObraduZraka();
        }

        /// <summary>
        /// Scans the list in order and returns the first entry with a matching Id, or null if there
        /// is none.
        /// </summary>
        public SmjestajJediniceZaObraduZraka Find(int Id)
        {
            foreach (SmjestajJediniceZaObraduZraka smjestaj in this)
            {
                if (smjestaj.Id == Id)
                {
                    return smjestaj;
                }
            }
            return null;
        }

        public SmjestajJediniceZaObraduZraka Find(object PrimaryKeyValue) =>
            (base.Find(PrimaryKeyValue) as SmjestajJediniceZaObraduZraka);

        public SmjestajJediniceZaObraduZraka Find(string ColumnName, object ColumnValue) =>
            (base.Find(ColumnName, ColumnValue) as SmjestajJediniceZaObraduZraka);

        public SmjestajJediniceZaObraduZraka Find(string[] ColumnNames, object[] ColumnValues) =>
            (base.Find(ColumnNames, ColumnValues) as SmjestajJediniceZaObraduZraka);

        /// <summary>
        /// Returns the first entry in load order with a nonzero Default, or null when none has one.
        /// With several flagged, the earliest loaded one is returned.
        /// </summary>
        public SmjestajJediniceZaObraduZraka GetDefault()
        {
            SmjestajJediniceZaObraduZraka defaultSmjestaj = null;
            foreach (SmjestajJediniceZaObraduZraka smjestaj in instance)
            {
                if (smjestaj.ChkDefault)
                {
                    defaultSmjestaj = smjestaj;
                    break;
                }
            }
            return defaultSmjestaj;
        }

        public override void Dispose()
        {
            // After Instance is set to null, the next read of Instance queries the table again and
            // builds a new list.
            base.List.Clear();
            Instance = null;
        }

        public static SmjestajJediniceZaObraduZrakaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // The field is assigned before the rows are read, so instance.Add in the loop
                    // targets this same object.
                    instance = new SmjestajJediniceZaObraduZrakaCollection();
                    DbDataReader reader = DataBase.ManageDB.GetDataReader("SELECT * FROM V2_SmjestajiJediniceZaObraduZraka");
                    while (reader.Read())
                    {
                        SmjestajJediniceZaObraduZraka smjestaj = new SmjestajJediniceZaObraduZraka(reader);
                        instance.Add(smjestaj);
                    }
                    reader.Close();
                }
                return instance;
            }
            private set =>
                instance = value;
        }

        /// <summary>
        /// Uses as, so a stored item of another type yields null instead of throwing.
        /// </summary>
        public SmjestajJediniceZaObraduZraka this[int index] =>
            (base[index] as SmjestajJediniceZaObraduZraka);
    }
}
