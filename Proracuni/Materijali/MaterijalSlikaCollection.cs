/*
 * Loads MaterijalSlika rows into a new collection on each construction; it is not a shared
 * instance. The parameterless constructor loads every image row ordered by RedniBroj, and the
 * other loads only the rows whose IdMaterijali equals the given material's Id. Dispose only clears
 * the list.
 */
using System.Collections.Generic;
using System.Data.Common;
using DataBase;
using Basics;

namespace Proracuni.Materijali
{
    public class MaterijalSlikaCollection: Collection
    {
        /// <summary>
        /// Material whose images were loaded; null when the parameterless constructor is used.
        /// </summary>
        private Materijal _materijal;

        public MaterijalSlikaCollection()
        {
            this.ChildObject = this;
            var dr = ManageDB.GetDataReader("SELECT * FROM MaterijaliSlike ORDER BY RedniBroj ASC");
            while (dr.Read())
            {
                var m = new MaterijalSlika(dr);
                Add(m);
            }
            dr.Close();
        }

        public MaterijalSlikaCollection(Materijal materijal)
        {
            this.ChildObject = this;
            _materijal = materijal;
            // materijal must not be null, because its Id is read to build the filter.
            var dr = ManageDB.GetDataReader("SELECT * FROM MaterijaliSlike WHERE IdMaterijali=" + materijal.Id);
            while (dr.Read())
            {
                var m = new MaterijalSlika(dr);
                Add(m);
            }
            dr.Close();
        }

        public override void Dispose()
        {
            // Clears the in-memory list only; database rows are kept.
            List.Clear();
        }

        public override void Add()
        {
        }

        public override void Add(object o)
        {
            base.Add(o);
        }

        public override void Remove(object o)
        {
            base.Remove(o);
        }

        public MaterijalSlika this[int index]
        {
            get { return base[index] as MaterijalSlika; }
        }
        public MaterijalSlika Find(object PrimaryKeyValue)
        {
            return (MaterijalSlika)base.Find(PrimaryKeyValue);
        }

        public MaterijalSlika Find(string ColumnName, object ColumnValue)
        {
            return (MaterijalSlika)base.Find(ColumnName, ColumnValue);
        }

        public MaterijalSlika Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (MaterijalSlika)base.Find(ColumnNames, ColumnValues);
        }
        /// <summary>
        /// Linear scan by Id; returns null when nothing matches.
        /// </summary>
        public MaterijalSlika Find(int Id)
        {
            foreach (MaterijalSlika mrt in this)
            {
                if (mrt.Id == Id)
                    return mrt;
            }
            return null;
        }
    }
}
