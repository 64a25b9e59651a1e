/*
 * Keeps one shared, lazily loaded list of the ShemaVentilacije rows in V2_ShemeVentilacije. The
 * first read of Instance loads the whole table through the reader constructor. Later reads return
 * the same list until Dispose clears it and drops the reference; the next read then loads the
 * table again. Add works through the entity's constructor, which inserts a row and registers
 * itself.
 */
namespace Proracuni.ToplinskiGubici.Ventilacija
{
    using Basics;
    using System.Data.Common;

    public class ShemaVentilacijeCollection : Collection
    {
        private static ShemaVentilacijeCollection instance;

        private ShemaVentilacijeCollection()
        {
            base.ChildObject = this;
        }

        /// <summary>
        /// The new scheme's constructor inserts the row and adds itself to Instance.
        /// </summary>
        public override void Add()
        {
            new ShemaVentilacije();
        }

        /// <summary>
        /// Scans the list in order and returns the first scheme whose Id matches, or null when none
        /// does.
        /// </summary>
        public ShemaVentilacije Find(int Id)
        {
            foreach (ShemaVentilacije shema in this)
            {
                if (shema.Id == Id)
                {
                    return shema;
                }
            }
            return null;
        }

        public ShemaVentilacije Find(object PrimaryKeyValue) =>
            (base.Find(PrimaryKeyValue) as ShemaVentilacije);

        public ShemaVentilacije Find(string ColumnName, object ColumnValue) =>
            (base.Find(ColumnName, ColumnValue) as ShemaVentilacije);

        public ShemaVentilacije Find(string[] ColumnNames, object[] ColumnValues) =>
            (base.Find(ColumnNames, ColumnValues) as ShemaVentilacije);

        /// <summary>
        /// Returns the first scheme in load order whose Default is nonzero, or null if none is
        /// flagged. If several are flagged, the earlier one wins.
        /// </summary>
        public ShemaVentilacije GetDefault()
        {
            ShemaVentilacije defaultShema = null;
            foreach (ShemaVentilacije shema in instance)
            {
                if (shema.ChkDefault)
                {
                    defaultShema = shema;
                    break;
                }
            }
            return defaultShema;
        }

        public override void Dispose()
        {
            base.List.Clear();
            Instance = null;
        }

        public static ShemaVentilacijeCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // The field is set before the table is read, so instance.Add in the loop works
                    // on this same object.
                    instance = new ShemaVentilacijeCollection();
                    DbDataReader reader = DataBase.ManageDB.GetDataReader("SELECT * FROM V2_ShemeVentilacije");
                    while (reader.Read())
                    {
                        ShemaVentilacije shema = new ShemaVentilacije(reader);
                        instance.Add(shema);
                    }
                    reader.Close();
                }
                return instance;
            }
            private set =>
                instance = value;
        }

        /// <summary>
        /// Uses as, so an item of another type gives null instead of an exception.
        /// </summary>
        public ShemaVentilacije this[int index] =>
            (base[index] as ShemaVentilacije);
    }
}
