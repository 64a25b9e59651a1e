/*
 * Holds the process-wide list of heating methods, loaded from NaciniGrijanja on the first read of
 * Instance and dropped by Dispose, so the next read reloads it. Entries arrive either from the
 * loader or from a new NacinGrijanja that registers itself. They are looked up by index, by key or
 * columns through the base Find, or by Id with a linear scan.
 */
using System.Collections.Generic;
using System.Windows.Forms.Design;
using Basics;
using System.Drawing.Design;
using DataBase;
using System.Data.Common;


namespace Proracuni.Zone
{
    public class NacinGrijanjaCollection: Collection
    {
        /// <summary>
        /// Null until the first access and again after Dispose.
        /// </summary>
        static NacinGrijanjaCollection instance;
        private NacinGrijanjaCollection()
        {
            ChildObject = this;
        }
        public static NacinGrijanjaCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new NacinGrijanjaCollection();
                    // Each row is built through the NacinGrijanja reader constructor, which does
                    // not add itself, so the loop adds it.
                    DbDataReader dr = ManageDB.GetDataReader(@"SELECT * FROM NaciniGrijanja");
                    while (dr.Read())
                    {
                        NacinGrijanja Nacin = new NacinGrijanja(dr);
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
		/// Uses the static field and returns the first entry with a non-zero Default in load order,
		/// or null if none is marked.
		/// </summary>
		public NacinGrijanja GetDefaultNacinGrijanja()
		{
			NacinGrijanja Nacin = null;
			foreach (NacinGrijanja IH in instance)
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
            // The new NacinGrijanja registers itself in this collection in its constructor.
            new NacinGrijanja();
        }

        /// <summary>
        /// Cast with as, so an element of another type yields null.
        /// </summary>
        public NacinGrijanja this[int index]
        {
            get { return base[index] as NacinGrijanja; }
        }

        public NacinGrijanja Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as NacinGrijanja;
        }

        public NacinGrijanja Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as NacinGrijanja;
        }

        public NacinGrijanja Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as NacinGrijanja;
        }
        /// <summary>
        /// Linear scan that returns null when no entry matches; an int argument binds here rather
        /// than to Find(object).
        /// </summary>
        public NacinGrijanja Find(int Id)
        {
            foreach (NacinGrijanja Nacin in this)
            {
                if (Nacin.Id == Id)
                    return Nacin;
            }

            return null;
        }
    }
}
