/*
 * Fits WinForms controls to the room their parent offers. ResizeDataGridView scales all columns by
 * one ratio toward the usable parent width, clamps each column between MinimumWidth and the
 * maximum in its Tag, and picks header captions that fit. It then sizes the grid to its columns,
 * using private helpers that add up border, scrollbar and row header pixels.
 * ResizeImageSelectComponent lays out a square picture box with a flow panel beside or below it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Basics
{
    public static class ResizeComponents
    {
        /// <summary>
        /// Captions change only when all three text arrays are given, and minText and fullText must
        /// be at least as long as middleText. Returns the grid width set at the end.
        /// </summary>
        public static int ResizeDataGridView(DataGridView dgv, string[] minText = null, string[] middleText = null, string[] fullText = null)
        {
            dgv.SuspendLayout();

            int parentWidth = 0;

            // Inside a TableLayoutPanel, the width of the panel's own parent is used instead of
            // the cell width. dgv.Parent must not be null.
            if (dgv.Parent.GetType() == typeof(TableLayoutPanel))
            {
                parentWidth = dgv.Parent.Parent.Width;
            }
            else
            {
                parentWidth = dgv.Parent.Width;
            }

            if ((parentWidth != 0) && (dgv.Columns.Count > 0))
            {
                int gridWidth = dgv.Columns.GetColumnsWidth(DataGridViewElementStates.Visible);
                int gridMaxWidth = GetDgvMaxWidth(dgv);
                int dgvWidth = dgv.Width;

                // Usable width is the parent width minus the grid's Left counted on both sides and
                // minus the non-column pixels. Example: parent 800, Left 10 and 43 extra pixels
                // give 800 - (20 + 43) = 737.
                int otherSize = parentWidth - (dgv.Left * 2 + GetDgvAditionalPixels(dgv));

                if (otherSize > gridMaxWidth)
                {
                    otherSize = gridMaxWidth;
                }

                // One relative change applies to every column. Example: a target of 737 with
                // columns 500 wide gives 0.474, so a 100 px column asks for 147.4 before clamping.
                // Changes of 0.1 % or less are skipped.
                float ratio = (otherSize - gridWidth) / ((float)gridWidth);
                if (Math.Abs(ratio) > 0.001)
                {

                    for (int i = 0; i < dgv.Columns.Count; i++)
                    {
                        DataGridViewColumn column = dgv.Columns[i];
                        // Every column's Tag must hold a boxed int maximum width here, because it
                        // is unboxed without a null check.
                        int columnMaxWidth = (int)(column.Tag);

                        float newWidth = column.Width * (1.0f + ratio);
                        if (newWidth < column.MinimumWidth)
                        {
                            newWidth = column.MinimumWidth;
                        }

                        if (newWidth > columnMaxWidth)
                        {
                            newWidth = columnMaxWidth;
                        }
                        column.Width = (int)Math.Round(newWidth, 0, MidpointRounding.ToEven);

                        //namještanje tekstova
                        bool zadovoljava = false;
                        // Keeps 10 px of the unrounded width as padding when header texts are
                        // measured.
                        newWidth = newWidth - 10;
                        if ((minText != null) && (middleText != null) && (fullText != null))
                        {
                            // The middle text is set if it fits, then the full text replaces it if
                            // that fits too, so the longest fitting caption wins. If neither fits,
                            // the short text is used.
                            if (middleText.Length > i)
                            {
                                Size size = TextRenderer.MeasureText(middleText[i], dgv.Font);
                                if (size.Width < newWidth)
                                {
                                    column.HeaderText = middleText[i];
                                    zadovoljava = true;
                                }

                                size = TextRenderer.MeasureText(fullText[i], dgv.Font);
                                if (size.Width < newWidth)
                                {
                                    column.HeaderText = fullText[i];
                                    zadovoljava = true;
                                }

                                if (!zadovoljava)
                                {
                                    column.HeaderText = minText[i];
                                }
                            }
                        }
                    }
                }
            }

            //popunjavanje praznog

            if (dgv.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) != 0)
                dgv.Width = GetDgvMinWidth(dgv);
            else
                dgv.Width = dgv.Parent.Width - 20;

            // Ends the SuspendLayout from the start, so layout runs once after all width changes.
            dgv.ResumeLayout();


            return dgv.Width;
        }

        private static int GetDgvMaxWidth(DataGridView dgv)
        {
            int size = 0;

            foreach (DataGridViewColumn column in dgv.Columns)
            {
                if (column.Tag != null)
                {
                    size += (int)column.Tag;
                }
                else
                {
                    size += column.Width;
                }
            }

            return size;
        }

        /// <summary>
        /// Width that shows the visible columns exactly: the columns, plus 2 px of border unless
        /// BorderStyle is None, plus 1 px, plus child control 1 when it is visible, plus the row
        /// headers when shown.
        /// </summary>
        private static int GetDgvMinWidth(DataGridView dgv)
        {
            int borderSize = (dgv.BorderStyle == BorderStyle.None) ? 0 : 2;
            int scrollbar = 0;
            if (dgv.Controls[1].Visible)
            {
                scrollbar = dgv.Controls[1].Width;
            }
            int rowHeaderSize = 0;
            if (dgv.RowHeadersVisible)
            {
                rowHeaderSize = dgv.RowHeadersWidth;
            }
            return dgv.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) + borderSize + 1 + scrollbar + rowHeaderSize;
        }

        /// <summary>
        /// Same pixel sum as GetDgvMinWidth without the columns. It is subtracted from the parent
        /// width.
        /// </summary>
        private static int GetDgvAditionalPixels(DataGridView dgv)
        {
            int borderSize = (dgv.BorderStyle == BorderStyle.None) ? 0 : 2;
            int scrollbar = 0;
            if (dgv.Controls[1].Visible)
            {
                scrollbar = dgv.Controls[1].Width;
            }
            int rowHeaderSize = 0;
            if (dgv.RowHeadersVisible)
            {
                rowHeaderSize = dgv.RowHeadersWidth;
            }
            return borderSize + 1 + scrollbar + rowHeaderSize;
        }

        /// <summary>
        /// org becomes the image width when an image is set, and pic is made a square no larger
        /// than org. Example: a 300 x 500 parent with a 400 px image is taller than wide, so pic
        /// becomes 300 x 300 and flow starts 305 px below pic.Top.
        /// </summary>
        public static int ResizeImageSelectComponent(PictureBox pic, FlowLayoutPanel flow, int org = 200)
        {
            if (pic.Image != null)
                org = pic.Image.Width;

            if (pic.Parent.Width < pic.Parent.Height)
            {
                if (pic.Parent.Width < org)
                {
                    pic.Width = pic.Parent.Width;
                    pic.Height = pic.Width;
                }
                else
                {
                    pic.Width = org;
                    pic.Height = pic.Width;
                }

                flow.Top = pic.Top + pic.Height + 5;
                flow.Left = pic.Left;
                flow.Width = flow.Parent.Width - flow.Left;
                flow.Height = pic.Parent.Height - flow.Top - 5;
            }
            else
            {
                if (pic.Parent.Height - pic.Top - 5 < org)
                {
                    pic.Height = pic.Parent.Height - pic.Top - 5;
                    pic.Width = pic.Height;
                }
                else
                {
                    pic.Height = org;
                    pic.Width = pic.Height;
                }

                flow.Top = pic.Top;
                flow.Left = pic.Left + pic.Width + 5;
                flow.Width = pic.Parent.Width - flow.Left - 5;
                flow.Height = pic.Parent.Height - flow.Top - 5;
            }

            return pic.Width;
        }
    }
}
