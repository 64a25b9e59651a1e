using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;

using Basics;
using DataBase;


namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    using List_GradoviValoriziranihMeteoPodatakaRecord = System.Collections.Generic.List<GradoviValoriziranihMeteoPodatakaRecord>;
    //-----------------------------------------------------------
    // klasa GradoviValoriziranihMeteoPodatakaCollection sadrži objekte klase GradoviValoriziranihMeteoPodatakaRecord
    // koji se kreiraju na način da se dohvate podaci iz pogleda u bazi (V3_GradoviValoriziranihMeteoPodataka)
    // i ubace u konstruktor klase GradoviValoriziranihMeteoPodatakaRecord. 
    // Objekti klase GradoviValoriziranihMeteoPodatakaRecord sadrže više informacija o pojedinom gradu.
    public class GradoviValoriziranihMeteoPodatakaCollection : Collection
    {
        #region instanca

        // za dohvat jedinstvene instance klase ili u slučaju ako prethodno nije instancirana stvara novu instancu (objekt) klase (primijenjen jeSINGLETON patern)
        static GradoviValoriziranihMeteoPodatakaCollection instance;

        /// <summary>
        /// za dohvat jedinstvene instance klase ili u slučaju ako prethodno nije instancirana stvara novu instancu (objekt) klase 
        /// (primijenjen jeSINGLETON patern)
        /// </summary>
        public static GradoviValoriziranihMeteoPodatakaCollection Instance
        {
            get
            {
                // Lazy load on first access: the whole view is read once and later calls reuse the
                // cached list until Dispose clears it. The check is not locked, so two threads
                // reaching it together could each build and fill an instance.
                if (instance == null)
                {
                    instance = new GradoviValoriziranihMeteoPodatakaCollection();

                    // punimo našu proračunsku kolekciju (Collection) objektima klase GradoviValoriziranihMeteoPodatakaRecord
                    DbDataReader dataReader = ManageDB.GetDataReader(
                     "SELECT * FROM V3_GradoviValoriziranihMeteoPodataka");

                    // Each row becomes one record built straight from the reader; an empty view
                    // leaves an empty but non-null collection.
                    while (dataReader.Read())
                    {
                        GradoviValoriziranihMeteoPodatakaRecord record = new GradoviValoriziranihMeteoPodatakaRecord(dataReader);
                        instance.Add(record);

                    } // while

                    // Close runs only when every row was read; an exception in Read or in a record
                    // constructor skips it and leaves instance already set but partly filled.
                    dataReader.Close();

                } // if

                return instance;

            } // get

            private set
            {
                instance = value;
             
            } // set
           
        } // kraj GradoviValoriziranihMeteoPodatakaCollection INSTANCA

        #endregion instanca

        //---------------------------------------

        #region GradoviValoriziranihMeteoPodatakaCollection()

        GradoviValoriziranihMeteoPodatakaCollection()
        {
            // Registers this object with the base collection so base operations work on this
            // derived type.
            ChildObject = this;

        } // kraj konstruktora GradoviValoriziranihMeteoPodatakaCollection

        #endregion constructor

        //------------------------------------

        #region    override Dispose()

        /// <summary>
        /// uništava objekt
        /// </summary>
        public override void Dispose()
        {
            // Clears the items before dropping the singleton; the next Instance access then
            // reloads everything from the database.
            List.Clear();

            // Goes through the private setter, which sets the static field to null.
            Instance = null;

        } // kraj Dispose

        #endregion override Dispose()

        //-----------------------------------------

        #region override Add()

        public override void Add()
        {
            // Adds a record built with the parameterless constructor, not one read from the
            // database.
            Add(new GradoviValoriziranihMeteoPodatakaRecord());
        }

        #endregion override Add()

        //---------------------------------

        #region casting (type add) INDEXERS

        /// <summary>
        /// Dohvaća bilo koji (index-ima označen) objekt (klase GradoviValoriziranihMeteoPodatakaRecord) iz
        /// JEDINSTVENE instance promatrane CLASS_NAME (kada objekt ove klase instanciramo onda
        /// dohvaćamo samo jednu njenu instancu)
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public GradoviValoriziranihMeteoPodatakaRecord this[int index]
        {
            get
            {
                // The as cast gives null rather than throwing if an item of another type is stored
                // at that index.
                return base[index] as GradoviValoriziranihMeteoPodatakaRecord;
            }
        }

        // Castanje će se dogoditi jer ova funkcija vraća objekt a ne točno određeni objekt, objekt u
        // objektu možemo izvršiti transformaciju (ili castanje) u točni objekt
        
        /// <summary>
        /// Dohvaća objekt iz JEDINSTVENE instance CLASS_NAME klase preko PK (primarnog ključa) iz baze 
        /// (tablice DB_TABLE_NAME) u promatranoj CLASS_NAME klasi
        /// </summary>
        /// <param name="PrimaryKeyValue"></param>
        /// <returns></returns>
        public GradoviValoriziranihMeteoPodatakaRecord Find(object PrimaryKeyValue)
        {
            // Each Find overload returns null both when nothing matches and when the match is not
            // a GradoviValoriziranihMeteoPodatakaRecord.
            return base.Find(PrimaryKeyValue) as GradoviValoriziranihMeteoPodatakaRecord;
        }        

        /// <summary>
        /// Dohvaća objekt iz JEDINSTVENE instance CLASS_NAME klase preko bilo kojeg naziva kolone 
        /// i vrijednosti pretraživanja u bazi (tablici DB_TABLE_NAME) u promatranoj CLASS_NAME klasi
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <param name="ColumnValue"></param>
        /// <returns></returns>
        public GradoviValoriziranihMeteoPodatakaRecord Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as GradoviValoriziranihMeteoPodatakaRecord;
        }

        /// <summary>
        /// Dohvaća objekt iz JEDINSTVENE instance CLASS_NAME klase preko bilo kojih naziva kolona 
        /// i vrijednosti pretraživanja u bazi (tablici DB_TABLE_NAME) u promatranoj CLASS_NAME klasi
        /// PAZI OVO JE OSTAVLJENO ALI TREBA IMATI NA UMU DA SE.
        /// NE PREPORUČUJE KORIŠTENJE s obzirom na složenost
        /// </summary>
        /// <param name="ColumnNames"></param>
        /// <param name="ColumnValues"></param>
        /// <returns></returns>
        public GradoviValoriziranihMeteoPodatakaRecord Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as GradoviValoriziranihMeteoPodatakaRecord;
        }
        
        #region GradoviValoriziranihMeteoPodatakaRecord

        /// <summary>
        /// Dohvaća objekt iz JEDINSTVENE instance CLASS_NAME klase
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public GradoviValoriziranihMeteoPodatakaRecord Find(int Id)
        {
            // Linear search returning the first record with this Id; with duplicate ids the later
            // ones are never found.
            foreach (GradoviValoriziranihMeteoPodatakaRecord record in this)
            {
                if (record.Id == Id)
                {
                    return record;
                }

            } // foreach

            return null;

        } // Find(int Id)

        #endregion GradoviValoriziranihMeteoPodatakaRecord

        #endregion casting (type add) INDEXERS

        //-------------------------------------

        #region List GetLista()

        /// <summary>
        /// Vraća listu objekata tipa GradoviValoriziranihMeteoPodatakaRecord
        /// (ne zadajemo listu kao parametar metode, kreiramo je unutar nje kao dummy objekt)
        /// </summary>
        /// <returns></returns>
        public List_GradoviValoriziranihMeteoPodatakaRecord GetLista()
        {
            // A new list is built on every call, so callers may add or remove items without
            // changing the collection, though the records themselves are shared.
            List_GradoviValoriziranihMeteoPodatakaRecord lista = new List_GradoviValoriziranihMeteoPodatakaRecord();

            foreach (GradoviValoriziranihMeteoPodatakaRecord GradoviValoriziranihMeteoPodatakaRecord in this)
            {
                lista.Add(GradoviValoriziranihMeteoPodatakaRecord);
            }

            return lista;

        } // kraj GetLista

        #endregion List GetLista()

        //--------------------------------------

        
        #region GradoviValoriziranihMeteoPodatakaRecord GetDefault()

        /// <summary>
        /// vraća prvi objekt kolekcije ili null ako je kolekcija prazna
        /// </summary>
        /// <returns></returns>
        public new GradoviValoriziranihMeteoPodatakaRecord GetDefault()
        {
            // Returns null for an empty view, so callers must check before use.
            if (Count == 0)
            {
                return null;

            } // if

            return this[0];
          
        } // kraj GetDefault

        #endregion GradoviValoriziranihMeteoPodatakaRecord GetDefault()
    }
}
