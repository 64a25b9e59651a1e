/*
 * Represents one row of the MaterijaliHetero table and keeps it in step with the database: most
 * setters that change a value write that column at once through an UPDATE. The parameterless
 * constructor inserts a new row, takes the generated Id and adds itself to
 * MaterijalHeteroCollection.Instance. The Id constructor selects one row and fills the object
 * through Logika.InitializeObject, and the reader constructor copies columns through the property
 * setters. Numeric values sit on hidden properties, while two-decimal string versions are the ones
 * shown under the category. The 0/1 columns have bool wrappers, and the group reference is stored
 * as IdGrupeMaterijalaHetero.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.Materijali
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MaterijalHetero : Logika
    {
        #region FIELDS
        /// <summary>
        /// Shared category name for the visible properties, so the property grid groups them
        /// together.
        /// </summary>
        public const string category = "Osnovni podaci o materijalu";
        public const string categoryDesc = "Omogućuje promjenu osnovnih podataka materijala";
        private int _id;
        private int _redniBroj;
        private string _nazivMaterijala;
        private float _lambda;
        /// <summary>
        /// Zrak and Izolacija hold 0 or 1 and are read as flags through ZrakBool and IzolacijaBool.
        /// </summary>
        private int _zrak;
        private int _izolacija;
        private float _mi;
        private float _ro;
        private GrupaMaterijalaHetero _grupaMaterijalaHetero;
        /// <summary>
        /// 1 marks the material as deleted; collections filter on it through ObrisanBool.
        /// </summary>
        private int _obrisan;
        #endregion

        #region CONSTRUCTORS

        public MaterijalHetero()
        {
            SetupFields();
            // SetupFields runs first so the table name and defaults are in place when the INSERT
            // is built from this object.
            var sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            // Written to the field directly, so the Id setter's change notification is not raised
            // here.
            _id = ManageDB.GetLastInsertedId();
            // Registers the new material, which is why MaterijalHeteroCollection.Add() only has to
            // construct one.
            MaterijalHeteroCollection.Instance.Add(this);
        }

        public MaterijalHetero(int Id)
        {
            SetupFields();
            // If no row matches, the object keeps the SetupFields defaults and Id stays 0.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM MaterijaliHetero WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                // FillObject calls SetupFields again before filling.
                FillObject(dr);
            }
            dr.Close();
        }


        public MaterijalHetero(DbDataReader dr)
        {
            SetupFields();
            LoadData(dr);
        }

        #endregion

        #region METHODS

        private void FillObject(DbDataReader dr)
        {
            SetupFields();
            try
            {
                Logika.InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the database row of the object passed in. It does not remove that object from
        /// MaterijalHeteroCollection.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }
        
        private void SetupFields()
        {
            CorrespondingTable = "MaterijaliHetero";
            _redniBroj = 0;
            _nazivMaterijala = "";
            _lambda = 0;
            _zrak = 0;
            _izolacija = 0;
            _mi = 0;
            _ro = 0;
            // A null group makes IdGrupeMaterijalaHetero read 0 and strGrupaMaterijalaHetero read
            // an empty string.
            _grupaMaterijalaHetero = null;
            _obrisan = 0;

        }

        /// <summary>
        /// Goes through the public setters, so each column whose value differs from the SetupFields
        /// default also issues an UPDATE for this row. For example, a Lambda of 0.5 triggers an
        /// update, and a Lambda of 0 does not.
        /// </summary>
        private void LoadData(DbDataReader dr)
        {
            // Id is set first so the UPDATEs issued by the later setters target the row just read.
            Id = int.Parse(dr["Id"].ToString());
            RedniBroj = int.Parse(dr["RedniBroj"].ToString());
            NazivMaterijala = dr["NazivMaterijala"].ToString();
            // Goes through the GrupaMaterijalaHetero setter, so group lookup and a possible UPDATE
            // happen here.
            IdGrupeMaterijalaHetero = int.Parse(dr["IdGrupeMaterijalaHetero"].ToString());
            // float.Parse uses the current culture, so the stored text must use that culture's
            // decimal separator.
            Ro = float.Parse(dr["Ro"].ToString());
            Lambda = float.Parse(dr["Lambda"].ToString());
            Mi = float.Parse(dr["Mi"].ToString());
            Zrak = int.Parse(dr["Zrak"].ToString());
            Izolacija = int.Parse(dr["Izolacija"].ToString());
            // The Obrisan setter only notifies and writes nothing back to the database.
            Obrisan = int.Parse(dr["Obrisan"].ToString());
        }


        #endregion
        #region PROPERTIES

        /// <summary>
        /// Fixed label for this object type, hidden from the property grid under every project
        /// kind.
        /// </summary>
        public override string ObjectName
        {
            [SlobodnostojeceVisible(false)]
            [GlavniProjektVisible(false)]
            [IdejniProjektVisible(false)]
            [StambeneNestambeneVisible(false)]
            [EnergetskiCertifikatVisible(false)]
            [Browsable(false)]
            get { return "Materijal za heterogeni sloj"; }
        }

        /// <summary>
        /// Id of material
        /// </summary>
        [Category(category)]
        [ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        [DisplayName("ID")]
        [Description("Identifikacijski broj materijala")]
        [DefaultValue("")]
        public int Id
        {
            get { return _id; }
            // Private setter; the Id changes only when loaded from the database.
            private set
            {
                _id = value;
                OnPropertyValueChanged();
            } //treba setter privatan
        }

        /// <summary>
        /// Marked as the ordering column; the setter only stores the value, with no notification or
        /// UPDATE.
        /// </summary>
        [Ordering(true)]
        [Browsable(false)]
        [DataBase(true)]
        public int RedniBroj
        {
            get { return _redniBroj; }
            set { _redniBroj = value; }
        }
        /// <summary>
        /// Pure name of material. 
        /// </summary>
        [Category(category)]
        [DataBase(true)]
        [DisplayName("Naziv materijala")]
        [Description("Naziv materijala")]
        [DefaultValue("")]
        public string NazivMaterijala
        {
            get { return _nazivMaterijala; }
            set
            {
                // Assigning the current value does nothing, so repeated assignments cause no
                // database traffic.
                if (_nazivMaterijala != value)
                {
                    _nazivMaterijala = value;
                    OnPropertyValueChanged();
                    // The UPDATE runs after subscribers are notified and writes only the
                    // NazivMaterijala column.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "NazivMaterijala"));
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public float Lambda
        {
            get { return _lambda; }
            set
            {
                if (_lambda != value)
                {
                    _lambda = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Lambda"));
                }
            }
        }

        /// <summary>
        /// Read-only text view of Lambda for the grid, while the float itself is hidden.
        /// </summary>
        [Category(category)]
        [DisplayName("λ")]
        [Description("Koeficijent prolaska topline [W/mK].")]
        [DefaultValue("")]

        public string strLambda
        {
            get
            {
                // Two decimals, rounded: 0.5 shows as "0.50" and 1.234 as "1.23", with the current
                // culture's separator.
                return String.Format("{0:0.00}", _lambda);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Ro
        {
            get { return _ro; }
            set
            {
                if (_ro != value)
                {
                    _ro = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Ro"));
                }
            }
        }

        [Category(category)]
        [DisplayName("Ro")]
        [Description("Gustoća materijala [kg/m3].")]
        [DefaultValue("")]
        public string strRo
        {
            get
            {
                return String.Format("{0:0.00}", _ro);
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Mi
        {
            get { return _mi; }
            set
            {
                if (_mi != value)
                {
                    _mi = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Mi"));
                }
            }
        }

        [Category(category)]
        [DisplayName("Mi")]
        [Description("Faktor otpora difuziji vodene pare.")]
        [DefaultValue("")]
        public string strMi
        {
            get
            {
                return String.Format("{0:0.00}", _mi);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int Zrak
        {
            get { return _zrak; }
            set
            {
                if (_zrak != value)
                {
                    _zrak = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Zrak"));
                }
            }
        }

        [Browsable(false)]
        public bool ZrakBool
        {
            get
            {
                // True only for exactly 1; any other stored value reads as false.
                return (Zrak == 1) ? true : false;
            }
            set
            {
                // Writes through Zrak, so a real change also reaches the database.
                int i = value == false ? 0 : 1;
                if (Zrak != i)
                {
                    Zrak = i;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int Izolacija
        {
            get { return _izolacija; }
            set
            {
                if (_izolacija != value)
                {
                    _izolacija = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Izolacija"));
                }
            }
        }


        [Browsable(false)]
        public bool IzolacijaBool
        {
            get
            {
                return (Izolacija == 1) ? true : false;
            }
            set
            {
                int i = value == false ? 0 : 1;
                if (Izolacija != i)
                {
                    Izolacija = i;
                }
            }
        }

        [Browsable(false)]
        public GrupaMaterijalaHetero GrupaMaterijalaHetero
        {
            get { return _grupaMaterijalaHetero; }
            set
            {
                // Changes are detected by comparing with !=. The UPDATE writes the
                // IdGrupeMaterijalaHetero column, whose value comes from the new group's Id.
                if (_grupaMaterijalaHetero != value)
                {
                    _grupaMaterijalaHetero = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdGrupeMaterijalaHetero"));
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int IdGrupeMaterijalaHetero
        {
            get
            {
                return GrupaMaterijalaHetero == null ? 0 : GrupaMaterijalaHetero.Id;
            }
            set
            {
                // Looks the group up in GrupaMaterijalaHeteroCollection and assigns it through the
                // setter above, which may issue an UPDATE.
                GrupaMaterijalaHetero = GrupaMaterijalaHeteroCollection.Instance.Find(value);
            }
        }

        [Category(category)]
        [DisplayName("Grupa materijala hetero")]
        [Description("Grupa kojoj materijal pripada.")]
        [DefaultValue("")]
        public string strGrupaMaterijalaHetero
        {
            get
            {
                return _grupaMaterijalaHetero == null ? "" : _grupaMaterijalaHetero.Naziv;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int Obrisan
        {
            get { return _obrisan; }
            set
            {
                // Only notifies; unlike the other setters, it issues no UPDATE.
                if (_obrisan != value)
                {
                    _obrisan = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable(false)]
        public bool ObrisanBool
        {
            // Read-only; true only when Obrisan is exactly 1.
            get { return (Obrisan == 1) ? true : false; }
        }
        #endregion

        /// <summary>
        /// Lets lists and combo boxes that call ToString show the material's name.
        /// </summary>
        public override string ToString()
        {
            return NazivMaterijala;
        }
    }
}
