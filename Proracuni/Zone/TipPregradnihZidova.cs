/*
 * Holds one partition wall type as a row of the TipoviPregradnihZidova table, following the same
 * persistence pattern as the other zone objects. The parameterless constructor inserts a default
 * row and keeps its generated key. The Id constructor loads an existing row, and the reader
 * constructor fills from the caller's current row. Every public setter writes its column with an
 * UPDATE as soon as the value changes. SetupFields resets the name to an empty string before any
 * load, so Naziv never starts as null.
 */
namespace Proracuni.Zone
{
    using System;
    using System.ComponentModel;
    using System.Data.Common;
    using Basics;
    using DataBase;

    public class TipPregradnihZidova : Logika
    {
        public const string category = "Osnovni podaci o Tipovima pregradnih zidova ";

        #region Constructor
        public TipPregradnihZidova()
        {
            SetupFields();
            string cmd = ManageDB.CreateSQLInsert(this);

            ManageDB.ExecuteNonQuery(cmd);
            _id = ManageDB.GetLastInsertedId();
        }

        /// <summary>
        /// If no row has this Id, nothing is inserted: the object keeps Id 0 and an empty Naziv.
        /// </summary>
        public TipPregradnihZidova(int Id)
        {
            SetupFields();
            DbDataReader data =
                ManageDB.GetDataReader("SELECT * FROM TipoviPregradnihZidova WHERE Id = '" + Id + "'");
            if (data.Read())
            {
                FillObject(data);
            }
            data.Close();
        }

        public TipPregradnihZidova(DbDataReader dr)
        {
            // No insert happens here. The caller must already have moved the reader onto a row,
            // and it keeps ownership of the reader.
            FillObject(dr);
        }

        private void SetupFields()
        {
            CorrespondingTable = "TipoviPregradnihZidova";

            // FillObject also calls this, so the name is cleared again before each load from a
            // row.
            _naziv = "";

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
        /// Deletes the row of the object passed in, which need not be this instance.
        /// </summary>
        public void Dispose(Object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }
        #endregion
        #region Fields

        private int _id;
        private string _naziv;
        private int _cm;
        private float _maxPlosnaMasa;
        private float _amKoeficijent;

        #endregion

        #region Properties

        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)] 
        public override string ObjectName
        {
            // The same fixed display name is returned for every wall type.
            get { return "Tip pregradnih zidova"; }
        }

        [Category(category)]
        [DisplayName("ID")]
        [Description("Identifikacijski broj slike")]
        [DefaultValue("")]
        [AutoIncrement(true)]
        [ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true)]
        public int Id
        {
            get { return _id; }
            private set
            {
                // Unlike the other setters, this one raises the notification even when the value
                // is unchanged, and it issues no UPDATE, because the key comes from the insert.
                _id = value;
                OnPropertyValueChanged();
            }
        }

        [DisplayName("Naziv")]
        [DefaultValue("")]
        [Description("Naziv tipa pregradnih zidova. ")]
        [Category(category)]
        [DataBase(true)]
        public string Naziv
        {
            get { return _naziv; }
            // Because the setter is private, outside code cannot rename a type. A change made from
            // within the class is written to the Naziv column at once.
            private set
            {
                if (_naziv != value)
                {
                    _naziv = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public int Cm
        {
            get { return _cm; }
            set
            {
                // An unchanged value is skipped, so no notification and no UPDATE happen.
                if (_cm != value)
                {
                    _cm = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Cm"));
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float AmKoeficijent
        {
            get { return _amKoeficijent; }
            set
            {
                // The float comparison is exact, and only a different value writes the
                // AmKoeficijent column.
                if (_amKoeficijent != value)
                {
                    _amKoeficijent = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "AmKoeficijent"));
                }
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float MaxPlosnaMasa
        {
            get { return _maxPlosnaMasa; }
            // Like the other setters, this one issues an UPDATE, so the value is stored
            // immediately.
            set
            {
                if (_maxPlosnaMasa != value)
                {
                    _maxPlosnaMasa = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "MaxPlosnaMasa"));
                }
            }
        }

        #endregion
    }
}
