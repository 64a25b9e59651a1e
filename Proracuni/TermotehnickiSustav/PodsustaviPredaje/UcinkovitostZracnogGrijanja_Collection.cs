/*
 * Holds a fixed table of eight air-heating options, each with an id, a description, one factor and
 * three flags. The private constructor builds it, and the lazy Instance singleton shares it. Two
 * GetList methods return the rows carrying each of two group flags, and GetDefault picks the
 * preselected row for whichever groups the caller says apply. Dispose clears the rows and nulls
 * the singleton, so the next Instance read rebuilds them.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    public class UcinkovitostZracnogGrijanja_Collection : Basics.Collection
    {
        private static UcinkovitostZracnogGrijanja_Collection instance;

        private UcinkovitostZracnogGrijanja_Collection()
        {
            ChildObject = this;
            // Rows 1–6 pass true, false as their first two flags and rows 7–8 pass false, true, so
            // each row sits in exactly one of the two groups these positions set. Rows 1–2 repeat
            // the descriptions of rows 7–8, so only ids tell them apart.
            this.Add(new UcinkovitostZracnogGrijanja_Record(1, "Temperatura prostorije - Niska kvaliteta regulacije", 0.82F, true, false, true));
            this.Add(new UcinkovitostZracnogGrijanja_Record(2, "Temperatura prostorije - Visoka kvaliteta regulacije", 0.87F, true, false, false));
            this.Add(new UcinkovitostZracnogGrijanja_Record(3, "Stupnjevana regulacija temperature ubacivanog zraka - Niska kvaliteta regulacije", 0.88F, true, false, false));
            this.Add(new UcinkovitostZracnogGrijanja_Record(4, "Stupnjevana regulacija temperature ubacivanog zraka - Visoka kvaliteta regulacije", 0.90F, true, false, false));
            this.Add(new UcinkovitostZracnogGrijanja_Record(5, "Temperatura otpadnog zraka - Niska kvaliteta regulacije", 0.81F, true, false, false));
            this.Add(new UcinkovitostZracnogGrijanja_Record(6, "Temperatura otpadnog zraka - Visoka kvaliteta regulacije", 0.85F, true, false, false));

            this.Add(new UcinkovitostZracnogGrijanja_Record(7, "Temperatura prostorije - Niska kvaliteta regulacije", 0.89F, false, true, true));
            this.Add(new UcinkovitostZracnogGrijanja_Record(8, "Temperatura prostorije - Visoka kvaliteta regulacije", 0.93F, false, true, false));
        }

        public static UcinkovitostZracnogGrijanja_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new UcinkovitostZracnogGrijanja_Collection();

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
            Instance = null;
        }

        #region Base Methods

        public override void Add()
        {

        }

        public new UcinkovitostZracnogGrijanja_Record this[int index]
        {
            get { return base[index] as UcinkovitostZracnogGrijanja_Record; }
        }

        public new UcinkovitostZracnogGrijanja_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as UcinkovitostZracnogGrijanja_Record;
        }

        public new UcinkovitostZracnogGrijanja_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as UcinkovitostZracnogGrijanja_Record;
        }

        public new UcinkovitostZracnogGrijanja_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as UcinkovitostZracnogGrijanja_Record;
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// Linear scan returning the first row with the given Id, or null if no row has it.
        /// </summary>
        public UcinkovitostZracnogGrijanja_Record Find(int Id)
        {
            foreach (UcinkovitostZracnogGrijanja_Record uzgr in this)
            {
                if (uzgr.Id == Id) return uzgr;
            }

            return null;
        }

        /// <summary>
        /// Returns the first Default row, in constructor order, whose group flag matches a true
        /// argument. The order of the two tests inside the condition does not change the pick; only
        /// constructor order does. If both arguments are true, the earliest qualifying default
        /// wins. If both are false, or none matches, the result is null. It iterates the static
        /// field, so the singleton must exist.
        /// </summary>
        public UcinkovitostZracnogGrijanja_Record GetDefault(bool grijanjeUbacivanogZraka, bool grijanjeOptocnogZraka)
        {
            UcinkovitostZracnogGrijanja_Record result = null;

            foreach (UcinkovitostZracnogGrijanja_Record uzgr in instance)
            {
                if (uzgr.Default)
                {
                    if ((uzgr.GrijanjeOptocnogZraka && grijanjeOptocnogZraka) || (uzgr.GrijanjeUbacivanogZraka && grijanjeUbacivanogZraka))
                    {
                        result = uzgr;
                        break;
                    }
                }
            }

            return result;
        }

        public List<UcinkovitostZracnogGrijanja_Record> GetListGrijanjeUbacivanogZraka()
        {
            List<UcinkovitostZracnogGrijanja_Record> result = new List<UcinkovitostZracnogGrijanja_Record>();
            // These lists iterate the static field instead of this, so they read the singleton's
            // rows. Each call builds a fresh list, empty when no row carries the flag.
            foreach (UcinkovitostZracnogGrijanja_Record uzgr in instance)
            {
                if (uzgr.GrijanjeUbacivanogZraka) result.Add(uzgr);
            }
            return result;
        }

        public List<UcinkovitostZracnogGrijanja_Record> GetListGrijanjeOptocnogZraka()
        {
            List<UcinkovitostZracnogGrijanja_Record> result = new List<UcinkovitostZracnogGrijanja_Record>();
            foreach (UcinkovitostZracnogGrijanja_Record uzgr in instance)
            {
                if (uzgr.GrijanjeOptocnogZraka) result.Add(uzgr);
            }
            return result;
        }

        #endregion
    }
}
