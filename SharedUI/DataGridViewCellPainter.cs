using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace SharedUI {
    /// <summary>
    /// Provides coloring functionality to a data grid view instance.
    /// </summary>
    public static class DataGridViewCellPainter {
        private static Color _alternateColor2 = Color.White;
        private static Color _alternateColor1 = Color.FromArgb(240, 240, 240);

        /// <summary>
        /// Paints the columns of a DataGridView based on a range of possible values.
        /// </summary>
        /// <typeparam name="T">The type of the values in the grid.</typeparam>
        /// <param name="dgv">DataGridView to paint.</param>
        /// <param name="minValue">The minimum possible value in the grid.</param>
        /// <param name="maxValue">The maximum possible value in the grid.</param>
        public static void PaintDataGridView<T>(DataGridView dgv, T minValue, T maxValue) {
            foreach (DataGridViewRow row in dgv.Rows) {
                foreach (DataGridViewCell dgvCell in row.Cells) {
                    // Empty cells are left unpainted; other values are converted to T, so a
                    // non-convertible value in any cell throws and stops the painting part way.
                    if (dgvCell.Value == null || dgvCell.Value == DBNull.Value) {
                        continue;
                    }
                    T cellValue = (T)Convert.ChangeType(dgvCell.Value, typeof(T));
                    // Overwrites any earlier background, so calling the zebra striping after this
                    // replaces the value colors.
                    dgvCell.Style.BackColor = ColorSpecifier.GetColor<T>(cellValue, minValue, maxValue);
                }
            }
        }

        /// <summary>
        /// Paints the rows of a DataGridView with a zebra-striped pattern using default light gray and white colors.
        /// </summary>
        /// <param name="dgv">DataGridView to apply the zebra-striping pattern to.</param>
        public static void PaintAlternateDataGridRows(DataGridView dgv) {
            PaintAlternateDataGridRows(dgv, _alternateColor1, _alternateColor2);
        }

        /// <summary>
        /// Paints the rows of a DataGridView with a zebra-striped pattern using custom colors.
        /// </summary>
        /// <param name="dgv">DataGridView to apply the zebra-striping pattern to.</param>
        /// <param name="alternateColor1">First color to use in the pattern.</param>
        /// <param name="alternateColor2">Second color to use in the pattern.</param>
        public static void PaintAlternateDataGridRows(DataGridView dgv, Color alternateColor1, Color alternateColor2) {
            // Counting starts at 1, so the first row gets alternateColor2 and the second row
            // alternateColor1; with the defaults that makes the top row white.
            int i = 1;
            foreach (DataGridViewRow row in dgv.Rows) {
                if (i % 2 == 0) {
                    foreach (DataGridViewCell cell in row.Cells) {
                        cell.Style.BackColor = alternateColor1;
                    }
                } else {
                    foreach (DataGridViewCell cell in row.Cells) {
                        cell.Style.BackColor = alternateColor2;
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// Sets the foreground color of a DataGridViewCell.
        /// </summary>
        /// <param name="cell">DataGridViewCell to set the foreground color.</param>
        /// <param name="color">Color of the cell's text. </param>
        public static void PaintDataGridViewCellText(DataGridViewCell cell, Color color) {
            cell.Style.ForeColor = color;
        }

        /// <summary>
        /// Sets the foreground color of all the cells in a DataGridViewRow.
        /// </summary>
        /// <param name="row">Row containing the cells to set the foreground color.</param>
        /// <param name="color">Color of the row's cells.</param>
        public static void PainDataGridViewRowCellText(DataGridViewRow row, Color color) {
            foreach (DataGridViewCell cell in row.Cells) {
                PaintDataGridViewCellText(cell, color);
            }
        }

        /// <summary>
        /// Sets the background color of a DataGridViewCell.
        /// </summary>
        /// <param name="cell">DataGridViewCell to set the background color.</param>
        /// <param name="color">Color of the cell's background. </param>
        public static void PaintDataGridViewCellBackground(DataGridViewCell cell, Color color) {
            cell.Style.BackColor = color;
        }

        /// <summary>
        /// Sets the background color of all the cells in a DataGridViewRow.
        /// </summary>
        /// <param name="row">Row containing the cells to set the background color.</param>
        /// <param name="color">Color of the row's background.</param>
        public static void PainDataGridViewRowCellBackground(DataGridViewRow row, Color color) {
            foreach (DataGridViewCell cell in row.Cells) {
                PaintDataGridViewCellBackground(cell, color);
            }
        }

        /// <summary>
        /// Sets the foreground color of all the cells, in a DataGridView,
        /// of a specified column.
        /// </summary>
        /// <param name="dgv">DataGridView containing the cells to set the foreground color</param>
        /// <param name="color">Color of the cells to be set.</param>
        /// <param name="columnText">Name of the column to determine which cells to modify.</param>
        public static void PaintDataGridViewColumnText(DataGridView dgv, Color color, string columnText) {
            foreach (DataGridViewRow row in dgv.Rows) {
                foreach (DataGridViewCell cell in row.Cells) {
                    // Matches on the header text, not the column name, and compares exactly, so
                    // case must agree and every column with that header is painted.
                    if (cell.OwningColumn.HeaderText == columnText) {
                        cell.Style.ForeColor = color;
                    }
                }
            }
        }

        /// <summary>
        /// Maps a value to one of ten fixed colors that run from pale yellow to orange as the value
        /// grows.
        /// </summary>
        internal static class ColorSpecifier {
            static int NumberOfCategories;
            static Color[] Categories;
            /// <summary>
            /// Sets the category count before creating the array, since both the array length and
            /// the index math depend on it.
            /// </summary>
            static ColorSpecifier() {
                NumberOfCategories = 10;
                Categories = new Color[NumberOfCategories];

                InitializeColorArray();
            }

            public static Color GetColor<T>(T value, T minValue, T maxValue) {
                int colorIndex = GetColorIndex<T>(value, minValue, maxValue);
                // The index is always between 0 and NumberOfCategories - 1, because the caller
                // clamps the ends and the division stays below ten inside the range.
                return Categories[colorIndex];
            }

            private static int GetColorIndex<T>(T value, T minValue, T maxValue) {
                // Values go through ToString and decimal.Parse with the current culture, so T must
                // print as a number that decimal can hold.
                decimal decimalValue = decimal.Parse(value.ToString(), NumberStyles.Any);
                decimal decimalMinValue = decimal.Parse(minValue.ToString(), NumberStyles.Any);
                decimal decimalMaxValue = decimal.Parse(maxValue.ToString(), NumberStyles.Any);

                // Values at or below the minimum are clamped here, which also keeps negative
                // offsets out of the division below.
                if (decimalValue <= decimalMinValue) {
                    return 0;
                }

                // Checked before the division, so a minimum equal to the maximum never reaches a
                // zero categoryRange.
                if (decimalValue >= decimalMaxValue) {
                    return NumberOfCategories - 1;
                }

                decimal range = decimalMaxValue - decimalMinValue;
                decimal categoryRange = range / NumberOfCategories;
                decimal boundedValue = decimalValue - decimalMinValue;
                // Example: min 0, max 100, value 37 gives categoryRange 10 and index 3; a value of
                // 99.9 gives index 9.
                return (int)(boundedValue / categoryRange);
            }
            private static void InitializeColorArray() {
                Categories[0] = Color.FromArgb(255, 255, 229);
                Categories[1] = Color.FromArgb(253, 240, 208);
                Categories[2] = Color.FromArgb(252, 239, 205);
                Categories[3] = Color.FromArgb(250, 223, 182);
                Categories[4] = Color.FromArgb(248, 207, 159);
                Categories[5] = Color.FromArgb(246, 191, 136);
                Categories[6] = Color.FromArgb(244, 175, 112);
                Categories[7] = Color.FromArgb(242, 159, 89);
                Categories[8] = Color.FromArgb(240, 143, 66);
                Categories[9] = Color.FromArgb(238, 127, 43);
            }
        }
    }
}
