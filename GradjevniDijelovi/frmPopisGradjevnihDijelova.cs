/*
 * Lists the building parts (GradjevniDio) of the active zone in the upper grid and the layers
 * (Sloj) of the selected part in the lower grid. Grid clicks, selection changes and picks in the
 * graphic view all feed the SelectedGradjevniDio and SelectedSloj setters. These move event
 * subscriptions onto the chosen objects and raise the static change events, whose handlers rebind
 * the layer grid, set Properties and close companion forms that do not apply. The _slojRefresh
 * flag is cleared whenever the code itself changes a grid's binding or selection, so the grid
 * handlers do not write back into the selection. After each rebinding the paint methods refill the
 * status images and the colour of the U column.
 */
using BasicLibrary;
using Basics;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Proracuni.GradjevniDijelovi;
using Materijali;
using Proracuni.Zone;
using SharedUI;

namespace GradjevniDijelovi
{
  [GlavniProjektVisible(true)]
  [EnergetskiCertifikatVisible(true)]
  public partial class frmPopisGradjevnihDijelova : CommonFormElements
  {
    /// <summary>
    /// Created on first read of GrafickiPrikaz; SubscribeEvents reads it, so it exists from then
    /// on.
    /// </summary>
    private comGradjevniDio _grafickiPrikaz;
    /// <summary>
    /// Assigned only through the private SelectedGradjevniDio setter, which keeps the event
    /// subscriptions in step with this field.
    /// </summary>
    private GradjevniDio _selectedGradjevniDio;
    private ucVrstaGradjevnogDijela _ucVrstaGradjevnogDijela;
    private UcHeterogeniSloj _ucHeterogeniSloj;
    private UcKosaIzolacija _ucKosaIzolacija;
    private UcMaterijalOpis _ucMaterijalOpis;
    /// <summary>
    /// Null means the selected part itself, not a layer, is the Properties target (see
    /// frmPopisGradjevnihDijelova_SelectedSlojChange).
    /// </summary>
    private Sloj _selectedSloj;

    public BindingSource GradjevniDijeloviCollectionBindingSource
    {
      get 
      {
        return gradjevniDijeloviCollectionBindingSource;
      }
    }

    public BindingSource SlojCollectionBindingSource
    {
      get
      {
        return slojeviCollectionBindingSource;
      }
    }

    /// <summary>
    /// Lazily creates one instance and returns the same one after that, so SubscribeEvents and
    /// UnSubscribeEvents attach to and detach from the same object.
    /// </summary>
    public comGradjevniDio GrafickiPrikaz
    {
      get
      {
        if (_grafickiPrikaz == null)
        {
          _grafickiPrikaz = new comGradjevniDio();
        }
        return _grafickiPrikaz;
      }
    }

    public GradjevniDio SelectedGradjevniDio
    {
      get
      {
        return _selectedGradjevniDio;
      }
      // On a real change, unhooks all nine handlers from the old part (including its Slojevi and
      // LogProracunU) and hooks the same nine onto the new one. Any handler added here needs a
      // matching removal, or a deselected part keeps calling into this form. The change event is
      // raised even when the same part is assigned again, so doing that still rebinds the layer
      // grid.
      private set
      {
        if (_selectedGradjevniDio != value)
        {
          if (_selectedGradjevniDio != null)
          {
            _selectedGradjevniDio.ProracunChange -= new EventHandler(SelectedGradjevniDio_ProracunChange);
            _selectedGradjevniDio.VisualChange -= new EventHandler(SelectedGradjevniDio_VisualChange);
            _selectedGradjevniDio.Slojevi.RedoslijedChanged -= new EventHandler(Slojevi_RedoslijedChanged);
            _selectedGradjevniDio.Slojevi.CollectionChanged -= new EventHandler(Slojevi_CollectionChanged);
            _selectedGradjevniDio.ProracunDifuzijeChanged -= new EventHandler(LogProracunDifuzije_ProracunDifuzijeChanged);
            _selectedGradjevniDio.ErrorsListChanged -= new EventHandler(SelectedGradjevniDio_ErrorsListChanged);
            _selectedGradjevniDio.SlojAdded -= new EventHandler(Slojevi_ObjectAdded);
            _selectedGradjevniDio.SlojRemoved -= new EventHandler(Slojevi_ObjectRemoved);
            _selectedGradjevniDio.LogProracunU.UChanged -= new EventHandler(LogProracunU_UChanged);
          }
          _selectedGradjevniDio = value;
          if (_selectedGradjevniDio != null)
          {
            _selectedGradjevniDio.ProracunChange += new EventHandler(SelectedGradjevniDio_ProracunChange);
            _selectedGradjevniDio.VisualChange += new EventHandler(SelectedGradjevniDio_VisualChange);
            _selectedGradjevniDio.Slojevi.RedoslijedChanged += new EventHandler(Slojevi_RedoslijedChanged);
            _selectedGradjevniDio.Slojevi.CollectionChanged += new EventHandler(Slojevi_CollectionChanged);
            _selectedGradjevniDio.ProracunDifuzijeChanged += new EventHandler(LogProracunDifuzije_ProracunDifuzijeChanged);
            _selectedGradjevniDio.ErrorsListChanged += new EventHandler(SelectedGradjevniDio_ErrorsListChanged);
            _selectedGradjevniDio.SlojAdded += new EventHandler(Slojevi_ObjectAdded);
            _selectedGradjevniDio.SlojRemoved += new EventHandler(Slojevi_ObjectRemoved);
            _selectedGradjevniDio.LogProracunU.UChanged += new EventHandler(LogProracunU_UChanged);
          }
        }
        OnSelectedGradjevniDioChange();
      }
    }

