/*
 * Keeps a fixed singleton list of three ambient air temperatures around hot-water pipes and picks
 * one by heating season and space type. The labels describe one case outside the heating season
 * and two inside it, for heated and for unheated space. Lookups by Id, by the base class's key or
 * columns, and by the default flag work as in the other option collections. Dispose clears the
 * list and nulls the singleton, so the next Instance access rebuilds it.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
	public class TemperaturaIzvanCijeviPTV_Collection : Basics.Collection
	{
        static TemperaturaIzvanCijeviPTV_Collection instance;
        private TemperaturaIzvanCijeviPTV_Collection()
        {
            ChildObject = this;
            // The temperature arguments for the three records are 22, 20 and 13, in the order of
            // their labels.
            Add(new TemperaturaIzvanCijeviPTV_Record(1, "Prosječna temperatura zraka izvan cijevi izvan sezone grijanja", false, false, 22, true));
            Add(new TemperaturaIzvanCijeviPTV_Record(2, "Prosječna temperatura zraka izvan cijevi za grijani prostor u sezoni grijanja", true, true, 20, false));
            Add(new TemperaturaIzvanCijeviPTV_Record(3, "Prosječna temperatura zraka izvan cijevi za negrijani prostor u sezoni grijanja", true, false, 13, false));
        }
        public static TemperaturaIzvanCijeviPTV_Collection Instance
        {
            get
            {
                if (instance == null) instance = new TemperaturaIzvanCijeviPTV_Collection();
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

        /// <summary>
        /// A no-op, so the three constructor records are the only contents.
        /// </summary>
        public override void Add() { }

        new public TemperaturaIzvanCijeviPTV_Record this[int index]
        {
            get
            {
                return base[index] as TemperaturaIzvanCijeviPTV_Record;
            }
        }
        new public TemperaturaIzvanCijeviPTV_Record Find(object PrimaryKeyValue)
        {
            return (base.Find(PrimaryKeyValue) as TemperaturaIzvanCijeviPTV_Record);
        }
        new public TemperaturaIzvanCijeviPTV_Record Find(string ColumnName, object ColumnValue)
        {
            return (base.Find(ColumnName, ColumnValue) as TemperaturaIzvanCijeviPTV_Record);
        }
        new public TemperaturaIzvanCijeviPTV_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (base.Find(ColumnNames, ColumnValues) as TemperaturaIzvanCijeviPTV_Record);
        }
        /// <summary>
        /// A linear scan for the first record with this Id; it returns null when none matches.
        /// </summary>
        public TemperaturaIzvanCijeviPTV_Record Find(int Id)
        {
            foreach (TemperaturaIzvanCijeviPTV_Record l in this)
            {
                if (l.Id == Id) return l;
            }

            return null;
        }
        /// <summary>
        /// Returns the first record in list order whose Default is true, or null.
        /// </summary>
        public TemperaturaIzvanCijeviPTV_Record GetDefault()
        {
            TemperaturaIzvanCijeviPTV_Record record = null;
            foreach (TemperaturaIzvanCijeviPTV_Record item in instance)
            {
                if (item.Default)
                {
                    record = item;
                    break;
                }
            }
            return record;
        }

        /// <summary>
        /// Returns the Theta_amb of the first record in list order that matches the season and
        /// space type. Only the season decides outside the heating season. Inside it, both the
        /// season and the space type must match.
        /// </summary>
        public double GetTheta_amb(bool grijaniProstor, bool sezonaGrijanja)
        {
            double Theta_amb = 0;

            foreach (TemperaturaIzvanCijeviPTV_Record record in this)
            {
                // With sezonaGrijanja false, the first record whose SezonaGrijanja is false wins
                // and grijaniProstor is ignored. With sezonaGrijanja true this test can never
                // pass, so control always falls to the space-type branch.
                if (record.SezonaGrijanja == sezonaGrijanja && sezonaGrijanja == false)
                {
                    Theta_amb = record.Theta_amb;
                    break;
                }
                else if (record.GrijaniProstor == grijaniProstor)
                {
                    // Reached only on a GrijaniProstor match. The record must also be an in-season
                    // one, so an out-of-season record with the same space flag is skipped and the
                    // scan continues.
                    if (record.SezonaGrijanja == sezonaGrijanja && sezonaGrijanja == true)
                    {
                        Theta_amb = record.Theta_amb;
                        break;
                    }
                }
            }
            
            // Stays 0 when no record matched.
            return Theta_amb;

        }
	}
}
