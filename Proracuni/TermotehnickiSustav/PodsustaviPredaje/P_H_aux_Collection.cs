/*
 * Keeps one shared in-memory list of the rows of the V3_NazivneSnagaDirektnimGrijanjem table as
 * P_H_aux_Record objects. The first read of Instance loads every row through a full-table reader,
 * and later reads return that same list. Dispose empties the list and drops it, so the next read
 * queries the database again. The typed indexer and Find overloads cast the base lookups,
 * Find(int) scans by Id, and GetDefault picks a flagged record.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Data.Common;
using Proracuni;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
	public class P_H_aux_Collection : Basics.Collection
	{
		static private P_H_aux_Collection instance;

		/// <summary>
		/// Private, so Instance is the only way a list gets created.
		/// </summary>
		private P_H_aux_Collection()
		{
			this.ChildObject = this;
		}

		static public P_H_aux_Collection Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new P_H_aux_Collection();

					DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM " + "V3_NazivneSnagaDirektnimGrijanjem");

					while (dr.Read())
					{
                        P_H_aux_Record p_H_aux_Rec = new P_H_aux_Record(dr);
						instance.Add(p_H_aux_Rec);
					}

					dr.Close();
				}
			return instance;
			}
			private set
			{
				instance = value;
			}
		}
		public override void Dispose()
		{
			List.Clear();
			Instance = null;
		}

		public override void Add()
		{
			// The record's constructor inserts the row, reads back its Id and adds itself to
			// Instance, so the new object needs no keeping here.
			new P_H_aux_Record();
		}
		public  P_H_aux_Record this[int index] 
		{
			get
			{
				return base[index] as P_H_aux_Record;
			}
		}
		public P_H_aux_Record Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as P_H_aux_Record;
		}
		public P_H_aux_Record Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as P_H_aux_Record;
		}
		public P_H_aux_Record Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as P_H_aux_Record;
		}
		public P_H_aux_Record Find(int Id)
		{
			foreach (P_H_aux_Record rec in this)
			{
				if (rec.Id == Id){ return rec; }
			}
			return null;
		}

        /// <summary>
        /// Retrieves default value from collection
        /// </summary>
        /// <returns></returns>
        public P_H_aux_Record GetDefault()
        {
            P_H_aux_Record record = null;
            foreach (P_H_aux_Record rec in instance)
            {
                if (rec.ChkDefault)
                {
                    record = rec;
                    break;
                }
            }
            return record;
        }

	}
}