    public Sloj SelectedSloj
    {
      get
      {
        return _selectedSloj;
      }
      // Unlike the part setter, this raises SelectedSlojChange only when the value actually
      // changes.
      set
      {
        if (_selectedSloj != value)
        {
          if (_selectedSloj != null)
          {
            _selectedSloj.ErrorsListChanged -= new EventHandler(SelectedSloj_ErrorsListChanged);
          }
          _selectedSloj = value;
          if (_selectedSloj != null)
          {
            _selectedSloj.ErrorsListChanged += new EventHandler(SelectedSloj_ErrorsListChanged);
          }
          OnSelectedSlojChange();
        }
      }
    }

    public ucVrstaGradjevnogDijela UcVrstaGradjevnogDijela
    {
      get
      {
        // The VrstaGradjevnogDijelaChanged handler is attached once, when the control is first
        // created.
        if (_ucVrstaGradjevnogDijela == null)
        {
          _ucVrstaGradjevnogDijela = new ucVrstaGradjevnogDijela();
          _ucVrstaGradjevnogDijela.VrstaGradjevnogDijelaChanged += new EventHandler(UcVrstaGradjevnogDijela_VrstaGradjevnogDijelaChanged);
        }
        return _ucVrstaGradjevnogDijela;
      }
    }
    
    public UcHeterogeniSloj UcHeterogeniSloj
    {
      get
      {
        if (_ucHeterogeniSloj == null)
        {
          _ucHeterogeniSloj = new UcHeterogeniSloj();
        }
        return _ucHeterogeniSloj;
      }
      // Setting null makes the next read create a fresh control.
      set
      {
        _ucHeterogeniSloj = value;
      }
    }

    public UcKosaIzolacija UcKosaIzolacija
    {
      get
      {
        if (_ucKosaIzolacija == null)
        {
          _ucKosaIzolacija = new UcKosaIzolacija();
        }
        return _ucKosaIzolacija;
      }
      set
      {
        _ucKosaIzolacija = value;
      }
    }
        
    public UcMaterijalOpis UcMaterijalOpis
    {
      get
      {
        if (_ucMaterijalOpis == null)
        {
          _ucMaterijalOpis = new UcMaterijalOpis();
        }
        return _ucMaterijalOpis;
      }
    }

    public frmPopisGradjevnihDijelova(uiGradjevniDijelovi uiGradjevniDijelovi)
    {
      formSetUp(uiGradjevniDijelovi);
    }

    public frmPopisGradjevnihDijelova(uiGradjevniDijelovi uiGradjevniDijelovi, int formIndex, int formCount)
    {
      // Stores the form's position and count before setup, so they are already set while
      // InitializeComponent and OnLoad run.
      this.formIndex = formIndex;
      this.formCount = formCount;
      formSetUp(uiGradjevniDijelovi);
    }

