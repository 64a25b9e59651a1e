/*
 * Keeps one shared, lazily loaded list of the TipIzmjenjivaca rows in V2_TipoviIzmjenjivaca. The
 * first read of Instance loads the table through the reader constructor. Later reads return the
 * same list until Dispose clears it and drops the reference; the next read then reloads it. Add
 * creates an entity whose constructor inserts a row and registers itself in this list.
 */
namespace Proracuni.ToplinskiGubici.Ventilacija
{
    using Basics;
    using System.Data.Common;

    public class TipIzmjenjivacaCollection : Collection
    {
        private static TipIzmjenjivacaCollection instance;

        private TipIzmjenjivacaCollection()
        {
            base.ChildObject = this;
        }

        /// <summary>
        /// The entity constructor adds itself to Instance.
        /// </summary>
        public override void Add()
        {
            new TipIzmjenjivaca();
        }

        /// <summary>
        /// Scans the list in order and returns the first type whose Id matches, or null when none
        /// does.
        /// </summary>
        public TipIzmjenjivaca Find(int Id)
        {
            foreach (TipIzmjenjivaca tip in this)
            {
                if (tip.Id == Id)
                {
                    return tip;
                }
            }
            return null;
        }

        public TipIzmjenjivaca Find(object PrimaryKeyValue) =>
            (base.Find(PrimaryKeyValue) as TipIzmjenjivaca);

        public TipIzmjenjivaca Find(string ColumnName, object ColumnValue) =>
            (base.Find(ColumnName, ColumnValue) as TipIzmjenjivaca);

        public TipIzmjenjivaca Find(string[] ColumnNames, object[] ColumnValues) =>
            (base.Find(ColumnNames, ColumnValues) as TipIzmjenjivaca);

        /// <summary>
        /// Returns the first type in load order with a nonzero Default, or null if none is flagged.
        /// </summary>
        public TipIzmjenjivaca GetDefault()
        {
            TipIzmjenjivaca defaultTip = null;
            foreach (TipIzmjenjivaca tip in instance)
            {
                if (tip.ChkDefault)
                {
                    defaultTip = tip;
                    break;
                }
            }
            return defaultTip;
        }

        public override void Dispose()
        {
            // Clearing the list and nulling Instance makes the next read of Instance reload from
            // the table.
            base.List.Clear();
            Instance = null;
        }

        public static TipIzmjenjivacaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // Assigned before the loop so that instance.Add adds to this same collection.
                    instance = new TipIzmjenjivacaCollection();
                    DbDataReader reader = DataBase.ManageDB.GetDataReader("SELECT * FROM V2_TipoviIzmjenjivaca");
                    while (reader.Read())
                    {
                        TipIzmjenjivaca tip = new TipIzmjenjivaca(reader);
                        instance.Add(tip);
                    }
                    reader.Close();
                }
                return instance;
            }
            private set =>
                instance = value;
        }

        /// <summary>
        /// Uses as, so an item of another type gives null rather than an exception.
        /// </summary>
        public TipIzmjenjivaca this[int index] =>
            (base[index] as TipIzmjenjivaca);
    }
}
