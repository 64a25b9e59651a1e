/*
 * Caches the rows of V3_NazivneSnagaIndirektnimGrijanjem as one shared collection of
 * P_em_aux_Record objects. Reading Instance loads the whole table once, adding a record per reader
 * row. After that, the same collection is reused until Dispose clears it. The typed indexer and
 * Find overloads wrap the base lookups with a cast, and GetDefault returns the first record
 * flagged as default.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Data.Common;
using Proracuni;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
	public class P_em_aux_Collection : Basics.Collection
	{
		static private P_em_aux_Collection instance;

		private P_em_aux_Collection()
		{
			this.ChildObject = this;
		}

		static public P_em_aux_Collection Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new P_em_aux_Collection();

					DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM " + "V3_NazivneSnagaIndirektnimGrijanjem");

					while (dr.Read())
					{
                        P_em_aux_Record p_em_aux_Rec = new P_em_aux_Record(dr);
						instance.Add(p_em_aux_Rec);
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
			// Clearing the list and then nulling Instance makes the next Instance read rebuild the
			// list from the table, which picks up any rows changed in the database since.
			List.Clear();
			Instance = null;
		}

		public override void Add()
		{
			new P_em_aux_Record();
		}
		public  P_em_aux_Record this[int index] 
		{
			get
			{
				// The as cast yields null rather than throwing if the stored item is not a
				// P_em_aux_Record.
				return base[index] as P_em_aux_Record;
			}
		}
		public P_em_aux_Record Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as P_em_aux_Record;
		}
		public P_em_aux_Record Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as P_em_aux_Record;
		}
		public P_em_aux_Record Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as P_em_aux_Record;
		}
		public P_em_aux_Record Find(int Id)
		{
			// Linear scan in list order; it returns the first record with that Id, or null when
			// none matches.
			foreach (P_em_aux_Record rec in this)
			{
				if (rec.Id == Id){ return rec; }
			}
			return null;
		}

        /// <summary>
        /// Retrieves default value from collection
        /// </summary>
        /// <returns></returns>
        public P_em_aux_Record GetDefault()
        {
            P_em_aux_Record record = null;
            foreach (P_em_aux_Record rec in instance)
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
