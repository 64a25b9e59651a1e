/*
 * Caches every row of the DeltaR table as DeltaR objects in one shared collection, built on the
 * first read of Instance. The private constructor reads the whole table through ManageDB and
 * passes each row to the base Add. Dispose empties the list and clears the instance, so the next
 * Instance read reloads from the database. The typed indexer and Find overloads cast base results
 * with as, so any item that is not a DeltaR comes back null.
 */
using System.Collections.Generic;
using System.Data.Common;

using Basics;
using DataBase;

namespace Proracuni.Otvori
{
  public class DeltaRCollection : Collection
  {
    private static DeltaRCollection instance;
    private DeltaRCollection()
    {
      ChildObject = this;

      DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM DeltaR");

      while (dr.Read())
      {
        DeltaR o = new DeltaR(dr);

        Add(o);
      }
      dr.Close();
    }

    public static DeltaRCollection Instance
    {
      get
      {
        if (instance == null)
        {
          instance = new DeltaRCollection();
        }

        return instance;
      }
      private set
      {
        instance = value;
      }
    }
    
    public override void Dispose()
    {
      List.Clear();
      Instance = null;
    }

    public override void Add()
    {
      new DeltaR();
    }

    public override void Add(object o)
    {
      base.Add(o);
    }

    public override void Remove(object gd)
    {
      base.Remove(gd);
    }

    public new DeltaR this[int index]
    {
      get { return base[index] as DeltaR; }
    }

    public new DeltaR Find(object PrimaryKeyValue)
    {
      return base.Find(PrimaryKeyValue) as DeltaR;
    }

    public new DeltaR Find(string ColumnName, object ColumnValue)
    {
      return base.Find(ColumnName, ColumnValue) as DeltaR;
    }

    public new DeltaR Find(string[] ColumnNames, object[] ColumnValues)
    {
      return base.Find(ColumnNames, ColumnValues) as DeltaR;
    }

    public DeltaR Find(int Id)
    {
      // Linear scan that returns the first item whose Id matches, or null if none does, including
      // when the collection is empty.
      foreach (DeltaR dr in this)
      {
        if (dr.Id == Id)
        {
          return dr;
        }
      }

      return null;
    }
  }
}
