/*
 * Holds a fixed set of two records for the air temperature around pipes, one described as for an
 * unheated space and one for a heated space, and derives a pipe's surrounding temperature from
 * them. Instance builds the set on first access, and Dispose discards it so the next access builds
 * it again. GetTheta_i selects a record through GetObjectBy using its GrijaniProstor argument,
 * then reads one of that record's three temperature values depending on which position flag the
 * pipe record has set.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class TemperaturaIzvanCijevi_Collection : Basics.Collection
    {
        private static TemperaturaIzvanCijevi_Collection instance;
        /// <summary>
        /// Only this private constructor adds rows, so the collection always starts with exactly
        /// these two seed records.
        /// </summary>
        private TemperaturaIzvanCijevi_Collection()
        {
            this.ChildObject = this;
            Add(new TemperaturaIzvanCijevi_Record(1, "Prosječna temperatura zraka izvan cijevi za negrijani prostor", true, false, 13, 20, 20, true));
            Add(new TemperaturaIzvanCijevi_Record(2, "Prosječna temperatura zraka izvan cijevi za grijani prostor", false, true, 20, 20, 20, false));
        }
        public static TemperaturaIzvanCijevi_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new TemperaturaIzvanCijevi_Collection();
                return instance;
            }
            private set
            {
                instance = value;
            }
        }
        /// <summary>
        /// Empties the rows and clears the static reference, so the next Instance read runs the
        /// constructor again and restores both rows; a reference obtained earlier stays empty.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
            Instance = null;
        }
        /// <summary>
        /// The parameterless Add does nothing, so no rows get added beyond the seeds.
        /// </summary>
        public override void Add()
        {
        }
        public TemperaturaIzvanCijevi_Record this[int index]
        {
            get
            {
                return base[index] as TemperaturaIzvanCijevi_Record;
            }
        }
        public TemperaturaIzvanCijevi_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as TemperaturaIzvanCijevi_Record;
        }
        public TemperaturaIzvanCijevi_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as TemperaturaIzvanCijevi_Record;
        }
        public TemperaturaIzvanCijevi_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as TemperaturaIzvanCijevi_Record;
        }

        /// <summary>
        /// Linear scan that returns the first record with a matching Id, or null if none matches.
        /// </summary>
        public TemperaturaIzvanCijevi_Record Find(int Id)
        {
            foreach (TemperaturaIzvanCijevi_Record record in this)
                if (record.Id == Id)
                    return record;

            return null;
        }

        public TemperaturaIzvanCijevi_Record GetDefault()
        {
            TemperaturaIzvanCijevi_Record _default = null;
            foreach (TemperaturaIzvanCijevi_Record record in instance)
                if (record.Default)
                {
                    _default = record;
                    break;
                }

            return _default;
        }

        /// <summary>
        /// Returns the first record whose GrijaniProstor equals the argument, stopping at that hit,
        /// or null if no record matches.
        /// </summary>
        public TemperaturaIzvanCijevi_Record GetObjectBy(bool grijaniProstor)
        {
            TemperaturaIzvanCijevi_Record TemperaturaIzvanCijeviRecord = null;

            foreach (TemperaturaIzvanCijevi_Record record in this)
                if (record.GrijaniProstor == grijaniProstor)
                {
                    TemperaturaIzvanCijeviRecord = record;
                    break;
                }

            return TemperaturaIzvanCijeviRecord;
        }

        /// <summary>
        /// The flags are tested in the order L_v, L_s, L_a, so when several are set the earliest
        /// one wins, and when none is set the result stays 0. A null pipe record throws, and so
        /// does a null from GetObjectBy once any flag is set.
        /// </summary>
        public double GetTheta_i(PozicijaCjevovoda_Record pozicijaCjevovoda, bool grijaniProstor)
        {
            double theta_i = 0;

            TemperaturaIzvanCijevi_Record TemperaturaIzvanCijeviRecord = GetObjectBy(grijaniProstor);
            
            if (pozicijaCjevovoda.L_v)
                theta_i = TemperaturaIzvanCijeviRecord.Theta_i_L_V;
            else if (pozicijaCjevovoda.L_s)
                theta_i = TemperaturaIzvanCijeviRecord.Theta_i_L_S;
            else if (pozicijaCjevovoda.L_a)
                theta_i = TemperaturaIzvanCijeviRecord.Theta_i_L_A;

            return theta_i;
        }
    }
}
