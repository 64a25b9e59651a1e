/*
 * Represents one row of the ZracneSupljine table, with an Id, a float DeltaU and a text Opis. New
 * objects are inserted into the table at once, given the generated Id and added to
 * ZracnaSupljinaCollection.Instance. Loaded objects come either from their own query by Id or from
 * a reader row supplied by the collection. All setters are private, so these values are assigned
 * only inside the class or by the loading code. ToString and StrDeltaU format DeltaU to four and
 * two decimals respectively.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;

namespace Proracuni.GradjevniDijelovi
{
  [TypeConverter(typeof(ExpandableObjectConverter))] 
    public class ZracnaSupljina : Logika
    {
        //=> pocetak standardnog dijela
        public ZracnaSupljina()
        {
			SetupFields();
            // Inserting first gives GetLastInsertedId a row to report, and the Id is in place
            // before the object is added, so lookups by Id find it.
            string SQL = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(SQL);
            //****
            _id = DataBase.ManageDB.GetLastInsertedId();
            ZracnaSupljinaCollection.Instance.Add(this);
            //****
        }

        public ZracnaSupljina(int Id)
        {
			SetupFields();
            // When no row matches, the object keeps the SetupFields defaults and an Id of 0.
            DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM ZracneSupljine WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }

        public ZracnaSupljina(DbDataReader dr)
        {
			// Unlike VrstaPokrova, this class has no Repair-state path, so every reader row goes
			// through FillObject.
			FillObject(dr);
        }
        //<= kraj standardnog dijela
        
        #region OVERRIDED Method - Inherited from base class and overrided

        #region Initialization =*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=

        public const string category = "Osnovni podaci o zračnoj šupljini";
        public const string categoryDesc = "Omogućuje promjenu osnovnih podataka zračne šupljine";
        /// <summary>
        /// Method for initializilization of default field/property values
        /// </summary>
        private void SetupFields()
        {
			// Only DeltaU is reset here. Opis is not touched, so it stays null until a row is
			// loaded.
			CorrespondingTable = "ZracneSupljine";
	        _deltaU = 0;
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
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }


        }

        public void Dispose(object objectToDispose)
        {
            // This deletes the database row of the passed object, but the object remains in
            // ZracnaSupljinaCollection. GC.Collect then forces a full garbage collection on each
            // call.
            DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));
            //destroy it from the memory
            objectToDispose = null;
            GC.Collect();
        }

        #endregion

        #region Stored Database fields
		
		/// <summary>
        /// Unikatna oznaka zračne šupljine
        /// </summary>
		private int _id;

        /// <summary>
        /// Oznaka vrijednosti toplinskog mosta zračne šupljine
        /// </summary>
		private float _deltaU;

        /// <summary>
        /// Opis
        /// </summary>
		private string _opis;
        #endregion

        #region Properties

        [Browsable(false)]
        [GlavniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        public override string ObjectName
        {
            get { return "Zračna šupljina"; }
        }

        [DisplayName("ID")]
        [Description("Identifikacijski broj zračne šupljine.")]
        [DefaultValue("")]
        [Category("Osnovni podaci o zračnoj šupljini")]
        [AutoIncrement(true)]
        [DataBase(true)]
        [PrimaryKey(true)] 
        [ReadOnly(true)]
		public int Id
        {
            get { return _id; }
            // The setter is private, so outside this class the Id can only be read.
            private set { _id = value; }
        }
		
		[Browsable(true)]
        [DataBase(true)]
        public float DeltaU
        {
            get { return _deltaU; }
            private set
            {
                if (_deltaU != value)
                {
                    _deltaU = value;
                }
            }
        }
		
		[Browsable(true)]
        [DataBase(true)]
        public string Opis
        {
            get { return _opis; }
            private set
            {
                if (_opis != value)
                {
                    _opis = value;
                }
            }
        }
        
        [Browsable(false)]
        public string StrDeltaU
        {
            // The value is shown with two fixed decimals: a DeltaU of 0.1 gives 0.10.
            get { return String.Format("{0:0.00}", DeltaU); }
        }
        
        #endregion
        
        #endregion
        public override string ToString()
        {
            // Four fixed decimals are used here, so a DeltaU of 0.1 gives 0.1000, in the current
            // culture's format.
            return String.Format("{0:0.0000}", DeltaU);
        }
    }

}
