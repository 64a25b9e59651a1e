/*
 * Holds one GradoviOstaleTemperature row for a city: the IdGradovi key and thirteen float
 * temperatures, Theta_P1_1 to Theta_P1_12 and Theta_P1_God, each with a string twin rounded to one
 * decimal. Creating it from a Grad inserts a new row into the main and template databases and adds
 * it to GradOstaleTemperatureCollection, while the int and reader constructors load an existing
 * row. Each change made through a temperature setter goes straight to the main database. Unless
 * the shared _updateTemplate flag is off during loading, the change also goes to the template
 * database. Dispose(object) deletes a row from both databases.
 */
using System;
using Basics;
using System.ComponentModel;


namespace Proracuni.KlimatskiPodaci
{
	public class GradOstaleTemperature : Logika, IDatabaseObject
	{
		public const string category = "Grad - Ostale temperature";
		public const string categoryDesc = "Prikazuje podatke o ostalim temperaturama grada";

		#region constructor
		/// <summary>
		/// Builds a new record for grad. Only the key is set, so all thirteen temperatures are
		/// still 0 when CreateSQLInsert reads this object.
		/// </summary>
		public GradOstaleTemperature(Grad grad)
		{
			idGradovi = grad.Id;
			SetupFields();
			// Reading Instance before the INSERT makes the collection load its rows first. If it
			// were first loaded after the INSERT, its query would already return this row, and the
			// Add below would put a second object for the same city into it.
			GradOstaleTemperatureCollection collection = GradOstaleTemperatureCollection.Instance;

			// insert sql
			string query = DataBase.ManageDB.CreateSQLInsert(this);
			DataBase.ManageDB.ExecuteNonQuery(query);

			// The same INSERT text runs a second time against TemplateDB, so both databases get
			// the row.
			DataBase.ManageDB.ExecuteNonQuery(query, DataBase.ManageDB.TemplateDB, false);

			collection.Add(this);
		}
		/// <summary>
		/// Loads the row whose IdGradovi equals id. With no matching row, FillObject is not called,
		/// so the object keeps IdGradovi 0 and every temperature at 0, and no row is inserted.
		/// </summary>
		public GradOstaleTemperature(int id)
		{
			// Turned off so that any temperature setter run during the load skips the template
			// write and the user-change mark. It is turned back on at the end of the constructor.
			_updateTemplate = false;
			SetupFields();

			using (System.Data.Common.DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM GradoviOstaleTemperature WHERE IdGradovi = '" + id + "'"))
			{
				if (dr.Read())
				{
					FillObject(dr);
				}
			}

			_updateTemplate = true;
		}

		public GradOstaleTemperature(System.Data.Common.DbDataReader dr)
		{
			_updateTemplate = false;
			SetupFields();
			// The global application state decides how the object is filled. On the server,
			// LoadData parses each column through the setters; otherwise the base InitializeObject
			// fills the object from the reader.
			if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Server)
				LoadData(dr);
			else
				FillObject(dr);

			_updateTemplate = true;
		}


		/// <summary>
		/// Passes the reader to the base InitializeObject, and any exception reaches the caller
		/// unchanged.
		/// </summary>
		private void FillObject(System.Data.Common.DbDataReader dr)
		{
			try
			{
				InitializeObject(this, dr);
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion

		#region IDataBase
		/// <summary>
		/// Deletes the row of objectToDispose, which need not be this instance, first from the main
		/// database and then, through a second CreateSQLDelete call, from TemplateDB. The object is
		/// not taken out of GradOstaleTemperatureCollection here.
		/// </summary>
		public void Dispose(object objectToDispose)
		{
			// delete SQL
			string query = DataBase.ManageDB.CreateSQLDelete(objectToDispose);
			DataBase.ManageDB.ExecuteNonQuery(query);

			DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose), DataBase.ManageDB.TemplateDB, false);

			objectToDispose = null;
			GC.Collect();
		}

