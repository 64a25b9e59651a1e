/*
 * Loads hourly global solar radiation records from the GradoviSatni_GlobalnoSuncevoZracenje table
 * into a typed collection, holding either every row or only one city's rows. Each reader row
 * becomes a GradSatniGlobalnoSuncevoZracenje added through Add. The indexer and Find overloads
 * cast base results to that type, and two extra Find overloads scan the loaded items by city,
 * month, beta and orientation. RemoveCollection deletes the city's rows from the database and
 * needs the city set by the second constructor.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using Basics;
using DataBase;


namespace Proracuni.KlimatskiPodaci
{
  public class GradSatniGlobalnoSuncevoZracenjeCollection: Collection 
  {
    /// <summary>
    /// Set only by the city constructor; RemoveCollection reads its Id, so it should only be called
    /// on a collection built for a city.
    /// </summary>
    private Grad _grad;

    public GradSatniGlobalnoSuncevoZracenjeCollection(): base()
    {
      base.ChildObject = this;
      using (DbDataReader idr = ManageDB.GetDataReader("SELECT * FROM GradoviSatni_GlobalnoSuncevoZracenje"))
      {    
        while (idr.Read())
        {
          GradSatniGlobalnoSuncevoZracenje gsd = new GradSatniGlobalnoSuncevoZracenje(idr);
          Add(gsd);
        }
      }
    }


    public GradSatniGlobalnoSuncevoZracenjeCollection(Grad grad)
      : base()
    {
      base.ChildObject = this;
      _grad = grad;
      using (DbDataReader idr = ManageDB.GetDataReader("SELECT * FROM GradoviSatni_GlobalnoSuncevoZracenje "+
                                                      "WHERE IdGradovi='" + grad.Id + "'"))
      {
        // When the city has no rows, the loop is skipped and the collection stays empty.
        if (idr.HasRows)
        {
          while (idr.Read())
          {
            GradSatniGlobalnoSuncevoZracenje gsd = new GradSatniGlobalnoSuncevoZracenje(idr);
            Add(gsd);
          }
        }
      }
    }


    public override void Dispose()
    {
      // Only empties the in-memory list; database rows are left untouched.
      List.Clear();
    }


    public void RemoveCollection()
    {
      ManageDB.ExecuteNonQuery("DELETE FROM GradoviSatni_GlobalnoSuncevoZracenje "+
                               "WHERE IdGradovi = '" + _grad.Id + "'");
      // Repeats the same delete against ManageDB.TemplateDB, so the city's rows are removed from
      // both databases.
      ManageDB.ExecuteNonQuery("DELETE FROM GradoviSatni_GlobalnoSuncevoZracenje " +
                               "WHERE IdGradovi = '" + _grad.Id + "'", ManageDB.TemplateDB, false);
    }


    /// <summary>
    /// Intentionally adds nothing; items come only from the constructors or Add(object).
    /// </summary>
    public override void Add()
    {
    }

    public override void Add(object o)
    {
      base.Add(o);
    }
    public override void Remove(object z)
    {
      base.Remove(z);
    }
    public GradSatniGlobalnoSuncevoZracenje this[int index]
    {
      // The as cast yields null rather than throwing if the stored item is another type.
      get { return base[index] as GradSatniGlobalnoSuncevoZracenje; }
    }

    public GradSatniGlobalnoSuncevoZracenje Find(object PrimaryKeyValue)
    {
      return base.Find(PrimaryKeyValue) as GradSatniGlobalnoSuncevoZracenje;
    }

    public GradSatniGlobalnoSuncevoZracenje Find(string ColumnName, object ColumnValue)
    {
      return base.Find(ColumnName, ColumnValue) as GradSatniGlobalnoSuncevoZracenje;
    }

    public GradSatniGlobalnoSuncevoZracenje Find(string[] ColumnNames, object[] ColumnValues)
    {
      return base.Find(ColumnNames, ColumnValues) as GradSatniGlobalnoSuncevoZracenje;
    }

    /// <summary>
    /// Linear scan returning the first item matching all four values, or null; orientation is
    /// always compared, even when beta is 0.
    /// </summary>
    public GradSatniGlobalnoSuncevoZracenje Find(Grad grad, Mjesec mjesec, int beta, string orijentacija)
    {
      GradSatniGlobalnoSuncevoZracenje gsd = null;
      foreach (GradSatniGlobalnoSuncevoZracenje satniInsolacija in this)
      {
        if (satniInsolacija.IdGradovi == grad.Id && satniInsolacija.IdMjeseci == mjesec.Id && satniInsolacija.Beta == beta && satniInsolacija.Orijentacija == orijentacija)
        {
          gsd = satniInsolacija;
          break;
        }
      }

      return gsd;
    }

    /// <summary>
    /// For example, with beta 30 an item must match city, month, beta and orientation exactly; with
    /// no match the result is null.
    /// </summary>
    public GradSatniGlobalnoSuncevoZracenje Find(Int32 idGradovi, Int32 idMjeseci, int beta, string orijentacija)
    {
      GradSatniGlobalnoSuncevoZracenje gsd = null;
      foreach (GradSatniGlobalnoSuncevoZracenje satniInsolacija in this)
      {
        if (satniInsolacija.IdGradovi == idGradovi && satniInsolacija.IdMjeseci == idMjeseci)
        {
          // When beta is 0, orientation is ignored and the first horizontal record for the city and
          // month is returned, whatever its orientation.
          if (satniInsolacija.Beta == beta && (beta == 0 || satniInsolacija.Orijentacija == orijentacija))
          {
            gsd = satniInsolacija;
            break;
          }
        }
      }

      return gsd;
    }
  }


}
