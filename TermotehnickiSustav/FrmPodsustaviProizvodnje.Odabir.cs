/*
 * Keeps the production-subsystem form's selection state in step with its grids. It picks a default
 * subsystem for the active system, tracks one Selected* object per generator grid and hands the
 * chosen object to Properties. Grid handlers read the row's Tag or first-cell id, look the object
 * up, call its HandlePropertiesVisibility and then set Properties. Choosing a new subsystem, or
 * removing one, clears the generator selections, and HandleSelectedRowColor swaps the foreground
 * and background selection colors to show which grid holds the active choice. Most handlers do
 * nothing while SharedGlobals reports Loading, and most also require _refreshDgv.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Basics;
using BasicLibrary;
using Proracuni;
using SharedUI;


namespace TermotehnickiSustav
{
    public partial class FrmPodsustaviProizvodnje : CommonFormElements
    {
        /// <summary>
        /// Shows which grid owns the active selection. If any generator is selected and
        /// forceProizvodnja is false, the subsystem row gets the background color and each selected
        /// generator row gets the foreground color. Otherwise the colors are reversed so the
        /// subsystem row stands out. Nothing changes unless a subsystem is selected and its grid
        /// has a selected row. Only SelectedRows[0] of each grid is restyled.
        /// </summary>
        private void HandleSelectedRowColor(bool forceProizvodnja = false)
        {
            if (SelectedPodsustavProizvodnje != null && dgvPodsustavProizvodnje.SelectedRows.Count > 0)
            {
                // forceProizvodnja lets a click on the subsystem grid take the foreground color
                // even while generator selections are still set, as
                // dgvPodsustavProizvodnje_CellClick does.
                if ((SelectedDGASpremnik != null || SelectedKotao != null || SelectedDizalicaTopline != null ||
                    SelectedSolarniSustav != null || SelectedDaljinskoGrijanje != null || SelectedKogeneracija != null || SelectedElektricniZagrijac != null) && !forceProizvodnja)
                {
                    dgvPodsustavProizvodnje.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Settings.Instance.BackgroundSelectedRowColor;
                    // A generator grid is touched only when its Selected* value is set and the
                    // grid has a selected row, so empty or unselected grids keep their style.
                    if (SelectedKotao != null && dgvKotlovi.SelectedRows.Count > 0)
                    {
                        dgvKotlovi.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Settings.Instance.ForegroundSelectedRowColor;
                    }
                    if (SelectedDizalicaTopline != null && dgvDizaliceTopline.SelectedRows.Count > 0)
                    {
                        dgvDizaliceTopline.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Settings.Instance.ForegroundSelectedRowColor;
                    }
                    if (SelectedSolarniSustav != null && dgvSolarniSustavi.SelectedRows.Count > 0)
                    {
                        dgvSolarniSustavi.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Settings.Instance.ForegroundSelectedRowColor;
                    }
                    if (SelectedDaljinskoGrijanje != null && dgvDaljinskaGrijanja.SelectedRows.Count > 0)
                    {
                        dgvDaljinskaGrijanja.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Settings.Instance.ForegroundSelectedRowColor;
                    }
                    if (SelectedKogeneracija != null && dgvKogeneracije.SelectedRows.Count > 0)
                    {
                        dgvKogeneracije.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Settings.Instance.ForegroundSelectedRowColor;
                    }
                    if (SelectedDGASpremnik != null && dgvDGA.SelectedRows.Count > 0)
                    {
                        dgvDGA.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Settings.Instance.ForegroundSelectedRowColor;
                    }
                    if (SelectedElektricniZagrijac != null && dgvElektricniZagrijaci.SelectedRows.Count > 0)
                    {
                        dgvElektricniZagrijaci.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Settings.Instance.ForegroundSelectedRowColor;
                    }
                }
                else
                {
                    // Reached with no generator selected, or when forced. Generator rows that are
                    // still selected are dimmed to the background color.
                    dgvPodsustavProizvodnje.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Settings.Instance.ForegroundSelectedRowColor;
                    if (SelectedKotao != null && dgvKotlovi.SelectedRows.Count > 0)
                    {
                        dgvKotlovi.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Settings.Instance.BackgroundSelectedRowColor;
                    }
                    if (SelectedDizalicaTopline != null && dgvDizaliceTopline.SelectedRows.Count > 0)
                    {
                        dgvDizaliceTopline.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Settings.Instance.BackgroundSelectedRowColor;
                    }
                    if (SelectedSolarniSustav != null && dgvSolarniSustavi.SelectedRows.Count > 0)
                    {
                        dgvSolarniSustavi.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Settings.Instance.BackgroundSelectedRowColor;
                    }
                    if (SelectedDaljinskoGrijanje != null && dgvDaljinskaGrijanja.SelectedRows.Count > 0)
                    {
                        dgvDaljinskaGrijanja.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Settings.Instance.BackgroundSelectedRowColor;
                    }
                    if (SelectedKogeneracija != null && dgvKogeneracije.SelectedRows.Count > 0)
                    {
                        dgvKogeneracije.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Settings.Instance.BackgroundSelectedRowColor;
                    }
                    if (SelectedDGASpremnik != null && dgvDGA.SelectedRows.Count > 0)
                    {
                        dgvDGA.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Settings.Instance.BackgroundSelectedRowColor;
                    }
                    if (SelectedElektricniZagrijac != null && dgvElektricniZagrijaci.SelectedRows.Count > 0)
                    {
                        dgvElektricniZagrijaci.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Settings.Instance.BackgroundSelectedRowColor;
                    }
                }
            }
        }
        /// <summary>
        /// Sets the row default to right alignment, or to left when alignRight is false. Only in
        /// the right-aligned case, and when alignNazivAndMjesecLeft is true, are cells in the
        /// "Naziv" or "Mjesec" columns turned back to left. A cell style takes precedence over the
        /// row default, which is why the per-cell loop wins. A null row is ignored.
        /// </summary>
        private void HandleRowTextAlignment(DataGridViewRow row, bool alignRight = true, bool alignNazivAndMjesecLeft = true)
        {
            if (row != null)
            {
                row.DefaultCellStyle.Alignment = alignRight == true ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
                if (alignNazivAndMjesecLeft == true && alignRight == true)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // Matching is by exact header text, so renaming either header stops the
                        // left-alignment override for that column.
                        if (cell.OwningColumn.HeaderText == "Naziv" || cell.OwningColumn.HeaderText == "Mjesec")
                        {
                            cell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds a text column that shares free width in proportion to fillWeight. The same number
        /// is used as the minimum width in pixels: a weight of 80 means the column takes 80 parts
        /// of the fill and never shrinks below 80 pixels.
        /// </summary>
        private DataGridViewColumn CreateColumnHeader(string headerText, int fillWeight)
        {
            return new DataGridViewColumn()
            {
                CellTemplate = new DataGridViewTextBoxCell(),
                HeaderText = headerText,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                FillWeight = fillWeight,
                MinimumWidth = fillWeight
            };
        }
        /// <summary>
        /// Same as the two-argument overload, plus tooltip text for the column.
        /// </summary>
        private DataGridViewColumn CreateColumnHeader(string headerText, int fillWeight, string toolTip)
        {
            DataGridViewColumn column = CreateColumnHeader(headerText, fillWeight);
            column.ToolTipText = toolTip;
            return column;
        }
        /// <summary>
        /// Fills in a default subsystem only when none is selected. It takes the active system from
        /// SharedGlobals, keeps the subsystems whose owner link belongs to that system, and selects
        /// the first match. If ui is neither uiSustavGrijanja nor uiPTV, or nothing matches, the
        /// selection stays null.
        /// </summary>
        private void PostaviPodsustavProizvodnje()
        {
            if (SelectedPodsustavProizvodnje == null)
            {
                Proracuni.TermotehnickiSustav.TermotehnickiSustav termotehnickiSustav = (Basics.SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav);

                List<Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnje> podsustaviProizvodnje = null;
                // The runtime type of ui decides which owner link is checked. A subsystem whose
                // link of that kind is null is excluded.
                if (ui is uiSustavGrijanja)
                {
                    podsustaviProizvodnje = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnjeCollection.Instance.GetList<Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnje>().
                        FindAll(podsustavProizvodnje => podsustavProizvodnje.SustavGrijanja != null && podsustavProizvodnje.SustavGrijanja.TermotehnickiSustav == termotehnickiSustav);
                }
                else if (ui is uiPTV)
                {
                    podsustaviProizvodnje = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnjeCollection.Instance.GetList<Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnje>().
                        FindAll(podsustavProizvodnje => podsustavProizvodnje.SustavPripremePTV != null && podsustavProizvodnje.SustavPripremePTV.TermotehnickiSustav == termotehnickiSustav);
                }

                // The first match in collection order wins. With three matching subsystems, the
                // earliest listed one becomes selected.
                if (podsustaviProizvodnje != null && podsustaviProizvodnje.Count > 0)
                {
                    SelectedPodsustavProizvodnje = podsustaviProizvodnje[0];
                }
            }
        }
        /// <summary>
        /// Removes the rows of the subsystem grid and all seven generator grids. The columns are
        /// kept.
        /// </summary>
        private void ClearDataGrids()
        {
            dgvPodsustavProizvodnje.Rows.Clear();
            dgvKotlovi.Rows.Clear();
            dgvDizaliceTopline.Rows.Clear();
            dgvSolarniSustavi.Rows.Clear();
            dgvDaljinskaGrijanja.Rows.Clear();
            dgvKogeneracije.Rows.Clear();
            dgvDGA.Rows.Clear();
            dgvElektricniZagrijaci.Rows.Clear();
        }
        
        /// <summary>
        /// Picks a default subsystem, then clears the visible selection in all eight grids so no
        /// row looks chosen when the form opens. The Selected* values are not reset here.
        /// </summary>
        private void FrmPodsustaviProizvodnje_Load(object sender, EventArgs e)
        {
            PostaviPodsustavProizvodnje();
            dgvKotlovi.ClearSelection();
            dgvPodsustavProizvodnje.ClearSelection();
            dgvDizaliceTopline.ClearSelection();
            dgvSolarniSustavi.ClearSelection();
            dgvDaljinskaGrijanja.ClearSelection();
            dgvKogeneracije.ClearSelection();
            dgvDGA.ClearSelection();
            dgvElektricniZagrijaci.ClearSelection();
        }

        /// <summary>
        /// Rebuilds the form each time it becomes current. Clearing the selection first makes
        /// PostaviPodsustavProizvodnje pick the first subsystem of the active system again.
        /// ReloadData then fills the grids, and PostaviSelektiraniTab runs after the reload.
        /// </summary>
        private void FrmPodsustavProizvodnje_FormSelected(object sender, EventArgs e)
        {
            SelectedPodsustavProizvodnje = null;
            PostaviPodsustavProizvodnje();
            ReloadData();
            PostaviSelektiraniTab();

            // Need to resize to fix scrollbar issue.
            int originalWidth = dgvPodsustavProizvodnje.Width;
            // Shrinking the grid to 20 pixels and refreshing, then restoring the width and
            // refreshing again, makes the grid lay itself out twice. Its scrollbars are recomputed
            // at the real width.
            dgvPodsustavProizvodnje.Width = 20;
            dgvPodsustavProizvodnje.Refresh();
            dgvPodsustavProizvodnje.Width = originalWidth;
            dgvPodsustavProizvodnje.Refresh();
        }

        // For Mono: the tabs show this form before they make it current, and its reload on VisibleChanged waits for that.
        protected override void CommonFormElements_CurrentFormChanged(object sender, EventArgs e)
        {
            // The base handler runs first. The rebuild runs only when this form is both visible
            // and now current, so hiding it or switching to another form does nothing here.
            base.CommonFormElements_CurrentFormChanged(sender, e);
            if (Visible && CurrentForm == this)
            {
                FrmPodsustavProizvodnje_FormSelected(sender, e);
            }
        }

        /// <summary>
        /// Changing the subsystem clears the generator selections so they cannot point into a
        /// different subsystem.
        /// </summary>
        private void frmPodsustaviProizvodnje_SelectedPodsustavProizvodnjeChange(object sender, EventArgs e)
        {
            // Only the seven generator selections are cleared. The subsystem selection is kept, so
            // PostaviPodsustavProizvodnje finds it set and leaves it alone.
            if (SelectedPodsustavProizvodnje != null)
            {
                SelectedKotao = null;
                SelectedDizalicaTopline = null;
                SelectedSolarniSustav = null;
                SelectedDGASpremnik = null;
                SelectedElektricniZagrijac = null;
                SelectedDaljinskoGrijanje = null;
                SelectedKogeneracija = null;
                PostaviPodsustavProizvodnje();
                SelectedPodsustavProizvodnje?.HandlePropertiesVisibility();
                
                // If every generator grid is empty there is no generator to show, so the subsystem
                // itself goes to Properties. Otherwise Properties is left as it is until a grid
                // handler sets it.
                if (dgvKotlovi.Rows.Count == 0 && dgvDizaliceTopline.Rows.Count == 0 && 
                    dgvSolarniSustavi.Rows.Count == 0 && dgvDaljinskaGrijanja.Rows.Count == 0 && 
                    dgvKogeneracije.Rows.Count == 0 && dgvDGA.Rows.Count == 0 && dgvElektricniZagrijaci.Rows.Count == 0)
                {
                    Properties = SelectedPodsustavProizvodnje;
                }
            }
            else
            {
                // With no subsystem, the data sources of the listed grids are detached and the
                // property view is emptied.
                dgvPodsustavProizvodnje.DataSource = null;
                dgvDizaliceTopline.DataSource = null;
                dgvPodsustavProizvodnje.DataSource = null;

                Properties = null;
            }
            // Runs on both branches. Right after the generators are cleared, the subsystem row
            // gets the foreground color.
            HandleSelectedRowColor();
        }

        private void frmPodsustaviProizvodnje_SelectedKotaoChange(object sender, EventArgs e)
        {
            // Each primary circulation is refreshed only when its Chk flag is set, and before the
            // boiler's own visibility update.
            if (SelectedKotao != null)
            {
                if (SelectedKotao.ChkPostojiPrimarnaCirkulacijaGrijanje)
                {
                    SelectedKotao.PrimarnaCirkulacijaGrijanje.HandlePropertiesVisibility();
                }
                if (SelectedKotao.ChkPostojiPrimarnaCirkulacijaPTV)
                {
                    SelectedKotao.PrimarnaCirkulacijaPTV.HandlePropertiesVisibility();
                }
                SelectedKotao.HandlePropertiesVisibility();
            }
        }
        private void frmPodsustaviProizvodnje_SelectedDGASpremnikChange(object sender, EventArgs e)
        {
            if (SelectedDGASpremnik != null)
            {
                SelectedDGASpremnik.HandlePropertiesVisibility();
            }
        }
        private void frmPodsustaviProizvodnje_SelectedElektricniZagrijacChange(object sender, EventArgs e)
        {
            if (SelectedElektricniZagrijac != null)
            {
                SelectedElektricniZagrijac.HandlePropertiesVisibility();
            }
        }

        private void frmPodsustaviProizvodnje_SelectedSolarniSustavChange(object sender, EventArgs e)
        {
        }
        
        private void frmPodsustaviProizvodnje_SelectedDaljinskoGrijanjeChange(object sender, EventArgs e)
        {
        }
        
        private void frmPodsustaviProizvodnje_SelectedKogeneracijaChange(object sender, EventArgs e)
        {
        }
        private void frmPodsustaviProizvodnje_SelectedDizalicaToplineChange(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Switching generator tabs reloads the grid data for the newly shown tab state.
        /// </summary>
        private void tabCtrlGeneratori_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReloadData();
        }

        /// <summary>
        /// Ignored while the form is hidden; it is rebuilt through the form-selected path when it
        /// becomes visible and current. When visible, it drops the subsystem and the listed
        /// generator selections, picks the default subsystem for the active system, reloads and
        /// restores the tab. The order matches FrmPodsustavProizvodnje_FormSelected.
        /// </summary>
        private void Events_ActiveZonaChanged(object sender, EventArgs e)
        {
            if (Visible == true)
            {
                SelectedPodsustavProizvodnje = null;
                SelectedKotao = null;
                SelectedDizalicaTopline = null;
                SelectedSolarniSustav = null;
                SelectedDGASpremnik = null;
                SelectedElektricniZagrijac = null;

                PostaviPodsustavProizvodnje();
                ReloadData();
                PostaviSelektiraniTab();
            }
        }
        private void frmPodsustavProizvodnje_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The subsystem row's Tag holds its id, which is parsed as an integer and looked up in the
        /// shared collection, so each row must carry an integer Tag. If the lookup gives null, ?.
        /// skips the visibility call and Properties becomes null. Unlike the click handler, this
        /// does not recolor rows.
        /// </summary>
        private void dgvPodsustavProizvodnje_SelectionChanged(object sender, EventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading && _refreshDgv && dgvPodsustavProizvodnje.SelectedRows.Count > 0)
            {
                int Id = int.Parse(dgvPodsustavProizvodnje.SelectedRows[0].Tag.ToString());
                SelectedPodsustavProizvodnje = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnjeCollection.Instance.Find(Id);
                SelectedPodsustavProizvodnje?.HandlePropertiesVisibility();
                Properties = SelectedPodsustavProizvodnje;
            }
        }

        /// <summary>
        /// Same lookup as the selection handler, but a click also recolors with forceProizvodnja
        /// set to true. This gives the subsystem row the foreground color even while a generator is
        /// still selected.
        /// </summary>
        private void dgvPodsustavProizvodnje_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading && _refreshDgv && dgvPodsustavProizvodnje.SelectedRows.Count > 0)
            {
                int Id = int.Parse(dgvPodsustavProizvodnje.SelectedRows[0].Tag.ToString());
                SelectedPodsustavProizvodnje = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnjeCollection.Instance.Find(Id);
                SelectedPodsustavProizvodnje?.HandlePropertiesVisibility();
                Properties = SelectedPodsustavProizvodnje;
                HandleSelectedRowColor(true);
            }
        }

        /// <summary>
        /// Only when this form is current. It selects the item at index Count - 1 of the
        /// collection. Because a selection now exists, PostaviPodsustavProizvodnje leaves it
        /// unchanged, and ReloadData rebuilds the grids around it.
        /// </summary>
        private void PodsustavProizvodnjeCollection_ObjectAdded(object sender, EventArgs e)
        {
            if (CommonFormElementsAbstract.CurrentForm == this)
            {
                SelectedPodsustavProizvodnje = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnjeCollection.Instance[
                    Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnjeCollection.Instance.Count - 1];
                PostaviPodsustavProizvodnje();
                ReloadData();
            }
        }
        /// <summary>
        /// Runs whether or not this form is current. It drops the subsystem and the listed
        /// generator selections, empties all grids and clears Properties, so no selection can refer
        /// to a removed item.
        /// </summary>
        private void PodsustavProizvodnjeCollection_ObjectRemoved(object sender, EventArgs e)
        {
            SelectedPodsustavProizvodnje = null;
            SelectedKotao = null;
            SelectedDizalicaTopline = null;
            SelectedSolarniSustav = null;
            SelectedDGASpremnik = null;
            SelectedElektricniZagrijac = null;
            ClearDataGrids();

            Properties = null;
        }
        #region Events
        /// <summary>
        /// Boiler grid click. The boiler row's Tag holds the Kotao object itself, so no id lookup
        /// is needed. The is test ignores rows whose Tag holds anything else.
        /// </summary>
        private void dgvGeneratori_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading && _refreshDgv && 
                dgvKotlovi.SelectedRows.Count > 0 && dgvKotlovi.SelectedRows[0].Tag is Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi.Kotao)
            {
                SelectedKotao = dgvKotlovi.SelectedRows[0].Tag as Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi.Kotao;

                if (SelectedKotao != null)
                {
                    SelectedKotao.HandlePropertiesVisibility();
                }
                Properties = SelectedKotao;
                HandleSelectedRowColor();
            }
        }
        /// <summary>
        /// Reads the id from the first cell and looks it up among the selected subsystem's heat
        /// pumps. So SelectedPodsustavProizvodnje must already be set and the first cell must hold
        /// an integer.
        /// </summary>
        private void dgvDizaliceTopline_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading && _refreshDgv && dgvDizaliceTopline.SelectedRows.Count > 0)
            {
                string Id = dgvDizaliceTopline.SelectedRows[0].Cells[0].Value.ToString();
                int id = int.Parse(Id);

                SelectedDizalicaTopline = SelectedPodsustavProizvodnje.DizaliceTopline.Find(id);

                if (SelectedDizalicaTopline != null)
                {
                    SelectedDizalicaTopline.HandlePropertiesVisibility();
                }
                Properties = SelectedDizalicaTopline;
                ui.OnPropertiesChanged();
                HandleSelectedRowColor();

                // Checks every temperature class. If any class has T_H_hp_on_sngl greater than
                // T_eff, the help text warns that the heat pump is badly defined: values 55 and 50
                // set the flag, while 45 and 50, or 50 and 50, do not.
                bool greska = false;
                foreach (Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline.RazredTemperaturnihPodataka razred in SelectedDizalicaTopline.RazrediTemperaturnihPodataka)
                {
                    if (razred.T_H_hp_on_sngl > razred.T_eff)
                    {
                        greska = true;
                    }
                }
                // When no class fails the check, the help text is left unchanged.
                if (greska)
                {
                    ui.Help = "DIZALICA TOPLINE NIJE DOBRO DEFINIRANA!";
                }
            }
        }
        /// <summary>
        /// Follows any selection change in the boiler grid, but only while this form is current and
        /// the boiler tab is showing. Unlike the click handler, it does not check _refreshDgv and
        /// does not recolor rows.
        /// </summary>
        private void dgvGeneratori_SelectionChanged(object sender, EventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading && 
                CommonFormElementsAbstract.CurrentForm == this && TabCtrlGeneratori.SelectedIndex == TAB_KOTLOVI && 
                dgvKotlovi.SelectedRows.Count > 0 && dgvKotlovi.SelectedRows[0].Tag is Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi.Kotao)
            {
                SelectedKotao = dgvKotlovi.SelectedRows[0].Tag as Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi.Kotao;

                if (SelectedKotao != null)
                {
                    SelectedKotao.HandlePropertiesVisibility();
                }
                Properties = SelectedKotao;
            }
        }

        /// <summary>
        /// Solar grid click: the same first-cell id lookup as the heat-pump click, within the
        /// selected subsystem's SolarniSustavi, followed by a recolor.
        /// </summary>
        private void dgvSolarniSustavi_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading && _refreshDgv && dgvSolarniSustavi.SelectedRows.Count > 0)
            {
                string Id = dgvSolarniSustavi.SelectedRows[0].Cells[0].Value.ToString();
                int id = int.Parse(Id);

                SelectedSolarniSustav = SelectedPodsustavProizvodnje.SolarniSustavi.Find(id);

                SelectedSolarniSustav?.HandlePropertiesVisibility();

                Properties = SelectedSolarniSustav;
                ui.OnPropertiesChanged();
                HandleSelectedRowColor();
            }
        }
        /// <summary>
        /// District-heating grid click: the id is looked up in the selected subsystem's
        /// DaljinskaGrijanja, then rows are recolored.
        /// </summary>
        private void dgvDaljinskaGrijanja_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading && _refreshDgv && dgvDaljinskaGrijanja.SelectedRows.Count > 0)
            {
                string Id = dgvDaljinskaGrijanja.SelectedRows[0].Cells[0].Value.ToString();
                int id = int.Parse(Id);

                SelectedDaljinskoGrijanje = SelectedPodsustavProizvodnje.DaljinskaGrijanja.Find(id);

                if (SelectedDaljinskoGrijanje != null)
                {
                    SelectedDaljinskoGrijanje.HandlePropertiesVisibility();
                }
                Properties = SelectedDaljinskoGrijanje;
                ui.OnPropertiesChanged();
                HandleSelectedRowColor();
            }
        }
        /// <summary>
        /// Cogeneration grid click: the id is looked up in the selected subsystem's Kogeneracije,
        /// then rows are recolored.
        /// </summary>
        private void dgvKogeneracije_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading && _refreshDgv && dgvKogeneracije.SelectedRows.Count > 0)
            {
                string Id = dgvKogeneracije.SelectedRows[0].Cells[0].Value.ToString();
                int id = int.Parse(Id);

                SelectedKogeneracija = SelectedPodsustavProizvodnje.Kogeneracije.Find(id);

                if (SelectedKogeneracija != null)
                {
                    SelectedKogeneracija.HandlePropertiesVisibility();
                }
                Properties = SelectedKogeneracija;
                ui.OnPropertiesChanged();
                HandleSelectedRowColor();
            }
        }
        /// <summary>
        /// The electric heater grid looks up ids in the selected subsystem's
        /// ElektricniProtocniZagrijaciVode.
        /// </summary>
        private void dgvElektricniGrijac_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading && _refreshDgv && dgvElektricniZagrijaci.SelectedRows.Count > 0)
            {
                string Id = dgvElektricniZagrijaci.SelectedRows[0].Cells[0].Value.ToString();
                int id = int.Parse(Id);

                SelectedElektricniZagrijac = SelectedPodsustavProizvodnje.ElektricniProtocniZagrijaciVode.Find(id);

                if (SelectedElektricniZagrijac != null)
                {
                    SelectedElektricniZagrijac.HandlePropertiesVisibility();
                }
                Properties = SelectedElektricniZagrijac;
                ui.OnPropertiesChanged();
                HandleSelectedRowColor();
            }
        }

        private void dgvDizaliceTopline_SelectionChanged(object sender, EventArgs e)
        {
            // The tab indices are the TAB_ constants: 1 for heat pumps, 0 for solar, 3 for district
            // heating, 4 for boilers. Reordering the tabs in TabCtrlGeneratori requires changing
            // those constants.
            // For Mono, which selects a new row before its values are set, a grid being filled is skipped.
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading && 
                CommonFormElementsAbstract.CurrentForm == this && TabCtrlGeneratori.SelectedIndex == TAB_DIZALICE_TOPLINE && _refreshDgv && dgvDizaliceTopline.SelectedRows.Count > 0)
            {
                // A selection-driven update sets Properties but neither recolors rows nor runs the
                // T_eff check; only the click handler does those.
                string Id = dgvDizaliceTopline.SelectedRows[0].Cells[0].Value.ToString();
                int id = int.Parse(Id);

                SelectedDizalicaTopline = SelectedPodsustavProizvodnje.DizaliceTopline.Find(id);

                if (SelectedDizalicaTopline != null)
                {
                    SelectedDizalicaTopline.HandlePropertiesVisibility();
                }
                Properties = SelectedDizalicaTopline;
                ui.OnPropertiesChanged();
            }
        }
        /// <summary>
        /// Acts only while the solar tab is showing, so selection changes in a hidden grid during
        /// reloads do not replace Properties.
        /// </summary>
        private void dgvSolarniSustavi_SelectionChanged(object sender, EventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading && 
                CommonFormElementsAbstract.CurrentForm == this && TabCtrlGeneratori.SelectedIndex == TAB_SOLARNI_SUSTAVI && _refreshDgv && dgvSolarniSustavi.SelectedRows.Count > 0)
            {
                string Id = dgvSolarniSustavi.SelectedRows[0].Cells[0].Value.ToString();
                int id = int.Parse(Id);

                SelectedSolarniSustav = SelectedPodsustavProizvodnje.SolarniSustavi.Find(id);

                SelectedSolarniSustav?.HandlePropertiesVisibility();

                Properties = SelectedSolarniSustav;
                ui.OnPropertiesChanged();
            }
        }
        /// <summary>
        /// Acts only while the district-heating tab is showing; the lookup uses DaljinskaGrijanja
        /// of the selected subsystem.
        /// </summary>
        private void dgvDaljinskaGrijanja_SelectionChanged(object sender, EventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Loading && 
                CommonFormElementsAbstract.CurrentForm == this && TabCtrlGeneratori.SelectedIndex == TAB_DALJINSKA_GRIJANJA && _refreshDgv && dgvDaljinskaGrijanja.SelectedRows.Count > 0)
            {
                string Id = dgvDaljinskaGrijanja.SelectedRows[0].Cells[0].Value.ToString();
                int id = int.Parse(Id);

                SelectedDaljinskoGrijanje = SelectedPodsustavProizvodnje.DaljinskaGrijanja.Find(id);

                if (SelectedDaljinskoGrijanje != null)
                {
                    SelectedDaljinskoGrijanje.HandlePropertiesVisibility();
                }
                Properties = SelectedDaljinskoGrijanje;
                ui.OnPropertiesChanged();
            }
        }
        #endregion
    }
}