		/// <summary>
		/// Reads each column as text and parses it. A DBNull column gives empty text, and that,
		/// like a number not in the current culture's format, throws FormatException. The
		/// temperature fields start at 0, so each column whose value is not 0 passes its setter's
		/// change check and sends an UPDATE to the main database. With _updateTemplate off, nothing
		/// is written to TemplateDB.
		/// </summary>
		public void LoadData(System.Data.Common.DbDataReader dr)
		{
			IdGradovi = int.Parse(dr["IdGradovi"].ToString());
			Theta_P1_1 = float.Parse(dr["Theta_P1_1"].ToString());
			Theta_P1_2 = float.Parse(dr["Theta_P1_2"].ToString());
			Theta_P1_3 = float.Parse(dr["Theta_P1_3"].ToString());
			Theta_P1_4 = float.Parse(dr["Theta_P1_4"].ToString());
			Theta_P1_5 = float.Parse(dr["Theta_P1_5"].ToString());
			Theta_P1_6 = float.Parse(dr["Theta_P1_6"].ToString());
			Theta_P1_7 = float.Parse(dr["Theta_P1_7"].ToString());
			Theta_P1_8 = float.Parse(dr["Theta_P1_8"].ToString());
			Theta_P1_9 = float.Parse(dr["Theta_P1_9"].ToString());
			Theta_P1_10 = float.Parse(dr["Theta_P1_10"].ToString());
			Theta_P1_11 = float.Parse(dr["Theta_P1_11"].ToString());
			Theta_P1_12 = float.Parse(dr["Theta_P1_12"].ToString());
			Theta_P1_God = float.Parse(dr["Theta_P1_God"].ToString());
		}
		#endregion

		#region variables
		/// <summary>
		/// A fixed display name for this object type. Browsable(false) and each Visible attribute
		/// hide it.
		/// </summary>
		[IdejniProjektVisible(false), GlavniProjektVisible(false), SlobodnostojeceVisible(false), StambeneNestambeneVisible(false), EnergetskiCertifikatVisible(false), Browsable(false)]
		public override string ObjectName
		{
			get { return "Ostale temperature"; }
		}
		
		/// <summary>
		/// The key column, set only by the constructors and LoadData. Unlike the temperature
		/// setters, its setter just raises the change notification and writes nothing to the
		/// database.
		/// </summary>
		private int	idGradovi;
		[DataBase(true), PrimaryKey(true), ReadOnly(true), Description("Identifikacijski broj grada"), Category(category), DisplayName("#")]
		public int IdGradovi
		{
			get { return idGradovi; }
			private set
			{
				if (idGradovi != value)
				{
					idGradovi = value;
					OnPropertyValueChanged();
				}
			}
		}

