/*
 * Shows the diffusion results for the building element picked in the element list form, across
 * three tabs: surface moisture (fRsi per month), internal condensation for one chosen month (a
 * table plus two graphs), and the moisture accumulation table. The chosen element is held in
 * SelectedGradjevniDio. Setting it re-wires that element's ProracunDifuzijeChanged and raises
 * SelectedGradjevniDioChanged, which this form handles itself, so a new selection, a changed
 * result, the form becoming visible and the form being selected all lead to OsvjeziPrikaz, which
 * rebuilds every grid, graph, tab and label. The month buttons redraw only the condensation table
 * and graphs. Handlers are attached in the Load handler, which the constructor triggers, and
 * removed when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Proracuni;
using Proracuni.GradjevniDijelovi;
using Proracuni.KlimatskiPodaci;
using Basics;
using BasicLibrary;
using Materijali;
using SharedUI;
using static Basics.ResizeComponents;
using static Basics.SharedGlobals;

namespace GradjevniDijelovi
{
  [GlavniProjektVisible(true)]
  [EnergetskiCertifikatVisible(false)]
  public partial class frmProracunDifuzije : CommonFormElements
  {
    #region Konstruktori

    /// <summary>
    /// Constructor used without paging information; formIndex and formCount keep whatever the base
    /// class gives them.
    /// </summary>
    public frmProracunDifuzije(uiGradjevniDijelovi uiGradjevniDijelovi)
    {
      frmSetUp(uiGradjevniDijelovi);
    }

    /// <summary>
    /// Constructor that also records this form's position among several forms before running the
    /// shared setup.
    /// </summary>
    public frmProracunDifuzije(object uiClass, int formIndex, int formCount)
    {
      this.formIndex = formIndex;
      this.formCount = formCount;

      frmSetUp(uiClass);
    }

    /// <summary>
    /// Shared setup for both constructors. The call order matters: controls must exist before the
    /// base wiring and before the Load handler touches PanelQI, the grids and the graphs.
    /// </summary>
    private void frmSetUp(object uiClass)
    {
      InitializeComponent();
      // Marks the form as one that reports a status; SetStatus is the form's hook for that and is
      // called on tab and form selection.
      HasStatus = true;
      // Zapamti tko je 'roditelj' prozora
      Set_BaseAndEvents(uiClass as Interface, this, SelectedGradjevniDio);

      // Calling OnLoad here raises the Load event, so frmProracunDifuzije_Load (panel setup and
      // SubscribeEvents) runs during construction rather than waiting for the form to be shown.
      OnLoad(null);
    }
    #endregion

    #region Događaji

    /// <summary>
    /// Raised by OnSelectedGradjevniDioChanged after the selected element changes; this form
    /// subscribes to it itself in SubscribeEvents to trigger OsvjeziPrikaz.
    /// </summary>
    public event EventHandler SelectedGradjevniDioChanged;

    #endregion

    #region Svojstva

    /// <summary>
    /// Backing field for the selected element; starts null, so Set_BaseAndEvents in frmSetUp
    /// receives null.
    /// </summary>
    private GradjevniDio _selectedGradjevniDio;
    /// <summary>
    /// Setting the same element again does nothing at all, no refresh included; callers that need a
    /// redraw for an unchanged element call OsvjeziPrikaz directly, as VisibleChanged does.
    /// </summary>
    public GradjevniDio SelectedGradjevniDio
    {
      get => _selectedGradjevniDio;
      set
      {
        if (_selectedGradjevniDio != value)
        {
          // The old element is detached first so its later result changes no longer redraw this
          // form.
          if (_selectedGradjevniDio != null)
          {
            _selectedGradjevniDio.ProracunDifuzijeChanged -= LogProracunDifuzije_ProracunDifuzijeChanged;
          }

          _selectedGradjevniDio = value;

          // Only a non-null element is watched; assigning null leaves the form listening to
          // nothing.
          if (_selectedGradjevniDio != null)
          {
            _selectedGradjevniDio.ProracunDifuzijeChanged += LogProracunDifuzije_ProracunDifuzijeChanged;
          }

          // Raised after the field and subscriptions are final, so the handler (OsvjeziPrikaz)
          // reads the new element. With null it takes the clearing branch.
          OnSelectedGradjevniDioChanged();
        }
      }
    }

    /// <summary>
    /// Exposes the tab control so other code can read or change the selected tab.
    /// </summary>
    public TabControl TabDifuzija => tabDifuzija;

    private ucDifuzija1QI _ucDifuzija1QI;
    /// <summary>
    /// Created on first access and then reused, so the Load handler and FormSelected always feed
    /// the same control instance.
    /// </summary>
    public ucDifuzija1QI UcDifuzija1QI
    {
      get
      {
        if (_ucDifuzija1QI == null)
        {
          _ucDifuzija1QI = new ucDifuzija1QI();
        }

        return _ucDifuzija1QI;
      }
    }
    #endregion

    #region Događaji

    /// <summary>
    /// Puts the QI control into the right-hand panel for the element currently selected in the list
    /// form, then attaches this form's handlers.
    /// </summary>
    private void frmProracunDifuzije_Load(object sender, EventArgs e)
    {
      // Clearing first keeps a single QI control in the panel if Load runs again.
      PanelQI.Controls.Clear();
      UcDifuzija1QI.GradjevniDio = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedGradjevniDio;
      PanelQI.Controls.Add(UcDifuzija1QI);
      UcDifuzija1QI.Dock = DockStyle.Fill;
      // Until this runs, SelectedGradjevniDioChanged has no handler here and selection changes do
      // not redraw the form.
      SubscribeEvents();
      TopLevel = true;
    }

    /// <summary>
    /// Called whenever the selected element reports a new diffusion result, so the tables and
    /// graphs follow recalculation without user action.
    /// </summary>
    private void LogProracunDifuzije_ProracunDifuzijeChanged(object sender, EventArgs e)
    {
      OsvjeziPrikaz();
    }

    /// <summary>
    /// Hands this form to the owning UI object's OnNewFormClosed instead of closing it directly,
    /// unlike btnZatvori_Click.
    /// </summary>
    private void btnIzlaz_Click(object sender, EventArgs e)
    {
      uiGradjevniDijelovi.Instance.OnNewFormClosed(this);
    }


    #endregion

    #region Metode

    /// <summary>
    /// Showing the form syncs it with the list form; hiding it drops the selection, which detaches
    /// the result handler and clears the grids and graphs through the change event.
    /// </summary>
    private void frmProracunDifuzije_VisibleChanged(object sender, EventArgs e)
    {
      if (Visible == true)
      {
        // If the element is already the list's selection, the setter in HandleSelectedGradjevniDio
        // would see no change and not refresh, so the refresh is done here explicitly.
        if (SelectedGradjevniDio == uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedGradjevniDio)
        {
          OsvjeziPrikaz();
        }

        // Picks up the list form's selection, or null when the list is hidden or has none; a real
        // change refreshes through the event.
        HandleSelectedGradjevniDio();
      }
      else
      {
        SelectedGradjevniDio = null;
      }
    }

    /// <summary>
    /// Runs when the base class reports this form as selected; with an element chosen it points the
    /// QI control at the list form's current element and redraws.
    /// </summary>
    private void frmProracunDifuzije_FormSelected(object sender, EventArgs e)
    {
      if (SelectedGradjevniDio != null)
      {
        // The QI control is given the list form's element, which can differ from
        // SelectedGradjevniDio if the list moved on while this form did not update.
        UcDifuzija1QI.GradjevniDio = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedGradjevniDio;
        OsvjeziPrikaz();
        SetStatus(TabDifuzija.SelectedIndex);
      }
    }

    private void tabDifuzija_Click(object sender, EventArgs e)
    {
      tabDifuzija.Refresh();
    }

    /// <summary>
    /// Handler for this form's own change event, attached in SubscribeEvents; it is the path by
    /// which a new selection reaches OsvjeziPrikaz.
    /// </summary>
    private void frmProracunDifuzije_SelectedGradjevniDioChanged(object sender, EventArgs e)
    {
      OsvjeziPrikaz();
    }

    /// <summary>
    /// Copies the list form's selection into this form; the setter decides whether anything needs
    /// redrawing.
    /// </summary>
    private void FrmPopisGradjevnihDijelova_SelectedGradjevniDioChange(object sender, EventArgs e)
    {
      SelectedGradjevniDio = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedGradjevniDio;
    }

    /// <summary>
    /// Shared handler for all twelve month buttons. A change raises CheckedChanged on both the
    /// button losing and the one gaining the check, so only the checked one is acted on.
    /// </summary>
    private void radioMjesec_CheckedChanged(object sender, EventArgs e)
    {
      if ((sender as RadioButton).Checked == true)
      {
        // Each of the twelve buttons is passed to SharedGlobals together with the sender, once per
        // button.
        SharedGlobals.Instance.ProvjeriRadioButton(sender, radioMjesec1);
        SharedGlobals.Instance.ProvjeriRadioButton(sender, radioMjesec2);
        SharedGlobals.Instance.ProvjeriRadioButton(sender, radioMjesec3);
        SharedGlobals.Instance.ProvjeriRadioButton(sender, radioMjesec4);
        SharedGlobals.Instance.ProvjeriRadioButton(sender, radioMjesec5);
        SharedGlobals.Instance.ProvjeriRadioButton(sender, radioMjesec6);
        SharedGlobals.Instance.ProvjeriRadioButton(sender, radioMjesec7);
        SharedGlobals.Instance.ProvjeriRadioButton(sender, radioMjesec8);
        SharedGlobals.Instance.ProvjeriRadioButton(sender, radioMjesec9);
        SharedGlobals.Instance.ProvjeriRadioButton(sender, radioMjesec10);
        SharedGlobals.Instance.ProvjeriRadioButton(sender, radioMjesec11);
        SharedGlobals.Instance.ProvjeriRadioButton(sender, radioMjesec12);

        int currentMonth;

        // The month number comes from the button caption, "1" to "12"; a caption that does not
        // parse leaves currentMonth at 0.
        int.TryParse((sender as RadioButton).Text, out currentMonth);

        // The table is rebuilt even with no element selected; FillDgvIC then just empties and
        // resizes it. The graphs need an element and are guarded below.
        FillDgvIC(MjesecCollection.Instance.Find(currentMonth));
        if (SelectedGradjevniDio != null)
        {
          RefreshGraphs(currentMonth);
        }
      }
    }

    /// <summary>
    /// Resizing only matters while this form is the current one; ResizeDatagridViews repeats that
    /// check together with visibility.
    /// </summary>
    private void frmProracunDifuzije_Resize(object sender, EventArgs e)
    {
      if (CommonFormElementsAbstract.CurrentForm is frmProracunDifuzije)
      {
        ResizeDatagridViews();
      }
    }

    /// <summary>
    /// Switching tabs re-runs the resize so the grid on the newly shown page gets its widths, then
    /// updates the status for the new tab index.
    /// </summary>
    private void tabDifuzija_SelectedIndexChanged(object sender, EventArgs e)
    {
      frmProracunDifuzije_Resize(this, null);
      SetStatus(TabDifuzija.SelectedIndex);
    }

    private void SetStatus(int selectedTabIndex)
    {
    }

    /// <summary>
    /// Central redraw. Everything is filled only when an element is chosen, has diffusion enabled
    /// in its type, has a calculation log with a surface moisture mode, and diffusion is possible;
    /// otherwise grids and graphs are emptied. Tabs and labels are updated in both cases.
    /// </summary>
    private void OsvjeziPrikaz()
    {
      if (SelectedGradjevniDio != null
        && SelectedGradjevniDio.VrstaGradjevnogDijela.ChkDefiniranjeDifuzije
        && SelectedGradjevniDio.LogProracunDifuzije != null
        && SelectedGradjevniDio.LogProracunDifuzije.NacinPovrsinskeVlaznosti != null
        && SelectedGradjevniDio.LogProracunDifuzije.DifuzijaMoguca)
      {
        // The surface moisture mode id chooses the table layout; see FillDgvDifuzija for the ids 1
        // to 4.
        FillDgvDifuzija(SelectedGradjevniDio.LogProracunDifuzije.NacinPovrsinskeVlaznosti.Id);

        // The graphs and the IC table are both drawn for the month currently checked. A later
        // radio button change redraws them for that month.
        RefreshGraphs(DohvatiSelektiraniMjesec());
        FillDgvIC(MjesecCollection.Instance.Find(DohvatiSelektiraniMjesec()));
        // Fills the moisture tab; at this point the element and its log are known to be non-null,
        // which FillIsparavanje relies on.
        FillIsparavanje();

        // Must follow FillDgvDifuzija because it colours rows of the grid that call has just
        // built.
        PaintRows();
      }
      else
      {
        // The IC and fRsi grids are emptied row by row while the moisture grid is unbound, since
        // it is filled by data binding.
        dgvDifuzija.Rows.Clear();
        dgvIC.Rows.Clear();
        dgvVlaga.DataSource = null;

        ComGrafEI1.Clear();
        ComGrafTemperature.Clear();
      }

      // HideTabs and FillLabels each check the selection again; with no element, both do nothing
      // and the labels keep their previous text.
      HideTabs();
      FillLabels();
      TabDifuzija.Refresh();
    }

    /// <summary>
    /// Postavi maksimum širine za sve kolone u datagridview-ovima.
    /// </summary>
    private void SetMaxWidth()
    {
      // Column Tag values are set here and read by ResizeDataGridView in every caller right after.
      // The fRsi grid gets 150 for as many leading columns as there are visible ones, by position,
      // whichever layout is shown.
      int brojKolona = dgvDifuzija.Columns.Cast<DataGridViewColumn>().Count(c => c.Visible);

      for (int i = 0; i < brojKolona; i++)
      {
        if (i == 0)
        {
          dgvDifuzija.Columns[i].Tag = 150;
        }
        else
        {
          dgvDifuzija.Columns[i].Tag = 150;
        }
      }

      // The IC widths apply only when exactly seven columns are visible, which is the layout
      // FillDgvIC builds; an empty grid is left untouched.
      if (dgvIC.Columns.Cast<DataGridViewColumn>().Count(c => c.Visible) == 7)
      {
        dgvIC.Columns[0].Tag = 400;
        dgvIC.Columns[1].Tag = 100;
        dgvIC.Columns[2].Tag = 150;
        dgvIC.Columns[3].Tag = 90;
        dgvIC.Columns[4].Tag = 90;
        dgvIC.Columns[5].Tag = 90;
        dgvIC.Columns[6].Tag = 90;
      }

      // Every visible column of the moisture grid gets the same Tag and a 60-pixel minimum width,
      // whatever its content.
      brojKolona = dgvVlaga.Columns.Cast<DataGridViewColumn>().Count(c => c.Visible);

      for (int i = 0; i < brojKolona; i++)
      {
        dgvVlaga.Columns[i].Tag = 250;
        dgvVlaga.Columns[i].MinimumWidth = 60;
      }
    }

    /// <summary>
    /// Only acts when an element with diffusion enabled is chosen; otherwise the tab set stays as
    /// it was.
    /// </summary>
    private void HideTabs()
    {
      if (SelectedGradjevniDio != null && SelectedGradjevniDio.VrstaGradjevnogDijela.ChkDefiniranjeDifuzije)
      {
        // When the element type forbids internal condensation, both condensation tabs are taken
        // away and only surface moisture stays.
        if (SelectedGradjevniDio.VrstaGradjevnogDijela.ChkUnutarnjaKondenzacijaZabrana)
        {
          tabDifuzija.TabPages.Remove(tabPUnutarnjaKondenzacija);
          tabDifuzija.TabPages.Remove(tabpKolicinaVlage);
        }
        else
        {
          // Re-adding appends at the end; since the two pages are removed and added together, this
          // order restores the original tab sequence.
          if (!tabDifuzija.TabPages.Contains(tabPUnutarnjaKondenzacija))
          {
            tabDifuzija.TabPages.Add(tabPUnutarnjaKondenzacija);
          }

          if (!tabDifuzija.TabPages.Contains(tabpKolicinaVlage))
          {
            tabDifuzija.TabPages.Add(tabpKolicinaVlage);
          }
        }
      }
    }

    /// <summary>
    /// Returns the month of the first checked button, 1 to 12. If none is checked it falls back to
    /// 1, the same as the Designer's initial state.
    /// </summary>
    private int DohvatiSelektiraniMjesec()
    {
      int MjesecZaRacun = 1;

      if (radioMjesec1.Checked == true)
      {
        MjesecZaRacun = 1;
      }
      else if (radioMjesec2.Checked == true)
      {
        MjesecZaRacun = 2;
      }
      else if (radioMjesec3.Checked == true)
      {
        MjesecZaRacun = 3;
      }
      else if (radioMjesec4.Checked == true)
      {
        MjesecZaRacun = 4;
      }
      else if (radioMjesec5.Checked == true)
      {
        MjesecZaRacun = 5;
      }
      else if (radioMjesec6.Checked == true)
      {
        MjesecZaRacun = 6;
      }
      else if (radioMjesec7.Checked == true)
      {
        MjesecZaRacun = 7;
      }
      else if (radioMjesec8.Checked == true)
      {
        MjesecZaRacun = 8;
      }
      else if (radioMjesec9.Checked == true)
      {
        MjesecZaRacun = 9;
      }
      else if (radioMjesec10.Checked == true)
      {
        MjesecZaRacun = 10;
      }
      else if (radioMjesec11.Checked == true)
      {
        MjesecZaRacun = 11;
      }
      else if (radioMjesec12.Checked == true)
      {
        MjesecZaRacun = 12;
      }

      return MjesecZaRacun;
    }

    /// <summary>
    /// Rebuilds the internal condensation table for one month. Columns and rows are always cleared
    /// first, so the grid ends up empty when there is no element, no log, condensation is
    /// forbidden, or the log returns no table.
    /// </summary>
    private void FillDgvIC(Mjesec mjesec)
    {
      dgvIC.Columns.Clear();
      dgvIC.Rows.Clear();

      if (SelectedGradjevniDio != null && SelectedGradjevniDio.LogProracunDifuzije != null && !SelectedGradjevniDio.VrstaGradjevnogDijela.ChkUnutarnjaKondenzacijaZabrana)
      {
        // The log supplies one DataTable row per table line, with the column names used below as
        // keys.
        DataTable tblICTable = SelectedGradjevniDio.LogProracunDifuzije.DohvatiICTableByMonth(mjesec);
        
        if (tblICTable != null)
        {
          dgvIC.Columns.Add("NazivMaterijala", "Naziv materijala");

          dgvIC.Columns["NazivMaterijala"].Width = 200;
          dgvIC.Columns["NazivMaterijala"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
          dgvIC.Columns["NazivMaterijala"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

          dgvIC.Columns.Add("Theta_n", "Θ<sub>n</sub>");
          dgvIC.Columns["Theta_n"].Width = 50;
          dgvIC.Columns["Theta_n"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          dgvIC.Columns["Theta_n"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

          dgvIC.Columns.Add("Psat", "p<sub>sat</sub>(Θ<sub>n</sub>)");
          dgvIC.Columns["Psat"].Width = 75;
          dgvIC.Columns["Psat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          dgvIC.Columns["Psat"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

          dgvIC.Columns.Add("P", "p");
          dgvIC.Columns["P"].Width = 45;
          dgvIC.Columns["P"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          dgvIC.Columns["P"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

          dgvIC.Columns.Add("Sdc", "sd");
          dgvIC.Columns["Sdc"].Width = 45;
          dgvIC.Columns["Sdc"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          dgvIC.Columns["Sdc"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

          dgvIC.Columns.Add("Mi", "μ");
          dgvIC.Columns["Mi"].Width = 45;
          dgvIC.Columns["Mi"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          dgvIC.Columns["Mi"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

          dgvIC.Columns.Add("D", "d");
          dgvIC.Columns["D"].Width = 45;
          dgvIC.Columns["D"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          dgvIC.Columns["D"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

          // One array is reused for every row; Rows.Add copies its values into the new row's
          // cells, so overwriting it on the next pass does not alter earlier rows.
          string[] redaka = new string[7];

          foreach (DataRow item in tblICTable.Rows)
          {
            redaka[0] = item["NazivMaterijala"].ToString();

            // Empty cells stay blank. A non-empty value is parsed with the current culture and
            // shown with one decimal, for example 2337.46 becomes "2337.5"; a non-empty value that
            // does not parse throws.
            if (item["Theta_n"].ToString() != "")
            {
              redaka[1] = string.Format("{0:0.0}", decimal.Parse(item["Theta_n"].ToString(), System.Globalization.NumberStyles.Any));
            }
            else
            {
              redaka[1] = "";
            }

            if (item["Psat"].ToString() != "")
            {
              redaka[2] = string.Format("{0:0.0}", decimal.Parse(item["Psat"].ToString(), System.Globalization.NumberStyles.Any));
            }
            else
            {
              redaka[2] = "";
            }

            if (item["P"].ToString() != "")
            {
              redaka[3] = string.Format("{0:0.0}", decimal.Parse(item["P"].ToString(), System.Globalization.NumberStyles.Any));
            }
            else
            {
              redaka[3] = "";
            }

            if (item["Sdc"].ToString() != "")
            {
              redaka[4] = string.Format("{0:0.0}", decimal.Parse(item["Sdc"].ToString(), System.Globalization.NumberStyles.Any));
            }
            else
            {
              redaka[4] = "";
            }

            if (item["Mi"].ToString() != "")
            {
              redaka[5] = string.Format("{0:0.0}", decimal.Parse(item["Mi"].ToString(), System.Globalization.NumberStyles.Any));
            }
            else
            {
              redaka[5] = "";
            }

            if (item["D"].ToString() != "")
            {
              redaka[6] = string.Format("{0:0.0}", decimal.Parse(item["D"].ToString(), System.Globalization.NumberStyles.Any));
            }
            else
            {
              redaka[6] = "";
            }

            dgvIC.Rows.Add(redaka);
          }

          // Sorting is disabled so the row order stays aligned with the intersection indices used
          // below.
          foreach (DataGridViewColumn item in dgvIC.Columns)
          {
            item.SortMode = DataGridViewColumnSortMode.NotSortable;
          }

          float p, psat;
          // Intersection indices for the same month, used only to pick rows to colour red.
          var listaSjecista = SelectedGradjevniDio.LogProracunDifuzije.DohvatiListuSjecista(mjesec.Id);

          int index = 0;

          foreach (DataGridViewRow item in dgvIC.Rows)
          {
            p = 0.0f;
            psat = 0.0f;

            float.TryParse(item.Cells["P"].Value.ToString(), out p);
            float.TryParse(item.Cells["Psat"].Value.ToString(), out psat);

            // The list is offset by one against grid rows: a list entry k marks grid row k + 1, so
            // entry 0 colours the second row and the first row is never coloured.
            if (listaSjecista.Contains(index - 1))
            {
              DataGridViewCellPainter.PainDataGridViewRowCellText(item, Color.Red);
            }

            index++;
          }

          // Called once all headers are in place; they carry <sub> markup such as Θ<sub>n</sub>.
          ControlTextEnricher.Instance.EnrichControlText(this.dgvIC, false);
        }
      }
      // Runs even when the grid was left empty, so widths are always recomputed after a rebuild.
      SetMaxWidth();
      ResizeDataGridView(dgvIC);
    }

    /// <summary>
    /// Metoda koja puni dgvDifuzija, skinuta dio koda u metodu
    /// </summary>
    /// <param name="option">opcija prikaza proracuna: sjecište, bez sjecista, prikaz f > f rsi</param>
    private void FillDgvDifuzija(int option)
    {
      // Builds the fRsi grid. For ordinary elements the layout depends on option: 1 gives ten
      // columns, 2 gives eight, 3 and 4 share an eleven-column layout with n, and any other value
      // leaves the grid empty. Lightweight elements get an opening-based table instead. Callers
      // must ensure the element's log is not null; OsvjeziPrikaz does.
      dgvDifuzija.SuspendLayout();
      dgvDifuzija.Columns.Clear();
      dgvDifuzija.Rows.Clear();

      // All rebuilding, and the matching ResumeLayout, happen only with a selected element.
      if (SelectedGradjevniDio != null)
      {
        // puno dgv za obicne građevne dijelove
        if (!SelectedGradjevniDio.LogProracunDifuzije.ChkLightweight)
        {
          // With no FRsiTable the grid keeps no columns, and the width and resize steps below
          // still run.
          if (SelectedGradjevniDio.LogProracunDifuzije.FRsiTable != null)
          {
            // detaljni prikaz sjecišta

            switch (option)
            {
              // Sjecište
              case 1:
                dgvDifuzija.Columns.Add("Mjesec", "Mjesec");
                dgvDifuzija.Columns["Mjesec"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvDifuzija.Columns["Mjesec"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgvDifuzija.Columns.Add("Theta_e", "Θ<sub>e</sub>");
                dgvDifuzija.Columns["Theta_e"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDifuzija.Columns["Theta_e"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgvDifuzija.Columns.Add("Fi_e", "Φ<sub>e</sub>");
                dgvDifuzija.Columns["Fi_e"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDifuzija.Columns["Fi_e"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                dgvDifuzija.Columns.Add("P_e", "p<sub>e</sub>");
                dgvDifuzija.Columns["P_e"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDifuzija.Columns["P_e"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                dgvDifuzija.Columns.Add("Delta_p", "Δp");
                dgvDifuzija.Columns["Delta_p"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDifuzija.Columns["Delta_p"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

                dgvDifuzija.Columns.Add("P_i", "p<sub>i</sub>");
                dgvDifuzija.Columns["P_i"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDifuzija.Columns["P_i"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgvDifuzija.Columns.Add("P_sat", "p<sub>sat</sub>(Θ<sub>si</sub>)");
                dgvDifuzija.Columns["P_sat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDifuzija.Columns["P_sat"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgvDifuzija.Columns.Add("Theta_si_min", "Θ<sub>si, min</sub>");
                dgvDifuzija.Columns["Theta_si_min"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDifuzija.Columns["Theta_si_min"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgvDifuzija.Columns.Add("Theta_i", "Θ<sub>i</sub>");
                dgvDifuzija.Columns["Theta_i"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDifuzija.Columns["Theta_i"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgvDifuzija.Columns.Add("fRsi", "f<sub>Rsi</sub>");
                dgvDifuzija.Columns["fRsi"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDifuzija.Columns["fRsi"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Reused row buffer, copied by Rows.Add on each pass, sized to the ten columns
                // above.
                string[] redakUlaznaMjesec1 = new string[10];
                int rowCounterMjesec1 = 1;
                // With LaganiGradjevniDio set only the first table row is shown, labelled "Svi
                // mjeseci": the counter starts at 1, becomes 2 after the first row, and the next
                // pass breaks.
                foreach (DataRow item in SelectedGradjevniDio.LogProracunDifuzije.FRsiTable.Rows)
                {
                  if (SelectedGradjevniDio.LogProracunDifuzije.LaganiGradjevniDio)
                  {
                    if (rowCounterMjesec1 > 1)
                    {
                      break;
                    }
                  }

                  if (SelectedGradjevniDio.LogProracunDifuzije.LaganiGradjevniDio)
                  {
                    redakUlaznaMjesec1[0] = "Svi mjeseci";
                  }
                  else
                  {
                    redakUlaznaMjesec1[0] = item["Mjesec"].ToString();
                  }

                  // Formatting per column: temperatures with one decimal, relative humidity with
                  // two, pressures as whole numbers, e.g. 1402.6 becomes "1403".
                  redakUlaznaMjesec1[1] = string.Format("{0:0.0}", Convert.ToDouble(item["Theta_e"]));
                  redakUlaznaMjesec1[2] = string.Format("{0:0.00}", Convert.ToDouble(item["Fi_e"]));
                  redakUlaznaMjesec1[3] = string.Format("{0:0}", Convert.ToDouble(item["P_e"]));
                  redakUlaznaMjesec1[4] = string.Format("{0:0}", Convert.ToDouble(item["Delta_p"]));
                  redakUlaznaMjesec1[5] = string.Format("{0:0}", Convert.ToDouble(item["P_i"]));
                  redakUlaznaMjesec1[6] = string.Format("{0:0}", Convert.ToDouble(item["P_sat"]));
                  redakUlaznaMjesec1[7] = string.Format("{0:0.0}", Convert.ToDouble(item["Theta_si_min"]));
                  redakUlaznaMjesec1[8] = string.Format("{0:0.0}", Convert.ToDouble(item["Theta_i"]));
                  // A zero or negative fRsi is shown as "-" rather than a number; a positive 0.734
                  // shows as "0.73".
                  if (Convert.ToDouble(item["fRsi"]) <= 0)
                  {
                    redakUlaznaMjesec1[9] = "-";
                  }
                  else
                  {
                    redakUlaznaMjesec1[9] = string.Format("{0:0.00}", Convert.ToDouble(item["fRsi"]));
                  }

                  rowCounterMjesec1++;

                  dgvDifuzija.Rows.Add(redakUlaznaMjesec1);
                }
                break;

              // Sve
              case 2:
                // The option 2 layout swaps external humidity and pressure columns for internal
                // humidity Fi_i and has no Delta_p column.
                dgvDifuzija.Columns.Add("Mjesec", "Mjesec");
                dgvDifuzija.Columns["Mjesec"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                dgvDifuzija.Columns.Add("Theta_e", "Θ<sub>e</sub>");
                dgvDifuzija.Columns["Theta_e"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvDifuzija.Columns.Add("Theta_i", "Θ<sub>i</sub>");
                dgvDifuzija.Columns["Theta_i"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvDifuzija.Columns.Add("Fi_i", "Φ<sub>i</sub>");
                dgvDifuzija.Columns["Fi_i"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvDifuzija.Columns.Add("Theta_si_min", "Θ<sub>si, min</sub>");
                dgvDifuzija.Columns["Theta_si_min"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvDifuzija.Columns.Add("P_i", "p<sub>i</sub>");
                dgvDifuzija.Columns["P_i"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvDifuzija.Columns.Add("P_sat", "p<sub>sat</sub>(Θ<sub>si</sub>)");
                dgvDifuzija.Columns["P_sat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvDifuzija.Columns.Add("fRsi", "f<sub>Rsi</sub>");
                dgvDifuzija.Columns["fRsi"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                string[] redakUlazna = new string[8];
                int rowCounterSveTocke = 1;
                foreach (DataRow item in SelectedGradjevniDio.LogProracunDifuzije.FRsiTable.Rows)
                {
                  if (SelectedGradjevniDio.LogProracunDifuzije.LaganiGradjevniDio)
                  {
                    if (rowCounterSveTocke > 1)
                    {
                      break;
                    }
                  }

                  if (SelectedGradjevniDio.LogProracunDifuzije.LaganiGradjevniDio)
                  {
                    redakUlazna[0] = "Svi mjeseci";
                  }
                  else
                  {
                    redakUlazna[0] = item["Mjesec"].ToString();
                  }

                  redakUlazna[1] = string.Format("{0:0.0}", Convert.ToDouble(item["Theta_e"].ToString()));
                  redakUlazna[2] = string.Format("{0:0.0}", Convert.ToDouble(item["Theta_i"].ToString()));
                  redakUlazna[3] = string.Format("{0:0.00}", Convert.ToDouble(item["Fi_i"].ToString()));
                  redakUlazna[4] = string.Format("{0:0.0}", Convert.ToDouble(item["Theta_si_min"].ToString()));
                  redakUlazna[5] = string.Format("{0:0}", Convert.ToDouble(item["P_i"].ToString()));
                  redakUlazna[6] = string.Format("{0:0}", Convert.ToDouble(item["P_sat"].ToString()));
                  if (Convert.ToDouble(item["fRsi"]) <= 0)
                  {
                    redakUlazna[7] = "-";
                  }
                  else
                  {
                    redakUlazna[7] = string.Format("{0:0.00}", Convert.ToDouble(item["fRsi"]));
                  }

                  rowCounterSveTocke++;

                  dgvDifuzija.Rows.Add(redakUlazna);
                }
                break;

              // Prikaz mjeseci r od 11 do 15
              case 3:
              // Prikaz mjeseci fi od 16 do 25
              case 4:

                // Options 3 and 4 share this layout; it is the option 1 layout plus the n column
                // between P_e and Delta_p.
                dgvDifuzija.Columns.Add("Mjesec", "Mjesec");
                dgvDifuzija.Columns["Mjesec"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                dgvDifuzija.Columns.Add("Theta_e", "Θ<sub>e</sub>");
                dgvDifuzija.Columns["Theta_e"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvDifuzija.Columns.Add("Fi_e", "Φ<sub>e</sub>");
                dgvDifuzija.Columns["Fi_e"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvDifuzija.Columns.Add("P_e", "p<sub>e</sub>");
                dgvDifuzija.Columns["P_e"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvDifuzija.Columns.Add("n", "n");
                dgvDifuzija.Columns["n"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvDifuzija.Columns.Add("Delta_p", "Δp");
                dgvDifuzija.Columns["Delta_p"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvDifuzija.Columns.Add("P_i", "p<sub>i</sub>");
                dgvDifuzija.Columns["P_i"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvDifuzija.Columns.Add("P_sat", "p<sub>sat</sub>(Θ<sub>si</sub>)");
                dgvDifuzija.Columns["P_sat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvDifuzija.Columns.Add("Theta_si_min", "Θ<sub>si, min</sub>");
                dgvDifuzija.Columns["Theta_si_min"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvDifuzija.Columns.Add("Theta_i", "Θ<sub>i</sub>");
                dgvDifuzija.Columns["Theta_i"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvDifuzija.Columns.Add("fRsi", "f<sub>Rsi</sub>");
                dgvDifuzija.Columns["fRsi"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // Eleven entries, matching the eleven columns; n is shown with one decimal.
                string[] redakUlaznaTocke = new string[11];
                int rowCounterTocke = 1;
                foreach (DataRow item in SelectedGradjevniDio.LogProracunDifuzije.FRsiTable.Rows)
                {
                  if (SelectedGradjevniDio.LogProracunDifuzije.LaganiGradjevniDio)
                  {
                    if (rowCounterTocke > 1)
                    {
                      break;
                    }
                  }

                  if (SelectedGradjevniDio.LogProracunDifuzije.LaganiGradjevniDio)
                  {
                    redakUlaznaTocke[0] = "Svi mjeseci";
                  }
                  else
                  {
                    redakUlaznaTocke[0] = item["Mjesec"].ToString();
                  }

                  redakUlaznaTocke[1] = string.Format("{0:0.0}", Convert.ToDouble(item["Theta_e"]));
                  redakUlaznaTocke[2] = string.Format("{0:0.00}", Convert.ToDouble(item["Fi_e"]));
                  redakUlaznaTocke[3] = string.Format("{0:0}", Convert.ToDouble(item["P_e"]));
                  redakUlaznaTocke[4] = string.Format("{0:0.0}", Convert.ToDouble(item["n"]));
                  redakUlaznaTocke[5] = string.Format("{0:0}", Convert.ToDouble(item["Delta_p"]));
                  redakUlaznaTocke[6] = string.Format("{0:0}", Convert.ToDouble(item["P_i"]));
                  redakUlaznaTocke[7] = string.Format("{0:0}", Convert.ToDouble(item["P_sat"]));
                  redakUlaznaTocke[8] = string.Format("{0:0.0}", Convert.ToDouble(item["Theta_si_min"]));
                  redakUlaznaTocke[9] = string.Format("{0:0.0}", Convert.ToDouble(item["Theta_i"]));
                  if (Convert.ToDouble(item["fRsi"]) <= 0)
                  {
                    redakUlaznaTocke[10] = "-";
                  }
                  else
                  {
                    redakUlaznaTocke[10] = string.Format("{0:0.00}", Convert.ToDouble(item["fRsi"]));
                  }

                  rowCounterTocke++;

                  dgvDifuzija.Rows.Add(redakUlaznaTocke);
                }
                break;

              default:
                break;
            }
          }
        }
        // puni se dgv za lagane građevne dijelove
        else
        {
          // Lightweight elements show fRsi per opening instead of per month, with the element's
          // openings first and the zone's openings after them.
          DataTable lightweightTable = SelectedGradjevniDio.LogProracunDifuzije.LightweightTable;

          if (lightweightTable != null)
          {
            dgvDifuzija.Columns.Add("NazivOtvora", "Naziv otvora");
            dgvDifuzija.Columns["NazivOtvora"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvDifuzija.Columns["NazivOtvora"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvDifuzija.Columns.Add("fRsi", "f<sub>Rsi</sub>");
            dgvDifuzija.Columns["fRsi"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDifuzija.Columns["fRsi"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvDifuzija.Columns.Add("fRsiMax", "f<sub>Rsi,max</sub>");
            dgvDifuzija.Columns["fRsiMax"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDifuzija.Columns["fRsiMax"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvDifuzija.Columns.Add("Theta_min", "Θ<sub>min</sub>");
            dgvDifuzija.Columns["Theta_min"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDifuzija.Columns["Theta_min"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Fixed rows used as a spacer, section headings and a placeholder; each has one entry
            // per column.
            string[] razmaknica = new string[] { "", "", "", "" };
            string[] otvoriGradjevnogDijelaHeader = new string[] { "Otvori građevnog dijela", "", "", "" };
            string[] nemaOtvoraPodaci = new string[] { "-", "-", "-", "-" };
            dgvDifuzija.Rows.Add(otvoriGradjevnogDijelaHeader);
            // Bolds the heading cell of the row just added, found as the last row.
            dgvDifuzija.Rows[dgvDifuzija.RowCount - 1].Cells[0].Style.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            string[] ulazniRedak = new string[4];

            // Values from the opening table are shown as their raw strings, without number
            // formatting.
            if (lightweightTable.Rows.Count > 0)
            {
              foreach (DataRow row in lightweightTable.Rows)
              {
                ulazniRedak[0] = row["Otvor"].ToString();
                ulazniRedak[1] = row["fRsi"].ToString();
                ulazniRedak[2] = row["fRsiMax"].ToString();
                ulazniRedak[3] = row["Theta_min"].ToString();

                dgvDifuzija.Rows.Add(ulazniRedak);
              }
            }
            else
            {
              // With no openings a single row of dashes keeps the section visible.
              dgvDifuzija.Rows.Add(nemaOtvoraPodaci);
            }

            // The zone section appears only when the zone has a table with at least one row,
            // preceded by a blank spacer row and a bold heading.
            var zonaLightweightTable = SelectedGradjevniDio.Zona.LightweightTable;

            if (zonaLightweightTable != null && zonaLightweightTable.Rows.Count > 0)
            {
              dgvDifuzija.Rows.Add(razmaknica);
              string[] otvorZone = new string[] { "Otvori zone", "", "", "" };
              dgvDifuzija.Rows.Add(otvorZone);
              dgvDifuzija.Rows[dgvDifuzija.RowCount - 1].Cells[0].Style.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
              string[] zonaRedak = new string[4];
              foreach (DataRow row in zonaLightweightTable.Rows)
              {
                zonaRedak[0] = row["Otvor"].ToString();
                zonaRedak[1] = row["fRsi"].ToString();
                zonaRedak[2] = row["fRsiMax"].ToString();
                zonaRedak[3] = row["Theta_min"].ToString();

                dgvDifuzija.Rows.Add(zonaRedak);
              }
            }
          }
        }

        // Sorting is turned off so PaintRows can treat row positions as month indices.
        foreach (DataGridViewColumn item in dgvDifuzija.Columns)
        {
          item.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        ControlTextEnricher.Instance.EnrichControlText(dgvDifuzija, false);
        dgvDifuzija.Refresh();
        SetMaxWidth();
        ResizeDataGridView(dgvDifuzija);
        // Pairs with SuspendLayout at the top; true forces the pending layout to run now.
        dgvDifuzija.ResumeLayout(true);
      }
    }

    /// <summary>
    /// The result label text always comes from the log; it is green only when diffusion is possible
    /// and the check passes, and dark red in every other case.
    /// </summary>
    private void FillLabels()
    {
      if (SelectedGradjevniDio != null && SelectedGradjevniDio.LogProracunDifuzije != null)
      {
        if (SelectedGradjevniDio.LogProracunDifuzije.DifuzijaMoguca)
        {
          if (SelectedGradjevniDio.LogProracunDifuzije.ChkZadovoljavaDifuzija)
          {
            lblZadovoljava.Text = SelectedGradjevniDio.LogProracunDifuzije.Zadovoljava;
            lblZadovoljava.ForeColor = Color.DarkGreen;

          }
          else
          {
            lblZadovoljava.Text = SelectedGradjevniDio.LogProracunDifuzije.Zadovoljava;
            lblZadovoljava.ForeColor = Color.DarkRed;
          }
        }
        else
        {
          lblZadovoljava.Text = SelectedGradjevniDio.LogProracunDifuzije.Zadovoljava;
          lblZadovoljava.ForeColor = Color.DarkRed;
        }

        lblDozvoljeniFRsi.Text = SelectedGradjevniDio.LogProracunDifuzije.StrDozvoljeniFRsi;
        lblIzracunatiFRsi.Text = SelectedGradjevniDio.LogProracunDifuzije.StrIzracunatiFRsi;
      }
    }

    /// <summary>
    /// Marks failing rows in red. Ordinary elements use the critical month list from the log;
    /// lightweight elements compare the two fRsi columns row by row.
    /// </summary>
    private void PaintRows()
    {

      if (SelectedGradjevniDio != null && SelectedGradjevniDio.LogProracunDifuzije != null)
      {
        // obican gradjevni dio
        if (!SelectedGradjevniDio.LogProracunDifuzije.ChkLightweight)
        {
          // The list values are used directly as grid row indices, so index 0 is the first month
          // row.
          List<int> listaKriticnihMjeseci = SelectedGradjevniDio.LogProracunDifuzije.GetKriticneMjesece();
          // If the list has more entries than the grid has rows, nothing is coloured; for example
          // one "Svi mjeseci" row with three critical entries leaves the grid uncoloured.
          if (listaKriticnihMjeseci.Count <= dgvDifuzija.Rows.Count)
          {
            foreach (int item in listaKriticnihMjeseci)
            {
              DataGridViewCellPainter.PainDataGridViewRowCellText(dgvDifuzija.Rows[item], Color.Red);
            }
          }
        }
        // lagani gradjevni dijelovi
        else
        {
          // Every row is checked, including headings, spacers and dash rows; their texts do not
          // parse, both values stay 0, and they are not coloured.
          foreach (DataGridViewRow item in dgvDifuzija.Rows)
          {
            float fRsi = 0.0f;
            float fRsiMax = 0.0f;
            float.TryParse(item.Cells["fRsi"].Value.ToString(), out fRsi);
            float.TryParse(item.Cells["fRsiMax"].Value.ToString(), out fRsiMax);
            // A row is red when the required value exceeds the reached one, e.g. fRsi "0.65" and
            // fRsiMax "0.72".
            if (fRsiMax > fRsi)
            {
              DataGridViewCellPainter.PainDataGridViewRowCellText(item, Color.Red);
            }
          }
        }

      }
    }

    /// <summary>
    /// Fills the moisture tab. It assumes a selected element with a calculation log, which
    /// OsvjeziPrikaz guarantees. When condensation is forbidden nothing here changes, and HideTabs
    /// removes the tab anyway.
    /// </summary>
    private void FillIsparavanje()
    {
      if (!SelectedGradjevniDio.VrstaGradjevnogDijela.ChkUnutarnjaKondenzacijaZabrana)
      {
        // The grid is bound to the log's table, so its columns come from that table and are
        // renamed below.
        dgvVlaga.DataSource = SelectedGradjevniDio.LogProracunDifuzije.TablicaIsparavanja;

        // Passing the check shows a green status and hides the reasons; failing it shows a red
        // status and the log's list of reasons.
        if (SelectedGradjevniDio.LogProracunDifuzije.DifuzijaMoguca)
        {
          if (SelectedGradjevniDio.LogProracunDifuzije.VlagaZadovoljava)
          {
            lblStatusVlaga.ForeColor = Color.DarkGreen;
            lblStatusVlaga.Text = SelectedGradjevniDio.LogProracunDifuzije.StrVlagaZadovoljava;
            lblRazlozi.Visible = false;
            lblPopisRazloga.Visible = false;
          }
          else
          {
            lblStatusVlaga.ForeColor = Color.DarkRed;
            lblStatusVlaga.Text = SelectedGradjevniDio.LogProracunDifuzije.StrVlagaZadovoljava;
            lblRazlozi.Visible = true;
            lblPopisRazloga.Visible = true;
            lblPopisRazloga.Text = SelectedGradjevniDio.LogProracunDifuzije.PopisRazloga;
          }
        }

        // Headers: column 0 becomes "Mjesec"; each odd column and the one after it form a pair, so
        // columns 1 and 2 get gc1 and Ma1, columns 3 and 4 get gc2 and Ma2, and so on. The columns
        // after the first must come in pairs.
        if (dgvVlaga.Columns.Count > 0)
        {
          int mjesec = 1;
          for (int i = 0; i < dgvVlaga.Columns.Count; i++)
          {
            if (i == 0)
            {
              dgvVlaga.Columns[i].HeaderText = "Mjesec";
            }
            else
            {
              if (i % 2 == 1)
              {
                dgvVlaga.Columns[i].HeaderText = "g<sub>c" + mjesec + "</sub>";
                dgvVlaga.Columns[i + 1].HeaderText = "M<sub>a" + mjesec + "</sub>";
                mjesec++;
              }
              dgvVlaga.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            dgvVlaga.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
          }
        }

        // Runs after the headers above are set, since they contain <sub> markup.
        ControlTextEnricher.Instance.EnrichControlText(this.dgvVlaga, false);

        // vrijednosti se prikazuju s pet decimala
        if (dgvVlaga.Columns.Count > 0)
        {
          // Every cell from the second column on is replaced by its text with five decimals and
          // group separators; text that does not parse becomes "0.00000".
          float p = 0.0f;
          for (int i = 1; i < dgvVlaga.Columns.Count; i++)
          {
            for (int j = 0; j < dgvVlaga.Rows.Count; j++)
            {
              p = 0.0f;

              float.TryParse(dgvVlaga[i, j].Value.ToString(), out p);
              // Example: a cell holding 0.0001234 is shown as "0.00012".
              dgvVlaga[i, j].Value = p.ToString("N5");
            }
          }
        }
      }
    }

    /// <summary>
    /// Lets other code choose the condensation month. Checking a button raises CheckedChanged,
    /// which redraws the IC table and graphs; a number outside 1 to 12, or a button that is already
    /// checked, changes nothing.
    /// </summary>
    public void CheckMjesecRadiobutton(int redniBroj)
    {
      switch (redniBroj)
      {
        case 1:
          radioMjesec1.Checked = true;
          break;
        case 2:
          radioMjesec2.Checked = true;
          break;
        case 3:
          radioMjesec3.Checked = true;
          break;
        case 4:
          radioMjesec4.Checked = true;
          break;
        case 5:
          radioMjesec5.Checked = true;
          break;
        case 6:
          radioMjesec6.Checked = true;
          break;
        case 7:
          radioMjesec7.Checked = true;
          break;
        case 8:
          radioMjesec8.Checked = true;
          break;
        case 9:
          radioMjesec9.Checked = true;
          break;
        case 10:
          radioMjesec10.Checked = true;
          break;
        case 11:
          radioMjesec11.Checked = true;
          break;
        case 12:
          radioMjesec12.Checked = true;
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// The list form's selection is adopted only while that form is visible and has an element; in
    /// every other case this form's selection becomes null, which clears its display.
    /// </summary>
    private void HandleSelectedGradjevniDio()
    {
      if (uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.Visible
                && uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedGradjevniDio != null)
      {
        SelectedGradjevniDio = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedGradjevniDio;
      }
      else
      {
        SelectedGradjevniDio = null;
      }
    }

    /// <summary>
    /// Both graphs are drawn from the selected element's log for month mj; callers must make sure
    /// an element is selected.
    /// </summary>
    private void RefreshGraphs(int mj)
    {
      ComGrafTemperature.CrtajGraf(this.SelectedGradjevniDio.LogProracunDifuzije, mj);
      ComGrafEI1.CrtajGraf(this.SelectedGradjevniDio.LogProracunDifuzije, mj);
    }

    /// <summary>
    /// Recomputes width Tags and resizes all three grids, but only while this form is visible and
    /// current.
    /// </summary>
    private void ResizeDatagridViews()
    {
      if (Visible && CurrentForm == this)
      {
        SetMaxWidth();
        ResizeDataGridView(dgvDifuzija);
        ResizeDataGridView(dgvIC);
        ResizeDataGridView(dgvVlaga);

        // Right-aligns each status label with its grid's right edge: a grid at x 12 with width 545
        // and a label 77 wide puts the label at 480.
        lblStatusVlaga.Left = dgvVlaga.Left + dgvVlaga.Width - lblStatusVlaga.Width;
        lblZadovoljava.Left = dgvDifuzija.Left + dgvDifuzija.Width - lblZadovoljava.Width;
      }
    }

    /// <summary>
    /// Raises SelectedGradjevniDioChanged unless nobody listens or the application is closing, so
    /// no refresh runs during shutdown.
    /// </summary>
    public void OnSelectedGradjevniDioChanged()
    {
      if (SelectedGradjevniDioChanged != null && SharedGlobals.Instance.ApplicationState != AppState.Closing)
      {
        SelectedGradjevniDioChanged(this, null);
      }
    }
    #endregion

    /// <summary>
    /// Removes the handlers attached in SubscribeEvents so a closed form stops reacting to
    /// selection and form events.
    /// </summary>
    private void frmProracunDifuzije_FormClosing(object sender, FormClosingEventArgs e)
    {
      UnSubscribeEvents();
    }

    /// <summary>
    /// Attaches the handlers that drive refreshes; called from the Load handler and paired with
    /// UnSubscribeEvents on closing.
    /// </summary>
    protected override void SubscribeEvents()
    {
      FormSelected += frmProracunDifuzije_FormSelected;
      SelectedGradjevniDioChanged += frmProracunDifuzije_SelectedGradjevniDioChanged;
    }

    protected override void UnSubscribeEvents()
    {
      FormSelected -= frmProracunDifuzije_FormSelected;
      SelectedGradjevniDioChanged -= frmProracunDifuzije_SelectedGradjevniDioChanged;
    }

    /// <summary>
    /// Closing raises FormClosing, which unsubscribes the form's handlers.
    /// </summary>
    private void btnZatvori_Click(object sender, EventArgs e)
    {
      Close();
    }
  }
}
