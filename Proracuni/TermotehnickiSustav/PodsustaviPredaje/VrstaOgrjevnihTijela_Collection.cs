/*
 * Provides a fixed two-record list of heat-emitter types through one shared, lazily built
 * instance. Callers get it from Instance and look records up by index, key, column values or id,
 * or take the Default one. Dispose clears the list so that the following Instance read rebuilds
 * both records.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    public class VrstaOgrjevnihTijela_Collection : Basics.Collection
    {
        private static VrstaOgrjevnihTijela_Collection instance;
        
        private VrstaOgrjevnihTijela_Collection()
        {
            // Points the base collection's ChildObject at this instance before any record is
            // added.
            this.ChildObject = this;

            this.Add(new VrstaOgrjevnihTijela_Record(1, "Učinkovitost za slobodno stojeća ogrjevna tijela (radijatore)", true, false, true));
            this.Add(new VrstaOgrjevnihTijela_Record(2, "Učinkovitosti za ugradbena ogrjevna tijela (panelna)", false, true, false));
        }

        public static VrstaOgrjevnihTijela_Collection Instance
        {
            get{
                if(instance == null)
                {
                    instance = new VrstaOgrjevnihTijela_Collection();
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
            this.List.Clear();
            // Resets the static field through the private setter; the cleared object stays empty
            // for anyone still holding it.
            Instance = null;
        }

        public override void Add()
        {
        }

        /// <summary>
        /// new hides the base indexer, and the as cast returns null instead of throwing if the
        /// stored item has another type.
        /// </summary>
        public new VrstaOgrjevnihTijela_Record this[int index]{
            get{
                return base[index] as VrstaOgrjevnihTijela_Record;
            }
         }

        public new VrstaOgrjevnihTijela_Record Find(object PrimaryKeyValue){
            return base.Find(PrimaryKeyValue) as VrstaOgrjevnihTijela_Record;
        }
 		
        public new VrstaOgrjevnihTijela_Record Find(string ColumnName, object ColumnValue){
            return base.Find(ColumnName, ColumnValue) as VrstaOgrjevnihTijela_Record;
        }

        public new VrstaOgrjevnihTijela_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as VrstaOgrjevnihTijela_Record;
        }
        /// <summary>
        /// Stops at the first Id match; an unknown Id such as 0 runs through both records and
        /// returns null.
        /// </summary>
        public VrstaOgrjevnihTijela_Record Find(int Id)
        {
		    foreach (VrstaOgrjevnihTijela_Record record in this)
		    {
			    if (record.Id == Id)
			    {
				    return record;
			    }
		    }
		    return null;
        }

        public VrstaOgrjevnihTijela_Record GetDefault()
        {
            VrstaOgrjevnihTijela_Record record = null;
            // Takes the shared static instance as its source and returns the first Default record,
            // or null.
            foreach (VrstaOgrjevnihTijela_Record item in instance)
            {
                if (item.Default)
                {
                    record = item;
                    break;
                }
            }
            return record;
        }
    }
}
