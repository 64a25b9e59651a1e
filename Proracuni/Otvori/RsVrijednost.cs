/*
 * Holds one row of the RsVrijednosti table: the integer Debljina and five float values a to e,
 * each kept in a field and written back to the database as soon as a setter sees a different
 * value. An object is created in one of three ways. The parameterless constructor inserts a zeroed
 * row, reads back its generated key and registers the object in RsVrijednostCollection. The Id
 * constructor queries the table itself, and the reader constructor fills from a row the caller has
 * already positioned. Only the str-prefixed properties are shown in the property grid; they format
 * the hidden numeric properties as text and parse input back, so every edit passes through the
 * numeric setters and their updates.
 */
using System;
using System.Data.Common;
using System.ComponentModel;
using Basics;
using DataBase;

namespace Proracuni.Otvori
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand an RsVrijednost, when it is shown as a
    /// property of another object, into its own properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
	public class RsVrijednost : Logika, IDatabaseObject
	{
        #region Constants

        /// <summary>
        /// Grid category shared by Id and all six str-prefixed properties.
        /// </summary>
        public const string catOsnovniPodaci = "Osnovni podaci";
        #endregion Constants

        #region Variables

        /// <summary>
        /// Set from GetLastInsertedId after an insert, or filled from the Id column when read;
        /// stays 0 when the Id constructor finds no row.
        /// </summary>
        private int _id;

        private int _debljina;
        private float _a;
        private float _b;
        private float _c;
        private float _d;
        private float _e;
        #endregion Variables

        #region Constructors
        /// <summary>
		/// Inicijalizira objekt RsVrijednost i ubacuje ga u bazu podataka
		/// </summary>
		public RsVrijednost()
		{
			// SetupFields runs first so the table name and the zeroed fields are in place when the
			// insert statement is built from this object, so the new row starts with all six
			// values at 0.
			this.SetupFields();

			string strSQLInsert = ManageDB.CreateSQLInsert(this);
			ManageDB.ExecuteNonQuery(strSQLInsert);

			// The generated key is written to _id directly, bypassing the private Id setter, so no
			// change event fires for it.
			this._id = ManageDB.GetLastInsertedId();
           
            // Only this constructor registers the object in RsVrijednostCollection; the two
            // reading constructors do not.
            RsVrijednostCollection.Instance.Add(this);
		}

		/// <summary>
		/// Inicijalizzira objekt RsVrijednost tako da čita podatke iz baze podataka, pomoću Id-a unesenog 
        /// kao parametar metode - preko konstruktora.
		/// </summary>
		/// <param name="Id">Id očitavanog RsVrijednost-a</param>
		public RsVrijednost(Int32 Id)
		{
			this.SetupFields();

			string strSQL = "SELECT * FROM RsVrijednosti WHERE Id = '" + Id + "'";
			using (DbDataReader dr = ManageDB.GetDataReader(strSQL))
			{

				// If no row matches, the object keeps the zeroes from SetupFields and Id 0; when a
				// row is found, FillObject runs SetupFields again before filling.
				if(dr.Read()) this.FillObject(dr);
			}
            
		}

		/// <summary>
		/// Inicijalizzira objekt RsVrijednost tako da čita podatke iz baze podataka, pomoću Id-a unesenog 
        /// kao parametar metode - preko DataReader-a koji je takođe unesen kao parametar metode.
		/// </summary>
		/// <param name="dr">DataReader preko kojeg se ekstrapoliraju podatci RsVrijednost-a iz baze podataka</param>
        public RsVrijednost(DbDataReader dr)
		{
			// The reader must already point at a row, as the Id constructor ensures with Read;
			// FillObject reads only the current row and does not advance it.
			this.FillObject(dr);
		}

		private void FillObject(DbDataReader dr)
		{
			// Sets the table name and zeroes the values before the row is applied, which also
			// covers this path where no constructor called SetupFields.
			this.SetupFields();

			try
			{
                Basics.Logika.InitializeObject(this, dr);

			}
			catch (System.Exception)
			{
				// The bare throw passes any failure from InitializeObject to the caller with its
				// stack trace, so a bad row aborts construction.
				throw;
			}
		}
        #endregion Constructors

        #region Methods
        /// <summary>
		/// Metoda koja briše objekt unesen kao parametar metode iz baze podataka
		/// </summary>
		/// <param name="objectToDispose"></param>
		public void Dispose(Object objectToDispose)
		{
			// Deletes the row of objectToDispose, which need not be this instance; nothing here
			// removes an object from RsVrijednostCollection.
			ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
		}
        #endregion Methods

        #region Properties
        /// <summary>
        /// Together with Browsable(false), these attributes keep the fixed display name out of the
        /// property grid.
        /// </summary>
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [Browsable(false)]
        public override string ObjectName
        {
            get { return "Rs vrijednost"; }
        }

        [DataBase(true)]
        [AutoIncrement(true)]
        [PrimaryKey(true)]
        [DisplayName("#")]
        [Description("Identifikacijski broj rs vrijednsoti")]
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        public Int32 Id
        {
            get { return this._id; }
            private set
            {
                if (this._id != value)
                {
                    this._id = value;
                    OnPropertyValueChanged();
                }
            }
        }
        
        [DataBase(true)]
        [Browsable(false)]
        public Int32 Debljina
        {
            get { return this._debljina; }
            // Only a changed value raises OnPropertyValueChanged and issues an update of the
            // Debljina column, so assigning the same number makes no database call.
            set { if (this._debljina != value) { this._debljina = value; OnPropertyValueChanged();
                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Debljina")); } }
        }

        [Category(catOsnovniPodaci)]
        [DisplayName("1. Razmak između stakala")]
        [Description("Razmak između stakala")]
        [DefaultValue("0")]
        public String strDebljina
        {
            get { return this.Debljina.ToString(); }
            // Int32.Parse throws on text such as "12.5" or an empty string, and Debljina then
            // keeps its old value.
            set { this.Debljina = Int32.Parse(value); }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float a
        {
            get { return this._a; }
            set
            {
                // Unlike Debljina, a change here writes the a column at once but raises no
                // OnPropertyValueChanged; the float comparison is exact.
                if (this._a != value) {
                    this._a = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "a"));
                }
            }
        }
        [Category(catOsnovniPodaci)]
        [DisplayName("a")]
        [Description("a vrijednost Rs vrijednost")]
        [DefaultValue("0")]
        public String strA
        {
            get
            {
                // Shows two decimals only: a stored 1.236 reads "1.24" while the field keeps
                // 1.236.
                return this.a.ToString("0.00");
            }
            set
            {
                // Single.Parse follows the current culture's decimal separator; entering the shown
                // "1.24" over 1.236 counts as a change and updates the column.
                this.a = Single.Parse(value);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float b
        {
            get { return this._b; }
            set
            {
                if (this._b != value) {
                    this._b = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "b"));
                }
            }
        }

        [Category(catOsnovniPodaci)]
        [DisplayName("b")]
        [Description("b vrijednost Rs vrijednost")]
        [DefaultValue("0")]
        public String strB
        {
            get
            {
                return this.b.ToString("0.00");
            }
            set
            {
                this.b = Single.Parse(value);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float c
        {
            get { return this._c; }
            set
            {
                // Same rule as a: an exact float comparison decides whether the c column is
                // updated.
                if (this._c != value) {
                    this._c = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "c"));
                }
            }
        }
        [Category(catOsnovniPodaci)]
        [DisplayName("c")]
        [Description("c vrijednost Rs vrijednost")]
        [DefaultValue("0")]
        public String strC
        {
            get
            {
                return this.c.ToString("0.00");
            }
            set
            {
                this.c = Single.Parse(value);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float d
        {
            get { return this._d; }
            set
            {
                if (this._d != value)
                {
                    this._d = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "d"));
                }
            }
        }

        [Category(catOsnovniPodaci)]
        [DisplayName("d")]
        [Description("d vrijednost Rs vrijednost")]
        [DefaultValue("0")]
        public String strD
        {
            get
            {
                return this.d.ToString("0.00");
            }
            set
            {
                this.d = Single.Parse(value);
            }
        }
        [DataBase(true)]
        [Browsable(false)]
        public float e
        {
            get { return this._e; }
            set
            {
                // Same rule as a, for the e column.
                if (this._e != value)
                {
                    this._e = value;
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "e"));
                }
            }
        }
        [Category(catOsnovniPodaci)]
        [DisplayName("e")]
        [Description("e vrijednost Rs vrijednost")]
        [DefaultValue("0")]
        public String strE
        {
            get
            {
                return this.e.ToString("0.00");
            }
            set
            {
                // As with the other values, unparsable text throws and leaves e unchanged.
                this.e = Single.Parse(value);
            }
        }
        #endregion Properties

        #region Functions
        private void SetupFields()
		{
			// Same table name that the Id constructor queries.
			this.CorrespondingTable = "RsVrijednosti";

            // _id is left alone here, so calling SetupFields never loses an assigned key.
            _debljina = 0;
            _a = 0;
            _b = 0;
            _c = 0;
            _d = 0;
            _e = 0;
        }
        #endregion Functions
    }
}
