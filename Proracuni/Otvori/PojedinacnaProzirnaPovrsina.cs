/*
 * Keeps a record of one glazed surface in sync with a row of the PojedinacneProzirnePovrsine
 * table, and provides a collection that loads these records. Each constructor either inserts a new
 * row and keeps the id it gets back, or fills the object from an existing row. Every setter acts
 * only when the value actually changes: it raises the change events and then writes just that one
 * column with an UPDATE. String-typed properties give the property grid text versions of numbers
 * and catalog lookups, and nested StringConverter classes supply their dropdown values from
 * catalog collections. The glazing count drives which fields are read-only and resets the layer
 * string, and the collection re-raises any member's PovrsinaChanged as its own.
 */
using System;
using System.Collections.Generic;                           
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using Basics;
using DataBase;
using DataBase.Catalogs;

namespace Proracuni
{
    namespace Otvori
    {
        /// <summary>
        /// PropertySorter is the type converter for the whole object, so the grid can sort
        /// properties by their PropertyOrder values (100, 104, 106 and so on).
        /// </summary>
        [TypeConverter(typeof(PropertySorter))]
        public class PojedinacnaProzirnaPovrsina : Logika, IDatabaseObject
        {
            #region Categories
            /// <summary>
            /// All editable properties share this one category, so the grid shows them under a
            /// single heading.
            /// </summary>
            public const string catOsnovniPodaci   = "01. Osnovni podaci";
            #endregion

            #region Atributi
            // Variables
            private int _id;
            // posebno
            private VrstaStakla _vrstaStakla;
            /// <summary>
            /// Glass thickness in millimetres. It stays 0 unless it is set or loaded, because
            /// SetupFields never assigns it.
            /// </summary>
            private int _debljina;
            /// <summary>
            /// Number of glass panes: strOstakljenje maps 1, 2 and 3 to single, double and triple.
            /// SetupFields starts it at 1.
            /// </summary>
            private int _ostakljenje;
            /// <summary>
            /// Layer thickness string such as "4-6-4". It must not become null, because
            /// UpdateListOfGlazingDebljine takes a different branch on null.
            /// </summary>
            private string _glazingDebljine;
            private float _epsilon;
            private VrstaPlina _vrstaPlina;
            private float _lg;
            /// <summary>
            /// Id of the Otvor that owns this surface, saved through the IdOtvori property's
            /// column.
            /// </summary>
            private int _idOtvora;
            #endregion

            #region Konstruktori/Destruktori
            /// <summary>
            /// Creates an unattached surface: defaults first, so the INSERT built from this object
            /// carries them, then the new row's id is read back. _id is set on the field directly,
            /// so Id's setter and its change notification are skipped.
            /// </summary>
            public PojedinacnaProzirnaPovrsina()
            {
                SetupFields();

                // Execute query in database
                string sqlCommand = ManageDB.CreateSQLInsert(this);
                ManageDB.ExecuteNonQuery(sqlCommand);

                // Store inserted Id
                _id = ManageDB.GetLastInsertedId();
            }

            /// <summary>
            /// Same as the parameterless constructor, but the owner id is set before the INSERT, so
            /// the row is linked to the opening from the start. A null otvor throws at otvor.Id
            /// before anything is written.
            /// </summary>
            public PojedinacnaProzirnaPovrsina(Otvor otvor)
            {
                SetupFields();
                _idOtvora = otvor.Id;

                // Execute query in database
                string sqlCommand = ManageDB.CreateSQLInsert(this);
                ManageDB.ExecuteNonQuery(sqlCommand);

                // Store inserted Id
                _id = ManageDB.GetLastInsertedId();
            }

            /// <summary>
            /// Loads an existing row by primary key and never inserts. SetupFields runs here and
            /// again inside FillObject, so defaults are in place whether or not a row is found.
            /// </summary>
            public PojedinacnaProzirnaPovrsina(int Id)
            {
                SetupFields();
                // Setup query command text
                string cmdText = "SELECT * FROM " + "PojedinacneProzirnePovrsine" + " WHERE Id = " + "'" + Id + "'";

                System.Data.Common.DbDataReader dataReader = ManageDB.GetDataReader(cmdText);

                // If no row matches, the object keeps its defaults and Id stays 0.
                if (dataReader.Read())
                {
                    FillObject(dataReader);
                }
                dataReader.Close();
            }

