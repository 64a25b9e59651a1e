/*
 * Loads every row of the MetalUFo table into one shared collection, built lazily the first time
 * Instance is read. The private constructor turns each reader row into a MetalUFo and adds it.
 * Dispose empties the list and drops the instance, so the next Instance read queries the table
 * again. The indexer and Find overloads call the base class and return null when the result is not
 * a MetalUFo.
 */
using System;
using Basics;
using DataBase;

namespace Proracuni.Otvori
{
	public class MetalUFoCollection : Collection
	{		
		#region Singleton Implementation

		private static MetalUFoCollection instance;
		private MetalUFoCollection()
		{
			ChildObject = this;
			System.Data.Common.DbDataReader reader;
			// Reads all columns of all rows; each row becomes one MetalUFo added through the
			// overridden Add.
			reader = ManageDB.GetDataReader("SELECT * FROM MetalUFo");
			while (reader.Read()) 
			{
				MetalUFo mUfo = new MetalUFo(reader);
				Add(mUfo);
			}
			reader.Close();
		}
		public static MetalUFoCollection Instance
		{
			get
			{
				if (instance == null) {
					instance = new MetalUFoCollection();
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
	
        //Add
		public override void Add()
		{
			new MetalUFo();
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

		public MetalUFo this[ int index ] 
		{
            get 
			{
				return base[index] as MetalUFo;
			}
		}

		/// <summary>
		/// Finds a MetalUFo record based on the primary key
		/// </summary>
		/// <param name="PrimaryKeyValue">Primary Key</param>
		/// <returns>MetalUFo record or null</returns>
		public MetalUFo Find(object PrimaryKeyValue) 
		{
			return base.Find(PrimaryKeyValue) as MetalUFo;
		}

		public MetalUFo Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as MetalUFo;
		}
		
		public MetalUFo Find(String[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as MetalUFo;
		}
		/// <summary>
		/// Finds a MetalUFo record based on the ID
		/// </summary>
		/// <param name="Id">ID</param>
		/// <returns>MetalUFo record or null</returns>
		public MetalUFo Find(int Id) {
			// Scans in list order and returns the first item with a matching Id, or null if the
			// list is empty or nothing matches.
			foreach (MetalUFo mUfo in this) 
			{
				if (mUfo.Id == Id) return mUfo;
			}
			return null;
		}	
		
		#endregion
	}
}
