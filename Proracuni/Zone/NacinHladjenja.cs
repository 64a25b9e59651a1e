/*
 * Represents one cooling method from the NaciniHladjenja table, edited in a property grid under
 * the Načini hlađenja category. Creating an object without arguments inserts an empty row, reads
 * its generated Id and adds the object to NacinHladjenjaCollection. The Id and reader constructors
 * only fill the object from the table. Assigning a different Nacin raises a change event and
 * writes that column at once.
 */
using System;
using System.Windows.Forms.Design;
using Basics;
using System.Drawing.Design;
using System.ComponentModel;
using DataBase;
using System.Data.Common;


namespace Proracuni.Zone
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public class NacinHladjenja: Logika
    {
        public const string category = "Načini hlađenja";
        public const string categoryDesc = "Osnovni podaci o načinima hlađenja";

        /// <summary>
        /// Insert, then read the new key, then register; reading the key before the insert would
        /// give another row's Id.
        /// </summary>
        public NacinHladjenja()
        {
            SetupFields();
            nacin = @"";
            string SQL = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(SQL);
            id = ManageDB.GetLastInsertedId();

            NacinHladjenjaCollection.Instance.Add(this);
        }
        /// <summary>
        /// If the Id has no row, the object keeps default values and stays outside the collection.
        /// </summary>
        public NacinHladjenja(int Id)
        {
            SetupFields();
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM NaciniHladjenja WHERE Id = '" + Id + "'");
            if (dr.Read())
                FillObject(dr);
            dr.Close();
        }
        /// <summary>
        /// Which loader runs depends on the application state: LoadData in Posting, the base
        /// InitializeObject otherwise.
        /// </summary>
        public NacinHladjenja(DbDataReader dr)
        {
            SetupFields();
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Posting)
                LoadData(dr);
            else
                FillObject(dr);
        }

        void SetupFields()
        {
            CorrespondingTable = "NaciniHladjenja";
        }

		void FillObject(DbDataReader dr)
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
        /// Removes the row from the database; the in-memory collection is not changed here.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            string SQL = ManageDB.CreateSQLDelete(objectToDispose);
            ManageDB.ExecuteNonQuery(SQL);
            objectToDispose = null;
            GC.Collect();
        }
        
        #region DATABASE

        /// <summary>
        /// Id precedes Nacin because the Nacin setter issues an UPDATE keyed on this object when
        /// the text changes. A null Default column gives an empty string, and int.Parse rejects it.
        /// </summary>
        public void LoadData(DbDataReader dr)
        {
            Id = int.Parse(dr["Id"].ToString());
            Nacin = dr["Nacin"].ToString();
            Default = int.Parse(dr["Default"].ToString());
        }

        #endregion

        #region FIELDS

        int id;
        string nacin;
        int _default;

        #endregion

        #region PROPERTIES

        [Browsable(false), GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
  	    [StambeneNestambeneVisible(false)]
  	    [EnergetskiCertifikatVisible(false)]
  	    [SlobodnostojeceVisible(false)]
		public override string ObjectName
		{
			get { return "Način hlađenja"; }
		}

		[DisplayName("ID")]
		[AutoIncrement(true)]
		[Description("Identifikacijski broj načina hlađenja")]
		[DefaultValue("")]
		[Category("Načini hlađenja")]
		[ReadOnly(true)]
		[DataBase(true)]
		[PrimaryKey(true)]
		public int Id
		{
			get { return id; }
			set
			{
				id = value;
			}
		}

		[Description("Način hlađenja zone")]
		[DisplayName("Način hlađenja")]
		[DefaultValue("")]
		[Category("Načini hlađenja")]
		[DataBase(true)]
		public string Nacin
		{
			get { return nacin; }
			set
			{
				// Only a real change raises the event and writes to the database.
				if (nacin != value)
				{
					nacin = value;
					OnPropertyValueChanged();

					string SQL = ManageDB.CreateSQLUpdate(this, "Nacin");
					ManageDB.ExecuteNonQuery(SQL);
				}
			}
		}
		/// <summary>
		/// Not written back when it changes; it is only read from the row.
		/// </summary>
		[DataBase(true)]
		public int Default
		{
			set
			{
				if (_default != value)
				{
					_default = value;
				}
			}
			get
			{
				return _default;
			}
		}
		/// <summary>
		/// Zero means not default; any other value, such as 2, means default.
		/// </summary>
		public bool ChkDefault
		{
			get
			{
				if (Default == 0) return false;
				else return true;
			}
		}



		#endregion

		public override string ToString()
		{
			return nacin;
		}
	
	}
}