            /// <summary>
            /// Expects a reader already positioned on a row. The caller advances and closes it, as
            /// the collection constructors do.
            /// </summary>
            public PojedinacnaProzirnaPovrsina(DbDataReader dr)
            {
                FillObject(dr);
            }

            /// <summary>
            /// Resets to defaults and then lets Logika.InitializeObject copy the reader's current
            /// row into the object. Any exception from that copy passes on to the caller unchanged.
            /// </summary>
            void FillObject(DbDataReader dr)
            {
                SetupFields();
                try
                {
                    Logika.InitializeObject(this, dr);
                }
                catch (Exception) { throw; }
            }

            /// <summary>
            /// Deletes the database row of the object passed in, which need not be this instance,
            /// and then forces a full garbage collection.
            /// </summary>
            public void Dispose(object objectToDispose)
            {
                ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
                objectToDispose = null;
                // call GC to destroy object
                GC.Collect();
            }

            #endregion

            #region Properties
            // propertyData

            [StambeneNestambeneVisible(false)]
            [SlobodnostojeceVisible(false)]
            [Browsable(false)]
            [EnergetskiCertifikatVisible(false)]
            [GlavniProjektVisible(false)]
            [IdejniProjektVisible(false)]
            public override string ObjectName
            {
                // Fixed display label. The attributes hide it from the grid in every project mode.
                get { return "Prozirna površina"; }
            }

            /// <summary>
            /// Primary key assigned by the database. The grid shows it read-only, and only the
            /// constructors set it.
            /// </summary>
            [DisplayName("Id")]
            [PropertyOrder(100)]
            [ReadOnly(true)]
            [DataBase(true), PrimaryKey(true), AutoIncrement(true)]
            [Category(catOsnovniPodaci)]
            [Description("Identifikacijski broj pojedinačne površine.")]
            public int Id
            {
                get { return _id; }
                private set
                {
                    if (_id != value)
                    {
                        _id = value;
                        OnPropertyValueChanged();
                    }
                }
            }

            /// <summary>
            /// Owner link. Changing it writes only the IdOtvori column.
            /// </summary>
            [DataBase(true)]
            [Browsable(false)]
            public int IdOtvori
            {
                get { return _idOtvora; }
                set
                {
                    if (_idOtvora != value)
                    {
                        _idOtvora = value;
                        OnPropertyValueChanged();
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdOtvori"));
                    }
                }
            }

            /// <summary>
            /// Every read re-applies the read-only flags, so the grid reflects the current pane
            /// count whenever it reads this property.
            /// </summary>
            [DataBase(true)]
            [Browsable(false)]
            public int Ostakljenje
            {
                get { OstakljenjeReadOnlyAttributeChanges();
                    return _ostakljenje;
                }
                set
                {
                    // Order matters here. The read-only flags and the layer reset must run before
                    // the two UPDATEs, because UpdateListOfGlazingDebljine changes
                    // _glazingDebljine without going through its setter, and only the second
                    // UPDATE saves it.
                    if (_ostakljenje != value)
                    {
                        _ostakljenje = value;
                        OnPropertyValueChanged();
                        OnOstakljenjeChanged();
                        OstakljenjeReadOnlyAttributeChanges();
                        UpdateListOfGlazingDebljine();
                        OnPovrsinaChanged();
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Ostakljenje"));
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "GlazingDebljine"));
                    }
                }
            }

            [TypeConverter(typeof(cmbOstakljenje))]
            [DefaultValue("Jednostruko")]
            [ReadOnly(false)]
            [Description("Ostakljenje površine.")]
            [Category(catOsnovniPodaci)]
            [DisplayName("Ostakljenje površine")]
            [PropertyOrder(104)]
            public string strOstakljenje
            {
                // 1, 2 and 3 map to their names; any other count is shown as its digits, for
                // example 0 shows as "0".
                get { if (Ostakljenje == 1) return "Jednostruko"; if (Ostakljenje == 2) return "Dvostruko"; if (Ostakljenje == 3) return "Trostruko"; else return Ostakljenje.ToString(); }
                // Text that is none of the three names becomes 0. That count makes lg, gas and
                // layers editable and resets the layer string to "", because only the value 1 is
                // treated as single glazing.
                set { int varijacija = 0; if (value == "Jednostruko") varijacija = 1; if (value == "Dvostruko") varijacija = 2; if (value == "Trostruko") varijacija = 3; Ostakljenje = varijacija; }
            }

