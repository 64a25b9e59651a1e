/*
 * Holds one row of the TipoviOstakljenja table: the name Ostakljenje, the floats GOkomito and
 * Epsilon, and the integer flag KorisnickiUnos. The parameterless constructor inserts a blank row,
 * takes its generated key and registers the object in TipOstakljenjaCollection. The Id and reader
 * constructors fill an existing row through FillObject instead. Unlike RsVrijednost, the setters
 * here only store values and issue no database update. ChkKorisnickiUnos exposes the integer flag
 * as a bool.
 */
using System;
using System.Data.Common;
using System.ComponentModel;
using Basics;
using DataBase;

namespace Proracuni.Otvori
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand this object into its own properties
    /// when it appears as a property of another object.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
	public class TipOstakljenja : Logika, IDatabaseObject
	{
        #region Constants
        /// <summary>
        /// Groups Ostakljenje, GOkomito and Epsilon in the grid; catOsnovniPodaci holds only Id.
        /// </summary>
        public const string category = "Osnovni podaci o tipu ostakljenja";
        public const string categoryDesc = "Omogućuje promjenu osnovnih podataka tipa ostakljenja";

        public const string catOsnovniPodaci = "Osnovni podaci";
        #endregion Constants
        #region Variables

        private int _id;
        private float _gOkomito;
        private float _epsilon;
        /// <summary>
        /// Raw integer flag, read as a bool through ChkKorisnickiUnos.
        /// </summary>
        private int _korisnickiUnos;
        
        private string _ostakljenje = string.Empty;
        #endregion Variables

        #region Constructors
        /// <summary>
		/// Inicijalizira objekt TipOstakljenja i ubacuje ga u bazu podataka
		/// </summary>
		public TipOstakljenja()
		{
			// Sets the table name and empties Ostakljenje before the insert is built; the numeric
			// fields are still at their default 0, so the new row starts blank.
			this.SetupFields();

			string strSQLInsert = ManageDB.CreateSQLInsert(this);
			ManageDB.ExecuteNonQuery(strSQLInsert);

            // The key goes into _id directly, so the private Id setter and its change event are
            // bypassed.
            this._id = ManageDB.GetLastInsertedId();

            // Only this constructor registers the object in TipOstakljenjaCollection.
            TipOstakljenjaCollection.Instance.Add(this);
		}

		/// <summary>
        /// Inicijalizira objekt TipOstakljenja tako da čita podatke iz baze podataka, pomoću Id-a unesenog 
        /// kao parametar metode - preko konstruktora.
		/// </summary>
		/// <param name="Id">Id očitavanog TipOstakljenja</param>
        public TipOstakljenja(Int32 Id)
		{
			this.SetupFields();

            string strSQL = "SELECT * FROM TipoviOstakljenja WHERE Id = '" + Id + "'";
			using (DbDataReader dr = ManageDB.GetDataReader(strSQL))
			{
				// With no matching row the object keeps an empty name, zero values and Id 0.
				if(dr.Read()) this.FillObject(dr);
			}
            
		}

		/// <summary>
		/// Inicijalizira objekt TipOstakljenja tako da čita podatke iz baze podataka, pomoću Id-a unesenog 
        /// kao parametar metode - preko DataReader-a koji je takođe unesen kao parametar metode.
		/// </summary>
        /// <param name="dr">DataReader preko kojeg se ekstrapoliraju podatci TipOstakljenja iz baze podataka</param>
		public TipOstakljenja(DbDataReader dr)
		{
			// The caller must have positioned the reader on a row; FillObject does not call Read.
			this.FillObject(dr);
		}

		private void FillObject(DbDataReader dr)
		{
            // Resets only the table name and Ostakljenje; the numeric fields are not cleared here.
            this.SetupFields();

			try
			{
                Basics.Logika.InitializeObject(this, dr);

			}
			catch (System.Exception)
			{
				// Rethrows unchanged, so a failed fill aborts construction.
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
			// Deletes the row of objectToDispose; nothing here removes an object from
			// TipOstakljenjaCollection.
			ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
		}
        #endregion Methods

        #region Properties
        [GlavniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        public override string ObjectName
        {
            get { return "Tip ostakljenja"; }
        }

        [DataBase(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        [DisplayName("#")]
        [Description("Identifikacijski broj tipa ostakljenja")]
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        public Int32 Id
        {
            get { return this._id; }
            // Private, so Id changes only through construction or filling, never through the grid.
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
        [Category(category)]
        [DefaultValue("")]
        [DisplayName("Tip ostakljenja")]
        [Description("Naziv tipa ostakljenja")]

        public string Ostakljenje
        {
            get { return this._ostakljenje; }
            set
            {
                // Only a different name is stored; no OnPropertyValueChanged is raised and no
                // update is sent here.
                if (this._ostakljenje != value)
                {
                    this._ostakljenje = value;
                }
            }
        }

        [DataBase(true)]
        [Category(category)]
        [DefaultValue("")]
        [DisplayName("gOkomito")]
        [Description("Stupanj propuštanja ukupnog zračenja okomito na ostakljenje kada pomično zasjenjenje nije uključeno [-].")]
        public float GOkomito
        {
            get { return this._gOkomito; }
            set
            {
                // Exact float comparison; like the other setters here it writes nothing to the
                // database.
                if (this._gOkomito != value)
                {
                    this._gOkomito = value;
                }
            }
        }

        [DataBase(true)]
        [Category(category)]
        [DefaultValue("")]
        [DisplayName("ε")]
        [Description("Koeficijent emisivnosti otvora [-];")]
        public float Epsilon
        {
            get { return this._epsilon; }
            set
            {
                if (this._epsilon != value)
                {
                    this._epsilon = value;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public Int32 KorisnickiUnos
        {
            get { return this._korisnickiUnos; }
            set
            {
                // Stores the flag only; ChkKorisnickiUnos reads it on each access.
                if (this._korisnickiUnos != value)
                {
                    this._korisnickiUnos = value;
                    
                }
            }
        }

        /// <summary>
        /// DataBase(false) keeps this out of the column mapping, since its value is derived from
        /// KorisnickiUnos.
        /// </summary>
        [DataBase(false)]
        [Browsable(false)]
        public bool ChkKorisnickiUnos
        {
            get
            {
                // True only when KorisnickiUnos is exactly 1; values such as 0, 2 or -1 all give
                // false, and there is no setter, so change KorisnickiUnos instead.
                if (this.KorisnickiUnos == 1) return true;
                else return false;
            }
        }

        #endregion Properties

        #region Functions
        private void SetupFields()
		{
            // Same table name that the Id constructor queries.
            this.CorrespondingTable = "TipoviOstakljenja";

            _ostakljenje = string.Empty;

        }
        #endregion Functions
    }
}
