using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data.Common;
using Proracuni;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
	/// <summary>
	/// One row of rated electric power for direct-heating devices, with heat-load, per-unit and
	/// default flags.
	/// </summary>
	public class P_H_aux_Record : Basics.Logika
	{
		public const string catKlasa = "Osnovni podaci o nazivnoj električnoj snazi uređaja s direktnim grijanjem.";
        private int _id;
		private string _opis;
		private float _p_H_aux;
		private int _q_h_b;
		private int _poJedinici;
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
			get { return "Nazivna električna snaga"; }
		}

        /// <summary>
        /// Number
        /// </summary>
        [DisplayName("#")]
        [Description("Identifikacijski broj.")]
        [DefaultValue("")]
        [Category("Osnovni podaci o nazivnoj električnoj snazi uređaja s direktnim grijanjem.")]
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
		[Description("Opis.")]
		[DefaultValue("")]
		[Category("Osnovni podaci o nazivnoj električnoj snazi uređaja s direktnim grijanjem.")]
        [DataBase(true)]
		public string Opis
		{
			get { return _opis; }
			set { _opis = value; }
		}

		/// <summary>
		/// P_H,aux - Nazivna električna snaga uređaja
		/// </summary>
		[DisplayName("P H,aux")]
		[Description("Nazivna električna snaga uređaja s direktnim grijanjem (npr. infracrvene grijalice), P <sub>H,aux</sub> [W].")]
		[DefaultValue("0,00")]
		[Category("Osnovni podaci o nazivnoj električnoj snazi uređaja s direktnim grijanjem.")]
        [DataBase(true)]
		public float P_H_aux 
		{
			get
			{
				return _p_H_aux;
			}
			// Private setter: the value is set only during loading.
			private set
			{
				if (_p_H_aux != value)
				{
					_p_H_aux = value;
				}
			}
		}


		/// <summary>
		/// Is P_H_aux proportional to the heat load
		/// </summary>
        [DataBase(true)]
		public int Q_h_b
		{ 
			get 
			{ 
				return _q_h_b; 
			}
			set 
			{ 
				if (_q_h_b!=value)
				{
					_q_h_b = value;
				}
			}
		}
		/// <summary>
		/// Default value for radio buttons
		/// </summary>
		[Browsable(false)]
		public bool ChkQ_h_b
		{
			get 
			{
				// Zero is false and any other value is true.
				if (Q_h_b == 0) { return false; }
				else { return true; } 
			}
		}
		/// <summary>
		/// Default unit price
		/// </summary>
        [DataBase(true)]
        public int PoJedinici
		{
			get 
			{ 
				return _poJedinici; 
			}
			set 
			{ 
				if (_poJedinici!=value)
				{
					_poJedinici = value;
				}
			}
		}

		/// <summary>
		/// Default value for radio buttons
		/// </summary>
		[Browsable(false)]
		public bool ChkPoJedinici
		{
			get
			{
				// Any nonzero stored value reads as true.
				if (PoJedinici == 0) { return false; }
				else { return true; }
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
				// Any nonzero stored value marks the default.
				if (Default == 0) { return false; }
				else { return true; }
			}
		}
        #region File-Constructor-Destructor

        /// <summary>
        /// Record constructor for creating a new record, with fields synchronized with database fields
        /// </summary>
        public P_H_aux_Record()
		{
			// Must come before CreateSQLInsert so the insert uses initialized fields and the table
			// name.
			SetupFields();

			string sqlCommand = DataBase.ManageDB.CreateSQLInsert(this);
			DataBase.ManageDB.ExecuteNonQuery(sqlCommand);
            // Reads the Id of the insert just run. No other insert may come between on the
            // connection.
            _id = DataBase.ManageDB.GetLastInsertedId();

			// update collection
			P_H_aux_Collection.Instance.Add(this);

		}

		/// <summary>
		/// Record constructor for loading data from database with known Id number
		/// </summary>
		/// <param name="Id"></param>
		public P_H_aux_Record(int Id)
		{
			SetupFields();

			// An absent Id leaves the defaults in place and Id at 0.
			using (DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'"))
			{
				if (dr.Read())
				{
					FillObject(dr);
				}
			}
		}

		/// <summary>
		/// Record constructor used when collection is loaded
		/// </summary>
		/// <param name="dr"></param>
		public P_H_aux_Record(DbDataReader dr)
		{
			// CollectionOK selects direct column reads. Any other state uses the generic
			// initializer.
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
			// Used by the Id lookup constructor and by the generated insert and delete SQL.
			CorrespondingTable = "V3_NazivneSnagaDirektnimGrijanjem";

			_opis = "";
			_p_H_aux = 0F;
			_q_h_b = 0;
			_poJedinici = 0;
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
			DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));
			// Clears only the parameter. The caller and the shared list keep their references.
			objectToDispose = null;
		}
		#endregion

		/// <summary>
		/// Loads data from data base into object
		/// </summary>
		/// <param name="dr"></param>
		public void LoadData(DbDataReader dr)
		{
			// Current-culture parsing throws if a column holds text that is not numeric.
			Id = int.Parse(dr["Id"].ToString());
			Opis = dr["Opis"].ToString();
			P_H_aux = float.Parse(dr["P_H_aux"].ToString());
			Q_h_b = int.Parse(dr["Q_h_b"].ToString());
			// The PoJedinici column must exist in the row, or the indexer throws.
			PoJedinici = int.Parse(dr["PoJedinici"].ToString());

			Default = int.Parse(dr["Default"].ToString());
		}

	}
}