            /// <summary>
            /// Compared by reference. The object itself is not a column, so the setter saves its id
            /// through IdVrsteStakala.
            /// </summary>
            [Browsable(false)]
            public VrstaStakla VrstaStakla
            {
                get { return _vrstaStakla; }
                set
                {
                    if (_vrstaStakla != value)
                    {
                        _vrstaStakla = value;
                        OnPropertyValueChanged();
                        OnPovrsinaChanged();
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrsteStakala"));
                    }
                }
            }

            /// <summary>
            /// Database-facing id of the glass type: 0 when none is set. Assigning it looks the id
            /// up in VrstaStaklaCollection and then goes through VrstaStakla's setter.
            /// </summary>
            [DataBase(true)]
            [Browsable(false)]
            public int IdVrsteStakala
            {
                get
                {
                    if (VrstaStakla != null) return VrstaStakla.Id;
                    else return 0;
                }
                set { VrstaStakla = VrstaStaklaCollection.Instance.Find(value); }
            }

            [Category(catOsnovniPodaci)]
            [DisplayName("Vrsta stakla")]
            [Description("Vrsta stakla površine.")]
            [PropertyOrder(106)]
            [TypeConverter(typeof(cmbVrsteStakla))]
            [ReadOnly(false)]
            [DefaultValue("Obično staklo")]
            public string strVrstaStakla
            {
                // An empty string is shown when no glass type is set.
                get { if (VrstaStakla != null) return VrstaStakla.TipStakla; else return ""; }
                set
                {
                    int vrijednost;
                    // Text without a colon is parsed as the id itself, and non-numeric text throws
                    // a FormatException. Otherwise the number before the first colon is a 1-based
                    // row number in VrsteStakla, whose "Id" column gives the id: "3:x" reads
                    // GetValue(2, "Id").
                    if (value.IndexOf(":") == -1) // ovdje je int...
                        vrijednost = Int32.Parse(value);
                    else
                        vrijednost = Convert.ToInt32(VrsteStakla.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                    VrstaStakla = VrstaStaklaCollection.Instance.Find(vrijednost);
                }
            }

            /// <summary>
            /// Surface emissivity, default 0.89.
            /// </summary>
            [DataBase(true)]
            [Browsable(false)]
            public float Epsilon
            {
                get { return _epsilon; }
                set
                {
                    if (_epsilon != value)
                    {
                        _epsilon = value;
                        OnPovrsinaChanged();
                        OnPropertyValueChanged();
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Epsilon"));
                    }
                }
            }

            [DisplayName("ε")]
            [DefaultValue("0,89")]
            [Description("Epsilon.")]
            [PropertyOrder(108)]
            [Category(catOsnovniPodaci)]
            [ReadOnly(false)]
            [TypeConverter(typeof(cmbEpsiloni))]
            public string strEspilon
            {
                // Shown with two decimals. float.Parse uses the current culture, so under a
                // culture with a comma separator "0,89" gives 0.89f.
                get { return String.Format("{0:0.00}", Epsilon); }
                set { Epsilon = float.Parse(value); }
            }

            [DataBase(true)]
            [Browsable(false)]
            public int Debljina
            {
                get { return _debljina; }
                set
                {
                    if (_debljina != value)
                    {
                        _debljina = value;
                        OnPropertyValueChanged();
                        OnPovrsinaChanged();
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Debljina"));
                    }
                }
            }

            /// <summary>
            /// int.Parse accepts whole numbers only, so "4,5" throws a FormatException.
            /// </summary>
            [PropertyOrder(110)]
            [DisplayName("Debljina stakla [mm]")]
            [ReadOnly(false)]
            [Description("Debljina staklene površine [mm].")]
            [Category(catOsnovniPodaci)]
            [DefaultValue("0")]
            public string strDebljina
            {
                get { return Debljina.ToString(); }
                set { Debljina = int.Parse(value); }
            }

            /// <summary>
            /// This property is itself the database column and the grid property, with its dropdown
            /// supplied by GlazingDebljineConverter.
            /// </summary>
            [DataBase(true)]
            [Category(catOsnovniPodaci)]
            [DisplayName("Glazing debljine")]
            [ReadOnly(false)]
            [TypeConverter(typeof(GlazingDebljineConverter))]
            [Description("Debljine glazinga.")]
            [PropertyOrder(112)]
            [DefaultValue("4-6-4")]
            public string GlazingDebljine
            {
                get { return _glazingDebljine; }
                set
                {
                    if (_glazingDebljine != value)
                    {
                        _glazingDebljine = value;
                        OnPropertyValueChanged();
                        OnPovrsinaChanged();
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "GlazingDebljine"));
                    }
                }
            }

            /// <summary>
            /// Holds one list shared by every instance. It stays null until
            /// UpdateListOfGlazingDebljine first assigns it.
            /// </summary>
            internal class GlazingDebljineCombo
            {
                internal static List<string> _listaDebljina; 
            }

            /// <summary>
            /// Exclusive standard values, so the grid lets the user pick only a listed layer
            /// string.
            /// </summary>
            internal class GlazingDebljineConverter : StringConverter
            {
                public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
                {
                    return true;
                }
                public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
                {
                    return true;
                }
                /// <summary>
                /// When the grid supplies the edited surface, the list holds the layer strings of
                /// UgGlazing rows with the same pane count and an emissivity exactly equal to
                /// 0.89f. It reads the field _ostakljenje, so the read-only flags are not refreshed
                /// here.
                /// </summary>
                public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
                {
                    PojedinacnaProzirnaPovrsina povrsina = context != null ? context.Instance as PojedinacnaProzirnaPovrsina : null;
                    // With no surface in the context, the shared static list is returned, which
                    // may still be null.
                    if (povrsina == null)
                        return new StandardValuesCollection(GlazingDebljineCombo._listaDebljina);
                    List<string> listaDebljina = new List<string>();
                    for (int i = 0; i < UgGlazingCollection.Instance.Count; i++)
                    {
                        if (UgGlazingCollection.Instance[i].Glazing == povrsina._ostakljenje && UgGlazingCollection.Instance[i].Epsilon == 0.89f)
                            listaDebljina.Add(UgGlazingCollection.Instance[i].Debljine);
                    }
                    return new StandardValuesCollection(listaDebljina);
                }
            }

            [DataBase(true)]
            [Browsable(false)]
            public float Lg
            {
                get { return _lg; }
                set
                {
                    if (_lg != value)
                    {
                        _lg = value;
                        // Like the other setters, this one raises both change events, so an
                        // edit to lg is saved and reaches the owning collection.
                        OnPropertyValueChanged();
                        OnPovrsinaChanged();
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Lg"));
                    }
                }
            }

            [DisplayName("lg[m]")]
            [PropertyOrder(114)]
            [Description("Duljina veze stakla i okvira [m].")]
            [DefaultValue("0,00")]
            [ReadOnly(false)]
            [Category(catOsnovniPodaci)]
            public string strLg
            {
                // Two-decimal display. Parsing follows the current culture, as in strEspilon.
                get { return String.Format("{0:0.00}", Lg); }
                set { Lg = float.Parse(value); }
            }

            /// <summary>
            /// Gas type, kept as a catalog object. It is saved through IdVrstePlinova, as the glass
            /// type is.
            /// </summary>
            [Browsable(false)]
            public VrstaPlina VrstaPlina
            {
                get { return _vrstaPlina; }
                set
                {
                    if (_vrstaPlina != value)
                    {
                        _vrstaPlina = value;
                        OnPropertyValueChanged();
                        OnPovrsinaChanged();
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdVrstePlinova"));
                    }
                }
            }

            /// <summary>
            /// 0 when no gas is set. Assigning it looks the id up in VrstaPlinaCollection and goes
            /// through VrstaPlina's setter.
            /// </summary>
            [DataBase(true)]
            [Browsable(false)]
            public int IdVrstePlinova
            {
                get
                {
                    if (VrstaPlina != null) return VrstaPlina.Id;
                    else return 0;
                }
                set { VrstaPlina = VrstaPlinaCollection.Instance.Find(value); }
            }

            [PropertyOrder(116)]
            [Category(catOsnovniPodaci)]
            [DefaultValue("Argon")]
            [Description("Vrsta plina za pojedinu staklenu površinu.")]
            [DisplayName("Vrsta plina")]
            [TypeConverter(typeof(cmbVrstePlinova))]
            [ReadOnly(false)]
            public string strVrstaPlina
            {
                get { if (VrstaPlina != null) return VrstaPlina.NazivPlina; else return ""; }
                // Same parsing as strVrstaStakla: a plain id, or a 1-based row number before a
                // colon, looked up in VrstePlinova.
                set
                {
                    int vrijednost;
                    if (value.IndexOf(":") == -1) // ovdje je int...
                        vrijednost = Int32.Parse(value);
                    else
                        vrijednost = Convert.ToInt32(VrstePlinova.Instance.GetValue(Convert.ToInt32(value.Substring(0, value.IndexOf(":"))) - 1, "Id"));
                    VrstaPlina = VrstaPlinaCollection.Instance.Find(vrijednost);
                }
            }
            #endregion

            #region Methods
            /// <summary>
            /// Runs before any load or insert. It sets the target table and the defaults: single
            /// glazing, emissivity 0.89, an empty layer string, and the first entry of each of the
            /// gas and glass catalogs.
            /// </summary>
            void SetupFields()
            {
                CorrespondingTable = "PojedinacneProzirnePovrsine";
                _glazingDebljine = "";
                _ostakljenje = 1;
                _epsilon = 0.89f;
                _vrstaPlina = VrstaPlinaCollection.Instance[0];
                _vrstaStakla = VrstaStaklaCollection.Instance[0];
            }

            #region Combo
            /// <summary>
            /// The three names must match those strOstakljenje parses, or a selection would map to
            /// 0.
            /// </summary>
            internal class cmbOstakljenje : StringConverter
            {
                public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
                {
                    return true;
                }

                public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
                {
                    string[] array = { "Jednostruko", "Dvostruko", "Trostruko" };
                    return new StandardValuesCollection(array);
                }

                public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
                {
                    return true;
                }
            }

            internal class cmbEpsiloni : StringConverter
            {
                public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
                {
                    return true;
                }
                
                /// <summary>
                /// For every UgGlazing row with layers "4-6-4", it adds that row's emissivity as
                /// text, plus an extra "0,8" after each 0.89f row. Several matching rows give
                /// repeated entries.
                /// </summary>
                public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
                {
                    List<string> stringsList = new List<string>();
                    for (int i = 0; i < UgGlazingCollection.Instance.Count; i++)
                    {
                        if (UgGlazingCollection.Instance[i].Debljine == "4-6-4")
                        {
                            stringsList.Add(UgGlazingCollection.Instance[i].Epsilon.ToString());
                            if (UgGlazingCollection.Instance[i].Epsilon == 0.89f) stringsList.Add("0,8");
                        }
                    }
                    return new StandardValuesCollection(stringsList);
                }

                public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
                {
                    return true;
                }
            }

            internal class cmbVrstePlinova : StringConverter
            {
                public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
                {
                    return true;
                }
                
                /// <summary>
                /// The gas names come from the catalog's NazivPlina column. A chosen entry goes
                /// back through strVrstaPlina's setter, which accepts either a plain id or text
                /// with a colon.
                /// </summary>
                public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
                {
                        string[] array = VrstaPlinaCollection.Instance.GetIndexedColumn("NazivPlina");
                    return new StandardValuesCollection(array);
                }

                public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
                {
                    return true;
                }
            }

            internal class cmbVrsteStakla : StringConverter
            {
                public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
                {
                    return true;
                }

                /// <summary>
                /// The glass type names come from the TipStakla column, and a choice is handled by
                /// strVrstaStakla's setter.
                /// </summary>
                public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
                {
                    string[] array = VrstaStaklaCollection.Instance.GetIndexedColumn("TipStakla");
                    return new StandardValuesCollection(array);
                }

                public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
                {
                    return true;
                }
            }
            #endregion

             /// <summary>
             /// Rebuilds the shared list from UgGlazing rows that match the current pane count and
             /// whose strEpsilon reads "0,89", and then resets the layer string for the new count.
             /// </summary>
             protected void UpdateListOfGlazingDebljine()
            {
                if (GlazingDebljine != null)
                {
                    int count = UgGlazingCollection.Instance.Count;
                    List<string> listaDebljina = new List<string>();
                    for (int i = 0; i < count; i++)
                    {
                        if (UgGlazingCollection.Instance[i].Glazing == _ostakljenje && UgGlazingCollection.Instance[i].strEpsilon == "0,89")
                        {
                            listaDebljina.Add(UgGlazingCollection.Instance[i].Debljine);
                        }
                    }
                    // The list is held in a static field shared by every instance; the dropdown
                    // falls back to it only when the edited surface is not known.
                    GlazingDebljineCombo._listaDebljina = listaDebljina;
                    // The default layer string depends on the glazing count: 2 gives "4-6-4", 3
                    // gives "4-6-4-6-4", anything else gives an empty string. This replaces
                    // whatever was chosen before, so changing Ostakljenje resets GlazingDebljine
                    // without firing its setter; the Ostakljenje setter writes it to the database.
                    if (_ostakljenje == 2)
                        _glazingDebljine = "4-6-4";
                    else if (_ostakljenje == 3)
                        _glazingDebljine = "4-6-4-6-4";
                    else _glazingDebljine = "";
                }
                else
                {
                    // On a null layer string, it only appends a prompt entry to the shared list
                    // and leaves the layer string null.
                    GlazingDebljineCombo._listaDebljina.Add("Odaberite Materijal okvira prvo");
                }
            }

            /// <summary>
            /// Single glazing makes only the glass thickness editable. Any other count locks the
            /// thickness and unlocks lg, gas and layers: with Ostakljenje 2, strDebljina becomes
            /// read-only.
            /// </summary>
            void OstakljenjeReadOnlyAttributeChanges()
            {
                bool[] editable = new bool[4];
                if (_ostakljenje == 1) // debljina stakla i izabrani plin
                {
                    editable[0] = true; //debljina
                    editable[1] = false; //lg
                    editable[2] = false; //plin
                    editable[3] = false; // glazing
                }
                else
                {
                    editable[0] = false;
                    editable[1] = true;
                    editable[2] = true;
                    editable[3] = true;
                }
                // Edit attributes...
                EditAttribute("strDebljina", "isReadOnly", !editable[0]);
                EditAttribute("strLg", "isReadOnly", !editable[1]);
                EditAttribute("strVrstaPlina", "isReadOnly", !editable[2]);
                EditAttribute("GlazingDebljine", "isReadOnly", !editable[3]);
            }
	
            /// <summary>
            /// Raised only by the Ostakljenje setter.
            /// </summary>
            public event System.EventHandler OstakljenjeChanged;

            /// <summary>
            /// It fires only when there is a subscriber, the global events flag is on, and the
            /// application is not in its Creating state.
            /// </summary>
            public void OnOstakljenjeChanged()
            {
                if (OstakljenjeChanged != null)
                {
                    if (SharedGlobals.Instance.GlobalEventsFlag == true)
                    {
                        if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Creating)
                            OstakljenjeChanged(this, null);
                    }
                }
            }

            /// <summary>
            /// Raised by every data setter. The collection subscribes to it for each member it
            /// adds.
            /// </summary>
            public event System.EventHandler PovrsinaChanged;

            /// <summary>
            /// Same three checks as OnOstakljenjeChanged.
            /// </summary>
            public void OnPovrsinaChanged()
            {
                if (PovrsinaChanged != null)
                {
                    if (SharedGlobals.Instance.GlobalEventsFlag == true)
                    {
                        if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Creating)
                            PovrsinaChanged(this, null);
                    }
                }
            }

	
            #endregion
        }

        /// <summary>
        /// A list of surfaces that turns any member's PovrsinaChanged into its own event.
        /// </summary>
        public class PojedinacnaProzirnaPovrsinaCollection : Collection
        {
            #region Constructors  

            /// <summary>
            /// Loads every surface row. Each row becomes a surface through the reader constructor
            /// and is added through Add, which subscribes to it.
            /// </summary>
            private PojedinacnaProzirnaPovrsinaCollection()
            {
                ChildObject = this;
                DbDataReader dataReader = ManageDB.GetDataReader("SELECT * FROM " + "PojedinacneProzirnePovrsine");

                while (dataReader.Read())
                {
                    PojedinacnaProzirnaPovrsina o = new PojedinacnaProzirnaPovrsina(dataReader);
                    Add(o);
                }
                dataReader.Close();
            }

            /// <summary>
            /// Loads only the surfaces of one opening, in Id order.
            /// </summary>
            public PojedinacnaProzirnaPovrsinaCollection(Otvor otvor)
            {
                ChildObject = this;
                DbDataReader dataReader = ManageDB.GetDataReader("SELECT * FROM " + "PojedinacneProzirnePovrsine" +
                                                                 " WHERE IdOtvori='" + otvor.Id + "' ORDER BY Id");

                while (dataReader.Read())
                {
                    PojedinacnaProzirnaPovrsina o = new PojedinacnaProzirnaPovrsina(dataReader);
                    Add(o);
                }
                dataReader.Close();
            }

            #endregion

            #region IDispose

            /// <summary>
            /// Only empties the in-memory list; the database rows stay in place.
            /// </summary>
            public override void Dispose()
            {
                this.List.Clear();
            }

            #endregion

            #region Methods

            /// <summary>
            /// Inserts a new row through the parameterless constructor, so its IdOtvori is 0 until
            /// set.
            /// </summary>
            public override void Add()
            {
                Add(new PojedinacnaProzirnaPovrsina());
            }

            /// <summary>
            /// Every surface added here is wired up, so a change to it reaches the collection.
            /// </summary>
            public override void Add(object o)
            {
                base.Add(o);
                (o as PojedinacnaProzirnaPovrsina).PovrsinaChanged += new System.EventHandler(PojedinacnaProzirnaPovrsinaCollection_PovrsinaChanged);
            }

            /// <summary>
            /// Unsubscribes before removal. A new delegate for the same target and method compares
            /// equal, so the -= detaches the earlier subscription.
            /// </summary>
            public override void Remove(object o)
            {
                (o as PojedinacnaProzirnaPovrsina).PovrsinaChanged -= new System.EventHandler(PojedinacnaProzirnaPovrsinaCollection_PovrsinaChanged);
                base.Remove(o);
            }

            public PojedinacnaProzirnaPovrsina this[int index]
            {
                get { return base[index] as PojedinacnaProzirnaPovrsina; }
            }

            public PojedinacnaProzirnaPovrsina Find(object PrimaryKeyValue)
            {
                return base.Find(PrimaryKeyValue) as PojedinacnaProzirnaPovrsina;
            }

            public PojedinacnaProzirnaPovrsina Find(string ColumnName, object ColumnValue)
            {
                return base.Find(ColumnName, ColumnValue) as PojedinacnaProzirnaPovrsina;
            }

            public PojedinacnaProzirnaPovrsina Find(string[] ColumnNames, object[] ColumnValues)
            {
                return base.Find(ColumnNames, ColumnValues) as PojedinacnaProzirnaPovrsina;
            }


            /// <summary>
            /// Linear scan by Id that returns the first match, or null when there is none.
            /// </summary>
            public PojedinacnaProzirnaPovrsina Find(int Id)
            {
                foreach (PojedinacnaProzirnaPovrsina o in this)
                {
                    if (o.Id == Id)
                        return o;
                }
                return null;
            }

            #endregion

            public event System.EventHandler PovrsinaChanged;

            /// <summary>
            /// Checks only the application state, not the global flag, because members check that
            /// flag before raising.
            /// </summary>
            public void OnPovrsinaChanged()
            {
                if (PovrsinaChanged != null)
                {
                    if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Creating)
                        PovrsinaChanged(this, null);
                }
            }

            /// <summary>
            /// Forwards a member's change without passing on which member sent it.
            /// </summary>
            void PojedinacnaProzirnaPovrsinaCollection_PovrsinaChanged(object sender, EventArgs e)
            {
                OnPovrsinaChanged();
            }
        }
    }
}
