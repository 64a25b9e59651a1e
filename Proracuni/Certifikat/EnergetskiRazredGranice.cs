/*
 * Maps one row of the V3_EnergetskiRazrediGranice table to an object: a building type id, an
 * energy class id and two integer ranges, one for each region, that the collection class later
 * tests a value against. Each constructor points CorrespondingTable at that table before ManageDB
 * works with the object. The parameterless constructor inserts a new row, keeps its generated id
 * and registers the object in the shared collection. The other two constructors only load values,
 * either by row id or from a reader already on a row. Dispose deletes the row of the object it is
 * given.
 */
using System;
using DataBase;
using Basics;
using System.Data.Common;
using System.ComponentModel;

namespace Proracuni.Certifikat
{
    class EnergetskiRazredGranice : Logika
    {
        #region fields
        /// <summary>
        /// Set from GetLastInsertedId in the parameterless constructor; the Id property's setter is
        /// private, so outside code cannot change it.
        /// </summary>
        private int _id;
        private int _idEnergetskiRazred;
        private int _idVrstaZgrade;
        /// <summary>
        /// IzracunajEnergetskiRazred reads the two Kontinentalna fields and the two Primorska
        /// fields as an excluded lower bound and an included upper bound for their region.
        /// </summary>
        private int _kontinentalnaDG;
        private int _kontinentalnaGG;
        private int _primorskaDG;
        private int _primorskaGG;
        #endregion

        #region constructors
        public EnergetskiRazredGranice()
        {
            // The table name must be in place before CreateSQLInsert receives this object.
            SetupFields();
            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            // Relies on the insert that ran just before, so no other insert may run on ManageDB
            // between these two calls.
            _id = ManageDB.GetLastInsertedId();
            // Registers the new object in the shared collection, so lookups there can find it
            // without a reload.
            EnergetskiRazredGranice_Collection.Instance.Add(this);
        }

        public EnergetskiRazredGranice(int Id)
        {
            SetupFields();
            // Reads from V3_EnergetskiRazrediGranice, the same table that CorrespondingTable
            // names for writes. When no row
            // matches, the fields keep their zero defaults.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_EnergetskiRazrediGranice WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }

        /// <summary>
        /// Expects dr to be on a row already, as in the collection's loading loop; this constructor
        /// neither advances nor closes the reader.
        /// </summary>
        public EnergetskiRazredGranice(DbDataReader dr)
        {
            FillObject(dr);
        }
        #endregion

        #region methods
        private void SetupFields()
        {
            this.CorrespondingTable = "V3_EnergetskiRazrediGranice";
        }

        private void FillObject(DbDataReader dr)
        {
            SetupFields();
            try
            {
                // Passes this object and the current row to Logika.InitializeObject; any exception
                // it throws reaches the caller unchanged.
                Logika.InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Dispose(object objectToDispose)
        {
            // Only the database row is deleted; the object stays in
            // EnergetskiRazredGranice_Collection until it is removed there.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }
        #endregion

        #region properties

        [Browsable(false)]
        public override string ObjectName
        {
            get { return "Energetski razred granice"; }
        }

        [DataBase(true),
        PrimaryKey(true),
        AutoIncrement(true),
        Browsable(false),
        ReadOnly(true)]
        public int Id
        {
            get { return _id; }
            private set
            {
                _id = value;
            }
        }

        [DataBase(true), Browsable(false), ReadOnly(true)]
        public int IdEnergetskiRazred
        {
            get { return _idEnergetskiRazred; }
            set
            {
                if (_idEnergetskiRazred != value)
                {
                    _idEnergetskiRazred = value;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false), ReadOnly(true)]
        public int IdVrstaZgrade
        {
            get { return _idVrstaZgrade; }
            set
            {
                if (_idVrstaZgrade != value)
                {
                    _idVrstaZgrade = value;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false), ReadOnly(true)]
        public int KontinentalnaDG
        {
            get { return _kontinentalnaDG; }
            set
            {
                if (_kontinentalnaDG != value)
                {
                    _kontinentalnaDG = value;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false), ReadOnly(true)]
        public int KontinentalnaGG
        {
            get { return _kontinentalnaGG; }
            set
            {
                if (_kontinentalnaGG != value)
                {
                    _kontinentalnaGG = value;
                }
            }
        }
        [DataBase(true)]
        [Browsable(false), ReadOnly(true)]
        public int PrimorskaDG
        {
            get { return _primorskaDG; }
            set
            {
                if (_primorskaDG != value)
                {
                    _primorskaDG = value;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false), ReadOnly(true)]
        public int PrimorskaGG
        {
            get { return _primorskaGG; }
            set
            {
                if (_primorskaGG != value)
                {
                    _primorskaGG = value;
                }
            }
        }

        #endregion
    }
}
