using System;
using System.ComponentModel;
using System.Data.Common;

using Basics;

using DataBase;
using DataBase.Shared;


namespace Proracuni.Otvori
{
	/// <summary>
	/// Objekt tipa UgGlazing
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class UgGlazing : Logika, IDatabaseObject
	{

		#region Constants

		public const string catOsnovniPodaci = "Osnovni podaci";

		#endregion Constants


		#region Private Variables

		// Cjelokupni popis atributa u tablici baze podataka

		// Osnovni podaci
		private int _id;					// PK int NOT NULL
		private int _glazing;				// int default 0 NOT NULL
		private float _epsilon;				// float default 0 NOT NULL
		private string _debljine;			// nvarchar(10) NOT NULL
		private float _ugZrak;				// float default 0 NOT NULL
		private float _ugArgon;				// float default 0 NOT NULL
		private float _ugKripton;			// float default 0 NOT NULL
		private float _ugSF6;				// float default 0 NOT NULL

		#endregion Private Variables


		#region Constructors

		/// <summary>
		/// Kreira novi <code>UgGlazing</code> objekt
		/// </summary>
		public UgGlazing()
			: base()
		{
			// Setup the object
			this.SetupFields();

			// Insert the object to the database
			string sql = DataBase.ManageDB.CreateSQLInsert(this);
			// The insert runs before the Id is read back, so GetLastInsertedId returns this row's
			// key. Reordering would assign a different row's Id.
			DataBase.ManageDB.ExecuteNonQuery(sql);

			// Update the Id field with the Id the db generated for this object
			_id = DataBase.ManageDB.GetLastInsertedId();

			// Add the object to the global collection
			UgGlazingCollection.Instance.Add(this);
		}

		/// <summary>
		/// Kreira novi <code>UgGlazing</code> objekt
		/// </summary>
		/// <param name="Id"></param>
		public UgGlazing(int Id) : base()
		{
			// Prvo postavmo da ima sve svojstva TablesBase klase
			this.SetupFields();

			// A missing Id leaves every field at the SetupFields defaults: zeros, an empty
			// Debljine and Id 0.
			string sql = @"SELECT * FROM UgGlazing WHERE Id = '" + Id + @"'";

			DbDataReader dr = DataBase.ManageDB.GetDataReader(sql);

			if (dr.Read())
			{
				FillObject(dr);
			}
			dr.Close();
		}

		/// <summary>
		/// Kreira novi <code>UgGlazing</code> objekt
		/// </summary>
		/// <param name="dr">DbRow sa svim atributima</param>
		public UgGlazing(DbDataReader dr)
		{
			this.FillObject(dr);
		}

		/// <summary>
		/// Inicijaliziranje novog objekta pomocu okvira za podatke
		/// </summary>
		/// <param name="dr">DbRow sa svim potrebnim atributima</param>
		private void FillObject(DbDataReader dr)
		{
			// Prvo postavmo da ima sve svojstva TablesBase klase
			this.SetupFields();

			try
			{
				// The fields are reset first, so any column the reader lacks keeps its default
				// instead of a value from an earlier load.
				Logika.InitializeObject(this, dr);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Izbrisi objekt iz baze
		/// </summary>
		/// <param name="objectToDispose">Objekt koji se treba izbrisati iz baze, nullable</param>
		public void Dispose(object objectToDispose)
		{
			// Dohvati SQL upit za brisanje
			string sqlDelete = DataBase.ManageDB.CreateSQLDelete(objectToDispose);

			// Izbrisi objekt iz baze 
			DataBase.ManageDB.ExecuteNonQuery(sqlDelete);

			// Izbrisi objekt kolekcije
			objectToDispose = null;
			// Forces a full garbage collection on each delete. Setting the parameter to null above
			// does not affect the caller's reference.
			GC.Collect();
		}

		#endregion Constructors


		#region Properties

		/// <summary>
		/// Entity name
		/// </summary>
		[Browsable(false)]
		[GlavniProjektVisible(false)]
		[IdejniProjektVisible(false)]
		[SlobodnostojeceVisible(false)]
		[EnergetskiCertifikatVisible(false)]
		[StambeneNestambeneVisible(false)]
		public override string ObjectName
		{
			get
			{
				return "Ostakljenje";
			}
		}


		[DataBase(true)]
		[PrimaryKey(true)]
		[ReadOnly(true)]
		[AutoIncrement(true)]
		[Category(UgGlazing.catOsnovniPodaci)]
		[DisplayName("#")]
		[Description("Identifikacijski broj glazinga")]
		public int Id
		{
			get
			{
				return _id;
			}
			private set
			{
				if (_id != value)
				{
					_id = value;
					OnPropertyValueChanged();
				}
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public int Glazing
		{
			get
			{
				return _glazing;
			}
			set
			{
				if (_glazing != value)
				{
					_glazing = value;
					OnPropertyValueChanged();
					// Update database
					DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate( this, "Glazing"));
				}
			}
		}

		[Category(UgGlazing.catOsnovniPodaci)]
		[DisplayName("1. Glazing")]
		[Description("Glazing")]
		[DefaultValue( "0" )]
		public string strGlazing
		{
			get
			{
				return Glazing.ToString();
			}
			set
			{
				// int.Parse uses the current culture and throws on empty, null or non-integer
				// text, so a bad entry leaves Glazing unchanged.
				Glazing = int.Parse( value );
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public float Epsilon
		{
			get
			{
				return _epsilon;
			}
			set
			{
				if (_epsilon != value)
				{
					// This setter writes to the database but raises no OnPropertyValueChanged.
					// Listeners see no change to Epsilon.
					_epsilon = value;
					// Update database
					DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate( this, "Epsilon"));
				}
			}
		}

		[Category(UgGlazing.catOsnovniPodaci)]
		[DisplayName("ε")]
		[Description("Epsilon")]
		[DefaultValue( "0" )]
		public string strEpsilon
		{
			get
			{
				// Shows two decimals only. For example, 0.035 displays as "0.04", and editing that
				// text writes back the rounded value.
				return string.Format( "{0:0.00}", Epsilon );
			}
			set
			{
				// float.Parse follows the current culture's decimal separator, so "0,5" and "0.5"
				// are read differently depending on the machine locale.
				Epsilon = float.Parse( value );
			}
		}

		[DataBase(true)]
		[Category(UgGlazing.catOsnovniPodaci)]
		[DisplayName("1.Debljine")]
		[Description("Debljine")]
		[DefaultValue("")]
		public string Debljine
		{
			get
			{
				return _debljine;
			}
			set
			{
				if (_debljine != value)
				{
					_debljine = value;
					// The change event fires before the UPDATE. A handler that reads the database
					// at that moment still sees the old value.
					OnPropertyValueChanged();
					// Update database
					DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "Debljine"));
				}
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public float UgZrak
		{
			get
			{
				return _ugZrak;
			}
			set
			{
				if (_ugZrak != value)
				{
					_ugZrak = value;
					// Update database
					DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate( this, "UgZrak"));
				}
			}
		}

		[Category(UgGlazing.catOsnovniPodaci)]
		[DisplayName("UgZrak")]
		[Description("UgZrak")]
		[DefaultValue("0")]
		public string strUgZrak
		{
			get
			{
				// The same two-decimal rounding as strEpsilon applies to every Ug text property in
				// this class.
				return string.Format( "{0:0.00}", UgZrak );
			}
			set
			{
				UgZrak = float.Parse( value );
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public float UgArgon
		{
			get
			{
				return _ugArgon;
			}
			set
			{
				if (_ugArgon != value)
				{
					_ugArgon = value;
					// Update database
					DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate( this, "UgArgon"));
				}
			}
		}

		[Category(UgGlazing.catOsnovniPodaci)]
		[DisplayName("UgArgon")]
		[Description("UgArgon")]
		[DefaultValue("0")]
		public string strUgArgon
		{
			get
			{
				return string.Format( "{0:0.00}", UgArgon );
			}
			set
			{
				UgArgon = float.Parse( value );
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public float UgKripton
		{
			get
			{
				return _ugKripton;
			}
			set
			{
				if (_ugKripton != value)
				{
					_ugKripton = value;
					// Update database
					DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate( this, "UgKripton"));
				}
			}
		}

		[Category(UgGlazing.catOsnovniPodaci)]
		[DisplayName("UgKripton")]
		[Description("UgKripton")]
		[DefaultValue("0")]
		public string strUgKripton
		{
			get
			{
				return string.Format( "{0:0.00}", UgKripton );
			}
			set
			{
				UgKripton = float.Parse( value );
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public float UgSF6
		{
			get
			{
				return _ugSF6;
			}
			set
			{
				if (_ugSF6 != value)
				{
					_ugSF6 = value;
					// Update database
					DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate( this, "UgSF6"));
				}
			}
		}

		[Category(UgGlazing.catOsnovniPodaci)]
		[DisplayName("UgSF6")]
		[Description("UgSF6")]
		[DefaultValue("0")]
		public string strUgSF6
		{
			get
			{
				return string.Format( "{0:0.00}", UgSF6 );
			}
			set
			{
				UgSF6 = float.Parse( value );
			}
		}

		#endregion Properties
		

		#region Helper Methods

		/// <summary>
		/// Postavljanje svih atributa objekta
		/// </summary>
		private void SetupFields()
		{
			this.CorrespondingTable = "UgGlazing";

			// These defaults apply to both new and loaded objects, because FillObject calls
			// SetupFields before reading the row.
			_glazing = 0;
			_epsilon = 0;
			_debljine = string.Empty;
			_ugZrak = 0;
			_ugArgon = 0;
			_ugKripton = 0;
			_ugSF6 = 0;
		}

		#endregion Helper Methods

	}
}
