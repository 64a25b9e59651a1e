/*
 * Represents one hot-water heating method from the NaciniGrijanjaPTV table: its text, a default
 * flag and an auto-increment Id. New objects insert an empty row, read back the generated Id and
 * join NacinGrijanjaPTVCollection. Objects built from a reader or an Id only read data and do not
 * register themselves. Only a change of Nacin is written back immediately.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Basics;
using DataBase;
using System.Data.Common;
using System.ComponentModel;

namespace Proracuni.Zone
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class NacinGrijanjaPTV : Logika
	{
		public const string category = "Načini grijanja PTV";
		public const string categoryDesc = "Osnovni podaci o načinima grijanja PTV";

		/// <summary>
		/// The row must exist before GetLastInsertedId is read, so the insert comes first and
		/// registration in the collection comes last.
		/// </summary>
		public NacinGrijanjaPTV()
		{
			SetupFields();
			nacin = @"";
			string SQL = ManageDB.CreateSQLInsert(this);
			ManageDB.ExecuteNonQuery(SQL);
			id = ManageDB.GetLastInsertedId();

			NacinGrijanjaPTVCollection.Instance.Add(this);
		}
		/// <summary>
		/// A missing Id leaves the object with default values; it is not added to the collection.
		/// </summary>
		public NacinGrijanjaPTV(int Id)
		{
			SetupFields();
			DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM NaciniGrijanjaPTV WHERE Id = '" + Id + "'");
			if (dr.Read())
				FillObject(dr);
			dr.Close();
		}
		/// <summary>
		/// Posting state reads the columns through LoadData; any other state uses the base
		/// InitializeObject.
		/// </summary>
		public NacinGrijanjaPTV(DbDataReader dr)
		{
			SetupFields();
			if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Posting)
				LoadData(dr);
			else
				FillObject(dr);
		}

		void SetupFields()
		{
			CorrespondingTable = "NaciniGrijanjaPTV";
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
		/// Deletes the object's row only; the collection still holds the object afterwards.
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
		/// Id is set first so that the UPDATE triggered by assigning a new Nacin targets this row.
		/// An empty Default column makes int.Parse throw.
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
			get { return "Način grijanja PTV"; }
		}

		[PrimaryKey(true), DataBase(true)]
		[ReadOnly(true)]
		[DisplayName("ID")]
		[Description("Identifikacijski broj načina grijanja PTV")]
		[DefaultValue("")]
		[Category("Načini grijanja PTV")]
		[AutoIncrement(true)]
		public int Id
		{
			get { return id; }
			set
			{
				id = value;
			}
		}

		[DisplayName("Način grijanja PTV")]
		[Description("Način grijanja PTV zone")]
		[DefaultValue("")]
		[Category("Načini grijanja PTV")]
		[DataBase(true)]
		public string Nacin
		{
			get { return nacin; }
			set
			{
				// An unchanged value raises no event and issues no UPDATE.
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
		/// Kept in memory only; no database write happens when it changes.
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
		/// True for any non-zero Default, for example 1.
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
