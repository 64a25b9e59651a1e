/*
 * Reads every row of the UwVrijednostiP table into a lazily created singleton of UwVrijednostP
 * objects. The first access to Instance runs the private constructor, which fills the list from
 * the database. Dispose clears the items and nulls the singleton, so a later Instance access
 * reloads the table. The typed Find and indexer members cast base results, and Find(int) scans by
 * Id.
 */
namespace Proracuni.Otvori
{
	using System.Data.Common;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using Basics;
	using DataBase;

	public class UwVrijednostPCollection : Collection
	{
		static UwVrijednostPCollection instance;

		UwVrijednostPCollection()
		{
			this.ChildObject = this;
			DbDataReader reader = ManageDB.GetDataReader("SELECT * FROM  UwVrijednostiP");
			
			while(reader.Read())
			{
				UwVrijednostP iv = new UwVrijednostP(reader);
				this.Add(iv);
			}

			reader.Close();			
		}

		public static UwVrijednostPCollection Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new UwVrijednostPCollection();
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
			// Only constructs a new UwVrijednostP; this method does not itself pass it to Add.
			new UwVrijednostP();
		}

		public override void Add(object o)
		{
			base.Add(o);
		}

		public override void Remove(object gd)
		{
			base.Remove(gd);
		}

		public new UwVrijednostP this[int index]
		{
			// Returns null rather than throwing when the element at index is not a UwVrijednostP.
			get { return base[index] as UwVrijednostP; }
		}
		
		public new UwVrijednostP Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as UwVrijednostP;
		}

		public new UwVrijednostP Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as UwVrijednostP;
		}

		public new UwVrijednostP Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as UwVrijednostP;
		}

		public UwVrijednostP Find(int Id) 
		{
			// The first item in list order whose Id matches is returned; an empty or non-matching
			// list gives null.
			foreach (UwVrijednostP c in this)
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
