/*
 * Holds a fixed, in-memory table of twenty temperature-regulation options. Each row has an id, a
 * description, a factor and five flags. The private constructor builds the table once, and callers
 * reach it through the lazily created Instance singleton. Callers look a row up by id or by the
 * base-class key searches, pull the rows carrying one of four category flags through the GetList
 * methods, or ask GetDefault for a preselected row given which categories apply. Dispose empties
 * the table and drops the singleton, so the next Instance read rebuilds it from the constructor.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    public class RegulacijaTemperature_Collection : Basics.Collection
    {
        /// <summary>
        /// Shared singleton. It is null until Instance is first read and again after Dispose.
        /// GetDefault reads this field directly, not this.
        /// </summary>
        private static RegulacijaTemperature_Collection instance;

        /// <summary>
        /// Rows are appended in id order, and Find, the GetList methods and GetDefault all scan in
        /// that order. The ids 1 to 20 are unique, so Find(int) matches at most one row. By their
        /// first four boolean arguments the rows fall into three blocks: 1–6 set only the first,
        /// 7–14 only the second, and 15–20 set the third and fourth together.
        /// </summary>
        private RegulacijaTemperature_Collection()
        {
            ChildObject = this;
            this.Add(new RegulacijaTemperature_Record(1, "Neregulirana, s centralnom regulacijom temperature polaza", 0.80F, true, false, false, false, true));
            this.Add(new RegulacijaTemperature_Record(2, "Regulacija preko referentne prostorije", 0.88F, true, false, false, false, false));
            this.Add(new RegulacijaTemperature_Record(3, "P-regulator (2 K)", 0.93F, true, false, false, false, false));
            this.Add(new RegulacijaTemperature_Record(4, "P-regulator (1 K)", 0.95F, true, false, false, false, false));
            this.Add(new RegulacijaTemperature_Record(5, "PI-regulator", 0.97F, true, false, false, false, false));
            this.Add(new RegulacijaTemperature_Record(6, "PI-regulator (s funkcijom optimizacije, npr. u ovisnosti o periodu boravka)", 0.99F, true, false, false, false, false));

            this.Add(new RegulacijaTemperature_Record(7, "Ogrjevni medij voda - neregulirana", 0.75F, false, true, false, false, true));
            this.Add(new RegulacijaTemperature_Record(8, "Ogrjevni medij voda - neregulirana, s centralnom regulacijom temperature polaza", 0.78F, false, true, false, false, false));
            this.Add(new RegulacijaTemperature_Record(9, "Ogrjevni medij voda - neregulirana s uspostavom prosječne vrijednosti razlike temp. polaza i povrata", 0.83F, false, true, false, false, true));
            this.Add(new RegulacijaTemperature_Record(10, "Ogrjevni medij voda - regulacija preko referentne prostorije", 0.88F, false, true, false, false, true));
            this.Add(new RegulacijaTemperature_Record(11, "Ogrjevni medij voda - dvopoložajni (on-off)/P-regulator", 0.93F, false, true, false, false, true));
            this.Add(new RegulacijaTemperature_Record(12, "Ogrjevni medij voda - PI regulator", 0.95F, false, true, false, false, true));
            this.Add(new RegulacijaTemperature_Record(13, "Električno grijanje - dvopoložajni (on-off) regulator", 0.91F, false, true, false, false, true));
            this.Add(new RegulacijaTemperature_Record(14, "Električno grijanje - PI regulator", 0.93F, false, true, false, false, true));

            this.Add(new RegulacijaTemperature_Record(15, "Neregulirana", 0.80F, false, false, true, true, true));
            this.Add(new RegulacijaTemperature_Record(16, "Dvopoložajni (on-off) regulator", 0.93F, false, false, true, true, false));
            this.Add(new RegulacijaTemperature_Record(17, "P-regulator (2 K)", 0.93F, false, false, true, true, false));
            this.Add(new RegulacijaTemperature_Record(18, "P-regulator (1 K)", 0.95F, false, false, true, true, false));
            this.Add(new RegulacijaTemperature_Record(19, "PI-regulator", 0.97F, false, false, true, true, false));
            this.Add(new RegulacijaTemperature_Record(20, "PI-regulator (s optimizacijom)", 0.99F, false, false, true, true, false));
        }

        public static RegulacijaTemperature_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new RegulacijaTemperature_Collection();

                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Clears this object's rows, then nulls the singleton. The next Instance read runs the
        /// constructor again and gets all twenty rows back, while a caller still holding the old
        /// reference keeps an empty collection.
        /// </summary>
        public override void Dispose()
        {
            this.List.Clear();
            Instance = null;
        }

        #region Base Methods

        public override void Add()
        {

        }

        /// <summary>
        /// Hides the base member to return the record type. The as cast yields null instead of
        /// throwing when the stored item is of another type. Code holding a Basics.Collection
        /// reference still reaches the base version.
        /// </summary>
        public new RegulacijaTemperature_Record this[int index]
        {
            get { return base[index] as RegulacijaTemperature_Record; }
        }

        public new RegulacijaTemperature_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as RegulacijaTemperature_Record;
        }

        public new RegulacijaTemperature_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as RegulacijaTemperature_Record;
        }

        public new RegulacijaTemperature_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as RegulacijaTemperature_Record;
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// Linear scan in row order that returns the first record with a matching Id, or null for
        /// an id outside 1 to 20.
        /// </summary>
        public RegulacijaTemperature_Record Find(int Id)
        {
            foreach (RegulacijaTemperature_Record item in this)
            {
                if (item.Id == Id) return item;
            }
            return null;
        }

        /// <summary>
        /// Each GetList method builds a fresh list on every call and keeps constructor order. It
        /// returns an empty list, not null, when no row carries the flag, and editing the returned
        /// list leaves the collection unchanged.
        /// </summary>
        public List<RegulacijaTemperature_Record> GetListDo_4m_slobodnostojeca()
        {
            List<RegulacijaTemperature_Record> result = new List<RegulacijaTemperature_Record>();
            foreach (RegulacijaTemperature_Record item in this)
            {
                if (item.Do_4m_slobodnostojeca) result.Add(item);
            }
            return result;
        }

        public List<RegulacijaTemperature_Record> GetListDo_4m_ugradbena()
        {
            List<RegulacijaTemperature_Record> result = new List<RegulacijaTemperature_Record>();
            foreach (RegulacijaTemperature_Record item in this)
            {
                if (item.Do_4m_ugradbena) result.Add(item);
            }
            return result;
        }

        public List<RegulacijaTemperature_Record> GetListOd_4m_do_10m()
        {
            List<RegulacijaTemperature_Record> result = new List<RegulacijaTemperature_Record>();
            foreach (RegulacijaTemperature_Record item in this)
            {
                if (item.Od_4m_do_10m) result.Add(item);
            }
            return result;
        }

        public List<RegulacijaTemperature_Record> GetListVise_od_10m()
        {
            List<RegulacijaTemperature_Record> result = new List<RegulacijaTemperature_Record>();
            foreach (RegulacijaTemperature_Record item in this)
            {
                if (item.Vise_od_10m) result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// Returns the first record, in constructor order, that is marked Default and shares at
        /// least one true category with the arguments. When several arguments are true, the
        /// earliest qualifying row wins, not the one that fits most of them. When all are false, or
        /// no default row fits, the result is null. It walks the static field, so it expects the
        /// singleton to exist and not to have been disposed.
        /// </summary>
        public RegulacijaTemperature_Record GetDefault(bool do_4m_slobodnostojece, bool do_4m_ugradbene, bool od_4m_do_10m, bool vise_od_10m)
        {
            RegulacijaTemperature_Record result = null;

            foreach (RegulacijaTemperature_Record item in instance)
            {
                if (item.Default)
                {
                    if ((item.Do_4m_slobodnostojeca && do_4m_slobodnostojece) || (item.Do_4m_ugradbena && do_4m_ugradbene) || (item.Od_4m_do_10m && od_4m_do_10m) || (item.Vise_od_10m && vise_od_10m))
                    {
                        result = item;
                        break;
                    }
                }
            }

            return result;
        }

        #endregion
    }
}
