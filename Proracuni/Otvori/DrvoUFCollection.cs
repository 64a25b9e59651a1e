/*
 * Holds every row of the DrvoUF table as DrvoUF objects in a single shared collection that is
 * loaded lazily when Instance is first read. Loading reads the full table through ManageDB and
 * adds one object per row via the base Add. Dispose clears the list and resets the instance, so a
 * later Instance read queries the database again. The typed indexer and Find overloads cast base
 * results with as, yielding null for anything that is not a DrvoUF.
 */
using System.Collections.Generic;
using System.Data.Common;

using Basics;
using DataBase;

namespace Proracuni.Otvori
{
  public class DrvoUFCollection : Collection
  {
    private static DrvoUFCollection instance;
    private DrvoUFCollection()
    {
      ChildObject = this;

      DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM DrvoUF");

      while (dr.Read())
      {
        DrvoUF o = new DrvoUF(dr);

        Add(o);
      }
      dr.Close();
    }

    public static DrvoUFCollection Instance
    {
      get
      {
        if (instance == null)
        {
          instance = new DrvoUFCollection();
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
      new DrvoUF();
    }

    public override void Add(object o)
    {
      base.Add(o);
    }

    public override void Remove(object gd)
    {
      base.Remove(gd);
    }

    public new DrvoUF this[int index]
    {
      get { return base[index] as DrvoUF; }
    }

    public new DrvoUF Find(object PrimaryKeyValue)
    {
      return base.Find(PrimaryKeyValue) as DrvoUF;
    }

    public new DrvoUF Find(string ColumnName, object ColumnValue)
    {
      return base.Find(ColumnName, ColumnValue) as DrvoUF;
    }

    public new DrvoUF Find(string[] ColumnNames, object[] ColumnValues)
    {
      return base.Find(ColumnNames, ColumnValues) as DrvoUF;
    }

    public DrvoUF Find(int Id)
    {
      // Walks the items in order and returns the first one with the given Id; returns null when
      // nothing matches or the collection is empty.
      foreach (DrvoUF dr in this)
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