    /// <summary>
    /// ui and ChildForm are set before InitializeComponent builds the controls. OnLoad is called
    /// directly so the zone's parts are bound at construction. SetMaxWidth must run after
    /// InitializeComponent, because it indexes the designer's columns.
    /// </summary>
    void formSetUp(uiGradjevniDijelovi uiGradjevniDijelovi)
    {
      ui = uiGradjevniDijelovi;
      ChildForm = this;
      InitializeComponent();
      dgvGradjevniDijelovi.ClearSelection();
      dgvSlojevi.ClearSelection();
      OnLoad(null);
      SetMaxWidth();
    }

    /// <summary>
    /// The two selection events are static, so each subscribed instance receives changes raised by
    /// any instance. Each line here is matched by a removal in UnSubscribeEvents.
    /// </summary>
    protected override void SubscribeEvents()
    {
      base.SubscribeEvents();
      frmPopisGradjevnihDijelova.SelectedGradjevniDioChange += new EventHandler(frmPopisGradjevnihDijelova_SelectedGradjevniDioChange);
      frmPopisGradjevnihDijelova.SelectedSlojChange += new EventHandler(frmPopisGradjevnihDijelova_SelectedSlojChange);
      FormSelected += new EventHandler(frmPopisGradjevnihDijelova_FormSelected);
      SharedEvents.ActiveZonaChanged += Globals_ActiveZonaChanged;
      GrafickiPrikaz.GradjevniDIoGrafickiSelect += GrafickiPrikaz_GradjevniDIoGrafickiSelect;
      GradjevniDioCollection.Instance.ObjectAdded += GradjevniDioCollection_ObjectAdded;
      GradjevniDioCollection.Instance.ObjectRemoved += GradjevniDioCollection_ObjectRemoved;
      GradjevniDioCollection.Instance.PovrsinaChanged += new EventHandler(GradjevniDioCollection_PovrsinaChanged);
      GradjevniDioCollection.Instance.ErrorListChanged += GradjevniDioCollection_ErrorListChanged;
    }

    protected override void UnSubscribeEvents()
    {
      base.UnSubscribeEvents();
      frmPopisGradjevnihDijelova.SelectedGradjevniDioChange -= new EventHandler(frmPopisGradjevnihDijelova_SelectedGradjevniDioChange);
      frmPopisGradjevnihDijelova.SelectedSlojChange -= new EventHandler(frmPopisGradjevnihDijelova_SelectedSlojChange);
      FormSelected -= new EventHandler(frmPopisGradjevnihDijelova_FormSelected);
      SharedEvents.ActiveZonaChanged -= Globals_ActiveZonaChanged;
      GrafickiPrikaz.GradjevniDIoGrafickiSelect -= GrafickiPrikaz_GradjevniDIoGrafickiSelect;
      GradjevniDioCollection.Instance.ObjectAdded -= GradjevniDioCollection_ObjectAdded;
      GradjevniDioCollection.Instance.ObjectRemoved -= GradjevniDioCollection_ObjectRemoved;
      GradjevniDioCollection.Instance.PovrsinaChanged -= new EventHandler(GradjevniDioCollection_PovrsinaChanged);
      GradjevniDioCollection.Instance.ErrorListChanged -= GradjevniDioCollection_ErrorListChanged;
    }

    /// <summary>
    /// Stores a number in each column's Tag, indexed by position in the designer's Columns.AddRange
    /// order: 0–8 for the parts grid and 0–4 for the layers grid. Reordering columns in the
    /// designer changes which column gets which value.
    /// </summary>
    void SetMaxWidth()
    {
      dgvGradjevniDijelovi.Columns[0].Tag = 30;
      dgvGradjevniDijelovi.Columns[1].Tag = 5000;
      dgvGradjevniDijelovi.Columns[2].Tag = 5000;
      dgvGradjevniDijelovi.Columns[3].Tag = 120;
      dgvGradjevniDijelovi.Columns[4].Tag = 120;
      dgvGradjevniDijelovi.Columns[5].Tag = 120;
      dgvGradjevniDijelovi.Columns[6].Tag = 120;
      dgvGradjevniDijelovi.Columns[7].Tag = 120;
      dgvGradjevniDijelovi.Columns[8].Tag = 40;
      dgvSlojevi.Columns[0].Tag = 30;
      dgvSlojevi.Columns[1].Tag = 5000;
      dgvSlojevi.Columns[2].Tag = 240;
      dgvSlojevi.Columns[3].Tag = 240;
      dgvSlojevi.Columns[4].Tag = 40;
    }

