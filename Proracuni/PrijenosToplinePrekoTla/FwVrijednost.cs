using System;
using System.Data.Common;
using System.ComponentModel;
using DataBase;
using Basics;

namespace Proracuni.PrijenosToplinePrekoTla
{
  public class FwVrijednost : Logika
  {
    /******************
     * OBJECT FIELDS. *
     ******************/

    private int _id; // Ne dira se unutar objekt.
    private string _lokacija;
    private float _fw; // Vodni faktor tla.

    /// <summary>
    /// Basic constructor. Creates a new object.
    /// </summary>
    public FwVrijednost()
    {
      // Postavljanje pojedinih varijabli.
      SetupFields();
      // The collection is loaded before the insert so that it does not also read the new row.
      FwVrijednostCollection collection = FwVrijednostCollection.Instance;
      // Ukoliko se radi o novom objektu - poput ovog, vrši se njegovo dodavanje u bazu podataka.
      string SQLString = ManageDB.CreateSQLInsert(this);
      ManageDB.ExecuteNonQuery(SQLString);
      // The id is read back after the insert because the key is auto-incremented by the database;
      // this must run before the object is added to the collection so that lookups by Id find it.
      this._id = ManageDB.GetLastInsertedId();
      // The collection was loaded before the insert, so the new object is added only once.
      collection.Add(this);

    }// End of basic constructor.

    /// <summary>
    /// Constructor for retrieving object from Database.
    /// </summary>
    /// <param name="Id">Id of object in Database.</param>
    public FwVrijednost(int Id)
    {
      // Postavljanje pojedinih varijabli.
      SetupFields();
      // Dohvat objekta iz baze podataka.
      DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM FwVrijednosti WHERE Id = '" + Id + "'");
      // If no row has this Id the fields keep their defaults from SetupFields and _id stays 0.
      if (dr.Read())
      {
        FillObject(dr);
      }
      // The reader must be closed before ManageDB runs another query.
      dr.Close(); // Zatvara se reader zbog ManageDB.
    }// End of constructor for retrieving object from Database.

    /// <summary>
    /// Basic constructor. Creates object from the data recieved from Database.
    /// </summary>
    /// <param name="dr">Datareader - object which reads through records row by row from Database.</param>
    public FwVrijednost(DbDataReader dr)
    {
      // FillObject calls SetupFields first, so CorrespondingTable is set even when only a reader
      // is given.
      FillObject(dr);
    }// End of constructor for retrieving from database data reader object.

    /// <summary>
    /// Sets the fields of the object to default values.
    /// </summary>
    private void SetupFields()
    {
      // The table name is used by ManageDB when it builds the insert and delete statements for
      // this object.
      this.CorrespondingTable = "FwVrijednosti";
      // Postavlja se default vrijednost za sve potrebne varijable u objektu.

      _lokacija = "";
      _fw = 0;

    }// End of method SetupFields.

    /// <summary>
    /// Fills object fields with the values retrieved from Database.
    /// </summary>
    /// <param name="dr"></param>
    private void FillObject(DbDataReader dr)
    {
      // Postavljanje pojedinih varijabli.
      SetupFields();
      try
      {
        // Svaka varijabla koja je oznaèena u pripadnom atributu s "IsDataBaseField" dobiva vrijednost koja se nalazi u bazi podataka (pripadajuæi stupac).
        Logika.InitializeObject(this, dr);
      }
      catch (Exception)
      {
        // Any failure while filling fields from the row is passed on unchanged to the caller.
        throw;
      }
    }// End of method FillObject.

    /// <summary>
    /// Disposes and deletes the object from Database.
    /// </summary>
    /// <param name="objectToDispose">Object to dispose.</param>
    public void Dispose(object objectToDispose)
    {
      // Prvo se briše objekt iz baze podataka.
      string SQLString = ManageDB.CreateSQLDelete(objectToDispose);
      // Only the database row is deleted; the object stays in FwVrijednostCollection until the
      // collection itself is disposed.
      ManageDB.ExecuteNonQuery(SQLString);
      // A zatim se „uništava“ sam objekt.
      objectToDispose = null;
      // Setting the parameter to null clears only the local copy of the reference, so the caller's
      // reference and the object still exist.
      GC.Collect();
    }// End of method Dispose.

    #region Properties

    #region Visible

    /// <summary>
    /// Ime objekta - koristi se u izborniku za novi objekt i u izborniku za naruèivanje pojedinih stilova prikaza.
    /// </summary>
    [StambeneNestambeneVisible(false), Browsable(false)]
    [EnergetskiCertifikatVisible(false)]
    [GlavniProjektVisible(false)]
    [IdejniProjektVisible(false)]
    [SlobodnostojeceVisible(false)]
    public override string ObjectName
    {
      get
      {
        return "Prijenos topline preko tla";
      }
    }

    /// <summary>
    /// Identifikacijski broj - ujedno i kljuè u odgovarajuæoj tablici u bazi podataka.
    /// </summary>
    [DisplayName("#")]
    [DataBase(true)]
    [PrimaryKey(true), AutoIncrement(true)]
    [ReadOnly(true), DefaultValue("")] // Ne mogu se mijenjati vrijednost koja struši id iz baze podataka. Ako je kojim udesom to ipak promijenjeno - reset u default vrijenost \"\".
    [Description("Identifikacijski broj.")]
    public int Id
    {
      get
      {
        return _id;
      }
      private set
      {
        _id = value;
      }
    }


