/*
 * Represents one DeltaR record with a name and high, average and low values, mapped to the DeltaR
 * table. Creating one with the parameterless constructor inserts a new row and registers it in
 * DeltaRCollection. The other constructors load an existing row by id or from an open reader, and
 * Dispose deletes the given object's row.
 */
namespace Proracuni.Otvori
{
    using Basics;
    using DataBase;
    using System;
    using System.ComponentModel;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DeltaR : Logika, IDatabaseObject
    {
        #region Base Logic

        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }

        /// <summary>
        /// The insert comes before the id is read back, because the id is auto-incremented by the
        /// database. The object is added to the collection only once it has that id.
        /// </summary>
        public DeltaR()
        {
            SetupFields();
            var valueToInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(valueToInsert);
            _id = ManageDB.GetLastInsertedId();
            DeltaRCollection.Instance.Add(this);
        }

        /// <summary>
        /// If no row matches, the object keeps the defaults from SetupFields and an id of 0.
        /// </summary>
        public DeltaR(int Id)
        {
            string sql;
            SetupFields();
            sql = "SELECT * FROM DeltaR WHERE Id = '" + Id + "'";

            using (System.Data.Common.DbDataReader dr = ManageDB.GetDataReader(sql))
            {
                if (dr.Read())
                    FillObject(dr);
            }
        }

        /// <summary>
        /// The reader must already be positioned on a row; FillObject does not call Read.
        /// </summary>
        public DeltaR(System.Data.Common.DbDataReader dr)
        {
            FillObject(dr);
        }

        /// <summary>
        /// SetupFields runs before InitializeObject so that CorrespondingTable is set before the
        /// reader's columns are mapped onto the properties.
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

        [StambeneNestambeneVisible(false), Browsable(false), EnergetskiCertifikatVisible(false), GlavniProjektVisible(false), IdejniProjektVisible(false), SlobodnostojeceVisible(false)]
        public override string ObjectName => "DeltaR";

        public const string category = "Osnovni podaci o DeltaR";

        private int _id;

        /// <summary>
        /// The setter is private; the id is assigned only from the database, after insert or while
        /// loading.
        /// </summary>
        [Description("Identifikacijski broj tipa ostakljenja"), DataBase(true), DisplayName("#"), ReadOnly(true), AutoIncrement(true), Category(DeltaR.category), PrimaryKey(true)]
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

        private string _naziv = "";

        [Category(category), DisplayName("Naziv"), Description("Naziv DeltaR"), DataBase(true)]
        [DefaultValue("")]
        public string Naziv
        {
            get { return _naziv; }
            set
            {
                if (_naziv != value)
                {
                    _naziv = value;
                }
            }
        }

        /// <summary>
        /// High, Avg and Low are hidden from the grid but mapped to table columns through
        /// DataBase(true).
        /// </summary>
        private float _high;
        [DataBase(true), Browsable(false)]
        public float High
        {
            get { return _high; }
            set
            {
                if (_high != value)
                {
                    _high = value;
                }
            }
        }

        private float _avg;
        [DataBase(true), Browsable(false)]
        public float Avg
        {
            get { return _avg; }
            set
            {
                if (_avg != value)
                {
                    _avg = value;
                }
            }
        }

        private float _low;
        [DataBase(true), Browsable(false)]
        public float Low
        {
            get { return _low; }
            set
            {
                if (_low != value)
                {
                    _low = value;
                }
            }
        }

        private void SetupFields()
        {
            CorrespondingTable = "DeltaR";
            _naziv = "";
        }
        #endregion
    }
}
