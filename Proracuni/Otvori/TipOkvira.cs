using System;
using System.Data.Common;
using System.ComponentModel;
using Basics;
using DataBase;

namespace Proracuni.Otvori
{
    /// <summary>
    /// One row of the TipoviOkvira table; unlike RsVrijednost, its setters change only memory and
    /// write nothing to the database.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
	public class TipOkvira : Logika, IDatabaseObject
	{
        #region Constants
        public const string category = "Osnovni podaci o tipu okvira";
        public const string categoryDesc = "Omogućuje promjenu osnovnih podataka tipa okvira";

        public const string catOsnovniPodaci = "Osnovni podaci";
        #endregion Constants
        #region Variables

        private int _id;

        private string _vrstaMaterijala = string.Empty;
        private int _chkUnos;
        private int _chkBeton;
        #endregion Variables

        #region Constructors
        /// <summary>
		/// Inicijalizira objekt TipOkvira i ubacuje ga u bazu podataka
		/// </summary>
		public TipOkvira()
		{
			// Fields are reset before the insert, so the new row starts with an empty
			// VrstaMaterijala and zero flags.
			this.SetupFields();

			string strSQLInsert = ManageDB.CreateSQLInsert(this);
			ManageDB.ExecuteNonQuery(strSQLInsert);

            // The id comes from the last insert and must be read right after it.
            this._id = ManageDB.GetLastInsertedId();

            // Only newly created frame types are added to TipOkviraCollection here.
            TipOkviraCollection.Instance.Add(this);
		}

		/// <summary>
        /// Inicijalizira objekt TipOkvira tako da čita podatke iz baze podataka, pomoću Id-a unesenog 
        /// kao parametar metode - preko konstruktora.
		/// </summary>
		/// <param name="Id">Id očitavanog TipOkvira</param>
        public TipOkvira(Int32 Id)
		{
			this.SetupFields();

            // When no row matches, the object stays with an empty material name and an id of 0.
            string strSQL = "SELECT * FROM TipoviOkvira WHERE Id = '" + Id + "'";
			using (DbDataReader dr = ManageDB.GetDataReader(strSQL))
			{
				if(dr.Read()) this.FillObject(dr);
			}
            
		}

		/// <summary>
		/// Inicijalizira objekt TipOkvira tako da čita podatke iz baze podataka, pomoću Id-a unesenog 
        /// kao parametar metode - preko DataReader-a koji je takođe unesen kao parametar metode.
		/// </summary>
        /// <param name="dr">DataReader preko kojeg se ekstrapoliraju podatci TipOkvira iz baze podataka</param>
		public TipOkvira(DbDataReader dr)
		{
			// The reader must already stand on a row; no Read is called here.
			this.FillObject(dr);
		}

		private void FillObject(DbDataReader dr)
		{
            this.SetupFields();

			try
			{
                Basics.Logika.InitializeObject(this, dr);
               

			}
			catch (System.Exception)
			{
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
			// The row is deleted, but the object stays in TipOkviraCollection.
			ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
		}
        #endregion Methods

        #region Properties
        [GlavniProjektVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Tip okvira"; }
        }

        [DataBase(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        [DisplayName("#")]
        [Description("Identifikacijski broj tipa okvira")]
        [ReadOnly(true)]
        [Category(catOsnovniPodaci)]
        public Int32 Id
        {
            get { return this._id; }
            // This setter is public, unlike the private Id setters of the other two catalogue
            // types.
            set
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
        [DisplayName("Vrsta materijala")]
        [Description("Naziv vrste materijala")]
        public string VrstaMaterijala
        {
            get { return this._vrstaMaterijala; }
            set
            {
                if (this._vrstaMaterijala != value)
                {
                    // A changed name is held in memory only; nothing here writes it to the
                    // database.
                    this._vrstaMaterijala = value;
                }
            }
        }

        [DataBase(true)]
        public int ChkUnos
        {
            get { return this._chkUnos; }
            set
            {
                if (this._chkUnos != value)
                {
                    this._chkUnos = value;
                }
            }
        }

        [DataBase(true)]
        public int ChkBeton
        {
            get { return this._chkBeton; }
            set
            {
                if (this._chkBeton != value)
                {
                    this._chkBeton = value;
                }
            }
        }

       
        #endregion Properties

        #region Functions
        private void SetupFields()
		{
            // Only the table name and material name are reset; the two flags keep their default of
            // zero.
            this.CorrespondingTable = "TipoviOkvira";

            _vrstaMaterijala = string.Empty;
        }
        #endregion Functions
    }
}
