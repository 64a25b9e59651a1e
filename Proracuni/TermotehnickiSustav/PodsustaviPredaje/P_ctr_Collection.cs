/*
 * Holds the rows of V3_SustaviRegulacijePomocnomEnergijom as a single shared list of P_ctr_Record
 * objects. The list is built lazily on the first Instance read, one record per reader row, and
 * stays cached until Dispose clears it and nulls the reference. Callers then use the indexer or
 * the Find overloads, or GetDefault to pick the preselected record.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Data.Common;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
	public class P_ctr_Collection : Basics.Collection
	{
		static private P_ctr_Collection instance;

		private P_ctr_Collection()
		{
			this.ChildObject = this;
		}

		static public P_ctr_Collection Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new P_ctr_Collection();

					DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM " + "V3_SustaviRegulacijePomocnomEnergijom");

					while (dr.Read())
					{
                        // The record fills itself by parsing named columns when the application
                        // state is CollectionOK, and otherwise through the generic Logika
                        // initializer.
                        P_ctr_Record p_ctr_Rec = new P_ctr_Record(dr);
						instance.Add(p_ctr_Rec);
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
			// The record constructor writes the new row to the database and appends itself to this
			// collection.
			new P_ctr_Record();
		}
		public  P_ctr_Record this[int index] 
		{
			get
			{
				return base[index] as P_ctr_Record;
			}
		}
		public P_ctr_Record Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as P_ctr_Record;
		}
		public P_ctr_Record Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as P_ctr_Record;
		}
		public P_ctr_Record Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as P_ctr_Record;
		}
		public P_ctr_Record Find(int Id)
		{
			foreach (P_ctr_Record rec in this)
			{
				if (rec.Id == Id){ return rec; }
			}
			return null;
		}

        /// <summary>
        /// Retrieves default value from collection
        /// </summary>
        /// <returns></returns>
        public P_ctr_Record GetDefault()
        {
            P_ctr_Record record = null;
            // Reads the field rather than Instance, so it never starts a database load itself. It
            // returns null when every Default is 0.
            foreach (P_ctr_Record rec in instance)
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
