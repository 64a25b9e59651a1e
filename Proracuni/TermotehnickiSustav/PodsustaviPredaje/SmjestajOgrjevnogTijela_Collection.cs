/*
 * Holds a fixed table of four placement options, each with an id, a description, two factors and a
 * flag. The private constructor creates it once and serves it through the lazy Instance singleton.
 * Find(int) scans for an id, the typed Find overloads and indexer wrap the base lookups, and
 * GetDefault picks the preselected row. Dispose clears the rows and drops the singleton, so the
 * next Instance read rebuilds the table.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    public class SmjestajOgrjevnogTijela_Collection : Basics.Collection
    {
        private static SmjestajOgrjevnogTijela_Collection instance;

        private SmjestajOgrjevnogTijela_Collection()
        {
            ChildObject = this;
            // Only row 1 passes true as its last argument, and every row passes 1 as its second
            // factor. The ids 1 to 4 are unique.
            this.Add(new SmjestajOgrjevnogTijela_Record(1, "Ogrjevno tijelo smješteno uz unutrašnji zid", 0.87F, 1F, true));
            this.Add(new SmjestajOgrjevnogTijela_Record(2, "Ogrjevno tijelo smješteno uz vanjski zid - staklena površina bez zaštite od zračenja", 0.83F, 1F, false));
            this.Add(new SmjestajOgrjevnogTijela_Record(3, "Ogrjevno tijelo smješteno uz vanjski zid - staklena površina sa zaštitom od zračenja", 0.88F, 1F, false));
            this.Add(new SmjestajOgrjevnogTijela_Record(4, "Ogrjevno tijelo smješteno uz vanjski zid - normalni vanjski zid", 0.95F, 1F, false));
        }

        public static SmjestajOgrjevnogTijela_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new SmjestajOgrjevnogTijela_Collection();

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

        public new SmjestajOgrjevnogTijela_Record this[int index]
        {
            get { return base[index] as SmjestajOgrjevnogTijela_Record; }
        }

        public new SmjestajOgrjevnogTijela_Record Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as SmjestajOgrjevnogTijela_Record;
        }

        public new SmjestajOgrjevnogTijela_Record Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as SmjestajOgrjevnogTijela_Record;
        }

        public new SmjestajOgrjevnogTijela_Record Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as SmjestajOgrjevnogTijela_Record;
        }

        #endregion

        #region Instance Methods

        public SmjestajOgrjevnogTijela_Record Find(int Id)
        {
            foreach (SmjestajOgrjevnogTijela_Record item in this)
            {
                if (item.Id == Id) return item;
            }
            return null;
        }

        /// <summary>
        /// Takes no category input and returns the first Default row in constructor order, or null
        /// if none is marked. It walks the static field, so it assumes Instance has been created
        /// and not disposed.
        /// </summary>
        public SmjestajOgrjevnogTijela_Record GetDefault()
        {
            SmjestajOgrjevnogTijela_Record result = null;

            foreach (SmjestajOgrjevnogTijela_Record item in instance)
            {
                if (item.Default)
                {
                    result = item;
                    break;
                }
            }

            return result;
        }

        #endregion
    }
}
