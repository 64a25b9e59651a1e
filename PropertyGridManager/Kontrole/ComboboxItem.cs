/*
 * Item for the owner-drawn combo box, pairing display Text with any Value, a ForeColor (Black by
 * default) used when drawing, and a Selectable flag.
 */
using System.Drawing;

namespace PropertyGridManager.Kontrole
{
    public class ComboboxItem
    {
        private bool? _selectable;
        public string Text { get; set; }
        public object Value { get; set; }
        public bool? Selectable
        {
            // Never returns null: an unset or null-assigned flag becomes true on the first read
            // and is then stored as true.
            get {
                if (_selectable == null)
                {
                    _selectable = true;
                }
                return _selectable;
            }
            set { _selectable = value; } }

        private Color _foreColor;
        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; }
        }
        public ComboboxItem() {
        this.ForeColor=Color.Black;
        }

        public ComboboxItem(string text, object value)
        {
            this.ForeColor = Color.Black;
            Text = text;
            Value = value;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
