using System;
using System.Collections.Generic;
using Basics;
using DataBase;
using System.Data.Common;

namespace Proracuni.GradjevniDijelovi
{
    public class HroVrijednostCollection : Collection
    {

        private static HroVrijednostCollection instance;

        /// <summary>
        /// Default konstruktor.
        /// </summary>
        private HroVrijednostCollection()
        {
            // The constructor is private, and objects are obtained only through Instance.
            base.ChildObject = this;
        }


        /// <summary>
        /// Singleton provjera i kreacija svojstava.
        /// Pri prvom pristupu kreira objekt i učitava u kolekciju sve Hro vrijednosti.
        /// </summary>
        public static HroVrijednostCollection Instance
        {
            get
            {
                // On first access every row of HroVrijednosti is loaded. Later accesses return the
                // same object without reading the database again.
                if (instance == null)
                {
                    instance = new HroVrijednostCollection();
                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM HroVrijednosti");
                    while (dr.Read())
                    {
                        HroVrijednost h = new HroVrijednost(dr);
                        instance.Add(h);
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
            // Resetting the reference makes the next Instance access reload from the database.
            Instance = null;
        }

        /// <summary>
        /// Definiciju metode je naslijedio od klase Collection.
        /// Dodaje novi objekt bez parametara u kolekciju.     
        /// </summary>
        public override void Add()
        {
            // The parameterless HroVrijednost constructor already inserts a database row.
            new HroVrijednost();

        }

        /// <summary>
        /// Vraća referencu na objekt na određenoj poziciji u kolekciji.
        /// U slučaju da se ne dade parsati u HroVrijednost tip, vraća null.
        /// </summary>
        /// <param name="index">Lokacija u kolekciji s koje treba vratiti referencu.</param>
        /// <returns></returns>
        public HroVrijednost this[int index]
        {
            get { return base[index] as HroVrijednost; }
        }

        /// <summary>
        /// Metoda koja traži u kolekciji HroVrijednost koji ima određeni primary key.
        /// </summary>
        /// <param name="PrimaryKeyValue">Vrijednost primarnog ključa po kojem treba naći objekt u kolekciji.</param>
        /// <returns></returns>
        public HroVrijednost Find(Object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as HroVrijednost;
        }

        /// <summary>
        /// Metoda koja traži u kolekciji HroVrijednost koji ima određenu vrijednost 
        /// određenog parametra.
        /// </summary>
        /// <param name="ColumnName">Ime parametra objekta.</param>
        /// <param name="ColumnValue">Vrijednost parametra po kojem treba naći objekt.</param>
        /// <returns></returns>
        public HroVrijednost Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as HroVrijednost;
        }

        /// <summary>
        /// Metoda koja traži u kolekciji HroVrijednost koji ima određene vrijednosti 
        /// određenih parametara.
        /// </summary>
        /// <param name="ColumnNames">Imena parametara objekta.</param>
        /// <param name="ColumnValues">Vrijednosti parametara po kojima treba naći objekt.</param>
        /// <returns></returns>
        public HroVrijednost Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as HroVrijednost;
        }

        /// <summary>
        /// Metoda koja traži u kolekciji HroVrijednost s određenim Id-om.
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public HroVrijednost Find(int Id)
        {
            foreach (HroVrijednost h in this)
            {
                if (h.Id == Id)
                {
                    return h;
                }
            }
            return null;
        }

        /// <summary>
        /// Metoda koja traži objekt HroVrijednost na temelju temperature.
        /// </summary>
        /// <param name="temperature">Temperatura za koju treba dohvatiti Hro vrijednost</param>
        /// <returns></returns>
        public HroVrijednost GetByTemperature(float temperature)
        {
            // The cast truncates toward zero before the lookup. Example: 23.7 becomes 23 and −5.9
            // becomes −5. Returns null when no entry matches.
            int temp = (int)temperature;
            return this.Find("Temperatura", temp);
        }

    }
}
