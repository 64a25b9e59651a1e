using System;
using System.Collections.Generic;
using Basics;
using DataBase;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;
using System.Windows.Forms;

namespace Proracuni.Otvori
{
    /// <summary>
    /// Klasa za kolekciju svih tipova otvora
    /// </summary>
    public class TipOtvoraCollection : Collection
    {
        /// <summary>
        /// Single shared instance, created on first access to Instance and reset by Dispose.
        /// </summary>
        private static TipOtvoraCollection instance;
        /// <summary>
        /// Konstruktor
        /// </summary>
        private TipOtvoraCollection()
        {
            base.ChildObject = this;

            // Popunjava kolekciju iz baze podataka
            DbDataReader reader = ManageDB.GetDataReader("SELECT * FROM TipoviOtvora");
            // Reads every row of TipoviOtvora once, one TipOtvora per row in reader order; later
            // changes to the table are not seen until Dispose resets the instance.
            while (reader.Read())
            {
                TipOtvora to = new TipOtvora(reader);
                Add(to);
            }
            reader.Close();
        }

        /// <summary>
        /// Instanca klase; klasa je singleton
        /// </summary>
        public static TipOtvoraCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TipOtvoraCollection();
                }
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Oslobađa memorijski prostor
        /// </summary>
        public override void Dispose()
        {
            // Clearing the list and resetting the instance makes the next Instance access reload
            // the table from the database.
            List.Clear();
            Instance = null;
        }

        /// <summary>
        /// Dodaje novi element u kolekciju
        /// </summary>
        public override void Add()
        {
            // Appends a default TipOtvora that is not read from the database.
            new TipOtvora();
        }

        /// <summary>
        /// Uklanja element iz kolekcije
        /// </summary>
        /// <param name="gd"> element koji je potrebno ukloniti </param>
        public override void Remove(object gd)
        {
            base.Remove(gd);
        }

        /// <summary>
        /// Indexer
        /// </summary>
        public new TipOtvora this[int index]
        {
            get
            {
                // Returns null if the element at index is not a TipOtvora.
                return base[index] as TipOtvora;
            }
        }

        /// <summary>
        /// Metoda za pronalaženje elementa u kolekciji
        /// </summary>
        /// <param name="PrimaryKeyValue"> Vrijednost primarnog ključa objekta koji se traži </param>
        public new TipOtvora Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as TipOtvora;
        }

        /// <summary>
        /// Metoda za pronalaženje elementa u kolekciji
        /// </summary>
        /// <param name="ColumnName"> Naziv stupca baze podataka </param>
        /// <param name="ColumnValue"> Vrijednost u odabranom stupcu </param>
        public new TipOtvora Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as TipOtvora;
        }


        /// <summary>
        /// Metoda za pronalaženje elementa u kolekciji
        /// </summary>
        /// <param name="ColumnNames"> Nazivi stupaca baze podataka - polje </param>
        /// <param name="ColumnValues"> Vrijednosti u odabranim stupcima - polje </param>
        public new TipOtvora Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as TipOtvora;
        }

        /// <summary>
        /// Pronalazak tipa otvora u kolekciji po id-u
        /// </summary>
        /// <param name="Id">
        /// Id tipa otvora u kolekciji otvora
        /// </param>
        public TipOtvora Find(Int32 Id)
        {
            // Linear scan; with duplicate ids the first in load order wins, and null is returned
            // when no id matches.
            foreach (TipOtvora to in this)
            {
                if (to.Id == Id)
                {
                    return to;
                }
            }
            return null;
        }

    }
}
