namespace Proracuni.PotrebnaEnergija.PTV {
	public class TipZgrade_Collection : Basics.Collection {
		private static TipZgrade_Collection instance;
		/// <summary>Singleton pattern for Collection class</summary>
		private TipZgrade_Collection() {
			ChildObject = this;

			// Only this record has Default set, so GetDefault returns the type with Id 1.
			Add(new TipZgrade_Record(1, "Stambena zgrada s 3 i manje stambene jedinice", 12.5, true));
			Add(new TipZgrade_Record(2, "Stambena zgrada s više od 3 stambene jedinice", 16.0, false));
		}
		/// <summary>This is the singleton pattern creator for this class, can be used instead of constructor</summary>
		public static TipZgrade_Collection Instance {
			get {
				// Built on first access; the private constructor makes this the only way to obtain
				// the collection.
				if (instance == null)
					instance = new TipZgrade_Collection();
				return TipZgrade_Collection.instance;
			}
			private set {
				TipZgrade_Collection.instance = value;
			}
		}

		/// <summary>Dispose of this collection and its data</summary>
		public override void Dispose() {
			this.List.Clear();
			// Clearing the stored instance makes the next Instance access build a new collection
			// holding the two records again.
			Instance = null;
		}
		/// <summary>
		/// The parameterless Add does nothing, so no blank record is ever appended.
		/// </summary>
		public override void Add() {
		}
		/// <summary>Use this to get member packets of the packet collection</summary>
		/// <param name="index">the zero-based index of member packet to get</param>
		public TipZgrade_Record this[int index] {
			get {
				// The as cast yields null instead of throwing when the stored item is not a
				// TipZgrade_Record.
				return base[index] as TipZgrade_Record;
			}
		}
		/// <summary>Use this to find a packet by its primary key</summary>
		/// <param name="PrimaryKeyValue">the primary key value</param>
		/// <returns>a TipZgrade_Record or null of not found</returns>
		public new TipZgrade_Record Find(object PrimaryKeyValue) {
			return base.Find(PrimaryKeyValue) as TipZgrade_Record;
		}
		/// <summary>Use this to find a packet by column name=value combination</summary>
		/// <param name="ColumnName">name of the column to compare</param>
		/// <param name="ColumnValue">value of the column to compare</param>
		/// <returns>a TipZgrade_Record or null of not found</returns>
		public new TipZgrade_Record Find(string ColumnName, object ColumnValue) {
			return base.Find(ColumnName, ColumnValue) as TipZgrade_Record;
		}
		/// <summary>Use this to find a packet by multiple column name=value combination</summary>
		/// <param name="ColumnNames">names of the columns to compare</param>
		/// <param name="ColumnValues">values of the columns to compare</param>
		/// <returns>a TipZgrade_Record or null of not found</returns>
		public new TipZgrade_Record Find(string[] ColumnNames, object[] ColumnValues) {
			return base.Find(ColumnNames, ColumnValues) as TipZgrade_Record;
		}
		/// <summary>Use this to find a packet by its Id</summary>
		/// <param name="Id">packet Id</param>
		/// <returns>a TipZgrade_Record or null if not found</returns>
		public TipZgrade_Record Find(int Id) {
			// Returns the first match; any Id other than 1 or 2 gives null.
			foreach (TipZgrade_Record rp in this) {
				if (rp.Id == Id)
					return rp;
			}
			return null;
		}
		/// <summary>Get the default packet (the packet marked as Default)</summary>
		/// <returns>a TipZgrade_Record or null if no default packet is found</returns>
		public TipZgrade_Record GetDefault() {
			TipZgrade_Record result = null;
			foreach (TipZgrade_Record record in instance) {
				if (record.Default) {
					result = record;
					break;
				}
			}
			return result;
		}
	}
}
