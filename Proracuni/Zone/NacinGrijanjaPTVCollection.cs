/*
 * Lazily builds the single list of hot-water heating methods from NaciniGrijanjaPTV and serves
 * typed lookups over it. Dispose clears the list and the static reference, so the next read of
 * Instance queries the table again. New entries come from NacinGrijanjaPTV registering itself in
 * its parameterless constructor.
 */
using System.Collections.Generic;
using System.Windows.Forms.Design;
using Basics;
using System.Drawing.Design;
using DataBase;
using System.Data.Common;


namespace Proracuni.Zone
{
    public class NacinGrijanjaPTVCollection: Collection
    {
        /// <summary>
        /// Null before the first read and after Dispose.
        /// </summary>
        static NacinGrijanjaPTVCollection instance;
        private NacinGrijanjaPTVCollection()
        {
            ChildObject = this;
        }
        public static NacinGrijanjaPTVCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new NacinGrijanjaPTVCollection();
                    // An empty table still yields a non-null, empty collection; each row object is
                    // added here because the reader constructor does not add itself.
                    DbDataReader dr = ManageDB.GetDataReader(@"SELECT * FROM NaciniGrijanjaPTV");
                    while (dr.Read())
                    {
                        NacinGrijanjaPTV Nacin = new NacinGrijanjaPTV(dr);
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
		/// Walks the static field in load order and returns the first entry with ChkDefault set, or
		/// null when no row is flagged.
		/// </summary>
		public NacinGrijanjaPTV GetDefaultNacinGrijanjaPTV()
		{
			NacinGrijanjaPTV NacinG = null;
			foreach (NacinGrijanjaPTV IH in instance)
			{
				if (IH.ChkDefault)
				{
					NacinG = IH;
					break;
				}
			}
			return NacinG;
		}

        public override void Add()
        {
            // The new entry's constructor adds itself to this collection.
            new NacinGrijanjaPTV();
        }

        /// <summary>
        /// The as cast returns null for an element of another type instead of throwing.
        /// </summary>
        public NacinGrijanjaPTV this[int index]
        {
            get { return base[index] as NacinGrijanjaPTV; }
        }

        public NacinGrijanjaPTV Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as NacinGrijanjaPTV;
        }

        public NacinGrijanjaPTV Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as NacinGrijanjaPTV;
        }

        public NacinGrijanjaPTV Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as NacinGrijanjaPTV;
        }
        /// <summary>
        /// Linear scan by Id returning null when absent; Find(3) resolves to this overload, not to
        /// Find(object).
        /// </summary>
        public NacinGrijanjaPTV Find(int Id)
        {
            foreach (NacinGrijanjaPTV Nacin in this)
            {
                if (Nacin.Id == Id)
                    return Nacin;
            }

            return null;
        }
    }
}
