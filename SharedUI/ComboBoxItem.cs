namespace SharedUI
{
    /// <summary>
    /// An entry of a combo box that carries its object: the box shows the text and the caller
    /// reads back the object from Item.
    /// </summary>
    public class ComboBoxItem<T>
    {
        private readonly string _text;

        public ComboBoxItem(string text, T item)
        {
            _text = text;
            Item = item;
        }

        public T Item { get; private set; }

        public override string ToString()
        {
            return _text;
        }
    }
}
