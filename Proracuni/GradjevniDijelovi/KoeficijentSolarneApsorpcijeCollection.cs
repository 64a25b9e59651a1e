using System.Collections.Generic;
using Basics;
using System.Data.Common;
using DataBase;

namespace Proracuni.GradjevniDijelovi
{
    /// <summary>
    /// Custom kolekcija koja sadržava sve koeficijente solarne apsorpcije.
    /// </summary>
    public class KoeficijentSolarneApsorpcijeCollection : Collection
    {
        private static KoeficijentSolarneApsorpcijeCollection instance;

        /// <summary>
        /// Default konstruktor.
        /// </summary>
        private KoeficijentSolarneApsorpcijeCollection()
        {
            // The constructor is private, and objects are obtained only through Instance.
            base.ChildObject = this;
        }

        /// <summary>
        /// Singleton provjera i kreacija svojstava.
        /// Pri prvom pristupu kreira objekt i učitava sve koeficijente iz baze.
        /// </summary>
        public static KoeficijentSolarneApsorpcijeCollection Instance
        {
            get
            {
                // On first access every coefficient is loaded. Later accesses reuse the same
                // object.
                if (instance == null)
                {
                    instance = new KoeficijentSolarneApsorpcijeCollection();
                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM KoeficijentiSolarneApsorpcije");
                    while (dr.Read())
                    {
                        KoeficijentSolarneApsorpcije k = new KoeficijentSolarneApsorpcije(dr);
                        instance.Add(k);
                    }
                    dr.Close();
                }
                return instance;
            }
            private set { instance = value; }
        }

        /// <summary>
        /// Briše stavke iz kolekcije i postavlja referencu na objekt Instance na null.
        /// </summary>
        public override void Dispose()
        {
            this.List.Clear();
            // Resetting the reference makes the next Instance access reload the table.
            Instance = null;
        }

        /// <summary>
        /// Definiciju metode je naslijedio od klase Collection.
        /// Dodaje novi objekt bez parametara u kolekciju.     
        /// </summary>
        public override void Add()
        {
            // The parameterless constructor already inserts a database row.
            new KoeficijentSolarneApsorpcije();
        }

        /// <summary>
        /// Vraća referencu na objekt na određenoj poziciji u kolekciji.
        /// U slučaju da se ne dade parsati u koeficijent tip, vraća null.
        /// </summary>
        /// <param name="index">Lokacija u kolekciji s koje treba vratiti referencu.</param>
        /// <returns></returns>
        public KoeficijentSolarneApsorpcije this[int index]
        {
            get { return base[index] as KoeficijentSolarneApsorpcije; }
        }

        /// <summary>
        /// Metoda koja traži u kolekciji koeficijent solarne apsorpcije koji ima određeni primary key.
        /// </summary>
        /// <param name="PrimaryKeyValue">Vrijednost primarnog ključa po kojem treba naći objekt u kolekciji.</param>
        /// <returns></returns>
        public KoeficijentSolarneApsorpcije Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as KoeficijentSolarneApsorpcije;
        }

        /// <summary>
        /// Metoda koja traži u kolekciji koeficijent solarne apsorpcije koji ima određenu vrijednost 
        /// određenog parametra.
        /// </summary>
        /// <param name="ColumnName">Ime parametra objekta.</param>
        /// <param name="ColumnValue">Vrijednost parametra po kojem treba naći objekt.</param>
        /// <returns></returns>
        public KoeficijentSolarneApsorpcije Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as KoeficijentSolarneApsorpcije;
        }

        /// <summary>
        /// Metoda koja traži u kolekciji koeficijent solarne apsorpcije koji ima određene vrijednosti 
        /// određenih parametara.
        /// </summary>
        /// <param name="ColumnNames">Imena parametara objekta.</param>
        /// <param name="ColumnValues">Vrijednosti parametara po kojima treba naći objekt.</param>
        /// <returns></returns>
        public KoeficijentSolarneApsorpcije Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as KoeficijentSolarneApsorpcije;
        }

        /// <summary>
        /// Metoda koja traži u kolekciji koeficijent solarne apsorpcije s određenim Id-om.
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public KoeficijentSolarneApsorpcije Find(int Id)
        {
            foreach (KoeficijentSolarneApsorpcije k in this)
            {
                if (k.Id == Id)
                {
                    return k;
                }
            }
            return null;
        }

        /// <summary>
        /// Metoda koja pretražuje sve koeficijente i vraća defaultni.
        /// </summary>
        /// <returns></returns>
        public KoeficijentSolarneApsorpcije GetDefault()
        {
            KoeficijentSolarneApsorpcije ksa = null;
            // Returns the first item in load order whose Default is non-zero, or null when none is
            // marked.
            foreach(KoeficijentSolarneApsorpcije item in instance){
                if(item.ChkDefault){
                    ksa = item;
                    break;
                }
            }
            return ksa;
        }
    }
}
