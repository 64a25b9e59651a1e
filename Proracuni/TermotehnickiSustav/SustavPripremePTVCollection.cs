/*
 * Holds one lazily built collection of SustavPripremePTV objects, loaded row by row from the
 * V3_SustaviPripremePTV view on first access to Instance, and creates or removes the subsystems
 * tied to each one. Building a system from a KonfiguracijaSustava adds the system first, then its
 * distribution subsystem, storage tank and production subsystem, and only then the generators,
 * because later parts take earlier ones as constructor arguments. Each subsystem goes into its own
 * singleton collection, and Chk flags on the system record which ones exist. Every added item's
 * ProracunChanged is relayed to a static event of the same name, which stays silent during
 * initialization.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;

using Basics;

using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.DGASpremnik;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici;
using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;

using EnumsPodsProiz = TermotehnickiSustav.PodsustaviProizvodnje.EnumsPodsProiz;

namespace Proracuni.TermotehnickiSustav
{
  public class SustavPripremePTVCollection : Basics.Collection
  {

    #region DATA MEMBERS


    /// <summary>
    /// Private, so the only way to build the collection is through Instance; every row is wrapped
    /// and passed through Add(object), so each loaded item gets the ProracunChanged relay attached.
    /// </summary>
    private SustavPripremePTVCollection()
    {

      ChildObject = this;

      DbDataReader dbReader = DataBase.ManageDB.GetDataReader("SELECT * FROM V3_SustaviPripremePTV");

      while (dbReader.Read())
      {
        SustavPripremePTV aSustavPripremePTV = new SustavPripremePTV(dbReader);
        Add(aSustavPripremePTV);
      }

      // The reader is closed only after every row has been consumed.
      dbReader.Close();
      SubscribeEvents();
    }





    #endregion




    #region PROPERTIES


    static private SustavPripremePTVCollection instance;

    /// <summary>
    /// Built on first read; Dispose sets it back to null, so the next read runs the constructor
    /// again and reloads everything from the database.
    /// </summary>
    static public SustavPripremePTVCollection Instance
    {
      get
      {
        if (instance == null)
        {
          instance = new SustavPripremePTVCollection();
        }

        return instance;
      }
      private set
      {
        instance = value;
      }
    }



    /// <summary>
    /// Returns null instead of throwing when the stored item is not a SustavPripremePTV.
    /// </summary>
    public SustavPripremePTV this[int index]
    {
      get
      {
        return base[index] as SustavPripremePTV;
      }
    }



    #endregion





    #region METHODS


    /// <summary>
    /// Order matters: handlers are detached and the list is emptied before the singleton is
    /// cleared, so a later Instance read starts from a fresh load.
    /// </summary>
    override public void Dispose()
    {
      this.UnsubscribeEvents();
      base.UnsubscribeChildObjects();
      List.Clear();
      Instance = null;
    }



    private void SubscribeEvents()
    {

    }



    private void UnsubscribeEvents()
    {

    }






    #region COLLECTION GENERIC METHODS


    /// <summary>


    /// The items as a list; a copy, so callers can change it without touching the collection.


    /// </summary>


    public List<SustavPripremePTV> GetList()


    {


        return GetList<SustavPripremePTV>();


    }



    /// <summary>
    /// Does nothing; new systems are created through the AddSustavPripremePTV overloads instead.
    /// </summary>
    public override void Add()
    {

    }



    /// <summary>
    /// The argument must be a SustavPripremePTV, otherwise the 'as' cast yields null and attaching
    /// the handler throws a NullReferenceException after the base add has already happened.
    /// </summary>
    public override void Add(object o)
    {
      base.Add(o);
      (o as SustavPripremePTV).ProracunChanged += new EventHandler(SustavPripremePTVCollection_ProracunChanged);
    }



    /// <summary>
    /// A new EventHandler for the same target and method compares equal to the one attached in Add,
    /// so this really detaches it before the item leaves the list.
    /// </summary>
    public override void Remove(object o)
    {
      (o as SustavPripremePTV).ProracunChanged -= new EventHandler(SustavPripremePTVCollection_ProracunChanged);

      base.Remove(o);
    }



    public SustavPripremePTV Find(object PrimaryKeyValue)
    {
      return (base.Find(PrimaryKeyValue) as SustavPripremePTV);
    }



    public SustavPripremePTV Find(string ColumnName, object ColumnValue)
    {
      return (base.Find(ColumnName, ColumnValue) as SustavPripremePTV);
    }



    public SustavPripremePTV Find(string[] ColumnNames, object[] ColumnValues)
    {
      return (base.Find(ColumnNames, ColumnValues) as SustavPripremePTV);
    }


    /// <summary>
    /// Linear scan that returns the first item with a matching Id, or null when none matches.
    /// </summary>
    public SustavPripremePTV Find(int Id)
    {
      foreach (SustavPripremePTV aSustavPripremePTV in this)
      {
        if (aSustavPripremePTV.Id == Id)
        {
          return aSustavPripremePTV;
        }
      }
      return null;
    }

    #endregion




    /// <summary>
    /// The item is added before its flags are set, so the flag setters run on an object that
    /// already has the ProracunChanged relay attached.
    /// </summary>
    public SustavPripremePTV AddSustavPripremePTV(TermotehnickiSustav termotehnickiSustav)
    {
      SustavPripremePTV noviSustavPripremePTV = new SustavPripremePTV(termotehnickiSustav);
      if (noviSustavPripremePTV != null)
      {
        this.Add(noviSustavPripremePTV);

        noviSustavPripremePTV.ChkIsSustavPTV = true;
        noviSustavPripremePTV.ChkIsSustavGrijanja = false;
        noviSustavPripremePTV.ChkIsSustavGViK = false;
      }

      return noviSustavPripremePTV;
    }



    /// <summary>
    /// Does nothing unless ChkSustavPTV is set; otherwise it adds the system, then distribution,
    /// tank and production in that order, each optional by its count.
    /// </summary>
    public void AddSustavPripremePTV(KonfiguracijaSustava konfiguracijaSustava, TermotehnickiSustav termotehnickiSustav)
    {
      if (konfiguracijaSustava.ChkSustavPTV)
      {
        SustavPripremePTV noviSustavPripremePTV = new SustavPripremePTV(termotehnickiSustav, konfiguracijaSustava);
        this.Add(noviSustavPripremePTV);

        PodsustavRazvodaPTV podsustavRazvodaPTV = null;
        AkumulacijskiSpremnikToplinePTV akumulacijskiSpremnikToplinePTV = null;
        PodsustavProizvodnje podsustavProizvodnje = null;

        if (konfiguracijaSustava.BrojPodsustavaRazvodaPTV > 0)
        {
          podsustavRazvodaPTV = new PodsustavRazvodaPTV(noviSustavPripremePTV);
          PodsustavRazvodaPTVCollection.Instance.Add(podsustavRazvodaPTV);
        }

        if (konfiguracijaSustava.BrojPodsustavaSpremnikaPTV > 0)
        {
          // The distribution subsystem may still be null here when BrojPodsustavaRazvodaPTV is
          // zero, and the tank is built with that null.
          akumulacijskiSpremnikToplinePTV = new AkumulacijskiSpremnikToplinePTV(noviSustavPripremePTV, podsustavRazvodaPTV);
          AkumulacijskiSpremnikToplineGeneric_Collection.Instance.Add(akumulacijskiSpremnikToplinePTV);
        }

        if (konfiguracijaSustava.BrojPodsustavaProizvodnjePTV > 0)
        {
          podsustavProizvodnje = new PodsustavProizvodnje(noviSustavPripremePTV, podsustavRazvodaPTV);
          PodsustavProizvodnjeCollection.Instance.Add(podsustavProizvodnje);

          // Generators are added only when a production subsystem was created; the counts are
          // checked only for being above zero, and only boilers use the count as a number of
          // items.
          if (konfiguracijaSustava.BrojKotlova > 0)
          {
            this.DodajKotloveOdabraneKonfiguracije(podsustavProizvodnje, konfiguracijaSustava);
          }

          if (konfiguracijaSustava.BrojDizalicaTopline > 0)
          {
            this.DodajDizaliceToplineOdabraneKonfiguracije(podsustavProizvodnje);
          }

          if (konfiguracijaSustava.BrojSolarnihSustava > 0)
          {
            this.DodajSolarniSustavOdabraneKonfiguracije(podsustavProizvodnje, konfiguracijaSustava);
          }

          if (konfiguracijaSustava.BrojProtocnihElektricnihZagrijaca > 0)
          {                        
            this.DodajProtocniElektricniZagrijacVode(podsustavProizvodnje, konfiguracijaSustava);
          }

          if (konfiguracijaSustava.BrojPlinskihSpremnika > 0)
          {
            this.DodajPlinskiSpremnikOdabraneKonfiguracije(podsustavProizvodnje, konfiguracijaSustava);
          }

          if (konfiguracijaSustava.BrojElektricnihSpremnika > 0)
          {
            this.DodajElektricniSpremnikOdabraneKonfiguracije(podsustavProizvodnje, konfiguracijaSustava);
          }
        }
      }
    }



    private void DodajKotloveOdabraneKonfiguracije(PodsustavProizvodnje podsustavProizvodnje, KonfiguracijaSustava konfiguracijaSustava)
    {
      Kotao_Collection kotlovi = podsustavProizvodnje.Kotlovi;

      // The count is read once into i; for BrojKotlova 3 the loop runs j = 0, 1, 2 and adds three
      // boilers.
      for (int i = konfiguracijaSustava.BrojKotlova, j = 0; j < i; j++)
      {
        Kotao kotao;
        kotao = Kotao_Collection.CreateKotao(podsustavProizvodnje, konfiguracijaSustava);
        // Only the first boiler gets primary circulation, and only when the configuration includes
        // a storage tank.
        if (j == 0 && konfiguracijaSustava.BrojPodsustavaSpremnikaPTV > 0)
        {
          // The getter is read before the flag is set, so whatever it does runs first.
          var v = kotao.PrimarnaCirkulacijaPTV;
          kotao.ChkPostojiPrimarnaCirkulacijaPTV = true;
        }
        podsustavProizvodnje.AddKotao(kotao);
      }
    }



    public void DodajDizaliceToplineOdabraneKonfiguracije(PodsustavProizvodnje podsustavProizvodnje)
    {
      DizaliceToplineCollection dizaliceTopline_Collection = podsustavProizvodnje.DizaliceTopline;

      // After adding, the heat pump's calculations run in a fixed order: initial calculation,
      // characteristics, temperature class data, class-dependent calculation, the three column
      // tables, then the class data once more.
      DizalicaTopline dizalicaTopline = DizaliceToplineCollection.CreateDizalicaTopline(podsustavProizvodnje);
      podsustavProizvodnje.AddDizalicaTopline(dizalicaTopline);
      dizalicaTopline.AzurirajPocetniProracun();
      dizalicaTopline.Karakteristike.AzurirajSveKarakteristike();
      dizalicaTopline.RazrediTemperaturnihPodataka.AzurirajProracun();
      dizalicaTopline.AzurirajProracunOvisanORazredima();
      dizalicaTopline.COP_delta_theta.AzurirajSveStupce();
      dizalicaTopline.Delta_theta_opr.AzurirajSveStupce();
      dizalicaTopline.Delta_theta_standard.AzurirajSveStupce();
      dizalicaTopline.RazrediTemperaturnihPodataka.AzurirajProracun();
    
    
    }



    private void DodajSolarniSustavOdabraneKonfiguracije(PodsustavProizvodnje podsustavProizvodnje, KonfiguracijaSustava konfiguracijaSustava)
    {
      SolarniSustav_Collection solarniSustavi = podsustavProizvodnje.SolarniSustavi;
      // Adds a single solar system, whatever value BrojSolarnihSustava has above zero.
      SolarniSustavMjesecno solarniSustav = solarniSustavi.CreateSolarniSustav(podsustavProizvodnje, konfiguracijaSustava);
      podsustavProizvodnje.AddSolarniSustav(solarniSustav);
    }



    private void DodajPlinskiSpremnikOdabraneKonfiguracije(PodsustavProizvodnje podsustavProizvodnje, KonfiguracijaSustava konfiguracijaSustava)
    {
      DirektnoGrijaniSpremnikGeneric_Collection spremnici = podsustavProizvodnje.DGASpremnici;

      // Plain and electric tanks both end up in the same DGASpremnici collection, built by
      // different factory methods.
      DirektnoGrijaniPlinskiAkumulacijskiSpremnik spremnik = spremnici.CreateDGPS(podsustavProizvodnje, konfiguracijaSustava);
      podsustavProizvodnje.AddDirektnoGrijaniSpremnik(spremnik);
    }


    private void DodajElektricniSpremnikOdabraneKonfiguracije(PodsustavProizvodnje podsustavProizvodnje, KonfiguracijaSustava konfiguracijaSustava)
    {
      DirektnoGrijaniSpremnikGeneric_Collection spremnici = podsustavProizvodnje.DGASpremnici;

      DirektnoGrijaniElektricniAkumulacijskiSpremnik spremnik = spremnici.CreateDGES(podsustavProizvodnje, konfiguracijaSustava);
      podsustavProizvodnje.AddDirektnoGrijaniSpremnik(spremnik);
    }


    private void DodajProtocniElektricniZagrijacVode(PodsustavProizvodnje podsustavProizvodnje, KonfiguracijaSustava konfiguracijaSustava)
    {
      ElektricniProtocniZagrijacVode_Collection elektricniProtocniZagrijaciVode = podsustavProizvodnje.ElektricniProtocniZagrijaciVode;
      // Built directly with its constructor rather than through a collection factory like the
      // other generators.
      ElektricniProtocniZagrijacVode elektricniProtocniZagrijacVode = new ElektricniProtocniZagrijacVode(podsustavProizvodnje);
      podsustavProizvodnje.AddElektricniProtocniZagrijacVode(elektricniProtocniZagrijacVode);
    }
    



    /// <summary>
    /// Guarded by the flag, so repeated calls create at most one distribution subsystem per system.
    /// </summary>
    public void DodajPodsustavRazvodaPTV(SustavPripremePTV sustavPripremePTV)
    {
      if (!sustavPripremePTV.ChkSadrziPodsustavRazvodaPTV)
      {
        PodsustavRazvodaPTV podsustavRazvodaPTV = new PodsustavRazvodaPTV(sustavPripremePTV);
        PodsustavRazvodaPTVCollection.Instance.Add(podsustavRazvodaPTV);

        sustavPripremePTV.ChkSadrziPodsustavRazvodaPTV = true;
      }
    }



    public void DodajPodsustavSpremnikaPTV(SustavPripremePTV sustavPripremePTV)
    {
      if (!sustavPripremePTV.ChkSadrziPodsustavSpremnikaPTV)
      {
        // Makes sure a distribution subsystem exists before the tank looks it up by owner.
        if (!sustavPripremePTV.ChkSadrziPodsustavRazvodaPTV)
        {
          this.DodajPodsustavRazvodaPTV(sustavPripremePTV);
        }

        // List<T>.Find returns the first distribution subsystem whose SustavPripremePTV is this
        // system, or null when there is none.
        PodsustavRazvodaPTV podsustavRazvodaPTV = 
          PodsustavRazvodaPTVCollection.Instance.GetList<PodsustavRazvodaPTV>().Find(razvodPTV => razvodPTV.SustavPripremePTV == sustavPripremePTV);
        AkumulacijskiSpremnikToplinePTV akumulacijskiSpremnikToplinePTV = new AkumulacijskiSpremnikToplinePTV(sustavPripremePTV, podsustavRazvodaPTV);
        AkumulacijskiSpremnikToplineGeneric_Collection.Instance.Add(akumulacijskiSpremnikToplinePTV);
        sustavPripremePTV.ChkSadrziPodsustavSpremnikaPTV = true;
      }
    }



    /// <summary>
    /// Same pattern as the storage tank: ensure distribution exists, look it up by owner, build the
    /// production subsystem with it, then set the flag so a second call does nothing.
    /// </summary>
    private void DodajPodsustavProizvodnje(SustavPripremePTV sustavPripremePTV)
    {
      if (!sustavPripremePTV.ChkSadrziPodsustavProizvodnje)
      {
        if (!sustavPripremePTV.ChkSadrziPodsustavRazvodaPTV && !sustavPripremePTV.ChkSadrziPodsustavRazvodaPTV)
        {
          this.DodajPodsustavRazvodaPTV(sustavPripremePTV);
        }

        PodsustavRazvodaPTV podsustavRazvodaPTV = 
          PodsustavRazvodaPTVCollection.Instance.GetList<PodsustavRazvodaPTV>().Find(razvod => razvod.SustavPripremePTV == sustavPripremePTV);

        podsustavRazvodaPTV = 
          PodsustavRazvodaPTVCollection.Instance.GetList<PodsustavRazvodaPTV>().Find(podsustavRazvodaPTV1 => podsustavRazvodaPTV1.SustavPripremePTV == sustavPripremePTV);
        PodsustavProizvodnje podsustavProizvodnje = new PodsustavProizvodnje(sustavPripremePTV, podsustavRazvodaPTV);
        PodsustavProizvodnjeCollection.Instance.Add(podsustavProizvodnje);
        sustavPripremePTV.ChkSadrziPodsustavProizvodnje = true;
      }
    }
 


    /// <summary>
    /// Only the two known tank types are handled; any other subtype is left in the collection and
    /// no flag is cleared.
    /// </summary>
    public void ObrisiPodsustavSpremnikaGeneric(AkumulacijskiSpremnikToplineGeneric spremnik)
    {
      if (spremnik is AkumulacijskiSpremnikToplineGrijanje)
      {
        spremnik.SustavGrijanja.ChkSadrziPodsustavSpremnika = false;
        AkumulacijskiSpremnikToplineGeneric_Collection.Instance.Remove(spremnik);
      }
      else if (spremnik is AkumulacijskiSpremnikToplinePTV)
      {
        spremnik.SustavGrijanja.ChkSadrziPodsustavSpremnikaPTV = false;
        AkumulacijskiSpremnikToplineGeneric_Collection.Instance.Remove(spremnik);
      }
    }



    /// <summary>
    /// Clears the owner's flag first, so DodajPodsustavRazvodaPTV will create a new one on a later
    /// call.
    /// </summary>
    public void ObrisiPodsustavRazvodaPTV(PodsustavRazvodaPTV podsustavRazvodaPTV)
    {
      podsustavRazvodaPTV.SustavGrijanja.ChkSadrziPodsustavRazvodaPTV = false;
      PodsustavRazvodaPTVCollection.Instance.Remove(podsustavRazvodaPTV);
    }



    /// <summary>
    /// Only the production subsystem is created here, and that call in turn adds a distribution
    /// subsystem if none exists.
    /// </summary>
    public void StvoriObaveznePodsustave(SustavPripremePTV sustavPripremePTV)
    {
      this.DodajPodsustavProizvodnje(sustavPripremePTV);
    }



    /// <summary>
    /// Returns null without adding anything when the system reports that no new boiler may be
    /// added.
    /// </summary>
    public Kotao DodajKotao(PodsustavProizvodnje podsustavProizvodnje, EnumsPodsProiz.KategorijaKotlova kategorijaKotlova = EnumsPodsProiz.KategorijaKotlova.KorisnickiDefiniraniKotlovi)
    {
      Kotao kotao = null;

      if (podsustavProizvodnje.SustavPripremePTV.ChkMogucnostDodavanjaNovogKotla())
      {
        SustavPripremePTV sustav = podsustavProizvodnje.SustavPripremePTV;

        // The purpose record is looked up by key 3 in SvrhaKotla_Collection.
        SvrhaKotla_Record svrha = SvrhaKotla_Collection.Instance.Find(3);
        Kotao_Collection kotlovi = podsustavProizvodnje.Kotlovi;
        kotao = Kotao_Collection.CreateKotao(podsustavProizvodnje, svrha, kategorijaKotlova);
        // The count is taken before AddKotao, so only a boiler added to an empty list gets primary
        // circulation, and only when the system has a storage tank.
        if (kotlovi.Count == 0 && sustav.ChkSadrziPodsustavSpremnikaPTV)
        {
          var v = kotao.PrimarnaCirkulacijaPTV;
          kotao.ChkPostojiPrimarnaCirkulacijaPTV = true;
        }
        podsustavProizvodnje.AddKotao(kotao);
      }
      return kotao;
    }



    public void ObrisiKotao(Kotao kotao, PodsustavProizvodnje podsustavProizvodnje)
    {
      podsustavProizvodnje.Kotlovi.Remove(kotao);
    }



    public void DodajSolarniSustav(PodsustavProizvodnje podsustavProizvodnje, bool sluziZaPTV)
    {
      SolarniSustav_Collection solarniSustavi = podsustavProizvodnje.SolarniSustavi;
      NamjenaSolarnogSustava namjenaSolarnogSustava = null;

      // The purpose record is looked up by key 2 when sluziZaPTV is true and by key 3 otherwise.
      if (!sluziZaPTV)
      {
        namjenaSolarnogSustava = NamjenaSolarnogSustava_Collection.Instance.Find(3);
      }
      else
      {
        namjenaSolarnogSustava = NamjenaSolarnogSustava_Collection.Instance.Find(2);
      }

      SolarniSustavMjesecno solarniSustav = solarniSustavi.CreateSolarniSustav(podsustavProizvodnje, namjenaSolarnogSustava);
      podsustavProizvodnje.AddSolarniSustav(solarniSustav);
    }


    public void ObrisiSolarniSustav(SolarniSustavGeneric solarniSustav, PodsustavProizvodnje podsustavProizvodnje)
    {
      podsustavProizvodnje.SolarniSustavi.Remove(solarniSustav);
    }



    /// <summary>
    /// Same calculation sequence as DodajDizaliceToplineOdabraneKonfiguracije, but it returns the
    /// new heat pump to the caller.
    /// </summary>
    public DizalicaTopline DodajDizaliceTopline(PodsustavProizvodnje podsustavProizvodnje)
    {
      DizaliceToplineCollection dizaliceTopline_Collection = podsustavProizvodnje.DizaliceTopline;

      DizalicaTopline dizalicaTopline = DizaliceToplineCollection.CreateDizalicaTopline(podsustavProizvodnje);
      podsustavProizvodnje.AddDizalicaTopline(dizalicaTopline);
      dizalicaTopline.AzurirajPocetniProracun();
      dizalicaTopline.Karakteristike.AzurirajSveKarakteristike();
      dizalicaTopline.RazrediTemperaturnihPodataka.AzurirajProracun();
      dizalicaTopline.AzurirajProracunOvisanORazredima();
      dizalicaTopline.COP_delta_theta.AzurirajSveStupce();
      dizalicaTopline.Delta_theta_opr.AzurirajSveStupce();
      dizalicaTopline.Delta_theta_standard.AzurirajSveStupce();
      dizalicaTopline.RazrediTemperaturnihPodataka.AzurirajProracun();
      return dizalicaTopline;

    }


    public void ObrisiDizalicuTopline(DizalicaTopline dizalicaTopline, PodsustavProizvodnje podsustavProizvodnje) 
    {
      podsustavProizvodnje.DizaliceTopline.Remove(dizalicaTopline);
    }



    /// <summary>
    /// Related entries in the production, tank and distribution collections are removed before the
    /// system itself, which is removed last through this collection's Remove so its handler is
    /// detached.
    /// </summary>
    public void RemoveSustavPripremePTV(SustavPripremePTV sustavPripremePTV) 
    {
      //// BRISANJE PODSUSTAVA SURADNIKA U VEZI S OVIM SUSTAVOM
      PodsustavProizvodnjeCollection.Instance.Remove(sustavPripremePTV);
      AkumulacijskiSpremnikToplineGeneric_Collection.Instance.Remove(sustavPripremePTV);
      PodsustavRazvodaPTVCollection.Instance.Remove(sustavPripremePTV);

      this.Remove(sustavPripremePTV);
    }



    public void RemoveSustavPripremePTV(TermotehnickiSustav termotehnickiSustav)
    {
      // Walks backwards so removing an item never shifts the indexes still to be visited; with
      // Count 3, removing index 2 leaves indexes 1 and 0 valid.
      for (int i = this.Count - 1; i >= 0; i--)
      {
        if (this[i].TermotehnickiSustav == termotehnickiSustav)
        {
          this.RemoveSustavPripremePTV(this[i]);
        }
      }
    }



    #region STATIC GETTERS


    /// <summary>
    /// Reads the singleton rather than this instance and returns the first system whose
    /// TermotehnickiSustav has the given zone, or null.
    /// </summary>
    public SustavPripremePTV GetObjectByZone(Zone.Zona zona)
    {
      foreach (SustavPripremePTV aSustavPripremePTV in SustavPripremePTVCollection.Instance)
      {
        if (aSustavPripremePTV.TermotehnickiSustav.Zona == zona)
        {
          return aSustavPripremePTV;
        }
      }

      return null;
    }



    #endregion


    #endregion





    #region EVENT HANDLING


    static public event EventHandler ProracunChanged;
    /// <summary>
    /// Fires only when there is at least one subscriber and the application is not in the
    /// INITIALIZATION state; the EventArgs passed on are null.
    /// </summary>
    static private void OnProracunChanged(object sender)
    {
      if (ProracunChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.INITIALIZATION)
      {
        ProracunChanged(sender, null);
      }
    }

    /// <summary>
    /// Relays an item's ProracunChanged to the static event, passing the item on as the sender.
    /// </summary>
    void SustavPripremePTVCollection_ProracunChanged(object sender, EventArgs e)
    {
      OnProracunChanged(sender);
    }

    #endregion
  }
}
