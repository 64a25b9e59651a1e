using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SharedUI
{
    /// <summary>
    /// The program's common data grid. With AlternateColors every second row is shaded, as
    /// DataGridViewCellPainter.PaintAlternateDataGridRows paints them (white, then light gray).
    /// While the grid has no rows it shows EmptyMessage in its middle.
    /// </summary>
    public class comDataGridView : DataGridView
    {
        private bool _alternateColors;
        private string _emptyMessage;
        private BindingSource _boundSource;
        // Mono's own members that map a column to its item property (see OnPaint).
        private static readonly System.Reflection.PropertyInfo DataColumnIndex = typeof(DataGridViewColumn).GetProperty("DataColumnIndex", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        private static readonly System.Reflection.MethodInfo FindDataColumnIndex = typeof(DataGridView).GetMethod("FindDataColumnIndex", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        public bool AlternateColors
        {
            get { return _alternateColors; }
            set
            {
                _alternateColors = value;
                AlternatingRowsDefaultCellStyle.BackColor = value ? Color.FromArgb(240, 240, 240) : Color.Empty;
                Invalidate();
            }
        }

        public string EmptyMessage
        {
            get { return _emptyMessage; }
            set
            {
                _emptyMessage = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Under Mono each column keeps the index of the item property it was bound to; the model
            // shows and hides properties (Browsable) later, so the columns find their indices again.
            if (_boundSource != null)
                foreach (DataGridViewColumn column in Columns)
                    DataColumnIndex.SetValue(column, FindDataColumnIndex.Invoke(this, new object[] { column }), null);
            base.OnPaint(e);
            if (Rows.Count == 0 && !string.IsNullOrEmpty(EmptyMessage))
            {
                int top = ColumnHeadersVisible ? ColumnHeadersHeight : 0;
                Rectangle area = new Rectangle(0, top, ClientSize.Width, ClientSize.Height - top);
                TextRenderer.DrawText(e.Graphics, EmptyMessage, Font, area, SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            if (_boundSource != null)
                _boundSource.ListChanged -= BoundSource_ListChanged;
            _boundSource = Type.GetType("Mono.Runtime") != null ? DataSource as BindingSource : null;
            if (_boundSource != null)
                _boundSource.ListChanged += BoundSource_ListChanged;
            base.OnDataSourceChanged(e);
        }

        // Under Mono the grid maps its columns to the item properties only when it binds, not when
        // its binding source's list is replaced (Reset), so it binds again then.
        private void BoundSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset)
                BindingContext = new BindingContext();
        }

        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            Invalidate();
        }

        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            base.OnRowsRemoved(e);
            Invalidate();
        }
    }
}
