/*
 * Caches all cooling methods from NaciniHladjenja in a single lazily created collection with typed
 * lookups. The first read of Instance fills it from the table, and Dispose drops it so that the
 * next read reloads it. New NacinHladjenja objects made through Add register themselves from their
 * constructor.
 */
using System.Collections.Generic;
using System.Windows.Forms.Design;
using Basics;
using System.Drawing.Design;
using DataBase;
using System.Data.Common;


namespace Proracuni.Zone
{
    public class NacinHladjenjaCollection: Collection
    {
        /// <summary>
        /// Null until Instance is first read and again after Dispose.
        /// </summary>
        static NacinHladjenjaCollection instance;
        private NacinHladjenjaCollection()
        {
            ChildObject = this;
        }
        public static NacinHladjenjaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new NacinHladjenjaCollection();
                    // Reader-built objects do not add themselves, so each one is added here in
                    // read order.
                    DbDataReader dr = ManageDB.GetDataReader(@"SELECT * FROM NaciniHladjenja");
                    while (dr.Read())
                    {
                        NacinHladjenja Nacin = new NacinHladjenja(dr);
                        instance.Add(Nacin);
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
            // clear collection
            this.List.Clear();

            // reset static object
            Instance = null;
        }

		/// <summary>
		/// Scans the static field and returns the first entry with a non-zero Default, or null.
		/// </summary>
		public NacinHladjenja GetDefaultNacinHladjenja()
		{
			NacinHladjenja Nacin = null;
			foreach (NacinHladjenja IH in instance)
			{
				if (IH.ChkDefault)
				{
					Nacin = IH;
					break;
				}
			}
			return Nacin;
		}

        public override void Add()
        {
            // The NacinHladjenja constructor adds itself to this collection.
            new NacinHladjenja();
        }

        /// <summary>
        /// Returns null rather than throwing when the element is not a NacinHladjenja.
        /// </summary>
        public NacinHladjenja this[int index]
        {
            get { return base[index] as NacinHladjenja; }
        }

        public NacinHladjenja Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as NacinHladjenja;
        }

        public NacinHladjenja Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as NacinHladjenja;
        }

        public NacinHladjenja Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as NacinHladjenja;
        }
        /// <summary>
        /// Linear scan by Id returning null on no match; an int argument binds here instead of to
        /// Find(object).
        /// </summary>
        public NacinHladjenja Find(int Id)
        {
            foreach (NacinHladjenja Nacin in this)
            {
                if (Nacin.Id == Id)
                    return Nacin;
            }

            return null;
        }
    }
}
