/*
 * Holds every Proizvodjac row in one shared collection, loaded from Proizvodjaci the first time
 * Instance is read. Add() creates a manufacturer, which inserts its row, and then adds it to the
 * list. Dispose clears the list and drops the instance so the next read reloads. Lookups return
 * typed results or null.
 */
using System.Collections.Generic;
using System.Data.Common;
using Basics;
using DataBase;
namespace Proracuni.Materijali
{
    public class ProizvodjacCollection: Collection
    {
        #region FIELDS

        /// <summary>
        /// Null until first use and again after Dispose.
        /// </summary>
        private static ProizvodjacCollection instance;

        #endregion

        #region CONSTRUCTORS

        /// <summary> Privatni konstruktor. </summary>
        private ProizvodjacCollection()
        {
            this.ChildObject = this;
        }
        #endregion

        #region PROPERTIES

        public static ProizvodjacCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ProizvodjacCollection();
                    // There is no ORDER BY, so the list keeps whatever row order the database
                    // returns.
                    var dr = ManageDB.GetDataReader("SELECT * FROM Proizvodjaci");
                    while (dr.Read())
                    {
                        // While the state is Loading, each manufacturer is filled column by
                        // column; otherwise InitializeObject is used.
                        var m = new Proizvodjac(dr);
                        instance.Add(m);
                    }
                    dr.Close();
                }
                return instance;
            }
            private set { instance = value; }
        }

        #endregion

        #region METHODS
        public override void Dispose()
        {
            List.Clear();
            // The private setter nulls the field, so the next Instance get reloads from the
            // database.
            Instance = null;
        }

        public override void Add()
        {
            // Proizvodjac does not register itself, unlike MaterijalHetero, so the new row's
            // object is added here explicitly.
            Add(new Proizvodjac());
        }

        public Proizvodjac this[int index]{
            get { return base[index] as Proizvodjac; }
        }
        public Proizvodjac Find(object PrimaryKeyValue)
        {
            return (Proizvodjac)base.Find(PrimaryKeyValue);
        }

        public Proizvodjac Find(string ColumnName, object ColumnValue)
        {
            return (Proizvodjac)base.Find(ColumnName, ColumnValue);
        }

        public Proizvodjac Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (Proizvodjac)base.Find(ColumnNames, ColumnValues);
        }
        /// <summary>
        /// Linear scan by Id; returns the first match, or null when there is none.
        /// </summary>
        public Proizvodjac Find(int Id)
        {
            foreach (Proizvodjac proizvodjac in this)
            {
                if (proizvodjac.Id == Id)
                    return proizvodjac;
            }
            return null;
        }
        #endregion
    }
}
