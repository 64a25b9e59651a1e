/*
 * Keeps one shared, lazily built list of SustavHladenja objects, loaded from the
 * V3_SustaviHladenja view on first access to Instance. Each item added is hooked so that its
 * ProracunChanged fires the static ProracunChanged of the collection. AddSustavHladenja can also
 * build the linked subsystems named by a KonfiguracijaSustavaHladenja and put each into its own
 * singleton collection. RemoveSustavHladenja passes the item to those collections before removing
 * it here. Dispose unhooks the items, empties the list and clears the singleton, so the next
 * Instance access reads the database again.
 */
using System;
using System.Collections.Generic;
using DataBase;
using Basics;
using Proracuni.TermotehnickiSustav;
using System.Data.Common;
using Proracuni.Zone;
using Proracuni.TermotehnickiSustav.PodsustaviPredaje;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodHladenja;
using Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje;
using Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici;

namespace Proracuni.TermotehnickiSustav
{
  /// <summary>
  /// Klasa koja enkapsulira collection entiteta SustavHladenja.
  /// </summary>
  [Serializable]
  public class SustavHladenjaCollection : Collection
  {
    #region Instance variables and properties
    /// <summary>
    /// Shared instance; it is null until the first Instance access and again after Dispose.
    /// </summary>
    private static SustavHladenjaCollection instance;

    private SustavHladenjaCollection()
    {
      ChildObject = this;

      // Cache the data
      DbDataReader rdr = DataBase.ManageDB.GetDataReader("SELECT * FROM V3_SustaviHladenja");
      // Each row goes through Add rather than the list directly, so loaded items get the
      // ProracunChanged forwarding too.
      while (rdr.Read())
      {
        SustavHladenja _object = new SustavHladenja(rdr);
        Add(_object);
      }
      rdr.Close();
      // Called only after loading, but its body is empty, so it has no effect yet.
      SubscribeEvents();
    }

    public static SustavHladenjaCollection Instance
    {
      get
      {
        // Lazy creation: the first read runs the constructor, which queries the database. Later
        // reads return the same object until Dispose sets it back to null.
        if (instance == null)
          instance = new SustavHladenjaCollection();
        return instance;
      }
      // Private so that only this class can reset the singleton, as Dispose does.
      private set { instance = value; }
    }

    #endregion

    #region Methods

    public override void Dispose()
    {
      UnsubscribeEvents();
      UnsubscribeChildObjects();
      // Items are unhooked above before the list is emptied. The list is cleared directly, so the
      // overridden Remove is not run for each item.
      List.Clear();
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
      // The item is stored first and then subscribed, so every stored SustavHladenja reports its
      // changes through the static event.
      base.Add(o);
      (o as SustavHladenja).ProracunChanged += new EventHandler(SustavHladenjaCollection_ProracunChanged);
    }

    public override void Remove(object o)
    {
      (o as SustavHladenja).ProracunChanged -= SustavHladenjaCollection_ProracunChanged;
      // The handler is detached before removal so a removed item can no longer raise the
      // collection's event.
      base.Remove(o);
    }

    /// <summary>
    /// Search operator.
    /// </summary>
    public new SustavHladenja this[int index]
    {
      get { return base[index] as SustavHladenja; }
    }

    public new SustavHladenja Find(object PrimaryKeyValue)
    { return base.Find(PrimaryKeyValue) as SustavHladenja; }

    public new SustavHladenja Find(String ColumnName, Object ColumnValue)
    { return base.Find(ColumnName, ColumnValue) as SustavHladenja; }

    public new SustavHladenja Find(String[] ColumnNames, Object[] ColumnValues)
    { return base.Find(ColumnNames,  ColumnValues) as SustavHladenja; }

    public SustavHladenja Find(int Id)
    { 
      // Linear scan in list order that returns the first item whose Id matches, or null if none
      // does.
      foreach ( SustavHladenja _object in this)
      {
        if (_object.Id == Id)
          return _object;
      }
      return null;       
    }

