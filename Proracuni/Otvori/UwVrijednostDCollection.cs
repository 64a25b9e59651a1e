/*
 * Reads every row of the UwVrijednostiD table into a lazily created singleton of UwVrijednostD
 * objects. Instance builds and fills the collection on first access. Dispose empties it and drops
 * the singleton, so the next Instance access reads the table again. Lookups either pass through
 * the base collection and cast the result, or scan by Id.
 */
namespace Proracuni.Otvori
{
	using System.Data.Common;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using Basics;
	using DataBase;

	public class UwVrijednostDCollection : Collection
	{
		static UwVrijednostDCollection instance;

		UwVrijednostDCollection()
		{
			this.ChildObject = this;
			// Each row returned by the reader becomes one UwVrijednostD, added in the order the
			// rows are read.
			DbDataReader reader = ManageDB.GetDataReader("SELECT * FROM  UwVrijednostiD");
			
			while(reader.Read())
			{
				UwVrijednostD iv = new UwVrijednostD(reader);
				this.Add(iv);
			}

			reader.Close();			
		}

		public static UwVrijednostDCollection Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new UwVrijednostDCollection();
				}

				return instance;
			}
			private set { instance = value; }
		}

		public override void Dispose()
		{
			base.List.Clear();
			Instance = null;
		}

		public override void Add()
		{
			new UwVrijednostD();
		}

		public override void Add(object o)
		{
			base.Add(o);
		}

		public override void Remove(object gd)
		{
			base.Remove(gd);
		}

		public new UwVrijednostD this[int index]
		{
			// The as cast yields null instead of throwing when the stored element is not a
			// UwVrijednostD.
			get { return base[index] as UwVrijednostD; }
		}
		
		public new UwVrijednostD Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as UwVrijednostD;
		}

		public new UwVrijednostD Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as UwVrijednostD;
		}

		public new UwVrijednostD Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as UwVrijednostD;
		}

		public UwVrijednostD Find(int Id) 
		{
			// Linear scan in list order: the first item with a matching Id is returned, or null
			// when none matches.
			foreach (UwVrijednostD c in this)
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
