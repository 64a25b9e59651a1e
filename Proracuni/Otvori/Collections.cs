/*
 * Holds two lazily created, process-wide collections of templates, each filled once from its own
 * database table when its Instance property is first read. Rows become typed objects that are
 * stored in the shared Collection base, and lookups return typed items. Dispose empties a
 * collection and clears its singleton, so the next Instance read queries the database again.
 */
using System.Data.Common;
using System.Collections.Generic;
using System.Windows.Forms;
using Basics;
using DataBase;

namespace Proracuni.Otvori
{
  public class PredlozakOkviraCollection : Collection
  {

    private static PredlozakOkviraCollection instance;
    private PredlozakOkviraCollection()
      : base()
    {
      ChildObject = this;

      // Rows are added in ascending Id order, so GetDefault favours the lowest Id when several
      // rows are flagged.
      DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PredlozakOkvira ORDER by Id asc");
      while (dr.Read())
      {
        PredlozakOkvira d = new PredlozakOkvira(dr);
        base.Add(d);
      }
      dr.Close();
    }
    public static PredlozakOkviraCollection Instance
    {
      get
      {
        // The first read runs the private constructor, which queries the database; later reads
        // reuse the loaded objects.
        if (instance == null)
          instance = new PredlozakOkviraCollection();

        return PredlozakOkviraCollection.instance;
      }
      private set
      {
        instance = value;
      }
    }

    public override void Dispose()
    {
      base.List.Clear();
      // Clearing the singleton makes the next Instance access reload from PredlozakOkvira.
      Instance = null;
    }

    public override void Add()
    {
      new PredlozakOkvira();
    }
    public override void Remove(object gd)
    {
      base.Remove(gd);
    }
    public PredlozakOkvira this[int index]
    {
      get { return base[index] as PredlozakOkvira; }
    }


    /// <summary>
    /// Returns the first template whose ChkDefault is set, or null if none is flagged or the
    /// collection is empty.
    /// </summary>
    public PredlozakOkvira GetDefault()
    {
      PredlozakOkvira predlozak = null;
      foreach (PredlozakOkvira pO in PredlozakOkviraCollection.instance)
      {
        if (pO.ChkDefault)
        {
          predlozak = pO;
          break;
        }
      }
      return predlozak;
    }
  }

  public class PredlozakOtvorCollection : Collection
  {
    private static PredlozakOtvorCollection instance;
    private PredlozakOtvorCollection()
      : base()
    {
      ChildObject = this;

      DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM PredlozakOtvori");
      while (dr.Read())
      {
        PredlozakOtvor o = null;
        // The Proracun column is compared as text: exactly "1" builds a calculated template, and
        // any other value, including null, builds a declared one.
        if (dr["Proracun"].ToString() == "1")
        {
          o = new PredlozakProracunOtvor(dr);
        }
        else
        {
          o = new PredlozakDeklariraniOtvor(dr);
        }
          base.Add(o);
      }
      dr.Close();

      SubscribeEvents();
    }
    public static PredlozakOtvorCollection Instance
    {
      get
      {
        if (instance == null)
          instance = new PredlozakOtvorCollection();

        return PredlozakOtvorCollection.instance;
      }
      private set
      {
        instance = value;
      }
    }

    private void SubscribeEvents()
    {
    }

    private void UnsubscribeEvents()
    {
    }

    public override void Dispose()
    {
      base.List.Clear();
      Instance = null;

      UnsubscribeEvents();
    }

    public override void Add()
    {
      // A parameterless Add always creates a declared template, never a calculated one.
      this.Add(new PredlozakDeklariraniOtvor());
    }

    public override void Add(object o)
    {
      base.Add(o);
    }
    public override void Remove(object o)
    {
      base.Remove(o);
    }

    public PredlozakOtvor this[int index]
    {
      get
      {
        return base[index] as PredlozakOtvor;
      }
    }


    /// <summary>
    /// vraća listu svih predložaka otvora
    /// </summary>
    /// <returns></returns>
    public List<PredlozakOtvor> GetList()
    {
      // The result is a new list, so adding to or removing from it leaves the collection
      // unchanged.
      List<PredlozakOtvor> list = new List<PredlozakOtvor>();
      foreach (PredlozakOtvor po in PredlozakOtvorCollection.Instance)
      {
          list.Add(po);
      }

      return list;
    }
    public PredlozakOtvor Find(object PrimaryKeyValue)
    {
      // The as cast yields null both when nothing matches and when the match is not a
      // PredlozakOtvor.
      return base.Find(PrimaryKeyValue) as PredlozakOtvor;
    }

    public PredlozakOtvor Find(string ColumnName, object ColumnValue)
    {
      return base.Find(ColumnName, ColumnValue) as PredlozakOtvor;
    }

    public PredlozakOtvor Find(string[] ColumnNames, object[] ColumnValues)
    {
      return base.Find(ColumnNames, ColumnValues) as PredlozakOtvor;
    }

    /// <summary>
    /// Scans in load order and returns the first item with a matching Id, or null.
    /// </summary>
    public PredlozakOtvor Find(int Id)
    {
      foreach (PredlozakOtvor o in this)
      {
        if (o.Id == Id)
          return o;
      }
      return null;
    }

   }
}
