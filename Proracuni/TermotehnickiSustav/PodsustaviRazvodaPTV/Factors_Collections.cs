/*
 * Defines three lookup tables that are each created once and filled in their private constructors
 * with fixed records, each holding an id, a description, a numeric value and a default flag.
 * Callers reach a table only through its static Instance property, which builds it on first use
 * and returns the same object afterwards. Typed indexers and Find overloads wrap the base
 * Collection lookups and cast the result to the record type. A Find call yields null when nothing
 * matches or the item is of another type. Dispose empties a table and drops the cached instance,
 * so the next Instance read rebuilds it with the same seeded records.
 */
using System.Collections.Generic;

using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV
{
	public class FaktorRegulacijePumpe_Collection : Collection
	{
		/// <summary>
		/// Cached table shared by all callers; it is null until Instance is first read, and null
		/// again after Dispose.
		/// </summary>
		static private FaktorRegulacijePumpe_Collection instance = null;
		FaktorRegulacijePumpe_Collection()
        {
			ChildObject = this;
			
            // Ids are the keys used by Find(int). Only the first record has the default flag set,
            // so GetDefault returns Id 1 here.
            Add(new FaktorRegulacijePumpe_Record(  1, "Pumpa nije regulirana (konstantna brzina vrtnje)",  0.97, true ));
            Add(new FaktorRegulacijePumpe_Record(  2, "Konstantan Δp",                                     0.66, false));
            Add(new FaktorRegulacijePumpe_Record(  3, "Promjenjiv Δp",                                     0.52, false));
		}
		static public FaktorRegulacijePumpe_Collection Instance
		{
			get 
            { 
                // The table is built on first access. Because the constructor seeds the records,
                // later reads return the same populated object.
                if(instance == null) instance = new FaktorRegulacijePumpe_Collection();
				return instance; 
			}
			// Private, so only code in this class, here Dispose, can reset the cached table.
			private set { instance = value; }
		}
        
        public override void Dispose()
        { 
            List.Clear();
            // Nulling the cache after clearing means the next Instance read constructs and reseeds
            // a fresh table.
            Instance = null;
        }
		/// <summary>
		/// The parameterless base Add is overridden to do nothing; this table's records are added
		/// in the constructor.
		/// </summary>
		public override void  Add()
        { /*Not in use*/ }

        public FaktorRegulacijePumpe_Record this[int index]
        {
            // The as cast yields null instead of throwing when the item at that index is not this
            // record type.
            get { return base[index] as FaktorRegulacijePumpe_Record; }
        }
        public FaktorRegulacijePumpe_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as FaktorRegulacijePumpe_Record;
        }
        public FaktorRegulacijePumpe_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as FaktorRegulacijePumpe_Record;
        }
        public FaktorRegulacijePumpe_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as FaktorRegulacijePumpe_Record;
        }
        /// <summary>
        /// An int argument binds to this overload rather than Find(object), so the match is on the
        /// record's Id by a linear scan. It returns the first match or null: Find(3) gives the
        /// record with value 0.52, and Find(4) gives null.
        /// </summary>
        public FaktorRegulacijePumpe_Record Find(int Id)
        {
            foreach (FaktorRegulacijePumpe_Record record in this)
            {
                if (record.Id == Id)
                    return record;
            }

            return null;
        }

        /// <summary>
        /// Scans in insertion order and stops at the first record whose Default flag is set,
        /// returning null if none is set. With the seeded data it returns Id 1.
        /// </summary>
        public FaktorRegulacijePumpe_Record GetDefault()
        {
            FaktorRegulacijePumpe_Record value = null;

            foreach (FaktorRegulacijePumpe_Record record in instance)
            {
                if (record.Default)
                {
                    value = record;
                    break;
                }
            }

            return value;
        }
    }
	
	/// <summary>
	/// Same single-instance and lookup pattern as the table above, seeded with two records.
	/// </summary>
	public class IzoliranostCirkulacijskePetlje_Collection : Collection
	{
		static private IzoliranostCirkulacijskePetlje_Collection instance = null;
		IzoliranostCirkulacijskePetlje_Collection()
        {
			ChildObject = this;
			
            // Record 1 carries the default flag, so GetDefault returns the record with value 14.
            Add(new IzoliranostCirkulacijskePetlje_Record(1, "Cirkulacijska petlja je toplinski izolirana",   14, true ));
            Add(new IzoliranostCirkulacijskePetlje_Record(2, "Cirkulacijska petlja nije toplinski izolirana", 40, false));
		}
		static public IzoliranostCirkulacijskePetlje_Collection Instance
		{
			get 
            { 
                if(instance == null) instance = new IzoliranostCirkulacijskePetlje_Collection();
				return instance; 
			}
			private set { instance = value; }
		}
        
        public override void Dispose()
        { 
            List.Clear();
            Instance = null;
        }
		public override void  Add()
        { /*Not in use*/ }

        public IzoliranostCirkulacijskePetlje_Record this[int index]
        {
            get { return base[index] as IzoliranostCirkulacijskePetlje_Record; }
        }
        public IzoliranostCirkulacijskePetlje_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as IzoliranostCirkulacijskePetlje_Record;
        }
        public IzoliranostCirkulacijskePetlje_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as IzoliranostCirkulacijskePetlje_Record;
        }
        public IzoliranostCirkulacijskePetlje_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as IzoliranostCirkulacijskePetlje_Record;
        }
        /// <summary>
        /// Find(2) returns the record with value 40; any id other than 1 or 2 returns null.
        /// </summary>
        public IzoliranostCirkulacijskePetlje_Record Find(int Id)
        {
            foreach (IzoliranostCirkulacijskePetlje_Record record in this)
            {
                if (record.Id == Id)
                    return record;
            }

            return null;
        }

        public IzoliranostCirkulacijskePetlje_Record GetDefault()
        {
            IzoliranostCirkulacijskePetlje_Record value = null;

            foreach (IzoliranostCirkulacijskePetlje_Record record in instance)
            {
                if (record.Default)
                {
                    value = record;
                    break;
                }
            }

            return value;
        }
    }
	
	/// <summary>
	/// Same pattern again, with two seeded records.
	/// </summary>
	public class PadTlakaGeneratora_Collection : Collection
	{
		static private PadTlakaGeneratora_Collection instance = null;
		PadTlakaGeneratora_Collection()
        {
			ChildObject = this;
			
            // The numeric values are stored as given: 1 for record 1 and 15 for record 2. Record 1
            // is the default.
            Add(new PadTlakaGeneratora_Record(1, "Sustav sa spremnikom PTV-a", 1,  true ));
            Add(new PadTlakaGeneratora_Record(2, "Protočni grijač vode",      15,  false));
		}
		static public PadTlakaGeneratora_Collection Instance
		{
			get 
            { 
                if(instance == null) instance = new PadTlakaGeneratora_Collection();
				return instance; 
			}
			private set { instance = value; }
		}
        
        public override void Dispose()
        { 
            List.Clear();
            Instance = null;
        }
		public override void  Add()
        { /*Not in use*/ }

        public PadTlakaGeneratora_Record this[int index]
        {
            get { return base[index] as PadTlakaGeneratora_Record; }
        }
        public PadTlakaGeneratora_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as PadTlakaGeneratora_Record;
        }
        public PadTlakaGeneratora_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as PadTlakaGeneratora_Record;
        }
        public PadTlakaGeneratora_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as PadTlakaGeneratora_Record;
        }
        /// <summary>
        /// Find(2) returns the record with value 15; an unknown id returns null.
        /// </summary>
        public PadTlakaGeneratora_Record Find(int Id)
        {
            foreach (PadTlakaGeneratora_Record record in this)
            {
                if (record.Id == Id)
                    return record;
            }

            return null;
        }

        /// <summary>
        /// With the seeded data this returns record 1, the only one flagged as default.
        /// </summary>
        public PadTlakaGeneratora_Record GetDefault()
        {
            PadTlakaGeneratora_Record value = null;

            foreach (PadTlakaGeneratora_Record record in instance)
            {
                if (record.Default)
                {
                    value = record;
                    break;
                }
            }

            return value;
        }
    }
}
