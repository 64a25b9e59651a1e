/*
 * Represents one row of ZracneSupljineSlike, linking a ZracnaSupljina to the string Slika. The
 * link is held as an object reference but stored through IdZracneSupljine. Reading that property
 * gives the linked Id, or 0 when nothing is linked, and assigning it resolves the object through
 * ZracnaSupljinaCollection.Instance. As with the other row classes, the parameterless constructor
 * inserts a row, takes the generated Id and registers the object in its own collection. The other
 * constructors load either by Id or from a reader row.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;

namespace Proracuni.GradjevniDijelovi
{
    public class ZracnaSupljinaSlika : Logika
    {
        //=> pocetak standardnog dijela
        public ZracnaSupljinaSlika()
        {
			SetupFields();
            // The row is inserted with the link at 0, because no ZracnaSupljina is set yet. Its Id
            // is read back before the object is added to ZracnaSupljinaSlikaCollection.
            string SQL = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(SQL);
            //****
            _id = DataBase.ManageDB.GetLastInsertedId();
            ZracnaSupljinaSlikaCollection.Instance.Add(this);
            //****
        }

        public ZracnaSupljinaSlika(int Id)
        {
			SetupFields();
            // If the query returns no row, only the table name is set, and the Id stays 0.
            DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM ZracneSupljineSlike WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }

        public ZracnaSupljinaSlika(DbDataReader dr)
        {
			FillObject(dr);
        }
        //<= kraj standardnog dijela
        
        #region OVERRIDED Method - Inherited from base class and overrided

        #region Initialization =*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=*=

        public const string category = "Osnovni podaci o slici zračne šupljine.";

        /// <summary>
        /// Method for initializilization of default field/property values
        /// </summary>
        private void SetupFields()
        {
			// Only the table name is set. _slika and _zracnaSupljina stay null until a row is
			// loaded or assigned.
			CorrespondingTable = "ZracneSupljineSlike";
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
            // This removes the database row only. The object stays in
            // ZracnaSupljinaSlikaCollection, and GC.Collect forces a full collection.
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
        /// Holds the linked object itself. Only its Id is stored, through IdZracneSupljine.
        /// </summary>
        private ZracnaSupljina _zracnaSupljina;

        /// <summary>
        /// URL slike u bazi
        /// </summary>
		private string _slika;
        #endregion

        #region Properties

        [Browsable(false)]
        [IdejniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Slika zračne šupljine"; }
        }

        [PrimaryKey(true)] 
		[DisplayName("#")]
        [Description("Identifikacijski broj slike zračne šupljine.")]
        [DefaultValue("")]
        [Category("Osnovni podaci o slici zračne šupljine.")]
        [AutoIncrement(true)]
        [DataBase(true)]
        [ReadOnly(true)]
        //=> pocetak standardnog dijela
		public int Id
        {
            get { return _id; }
            private set { _id = value; }
        }
        [Browsable(false)]
        public ZracnaSupljina ZracnaSupljina
        {
            get { return _zracnaSupljina; }
            set
            {
                if (_zracnaSupljina != value)
                {
                    _zracnaSupljina = value;
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int IdZracneSupljine
        {
            get
            {
                // No linked object reads as 0, which is also what is stored for a row without a
                // link.
                if (ZracnaSupljina != null)
                {
                    return ZracnaSupljina.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Setting this loads the whole ZracneSupljine table the first time the collection
                // is used. An unknown Id links nothing: assigning 5 when no element has Id 5
                // leaves the link null, and the getter then returns 0.
                ZracnaSupljina = ZracnaSupljinaCollection.Instance.Find(value);
            }
        }
		
		[Browsable(false)]
        [DataBase(true)]
        public string Slika
        {
            // Holds the text read from the Slika column. The setter assigns only when the value
            // differs.
            get { return _slika; }
            set
            {
                if (_slika != value)
                {
                   _slika = value;
                }
            }
        }

		//<= kraj standardnog dijela

        #endregion
        
        #endregion
        
    }

}
