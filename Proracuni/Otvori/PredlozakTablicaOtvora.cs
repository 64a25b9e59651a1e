/*
 * Maps one row of the PredlozakTablicaOtvora table to an object holding a frame template id, a
 * glazing type id, a period string and a Uw value. The parameterless constructor inserts a new row
 * at once and registers the object in PredlozakTablicaOtvoraCollection. The Id constructor loads
 * an existing row, and the reader constructor fills from a reader the caller has already
 * positioned. Each path runs SetupFields first, so the table name and default ids are set before
 * any database work.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;
using DataBase.Catalogs;

namespace Proracuni.Otvori
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show this object's properties as an
    /// expandable node.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PredlozakTablicaOtvora : Logika, IDatabaseObject
    {
        private int _id;
        private int _id_PredlozakOkvira;
        private int _id_PredlozakVrstaOstakljenja;
        private string _razdoblje;
        private float _uw;
        
        /// <summary>
        /// Creating an instance immediately inserts a row and takes the new Id from the last
        /// inserted id. The object is then added to PredlozakTablicaOtvoraCollection.
        /// </summary>
        public PredlozakTablicaOtvora()
        {
            // SetupFields must run before CreateSQLInsert so the inserted row gets the table name
            // and the default ids of 1.
            SetupFields();
            string query = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(query);
            // Replaces the default Id of 1 with the key the database assigned to the row just
            // inserted.
            _id = ManageDB.GetLastInsertedId();
            PredlozakTablicaOtvoraCollection.Instance.Add(this);
        }

        public PredlozakTablicaOtvora(int Id)
        {
            SetupFields();
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PredlozakTablicaOtvora WHERE Id = '" + Id + "'");
            // If no row matches, the object keeps the SetupFields defaults: Id 1, both foreign ids
            // 1, Razdoblje null and Uw 0.
            if (dr.Read())
            {
                FillObject(dr);
            }
            // This constructor opened the reader, so it closes it; the DbDataReader constructor
            // leaves closing to its caller.
            dr.Close();
        }

        public PredlozakTablicaOtvora(DbDataReader dr)
        {
            // Reads the reader's current row, so the caller must already have called Read and got
            // true.
            FillObject(dr);
        }

        private void FillObject(DbDataReader dr)
        {
            // Defaults are set first, so any value InitializeObject does not assign keeps its
            // default.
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

        public void Dispose(object objectToDispose)
        {
            // Deletes the row of the object passed in, which need not be this instance.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }

        [SlobodnostojeceVisible(false)]
        [StambeneNestambeneVisible(false)]
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Predložak";
            }
        }
        
        [Description("Identifikacijski broj tipa okvira")]
        [DisplayName("#")]
        [AutoIncrement(true)]
        [DataBase(true)]
        [ReadOnly(true)]
        [PrimaryKey(true)]
        public int Id
        {
            get
            {
                return _id;
            }
            private set
            {
                // Only Id raises OnPropertyValueChanged, and only on a real change; the other
                // setters never raise it.
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int ID_PredlozakOkvira
        {
            get
            {
                return _id_PredlozakOkvira;
            }
            set
            {
                if (_id_PredlozakOkvira != value)
                {
                    _id_PredlozakOkvira = value;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int ID_PredlozakVrstaOstakljenja
        {
            get
            {
                return _id_PredlozakVrstaOstakljenja;
            }
            set
            {
                if (_id_PredlozakVrstaOstakljenja != value)
                {
                    _id_PredlozakVrstaOstakljenja = value;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public string Razdoblje
        {
            get
            {
                return _razdoblje;
            }
            set
            {
                if (_razdoblje != value)
                {
                    _razdoblje = value;
                }
            }
        }
        
        [Browsable(false)]
        [DataBase(true)]
        public float Uw
        {
            get
            {
                return _uw;
            }
            set
            {
                if (_uw != value)
                {
                    _uw = value;
                }
            }
        }
        
        [DisplayName("Uw")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        [Description("Koeficijent toplinske provodljivosti otvora [W/m² K]")]
        public string strUw
        {
            get
            {
                // Formats with two decimals in the current culture, so a Uw of 1.4 shows as "1,40"
                // where the comma is the decimal separator, matching DefaultValue "0,00".
                return string.Format("{0:0.00}", Uw);
            }
            set
            {
                float Value = 0;
                // Parses with the current culture; text that fails to parse, such as "abc", leaves
                // Value at 0, so Uw becomes 0.
                float.TryParse(value, out Value);
                this.Uw = Value;
            }
        }

        private void SetupFields()
        {
            this.CorrespondingTable = "PredlozakTablicaOtvora";
            this._id = 1;
            this._id_PredlozakVrstaOstakljenja = 1;
            this._id_PredlozakOkvira = 1;
        }
    }
}
