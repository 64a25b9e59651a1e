/*
 * Shows a grid for editing the pipe section lengths and heat-loss coefficients of a hot-water
 * distribution subsystem, beside two embedded editors on tabs. The subsystem is assigned through
 * the PodsustavRazvodaPTV property, which also passes it on to the approximation editor.
 * PopulateData must then be called to rebuild the grid from the subsystem's sections. Each
 * editable cell holds its section object in Tag, and CellEndEdit writes the edited text back into
 * one of that section's string properties, chosen by row index. The fixed 17-row layout built in
 * PopulateData is therefore shared by population, editing and the VisibleChanged handler, which
 * shows either the coefficient rows or a note row depending on the calculation method.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Proracuni.TermotehnickiSustav;
using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda;


namespace TermotehnickiSustav
{
    /// <summary>
    /// Kontrola za unos naprednih svojstava razvoda potrošne tople vode.
    /// </summary>
    public partial class UcDuljineCjevovodaPTV : UserControl
    {
        #region Constants

        /// <summary>
        /// Column indices into the grid for the four kinds of section; column 0 holds the row
        /// labels. Columns 1 and 2 are sections in the circulation loop (insulated, then
        /// uninsulated), and columns 3 and 4 are the same pair outside it, matching the header row
        /// written in PopulateData.
        /// </summary>
        private const int CIRK_IZOL = 1;
        private const int CIRK_NEIZOL = 2;
        private const int IZVAN_CIRK_IZOL = 3;
        private const int IZVAN_CIRK_NEIZOL = 4;
        #endregion
        #region Private fields

        /// <summary>
        /// Subsystem whose pipe sections fill the grid. While it is null, PopulateData leaves the
        /// grid empty.
        /// </summary>
        private PodsustavRazvodaPTV _podsustavRazvodaPTV;
        private UcKalkulatorKoefToplGubiciCijevi _ucKalkulatorKoefToplGubiciCijevi;
        private UcAproksimacijaDuljinaCjevovodaPTV _ucAproksimacijaDuljinaCjevovodaPTV;

        #endregion
        #region Public properties

        /// <summary>
        /// Razvod potrošne tople vode.
        /// </summary>
        public PodsustavRazvodaPTV PodsustavRazvodaPTV
        {
            get { return _podsustavRazvodaPTV; }
            set
            {
                // Only a different reference is passed on to the approximation editor. The grid
                // itself is not rebuilt here, so the assignment must be followed by a call to
                // PopulateData.
                if (_podsustavRazvodaPTV != value)
                {
                    _podsustavRazvodaPTV = value;
                    // Going through the property getter creates the approximation editor if it
                    // does not exist yet, so the subsystem is always handed to an instance.
                    UcAproksimacijaDuljinaCjevovodaPTV.PodsustavRazvodaPTV = value;
                }
            }
        }

        /// <summary>
        /// Uređivač za izračun koeficijenata za toplinske gubitke cijevi
        /// </summary>
        public UcKalkulatorKoefToplGubiciCijevi UcKalkulatorKoefToplGubiciCijevi
        {
            get
            {
                // Created on first access. SetupControl triggers this from the constructor, so the
                // instance placed on the tab page is the one made here.
                if (_ucKalkulatorKoefToplGubiciCijevi == null)
                    _ucKalkulatorKoefToplGubiciCijevi = new UcKalkulatorKoefToplGubiciCijevi();
                return _ucKalkulatorKoefToplGubiciCijevi;
            }
            // Replacing the editor after construction only changes what this property returns; the
            // instance already added to tabPageKoefGubTopl stays on screen.
            set { _ucKalkulatorKoefToplGubiciCijevi = value; }
        }

        /// <summary>
        /// Uređivač za approx. duljina cjevovoda PTV
        /// </summary>
        public UcAproksimacijaDuljinaCjevovodaPTV UcAproksimacijaDuljinaCjevovodaPTV
        {
            get
            {
                // Created on first access, which happens in the constructor through SetupControl.
                if (_ucAproksimacijaDuljinaCjevovodaPTV == null)
                    _ucAproksimacijaDuljinaCjevovodaPTV = new UcAproksimacijaDuljinaCjevovodaPTV();
                return _ucAproksimacijaDuljinaCjevovodaPTV;
            }
            // As with the coefficient editor, a later assignment does not replace the instance
            // already docked in tabPageDuljine.
            set { _ucAproksimacijaDuljinaCjevovodaPTV = value; }
        }

        #endregion

        /// <summary>
        /// Kreira novu kontrolu.
        /// </summary>
        public UcDuljineCjevovodaPTV()
        {
            // InitializeComponent must run first, because SetupControl adds the embedded editors
            // to tab pages that it creates.
            InitializeComponent();
            SetupControl();
        }

        #region Private methods

        private void SetupControl()
        {
            #region UcKalkulatorKoefToplGubiciCijevi

            // Reading the property here creates the coefficient editor, and docking it with Fill
            // makes it occupy the whole tab page.
            tabPageKoefGubTopl.Controls.Add(this.UcKalkulatorKoefToplGubiciCijevi);
            UcKalkulatorKoefToplGubiciCijevi.Dock = DockStyle.Fill;
            UcKalkulatorKoefToplGubiciCijevi.SetupNames(2);

            #endregion

            #region UcAproksimacijaDuljinaCjevovodaPTV

            // The coefficient tab gets the same tint that PopulateData gives the Uk header row and
            // the note row.
            tabPageKoefGubTopl.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            tabPageDuljine.Controls.Add(this.UcAproksimacijaDuljinaCjevovodaPTV);
            UcAproksimacijaDuljinaCjevovodaPTV.Dock = DockStyle.Fill;
            // At construction the subsystem is still null, so this passes null. The real subsystem
            // reaches the editor later through the PodsustavRazvodaPTV setter.
            UcAproksimacijaDuljinaCjevovodaPTV.PodsustavRazvodaPTV = this.PodsustavRazvodaPTV;

            #endregion
        }

        /// <summary>
        /// The row index picks the property to write: rows 1-3 go to StrL1, rows 5-7 to StrL2, rows
        /// 9-11 to StrL3 and rows 13-15 to StrPsi, matching the blocks PopulateData builds. Header
        /// rows 0, 4, 8, 12 and 16 fall through untouched. For example, editing row 6, column 3
        /// sets StrL2 on the outside-loop insulated section of the second position.
        /// </summary>
        private void dgvDuljineCjevovoda_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell dgvCell = dgvDuljineCjevovoda.Rows[e.RowIndex].Cells[e.ColumnIndex];

            // A cell whose Value is null is ignored, leaving the section unchanged.
            if (dgvCell != null && dgvCell.Value != null)
            {
                // Cells with no section in Tag, such as the in-loop Lsl cells of rows 3, 7 and 11
                // and every cell of row 15, are skipped even if they were edited.
                DionicaCjevovodaPTV dionica = dgvCell.Tag as DionicaCjevovodaPTV;
                if (dionica != null)
                {
                    int rowIndex = e.RowIndex;

                    if (rowIndex == 1 || rowIndex == 2 || rowIndex == 3)
                    {
                        // After the assignment the property is read back. If the section stored
                        // something other than the typed text, the cell is overwritten with the
                        // stored value so that the grid shows what was actually kept.
                        dionica.StrL1 = dgvCell.Value.ToString();
                        if (dionica.StrL1 != dgvCell.Value.ToString())
                            dgvCell.Value = dionica.StrL1;
                    }
                    else
                        if (rowIndex == 5 || rowIndex == 6 || rowIndex == 7)
                        {
                            // Rows 5-7 are the block for unheated space bordering heated space,
                            // with the same write and read-back.
                            dionica.StrL2 = dgvCell.Value.ToString();
                            if (dionica.StrL2 != dgvCell.Value.ToString())
                                dgvCell.Value = dionica.StrL2;
                        }
                        else
                            if (rowIndex == 9 || rowIndex == 10 || rowIndex == 11)
                            {
                                // Rows 9-11 are the block for unheated space not bordering heated
                                // space, with the same write and read-back.
                                dionica.StrL3 = dgvCell.Value.ToString();
                                if (dionica.StrL3 != dgvCell.Value.ToString())
                                    dgvCell.Value = dionica.StrL3;
                            }
                            else
                                if (rowIndex == 13 || rowIndex == 14 || rowIndex == 15)
                                {
                                    // Rows 13-15 hold Uk values. Only columns 1 and 2 of rows 13
                                    // and 14 can be edited by the user, so in practice only
                                    // in-loop sections reach this branch.
                                    dionica.StrPsi = dgvCell.Value.ToString();
                                    if (dionica.StrPsi != dgvCell.Value.ToString())
                                        dgvCell.Value = dionica.StrPsi;
                                }
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Osvježava kontrolu, dohvaća podatke iz svojstava i prikazuje ih.
        /// Kontrolu treba osvježiti nakon što se promjeni <see cref="PodsustavRazvodaPTV"/> ili dijelova sustava.
        /// </summary>
        public void PopulateData()
        {
            // The grid is cleared first, so with no subsystem it stays empty. VisibleChanged is
            // guarded by the same null check and then does not index rows.
            dgvDuljineCjevovoda.Rows.Clear();

            if (this.PodsustavRazvodaPTV != null)
            {
                // The grid as a whole is made editable, because locking is applied below to
                // individual rows and cells instead.
                dgvDuljineCjevovoda.ReadOnly = false;

                bool izolirane = true;
                bool neizolirane = false;

                // Each section shown is looked up by loop membership (instance 0 feeds the in-loop
                // columns, 1 the outside-loop columns), by position (instance 0 feeds the Lv rows,
                // 1 the Ls rows, 2 the Lsl rows) and by the insulation flag. Their properties are
                // read below without null checks, so each lookup kept in a variable must return a
                // section.
                DionicaCjevovodaPTV dionicaIzolirane = this.PodsustavRazvodaPTV.DioniceCjevovoda.GetObjectBy(Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodPTV.CirkulacijskaPetlja_Collection.Instance[0], PozicijaCjevovoda_Collection.Instance[0], izolirane);
                DionicaCjevovodaPTV dionicaIzoliraneIzvan = this.PodsustavRazvodaPTV.DioniceCjevovoda.GetObjectBy(Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodPTV.CirkulacijskaPetlja_Collection.Instance[1], PozicijaCjevovoda_Collection.Instance[0], izolirane);
                DionicaCjevovodaPTV dionicaNeizolirane = this.PodsustavRazvodaPTV.DioniceCjevovoda.GetObjectBy(Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodPTV.CirkulacijskaPetlja_Collection.Instance[0], PozicijaCjevovoda_Collection.Instance[0], neizolirane);
                DionicaCjevovodaPTV dionicaNeizoliraneIzvan = this.PodsustavRazvodaPTV.DioniceCjevovoda.GetObjectBy(Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodPTV.CirkulacijskaPetlja_Collection.Instance[1], PozicijaCjevovoda_Collection.Instance[0], neizolirane);

                DionicaCjevovodaPTV dionicaIzolirane2 = this.PodsustavRazvodaPTV.DioniceCjevovoda.GetObjectBy(Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodPTV.CirkulacijskaPetlja_Collection.Instance[0], PozicijaCjevovoda_Collection.Instance[1], izolirane);
                DionicaCjevovodaPTV dionicaIzoliraneIzvan2 = this.PodsustavRazvodaPTV.DioniceCjevovoda.GetObjectBy(Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodPTV.CirkulacijskaPetlja_Collection.Instance[1], PozicijaCjevovoda_Collection.Instance[1], izolirane);
                DionicaCjevovodaPTV dionicaNeizolirane2 = this.PodsustavRazvodaPTV.DioniceCjevovoda.GetObjectBy(Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodPTV.CirkulacijskaPetlja_Collection.Instance[0], PozicijaCjevovoda_Collection.Instance[1], neizolirane);
                DionicaCjevovodaPTV dionicaNeizoliraneIzvan2 = this.PodsustavRazvodaPTV.DioniceCjevovoda.GetObjectBy(Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodPTV.CirkulacijskaPetlja_Collection.Instance[1], PozicijaCjevovoda_Collection.Instance[1], neizolirane);

                this.PodsustavRazvodaPTV.DioniceCjevovoda.GetObjectBy(Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodPTV.CirkulacijskaPetlja_Collection.Instance[0], PozicijaCjevovoda_Collection.Instance[2], izolirane);
                // Only outside-loop sections are stored for the Lsl position, matching the "-"
                // shown in the in-loop Lsl cells.
                DionicaCjevovodaPTV dionicaIzoliraneIzvan3 = this.PodsustavRazvodaPTV.DioniceCjevovoda.GetObjectBy(Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodPTV.CirkulacijskaPetlja_Collection.Instance[1], PozicijaCjevovoda_Collection.Instance[2], izolirane);
                this.PodsustavRazvodaPTV.DioniceCjevovoda.GetObjectBy(Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodPTV.CirkulacijskaPetlja_Collection.Instance[0], PozicijaCjevovoda_Collection.Instance[2], neizolirane);
                DionicaCjevovodaPTV dionicaNeizoliraneIzvan3 = this.PodsustavRazvodaPTV.DioniceCjevovoda.GetObjectBy(Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodPTV.CirkulacijskaPetlja_Collection.Instance[1], PozicijaCjevovoda_Collection.Instance[2], neizolirane);



                // One slot per grid column: index 0 is the label, and indices 1-4 are addressed
                // through the column constants. headerNames13 only sets index 0, so the other
                // cells of the note row stay null.
                int rowCount = 5;
                string[] headerNames1 = new string[rowCount];
                string[] headerNames2 = new string[rowCount];
                string[] headerNames3 = new string[rowCount];
                string[] headerNames4 = new string[rowCount];
                string[] headerNames5 = new string[rowCount];
                string[] headerNames6 = new string[rowCount];
                string[] headerNames7 = new string[rowCount];
                string[] headerNames8 = new string[rowCount];
                string[] headerNames9 = new string[rowCount];
                string[] headerNames10 = new string[rowCount];
                string[] headerNames11 = new string[rowCount];
                string[] headerNames12 = new string[rowCount];
                string[] headerNames13 = new string[rowCount];

                this.dgvDuljineCjevovoda.SuspendLayout();

                #region Definiranje zaglavlja
                // Row 0 is the first group header and also labels the four data columns. It and
                // rows 4, 8, 12 and 16 are the non-data rows that CellEndEdit skips and that the
                // formatting below locks.
                this.dgvDuljineCjevovoda.Rows.Add(new string[] { "Kroz grijani prostor", "Izolirane cijevi", "Neizolirane cijevi", "Izolirane cijevi", "Neizolirane cijevi" });
                // Rows 1-3 take StrL1 of the Lv, Ls and Lsl sections. Rows 5-7 and 9-11 repeat the
                // same pattern with StrL2 and StrL3.
                headerNames1[0] = "Lv [m]";
                headerNames1[CIRK_IZOL] = dionicaIzolirane.StrL1;
                headerNames1[CIRK_NEIZOL] = dionicaNeizolirane.StrL1; ;

                headerNames1[IZVAN_CIRK_IZOL] = dionicaIzoliraneIzvan.StrL1;
                headerNames1[IZVAN_CIRK_NEIZOL] = dionicaNeizoliraneIzvan.StrL1;
                this.dgvDuljineCjevovoda.Rows.Add(headerNames1);

                headerNames2[0] = "Ls [m]";
                headerNames2[CIRK_IZOL] = dionicaIzolirane2.StrL1;
                headerNames2[CIRK_NEIZOL] = dionicaNeizolirane2.StrL1;
                headerNames2[IZVAN_CIRK_IZOL] = dionicaIzoliraneIzvan2.StrL1;
                headerNames2[IZVAN_CIRK_NEIZOL] = dionicaNeizoliraneIzvan2.StrL1;
                this.dgvDuljineCjevovoda.Rows.Add(headerNames2);

                // The in-loop Lsl cells get "-" with no backing section, and the "-" scan at the
                // end greys and locks them.
                headerNames3[0] = "Lsl [m]";
                headerNames3[CIRK_IZOL] = "-";
                headerNames3[CIRK_NEIZOL] = "-";
                headerNames3[IZVAN_CIRK_IZOL] = dionicaIzoliraneIzvan3.StrL1;
                headerNames3[IZVAN_CIRK_NEIZOL] = dionicaNeizoliraneIzvan3.StrL1;
                this.dgvDuljineCjevovoda.Rows.Add(headerNames3);


                this.dgvDuljineCjevovoda.Rows.Add(new string[] { "Kroz negrijani prostor koji graniči sa grijanim", "", "", "", "" });
                headerNames4[0] = "Lv [m]";
                headerNames4[CIRK_IZOL] = dionicaIzolirane.StrL2;
                headerNames4[CIRK_NEIZOL] = dionicaNeizolirane.StrL2;
                headerNames4[IZVAN_CIRK_IZOL] = dionicaIzoliraneIzvan.StrL2;
                headerNames4[IZVAN_CIRK_NEIZOL] = dionicaNeizoliraneIzvan.StrL2;
                this.dgvDuljineCjevovoda.Rows.Add(headerNames4);

                headerNames5[0] = "Ls [m]";
                headerNames5[CIRK_IZOL] = dionicaIzolirane2.StrL2;
                headerNames5[CIRK_NEIZOL] = dionicaNeizolirane2.StrL2;
                headerNames5[IZVAN_CIRK_IZOL] = dionicaIzoliraneIzvan2.StrL2;
                headerNames5[IZVAN_CIRK_NEIZOL] = dionicaNeizoliraneIzvan2.StrL2;
                this.dgvDuljineCjevovoda.Rows.Add(headerNames5);

                headerNames6[0] = "Lsl [m]";
                headerNames6[CIRK_IZOL] = "-";
                headerNames6[CIRK_NEIZOL] = "-";
                headerNames6[IZVAN_CIRK_IZOL] = dionicaIzoliraneIzvan3.StrL2;
                headerNames6[IZVAN_CIRK_NEIZOL] = dionicaNeizoliraneIzvan3.StrL2;
                this.dgvDuljineCjevovoda.Rows.Add(headerNames6);

                this.dgvDuljineCjevovoda.Rows.Add(new string[] { "Kroz negrijani prostor koji ne graniči sa grijanim", "", "", "", "", "", "" });
                headerNames7[0] = "Lv [m]";
                headerNames7[CIRK_IZOL] = dionicaIzolirane.StrL3;
                headerNames7[CIRK_NEIZOL] = dionicaNeizolirane.StrL3;
                headerNames7[IZVAN_CIRK_IZOL] = dionicaIzoliraneIzvan.StrL3;
                headerNames7[IZVAN_CIRK_NEIZOL] = dionicaNeizoliraneIzvan.StrL3;
                this.dgvDuljineCjevovoda.Rows.Add(headerNames7);

                headerNames8[0] = "Ls [m]";
                headerNames8[CIRK_IZOL] = dionicaIzolirane2.StrL3;
                headerNames8[CIRK_NEIZOL] = dionicaNeizolirane2.StrL3;
                headerNames8[IZVAN_CIRK_IZOL] = dionicaIzoliraneIzvan2.StrL3;
                headerNames8[IZVAN_CIRK_NEIZOL] = dionicaNeizoliraneIzvan2.StrL3;
                this.dgvDuljineCjevovoda.Rows.Add(headerNames8);

                headerNames9[0] = "Lsl [m]";
                headerNames9[CIRK_IZOL] = "-";
                headerNames9[CIRK_NEIZOL] = "-";
                headerNames9[IZVAN_CIRK_IZOL] = dionicaIzoliraneIzvan3.StrL3;
                headerNames9[IZVAN_CIRK_NEIZOL] = dionicaNeizoliraneIzvan3.StrL3;
                this.dgvDuljineCjevovoda.Rows.Add(headerNames9);


                // Row 12 heads the Uk block. Rows 13 and 14 show StrPsi only for in-loop sections,
                // and the outside-loop cells get "-".
                this.dgvDuljineCjevovoda.Rows.Add(new string[] { "Uk - koef. toplinskih gubitaka", "", "", "", "", "", "" });
                headerNames10[0] = "Uk Lv";
                headerNames10[CIRK_IZOL] = dionicaIzolirane.StrPsi;
                headerNames10[CIRK_NEIZOL] = dionicaNeizolirane.StrPsi;
                headerNames10[IZVAN_CIRK_IZOL] = "-";
                headerNames10[IZVAN_CIRK_NEIZOL] = "-";
                this.dgvDuljineCjevovoda.Rows.Add(headerNames10);

                headerNames11[0] = "Uk Ls";
                headerNames11[CIRK_IZOL] = dionicaIzolirane2.StrPsi;
                headerNames11[CIRK_NEIZOL] = dionicaNeizolirane2.StrPsi;
                headerNames11[IZVAN_CIRK_IZOL] = "-";
                headerNames11[IZVAN_CIRK_NEIZOL] = "-";
                this.dgvDuljineCjevovoda.Rows.Add(headerNames11);

                // Row 15 holds "-" in every data cell, gets null tags and is hidden below, so it
                // never appears.
                headerNames12[0] = "Uk Lsl";
                headerNames12[CIRK_IZOL] = "-";
                headerNames12[CIRK_NEIZOL] = "-";
                headerNames12[IZVAN_CIRK_IZOL] = "-";
                headerNames12[IZVAN_CIRK_NEIZOL] = "-";
                this.dgvDuljineCjevovoda.Rows.Add(headerNames12);

                // Row 16 is the note that is shown instead of the Uk rows when the physical method
                // is off; see the VisibleChanged handler.
                headerNames13[0] = "Uk se zadaje samo za fizikalnu metodu";
                this.dgvDuljineCjevovoda.Rows.Add(headerNames13);
                #endregion

                // Sorting is turned off because the formatting below, the row-index ranges in
                // CellEndEdit and the row numbers in VisibleChanged all rely on rows staying in
                // insertion order. A click on a column header would otherwise reorder them.
                foreach (DataGridViewColumn dgvc in this.dgvDuljineCjevovoda.Columns)
                    dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;

                #region Formatting
                // Group header rows are made taller for wrapped text, locked and drawn in the
                // control colour. Their selection colour equals their background, so selecting
                // them shows no highlight.
                this.dgvDuljineCjevovoda.Rows[0].MinimumHeight = 46;
                this.dgvDuljineCjevovoda.Rows[0].ReadOnly = true;
                this.dgvDuljineCjevovoda.Rows[0].DefaultCellStyle.BackColor = SystemColors.Control;
                this.dgvDuljineCjevovoda.Rows[0].DefaultCellStyle.SelectionBackColor = this.dgvDuljineCjevovoda.Rows[0].DefaultCellStyle.BackColor;
                this.dgvDuljineCjevovoda.Rows[0].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;

                this.dgvDuljineCjevovoda.Rows[4].MinimumHeight = 46;
                this.dgvDuljineCjevovoda.Rows[4].ReadOnly = true;
                this.dgvDuljineCjevovoda.Rows[4].DefaultCellStyle.BackColor = SystemColors.Control;
                this.dgvDuljineCjevovoda.Rows[4].DefaultCellStyle.SelectionBackColor = this.dgvDuljineCjevovoda.Rows[4].DefaultCellStyle.BackColor;

                this.dgvDuljineCjevovoda.Rows[8].MinimumHeight = 46;
                this.dgvDuljineCjevovoda.Rows[8].ReadOnly = true;
                this.dgvDuljineCjevovoda.Rows[8].DefaultCellStyle.BackColor = SystemColors.Control;
                this.dgvDuljineCjevovoda.Rows[8].DefaultCellStyle.SelectionBackColor = this.dgvDuljineCjevovoda.Rows[8].DefaultCellStyle.BackColor;

                // The Uk header uses the coefficient-tab tint, and the Uk data rows a lighter
                // shade, with their label cell kept in the control colour.
                this.dgvDuljineCjevovoda.Rows[12].MinimumHeight = 46;
                this.dgvDuljineCjevovoda.Rows[12].ReadOnly = true;
                this.dgvDuljineCjevovoda.Rows[12].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
                this.dgvDuljineCjevovoda.Rows[12].DefaultCellStyle.SelectionBackColor = this.dgvDuljineCjevovoda.Rows[12].DefaultCellStyle.BackColor;

                this.dgvDuljineCjevovoda.Rows[13].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(230, 230, 255);
                this.dgvDuljineCjevovoda.Rows[13].Cells[0].Style.BackColor = SystemColors.Control;
                this.dgvDuljineCjevovoda.Rows[14].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(230, 230, 255);
                this.dgvDuljineCjevovoda.Rows[14].Cells[0].Style.BackColor = SystemColors.Control;
                this.dgvDuljineCjevovoda.Rows[15].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(230, 230, 255);
                this.dgvDuljineCjevovoda.Rows[15].Cells[0].Style.BackColor = SystemColors.Control;

                this.dgvDuljineCjevovoda.Rows[16].MinimumHeight = 46;
                this.dgvDuljineCjevovoda.Rows[16].ReadOnly = true;
                this.dgvDuljineCjevovoda.Rows[16].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);

                // Wrapping lets the long group labels break across lines inside the taller header
                // rows and the narrow data columns.
                this.dgvDuljineCjevovoda.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                // The label column is styled like the header rows. Column 4 keeps the 60-pixel
                // width set in the designer.
                this.dgvDuljineCjevovoda.Columns[0].Width = 95;
                this.dgvDuljineCjevovoda.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.dgvDuljineCjevovoda.Columns[0].DefaultCellStyle.BackColor = SystemColors.Control;
                this.dgvDuljineCjevovoda.Columns[0].DefaultCellStyle.SelectionBackColor = this.dgvDuljineCjevovoda.Columns[0].DefaultCellStyle.BackColor;
                this.dgvDuljineCjevovoda.Columns[0].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
                this.dgvDuljineCjevovoda.Columns[1].Width = 75;
                this.dgvDuljineCjevovoda.Columns[2].Width = 75;
                this.dgvDuljineCjevovoda.Columns[3].Width = 75;
                #endregion

                // Tags link each data cell to the section that CellEndEdit writes into. Rows 5-7
                // and 9-11 reuse the sections of rows 1-3, because each section carries all three
                // length properties.
                this.dgvDuljineCjevovoda.Rows[1].Cells[1].Tag = dionicaIzolirane;
                this.dgvDuljineCjevovoda.Rows[1].Cells[2].Tag = dionicaNeizolirane;
                this.dgvDuljineCjevovoda.Rows[1].Cells[3].Tag = dionicaIzoliraneIzvan;
                this.dgvDuljineCjevovoda.Rows[1].Cells[4].Tag = dionicaNeizoliraneIzvan;

                this.dgvDuljineCjevovoda.Rows[2].Cells[1].Tag = dionicaIzolirane2;
                this.dgvDuljineCjevovoda.Rows[2].Cells[2].Tag = dionicaNeizolirane2;
                this.dgvDuljineCjevovoda.Rows[2].Cells[3].Tag = dionicaIzoliraneIzvan2;
                this.dgvDuljineCjevovoda.Rows[2].Cells[4].Tag = dionicaNeizoliraneIzvan2;

                // A null Tag makes CellEndEdit ignore these in-loop Lsl cells.
                this.dgvDuljineCjevovoda.Rows[3].Cells[1].Tag = null;
                this.dgvDuljineCjevovoda.Rows[3].Cells[2].Tag = null;
                this.dgvDuljineCjevovoda.Rows[3].Cells[3].Tag = dionicaIzoliraneIzvan3;
                this.dgvDuljineCjevovoda.Rows[3].Cells[4].Tag = dionicaNeizoliraneIzvan3;

                this.dgvDuljineCjevovoda.Rows[5].Cells[1].Tag = dionicaIzolirane;
                this.dgvDuljineCjevovoda.Rows[5].Cells[2].Tag = dionicaNeizolirane;
                this.dgvDuljineCjevovoda.Rows[5].Cells[3].Tag = dionicaIzoliraneIzvan;
                this.dgvDuljineCjevovoda.Rows[5].Cells[4].Tag = dionicaNeizoliraneIzvan;

                this.dgvDuljineCjevovoda.Rows[6].Cells[1].Tag = dionicaIzolirane2;
                this.dgvDuljineCjevovoda.Rows[6].Cells[2].Tag = dionicaNeizolirane2;
                this.dgvDuljineCjevovoda.Rows[6].Cells[3].Tag = dionicaIzoliraneIzvan2;
                this.dgvDuljineCjevovoda.Rows[6].Cells[4].Tag = dionicaNeizoliraneIzvan2;

                this.dgvDuljineCjevovoda.Rows[7].Cells[1].Tag = null;
                this.dgvDuljineCjevovoda.Rows[7].Cells[2].Tag = null;
                this.dgvDuljineCjevovoda.Rows[7].Cells[3].Tag = dionicaIzoliraneIzvan3;
                this.dgvDuljineCjevovoda.Rows[7].Cells[4].Tag = dionicaNeizoliraneIzvan3;

                this.dgvDuljineCjevovoda.Rows[9].Cells[1].Tag = dionicaIzolirane;
                this.dgvDuljineCjevovoda.Rows[9].Cells[2].Tag = dionicaNeizolirane;
                this.dgvDuljineCjevovoda.Rows[9].Cells[3].Tag = dionicaIzoliraneIzvan;
                this.dgvDuljineCjevovoda.Rows[9].Cells[4].Tag = dionicaNeizoliraneIzvan;

                this.dgvDuljineCjevovoda.Rows[10].Cells[1].Tag = dionicaIzolirane2;
                this.dgvDuljineCjevovoda.Rows[10].Cells[2].Tag = dionicaNeizolirane2;
                this.dgvDuljineCjevovoda.Rows[10].Cells[3].Tag = dionicaIzoliraneIzvan2;
                this.dgvDuljineCjevovoda.Rows[10].Cells[4].Tag = dionicaNeizoliraneIzvan2;

                this.dgvDuljineCjevovoda.Rows[11].Cells[1].Tag = null;
                this.dgvDuljineCjevovoda.Rows[11].Cells[2].Tag = null;
                this.dgvDuljineCjevovoda.Rows[11].Cells[3].Tag = dionicaIzoliraneIzvan3;
                this.dgvDuljineCjevovoda.Rows[11].Cells[4].Tag = dionicaNeizoliraneIzvan3;

                // The Uk rows point to the same sections again, this time for StrPsi. The
                // outside-loop cells are tagged but made read-only just below.
                this.dgvDuljineCjevovoda.Rows[13].Cells[1].Tag = dionicaIzolirane;
                this.dgvDuljineCjevovoda.Rows[13].Cells[2].Tag = dionicaNeizolirane;
                this.dgvDuljineCjevovoda.Rows[13].Cells[3].Tag = dionicaIzoliraneIzvan;
                this.dgvDuljineCjevovoda.Rows[13].Cells[4].Tag = dionicaNeizoliraneIzvan;

                this.dgvDuljineCjevovoda.Rows[14].Cells[1].Tag = dionicaIzolirane2;
                this.dgvDuljineCjevovoda.Rows[14].Cells[2].Tag = dionicaNeizolirane2;
                this.dgvDuljineCjevovoda.Rows[14].Cells[3].Tag = dionicaIzoliraneIzvan2;
                this.dgvDuljineCjevovoda.Rows[14].Cells[4].Tag = dionicaNeizoliraneIzvan2;

                this.dgvDuljineCjevovoda.Rows[15].Cells[1].Tag = null;
                this.dgvDuljineCjevovoda.Rows[15].Cells[2].Tag = null;
                this.dgvDuljineCjevovoda.Rows[15].Cells[3].Tag = null;
                this.dgvDuljineCjevovoda.Rows[15].Cells[4].Tag = null;


                // The outside-loop Uk cells are locked and row 15 is hidden, leaving only the
                // in-loop Uk cells editable.
                this.dgvDuljineCjevovoda.Rows[13].Cells[3].ReadOnly = true;
                this.dgvDuljineCjevovoda.Rows[13].Cells[4].ReadOnly = true;
                this.dgvDuljineCjevovoda.Rows[14].Cells[3].ReadOnly = true;
                this.dgvDuljineCjevovoda.Rows[14].Cells[4].ReadOnly = true;
                this.dgvDuljineCjevovoda.Rows[15].Visible = false;

                // The in-loop Lsl cells are locked explicitly here; the "-" scan below would also
                // catch them.
                this.dgvDuljineCjevovoda.Rows[3].Cells[1].ReadOnly = true;
                this.dgvDuljineCjevovoda.Rows[3].Cells[2].ReadOnly = true;

                this.dgvDuljineCjevovoda.Rows[7].Cells[1].ReadOnly = true;
                this.dgvDuljineCjevovoda.Rows[7].Cells[2].ReadOnly = true;
                
                this.dgvDuljineCjevovoda.Rows[11].Cells[1].ReadOnly = true;
                this.dgvDuljineCjevovoda.Rows[11].Cells[2].ReadOnly = true;
                
                // Setiranje gray-boje(tj. read-only) za nezadanu vrijednost Uk  -> to je "-"
                foreach (DataGridViewRow row in this.dgvDuljineCjevovoda.Rows )
                {
                    foreach (DataGridViewCell cell in row.Cells )
                    {
                        if (cell.Value is string && (cell.Value as string) == "-")
                        {
                            cell.Style.BackColor = System.Drawing.SystemColors.Control;
                            cell.ReadOnly = true;
                        }
                    }
                }
                
                this.dgvDuljineCjevovoda.ResumeLayout();

            }
        }

        #endregion
        
        #region Event handlers

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            // Closes the window only when this control sits directly on a Form. Inside any other
            // container the button does nothing.
            if (this.Parent != null && this.Parent is Form)
                ((Form)this.Parent).Close();
        }

        #endregion

        private void UcDuljineCjevovodaPTV_VisibleChanged(object sender, EventArgs e)
        {
            // Rows 12-16 exist only after PopulateData has run with a subsystem. Once
            // PodsustavRazvodaPTV is set, PopulateData must therefore be called before the control
            // becomes visible, or indexing these rows throws.
            if (Visible && PodsustavRazvodaPTV != null)
            {
                // With the physical method, the Uk header and its two visible rows are shown and
                // the note is hidden; otherwise it is the reverse. Row 15 is not touched and stays
                // hidden. The choice is made only when visibility changes, so switching the method
                // while the control is shown takes effect the next time it is shown.
                if (PodsustavRazvodaPTV.FizikalnaMetodaBool)
                {
                    dgvDuljineCjevovoda.Rows[12].Visible = true;
                    dgvDuljineCjevovoda.Rows[13].Visible = true;
                    dgvDuljineCjevovoda.Rows[14].Visible = true;
                    dgvDuljineCjevovoda.Rows[16].Visible = false;
                    
                }
                else
                {
                    dgvDuljineCjevovoda.Rows[12].Visible = false;
                    dgvDuljineCjevovoda.Rows[13].Visible = false;
                    dgvDuljineCjevovoda.Rows[14].Visible = false;
                    dgvDuljineCjevovoda.Rows[16].Visible = true;
                }
            }
        }
    }
}
