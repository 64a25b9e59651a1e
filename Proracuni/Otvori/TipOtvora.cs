using System;
using System.ComponentModel;
using System.Data.Common;

using Basics;
using DataBase;


namespace Proracuni.Otvori
{
	/// <summary>
	/// Objekt tipa Otvora
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class TipOtvora : Logika, IDatabaseObject
	{
        

		#region Constants

		public const string category = "Osnovni podaci o tipu otvora";
		public const string categoryDesc = "Omogućuje promjenu osnovnih podataka tipa otvora";
        		
		public const string catOsnovniPodaci = "Osnovni podaci";

        #endregion Constants


		#region Private Variables

		// Cjelokupni popis atributa u tablici baze podataka

		// Osnovni podaci
		private int _id;						// PK int NOT NULL
		private int _chkUnos;					// int NOT NULL
		private int _chkProzor;					// int NOT NULL
		private int _certifikatProzor;			// int NOT NULL
		private int _certifikatVrata;			// int NOT NULL
		private int _certifikatKupola;			// int NOT NULL
		private int _certifikatVjetrobran;		// int NOT NULL 
		private int _certifikatRolete;			// int NOT NULL 
		private int _plastStaklenika;			// int NOT NULL
		private float _udioOstakljenja;			// float NOT NULL
		private float _M_U_v_v;					// float NOT NULL
		private float _M_U_v_m;					// float NOT NULL
		private float _M_U_m_v;					// float NOT NULL
		private float _M_U_m_m;					// float NOT NULL
		private float _M_Ug_v_v;				// float NOT NULL
		private float _M_Ug_v_m;				// float NOT NULL
		private float _M_Ug_m_v;				// float NOT NULL
		private float _M_Ug_m_m;				// float NOT NULL
        private string _vrstaOtvora = "";     
        
		#endregion Private Variables
		

		#region Constructors

		/// <summary>
		/// Kreira novi <code>TipOtvora</code> objekt
		/// </summary>
		public TipOtvora()
			: base()
		{
			// Setup the object
			this.SetupFields();

			// Insert the object to the database
			string sql = DataBase.ManageDB.CreateSQLInsert(this);
			// The row must be inserted before GetLastInsertedId is read, so the Id matches this
			// insert and the object is in the collection only with a real key.
			DataBase.ManageDB.ExecuteNonQuery(sql);
			
			// Update the Id field with the Id the db generated for this object
			_id = DataBase.ManageDB.GetLastInsertedId();

			// Add the object to the global collection
			TipOtvoraCollection.Instance.Add(this);
		}

		/// <summary>
		/// Kreira novi <code>TipOtvora</code> objekt
		/// </summary>
		/// <param name="dr">DbRow sa svim atributima</param>
		public TipOtvora(DbDataReader dr)
		{
			this.FillObject(dr);
		}

		/// <summary>
		/// Kreira novi <code>TipOtvora</code> objekt
		/// </summary>
		/// <param name="Id">primary key</param>
		public TipOtvora(int Id)
			: base()
		{
			// Prvo postavmo da ima sve svojstva TablesBase klase
			this.SetupFields();

			// If no row matches, Read returns false and the object keeps its SetupFields defaults
			// with Id 0.
			string sql = @"SELECT * FROM TipoviOtvora WHERE Id = '" + Id + @"'";

			using (DbDataReader dr = DataBase.ManageDB.GetDataReader(sql))
			{
				if (dr.Read())
				{
					FillObject(dr);
				}
			}
		}

		/// <summary>
		/// Inicijaliziranje novog objekta pomocu okvira za podatke
		/// </summary>
		/// <param name="dr">DbRow sa svim potrebnim atributima</param>
		private void FillObject(DbDataReader dr)
		{
			// Prvo postavmo da ima sve svojstva TablesBase klase
			this.SetupFields();

			// The catch only rethrows, so any failure from InitializeObject reaches the caller
			// unchanged.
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
		/// Izbrisi objekt iz baze
		/// </summary>
		public void Dispose(object objectToDispose)
		{
			// Dohvati SQL upit za brisanje
			string sqlDelete = DataBase.ManageDB.CreateSQLDelete(objectToDispose);

			// Izbrisi objekt iz baze 
			DataBase.ManageDB.ExecuteNonQuery(sqlDelete);

			// Izbrisi objekt kolekcije
			objectToDispose = null;
			// Forces a full collection on every delete, which blocks the calling thread while it
			// runs.
			GC.Collect();
		}

		#endregion Constructors


		#region Properties

		/// <summary>
		/// Entity name
		/// </summary>
        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        [IdejniProjektVisible(false)]
        [GlavniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [EnergetskiCertifikatVisible(false)]
		public override string ObjectName
		{
			get
			{
				return "Tip otvora";
			}
		}


		[DataBase(true)]
		[PrimaryKey(true)]
		[ReadOnly(true)]
		[AutoIncrement(true)]
		[Category(TipOtvora.catOsnovniPodaci)]
		[DisplayName("#")]
		[Description("Identifikacijski broj tipa otvora")]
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

		/// <summary>
		/// Naziv objekta
		/// </summary>
		[DataBase(true)]
		[Category(category)]
		[DisplayName("Vrsta otvora")]
		[Description("Naziv vrste otvora")]
		[DefaultValue("")]
		public string VrstaOtvora
		{
			get
			{
				return _vrstaOtvora;
			}
			set
			{
				if (_vrstaOtvora != value)
				{
					_vrstaOtvora = value;
				}
			}
		}

		[DataBase(true)]
		public int ChkUnos
		{
			get
			{
				return _chkUnos;
			}
			// Unlike the UgGlazing setters, the setters in this class change only the field and
			// write nothing to the database.
			set
			{
				if (_chkUnos != value)
				{
					_chkUnos = value;
				}
			}
		}

		[DataBase(true)]
		public int ChkProzor
		{
			get
			{
				return _chkProzor;
			}
			set
			{
				if (_chkProzor != value)
				{
					_chkProzor = value;
				}
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public int CertifikatProzor
		{
			get
			{
				return _certifikatProzor;
			}
			private set
			{
				if (_certifikatProzor != value)
				{
					_certifikatProzor = value;
				}
			}
		}

		[Browsable(false)]
		public bool ChkCertifikatProzor
		{
			get
			{
				// Any nonzero stored value, negative included, counts as set.
				if (CertifikatProzor == 0) return false;
				return true;
			}
		}
        

		[DataBase(true)]
		[Browsable(false)]
		public int CertifikatVrata
		{
			get
			{
				return _certifikatVrata;
			}
			private set
			{
				if (_certifikatVrata != value)
				{
					_certifikatVrata = value;
				}
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public int CertifikatKupola
		{
			get
			{
				return _certifikatKupola;
			}
			private set
			{
				if (_certifikatKupola != value)
				{
					_certifikatKupola = value;
				}
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public int CertifikatVjetrobran
		{
			get
			{
				return _certifikatVjetrobran;
			}
			private set
			{
				if (_certifikatVjetrobran != value)
				{
					_certifikatVjetrobran = value;
				}
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public int CertifikatRolete
		{
			get
			{
				return _certifikatRolete;
			}
			private set
			{
				if (_certifikatRolete != value)
				{
					_certifikatRolete = value;
				}
			}
		}

		[Browsable(false)]
		public bool ChkCertifikatVrata
		{
			get
			{
				if (CertifikatVrata == 0) return false;
				return true;
			}
		}

		[Browsable(false)]
		public bool ChkCertifikatKupola
		{
			get
			{
				if (CertifikatKupola == 0) return false;
				return true;
			}
		}

		[Browsable(false)]
		public bool ChkCertifikatVjetrobran
		{
			get
			{
				if (CertifikatVjetrobran == 0) return false;
				return true;
			}
		}

		[Browsable(false)]
		public bool ChkCertifikatRolete
		{
			get
			{
				if (CertifikatRolete == 0) return false;
				return true;
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public int PlastStaklenika
		{
			get
			{
				return _plastStaklenika;
			}
			private set
			{
				if (_plastStaklenika != value)
				{
					_plastStaklenika = value;
				}
			}
		}


		[Browsable(false)]
		public bool ChkPlastStaklenika
		{
			get
			{
				if (PlastStaklenika == 0) return false;
				return true;
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public float UdioOstakljenja
		{
			get
			{
				return _udioOstakljenja;
			}
			private set
			{
				if (_udioOstakljenja != value)
				{
					_udioOstakljenja = value;
				}
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public float M_U_v_v
		{
			get
			{
				return _M_U_v_v;
			}
			private set
			{
				if (_M_U_v_v != value)
				{
					_M_U_v_v = value;
				}
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public float M_U_v_m
		{
			get
			{
				return _M_U_v_m;
			}
			private set
			{
				if (_M_U_v_m != value)
				{
					_M_U_v_m = value;
				}
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public float M_U_m_v
		{
			get
			{
				return _M_U_m_v;
			}
			private set
			{
				if (_M_U_m_v != value)
				{
					_M_U_m_v = value;
				}
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public float M_U_m_m
		{
			get
			{
				return _M_U_m_m;
			}
			private set
			{
				if (_M_U_m_m != value)
				{
					_M_U_m_m = value;
				}
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public float M_Ug_v_v
		{
			get
			{
				return _M_Ug_v_v;
			}
			private set
			{
				if (_M_Ug_v_v != value)
				{
					_M_Ug_v_v = value;
				}
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public float M_Ug_v_m
		{
			get
			{
				return _M_Ug_v_m;
			}
			private set
			{
				if (_M_Ug_v_m != value)
				{
					_M_Ug_v_m = value;
				}
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public float M_Ug_m_v
		{
			get
			{
				return _M_Ug_m_v;
			}
			private set
			{
				if (_M_Ug_m_v != value)
				{
					_M_Ug_m_v = value;
				}
			}
		}

		[DataBase(true)]
		[Browsable(false)]
		public float M_Ug_m_m
		{
			get
			{
				return _M_Ug_m_m;
			}
			private set
			{
				if (_M_Ug_m_m != value)
				{
					_M_Ug_m_m = value;
				}
			}
		}


		#endregion Properties


		#region Helper Methods

		/// <summary>
		/// Postavljanje svih atributa objekta
		/// </summary>
		private void SetupFields()
		{
			// Resets the name before InitializeObject runs, so a column missing from the reader
			// leaves VrstaOtvora empty rather than null.
			this.CorrespondingTable = "TipoviOtvora";

            _vrstaOtvora = "";
		}

		/// <summary>
		/// Returns one of the four stored U limits, picked by two temperature thresholds. The four
		/// columns must be loaded before calling, or the result is 0.
		/// </summary>
		public float IzracunajMaxUw(float thetaI, float thetaE)
		{
			float returnValue = 0;

			// Indoor temperatures of 18 or more take the "_v_" limits and anything lower takes the
			// "_m_" limits. Exactly 18 counts as the higher band.
			if (thetaI >= 18)
			{
				// Outdoor temperatures strictly above 3 take the last "v" column, and exactly 3
				// falls to "m". For example, thetaI = 20 and thetaE = 3 return M_U_v_m.
				if (thetaE > 3)
				{
					returnValue = this.M_U_v_v;
				}
				else
				{
					returnValue = this.M_U_v_m;
				}
			}
			else
			{
				if (thetaE > 3)
				{
					returnValue = this.M_U_m_v;
				}
				else
				{
					returnValue = this.M_U_m_m;
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Same threshold split as IzracunajMaxUw, but over the M_Ug_* columns. For example, thetaI
		/// = 17.9 and thetaE = 5 return M_Ug_m_v.
		/// </summary>
		public float IzracunajMaxUg(float thetaI, float thetaE)
		{
			float returnValue = 0;

			if (thetaI >= 18)
			{
				if (thetaE > 3)
				{
					returnValue = this.M_Ug_v_v;
				}
				else
				{
					returnValue = this.M_Ug_v_m;
				}
			}
			else
			{
				if (thetaE > 3)
				{
					returnValue = this.M_Ug_m_v;
				}
				else
				{
					returnValue = this.M_Ug_m_m;
				}
			}

			return returnValue;
		}

		#endregion Helper Methods
	}
}
