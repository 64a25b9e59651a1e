/*
 * Keeps one lazily built, process-wide collection of PodsustavPredajeGViK items, loaded from the
 * V3_PodsustavPredajeGViK view the first time Instance is read. Add(object) wires each item's
 * ProracunChanged to the collection, and Remove(object) unwires it. Item changes are then
 * re-raised through the static ProracunChanged event, subject to global flags. Dispose clears the
 * list and nulls the singleton, so the next Instance read queries the database again. Lookups work
 * by Id, by heating or cooling system, or by column values through the base class.
 */
namespace Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje
{
  using System;
  using System.Collections.Generic;
  using System.Data.Common;
  using DataBase;
  using Basics;

  public class PodsustavPredajeGViKCollection : Collection
  {
    private static PodsustavPredajeGViKCollection instance;

    private PodsustavPredajeGViKCollection()
    {
      this.ChildObject = this;

      // Each row becomes one item. The virtual call reaches the Add(object) override, so loaded
      // items are already subscribed.
      DbDataReader dbDataReader = ManageDB.GetDataReader("SELECT * FROM V3_PodsustavPredajeGViK");
      while (dbDataReader.Read())
      {
        PodsustavPredajeGViK podsustavPredajeGViK = new PodsustavPredajeGViK(dbDataReader);
        this.Add(podsustavPredajeGViK);
      }
      dbDataReader.Close();

      this.SubscribeEvents();
    }

    public static PodsustavPredajeGViKCollection Instance
    {
      get
      {
        // After Dispose sets this back to null, the next read builds a fresh collection from the
        // database.
        if (instance == null)
        {
          instance = new PodsustavPredajeGViKCollection();
        }
        return instance;
      }

      private set
      {
        PodsustavPredajeGViKCollection.instance = value;
      }
    }

    public override void Dispose()
    {
      this.UnsubscribeEvents();
      this.UnsubscribeChildObjects();

      this.List.Clear();
      Instance = null;
    }

    private void SubscribeEvents()
    {
    }

    private void UnsubscribeEvents()
    {
    }

    public override void Add()
    {
    }
    public override void Add(object o)
    {
      // o must be a PodsustavPredajeGViK. Otherwise the cast gives null and the subscription line
      // throws after the base add has already run.
      base.Add(o);
      (o as PodsustavPredajeGViK).ProracunChanged += new EventHandler(PodsustavPredajeCollection_ProracunChanged);
    }
    /// <summary>
    /// Unsubscribes before removing so the collection stops receiving events from the item.
    /// </summary>
    public override void Remove(object o)
    {
      (o as PodsustavPredajeGViK).ProracunChanged -= new EventHandler(PodsustavPredajeCollection_ProracunChanged);
      base.Remove(o);
    }

    public new PodsustavPredajeGViK this[int index]
    {
      get { return base[index] as PodsustavPredajeGViK; }
    }

    public new PodsustavPredajeGViK Find(object PrimaryKeyValue)
    {
      return base.Find(PrimaryKeyValue) as PodsustavPredajeGViK;
    }

    public new PodsustavPredajeGViK Find(string ColumnName, object ColumnValue)
    {
      return base.Find(ColumnName, ColumnValue) as PodsustavPredajeGViK;
    }

    public new PodsustavPredajeGViK Find(string[] ColumnNames, object[] ColumnValues)
    {
      return base.Find(ColumnNames, ColumnValues) as PodsustavPredajeGViK;
    }

    public PodsustavPredajeGViK Find(int Id)
    {
      // Linear scan that returns the first item with a matching Id, or null.
      foreach (PodsustavPredajeGViK podsustavPredajeGViK in this) if (podsustavPredajeGViK.Id == Id) return podsustavPredajeGViK;
      return null;
    }

    public List<PodsustavPredajeGViK> GetListBy(SustavHladenja sustavHladenja)
    {
      List<PodsustavPredajeGViK> list = new List<PodsustavPredajeGViK>();
      // A null system gives an empty list instead of matching items whose system is null.
      if (sustavHladenja != null)
      {
        foreach (PodsustavPredajeGViK podsustavPredajeGViK in Instance) if (sustavHladenja == podsustavPredajeGViK.SustavHladenja) list.Add(podsustavPredajeGViK);
      }
      return list;
    }

    public void Remove(SustavHladenja sustavHladenja)
    {
      if (sustavHladenja == null) return;
      // Walks backwards so a removal never shifts an index still to be visited. With Count 3,
      // removing index 2 leaves index 1 valid.
      for (int i = this.Count - 1; i >= 0; i--)
      {
        if (Instance[i].SustavHladenja == sustavHladenja)
        {
          // Goes through Remove(object) so the item's handler is detached too.
          this.Remove(Instance[i]);
        }
      }
    }

    public List<PodsustavPredajeGViK> GetListBy(SustavGrijanja sustavGrijanja)
    {
      List<PodsustavPredajeGViK> list = new List<PodsustavPredajeGViK>();
      if (sustavGrijanja != null)
      {
        foreach (PodsustavPredajeGViK podsustavPredajeGViK in Instance) if (sustavGrijanja == podsustavPredajeGViK.SustavGrijanja) list.Add(podsustavPredajeGViK);
      }
      return list;
    }

    public void Remove(SustavGrijanja sustavGrijanja)
    {
      if (sustavGrijanja == null) return;
      for (int i = this.Count - 1; i >= 0; i--)
      {
        if (Instance[i].SustavGrijanja == sustavGrijanja)
        {
          this.Remove(Instance[i]);
        }
      }
    }

    private void PodsustavPredajeCollection_ProracunChanged(object sender, EventArgs e)
    {
      // Passes the changed item on as the sender.
      this.OnProracunChanged(sender);
    }

    /// <summary>
    /// Static, so subscribers stay attached across Dispose and a later re-created instance.
    /// </summary>
    public static event EventHandler ProracunChanged;

    private void OnProracunChanged(object podsustavPredaje)
    {
      // Fires only when someone is subscribed, GlobalEventsFlag is set, the application is not in
      // the Racunanje state and no iterative calculation is running. The event args are null.
      if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag &&
        SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Racunanje && !(TermotehnickiSustav.PokrenutIterativniProracun)) ProracunChanged(podsustavPredaje, null);
    }
  }
}
