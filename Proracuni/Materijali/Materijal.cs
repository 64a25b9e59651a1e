/*
 * Holds one building material with its physical values (density, heat capacity, conductivity,
 * vapour resistance), its on/off flags, and its display colour and pattern. It exposes them to a
 * property grid through attribute-decorated properties. Most column setters write their own column
 * back at once: to the current database, and also to every database unless the static
 * _updateTemplate flag is off. The loading constructors turn that flag off while they fill from a
 * row. Static helpers import user materials from project files: they collect the used materials,
 * match them against existing ones by name and values, insert the unmatched ones under new ids,
 * and then remap the layer rows in each project to the final ids.
 */
using Basics;
using DataBase;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Globalization;
using System.IO;


namespace Proracuni.Materijali
{
    /// <summary>
    /// ExpandableObjectConverter lets a grid open this object as a nested node. Most values come in
    /// pairs: a numeric column property hidden from the grid, and a string wrapper shown in the
    /// grid that formats or parses through the numeric one.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Materijal : Logika, IDatabaseObject
    {
        /// <summary>
        /// Static, so one flag is shared by every Materijal instance. While it is false, setters
        /// still update the current database but skip ExecuteNonQueryOnAllDatabases. Each loading
        /// path sets it to false before filling and back to true afterwards.
        /// </summary>
        private static bool _updateTemplate = true;        

        /// <summary>
        /// Used as the Category arguments on the properties below, so they set how the grid groups
        /// its rows; renaming them changes the grid headings.
        /// </summary>
        public const string category = "Osnovni podaci o materijalu";
        public const string categoryCharacteristics = "Osobine materijala";
        public const string categoryVisual = "Prikaz materijala";
        public const string categoryDesc = "Omogućuje promjenu osnovnih podataka materijala";

        /// <summary>
        /// Primary key of the row. Ids below Settings.Instance.MinKorisnickiMaterijalId are treated
        /// as standard materials and ids at or above it as user materials; see GetNextId and
        /// OmoguciUnos.
        /// </summary>
        private int _id;
        private int _redniBroj;
        private string _nazivMaterijala;
        private GrupaMaterijala _grupaMaterijala;
        private Proizvodjac _proizvodjac;
        private float _ro;
        private float _c;
        private float _lambda;
        private float _mi;
        /// <summary>
        /// The int flags from _termo to _obrisan hold 0 or 1 as stored in the table; the matching
        /// *Bool properties treat only 1 as true.
        /// </summary>
        private int _termo;
        private int _annexC;
        private int _edge;
        private int _zrak;
        private int _hidro;
        private int _hetero;
        private int _kosi;
        private int _xps;
        private int _obrisan;
        private string _boja;
        private string _uzorak;
        private string _opis;
        /// <summary>
        /// Created lazily by Slike on first read, so it stays null until the images are asked for.
        /// </summary>
        private MaterijalSlikaCollection _slike;

        #region Constructors

        /// <summary>
        /// Creates a brand-new material and its row. SetupFields must run first because it sets
        /// CorrespondingTable, which GetNextId and CreateSQLInsert both depend on. The id comes
        /// from the standard or user range. The group is set to the user group before the insert,
        /// so the inserted row carries it. Fields are assigned directly here, so no per-column
        /// UPDATE is issued; the single INSERT writes them all.
        /// </summary>
        public Materijal(bool korisnickiMaterijal = false, bool executeOnTemplate = true)
        {
            SetupFields();

            _id = GetNextId(korisnickiMaterijal);
            _redniBroj = _id;
            _grupaMaterijala = GrupaMaterijalaCollection.Instance.GetKorisnickaGrupaMaterijala();

            // The insert goes to the current database first. It is also repeated on all databases
            // only for user materials, with executeOnTemplate passed through to choose whether the
            // template database is included in that call.
            string insertQuery = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(insertQuery);

            // Registering in the shared collection makes the new material visible to the rest of
            // the program right after its row exists.
            MaterijalCollection.Instance.Add(this);

            if (korisnickiMaterijal)
            {
                ManageDB.ExecuteNonQueryOnAllDatabases(insertQuery, executeOnTemplate, false);
            }
        }
        /// <summary>
        /// Loads one material by id from the given database. Deleted rows (Obrisan = 1) are
        /// skipped. If nothing matches, the object keeps the SetupFields defaults and an Id of 0.
        /// </summary>
        public Materijal(int Id, AccessDB accessDB)
        {
            // Turning the shared flag off means the setter writes that LoadData causes are not
            // copied to all databases while the row is being read in.
            _updateTemplate = false;
            SetupFields();

            // The id is placed inside quotes in the WHERE clause, and rows marked deleted are
            // excluded, so a deleted id behaves like a missing one.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM Materijali WHERE Id = '" + Id + "' AND Obrisan <> '1'", accessDB);
            if (dr.Read())
            {
                LoadData(dr);
            }
            dr.Close();
            _updateTemplate = true;
        }
        /// <summary>
        /// Fills from a reader already positioned on a row. The setters still run, but with
        /// propagation to other databases turned off.
        /// </summary>
        public Materijal(DbDataReader dr)
        {
            MaterijalSetUp(dr);
        }
        /// <summary>
        /// Fills the fields straight from the row without going through the setters, so nothing
        /// is written to any database.
        /// </summary>
        private Materijal(DbDataReader dr, bool samoCitanje)
        {
            // Gives CorrespondingTable its value and resets the defaults. Every column field is
            // then overwritten from the row without going through the setters. The samoCitanje
            // argument is not read; it only makes this overload differ from the public
            // DbDataReader constructor.
            SetupFields();

            _id = int.Parse(dr["Id"].ToString());
            _redniBroj = int.Parse(dr["RedniBroj"].ToString());
            _nazivMaterijala = dr["NazivMaterijala"].ToString();
            // Group and producer are resolved by id through the shared collections, so the object
            // points at the same instances the rest of the program uses.
            _grupaMaterijala = GrupaMaterijalaCollection.Instance.Find(int.Parse(dr["IdGrupeMaterijala"].ToString()));
            _proizvodjac = ProizvodjacCollection.Instance.Find(int.Parse(dr["IdProizvodjaci"].ToString()));
            // float.Parse and int.Parse read the ToString text with the current culture. A DBNull
            // column yields an empty string, which makes Parse throw a FormatException.
            _ro = float.Parse(dr["Ro"].ToString());
            _c = float.Parse(dr["C"].ToString());
            _lambda = float.Parse(dr["Lambda"].ToString());
            _mi = float.Parse(dr["Mi"].ToString());
            _termo = int.Parse(dr["Termo"].ToString());
            _annexC = int.Parse(dr["AnnexC"].ToString());
            _edge = int.Parse(dr["Edge"].ToString());
            _hetero = int.Parse(dr["Hetero"].ToString());
            _kosi = int.Parse(dr["Kosi"].ToString());
            _boja = dr["Boja"].ToString();
            _zrak = int.Parse(dr["Zrak"].ToString());
            _hidro = int.Parse(dr["Hidro"].ToString());
            _opis = dr["Opis"].ToString();
            _uzorak = dr["Uzorak"].ToString();
            _xps = int.Parse(dr["Xps"].ToString());
            _obrisan = int.Parse(dr["Obrisan"].ToString());
        }

        #endregion
        #region Private methods

        /// <summary>
        /// Used by the reader constructor: defaults first, then LoadData through the setters, with
        /// propagation to all databases off for the whole load and restored afterwards.
        /// </summary>
        private void MaterijalSetUp(DbDataReader dr)
        {
            _updateTemplate = false;

            SetupFields();
            LoadData(dr);

            _updateTemplate = true;
        }
        /// <summary>
        /// Resets to defaults and then delegates the filling to InitializeObject with this reader.
        /// Any exception is rethrown unchanged.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            SetupFields();

            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the row of the given object. The delete query is built from that object, which
        /// need not be this instance. It runs on the current database and then through
        /// ExecuteNonQueryOnAllDatabases. Setting the parameter to null only clears the local copy
        /// of the reference.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            string deleteQuery = ManageDB.CreateSQLDelete(objectToDispose);
            ManageDB.ExecuteNonQuery(deleteQuery);
            ManageDB.ExecuteNonQueryOnAllDatabases(deleteQuery, true, false);

            objectToDispose = null;
            GC.Collect();
        }
        /// <summary>
        /// Defaults before any load. They matter because setters only write when the new value
        /// differs from the field. For example, loading a row whose Lambda is 2.6 issues no Lambda
        /// update, because 2.6 is already the default. The first group and first producer in the
        /// shared collections are used as starting references.
        /// </summary>
        private void SetupFields()
        {
            // CorrespondingTable names the table that the ManageDB query builders and GetMaxId
            // work on, so it must be set before any of them runs.
            CorrespondingTable = "Materijali";

            _redniBroj = 0;
            _nazivMaterijala = "";
            _grupaMaterijala = GrupaMaterijalaCollection.Instance[0];
            _proizvodjac = ProizvodjacCollection.Instance[0];
            _ro = 0.0f;
            _c = 0.0f;
            _lambda = 2.600f;
            _mi = 0.0f;
            _termo = 0;
            _annexC = 0;
            _edge = 0;
            _hetero = 0;
            _kosi = 0;
            _boja = "";
            _zrak = 0;
            _hidro = 0;
            _opis = "";
            _uzorak = "";
            _xps = 0;
            _obrisan = 0;
        }
        /// <summary>
        /// Fills through the public setters, so each column that differs from its default issues
        /// its own UPDATE on the current database.
        /// </summary>
        private void LoadData(DbDataReader dr)
        {
            // Id is set first because every later setter builds its UPDATE from this object; with
            // the id still unset, those updates would target the wrong row.
            Id = int.Parse(dr["Id"].ToString());
            RedniBroj = int.Parse(dr["RedniBroj"].ToString());
            NazivMaterijala = dr["NazivMaterijala"].ToString();
            // Goes through IdGrupeMaterijala, which looks the group up and assigns it through
            // GrupaMaterijala, so the reference and not just a number is stored.
            IdGrupeMaterijala = int.Parse(dr["IdGrupeMaterijala"].ToString());
            IdProizvodjaci = int.Parse(dr["IdProizvodjaci"].ToString());
            Ro = float.Parse(dr["Ro"].ToString());
            C = float.Parse(dr["C"].ToString());
            Lambda = float.Parse(dr["Lambda"].ToString());
            Mi = float.Parse(dr["Mi"].ToString());
            Termo = int.Parse(dr["Termo"].ToString());
            AnnexC = int.Parse(dr["AnnexC"].ToString());
            Edge = int.Parse(dr["Edge"].ToString());
            Hetero = int.Parse(dr["Hetero"].ToString());
            Kosi = int.Parse(dr["Kosi"].ToString());
            Boja = dr["Boja"].ToString();
            Zrak = int.Parse(dr["Zrak"].ToString());
            Hidro = int.Parse(dr["Hidro"].ToString());
            Opis = dr["Opis"].ToString();
            Uzorak = dr["Uzorak"].ToString();
            Xps = int.Parse(dr["Xps"].ToString());
            // Obrisan's setter only stores and notifies, so loading it writes nothing.
            Obrisan = int.Parse(dr["Obrisan"].ToString());
        }
        #endregion
        #region Properties - DOC Object

