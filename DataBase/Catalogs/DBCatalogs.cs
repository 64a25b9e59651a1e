/*
 * Gives each of a set of database lookup tables one lazily created, shared object whose DataTable
 * holds every row and column that ManageDB.GetDataTable returns for the table named in its query.
 * Every class follows the same path: the first read of its static Instance runs the private
 * constructor, which adds the new object to SharedGlobals.Instance.CatalogList and then loads the
 * table. Later reads return that same object without querying again. Dispose only clears the
 * static field, so the next Instance read builds a new object, queries again and adds that new
 * object to CatalogList too.
 */
using System.Data;

namespace DataBase
{
    using Basics;

    namespace Catalogs
    {
        /// <summary>
        /// Shared catalog over the AlfaKoeficijentiNosaca table, created on the first Instance read
        /// and loaded once per cycle of creation and Dispose.
        /// </summary>
        public class AlfaKoeficijentiNosaca : Catalog, ICustomCatalog
        {
            /// <summary>
            /// The one shared object for this class; null before the first Instance read and again
            /// after Dispose.
            /// </summary>
            static AlfaKoeficijentiNosaca instance;


            /// <summary>
            /// Private, so Instance is the only way to create it. The object joins CatalogList
            /// before its query runs. If GetDataTable throws, the list already holds an object that
            /// this constructor never gave a DataTable, instance stays null, and the next Instance
            /// read repeats both steps.
            /// </summary>
            AlfaKoeficijentiNosaca()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                DataTable = ManageDB.GetDataTable("SELECT * FROM AlfaKoeficijentiNosaca");
            }

