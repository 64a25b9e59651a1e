namespace Basics
{
    /// <summary>
    /// Contract for a collection that can be disposed and can return one indexed column.
    /// </summary>
    public interface ICustomCollection
    {
        void Dispose();
        string[] GetIndexedColumn(string ColumnName);
    }
}
