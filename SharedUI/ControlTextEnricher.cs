/*
 * Rewrites WinForms control text in two ways: it replaces brace-delimited keys such as {alfa} with
 * single symbols, and it renders text containing <sub>/<sup> tags into a bitmap with shifted
 * baselines and smaller fonts. EnrichControlText picks a strategy per control type and stores
 * rendered bitmaps in the control's BackgroundImage or in a DataGridView cell's Tag. A
 * CellPainting handler later draws those Tags, and rebuilds them when the cell size changes.
 * GetTextChunks splits tagged text into normal, subscript and superscript chunks, which
 * CreateImage and GridEntryPaintLabel lay out. The PropertyGrid painting methods reach non-public
 * members of the grid view through ReflectionHelper, looked up by name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using Basics;
using System.Reflection;

namespace SharedUI
{
	/// <summary>
	/// Single shared instance whose only state is the key-to-symbol table built in the constructor;
	/// every public method reads that table through SwapPatterns.
	/// </summary>
	public class ControlTextEnricher
	{
		private const float CHECKBOX_START_OFFSET = 17;
		private const int INVALIDATED_SERIES_WAIT = 100;
		private const int DISABLE_REDRAW = 0;
        private const int ENABLE_REDRAW = 1;

		private static ControlTextEnricher instance_ = null;
		/// <summary>
		/// Maps a lowercase brace-delimited key to its replacement symbol. The closing brace keeps
		/// overlapping names apart, so {sigma} never matches inside {sigmaf} and {theta} never
		/// matches inside {theta_v}.
		/// </summary>
		Dictionary<string, string> swapPatterns_;

		#region Construction

		/// <summary>
		/// Private so that instances are only obtained through Instance; the swap table must be
		/// filled before SwapPatterns runs.
		/// </summary>
		private ControlTextEnricher()
		{
			InitializeSwapPatterns();
		}

		/// <summary>
		/// Creates the enricher on first access and returns the same object on every later access.
		/// </summary>
		public static ControlTextEnricher Instance
		{
			get { if (instance_ == null)
					instance_ = new ControlTextEnricher();
				return instance_;
			}
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Walks the control tree depth-first, enriching each parent before its children, so a
		/// whole form can be processed with one call on its top-level control.
		/// </summary>
		public void EnrichControlsText(Control control)
		{
			EnrichControlText(control);
			foreach (Control childControl in control.Controls)
			{
				EnrichControlsText(childControl);
			}
		}

		/// <summary>
		/// Swaps greek literals in the control text for greek characters and draws text
		/// with sub and superscripts as a background image of the control.
		/// </summary>
		/// <param name="control"></param>
		public void EnrichControlText(Control control, bool enrichRows = false)
		{
			// DataGridView headers are always processed; row cells only when enrichRows is true.
			// Tagged text is not drawn by the grid itself, so it is rendered into a bitmap kept in
			// the cell's Tag and painted by ControlTextEnricherDataGridViewCellPainter.
			if (control as DataGridView is System.Windows.Forms.DataGridView || control as comDataGridView is comDataGridView)
			{
				System.Windows.Forms.DataGridView dataGridView = control as System.Windows.Forms.DataGridView;
				bool drawCellHtmlSubSup = false;

				foreach (DataGridViewColumn column in dataGridView.Columns)
				{
					// The header text keeps its <sub>/<sup> tags; only the symbol keys are
					// replaced. The painter regenerates the image from HeaderText on a resize, so
					// it needs the tags.
					column.HeaderText = SwapPatterns(column.HeaderText);
					// Tags are matched case-insensitively here, so <SUB> also triggers rendering.
					string headerText = column.HeaderText.ToLower();
					if (headerText.IndexOf("<sub>") != -1 || headerText.IndexOf("<sup>") != -1)
					{
						Image img = CreateImage(column.HeaderText,
						   new Rectangle(0,0,
							   column.HeaderCell.Size.Width, column.HeaderCell.Size.Height),
						   control.Font,
						   SystemColors.ControlText);
						column.HeaderCell.Tag = img;
						// Turning wrapping off stops the grid from measuring the header for
						// multi-line text that it will never draw.
						column.HeaderCell.Style.WrapMode = DataGridViewTriState.False;
						drawCellHtmlSubSup = true;

					}
				}
				if (enrichRows)
				{
					// it can be very expensive to create images for rows
					foreach (DataGridViewRow row in dataGridView.Rows)
					{
						foreach (DataGridViewCell cell in row.Cells)
						{
							// Empty cells are skipped. Any other value is replaced by its string
							// form after swapping, so a non-string cell value becomes a string
							// here.
							if (cell != null && cell.Value != null)
							{
								cell.Value = SwapPatterns(cell.Value.ToString());

								string celltxt = cell.Value.ToString().ToLower();
								if (celltxt.IndexOf("<sub>") != -1 || celltxt.IndexOf("<sup>") != -1)
								{
									Image img = CreateImage(cell.Value.ToString(),
									   new Rectangle(0, 0,
										   cell.Size.Width, cell.Size.Height),
									   control.Font,
									   SystemColors.ControlText);
									cell.Tag = img;
									cell.Style.WrapMode = DataGridViewTriState.False;
									drawCellHtmlSubSup = true;
								}
							}
						}
					}
				}
				// The handler is removed before it is added, so calling EnrichControlText several
				// times on the same grid leaves exactly one subscription and each cell is painted
				// once.
				if (drawCellHtmlSubSup)
				{
					dataGridView.CellPainting -= ControlTextEnricherDataGridViewCellPainter;
					dataGridView.CellPainting += ControlTextEnricherDataGridViewCellPainter;
				}

			}
			else if (control as PropertyGrid is PropertyGrid)
			{
				PropertyGrid pgrid = control as PropertyGrid;
				// Reads the non-public field named doccomment, and from it the title and
				// description labels, through ReflectionHelper. If a name does not resolve, the
				// cast or the Tag assignment fails.
				object host = ReflectionHelper.GetField(pgrid, "doccomment");
				Label m_labelTitle = (Label)ReflectionHelper.GetField(host, "m_labelTitle");
				// The label's Tag serves as a re-entry flag. The handler sets it to true while it
				// enriches, because enriching writes Text again and would otherwise raise
				// TextChanged recursively.
				m_labelTitle.Tag = false;
				m_labelTitle.TextChanged += (sender, o) =>
				{
					if ((bool)m_labelTitle.Tag)
						return;
					// An empty string yields no chunks, so this is a blank bitmap that wipes the
					// previous rendered text before the new text is enriched. The size is saved
					// and restored because changing the image and the text may resize the label.
					Image bi = CreateImage("", m_labelTitle.ClientRectangle, m_labelTitle.Font, m_labelTitle.ForeColor, 0);
					Size size = m_labelTitle.Size;
					m_labelTitle.BackgroundImage = bi;
					m_labelTitle.Size = size;
					m_labelTitle.Tag = true;
					EnrichControlText(m_labelTitle);
					m_labelTitle.Tag = false;
				};
				Label m_labelDesc = (Label)ReflectionHelper.GetField(host, "m_labelDesc");
				m_labelDesc.Tag = false;
				m_labelDesc.TextChanged += (sender, o) =>
				{
					if ((bool)m_labelDesc.Tag)
						return;
					// Same sequence as the title label: blank the old image, keep the size, set
					// the guard, enrich, then clear the guard.
					Image bi = CreateImage("", m_labelDesc.ClientRectangle, m_labelDesc.Font, m_labelDesc.ForeColor, 0);
					Size size = m_labelDesc.Size;
					m_labelDesc.BackgroundImage = bi;
					m_labelDesc.Size = size;
					m_labelDesc.Tag = true;
					EnrichControlText(m_labelDesc);
					m_labelDesc.Tag = false;
				};
			}
			else if (control as WebBrowser is WebBrowser)
			{
				// NOOOOP
			}
			else
			{
				// Any other control: swap keys in Text, and if tags remain, draw the text into
				// BackgroundImage and clear Text so that only the rendered image shows.
				control.Text = SwapPatterns(control.Text);
				string cntr = control.Text.ToLower();
				if (cntr.IndexOf("<sub>") != -1 ||cntr.IndexOf("<sup>") != -1)
				{
					// A CheckBox starts the text 17 pixels in, so the rendered text does not cover
					// the check glyph drawn at the left.
					float startOffset = 0;
					if (control as CheckBox is CheckBox)
						startOffset = CHECKBOX_START_OFFSET;
					Image img = CreateImage(control.Text,
						control.ClientRectangle,
						control.Font,
						control.ForeColor,
						startOffset);
					control.BackgroundImage = img;
					// The size is captured before AutoSize is turned off and Text is cleared. With
					// AutoSize on, an empty Text would shrink the control and crop the background
					// image.
					Size size = control.Size;
					if (control as Label is Label)
					{
						Label label = control as Label;
						label.AutoSize = false;
					}
					if (control as CheckBox is CheckBox)
					{
						CheckBox checkBox = control as CheckBox;
						checkBox.AutoSize = false;
					}
					control.Text = "";
					control.Size = size;
				}
			}
		}

		/// <summary>
		/// Performs only the symbol swap; &lt;sub&gt;/&lt;sup&gt; tags are left in the returned
		/// string.
		/// </summary>
		public string EnrichText(string text)
		{
			return SwapPatterns(text);
		}
		#endregion

		#region Private methods

		#region Event handlers

		/// <summary>
		/// This method is just for normal DataGridView
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ControlTextEnricherDataGridViewCellPainter(
			System.Object sender,
			System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
		{
            // rowIndex -1 is the column header row and columnIndex -1 is the row header column.
            // Row headers are never handled, so they paint normally.
            System.Windows.Forms.DataGridView dataGridView = sender as System.Windows.Forms.DataGridView;
			int rowIndex = e.RowIndex;
			int columnIndex = e.ColumnIndex;


			// header
			if (rowIndex == -1 && columnIndex != -1)
			{
				if (dataGridView.Columns[columnIndex].HeaderCell.Tag is Image)
				{
					DataGridViewColumn column = dataGridView.Columns[e.ColumnIndex];
					Image image = column.HeaderCell.Tag as Image;
					GraphicsUnit units = GraphicsUnit.Point;
					// The stored bitmap is compared with the current cell bounds. After a column
					// resize, for example from 80 to 120 pixels wide, the mismatch causes the
					// image to be rebuilt at the new size before drawing.
					RectangleF boundsF = image.GetBounds(ref units);
					if ((int)boundsF.Width != e.CellBounds.Width || (int)boundsF.Height != e.CellBounds.Height)
					{
						image = CreateImage(column.HeaderText,
							new Rectangle(0, 0,
								column.HeaderCell.Size.Width, column.HeaderCell.Size.Height),
							dataGridView.Font,
							SystemColors.ControlText);
						column.HeaderCell.Tag = image;
						boundsF = image.GetBounds(ref units);
					}
					// All parts except ContentForeground are painted, so the grid draws
					// background, border, selection and focus but not its own tagged text. The
					// bitmap is then drawn at the cell's top-left and Handled stops the default
					// painting.
					e.Paint(e.CellBounds, DataGridViewPaintParts.Background |
							DataGridViewPaintParts.Border |
							DataGridViewPaintParts.ContentBackground |
							DataGridViewPaintParts.ErrorIcon |
							DataGridViewPaintParts.Focus |
							DataGridViewPaintParts.SelectionBackground);

					e.Graphics.DrawImage(image, new Rectangle(e.CellBounds.X, e.CellBounds.Y, (int)boundsF.Width, (int)boundsF.Height));
					e.Handled = true;
				}
			}
			// content
			if (rowIndex != -1 && columnIndex != -1)
			{
				// Only cells that received an image in EnrichControlText (enrichRows true) carry
				// an Image Tag; all other cells fall through to default painting.
				if (dataGridView.Rows[rowIndex].Cells[columnIndex].Tag is Image)
				{
					DataGridViewCell cell = dataGridView.Rows[rowIndex].Cells[columnIndex];
					Image image = cell.Tag as Image;
					GraphicsUnit units = GraphicsUnit.Point;
					RectangleF boundsF = image.GetBounds(ref units);
					if ((int)boundsF.Width != e.CellBounds.Width || (int)boundsF.Height != e.CellBounds.Height)
					{
						// Convert.ToString is used because the Value may have changed since the
						// image was made. The bitmap is rebuilt from the current value at the
						// current size.
						image = CreateImage(Convert.ToString(cell.Value),
							new Rectangle(0, 0,
								cell.Size.Width, cell.Size.Height),
							dataGridView.Font,
							SystemColors.ControlText);
						cell.Tag = image;
						boundsF = image.GetBounds(ref units);
					}
					e.Paint(e.CellBounds, DataGridViewPaintParts.Background |
							DataGridViewPaintParts.Border |
							DataGridViewPaintParts.ContentBackground |
							DataGridViewPaintParts.ErrorIcon |
							DataGridViewPaintParts.Focus |
							DataGridViewPaintParts.SelectionBackground);

					e.Graphics.DrawImage(image, new Rectangle(e.CellBounds.X, e.CellBounds.Y, (int)boundsF.Width, (int)boundsF.Height));
					e.Handled = true;
				}
			}
		}
		#endregion

		/// <summary>
		/// Divides sub and superscripts from normal text to draw them with a different offset.
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		private List<TextChunk> GetTextChunks(string text)
		{
			// Example trace for "x<sub>2</sub> y": the chunks become "x" (normal), "2"
			// (subscript), " " (normal) and "y" (normal). Normal text is split at spaces into one
			// chunk per word, so CreateImage can wrap between words.
			List<TextChunk> textChunks = new List<TextChunk>();

			bool repeatWhile = true;
			string subupb = "";
			string subupe = "";
			TextChunk.TextChunkType tt = TextChunk.TextChunkType.NORMAL;
			while (repeatWhile)
			{
				repeatWhile = false;
				// Each pass finds whichever of <sub> and <sup> comes first, case-insensitively.
				// When both are absent, i stays -1, the loop ends and the rest of the text is
				// handled after it.
				int i = text.ToLower().IndexOf("<sub>");
				int i1 = text.ToLower().IndexOf("<sup>");
				if ((i != -1 && i1 == -1) || (i != -1 && i1 != -1 && i < i1))
				{
					subupb = "<sub>";
					subupe = "</sub>";
					tt = TextChunk.TextChunkType.SUBSCRIPT;
				}
				if ((i == -1 && i1 != -1) || (i != -1 && i1 != -1 && i > i1))
				{
					subupb = "<sup>";
					subupe = "</sup>";
					tt = TextChunk.TextChunkType.SUPERSCRIPT;
					// For a superscript, i is moved to the <sup> position so the code below works
					// the same for both tag kinds.
					i = i1;
				}
				if (i != -1)
				{
					repeatWhile = true;
					if (i > 0)
					{
						int j = 0;
						// l is the word count, and the word counter compares against it so a
						// trailing space is added to every word except the last. "a b" gives "a "
						// and "b".
						int l = text.Substring(0, i).Split(' ').Length;
						foreach (string w in text.Substring(0, i).Split(' '))
						{
							textChunks.Add(new TextChunk(w + ((++j) != l ? " " : ""), TextChunk.TextChunkType.NORMAL));
						}
					}
					// The closing tag is searched from the start of the remaining text. Every
					// opening tag needs a matching closing tag after it; if the closing tag is
					// missing, k is -1 and Substring throws.
					int k = text.ToLower().IndexOf(subupe);
					int j1 = i + subupb.Length;
					// Example: in "x<sub>2</sub>", i is 1, j1 is 1+5=6 and k is 7, so body is
					// Substring(6, 1), which is "2". The text then continues after "</sub>".
					string body = text.Substring(j1, k - j1);
					textChunks.Add(new TextChunk(body, tt));
					text = text.Substring(k + subupe.Length);
				}
			}
			// Leftover text after the last tag is split into words the same way. A leading space
			// produces an empty word, which becomes a " " chunk.
			if (text != "")
			{
				int j = 0;
				int l = text.Split(' ').Length;
				foreach (string w in text.Split(' '))
				{
					textChunks.Add(new TextChunk(w + ((++j) != l ? " " : ""), TextChunk.TextChunkType.NORMAL));
				}
			}
			return textChunks;
		}

		/// <summary>
		/// defines an image to be put as a background for control with text, that will be drawn in some specific manner
		/// </summary>
		/// <param name="text"></param>
		/// <param name="rectangle"></param>
		/// <param name="font"></param>
		/// <param name="foreColor"></param>
		/// <returns></returns>
		internal Image CreateImage(string text, Rectangle rectangle, Font font, Color foreColor)
		{
			// Public entry without an indent, used where no check glyph has to be avoided.
			return CreateImage(text, rectangle, font, foreColor, 0);
		}
		private Image CreateImage(string text, Rectangle rectangle, Font font, Color foreColor, float startOffset)
		{
			// A zero width or height is raised to 1, because a Bitmap cannot have a zero
			// dimension. For example, a cell that has not been laid out yet still gets a 1x1
			// image.
			Image image = new Bitmap(rectangle.Width != 0 ? rectangle.Width : 1, rectangle.Height != 0 ? rectangle.Height : 1);
			List<TextChunk> textChunks = GetTextChunks(text);
			using (Graphics g = Graphics.FromImage(image))
			{
				// Subscript and superscript chunks both use a font 1.5 points smaller than the
				// base font; they differ only in the vertical shift applied below.
				Font subFont = new Font(font.FontFamily, font.Size - 1.5f, font.Style);
				Font superFont = new Font(font.FontFamily, font.Size - 1.5f, font.Style);
				using (Brush brush = new SolidBrush(foreColor))
				{
					StringFormat drawFormat = new StringFormat();
					drawFormat.Alignment = StringAlignment.Near;
					g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
					float x = startOffset;
					// max is how many lines of height font.Height*1.25 fit, using integer
					// arithmetic. With Height 40 and font.Height 16, each line is 16+4=20, so max
					// is 2 and each line's y starts at (40/2-16)/2 = 2.
					int max = rectangle.Height / (font.Height + font.Height / 4);
					if (max == 0)
						max = 1;
					int big = 0;
					float h = 0;
					foreach (TextChunk tch in textChunks)
					{
						string textStr = tch.Text;
						TextChunk.TextChunkType type = tch.Type;
						Font fontc;
						// y is recomputed for every chunk from the base line, then shifted for
						// script chunks and by the current wrap count.
						float y = (rectangle.Height / (float)max - font.Height) / 2f;
						if (type == TextChunk.TextChunkType.NORMAL)
						{
							fontc = font;
							// h is the overlap pulled back on both sides of a script chunk. Normal
							// chunks reset it to 0, so only script chunks sit closer to their
							// neighbours.
							h = 0;
						}
						else if (type == TextChunk.TextChunkType.SUBSCRIPT)
						{
							fontc = subFont;
							y += font.Height / 4;
							// A subscript is shifted down by a quarter of the font height and
							// nudged 0.5 pixels right. h is the width of a space in the smaller
							// font, subtracted before and after drawing to tighten the gap.
							x += 0.5f;
							SizeF sf1 = g.MeasureString(" ", fontc, rectangle.Width, drawFormat);
							h = sf1.Width;
						}
						else
						{
							fontc = superFont;
							y -= font.Height / 4;
							h = g.MeasureString(" ", fontc, rectangle.Width, drawFormat).Width;
						}
						SizeF sf = g.MeasureString(textStr, fontc, rectangle.Width, drawFormat);
						x -= h;
						// Wrapping happens per chunk: if the chunk would overflow the bitmap, x
						// returns to startOffset and big counts one more line. Lines beyond max
						// are still drawn and are clipped by the bitmap edge.
						if (x + sf.Width > image.Width)
						{
							big++;
							x = startOffset;
						}
						// Example: with font.Height 16, the second wrapped line (big 1) moves down
						// 16+4 = 20 pixels.
						y += big * (font.Height + font.Height / 4);
						g.DrawString(textStr, fontc, brush, x, y, drawFormat);
						x = x + sf.Width;
						x -= h;
					}
				}
			}
			return image;
		}

		/// <summary>
		/// Replaces the greek literals stored in the text with the matching greek characters.
		/// </summary>
		/// <param name="initialText"></param>
		/// <returns></returns>
		private string SwapPatterns(string initialText)
		{
			// Lowercasing lets {ALFA} match as well as {alfa}. Positions found in textlower are
			// applied to text, which assumes lowercasing keeps the string length.
			string text = initialText;
			string textlower = initialText.ToLower();
			bool repeatWhile = true;
			while (repeatWhile)
			{
				repeatWhile = false;
				// After each replacement the scan restarts from the first key on the updated text,
				// and stops only when a full pass finds no key. Every occurrence is replaced, one
				// at a time.
				foreach (string pattern in swapPatterns_.Keys)
				{
					int pos = textlower.IndexOf(pattern);
					if (pos != -1)
					{
						int len = pattern.Length;
						text = text.Substring(0, pos) + swapPatterns_[pattern] + text.Substring(pos + len);
						textlower = text.ToLower();
						repeatWhile = true;
						break;
					}
				}
			}
			return text;
		}

		private void InitializeSwapPatterns()
		{
			// Keys are lowercase with braces, because SwapPatterns searches lowercased text. Each
			// value is a single symbol that contains no key, so the replace loop always ends.
			swapPatterns_ = new Dictionary<string, string>();
            swapPatterns_.Add("{alfa}", "α");
            swapPatterns_.Add("{beta}", "β");
            swapPatterns_.Add("{gama}", "γ");
            swapPatterns_.Add("{epsilon}", "ε");
            swapPatterns_.Add("{eta}", "η");
            swapPatterns_.Add("{lambda}", "λ");
            swapPatterns_.Add("{mi}", "μ");
            swapPatterns_.Add("{zeta}","ζ");
            swapPatterns_.Add("{suma}", "∑");
            swapPatterns_.Add("{theta_v}", "Θ");
            swapPatterns_.Add("{delta}", "Δ");
            swapPatterns_.Add("{phi}", "Φ");
            swapPatterns_.Add("{sigma}", "σ");
            swapPatterns_.Add("{sigmaf}", "ς");
            swapPatterns_.Add("{theta}", "θ");
            swapPatterns_.Add("{okomito}", "⊥");
            swapPatterns_.Add("{tau}", "τ");
            swapPatterns_.Add("{ro}", "ρ");
            swapPatterns_.Add("{puta}","·");
            swapPatterns_.Add("{ps}", "Ѱ");
		}

		#endregion
		#region CodeDOM Pasting 

        /// <summary>
        /// Builds paint arguments over the grid view's client rectangle using a Graphics created
        /// from the control, then runs the reflective paint routine on them.
        /// </summary>
        private void PaintPropertyGridView(object gridView, InvalidateEventArgs e)
        {
            Graphics g = (gridView as Control).CreateGraphics();
            Rectangle clientRectangle = (Rectangle)ReflectionHelper.GetProperty(gridView, "ClientRectangle");
            PaintEventArgs paintArgs = new PaintEventArgs(g, clientRectangle);
            PropertyGridViewOnPaint(gridView, paintArgs);
        }
		   /// <summary>
		   /// Reproduces the property grid view's paint pass through non-public members, so that
		   /// labels can be drawn by GridEntryPaintLabel. It computes the rows touched by the clip
		   /// rectangle, draws separator lines, values and labels, fills the empty area below, and
		   /// draws the border.
		   /// </summary>
		   private void PropertyGridViewOnPaint(object gridView, PaintEventArgs pe){
			
				Graphics graphics1 = pe.Graphics;
				int top = 0;
				int index1 = 0;
				int index2 = (int)ReflectionHelper.GetField(gridView, "visibleRows") - 1;
				Rectangle clipRectangle = pe.ClipRectangle;
				// The clip is grown by 2 pixels vertically, so rows whose separator lines touch
				// the edge of the clip are included.
				clipRectangle.Inflate(0, 2);
				try 
				{
					Size size1 = (Size)ReflectionHelper.GetProperty(gridView, "Size");
					
					// FindPosition returns a row in Y. A result equal to the InvalidPosition
					// sentinel means the point is outside any row, and then the defaults (row 0
					// and the last visible row) are kept.
					Point point1 = (Point)ReflectionHelper.InvokeMethod(gridView, "FindPosition", new object[]{clipRectangle.X, clipRectangle.Y});
					Point point2 = (Point)ReflectionHelper.InvokeMethod(gridView, "FindPosition", new object[]{clipRectangle.X, clipRectangle.Y + clipRectangle.Height});


					if (point1 != (Point)ReflectionHelper.GetField(gridView, "InvalidPosition"))
					{
						 index1 = Math.Max(0, point1.Y);
					}
					if (point2 != (Point)ReflectionHelper.GetField(gridView, "InvalidPosition"))
					{
						 index2 = point2.Y;
					}
					// Rows to paint are limited by the properties left after the scroll offset and
					// by visibleRows+1. The extra row covers a partly visible last row and is
					// dropped below if it has no grid entry.
					int rowCount = Math.Min((int)ReflectionHelper.GetField(gridView, "totalProps") - (int)ReflectionHelper.InvokeMethod(gridView, "GetScrollOffset"), 1 + (int)ReflectionHelper.GetField(gridView, "visibleRows"));
					short flagNeedsRefresh = (short)ReflectionHelper.GetField(gridView, "FlagNeedsRefresh");
					// The needs-refresh flag is cleared before painting, through the non-public
					// SetFlag method.
					ReflectionHelper.InvokeMethod(gridView, "SetFlag", new object[]{flagNeedsRefresh, false});
					Size size3 = (Size)ReflectionHelper.InvokeMethod(gridView, "GetOurSize");
					Point location = (Point)ReflectionHelper.GetField(gridView, "ptOurLocation");
					if (ReflectionHelper.InvokeMethod(gridView, "GetGridEntryFromRow", new object[] { rowCount - 1 }) == null)
					{
						rowCount--;
					}
					if ((int)ReflectionHelper.GetField(gridView, "totalProps") > 0)
					{
						rowCount = Math.Min(rowCount, index2 + 1);
						object ownerGrid = ReflectionHelper.GetField(gridView, "ownerGrid");
						Color lineColor = (Color)ReflectionHelper.GetProperty(ownerGrid, "LineColor");
						Pen pen1 = new Pen(lineColor, (int)ReflectionHelper.InvokeMethod(gridView, "GetSplitterWidth"));
						pen1.DashStyle = DashStyle.Solid;
					
						// The vertical splitter line is drawn at labelWidth. Each row occupies
						// RowHeight+1 pixels; with RowHeight 16 and 3 rows, it runs from
						// location.Y to location.Y+51.
						graphics1.DrawLine(pen1, (int)ReflectionHelper.GetField(gridView, "labelWidth"), location.Y, (int)ReflectionHelper.GetField(gridView, "labelWidth"), rowCount * ((int)ReflectionHelper.GetProperty(gridView, "RowHeight") + 1) + location.Y);
						pen1.Dispose();
						Pen pen2 = new Pen(graphics1.GetNearestColor(lineColor));
						int lineY = 0;
						int lineRight = location.X + size3.Width;
						int X = location.X;
						int totalWidth = (int)ReflectionHelper.InvokeMethod(gridView, "GetTotalWidth");
						// Painting starts at the first row inside the clip. A failure on one row
						// is caught here, so the remaining rows are still drawn.
						for (int i = index1; i < rowCount; i++) {
							try 
							{
								// A horizontal separator is drawn at the top of each row, at
								// i*(RowHeight+1) + location.Y.
								lineY = i * ((int)ReflectionHelper.GetProperty(gridView, "RowHeight") + 1) + location.Y;
								graphics1.DrawLine(pen2, X, lineY, lineRight, lineY);

								PropertyGridViewDrawValueEntry(gridView, graphics1, i, ref clipRectangle);
								int rowLabel = (int)ReflectionHelper.GetField(gridView, "ROWLABEL");
								Rectangle rectangle = (Rectangle)ReflectionHelper.InvokeMethod(gridView, "GetRectangle", new object[2] { i, rowLabel });
								// top tracks the bottom of the last label drawn, and later marks
								// where the background fill under the rows begins.
								top = rectangle.Y + rectangle.Height;
								
								int selectedRow = (int)ReflectionHelper.GetField(gridView, "selectedRow");
								PropertyGridViewDrawLabel(gridView, graphics1, i, rectangle, i == selectedRow, false, ref clipRectangle);
								// The selected row's inline edit control is invalidated so it
								// repaints over the freshly drawn row.
								if (i == selectedRow) {
									object edit = ReflectionHelper.GetProperty(gridView, "Edit");
									ReflectionHelper.InvokeMethod(edit, "Invalidate");
								}
							}
							catch 
							{
								// ignore fonts
							}

						}
						// A closing separator is drawn under the last painted row.
						lineY = rowCount * ((int)ReflectionHelper.GetProperty(gridView, "RowHeight") + 1) + location.Y;
						graphics1.DrawLine(pen2, X, lineY, lineRight, lineY);
						pen2.Dispose();
					}
					
					Size size4 = (Size)ReflectionHelper.GetProperty(gridView, "Size");
					// Space left below the rows is filled with the grid's background brush.
					// FillRectangle is called through reflection because the brush is only
					// available as an object.
					if (top < size4.Height)
					{
						top++;
						Rectangle rect = new Rectangle(1, top, size4.Width - 2, size4.Height - top - 1);
						object brush = ReflectionHelper.GetField(gridView, "backgroundBrush");
						ReflectionHelper.InvokeMethod(graphics1, "FillRectangle", new object[]{brush, rect});
						
					}
					graphics1.DrawRectangle(System.Drawing.SystemPens.ControlDark, 0, 0, size1.Width - 1, size1.Height - 1);

					// Clearing fontBold and calling ClearCachedFontInfo in the finally block drops
					// cached fonts even when painting throws; all exceptions from the paint pass
					// are swallowed.
					ReflectionHelper.SetField(gridView, "fontBold", null);
				
				} 
				catch 
				{
				} 
				finally 
				{
					ReflectionHelper.InvokeMethod(gridView, "ClearCachedFontInfo");
				}
			
		}

        /// <summary>
        /// Draws one row's value cell. Rows without a grid entry, or cells outside the clip, are
        /// skipped before the Graphics origin is changed.
        /// </summary>
        private void PropertyGridViewDrawValueEntry(object gridView, Graphics g, int row, ref Rectangle clipRect) {
            object gridEntry = ReflectionHelper.InvokeMethod(gridView, "GetGridEntryFromRow", new object[] { row });
            if (gridEntry == null) {
                return;
            }
            int column = (int)ReflectionHelper.GetField(gridView, "ROWVALUE");

            Rectangle rectangle = (Rectangle)ReflectionHelper.InvokeMethod(gridView, "GetRectangle", new object[] { row, column });
            Point new_origin = new Point(rectangle.X, rectangle.Y);
            Rectangle clipRect2 = Rectangle.Intersect(clipRect, rectangle);
            if (clipRect2.IsEmpty) {
                return;
            }
            // After the origin moves to the cell's corner, both the cell rectangle and the clip
            // become cell-relative. ResetOrigin in the finally block restores the transform even
            // if drawing fails.
            PropertyGridViewAdjustOrigin(gridView, g, new_origin, ref rectangle);
            clipRect2.Offset(-new_origin.X, -new_origin.Y);

            try {
                ReflectionHelper.InvokeMethod(gridView, "DrawValueEntry", new object[] {g, rectangle, clipRect2, gridEntry, null, true});
                
            }
            catch 
            {
                // ignore fonts
            }
            finally {
                ReflectionHelper.InvokeMethod(gridView, "ResetOrigin", new object[] { g });
            }
        }

        /// <summary>
        /// Draws one row's label cell through GridEntryPaintLabel, with the same skip rules and the
        /// same origin handling as PropertyGridViewDrawValueEntry.
        /// </summary>
        private void PropertyGridViewDrawLabel(object gridView, Graphics g, int row, Rectangle rect, bool selected, bool fLongLabelRequest, ref Rectangle clipRect) {
            object gridEntry = ReflectionHelper.InvokeMethod(gridView, "GetGridEntryFromRow", new object[] { row });
            if (gridEntry == null || rect.IsEmpty) {
                return;
            }
            Point new_origin = new Point(rect.X, rect.Y);
            Rectangle clipRect2 = Rectangle.Intersect(rect, clipRect);
            if (clipRect2.IsEmpty) {
                return;
            }
            PropertyGridViewAdjustOrigin(gridView, g, new_origin, ref rect);
            clipRect2.Offset(-new_origin.X, -new_origin.Y);
            try {
                bool paintFullLabel = false;
                int ipeLabelLength = (int)ReflectionHelper.InvokeMethod(
                    gridView, 
                    "GetIPELabelIndent", 
                    new object[] { gridEntry });
                if (fLongLabelRequest) {
                    ipeLabelLength = (int)ReflectionHelper.InvokeMethod(
                        gridView, 
                        "GetIPELabelLength", 
                        new object[] { g, gridEntry });
                    // The full label is painted only when a long label is requested and the entry
                    // reports its label as long; otherwise paintFullLabel stays false.
                    paintFullLabel = (bool)ReflectionHelper.InvokeMethod(
                        gridView,
                        "IsIPELabelLong",
                        new object[] { g, gridEntry });
                }
                GridEntryPaintLabel(gridEntry, g, rect, clipRect2, selected, paintFullLabel);
            }
            catch 
            {
                // ignore fonts
            }
            finally {
                ReflectionHelper.InvokeMethod(gridView, "ResetOrigin", new object[] { g });
            }
        }

        /// <summary>
        /// Replaces any current transform with a pure translation to newOrigin and shifts r by the
        /// opposite amount. A rectangle at (100, 40) becomes (0, 0) in the translated space.
        /// </summary>
        private void PropertyGridViewAdjustOrigin(object gridView, Graphics g, Point newOrigin, ref Rectangle r) {
            g.ResetTransform();
            g.TranslateTransform(newOrigin.X, newOrigin.Y);
            r.Offset(-newOrigin.X, -newOrigin.Y);
        }

        private void GridEntryPaintLabel(
            object gridEntry,
            Graphics g,
            Rectangle rect, 
            Rectangle clipRect,
            bool selected,
            bool paintFullLabel) {

            // Draws a property label with sub/superscripts. When the label has no tags, it returns
            // before drawing anything.
            object host =   ReflectionHelper.GetProperty(gridEntry, "GridEntryHost");
            string label =          (string)ReflectionHelper.GetProperty(gridEntry, "PropertyLabel");

            #region Paint SubSup Label

			//Same method overrides default property grid label paint
			//to draw sub and superscripts for enclosed text.
			 string text = label;
			// This tag check is case-sensitive, unlike the lowercased checks elsewhere, so only
			// lowercase <sub> and <sup> qualify.
			if (text.IndexOf("<sub>") == -1 && text.IndexOf("<sup>") == -1)
				return;

            int insetXOff =        5;
            // The outline-icon column width plus 5 pixels of inset; this column is painted with
            // the line brush below.
            int iconSize =          (int)ReflectionHelper.InvokeMethod(host, "GetOutlineIconSize") + insetXOff;

            Brush filBr =           (Brush)ReflectionHelper.InvokeMethod(gridEntry, "GetBackgroundBrush", new object[] { g });
            
            Brush backBr =          selected ? System.Drawing.SystemBrushes.Highlight : filBr;

            bool hasFocus =         (bool)ReflectionHelper.GetField(gridEntry, "hasFocus");

            // A selected row without focus uses the line brush instead of the highlight.
            if (selected && !hasFocus) {
                backBr = (Brush)ReflectionHelper.InvokeMethod(host, "GetLineBrush", new object[] { g });

            }
            int value_ =       (int)ReflectionHelper.GetProperty(gridEntry, "Flags");
            const int flagsValueModified_ = 64;
            // Bit 64 of Flags marks a modified value, and the modified state is passed to GetFont
            // to choose the label font.
            bool flagsValueModified =   !((value_ & flagsValueModified_) == 0);

            Font font =                 (Font)ReflectionHelper.InvokeMethod(gridEntry, "GetFont", new object[] { flagsValueModified });

            int labelTextWidth =     (int)ReflectionHelper.InvokeMethod(gridEntry, "GetLabelTextWidth", new object[] { label, g, font });
            int tipWidth =              paintFullLabel ? labelTextWidth : 0;

            int propertyLabelIndent =   (int)ReflectionHelper.GetProperty(gridEntry, "PropertyLabelIndent");
            int textX =                 rect.X + propertyLabelIndent;
            
            short gdiSpace =            (short)ReflectionHelper.GetField(host, "GDIPLUS_SPACE");

            // When the full label is requested and wider than the space left, the background and a
            // closing line extend to the label's full length plus the GDI+ spacing, and rect
            // widens to match.
            if (paintFullLabel && tipWidth >= rect.Width - (textX + 2)) {
                int TOOLTIPLEN = textX + tipWidth + gdiSpace;

                g.FillRectangle(backBr, iconSize - 1, rect.Y, TOOLTIPLEN - iconSize + 3, rect.Height);

                Color lineColor = (Color)ReflectionHelper.InvokeMethod(host, "GetLineColor");
                Pen pen = new Pen(lineColor);

                g.DrawLine(pen, TOOLTIPLEN, rect.Y, TOOLTIPLEN, rect.Height);
                pen.Dispose();

                rect.Width = TOOLTIPLEN - rect.X;
            }
            else {
                g.FillRectangle(backBr, rect.X, rect.Y, rect.Width, rect.Height);

            }

            Brush lineBrush = (Brush)ReflectionHelper.InvokeMethod(host, "GetLineBrush", new object[] { g });

            g.FillRectangle(lineBrush, rect.X, rect.Y, iconSize, rect.Height);

            // default white behind text
            if (selected) {
                if (hasFocus == true) {
                    g.FillRectangle(System.Drawing.SystemBrushes.Highlight, textX, rect.Y, rect.Width - textX - 1, rect.Height);
                }
            }

            // The drawn text width is limited to the space left in the cell. When the label is cut
            // off, labelLength is not larger than labelTextWidth, which drives labelTipPoint
            // below.
            int labelLength = Math.Min(rect.Width - textX - 1, labelTextWidth + gdiSpace);

            Rectangle r1 = new Rectangle(textX, rect.Y + 1, labelLength, rect.Height - 1);
            
            Rectangle intersectRect = Rectangle.Intersect(r1, clipRect);
            
            if (!intersectRect.IsEmpty) {
                Region oldClip = g.Clip;
                // Clipping to r1 keeps text that overruns the label area from painting into the
                // value column. The previous clip is restored and disposed after drawing.
                g.SetClip(r1);
                Color labelTextColor = (Color)ReflectionHelper.GetProperty(gridEntry, "LabelTextColor");
                Color labelTextColorNearest = (Color)ReflectionHelper.InvokeMethod(g, "GetNearestColor", new object[] { labelTextColor });
                // Text is drawn in HighlightText only when the row is selected and focused;
                // otherwise the entry's label colour mapped to the nearest displayable colour is
                // used.
                Color bTextColor = selected && hasFocus != false ? System.Drawing.SystemColors.HighlightText : labelTextColorNearest;

                object ownerGrid = ReflectionHelper.GetField(gridEntry, "ownerGrid");
                bool useCompatibleTextRendering = (bool)ReflectionHelper.GetProperty(ownerGrid, "UseCompatibleTextRendering");
                List<TextChunk> textChunks = GetTextChunks(label);
                Rectangle rectangle = rect;
                
                {
                    Font subFont = new Font(font.FontFamily, font.Size - 1.5f, font.Style);
                    Font superFont = new Font(font.FontFamily, font.Size - 1.5f, font.Style);
                    using (Brush brush = new SolidBrush(bTextColor)) {
                        StringFormat drawFormat = new StringFormat();
                        drawFormat.Alignment = StringAlignment.Near;
                        g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                        
                        float x = textX;

                        foreach (TextChunk tch in textChunks) {
                            string textStr = tch.Text;
                            TextChunk.TextChunkType type = tch.Type;
                            Font fontc;
                            // Integer division centres the base line. With rect height 16 and
                            // font.Height 13, y is 1, a subscript moves to 1+3=4 and a superscript
                            // to 1-3=-2.
                            float y = (rectangle.Height - font.Height) / 2;
                            if (type == TextChunk.TextChunkType.NORMAL) {
                                fontc = font;
                            }
                            else if (type == TextChunk.TextChunkType.SUBSCRIPT) {
                                fontc = subFont;
                                y += font.Height / 4;
                            }
                            else {
                                fontc = superFont;
                                y -= font.Height / 4;
                            }

                            // Chunks are laid out left to right on a single line with no wrapping;
                            // x advances by each chunk's measured width.
                            g.DrawString(textStr, fontc, brush, x, y, drawFormat);

                            SizeF sf = g.MeasureString(textStr, fontc);
                            x += sf.Width;
                        }
                    }
                }
                g.SetClip(oldClip, CombineMode.Replace);
                oldClip.Dispose();

                // A truncated label stores a tip point at the text start so the grid can show the
                // full label as a tooltip; otherwise the entry's InvalidPoint is stored.
                if (labelLength <= labelTextWidth) {
                    ReflectionHelper.SetField(gridEntry, "labelTipPoint", new Point(textX + 2, rect.Y + 1));
                }
                else {
                    Point invalidPoint = (Point)ReflectionHelper.GetProperty(gridEntry, "InvalidPoint");
                    ReflectionHelper.SetField(gridEntry, "labelTipPoint", invalidPoint);
                }
            }
            // The rectangle is grown 1 pixel up and 1 down before PaintOutline, so the
            // expand/collapse glyph covers the row separators.
            rect.Y -= 1;
            rect.Height += 2;
            ReflectionHelper.InvokeMethod(gridEntry, "PaintOutline", new object[] { g, rect });
            
            #endregion
        }

        #endregion
    }
}
