/*
 * Loads the VrsteOkvira table into a lazily created singleton of VrstaOkvira objects. The
 * collection can be searched by primary key, column values, Id and TipOkvira. Dispose clears the
 * items and drops the singleton, so a later Instance access reloads the table. The two TipOkvira
 * queries scan in list order: one collects every match, and the other stops at the first.
 */
namespace Proracuni.Otvori
{
	using System.Data.Common;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using Basics;
	using DataBase;

	public class VrstaOkviraCollection : Collection
	{
		static VrstaOkviraCollection instance;

		VrstaOkviraCollection()
		{
			this.ChildObject = this;
			DbDataReader reader = ManageDB.GetDataReader("SELECT * FROM VrsteOkvira");
			
			while(reader.Read())
			{
				VrstaOkvira vo = new VrstaOkvira(reader);
				this.Add(vo);
			}

			reader.Close();			
		}

		public static VrstaOkviraCollection Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new VrstaOkviraCollection();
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
			new VrstaOkvira();
		}

		public override void Remove(object gd)
		{
			base.Remove(gd);
		}

		public new VrstaOkvira this[int index]
		{
			get { return base[index] as VrstaOkvira; }
		}
		
		public new VrstaOkvira Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as VrstaOkvira;
		}

		public new VrstaOkvira Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as VrstaOkvira;
		}

		public new VrstaOkvira Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as VrstaOkvira;
		}

		public VrstaOkvira Find(int Id) 
		{
			foreach (VrstaOkvira c in this)
			{
				if (c.Id == Id)
				{
					return c;
				}
			}
			return null;
		}

		public List<VrstaOkvira> GetListByTipOkvira(TipOkvira tipOkvira)
		{
			List<VrstaOkvira> vrsteOkvira = new List<VrstaOkvira>();

			// Iterates the singleton from Instance rather than this, so a call made after Dispose
			// reloads the table first; no match gives an empty list.
			foreach  (VrstaOkvira vo in Instance)
			{
				if (vo.TipOkvira == tipOkvira)
				{
					vrsteOkvira.Add(vo);
				}
			}
			return vrsteOkvira;
		}


		public VrstaOkvira GetFirstObjectByTipOkvira(TipOkvira tipOkvira)
		{
			VrstaOkvira vo = null;
			
			foreach  (VrstaOkvira item in this)
			{
				if (tipOkvira == item.TipOkvira)
				{
					vo = item;
					// Stopping here means the order in which rows were read decides which item is
					// returned; null is returned when nothing matches.
					break;
				}
			}
			return vo;
		}
	}
}
