/*
 * Represents one heating-method row of the NaciniGrijanja table, with its text and a default flag,
 * shown in a property grid under the Načini grijanja category. The parameterless constructor
 * inserts an empty row, takes the new Id from the database and registers the object in
 * NacinGrijanjaCollection. The Id constructor loads a single row. The reader constructor fills the
 * object from a row supplied by the collection's loader. Changing Nacin writes that column back at
 * once, while Default is held only in memory.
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
    public class NacinGrijanja: Logika
    {
        public const string category = "Načini grijanja";
        public const string categoryDesc = "Osnovni podaci o načinima grijanja";

        /// <summary>
        /// The insert runs before GetLastInsertedId so that the object carries its own row's key.
        /// nacin starts as an empty string rather than null.
        /// </summary>
        public NacinGrijanja()
        {
            SetupFields();
            nacin = @"";
            string SQL = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(SQL);
            id = ManageDB.GetLastInsertedId();

            NacinGrijanjaCollection.Instance.Add(this);
        }
        /// <summary>
        /// If no row matches, the object keeps its default field values and is not added to any
        /// collection.
        /// </summary>
        public NacinGrijanja(int Id)
        {
            SetupFields();
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM NaciniGrijanja WHERE Id = '" + Id + "'");
            if (dr.Read())
                FillObject(dr);
            dr.Close();
        }
        /// <summary>
        /// In the Posting state the row is read column by column by LoadData; otherwise the base
        /// InitializeObject fills it. Nothing is added to the collection here;
        /// NacinGrijanjaCollection.Instance does that.
        /// </summary>
        public NacinGrijanja(DbDataReader dr)
        {
            SetupFields();
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Posting)
                LoadData(dr);
            else
                FillObject(dr);
        }

        void SetupFields()
        {
            CorrespondingTable = "NaciniGrijanja";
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
        /// Deletes the given object's row; it does not remove the object from
        /// NacinGrijanjaCollection.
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
        /// Id is assigned before Nacin because the Nacin setter issues an UPDATE built from this
        /// object as soon as the text differs, which it does on first load. Values go through
        /// int.Parse, so an empty or non-numeric Id or Default throws FormatException.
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
			get { return "Način grijanja"; }
		}

		[Category("Načini grijanja"), DisplayName("ID")]
		[Description("Identifikacijski broj načina grijanja")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [DataBase(true)]
		[PrimaryKey(true)]
        [AutoIncrement(true)]
        public int Id
        {
            get { return id; }
            set
            {
                id = value;
            }
        }

		[Description("Način grijanja zone")]
		[DisplayName("Način grijanja")]
		[DefaultValue("")]
		[Category("Načini grijanja")]
		[DataBase(true)]
        public string Nacin
        {
            get { return nacin; }
            set
            {
                // Skipping equal values avoids a change event and a database write when the same
                // text is assigned again.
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
        /// Held in memory only; unlike Nacin, changing it issues no UPDATE.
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
        /// Any non-zero Default counts as set, so 1 and -1 both give true.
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
