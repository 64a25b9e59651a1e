/*
 * Shows and edits sunspace heat gains for the active zone on five tabs: walls toward the sunspace,
 * the sunspace envelope, openings in those walls, absorbing surfaces, and monthly results with
 * their parameters. A row picked in a grid moves through its binding source into a cached
 * selection property. That property's setter raises a change event, and the handler hands the
 * object to the shared property editor through Properties, but only while the matching tab is
 * selected. RefreshData rebinds every grid from singleton collections filtered by
 * SharedGlobals.Instance.ActiveZona. The zone's results log is subscribed per zone, so its
 * recalculations refresh the results tab. Collection, zone and log events are attached in
 * SubscribeEvents and detached in UnSubscribeEvents, and most list handlers wait while the form is
 * hidden, relying on VisibleChanged for a full refresh.
 */
using Basics;
using BasicLibrary;
using Proracuni.ToplinskiDobici;
using Proracuni.ToplinskiDobici.ProracunStaklenika;
using SharedUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ToplinskiDobici
{
  /// <summary>
  /// Screen for heat gains through sunspaces in the active zone. Each of the first four tabs has
  /// its own selection, and that selection is pushed to the property editor only while its tab is
  /// active.
  /// </summary>
  public class frmDobiciPrekoStaklenika : CommonFormElements
  {
    #region Fields
    /// <summary>
    /// Cached wall selection for tab 0. Its setter moves the ProracunChanged and ErrorsListChanged
    /// subscriptions from the old wall to the new one, so the field is written only through
    /// SelectedPregradniZid.
    /// </summary>
    private PregradniZidGradjevniDio _selectedPregradniZid;
    /// <summary>
    /// Cached absorbing-surface selection for tab 3. It holds the same item type as the walls, and
    /// ChkApsorpcijskaPovrsina tells the two apart. It is written only through its property so the
    /// error subscription follows it.
    /// </summary>
    private PregradniZidGradjevniDio _selectedApsorpcijskaPovrsina;
    /// <summary>
    /// Cached selection from the sunspace envelope grid, pushed to the editor when tab 1 is active.
    /// </summary>
    private Proracuni.Otvori.Otvor _selectedPlastStaklenika;
    /// <summary>
    /// Cached selection from the openings grid, pushed to the editor when tab 2 is active.
    /// </summary>
    private PregradniZidOtvor _selectedPregradniZidOtvor;
    /// <summary>
    /// The exact log object that holds this form's ProracunChanged handler.
    /// ToplinskiDobitak.LogProracunStaklenici changes with the active zone, so unsubscribing uses
    /// this saved reference instead of reading the property again. Null means no log handler is
    /// attached.
    /// </summary>
    private LogProracunStaklenici _subscribedLogProracunStaklenici;
    #endregion

    #region Events
    /// <summary>
    /// These events are static and shared by every instance. Each instance subscribes in
    /// SubscribeEvents and must unsubscribe in UnSubscribeEvents, or the static delegate keeps a
    /// disposed form alive and calls into it.
    /// </summary>
    public static event EventHandler SelectedPregradniZidChanged;
    /// <summary>
    /// Declared without static, so each form instance has its own invocation list and hears only
    /// its own changes.
    /// </summary>
    private event EventHandler SelectedPlastStaklenikaChanged;
    /// <summary>
    /// Per-instance like SelectedPlastStaklenikaChanged, raised by the SelectedPregradniZidOtvor
    /// setter.
    /// </summary>
    private event EventHandler SelectedPregradniZidOtvorChanged;
    /// <summary>
    /// Raised by the SelectedApsorpcijskaPovrsina setter. Being static, it reaches the handler of
    /// every subscribed instance.
    /// </summary>
    public static event EventHandler SelectedApsorpcijskaPovrsinaChanged;
    /// <summary>
    /// Raised at the end of the tab change handler. No handler in this form subscribes to it, so it
    /// serves listeners elsewhere.
    /// </summary>
    public static event EventHandler TabChanged;

    private void OnSelectedPregradniZidChanged()
    {
      // Nothing is raised while the application is closing, so handlers never touch grids that are
      // being torn down. Handlers receive null sender and args, so they read state from the form,
      // not from the arguments.
      if (SelectedPregradniZidChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Closing)
        SelectedPregradniZidChanged(null, null);
    }

    /// <summary>
    /// Same closing guard and null arguments as OnSelectedPregradniZidChanged.
    /// </summary>
    private void OnSelectedPlastStaklenikaChanged()
    {
      if (SelectedPlastStaklenikaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Closing)
        SelectedPlastStaklenikaChanged(null, null);
    }

    /// <summary>
    /// Same closing guard and null arguments as the other raisers.
    /// </summary>
    private void OnSelectedPregradniZidOtvorChanged()
    {
      if (SelectedPregradniZidOtvorChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Closing)
        SelectedPregradniZidOtvorChanged(null, null);
    }

    /// <summary>
    /// Same guard as the others. Listeners must read SelectedApsorpcijskaPovrsina themselves,
    /// because the arguments are null.
    /// </summary>
    private void OnSelectedApsorpcijskaPovrsinaChanged()
    {
      if (SelectedApsorpcijskaPovrsinaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Closing)
        SelectedApsorpcijskaPovrsinaChanged(null, null);
    }

    /// <summary>
    /// Listeners get null sender and args and must query the tab control to learn which page is now
    /// shown.
    /// </summary>
    private void OnTabChanged()
    {
      if (TabChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Closing)
        TabChanged(null, null);
    }
    #endregion

    #region Constructors
    /// <summary>
    /// This constructor only builds the controls. It does not call Set_BaseAndEvents, OnLoad or
    /// SetMaxWidth, so no events are subscribed through SubscribeEvents and the grids stay unbound
    /// and without width tags.
    /// </summary>
    public frmDobiciPrekoStaklenika(uiToplinskiDobici uiDobiciPrekoStaklenika)
    {
      InitializeComponent();
    }

    /// <summary>
    /// formIndex and formCount are stored first so they are already set when formSetUp calls into
    /// the base class.
    /// </summary>
    public frmDobiciPrekoStaklenika(uiToplinskiDobici uiToplinskiDobici, int formIndex, int formCount)
    {
      this.formIndex = formIndex;
      this.formCount = formCount;
      formSetUp(uiToplinskiDobici);
    }

    private void formSetUp(uiToplinskiDobici uiToplinskiDobici)
    {
      // InitializeComponent must run before Set_BaseAndEvents, because subscribing and the base
      // setup reach the grids and binding sources it creates.
      InitializeComponent();
      Set_BaseAndEvents(uiToplinskiDobici, this, null);
      // OnLoad is called directly with null args so the Load handler fills the grids during
      // construction. SetMaxWidth then runs after the columns exist.
      OnLoad(null);
      SetMaxWidth();
    }
    #endregion

    #region Subscribe/Unsubscribe events
    /// <summary>
    /// Runs base subscriptions first, then the zone, collection, selection and log subscriptions.
    /// Every += here has a matching -= in UnSubscribeEvents. Adding one without the other leaves a
    /// handler attached to a singleton or static event after the form is gone.
    /// </summary>
    protected override void SubscribeEvents()
    {
      base.SubscribeEvents();
      // A zone change moves the log subscription and rebinds every grid for the new zone.
      SharedEvents.ActiveZonaChanged += Events_ActiveZonaChanged;
      //events
      PregradniZidGradjevniDioCollection.Instance.ObjectAdded += PregradniZid_ObjectAdded;
      // The wall collection is a singleton shared by all zones, so the add and remove handlers
      // rebind lists filtered by the current zone instead of touching rows directly.
      PregradniZidGradjevniDioCollection.Instance.ObjectRemoved += PregradniZid_ObjectRemoved;
      // Raised when a wall's openings change. The handler rebinds only the openings grid.
      PregradniZidGradjevniDioCollection.Instance.PregradniZidOtvoriChanged += PregradniZidGradjevniDioCollection_PregradniZidOtvoriChanged;
      // Because SelectedPregradniZidChanged is static, a change raised by any instance runs this
      // handler on every subscribed instance. Each of them reads its own SelectedPregradniZid.
      SelectedPregradniZidChanged += frmDobiciPrekoStaklenika_SelectedPregradniZidChange;
      SelectedPlastStaklenikaChanged += FrmDobiciPrekoStaklenika_SelectedPlastStaklenikaChanged;
      SelectedPregradniZidOtvorChanged += frmDobiciPrekoStaklenika_SelectedPregradniZidOtvorChanged;
      SelectedApsorpcijskaPovrsinaChanged += frmDobiciPrekoStaklenika_SelectedApsorpcijskaPovrsinaChanged;
      // Reads the log of whichever zone is active right now, so it must come after the zone is
      // set.
      SubscribeLogProracunStaklenici();
    }

    /// <summary>
    /// The results handler goes on the active zone's log, which is remembered so that it is taken
    /// off that same log after a zone change.
    /// </summary>
    private void SubscribeLogProracunStaklenici()
    {
      // Read once and kept, so a later zone change cannot alter which log receives the matching
      // -=.
      _subscribedLogProracunStaklenici = ToplinskiDobitak.LogProracunStaklenici;
      _subscribedLogProracunStaklenici.ProracunChanged += LogProracunStaklenici_ProracunChanged;
    }

    /// <summary>
    /// Mirror of SubscribeEvents, removing the same handlers from the same sources.
    /// </summary>
    protected override void UnSubscribeEvents()
    {
      base.UnSubscribeEvents();
      SharedEvents.ActiveZonaChanged -= Events_ActiveZonaChanged;
      //events
      PregradniZidGradjevniDioCollection.Instance.ObjectAdded -= PregradniZid_ObjectAdded;
      PregradniZidGradjevniDioCollection.Instance.ObjectRemoved -= PregradniZid_ObjectRemoved;
      PregradniZidGradjevniDioCollection.Instance.PregradniZidOtvoriChanged -= PregradniZidGradjevniDioCollection_PregradniZidOtvoriChanged;
      SelectedPregradniZidChanged -= frmDobiciPrekoStaklenika_SelectedPregradniZidChange;
      SelectedPlastStaklenikaChanged -= FrmDobiciPrekoStaklenika_SelectedPlastStaklenikaChanged;
      SelectedPregradniZidOtvorChanged -= frmDobiciPrekoStaklenika_SelectedPregradniZidOtvorChanged;
      SelectedApsorpcijskaPovrsinaChanged -= frmDobiciPrekoStaklenika_SelectedApsorpcijskaPovrsinaChanged;
      UnSubscribeLogProracunStaklenici();
    }

    /// <summary>
    /// Calling this again, or before any subscription, does nothing harmful, because the saved log
    /// is null and only the field is reset.
    /// </summary>
    private void UnSubscribeLogProracunStaklenici()
    {
      if (_subscribedLogProracunStaklenici != null)
        _subscribedLogProracunStaklenici.ProracunChanged -= LogProracunStaklenici_ProracunChanged;
      // Cleared so that a second call cannot detach from a log this form no longer listens to.
      _subscribedLogProracunStaklenici = null;
    }
    #endregion

    #region Properties
    /// <summary>
    /// Exposes the tab control. The handlers here compare its SelectedIndex against 0 to 4 to
    /// decide which selection goes to the editor.
    /// </summary>
    public TabControl TabDirektniIndirektni
    {
      get { return tabDirektniIndirektni; }
    }

    /// <summary>
    /// Public binding sources let outside code read Current. The Refresh methods replace their
    /// DataSource on every rebuild, so any held list reference goes stale after a refresh.
    /// </summary>
    public BindingSource PregradniZidCollectionBindingSource
    {
      get { return pregradniZidoviCollectionBindingSource; }
    }

    public BindingSource ApsorpcijskaPovrsinaCollectionBindingSource
    {
      get { return apsorcijskePovrsineBindingSource; }
    }

    public BindingSource PregradniZidOtvorCollectionBindingSource
    {
      get { return pregradniZidOtvorCollectionBindingSource; }
    }

    public BindingSource PlastStaklenikaCollectionBindingSource
    {
      get { return plastStaklenikaBindingSource; }
    }

    /// <summary>
    /// The setter compares by reference, so assigning null when already null, or the same object
    /// again, raises nothing.
    /// </summary>
    public Proracuni.Otvori.Otvor SelectedPlastStaklenika
    {
      get { return _selectedPlastStaklenika; }
      set
      {
        // The event is raised only on a real change, so reselecting the same row does not rebuild
        // the property editor.
        if (_selectedPlastStaklenika != value)
        {
          _selectedPlastStaklenika = value;
          OnSelectedPlastStaklenikaChanged();
        }
      }
    }

    /// <summary>
    /// Same change-only rule as SelectedPlastStaklenika. The raised event is per instance.
    /// </summary>
    public PregradniZidOtvor SelectedPregradniZidOtvor
    {
      get { return _selectedPregradniZidOtvor; }
      set
      {
        if (_selectedPregradniZidOtvor != value)
        {
          _selectedPregradniZidOtvor = value;
          OnSelectedPregradniZidOtvorChanged();
        }
      }
    }

    public PregradniZidGradjevniDio SelectedPregradniZid
    {
      get { return _selectedPregradniZid; }
      set
      {
        // The old wall is detached before the field is replaced. Without that, a wall that is no
        // longer selected would keep refreshing the grids and repainting error icons.
        if (_selectedPregradniZid != value)
        {
          if (_selectedPregradniZid != null)
          {
            _selectedPregradniZid.ProracunChanged -= SelectedPregradniZid_ProracunChanged;
            _selectedPregradniZid.ErrorsListChanged -= SelectedPregradniZid_ErrorsListChanged;
          }

          // Assigned between detach and attach, so a null value leaves no handlers on any wall.
          _selectedPregradniZid = value;
          
          // Only the selected wall is watched for recalculation and error changes. Other walls in
          // the list do not trigger a refresh through this path.
          if (_selectedPregradniZid != null)
          {
            _selectedPregradniZid.ProracunChanged += SelectedPregradniZid_ProracunChanged;
            _selectedPregradniZid.ErrorsListChanged += SelectedPregradniZid_ErrorsListChanged;
          }

          // Raised after the new subscriptions are in place, so handlers see a fully wired
          // selection.
          OnSelectedPregradniZidChanged();
        }
      }
    }

    public PregradniZidGradjevniDio SelectedApsorpcijskaPovrsina
    {
      get { return _selectedApsorpcijskaPovrsina; }
      set
      {
        if (_selectedApsorpcijskaPovrsina != value)
        {
          // Same detach-then-attach rule as SelectedPregradniZid. Here only error changes are
          // tracked, because absorbing surfaces feed no separate grid refresh.
          if (_selectedApsorpcijskaPovrsina != null)
            _selectedApsorpcijskaPovrsina.ErrorsListChanged -= SelectedApsorpcijskaPovrsina_ErrorsListChanged;

          _selectedApsorpcijskaPovrsina = value;

          if (_selectedApsorpcijskaPovrsina != null)
            _selectedApsorpcijskaPovrsina.ErrorsListChanged += SelectedApsorpcijskaPovrsina_ErrorsListChanged;

          // Raised even when the new value is null. The handler then passes null to Properties.
          OnSelectedApsorpcijskaPovrsinaChanged();
        }
      }
    }

    public LogProracunStaklenici LogProracunStaklenici
    {
      // This goes through ToplinskiDobitak, so it also reflects the zone that is active at call
      // time.
      get { return ToplinskiDobitak.LogProracunStaklenici; }
    }

    /// <summary>
    /// Used as the editor fallback whenever the current tab has no selection.
    /// </summary>
    public ToplinskiDobitak ToplinskiDobitak
    {
      get
      {
        // This is resolved on every access from the current active zone, so it follows zone
        // changes without any cached reference.
        return ToplinskiDobitakCollection.Instance.GetObjectByZone(SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona);
      }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Fshe, Ffe and Ge are unbound columns computed per opening. They are filled after each data
    /// binding. Values are shown with two decimals, so 0.456 is displayed as "0.46".
    /// </summary>
    private void OsvjeziPlastStaklenika()
    {
      // Runs after every rebind of the envelope grid. Each row's bound item is cast to Otvor, and
      // its three values are computed fresh, with nothing cached between rebinds.
      foreach (DataGridViewRow redak in dgvPlastStaklenika.Rows)
      {
        Proracuni.Otvori.Otvor otvor = redak.DataBoundItem as Proracuni.Otvori.Otvor;
        // string.Format with no provider uses the current culture, so the decimal separator
        // follows the system settings.
        redak.Cells["Fshe"].Value = string.Format("{0:0.00}", otvor.Izracunaj_F_sh_ob());
        redak.Cells["Ffe"].Value = string.Format("{0:0.00}", otvor.Izracunaj_F_F());
        redak.Cells["Ge"].Value = string.Format("{0:0.00}", otvor.GetPropusnostOtvora());
      }
      // Forces a repaint so the unbound values written above appear at once.
      dgvPlastStaklenika.Refresh();
    }

    /// <summary>
    /// Each Tag holds a width per column index, and the indices follow the designer column order.
    /// Inserting or reordering a column in the designer shifts every value after it.
    /// </summary>
    private void SetMaxWidth()
    {
      // Pregradni zid
      dgvPregradniZidovi.Columns[0].Tag = 40;
      // Ten tags for the ten designer columns: Id first, the status image column last.
      dgvPregradniZidovi.Columns[1].Tag = 400;
      dgvPregradniZidovi.Columns[2].Tag = 200;
      dgvPregradniZidovi.Columns[3].Tag = 100;
      dgvPregradniZidovi.Columns[4].Tag = 100;
      dgvPregradniZidovi.Columns[5].Tag = 100;
      dgvPregradniZidovi.Columns[6].Tag = 100;
      dgvPregradniZidovi.Columns[7].Tag = 100;
      dgvPregradniZidovi.Columns[8].Tag = 100;
      dgvPregradniZidovi.Columns[9].Tag = 40;
      // Plast staklenika
      dgvPlastStaklenika.Columns[0].Tag = 40;
      dgvPlastStaklenika.Columns[1].Tag = 300;
      dgvPlastStaklenika.Columns[2].Tag = 80;
      dgvPlastStaklenika.Columns[3].Tag = 80;
      dgvPlastStaklenika.Columns[4].Tag = 80;
      dgvPlastStaklenika.Columns[5].Tag = 80;
      dgvPlastStaklenika.Columns[6].Tag = 80;
      dgvPlastStaklenika.Columns[7].Tag = 80;
      dgvPlastStaklenika.Columns[8].Tag = 80;
      dgvPlastStaklenika.Columns[9].Tag = 80;
      dgvPlastStaklenika.Columns[10].Tag = 80;
      dgvPlastStaklenika.Columns[11].Tag = 80;
      dgvPlastStaklenika.Columns[12].Tag = 80;
      dgvPlastStaklenika.Columns[13].Tag = 80;
      // Otvori
      dgvPregradniZidOtvori.Columns[0].Tag = 40;
      dgvPregradniZidOtvori.Columns[1].Tag = 300;
      dgvPregradniZidOtvori.Columns[2].Tag = 100;
      dgvPregradniZidOtvori.Columns[3].Tag = 80;
      dgvPregradniZidOtvori.Columns[4].Tag = 80;
      dgvPregradniZidOtvori.Columns[5].Tag = 80;
      dgvPregradniZidOtvori.Columns[6].Tag = 80;
      dgvPregradniZidOtvori.Columns[7].Tag = 80;
      dgvPregradniZidOtvori.Columns[8].Tag = 80;
      // Apsorpcijske
      dgvApsorcijskaPovrsina.Columns[0].Tag = 40;
      dgvApsorcijskaPovrsina.Columns[1].Tag = 400;
      dgvApsorcijskaPovrsina.Columns[2].Tag = 80;
      dgvApsorcijskaPovrsina.Columns[3].Tag = 80;
      dgvApsorcijskaPovrsina.Columns[4].Tag = 80;
      dgvApsorcijskaPovrsina.Columns[5].Tag = 40;
    }

    /// <summary>
    /// The result and parameter grids generate their columns from the bound data. Tags are set only
    /// when the visible column count matches the expected layout: 5 for results and 14 for
    /// parameters. Before binding, or after the parameter grid is cleared, the counts differ and
    /// the tags are left alone.
    /// </summary>
    private void SetMaxWidthOnResize()
    {
      // For Mono: its Columns.GetColumnCount always returns 0, so the visible columns are counted here.
      if (dgvRezultatiProracuna.Columns.Cast<DataGridViewColumn>().Count(c => c.Visible) == 5)
      {
        // Five generated result columns: the month column and the value columns whose headers
        // RefreshDgvRezultatiProracuna sets.
        dgvRezultatiProracuna.Columns[0].Tag = 200;
        dgvRezultatiProracuna.Columns[1].Tag = 200;
        dgvRezultatiProracuna.Columns[2].Tag = 200;
        dgvRezultatiProracuna.Columns[3].Tag = 200;
        dgvRezultatiProracuna.Columns[4].Tag = 200;
      }

      if (dgvParametri.Columns.Cast<DataGridViewColumn>().Count(c => c.Visible) == 14)
      {
        // Fourteen generated columns: column 0 plus the thirteen columns whose headers
        // RefreshParametriProracuna sets.
        dgvParametri.Columns[0].Tag = 80;
        dgvParametri.Columns[1].Tag = 80;
        dgvParametri.Columns[2].Tag = 80;
        dgvParametri.Columns[3].Tag = 80;
        dgvParametri.Columns[4].Tag = 80;
        dgvParametri.Columns[5].Tag = 80;
        dgvParametri.Columns[6].Tag = 80;
        dgvParametri.Columns[7].Tag = 80;
        dgvParametri.Columns[8].Tag = 80;
        dgvParametri.Columns[9].Tag = 80;
        dgvParametri.Columns[10].Tag = 80;
        dgvParametri.Columns[11].Tag = 80;
        dgvParametri.Columns[12].Tag = 80;
        dgvParametri.Columns[13].Tag = 80;
      }
    }

    /// <summary>
    /// The status column is an unbound image column. Its cells are set by hand from each wall's
    /// highest error image, so this must run again after every rebind of the grid.
    /// </summary>
    private void PaintDgvPregradniZidovi()
    {
      // Every cell is scanned and matched by column name, so the status column may move within the
      // grid without breaking this. Each row's bound item is cast to the wall type, and its
      // ErrorList.HighestErrorImage becomes the cell picture.
      foreach (DataGridViewRow redak in dgvPregradniZidovi.Rows)
        foreach (DataGridViewCell celija in redak.Cells)
          if (celija.OwningColumn.Name == "PregradniZidZadovoljava")
            celija.Value = (redak.DataBoundItem as Proracuni.ToplinskiDobici.ProracunStaklenika.PregradniZidGradjevniDio).ErrorList.HighestErrorImage;
    }

    /// <summary>
    /// Same as PaintDgvPregradniZidovi, for the absorbing-surface grid and its own status column.
    /// It has to follow RefreshApsorpcijskaPovrsina, which is why callers pair them.
    /// </summary>
    private void PaintDgvApsorcijskaPovrsina()
    {
      foreach (DataGridViewRow redak in dgvApsorcijskaPovrsina.Rows)
        foreach (DataGridViewCell celija in redak.Cells)
          if (celija.OwningColumn.Name == "ApsorpcijskaPovrsinaZadovoljava")
            celija.Value = (redak.DataBoundItem as Proracuni.ToplinskiDobici.ProracunStaklenika.PregradniZidGradjevniDio).ErrorList.HighestErrorImage;
    }

    /// <summary>
    /// Steps run in this order: the lists are rebound first, the results come next, and the
    /// parameters last, because the parameters read the selected row of the results grid.
    /// </summary>
    private void RefreshData()
    {
      // Each list rebind reads the active zone's collections or log, not the grids, so the four
      // list steps do not depend on one another.
      RefreshPregradniZid();
      RefreshApsorpcijskaPovrsina();
      RefreshPlastStaklenika();
      RefreshOtvori();
      RefreshDgvRezultatiProracuna();
      RefreshParametriProracuna();
      // Only the wall status column is painted here. Callers that also need the absorbing grid
      // painted call PaintDgvApsorcijskaPovrsina themselves.
      PaintDgvPregradniZidovi();
    }

    private void RefreshParametriProracuna()
    {
      // Month 1 is the default when no result row is selected. If the first cell does not parse as
      // an integer, int.TryParse sets the month to 0.
      int mjesec = 1;
      if (dgvRezultatiProracuna.SelectedRows.Count > 0)
      {
        int.TryParse(dgvRezultatiProracuna.SelectedRows[0].Cells[0].Value.ToString(), out mjesec);
      }
      // Looks up the month object by the parsed number. The parameter list for that month then
      // comes from the active zone's log.
      Proracuni.KlimatskiPodaci.Mjesec m = Proracuni.KlimatskiPodaci.MjesecCollection.Instance.Find(mjesec);
      // Assigning a new DataSource regenerates the columns, which is why the headers and
      // enrichment are redone below.
      dgvParametri.DataSource = LogProracunStaklenici.GetProracunParameters(m);

      // These header indices assume the column order of the list returned by
      // GetProracunParameters. Column 0 keeps its generated header.
      dgvParametri.Columns[1].HeaderText = "F<sub>sh,e</sub>"; // Fshe
      dgvParametri.Columns[2].HeaderText = "F<sub>f,e</sub>"; // Ffe
      dgvParametri.Columns[3].HeaderText = "g<sub>e</sub>"; // Ge
      dgvParametri.Columns[4].HeaderText = "F<sub>f,w</sub>"; // Ffw
      dgvParametri.Columns[5].HeaderText = "g<sub>w</sub>"; // gw
      dgvParametri.Columns[6].HeaderText = "A<sub>w</sub>"; // Aw
      dgvParametri.Columns[7].HeaderText = "∑A<sub>j</sub>I<sub>j</sub>α<sub>j</sub>"; //∑AIαj
      dgvParametri.Columns[8].HeaderText = "α<sub>p</sub>"; // Alfap
      dgvParametri.Columns[9].HeaderText = "A<sub>p</sub>"; // Ap
      dgvParametri.Columns[10].HeaderText = "I<sub>p</sub>"; // Ip
      dgvParametri.Columns[11].HeaderText = "B<sub>tr</sub>"; // Btr
      dgvParametri.Columns[12].HeaderText = "H<sub>p,tot</sub>"; // Hptot
      dgvParametri.Columns[13].HeaderText = "H<sub>p,e</sub>"; // Hpe

      // The headers contain sub tags and Greek letters. EnrichControlsText is called after every
      // rebind because generated columns start with plain headers.
      SharedUI.ControlTextEnricher.Instance.EnrichControlsText(dgvParametri);
    }

    private void RefreshPlastStaklenika()
    {
      // Envelope openings of the active zone. Replacing the binding source data rebinds the grid
      // and raises DataBindingComplete, which fills Fshe, Ffe and Ge.
      PlastStaklenikaCollectionBindingSource.DataSource = Proracuni.Otvori.OtvorCollection.Instance.GetOtvorPlastStaklenika(SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona);
    }

    private void RefreshApsorpcijskaPovrsina()
    {
      // The flag true selects absorbing surfaces. RefreshPregradniZid passes false for the walls
      // toward the sunspace, so the two lists are disjoint views of the same collection.
      ApsorpcijskaPovrsinaCollectionBindingSource.DataSource = PregradniZidGradjevniDioCollection.Instance.GetListForStaklenici(SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona, true);
    }

    private void RefreshDgvRezultatiProracuna()
    {
      // AutoGenerateColumns is not turned off for this grid, so its columns come from the result
      // items' properties and are recreated on each assignment.
      dgvRezultatiProracuna.DataSource = LogProracunStaklenici.RezultatiProracuna;

      // Columns 2 to 4 hold the monthly results in MJ. Columns 0 and 1 keep their generated
      // headers.
      dgvRezultatiProracuna.Columns[2].HeaderText = "Q<sub>sd</sub> [MJ]"; // QSd
      dgvRezultatiProracuna.Columns[3].HeaderText = "Q<sub>si</sub> [MJ]"; // QSi
      dgvRezultatiProracuna.Columns[4].HeaderText = "Q<sub>ss</sub> [MJ]"; // QSs

      foreach (DataGridViewColumn column in dgvRezultatiProracuna.Columns)
      {
        // The month column stays sortable and left aligned. All value columns are right aligned
        // and not sortable.
        if (column.HeaderText != "Mjesec")
        {
          // Sorting is disabled so the row order stays as delivered by the log, with the styled
          // last row kept at the bottom.
          column.SortMode = DataGridViewColumnSortMode.NotSortable;
          column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
      }

      // The last row is drawn in bold Arial 9. This style is reapplied on each rebind because new
      // rows lose it.
      dgvRezultatiProracuna.Rows[dgvRezultatiProracuna.Rows.Count - 1].Cells[0].Style.Font = new Font("Arial", 9, FontStyle.Bold);
      dgvRezultatiProracuna.Rows[dgvRezultatiProracuna.Rows.Count - 1].Cells[1].Style.Font = new Font("Arial", 9, FontStyle.Bold);
      dgvRezultatiProracuna.Rows[dgvRezultatiProracuna.Rows.Count - 1].Cells[2].Style.Font = new Font("Arial", 9, FontStyle.Bold);
      dgvRezultatiProracuna.Rows[dgvRezultatiProracuna.Rows.Count - 1].Cells[3].Style.Font = new Font("Arial", 9, FontStyle.Bold);
      dgvRezultatiProracuna.Rows[dgvRezultatiProracuna.Rows.Count - 1].Cells[4].Style.Font = new Font("Arial", 9, FontStyle.Bold);

      // Turns the sub tags in the headers set above into rendered text, the same step the
      // parameter grid uses.
      SharedUI.ControlTextEnricher.Instance.EnrichControlsText(dgvRezultatiProracuna);
    }

    private void RefreshPregradniZid()
    {
      // The false flag selects the walls toward the sunspace, the complement of
      // RefreshApsorpcijskaPovrsina's list.
      PregradniZidCollectionBindingSource.DataSource = PregradniZidGradjevniDioCollection.Instance.GetListForStaklenici(SharedGlobals.Instance.ActiveZona as Proracuni.Zone.Zona, false);
    }

    private void RefreshOtvori()
    {
      // Openings come from the log rather than the wall collection. This is why a recalculation of
      // the selected wall also triggers RefreshOtvori.
      pregradniZidOtvorCollectionBindingSource.DataSource = LogProracunStaklenici.GetListPregradniZidOtvoriProracun();
    }
    #endregion

    #region Event handlers
    /// <summary>
    /// Runs from the direct OnLoad(null) call in formSetUp, and again whenever the framework raises
    /// Load for this form.
    /// </summary>
    private void FrmDobiciPrekoStaklenika_Load(object sender, EventArgs e)
    {
      RefreshData();
    }

    /// <summary>
    /// The order matters. The log subscription is moved first so recalculations of the new zone
    /// reach this form. Then every grid is rebound for the new zone and both status columns are
    /// repainted. The cached selections are not cleared here.
    /// </summary>
    private void Events_ActiveZonaChanged(object sender, EventArgs e)
    {
      UnSubscribeLogProracunStaklenici();
      SubscribeLogProracunStaklenici();
      RefreshData();
      PaintDgvPregradniZidovi();
      PaintDgvApsorcijskaPovrsina();
    }

    /// <summary>
    /// Runs on both show and hide. Only the show branch does any work.
    /// </summary>
    private void frmDobiciPrekoStaklenika_VisibleChanged(object sender, EventArgs e)
    {
      if (Visible)
      {
        // When the form becomes visible, the wall selection is taken from the binding source's
        // current row. Data is then refreshed, because list events are ignored while the form is
        // hidden.
        SelectedPregradniZid = PregradniZidCollectionBindingSource.Current as PregradniZidGradjevniDio;
        // Asks the property editor to expand this category. The category is matched by its literal
        // name.
        BasicLibrary.Events.OnPropertyGrid_ExpandCategoryRequested("04. Dobici preko staklenika", null);
        RefreshData();
        PaintDgvPregradniZidovi();
        PaintDgvApsorcijskaPovrsina();
      }
    }


    /// <summary>
    /// Unlike the other grids' selection handlers, the tab check here also runs in the selection
    /// handler, and the change handler checks it again.
    /// </summary>
    private void dgvPregradniZidovi_SelectionChanged(object sender, EventArgs e)
    {
      // Selection events fired while the form loads are ignored, so the binding setup cannot push
      // rows into the property editor.
      if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.FormLoading)
      {
        // The wall selection is updated only while its tab, tab 0, is active.
        if (TabDirektniIndirektni.SelectedIndex == 0)
          if (SelectedPregradniZid != (PregradniZidCollectionBindingSource.Current as PregradniZidGradjevniDio))
            SelectedPregradniZid = PregradniZidCollectionBindingSource.Current as PregradniZidGradjevniDio;
      }
    }

    /// <summary>
    /// Runs for every subscribed instance because the event is static. The tab check keeps a
    /// background tab from taking over the editor.
    /// </summary>
    private void frmDobiciPrekoStaklenika_SelectedPregradniZidChange(object sender, EventArgs e)
    {
      // Tab indices follow the order in which pages are added to the tab control: 0 walls, 1
      // sunspace envelope, 2 openings, 3 absorbing surfaces, 4 results. They do not follow each
      // TabPage's TabIndex value.
      if (TabDirektniIndirektni.SelectedIndex == 0)
      {
        // HandlePropertiesVisibility runs before the object goes to Properties, so the editor
        // shows the adjusted visibility.
        if (SelectedPregradniZid != null)
          SelectedPregradniZid.HandlePropertiesVisibility();
        Properties = SelectedPregradniZid;
      }
    }

    /// <summary>
    /// This updates the cached selection on any tab. The tab check happens later, in the change
    /// handler.
    /// </summary>
    private void dgvPlastStaklenika_SelectionChanged(object sender, EventArgs e)
    {
      if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.FormLoading)
        if (SelectedPlastStaklenika != (PlastStaklenikaCollectionBindingSource.Current as Proracuni.Otvori.Otvor))
          SelectedPlastStaklenika = PlastStaklenikaCollectionBindingSource.Current as Proracuni.Otvori.Otvor;
    }

    private void FrmDobiciPrekoStaklenika_SelectedPlastStaklenikaChanged(object sender, EventArgs e)
    {
      if (TabDirektniIndirektni.SelectedIndex == 1)
      {
        // Called before the object goes to the editor, so its read-only state is current when
        // displayed.
        if (SelectedPlastStaklenika != null)
          SelectedPlastStaklenika.RefreshPropertiesReadOnlyAttribute();
        Properties = SelectedPlastStaklenika;
      }
    }

    /// <summary>
    /// Same pattern as dgvPlastStaklenika_SelectionChanged: the cache updates on any tab, and the
    /// editor updates only on tab 2.
    /// </summary>
    private void dgvPregradniZidOtvori_SelectionChanged(object sender, EventArgs e)
    {
      if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.FormLoading)
        if (SelectedPregradniZidOtvor != (PregradniZidOtvorCollectionBindingSource.Current as PregradniZidOtvor))
          SelectedPregradniZidOtvor = PregradniZidOtvorCollectionBindingSource.Current as PregradniZidOtvor;
    }

    private void frmDobiciPrekoStaklenika_SelectedPregradniZidOtvorChanged(object sender, EventArgs e)
    {
      if (TabDirektniIndirektni.SelectedIndex == 2)
      {
        // Prepares the opening's visible properties before it reaches the editor.
        if (SelectedPregradniZidOtvor != null)
          SelectedPregradniZidOtvor.HandlePropertiesVisibility();
        Properties = SelectedPregradniZidOtvor;
      }
    }

    /// <summary>
    /// Here the tab check sits in the selection handler, so the change handler below passes the
    /// object to the editor without checking the tab.
    /// </summary>
    private void dgvApsorcijskaPovrsina_SelectionChanged(object sender, EventArgs e)
    {
      if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.FormLoading)
        if (TabDirektniIndirektni.SelectedIndex == 3 && SelectedApsorpcijskaPovrsina != (ApsorpcijskaPovrsinaCollectionBindingSource.Current as PregradniZidGradjevniDio))
          SelectedApsorpcijskaPovrsina = ApsorpcijskaPovrsinaCollectionBindingSource.Current as PregradniZidGradjevniDio;
    }

    /// <summary>
    /// No tab check here. It relies on dgvApsorcijskaPovrsina_SelectionChanged having checked for
    /// tab 3 before setting the selection.
    /// </summary>
    private void frmDobiciPrekoStaklenika_SelectedApsorpcijskaPovrsinaChanged(object sender, EventArgs e)
    {
      if (SelectedApsorpcijskaPovrsina != null)
        SelectedApsorpcijskaPovrsina.HandlePropertiesVisibility();
      Properties = SelectedApsorpcijskaPovrsina;
    }

    /// <summary>
    /// Fires after each rebind of the envelope grid, when the rows are new and the unbound cells
    /// need their values written again.
    /// </summary>
    private void dgvPlastStaklenika_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
    {
      OsvjeziPlastStaklenika();
    }

    private void TabDirektniIndirektni_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The grids are resized first, because the newly shown tab may be laid out at a stale width.
      frmDobiciPrekoStaklenika_Resize(this, null);

      // Each case mirrors the matching selection change handler, so switching tabs shows the same
      // editor content as picking a row on that tab.
      switch (tabDirektniIndirektni.SelectedIndex)
      {
        case 0:
          if (SelectedPregradniZid != null)
            SelectedPregradniZid.HandlePropertiesVisibility();
          Properties = SelectedPregradniZid;
          break;
        case 1:
          if (SelectedPlastStaklenika != null)
            SelectedPlastStaklenika.RefreshPropertiesReadOnlyAttribute();
          Properties = SelectedPlastStaklenika;
          break;
        case 2:
          if (SelectedPregradniZidOtvor != null)
            SelectedPregradniZidOtvor.HandlePropertiesVisibility();
          Properties = SelectedPregradniZidOtvor;
          break;
        case 3:
          if (SelectedApsorpcijskaPovrsina != null)
            SelectedApsorpcijskaPovrsina.HandlePropertiesVisibility();
          Properties = SelectedApsorpcijskaPovrsina;
          // Repainted on entering the tab, because its status column is filled only on demand.
          PaintDgvApsorcijskaPovrsina();
          break;
        case 4:
          // The results tab has no editable row. The null set here is replaced by the fallback
          // below.
          Properties = null;
          break;
      }
      // When a tab has no selection, or for the results tab, the editor falls back to the zone's
      // ToplinskiDobitak so it is never left empty.
      if (Properties == null)
        Properties = ToplinskiDobitak;

      // TabChanged is raised last, once Properties already matches the new tab.
      OnTabChanged();
    }

    private void PregradniZid_ObjectAdded(object sender, EventArgs e)
    {
      // While hidden, list changes are ignored. VisibleChanged performs a full refresh when the
      // form is shown again.
      if (this.Visible)
      {
        // The collection event args carry the added object in o, which is cast to the wall type to
        // read its flag.
        PregradniZidGradjevniDio zid = ((CollectionEventArgs)e).o as PregradniZidGradjevniDio;
        // The absorbing flag decides which list and grid the added item belongs to. Wall changes
        // also rebind the openings list, because openings come from walls.
        if (zid.ChkApsorpcijskaPovrsina)
        {
          RefreshApsorpcijskaPovrsina();
          // MoveLast selects the newly added item, assuming it is appended at the end of the
          // rebound list.
          ApsorpcijskaPovrsinaCollectionBindingSource.MoveLast();
          PaintDgvApsorcijskaPovrsina();
        }
        else if (!zid.ChkApsorpcijskaPovrsina)
        {
          RefreshPregradniZid();
          RefreshOtvori();
          // MoveLast changes Current, which can raise the grid's SelectionChanged. On tab 0 that
          // updates SelectedPregradniZid to the new wall.
          PregradniZidCollectionBindingSource.MoveLast();
          PaintDgvPregradniZidovi();
        }
      }
    }

    /// <summary>
    /// Same split as PregradniZid_ObjectAdded, without moving the current row. The binding source
    /// keeps whatever position the rebind leaves.
    /// </summary>
    private void PregradniZid_ObjectRemoved(object sender, EventArgs e)
    {
      if (this.Visible)
      {
        PregradniZidGradjevniDio zid = ((CollectionEventArgs)e).o as PregradniZidGradjevniDio;
        if (zid.ChkApsorpcijskaPovrsina)
        {
          RefreshApsorpcijskaPovrsina();
          PaintDgvApsorcijskaPovrsina();
        }
        else if (!zid.ChkApsorpcijskaPovrsina)
        {
          RefreshPregradniZid();
          RefreshOtvori();
          PaintDgvPregradniZidovi();
        }
      }
    }

    /// <summary>
    /// Not gated on Visible, unlike the add and remove handlers. The openings list is rebound even
    /// while the form is hidden.
    /// </summary>
    private void PregradniZidGradjevniDioCollection_PregradniZidOtvoriChanged(object sender, EventArgs e)
    {
      RefreshOtvori();
    }

    /// <summary>
    /// Same tab-to-editor mapping as TabDirektniIndirektni_SelectedIndexChanged, but this one reads
    /// the binding sources' current rows instead of the cached selections.
    /// </summary>
    private void frmDobiciPrekoStaklenika_FormSelected(object sender, EventArgs e)
    {
      // This path does not call HandlePropertiesVisibility or RefreshPropertiesReadOnlyAttribute,
      // and it does not raise TabChanged.
      switch (tabDirektniIndirektni.SelectedIndex)
      {
        case 0:
          Properties = pregradniZidoviCollectionBindingSource.Current as PregradniZidGradjevniDio;
          break;
        case 1:
          Properties = PlastStaklenikaCollectionBindingSource.Current as Proracuni.Otvori.Otvor;
          break;
        case 2:
          Properties = PregradniZidOtvorCollectionBindingSource.Current as PregradniZidOtvor;
          break;
        case 3:
          Properties = ApsorpcijskaPovrsinaCollectionBindingSource.Current as PregradniZidGradjevniDio;
          break;
        case 4:
          Properties = null;
          break;
      }

      // The same fallback as the tab change path, so the editor is not left empty for the results
      // tab.
      if (Properties == null)
        Properties = ToplinskiDobitak;

    }

    /// <summary>
    /// A recalculation of the selected wall can change its displayed values and its openings, so
    /// both lists are rebound.
    /// </summary>
    private void SelectedPregradniZid_ProracunChanged(object sender, EventArgs e)
    {
      // Hidden forms skip the rebind. VisibleChanged refreshes everything when the form is shown
      // again.
      if (this.Visible)
      {
        RefreshPregradniZid();
        RefreshOtvori();
      }
    }

    /// <summary>
    /// A recalculation of the log affects only the results tab. Results go first, because the
    /// parameter rebind reads the selected result row.
    /// </summary>
    private void LogProracunStaklenici_ProracunChanged(object sender, EventArgs e)
    {
      if (this.Visible)
      {
        RefreshDgvRezultatiProracuna();
        RefreshParametriProracuna();
      }
    }

    /// <summary>
    /// Repaints the whole status column, not just the selected row, since every row is rewritten
    /// from its own error list.
    /// </summary>
    private void SelectedPregradniZid_ErrorsListChanged(object sender, System.EventArgs e)
    {
      if (SelectedPregradniZid != null)
        PaintDgvPregradniZidovi();
    }

    /// <summary>
    /// Only the selected absorbing surface reports error changes here, but the whole column is
    /// repainted from each row's list.
    /// </summary>
    private void SelectedApsorpcijskaPovrsina_ErrorsListChanged(object sender, System.EventArgs e)
    {
      if (SelectedApsorpcijskaPovrsina != null)
        PaintDgvApsorcijskaPovrsina();
    }

    private void dgvRezultatiProracuna_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      // Rows 0 to 11 are the months and select that month's parameters. A click on the header (-1)
      // or on any row from 12 onward clears the selection and empties the parameter grid.
      if (e.RowIndex > -1 && e.RowIndex < 12)
      {
        // The click has already moved the selection, so the parameter rebind reads the month from
        // the newly selected row.
        RefreshParametriProracuna();
      }
      else
      {
        dgvRezultatiProracuna.ClearSelection();
        dgvParametri.DataSource = null;
      }
    }

    private void frmDobiciPrekoStaklenika_Resize(object sender, EventArgs e)
    {
      // Resizing runs only when this screen is the current form, so hidden instances do not lay
      // out their grids.
      if (CommonFormElements.CurrentForm is frmDobiciPrekoStaklenika)
      {
        // Each call resizes one grid. The four list grids get their tags once from SetMaxWidth in
        // formSetUp.
        Basics.ResizeComponents.ResizeDataGridView(dgvPregradniZidovi);
        Basics.ResizeComponents.ResizeDataGridView(dgvPregradniZidOtvori);
        Basics.ResizeComponents.ResizeDataGridView(dgvPlastStaklenika);
        Basics.ResizeComponents.ResizeDataGridView(dgvApsorcijskaPovrsina);
        // Tags on the generated columns must be set before those two grids are resized.
        SetMaxWidthOnResize();
        Basics.ResizeComponents.ResizeDataGridView(dgvRezultatiProracuna);
        Basics.ResizeComponents.ResizeDataGridView(dgvParametri);
      }
    }
    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// Holds the binding sources created with this container, so disposing it also disposes them.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Disposes the container of non-visual components, then lets the base class dispose the
    /// controls.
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
    /// Builds five tab pages in a fixed order and four grids with hand-defined columns and
    /// AutoGenerateColumns off. The results and parameter grids are left to generate their own
    /// columns. The Load, VisibleChanged, Resize, FormSelected and grid event handlers are wired
    /// here, so they are attached from construction, separately from SubscribeEvents.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
      this.dgvPregradniZidovi = new SharedUI.comDataGridView();
      this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strNazivGradjevnogDijelaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strOrijentacija = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Nagib = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strAp = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strAlfaP = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strU = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strHp = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strHpe = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.PregradniZidZadovoljava = new System.Windows.Forms.DataGridViewImageColumn();
      this.pregradniZidoviCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.dgvPlastStaklenika = new SharedUI.comDataGridView();
      this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.nazivOtvoraDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strKutNagibaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strBrI = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strBrZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strBrS = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strBrJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strBrSI = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strBrSZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strBrJI = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strBrJZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Fshe = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Ffe = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Ge = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.plastStaklenikaBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.tabDirektniIndirektni = new System.Windows.Forms.TabControl();
      this.tabGradDijelovi = new System.Windows.Forms.TabPage();
      this.tabPagePlast = new System.Windows.Forms.TabPage();
      this.tabPageOtvori = new System.Windows.Forms.TabPage();
      this.dgvPregradniZidOtvori = new SharedUI.comDataGridView();
      this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strOtvorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strOrijentacijaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strNagibDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strFfwDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strAwDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strUwDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strGwDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strNDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.pregradniZidOtvorCollectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.tabPageApsorpcijske = new System.Windows.Forms.TabPage();
      this.dgvApsorcijskaPovrsina = new SharedUI.comDataGridView();
      this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strNazivGradjevnogDijelaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.strAlfaPDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ApsorpcijskaPovrsinaZadovoljava = new System.Windows.Forms.DataGridViewImageColumn();
      this.apsorcijskePovrsineBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.tabRezultat = new System.Windows.Forms.TabPage();
      this.dgvRezultatiProracuna = new SharedUI.comDataGridView();
      this.dgvParametri = new SharedUI.comDataGridView();
      ((System.ComponentModel.ISupportInitialize)(this.dgvPregradniZidovi)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pregradniZidoviCollectionBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgvPlastStaklenika)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.plastStaklenikaBindingSource)).BeginInit();
      this.tabDirektniIndirektni.SuspendLayout();
      this.tabGradDijelovi.SuspendLayout();
      this.tabPagePlast.SuspendLayout();
      this.tabPageOtvori.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvPregradniZidOtvori)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pregradniZidOtvorCollectionBindingSource)).BeginInit();
      this.tabPageApsorpcijske.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvApsorcijskaPovrsina)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.apsorcijskePovrsineBindingSource)).BeginInit();
      this.tabRezultat.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvRezultatiProracuna)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgvParametri)).BeginInit();
      this.SuspendLayout();
      // 
      // btnFinish
      // 
      this.btnFinish.Location = new System.Drawing.Point(632, 515);
      // 
      // btnNext
      // 
      this.btnNext.Location = new System.Drawing.Point(551, 515);
      // 
      // btnPrevious
      // 
      this.btnPrevious.Location = new System.Drawing.Point(470, 515);
      // 
      // dgvPregradniZidovi
      // 
      this.dgvPregradniZidovi.AllowUserToAddRows = false;
      this.dgvPregradniZidovi.AllowUserToDeleteRows = false;
      this.dgvPregradniZidovi.AllowUserToResizeRows = false;
      this.dgvPregradniZidovi.AutoGenerateColumns = false;
      this.dgvPregradniZidovi.BackgroundColor = System.Drawing.Color.LightGray;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvPregradniZidovi.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dgvPregradniZidovi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvPregradniZidovi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn10,
            this.strNazivGradjevnogDijelaDataGridViewTextBoxColumn,
            this.strOrijentacija,
            this.Nagib,
            this.strAp,
            this.strAlfaP,
            this.strU,
            this.strHp,
            this.strHpe,
            this.PregradniZidZadovoljava});
      this.dgvPregradniZidovi.DataSource = this.pregradniZidoviCollectionBindingSource;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dgvPregradniZidovi.DefaultCellStyle = dataGridViewCellStyle2;
      this.dgvPregradniZidovi.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvPregradniZidovi.EmptyMessage = "Nema podataka!";
      this.dgvPregradniZidovi.EnableHeadersVisualStyles = false;
      this.dgvPregradniZidovi.Location = new System.Drawing.Point(3, 3);
      this.dgvPregradniZidovi.Margin = new System.Windows.Forms.Padding(0);
      this.dgvPregradniZidovi.MultiSelect = false;
      this.dgvPregradniZidovi.Name = "dgvPregradniZidovi";
      this.dgvPregradniZidovi.ReadOnly = true;
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvPregradniZidovi.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
      this.dgvPregradniZidovi.RowHeadersVisible = false;
      this.dgvPregradniZidovi.RowTemplate.Height = 18;
      this.dgvPregradniZidovi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvPregradniZidovi.Size = new System.Drawing.Size(676, 453);
      this.dgvPregradniZidovi.TabIndex = 116;
      this.dgvPregradniZidovi.SelectionChanged += new System.EventHandler(this.dgvPregradniZidovi_SelectionChanged);
      // 
      // dataGridViewTextBoxColumn10
      // 
      this.dataGridViewTextBoxColumn10.DataPropertyName = "Id";
      this.dataGridViewTextBoxColumn10.HeaderText = "#";
      this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
      this.dataGridViewTextBoxColumn10.ReadOnly = true;
      this.dataGridViewTextBoxColumn10.Width = 40;
      // 
      // strNazivGradjevnogDijelaDataGridViewTextBoxColumn
      // 
      this.strNazivGradjevnogDijelaDataGridViewTextBoxColumn.DataPropertyName = "strNazivGradjevnogDijela";
      this.strNazivGradjevnogDijelaDataGridViewTextBoxColumn.HeaderText = "Naziv";
      this.strNazivGradjevnogDijelaDataGridViewTextBoxColumn.MinimumWidth = 75;
      this.strNazivGradjevnogDijelaDataGridViewTextBoxColumn.Name = "strNazivGradjevnogDijelaDataGridViewTextBoxColumn";
      this.strNazivGradjevnogDijelaDataGridViewTextBoxColumn.ReadOnly = true;
      this.strNazivGradjevnogDijelaDataGridViewTextBoxColumn.ToolTipText = "Naziv građevnog dijela";
      this.strNazivGradjevnogDijelaDataGridViewTextBoxColumn.Width = 160;
      // 
      // strOrijentacija
      // 
      this.strOrijentacija.DataPropertyName = "strOrijentacija";
      this.strOrijentacija.HeaderText = "Orijentacija";
      this.strOrijentacija.Name = "strOrijentacija";
      this.strOrijentacija.ReadOnly = true;
      this.strOrijentacija.Width = 80;
      // 
      // Nagib
      // 
      this.Nagib.DataPropertyName = "strNagib";
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.Nagib.DefaultCellStyle = dataGridViewCellStyle4;
      this.Nagib.HeaderText = "Nagib";
      this.Nagib.MinimumWidth = 40;
      this.Nagib.Name = "Nagib";
      this.Nagib.ReadOnly = true;
      this.Nagib.Width = 50;
      // 
      // strAp
      // 
      this.strAp.DataPropertyName = "strAp";
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strAp.DefaultCellStyle = dataGridViewCellStyle5;
      this.strAp.HeaderText = "A<sub>p</sub>";
      this.strAp.MinimumWidth = 40;
      this.strAp.Name = "strAp";
      this.strAp.ReadOnly = true;
      this.strAp.Width = 60;
      // 
      // strAlfaP
      // 
      this.strAlfaP.DataPropertyName = "strAlfaP";
      dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strAlfaP.DefaultCellStyle = dataGridViewCellStyle6;
      this.strAlfaP.HeaderText = "α<sub>p</sub>";
      this.strAlfaP.MinimumWidth = 40;
      this.strAlfaP.Name = "strAlfaP";
      this.strAlfaP.ReadOnly = true;
      this.strAlfaP.Width = 60;
      // 
      // strU
      // 
      this.strU.DataPropertyName = "strU";
      dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strU.DefaultCellStyle = dataGridViewCellStyle7;
      this.strU.HeaderText = "U";
      this.strU.MinimumWidth = 40;
      this.strU.Name = "strU";
      this.strU.ReadOnly = true;
      this.strU.Width = 60;
      // 
      // strHp
      // 
      this.strHp.DataPropertyName = "strHp";
      dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strHp.DefaultCellStyle = dataGridViewCellStyle8;
      this.strHp.HeaderText = "H<sub>p</sub>";
      this.strHp.MinimumWidth = 40;
      this.strHp.Name = "strHp";
      this.strHp.ReadOnly = true;
      this.strHp.Width = 60;
      // 
      // strHpe
      // 
      this.strHpe.DataPropertyName = "strHpe";
      dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strHpe.DefaultCellStyle = dataGridViewCellStyle9;
      this.strHpe.HeaderText = "H<sub>pe</sub>";
      this.strHpe.MinimumWidth = 40;
      this.strHpe.Name = "strHpe";
      this.strHpe.ReadOnly = true;
      this.strHpe.Width = 60;
      // 
      // PregradniZidZadovoljava
      // 
      this.PregradniZidZadovoljava.HeaderText = "";
      this.PregradniZidZadovoljava.MinimumWidth = 20;
      this.PregradniZidZadovoljava.Name = "PregradniZidZadovoljava";
      this.PregradniZidZadovoljava.ReadOnly = true;
      this.PregradniZidZadovoljava.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.PregradniZidZadovoljava.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.PregradniZidZadovoljava.Width = 40;
      // 
      // pregradniZidoviCollectionBindingSource
      // 
      this.pregradniZidoviCollectionBindingSource.DataSource = typeof(Proracuni.ToplinskiDobici.ProracunStaklenika.PregradniZidGradjevniDioCollection);
      // 
      // dgvPlastStaklenika
      // 
      this.dgvPlastStaklenika.AllowUserToAddRows = false;
      this.dgvPlastStaklenika.AllowUserToDeleteRows = false;
      this.dgvPlastStaklenika.AllowUserToResizeRows = false;
      this.dgvPlastStaklenika.AutoGenerateColumns = false;
      this.dgvPlastStaklenika.BackgroundColor = System.Drawing.Color.LightGray;
      dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvPlastStaklenika.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
      this.dgvPlastStaklenika.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvPlastStaklenika.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.nazivOtvoraDataGridViewTextBoxColumn1,
            this.strKutNagibaDataGridViewTextBoxColumn1,
            this.strBrI,
            this.strBrZ,
            this.strBrS,
            this.strBrJ,
            this.strBrSI,
            this.strBrSZ,
            this.strBrJI,
            this.strBrJZ,
            this.Fshe,
            this.Ffe,
            this.Ge});
      this.dgvPlastStaklenika.DataSource = this.plastStaklenikaBindingSource;
      dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dgvPlastStaklenika.DefaultCellStyle = dataGridViewCellStyle11;
      this.dgvPlastStaklenika.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvPlastStaklenika.EmptyMessage = "Nema podataka!";
      this.dgvPlastStaklenika.EnableHeadersVisualStyles = false;
      this.dgvPlastStaklenika.Location = new System.Drawing.Point(3, 3);
      this.dgvPlastStaklenika.Margin = new System.Windows.Forms.Padding(0);
      this.dgvPlastStaklenika.MultiSelect = false;
      this.dgvPlastStaklenika.Name = "dgvPlastStaklenika";
      this.dgvPlastStaklenika.ReadOnly = true;
      dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvPlastStaklenika.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
      this.dgvPlastStaklenika.RowHeadersVisible = false;
      this.dgvPlastStaklenika.RowTemplate.Height = 18;
      this.dgvPlastStaklenika.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvPlastStaklenika.Size = new System.Drawing.Size(676, 453);
      this.dgvPlastStaklenika.TabIndex = 118;
      this.dgvPlastStaklenika.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvPlastStaklenika_DataBindingComplete);
      this.dgvPlastStaklenika.SelectionChanged += new System.EventHandler(this.dgvPlastStaklenika_SelectionChanged);
      // 
      // Id
      // 
      this.Id.DataPropertyName = "Id";
      this.Id.HeaderText = "#";
      this.Id.Name = "Id";
      this.Id.ReadOnly = true;
      this.Id.Width = 40;
      // 
      // nazivOtvoraDataGridViewTextBoxColumn1
      // 
      this.nazivOtvoraDataGridViewTextBoxColumn1.DataPropertyName = "NazivOtvora";
      this.nazivOtvoraDataGridViewTextBoxColumn1.HeaderText = "Naziv";
      this.nazivOtvoraDataGridViewTextBoxColumn1.Name = "nazivOtvoraDataGridViewTextBoxColumn1";
      this.nazivOtvoraDataGridViewTextBoxColumn1.ReadOnly = true;
      // 
      // strKutNagibaDataGridViewTextBoxColumn1
      // 
      this.strKutNagibaDataGridViewTextBoxColumn1.DataPropertyName = "strKutNagiba";
      dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strKutNagibaDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle13;
      this.strKutNagibaDataGridViewTextBoxColumn1.HeaderText = "Nagib";
      this.strKutNagibaDataGridViewTextBoxColumn1.Name = "strKutNagibaDataGridViewTextBoxColumn1";
      this.strKutNagibaDataGridViewTextBoxColumn1.ReadOnly = true;
      this.strKutNagibaDataGridViewTextBoxColumn1.Width = 40;
      // 
      // strBrI
      // 
      this.strBrI.DataPropertyName = "strBrI";
      dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strBrI.DefaultCellStyle = dataGridViewCellStyle14;
      this.strBrI.HeaderText = "n<sub>I</sub>";
      this.strBrI.Name = "strBrI";
      this.strBrI.ReadOnly = true;
      this.strBrI.Width = 40;
      // 
      // strBrZ
      // 
      this.strBrZ.DataPropertyName = "strBrZ";
      dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strBrZ.DefaultCellStyle = dataGridViewCellStyle15;
      this.strBrZ.HeaderText = "n<sub>Z</sub>";
      this.strBrZ.Name = "strBrZ";
      this.strBrZ.ReadOnly = true;
      this.strBrZ.Width = 40;
      // 
      // strBrS
      // 
      this.strBrS.DataPropertyName = "strBrS";
      dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strBrS.DefaultCellStyle = dataGridViewCellStyle16;
      this.strBrS.HeaderText = "n<sub>S</sub>";
      this.strBrS.Name = "strBrS";
      this.strBrS.ReadOnly = true;
      this.strBrS.Width = 40;
      // 
      // strBrJ
      // 
      this.strBrJ.DataPropertyName = "strBrJ";
      dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strBrJ.DefaultCellStyle = dataGridViewCellStyle17;
      this.strBrJ.HeaderText = "n<sub>J</sub>";
      this.strBrJ.Name = "strBrJ";
      this.strBrJ.ReadOnly = true;
      this.strBrJ.Width = 40;
      // 
      // strBrSI
      // 
      this.strBrSI.DataPropertyName = "strBrSI";
      dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strBrSI.DefaultCellStyle = dataGridViewCellStyle18;
      this.strBrSI.HeaderText = "n<sub>SI</sub>";
      this.strBrSI.Name = "strBrSI";
      this.strBrSI.ReadOnly = true;
      this.strBrSI.Width = 40;
      // 
      // strBrSZ
      // 
      this.strBrSZ.DataPropertyName = "strBrSZ";
      dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strBrSZ.DefaultCellStyle = dataGridViewCellStyle19;
      this.strBrSZ.HeaderText = "n<sub>SZ</sub>";
      this.strBrSZ.Name = "strBrSZ";
      this.strBrSZ.ReadOnly = true;
      this.strBrSZ.Width = 40;
      // 
      // strBrJI
      // 
      this.strBrJI.DataPropertyName = "strBrJI";
      dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strBrJI.DefaultCellStyle = dataGridViewCellStyle20;
      this.strBrJI.HeaderText = "n<sub>JI</sub>";
      this.strBrJI.Name = "strBrJI";
      this.strBrJI.ReadOnly = true;
      this.strBrJI.Width = 40;
      // 
      // strBrJZ
      // 
      this.strBrJZ.DataPropertyName = "strBrJZ";
      dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strBrJZ.DefaultCellStyle = dataGridViewCellStyle21;
      this.strBrJZ.HeaderText = "n<sub>JZ</sub>";
      this.strBrJZ.Name = "strBrJZ";
      this.strBrJZ.ReadOnly = true;
      this.strBrJZ.Width = 40;
      // 
      // Fshe
      // 
      dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.Fshe.DefaultCellStyle = dataGridViewCellStyle22;
      this.Fshe.HeaderText = "F<sub>sh,e</sub>";
      this.Fshe.Name = "Fshe";
      this.Fshe.ReadOnly = true;
      this.Fshe.Width = 50;
      // 
      // Ffe
      // 
      dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.Ffe.DefaultCellStyle = dataGridViewCellStyle23;
      this.Ffe.HeaderText = "F<sub>F,e</sub>";
      this.Ffe.Name = "Ffe";
      this.Ffe.ReadOnly = true;
      this.Ffe.Width = 50;
      // 
      // Ge
      // 
      dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.Ge.DefaultCellStyle = dataGridViewCellStyle24;
      this.Ge.HeaderText = "g<sub>e</sub>";
      this.Ge.Name = "Ge";
      this.Ge.ReadOnly = true;
      this.Ge.Width = 50;
      // 
      // plastStaklenikaBindingSource
      // 
      this.plastStaklenikaBindingSource.DataSource = typeof(Proracuni.Otvori.OtvorCollection);
      // 
      // tabDirektniIndirektni
      // 
      this.tabDirektniIndirektni.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tabDirektniIndirektni.Controls.Add(this.tabGradDijelovi);
      this.tabDirektniIndirektni.Controls.Add(this.tabPagePlast);
      this.tabDirektniIndirektni.Controls.Add(this.tabPageOtvori);
      this.tabDirektniIndirektni.Controls.Add(this.tabPageApsorpcijske);
      this.tabDirektniIndirektni.Controls.Add(this.tabRezultat);
      this.tabDirektniIndirektni.Location = new System.Drawing.Point(9, 12);
      this.tabDirektniIndirektni.Name = "tabDirektniIndirektni";
      this.tabDirektniIndirektni.SelectedIndex = 0;
      this.tabDirektniIndirektni.Size = new System.Drawing.Size(690, 485);
      this.tabDirektniIndirektni.TabIndex = 119;
      this.tabDirektniIndirektni.SelectedIndexChanged += new System.EventHandler(this.TabDirektniIndirektni_SelectedIndexChanged);
      // 
      // tabGradDijelovi
      // 
      this.tabGradDijelovi.AutoScroll = true;
      this.tabGradDijelovi.BackColor = System.Drawing.SystemColors.Control;
      this.tabGradDijelovi.Controls.Add(this.dgvPregradniZidovi);
      this.tabGradDijelovi.Location = new System.Drawing.Point(4, 22);
      this.tabGradDijelovi.Name = "tabGradDijelovi";
      this.tabGradDijelovi.Padding = new System.Windows.Forms.Padding(3);
      this.tabGradDijelovi.Size = new System.Drawing.Size(682, 459);
      this.tabGradDijelovi.TabIndex = 2;
      this.tabGradDijelovi.Text = "Građevni dijelovi prema stakleniku";
      // 
      // tabPagePlast
      // 
      this.tabPagePlast.AutoScroll = true;
      this.tabPagePlast.BackColor = System.Drawing.SystemColors.Control;
      this.tabPagePlast.Controls.Add(this.dgvPlastStaklenika);
      this.tabPagePlast.Location = new System.Drawing.Point(4, 22);
      this.tabPagePlast.Name = "tabPagePlast";
      this.tabPagePlast.Padding = new System.Windows.Forms.Padding(3);
      this.tabPagePlast.Size = new System.Drawing.Size(682, 459);
      this.tabPagePlast.TabIndex = 3;
      this.tabPagePlast.Text = "Plašt staklenika";
      // 
      // tabPageOtvori
      // 
      this.tabPageOtvori.AutoScroll = true;
      this.tabPageOtvori.BackColor = System.Drawing.SystemColors.Control;
      this.tabPageOtvori.Controls.Add(this.dgvPregradniZidOtvori);
      this.tabPageOtvori.Location = new System.Drawing.Point(4, 22);
      this.tabPageOtvori.Name = "tabPageOtvori";
      this.tabPageOtvori.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageOtvori.Size = new System.Drawing.Size(682, 459);
      this.tabPageOtvori.TabIndex = 0;
      this.tabPageOtvori.Text = "Otvori prema stakleniku";
      // 
      // dgvPregradniZidOtvori
      // 
      this.dgvPregradniZidOtvori.AllowUserToAddRows = false;
      this.dgvPregradniZidOtvori.AllowUserToDeleteRows = false;
      this.dgvPregradniZidOtvori.AllowUserToResizeRows = false;
      this.dgvPregradniZidOtvori.AutoGenerateColumns = false;
      this.dgvPregradniZidOtvori.BackgroundColor = System.Drawing.Color.LightGray;
      dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvPregradniZidOtvori.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
      this.dgvPregradniZidOtvori.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvPregradniZidOtvori.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.strOtvorDataGridViewTextBoxColumn,
            this.strOrijentacijaDataGridViewTextBoxColumn,
            this.strNagibDataGridViewTextBoxColumn,
            this.strFfwDataGridViewTextBoxColumn,
            this.strAwDataGridViewTextBoxColumn,
            this.strUwDataGridViewTextBoxColumn,
            this.strGwDataGridViewTextBoxColumn,
            this.strNDataGridViewTextBoxColumn});
      this.dgvPregradniZidOtvori.DataSource = this.pregradniZidOtvorCollectionBindingSource;
      dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dgvPregradniZidOtvori.DefaultCellStyle = dataGridViewCellStyle26;
      this.dgvPregradniZidOtvori.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvPregradniZidOtvori.EmptyMessage = "Nema podataka!";
      this.dgvPregradniZidOtvori.EnableHeadersVisualStyles = false;
      this.dgvPregradniZidOtvori.Location = new System.Drawing.Point(3, 3);
      this.dgvPregradniZidOtvori.Margin = new System.Windows.Forms.Padding(0);
      this.dgvPregradniZidOtvori.MultiSelect = false;
      this.dgvPregradniZidOtvori.Name = "dgvPregradniZidOtvori";
      this.dgvPregradniZidOtvori.ReadOnly = true;
      dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvPregradniZidOtvori.RowHeadersDefaultCellStyle = dataGridViewCellStyle27;
      this.dgvPregradniZidOtvori.RowHeadersVisible = false;
      this.dgvPregradniZidOtvori.RowTemplate.Height = 18;
      this.dgvPregradniZidOtvori.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvPregradniZidOtvori.Size = new System.Drawing.Size(676, 453);
      this.dgvPregradniZidOtvori.TabIndex = 118;
      this.dgvPregradniZidOtvori.SelectionChanged += new System.EventHandler(this.dgvPregradniZidOtvori_SelectionChanged);
      // 
      // idDataGridViewTextBoxColumn
      // 
      this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
      this.idDataGridViewTextBoxColumn.HeaderText = "#";
      this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
      this.idDataGridViewTextBoxColumn.ReadOnly = true;
      this.idDataGridViewTextBoxColumn.Width = 40;
      // 
      // strOtvorDataGridViewTextBoxColumn
      // 
      this.strOtvorDataGridViewTextBoxColumn.DataPropertyName = "StrOtvor";
      this.strOtvorDataGridViewTextBoxColumn.HeaderText = "Naziv";
      this.strOtvorDataGridViewTextBoxColumn.Name = "strOtvorDataGridViewTextBoxColumn";
      this.strOtvorDataGridViewTextBoxColumn.ReadOnly = true;
      this.strOtvorDataGridViewTextBoxColumn.Width = 160;
      // 
      // strOrijentacijaDataGridViewTextBoxColumn
      // 
      this.strOrijentacijaDataGridViewTextBoxColumn.DataPropertyName = "StrOrijentacija";
      this.strOrijentacijaDataGridViewTextBoxColumn.HeaderText = "Orijentacija";
      this.strOrijentacijaDataGridViewTextBoxColumn.Name = "strOrijentacijaDataGridViewTextBoxColumn";
      this.strOrijentacijaDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // strNagibDataGridViewTextBoxColumn
      // 
      this.strNagibDataGridViewTextBoxColumn.DataPropertyName = "StrNagib";
      dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strNagibDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle28;
      this.strNagibDataGridViewTextBoxColumn.HeaderText = "Nagib";
      this.strNagibDataGridViewTextBoxColumn.Name = "strNagibDataGridViewTextBoxColumn";
      this.strNagibDataGridViewTextBoxColumn.ReadOnly = true;
      this.strNagibDataGridViewTextBoxColumn.Width = 60;
      // 
      // strFfwDataGridViewTextBoxColumn
      // 
      this.strFfwDataGridViewTextBoxColumn.DataPropertyName = "StrFfw";
      dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strFfwDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle29;
      this.strFfwDataGridViewTextBoxColumn.HeaderText = "F<sub>f,w</sub>";
      this.strFfwDataGridViewTextBoxColumn.Name = "strFfwDataGridViewTextBoxColumn";
      this.strFfwDataGridViewTextBoxColumn.ReadOnly = true;
      this.strFfwDataGridViewTextBoxColumn.Width = 60;
      // 
      // strAwDataGridViewTextBoxColumn
      // 
      this.strAwDataGridViewTextBoxColumn.DataPropertyName = "StrAw";
      dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strAwDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle30;
      this.strAwDataGridViewTextBoxColumn.HeaderText = "A<sub>w</sub>";
      this.strAwDataGridViewTextBoxColumn.Name = "strAwDataGridViewTextBoxColumn";
      this.strAwDataGridViewTextBoxColumn.ReadOnly = true;
      this.strAwDataGridViewTextBoxColumn.Width = 60;
      // 
      // strUwDataGridViewTextBoxColumn
      // 
      this.strUwDataGridViewTextBoxColumn.DataPropertyName = "StrUw";
      dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strUwDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle31;
      this.strUwDataGridViewTextBoxColumn.HeaderText = "U<sub>w</sub>";
      this.strUwDataGridViewTextBoxColumn.Name = "strUwDataGridViewTextBoxColumn";
      this.strUwDataGridViewTextBoxColumn.ReadOnly = true;
      this.strUwDataGridViewTextBoxColumn.Width = 60;
      // 
      // strGwDataGridViewTextBoxColumn
      // 
      this.strGwDataGridViewTextBoxColumn.DataPropertyName = "StrGw";
      dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strGwDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle32;
      this.strGwDataGridViewTextBoxColumn.HeaderText = "g<sub>w</sub>";
      this.strGwDataGridViewTextBoxColumn.Name = "strGwDataGridViewTextBoxColumn";
      this.strGwDataGridViewTextBoxColumn.ReadOnly = true;
      this.strGwDataGridViewTextBoxColumn.Width = 60;
      // 
      // strNDataGridViewTextBoxColumn
      // 
      this.strNDataGridViewTextBoxColumn.DataPropertyName = "StrN";
      dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strNDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle33;
      this.strNDataGridViewTextBoxColumn.HeaderText = "n";
      this.strNDataGridViewTextBoxColumn.Name = "strNDataGridViewTextBoxColumn";
      this.strNDataGridViewTextBoxColumn.ReadOnly = true;
      this.strNDataGridViewTextBoxColumn.Width = 60;
      // 
      // pregradniZidOtvorCollectionBindingSource
      // 
      this.pregradniZidOtvorCollectionBindingSource.DataSource = typeof(Proracuni.ToplinskiDobici.ProracunStaklenika.PregradniZidOtvorCollection);
      // 
      // tabPageApsorpcijske
      // 
      this.tabPageApsorpcijske.AutoScroll = true;
      this.tabPageApsorpcijske.BackColor = System.Drawing.SystemColors.Control;
      this.tabPageApsorpcijske.Controls.Add(this.dgvApsorcijskaPovrsina);
      this.tabPageApsorpcijske.Location = new System.Drawing.Point(4, 22);
      this.tabPageApsorpcijske.Name = "tabPageApsorpcijske";
      this.tabPageApsorpcijske.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageApsorpcijske.Size = new System.Drawing.Size(682, 459);
      this.tabPageApsorpcijske.TabIndex = 1;
      this.tabPageApsorpcijske.Text = "Apsorpcijske površine";
      // 
      // dgvApsorcijskaPovrsina
      // 
      this.dgvApsorcijskaPovrsina.AllowUserToAddRows = false;
      this.dgvApsorcijskaPovrsina.AllowUserToDeleteRows = false;
      this.dgvApsorcijskaPovrsina.AllowUserToResizeRows = false;
      this.dgvApsorcijskaPovrsina.AutoGenerateColumns = false;
      this.dgvApsorcijskaPovrsina.BackgroundColor = System.Drawing.Color.LightGray;
      dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle34.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle34.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle34.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle34.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle34.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvApsorcijskaPovrsina.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle34;
      this.dgvApsorcijskaPovrsina.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvApsorcijskaPovrsina.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn11,
            this.strNazivGradjevnogDijelaDataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.strAlfaPDataGridViewTextBoxColumn,
            this.ApsorpcijskaPovrsinaZadovoljava});
      this.dgvApsorcijskaPovrsina.DataSource = this.apsorcijskePovrsineBindingSource;
      dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle35.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle35.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle35.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle35.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle35.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dgvApsorcijskaPovrsina.DefaultCellStyle = dataGridViewCellStyle35;
      this.dgvApsorcijskaPovrsina.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvApsorcijskaPovrsina.EmptyMessage = "Nema podataka!";
      this.dgvApsorcijskaPovrsina.EnableHeadersVisualStyles = false;
      this.dgvApsorcijskaPovrsina.Location = new System.Drawing.Point(3, 3);
      this.dgvApsorcijskaPovrsina.Margin = new System.Windows.Forms.Padding(0);
      this.dgvApsorcijskaPovrsina.MultiSelect = false;
      this.dgvApsorcijskaPovrsina.Name = "dgvApsorcijskaPovrsina";
      dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle36.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle36.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle36.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle36.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle36.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvApsorcijskaPovrsina.RowHeadersDefaultCellStyle = dataGridViewCellStyle36;
      this.dgvApsorcijskaPovrsina.RowHeadersVisible = false;
      this.dgvApsorcijskaPovrsina.RowTemplate.Height = 18;
      this.dgvApsorcijskaPovrsina.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvApsorcijskaPovrsina.Size = new System.Drawing.Size(676, 453);
      this.dgvApsorcijskaPovrsina.TabIndex = 0;
      this.dgvApsorcijskaPovrsina.SelectionChanged += new System.EventHandler(this.dgvApsorcijskaPovrsina_SelectionChanged);
      // 
      // dataGridViewTextBoxColumn11
      // 
      this.dataGridViewTextBoxColumn11.DataPropertyName = "Id";
      this.dataGridViewTextBoxColumn11.HeaderText = "#";
      this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
      this.dataGridViewTextBoxColumn11.ReadOnly = true;
      this.dataGridViewTextBoxColumn11.Width = 40;
      // 
      // strNazivGradjevnogDijelaDataGridViewTextBoxColumn1
      // 
      this.strNazivGradjevnogDijelaDataGridViewTextBoxColumn1.DataPropertyName = "strNazivGradjevnogDijela";
      this.strNazivGradjevnogDijelaDataGridViewTextBoxColumn1.HeaderText = "Naziv";
      this.strNazivGradjevnogDijelaDataGridViewTextBoxColumn1.MinimumWidth = 100;
      this.strNazivGradjevnogDijelaDataGridViewTextBoxColumn1.Name = "strNazivGradjevnogDijelaDataGridViewTextBoxColumn1";
      this.strNazivGradjevnogDijelaDataGridViewTextBoxColumn1.Width = 200;
      // 
      // dataGridViewTextBoxColumn12
      // 
      this.dataGridViewTextBoxColumn12.DataPropertyName = "strOrijentacija";
      this.dataGridViewTextBoxColumn12.HeaderText = "Orijentacija";
      this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
      this.dataGridViewTextBoxColumn12.ReadOnly = true;
      this.dataGridViewTextBoxColumn12.Width = 80;
      // 
      // dataGridViewTextBoxColumn13
      // 
      this.dataGridViewTextBoxColumn13.DataPropertyName = "strAp";
      dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle37;
      this.dataGridViewTextBoxColumn13.HeaderText = "A<sub>p</sub>";
      this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
      this.dataGridViewTextBoxColumn13.ReadOnly = true;
      // 
      // strAlfaPDataGridViewTextBoxColumn
      // 
      this.strAlfaPDataGridViewTextBoxColumn.DataPropertyName = "strAlfaP";
      dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.strAlfaPDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle38;
      this.strAlfaPDataGridViewTextBoxColumn.HeaderText = "α<sub>p</sub>";
      this.strAlfaPDataGridViewTextBoxColumn.MinimumWidth = 60;
      this.strAlfaPDataGridViewTextBoxColumn.Name = "strAlfaPDataGridViewTextBoxColumn";
      this.strAlfaPDataGridViewTextBoxColumn.ReadOnly = true;
      this.strAlfaPDataGridViewTextBoxColumn.Width = 60;
      // 
      // ApsorpcijskaPovrsinaZadovoljava
      // 
      this.ApsorpcijskaPovrsinaZadovoljava.HeaderText = "";
      this.ApsorpcijskaPovrsinaZadovoljava.MinimumWidth = 20;
      this.ApsorpcijskaPovrsinaZadovoljava.Name = "ApsorpcijskaPovrsinaZadovoljava";
      this.ApsorpcijskaPovrsinaZadovoljava.ReadOnly = true;
      this.ApsorpcijskaPovrsinaZadovoljava.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.ApsorpcijskaPovrsinaZadovoljava.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.ApsorpcijskaPovrsinaZadovoljava.Width = 40;
      // 
      // apsorcijskePovrsineBindingSource
      // 
      this.apsorcijskePovrsineBindingSource.DataSource = typeof(Proracuni.ToplinskiDobici.ProracunStaklenika.PregradniZidGradjevniDioCollection);
      // 
      // tabRezultat
      // 
      this.tabRezultat.AutoScroll = true;
      this.tabRezultat.BackColor = System.Drawing.SystemColors.Control;
      this.tabRezultat.Controls.Add(this.dgvRezultatiProracuna);
      this.tabRezultat.Controls.Add(this.dgvParametri);
      this.tabRezultat.Location = new System.Drawing.Point(4, 22);
      this.tabRezultat.Name = "tabRezultat";
      this.tabRezultat.Padding = new System.Windows.Forms.Padding(3);
      this.tabRezultat.Size = new System.Drawing.Size(682, 459);
      this.tabRezultat.TabIndex = 4;
      this.tabRezultat.Text = "Rezultat proračuna";
      // 
      // dgvRezultatiProracuna
      // 
      this.dgvRezultatiProracuna.AllowUserToAddRows = false;
      this.dgvRezultatiProracuna.AllowUserToDeleteRows = false;
      this.dgvRezultatiProracuna.AllowUserToResizeRows = false;
      this.dgvRezultatiProracuna.BackgroundColor = System.Drawing.Color.LightGray;
      dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle39.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle39.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle39.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle39.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle39.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvRezultatiProracuna.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle39;
      this.dgvRezultatiProracuna.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle40.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle40.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle40.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle40.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle40.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dgvRezultatiProracuna.DefaultCellStyle = dataGridViewCellStyle40;
      this.dgvRezultatiProracuna.EmptyMessage = "Nema podataka!";
      this.dgvRezultatiProracuna.EnableHeadersVisualStyles = false;
      this.dgvRezultatiProracuna.Location = new System.Drawing.Point(9, 0);
      this.dgvRezultatiProracuna.Margin = new System.Windows.Forms.Padding(0);
      this.dgvRezultatiProracuna.MultiSelect = false;
      this.dgvRezultatiProracuna.Name = "dgvRezultatiProracuna";
      this.dgvRezultatiProracuna.ReadOnly = true;
      dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle41.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle41.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle41.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle41.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle41.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvRezultatiProracuna.RowHeadersDefaultCellStyle = dataGridViewCellStyle41;
      this.dgvRezultatiProracuna.RowHeadersVisible = false;
      this.dgvRezultatiProracuna.RowTemplate.Height = 18;
      this.dgvRezultatiProracuna.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvRezultatiProracuna.Size = new System.Drawing.Size(618, 256);
      this.dgvRezultatiProracuna.TabIndex = 116;
      this.dgvRezultatiProracuna.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRezultatiProracuna_CellClick);
      // 
      // dgvParametri
      // 
      this.dgvParametri.AllowUserToAddRows = false;
      this.dgvParametri.AllowUserToDeleteRows = false;
      this.dgvParametri.AllowUserToResizeRows = false;
      this.dgvParametri.BackgroundColor = System.Drawing.Color.LightGray;
      dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle42.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle42.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle42.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle42.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle42.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvParametri.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle42;
      this.dgvParametri.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle43.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle43.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle43.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle43.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle43.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dgvParametri.DefaultCellStyle = dataGridViewCellStyle43;
      this.dgvParametri.EmptyMessage = "Nema podataka!";
      this.dgvParametri.EnableHeadersVisualStyles = false;
      this.dgvParametri.Location = new System.Drawing.Point(9, 258);
      this.dgvParametri.Margin = new System.Windows.Forms.Padding(0);
      this.dgvParametri.MultiSelect = false;
      this.dgvParametri.Name = "dgvParametri";
      this.dgvParametri.ReadOnly = true;
      dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle44.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle44.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle44.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle44.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle44.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvParametri.RowHeadersDefaultCellStyle = dataGridViewCellStyle44;
      this.dgvParametri.RowHeadersVisible = false;
      this.dgvParametri.RowTemplate.Height = 18;
      this.dgvParametri.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvParametri.Size = new System.Drawing.Size(618, 90);
      this.dgvParametri.TabIndex = 118;
      // 
      // frmDobiciPrekoStaklenika
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(719, 550);
      this.Controls.Add(this.tabDirektniIndirektni);
      this.HelpKeyword = "Staklenici";
      this.HelpKeywordLink = "toplinski-dobici-kroz-staklenike.html";
      this.Name = "frmDobiciPrekoStaklenika";
      this.Text = "Dobici preko staklenika";
      this.FormSelected += new System.EventHandler(this.frmDobiciPrekoStaklenika_FormSelected);
      this.Load += new System.EventHandler(this.FrmDobiciPrekoStaklenika_Load);
      this.VisibleChanged += new System.EventHandler(this.frmDobiciPrekoStaklenika_VisibleChanged);
      this.Resize += new System.EventHandler(this.frmDobiciPrekoStaklenika_Resize);
      this.Controls.SetChildIndex(this.tabDirektniIndirektni, 0);
      this.Controls.SetChildIndex(this.btnPrevious, 0);
      this.Controls.SetChildIndex(this.btnNext, 0);
      this.Controls.SetChildIndex(this.btnFinish, 0);
      ((System.ComponentModel.ISupportInitialize)(this.dgvPregradniZidovi)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pregradniZidoviCollectionBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgvPlastStaklenika)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.plastStaklenikaBindingSource)).EndInit();
      this.tabDirektniIndirektni.ResumeLayout(false);
      this.tabGradDijelovi.ResumeLayout(false);
      this.tabPagePlast.ResumeLayout(false);
      this.tabPageOtvori.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvPregradniZidOtvori)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pregradniZidOtvorCollectionBindingSource)).EndInit();
      this.tabPageApsorpcijske.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvApsorcijskaPovrsina)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.apsorcijskePovrsineBindingSource)).EndInit();
      this.tabRezultat.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvRezultatiProracuna)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgvParametri)).EndInit();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Controls created in InitializeComponent. The code above refers to the grids and binding
    /// sources by these fields, and to columns by their Name strings.
    /// </summary>
    private SharedUI.comDataGridView dgvPregradniZidovi;
    private System.Windows.Forms.BindingSource pregradniZidoviCollectionBindingSource;
    private SharedUI.comDataGridView dgvPlastStaklenika;
    private System.Windows.Forms.TabControl tabDirektniIndirektni;
    private System.Windows.Forms.TabPage tabPageOtvori;
    private System.Windows.Forms.TabPage tabPageApsorpcijske;
    private SharedUI.comDataGridView dgvApsorcijskaPovrsina;
    /// <summary>
    /// Bound to the same collection type as the wall binding source at construction.
    /// RefreshApsorpcijskaPovrsina replaces that with the absorbing-only list.
    /// </summary>
    private System.Windows.Forms.BindingSource apsorcijskePovrsineBindingSource;
    private System.Windows.Forms.TabPage tabGradDijelovi;
    private System.Windows.Forms.TabPage tabPagePlast;
    private System.Windows.Forms.TabPage tabRezultat;
    /// <summary>
    /// Results grid. A click on rows 0 to 11 drives the parameter grid placed below it.
    /// </summary>
    private SharedUI.comDataGridView dgvRezultatiProracuna;
    private SharedUI.comDataGridView dgvParametri;
    private System.Windows.Forms.BindingSource plastStaklenikaBindingSource;
    private System.Windows.Forms.DataGridViewTextBoxColumn Id;
    private System.Windows.Forms.DataGridViewTextBoxColumn nazivOtvoraDataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn strKutNagibaDataGridViewTextBoxColumn1;
    /// <summary>
    /// Fshe, Ffe and Ge have no DataPropertyName. OsvjeziPlastStaklenika fills them by column name
    /// after each binding.
    /// </summary>
    private System.Windows.Forms.DataGridViewTextBoxColumn Fshe;
    private System.Windows.Forms.DataGridViewTextBoxColumn Ffe;
    private System.Windows.Forms.DataGridViewTextBoxColumn Ge;
    private System.Windows.Forms.DataGridViewTextBoxColumn strBrI;
    private System.Windows.Forms.DataGridViewTextBoxColumn strBrZ;
    private System.Windows.Forms.DataGridViewTextBoxColumn strBrS;
    private System.Windows.Forms.DataGridViewTextBoxColumn strBrJ;
    private System.Windows.Forms.DataGridViewTextBoxColumn strBrSI;
    private System.Windows.Forms.DataGridViewTextBoxColumn strBrSZ;
    private System.Windows.Forms.DataGridViewTextBoxColumn strBrJI;
    private System.Windows.Forms.DataGridViewTextBoxColumn strBrJZ;
    private SharedUI.comDataGridView dgvPregradniZidOtvori;
    private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn strOtvorDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn strOrijentacijaDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn strNagibDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn strFfwDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn strAwDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn strUwDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn strGwDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn strNDataGridViewTextBoxColumn;
    private System.Windows.Forms.BindingSource pregradniZidOtvorCollectionBindingSource;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
    private System.Windows.Forms.DataGridViewTextBoxColumn strNazivGradjevnogDijelaDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn strOrijentacija;
    private System.Windows.Forms.DataGridViewTextBoxColumn Nagib;
    private System.Windows.Forms.DataGridViewTextBoxColumn strAp;
    private System.Windows.Forms.DataGridViewTextBoxColumn strAlfaP;
    private System.Windows.Forms.DataGridViewTextBoxColumn strU;
    private System.Windows.Forms.DataGridViewTextBoxColumn strHp;
    private System.Windows.Forms.DataGridViewTextBoxColumn strHpe;
    /// <summary>
    /// Image column with no data binding, filled by PaintDgvPregradniZidovi, which finds it by its
    /// Name.
    /// </summary>
    private System.Windows.Forms.DataGridViewImageColumn PregradniZidZadovoljava;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
    private System.Windows.Forms.DataGridViewTextBoxColumn strNazivGradjevnogDijelaDataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
    private System.Windows.Forms.DataGridViewTextBoxColumn strAlfaPDataGridViewTextBoxColumn;
    /// <summary>
    /// Image column filled by PaintDgvApsorcijskaPovrsina, found by its Name.
    /// </summary>
    private System.Windows.Forms.DataGridViewImageColumn ApsorpcijskaPovrsinaZadovoljava;
    #endregion
  }
}