    #endregion

    #region SustavHladenjaCollection Specific Methods
    public SustavHladenja AddSustavHladenja(TermotehnickiSustav termotehnickiSustav)
    {
      SustavHladenja sustavHladenja = new SustavHladenja(termotehnickiSustav);
      if (sustavHladenja != null)
        Add(sustavHladenja);
      return sustavHladenja;
    }

    public void AddSustavHladenja(KonfiguracijaSustavaHladenja konfiguracijaSustavaHladenja, TermotehnickiSustav termotehnickiSustav)
    {
      // The system is added first so the subsystems below can be built against a SustavHladenja
      // already in the collection.
      SustavHladenja sustavHladenja = new SustavHladenja(termotehnickiSustav);
      Add(sustavHladenja);

      PodsustavPredajeHladenja podsustavPredajeHladenja = null;
      PodsustavRazvodaHladenja podsustavRazvodaHladenja = null;
      
      PodsustavPredajeGViK podsustavPredajeGViK = null;
      PodsustavRazvodaZraka podsustavRazvodaZraka = null;
      Klimakomora klimakomora = null;      

      PodsustavProizvodnjeHladenja podsustavProizvodnjeHladenja = null;
      AkumulacijskiSpremnikToplineHladenja akumulacijskiSpremnikToplineHladenja = null;      

      // Every count is only tested for being above zero, so a count of 3 still creates one
      // subsystem, and 0 creates none.
      if (konfiguracijaSustavaHladenja.BrojPodsustavaPredajeHladenja > 0)
      {
        podsustavPredajeHladenja = new PodsustavPredajeHladenja(sustavHladenja);
        PodsustavPredajeHladenjaCollection.Instance.Add(podsustavPredajeHladenja);
      }
      if (konfiguracijaSustavaHladenja.BrojPodsustavaGViKa > 0)
      {
        podsustavPredajeGViK = new PodsustavPredajeGViK(sustavHladenja);
        PodsustavPredajeGViKCollection.Instance.Add(podsustavPredajeGViK);

        podsustavRazvodaZraka = new PodsustavRazvodaZraka(sustavHladenja);
        PodsustavRazvodaZrakaCollection.Instance.Add(podsustavRazvodaZraka);


        // The unit takes the air distribution subsystem created just above. AzurirajProracun is
        // called only after the unit has been added to its collection.
        klimakomora = new Klimakomora(sustavHladenja, podsustavRazvodaZraka);
        KlimakomoraCollection.Instance.Add(klimakomora);
        klimakomora.AzurirajProracun();
      }
      if (konfiguracijaSustavaHladenja.BrojPodsustavaRazvodaHladenja > 0)
      {
        podsustavRazvodaHladenja = new PodsustavRazvodaHladenja(sustavHladenja);
        // The distribution is linked only if a delivery subsystem was built above, which is why
        // delivery is created first. For example, with BrojPodsustavaPredajeHladenja = 0 the link
        // is left unset.
        if (konfiguracijaSustavaHladenja.BrojPodsustavaPredajeHladenja > 0)
          podsustavRazvodaHladenja.PodsustavPredajeHladenja = podsustavPredajeHladenja;

        PodsustavRazvodaHladenjaCollection.Instance.Add(podsustavRazvodaHladenja);
      }
      if (konfiguracijaSustavaHladenja.BrojPodsustavaSpremnikaHladenja > 0)
      {
        // Gets podsustavRazvodaHladenja, which is still null when BrojPodsustavaRazvodaHladenja is
        // 0.
        akumulacijskiSpremnikToplineHladenja = new AkumulacijskiSpremnikToplineHladenja(sustavHladenja, podsustavRazvodaHladenja);
        AkumulacijskiSpremnikToplineGeneric_Collection.Instance.Add(akumulacijskiSpremnikToplineHladenja);
      }
      if (konfiguracijaSustavaHladenja.BrojPodsustavaProizvodnjeHladenja > 0)
      {
        podsustavProizvodnjeHladenja = new PodsustavProizvodnjeHladenja(sustavHladenja);
        PodsustavProizvodnjeHladenjaCollection.Instance.Add(podsustavProizvodnjeHladenja);

        // Each generator kind gets at most one Create call, however large its count is.
        if (konfiguracijaSustavaHladenja.BrojElektricnihRashladnihUredaja > 0)
          podsustavProizvodnjeHladenja.ElektricniGeneratori.CreateElektricniGeneratorHladenja(podsustavProizvodnjeHladenja);
        if (konfiguracijaSustavaHladenja.BrojApsorpcijskihRashladnihUredaja > 0)
          podsustavProizvodnjeHladenja.ApsorpcijskiGeneratori.CreateApsorpcijskiGeneratorHladenja(podsustavProizvodnjeHladenja);
        if (konfiguracijaSustavaHladenja.BrojPlinskihRashladnihUredaja > 0)
          podsustavProizvodnjeHladenja.PlinskiGeneratori.CreatePlinskiGeneratorHladenja(podsustavProizvodnjeHladenja);
      }
      
    }


