/*
 * Keeps one lazily built, process-wide collection of PodsustavPredajeHladenja items, loaded from
 * the V3_HladenjePodsustaviPredaje view on first access to Instance. Add(object) and
 * Remove(object) attach and detach each item's ProracunChanged. Item changes then surface through
 * a static, flag-gated ProracunChanged event. Dispose empties the list and drops the singleton so
 * a later access reloads from the database. Items can be found by Id, by column values, or by
 * their cooling system.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
  using System;
  using System.Collections.Generic;
  using System.Data.Common;
  using DataBase;
  using Basics;

  public class PodsustavPredajeHladenjaCollection : Collection
  {
    private static PodsustavPredajeHladenjaCollection instance;

    private PodsustavPredajeHladenjaCollection()
    {
      this.ChildObject = this;

      DbDataReader dbDataReader = ManageDB.GetDataReader("SELECT * FROM V3_HladenjePodsustaviPredaje");
      while (dbDataReader.Read())
      {
        PodsustavPredajeHladenja podsustavPredajeHladenja = new PodsustavPredajeHladenja(dbDataReader);
        // The override of Add(object) runs here, so each loaded item is subscribed as it is added.
        this.Add(podsustavPredajeHladenja);
      }
      dbDataReader.Close();

      this.SubscribeEvents();
    }

    public static PodsustavPredajeHladenjaCollection Instance
    {
      get
      {
        if (instance == null)
        {
          // Re-created after Dispose has reset the field to null.
          instance = new PodsustavPredajeHladenjaCollection();
        }
        return instance;
      }

      private set
      {
        PodsustavPredajeHladenjaCollection.instance = value;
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
      // Assumes o is a PodsustavPredajeHladenja. Any other type makes the cast null, and the next
      // line throws after the base add.
      base.Add(o);
      (o as PodsustavPredajeHladenja).ProracunChanged += new EventHandler(PodsustavPredajeCollection_ProracunChanged);
    }
    public override void Remove(object o)
    {
      (o as PodsustavPredajeHladenja).ProracunChanged -= new EventHandler(PodsustavPredajeCollection_ProracunChanged);
      base.Remove(o);
    }

    public new PodsustavPredajeHladenja this[int index]
    {
      get { return base[index] as PodsustavPredajeHladenja; }
    }

    public new PodsustavPredajeHladenja Find(object PrimaryKeyValue)
    {
      return base.Find(PrimaryKeyValue) as PodsustavPredajeHladenja;
    }

    public new PodsustavPredajeHladenja Find(string ColumnName, object ColumnValue)
    {
      return base.Find(ColumnName, ColumnValue) as PodsustavPredajeHladenja;
    }

    public new PodsustavPredajeHladenja Find(string[] ColumnNames, object[] ColumnValues)
    {
      return base.Find(ColumnNames, ColumnValues) as PodsustavPredajeHladenja;
    }

    public PodsustavPredajeHladenja Find(int Id)
    {
      // Returns the first item whose Id matches, or null.
      foreach (PodsustavPredajeHladenja podsustavPredajeHladenja in this) if (podsustavPredajeHladenja.Id == Id) return podsustavPredajeHladenja;
      return null;
    }

    public List<PodsustavPredajeHladenja> GetListBy(SustavHladenja sustavHladenja)
    {
      List<PodsustavPredajeHladenja> list = new List<PodsustavPredajeHladenja>();
      // No null check here: a null argument returns the items whose SustavHladenja is null.
      foreach (PodsustavPredajeHladenja podsustavPredajeHladenja in Instance) if (sustavHladenja == podsustavPredajeHladenja.SustavHladenja) list.Add(podsustavPredajeHladenja);
      return list;
    }

    public void Remove(SustavHladenja sustavHladenja)
    {
      // Iterates from the end so removing index i leaves lower indices in place. A null argument
      // removes the items with no cooling system.
      for (int i = this.Count - 1; i >= 0; i--)
      {
        if (Instance[i].SustavHladenja == sustavHladenja)
        {
          // Calls Remove(object) so the event handler is released as well.
          this.Remove(Instance[i]);
        }
      }
    }

    private void PodsustavPredajeCollection_ProracunChanged(object sender, EventArgs e)
    {
      this.OnProracunChanged(sender);
    }

    /// <summary>
    /// Static, so handlers outlive Dispose of the current instance.
    /// </summary>
    public static event EventHandler ProracunChanged;

    private void OnProracunChanged(object podsustavPredaje)
    {
      // Raised only with a subscriber present, GlobalEventsFlag on, state not Racunanje and no
      // iterative calculation running. The item is passed as the sender and null as the args.
      if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag &&
        SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Racunanje && !(TermotehnickiSustav.PokrenutIterativniProracun)) ProracunChanged(podsustavPredaje, null);
    }
  }
}
