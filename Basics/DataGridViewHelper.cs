/*
 * Builds text-cell grid columns that share width by fill weight. The overloads that take a tooltip
 * start from the basic column and add that tooltip; the last one also sets the header back colour.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Basics
{
    public static class DataGridViewHelper
    {
        public static DataGridViewColumn CreateColumnHeader(string headerText, int fillWeight)
        {
            DataGridViewColumn col = new DataGridViewColumn();
            col.CellTemplate = new DataGridViewTextBoxCell();
            col.HeaderText = headerText;
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col.FillWeight = fillWeight;
            // One number serves both as the relative fill weight and as the minimum pixel width,
            // e.g. 50 gives weight 50 and at least 50 pixels.
            col.MinimumWidth = fillWeight;
            return col;
        }
        public static DataGridViewColumn CreateColumnHeader(string headerText, int fillWeight, string toolTip)
        {
            DataGridViewColumn col = DataGridViewHelper.CreateColumnHeader(headerText, fillWeight);
            col.ToolTipText = toolTip;
            return col;
        }
        public static DataGridViewColumn CreateColumnHeader(string headerText, int fillWeight, string toolTip, Color color)
        {
            DataGridViewColumn col = DataGridViewHelper.CreateColumnHeader(headerText, fillWeight);
            col.ToolTipText = toolTip;
            col.HeaderCell.Style.BackColor = color;
            return col;
        }
    }
}