            /// <summary>
            /// The null check makes creation lazy. For example, three Instance reads after start-up
            /// give one query and one CatalogList entry; a read after Dispose gives a second query
            /// and a second entry.
            /// </summary>
            public static AlfaKoeficijentiNosaca Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new AlfaKoeficijentiNosaca();
                    }
                    return instance;
                }
                // Private, so code outside the class can only change the field through the getter
                // and Dispose.
                private set { instance = value; }
            }

            /// <summary>
            /// Only drops the static reference. This object keeps its DataTable and its CatalogList
            /// entry, and callers still holding it go on reading the rows it loaded.
            /// </summary>
            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Same lazy single object as the class above, but it reads the AlfaKoeficijentiTiple
        /// table.
        /// </summary>
        public class AlfaKoeficijentiTiple : Catalog, ICustomCatalog
        {
            static AlfaKoeficijentiTiple instance;

            /// <summary>
            /// SELECT * returns every column in the table's own order, so a column added or removed
            /// in the database shows up in DataTable without any change here.
            /// </summary>
            AlfaKoeficijentiTiple()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                DataTable = ManageDB.GetDataTable("SELECT * FROM AlfaKoeficijentiTiple");
            }

            /// <summary>
            /// The first read pays for the database round trip. Every later read until Dispose
            /// returns the cached object and sees rows as they were at that first load.
            /// </summary>
            public static AlfaKoeficijentiTiple Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new AlfaKoeficijentiTiple();
                    }
                    return instance;
                }
                private set { instance = value; }
            }

            /// <summary>
            /// After this, Instance builds a fresh object, so rows changed in the database since
            /// the first load become visible only through that new object.
            /// </summary>
            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the DeltaR table, built the same way: the constructor registers, then
        /// loads, and Instance caches the result.
        /// </summary>
        public class DeltaR : Catalog, ICustomCatalog
        {
            static DeltaR instance;

            DeltaR()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                // The table name is written into the query text, so renaming the database table
                // means changing this string as well.
                DataTable = ManageDB.GetDataTable("SELECT * FROM DeltaR");
            }

            /// <summary>
            /// Returns the same object on every read until Dispose, so all callers share one
            /// DataTable for this table.
            /// </summary>
            public static DeltaR Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new DeltaR();
                    }
                    return instance;
                }
                private set { instance = value; }
            }

            /// <summary>
            /// Clearing the field is the only reset. There is no separate reload method, so Dispose
            /// followed by an Instance read is how this catalog gets fresh rows.
            /// </summary>
            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the NaciniGrijanjaPTV table, with the same constructor steps as the classes
        /// above.
        /// </summary>
        public class NaciniGrijanjaPTV : Catalog, ICustomCatalog
        {
            static NaciniGrijanjaPTV instance;

            NaciniGrijanjaPTV()
            {
                // Adding to CatalogList before loading means each construction leaves one entry in
                // that list, including constructions that follow a Dispose.
                SharedGlobals.Instance.CatalogList.Add(this);
                DataTable = ManageDB.GetDataTable("SELECT * FROM NaciniGrijanjaPTV");
            }

            /// <summary>
            /// Instance here has only a getter, so the static field changes only when this getter
            /// creates the object or when Dispose clears it.
            /// </summary>
            public static NaciniGrijanjaPTV Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new NaciniGrijanjaPTV();
                    }
                    return instance;
                }
            }

            /// <summary>
            /// Clears only the static field; the object already in CatalogList stays there with its
            /// loaded rows.
            /// </summary>
            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the NaciniHladjenja table; like the previous class, its Instance has a
        /// getter and no setter.
        /// </summary>
        public class NaciniHladjenja : Catalog, ICustomCatalog
        {
            static NaciniHladjenja instance;

            NaciniHladjenja()
            {
                // Registering happens inside the constructor, so no caller has to add this catalog
                // to CatalogList itself.
                SharedGlobals.Instance.CatalogList.Add(this);
                DataTable = ManageDB.GetDataTable("SELECT * FROM NaciniHladjenja");
            }

            /// <summary>
            /// Lazy: the table is not read at start-up, only on the first access, so a database
            /// error shows up at that first read instead.
            /// </summary>
            public static NaciniHladjenja Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new NaciniHladjenja();
                    }
                    return instance;
                }
            }

            /// <summary>
            /// Leaves the current object usable by anyone still holding it; only later Instance
            /// reads are affected.
            /// </summary>
            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the NaciniGrijanja table; its query names a different table from
        /// NaciniGrijanjaPTV, so the two catalogs hold separate rows.
        /// </summary>
        public class NaciniGrijanja : Catalog, ICustomCatalog
        {
            static NaciniGrijanja instance;

            NaciniGrijanja()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                // The whole table is loaded at once with no WHERE clause, so DataTable holds every
                // row the query returns.
                DataTable = ManageDB.GetDataTable("SELECT * FROM NaciniGrijanja");
            }

            /// <summary>
            /// Getter only; between Dispose calls every caller gets this one object.
            /// </summary>
            public static NaciniGrijanja Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new NaciniGrijanja();
                    }
                    return instance;
                }
            }

            /// <summary>
            /// The next Instance read after this runs the constructor again, which means one more
            /// query and one more CatalogList entry.
            /// </summary>
            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the NaciniPovrsinskeVlaznosti table, built and cached the same way.
        /// </summary>
        public class NaciniPovrsinskeVlaznosti : Catalog, ICustomCatalog
        {
            static NaciniPovrsinskeVlaznosti instance;

            NaciniPovrsinskeVlaznosti()
            {
                // This object is in CatalogList before its DataTable is set, so anything reading
                // that list during construction sees it without rows from this constructor.
                SharedGlobals.Instance.CatalogList.Add(this);
                DataTable = ManageDB.GetDataTable("SELECT * FROM NaciniPovrsinskeVlaznosti");
            }

            /// <summary>
            /// Creates the object on the first read and returns the stored one afterwards.
            /// </summary>
            public static NaciniPovrsinskeVlaznosti Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new NaciniPovrsinskeVlaznosti();
                    }
                    return instance;
                }
                private set { instance = value; }
            }

            /// <summary>
            /// Dispose does not touch the DataTable, so the rows stay with the old object until it
            /// is no longer referenced.
            /// </summary>
            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the RsVrijednosti table.
        /// </summary>
        public class RsVrijednosti : Catalog, ICustomCatalog
        {
            static RsVrijednosti instance;

            RsVrijednosti()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                // Rows come back as whatever GetDataTable returns for this query, with no
                // filtering or sorting here.
                DataTable = ManageDB.GetDataTable("SELECT * FROM RsVrijednosti");
            }

            /// <summary>
            /// One object per cycle of creation and Dispose: two reads, then Dispose, then one read
            /// give two objects and two queries.
            /// </summary>
            public static RsVrijednosti Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new RsVrijednosti();
                    }
                    return instance;
                }
                private set { instance = value; }
            }

            /// <summary>
            /// Resets only this class; the other catalogs in the file keep their own objects.
            /// </summary>
            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the TipoviKosine table.
        /// </summary>
        public class TipoviKosine : Catalog, ICustomCatalog
        {
            static TipoviKosine instance;

            TipoviKosine()
            {
                // The constructor has two steps in a fixed order: register in CatalogList, then
                // load. Code that walks CatalogList can meet this object before its load finishes.
                SharedGlobals.Instance.CatalogList.Add(this);
                DataTable = ManageDB.GetDataTable("SELECT * FROM TipoviKosine");
            }

            /// <summary>
            /// Caching means the table is read from the database once per creation, not on every
            /// access.
            /// </summary>
            public static TipoviKosine Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new TipoviKosine();
                    }
                    return instance;
                }
                private set { instance = value; }
            }

            /// <summary>
            /// After Dispose, the old object and the new one built by the next Instance read can
            /// both be in CatalogList.
            /// </summary>
            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the TipoviNosaca table.
        /// </summary>
        public class TipoviNosaca : Catalog, ICustomCatalog
        {
            static TipoviNosaca instance;

            TipoviNosaca()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                // The query text is fixed and takes no input, so the same statement runs on every
                // construction.
                DataTable = ManageDB.GetDataTable("SELECT * FROM TipoviNosaca");
            }

            /// <summary>
            /// Lazy getter shared by every caller; it returns no copy of the object or of its
            /// DataTable.
            /// </summary>
            public static TipoviNosaca Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new TipoviNosaca();
                    }
                    return instance;
                }
                private set { instance = value; }
            }

            /// <summary>
            /// Clears the cached object so that the next access queries again.
            /// </summary>
            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the TipoviOkvira table.
        /// </summary>
        public class TipoviOkvira : Catalog, ICustomCatalog
        {
            static TipoviOkvira instance;

            TipoviOkvira()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                // Loads all columns with SELECT *; code reading DataTable depends on the column
                // names the database table has.
                DataTable = ManageDB.GetDataTable("SELECT * FROM TipoviOkvira");
            }

            /// <summary>
            /// Same lazy single object: creation and the query happen on the first read.
            /// </summary>
            public static TipoviOkvira Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new TipoviOkvira();
                    }
                    return instance;
                }
                private set { instance = value; }
            }

            /// <summary>
            /// Clears the static reference only; CatalogList is left as it is.
            /// </summary>
            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the TipoviOstakljenja table.
        /// </summary>
        public class TipoviOstakljenja : Catalog, ICustomCatalog
        {
            static TipoviOstakljenja instance;

            TipoviOstakljenja()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                // The table name must exist in the database reached by ManageDB, because the query
                // runs as soon as the object is created.
                DataTable = ManageDB.GetDataTable("SELECT * FROM TipoviOstakljenja");
            }

            /// <summary>
            /// Returns the cached object; the first read also registers it in CatalogList.
            /// </summary>
            public static TipoviOstakljenja Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new TipoviOstakljenja();
                    }
                    return instance;
                }
                private set { instance = value; }
            }

            /// <summary>
            /// Makes the next Instance read rebuild this catalog from the database.
            /// </summary>
            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the TipoviOtvora table.
        /// </summary>
        public class TipoviOtvora : Catalog, ICustomCatalog
        {
            static TipoviOtvora instance;

            TipoviOtvora()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                // Loads the whole TipoviOtvora table into this object's DataTable.
                DataTable = ManageDB.GetDataTable("SELECT * FROM TipoviOtvora");
            }

            /// <summary>
            /// Lazily creates and caches the object, as in every class here.
            /// </summary>
            public static TipoviOtvora Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new TipoviOtvora();
                    }
                    return instance;
                }
                private set { instance = value; }
            }

            /// <summary>
            /// Only nulls the field; existing holders keep the old rows.
            /// </summary>
            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the TipoviPovrsinskeVlaznosti table.
        /// </summary>
        public class TipoviPovrsinskeVlaznosti : Catalog, ICustomCatalog
        {
            static TipoviPovrsinskeVlaznosti instance;

            TipoviPovrsinskeVlaznosti()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                // Each construction queries this table once; the rows are not reloaded unless the
                // object is rebuilt after Dispose.
                DataTable = ManageDB.GetDataTable("SELECT * FROM TipoviPovrsinskeVlaznosti");
            }

            /// <summary>
            /// Shared lazy accessor; the first read triggers registration and loading.
            /// </summary>
            public static TipoviPovrsinskeVlaznosti Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new TipoviPovrsinskeVlaznosti();
                    }
                    return instance;
                }
                private set { instance = value; }
            }

            /// <summary>
            /// Drops the cached object so the table is read again on next use.
            /// </summary>
            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the TipoviTipli table.
        /// </summary>
        public class TipoviTipli : Catalog, ICustomCatalog
        {
            static TipoviTipli instance;

            TipoviTipli()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                // Reads every row of TipoviTipli into DataTable.
                DataTable = ManageDB.GetDataTable("SELECT * FROM TipoviTipli");
            }

            public static TipoviTipli Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new TipoviTipli();
                    }
                    return instance;
                }
                private set { instance = value; }
            }

            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the UnutarnjiDobiciKategorija table.
        /// </summary>
        public class UnutarnjiDobiciKategorija : Catalog, ICustomCatalog
        {
            static UnutarnjiDobiciKategorija instance;

            UnutarnjiDobiciKategorija()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                // Each object built here adds itself to the shared CatalogList once.
                DataTable = ManageDB.GetDataTable("SELECT * FROM UnutarnjiDobiciKategorija");
            }

            public static UnutarnjiDobiciKategorija Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new UnutarnjiDobiciKategorija();
                    }
                    return instance;
                }
                private set { instance = value; }
            }

            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog whose class name ends in Povrsine while its query reads the table
        /// UnutarnjiDobiciPovrsina.
        /// </summary>
        public class UnutarnjiDobiciPovrsine : Catalog, ICustomCatalog
        {
            static UnutarnjiDobiciPovrsine instance;

            UnutarnjiDobiciPovrsine()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                // The table name in this query differs from the class name, so a search for the
                // class name will not find the table, and the other way round.
                DataTable = ManageDB.GetDataTable("SELECT * FROM UnutarnjiDobiciPovrsina");
            }

            public static UnutarnjiDobiciPovrsine Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new UnutarnjiDobiciPovrsine();
                    }
                    return instance;
                }
                private set { instance = value; }
            }

            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the VrsteGradjevnihDijelova table.
        /// </summary>
        public class VrsteGradjevnihDijelova : Catalog, ICustomCatalog
        {
            static VrsteGradjevnihDijelova instance;

            VrsteGradjevnihDijelova()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                DataTable = ManageDB.GetDataTable("SELECT * FROM VrsteGradjevnihDijelova");
            }

            public static VrsteGradjevnihDijelova Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new VrsteGradjevnihDijelova();
                    }
                    return instance;
                }
                private set { instance = value; }
            }

            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the VrsteNaprava table.
        /// </summary>
        public class VrsteNaprava : Catalog, ICustomCatalog
        {
            static VrsteNaprava instance;

            VrsteNaprava()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                DataTable = ManageDB.GetDataTable("SELECT * FROM VrsteNaprava");
            }

            public static VrsteNaprava Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new VrsteNaprava();
                    }
                    return instance;
                }
                private set { instance = value; }
            }

            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the VrsteObjekta table.
        /// </summary>
        public class VrsteObjekta : Catalog, ICustomCatalog
        {
            static VrsteObjekta instance;

            VrsteObjekta()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                DataTable = ManageDB.GetDataTable("SELECT * FROM VrsteObjekta");
            }

            public static VrsteObjekta Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new VrsteObjekta();
                    }
                    return instance;
                }
                private set { instance = value; }
            }

            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the VrsteOkvira table, separate from the TipoviOkvira catalog above since
        /// each queries its own table.
        /// </summary>
        public class VrsteOkvira : Catalog, ICustomCatalog
        {
            static VrsteOkvira instance;

            VrsteOkvira()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                DataTable = ManageDB.GetDataTable("SELECT * FROM VrsteOkvira");
            }

            public static VrsteOkvira Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new VrsteOkvira();
                    }
                    return instance;
                }
                private set { instance = value; }
            }

            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the VrstePlinova table.
        /// </summary>
        public class VrstePlinova : Catalog, ICustomCatalog
        {
            static VrstePlinova instance;

            VrstePlinova()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                DataTable = ManageDB.GetDataTable("SELECT * FROM VrstePlinova");
            }

            public static VrstePlinova Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new VrstePlinova();
                    }
                    return instance;
                }
                private set { instance = value; }
            }

            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the VrstePokrova table.
        /// </summary>
        public class VrstePokrova : Catalog, ICustomCatalog
        {
            static VrstePokrova instance;

            VrstePokrova()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                DataTable = ManageDB.GetDataTable("SELECT * FROM VrstePokrova");
            }

            public static VrstePokrova Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new VrstePokrova();
                    }
                    return instance;
                }
                private set { instance = value; }
            }

            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the VrsteProjekta table.
        /// </summary>
        public class VrsteProjekta : Catalog, ICustomCatalog
        {
            static VrsteProjekta instance;

            VrsteProjekta()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                DataTable = ManageDB.GetDataTable("SELECT * FROM VrsteProjekta");
            }

            public static VrsteProjekta Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new VrsteProjekta();
                    }
                    return instance;
                }
                private set { instance = value; }
            }

            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the VrsteProzora table; its Instance has a getter and no setter.
        /// </summary>
        public class VrsteProzora : Catalog, ICustomCatalog
        {
            static VrsteProzora instance;

            VrsteProzora()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                DataTable = ManageDB.GetDataTable("SELECT * FROM VrsteProzora");
            }

            public static VrsteProzora Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new VrsteProzora();
                    }
                    return instance;
                }
            }

            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the VrsteStakla table; its Instance is getter-only, like the one above.
        /// </summary>
        public class VrsteStakla : Catalog, ICustomCatalog
        {
            static VrsteStakla instance;

            VrsteStakla()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                DataTable = ManageDB.GetDataTable("SELECT * FROM VrsteStakla");
            }

            public static VrsteStakla Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new VrsteStakla();
                    }
                    return instance;
                }
            }

            public void Dispose()
            {
                instance = null;
            }
        }
        /// <summary>
        /// Catalog over the VrsteZona table.
        /// </summary>
        public class VrsteZona : Catalog, ICustomCatalog
        {
            static VrsteZona instance;

            VrsteZona()
            {
                SharedGlobals.Instance.CatalogList.Add(this);
                DataTable = ManageDB.GetDataTable("SELECT * FROM VrsteZona");
            }

            /// <summary>
            /// Getter-only lazy accessor: it creates, registers and loads on the first read, then
            /// returns the stored object.
            /// </summary>
            public static VrsteZona Instance
            {
                get
                {
                    if (instance == null)
                    {
                        instance = new VrsteZona();
                    }
                    return instance;
                }
            }

            /// <summary>
            /// Clears the cached object; the next Instance read creates, registers and loads a new
            /// one.
            /// </summary>
            public void Dispose()
            {
                instance = null;
            }
        }
    }
}