        /// <summary>
        /// The key column. Its setter only stores and raises the change notice; it never issues an
        /// UPDATE, so reassigning Id changes which row later updates touch.
        /// </summary>
        [Category(category)]
        [DisplayName("ID")]
        [Description("Identifikacijski broj materijala")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [PrimaryKey(true)]
        [DataBase(true)]
        public int Id
        {
            get { return _id; }
            set { _id = value; OnPropertyValueChanged(); }
        }

        /// <summary>
        /// Hidden ordering column. Its setter, like Id's, writes nothing to the database.
        /// </summary>
        [Browsable(false)]
        [Ordering(true)]
        [DataBase(true)]
        public int RedniBroj
        {
            get { return _redniBroj; }
            set { _redniBroj = value; OnPropertyValueChanged(); }
        }

        [Category(category)]
        [DisplayName("Naziv materijala")]
        [Description("Naziv materijala.")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [DataBase(true)]
        public string NazivMaterijala
        {
            get { return _nazivMaterijala; }
            // Pattern shared by every persisted setter below: skip when unchanged, store, notify,
            // build an UPDATE for this one column from the object, run it on the current database,
            // and also run it on all databases while _updateTemplate is true.
            set
            {
                if (_nazivMaterijala != value)
                {
                    _nazivMaterijala = value;
                    OnPropertyValueChanged();

                    // The update is built from this object after the field is assigned, so the new
                    // value is what gets written.
                    string updateQuery = ManageDB.CreateSQLUpdate(this, "NazivMaterijala");
                    ManageDB.ExecuteNonQuery(updateQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQueryOnAllDatabases(updateQuery, true);
                    }
                }
            }
        }

        [Browsable(false)]
        public GrupaMaterijala GrupaMaterijala
        {
            get { return _grupaMaterijala; }
            set
            {
                // Compares references, so assigning a different group instance with the same id
                // still counts as a change and is written.
                if (_grupaMaterijala != value)
                {
                    _grupaMaterijala = value;
                    OnPropertyValueChanged();

                    // The group is stored by its id in the IdGrupeMaterijala column, so the update
                    // names that column rather than this property.
                    string updateQuery = ManageDB.CreateSQLUpdate(this, "IdGrupeMaterijala");
                    ManageDB.ExecuteNonQuery(updateQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQueryOnAllDatabases(updateQuery, true);
                    }
                }
            }
        }
        [Browsable(false)]
        [DataBase(true)]
        public int IdGrupeMaterijala
        {
            // Returns 0 when no group is set, so a missing group is stored as id 0.
            get
            {
                if (GrupaMaterijala != null)
                {
                    return GrupaMaterijala.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Find resolves the id to the shared instance. The persisting is done by the
                // GrupaMaterijala setter, which runs only if the reference changes.
                GrupaMaterijala = GrupaMaterijalaCollection.Instance.Find(value);
            }
        }
        [Category(category)]
        [DisplayName("Grupa materijala")]
        [Description("Grupa materijala.")]
        [DefaultValue("")]
        [ReadOnly(true)]        
        public string strGrupaMaterijala
        {
            get {
                // Display-only name of the group, with an empty string when no group is set; there
                // is no setter, so the group cannot be changed from the grid.
                if (_grupaMaterijala != null)
                {
                    return _grupaMaterijala.NazivGrupe;
                }
                else
                {
                    return "";
                }
            }            
        }

        [Browsable(false)]
        public Proizvodjac Proizvodjac
        {
            get { return _proizvodjac; }
            set
            {
                // Same reference comparison and persisting as the group setter, stored in the
                // IdProizvodjaci column.
                if (_proizvodjac != value)
                {
                    _proizvodjac = value;
                    OnPropertyValueChanged();

                    string updateQuery = ManageDB.CreateSQLUpdate(this, "IdProizvodjaci");
                    ManageDB.ExecuteNonQuery(updateQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQueryOnAllDatabases(updateQuery, true);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int IdProizvodjaci
        {
            get
            {
                // 0 stands for no producer, just as for the group id.
                if (Proizvodjac != null)
                {
                    return Proizvodjac.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                Proizvodjac = ProizvodjacCollection.Instance.Find(value);
            }
        }

        [Category(category)]
        [DisplayName("Proizvođač")]
        [Description("Proizvođač materijala.")]
        [DefaultValue("Obvivel Insulation d.o.o.")]
        [ReadOnly(true)]
        [TypeConverter(typeof(cmbProizvodjac))]
        public string strProizvodjac
        {
            get
            {
                if (_proizvodjac != null)
                {
                    return _proizvodjac.NazivProizvodjaca;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Expects the grid value in the form that cmbProizvodjac lists, with the id before
                // the first colon; "3:Name" gives id 3. A value without a colon makes IndexOf
                // return -1, and Substring then throws an ArgumentOutOfRangeException.
                int idProizvodjaca = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                Proizvodjac = ProizvodjacCollection.Instance.Find(idProizvodjaca);
            }
        }

        [Category(category)]
        [DisplayName("Opis")]
        [Description("Opis materijala.")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [DataBase(true)]
        public string Opis
        {
            get { return _opis; }
            set
            {
                // Free-text description, persisted like the name.
                if (_opis != value)
                {
                    _opis = value;
                    OnPropertyValueChanged();

                    string updateQuery = ManageDB.CreateSQLUpdate(this, "Opis");
                    ManageDB.ExecuteNonQuery(updateQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQueryOnAllDatabases(updateQuery, true);
                    }
                }
            }
        }
        #endregion
        #region Properties - Osobine Materijala

        [Browsable(false)]
        [DataBase(true)]
        public float Ro
        {
            get { return _ro; }
            set
            {
                // Exact float comparison, so any difference, however small, issues an update.
                if (_ro != value)
                {
                    _ro = value;
                    OnPropertyValueChanged();

                    string updateQuery = ManageDB.CreateSQLUpdate(this, "Ro");
                    ManageDB.ExecuteNonQuery(updateQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQueryOnAllDatabases(updateQuery, true);
                    }
                }
            }
        }
        [Category(categoryCharacteristics)]
        [DisplayName("ρ")]
        [Description("Gustoća materijala [kg/m3]")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        public string strRo
        {
            get
            {
                // An air layer with zero density shows "-" instead of "0,00". A non-zero value
                // still shows as a number even on an air layer.
                if (ZrakBool && (_ro == 0))
                {
                    return "-";
                }
                else
                {
                    // Formats with two decimals in the current culture, so the decimal separator
                    // follows the system settings.
                    return string.Format("{0:0.00}", _ro);
                }
            }
            set
            {
                float ro = 0.0f;
                // A value that cannot be parsed leaves ro at 0.0, so typing "abc" stores 0 through
                // Ro and writes that to the database.
                float.TryParse(value, out ro);
                Ro = ro;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float C
        {
            get { return _c; }
            set
            {
                if (_c != value)
                {
                    _c = value;
                    OnPropertyValueChanged();

                    string updateQuery = ManageDB.CreateSQLUpdate(this, "C");
                    ManageDB.ExecuteNonQuery(updateQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQueryOnAllDatabases(updateQuery, true);
                    }
                }
            }
        }
        [Category(categoryCharacteristics)]
        [DisplayName("C")]
        [Description("Specifični toplinski kapacitet materijala [J/kgK]")]
        [DefaultValue("0,00")]
        [ReadOnly(true)]
        public string strC
        {
            get
            {
                // Same air-layer rule as strRo: zero heat capacity on an air layer is shown as
                // "-".
                if (ZrakBool && (_c == 0.0f))
                {
                    return "-";
                }
                else
                {
                    return string.Format("{0:0.00}", _c);
                }
            }
            set
            {
                float c = 0.0f;
                // As with strRo, unparsable input becomes 0.
                float.TryParse(value, out c);
                C = c;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Lambda
        {
            get { return _lambda; }
            set
            {
                // Lambda starts at 2.6 from SetupFields rather than 0, so a new material already
                // has a non-zero conductivity before anything is entered.
                if (_lambda != value)
                {
                    _lambda = value;
                    OnPropertyValueChanged();

                    string updateQuery = ManageDB.CreateSQLUpdate(this, "Lambda");
                    ManageDB.ExecuteNonQuery(updateQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQueryOnAllDatabases(updateQuery, true);
                    }
                }
            }
        }
        [Category(categoryCharacteristics)]
        [DisplayName("λ")]
        [Description("Koeficijent prolaska topline [W/mk].")]
        [DefaultValue("0,000")]
        [ReadOnly(true)]
        public string strLambda
        {
            get
            {
                // Shows "-" only for an air layer whose lambda is exactly 0; otherwise three
                // decimals in the current culture, such as 0,035.
                if (ZrakBool && (_lambda == 0))
                {
                    return "-";
                }
                else
                {
                    return string.Format("{0:0.000}", _lambda);
                }
            }
            set
            {
                float lambda = 0.0f;
                float.TryParse(value, out lambda);
                Lambda = lambda;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public float Mi
        {
            get { return _mi; }
            set
            {
                if (_mi != value)
                {
                    _mi = value;
                    OnPropertyValueChanged();

                    string updateQuery = ManageDB.CreateSQLUpdate(this, "Mi");
                    ManageDB.ExecuteNonQuery(updateQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQueryOnAllDatabases(updateQuery, true);
                    }
                }
            }
        }
        [Category(categoryCharacteristics)]
        [DisplayName("μ")]
        [Description("Faktor otpora difuziji vodene pare..")]
        [DefaultValue("0,00")]
        public string strMi
        {
            // Unlike strRo, strC and strLambda, there is no "-" case here, so an air layer with mu
            // 0 shows 0,00.
            get { return string.Format("{0:0.00}", _mi); }
            set
            {
                float mi = 0.0f;
                // Unparsable input becomes 0, as in the other numeric wrappers.
                float.TryParse(value, out mi);
                Mi = mi;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int Termo
        {
            get { return _termo; }
            set
            {
                if (_termo != value)
                {
                    _termo = value;
                    OnPropertyValueChanged();

                    string updateQuery = ManageDB.CreateSQLUpdate(this, "Termo");
                    ManageDB.ExecuteNonQuery(updateQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQueryOnAllDatabases(updateQuery, true);
                    }
                }
            }
        }
        [Browsable(false)]
        public bool TermoBool
        {
            get
            {
                // Only 1 maps to true; 0 and any other stored number read as false.
                if (Termo == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                // Maps the bool to 1 or 0 and assigns only on a real change. Termo repeats that
                // check and is the one that writes.
                int termo;
                if (!value)
                {
                    termo = 0;
                }
                else
                {
                    termo = 1;
                }

                if (Termo != termo)
                {
                    Termo = termo;
                }
            }
        }
        [Category(categoryCharacteristics)]
        [DisplayName("Termo")]
        [Description("Ako se ovaj materijal koristi u konstrukciji koja takodjer ima oznaku za annexC, tada se primjenjuje anex C iz norme 6946 za proracun ovoga..")]
        [DefaultValue("Ne")]
        [ReadOnly(true)]
        [TypeConverter(typeof(cmbBool))]
        public string strTermo
        {
            get
            {
                if (TermoBool)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                bool valueBool;
                // Only the exact text "Da" turns the flag on. "da", "Ne", an empty string or null
                // all turn it off, which matches the two choices cmbBool offers.
                if (value == "Da")
                {
                    valueBool = true;
                }
                else
                {
                    valueBool = false;
                }
                TermoBool = valueBool;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int AnnexC
        {
            get { return _annexC; }
            set
            {
                // Flag column persisted like the numeric ones; the values used are 0 and 1 through
                // AnnexCBool.
                if (_annexC != value)
                {
                    _annexC = value;
                    OnPropertyValueChanged();

                    string updateQuery = ManageDB.CreateSQLUpdate(this, "AnnexC");
                    ManageDB.ExecuteNonQuery(updateQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQueryOnAllDatabases(updateQuery, true);
                    }
                }
            }
        }
        [Browsable(false)]
        public bool AnnexCBool
        {
            get
            {
                if (AnnexC == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                // Same 0/1 mapping as TermoBool.
                int annexC;
                if (!value)
                {
                    annexC = 0;
                }
                else
                {
                    annexC = 1;
                }

                if (AnnexC != annexC)
                {
                    AnnexC = annexC;
                }
            }
        }
        [Category(categoryCharacteristics)]
        [DisplayName("AnnexC")]
        [Description("Ako se ovaj materijal koristi u konstrukciji koja takodjer ima oznaku za annexC, tada se primjenjuje anex C iz norme 6946 za proracun ovoga.")]
        [DefaultValue("Ne")]
        [ReadOnly(true)]
        [TypeConverter(typeof(cmbBool))]
        public string strAnnexC
        {
            get
            {
                if (AnnexCBool)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                // Exact "Da" means on; anything else means off.
                bool valueBool;
                if (value == "Da")
                {
                    valueBool = true;
                }
                else
                {
                    valueBool = false;
                }
                AnnexCBool = valueBool;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int Edge
        {
            get { return _edge; }
            set
            {
                // Persisted 0/1 flag, written per column like the others.
                if (_edge != value)
                {
                    _edge = value;
                    OnPropertyValueChanged();

                    string updateQuery = ManageDB.CreateSQLUpdate(this, "Edge");
                    ManageDB.ExecuteNonQuery(updateQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQueryOnAllDatabases(updateQuery, true);
                    }
                }
            }
        }        
        [Category(categoryCharacteristics)]
        [DisplayName("Edge")]
        [Description("Samo ovaj materijal se može koristiti kao materijal za rubnu (edge) izolaciju poda.")]
        [DefaultValue("Ne")]
        [ReadOnly(true)]
        [TypeConverter(typeof(cmbBool))]
        public string strEdge
        {
            get
            {
                if (EdgeBool)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                // Same exact-"Da" rule as the other flag wrappers.
                bool valueBool;
                if (value == "Da")
                {
                    valueBool = true;
                }
                else
                {
                    valueBool = false;
                }
                EdgeBool = valueBool;
            }
        }
        [Browsable(false)]
        public bool EdgeBool
        {
            get
            {
                if (Edge == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                // Maps true to 1 and false to 0 and only assigns when the stored value differs.
                int edge;
                if (!value)
                {
                    edge = 0;
                }
                else
                {
                    edge = 1;
                }

                if (Edge != edge)
                {
                    Edge = edge;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int Zrak
        {
            get { return _zrak; }
            set
            {
                // This flag also decides whether strRo, strC and strLambda show "-" for zero
                // values.
                if (_zrak != value)
                {
                    _zrak = value;
                    OnPropertyValueChanged();

                    string updateQuery = ManageDB.CreateSQLUpdate(this, "Zrak");
                    ManageDB.ExecuteNonQuery(updateQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQueryOnAllDatabases(updateQuery, true);
                    }
                }
            }
        }
        [Browsable(false)]
        public bool ZrakBool
        {
            get
            {
                // Only 1 counts as an air layer, so any other stored value gives numeric display
                // in the wrappers above.
                if (Zrak == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                int zrak;
                if (!value)
                {
                    zrak = 0;
                }
                else
                {
                    zrak = 1;
                }

                if (Zrak != zrak)
                {
                    Zrak = zrak;
                }
            }
        }
        [Category(categoryCharacteristics)]
        [DisplayName("Zrak")]
        [Description("Označava sloj zraka.")]
        [DefaultValue("Ne")]
        [ReadOnly(true)]
        [TypeConverter(typeof(cmbBool))]
        public string strZrak
        {
            get
            {
                if (ZrakBool)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                // Exact "Da" marks an air layer; any other text clears it.
                bool valueBool;
                if (value == "Da")
                {
                    valueBool = true;
                }
                else
                {
                    valueBool = false;
                }
                ZrakBool = valueBool;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int Hidro
        {
            get { return _hidro; }
            set
            {
                // Persisted 0/1 flag, same write pattern as the others.
                if (_hidro != value)
                {
                    _hidro = value;
                    OnPropertyValueChanged();

                    string updateQuery = ManageDB.CreateSQLUpdate(this, "Hidro");
                    ManageDB.ExecuteNonQuery(updateQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQueryOnAllDatabases(updateQuery, true);
                    }
                }
            }
        }
        [Browsable(false)]
        public bool HidroBool
        {
            get
            {
                if (Hidro == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                // 0/1 mapping with a change check, as in the other *Bool setters.
                int hidro;
                if (!value)
                {
                    hidro = 0;
                }
                else
                {
                    hidro = 1;
                }

                if (Hidro != hidro)
                {
                    Hidro = hidro;
                }
            }
        }
        [Category(categoryCharacteristics)]
        [DisplayName("Hidroizolacijski sloj")]
        [Description("Označava hidroizolacijski sloj.")]
        [DefaultValue("Ne")]
        [ReadOnly(true)]
        [TypeConverter(typeof(cmbBool))]
        public string strHidro
        {
            get
            {
                if (HidroBool)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                // Exact "Da" sets the flag; any other value clears it.
                bool valueBool;
                if (value == "Da")
                {
                    valueBool = true;
                }
                else
                {
                    valueBool = false;
                }
                HidroBool = valueBool;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int Kosi
        {
            get { return _kosi; }
            set
            {
                // Persisted 0/1 flag, same write pattern as the others.
                if (_kosi != value)
                {
                    _kosi = value;
                    OnPropertyValueChanged();

                    string updateQuery = ManageDB.CreateSQLUpdate(this, "Kosi");
                    ManageDB.ExecuteNonQuery(updateQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQueryOnAllDatabases(updateQuery, true);
                    }
                }
            }
        }
        [Browsable(false)]
        public bool KosiBool
        {
            get
            {
                if (Kosi == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                // 0/1 mapping with a change check.
                int kosi;
                if (!value)
                {
                    kosi = 0;
                }
                else
                {
                    kosi = 1;
                }

                if (Kosi != kosi)
                {
                    Kosi = kosi;
                }
            }
        }
        [Category(categoryCharacteristics)]
        [DisplayName("Kosa izolacija")]
        [Description("Označava sloj sa izolacijom u padu (kosa izolacija).")]
        [DefaultValue("Ne")]
        [ReadOnly(true)]
        [TypeConverter(typeof(cmbBool))]
        public string strKosi
        {
            get
            {
                if (KosiBool)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                // Exact "Da" sets the flag; any other value clears it.
                bool valueBool;
                if (value == "Da")
                {
                    valueBool = true;
                }
                else
                {
                    valueBool = false;
                }
                KosiBool = valueBool;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int Hetero
        {
            get { return _hetero; }
            set
            {
                // Persisted 0/1 flag, same write pattern as the others.
                if (_hetero != value)
                {
                    _hetero = value;
                    OnPropertyValueChanged();

                    string updateQuery = ManageDB.CreateSQLUpdate(this, "Hetero");
                    ManageDB.ExecuteNonQuery(updateQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQueryOnAllDatabases(updateQuery, true);
                    }
                }
            }
        }
        [Browsable(false)]
        public bool HeteroBool
        {
            get
            {
                if (Hetero == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                // 0/1 mapping with a change check.
                int hetero;
                if (!value)
                {
                    hetero = 0;
                }
                else
                {
                    hetero = 1;
                }

                if (Hetero != hetero)
                {
                    Hetero = hetero;
                }
            }
        }
        [Category(categoryCharacteristics)]
        [DisplayName("Heterogeni sloj")]
        [Description("Označava heterogeni sloj.")]
        [DefaultValue("Ne")]
        [ReadOnly(true)]
        [TypeConverter(typeof(cmbBool))]
        public string strHetero
        {
            get
            {
                if (HeteroBool)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                // Exact "Da" sets the flag; any other value clears it.
                bool valueBool;
                if (value == "Da")
                {
                    valueBool = true;
                }
                else
                {
                    valueBool = false;
                }
                HeteroBool = valueBool;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int Xps
        {
            get { return _xps; }
            set
            {
                // Persisted 0/1 flag, same write pattern as the others.
                if (_xps != value)
                {
                    _xps = value;
                    OnPropertyValueChanged();

                    string updateQuery = ManageDB.CreateSQLUpdate(this, "Xps");
                    ManageDB.ExecuteNonQuery(updateQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQueryOnAllDatabases(updateQuery, true);
                    }
                }
            }
        }
        [Browsable(false)]
        public bool XpsBool
        {
            get
            {
                if (Xps == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                // 0/1 mapping with a change check.
                int xps;
                if (!value)
                {
                    xps = 0;
                }
                else
                {
                    xps = 1;
                }

                if (Xps != xps)
                {
                    Xps = xps;
                }
            }
        }
        [Category(categoryCharacteristics)]
        [DisplayName("Xps")]
        [Description("Izolacijski sloj koji se koristi prilikom izvedbe inverznih krovova.")]
        [DefaultValue("Ne")]
        [ReadOnly(true)]
        [TypeConverter(typeof(cmbBool))]
        public string strXps
        {
            get
            {
                if (XpsBool)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                // Exact "Da" sets the flag; any other value clears it.
                bool valueBool;
                if (value == "Da")
                {
                    valueBool = true;
                }
                else
                {
                    valueBool = false;
                }
                XpsBool = valueBool;
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int Obrisan
        {
            get { return _obrisan; }
            // Unlike the other column setters, this one only stores and notifies. It writes
            // nothing itself, so the deleted mark reaches the database only through some other
            // query.
            set
            {
                if (_obrisan != value)
                {
                    _obrisan = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        public bool ObrisanBool
        {
            // Read-only view: 1 means deleted. The loading constructor with a database argument
            // skips such rows.
            get
            {
                if (Obrisan == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Marked DataBase(false) and reads and writes Settings.Instance, so the value belongs to
        /// the application settings and not to this material's row.
        /// </summary>
        [Category(categoryCharacteristics)]
        [Browsable(false)]
        [DataBase(false)]
        [DisplayName("Lozinka za unos izolacijskih materijala")]
        [Description("Bez lozinke nije moguće korisnički definirati izolacijske materijale.")]
        [PasswordPropertyText(true)]
        public string strLozinka
        {
            get
            {
                return Settings.Instance.KorisnickiUnosIzolacije;
            }
            set
            {
                Settings.Instance.KorisnickiUnosIzolacije = value;
            }
        }
        #endregion
        #region Properties - Grafički prikaz

        [Category(categoryVisual)]
        [DisplayName("Boja")]
        [Description("Boja materijala koja se prikazuje na slojevima")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [Browsable(true)]
        [DataBase(true)]
        public string Boja
        {
            get { return _boja; }
            set
            {
                // Colour persisted per column like the physical values; OmoguciUnos keeps it
                // read-only in the grid.
                if (_boja != value)
                {
                    _boja = value;
                    OnPropertyValueChanged();

                    string updateQuery = ManageDB.CreateSQLUpdate(this, "Boja");
                    ManageDB.ExecuteNonQuery(updateQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQueryOnAllDatabases(updateQuery, true);
                    }
                }
            }
        }

        [Category(categoryVisual)]
        [DisplayName("Uzorak")]
        [Description("Slikovni uzorak koji grafički prikazuje materijal.")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [Browsable(true)]
        [DataBase(true)]
        public string Uzorak
        {
            get { return _uzorak; }
            set
            {
                // Pattern persisted like the colour and also kept read-only by OmoguciUnos.
                if (_uzorak != value)
                {
                    _uzorak = value;
                    OnPropertyValueChanged();

                    string updateQuery = ManageDB.CreateSQLUpdate(this, "Uzorak");
                    ManageDB.ExecuteNonQuery(updateQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQueryOnAllDatabases(updateQuery, true);
                    }
                }
            }
        }

        [Browsable(false)]
        public MaterijalSlikaCollection Slike
        {
            get
            {
                // Built on first access with this material as its owner, and the same collection
                // is returned from then on.
                if (_slike == null)
                {
                    _slike = new MaterijalSlikaCollection(this);
                }

                return _slike;
            }
            private set
            {
                _slike = value;
            }
        }
        #endregion
        #region Properties - IDatabaseObject
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            // Fixed name for this object type, independent of the material's own name.
            get
            {
                return "Materijal";
            }
        }
        #endregion

        #region Private methods - Helpers

        /// <summary>
        /// Ids are split in two ranges at Settings.Instance.MinKorisnickiMaterijalId. A standard
        /// material takes the number that GetMaxId returns when given that threshold, plus one. A
        /// user material takes the table-wide maximum plus one, but never less than the threshold.
        /// With a threshold of 10000, a maximum of 523 gives 10000, and a maximum of 10004 gives
        /// 10005.
        /// </summary>
        private int GetNextId(bool korisnickiMaterijal)
        {
            int nextId = 0;

            if (!korisnickiMaterijal)
            {
                nextId = ManageDB.GetMaxId(CorrespondingTable, "Id", Settings.Instance.MinKorisnickiMaterijalId);
                nextId++;
            }
            else
            {
                nextId = ManageDB.GetMaxId(CorrespondingTable, "Id");
                if(nextId < Settings.Instance.MinKorisnickiMaterijalId)
                {
                    nextId = Settings.Instance.MinKorisnickiMaterijalId;
                }
                else
                {
                    nextId++;
                }
            }

            return nextId;
        }
        /// <summary>
        /// Same rule as the overload above, but it reads the maximum from the given database. The
        /// import uses this with the template database so that new ids follow that database's
        /// maximum.
        /// </summary>
        private int GetNextId(bool korisnickiMaterijal, AccessDB accessDB)
        {
            int nextId = 0;

            if (!korisnickiMaterijal)
            {
                nextId = ManageDB.GetMaxId(CorrespondingTable, "Id", Settings.Instance.MinKorisnickiMaterijalId, accessDB);
                nextId++;
            }
            else
            {
                nextId = ManageDB.GetMaxId(CorrespondingTable, "Id", accessDB);
                if (nextId < Settings.Instance.MinKorisnickiMaterijalId)
                {
                    nextId = Settings.Instance.MinKorisnickiMaterijalId;
                }
                else
                {
                    nextId++;
                }
            }
            
            return nextId;
        }

        /// <summary>
        /// Doubles each single quote so that a name such as O'Brien can sit inside a quoted literal
        /// as O''Brien. null passes through as null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (value == null)
            {
                return null;
            }

            return value.Replace("'", "''");
        }

        /// <summary>
        /// Locks the grid for standard materials and leaves user materials editable. With a
        /// threshold of 10000, id 523 becomes read-only and id 10003 stays editable unless
        /// forceDisable is true.
        /// </summary>
        public void OmoguciUnos(bool forceDisable = false)
        {
            bool toBeDisabledIfNotLocked = false;
            if (forceDisable)
            {
                toBeDisabledIfNotLocked = true;
            }
            else
            {
                if (Id < Settings.Instance.MinKorisnickiMaterijalId)
                {
                    toBeDisabledIfNotLocked = true;
                }
                else
                {
                    toBeDisabledIfNotLocked = false;
                }
            }
            // The flag is applied to each editable wrapper property by name, so renaming any of
            // those properties requires changing the string here too.
            EditAttribute<bool>("NazivMaterijala", "isReadOnly", toBeDisabledIfNotLocked);
            EditAttribute<bool>("strProizvodjac", "isReadOnly", toBeDisabledIfNotLocked);
            EditAttribute<bool>("strRo", "isReadOnly", toBeDisabledIfNotLocked);
            EditAttribute<bool>("strC", "isReadOnly", toBeDisabledIfNotLocked);
            EditAttribute<bool>("strLambda", "isReadOnly", toBeDisabledIfNotLocked);
            EditAttribute<bool>("strMi", "isReadOnly", toBeDisabledIfNotLocked);
            EditAttribute<bool>("strTermo", "isReadOnly", toBeDisabledIfNotLocked);
            EditAttribute<bool>("strAnnexC", "isReadOnly", toBeDisabledIfNotLocked);
            EditAttribute<bool>("strEdge", "isReadOnly", toBeDisabledIfNotLocked);
            EditAttribute<bool>("strZrak", "isReadOnly", toBeDisabledIfNotLocked);
            EditAttribute<bool>("strHidro", "isReadOnly", toBeDisabledIfNotLocked);
            EditAttribute<bool>("strKosi", "isReadOnly", toBeDisabledIfNotLocked);
            EditAttribute<bool>("strHetero", "isReadOnly", toBeDisabledIfNotLocked);
            EditAttribute<bool>("strXps", "isReadOnly", toBeDisabledIfNotLocked);
            EditAttribute<bool>("Opis", "isReadOnly", toBeDisabledIfNotLocked);

            // Colour and pattern are set read-only whatever the id or the forceDisable argument.
            EditAttribute<bool>("Boja", "isReadOnly", true);
            EditAttribute<bool>("Uzorak", "isReadOnly", true);

            // Raises a change notice so the grid refreshes and picks up the new read-only states.
            OnPropertyValueChanged();
        }

        public override string ToString()
        {
            // The grid and lists show a material by its name.
            return NazivMaterijala;
        }

        /// <summary>
        /// Reports whether any layer refers to this material. It checks Slojevi in the current
        /// database first, then, only if none is found there, each project file in the project
        /// directory, stopping at the first hit.
        /// </summary>
        public bool ProvjeriUporabuMaterijala()
        {
            bool upotrebaDetektirana = false;
            int count = 0;
            string sqlCount = "SELECT COUNT(*) FROM Slojevi WHERE IdMaterijali = " + Id;
            // Any count above zero means the material is in use, and no project files are opened.
            count = Convert.ToInt32(ManageDB.GetScalar(sqlCount));
            if (count > 0)
            {
                upotrebaDetektirana = true;
            }
            else
            {
                upotrebaDetektirana = false;
            }

            if (!upotrebaDetektirana)
            {
                FileInfo[] projektiGHE = ManageDocs.Instance().ShowProjects(ManageDocs.Instance().ReturnDirectoryPath(ManageDocsDirectoryEnum.GHEProjekti, true), "", "default_ki_project_extension", true);
                foreach (FileInfo infoPr in projektiGHE)
                {
                    // Each project is opened as ManageDB.AuxiliaryDB for the same count query.
                    // Convert.ToBoolean turns a non-zero count into true.
                    ManageDB.AuxiliaryDB = new AccessDB(infoPr.FullName);
                    upotrebaDetektirana = Convert.ToBoolean(ManageDB.GetScalar(sqlCount, ManageDB.AuxiliaryDB));
                    if (upotrebaDetektirana)
                    {
                        break;
                    }
                    else
                    {
                        // A project without a reference is closed and AuxiliaryDB is cleared
                        // before the next one is opened.
                        ManageDB.AuxiliaryDB.CloseConn();
                        ManageDB.AuxiliaryDB = null;
                    }
                }
            }

            return upotrebaDetektirana;
        }

        /// <summary>
        /// Returns the user materials, those with ids at or above the threshold, that are used by
        /// layers in the given projects. They are read as one UNION query across the attached
        /// databases, and each row becomes a read-only object. An empty list returns an empty
        /// result without attaching anything.
        /// </summary>
        public static List<Materijal> DohvatiKoristeneMaterijale(List<FileInfo> projects)
        {
            List<Materijal> materijali = new List<Materijal>();

            if (projects.Count > 0)
            {
                ManageDB.AttachAllDatabases(projects);

                // The first project's tables are named without a prefix. Every later project is
                // reached as t0, t1 and so on, in list order, so the query relies on the databases
                // being attached under those names in that order.
                string query = "SELECT * FROM Materijali WHERE Id>=" + Settings.Instance.MinKorisnickiMaterijalId + " AND Id IN (SELECT DISTINCT IdMaterijali FROM Slojevi)";
                int nastavakBrojacaBazi = 0;
                foreach (FileInfo info in projects)
                {
                    //prvi se ne dodaje
                    if (info != projects[0])
                    {
                        query += " UNION" + " SELECT * FROM t"
                            + nastavakBrojacaBazi + ".Materijali" 
                            + " WHERE Id>=" + Settings.Instance.MinKorisnickiMaterijalId
                            + " AND Id IN" + " (SELECT DISTINCT IdMaterijali FROM t" + nastavakBrojacaBazi + ".Slojevi)";

                        nastavakBrojacaBazi++;
                    }
                }

                // The combined query runs on ManageDB.AuxiliaryDB, and the databases are detached
                // only after the reader is closed.
                DbDataReader dr = ManageDB.GetDataReader(query, ManageDB.AuxiliaryDB);
                while (dr.Read())
                {
                    // These are filled straight from the row, so reading them does not write to
                    // any database.
                    materijali.Add(new Materijal(dr, true));
                }
                dr.Close();

                ManageDB.DetachAllDatabases(projects);
            }

            return materijali;
        }

        /// <summary>
        /// Imports user materials from projects in two passes. The first pass decides, per project,
        /// which final id each used material gets: that of a matching selected existing material,
        /// or of a material already imported in this run, or else a fresh user id with the row
        /// inserted. The second pass rewrites the layer rows in each project to those ids.
        /// </summary>
        public static void UveziMaterijaleIzProjekata(List<FileInfo> projekti, List<Materijal> selektiraniPostojeciMaterijali)
        {
            // Maps, for each project, a material id found in it to the id it will have after the
            // import, in the form old id -> new id. Each project is read on its own, since two
            // projects can hold different materials under the same id.
            Dictionary<FileInfo, Dictionary<int, int>> mapiranjeId = new Dictionary<FileInfo, Dictionary<int, int>>();
            // Materials this import inserts, so that the same material met again in a later
            // project takes the id it got the first time instead of being inserted once more.
            List<Materijal> uvezeniMaterijali = new List<Materijal>();

            foreach (FileInfo projekt in projekti)
            {
                mapiranjeId[projekt] = new Dictionary<int, int>();
                // Called with a single project, so the UNION part is never added and only that
                // project's materials come back.
                List<Materijal> materijaliUProjektu = DohvatiKoristeneMaterijale(new List<FileInfo> { projekt });
            
                foreach (Materijal materijal in materijaliUProjektu)
                {
                    //provjeri postojanje i dohvati IDeve materijala u postojecoj bazi
                    //ImaPostojeci -> dohvati id nadjenog
                    //NemaPostojeci -> generiraj novi -> UPIS
                    Materijal zamjenskiMaterijal = DohvatiZamjenskiMaterijal(materijal, selektiraniPostojeciMaterijali) ?? DohvatiZamjenskiMaterijal(materijal, uvezeniMaterijali);
                    if (zamjenskiMaterijal != null)
                    {
                        int idUpdate = zamjenskiMaterijal.Id;
                        // A matched material whose id is already the target id needs no remapping,
                        // so no entry is added.
                        if (materijal.Id != idUpdate)
                        {
                            mapiranjeId[projekt].Add(materijal.Id, idUpdate);
                        }
                    }
                    else
                    {
                        int oldId = materijal.Id;
                        // The new id is taken from the template database's maximum in the user
                        // range. The Id setter writes nothing, so the row is created only by the
                        // insert below.
                        materijal.Id = materijal.GetNextId(true, ManageDB.TemplateDB);
                        int newId = materijal.Id;

                        // The insert is built from the material after its id is changed and is run
                        // through ExecuteNonQueryOnAllDatabases.
                        ManageDB.ExecuteNonQueryOnAllDatabases(ManageDB.CreateSQLInsert(materijal), true, true);
                        // Keeping the inserted object lets a later project with the same material
                        // reuse this id instead of inserting it again.
                        uvezeniMaterijali.Add(materijal);

                        if (oldId != newId)
                        {
                            mapiranjeId[projekt].Add(oldId, newId);
                        }
                    }
                }
            }

            //na svakom projektu promjeni mu id ukoliko je potrebno
            foreach (FileInfo info in projekti)
            {
                // Each project is opened in turn as AuxiliaryDB and closed after its layers are
                // updated.
                ManageDB.AuxiliaryDB = new AccessDB(info.FullName);

                foreach (KeyValuePair<int,int> kvp in mapiranjeId[info])
                {
                    // Each rewritten row is marked with UvozPromijenjen = 1, and only unmarked
                    // rows are matched, so a row is remapped at most once. With the pairs 10001 to
                    // 10002 and 10002 to 10003, a row moved from 10001 to 10002 is not then moved
                    // on to 10003.
                    string query = "UPDATE Slojevi SET IdMaterijali = "+ kvp.Value + ", UvozPromijenjen = 1 WHERE IdMaterijali = " + kvp.Key + " AND UvozPromijenjen = 0";
                    ManageDB.ExecuteNonQuery(query, ManageDB.AuxiliaryDB, false);
                }
                // Clearing the mark on every row afterwards leaves the column at 0, ready for the
                // next import.
                string reset = "UPDATE Slojevi SET UvozPromijenjen = 0";
                ManageDB.ExecuteNonQuery(reset, ManageDB.AuxiliaryDB, false);

                ManageDB.AuxiliaryDB.CloseConn();
            }
        }

        /// <summary>
        /// Looks in the given database for a row with the same name and the same Ro, Mi, Lambda and
        /// C, and returns the first such row as a read-only object, or null if none matches. Unlike
        /// UsporediMaterijale, this match does not include the producer.
        /// </summary>
        public static Materijal ProvjeriPostojanjeMaterijala(Materijal noviMaterijal, AccessDB accessDB)
        {
            Materijal result = null;

            string nazivMaterijala = EscapeSqlValue(noviMaterijal.NazivMaterijala);
            // en-US formatting gives a point as the decimal separator whatever the system culture.
            // The pattern drops trailing zeros, so 1800 becomes "1800" and 0.035 becomes "0.035".
            string ro = noviMaterijal.Ro.ToString("0.####################", CultureInfo.CreateSpecificCulture("en-US"));
            string mi = noviMaterijal.Mi.ToString("0.####################", CultureInfo.CreateSpecificCulture("en-US"));
            string lambda = noviMaterijal.Lambda.ToString("0.####################", CultureInfo.CreateSpecificCulture("en-US"));
            string c = noviMaterijal.C.ToString("0.####################", CultureInfo.CreateSpecificCulture("en-US"));

            // Each value is compared as a quoted literal, so a match depends on the stored column
            // comparing equal to that exact text.
            string query = "SELECT * FROM Materijali WHERE NazivMaterijala = '" + nazivMaterijala
                + "' AND Ro = '" + ro
                + "' AND Mi = '" + mi
                + "' AND Lambda = '" + lambda
                + "' AND C = '" + c + "'";

            DbDataReader dr = ManageDB.GetDataReader(query, accessDB);

            if (dr.Read())
            {
                // Filled straight from the row, so reading it does not write to any database.
                result = new Materijal(dr, true);
            }

            dr.Close();

            return result;
        }

        /// <summary>
        /// Returns the id of a row with the same name in the given database, or 0 when there is
        /// none. Only the name is compared, and any negative result is raised to 0.
        /// </summary>
        public static int DohvatiIdPostojecegMaterijala(Materijal materijal, AccessDB accessDB)
        {
            int vrati = 0;

            string nazivMaterijala = EscapeSqlValue(materijal.NazivMaterijala);
            
            string query = "SELECT id FROM Materijali WHERE NazivMaterijala = '" + nazivMaterijala + "'";

            var rezultatUpita = ManageDB.GetScalar(query, accessDB);

            // A null scalar, meaning no row, becomes 0 before the conversion.
            vrati = Convert.ToInt32(rezultatUpita != null ? rezultatUpita : 0);

            if (vrati < 0)
            {
                vrati = 0;
            }

            return vrati;
        }

        /// <summary>
        /// Finds, for each material to import, its counterpart in the template database by name and
        /// values. The result has one entry per hit, so two import materials matching the same
        /// template row produce two separate objects for that row.
        /// </summary>
        public static List<Materijal> DohvatiPostojeceMaterijale(List<Materijal> materijaliUvoz)
        {
            List<Materijal> vrati = new List<Materijal>();

            if (materijaliUvoz.Count > 0)
            {
                //matchaj svaki materijal iz bilo kojeg projekta s materijalima iz template baze
                foreach (Materijal materijalUvoz in materijaliUvoz)
                {
                    Materijal mat = ProvjeriPostojanjeMaterijala(materijalUvoz, ManageDB.TemplateDB);
                    if (mat != null)
                    {
                        vrati.Add(mat);
                    }
                }
            }
            
            return vrati;
        }

        /// <summary>
        /// Two materials count as the same when name, producer and the three values Ro, C and
        /// Lambda are equal. Mi and the flags are not compared, and the floats must match exactly,
        /// so 0.035 and 0.0350001 differ.
        /// </summary>
        public static bool UsporediMaterijale(Materijal prviMaterijal, Materijal drugiMaterijal)
        {
            bool jednaki = false;

            // Producers are compared with ==, so the result depends on both materials holding the
            // same instance, which the collection lookups in the loading code provide.
            if (prviMaterijal.NazivMaterijala == drugiMaterijal.NazivMaterijala
                && prviMaterijal.Proizvodjac == drugiMaterijal.Proizvodjac
                && prviMaterijal.Ro == drugiMaterijal.Ro
                && prviMaterijal.C == drugiMaterijal.C
                && prviMaterijal.Lambda == drugiMaterijal.Lambda
                )
            {
                jednaki = true;
            }
            else
            {
                jednaki = false;
            }

            return jednaki;
        }

        /// <summary>
        /// True as soon as any listed material matches under UsporediMaterijale; an empty list
        /// gives false.
        /// </summary>
        public static bool MaterijalImaZamjenski(Materijal materijalUvoz, List<Materijal> postojeciMaterijali)
        {
            bool imaZamjenski = false;

            foreach (Materijal materijal in postojeciMaterijali)
            {
                if (UsporediMaterijale(materijal, materijalUvoz))
                {
                    imaZamjenski = true;
                    break;
                }
            }

            return imaZamjenski;
        }

        /// <summary>
        /// Returns the first material in list order that matches, or null for an empty list or no
        /// match. The import relies on this null to fall through with ??.
        /// </summary>
        public static Materijal DohvatiZamjenskiMaterijal(Materijal materijalUvoz, List<Materijal> postojeciMaterijali)
        {
            Materijal vrati = null;

            foreach (Materijal materijal in postojeciMaterijali)
            {
                if (UsporediMaterijale(materijal, materijalUvoz))
                {
                    vrati = materijal;
                    break;
                }
            }

            return vrati;
        }

        /// <summary>
        /// Caps mu at 100000: 250000 becomes 100000, while 5000 and any negative value pass through
        /// unchanged.
        /// </summary>
        public static float KorekcijaMi(float mi)
        {
            float vrati = 0.0f;

            if (mi > 100000)
            {
                vrati = 100000;
            }
            else
            {
                vrati = mi;
            }

            return vrati;
        }
        #endregion

        #region Subclasses

        /// <summary>
        /// Drop-down for strProizvodjac that allows only the listed entries. The entries come from
        /// the producer collection's name and id columns, and strProizvodjac parses the id back out
        /// of the part before the colon.
        /// </summary>
        internal class cmbProizvodjac : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                // Exclusive, so the grid accepts only values from the list and not free text.
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] proizvodjaci = ProizvodjacCollection.Instance.GetIdentifiedColumn<Proizvodjac>("NazivProizvodjaca", "Id");
                return new TypeConverter.StandardValuesCollection(proizvodjaci);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Yes/no drop-down for the flag wrappers. Its two exclusive values "Da" and "Ne" are
        /// exactly the texts those setters check for.
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection
                GetStandardValues(ITypeDescriptorContext context)
            {

                // The first entry is the only value the flag setters treat as true.
                string[] vrsta = { "Da", "Ne" };
                return new TypeConverter.StandardValuesCollection(vrsta);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }
        #endregion
    }
}
