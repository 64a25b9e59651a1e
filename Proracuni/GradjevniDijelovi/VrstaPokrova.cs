/*
 * Represents one row of the VrstePokrova table, with an auto-increment Id, the text Vrsta and the
 * float Ru. The parameterless constructor inserts a row holding default values, reads back the
 * generated Id and registers the object in VrstaPokrovaCollection.Instance. The Id constructor
 * runs its own query, while the reader constructor fills from a row the caller has already
 * positioned. In the Repair application state, LoadData copies the columns by hand; otherwise the
 * base InitializeObject does the filling. Property attributes mark which values are stored and how
 * System.ComponentModel consumers present them.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;

namespace Proracuni.GradjevniDijelovi
{
  [TypeConverter(typeof(ExpandableObjectConverter))] 
    public class VrstaPokrova : Logika
    {
        //=> pocetak standardnog dijela
        public VrstaPokrova()
        {
			SetupFields();
            // The insert must run before GetLastInsertedId. _id must also be set before the object
            // joins the collection, so that Find(int) can locate it there.
            string SQL = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(SQL);
            //****
            _id = DataBase.ManageDB.GetLastInsertedId();
            VrstaPokrovaCollection.Instance.Add(this);
            //****
        }

        public VrstaPokrova(int Id)
        {
			SetupFields();
            // If no row has this Id, the object keeps the defaults from SetupFields, including an
            // Id of 0.
            DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM VrstePokrova WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }

        public VrstaPokrova(DbDataReader dr)
        {
			// In Repair state the three columns are copied by name in LoadData instead of going
			// through InitializeObject.
			if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Repair)
			{
				LoadData(dr);
				
			}
			else
			{			
				FillObject(dr);
			}
        }
        //<= kraj standardnog dijela
        
        #region OVERRIDED Method - Inherited from base class and overrided

        #region Initialization =*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=

        public const string category = "Osnovni podaci o vrsti pokrova";
        public const string categoryDesc = "Omogućuje promjenu osnovnih podataka vrsti pokrova";


        /// <summary>
        /// Method for initializilization of default field/property values
        /// </summary>
        private void SetupFields()
        {
            // FillObject calls this again before loading, so every load starts from an empty Vrsta
            // and an Ru of 0.
            CorrespondingTable = "VrstePokrova";
            _vrsta = "";
            _ru = 0;
        }

        #endregion
        
        #region Initialization of class

        /// <summary>
        /// Method to call load parameters from database into a specific instance of an object
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
			SetupFields();
            try
            {
                // Any exception from InitializeObject is rethrown unchanged to the caller.
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Dispose(object objectToDispose)
        {
            // This deletes the row that CreateSQLDelete builds for the passed object. It does not
            // take the object out of VrstaPokrovaCollection.
            DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));
            //destroy it from the memory
            objectToDispose = null;
        }

        public void LoadData(DbDataReader dr)
        {
			// Every value goes through ToString and then Parse. Ru therefore depends on the
			// current culture's decimal separator, and a DBNull value turns into an empty string,
			// which makes Parse throw.
			Id = int.Parse(dr["Id"].ToString());
			Vrsta = dr["Vrsta"].ToString();
			Ru = float.Parse(dr["Ru"].ToString());
            
        }

        #endregion

        #region Stored Database fields
		
		/// <summary>
        /// Unikatna oznaka vrste pokrova
        /// </summary>
        private int _id;
        /// <summary>
        /// Vrsta pokrova
        /// </summary>
        private string _vrsta;
        /// <summary>
        /// Otpor pokrova
        /// </summary>
        private float _ru;

        #endregion

        #region Properties

        [DisplayName("ID")]
        [Description("Identifikacijski broj vrste pokrova.")]
        [DefaultValue("")]
        [Category("Osnovni podaci o vrsti pokrova")]
        [AutoIncrement(true)]
        [DataBase(true)]
        [PrimaryKey(true)] 
        [ReadOnly(true)]
       public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        [DataBase(true)]
        [DisplayName("Vrsta građevnog dijela")]
        [Description("Vrsta građevnih dijelova kojoj pripada građevni dio")]
        [DefaultValue("")]
        [Category("Osnovni podaci o vrsti pokrova")]
       public string Vrsta
        {
            get { return _vrsta; }
            set { _vrsta = value; }
        }
		
		[Browsable(false)]
        [DataBase(true)]
        public float Ru
        {
            get { return _ru; }
            set
            {
                if (_ru != value)
                {
                   _ru = value;
                }
            }
        }

        /// <summary>
        /// String vrijednost otpora vrste pokrova
        /// </summary>
        [DisplayName("Ru")]
        [Description("Otpor pokrova.")]
        [DefaultValue("")]
        [Category("Osnovni podaci o vrsti pokrova")]
        public string strRu
        {
            // The value is shown with three fixed decimals, so an Ru of 0.15 appears as 0.150,
            // using the current culture's separator.
            get { return String.Format("{0:0.000}", Ru); }
        }
        

        [Browsable(false)]
        [GlavniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Vrsta pokrova"; }
        }


        #endregion
        
        #endregion
        
        public override string ToString()
        {
            // A freshly inserted row shows an empty string here, because SetupFields sets Vrsta to
            // empty.
            return Vrsta;
        }
    }

}
