/*
 * Models one boundary between two building zones: which zones it joins, the air flow V across it,
 * and whether the shared interface is made of building parts or of openings. Each persisted setter
 * writes its own column to the database as soon as the value changes, and then raises change
 * events that recompute the Qi interval labels and re-run validation through the error list. The
 * GraniceSucelja collection holds the individual interface entries; their area and U values feed
 * GetSumAU. Handlers on the global building-part and opening collections clear entries that point
 * at removed or no-longer-eligible objects. Nested string converters fill the property-grid
 * drop-downs, and the string setters parse the chosen entry back into an object.
 */
using System;
using Basics;
using DataBase;
using Proracuni.Zone;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using Proracuni.GradjevniDijelovi;
using Proracuni.Otvori;
using System.Drawing.Design;

namespace Proracuni.GraniceIzmedjuZona
{
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class GranicaIzmedjuZona : Logika, IDatabaseObject
  {
    #region Fields

    /// <summary>
    /// Used both as the property-grid category and as the value ObjectName returns.
    /// </summary>
    public const string cat = "Granica između zona";
    private int _id;
    private Zona _zona1;
    private Zona _zona2;
    private TipSucelja _tipSucelja;
    private float _v;
    /// <summary>
    /// _qi1 and _qi2 hold display labels derived from each zone's Ti; they carry no DataBase
    /// attribute, unlike the Id-based properties.
    /// </summary>
    private string _qi1;	  
    private string _qi2;	
    /// <summary>
    /// Created lazily by the GraniceSucelja getter, so it stays null until first read.
    /// </summary>
    private GranicaGenericCollection _graniceSucelja;

    #endregion

    #region Constructors
    /// <summary>
    /// Creates a new boundary and its row. Id must be known before TipSucelja is assigned, because
    /// that setter immediately issues an UPDATE built from this object. The error list must exist
    /// before CheckObjectValidity calls GetError.
    /// </summary>
    public GranicaIzmedjuZona(TipSucelja tipSucelja)
    {
      this.SetupFields();
      // The INSERT is built from the defaults set just above, so the new row starts with no zones,
      // V = 0 and no interface type.
      string sql = ManageDB.CreateSQLInsert(this);
      ManageDB.ExecuteNonQuery(sql);
      _id = ManageDB.GetLastInsertedId();
      this.TipSucelja = tipSucelja;
      this.SubscribeEvents();
      this.InitializeErrorList();
      CheckObjectValidity();
      GranicaIzmedjuZonaCollection.Instance.Add(this);
    }

    //loading from database
    public GranicaIzmedjuZona(int Id)
    {
      // Loads an existing boundary by Id. If no row matches, the object keeps the SetupFields
      // defaults. Unlike the creating constructor, it neither validates nor adds itself to
      // GranicaIzmedjuZonaCollection.
      this.SetupFields();
      string sql = "SELECT * FROM GraniceIzmedjuZona WHERE Id = '" + Id + "'";
      DbDataReader dr = ManageDB.GetDataReader(sql);
      if (dr.Read())
      {
        FillObject(dr);
      }
      dr.Close();
      this.SubscribeEvents();
      this.InitializeErrorList();
    }

	  /// <summary>
	  /// Builds the object from a reader that is already positioned on a row; the caller owns the
	  /// reader and its Read/Close calls.
	  /// </summary>
	  public GranicaIzmedjuZona(DbDataReader dr)
    {
      this.SetupFields();
      this.FillObject(dr);
      this.SubscribeEvents();
      this.InitializeErrorList();
    }

    private void FillObject(DbDataReader dr)
    {
      try
      {
        // InitializeObject fills the object from the current row; any exception it throws reaches
        // the caller unchanged.
        InitializeObject(this, dr);
      }
      catch (Exception)
      {
        throw;
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// The interface rows in GraniceSucelja that reference this boundary are deleted first, and
    /// only then is the boundary row itself deleted. Events are unsubscribed beforehand so the
    /// singleton collections stop calling into this object.
    /// </summary>
    public void Dispose(object objectToDispose)
    {
      this.UnSubscribeEvents();

      //uništavanje granica sučelja
      string sql = "DELETE FROM GraniceSucelja WHERE IdGraniceIzmedjuZona = '" + this.Id + "'";
      ManageDB.ExecuteNonQuery(sql);

      sql = ManageDB.CreateSQLDelete(objectToDispose);
      ManageDB.ExecuteNonQuery(sql);
      objectToDispose = null;
    }

    /// <summary>
    /// Resets state without raising events or touching the database, because it writes the backing
    /// fields directly rather than going through the setters.
    /// </summary>
    private void SetupFields()
    {
      CorrespondingTable = "GraniceIzmedjuZona";
      _zona1 = null;
      _zona2 = null;
      _tipSucelja = null;
      _v = 0;
      _qi1 = "";
      _qi2 = "";
    }

    /// <summary>
    /// Each subscription here is undone by UnSubscribeEvents. Handlers on the singleton collections
    /// keep this object reachable until Dispose removes them.
    /// </summary>
    void SubscribeEvents()
    {
      this.QiIntervalChange += new System.EventHandler(GranicaIzmedjuZona_QiIntervalChange);
      this.PrvaZonaChanged += new System.EventHandler(GranicaIzmedjuZona_PrvaZonaChanged);
      GradjevniDijelovi.GradjevniDioCollection.Instance.ObjectRemoved += new System.EventHandler(GradjevniDioCollection_ObjectRemoved);
      GradjevniDijelovi.GradjevniDioCollection.Instance.VrstaGradjevnogDijelaChanged += new System.EventHandler(GradjevniDioCollection_VrstaGradjevnogDijelaChanged);
      OtvorCollection.Instance.ObjectRemoved += new System.EventHandler(OtvorCollection_ObjectRemoved);
      // Any call to OnErrorsListChange, from here or from the base class, ends in
      // CheckObjectValidity through this handler.
      this.ErrorsListChange += new System.EventHandler(this.GranicaIzmedjuZona_ErrorsListChange);
    }

    /// <summary>
    /// Removes handlers by constructing new delegates; these match the ones added in
    /// SubscribeEvents because they have the same target and method.
    /// </summary>
    void UnSubscribeEvents()
    {
      this.QiIntervalChange -= new System.EventHandler(GranicaIzmedjuZona_QiIntervalChange);
      this.PrvaZonaChanged -= new System.EventHandler(GranicaIzmedjuZona_PrvaZonaChanged);
      GradjevniDijelovi.GradjevniDioCollection.Instance.ObjectRemoved -= new System.EventHandler(GradjevniDioCollection_ObjectRemoved);
      GradjevniDijelovi.GradjevniDioCollection.Instance.VrstaGradjevnogDijelaChanged -= new System.EventHandler(GradjevniDioCollection_VrstaGradjevnogDijelaChanged);
      OtvorCollection.Instance.ObjectRemoved -= new System.EventHandler(OtvorCollection_ObjectRemoved);
      this.ErrorsListChange -= new System.EventHandler(this.GranicaIzmedjuZona_ErrorsListChange);
    }
    #endregion

    #region Properties
    [GlavniProjektVisible(false)]
    [SlobodnostojeceVisible(false)]      
    [Browsable(false)]
    [EnergetskiCertifikatVisible(false)]
    [IdejniProjektVisible(false)]
    [StambeneNestambeneVisible(false)]
    public override string ObjectName
    {
      get { return cat; }
    }

    [DisplayName("#")]
    [ReadOnly(true)]
    [AutoIncrement(true)]
    [Category(cat)]
    [Description("Identifikacijski broj granice između zona.")]
    [DataBase(true)]
    [PrimaryKey(true)]
    public int Id
    {
      get { return _id; }
      // Protected so only this class and subclasses can change the key; assigning the same value
      // raises nothing.
      protected set
      {
        if (_id != value)
        {
          _id = value;
          OnPropertyValueChanged();
        }
      }
    }
    
    [Description("Prva zona za koju se definira granica između zona.")]
    [ReadOnly(false)]
    [DefaultValue("")]
    [TypeConverter(typeof(cmbZona1))]
    [DisplayName("Prva zona")]
    [Category(cat)]
    public string strZona1
    {
      get 
      {
        if (this.Zona1 != null)
          return this.Zona1.NazivZone;
        else
          return "";
      }
      set
      {
        // The text before ':' is read as a 1-based position in ZonaCollection. For example, "3 :
        // Podrum" gives index 2.
        int index = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
        this.Zona1 = ZonaCollection.Instance[index];
      }
    }

    [Browsable(false)]
    public Zona Zona1
    {
      get { return _zona1; }
      set 
      {
        // When the zone changes, the Qi labels are recomputed first, then PrvaZonaChanged clears
        // Zona2, then validation and notifications run, and finally the IdZone1 column is written.
        // None of the events fire while the application is Loading, but the UPDATE still runs.
        if (_zona1 != value)
        {
          _zona1 = value;
          this.OnQiIntervalChange();
          this.OnPrvaZonaChanged();
          OnPropertyValueChanged();
          this.OnDefiniranaChanged();
          this.OnToplinskiDobitakChanged();
          this.OnErrorsListChange();
          ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZone1"));          
        }
      }
    }

    [Browsable(false), DataBase(true)]
    public int IdZone1 
    {
      get
      {
        // A missing zone is stored as 0. The setter resolves it back through ZonaCollection.Find.
        return (Zona1 != null? this.Zona1.Id : 0);
      }
      set
      {
        this.Zona1 = ZonaCollection.Instance.Find(value);
      }
    }

    [DisplayName("Qi (prva zona)")]
    [Description("Qi interval prve zone [°C].")]
    [Category(cat)]
    [ReadOnly(true)]
    [DefaultValue("")]
    public string Qi1
    {
      get { return this._qi1; }
      set 
      { 
        // The assigned value is not stored; the label is recomputed from Zona1.Ti. With no first
        // zone, the old label is kept.
        if (this.Zona1 != null)
          _qi1 = OdrediQiInterval(this.Zona1.Ti);
      }
    }

    [DisplayName("Druga zona")]    
    [Description("Druga zona za koju se definira granica između zona.")]
    [Category(cat)]
    [ReadOnly(false)]
    [DefaultValue("")]
    [TypeConverter(typeof(cmbZona2))]    
    public string strZona2
    {
      get 
      {
        if (this.Zona2 != null)
          return this.Zona2.NazivZone;
        else
          return "";
      }
      set 
      { 
        // Unlike strZona1, the number before ':' is a zone Id passed to Find, which matches the
        // "Id : name" entries built by cmbZona2. For example, "7 : Podrum" looks up Id 7.
        int index = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))); 
        this.Zona2 = ZonaCollection.Instance.Find(index);
      }
    }

