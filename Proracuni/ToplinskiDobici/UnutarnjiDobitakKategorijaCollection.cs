/*
 * Loads every row of the UnutarnjiDobiciKategorija table into a lazily created shared collection
 * of UnutarnjiDobitakKategorija objects and offers typed lookups over it. The first read of
 * Instance runs the private constructor, which adds one object per row read through ManageDB.
 * Later reads return that same object until Dispose clears the list and resets the instance, so
 * the next read queries the table again. The Find overloads cast base lookups to the item type,
 * while Find(int) scans the items by Id.
 */
using System;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.ToplinskiDobici
{
	/// <summary>
	/// Kolekcija kategorija unutarnjih dobitaka koje se mogu pojavit. Jedoznacno odredena vrsta objekta.
	/// </summary>
	public class UnutarnjiDobitakKategorijaCollection: Basics.Collection
	{
		/// <summary>
		/// Interna instanca singletona
		/// </summary>
		private static UnutarnjiDobitakKategorijaCollection instance;
		#region Constructors
		private UnutarnjiDobitakKategorijaCollection()
		{
			ChildObject = this;
			
			DbDataReader reader = ManageDB.GetDataReader("SELECT * FROM UnutarnjiDobiciKategorija");
			
			while (reader.Read())
			{
				UnutarnjiDobitakKategorija dobitak = new UnutarnjiDobitakKategorija(reader);
				Add(dobitak);	
			}
			reader.Close();	
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Javna instanca singletona
		/// </summary>
		public static UnutarnjiDobitakKategorijaCollection Instance 
		{
			get 
			{
				if (instance == null) 
				{
					// The table is queried only here, on the first access or the first access
					// after Dispose.
					instance = new UnutarnjiDobitakKategorijaCollection();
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
			Instance = null;
		}
		
		public override void Add()
		{
			Add(new UnutarnjiDobitakKategorija());			
		}
		
		public override void Remove(object o)
		{
			base.Remove(o);
		}
		
		/// <summary>
		/// Index by position
		/// </summary>
		public new UnutarnjiDobitakKategorija this[int index]
		{
			// The "as" cast yields null instead of throwing when the stored item is another type.
			get { return base[index] as UnutarnjiDobitakKategorija; }
		}
		
		public new UnutarnjiDobitakKategorija Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as UnutarnjiDobitakKategorija;
		}
		
		public new UnutarnjiDobitakKategorija Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as UnutarnjiDobitakKategorija;
			
		}
		
		public new UnutarnjiDobitakKategorija Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as UnutarnjiDobitakKategorija;
		}
		
		/// <summary>
		/// A plain int argument binds to this overload rather than Find(object), since it needs no
		/// boxing; it returns the first item with that Id, or null, e.g. Find(5) on an empty list.
		/// </summary>
		public UnutarnjiDobitakKategorija Find(int Id)
		{
			foreach (UnutarnjiDobitakKategorija ud in this)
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
