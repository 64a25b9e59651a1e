/*
 * Gives read-only lookups over a DataTable that a derived class fills. Rows can be reached by
 * position, by primary key, or by comparing a column to a value. Name-based overloads turn column
 * names into indexes and hand off to the index-based versions. Column values can also be pulled
 * out whole, joined pairwise into strings, or prefixed with their row number for display.
 */
using System.Data;

namespace DataBase.Catalogs
{
    public abstract class Catalog
    {
        /// <summary>
        /// Derived classes must assign this before any lookup runs, and key-based lookups need its
        /// PrimaryKey columns set for Rows.Find to work.
        /// </summary>
        public DataTable DataTable { get; protected set; }

        public object GetValue(int RowIndex, string ColumnName)
        {
            return DataTable.Rows[RowIndex][ColumnName];
        }
        public object GetValue(object[] PrimaryKey, string ColumnName)
        {
            // When no row has the key, Find returns null, IndexOf gives -1 and the row indexer
            // throws instead of returning a value.
            return GetValue(DataTable.Rows.IndexOf(DataTable.Rows.Find(PrimaryKey)), ColumnName);
        }
        public object GetValue(string ColumnName, string CriteriaColumnName, object CriteriaColumnValue)
        {
            // Returns the first match in row order, or null when there is none; object.Equals
            // compares boxed values, so an int 3 does not match a stored long 3.
            foreach (DataRow Row in DataTable.Rows)
            {
                if (Equals(Row[CriteriaColumnName], CriteriaColumnValue))
                {
                    return Row[ColumnName];
                }
            }
            return null;
        }

        public object[] GetValues(int RowIndex, string[] ColumnNames)
        {
            object[] values = new object[ColumnNames.Length];
            int i = 0;
            foreach (string ColumnName in ColumnNames)
            {
                values[i] = DataTable.Rows[RowIndex][ColumnName];
                i++;
            }
            return values;
        }
        public object[] GetValues(object[] PrimaryKey, string[] ColumnNames)
        {
            return GetValues(DataTable.Rows.IndexOf(DataTable.Rows.Find(PrimaryKey)), ColumnNames);
        }

        public DataRow GetDataRow(int RowIndex)
        {
            return DataTable.Rows[RowIndex];
        }
        public DataRow GetDataRow(object[] PrimaryKey)
        {
            return DataTable.Rows.Find(PrimaryKey);
        }
        /// <summary>
        /// Scans the rows twice, first counting matches and then filling an array of exactly that
        /// size.
        /// </summary>
        public DataRow[] GetDataRows(int ColumnIndex, object ColumnValue)
        {
            int i = 0;
            int j = 0;
            foreach (DataRow row in DataTable.Rows)
            {
                if (Equals(row[ColumnIndex], ColumnValue))
                    i++;
            }
            DataRow[] rows = new DataRow[i];
            foreach (DataRow row in DataTable.Rows)
            {
                if (Equals(row[ColumnIndex], ColumnValue))
                {
                    rows[j] = row;
                    j++;
                }
            }
            return rows;
        }
        public DataRow[] GetDataRows(string ColumnName, object ColumnValue)
        {
            // A missing column name gives index -1, which makes the row indexer throw as soon as
            // any row is checked.
            return GetDataRows(DataTable.Columns.IndexOf(ColumnName), ColumnValue);
        }
        public DataRow[] GetDataRows(int[] ColumnIndexes, object[] ColumnValues)
        {
            int i = 0;
            int j = 0;
            int numberOfValues = 0;
            // Pairs indexes with values only up to the shorter array, so extra entries in either
            // one are ignored.
            if (ColumnIndexes.Length < ColumnValues.Length)
                numberOfValues = ColumnIndexes.Length;
            else
                numberOfValues = ColumnValues.Length;
            // Matches are collected per pair and appended in pair order, so the result is a union
            // with duplicates: with pairs (0, "A") and (1, "B"), a row matching both appears
            // twice, and each pair's search runs once to count and again to fill.
            for (int z = 0; z < numberOfValues; z++)
            {
                i += GetDataRows((int)ColumnIndexes.GetValue(z), ColumnValues.GetValue(z)).Length;
            }
            DataRow[] rows = new DataRow[i];
            for (int z = 0; z < numberOfValues; z++)
            {
                foreach (DataRow row in GetDataRows((int)ColumnIndexes.GetValue(z), ColumnValues.GetValue(z)))
                {
                    rows[j] = row;
                    j++;
                }
            }
            return rows;
        }
        public DataRow[] GetDataRows(string[] ColumnNames, object[] ColumnValues)
        {
            int i = 0;
            int[] indexes = new int[ColumnNames.Length];
            foreach (string ColumnName in ColumnNames)
            {
                indexes[i] = DataTable.Columns.IndexOf(ColumnName);
                i++;
            }
            return GetDataRows(indexes, ColumnValues);
        }

