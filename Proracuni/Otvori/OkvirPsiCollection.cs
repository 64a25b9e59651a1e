/*
 * Loads every row of the OkviriPsi table into one shared collection, built lazily the first time
 * Instance is read. The private constructor turns each reader row into an OkvirPsi and adds it.
 * Dispose empties the list and drops the instance, so the next Instance read queries the table
 * again. The indexer and Find overloads call the base class and return null when the result is not
 * an OkvirPsi.
 */
using System;
using Basics;
using DataBase;

namespace Proracuni.Otvori
{
	public class OkvirPsiCollection : Collection
	{
		#region Singleton Implementation

		private static OkvirPsiCollection instance;
		private OkvirPsiCollection()
		{
			ChildObject = this;
			System.Data.Common.DbDataReader reader;
			// Reads all columns of all rows; each row becomes one OkvirPsi added through the
			// overridden Add.
			reader = ManageDB.GetDataReader("SELECT * FROM OkviriPsi");
			while (reader.Read()) 
			{
				OkvirPsi okvir = new OkvirPsi(reader);
				Add(okvir);
			}
			reader.Close();
		}
		public static OkvirPsiCollection Instance
		{
			get
			{
				if (instance == null) {
					instance = new OkvirPsiCollection();
				}
				return instance;
			}
			private set{ instance = value; }
		}

		public override void Dispose()
		{
			List.Clear();
			// Uses the private setter; the next Instance read rebuilds the list from the database.
			Instance = null;
		}

		#endregion
		#region Add Functions
	
		public override void Add()
		{
			new OkvirPsi();
		}

        //Add
        public override void Add(object o)
		{
			base.Add(o);
		}
		
		#endregion

		#region Remove Functions

        //Remove
		public override void Remove(object gd){
			base.Remove(gd);
		}

		#endregion

		#region Custom Functions

		public OkvirPsi this[ int index ] 
		{
            get 
			{
				return base[index] as OkvirPsi;
			}
		}

		/// <summary>
		/// Finds an OkvirPsi record based on the primary key
		/// </summary>
		/// <param name="PrimaryKeyValue">Primary Key</param>
		/// <returns>OkvirPsi record or null</returns>
		public OkvirPsi Find(object PrimaryKeyValue) 
		{
			return base.Find(PrimaryKeyValue) as OkvirPsi;
		}

		public OkvirPsi Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as OkvirPsi;
		}
		
		public OkvirPsi Find(String[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as OkvirPsi;
		}
		/// <summary>
		/// Finds an OkvirPsi record based on the ID
		/// </summary>
		/// <param name="Id">ID</param>
		/// <returns>OkvirPsi record or null</returns>
		public OkvirPsi Find(int Id) {
			// Scans in list order and returns the first item with a matching Id, or null if the
			// list is empty or nothing matches.
			foreach (OkvirPsi okvir in this) 
			{
				if (okvir.Id == Id) return okvir;
			}
			return null;
		}	
		
		#endregion
	}
}
