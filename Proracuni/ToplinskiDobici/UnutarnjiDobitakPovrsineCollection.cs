/*
 * Gives the same lazily loaded shared collection for rows of the UnutarnjiDobiciPovrsina table,
 * each wrapped as an UnutarnjiDobitakPovrsine. Reading Instance while it is null runs the private
 * constructor, which reads the table row by row and adds an object for each. Dispose empties the
 * list and nulls the instance, so a later Instance read rebuilds it from the database. Lookups
 * delegate to the base Find methods and cast the result, and Find(int) walks the items comparing
 * Id.
 */
using System;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.ToplinskiDobici
{
	/// <summary>
	/// Kolekcija unutarnjih dobitaka koji se mogu pojavit na nekoj površini. Povrsine tverde definirane.
	/// </summary>
	public class UnutarnjiDobitakPovrsineCollection: Basics.Collection
	{
		/// <summary>
		/// Interna instanca singletona
		/// </summary>
		private static UnutarnjiDobitakPovrsineCollection instance;
		#region Constructors
		private UnutarnjiDobitakPovrsineCollection()
		{
			ChildObject = this;
			
			DbDataReader reader = ManageDB.GetDataReader("SELECT * FROM UnutarnjiDobiciPovrsina");
			
			while (reader.Read())
			{
				UnutarnjiDobitakPovrsine dobitak = new UnutarnjiDobitakPovrsine(reader);
				Add(dobitak);	
			}
			// The reader is closed only after all rows have been read and added.
			reader.Close();	
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Javna instanca singletona
		/// </summary>
		public static UnutarnjiDobitakPovrsineCollection Instance 
		{
			get 
			{
				if (instance == null) 
				{
					instance = new UnutarnjiDobitakPovrsineCollection();
				}
				return instance;
			}
			private set
			{
				instance = value;
			}
		}
		#endregion
		
		#region Methods
		public override void Dispose()
		{
			List.Clear();
			// Goes through the private setter; with the field null the getter reloads from the
			// table on next use.
			Instance = null;
		}
		
		public override void Add()
		{
			// Adds a new item built with its parameterless constructor, not read from the
			// database.
			Add(new UnutarnjiDobitakPovrsine());			
		}
		
		public override void Remove(object o)
		{
			base.Remove(o);
		}
		
		/// <summary>
		/// Index by position
		/// </summary>
		public new UnutarnjiDobitakPovrsine this[int index]
		{
			get { return base[index] as UnutarnjiDobitakPovrsine; }
		}
		
		public new UnutarnjiDobitakPovrsine Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as UnutarnjiDobitakPovrsine;
		}
		
		public new UnutarnjiDobitakPovrsine Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as UnutarnjiDobitakPovrsine;
			
		}
		
		public new UnutarnjiDobitakPovrsine Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as UnutarnjiDobitakPovrsine;
		}
		
		public UnutarnjiDobitakPovrsine Find(int Id)
		{
			// Linear scan in list order, so with duplicate Ids the earliest added item wins;
			// returns null when nothing matches.
			foreach (UnutarnjiDobitakPovrsine ud in this)
			{
				if (ud.Id == Id)
				{
					return ud;
				}
			}
			return null;
		}
		#endregion
	}
}