		private float theta_P1_1;
		/// <summary>
		/// All thirteen temperature properties follow this pattern. The setter acts only when the
		/// value differs under exact float comparison: it stores the value, raises the change
		/// notification, builds an UPDATE for this one column and runs it on the main database.
		/// Only when _updateTemplate is on does the same UPDATE also run on TemplateDB, followed by
		/// SetKorisnickaPromjena(true). For example, outside loading, changing Theta_P1_1 from 0 to
		/// -3.5 runs one UPDATE on each database, and setting -3.5 again runs nothing.
		/// </summary>
		[DataBase(true), Browsable(false)]
		public float Theta_P1_1
		{
			get { return theta_P1_1; }
			private set
			{
				if (theta_P1_1 != value)
				{
					theta_P1_1 = value;
					OnPropertyValueChanged();
					string query = DataBase.ManageDB.CreateSQLUpdate(this, "Theta_P1_1");
					DataBase.ManageDB.ExecuteNonQuery(query);
					if (_updateTemplate)
					{
						DataBase.ManageDB.ExecuteNonQuery(query, DataBase.ManageDB.TemplateDB, false);
						DataBase.ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}

		private float theta_P1_2;
		[DataBase(true), Browsable(false)]
		public float Theta_P1_2
		{
			get { return theta_P1_2; }
			private set
			{
				if (theta_P1_2 != value)
				{
					theta_P1_2 = value;
					OnPropertyValueChanged();
					string query = DataBase.ManageDB.CreateSQLUpdate(this, "Theta_P1_2");
					DataBase.ManageDB.ExecuteNonQuery(query);
					if (_updateTemplate)
					{
						DataBase.ManageDB.ExecuteNonQuery(query, DataBase.ManageDB.TemplateDB, false);
						DataBase.ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}

		private float theta_P1_3;
		[DataBase(true), Browsable(false)]
		public float Theta_P1_3
		{
			get { return theta_P1_3; }
			private set
			{
				if (theta_P1_3 != value)
				{
					theta_P1_3 = value;
					OnPropertyValueChanged();
					string query = DataBase.ManageDB.CreateSQLUpdate(this, "Theta_P1_3");
					DataBase.ManageDB.ExecuteNonQuery(query);
					if (_updateTemplate)
					{
						DataBase.ManageDB.ExecuteNonQuery(query, DataBase.ManageDB.TemplateDB, false);
						DataBase.ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}

		private float theta_P1_4;
		[DataBase(true), Browsable(false)]
		public float Theta_P1_4
		{
			get { return theta_P1_4; }
			private set
			{
				if (theta_P1_4 != value)
				{
					theta_P1_4 = value;
					OnPropertyValueChanged();
					string query = DataBase.ManageDB.CreateSQLUpdate(this, "Theta_P1_4");
					DataBase.ManageDB.ExecuteNonQuery(query);
					if (_updateTemplate)
					{
						DataBase.ManageDB.ExecuteNonQuery(query, DataBase.ManageDB.TemplateDB, false);
						DataBase.ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}

		private float theta_P1_5;
		[DataBase(true), Browsable(false)]
		public float Theta_P1_5
		{
			get { return theta_P1_5; }
			private set
			{
				if (theta_P1_5 != value)
				{
					theta_P1_5 = value;
					OnPropertyValueChanged();
					string query = DataBase.ManageDB.CreateSQLUpdate(this, "Theta_P1_5");
					DataBase.ManageDB.ExecuteNonQuery(query);
					if (_updateTemplate)
					{
						DataBase.ManageDB.ExecuteNonQuery(query, DataBase.ManageDB.TemplateDB, false);
						DataBase.ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}

		private float theta_P1_6;
		[DataBase(true), Browsable(false)]
		public float Theta_P1_6
		{
			get { return theta_P1_6; }
			private set
			{
				if (theta_P1_6 != value)
				{
					theta_P1_6 = value;
					OnPropertyValueChanged();
					string query = DataBase.ManageDB.CreateSQLUpdate(this, "Theta_P1_6");
					DataBase.ManageDB.ExecuteNonQuery(query);
					if (_updateTemplate)
					{
						DataBase.ManageDB.ExecuteNonQuery(query, DataBase.ManageDB.TemplateDB, false);
						DataBase.ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}

		private float theta_P1_7;
		[DataBase(true), Browsable(false)]
		public float Theta_P1_7
		{
			get { return theta_P1_7; }
			private set
			{
				if (theta_P1_7 != value)
				{
					theta_P1_7 = value;
					OnPropertyValueChanged();
					string query = DataBase.ManageDB.CreateSQLUpdate(this, "Theta_P1_7");
					DataBase.ManageDB.ExecuteNonQuery(query);
					if (_updateTemplate)
					{
						DataBase.ManageDB.ExecuteNonQuery(query, DataBase.ManageDB.TemplateDB, false);
						DataBase.ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}

		private float theta_P1_8;
		[DataBase(true), Browsable(false)]
		public float Theta_P1_8
		{
			get { return theta_P1_8; }
			private set
			{
				if (theta_P1_8 != value)
				{
					theta_P1_8 = value;
					OnPropertyValueChanged();
					string query = DataBase.ManageDB.CreateSQLUpdate(this, "Theta_P1_8");
					DataBase.ManageDB.ExecuteNonQuery(query);
					if (_updateTemplate)
					{
						DataBase.ManageDB.ExecuteNonQuery(query, DataBase.ManageDB.TemplateDB, false);
						DataBase.ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}

		private float theta_P1_9;
		[DataBase(true), Browsable(false)]
		public float Theta_P1_9
		{
			get { return theta_P1_9; }
			private set
			{
				if (theta_P1_9 != value)
				{
					theta_P1_9 = value;
					OnPropertyValueChanged();
					string query = DataBase.ManageDB.CreateSQLUpdate(this, "Theta_P1_9");
					DataBase.ManageDB.ExecuteNonQuery(query);
					if (_updateTemplate)
					{
						DataBase.ManageDB.ExecuteNonQuery(query, DataBase.ManageDB.TemplateDB, false);
						DataBase.ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}

		private float theta_P1_10;
		[DataBase(true), Browsable(false)]
		public float Theta_P1_10
		{
			get { return theta_P1_10; }
			private set
			{
				if (theta_P1_10 != value)
				{
					theta_P1_10 = value;
					OnPropertyValueChanged();
					string query = DataBase.ManageDB.CreateSQLUpdate(this, "Theta_P1_10");
					DataBase.ManageDB.ExecuteNonQuery(query);
					if (_updateTemplate)
					{
						DataBase.ManageDB.ExecuteNonQuery(query, DataBase.ManageDB.TemplateDB, false);
						DataBase.ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}

		private float theta_P1_11;
		[DataBase(true), Browsable(false)]
		public float Theta_P1_11
		{
			get { return theta_P1_11; }
			private set
			{
				if (theta_P1_11 != value)
				{
					theta_P1_11 = value;
					OnPropertyValueChanged();
					string query = DataBase.ManageDB.CreateSQLUpdate(this, "Theta_P1_11");
					DataBase.ManageDB.ExecuteNonQuery(query);
					if (_updateTemplate)
					{
						DataBase.ManageDB.ExecuteNonQuery(query, DataBase.ManageDB.TemplateDB, false);
						DataBase.ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}

		private float theta_P1_12;
		[DataBase(true), Browsable(false)]
		public float Theta_P1_12
		{
			get { return theta_P1_12; }
			private set
			{
				if (theta_P1_12 != value)
				{
					theta_P1_12 = value;
					OnPropertyValueChanged();
					string query = DataBase.ManageDB.CreateSQLUpdate(this, "Theta_P1_12");
					DataBase.ManageDB.ExecuteNonQuery(query);
					if (_updateTemplate)
					{
						DataBase.ManageDB.ExecuteNonQuery(query, DataBase.ManageDB.TemplateDB, false);
						DataBase.ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}

		/// <summary>
		/// Theta_P1_God uses the same setter pattern as the twelve numbered temperatures, with its
		/// own column name.
		/// </summary>
		private float theta_P1_God;
		[DataBase(true), Browsable(false)]
		public float Theta_P1_God
		{
			get { return theta_P1_God; }
			private set
			{
				if (theta_P1_God != value)
				{
					theta_P1_God = value;
					OnPropertyValueChanged();
					string query = DataBase.ManageDB.CreateSQLUpdate(this, "Theta_P1_God");
					DataBase.ManageDB.ExecuteNonQuery(query);
					if (_updateTemplate)
					{
						DataBase.ManageDB.ExecuteNonQuery(query, DataBase.ManageDB.TemplateDB, false);
						DataBase.ManageDB.SetKorisnickaPromjena(true);
					}
				}
			}
		}
		#endregion

		#region string properties
		/// <summary>
		/// The numeric setters are private, so code outside this class changes a temperature
		/// through these string properties. The getter rounds to one decimal with the current
		/// culture's separator; for example, 2.46 gives "2.5" and 12 gives "12.0". The setter also
		/// parses with the current culture, then assigns through Theta_P1_1 so the database write
		/// happens.
		/// </summary>
		[Browsable(false)]
		public string strTheta_P1_1
		{
			get { return string.Format("{0:0.0}", theta_P1_1); }
			set
			{
				float _theta_p1_1;
				// A value that fails to parse leaves the temperature as it was.
				if (float.TryParse(value, out _theta_p1_1)) Theta_P1_1 = _theta_p1_1;
			}
		}
		/// <summary>
		/// The other twelve string properties repeat this: one-decimal text out, a current-culture
		/// parse in, and the write made by the matching numeric setter.
		/// </summary>
		[Browsable(false)]
		public string strTheta_P1_2
		{
			get { return string.Format("{0:0.0}", theta_P1_2); }
			set
			{
				float _theta_p1_2;
				if (float.TryParse(value, out _theta_p1_2)) Theta_P1_2 = _theta_p1_2;
			}
		}
		[Browsable(false)]
		public string strTheta_P1_3
		{
			get { return string.Format("{0:0.0}", theta_P1_3); }
			set
			{
				float _theta_p1_3;
				if (float.TryParse(value, out _theta_p1_3)) Theta_P1_3 = _theta_p1_3;
			}
		}
		[Browsable(false)]
		public string strTheta_P1_4
		{
			get { return string.Format("{0:0.0}", theta_P1_4); }
			set
			{
				float _theta_p1_4;
				if (float.TryParse(value, out _theta_p1_4)) Theta_P1_4 = _theta_p1_4;
			}
		}
		[Browsable(false)]
		public string strTheta_P1_5
		{
			get { return string.Format("{0:0.0}", theta_P1_5); }
			set
			{
				float _theta_p1_5;
				if (float.TryParse(value, out _theta_p1_5)) Theta_P1_5 = _theta_p1_5;
			}
		}
		[Browsable(false)]
		public string strTheta_P1_6
		{
			get { return string.Format("{0:0.0}", theta_P1_6); }
			set
			{
				float _theta_p1_6;
				if (float.TryParse(value, out _theta_p1_6)) Theta_P1_6 = _theta_p1_6;
			}
		}
		[Browsable(false)]
		public string strTheta_P1_7
		{
			get { return string.Format("{0:0.0}", theta_P1_7); }
			set
			{
				float _theta_p1_7;
				if (float.TryParse(value, out _theta_p1_7)) Theta_P1_7 = _theta_p1_7;
			}
		}
		[Browsable(false)]
		public string strTheta_P1_8
		{
			get { return string.Format("{0:0.0}", theta_P1_8); }
			set
			{
				float _theta_p1_8;
				if (float.TryParse(value, out _theta_p1_8)) Theta_P1_8 = _theta_p1_8;
			}
		}
		[Browsable(false)]
		public string strTheta_P1_9
		{
			get { return string.Format("{0:0.0}", theta_P1_9); }
			set
			{
				float _theta_p1_9;
				if (float.TryParse(value, out _theta_p1_9)) Theta_P1_9 = _theta_p1_9;
			}
		}
		[Browsable(false)]
		public string strTheta_P1_10
		{
			get { return string.Format("{0:0.0}", theta_P1_10); }
			set
			{
				float _theta_p1_10;
				if (float.TryParse(value, out _theta_p1_10)) Theta_P1_10 = _theta_p1_10;
			}
		}
		[Browsable(false)]
		public string strTheta_P1_11
		{
			get { return string.Format("{0:0.0}", theta_P1_11); }
			set
			{
				float _theta_p1_11;
				if (float.TryParse(value, out _theta_p1_11)) Theta_P1_11 = _theta_p1_11;
			}
		}
		[Browsable(false)]
		public string strTheta_P1_12
		{
			get { return string.Format("{0:0.0}", theta_P1_12); }
			set
			{
				float _theta_p1_12;
				if (float.TryParse(value, out _theta_p1_12)) Theta_P1_12 = _theta_p1_12;
			}
		}
		/// <summary>
		/// Text that parses to the current value, such as "5.0" when Theta_P1_God is 5, writes
		/// nothing because the numeric setter sees no change.
		/// </summary>
		[Browsable(false)]
		public string strTheta_P1_God
		{
			get { return string.Format("{0:0.0}", theta_P1_God); }
			set
			{
				float _theta_p1_God;
				if (float.TryParse(value, out _theta_p1_God)) Theta_P1_God = _theta_p1_God;
			}
		}
		#endregion

		/// <summary>
		/// Every constructor calls this before any query is built or run, so CorrespondingTable
		/// already names GradoviOstaleTemperature by then.
		/// </summary>
		void SetupFields()
		{
			CorrespondingTable = "GradoviOstaleTemperature";
		}

		/// <summary>
		/// This flag is static, so all instances share it. While any constructor is loading, a
		/// temperature change on any other instance also skips the template database.
		/// </summary>
		static bool _updateTemplate = true;
	}
}
