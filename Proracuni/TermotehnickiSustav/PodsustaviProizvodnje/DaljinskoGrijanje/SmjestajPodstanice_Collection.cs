/*
 * Holds a fixed set of three substation placements, built in code rather than loaded from the
 * database, in one lazily created shared collection. Each record is built from an id, a text and
 * four flags. Typed Find overloads and GetDefault look records up. Dispose clears the list and
 * forgets the instance, so the next Instance access rebuilds the same three records.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje
    {
	class SmjestajPodstanice_Collection:Collection
		{
		#region Constructors
		private SmjestajPodstanice_Collection()
			{
			this.ChildObject = this;

			// Ids 1 to 3 are what Find(int) matches on.
			Add(new SmjestajPodstanice_Record(1, @"U grijanom prostoru", true, false, false, false));
			Add(new SmjestajPodstanice_Record(2, @"U negrijanom prostoru", false, true, false, true));
			Add(new SmjestajPodstanice_Record(3, @"Izvan zgrade", false, false, true, false));
			}
		#endregion

		#region Create Singleton
		private static SmjestajPodstanice_Collection instance;
		/// <summary>Singleton</summary>
		public static SmjestajPodstanice_Collection Instance
			{
			get
				{
				if (instance == null)
					{
					// A new instance, and with it the three records, is created on the first
					// access after construction or after Dispose.
					instance = new SmjestajPodstanice_Collection();
					}
				return instance;
				}
			private set { instance = value; }
			}
		#endregion

		#region IDisposable methods
		public override void Dispose()
			{
			this.List.Clear();
			instance = null;
			}
		#endregion

		#region Add/RemoveRow methods
		/// <summary>
		/// The parameterless Add does nothing, so the set stays at the three records added by the
		/// constructor.
		/// </summary>
		public override void Add()
			{
			return;
			}
		#endregion

		#region Overloaded Methods from Collection (Add, Foreach, Do objects)
		public new SmjestajPodstanice_Record this[int index]
			{
			get { return base[index] as SmjestajPodstanice_Record; }
			}
		public new SmjestajPodstanice_Record Find(object PrimaryKeyValue)
			{
			return base.Find(PrimaryKeyValue) as SmjestajPodstanice_Record;
			}
		public new SmjestajPodstanice_Record Find(string ColumnName, object ColumnValue)
			{
			return base.Find(ColumnName, ColumnValue) as SmjestajPodstanice_Record;
			}
		public new SmjestajPodstanice_Record Find(string[] ColumnNames, object[] ColumnValues)
			{
			return base.Find(ColumnNames, ColumnValues) as SmjestajPodstanice_Record;
			}
		public SmjestajPodstanice_Record Find(int Id)
			{
			foreach (SmjestajPodstanice_Record smjestaj in this)
				if (smjestaj.Id == Id)
					{
					return smjestaj;
					}
			return null;
			}
		/// <summary>
		/// Returns the first record whose Default is true, or null if none is marked; it scans the
		/// shared instance field, which is this object when reached through Instance.
		/// </summary>
		public SmjestajPodstanice_Record GetDefault()
			{
			SmjestajPodstanice_Record smjestajPodstanica = null; 
			foreach (SmjestajPodstanice_Record smjestaj in instance)
				if (smjestaj.Default)
					{
					smjestajPodstanica = smjestaj;
					break;
					}
			return smjestajPodstanica;
			}
		#endregion
		}
	}
