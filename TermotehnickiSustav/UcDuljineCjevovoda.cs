/*
 * Shows and edits the pipe lengths and Ψ coefficients of one distribution subsystem in a fixed
 * 16-row by 7-column grid. It also hosts two helper controls on tabs. The caller assigns
 * GrijanjePodsustavRazvoda, which also reaches the estimator tab, and then calls PopulateData.
 * PopulateData looks up 18 section objects, copies their StrL1, StrL2, StrL3 and StrPsi texts into
 * set rows, and stores each section in the Tag of its cells. Edits come back through CellEndEdit,
 * which picks the property by row index and writes the text into the tagged section. The row order
 * in PopulateData and the row ranges in CellEndEdit are one shared layout, so a change to one must
 * be made in both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Proracuni.TermotehnickiSustav;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda;

namespace TermotehnickiSustav
{
	/// <summary>
	/// Panel for pipe lengths per route zone and wall type, plus the Ψ coefficient of each section,
	/// with estimator and coefficient-calculator tabs beside the grid. Cell edits are written
	/// straight into the DionicaCjevovoda objects of GrijanjePodsustavRazvoda.
	/// </summary>
	public class UcDuljineCjevovoda : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Stays null until a subsystem is assigned. While it is null, PopulateData clears the grid
		/// and adds nothing, so no cell carries a section.
		/// </summary>
		private PodsustavRazvoda _grijanjePodsustavRazvoda;

		public PodsustavRazvoda GrijanjePodsustavRazvoda
		{
			get
			{
				return _grijanjePodsustavRazvoda;
			}
			set
			{
				// Only a changed reference is passed on to the estimator tab. The grid is not
				// rebuilt here, so PopulateData must be called after assigning.
				if (_grijanjePodsustavRazvoda != value)
				{
					_grijanjePodsustavRazvoda = value;
					UcAproksimacijaDuljinaCjevovoda.GrijanjePodsustavRazvoda = value;
				}
			}
		}

		// pomoćno

		private UcKalkulatorKoefToplGubiciCijevi _ucKalkulatorKoefToplGubiciCijevi;

		/// <summary>
		/// The setter only replaces the reference. SetupControl runs once, from the constructor, so
		/// an instance assigned later is not placed on tabPageKoefGubTopl, and the one already
		/// there stays on the page.
		/// </summary>
		public UcKalkulatorKoefToplGubiciCijevi UcKalkulatorKoefToplGubiciCijevi
		{
			get
			{
				// Created on first access so SetupControl can place it on its tab page.
				if (_ucKalkulatorKoefToplGubiciCijevi == null)
				{
					_ucKalkulatorKoefToplGubiciCijevi = new UcKalkulatorKoefToplGubiciCijevi();
				}

				return _ucKalkulatorKoefToplGubiciCijevi;
			}
			set
			{
				_ucKalkulatorKoefToplGubiciCijevi = value;
			}
		}

		// pomoćno

		private UcAproksimacijaDuljinaCjevovoda _ucAproksimacijaDuljinaCjevovoda;

		/// <summary>
		/// The GrijanjePodsustavRazvoda setter reads this property, so that setter can create the
		/// estimator if it does not exist yet. As with the calculator, a replacement assigned after
		/// construction is not moved onto tabPageDuljine.
		/// </summary>
		public UcAproksimacijaDuljinaCjevovoda UcAproksimacijaDuljinaCjevovoda
		{
			get
			{
				if (_ucAproksimacijaDuljinaCjevovoda == null)
				{
					_ucAproksimacijaDuljinaCjevovoda = new UcAproksimacijaDuljinaCjevovoda();
				}

				return _ucAproksimacijaDuljinaCjevovoda;
			}
			set
			{
				_ucAproksimacijaDuljinaCjevovoda = value;
			}
		}

		/// <summary>
		/// InitializeComponent must run before SetupControl, because the tab pages SetupControl
		/// adds to are created there. In the opposite order, tabPageKoefGubTopl would still be null
		/// and the first Controls.Add would throw.
		/// </summary>
		public UcDuljineCjevovoda()
			: base()
		{
			InitializeComponent();
			SetupControl();
		}

		/// <summary>
		/// Embeds the two helper controls in their tab pages, each docked to fill the page.
		/// </summary>
		private void SetupControl()
		{
			tabPageKoefGubTopl.Controls.Add(this.UcKalkulatorKoefToplGubiciCijevi);
			this.UcKalkulatorKoefToplGubiciCijevi.Dock = System.Windows.Forms.DockStyle.Fill;

			tabPageDuljine.Controls.Add(this.UcAproksimacijaDuljinaCjevovoda);
			this.UcAproksimacijaDuljinaCjevovoda.Dock = System.Windows.Forms.DockStyle.Fill;
			// When this runs from the constructor the field is still unassigned, so this passes
			// null. Later values reach the estimator through the GrijanjePodsustavRazvoda setter.
			this.UcAproksimacijaDuljinaCjevovoda.GrijanjePodsustavRazvoda = this.GrijanjePodsustavRazvoda;
		}

		/// <summary>
		/// Builds the fixed 16-row grid from the current subsystem and binds each data cell to its
		/// section through Tag.
		/// </summary>
		public void PopulateData()
		{
			// Rows are cleared first so repeated calls rebuild the grid rather than append to it.
			// With no subsystem the grid stays empty and ReadOnly is left as it was.
			this.dgvDuljineCjevovoda.Rows.Clear();

			if (this.GrijanjePodsustavRazvoda != null)
			{
				this.dgvDuljineCjevovoda.ReadOnly = false;
				// Chooses between the heating and cooling wording of the three zone headers. It is
				// set to false here, so the grid always shows the heated-space texts.
				bool jeHlađenje = false;
				bool tt = true;
				bool tn = false;

				// All 18 lookups are dereferenced below without a null check. DioniceCjevovoda
				// must therefore hold a section for each combination of the three VrstaDionice,
				// the three PozicijaCjevovoda and both tt/tn values, or filling the grid throws.
				DionicaCjevovoda dlj_tt_ggp = GrijanjePodsustavRazvoda.DioniceCjevovoda.GetObjectBy(VrstaDionice_Collection.Instance[0], PozicijaCjevovoda_Collection.Instance[0], tt);
				DionicaCjevovoda dop_tt_ggp = GrijanjePodsustavRazvoda.DioniceCjevovoda.GetObjectBy(VrstaDionice_Collection.Instance[1], PozicijaCjevovoda_Collection.Instance[0], tt);
				DionicaCjevovoda polazni_tt_ggp = GrijanjePodsustavRazvoda.DioniceCjevovoda.GetObjectBy(VrstaDionice_Collection.Instance[2], PozicijaCjevovoda_Collection.Instance[0], tt);
				DionicaCjevovoda dlj_tn_ggp = GrijanjePodsustavRazvoda.DioniceCjevovoda.GetObjectBy(VrstaDionice_Collection.Instance[0], PozicijaCjevovoda_Collection.Instance[0], tn);
				DionicaCjevovoda dop_tn_ggp = GrijanjePodsustavRazvoda.DioniceCjevovoda.GetObjectBy(VrstaDionice_Collection.Instance[1], PozicijaCjevovoda_Collection.Instance[0], tn);
				DionicaCjevovoda polazni_tn_ggp = GrijanjePodsustavRazvoda.DioniceCjevovoda.GetObjectBy(VrstaDionice_Collection.Instance[2], PozicijaCjevovoda_Collection.Instance[0], tn);

				// This group uses PozicijaCjevovoda 1. In the local names, the ggp, bggp and
				// dostup suffixes follow PozicijaCjevovoda index 0, 1 and 2, and the dlj, dop and
				// polazni prefixes follow VrstaDionice index 0, 1 and 2.
				DionicaCjevovoda dlj_tt_bggp = GrijanjePodsustavRazvoda.DioniceCjevovoda.GetObjectBy(VrstaDionice_Collection.Instance[0], PozicijaCjevovoda_Collection.Instance[1], tt);
				DionicaCjevovoda dop_tt_bggp = GrijanjePodsustavRazvoda.DioniceCjevovoda.GetObjectBy(VrstaDionice_Collection.Instance[1], PozicijaCjevovoda_Collection.Instance[1], tt);
				DionicaCjevovoda polazni_tt_bggp = GrijanjePodsustavRazvoda.DioniceCjevovoda.GetObjectBy(VrstaDionice_Collection.Instance[2], PozicijaCjevovoda_Collection.Instance[1], tt);
				DionicaCjevovoda dlj_tn_bggp = GrijanjePodsustavRazvoda.DioniceCjevovoda.GetObjectBy(VrstaDionice_Collection.Instance[0], PozicijaCjevovoda_Collection.Instance[1], tn);
				DionicaCjevovoda dop_tn_bggp = GrijanjePodsustavRazvoda.DioniceCjevovoda.GetObjectBy(VrstaDionice_Collection.Instance[1], PozicijaCjevovoda_Collection.Instance[1], tn);
				DionicaCjevovoda polazni_tn_bggp = GrijanjePodsustavRazvoda.DioniceCjevovoda.GetObjectBy(VrstaDionice_Collection.Instance[2], PozicijaCjevovoda_Collection.Instance[1], tn);

				DionicaCjevovoda dlj_tt_dostup = GrijanjePodsustavRazvoda.DioniceCjevovoda.GetObjectBy(VrstaDionice_Collection.Instance[0], PozicijaCjevovoda_Collection.Instance[2], tt);
				DionicaCjevovoda dop_tt_dostup = GrijanjePodsustavRazvoda.DioniceCjevovoda.GetObjectBy(VrstaDionice_Collection.Instance[1], PozicijaCjevovoda_Collection.Instance[2], tt);
				DionicaCjevovoda polazni_tt_dostup = GrijanjePodsustavRazvoda.DioniceCjevovoda.GetObjectBy(VrstaDionice_Collection.Instance[2], PozicijaCjevovoda_Collection.Instance[2], tt);
				DionicaCjevovoda dlj_tn_dostup = GrijanjePodsustavRazvoda.DioniceCjevovoda.GetObjectBy(VrstaDionice_Collection.Instance[0], PozicijaCjevovoda_Collection.Instance[2], tn);
				DionicaCjevovoda dop_tn_dostup = GrijanjePodsustavRazvoda.DioniceCjevovoda.GetObjectBy(VrstaDionice_Collection.Instance[1], PozicijaCjevovoda_Collection.Instance[2], tn);
				DionicaCjevovoda polazni_tn_dostup = GrijanjePodsustavRazvoda.DioniceCjevovoda.GetObjectBy(VrstaDionice_Collection.Instance[2], PozicijaCjevovoda_Collection.Instance[2], tn);

				// Seven entries match the seven grid columns. Rows.Add takes a params object
				// array, and a string array converts to it by array covariance. Each array is
				// therefore spread over seven cells, not put into one cell.
				int brElemenata = 7;
				string[] polje1 = new string[brElemenata];
				string[] polje2 = new string[brElemenata];
				string[] polje3 = new string[brElemenata];
				string[] polje4 = new string[brElemenata];
				string[] polje5 = new string[brElemenata];
				string[] polje6 = new string[brElemenata];
				string[] polje7 = new string[brElemenata];
				string[] polje8 = new string[brElemenata];
				string[] polje9 = new string[brElemenata];
				string[] polje10 = new string[brElemenata];
				string[] polje11 = new string[brElemenata];
				string[] polje12 = new string[brElemenata];

				// Paired with ResumeLayout at the end of this block, so the grid does not re-lay
				// out after each of the 16 Rows.Add calls and the styling that follows.
				this.dgvDuljineCjevovoda.SuspendLayout();

				// The header text goes into column 0 of row 0. The other six cells of that row get
				// the insulated and uninsulated labels that sit above every pair of data columns.
				string naslovProstora = "Kroz grijani prostor";

				if (jeHlađenje == true)
					naslovProstora = "Kroz hlađeni prostor";

				// Layout is 16 rows by 7 columns. Column 0 holds labels, and columns 1–2, 3–4 and
				// 5–6 are VrstaDionice 0, 1 and 2, each as tt (insulated) then tn (uninsulated).
				// Rows 0, 4, 8 and 12 are headers. In each block of three rows after a header,
				// PozicijaCjevovoda 0, 1 and 2 give the Lv, Ls and La rows.
				this.dgvDuljineCjevovoda.Rows.Add(naslovProstora, "Izolirane cijevi", "Neizolirane cijevi", "Izolirane cijevi", "Neizolirane cijevi", "Izolirane cijevi", "Neizolirane cijevi");

				// Rows 1–3 read StrL1 of each section. For example, polje1[3] is VrstaDionice 1,
				// insulated, PozicijaCjevovoda 0, so cell (1,3) shows dop_tt_ggp.StrL1.
				polje1[0] = "Lv [m]";
				polje1[1] = dlj_tt_ggp.StrL1;
				polje1[2] = dlj_tn_ggp.StrL1;
				polje1[3] = dop_tt_ggp.StrL1;
				polje1[4] = dop_tn_ggp.StrL1;
				polje1[5] = polazni_tt_ggp.StrL1;
				polje1[6] = polazni_tn_ggp.StrL1;
				this.dgvDuljineCjevovoda.Rows.Add(polje1);

				polje2[0] = "Ls [m]";
				polje2[1] = dlj_tt_bggp.StrL1;
				polje2[2] = dlj_tn_bggp.StrL1;
				polje2[3] = dop_tt_bggp.StrL1;
				polje2[4] = dop_tn_bggp.StrL1;
				polje2[5] = polazni_tt_bggp.StrL1;
				polje2[6] = polazni_tn_bggp.StrL1;
				this.dgvDuljineCjevovoda.Rows.Add(polje2);

				polje3[0] = "La [m]";
				polje3[1] = dlj_tt_dostup.StrL1;
				polje3[2] = dlj_tn_dostup.StrL1;
				polje3[3] = dop_tt_dostup.StrL1;
				polje3[4] = dop_tn_dostup.StrL1;
				polje3[5] = polazni_tt_dostup.StrL1;
				polje3[6] = polazni_tn_dostup.StrL1;
				this.dgvDuljineCjevovoda.Rows.Add(polje3);

				string naslovSusjednogProstora = "Kroz negrijani prostor koji graniči sa grijanim";
				if (jeHlađenje == true)
					naslovSusjednogProstora = "Kroz nehlađeni prostor koji graniči sa hlađenim";

				// The data cells of header rows 4 and 8 are empty strings and get no Tag later, so
				// they are never tied to a section.
				this.dgvDuljineCjevovoda.Rows.Add(naslovSusjednogProstora, "", "", "", "", "", "");

				// The same 18 sections fill this block, now through StrL2, in the same column
				// order as rows 1–3. Cell (5,3), for example, is again dop_tt_ggp.
				polje4[0] = "Lv [m]";
				polje4[1] = dlj_tt_ggp.StrL2;
				polje4[2] = dlj_tn_ggp.StrL2;
				polje4[3] = dop_tt_ggp.StrL2;
				polje4[4] = dop_tn_ggp.StrL2;
				polje4[5] = polazni_tt_ggp.StrL2;
				polje4[6] = polazni_tn_ggp.StrL2;
				this.dgvDuljineCjevovoda.Rows.Add(polje4);

				polje5[0] = "Ls [m]";
				polje5[1] = dlj_tt_bggp.StrL2;
				polje5[2] = dlj_tn_bggp.StrL2;
				polje5[3] = dop_tt_bggp.StrL2;
				polje5[4] = dop_tn_bggp.StrL2;
				polje5[5] = polazni_tt_bggp.StrL2;
				polje5[6] = polazni_tn_bggp.StrL2;
				this.dgvDuljineCjevovoda.Rows.Add(polje5);

				polje6[0] = "La [m]";
				polje6[1] = dlj_tt_dostup.StrL2;
				polje6[2] = dlj_tn_dostup.StrL2;
				polje6[3] = dop_tt_dostup.StrL2;
				polje6[4] = dop_tn_dostup.StrL2;
				polje6[5] = polazni_tt_dostup.StrL2;
				polje6[6] = polazni_tn_dostup.StrL2;
				this.dgvDuljineCjevovoda.Rows.Add(polje6);

				string naslovOstalogProstora = "Kroz negrijani prostor koji ne graniči sa grijanim";
				if (jeHlađenje == true)
					naslovOstalogProstora = "Kroz nehlađeni prostor koji ne graniči sa hlađenim";

				this.dgvDuljineCjevovoda.Rows.Add(naslovOstalogProstora, "", "", "", "", "", "");

				// The third zone block reads StrL3. With StrL1 and StrL2 above, each section shows
				// three lengths, one for each zone header.
				polje7[0] = "Lv [m]";
				polje7[1] = dlj_tt_ggp.StrL3;
				polje7[2] = dlj_tn_ggp.StrL3;
				polje7[3] = dop_tt_ggp.StrL3;
				polje7[4] = dop_tn_ggp.StrL3;
				polje7[5] = polazni_tt_ggp.StrL3;
				polje7[6] = polazni_tn_ggp.StrL3;
				this.dgvDuljineCjevovoda.Rows.Add(polje7);

				polje8[0] = "Ls [m]";
				polje8[1] = dlj_tt_bggp.StrL3;
				polje8[2] = dlj_tn_bggp.StrL3;
				polje8[3] = dop_tt_bggp.StrL3;
				polje8[4] = dop_tn_bggp.StrL3;
				polje8[5] = polazni_tt_bggp.StrL3;
				polje8[6] = polazni_tn_bggp.StrL3;
				this.dgvDuljineCjevovoda.Rows.Add(polje8);

				polje9[0] = "La [m]";
				polje9[1] = dlj_tt_dostup.StrL3;
				polje9[2] = dlj_tn_dostup.StrL3;
				polje9[3] = dop_tt_dostup.StrL3;
				polje9[4] = dop_tn_dostup.StrL3;
				polje9[5] = polazni_tt_dostup.StrL3;
				polje9[6] = polazni_tn_dostup.StrL3;
				this.dgvDuljineCjevovoda.Rows.Add(polje9);

				// Each section has a single StrPsi. It appears once, in rows 13–15, while the
				// section's lengths are spread over the three zone blocks above.
				this.dgvDuljineCjevovoda.Rows.Add("Ѱ j - koef. toplinskih gubitaka", "", "", "", "", "", "");

				polje10[0] = "Ѱ Lv";
				polje10[1] = dlj_tt_ggp.StrPsi;
				polje10[2] = dlj_tn_ggp.StrPsi;
				polje10[3] = dop_tt_ggp.StrPsi;
				polje10[4] = dop_tn_ggp.StrPsi;
				polje10[5] = polazni_tt_ggp.StrPsi;
				polje10[6] = polazni_tn_ggp.StrPsi;
				this.dgvDuljineCjevovoda.Rows.Add(polje10);

				polje11[0] = "Ѱ Ls";
				polje11[1] = dlj_tt_bggp.StrPsi;
				polje11[2] = dlj_tn_bggp.StrPsi;
				polje11[3] = dop_tt_bggp.StrPsi;
				polje11[4] = dop_tn_bggp.StrPsi;
				polje11[5] = polazni_tt_bggp.StrPsi;
				polje11[6] = polazni_tn_bggp.StrPsi;
				this.dgvDuljineCjevovoda.Rows.Add(polje11);

				polje12[0] = "Ѱ La";
				polje12[1] = dlj_tt_dostup.StrPsi;
				polje12[2] = dlj_tn_dostup.StrPsi;
				polje12[3] = dop_tt_dostup.StrPsi;
				polje12[4] = dop_tn_dostup.StrPsi;
				polje12[5] = polazni_tt_dostup.StrPsi;
				polje12[6] = polazni_tn_dostup.StrPsi;
				this.dgvDuljineCjevovoda.Rows.Add(polje12);

				// Sorting is turned off because row positions carry meaning. Reordering would
				// break the fixed row indices used for styling, tags and CellEndEdit.
				foreach (System.Windows.Forms.DataGridViewColumn column in this.dgvDuljineCjevovoda.Columns)
				{
					// Sets the SortMode property of this column to NotSortable.
					column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
				}

				// Header rows are read-only and grey. MinimumHeight 46 leaves room for labels
				// wrapped by the WrapMode set below. SelectionBackColor equals BackColor so
				// selecting a header cell shows no highlight.
				this.dgvDuljineCjevovoda.Rows[0].MinimumHeight = 46;
				this.dgvDuljineCjevovoda.Rows[0].ReadOnly = true;
				this.dgvDuljineCjevovoda.Rows[0].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
				this.dgvDuljineCjevovoda.Rows[0].DefaultCellStyle.SelectionBackColor = this.dgvDuljineCjevovoda.Rows[0].DefaultCellStyle.BackColor;
				this.dgvDuljineCjevovoda.Rows[0].DefaultCellStyle.SelectionForeColor = Color.Black;

				// Rows 4 and 8 are the zone headers of the second and third length blocks and get
				// the same read-only grey look as row 0.
				this.dgvDuljineCjevovoda.Rows[4].MinimumHeight = 46;
				this.dgvDuljineCjevovoda.Rows[4].ReadOnly = true;
				this.dgvDuljineCjevovoda.Rows[4].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
				this.dgvDuljineCjevovoda.Rows[4].DefaultCellStyle.SelectionBackColor = this.dgvDuljineCjevovoda.Rows[4].DefaultCellStyle.BackColor;

				this.dgvDuljineCjevovoda.Rows[8].MinimumHeight = 46;
				this.dgvDuljineCjevovoda.Rows[8].ReadOnly = true;
				this.dgvDuljineCjevovoda.Rows[8].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
				this.dgvDuljineCjevovoda.Rows[8].DefaultCellStyle.SelectionBackColor = this.dgvDuljineCjevovoda.Rows[8].DefaultCellStyle.BackColor;

				this.dgvDuljineCjevovoda.Rows[12].MinimumHeight = 46;
				this.dgvDuljineCjevovoda.Rows[12].ReadOnly = true;

				// The Ψ header gets its own tint, and rows 13–15 a lighter one, to set the
				// coefficient block apart from the length blocks.
				this.dgvDuljineCjevovoda.Rows[12].DefaultCellStyle.BackColor = Color.FromArgb(192, 192, 255);

				this.dgvDuljineCjevovoda.Rows[12].DefaultCellStyle.SelectionBackColor = this.dgvDuljineCjevovoda.Rows[12].DefaultCellStyle.BackColor;

				this.dgvDuljineCjevovoda.Rows[13].DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 255);
				// A row's style wins over a column's style, so the label cell is reset to Control
				// to keep column 0 grey under the row tint.
				this.dgvDuljineCjevovoda.Rows[13].Cells[0].Style.BackColor = System.Drawing.SystemColors.Control;
				this.dgvDuljineCjevovoda.Rows[14].DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 255);
				this.dgvDuljineCjevovoda.Rows[14].Cells[0].Style.BackColor = System.Drawing.SystemColors.Control;
				this.dgvDuljineCjevovoda.Rows[15].DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 255);
				this.dgvDuljineCjevovoda.Rows[15].Cells[0].Style.BackColor = System.Drawing.SystemColors.Control;

				// This setting is on the grid-wide default style, so every cell wraps. That
				// includes the long zone headings in column 0, which is only 100 pixels wide.
				this.dgvDuljineCjevovoda.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

				// Column 0 carries the row labels. Its SelectionBackColor matches its BackColor so
				// clicking a label does not highlight it.
				this.dgvDuljineCjevovoda.Columns[0].Width = 100;

				this.dgvDuljineCjevovoda.Columns[0].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
				this.dgvDuljineCjevovoda.Columns[0].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
				this.dgvDuljineCjevovoda.Columns[0].DefaultCellStyle.SelectionBackColor = this.dgvDuljineCjevovoda.Columns[0].DefaultCellStyle.BackColor;
				this.dgvDuljineCjevovoda.Columns[0].DefaultCellStyle.SelectionForeColor = Color.Black;

				// Only columns 1–3 are widened. Columns 4–6 keep the designer widths of 60, 70 and
				// 60. The total is 100 + 3×75 + 60 + 70 + 60 = 515 pixels, which fits the
				// 522-pixel grid, since row headers are hidden.
				this.dgvDuljineCjevovoda.Columns[1].Width = 75;
				this.dgvDuljineCjevovoda.Columns[2].Width = 75;
				this.dgvDuljineCjevovoda.Columns[3].Width = 75;

				// One section object appears in four rows, one per zone block and one in the Ψ
				// block, because a single DionicaCjevovoda holds StrL1, StrL2, StrL3 and StrPsi.
				// The row index, not the tag, tells CellEndEdit which property to set. These
				// indices must stay in step with the row order above and with CellEndEdit.
				this.dgvDuljineCjevovoda.Rows[1].Cells[1].Tag = dlj_tt_ggp;
				this.dgvDuljineCjevovoda.Rows[1].Cells[2].Tag = dlj_tn_ggp;
				this.dgvDuljineCjevovoda.Rows[1].Cells[3].Tag = dop_tt_ggp;
				this.dgvDuljineCjevovoda.Rows[1].Cells[4].Tag = dop_tn_ggp;
				this.dgvDuljineCjevovoda.Rows[1].Cells[5].Tag = polazni_tt_ggp;
				this.dgvDuljineCjevovoda.Rows[1].Cells[6].Tag = polazni_tn_ggp;

				this.dgvDuljineCjevovoda.Rows[2].Cells[1].Tag = dlj_tt_bggp;
				this.dgvDuljineCjevovoda.Rows[2].Cells[2].Tag = dlj_tn_bggp;
				this.dgvDuljineCjevovoda.Rows[2].Cells[3].Tag = dop_tt_bggp;
				this.dgvDuljineCjevovoda.Rows[2].Cells[4].Tag = dop_tn_bggp;
				this.dgvDuljineCjevovoda.Rows[2].Cells[5].Tag = polazni_tt_bggp;
				this.dgvDuljineCjevovoda.Rows[2].Cells[6].Tag = polazni_tn_bggp;

				this.dgvDuljineCjevovoda.Rows[3].Cells[1].Tag = dlj_tt_dostup;
				this.dgvDuljineCjevovoda.Rows[3].Cells[2].Tag = dlj_tn_dostup;
				this.dgvDuljineCjevovoda.Rows[3].Cells[3].Tag = dop_tt_dostup;
				this.dgvDuljineCjevovoda.Rows[3].Cells[4].Tag = dop_tn_dostup;
				this.dgvDuljineCjevovoda.Rows[3].Cells[5].Tag = polazni_tt_dostup;
				this.dgvDuljineCjevovoda.Rows[3].Cells[6].Tag = polazni_tn_dostup;

				this.dgvDuljineCjevovoda.Rows[5].Cells[1].Tag = dlj_tt_ggp;
				this.dgvDuljineCjevovoda.Rows[5].Cells[2].Tag = dlj_tn_ggp;
				this.dgvDuljineCjevovoda.Rows[5].Cells[3].Tag = dop_tt_ggp;
				this.dgvDuljineCjevovoda.Rows[5].Cells[4].Tag = dop_tn_ggp;
				this.dgvDuljineCjevovoda.Rows[5].Cells[5].Tag = polazni_tt_ggp;
				this.dgvDuljineCjevovoda.Rows[5].Cells[6].Tag = polazni_tn_ggp;

				this.dgvDuljineCjevovoda.Rows[6].Cells[1].Tag = dlj_tt_bggp;
				this.dgvDuljineCjevovoda.Rows[6].Cells[2].Tag = dlj_tn_bggp;
				this.dgvDuljineCjevovoda.Rows[6].Cells[3].Tag = dop_tt_bggp;
				this.dgvDuljineCjevovoda.Rows[6].Cells[4].Tag = dop_tn_bggp;
				this.dgvDuljineCjevovoda.Rows[6].Cells[5].Tag = polazni_tt_bggp;
				this.dgvDuljineCjevovoda.Rows[6].Cells[6].Tag = polazni_tn_bggp;

				this.dgvDuljineCjevovoda.Rows[7].Cells[1].Tag = dlj_tt_dostup;
				this.dgvDuljineCjevovoda.Rows[7].Cells[2].Tag = dlj_tn_dostup;
				this.dgvDuljineCjevovoda.Rows[7].Cells[3].Tag = dop_tt_dostup;
				this.dgvDuljineCjevovoda.Rows[7].Cells[4].Tag = dop_tn_dostup;
				this.dgvDuljineCjevovoda.Rows[7].Cells[5].Tag = polazni_tt_dostup;
				this.dgvDuljineCjevovoda.Rows[7].Cells[6].Tag = polazni_tn_dostup;

				this.dgvDuljineCjevovoda.Rows[9].Cells[1].Tag = dlj_tt_ggp;
				this.dgvDuljineCjevovoda.Rows[9].Cells[2].Tag = dlj_tn_ggp;
				this.dgvDuljineCjevovoda.Rows[9].Cells[3].Tag = dop_tt_ggp;
				this.dgvDuljineCjevovoda.Rows[9].Cells[4].Tag = dop_tn_ggp;
				this.dgvDuljineCjevovoda.Rows[9].Cells[5].Tag = polazni_tt_ggp;
				this.dgvDuljineCjevovoda.Rows[9].Cells[6].Tag = polazni_tn_ggp;

				this.dgvDuljineCjevovoda.Rows[10].Cells[1].Tag = dlj_tt_bggp;
				this.dgvDuljineCjevovoda.Rows[10].Cells[2].Tag = dlj_tn_bggp;
				this.dgvDuljineCjevovoda.Rows[10].Cells[3].Tag = dop_tt_bggp;
				this.dgvDuljineCjevovoda.Rows[10].Cells[4].Tag = dop_tn_bggp;
				this.dgvDuljineCjevovoda.Rows[10].Cells[5].Tag = polazni_tt_bggp;
				this.dgvDuljineCjevovoda.Rows[10].Cells[6].Tag = polazni_tn_bggp;

				this.dgvDuljineCjevovoda.Rows[11].Cells[1].Tag = dlj_tt_dostup;
				this.dgvDuljineCjevovoda.Rows[11].Cells[2].Tag = dlj_tn_dostup;
				this.dgvDuljineCjevovoda.Rows[11].Cells[3].Tag = dop_tt_dostup;
				this.dgvDuljineCjevovoda.Rows[11].Cells[4].Tag = dop_tn_dostup;
				this.dgvDuljineCjevovoda.Rows[11].Cells[5].Tag = polazni_tt_dostup;
				this.dgvDuljineCjevovoda.Rows[11].Cells[6].Tag = polazni_tn_dostup;

				this.dgvDuljineCjevovoda.Rows[13].Cells[1].Tag = dlj_tt_ggp;
				this.dgvDuljineCjevovoda.Rows[13].Cells[2].Tag = dlj_tn_ggp;
				this.dgvDuljineCjevovoda.Rows[13].Cells[3].Tag = dop_tt_ggp;
				this.dgvDuljineCjevovoda.Rows[13].Cells[4].Tag = dop_tn_ggp;
				this.dgvDuljineCjevovoda.Rows[13].Cells[5].Tag = polazni_tt_ggp;
				this.dgvDuljineCjevovoda.Rows[13].Cells[6].Tag = polazni_tn_ggp;

				this.dgvDuljineCjevovoda.Rows[14].Cells[1].Tag = dlj_tt_bggp;
				this.dgvDuljineCjevovoda.Rows[14].Cells[2].Tag = dlj_tn_bggp;
				this.dgvDuljineCjevovoda.Rows[14].Cells[3].Tag = dop_tt_bggp;
				this.dgvDuljineCjevovoda.Rows[14].Cells[4].Tag = dop_tn_bggp;
				this.dgvDuljineCjevovoda.Rows[14].Cells[5].Tag = polazni_tt_bggp;
				this.dgvDuljineCjevovoda.Rows[14].Cells[6].Tag = polazni_tn_bggp;

				this.dgvDuljineCjevovoda.Rows[15].Cells[1].Tag = dlj_tt_dostup;
				this.dgvDuljineCjevovoda.Rows[15].Cells[2].Tag = dlj_tn_dostup;
				this.dgvDuljineCjevovoda.Rows[15].Cells[3].Tag = dop_tt_dostup;
				this.dgvDuljineCjevovoda.Rows[15].Cells[4].Tag = dop_tn_dostup;
				this.dgvDuljineCjevovoda.Rows[15].Cells[5].Tag = polazni_tt_dostup;
				this.dgvDuljineCjevovoda.Rows[15].Cells[6].Tag = polazni_tn_dostup;

				// The layout is resumed only once all styling and tags are in place, so the grid
				// draws once in its final state.
				this.dgvDuljineCjevovoda.ResumeLayout();
			}
		}

		/// <summary>
		/// The row index alone picks the property: rows 1–3 edit StrL1, rows 5–7 StrL2, rows 9–11
		/// StrL3 and rows 13–15 StrPsi. Header rows and column 0 carry no Tag, so edits there stop
		/// at the null check without touching any section.
		/// </summary>
		private void dgvDuljineCjevovoda_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Column 0 is not read-only, so a row label can be edited. Its cell has no Tag, so the
			// changed label lives only in the grid until the next PopulateData rebuilds it.
			DataGridViewCell dgvCell = dgvDuljineCjevovoda.Rows[e.RowIndex].Cells[e.ColumnIndex];

			// The as-cast gives null for any untagged cell, and that makes the null check below
			// the single guard for headers and labels.
			DionicaCjevovoda dionica = dgvCell.Tag as DionicaCjevovoda;

			if (dionica != null)
			{
				// A cell emptied to null is ignored, so the section keeps its previous value.
				if (dgvCell != null && dgvCell.Value != null)
				{
					// Worked case: an edit in row 6, column 3 finds dop_tt_bggp in the Tag. Row 6
					// falls in 5–7, so the text goes to that section's StrL2, not StrL1.
					if (e.RowIndex == 1 || e.RowIndex == 2 || e.RowIndex == 3)
					{
						// The text is written to the section and then read back. If the setter
						// stores something other than what was typed, the cell is overwritten with
						// the stored text, so the grid shows what the section holds.
						dionica.StrL1 = dgvCell.Value.ToString();
						if (dionica.StrL1 != dgvCell.Value.ToString())
						{
							dgvCell.Value = dionica.StrL1;
						}
					}
					else if (e.RowIndex == 5 || e.RowIndex == 6 || e.RowIndex == 7)
					{
						dionica.StrL2 = dgvCell.Value.ToString();
						if (dionica.StrL2 != dgvCell.Value.ToString())
						{
							dgvCell.Value = dionica.StrL2;
						}
					}
					else if (e.RowIndex == 9 || e.RowIndex == 10 || e.RowIndex == 11)
					{
						dionica.StrL3 = dgvCell.Value.ToString();
						if (dionica.StrL3 != dgvCell.Value.ToString())
						{
							dgvCell.Value = dionica.StrL3;
						}
					}
					else if (e.RowIndex == 13 || e.RowIndex == 14 || e.RowIndex == 15)
					{
						// A Ψ edit changes only StrPsi. The lengths of the same section in rows
						// 1–11 stay as they are, and no other cell is refreshed.
						dionica.StrPsi = dgvCell.Value.ToString();
						if (dionica.StrPsi != dgvCell.Value.ToString())
						{
							dgvCell.Value = dionica.StrPsi;
						}
					}
				}
			}
		}

		/// <summary>
		/// Closes the hosting window only when this control sits directly on a Form. Inside any
		/// other container the click does nothing.
		/// </summary>
		private void btnZatvori_Click(object sender, EventArgs e)
		{
			if (this.Parent != null && this.Parent is Form)
			{
				((Form)this.Parent).Close();
			}
		}

		/// <summary>
		/// components is only set to null in this class, so the branch is skipped. The grid, tabs,
		/// button and the helpers on the tab pages are disposed by base.Dispose, which disposes
		/// child controls in Controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The grid is at the left, at (0,0) and 522×475. The tab control starts
		/// at x 528 and is 339 wide, and the close button is anchored to the bottom-right corner.
		/// Columns are added in the order that gives the indices 0–6 used by PopulateData and
		/// CellEndEdit. AllowUserToAddRows is false, so the grid holds exactly the 16 rows
		/// PopulateData adds. The grid-wide MiddleRight alignment is overridden to MiddleLeft for
		/// column 0 in PopulateData.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle rowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.btnZatvori = new System.Windows.Forms.Button();
			this.tabControlCjevovodi = new System.Windows.Forms.TabControl();
			this.tabPageDuljine = new System.Windows.Forms.TabPage();
			this.tabPageKoefGubTopl = new System.Windows.Forms.TabPage();
			this.dgvDuljineCjevovoda = new SharedUI.comDataGridView();
			this.Zaglavlje = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.VrstaDionice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.unutrasnjiZidNeizolirane = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.VrstaDionice2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.VanjskiIzoliraniZidNeizoliraneCijevi = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.VrstaDionice3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.VanjskiNeizoliraniZidNeizoliraneCijevi = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabControlCjevovodi.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDuljineCjevovoda)).BeginInit();
			this.SuspendLayout();
			// 
			// btnZatvori
			// 
			this.btnZatvori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnZatvori.Location = new System.Drawing.Point(755, 532);
			this.btnZatvori.Name = "btnZatvori";
			this.btnZatvori.Size = new System.Drawing.Size(106, 23);
			this.btnZatvori.TabIndex = 9;
			this.btnZatvori.Text = "Zatvori";
			this.btnZatvori.UseVisualStyleBackColor = true;
			this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
			// 
			// tabControlCjevovodi
			// 
			this.tabControlCjevovodi.Controls.Add(this.tabPageDuljine);
			this.tabControlCjevovodi.Controls.Add(this.tabPageKoefGubTopl);
			this.tabControlCjevovodi.Location = new System.Drawing.Point(528, 3);
			this.tabControlCjevovodi.Name = "tabControlCjevovodi";
			this.tabControlCjevovodi.SelectedIndex = 0;
			this.tabControlCjevovodi.Size = new System.Drawing.Size(339, 525);
			this.tabControlCjevovodi.TabIndex = 12;
			// 
			// tabPageDuljine
			// 
			this.tabPageDuljine.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageDuljine.Location = new System.Drawing.Point(4, 22);
			this.tabPageDuljine.Name = "tabPageDuljine";
			this.tabPageDuljine.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDuljine.Size = new System.Drawing.Size(331, 499);
			this.tabPageDuljine.TabIndex = 0;
			this.tabPageDuljine.Text = "Kalkulator duljina cjevovoda";
			// 
			// tabPageKoefGubTopl
			// 
			this.tabPageKoefGubTopl.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageKoefGubTopl.Location = new System.Drawing.Point(4, 22);
			this.tabPageKoefGubTopl.Name = "tabPageKoefGubTopl";
			this.tabPageKoefGubTopl.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageKoefGubTopl.Size = new System.Drawing.Size(331, 499);
			this.tabPageKoefGubTopl.TabIndex = 1;
			this.tabPageKoefGubTopl.Text = "Kalkulator koef. topl. gubitaka cijevi";
			// 
			// dgvDuljineCjevovoda
			// 
			this.dgvDuljineCjevovoda.AllowUserToAddRows = false;
			this.dgvDuljineCjevovoda.AllowUserToDeleteRows = false;
			this.dgvDuljineCjevovoda.AllowUserToResizeRows = false;
			this.dgvDuljineCjevovoda.BackgroundColor = System.Drawing.Color.LightGray;
			this.dgvDuljineCjevovoda.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDuljineCjevovoda.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.Zaglavlje,
				this.VrstaDionice1,
				this.unutrasnjiZidNeizolirane,
				this.VrstaDionice2,
				this.VanjskiIzoliraniZidNeizoliraneCijevi,
				this.VrstaDionice3,
				this.VanjskiNeizoliraniZidNeizoliraneCijevi});
			this.dgvDuljineCjevovoda.EmptyMessage = "Nema podataka!";
			this.dgvDuljineCjevovoda.EnableHeadersVisualStyles = false;
			this.dgvDuljineCjevovoda.Location = new System.Drawing.Point(0, 0);
			this.dgvDuljineCjevovoda.Margin = new System.Windows.Forms.Padding(0);
			this.dgvDuljineCjevovoda.MultiSelect = false;
			this.dgvDuljineCjevovoda.Name = "dgvDuljineCjevovoda";
			this.dgvDuljineCjevovoda.RowHeadersVisible = false;
			this.dgvDuljineCjevovoda.RowHeadersWidth = 100;
			this.dgvDuljineCjevovoda.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			rowsCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.dgvDuljineCjevovoda.RowsDefaultCellStyle = rowsCellStyle;
			this.dgvDuljineCjevovoda.RowTemplate.Height = 18;
			this.dgvDuljineCjevovoda.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvDuljineCjevovoda.Size = new System.Drawing.Size(522, 475);
			this.dgvDuljineCjevovoda.TabIndex = 8;
			this.dgvDuljineCjevovoda.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDuljineCjevovoda_CellEndEdit);
			// 
			// Zaglavlje
			// 
			this.Zaglavlje.HeaderText = "";
			this.Zaglavlje.Name = "Zaglavlje";
			// 
			// VrstaDionice1
			// 
			this.VrstaDionice1.HeaderText = "Dionica prolazi kroz unutrašnji zid ili izvan zida";
			this.VrstaDionice1.Name = "VrstaDionice1";
			this.VrstaDionice1.Width = 70;
			// 
			// unutrasnjiZidNeizolirane
			// 
			this.unutrasnjiZidNeizolirane.HeaderText = " ";
			this.unutrasnjiZidNeizolirane.Name = "unutrasnjiZidNeizolirane";
			this.unutrasnjiZidNeizolirane.Width = 60;
			// 
			// VrstaDionice2
			// 
			this.VrstaDionice2.HeaderText = "Dionica prolazi kroz vanjski zid izoliran izvana";
			this.VrstaDionice2.Name = "VrstaDionice2";
			this.VrstaDionice2.Width = 70;
			// 
			// VanjskiIzoliraniZidNeizoliraneCijevi
			// 
			this.VanjskiIzoliraniZidNeizoliraneCijevi.HeaderText = " ";
			this.VanjskiIzoliraniZidNeizoliraneCijevi.Name = "VanjskiIzoliraniZidNeizoliraneCijevi";
			this.VanjskiIzoliraniZidNeizoliraneCijevi.Width = 60;
			// 
			// VrstaDionice3
			// 
			this.VrstaDionice3.HeaderText = "Dionica prolazi kroz vanjski neizolirani zid";
			this.VrstaDionice3.Name = "VrstaDionice3";
			this.VrstaDionice3.Width = 70;
			// 
			// VanjskiNeizoliraniZidNeizoliraneCijevi
			// 
			this.VanjskiNeizoliraniZidNeizoliraneCijevi.HeaderText = " ";
			this.VanjskiNeizoliraniZidNeizoliraneCijevi.Name = "VanjskiNeizoliraniZidNeizoliraneCijevi";
			this.VanjskiNeizoliraniZidNeizoliraneCijevi.Width = 60;
			// 
			// UcDuljineCjevovoda
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tabControlCjevovodi);
			this.Controls.Add(this.btnZatvori);
			this.Controls.Add(this.dgvDuljineCjevovoda);
			this.Name = "UcDuljineCjevovoda";
			this.Size = new System.Drawing.Size(873, 558);
			this.tabControlCjevovodi.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvDuljineCjevovoda)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Stays null because the designer code creates no component container here.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private SharedUI.comDataGridView dgvDuljineCjevovoda;
		private System.Windows.Forms.Button btnZatvori;
		private System.Windows.Forms.TabControl tabControlCjevovodi;
		private System.Windows.Forms.TabPage tabPageDuljine;
		private System.Windows.Forms.TabPage tabPageKoefGubTopl;
		/// <summary>
		/// By position, this column holds the row labels at index 0. The six columns after it
		/// alternate insulated and uninsulated for VrstaDionice 0, 1 and 2, whatever their field
		/// names suggest. The uninsulated columns have a single-space header, so they sit under
		/// their insulated neighbour's wall-type caption.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn Zaglavlje;
		private System.Windows.Forms.DataGridViewTextBoxColumn VrstaDionice1;
		private System.Windows.Forms.DataGridViewTextBoxColumn unutrasnjiZidNeizolirane;
		private System.Windows.Forms.DataGridViewTextBoxColumn VrstaDionice2;
		private System.Windows.Forms.DataGridViewTextBoxColumn VanjskiIzoliraniZidNeizoliraneCijevi;
		private System.Windows.Forms.DataGridViewTextBoxColumn VrstaDionice3;
		private System.Windows.Forms.DataGridViewTextBoxColumn VanjskiNeizoliraniZidNeizoliraneCijevi;
	}
}