    public void RemoveSustavHladenja(SustavHladenja sustavHladenja)
    {
      // The SustavHladenja is handed to each related collection first, and its own entry is
      // removed last.
      PodsustavProizvodnjeHladenjaCollection.Instance.Remove(sustavHladenja);
      AkumulacijskiSpremnikToplineGeneric_Collection.Instance.Remove(sustavHladenja);
      PodsustavRazvodaHladenjaCollection.Instance.Remove(sustavHladenja);
      PodsustavPredajeHladenjaCollection.Instance.Remove(sustavHladenja);
      PodsustavPredajeGViKCollection.Instance.Remove(sustavHladenja);
      KlimakomoraCollection.Instance.Remove(sustavHladenja);
      PodsustavRazvodaZrakaCollection.Instance.Remove(sustavHladenja);
      Remove(sustavHladenja);
    }

    public void RemoveSustavHladenja(TermotehnickiSustav termotehnickiSustav)
    {
      // The loop runs backwards so that a removal does not shift the indices still to be visited.
      // With Count 3, removing index 2 leaves indices 0 and 1 in place.
      for (int i = Count - 1; i >= 0; i--)
      {
        if (this[i].TermotehnickiSustav == termotehnickiSustav)
          RemoveSustavHladenja(this[i]);
      }
    }

    public SustavHladenja GetObjectByZone(Zona zona)
    {
      // Goes through the singleton rather than this, and returns the first system whose
      // TermotehnickiSustav.Zona equals zona, or null if none matches.
      foreach (SustavHladenja sustavHladenja in SustavHladenjaCollection.Instance)
      {
        if (sustavHladenja.TermotehnickiSustav.Zona == zona)
          return sustavHladenja;
      }
      return null;
    }

    private void SustavHladenjaCollection_ProracunChanged(object sender, EventArgs e)
    {
      // Any item's change is reported with no sender, so subscribers cannot tell which system
      // changed.
      OnProracunChanged();
    }

    /// <summary>
    /// Static, so its subscribers stay attached when Dispose replaces the singleton.
    /// </summary>
    public static event EventHandler ProracunChanged;
    private static void OnProracunChanged()
    {
      // The event is not raised while the application is in ImportState, and it is not raised when
      // no handler is attached.
      if (ProracunChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ImportState)
        ProracunChanged(null, null);
    }

    #endregion

    public List<SustavHladenja> GetListBy(TermotehnickiSustav termotehnickiSustav)
    {
      // Returns a new list that is empty when nothing matches, and keeps matches in collection
      // order.
      List<SustavHladenja> retVal = new List<SustavHladenja>();
      foreach (SustavHladenja sustavHladenja in this)
      {
        if (sustavHladenja.TermotehnickiSustav == termotehnickiSustav)
          retVal.Add(sustavHladenja);
      }
      return retVal;
    }
  }
}
