namespace Basics
{
    /// <summary>
    /// A collection that the property grid shows one row per item, each with the item's GridValue
    /// and the collection's own PropertyDescriptor at the same index (ICustomTypeDescriptor).
    /// </summary>
    public interface GridSpecificCollection
    {
        object this[int index] { get; }
    }
}
