using System.Collections.Generic;
using Basics;
using DataBase;

namespace Proracuni.Otvori
{
    /// <summary>
    /// predstavlja kolekcuja svih definiranih vrsti ostakljenja za odredene predloske
    /// svatko moze definirati svoju kolekciju definicija vrsti ostakljenja
    /// isto tako, za svaki predložak moze se definirati svoja kolekcija ostakljenja
    /// </summary>
    public class PredlozakVrstaOstakljenjaCollection : Basics.Collection
    {
        static PredlozakVrstaOstakljenjaCollection instance;

        private PredlozakVrstaOstakljenjaCollection()
        {
            base.ChildObject = this;
            // Rows are added in ascending Id order, so list position follows Id for loaded rows.
            // GetDefault then returns the lowest-Id default among them.
            System.Data.Common.DbDataReader gdr = DataBase.ManageDB.GetDataReader("SELECT * FROM PredlozakVrstaOstakljenja ORDER by Id asc;");
            while (gdr.Read())
            {
                PredlozakVrstaOstakljenja nvo = new PredlozakVrstaOstakljenja(gdr);
                Add(nvo);
            }
            gdr.Close();
        }

        /// <summary>
        /// predstavlja instancu kolekcije vrsta ostakljenja
        /// </summary>
        public static PredlozakVrstaOstakljenjaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // Built on first access only. Later database changes are not seen until
                    // Dispose clears the cache.
                    instance = new PredlozakVrstaOstakljenjaCollection();
                }
                return instance;
            }
            private set { instance = value; }
        }

        public override void Dispose()
        {
            base.List.Clear();
            // Clearing the cached instance makes the next Instance access build a new collection
            // and read the table again.
            Instance = null;
        }

        public override void Add()
        {
            // Appends a new PredlozakVrstaOstakljenja created with the parameterless constructor.
            new PredlozakVrstaOstakljenja();
        }

        public override void Remove(object gd)
        {
            base.Remove(gd);
        }
        /// <summary>
        /// indexer. Vadi PredlozakVrstaOstakljenja objekt iz nutranje kolekcije prma njegovom indexu u nutrašnjem kolekciji
        /// </summary>
        public PredlozakVrstaOstakljenja this[int index]
        {
            get { return base[index] as PredlozakVrstaOstakljenja; }
        }

        public PredlozakVrstaOstakljenja Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as PredlozakVrstaOstakljenja;
        }
        /// <summary>
        /// vraca objekt iz kolekcije kojemu je ColumnName = ColumnValue
        /// </summary>
        /// <param name="ColumnName">ime polja objekta</param>
        /// <param name="ColumnValue">vrijednost polja objekta</param>
        public PredlozakVrstaOstakljenja Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as PredlozakVrstaOstakljenja;
        }
        public PredlozakVrstaOstakljenja Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as PredlozakVrstaOstakljenja;
        }
        /// <summary>
        /// trazi interni objekt u svojoj kolekciji konkretno po ID
        /// </summary>
        /// <param name="Id">trazeni PredlozakVrstaOstakljenja.Id</param>
        public PredlozakVrstaOstakljenja Find(int Id)
        {
            // Linear scan that returns the first item with a matching Id, or null if there is
            // none.
            foreach (PredlozakVrstaOstakljenja o in this)
            {
                if (o.Id == Id)
                {
                    return o;
                }
            }
            return null;
        }
        /// <summary>
        /// vadi se iz liste jedan PredlozakVrstaOstakljenja objekt koje je zadani kao Default
        /// </summary>
        public PredlozakVrstaOstakljenja GetDefault()
        {
            PredlozakVrstaOstakljenja pvo = null;
            // Returns the first item with ChkDefault set, so if several are flagged the earlier
            // one in list order wins. Returns null when none is flagged.
            foreach (PredlozakVrstaOstakljenja pvo2 in instance)
            {
                if (pvo2.ChkDefault)
                {
                    pvo = pvo2;
                    break;
                }
            }
            return pvo;
        }
    }
}
