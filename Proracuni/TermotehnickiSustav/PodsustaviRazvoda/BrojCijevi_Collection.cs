/*
 * Holds a fixed two-entry table of heating pipe-system records, one for single-pipe heating and
 * one for two-pipe heating, served through a lazily created singleton. Instance builds the table
 * on first read, and lookups scan it by id or by the default flag. Dispose clears the table, so
 * the next Instance read rebuilds it.
 */
using System.Collections.Generic;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class BrojCijevi_Collection : Basics.Collection
    {
        #region Attributes

        private static BrojCijevi_Collection instance;

        #endregion

        #region Constructors

        /// <summary>
        /// Private, so the records can only be reached through Instance. The two rows are added in
        /// a fixed order, and the scans below return the first match.
        /// </summary>
        private BrojCijevi_Collection()
        {
            this.ChildObject = this;

            this.Add(new BrojCijevi_Record(1, "Jednocijevni sustav grijanja", true, false, true));
            this.Add(new BrojCijevi_Record(2, "Dvocijevni sustav grijanja", false, true, false));
        }

        #endregion

        #region Properties

        public static BrojCijevi_Collection Instance
        {
            get
            {
                if (instance == null)
                    instance = new BrojCijevi_Collection();

                return instance;
            }
            private set { instance = value; }
        }

        #endregion

        #region Dispose method

        /// <summary>
        /// Empties this object and drops the shared reference, so a later Instance read builds both
        /// records again.
        /// </summary>
        public override void Dispose()
        {
            this.List.Clear();
            Instance = null;
        }

        #endregion

        #region Other methods

        public override void Add()
        {
        }

        public BrojCijevi_Record this[int index]
        {
            get { return base[index] as BrojCijevi_Record; }
        }

        public BrojCijevi_Record Find(object PrimaryKeyValue) { return base.Find(PrimaryKeyValue) as BrojCijevi_Record; }

        public BrojCijevi_Record Find(string ColumnName, object ColumnValue) { return base.Find(ColumnName, ColumnValue) as BrojCijevi_Record; }

        public BrojCijevi_Record Find(string[] ColumnNames, object[] ColumnValues) { return base.Find(ColumnNames, ColumnValues) as BrojCijevi_Record; }

        /// <summary>
        /// Linear scan that returns the first record with the given Id, or null when no record
        /// matches.
        /// </summary>
        public BrojCijevi_Record Find(int Id)
        {
            foreach (BrojCijevi_Record record in this)
                if (record.Id == Id)
                    return record;

            return null;
        }

        /// <summary>
        /// Returns the first record whose Default flag is set, in enumeration order, or null if
        /// none is flagged. It reads the static instance field, which is the object Instance
        /// returns.
        /// </summary>
        public BrojCijevi_Record GetDefault()
        {
            BrojCijevi_Record record = null;

            foreach (BrojCijevi_Record broj_cijevi in instance)
                if (broj_cijevi.Default)
                {
                    record = broj_cijevi;
                    break;
                }

            return record;
        }

        #endregion
    }
}
