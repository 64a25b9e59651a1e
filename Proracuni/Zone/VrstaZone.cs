/*
 * Defines two record types, each holding one row of its own database table, and a shared, lazily
 * loaded collection for each type. On first access a collection's Instance reads every row of its
 * table and builds one object per row through the reader constructor. That constructor fills
 * fields either by reading named columns (LoadData, in the FOLDed_SQL application state) or
 * through Logika.InitializeObject. The parameterless constructors insert a new row, take the
 * generated Id and add the object to the shared collection. Disposing a collection empties it and
 * clears the static reference, so the next access reloads the table.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.ComponentModel;
using System.Windows.Forms;

using Basics;
using DataBase;


namespace Proracuni.Zone
{
	/// <summary>
	/// Holds one row of VrsteObjektaTemperature: a space type name, three float temperatures and
	/// two int flags; the ExpandableObjectConverter lets a property grid expand it in place.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class VrstaObjektaTemperature : Logika
	{
		/// <summary>
		/// Grid category shared by the Id and VrstaProstora properties.
		/// </summary>
		public const string category = "Osnovni podaci";

		private int _id;
		private string _vrstaProstora;
		private float _ti_Grijanje; //input temp.
        private float _ti_HladjenjeKontinentalna; //input temp.
        private float _ti_HladjenjePrimorska; //input temp.
		/// <summary>
		/// Stored as an int column; ChkRucniUnos turns any nonzero value into true.
		/// </summary>
		private int _rucniUnos;
		private int _default; //default vrsta objekta za prikaz pri prvom ucitavanju

		/// <summary>
		/// Creates and persists a new row; unlike VrstaZona it does not set the name before the
		/// insert, so VrstaProstora is still null here.
		/// </summary>
		public VrstaObjektaTemperature()
		{
			// Sets the table name before any database call made by this constructor.
			SetupFields();
			
            // The shared collection is loaded before the row is inserted, so the new row is not
            // read back from the table; the object is then added to it once the database assigns the Id.
            VrstaObjektaTemperatureCollection collection = VrstaObjektaTemperatureCollection.Instance;
            string SQL = ManageDB.CreateSQLInsert(this);
			ManageDB.ExecuteNonQuery(SQL);
            // Until this assignment the object's Id is 0, the int default.
            this._id = ManageDB.GetLastInsertedId();

            // The object is added only after Id is set, so Find(int) can locate it by that value.
            VrstaObjektaTemperatureCollection.Instance.Add(this);
			
		}

		/// <summary>
		/// Loads one row by Id; if no row matches, the fields keep their defaults (Id 0, name null)
		/// and no error is raised.
		/// </summary>
		public VrstaObjektaTemperature(int Id)
		{
			SetupFields();

			DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + this.CorrespondingTable + " WHERE Id = '" + Id + "'");

			// Only the first returned row is used.
			if (dr.Read()) 
				this.FillObject(dr);
			dr.Close();
		}

		
		/// <summary>
		/// Used while the collection loads; the caller owns the reader, has already advanced it to
		/// the row and closes it afterwards.
		/// </summary>
		public VrstaObjektaTemperature(DbDataReader dr)
		{
			SetupFields();

			//otvaranje dok foglden mod bazu da direkt ucitaj sve
			if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.FOLDed_SQL)
				this.LoadData(dr);
			else
				this.FillObject(dr);
		}

		#region helpers

		/// <summary>
		/// Called by each constructor except the reader one, and again by FillObject, so the table
		/// name is set on every path through FillObject.
		/// </summary>
		private void SetupFields()
		{			
			this.CorrespondingTable = "VrsteObjektaTemperature";
		}

		/// <summary>
		/// Maps the current reader row onto this object's properties; the catch rethrows unchanged,
		/// so any mapping error reaches the constructor's caller.
		/// </summary>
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
        /// Deletes the row of the object passed in, not necessarily this one, and leaves the shared
        /// collection's list untouched.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            string SQL;
            //delete from db			
            SQL = ManageDB.CreateSQLDelete(objectToDispose);
            ManageDB.ExecuteNonQuery(SQL);

            objectToDispose = null;
            GC.Collect();
        }

		#endregion

		
		/***********************public Metode klase*************************/
		public void LoadData(DbDataReader dr)
		{
			this.Id = int.Parse(dr["Id"].ToString());
			this.VrstaProstora = dr["VrstaProstora"].ToString();
			this.Ti_Grijanje = float.Parse(dr["Ti_Grijanje"].ToString());
            this.Ti_HladjenjeKontinentalna = float.Parse(dr["Ti_HladjenjeKontinentalna"].ToString());
            this.Ti_HladjenjePrimorska = float.Parse(dr["Ti_HladjenjePrimorska"].ToString());
			this.RucniUnos = int.Parse(dr["RucniUnos"].ToString());
			this.Default = int.Parse(dr["Default"].ToString());
		}

		/// <summary>
		/// Hidden from every grid and project view; returns a fixed display title for this kind of
		/// object.
		/// </summary>
		[EnergetskiCertifikatVisible(false)]
		[Browsable(false)]
		[GlavniProjektVisible(false)]
		[IdejniProjektVisible(false)]
		[StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
		public override String ObjectName
		{
			get
			{
				return "Unutarnje proračunske temperature";
			}
				
		}

		/// <summary>
		/// Primary key generated by the database on insert; read-only in the grid.
		/// </summary>
		[Category(category)]
		[Description("Identifikacijski broj.")]
		[DefaultValue("")]
		[DisplayName("ID")]
		[ReadOnly(true)]
		[DataBase(true)]
		[PrimaryKey(true)]
		[AutoIncrement(true)]
		public int Id
		{
			get {return this._id;}
			set {this._id = value;}
		}
		
		[DisplayName("Vrsta prostora")]
		[Description("Vrsta prostora u objektu.")]
		[DefaultValue("")]
		[Category(category)]
		[DataBase(true)]
		public string VrstaProstora
		{
			get {return this._vrstaProstora;}
			set 
			{
				if (this._vrstaProstora != value)
				{
					this._vrstaProstora = value;
				}
			}
		}

		
		[DataBase(true)]
		public float Ti_Grijanje
		{
			get {return this._ti_Grijanje;}
			set 
			{
				if (this._ti_Grijanje != value)
				{
					this._ti_Grijanje = value;
				}
			}
		}
		
		[DataBase(true)]
        public float Ti_HladjenjeKontinentalna
		{
            get { return this._ti_HladjenjeKontinentalna; }
			set 
			{
                if (this._ti_HladjenjeKontinentalna != value)
				{
                    this._ti_HladjenjeKontinentalna = value;
				}
			}
		}
		
		[DataBase(true)]
        public float Ti_HladjenjePrimorska
		{
            get { return this._ti_HladjenjePrimorska; }
			set 
			{
                if (this._ti_HladjenjePrimorska != value)
				{
                    this._ti_HladjenjePrimorska = value;
				}
			}
		}

		[DataBase(true)]
		public int RucniUnos
		{
            get { return this._rucniUnos; }
			set 
			{
                if (this._rucniUnos != value)
				{
                    this._rucniUnos = value;
				}
			}
		}

        /// <summary>
        /// Any nonzero RucniUnos, for example 1 or -1, gives true; only 0 gives false.
        /// </summary>
        public bool ChkRucniUnos
        {
            get
            {
                if (this.RucniUnos == 0)
                    return false;
                return true;
            }
        }

		[DataBase(true)]
		public int Default
		{
            get { return this._default; }
			set 
			{
                if (this._default != value)
				{
                    this._default = value;
				}
			}
		}

        /// <summary>
        /// Read by GetDefaultVrstaObjekta to pick the default entry.
        /// </summary>
        public bool ChkDefault
        {
            get
            {
                if (this.Default == 0)
                    return false;
                return true;
            }
        }

		/// <summary>
		/// Returns the space type name, which is null for an object whose row was not found.
		/// </summary>
		public override string ToString()
		{
			return this._vrstaProstora;
		}
	}

	/// <summary>
	/// Single shared list of every VrstaObjektaTemperature row, reached only through Instance.
	/// </summary>
	public class VrstaObjektaTemperatureCollection : Collection
	{
		private static VrstaObjektaTemperatureCollection instance;

		private VrstaObjektaTemperatureCollection()
		{
			this.ChildObject = this;
		}

		/// <summary>
		/// The first access creates the list, then builds and adds one object per table row. Later
		/// accesses return the same list without querying again. If reading fails partway, the
		/// partly filled list stays assigned.
		/// </summary>
		public static VrstaObjektaTemperatureCollection Instance
		{
			get 
			{
				if (instance == null)
				{	
					instance = new VrstaObjektaTemperatureCollection();
					
					DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM VrsteObjektaTemperature");
					
					while (dr.Read())
					{
						VrstaObjektaTemperature vrstaObjekta = new VrstaObjektaTemperature(dr); 
						instance.Add(vrstaObjekta);
					}
					
					dr.Close();
				}
				return instance; 
			}
			private set { instance = value; }		
		}

		/// <summary>
		/// Clearing the list and nulling the static field makes the next Instance access reload
		/// every row from the table.
		/// </summary>
		public override void Dispose()
		{
            this.List.Clear();

			Instance = null;
		}

		/// <summary>
		/// Returns the first entry with a nonzero Default in list order, or null when no entry has
		/// one.
		/// </summary>
		public VrstaObjektaTemperature GetDefaultVrstaObjekta()
		{
			VrstaObjektaTemperature retVrstaObjekta = null;

			foreach (VrstaObjektaTemperature vrstaObjekta in instance)
			{
				if (vrstaObjekta.ChkDefault)
				{
					retVrstaObjekta = vrstaObjekta;
					break;
				}
			}

			return retVrstaObjekta;
		}

		/// <summary>
		/// Creating the object inserts its row and adds it to the shared collection.
		/// </summary>
		public override void Add()
		{
			// The new object is not returned; callers reach it through the list, where the
			// constructor has already put it.
			new VrstaObjektaTemperature();
		}

		//indexer
		public VrstaObjektaTemperature this[int index]
		{
			// The as cast yields null rather than throwing if the stored item is of another type.
			get {return base[index] as VrstaObjektaTemperature;}
		}

		public VrstaObjektaTemperature Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as VrstaObjektaTemperature;
		}

		public VrstaObjektaTemperature Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as VrstaObjektaTemperature;
		}
		
		public VrstaObjektaTemperature Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as VrstaObjektaTemperature;
		}

        /// <summary>
        /// Linear scan returning the first item whose Id matches, or null. A call with an int
        /// argument, such as Find(5), binds to this overload rather than Find(object).
        /// </summary>
        public VrstaObjektaTemperature Find(int Id)
		{
            foreach (VrstaObjektaTemperature vrstaObjekta in this)
            {
                if (vrstaObjekta.Id == Id)
                    return vrstaObjekta;
            }
            return null;
		}
	}

    /// <summary>
    /// Holds one row of VrsteZona: a zone type name and four int flags, each read as a bool through
    /// its Chk property.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class VrstaZona : Logika
    {
        /// <summary>
        /// Grid category for the Id and VrstaZone properties.
        /// </summary>
        public const string category = "Osnovni podaci o vrsti zone";
        public const string categoryDesc = "Omogućuje promjenu osnovnih podataka vrste zone";

        private int _id; //unique identificator
        private string _vrstaZone;    //name of VrstaZona
        private int _stambena;
        private int _nestambena;
        private int _do50m;
        private int _default;       //'default' vrsta zone za prikaz pri prvom ucitavanju zone


        /*****************************/
        /* constructors and releaser */
        /*****************************/

        public VrstaZona()
        {
            SetupFields();

            this._vrstaZone = "";
            string SQL = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(SQL);
            // The Id comes from the row just inserted; before this it is 0.
            this._id = ManageDB.GetLastInsertedId();

            VrstaZonaCollection.Instance.Add(this);
        }

        /// <summary>
        /// Loads one row by Id; a missing row leaves the defaults (Id 0, name null).
        /// </summary>
        public VrstaZona(int Id)
        {
            SetupFields();

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM VrsteZona WHERE Id = '" + Id + "'");

            if (dr.Read())
                this.FillObject(dr);
            dr.Close();
        }

        /// <summary>
        /// Chooses the loading path from the application state, like the VrstaObjektaTemperature
        /// reader constructor.
        /// </summary>
        public VrstaZona(DbDataReader dr)
        {
            //otvaranje dok foglden mod bazu da direkt ucitaj sve
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.FOLDed_SQL)
                this.LoadData(dr);
            else
                this.FillObject(dr);
        }

        #region helpers
        private void SetupFields()
        {
            this.CorrespondingTable = "VrsteZona";
        }

        private void FillObject(DbDataReader dr)
        {
            SetupFields();

            try
            {
                Logika.InitializeObject(this, dr);  //maps object propertyValues from database by calling SetValue (see base class Logika)
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the row of the argument only; the object stays in VrstaZonaCollection.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            string SQL;
            //delete from db			
            SQL = ManageDB.CreateSQLDelete(objectToDispose);
            ManageDB.ExecuteNonQuery(SQL);

            objectToDispose = null;
            GC.Collect();
        }
        /****************public Metode klase**************/

        public void LoadData(DbDataReader dr)
        {
            // Id is assigned before VrstaZone because the VrstaZone setter immediately issues an
            // UPDATE for this object.
            this.Id = int.Parse(dr["Id"].ToString());
            // The name starts as null, so any loaded name differs from it. For example, loading a
            // row named "A" runs the setter's change event and the UPDATE once.
            this.VrstaZone = dr["VrstaZone"].ToString();
            this.Stambena = int.Parse(dr["Stambena"].ToString());
            this.Nestambena = int.Parse(dr["Nestambena"].ToString());
            this.Do50m = int.Parse(dr["Do50m"].ToString());
            this.Default = int.Parse(dr["Default"].ToString());
        }


        #endregion

        /// <summary>
        /// Hidden from all views; returns a fixed title for this kind of object.
        /// </summary>
        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override String ObjectName
        {
            get
            {
                return "Vrsta zone";
            }
                
        }

        /// <summary>
        /// Primary key generated by the database; read-only in the grid.
        /// </summary>
        [AutoIncrement(true)]
        [DisplayName("ID")]
        [Description("Identifikacijski broj vrste zone")]
        [DefaultValue("")]
        [Category(category)]
        [ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true)]
        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        [DataBase(true)]
        [DisplayName("Vrsta zone")]
        [Description("Vrsta zone kojoj zona pripada")]
        [DefaultValue("")]
        [Category(category)]
        public string VrstaZone
        {
            // The only property here that persists itself. A changed value raises
            // OnPropertyValueChanged, then writes just the VrstaZone column. Setting the same
            // value again does nothing.
            get { return this._vrstaZone; }
            set
            {
                if (this._vrstaZone != value)
                {
                    this._vrstaZone = value;
                    OnPropertyValueChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "VrstaZone"));
                }
            }
        }


        [DataBase(true)]
        public int Stambena
        {
            get { return this._stambena; }
            set
            {
                if (this._stambena != value)
                {
                    this._stambena = value;
                }
            }
        }

        /// <summary>
        /// Nonzero Stambena gives true; 0 gives false.
        /// </summary>
        public bool ChkStambena
        {
            get
            {
                if (this.Stambena == 0)
                    return false;
                return true;
            }
        }

        [DataBase(true)]
        public int Nestambena
        {
            get { return this._nestambena; }
            set
            {
                if (this._nestambena != value)
                {
                    this._nestambena = value;
                }
            }
        }

        /// <summary>
        /// Nonzero Nestambena gives true; 0 gives false.
        /// </summary>
        public bool ChkNestambena
        {
            get
            {
                if (this.Nestambena == 0)
                    return false;
                return true;
            }
        }

        [DataBase(true)]
        public int Do50m
        {
            get { return this._do50m; }
            set
            {
                if (this._do50m != value)
                {
                    this._do50m = value;
                }
            }
        }

        /// <summary>
        /// Nonzero Do50m gives true; 0 gives false.
        /// </summary>
        public bool ChkDo50m
        {
            get
            {
                if (this.Do50m == 0)
                    return false;
                return true;
            }
        }

        [DataBase(true)]
        public int Default
        {
            get { return this._default; }
            set
            {
                if (this._default != value)
                {
                    this._default = value;
                }
            }
        }

        /// <summary>
        /// Read by GetDefaultVrstaZone to pick the default zone type.
        /// </summary>
        public bool ChkDefault
        {
            get
            {
                if (this.Default == 0)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Returns the name: an empty string for a freshly created object, null if loading by Id
        /// found no row.
        /// </summary>
        public override string ToString()
        {
            return this._vrstaZone;
        }
    }

    /// <summary>
    /// Single shared list of every VrstaZona row, loaded lazily through Instance.
    /// </summary>
    public class VrstaZonaCollection : Collection
    {
        private static VrstaZonaCollection instance;

        private VrstaZonaCollection()
        {
            this.ChildObject = this;
        }

        /// <summary>
        /// Builds the list on first access from every row of VrsteZona; later calls reuse it until
        /// Dispose.
        /// </summary>
        public static VrstaZonaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new VrstaZonaCollection();

                    DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM VrsteZona");

                    while (dr.Read())
                    {
                        VrstaZona vrstaZone = new VrstaZona(dr);
                        instance.Add(vrstaZone);
                    }

                    dr.Close();
                }
                return instance;
            }
            private set { instance = value; }
        }

        /// <summary>
        /// After this, the next Instance access reloads the table.
        /// </summary>
        public override void Dispose()
        {
            this.List.Clear();

            Instance = null;
        }

        #region helper
        /// <summary>
        /// Returns the first zone type with a nonzero Default, or null when none is marked.
        /// </summary>
        public VrstaZona GetDefaultVrstaZone()
        {
            VrstaZona retVrstaZone = null;

            foreach (VrstaZona vrstaZone in instance)
            {
                if (vrstaZone.ChkDefault)
                {
                    retVrstaZone = vrstaZone;
                    break;
                }
            }

            return retVrstaZone;
        }

        /// <summary>
        /// Creating the object inserts its row and adds it to the shared collection.
        /// </summary>
        public override void Add()
        {
            // The constructor inserts the row and adds the object to this list, so nothing is
            // returned here.
            new VrstaZona();
        }

        //indexer
        public VrstaZona this[int index]
        {
            // Returns null instead of throwing if the stored item is not a VrstaZona.
            get { return base[index] as VrstaZona; }
        }

        public VrstaZona Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as VrstaZona;
        }

        public VrstaZona Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as VrstaZona;
        }

        public VrstaZona Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as VrstaZona;
        }

        /// <summary>
        /// Scans in list order and returns the first item with a matching Id, or null; int
        /// arguments bind here rather than to Find(object).
        /// </summary>
        public VrstaZona Find(int Id)
        {
            foreach (VrstaZona vrstaZone in this)
            {
                if (vrstaZone.Id == Id)
                    return vrstaZone;
            }
            return null;
        }
        #endregion
    }
}
