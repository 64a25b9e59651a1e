using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data.Common;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
	/// <summary>
	/// One control-system row with its description, electric power in watts and default flag.
	/// Properties marked DataBase map to table columns.
	/// </summary>
	public class P_ctr_Record : Basics.Logika
	{
		public const string catKlasa = "Osnovni podaci o sustavu regulacije s pomoćnom energijom";
        private int _id;
		private string _opis;
		private float _p_ctr;
		private int _default;

		/// <summary>
		/// Logical object name
		/// </summary>
		[Browsable(false)]
		[GlavniProjektVisible(false)]
		[IdejniProjektVisible(false)]
		[SlobodnostojeceVisible(false)]
		[EnergetskiCertifikatVisible(false)]
		[StambeneNestambeneVisible(false)]
		public override string ObjectName
		{
			get { return "Sustav regulacije s pomoćnom energijom"; }
		}

        /// <summary>
        /// Number
        /// </summary>
        [DisplayName("#")]
        [Description("Identifikacijski broj sustava regulacije s pomoćnom energijom.")]
        [DefaultValue("")]
        [Category("Osnovni podaci o sustavu regulacije s pomoćnom energijom")]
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
        /// Opis podsustava regulacije s pomoćnom energijom.
		/// </summary>
		[DisplayName("Opis")]
		[Description("Opis sustava regulacije s pomoćnom energijom.")]
		[DefaultValue("")]
		[Category("Osnovni podaci o sustavu regulacije s pomoćnom energijom")]
        [DataBase(true)]
		public string Opis
		{
			get { return _opis; }
			set { _opis = value; }
		}

		/// <summary>
		/// P_ctr - electrical power
		/// </summary>
		[DisplayName("P ctr")]
		[Description("Električna snaga sustava regulacije [W].")]
		[DefaultValue("0,00")]
		[Category("Osnovni podaci o sustavu regulacije s pomoćnom energijom")]
        [DataBase(true)]
		public float P_ctr 
		{
			// The setter is private, so P_ctr changes only through LoadData or code in this class.
			get
			{
				return _p_ctr;
			}
			private set
			{
				if (_p_ctr != value)
				{
					_p_ctr = value;
				}
			}
		}

		/// <summary>
		/// Default value
		/// </summary>
        [DataBase(true)]
		public int Default
		{
			// Stored as an int flag; ChkDefault turns it into a bool for radio buttons.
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
				// Any nonzero value means default, so 1, 2 and -1 all read as true.
				if (Default == 0) { return false; }
				else { return true; }
			}
		}
        #region File-Constructor-Destructor

        /// <summary>
        /// Record constructor for creating a new record, with fields synchronized with database fields
        /// </summary>
        public P_ctr_Record()
		{
			// Fields and CorrespondingTable must be set before the insert is built, because the
			// insert is generated from this object.
			SetupFields();

			string sqlCommand = DataBase.ManageDB.CreateSQLInsert(this);
			DataBase.ManageDB.ExecuteNonQuery(sqlCommand);
            // The new Id is read right after the insert. Another insert on the same connection in
            // between would give a different Id.
            _id = DataBase.ManageDB.GetLastInsertedId();

			// update collection
            P_ctr_Collection.Instance.Add(this);

		}

		/// <summary>
		/// Record constructor for loading data from database with known Id number
		/// </summary>
		/// <param name="Id"></param>
		public P_ctr_Record(int Id)
		{
			SetupFields();

			// If no row has this Id, the fields keep the SetupFields defaults and Id stays 0.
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
		public P_ctr_Record(DbDataReader dr)
		{
			// When the application state is CollectionOK, the named columns are read directly.
			// Otherwise the row is mapped through the generic initializer.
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
			// The table name is used by the Id lookup constructor and by the generated SQL.
			CorrespondingTable = "V3_SustaviRegulacijePomocnomEnergijom";

			_opis = "";
			_p_ctr = 0F;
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
			// Deletes the row described by the argument, not necessarily this instance.
			DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));
			// This clears only the local parameter. The caller's reference and the entry in the
			// shared list remain.
			objectToDispose = null;
		}
		#endregion

		/// <summary>
		/// Loads data from data base into object
		/// </summary>
		/// <param name="dr"></param>
		public void LoadData(DbDataReader dr)
		{
			// int.Parse and float.Parse use the current culture and throw if the column text is
			// not a number in that format.
			Id = int.Parse(dr["Id"].ToString());
			Opis = dr["Opis"].ToString();
			// Goes through the private setter, which skips assignment when the value is unchanged.
			P_ctr = float.Parse(dr["P_ctr"].ToString());
			Default = int.Parse(dr["Default"].ToString());
		}

	}
}
