/*
 * Holds one row of the PartialShadingCorrFf table: an angle Kut and correction values for south,
 * east/west and north, with GetCorr mapping a compass orientation to one of these values. Every
 * public value setter writes its own column back at once through CreateSQLUpdate, so changes
 * persist property by property and need no separate save. The parameterless constructor inserts a
 * row, takes the generated id and registers the object with PartialShadingCorrFfCollection. The
 * other two constructors load an existing row by id or from a positioned reader.
 */
using Basics;
using System;
using System.ComponentModel;
using System.Data.Common;

namespace Proracuni.Otvori
{
    public class PartialShadingCorrFf : Logika, IDatabaseObject
    {
        private Int32 _id;
        private Int32 _kut;
        private float _s;
        private float _ew;
        private float _n;

        /// <summary>
        /// SetupFields has to set CorrespondingTable before CreateSQLInsert runs. The id is read
        /// after the insert, and the object joins the collection last.
        /// </summary>
        public PartialShadingCorrFf()
        {
            SetupFields();

            string sql = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(sql);

            _id = DataBase.ManageDB.GetLastInsertedId();

            PartialShadingCorrFfCollection.Instance.Add(this);
        }

        /// <summary>
        /// If no row has this Id, the fields keep their default of zero. The object is not added to
        /// the collection.
        /// </summary>
        public PartialShadingCorrFf(Int32 Id)
        {
            SetupFields();
            string sql = "SELECT * FROM PartialShadingCorrFf WHERE Id = '" + Id + "'";
            DbDataReader dr = DataBase.ManageDB.GetDataReader(sql);
            if (dr.Read())
                FillObject(dr);
            dr.Close();
        }

        /// <summary>
        /// Expects a reader already on a row. Unlike OtvorPlosnaMasa, this constructor does not
        /// check the application state.
        /// </summary>
        public PartialShadingCorrFf(DbDataReader dr)
        {
            FillObject(dr);
        }

        private void FillObject(DbDataReader dr)
        {
            SetupFields();
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the given object's row and then forces a full garbage collection. Setting the
        /// parameter to null affects only the local reference.
        /// </summary>
        public void Dispose(Object objectToDispose)
        {
            DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }
        #region Public RO properties
        [Browsable(false), EnergetskiCertifikatVisible(false), GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Faktor korekcije zasjenjenjem"; }
        }
        #endregion
        #region Public RW properties
        #region DataBase

        [PrimaryKey(true), AutoIncrement(true), DataBase(true), ReadOnly(true)]
        public Int32 Id
        {
            get { return _id; }
            // Being the auto-increment key, Id raises the change notification but writes no SQL.
            private set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DataBase(true), ReadOnly(false)]
        public Int32 Kut
        {
            get { return _kut; }
            // The comparison comes first, so assigning the current value sends no UPDATE and
            // raises no notification; any real change issues one UPDATE for the Kut column.
            set
            {
                if (_kut != value)
                {
                    _kut = value;
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "Kut"));
                }
            }
        }
        [DataBase(true), ReadOnly(false)]
        public float S
        {
            get { return _s; }
            set
            {
                if (_s != value)
                {
                    _s = value;
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "S"));
                }
            }
        }
        [DataBase(true), ReadOnly(false)]
        public float EW
        {
            get { return _ew; }
            set
            {
                if (_ew != value)
                {
                    _ew = value;
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "EW"));
                }
            }
        }
        [DataBase(true), ReadOnly(false)]
        public float N
        {
            get { return _n; }
            set
            {
                if (_n != value)
                {
                    _n = value;
                    OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "N"));
                }
            }
        }

        #endregion
        #endregion

        private void SetupFields()
        {
            CorrespondingTable = "PartialShadingCorrFf";

        }
        /// <summary>
        /// Turns an orientation code into a correction value. N, S, E and W pick one column, with E
        /// and W sharing EW, and the diagonals average EW with the matching N or S value. For
        /// example, EW = 0.8 and S = 0.6 give SE = (0.8 + 0.6) / 2 = 0.7. Matching is
        /// case-sensitive, and any other string, including null, returns 0. Kut is not read.
        /// </summary>
        public float GetCorr(string orijentacija)
        {
            float result = 0;
            switch (orijentacija)
            {
                case "N":
                    result = N;
                    break;
                case "S":
                    result = S;
                    break;
                case "E":
                    result = EW;
                    break;
                case "W":
                    result = EW;
                    break;
                case "SE":
                    result = (EW + S) / 2;
                    break;
                case "SW":
                    result = (EW + S) / 2;
                    break;
                case "NE":
                    result = (EW + N) / 2;
                    break;
                case "NW":
                    result = (EW + N) / 2;
                    break;
            }
            return result;
        }
    }
}
