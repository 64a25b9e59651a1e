/*
 * Caches all rows of V3_NazivneSnageVentilatora as one shared list of P_fan_Record objects. The
 * first Instance read runs a full-table query and builds a record from each row, and later reads
 * reuse that list. Dispose discards it so the next read reloads. Lookups go through the indexer,
 * the Find overloads and GetDefault.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Data.Common;
using Proracuni;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
	public class P_fan_Collection : Basics.Collection
	{
		static private P_fan_Collection instance;

		private P_fan_Collection()
		{
			this.ChildObject = this;
		}

		static public P_fan_Collection Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new P_fan_Collection();

					DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM " + "V3_NazivneSnageVentilatora");

					while (dr.Read())
					{
                        P_fan_Record p_fan_Rec = new P_fan_Record(dr);
						instance.Add(p_fan_Rec);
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
			// P_fan_Record's parameterless constructor inserts a database row, sets its Id from
			// the last insert and adds itself to Instance.
			new P_fan_Record();
		}
		public  P_fan_Record this[int index] 
		{
			get
			{
				return base[index] as P_fan_Record;
			}
		}
		public P_fan_Record Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as P_fan_Record;
		}
		public P_fan_Record Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as P_fan_Record;
		}
		public P_fan_Record Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as P_fan_Record;
		}
		public P_fan_Record Find(int Id)
		{
			// An Id absent from the list gives null, so callers must check the result.
			foreach (P_fan_Record rec in this)
			{
				if (rec.Id == Id){ return rec; }
			}
			return null;
		}

        /// <summary>
        /// Retrieves default value from collection
        /// </summary>
        /// <returns></returns>
        public P_fan_Record GetDefault()
        {
            P_fan_Record record = null;
            foreach (P_fan_Record rec in instance)
            {
                // ChkDefault is true for any nonzero Default. For example, if the Default values
                // in list order are 0, 1 and 1, the second record is returned.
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
