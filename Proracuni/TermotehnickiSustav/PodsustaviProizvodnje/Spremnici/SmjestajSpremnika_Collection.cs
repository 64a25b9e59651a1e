/*
 * Provides one shared, lazily built list of three storage-tank placement records, with factors
 * 1.0, 0.5 and 0.0, and typed lookups over it. Disposing clears the list and drops the shared
 * reference, so the next access rebuilds all three records.
 */
using Basics;
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici
{
	class SmjestajSpremnika_Collection : Collection
	{
		private static SmjestajSpremnika_Collection instance;

		private SmjestajSpremnika_Collection()
		{
			ChildObject = this;

			Add(new SmjestajSpremnika_Record(1, "U grijanoj zoni (k = 1)", 1.0, true, false, false, true));
			Add(new SmjestajSpremnika_Record(2, "U negrijanoj zoni (k = 0.5)", 0.5, false, true, false, false));
			Add(new SmjestajSpremnika_Record(3, "Izvan zgrade (k = 0)", 0.0, false, false, true, false));
		}

		public static SmjestajSpremnika_Collection Instance
		{
			get
			{
				// The list is built on first access, and again after Dispose has set the reference
				// to null.
				if (instance == null)
				{
					instance = new SmjestajSpremnika_Collection();
				}
				return instance;
			}
			private set { instance = value; }
		}

		public override void Dispose()
		{
			List.Clear();
			Instance = null;
		}

		/// <summary>
		/// This override adds nothing, so the three built-in records are the only entries.
		/// </summary>
		public override void Add()
		{
		}

		public new SmjestajSpremnika_Record this[int index]
		{
			get { return base[index] as SmjestajSpremnika_Record; }
		}

		public new SmjestajSpremnika_Record Find(object PrimaryKeyValue)
		{
			return base.Find(PrimaryKeyValue) as SmjestajSpremnika_Record;
		}

		public new SmjestajSpremnika_Record Find(string ColumnName, object ColumnValue)
		{
			return base.Find(ColumnName, ColumnValue) as SmjestajSpremnika_Record;
		}

		public new SmjestajSpremnika_Record Find(string[] ColumnNames, object[] ColumnValues)
		{
			return base.Find(ColumnNames, ColumnValues) as SmjestajSpremnika_Record;
		}

		/// <summary>
		/// Scans in insertion order and returns null when no Id matches, for example Find(4).
		/// </summary>
		public SmjestajSpremnika_Record Find(int Id)
		{
			foreach(SmjestajSpremnika_Record record in this)
			{
				if (record.Id == Id)
				{
					return record;
				}
			}

			return null;
		}

		public SmjestajSpremnika_Record GetDefaultGrijanje()
		{
			SmjestajSpremnika_Record record = null;

			// Returns the first record whose Default flag is set, or null if none has it.
			foreach (SmjestajSpremnika_Record rec in instance)
			{
				if (rec.Default)
				{
					record = rec;
					break;
				}
			}

			return record;
		}

		public SmjestajSpremnika_Record GetDefaultHladenje()
		{
			// An int argument binds to Find(int) rather than Find(object), so this returns the
			// record with Id 3, whose factor is 0.
			return Find(3);
		}
	}
}