    private void AddGradjevniDio()
    {
      // The new part goes into the global collection; if it raises ObjectAdded while this form is
      // visible, GradjevniDioCollection_ObjectAdded rebuilds the zone list.
      GradjevniDio gradjevniDio = new GradjevniDio();
      GradjevniDioCollection.Instance.Add(gradjevniDio);      
      uiGradjevniDijelovi.Instance.OnPropertiesChanged();

      // Makes the last row current, so the appended part becomes the selected one through the
      // SelectionChanged path.
      GradjevniDijeloviCollectionBindingSource.MoveLast();
      SharedGlobals.Instance.IdLastSelectedMaterial = 1;
    }

    public static event EventHandler SelectedGradjevniDioChange;
    /// <summary>
    /// Raised with null sender and null args, and skipped while ApplicationState is Loading, so
    /// handlers never run during loading.
    /// </summary>
    public void OnSelectedGradjevniDioChange()
    {
      if (SelectedGradjevniDioChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
      {
        SelectedGradjevniDioChange(null, null);
      }
    }
    
    public static event EventHandler SelectedSlojChange;
    public void OnSelectedSlojChange()
    {
      if (SelectedSlojChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
      {
        SelectedSlojChange(null, null);
      }
    }

    /// <summary>
    /// Finds the U column by exact header text: a header of "U(max)" does not match, and renaming
    /// the "U" header would stop the colouring. U text is red when LogProracunU.ChkZadovoljava is
    /// false. The Zadovoljava image column, found by Name, gets the part's HighestErrorImage.
    /// </summary>
    private void PaintDgvGradjevniDijeloviCells()
    {
      foreach (DataGridViewRow row in dgvGradjevniDijelovi.Rows)
      {
        foreach (DataGridViewCell cell in row.Cells)
        {
          if (cell.OwningColumn.HeaderText == "U")
          { 
            if ((row.DataBoundItem as GradjevniDio).LogProracunU.ChkZadovoljava)
            {
              DataGridViewCellPainter.PaintDataGridViewCellText(cell, SystemColors.ControlText);
            }
            else
            {
              DataGridViewCellPainter.PaintDataGridViewCellText(cell, System.Drawing.Color.Red);
            }
          }
          else if (cell.OwningColumn.Name== "Zadovoljava")
          {
            cell.Value = (row.DataBoundItem as GradjevniDio).ErrorList.HighestErrorImage;
          }
        }
      }
    }

    /// <summary>
    /// Refills the status image of each layer row; the lower grid is bound to Sloj items.
    /// </summary>
    private void PaintDgvSlojeviCells()
    {
      foreach (DataGridViewRow row in dgvSlojevi.Rows)
      {
        foreach (DataGridViewCell cell in row.Cells)
        {
          if (cell.OwningColumn.Name == "SlojZadovoljava")
          {
            cell.Value = (row.DataBoundItem as Sloj).ErrorList.HighestErrorImage;
          }
        }
      }
    }

    private void HandleComponentsDisplay()
    {
    }

    /// <summary>
    /// With a part selected, its row turns the background colour while a layer is selected and the
    /// foreground colour when none is. With no part selected, nothing changes.
    /// </summary>
    private void HandleSelectedRowColor()
    {
      if (SelectedGradjevniDio != null)
      {
        if (SelectedSloj != null)
        {
          if (dgvGradjevniDijelovi.SelectedRows.Count > 0)
          {
            dgvGradjevniDijelovi.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Basics.Settings.Instance.BackgroundSelectedRowColor;
          }
        }
        else
        {
          if (dgvGradjevniDijelovi.SelectedRows.Count > 0)
          {
            dgvGradjevniDijelovi.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Basics.Settings.Instance.ForegroundSelectedRowColor;
          }
        }
      }
    }

    private void HandleDataGridViewsVisibility()
    {
      // Hides the layer label and grid when the project type has ChkCertifikat set.
      lblSlojevi.Visible = !Proracuni.ProjectNew.logNewProject.Instance.VrstaProjekta.ChkCertifikat;
      dgvSlojevi.Visible = !Proracuni.ProjectNew.logNewProject.Instance.VrstaProjekta.ChkCertifikat;
    }

    /// <summary>
    /// Ignored while FormState is Empty or while the code itself is changing selection. MultiSelect
    /// is off, so SelectedRows holds at most one row.
    /// </summary>
    private void dgvGradjevniDijelovi_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Empty)
      {
        if (_slojRefresh)
        {
          if (dgvGradjevniDijelovi.SelectedRows.Count > 0)
          {
            SelectedGradjevniDio = dgvGradjevniDijelovi.SelectedRows[0].DataBoundItem as GradjevniDio;
          }
        }
      }
    }

