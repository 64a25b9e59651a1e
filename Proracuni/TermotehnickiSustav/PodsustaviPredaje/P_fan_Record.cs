using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using System.Data.Common;
using Proracuni;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
	/// <summary>
	/// One fan row with its description, rated power in watts and default flag.
	/// </summary>
	public class P_fan_Record : Basics.Logika
	{
		public const string catKlasa = "Osnovni podaci o nazivnoj snazi ventilatora.";

        private int _id;
		private string _opis;
		private float _p_fan;
		private int _default;

		/// <summary>
		/// Logical object name
		/// </summary>
		[Browsable(false)]
		[EnergetskiCertifikatVisible(false)]
		[GlavniProjektVisible(false)]
		[IdejniProjektVisible(false)]
		[StambeneNestambeneVisible(false)]
		[SlobodnostojeceVisible(false)]
		public override string ObjectName
		{
			get { return "Nazivna snaga ventilatora"; }
		}

        /// <summary>
        /// Number
        /// </summary>
        [DisplayName("#")]
        [Description("Identifikacijski broj nazivne snage ventilatora.")]
        [DefaultValue("")]
        [Category("Osnovni podaci o nazivnoj snazi ventilatora.")]
        [ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Opis 
		/// </summary>
		[DisplayName("Opis")]
		[Description("Opis nazivne snage ventilatora.")]
		[DefaultValue("")]
		[Category("Osnovni podaci o nazivnoj snazi ventilatora.")]
        [DataBase(true)]
		public string Opis
		{
			get { return _opis; }
			set { _opis = value; }
		}

		/// <summary>
		/// Nominal electrical power 
		/// </summary>
		[DisplayName("P fan")]
		[Description("Nazivna potrošnja električne energije [W].")]
		[DefaultValue("0,00")]
		[Category("Osnovni podaci o nazivnoj snazi ventilatora.")]
        [DataBase(true)]
		public float P_fan 
		{
			get
			{
				return _p_fan;
			}
			// Private setter, assigned only when the value changes.
			private set
			{
				if (_p_fan != value)
				{
					_p_fan = value;
				}
			}
		}

		/// <summary>
		/// Default value
		/// </summary>
        [DataBase(true)]
		public int Default
		{
			get 
			{ 
				return _default; 
			}
			set 
			{ 
				if (_default!=value)
				{
					_default = value;
				}
			}
		}
		/// <summary>
		/// Default value for radio buttons
		/// </summary>
		[Browsable(false)]
		public bool ChkDefault
		{
			get
			{
				// Nonzero means default.
				if (Default == 0) { return false; }
				else { return true; }
			}
		}
        #region File-Constructor-Destructor

        /// <summary>
        /// Record constructor for creating a new record, with fields synchronized with database fields
        /// </summary>
        public P_fan_Record()
		{
			// Sets the table name and field defaults that the generated insert relies on.
			SetupFields();

			string sqlCommand = DataBase.ManageDB.CreateSQLInsert(this);
			DataBase.ManageDB.ExecuteNonQuery(sqlCommand);
            // Taken right after the insert, so it reflects that insert only if nothing else ran on
            // the connection.
            _id = DataBase.ManageDB.GetLastInsertedId();

			// update collection
			P_fan_Collection.Instance.Add(this);

		}

		/// <summary>
		/// Record constructor for loading data from database with known Id number
		/// </summary>
		/// <param name="Id"></param>
		public P_fan_Record(int Id)
		{
			SetupFields();

			// With no matching row, the record keeps its defaults and Id 0.
			DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");
			
			if (dr.Read())
			{
				FillObject(dr);
			}
			dr.Close();
		}

		/// <summary>
		/// Record constructor used when collection is loaded
		/// </summary>
		/// <param name="dr"></param>
		public P_fan_Record(DbDataReader dr)
		{
			// In the CollectionOK state, named columns are read directly. Otherwise the generic
			// initializer maps the row.
			if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.CollectionOK)
			{
				SetupFields();
				LoadData(dr);
			}
			else { FillObject(dr); }
		}

		/// <summary>
		/// Sets fields formats
		/// Needs to be updated manually
		/// </summary>
		private void SetupFields()
		{
			CorrespondingTable = "V3_NazivneSnageVentilatora";

			_opis = "";
			_p_fan = 0F;
			_default = 0;
		}

		/// <summary>
		/// Fills fields for SQL Insert command with initial values and calls calculation of algorithms
		/// </summary>
		/// <param name="dr"></param>
		private void FillObject(DbDataReader dr)
		{
			// set up variables formats
			SetupFields();

			// fill variables
			try { Basics.Logika.InitializeObject(this, dr); }
			catch (Exception)
			{ throw; }
		}
		/// <summary>
		/// Deletes record from database
		/// </summary>
		public void Dispose(object objectToDispose)
		{
			// Deletes the row for the passed object.
			DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));
			// This affects only the local parameter. References elsewhere stay.
			objectToDispose = null;
		}
		#endregion

		/// <summary>
		/// Loads data from data base into object
		/// </summary>
		/// <param name="dr"></param>
		public void LoadData(DbDataReader dr)
		{
			// Parse calls use the current culture and throw on text that is not numeric.
			Id = int.Parse(dr["Id"].ToString());
			Opis = dr["Opis"].ToString();
			P_fan = float.Parse(dr["P_fan"].ToString());

			Default = int.Parse(dr["Default"].ToString());
		}

	}
}
