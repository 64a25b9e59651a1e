/*
 * Holds the rows of the VrsteNaprava table as VrstaNaprave objects in a singleton that is created
 * and filled on first access to Instance. Dispose drops only the singleton reference and forces a
 * garbage collection. The next Instance access then builds a new collection by re-reading the
 * table. Add(object) is not overridden here, so the constructor's Add calls go to the base class.
 */
namespace Proracuni.Otvori
{
	using System;
	using System.Data.Common;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using Basics;
	using DataBase;
	
	public class VrstaNapraveCollection : Collection
	{
		static VrstaNapraveCollection instance;

		VrstaNapraveCollection()
		{
			this.ChildObject = this;
			DbDataReader reader = ManageDB.GetDataReader("SELECT * FROM VrsteNaprava");
			
			while(reader.Read())
			{
				VrstaNaprave vn = new VrstaNaprave(reader);
				this.Add(vn);
			}

			reader.Close();			
		}

		public static VrstaNapraveCollection Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new VrstaNapraveCollection();
				}

				return instance;
			}
			private set { instance = value; }
		}

		public override void Dispose()
		{
			// Clearing the static reference is what makes the next Instance access reload; this
			// object's own list is not cleared.
			Instance = null;
			GC.Collect();
		}

		public override void Add()
		{
			new VrstaNaprave();
		}
	
		public override void Remove(object gd)
		{
			base.Remove(gd);
		}

		public new VrstaNaprave this[int index]
		{
			get { return base[index] as VrstaNaprave; }
		}
		
		public new VrstaNaprave Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as VrstaNaprave;
		}

		public new VrstaNaprave Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as VrstaNaprave;
		}

		public new VrstaNaprave Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as VrstaNaprave;
		}

		public VrstaNaprave Find(int Id) 
		{
			// Linear scan in read order that returns the first VrstaNaprave with the given Id, or
			// null.
			foreach (VrstaNaprave c in this)
			{
				if (c.Id == Id)
				{
					return c;
				}
			}
			return null;
		}

	}
}