    private void dgvGradjevniDijelovi_SelectionChanged(object sender, EventArgs e)
    {
      if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Empty)
      {
        if (_slojRefresh)
        {
          // The comparison avoids reassigning the same part, because the setter would raise the
          // change event again and rebind the layers.
          if (SelectedGradjevniDio != GradjevniDijeloviCollectionBindingSource.Current as GradjevniDio)
          {
            SelectedGradjevniDio = GradjevniDijeloviCollectionBindingSource.Current as GradjevniDio;
          }
        }
      }
    }

    private void dgvSlojevi_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      // A layer click counts only while some part is current in the parts binding.
      if (gradjevniDijeloviCollectionBindingSource.Current != null)
      {
        if (_slojRefresh)
        {
          SelectedSloj = slojeviCollectionBindingSource.Current as Sloj;
        }
      }
    }

    private void dgvSlojevi_SelectionChanged(object sender, EventArgs e)
    {
      if (_slojRefresh)
      {
        SelectedSloj = SlojCollectionBindingSource.Current as Sloj;
      }
    }

    /// <summary>
    /// Cleared while this form itself changes a grid's binding or selection, and set back to true
    /// right after, so the SelectionChanged and CellClick handlers leave SelectedGradjevniDio and
    /// SelectedSloj alone in that window.
    /// </summary>
    bool _slojRefresh = true;
    bool _slojSelect = true;
    
    /// <summary>
    /// Mirrors a layer picked in the graphic view into the grid. RedniBroj is treated as 1-based:
    /// RedniBroj 3 selects row index 2.
    /// </summary>
    void GrafickiPrikaz_GradjevniDIoGrafickiSelect(object sender, EventArgs e)
    {
      SelectedSloj = GrafickiPrikaz.OznaceniSloj;
      _slojRefresh = false;
      dgvSlojevi.SuspendLayout();
      dgvSlojevi.ClearSelection();
      if (dgvSlojevi.Rows.Count > 0 && SelectedSloj != null)
      {
        dgvSlojevi.Rows[SelectedSloj.RedniBroj - 1].Selected = true;
      }
      dgvSlojevi.ResumeLayout();
      _slojRefresh = true;
    }

    void Globals_ActiveZonaChanged(object sender, EventArgs e)
    {
      // Runs only while visible; a hidden form rebinds to the current zone in
      // frmPopisGradjevnihDijelova_VisibleChanged when it is shown.
      if (this.Visible)
      {
        SelectedGradjevniDio = null;
        SelectedSloj = null;
        // Both selections are null here, so the graphic is redrawn with nothing selected before
        // the new zone's list is bound.
        GrafickiPrikaz.OsvjeziGrafickiPrikaz(SelectedGradjevniDio, SelectedSloj);
        gradjevniDijeloviCollectionBindingSource.DataSource = GradjevniDioCollection.Instance.GetListByZone(SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona);
        this.PaintDgvGradjevniDijeloviCells();
      }
    }

    void frmPopisGradjevnihDijelova_Load(object sender, EventArgs e)
    {
      SelectedGradjevniDio = null;
      SelectedSloj = null;

      gradjevniDijeloviCollectionBindingSource.DataSource = GradjevniDioCollection.Instance.GetListByZone(SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona);

      // Called directly rather than through the static event, which OnSelectedGradjevniDioChange
      // skips while the application is Loading.
      frmPopisGradjevnihDijelova_SelectedGradjevniDioChange(null, null);
    }

    private void dgvSlojevi_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
    }

    void Slojevi_CollectionChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Rebinds the layer grid to the new part with _slojRefresh off, clears the layer selection and
    /// shows the part in Properties. With no part, it unbinds the layers and clears Properties.
    /// HandleFormeState then closes companion forms that do not apply.
    /// </summary>
    private void frmPopisGradjevnihDijelova_SelectedGradjevniDioChange(object sender, EventArgs e)
    {
      HandleSelectedRowColor();

      if (SelectedGradjevniDio != null)
      {
        // Refreshes the part's read-only attribute flags before it is handed to Properties.
        SelectedGradjevniDio.RefreshPropertiesReadOnlyAttribute();
        Properties = SelectedGradjevniDio;
        if (SelectedGradjevniDio.Slojevi != null)
        {
          _slojRefresh = false;
          // For Mono: it keeps the old position over a shorter list swapped in below.
          slojeviCollectionBindingSource.MoveFirst();
          slojeviCollectionBindingSource.DataSource = SelectedGradjevniDio.Slojevi;
          PaintDgvSlojeviCells();
          dgvSlojevi.ClearSelection();
          SelectedSloj = null;
          _slojRefresh = true;
        }
      }
      else
      {
        slojeviCollectionBindingSource.DataSource = null;

        Properties = null;
      }
      HandleComponentsDisplay();

      HandleFormeState();
    }

    /// <summary>
    /// Closes each open companion form whose calculation the new part's type does not allow. For
    /// example, a type with ChkDefiniranjeU false closes a visible FrmProracunU through
    /// OnNewFormClosed. Nothing is closed when no part is selected.
    /// </summary>
    private void HandleFormeState()
    {
      if (SelectedGradjevniDio != null)
      {
        if (!SelectedGradjevniDio.VrstaGradjevnogDijela.ChkDefiniranjeU)
        {
          if (uiGradjevniDijelovi.Instance.FrmProracunU.Visible)
          {
            uiGradjevniDijelovi.Instance.OnNewFormClosed(uiGradjevniDijelovi.Instance.FrmProracunU);
          }
        }
        if (!SelectedGradjevniDio.VrstaGradjevnogDijela.ChkDefiniranjeDifuzije)
        {
          if (uiGradjevniDijelovi.Instance.FrmProracunDifuzije.Visible)
          {
            uiGradjevniDijelovi.Instance.OnNewFormClosed(uiGradjevniDijelovi.Instance.FrmProracunDifuzije);
          }
        }
        if (!SelectedGradjevniDio.VrstaGradjevnogDijela.ChkDinK)
        {
          if (uiGradjevniDijelovi.Instance.FrmDinamickeKarakteristike.Visible)
          {
            uiGradjevniDijelovi.Instance.OnNewFormClosed(uiGradjevniDijelovi.Instance.FrmDinamickeKarakteristike);
          }
        }
      }
    }

    /// <summary>
    /// A selected layer goes to Properties. With no layer, the part goes back to ui.Properties, and
    /// the grid selection is cleared with _slojRefresh off so that clearing does not set
    /// SelectedSloj again.
    /// </summary>
    private void frmPopisGradjevnihDijelova_SelectedSlojChange(object sender, EventArgs e)
    {
      HandleSelectedRowColor();

      if (_slojSelect)
      {
        if (SelectedSloj != null)
        {
          SelectedSloj.RefreshPropertiesReadOnlyAttribute();
          Properties = SelectedSloj;
        }
        else
        {
          ui.Properties = SelectedGradjevniDio;
          _slojRefresh = false;
          dgvSlojevi.ClearSelection();
          _slojRefresh = true;
        }
        HandleComponentsDisplay();
      }
    }

    /// <summary>
    /// Redraws both grids and repaints the U colours and status images after a recalculation, but
    /// only while the form is visible.
    /// </summary>
    public void SelectedGradjevniDio_ProracunChange(object sender, EventArgs e)
    {
      if (this.Visible)
      {
        dgvGradjevniDijelovi.Refresh();
        this.dgvSlojevi.Refresh();
        this.PaintDgvGradjevniDijeloviCells();
      }
    }

    private void LogProracunDifuzije_ProracunDifuzijeChanged(object sender, EventArgs e)
    {
      if (this.Visible)
      {
        this.dgvGradjevniDijelovi.Refresh();
        this.PaintDgvGradjevniDijeloviCells();
      }
    }

    /// <summary>
    /// Redraws the graphic with both the current part and the current layer, so the highlighted
    /// layer stays marked.
    /// </summary>
    private void SelectedGradjevniDio_VisualChange(object sender, EventArgs e)
    {
      GrafickiPrikaz.OsvjeziGrafickiPrikaz(SelectedGradjevniDio, SelectedSloj);
    }

    private void UcSlojQI_NewSlojAdded(object sender, EventArgs e)
    {
      // With no selected part, nothing is added. Otherwise the new layer's row is made current.
      if (SelectedGradjevniDio != null)
      {
        SelectedGradjevniDio.AddSloj();
        SlojCollectionBindingSource.MoveLast();
      }
    }
    
    private void UcGradjevniDioQI_NazivChanged(object sender, EventArgs e)
    {
      this.dgvGradjevniDijelovi.Refresh();
    }

    private void UcGradjevniDioQI_NewGradjevniDioAdded(object sender, EventArgs e)
    {
      AddGradjevniDio();
    }

    /// <summary>
    /// Adding a layer from the part control runs the same path as adding it from the layer control.
    /// </summary>
    private void UcGradjevniDioQI_NewSlojAdded(object sender, EventArgs e)
    {
      UcSlojQI_NewSlojAdded(null, null);
    }

    private void UcSlojQI_NewGradjevniDioAdded(object sender, EventArgs e)
    {
      AddGradjevniDio();
    }

    private void UcVrstaGradjevnogDijela_VrstaGradjevnogDijelaChanged(object sender, EventArgs e)
    {
      // The event must carry UcVrstaGradjevnogDijelaEventArgs, and a part must be selected,
      // because the new type is written straight into SelectedGradjevniDio.
      SelectedGradjevniDio.VrstaGradjevnogDijela = (e as UcVrstaGradjevnogDijelaEventArgs).VrstaGradjevnogDijela;
      this.dgvGradjevniDijelovi.Refresh();
    }

    /// <summary>
    /// Repaints both grids each time this form is selected, because statuses may have changed while
    /// another form was current.
    /// </summary>
    private void frmPopisGradjevnihDijelova_FormSelected(object sender, EventArgs e)
    {
      HandleComponentsDisplay();
      PaintDgvGradjevniDijeloviCells();
      PaintDgvSlojeviCells();
    }

    private void frmPopisGradjevnihDijelova_VisibleChanged(object sender, EventArgs e)
    {
      if (Visible)
      {
        HandleDataGridViewsVisibility();
        
        // Rebinds on every show, so parts added or removed while the form was hidden, or a zone
        // change, appear here.
        gradjevniDijeloviCollectionBindingSource.DataSource = GradjevniDioCollection.Instance.GetListByZone(SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona);

        // After rebinding, Current is the first row, or null when the zone has no parts.
        SelectedGradjevniDio = gradjevniDijeloviCollectionBindingSource.Current as GradjevniDio;
        SelectedSloj = null;

        PaintDgvGradjevniDijeloviCells();
        PaintDgvSlojeviCells();
      }
    }

    private void dgvGradjevniDijelovi_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
    }

    private void dgvSlojevi_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
    }

    /// <summary>
    /// Rebuilds the zone list rather than inserting, then makes the last row current; hidden forms
    /// skip this and rebind when shown.
    /// </summary>
    void GradjevniDioCollection_ObjectAdded(object sender, EventArgs e)
    {
      if (Visible)
      {
        dgvGradjevniDijelovi.SuspendLayout();
        List<GradjevniDio> localList = GradjevniDioCollection.Instance.GetListByZone(SharedGlobals.Instance.ActiveZona as Zona);
        gradjevniDijeloviCollectionBindingSource.DataSource = localList;
        gradjevniDijeloviCollectionBindingSource.MoveLast();
        PaintDgvGradjevniDijeloviCells();
        dgvGradjevniDijelovi.ResumeLayout();
      }
    }

    void GradjevniDioCollection_ObjectRemoved(object sender, EventArgs e)
    {
      if (Visible)
      {
        dgvGradjevniDijelovi.SuspendLayout();
        List<GradjevniDio> localList = GradjevniDioCollection.Instance.GetListByZone(SharedGlobals.Instance.ActiveZona as Zona);
        // For Mono: the removed part's layers, still bound here, were emptied without a reset, and
        // moving the layer list off its old position below would throw.
        slojeviCollectionBindingSource.ResetBindings(false);
        // For Mono: it keeps the old position over the shorter list swapped in below.
        gradjevniDijeloviCollectionBindingSource.MoveFirst();
        gradjevniDijeloviCollectionBindingSource.DataSource = localList;
        // An empty zone raises no selection change that would clear things, so both selections,
        // the layer binding and the graphic are cleared here by hand.
        if (localList.Count == 0)
        {
          SelectedGradjevniDio = null;
          SelectedSloj = null;
          slojeviCollectionBindingSource.DataSource = null;
          GrafickiPrikaz.OsvjeziGrafickiPrikaz(SelectedGradjevniDio, SelectedSloj);
        }
        PaintDgvGradjevniDijeloviCells();
        dgvGradjevniDijelovi.ResumeLayout();
      }
    }

    /// <summary>
    /// Resets the layer binding so the new row appears, and adopts the binding's current item as
    /// the selected layer while _slojRefresh is off.
    /// </summary>
    void Slojevi_ObjectAdded(object sender, EventArgs e)
    {
      if (Visible)
      {
        dgvSlojevi.SuspendLayout();
        _slojRefresh = false;
        slojeviCollectionBindingSource.ResetBindings(false);
        SelectedSloj = SlojCollectionBindingSource.Current as Sloj;
        _slojRefresh = true;
        PaintDgvSlojeviCells();
        dgvSlojevi.ResumeLayout();
      }
    }

    void Slojevi_ObjectRemoved(object sender, EventArgs e)
    {
      if (Visible)
      {
        dgvSlojevi.SuspendLayout();
        _slojRefresh = false;
        slojeviCollectionBindingSource.ResetBindings(false);
        // After a removal, Current is whichever row the binding lands on, or null when no layers
        // remain.
        SelectedSloj = SlojCollectionBindingSource.Current as Sloj;
        _slojRefresh = true;
        PaintDgvSlojeviCells();
        dgvSlojevi.ResumeLayout();
      }
    }

    /// <summary>
    /// Runs whether or not the form is visible.
    /// </summary>
    private void GradjevniDioCollection_PovrsinaChanged(object sender, EventArgs e)
    {
      this.PaintDgvGradjevniDijeloviCells();
      this.dgvGradjevniDijelovi.Refresh();
    }

    private void SelectedGradjevniDio_ErrorsListChanged(object sender, EventArgs e)
    {
      // Repaints only while no layer is selected; when a layer is selected, repainting is left to
      // SelectedSloj_ErrorsListChanged.
      if (SelectedSloj == null)
      {
        PaintDgvGradjevniDijeloviCells();
        PaintDgvSlojeviCells();
      }
    }

    private void SelectedSloj_ErrorsListChanged(object sender, EventArgs e)
    {
      // Repaints only while this form is the current one.
      if (CommonFormElements.CurrentForm == this)
      {
        PaintDgvSlojeviCells();
      }
    }

    private void LogProracunU_UChanged(object sender, EventArgs e)
    {
      this.dgvGradjevniDijelovi.Refresh();
    }

    private void Slojevi_RedoslijedChanged(object sender, EventArgs e)
    {
      // Keeps the selected layer current after a reorder; RedniBroj is 1-based, so RedniBroj 2
      // sets Position 1. A layer must be selected when this event fires.
      slojeviCollectionBindingSource.Position = SelectedSloj.RedniBroj - 1;
    }

    void GradjevniDioCollection_ErrorListChanged(object sender, EventArgs e)
    {
      PaintDgvGradjevniDijeloviCells();
    }

    private void frmPopisGradjevnihDijelova_Resize(object sender, EventArgs e)
    {
      // Resizes only when the current form is of this type.
      if (CurrentForm is frmPopisGradjevnihDijelova)
      {
        ResizeComponents.ResizeDataGridView(dgvGradjevniDijelovi, null, null, null);
        ResizeComponents.ResizeDataGridView(dgvSlojevi, null, null, null);
      }
    }

    /// <summary>
    /// Attaching a handler, even an empty one, stops DataGridView from showing its default error
    /// dialog.
    /// </summary>
    private void dgvGradjevniDijelovi_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {

    }

    private void dgvSlojevi_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {

    }
  }
}