    /// <summary>
    /// Lokacija - izloženost vjetru.
    /// </summary>
    [DataBase(true)]
    [DefaultValue(""), Description("Izloženost vjetru."), DisplayName("Lokacija.")]
    public string Lokacija
    {
      get { return _lokacija; }
      set
      {
        // Assignment is skipped when the value is unchanged.
        if (_lokacija != value)
        {
          _lokacija = value;
        }
      }
    }


    /// <summary>
    /// Vodni faktor tla.
    /// </summary>
    [DataBase(true), Browsable(false)]
    public float Fw
    {
      get { return _fw; }
      set
      {
        // Float comparison is exact, so values that differ only by rounding still count as a
        // change.
        if (_fw != value)
        {
          _fw = value;
        }
      }
    }

    #endregion

    #endregion
  }// End of class FwVrijednost.

  public class FwVrijednostCollection : Collection
  {
    private static FwVrijednostCollection instance; // omoguæuje "single-ton".

    /// <summary>
    /// Pretraživanje je bazirano na singleton strukturi.
    /// </summary>
    private FwVrijednostCollection()
    {
      ChildObject = this;
    }//End of constructor FwVrijednostCollection.

    /// <summary>
    /// Object ovog tipa može postojati u samo jednoj instanci - tako da ovo svojstvo
    /// kada se zove stvori i puni instancu ovog objekta ukoliko ona ne postoji.
    /// </summary>
    public static FwVrijednostCollection Instance
    {
      get
      {
        if (instance == null)
        {
          instance = new FwVrijednostCollection();
          // The first read of Instance creates the collection and loads every row of FwVrijednosti
          // into it; later reads return the same object without touching the database.
          DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM FwVrijednosti");
          while (dr.Read())
          {
            // Built from the reader row, so it neither inserts a new row nor registers itself in
            // the collection; only the Add call below does that.
            FwVrijednost fwVrijednost = new FwVrijednost(dr);
            // Dodavanje objekta u pretragu objekata.
            instance.Add(fwVrijednost);
          }
          dr.Close();
        }
        return instance;
      }
      private set
      {
        instance = value;
      }
    }//End of property Instance.    

    /// <summary>
    /// Disposes collection.
    /// </summary>
    public override void Dispose()
    {
      List.Clear(); // Briše sve reference objekata u listi pa garbage collector može pokupiti ostatak.
      // Clears the static field, so the next read of Instance reloads everything from the
      // database.
      Instance = null;// Briše se kolekcija.
    }//End of method Dispose.

    /// <summary>
    /// Adds new object to collection.
    /// </summary>
    public override void Add()
    {      
      // Creating the object already inserts a database row and adds it to the shared collection.
      new FwVrijednost();
    }

    /// <summary>
    /// Returns object at specified place in collection list.
    /// </summary>
    /// <param name="index">Index of the object.</param>
    /// <returns></returns>
    public FwVrijednost this[int index]
    {
      // Returns null when the item at this index is not an FwVrijednost.
      get { return base[index] as FwVrijednost; }
    }
    /// <summary>
    /// Returns object of this collection with specified PrimaryKey.
    /// </summary>
    /// <param name="PrimaryKeyValue">Value of the objects PrimaryKey.</param>
    /// <returns></returns>
    public new FwVrijednost Find(object PrimaryKeyValue)
    {
      return base.Find(PrimaryKeyValue) as FwVrijednost;
    }

    /// <summary>
    /// Pronalazi objekt kojemu je vrijednost navedene kolone jednaka željenoj vrijednosti.
    /// </summary>
    /// <param name="ColumnName">Mjesto na kojemu se vrši pretraga. Bez '@'!</param>
    /// <param name="ColumnValue">Željena vrijednost.</param>
    /// <returns></returns>
    public new FwVrijednost Find(string ColumnName, object ColumnValue)
    {
      return base.Find(ColumnName, ColumnValue) as FwVrijednost;
    }// End of method Find.

    /// <summary>
    /// Pronalazi objekt kojemu su vrijednosti navedenih parametara navedenih kolona jednake željenim vrijednostima.
    /// </summary>
    /// <param name="ColumnNames">Lista mjesta na kojima se vrši pretraga. Bez '@'!</param>
    /// <param name="ColumnValues">Lista željenih vrijednosti.</param>
    /// <returns></returns>
    public new FwVrijednost Find(string[] ColumnNames, object[] ColumnValues)
    {
      return base.Find(ColumnNames, ColumnValues) as FwVrijednost;
    }// End of method Find.

    /// <summary>
    /// Searches only objects already in memory, in list order, and returns the first match or null.
    /// </summary>
    public FwVrijednost Find(int Id)
    {
      foreach (FwVrijednost item in this)
      {
        if (item.Id == Id)
        {
          return item;
        }
      }
      return null;
    }

  }// End of class FwVrijednostCollection.
}// End of namespace Proracuni.PrijenosToplinePrekoTla.