        /// <summary>
        /// Returns one value per row in row order, so its length equals the row count.
        /// </summary>
        public object[] GetColumn(int ColumnIndex)
        {
            int i = 0;
            object[] ColumnValues = new object[DataTable.Rows.Count];
            foreach (DataRow row in DataTable.Rows)
            {
                ColumnValues[i] = row[ColumnIndex];
                i++;
            }
            return ColumnValues;
        }
        public object[] GetColumn(string ColumnName)
        {
            return GetColumn(DataTable.Columns.IndexOf(ColumnName));
        }
        public string[] GetCombinedColumns(int FirstColumnIndex, int SecondColumnIndex, string separator)
        {
            object[] FirstColumn = GetColumn(FirstColumnIndex);
            object[] SecondColumn = GetColumn(SecondColumnIndex);
            int numberOfRows = FirstColumn.Length;
            string[] CombinedColumn = new string[numberOfRows];
            for (int i = 0; i < numberOfRows; i++)
            {
                // Both arrays come from the same rows, so position i pairs values of one row; a
                // DBNull prints as an empty string, giving for example "x: ".
                CombinedColumn[i] = FirstColumn.GetValue(i).ToString() + separator
                                    + SecondColumn.GetValue(i).ToString();
            }
            return CombinedColumn;
        }
        public string[] GetCombinedColumns(int FirstColumnIndex, int SecondColumnIndex)
        {
            return GetCombinedColumns(FirstColumnIndex, SecondColumnIndex, ": ");
        }
        public string[] GetCombinedColumns(string FirstColumnName, string SecondColumnName)
        {
            return GetCombinedColumns(DataTable.Columns.IndexOf(FirstColumnName), DataTable.Columns.IndexOf(SecondColumnName));
        }
        public string[] GetCombinedColumns(string FirstColumnName, string SecondColumnName, string separator)
        {
            return GetCombinedColumns(DataTable.Columns.IndexOf(FirstColumnName), DataTable.Columns.IndexOf(SecondColumnName), separator);
        }

        public string[] GetIndexedColumn(int ColumnIndex, string separator, bool UserFriendly)
        {
            object[] ColumnValues = GetColumn(ColumnIndex);
            string[] IndexedColumn = new string[ColumnValues.Length];
            int addToIndex = 0;
            // With UserFriendly the numbering starts at 1 instead of 0: values "a" and "b" with ":
            // " become "1: a" and "2: b", or "0: a" and "1: b" otherwise.
            if (UserFriendly)
                addToIndex = 1;
            for (int i = 0; i < ColumnValues.Length; i++)
            {
                IndexedColumn[i] = (i + addToIndex).ToString() + separator + ColumnValues.GetValue(i).ToString();
            }
            return IndexedColumn;
        }
        public string[] GetIndexedColumn(string ColumnName, string separator, bool UserFriendly)
        {
            return GetIndexedColumn(DataTable.Columns.IndexOf(ColumnName), separator, UserFriendly);
        }
        public string[] GetIndexedColumn(int ColumnIndex)
        {
            return GetIndexedColumn(ColumnIndex, ": ", true);
        }
        public string[] GetIndexedColumn(string ColumnName)
        {
            return GetIndexedColumn(DataTable.Columns.IndexOf(ColumnName), ": ", true);
        }
    }
}
