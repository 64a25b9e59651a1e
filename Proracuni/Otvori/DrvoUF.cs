/*
 * Represents one DrvoUF row, holding an integer df and the float values uf1 and uf2, mapped to the
 * DrvoUF table. It follows the same lifecycle as DeltaR: the parameterless constructor inserts a
 * row and registers it in DrvoUFCollection, the other constructors load an existing row, and
 * Dispose deletes the given object's row. Each of its three data setters writes its own column as
 * soon as its value changes.
 */
namespace Proracuni.Otvori
{
    using Basics;
    using DataBase;
    using System;
    using System.ComponentModel;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DrvoUF : Logika, IDatabaseObject
    {
        #region Base Logic

        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }

        /// <summary>
        /// The row is inserted first so that GetLastInsertedId returns this object's
        /// auto-incremented key before it is added to the collection.
        /// </summary>
        public DrvoUF()
        {
            SetupFields();
            var valueToInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(valueToInsert);
            _id = ManageDB.GetLastInsertedId();
            DrvoUFCollection.Instance.Add(this);
        }

        /// <summary>
        /// The using statement without braces covers only the following if, so the reader is
        /// disposed right after the single row is read. A missing row leaves the object in its
        /// setup state.
        /// </summary>
        public DrvoUF(int Id)
        {
            string sql;
            SetupFields();
            sql = "SELECT * FROM DrvoUF WHERE Id = '" + Id + "'";

            using (System.Data.Common.DbDataReader dr = ManageDB.GetDataReader(sql))
            if (dr.Read())
                FillObject(dr);
        }

        public DrvoUF(System.Data.Common.DbDataReader dr)
        {
            FillObject(dr);
        }

        /// <summary>
        /// CorrespondingTable is set by SetupFields before InitializeObject reads the row into the
        /// properties.
        /// </summary>
        private void FillObject(System.Data.Common.DbDataReader dr)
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
        #endregion

        #region Properties serializance and behavior

        [Browsable(false), EnergetskiCertifikatVisible(false), GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        public override string ObjectName => "Drveni okvir";

        public const string category = "Osnovni podaci o DrvoUF";

        private int _id;

        /// <summary>
        /// Private setter; the key comes only from the database.
        /// </summary>
        [PrimaryKey(true), ReadOnly(true), DataBase(true), DisplayName("#"), AutoIncrement(true), Category(DrvoUF.category), Description("Identifikacijski broj DrvoUF zapisa")]
        public int Id
        {
            get { return _id; }
            private set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// The change notification runs before the single-column update, and an unchanged value
        /// triggers neither. uf1 and uf2 follow the same pattern.
        /// </summary>
        private int _df;
        [DataBase(true), Browsable(false)]
        public int df
        {
            get { return _df; }
            set
            {
                if (_df != value)
                {
                    _df = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "df"));
                }
            }
        }

        private float _uf1;
        [DataBase(true), Browsable(false)]
        public float uf1
        {
            get { return _uf1; }
            set
            {
                if (_uf1 != value)
                {
                    _uf1 = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "uf1"));
                }
            }
        }

        private float _uf2;
        [DataBase(true), Browsable(false)]
        public float uf2
        {
            get { return _uf2; }
            set
            {
                if (_uf2 != value)
                {
                    _uf2 = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "uf2"));
                }
            }
        }

        private void SetupFields()
        {
            CorrespondingTable = "DrvoUF";
        }
        #endregion
    }
}