    [Browsable(false)]
    public Zona Zona2
    {
      get { return _zona2; }
      set 
      {
        // Raises the same notifications as Zona1 except PrvaZonaChanged, so changing the second
        // zone never clears the first. Then it writes IdZone2.
        if (_zona2 != value)
        {
          _zona2 = value;
          OnPropertyValueChanged();
          this.OnDefiniranaChanged();
          this.OnToplinskiDobitakChanged();
          this.OnQiIntervalChange();
          this.OnErrorsListChange();
          ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdZone2"));
        }
      }
    }

    [Browsable(false), DataBase(true)]
    public int IdZone2
    {
      get 
      {
        // Zero stands for no second zone, the same convention IdZone1 uses.
        return (Zona2 != null? this.Zona2.Id : 0);
      }
      set
      {
        this.Zona2 = ZonaCollection.Instance.Find(value);
      }
    }

    [DisplayName("Qi (druga zona)")]
    [DefaultValue("")]
    [ReadOnly(true)]
    [Description("Qi interval druge zone [°C].")]
    [Category(cat)]
    public string Qi2
    {
      get { return this._qi2; }
      set 
      {
        // Like Qi1, this ignores the assigned value. Without a second zone it resets to an empty
        // string.
        if (this.Zona2 != null)
          _qi2 = OdrediQiInterval(this.Zona2.Ti);
        else
          _qi2 = "";
      }
    }
    
