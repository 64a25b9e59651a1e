/*
 * Keeps one in-memory set of PotrebnaEnergija records, loaded from the PotrebneEnergije table and
 * kept in step with ZonaCollection. The lazily built singleton reads the rows, makes a first
 * record for zone 0 when the table is empty, and then adds or removes a record whenever a zone is
 * added or removed. Each record's change and error events are forwarded outward. A shared request
 * event is answered by writing a definition and validity summary for a zone into SharedGlobals.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Proracuni.Zone;
using Basics;

namespace Proracuni.PotrebnaEnergija
{
  public class PotrebnaEnergijaCollection : Collection
  {
    private static PotrebnaEnergijaCollection _instance;
    /// <summary>
    /// Hides any base ProracunChanged; OnProracunChanged raises it when any record changes, with
    /// that record as sender.
    /// </summary>
    public static new event System.EventHandler ProracunChanged;

    #region Constructors

    // CONSTRUCTOR
    private PotrebnaEnergijaCollection()
    {
      ChildObject = this;
      TableName = "PotrebneEnergije";

      // Ensure DB consistency, create table if necessary
      DataBase.ManageDB.ConsistencyCheck(typeof(PotrebnaEnergija), true, false);

      // Read from DB
      System.Data.Common.DbDataReader reader = DataBase.ManageDB.GetDataReader("SELECT * FROM " + this.TableName);
      // Every row becomes a record passed through the Add override, so its events are hooked as it
      // loads.
      while (reader.Read())
      {
        PotrebnaEnergija Instance = new PotrebnaEnergija(reader);
        Add(Instance);
      }
      reader.Close();

      // Hooked after loading, so only zones added later create new records here.
      SubscribeEvents();
    }

    #endregion

    #region Properties

    public static PotrebnaEnergijaCollection Instance
    {
      get
      {
        // No collection is created while a project is being torn down; Instance then returns the
        // current field, which may be null.
        if (_instance == null && !SharedGlobals.Instance.DestroyingProjectFlag)
        {
          _instance = new PotrebnaEnergijaCollection();

          // An empty table means a new project: one record is made for the first zone, so
          // ZonaCollection must already hold a zone.
          if (_instance.Count == 0)
          {
            SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.ApplicationLoading;
            SharedGlobals.Instance.SpecialLoadingFlag = false;

            // Ovo se izvršava isključivo jednom, pri kreiranju nove projektne dokumentacije
            PotrebnaEnergija Instance = new PotrebnaEnergija(ZonaCollection.Instance[0]);
            _instance.Add(Instance);

            SharedGlobals.Instance.SpecialLoadingFlag = true;
            SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.ProjektnaDokumentacijaLoaded;
          }
        }
        return _instance;
      }
      private set { _instance = value; }
    }

    #endregion

    public override void Dispose()
    {
      UnsubscribeEvents();
      UnsubscribeChildObjects();

      List.Clear();
      // Goes through the private setter, so the next read of Instance builds a fresh collection
      // from the database.
      Instance = null;
    }

    #region Events

    private void SubscribeEvents()
    {
      ZonaCollection.Instance.ObjectAdded += ZonaCollection_ObjectAdded;
      ZonaCollection.Instance.ObjectRemoved += ZonaCollection_ObjectRemoved;

      SharedEvents.PotrebnaEnergijaRequested += Events_PotrebnaEnergijaRequested;
    }

    private void UnsubscribeEvents()
    {
      ZonaCollection.Instance.ObjectAdded -= ZonaCollection_ObjectAdded;
      ZonaCollection.Instance.ObjectRemoved -= ZonaCollection_ObjectRemoved;

      SharedEvents.PotrebnaEnergijaRequested -= Events_PotrebnaEnergijaRequested;

      foreach (PotrebnaEnergija Instance in PotrebnaEnergijaCollection.Instance)
      {
        Instance.ProracunChanged -= PotrebnaEnergijaCollection_ProracunChanged;
      }
    }

    #endregion

    #region Public & Private Overrides methods

    public override void Add()
    {
      //NOTE: ovdje nema bit ove metode
    }

    /// <summary>
    /// Every record entering the collection, whether from the database or from a new zone, gets its
    /// ProracunChanged and ErrorsListChanged forwarded.
    /// </summary>
    public override void Add(object o)
    {
      base.Add(o);

      // Subscribe events
      (o as PotrebnaEnergija).ProracunChanged += PotrebnaEnergijaCollection_ProracunChanged;
      (o as PotrebnaEnergija).ErrorsListChanged += PotrebnaEnergijaCollection_ErrorsListChanged;
    }

    public override void Remove(object o)
    {
      // Unsubscribe events
      (o as PotrebnaEnergija).ProracunChanged -= PotrebnaEnergijaCollection_ProracunChanged;
      (o as PotrebnaEnergija).ErrorsListChanged -= PotrebnaEnergijaCollection_ErrorsListChanged;

      base.Remove(o);
    }

    #endregion

    #region Public & Private CustomCollection methods

    public PotrebnaEnergija this[int index]
    {
        get { return base[index] as PotrebnaEnergija; }
    }

    public PotrebnaEnergija Find(object PrimaryKeyValue)
    {
      return base.Find(PrimaryKeyValue) as PotrebnaEnergija;
    }

    public PotrebnaEnergija Find(string ColumnName, object ColumnValue)
    {
      return base.Find(ColumnName, ColumnValue) as PotrebnaEnergija;
    }

    public PotrebnaEnergija Find(string[] ColumnNames, object[] ColumnValues)
    {
      return base.Find(ColumnNames, ColumnValues) as PotrebnaEnergija;
    }

    /// <summary>
    /// Linear scan by Id; the first match wins, and null means no record has that Id.
    /// </summary>
    public PotrebnaEnergija Find(int Id)
    {
      foreach (PotrebnaEnergija Instance in this)
      {
        if (Instance.Id == Id)
          return Instance;
      }

      return null;
    }

    public PotrebnaEnergija GetObjectByZone(Zona zona)
    {
      // Scans the singleton rather than this and returns the first record whose Zona equals the
      // argument, or null.
      foreach (PotrebnaEnergija Instance in PotrebnaEnergijaCollection.Instance)
      {
        if (Instance.Zona == zona)
          return Instance;
      }

      return null;
    }

    #endregion

    #region Public & Private methods

    public bool PotrebnaEnergijaDefinirana(Zona zona)
    {
      PotrebnaEnergija ener = GetObjectByZone(zona);

      // Defined only when a record exists and its hourly calculation has been updated; a missing
      // record counts as undefined.
      if (ener != null && ener.SatniProracunAzuriran)
        return true;

      return false;
    }

    public bool PotrebnaEnergijaValidna(Zona zona)
    {
      bool retval = true;

      PotrebnaEnergija ener = GetObjectByZone(zona);

      // Valid unless a record exists and has errors, so a zone without a record reports as valid.
      if (ener != null && ener.ErrorList.HasErrors)
      {
        retval = false;
      }

      return retval;
    }


    #endregion

    #region Private events

    private void ZonaCollection_ObjectAdded(object sender, EventArgs e)
    {
      PotrebnaEnergija Instance = new PotrebnaEnergija(((e as CollectionEventArgs).o as Zona));
      Add(Instance);
    }

    private void ZonaCollection_ObjectRemoved(object sender, EventArgs e)
    {
      PotrebnaEnergija Instance = GetObjectByZone((e as CollectionEventArgs).o as Zona);

      if (Instance != null)
        Remove(Instance);
    }

    private void PotrebnaEnergijaCollection_ProracunChanged(object sender, EventArgs e)
    {
      OnProracunChanged(sender);
    }

    static void OnProracunChanged(object sender)
    {
      // Listeners are not notified while ApplicationState is ProjektnaDokumentacijaLoaded.
      if (ProracunChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ProjektnaDokumentacijaLoaded)
      {
        ProracunChanged(sender, null);
      }
    }

    private void PotrebnaEnergijaCollection_ErrorsListChanged(object sender, EventArgs e)
    {
      // An error change on one record refreshes the zone error list first, then the global one.
      OnZonaErrorListChanged();
      SharedEvents.OnGlobalErrorListChanged();
    }

    private void Events_PotrebnaEnergijaRequested(object sender, EventArgs e)
    {
      // The zone arrives as the sender; the answer is not returned but stored in
      // SharedGlobals.Instance.ProracunDataPotrebnaEnergija for the raiser to read.
      Zona zona = sender as Zona;

      ProracunZoneData data = new ProracunZoneData();
      data.Definiran = PotrebnaEnergijaDefinirana(zona);
      data.Validan = PotrebnaEnergijaValidna(zona);
      data.Zona = zona;

      SharedGlobals.Instance.ProracunDataPotrebnaEnergija = data;
    }

    #endregion
  }
}
