/*
 * Keeps one in-memory list of PrimarnaEnergija items, loaded from the PrimarneEnergije table, and
 * exposes it as a lazily created singleton that tracks RezultatProracunaCollection item by item.
 * The constructor loads every row and then subscribes to the result collection, so each added
 * result gets a new PrimarnaEnergija and each removed result drops its partner. Add(object)
 * attaches five change handlers to each item, and the collection re-raises those changes as its
 * own events. If the table is empty on first access, one item is built for the first calculation
 * result. Dispose detaches, clears and resets the singleton, so the next Instance read reloads
 * from the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Basics;
using System.Data.Common;
using System.Windows.Forms;
using DataBase;

namespace Proracuni.RezultatProracuna
  {
  /// <summary>
  /// Items live in the base Collection's List; the typed indexer and the Find overloads only cast
  /// base results, so they yield null when the base returns null or an object of another type.
  /// </summary>
  public class PrimarnaEnergijaCollection :Collection
    //this collection is joined with RezultatProracuna instances, there is 1:1 relationship between them
    {
    /// <summary>
    /// Null until the first Instance read and again after Dispose; every caller shares this one
    /// object.
    /// </summary>
    private static PrimarnaEnergijaCollection instance = null;

    private PrimarnaEnergijaCollection()
            : base()
        {
        this.ChildObject = this;

        // TableName must be set before the SELECT below, which reads every row of that table.
        this.TableName = "PrimarneEnergije";
        ManageDB.ConsistencyCheck(typeof(PrimarnaEnergija), true, false);

        System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + this.TableName);
        while (dr.Read())
            {
            // Each row goes through the overridden Add, so loaded items get the same event wiring
            // as items added later.
            this.Add(new PrimarnaEnergija(dr));
            }
        dr.Close();

        // Subscribing is the last step and reads RezultatProracunaCollection.Instance, so that
        // collection is reached only after this one has its rows.
        this.SubscribeEvents();
        }


    //singleton pattern without locking
    //http://csharpindepth.com/Articles/General/Singleton.aspx
    public static PrimarnaEnergijaCollection Instance       // The public Factory method  
        {
        get
            {
            if (instance == null)
                {
                // The field is assigned before the empty check so that the nested instance.Add
                // below targets this new object and not a second one.
                instance = new PrimarnaEnergijaCollection();

                // An empty table means no saved row, so one item is built for
                // RezultatProracunaCollection.Instance[0]; this requires that collection to hold
                // at least one result at that moment.
                if (instance.Count == 0)
                    {
                    //DUE TO THE SPECIAL LOADING FLAG, APPLICATION STATE IS SET TO LOADING
                    //AND THEREFORE RezultatProracuna can NOT be AUTOMATICALLY CALCULATED
                    SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Loading;
                    SharedGlobals.Instance.SpecialLoadingFlag = false;

                    PrimarnaEnergija pe = new PrimarnaEnergija(RezultatProracunaCollection.Instance[0]);
                    instance.Add(pe);

                    // The flag goes back to true and the state to Default only after Add, so the
                    // item and its handlers are created entirely under Loading.
                    SharedGlobals.Instance.SpecialLoadingFlag = true;
                    SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Default;
                    }
                }

            return instance;
            }

        // Private; only Dispose uses it, to reset the singleton.
        private set
            {
            instance = value;
            }
        }

    public override void Dispose()
        {
        // UnsubscribeEvents walks the static instance, so it has to run before Instance is set to
        // null below.
        this.UnsubscribeEvents();
        this.UnsubscribeChildObjects();

        this.List.Clear();

        Instance = null;
        }

    #region EVENT SUBSCRIPTION
    private void SubscribeEvents()
        {
        RezultatProracunaCollection.Instance.ObjectAdded += new EventHandler(RezultatProracunaCollection_ObjectAdded);
        RezultatProracunaCollection.Instance.ObjectRemoved += new EventHandler(RezultatProracunaCollection_ObjectRemoved);
        }

    private void UnsubscribeEvents()
        {
        // Removing with a new delegate works because delegates compare equal when their target and
        // method match.
        RezultatProracunaCollection.Instance.ObjectAdded -= new EventHandler(RezultatProracunaCollection_ObjectAdded);
        RezultatProracunaCollection.Instance.ObjectRemoved -= new EventHandler(RezultatProracunaCollection_ObjectRemoved);

        //unsubscribe from methods
        foreach (PrimarnaEnergija pe in PrimarnaEnergijaCollection.instance)
            {
            pe.ProracunChanged -= new EventHandler(PrimarnaEnergijaCollection_ProracunChanged);
            }
        }
    #endregion EVENT SUBSCRIPTION

    #region METHODS

    /// <summary>
    /// Does nothing here; items enter the list through Add(object).
    /// </summary>
    public override void Add()
        {
        }

    /// <summary>
    /// Adds the object within collection and binds the object to the collection
    /// </summary>
    public override void Add(object o)
        {
        // The item is stored first and its handlers attached afterwards; each of its five events
        // then reaches the matching handler below.
        base.Add(o);

        (o as PrimarnaEnergija).ProracunChanged += new EventHandler(PrimarnaEnergijaCollection_ProracunChanged);

        (o as PrimarnaEnergija).IzvorGrijanjaChanged += new EventHandler(PrimarnaEnergijaCollection_IzvorGrijanjaChanged);
        (o as PrimarnaEnergija).VrstaGorivaGrijanjaChanged += new EventHandler(PrimarnaEnergijaCollection_VrstaGorivaGrijanjaChanged);
        (o as PrimarnaEnergija).IzvorHladjenjaChanged += new EventHandler(PrimarnaEnergijaCollection_IzvorHladjenjaChanged);
        (o as PrimarnaEnergija).VrstaGorivaHladjenjaChanged += new EventHandler(PrimarnaEnergijaCollection_VrstaGorivaHladjenjaChanged);
        }

    public override void Remove(object o)
        {
        (o as PrimarnaEnergija).ProracunChanged -= new EventHandler(PrimarnaEnergijaCollection_ProracunChanged);

        (o as PrimarnaEnergija).IzvorGrijanjaChanged -= new EventHandler(PrimarnaEnergijaCollection_IzvorGrijanjaChanged);
        (o as PrimarnaEnergija).VrstaGorivaGrijanjaChanged -= new EventHandler(PrimarnaEnergijaCollection_VrstaGorivaGrijanjaChanged);
        (o as PrimarnaEnergija).IzvorHladjenjaChanged -= new EventHandler(PrimarnaEnergijaCollection_IzvorHladjenjaChanged);
        (o as PrimarnaEnergija).VrstaGorivaHladjenjaChanged -= new EventHandler(PrimarnaEnergijaCollection_VrstaGorivaHladjenjaChanged);

        base.Remove(o);
        }

    public PrimarnaEnergija this[int index]  // Indexer declaration  
        {
        get
            {
            return base[index] as PrimarnaEnergija;
            }
        }

    /// <summary>
    /// Linear search by reference equality over the singleton; returns null when no item belongs to
    /// the given result.
    /// </summary>
    public PrimarnaEnergija GetObjectByRezultatProracuna(RezultatProracuna rezultatProracuna)
        {
        foreach (PrimarnaEnergija pe in PrimarnaEnergijaCollection.Instance)
            {
            if (pe.RezultatProracuna == rezultatProracuna)
                {
                return pe;
                }
            }
        return null;
        }


    public PrimarnaEnergija Find(object PrimaryKeyValue)
        {
        return base.Find(PrimaryKeyValue) as PrimarnaEnergija;
        }

    public PrimarnaEnergija Find(string ColumnName, object ColumnValue)
        {
        return base.Find(ColumnName, ColumnValue) as PrimarnaEnergija;
        }

    public PrimarnaEnergija Find(string[] ColumnNames, object[] ColumnValues)
        {
        return base.Find(ColumnNames, ColumnValues) as PrimarnaEnergija;
        }
    #endregion METHODS

    #region EVENTS
    private void RezultatProracunaCollection_ObjectAdded(object sender, EventArgs e)
        {
        // Builds the partner of each newly added result, keeping the counts of both collections
        // equal; it adds through the static instance and not through the sender.
        instance.Add(new PrimarnaEnergija((e as CollectionEventArgs).o as RezultatProracuna));
        }

    private void RezultatProracunaCollection_ObjectRemoved(object sender, EventArgs e)
        {
        RezultatProracuna rezultatProracuna = (e as CollectionEventArgs).o as RezultatProracuna;
        // Skips removal when the event carries something other than a RezultatProracuna.
        if (rezultatProracuna != null)
            {
            // Relies on the result's PrimarnaEnergija property pointing at its partner in this
            // list.
            this.Remove(rezultatProracuna.PrimarnaEnergija);
            }
        }

    private void PrimarnaEnergijaCollection_ProracunChanged(object sender, EventArgs e)
        {
        OnProracunChanged();
        }

    /// <summary>
    /// Static, unlike the four events below, so subscribers attach to the type; the sender is still
    /// the collection instance.
    /// </summary>
    public static event EventHandler ProracunChanged;
    private void OnProracunChanged()
        {
        if (ProracunChanged != null)
            {
            // Raised only while ApplicationState is anything other than Default (for example
            // Loading); in Default the item change is not passed on. Arguments are passed as null.
            if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Default)
                {
                ProracunChanged(this, null);
                }
            }
        }

    private void PrimarnaEnergijaCollection_IzvorGrijanjaChanged(object sender, EventArgs e)
        {
        OnIzvorGrijanjaChanged();
        }

    /// <summary>
    /// Same rule as OnProracunChanged: re-raised with null arguments only when the application
    /// state is not Default.
    /// </summary>
    public event EventHandler IzvorGrijanjaChanged;
    private void OnIzvorGrijanjaChanged()
        {
        if (IzvorGrijanjaChanged != null)
            {
            if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Default)
                {
                IzvorGrijanjaChanged(this, null);
                }
            }
        }

    private void PrimarnaEnergijaCollection_VrstaGorivaGrijanjaChanged(object sender, EventArgs e)
        {
        OnVrstaGorivaGrijanjaChanged();
        }

    public event EventHandler VrstaGorivaGrijanjaChanged;
    private void OnVrstaGorivaGrijanjaChanged()
        {
        if (VrstaGorivaGrijanjaChanged != null)
            {
            if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Default)
                {
                VrstaGorivaGrijanjaChanged(this, null);
                }
            }
        }

    private void PrimarnaEnergijaCollection_IzvorHladjenjaChanged(object sender, EventArgs e)
        {
        OnIzvorHladjenjaChanged();
        }

    public event EventHandler IzvorHladjenjaChanged;
    private void OnIzvorHladjenjaChanged()
        {
        if (IzvorHladjenjaChanged != null)
            {
            if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Default)
                {
                IzvorHladjenjaChanged(this, null);
                }
            }
        }

    private void PrimarnaEnergijaCollection_VrstaGorivaHladjenjaChanged(object sender, EventArgs e)
        {
        OnVrstaGorivaHladjenjaChanged();
        }

    public event EventHandler VrstaGorivaHladjenjaChanged;
    private void OnVrstaGorivaHladjenjaChanged()
        {
        if (VrstaGorivaHladjenjaChanged != null)
            {
            if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Default)
                {
                VrstaGorivaHladjenjaChanged(this, null);
                }
            }
        }
    #endregion EVENTS

    }
  }
