/*
 * Represents one row of the VrstePlinova table: a gas kind with a name and a value Lambda, shown
 * in the grid as λ. A new instance inserts a row and registers in VrstaPlinaCollection.Instance.
 * The other constructors load an existing row by id or from a reader already positioned on a row.
 * Lambda itself is hidden from the grid. It is edited as text through strLambda, which formats and
 * parses it using the current culture.
 */
using System;
using System.Data.Common;
using System.ComponentModel;

using Basics;
using DataBase;
using Proracuni;

namespace Proracuni.Otvori
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class VrstaPlina : Logika, IDatabaseObject
    {

        public const string catOsnovniPodaci = "Osnovni podaci";

        /// <summary>
        /// Defaults to 0, and loads overwrite it from the row.
        /// </summary>
        int _id;
        float _lambda;
        string _nazivPlina = "";

        #region Constructors
        public VrstaPlina()
            : base()
        {
            // SetupFields sets the table name before the insert. The insert's id then becomes Id,
            // and only this constructor adds the object to the collection.
            SetupFields();

            string ins = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(ins);

            _id = ManageDB.GetLastInsertedId();

            VrstaPlinaCollection.Instance.Add(this);
        }

        public VrstaPlina(int Id)
            : base()
        {
            SetupFields();
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM VrstePlinova WHERE Id = '" + Id + "'");
            // If no row has that Id, FillObject is skipped and the object keeps an empty name,
            // Lambda 0 and Id 0.
            if (dr.Read()) this.FillObject(dr);
            dr.Close();
        }

        /// <summary>
        /// Expects a reader the caller has already advanced to a row.
        /// </summary>
        public VrstaPlina(DbDataReader dr)
        {
            this.FillObject(dr);
        }

        private void FillObject(DbDataReader dr)
        {
            SetupFields();

            try {
                InitializeObject(this, dr); 
            }
            catch (Exception)
            {
                
                throw ;
            }
        }

        public void Dispose(object objectToDispose)
        {
            string del = ManageDB.CreateSQLDelete(objectToDispose);
            ManageDB.ExecuteNonQuery(del);
            objectToDispose = null;
            GC.Collect();
        }
        #endregion

        [IdejniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        public override string ObjectName { get { return "Vrsta plina"; } }

        [Description("Identifikacijski broj plina")]
        [DataBase(true)]
        [AutoIncrement(true)]
        [DisplayName("#")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        [PrimaryKey(true)]
        public int Id
        {
            get { return _id; }
            private set { if (_id != value) { _id = value; OnPropertyValueChanged(); } }
        }

        [Description("Naziv plina")]
        [DisplayName("Naziv plina")]
        [DataBase(true)]
        [DefaultValue("")]
        [Category(catOsnovniPodaci)]
        public string NazivPlina
        {
            get { return _nazivPlina; }
            set
            {
                if (_nazivPlina != value)
                {
                    _nazivPlina = value;

                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Lambda
        {
            get { return _lambda; }
            set
            {
                if (_lambda != value)
                {
                    _lambda = value;

                    string st = ManageDB.CreateSQLUpdate(this, "Lambda");
                    ManageDB.ExecuteNonQuery(st);
                }
            }
        }

        [Description("Lambda")]
        [DisplayName("λ")]
        [DefaultValue("0")]
        [Category(catOsnovniPodaci)]
        public string strLambda
        {
            // Shows two decimals in the current culture. A Lambda of 0.016 displays as 0.02 or
            // 0,02, so the text can hide digits that the stored float still has.
            get { return string.Format("{0:0.00}",Lambda); }
            // Parses with the current culture and writes through Lambda, so the column is updated
            // only when the parsed value differs. Text that does not parse makes float.Parse throw
            // a FormatException.
            set { Lambda = float.Parse(value); }
        }

        /// <summary>
        /// Sets the table name and resets the name and Lambda. It runs again in FillObject before
        /// the row is copied in.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "VrstePlinova";
            _nazivPlina = "";
            _lambda = 0.00F;
        }
    }
}