    [Browsable(false)]
    [DataBase(true)]
    public float V
    {
      get { return _v; }
      set
      {
        // The exact float comparison means only a real change triggers events and the UPDATE of
        // column V.
        if (_v != value)
        {
          _v = value;
          OnPropertyValueChanged();
          this.OnDefiniranaChanged();
          this.OnToplinskiDobitakChanged();
          this.OnErrorsListChange();
          ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "V"));
        }
      }
    }

    [DisplayName("V")]
    [Description("Protok zraka koji protiče između zona [m<sup>3</sup>].")]
    [DefaultValue("0,00")]
    [Category(cat)]
    [ReadOnly(false)]
    public string strV
    {
      get 
      {
        // Always shows two decimals, for example 2.5 becomes "2.50" (with the current culture's
        // separator).
        return string.Format("{0:0.00}", this.V);
      }
      set
      {
        // float.Parse uses the current culture. Text it cannot parse throws before V is touched.
        this.V = float.Parse(value);
      }
    }

    [DefaultValue("")]
    [DisplayName("Tip sučelja")]
    [Description("Tip sučelja granice između zona (sučelje građevnih dijelova ili sučelje otvora).")]
    [TypeConverter(typeof(cmbTipSucelja))]
    [Category(cat)]
    [ReadOnly(true)]
    public string strTipSucelja
    {
      get 
      {
        if (this.TipSucelja != null)
          return this.TipSucelja.Naziv;
        else
          return "";
      }
      set
      {
        // Same positional parsing as strZona1: a prefix of "2" selects
        // TipSuceljaCollection.Instance[1].
        int index = Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1;
        this.TipSucelja = TipSuceljaCollection.Instance[index];
      }
    }

    [Browsable(false)]
    public TipSucelja TipSucelja
    {
      get { return _tipSucelja; }
      set 
      {
        // Changing the type raises only DefiniranaChanged and the property notification, and
        // writes IdTipoviSucelja. Existing GraniceSucelja entries are left as they are.
        if (_tipSucelja != value)
        {
          _tipSucelja = value;
          OnPropertyValueChanged();
          this.OnDefiniranaChanged();
          ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTipoviSucelja"));
        }
      }
    }

    [Browsable(false), DataBase(true)]
    public int IdTipoviSucelja
    {
      get
      {
        // Zero means no type. AddGranicaSucelja then matches neither branch and adds nothing.
        return (this.TipSucelja != null? this.TipSucelja.Id : 0);
      }
      set
      {
        this.TipSucelja = TipSuceljaCollection.Instance.Find(value);
      }
    }

    [Browsable(false)]
    public bool ChkDefinirana
    {
      // Counts as defined once both zones are set and V is non-zero; the interface type and its
      // entries are not considered. Example: both zones set and V = 0 gives false.
      get { return (this.Zona1 != null && this.Zona2 != null && this.V != 0); }
    }

    [Browsable(false)]
    public GranicaGenericCollection GraniceSucelja
    {
      get
      {
        // The collection's events are wired only here, on first access. A collection assigned
        // through the private setter would not be wired.
        if (_graniceSucelja == null)
        {
          _graniceSucelja = new GranicaGenericCollection(this);
          _graniceSucelja.ToplinskiDobitakChanged += new EventHandler(GraniceSucelja_ToplinskiDobitakChanged);
          _graniceSucelja.ChkOplosjeChanged += new EventHandler(GraniceSucelja_ChkOplosjeChanged);
          _graniceSucelja.OtvorGradjevniDioChanged +=new EventHandler(GraniceSucelja_OtvorGradjevniDioChanged);
          _graniceSucelja.CollectionChanged +=new EventHandler(GraniceSucelja_CollectionChanged);
          _graniceSucelja.ErrorsListChanged +=new EventHandler(GraniceSucelja_ErrorsListChanged);
        }
        return _graniceSucelja;
      }
      private set
      {
        _graniceSucelja = value;
      }
    }

    void GraniceSucelja_ToplinskiDobitakChanged(object sender, EventArgs e)
    {
      this.OnToplinskiDobitakChanged();
    }

    /// <summary>
    /// Maps an internal temperature to a label: 15 gives "12 - 18", 18 or 25 gives "18 i više", and
    /// 0 or below gives " - ".
    /// </summary>
    private string OdrediQiInterval(float ti)
    {
      if (ti > 0 && ti < 18)
      {
        return "12 - 18";
      }
      else if (ti >= 18)
      {
        return "18 i više";
      }
      else
      {
        return " - ";
      }
    }
    #endregion
    
    #region Other public methods

    public void AddGranicaSucelja()
    {
      // The kind of entry is chosen from the current interface type. The new entry is built with
      // this boundary as its owner before being added to the collection.
      if (this.IdTipoviSucelja == (int)SharedEnumsList.TipSucelja.GradjevniDio)
      {
        GranicaGradjevniDio gr = new GranicaGradjevniDio(this);
        this.GraniceSucelja.Add(gr);
      }
      else if (this.IdTipoviSucelja == (int)SharedEnumsList.TipSucelja.Otvor)
      {
        GranicaOtvor gr = new GranicaOtvor(this);
        this.GraniceSucelja.Add(gr);
      }
    }

    /// <summary>
    /// The entry is removed from the collection before it is disposed, so collection events see it
    /// leave while it is still intact.
    /// </summary>
    public void RemoveGranicaSucelja(GranicaGeneric g)
    {
      this.GraniceSucelja.Remove(g);
      g.Dispose(g);
    }

    /// <summary>
    /// Sums A times U over all entries. For example, entries with A=10, U=0.3 and A=2, U=1.4 give 3
    /// + 2.8 = 5.8.
    /// </summary>
    public float GetSumAU()
    {
      float sum = 0;
      foreach (GranicaGeneric g in this.GraniceSucelja)
      {
        // Any entry that is not a GranicaGradjevniDio is treated as a GranicaOtvor.
        if (g is GranicaGradjevniDio)
          sum += (g as GranicaGradjevniDio).A * (g as GranicaGradjevniDio).U;
        else
          sum += (g as GranicaOtvor).A * (g as GranicaOtvor).U;
      }
      return sum;
    }
    #endregion
        
    #region Error Control

    /// <summary>
    /// Registers seven error codes once per object; CheckObjectValidity later only toggles their
    /// Active flags. The source label is captured at registration time. In the creating constructor
    /// this happens after TipSucelja is set, so the label includes its name.
    /// </summary>
    protected override void InitializeErrorList()
    {
      base.InitializeErrorList();

      ErrorList.AddError(
        "GIZ-01",
        "Prva zona granice između zona nije definirana!",
        string.Concat(strTipSucelja, " #", Id),
        this,
        CustomErrorType.Error);

      ErrorList.AddError(
        "GIZ-02",
        "Druga zona granice između zona nije definirana!",
        string.Concat(strTipSucelja, " #", Id),
        this,
        CustomErrorType.Error);

      ErrorList.AddError(
        "GIZ-03",
        "Volumen granice između zona (V) nije definiran!",
        string.Concat(strTipSucelja, " #", Id),
        this,
        CustomErrorType.Error);

      ErrorList.AddError(
        "GIZ-04",
        "Nije definiran ni jedan građevni dio u granici između zona!",
        string.Concat(strTipSucelja, " #", Id),
        this,
        CustomErrorType.Error);

      ErrorList.AddError(
        "GIZ-05",
        "Jedan ili više građevih dijelova u granici između zona nije ispravno definiran!",
        string.Concat(strTipSucelja, " #", Id),
        this,
        CustomErrorType.Error);

      ErrorList.AddError(
        "GIZ-06",
        "Nije definiran ni jedan otvor u granici između zona!",
        string.Concat(strTipSucelja, " #", Id),
        this,
        CustomErrorType.Error);

      ErrorList.AddError(
        "GIZ-07",
        "Jedan ili više otvora u granici između zona nije ispravno definiran!",
        string.Concat(strTipSucelja, " #", Id),
        this,
        CustomErrorType.Error);

    }

    /// <summary>
    /// Each flag is recomputed from current state on every call. The GIZ-04 to GIZ-07 checks read
    /// TipSucelja.Id, so this relies on TipSucelja being set. Codes 04/05 apply only when that Id
    /// is 1, and 06/07 only when it is 2.
    /// </summary>
    public override void CheckObjectValidity()
    {
      base.CheckObjectValidity();

      //Prva zona nije definirana!
      this.ErrorList.GetError("GIZ-01").Active = (this.Zona1 == null);

      //Druga zona nije definirana!
      this.ErrorList.GetError("GIZ-02").Active = (this.Zona2 == null);

      //Volumen granice između zona (V) nije definiran!
      this.ErrorList.GetError("GIZ-03").Active = (this.V == 0);

      //Nije definiran ni jedan građevni dio u granici između zona!
      this.ErrorList.GetError("GIZ-04").Active = (this.TipSucelja.Id == 1 && this.GraniceSucelja.Count == 0);

      //Jedan ili više građevih dijelova u granici između zona nije ispravno definiran!
      this.ErrorList.GetError("GIZ-05").Active = (this.TipSucelja.Id == 1 && this.GraniceSucelja.CheckIfErrorsExist());

      //Nije definiran ni jedan otvor u granici između zona!
      this.ErrorList.GetError("GIZ-06").Active = (this.TipSucelja.Id == 2 && this.GraniceSucelja.Count == 0);

      //Jedan ili više otvora u granici između zona nije ispravno definiran!
      this.ErrorList.GetError("GIZ-07").Active = (this.TipSucelja.Id == 2 && this.GraniceSucelja.CheckIfErrorsExist());

    }

    /// <summary>
    /// Recomputes both labels. A zone that is null leaves its label untouched here.
    /// </summary>
    private void GranicaIzmedjuZona_QiIntervalChange(object sender, EventArgs e)
    {
      if (this.Zona1 != null)
      {
        this.Qi1 = this.OdrediQiInterval(this.Zona1.Ti);
      }
      if (this.Zona2 != null)
      {
        this.Qi2 = this.OdrediQiInterval(this.Zona2.Ti);
      }
    }

    /// <summary>
    /// Changing the first zone invalidates the pairing, so the second zone and its label are reset.
    /// Setting Zona2 to null then fires Zona2's own notifications.
    /// </summary>
    void GranicaIzmedjuZona_PrvaZonaChanged(object sender, EventArgs e)
    {
      this.Zona2 = null;
      this.Qi2 = "";
    }

    /// <summary>
    /// Clears only the first entry of the exact type GranicaGradjevniDio that references the
    /// removed part, then stops looking.
    /// </summary>
    private void GradjevniDioCollection_ObjectRemoved(object sender, EventArgs e)
    {
      GradjevniDio g = (e as CollectionEventArgs).o as GradjevniDio;
      GranicaGradjevniDio granicaGd;
      foreach (GranicaGeneric gr in this.GraniceSucelja)
      {
        if (gr.GetType() == typeof(GranicaGradjevniDio))
        {
          granicaGd = (gr as GranicaGradjevniDio);
          if (granicaGd.GradjevniDio == g)
          {
            granicaGd.GradjevniDio = null;
            break;
          }
        }
      }
    }

    /// <summary>
    /// The event arguments are not read. The handler scans for the first entry whose part's kind no
    /// longer allows a zone interface (ChkSuceljeZone false), clears that one, and stops.
    /// </summary>
    private void GradjevniDioCollection_VrstaGradjevnogDijelaChanged(object sender, EventArgs e)
    {
      GranicaGradjevniDio granicaGd;
      foreach (GranicaGeneric gr in this.GraniceSucelja)
      {
        if (gr.GetType() == typeof(GranicaGradjevniDio))
        {
          granicaGd = (gr as GranicaGradjevniDio);
          if (granicaGd.GradjevniDio != null && !granicaGd.GradjevniDio.VrstaGradjevnogDijela.ChkSuceljeZone)
          {
            granicaGd.GradjevniDio = null;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Mirrors the building-part removal handler for openings: only the first matching GranicaOtvor
    /// loses its Otvor.
    /// </summary>
    private void OtvorCollection_ObjectRemoved(object sender, EventArgs e)
    {
      Otvor o = (e as CollectionEventArgs).o as Otvor;
      GranicaOtvor granicaO;
      foreach (GranicaGeneric gr in this.GraniceSucelja)
      {
        if (gr.GetType() == typeof(GranicaOtvor))
        {
          granicaO = (gr as GranicaOtvor);
          if (granicaO.Otvor == o)
          {
            granicaO.Otvor = null;
            break;
          }
        }
      }
    }

    void GraniceSucelja_ChkOplosjeChanged(object sender, EventArgs e)
    {
      this.OnChkOplosjeChanged();
    }

    void GraniceSucelja_OtvorGradjevniDioChanged(object sender, EventArgs e)
    {
      this.OnOtvorGradjevniDioChanged();
    }

    /// <summary>
    /// Adding or removing entries can change GIZ-04 and GIZ-06, so validation is triggered as well
    /// as the change notification.
    /// </summary>
    void GraniceSucelja_CollectionChanged(object sender, EventArgs e)
    {
      this.OnGranicaSuceljaChanged();
      this.OnErrorsListChange();
    }

    void GraniceSucelja_ErrorsListChanged(object sender, EventArgs e)
    {
      OnErrorsListChange();
      this.OnDefiniranaChanged();
    }   

    /// <summary>
    /// Re-validates, and forwards OnErrorsListChanged only when the error list reports that some
    /// Active state actually changed. This prevents redundant refreshes.
    /// </summary>
    private void GranicaIzmedjuZona_ErrorsListChange(object sender, EventArgs e)
    {
      this.CheckObjectValidity();
      if (this.ErrorList.ErrorsStateChanged)
      {
        this.OnErrorsListChanged();
      }
    }

    #endregion

    #region Events

    public event EventHandler QiIntervalChange;
    public void OnQiIntervalChange()
    {
      // All On* raisers share this gate: no listeners, or an application in the Loading state,
      // means nothing fires. Events are raised with null EventArgs.
      if (this.QiIntervalChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
      {
        this.QiIntervalChange(this, null);
      }
    }

    public event EventHandler PrvaZonaChanged;
    public void OnPrvaZonaChanged()
    {
      if (this.PrvaZonaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
      {
        this.PrvaZonaChanged(this, null);
      }
    }

    public event EventHandler ToplinskiDobitakChanged;
    private void OnToplinskiDobitakChanged()
    {
      if (this.ToplinskiDobitakChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
      {
        this.ToplinskiDobitakChanged(this, null);
      }
    }

    public event EventHandler DefiniranaChanged;
    private void OnDefiniranaChanged()
    {
      if (this.DefiniranaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
      {
        this.DefiniranaChanged(this, null);
      }
    }

    public event EventHandler ChkOplosjeChanged;
    private void OnChkOplosjeChanged()
    {
      if (this.ChkOplosjeChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
      {
        this.ChkOplosjeChanged(this, null);
      }
    }

    public event EventHandler OtvorGradjevniDioChanged;
    protected void OnOtvorGradjevniDioChanged()
    {
      if (this.OtvorGradjevniDioChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
      {
        this.OtvorGradjevniDioChanged(this, null);
      }
    }

    public event EventHandler GranicaSuceljaChanged;
    private void OnGranicaSuceljaChanged()
    {
      if (this.GranicaSuceljaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
      {
        this.GranicaSuceljaChanged(this, null);
      }
    }

    #endregion

    #region Type converters
    /// <summary>
    /// An exclusive standard-values list, so the grid accepts only the names that GetIndexedColumn
    /// returns for NazivZone.
    /// </summary>
    internal class cmbZona1 : StringConverter
    {
      public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
      {
        return true;
      }

      public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
      {
        string[] ss = ZonaCollection.Instance.GetIndexedColumn("NazivZone");
        return new StandardValuesCollection(ss);
      }

      public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
      {
        return true;
      }
    }

    internal class cmbZona2 : StringConverter
    {
      public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
      {
        return true;
      }

      public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
      {
        // Offers every zone except the current first zone, formatted as "Id : name" for the
        // strZona2 setter.
        GranicaIzmedjuZona granica = context.Instance as GranicaIzmedjuZona;
        List<Zona> lstZona = new List<Zona>();
        Zona z = granica.Zona1;
        GranicaIzmedjuZona gr = null;
        foreach (Zona z1 in ZonaCollection.Instance)
        {
          if (z1 != z) { lstZona.Add(z1); }
        }

        //Checking for used zone-tipSucelja combination and removing it from spinner
        if (GranicaIzmedjuZonaCollection.Instance.Count > 1)
        {
          foreach (Zona item in ZonaCollection.Instance)
          {
            for (int i = 0; i < GranicaIzmedjuZonaCollection.Instance.Count; i++)
            {
              gr = GranicaIzmedjuZonaCollection.Instance[i];
              if (gr != granica && gr.TipSucelja == granica.TipSucelja)
              {
                if (gr.Zona1 != null && z == gr.Zona1)
                  lstZona.Remove(gr.Zona2);
                if (gr.Zona2 != null && z == gr.Zona2)
                  lstZona.Remove(gr.Zona1);
              }
            }
          }
        }

        // The list order follows ZonaCollection order, minus the zones removed above.
        string[] s = new string[lstZona.Count];
        for (int i = 0; i < lstZona.Count; i++)
        {
          s[i] = lstZona[i].Id.ToString() + " : " + lstZona[i].NazivZone;
        }

        return new StandardValuesCollection(s);
      }

      public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
      {
        return true;
      }
    }

    /// <summary>
    /// Exclusive list of interface type names; strTipSucelja is ReadOnly, so the grid shows this
    /// list but cannot change the value.
    /// </summary>
    internal class cmbTipSucelja : StringConverter
    {
      public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
      {
        return true;
      }

      public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
      {
        string[] ss = TipSuceljaCollection.Instance.GetIndexedColumn("Naziv");
        return new StandardValuesCollection(ss);
      }

      public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
      {
        return true;
      }
    }

    #endregion
  }
}
