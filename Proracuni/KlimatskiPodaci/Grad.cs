/*
 * Keeps one town's climate record in table Gradovi and keeps it in step with two databases, the
 * working one and the template one. Persisted setters write to the template one only while
 * _updateTemplate is on. A new town is inserted inside a transaction on both databases, together
 * with its child climate tables. A loaded town is read from a row, and SetUpOther then picks up
 * its child tables from singleton collections and derives monthly and annual outdoor temperatures
 * from the hourly data. Other methods select monthly values by month id, copy a reference
 * station's data onto the town, delete it with its children and check whether any project uses it.
 * The static _updateTemplate flag and the GradCollection, MjesecCollection and SharedGlobals
 * singletons are shared by every Grad.
 */
using System;
using System.Data.Common;
using System.ComponentModel;
using System.Collections.Generic;
using Basics;
using DataBase;
using System.IO;

namespace Proracuni.KlimatskiPodaci
{
    /// <summary>
    /// Climate data of one town. Each row is written to both the working database and the template
    /// database. Property setters write each change straight to the database, and a write happens
    /// only when the value actually changes.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Grad : Logika, IDatabaseObject
    {
        #region Categories

        /// <summary>
        /// The number prefixes set the order of the categories, because a PropertyGrid sorts
        /// categories by name.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci o gradu";
        public const string catOsnovniPodaciDesc = "Prikazuje osnovne podatke o gradu";
        public const string catOsnovniKlimPodaci = "02. Osnovni klimatološki podaci";
        public const string catOsnovniKlimPodaciDesc = "Prikazuje osnovne klimatološke podatke grada.";
        

        #endregion

        #region ObjectName

        /// <summary>
        /// Browsable(false) keeps the object name out of the property grid, and the other
        /// visibility attributes are also set to false. The name is a fixed string, the same for
        /// every town.
        /// </summary>
        [IdejniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        [StambeneNestambeneVisible(false)]
        [GlavniProjektVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Grad";
            }
        }

        #endregion

        #region Private properties

        /// <summary>
        /// Primary key in Gradovi. A new town gets it from GetNextGradId and a loaded town reads it
        /// from the Id column. Every per-town lookup in SetUpOther keys on this field.
        /// </summary>
        private int id;
        /// <summary>
        /// A new town sets this equal to id. A loaded row may carry a different value.
        /// </summary>
        private int redniBroj;
        private string nazivGrada;
        /// <summary>
        /// Month objects from MjesecCollection, persisted only as their ids in the MinTemp and
        /// MaxTemp columns.
        /// </summary>
        private Mjesec minTemp;
        private Mjesec maxTemp;
        private float h;// m (metara)
        private float fi;
        private float lambda;
        /// <summary>
        /// Stored as 0 or 1 through KorisnickiGradBool. Any nonzero value read from the database
        /// also counts as true.
        /// </summary>
        private int korisnickiGrad;
        /// <summary>
        /// The deletion flags are read from the database and exposed as booleans. Their setters
        /// issue no UPDATE.
        /// </summary>
        private int obrisan;
        private int obrisan_MGIPU;
        /// <summary>
        /// [°C]
        /// </summary>
        private float godisnjaVanjskaTemperatura;
        /// <summary>
        /// [°C]
        /// </summary>
        private float[] mjesecnaVanjskaTemperatura= new float[12];

        /// <summary>
        /// Null stands for "no separate station". The ReferentnaPostaja getter replaces null with
        /// this town.
        /// </summary>
        private Grad referentnaPostaja;
        private KlimatoloskaZona klimatoloskaZona;
        private GradBrojDanaGrijanja brojDanaGrijanja;
        /// <summary>
        /// The per-town tables are found by id in their singleton collections when loading. The
        /// solar and hourly collections are built anew for each Grad object.
        /// </summary>
        private GradGlobalnoSuncevoZracenjeCollection suncevoZracenje;
        private GradSatniGlobalnoSuncevoZracenjeCollection suncevoZracenjeSatni;
        private GradKolicinaOborina kolicinaOborina;
        private GradOsnovniPodaci osnovniPodaci;
        private GradOstaleTemperature ostaleTemperature;
        private GradRelativnaVlaznost relativnaVlaznost;
        private GradStupanjDanGrijanja stupanjDanGrijanja;
        private GradTlakoviVodenePare tlakoviVodenePare;
        private GradSatniTemperatureCollection temperatureSatni;
        private GradSatniRelativnaVlaznostCollection relativneVlaznostiSatni;

        #endregion

        #region Private Class CmbBool

        /// <summary>
        /// Restricts the grid dropdown to exactly "Da" and "Ne".
        /// </summary>
        internal class cmbBool : StringConverter
        {
            /// <summary>
            /// Returning true stops the grid from accepting text outside the list, so only Da or Ne
            /// can be chosen.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
            {
                // The list is built on each call, and its order sets the order of the dropdown.
                string[] strValues = { "Da", "Ne" };

                return new StandardValuesCollection(strValues);
            }

            /// <summary>
            /// Returning true tells the grid that the property has a fixed list, so the grid shows
            /// a dropdown.
            /// </summary>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        #endregion

        #region ctor

        /// <summary>
        /// Creates a new town. The row is inserted into both databases before any child climate
        /// object is built, and all of it sits inside one transaction per database. The town is
        /// added to GradCollection only after the commit.
        /// </summary>
        public Grad(bool korisnickiGrad = false)
        {
            // SetupFields must come first. It sets CorrespondingTable, which every SQL statement
            // built from this object needs, and it resets the fields to their defaults.
            SetupFields();
            KorisnickiGradBool = korisnickiGrad;

            //Generira se Id
            id = GetNextGradId(korisnickiGrad);
            // The id is taken before the INSERT is built, so the statement carries it. Both values
            // are assigned to the fields directly, so no UPDATE is issued for them.
            redniBroj = id;
            // The transaction is opened on both databases, so the town row and all child rows
            // created below commit together. Every template call in this class passes false as the
            // third argument.
            string trans = "BEGIN TRANSACTION";
            ManageDB.ExecuteNonQuery(trans);
            ManageDB.ExecuteNonQuery(trans, ManageDB.TemplateDB, false);
            // The insert must come before the child constructors, because they receive this town
            // and create their own rows for it.
            string strQuery = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(strQuery);
            ManageDB.ExecuteNonQuery(strQuery, ManageDB.TemplateDB, false);

            //Dodaju se klimatski podaci o gradu
            brojDanaGrijanja = new GradBrojDanaGrijanja(this);

            // Each child is constructed with this town. As in SetUpOther, the solar and hourly
            // collections are created here as new objects.
            suncevoZracenje = new GradGlobalnoSuncevoZracenjeCollection(this);

            suncevoZracenjeSatni = new GradSatniGlobalnoSuncevoZracenjeCollection(this);

            kolicinaOborina = new GradKolicinaOborina(this);

            osnovniPodaci = new GradOsnovniPodaci(this);

            ostaleTemperature = new GradOstaleTemperature(this);

            relativnaVlaznost = new GradRelativnaVlaznost(this);

            stupanjDanGrijanja = new GradStupanjDanGrijanja(this);

            tlakoviVodenePare = new GradTlakoviVodenePare(this);

            temperatureSatni = new GradSatniTemperatureCollection(this);

            relativneVlaznostiSatni = new GradSatniRelativnaVlaznostCollection(this);

            // Both databases commit, and only then is the town added to GradCollection. If any
            // earlier step throws, neither commit runs and the town never enters the collection.
            string trans2 = "COMMIT TRANSACTION";
            ManageDB.ExecuteNonQuery(trans2);
            ManageDB.ExecuteNonQuery(trans2, ManageDB.TemplateDB, false);
            GradCollection.Instance.Add(this);
            // Marks a user change, as the setters do outside loading.
            ManageDB.SetKorisnickaPromjena(true);
        }

        /// <summary>
        /// Loads by id. If no row matches, the fields keep the defaults from SetupFields, but the
        /// child data is still looked up by that id.
        /// </summary>
        public Grad(int Id)
        {
            // While loading, the setters that LoadData calls write only to the working database
            // and flag no user change.
            _updateTemplate = false;

            SetupFields();

            // The id is placed into the query text as a quoted literal. Only the first matching
            // row is read.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM Gradovi WHERE Id = '" + Id + "'");

            // When no row matches, the id field keeps its default of 0. SetUpOther below then
            // looks up child data for id 0, not for the Id argument.
            if (dr.Read())
            {
                LoadData(dr);
            }
            // The reader is closed before SetUpOther runs its own lookups.
            dr.Close();

            SetUpOther();
            // This line is reached only on the normal path. If anything above throws, the flag
            // stays off.
            _updateTemplate = true;
        }

        /// <summary>
        /// While XML is being opened or saved, fields are read column by column through LoadData.
        /// Otherwise the base InitializeObject fills the object.
        /// </summary>
        public Grad(DbDataReader dr)
        {
            // This follows the same loading rule as the id constructor: setters reach only the
            // working database until the flag is restored.
            _updateTemplate = false;
            SetupFields();

            // During XML open or save, LoadData parses each column by name. Otherwise the base
            // class fills the object from the reader. This constructor does not close the reader
            // in either case.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.OpeningXml ||
                SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.SavingXml)
                LoadData(dr);
            else
                FillObject(dr);

            // SetUpOther needs the id field, which the branch above has set.
            SetUpOther();
            _updateTemplate = true;
        }
        private void FillObject(DbDataReader dr)
        {
            try
            {
                // Any exception from InitializeObject is rethrown unchanged, so construction stops
                // before SetUpOther and the flag is not restored.
                InitializeObject(this, dr);
            }
            catch(Exception)
            {
                throw;
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Child records are removed before the town row, inside one transaction on each database.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            // The transaction is opened on both databases before any child is removed, so the
            // child deletes and the town row delete commit together.
            string trans2 = "BEGIN TRANSACTION";
            ManageDB.ExecuteNonQuery(trans2);
            ManageDB.ExecuteNonQuery(trans2, ManageDB.TemplateDB, false);
            // Children are removed first, each through its own Dispose or RemoveCollection. The
            // town row is deleted last.
            BrojDanaGrijanja.Dispose(BrojDanaGrijanja);
            SuncevoZracenje.RemoveCollection();
            SuncevoZracenjeSatni.RemoveCollection();
            KolicinaOborina.Dispose(KolicinaOborina);
            OsnovniPodaci.Dispose(OsnovniPodaci);
            OstaleTemperature.Dispose(OstaleTemperature);
            TemperatureSatni.RemoveCollection();
            RelativnaVlaznost.Dispose(RelativnaVlaznost);
            StupanjDanGrijanja.Dispose(StupanjDanGrijanja);
            TlakoviVodenePare.Dispose(TlakoviVodenePare);
            // The delete is built from objectToDispose, not from this town, while the children
            // removed above belong to this town. The two match only when a town is passed to its
            // own Dispose.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose), ManageDB.TemplateDB, false);
            // The user-change flag is set inside the transaction, before the commit.
            ManageDB.SetKorisnickaPromjena(true);
            string trans3 = "COMMIT TRANSACTION";
            ManageDB.ExecuteNonQuery(trans3);
            ManageDB.ExecuteNonQuery(trans3, ManageDB.TemplateDB, false);
            objectToDispose = null;
            GC.Collect();
        }

        #endregion

        /// <summary>
        /// This is static, so it is shared by every Grad. The loading constructors turn it off
        /// while they fill fields, so setters then write only to the working database and do not
        /// mark a user change. It is turned back on at the end of loading. If loading throws, it
        /// stays false for every town afterwards.
        /// </summary>
        private static bool _updateTemplate = true;

        #region LoadData

        /// <summary>
        /// Each column is read through ToString and then parsed. A DBNull or non-numeric value
        /// makes Parse throw. The month and foreign-key ids are resolved through their singleton
        /// collections, so those collections must already be loaded.
        /// </summary>
        public void LoadData(DbDataReader dr)
        {
            // Id goes through its private setter, which raises a change notification but issues no
            // SQL.
            Id = Int32.Parse(dr["Id"].ToString());
            // The public setters compare against the defaults from SetupFields and issue an UPDATE
            // only when the value differs. With _updateTemplate off, that UPDATE reaches only the
            // working database.
            NazivGrada = dr["NazivGrada"].ToString();
            H = float.Parse(dr["H"].ToString());
            Fi = Single.Parse(dr["Fi"].ToString());
            Lambda = Single.Parse(dr["Lambda"].ToString());
            KorisnickiGrad = Int32.Parse(dr["KorisnickiGrad"].ToString());
            // Month ids are resolved through MjesecCollection. MinTempMjesec writes the MinTemp
            // column only when the month differs from the default at index 0.
            MinTempMjesec = MjesecCollection.Instance.Find(Int32.Parse(dr["MinTemp"].ToString()));
            MaxTempMjesec = MjesecCollection.Instance.Find(Int32.Parse(dr["MaxTemp"].ToString()));
            // The reference station and climate zone are resolved through GradCollection and
            // KlimatoloskaZonaCollection. A row referenced here is found only if it is already
            // loaded there.
            IdGradovi = Int32.Parse(dr["IdGradovi"].ToString());
            IdKlimatoloskeZone = Int32.Parse(dr["IdKlimatoloskeZone"].ToString());
            // These two flags and the deletion flags below are set with no database write.
            ReferentanKontinentalna = Int32.Parse(dr["ReferentanKontinentalna"].ToString());
            ReferentanPrimorska = Int32.Parse(dr["ReferentanPrimorska"].ToString());
            // RedniBroj is read after Id and is independent of it, so a loaded row may carry an
            // order number different from its key.
            RedniBroj = Int32.Parse(dr["RedniBroj"].ToString());
            Obrisan = Int32.Parse(dr["Obrisan"].ToString());
            Obrisan_MGIPU = Int32.Parse(dr["Obrisan_MGIPU"].ToString());
        }

        #endregion

        #region Properties

        /// <summary>
        /// The PrimaryKey and DataBase attributes mark the column for the generated SQL. ReadOnly
        /// keeps it from being edited in the grid.
        /// </summary>
        [Category(Grad.catOsnovniPodaci)]
        [DisplayName("#")]
        [Description("Identifikacijski broj grada")]
        [DataBase(true)]
        [ReadOnly(true)]
        [PrimaryKey(true)]
        public int Id
        {
            get
            {
                return id;
            }
            private set
            {
                // The setter is private and only notifies. Changing the key never issues an
                // UPDATE.
                if (id != value)
                {
                    id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int RedniBroj
        {
            get
            {
                return redniBroj;
            }
            private set
            {
                if (redniBroj != value)
                {
                    redniBroj = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Category(Grad.catOsnovniPodaci)]
        [DataBase(true)]
        [DefaultValue("")]
        [DisplayName("Naziv")]
        [Description("Naziv grada")]
        public string NazivGrada
        {
            get
            {
                return nazivGrada;
            }
            set
            {
                // Strings compare by value, so setting the same text does nothing.
                if (nazivGrada != value)
                {
                    // A name change also raises ObjectChanged, which coordinate and month changes
                    // do not.
                    nazivGrada = value;
                    OnPropertyValueChanged();
                    this.OnObjectChanged();
                    string strQuery = ManageDB.CreateSQLUpdate(this, "NazivGrada");
                    ManageDB.ExecuteNonQuery(strQuery);
                    // With _updateTemplate on, the same statement goes to the template database
                    // and the change is flagged as the user's.
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(strQuery, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Category(Grad.catOsnovniPodaci)]
        [DisplayName("Klimatološka zona")]
        [Description("Klimatološka zona.")]
        [DefaultValue("")]
        public string strKlimatoloskaZona
        {
            get
            {
                // Shows the zone's name, or empty text when no zone is set.
                if (klimatoloskaZona != null)
                    return klimatoloskaZona.Naziv;

                return "";
            }
        }

        [Category(Grad.catOsnovniPodaci)]
        [DisplayName("Referentna postaja")]
        [Description("Referentna postaja grada.")]
        [DefaultValue("")]
        public string strReferentnaPostaja
        {
            get
            {
                // Reads the field, not the ReferentnaPostaja property, so an unset station shows
                // as empty text. After that property has been read once, the field holds this town
                // and its own name is shown.
                if (referentnaPostaja != null)
                    return referentnaPostaja.NazivGrada;

                return "";
            }
        }

        [Category(Grad.catOsnovniPodaci)]
        [DisplayName("Korisnički grad")]
        [Description("Pokazuje da li se radi o korisnički definiranom gradu.")]
        [TypeConverter(typeof(cmbBool))]
        [DefaultValue("Ne")]
        [ReadOnly(true)]
        public string strKorisnickiGrad
        {
            get
            {
                // Derived from the integer column through KorisnickiGradBool.
                if (KorisnickiGradBool)
                    return "Da";

                return "Ne";
            }
            // Any value other than "Da" clears the flag.
            set //Implemented here just so there are no exceptions when value passed from outside
            {
                if (value == "Da")
                    KorisnickiGradBool = true;
                else
                    KorisnickiGradBool = false;
            }
        }

        [Category(Grad.catOsnovniPodaci)]
        [DisplayName("H")]
        [Description("Nadmorska visina grada.")]
        [DefaultValue("")]
        public string strH
        {
            get
            {
                // Two decimals in the current culture. For example, 123.456 is shown as 123.46.
                return String.Format("{0:0.00}", h);
            }
            // Text that does not parse leaves the value as it was instead of throwing.
            set
            {
                float val = 0;
                // TryParse also uses the current culture, so text the getter produces parses back.
                // A valid value then goes through H, which writes to the database.
                if (float.TryParse(value, out val)) H = val;
            }
        }

        [Category(Grad.catOsnovniPodaci)]
        [DisplayName("Fi")]
        [Description("Sjeverna zemljopisna širina.")]
        [DefaultValue("")]
        public string strFi
        {
            get
            {
                return String.Format("{0:0.00}", fi);
            }
            set
            {
                float val = 0;
                // Follows the same pattern as strH, through Fi and its database write.
                if (float.TryParse(value, out val)) Fi = val;
            }
        }

        [Category(Grad.catOsnovniPodaci)]
        [DisplayName("Lambda")]
        [Description("Istočna zemljopisna dužina.")]
        [DefaultValue("")]
        public string strLambda
        {
            get
            {
                return String.Format("{0:0.00}", lambda);
            }
            set
            {
                float val = 0;
                // Follows the same pattern, through Lambda and its database write.
                if (float.TryParse(value, out val)) Lambda = val;
            }
        }

        [Category(Grad.catOsnovniKlimPodaci)]
        [DisplayName("God. temperatura")]
        [Description("Prosječna godišnja temperatura")]
        [DefaultValue("")]
        public string strGodTemp
        {
            get
            {
                // One decimal, so 11.84 is shown as 11.8. The value lives in OsnovniPodaci, so
                // reading it before that object is set throws.
                return String.Format("{0:0.0}", this.GodTemp);
            }
            // float.Parse throws on text that is not a number.
            private set
            {
                this.GodTemp = float.Parse(value);
            }
        }

        [Category(Grad.catOsnovniKlimPodaci)]
        [DisplayName("Minimalna god. temperatura")]
        [Description("Minimalna prosječna godišnja temperatura.")]
        [DefaultValue("")]
        public string strGodMinTemp
        {
            get
            {
                // Reads OsnovniPodaci.Theta_min_God through GodMinTemp, with one decimal.
                return String.Format("{0:0.0}", this.GodMinTemp);
            }
            private set
            {
                // Writes through GodMinTemp into OsnovniPodaci. Grad itself issues no SQL here.
                this.GodMinTemp = float.Parse(value);
            }
        }

        [Category(Grad.catOsnovniKlimPodaci)]
        [DisplayName("Najhladniji mjesec")]
        [Description("Mjesec u kojem se javlja minimalna temperatura.")]
        [DefaultValue("")]
        public string strMinTemp
        {
            get
            {
                // Reads the month field directly, so it throws NullReferenceException when no
                // month is set. SetupFields supplies a default month.
                return this.minTemp.Naziv;
            }
        }


        [Category(Grad.catOsnovniKlimPodaci)]
        [DisplayName("Najtopliji mjesec")]
        [Description("Mjesec u kojem se javlja maksimalna temperatura.")]
        [DefaultValue("")]
        public string strMaxTemp
        {
            get
            {

                // Reads the field directly, as strMinTemp does.
                return this.maxTemp.Naziv;
            }
        }

        [Category(Grad.catOsnovniKlimPodaci)]
        [DisplayName("Brzina vjetra (m/s)")]
        [Description("Prosječna godišnja brzina vjetra (m/s)")]
        [DefaultValue("")]
        public string strBrzinaVjetra
        {
            get
            {
                // Annual mean wind speed from OsnovniPodaci, shown with one decimal.
                return String.Format("{0:0.0}", this.BrzinaVjetra);
            }
            private set
            {
                this.BrzinaVjetra = float.Parse(value);
            }
        }

        [Category(Grad.catOsnovniKlimPodaci)]
        [DisplayName("Tlak pare")]
        [Description("Prosječna godišnja vrijednost tlaka pare.")]
        [DefaultValue("")]
        public string strTlakPare
        {
            get
            {
                // Shown in hPa through TlakPare. For example, a stored 1234 Pa becomes 12.34 and
                // is shown as 12.3.
                return String.Format("{0:0.0}", TlakPare);
            }
            private set
            {
                TlakPare = float.Parse(value);
            }
        }

        [Category(Grad.catOsnovniKlimPodaci)]
        [DisplayName("Vlažnost zraka")]
        [Description("Prosječna godišnja vrijednost vlažnosti zraka.")]
        [DefaultValue("")]
        public string strVlaznostZraka
        {
            get
            {
                // Annual relative humidity from RelativnaVlaznost, shown with one decimal.
                return String.Format("{0:0.0}", VlaznostZraka);
            }
            private set
            {
                VlaznostZraka = float.Parse(value);
            }
        }

        #region id_klimaski podaci

        [DataBase(true)]
        [Browsable(false)]
        public int MinTemp
        {
            get
            {
                // Returns 0 when no month is set. This is the value the MinTemp column holds.
                if (this.MinTempMjesec != null)
                    return this.MinTempMjesec.Id;

                return 0;
            }
            set
            {
                // The int is resolved to a month object, and MinTempMjesec does the change check
                // and the write.
                this.MinTempMjesec = MjesecCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public Mjesec MinTempMjesec
        {
            get
            {
                return minTemp;
            }
            set
            {
                // The UPDATE targets column MinTemp, whose getter turns the new month into its id.
                if (minTemp != value)
                {
                    minTemp = value;
                    OnPropertyValueChanged();
                    string strQuery = ManageDB.CreateSQLUpdate(this, "MinTemp");
                    ManageDB.ExecuteNonQuery(strQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(strQuery, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int MaxTemp
        {
            get
            {
                // Returns 0 when no month is set.
                if (this.MaxTempMjesec != null)
                    return this.MaxTempMjesec.Id;

                return 0;
            }
            set
            {
                this.MaxTempMjesec = MjesecCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public Mjesec MaxTempMjesec
        {
            get
            {
                return maxTemp;
            }
            set
            {
                // Uses the same write path as MinTempMjesec, for column MaxTemp.
                if (maxTemp != value)
                {
                    maxTemp = value;
                    OnPropertyValueChanged();
                    string strQuery = ManageDB.CreateSQLUpdate(this, "MaxTemp");
                    ManageDB.ExecuteNonQuery(strQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(strQuery, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        /// <summary>
        /// When no station is set, the town counts as its own reference. Because of this, IdGradovi
        /// never returns 0 from a loaded object and instead returns the town's own Id.
        /// </summary>
        [Browsable(false)]
        public Grad ReferentnaPostaja
        {
            get
            {
                // Replaces null with this town on first read, so the field is not null again until
                // it is set.
                if (referentnaPostaja == null)
                    referentnaPostaja = this;
                return referentnaPostaja;
            }
            set
            {
                // After null is assigned, IdGradovi reports this town's own Id, because the getter
                // maps null to this town.
                if (referentnaPostaja != value)
                {
                    referentnaPostaja = value;
                    OnPropertyValueChanged();
                    this.OnObjectChanged();
                    // A station change also raises ObjectChanged before the write.
                    string strQuery = ManageDB.CreateSQLUpdate(this, "IdGradovi");
                    ManageDB.ExecuteNonQuery(strQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(strQuery, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        /// <summary>
        /// The setter resolves the id through GradCollection. An id that is not in the collection
        /// makes the town its own reference on the next read.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int IdGradovi
        {
            get
            {
                // For example, a town with Id 1005 and no station gives 1005, and one whose
                // station has Id 12 gives 12.
                if (ReferentnaPostaja != null)
                    return ReferentnaPostaja.Id;
                return 0;
            }
            set
            {
                ReferentnaPostaja = GradCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public KlimatoloskaZona KlimatoloskaZona
        {
            get
            {
                return klimatoloskaZona;
            }
            set
            {
                // A zone change raises ObjectChanged and writes column IdKlimatoloskeZone.
                if (klimatoloskaZona != value)
                {
                    klimatoloskaZona = value;
                    OnPropertyValueChanged();
                    this.OnObjectChanged();
                    string strQuery = ManageDB.CreateSQLUpdate(this, "IdKlimatoloskeZone");
                    ManageDB.ExecuteNonQuery(strQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(strQuery, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdKlimatoloskeZone
        {
            get
            {
                // Returns 0 when no zone is set.
                if (KlimatoloskaZona != null)
                    return KlimatoloskaZona.Id;
                return 0;
            }
            set
            {
                // Resolved through KlimatoloskaZonaCollection, so zones must be loaded before the
                // towns that reference them.
                KlimatoloskaZona = KlimatoloskaZonaCollection.Instance.Find(value);
            }
        }
        #endregion
        #region klimatski podaci

        [DataBase(true)]
        [Browsable(false)]
        public float H
        {
            get
            {
                return h;
            }
            set
            {
                // Exact float comparison, so any difference, however small, triggers a write on
                // each database in use.
                if (h != value)
                {
                    h = value;
                    OnPropertyValueChanged();
                    string strQuery = ManageDB.CreateSQLUpdate(this, "H");
                    ManageDB.ExecuteNonQuery(strQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(strQuery, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Fi
        {
            get
            {
                return fi;
            }
            set
            {
                // Uses the same change check and write as H, for column Fi.
                if (fi != value)
                {
                    fi = value;
                    OnPropertyValueChanged();
                    string strQuery = ManageDB.CreateSQLUpdate(this, "Fi");
                    ManageDB.ExecuteNonQuery(strQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(strQuery, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Lambda
        {
            get
            {
                return lambda;
            }
            set
            {
                // Uses the same change check and write as H, for column Lambda.
                if (lambda != value)
                {
                    lambda = value;
                    OnPropertyValueChanged();
                    string strQuery = ManageDB.CreateSQLUpdate(this, "Lambda");
                    ManageDB.ExecuteNonQuery(strQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(strQuery, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int KorisnickiGrad
        {
            get
            {
                return korisnickiGrad;
            }
            private set
            {
                // The setter is private. Outside code reaches it through KorisnickiGradBool or
                // strKorisnickiGrad.
                if (korisnickiGrad != value)
                {
                    korisnickiGrad = value;
                    OnPropertyValueChanged();
                    string strQuery = ManageDB.CreateSQLUpdate(this, "KorisnickiGrad");
                    ManageDB.ExecuteNonQuery(strQuery);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(strQuery, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        public bool KorisnickiGradBool
        {
            get
            {
                // Any nonzero value reads as true.
                if (this.KorisnickiGrad == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                // Stored as an integer column: 0 means false and 1 means true.
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;

                // This check skips the setter call when nothing changes. The setter also checks
                // before it writes.
                if (this.KorisnickiGrad != val)
                    this.KorisnickiGrad = val;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int Obrisan
        {
            get
            {
                return obrisan;
            }
            private set
            {
                // Changes are not written to the database here.
                if (obrisan != value)
                {
                    obrisan = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [Browsable(false)]
        public bool ChkObrisan
        {
            get
            {
                // A nonzero value means the town is marked as deleted.
                if (this.Obrisan == 0)
                    return false;
                else
                    return true;
            }
        }

        [Browsable(false)]
        public bool ChkKontinentalnaHrvatska
        {
            get
            {
                // Computed on each read from the coldest month's mean, so it follows later changes
                // to MinTempMjesec or to the monthly data.
                return NalaziSeUKontinentalnojHrvatskoj();
            }
        }

        [Browsable(false)]
        public bool ChkPrimorskaHrvatska
        {
            get
            {
                // Always the negation of the continental test, so every town is exactly one of the
                // two.
                return !NalaziSeUKontinentalnojHrvatskoj();
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int Obrisan_MGIPU
        {
            get
            {
                return obrisan_MGIPU;
            }
            private set
            {
                // Like Obrisan, it notifies but issues no UPDATE.
                if (obrisan_MGIPU != value)
                {
                    obrisan_MGIPU = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        public bool ChkObrisan_MGIPU
        {
            get
            {
                if (this.Obrisan_MGIPU == 0)
                    return false;
                else
                    return true;
            }
        }

        [Browsable(false)]
        public float GodTemp
        {
            get
            {
                // Annual mean temperature stored in OsnovniPodaci. Reading it throws if that
                // object is not set.
                return OsnovniPodaci.Theta_mm_God;
            }
            private set
            {
                OsnovniPodaci.Theta_mm_God = value;
            }
        }

        [Browsable(false)]
        public float GodisnjaVanjskaTemperatura
        {
            get
            {
                return godisnjaVanjskaTemperatura;
            }
            set
            {
                // Cached result of IzracunajGodisnjaVanjskaTemperatura. It is not persisted and
                // raises no notification.
                if (godisnjaVanjskaTemperatura != value)
                {
                    godisnjaVanjskaTemperatura = value;
                }
            }
        }

        [Browsable(false)]
        public float[] MjesecnaVanjskaTemperatura
        {
            get
            {
                // Returns the array itself, so writes by a caller change the cached monthly values
                // until the next recomputation.
                return mjesecnaVanjskaTemperatura;
            }
        }

        [Browsable(false)]
        public float GodMinTemp
        {
            get
            {
                return OsnovniPodaci.Theta_min_God;
            }
            private set
            {
                OsnovniPodaci.Theta_min_God = value;
            }
        }

        [Browsable(false)]
        public float BrzinaVjetra
        {
            get
            {
                // Annual mean wind speed from OsnovniPodaci. GetVjetarByMjesec returns it for id
                // 13.
                return OsnovniPodaci.V_mm_God;
            }
            private set
            {
                OsnovniPodaci.V_mm_God = value;
            }
        }

        [Browsable(false)]
        public float TlakPare
        {
            // Stored in Pa and shown in hPa. Example: 1250 Pa is shown as 12.5, and setting 12.5
            // stores 1250.
            get
            {
                return TlakoviVodenePare.P_mm_God / 100; //Jer je zapisano u Pa
            }
            private set
            {
                TlakoviVodenePare.P_mm_God = value * 100;
            }
        }

        [Browsable(false)]
        public float VlaznostZraka
        {
            get
            {
                // Annual relative humidity. GetVlaznostByMjesec returns it for id 13 and for any
                // unmatched id.
                return RelativnaVlaznost.Fi_mm_God;
            }
            private set
            {
                RelativnaVlaznost.Fi_mm_God = value;
            }
        }

        [Browsable(false)]
        public GradBrojDanaGrijanja BrojDanaGrijanja
        {
            get
            {
                // The child setters are private and only swap the reference. They write nothing
                // and raise no event.
                return brojDanaGrijanja;
            }
            private set
            {
                if (brojDanaGrijanja != value)
                {
                    brojDanaGrijanja = value;
                }
            }
        }

        [Browsable(false)]
        public GradGlobalnoSuncevoZracenjeCollection SuncevoZracenje
        {
            get
            {
                return suncevoZracenje;
            }
            private set
            {
                if (suncevoZracenje != value)
                {
                    suncevoZracenje = value;
                }
            }
        }

        [Browsable(false)]
        public GradSatniGlobalnoSuncevoZracenjeCollection SuncevoZracenjeSatni
        {
            get
            {
                return suncevoZracenjeSatni;
            }
            private set
            {
                if (suncevoZracenjeSatni != value)
                {
                    suncevoZracenjeSatni = value;
                }
            }
        }

        [Browsable(false)]
        public GradKolicinaOborina KolicinaOborina
        {
            get
            {
                return kolicinaOborina;
            }
            private set
            {
                if (kolicinaOborina != value)
                {
                    kolicinaOborina = value;
                }
            }
        }

        [Browsable(false)]
        public GradOsnovniPodaci OsnovniPodaci
        {
            get
            {
                return osnovniPodaci;
            }
            private set
            {
                if (osnovniPodaci != value)
                {
                    osnovniPodaci = value;
                }
            }
        }

        [Browsable(false)]
        public GradOstaleTemperature OstaleTemperature
        {
            get
            {
                return ostaleTemperature;
            }
            private set
            {
                if (ostaleTemperature != value)
                {
                    ostaleTemperature = value;
                }
            }
        }

        [Browsable(false)]
        public GradSatniTemperatureCollection TemperatureSatni
        {
            get
            {
                return temperatureSatni;
            }
            private set
            {
                if (temperatureSatni != value)
                {
                    temperatureSatni = value;
                }
            }
        }

        [Browsable(false)]
        public GradSatniRelativnaVlaznostCollection RelativneVlaznostiSatni
        {
            get
            {
                return relativneVlaznostiSatni;
            }
            private set
            {
                if (relativneVlaznostiSatni != value)
                {
                    relativneVlaznostiSatni = value;
                }
            }
        }

        [Browsable(false)]
        public GradRelativnaVlaznost RelativnaVlaznost
        {
            get
            {
                return relativnaVlaznost;
            }
            private set
            {
                if (relativnaVlaznost != value)
                {
                    relativnaVlaznost = value;
                }
            }
        }

        [Browsable(false)]
        public GradStupanjDanGrijanja StupanjDanGrijanja
        {
            get
            {
                return stupanjDanGrijanja;
            }
            private set
            {
                if (stupanjDanGrijanja != value)
                {
                    stupanjDanGrijanja = value;
                }
            }
        }

        [Browsable(false)]
        public GradTlakoviVodenePare TlakoviVodenePare
        {
            get
            {
                return tlakoviVodenePare;
            }
            private set
            {
                if (tlakoviVodenePare != value)
                {
                    tlakoviVodenePare = value;
                }
            }
        }

        [Browsable(false)]
        public float Mj1
        {
            get
            {
                // Returns 0 before OsnovniPodaci is set. The other monthly getters have no such
                // check.
                if (this.OsnovniPodaci != null)
                    return OsnovniPodaci.Theta_mm_1;
                return 0;
            }
        }

        [Browsable(false)]
        public float Mj2 
        {
            get
            {
                // Like the other monthly getters below, this one dereferences its child object
                // with no null check.
                return OsnovniPodaci.Theta_mm_2;
            }
        }

        [Browsable(false)]
        public float Mj3 
        {
            get
            {
                return OsnovniPodaci.Theta_mm_3;
            }
        }

        [Browsable(false)]
        public float Mj4 
        {
            get
            {
                return OsnovniPodaci.Theta_mm_4;
            }
        }

        [Browsable(false)]
        public float Mj5 
        {
            get
            {
                return OsnovniPodaci.Theta_mm_5;
            }
        }

        [Browsable(false)]
        public float Mj6 
        {
            get
            {
                return OsnovniPodaci.Theta_mm_6;
            }
        }

        [Browsable(false)]
        public float Mj7 
        {
            get
            {
                return OsnovniPodaci.Theta_mm_7;
            }
        }

        [Browsable(false)]
        public float Mj8 
        {
            get
            {
                return OsnovniPodaci.Theta_mm_8;
            }
        }

        [Browsable(false)]
        public float Mj9 
        {
            get
            {
                return OsnovniPodaci.Theta_mm_9;
            }
        }

        [Browsable(false)]
        public float Mj10 
        {
            get
            {
                return OsnovniPodaci.Theta_mm_10;
            }
        }

        [Browsable(false)]
        public float Mj11 
        {
            get
            {
                return OsnovniPodaci.Theta_mm_11;
            }
        }

        [Browsable(false)]
        public float Mj12 
        {
            get
            {
                return OsnovniPodaci.Theta_mm_12;
            }
        }

        [Browsable(false)]
        public float Vlaga1 
        {
            get
            {
                // Monthly relative humidity, January to December, read by GetVlaznostByMjesec.
                return RelativnaVlaznost.Fi_mm_1;
            }
        }

        [Browsable(false)]
        public float Vlaga2 
        {
            get
            {
                return RelativnaVlaznost.Fi_mm_2;
            }
        }

        [Browsable(false)]
        public float Vlaga3 
        {
            get
            {
                return RelativnaVlaznost.Fi_mm_3;
            }
        }

        [Browsable(false)]
        public float Vlaga4 
        {
            get
            {
                return RelativnaVlaznost.Fi_mm_4;
            }
        }

        [Browsable(false)]
        public float Vlaga5 
        {
            get
            {
                return RelativnaVlaznost.Fi_mm_5;
            }
        }

        [Browsable(false)]
        public float Vlaga6 
        {
            get
            {
                return RelativnaVlaznost.Fi_mm_6;
            }
        }

        [Browsable(false)]
        public float Vlaga7 
        {
            get
            {
                return RelativnaVlaznost.Fi_mm_7;
            }
        }

        [Browsable(false)]
        public float Vlaga8 
        {
            get
            {
                return RelativnaVlaznost.Fi_mm_8;
            }
        }

        [Browsable(false)]
        public float Vlaga9 
        {
            get
            {
                return RelativnaVlaznost.Fi_mm_9;
            }
        }

        [Browsable(false)]
        public float Vlaga10 
        {
            get
            {
                return RelativnaVlaznost.Fi_mm_10;
            }
        }

        [Browsable(false)]
        public float Vlaga11 
        {
            get
            {
                return RelativnaVlaznost.Fi_mm_11;
            }
        }

        [Browsable(false)]
        public float Vlaga12 
        {
            get
            {
                return RelativnaVlaznost.Fi_mm_12;
            }
        }

        [Browsable(false)]
        public float Tlak1 
        {
            get
            {
                // Monthly vapour pressure as stored in TlakoviVodenePare, read by GetTlakByMjesec.
                return TlakoviVodenePare.P_mm_1;
            }
        }

        [Browsable(false)]
        public float Tlak2 
        {
            get
            {
                return TlakoviVodenePare.P_mm_2;
            }
        }

        [Browsable(false)]
        public float Tlak3 
        {
            get
            {
                return TlakoviVodenePare.P_mm_3;
            }
        }

        [Browsable(false)]
        public float Tlak4 
        {
            get
            {
                return TlakoviVodenePare.P_mm_4;
            }
        }

        [Browsable(false)]
        public float Tlak5 
        {
            get
            {
                return TlakoviVodenePare.P_mm_5;
            }
        }

        [Browsable(false)]
        public float Tlak6 
        {
            get
            {
                return TlakoviVodenePare.P_mm_6;
            }
        }

        [Browsable(false)]
        public float Tlak7 
        {
            get
            {
                return TlakoviVodenePare.P_mm_7;
            }
        }

        [Browsable(false)]
        public float Tlak8 
        {
            get
            {
                return TlakoviVodenePare.P_mm_8;
            }
        }

        [Browsable(false)]
        public float Tlak9 
        {
            get
            {
                return TlakoviVodenePare.P_mm_9;
            }
        }

        [Browsable(false)]
        public float Tlak10 
        {
            get
            {
                return TlakoviVodenePare.P_mm_10;
            }
        }

        [Browsable(false)]
        public float Tlak11 
        {
            get
            {
                return TlakoviVodenePare.P_mm_11;
            }
        }

        [Browsable(false)]
        public float Tlak12 
        {
            get
            {
                return TlakoviVodenePare.P_mm_12;
            }
        }

        [Browsable(false)]
        public float Vjetar1 
        {
            get
            {
                // Monthly mean wind speed from OsnovniPodaci, read by GetVjetarByMjesec.
                return OsnovniPodaci.V_mm_1;
            }
        }

        [Browsable(false)]
        public float Vjetar2 
        {
            get
            {
                return OsnovniPodaci.V_mm_2;
            }
        }

        [Browsable(false)]
        public float Vjetar3 
        {
            get
            {
                return OsnovniPodaci.V_mm_3;
            }
        }

        [Browsable(false)]
        public float Vjetar4 
        {
            get
            {
                return OsnovniPodaci.V_mm_4;
            }
        }

        [Browsable(false)]
        public float Vjetar5 
        {
            get
            {
                return OsnovniPodaci.V_mm_5;
            }
        }

        [Browsable(false)]
        public float Vjetar6 
        {
            get
            {
                return OsnovniPodaci.V_mm_6;
            }
        }

        [Browsable(false)]
        public float Vjetar7 
        {
            get
            {
                return OsnovniPodaci.V_mm_7;
            }
        }

        [Browsable(false)]
        public float Vjetar8 
        {
            get
            {
                return OsnovniPodaci.V_mm_8;
            }
        }

        [Browsable(false)]
        public float Vjetar9 
        {
            get
            {
                return OsnovniPodaci.V_mm_9;
            }
        }

        [Browsable(false)]
        public float Vjetar10 
        {
            get
            {
                return OsnovniPodaci.V_mm_10;
            }
        }

        [Browsable(false)]
        public float Vjetar11 
        {
            get
            {
                return OsnovniPodaci.V_mm_11;
            }
        }

        [Browsable(false)]
        public float Vjetar12 
        {
            get
            {
                return OsnovniPodaci.V_mm_12;
            }
        }

        /// <summary>
        /// Reference-station flags, filled only from the database row.
        /// </summary>
        private int _referentanKontinentalna;
        [DataBase(true)]
        [Browsable(false)]
        public int ReferentanKontinentalna
        {
            get
            {
                return _referentanKontinentalna;
            }
            private set
            {
                // Set only while loading. No database write and no change notification happen
                // here.
                if (_referentanKontinentalna != value)
                {
                    _referentanKontinentalna = value;
                }
            }
        }

        [Browsable(false)]
        public bool ChkReferentanKontinentalna
        {
            get
            {
                // A nonzero value means the flag is set.
                if (this.ReferentanKontinentalna == 0)
                    return false;
                else
                    return true;
            }
        }

        private int _referentanPrimorska;
        [Browsable(false)]
        [DataBase(true)]
        public int ReferentanPrimorska
        {
            get
            {
                return _referentanPrimorska;
            }
            private set
            {
                // Same as ReferentanKontinentalna: no database write and no notification.
                if (_referentanPrimorska != value)
                {
                    _referentanPrimorska = value;
                }
            }
        }

        [Browsable(false)]
        public bool ChkReferentanPrimorska
        {
            get
            {
                if (this.ReferentanPrimorska == 0)
                    return false;
                else
                    return true;
            }
        }

        #endregion

        #endregion

        #region Klimatski tehnicki podaci
        /// <summary>
        /// Default coldest month is the collection entry at index 0, and the default warmest is the
        /// one at index 6. CorrespondingTable must be set before any SQL is built from this object.
        /// </summary>
        private void SetupFields()
        {
            // Set before anything else, because every SQL statement built from this object uses
            // the table name.
            this.CorrespondingTable = "Gradovi";
            
            // Fields are assigned directly, so resetting them issues no UPDATE and raises no
            // notification.
            nazivGrada = "";
            // MjesecCollection must already be loaded, because both defaults are read from it by
            // index.
            minTemp = MjesecCollection.Instance[0];
            maxTemp = MjesecCollection.Instance[6];
            h = 0;
            fi = 0;
            lambda = 0;
            korisnickiGrad = 0;
            obrisan = 0;
            obrisan_MGIPU = 0;

            // A null station means the town is its own reference.
            referentnaPostaja = null;
            klimatoloskaZona = null;
        }

        /// <summary>
        /// Per-town tables are taken from their singleton collections by id, while the hourly
        /// collections are built fresh. The derived temperatures are computed last, because they
        /// read TemperatureSatni.
        /// </summary>
        private void SetUpOther()
        {
            // Keys on the id field, which LoadData or InitializeObject must have set first.
            brojDanaGrijanja = GradBrojDanaGrijanjaCollection.Instance.Find(id);

            suncevoZracenje = new GradGlobalnoSuncevoZracenjeCollection(this);

            suncevoZracenjeSatni = new GradSatniGlobalnoSuncevoZracenjeCollection(this);
            kolicinaOborina = GradKolicinaOborinaCollection.Instance.Find(id);
            osnovniPodaci = GradOsnovniPodaciCollection.Instance.Find(id);
            ostaleTemperature = GradOstaleTemperatureCollection.Instance.Find(id);
            relativnaVlaznost = GradRelativnaVlaznostCollection.Instance.Find(id);
            stupanjDanGrijanja = GradStupanjDanGrijanjaCollection.Instance.Find(id);
            tlakoviVodenePare = GradTlakoviVodenePareCollection.Instance.Find(id);

            // Built before the derived temperatures below, which read its 24 hourly values for
            // each month.
            temperatureSatni = new GradSatniTemperatureCollection(this);

            relativneVlaznostiSatni = new GradSatniRelativnaVlaznostCollection(this);
            // Both values read only TemperatureSatni and MjesecCollection, so the order of these
            // two calls does not change the results.
            GodisnjaVanjskaTemperatura = IzracunajGodisnjaVanjskaTemperatura();
            Azuriraj_Theta_e_mjesecni();
        }

        #region Metode

        /// <summary>
        /// Vraća temperaturu za mjesec; u slučaju 13 vraća godišnju temperaturu
        /// </summary>
        /// <param name="mjesec"></param>
        /// <returns></returns>
        public float GetTempByMjesec(Mjesec mjesec)
        {
            // Dereferences mjesec, so a null month throws. Ids 1 to 12 map to the month
            // properties, while 13 and any other id return the annual mean. For example, id 7
            // returns Mj7 and id 0 returns GodTemp.
            switch (mjesec.Id)
            {
                case 1: return Mj1;
                case 2: return Mj2;
                case 3: return Mj3;
                case 4: return Mj4;
                case 5: return Mj5;
                case 6: return Mj6;
                case 7: return Mj7;
                case 8: return Mj8;
                case 9: return Mj9;
                case 10: return Mj10;
                case 11: return Mj11;
                case 12: return Mj12;
                case 13: return GodTemp; 
                default: return GodTemp;
            }
        }

        public float GetVlaznostByMjesec(Mjesec mjesec)
        {
            // Ids 1 to 12 return the monthly humidity, while 13 and any other id return the annual
            // VlaznostZraka.
            switch (mjesec.Id)
            {
                case 1: return Vlaga1;
                case 2: return Vlaga2;
                case 3: return Vlaga3;
                case 4: return Vlaga4;
                case 5: return Vlaga5;
                case 6: return Vlaga6;
                case 7: return Vlaga7;
                case 8: return Vlaga8;
                case 9: return Vlaga9;
                case 10: return Vlaga10;
                case 11: return Vlaga11;
                case 12: return Vlaga12;
                case 13: return VlaznostZraka;
                default: return VlaznostZraka;
            }
        }

        /// <summary>
        /// Unlike the temperature and humidity lookups, an id outside 1–13 returns 0 rather than
        /// the annual value. Monthly values are returned as stored, not converted like TlakPare.
        /// </summary>
        public float GetTlakByMjesec(Mjesec mjesec)
        {
            switch (mjesec.Id)
            {
                case 1: return Tlak1;
                case 2: return Tlak2;
                case 3: return Tlak3;
                case 4: return Tlak4;
                case 5: return Tlak5;
                case 6: return Tlak6;
                case 7: return Tlak7;
                case 8: return Tlak8;
                case 9: return Tlak9;
                case 10: return Tlak10;
                case 11: return Tlak11;
                case 12: return Tlak12;
                // Id 13 returns the annual P_mm_God as stored, not TlakPare. The value is
                // therefore 100 times what the grid shows.
                case 13: return TlakoviVodenePare.P_mm_God;
            }
            return 0;
        }

        /// <summary>
        /// An id outside 1–13 returns 0.
        /// </summary>
        public float GetVjetarByMjesec(Mjesec mjesec)
        {
            switch (mjesec.Id)
            {
                case 1: return Vjetar1;
                case 2: return Vjetar2;
                case 3: return Vjetar3;
                case 4: return Vjetar4;
                case 5: return Vjetar5;
                case 6: return Vjetar6;
                case 7: return Vjetar7;
                case 8: return Vjetar8;
                case 9: return Vjetar9;
                case 10: return Vjetar10;
                case 11: return Vjetar11;
                case 12: return Vjetar12;
                // Id 13 returns the annual mean speed.
                case 13: return BrzinaVjetra;
            }

            return 0;
        }

        #region PopulateFromReferentnaPostaja
        /// <summary>
        /// Copies climate data from the reference station. Id, NazivGrada and KorisnickiGrad are
        /// kept, so the town keeps its identity. In the child tables, IdGradovi is kept so each row
        /// stays attached to this town. Nothing is copied when the town is its own reference.
        /// Global events are switched off during the copy and switched back on at the end.
        /// </summary>
        public void PopulateFromReferentnaPostaja()
        {
            // Turned off before the transaction. If a copy step throws, it stays off and neither
            // commit runs.
            SharedGlobals.Instance.GlobalEventsFlag = false;

            // The transaction and the commit run even when nothing is copied.
            string trans = "BEGIN TRANSACTION";
            ManageDB.ExecuteNonQuery(trans);
            ManageDB.ExecuteNonQuery(trans, ManageDB.TemplateDB, false);

            // Copying happens only when the station is a different town.
            if (this.ReferentnaPostaja != null && this.ReferentnaPostaja != this)
            {
                string[] exceptions = new string[] { "Id", "NazivGrada", "KorisnickiGrad" };
                PopulateObject(ReferentnaPostaja, this, exceptions, false);

                exceptions = new string[] { "IdGradovi" };
                // Each child row is copied onto this town's existing object, so this town's child
                // objects must already exist.
                PopulateObject(ReferentnaPostaja.BrojDanaGrijanja, this.BrojDanaGrijanja, exceptions, false);
                PopulateObject(ReferentnaPostaja.StupanjDanGrijanja, this.StupanjDanGrijanja, exceptions, false);

                exceptions = new string[] { "IdGradovi" };
                PopulateObject(ReferentnaPostaja.OsnovniPodaci, this.OsnovniPodaci, exceptions, false);
                PopulateObject(ReferentnaPostaja.OstaleTemperature, this.OstaleTemperature, exceptions, false);

                exceptions = new string[] { "IdGradovi" };
                PopulateObject(ReferentnaPostaja.TlakoviVodenePare, this.TlakoviVodenePare, exceptions, false);
                PopulateObject(ReferentnaPostaja.RelativnaVlaznost, this.RelativnaVlaznost, exceptions, false);                

                exceptions = new string[] { "IdGradovi" };
                // Solar entries are matched by index, so both collections must have the same count
                // and order.
                for (int i = 0; i < this.ReferentnaPostaja.SuncevoZracenje.Count; i++)
                {
                    // Indexing this town's collection fails if it has fewer entries than the
                    // station's.
                    PopulateObject(ReferentnaPostaja.SuncevoZracenje[i], this.SuncevoZracenje[i], exceptions, false);
                }

                // The hourly rows the same way. Their 24-hour arrays, which the hourly
                // calculations read, are filled only while a project loads, so they are copied too.
                for (int i = 0; i < this.ReferentnaPostaja.TemperatureSatni.Count; i++)
                {
                    // The loop runs to the station's hourly temperature count and uses that index
                    // on both hourly collections of this town. All four collections need at least
                    // that many entries.
                    PopulateObject(ReferentnaPostaja.TemperatureSatni[i], this.TemperatureSatni[i], exceptions, false);
                    // CopyTo writes into this town's existing array from index 0, so the target
                    // must be at least as long as the source.
                    ReferentnaPostaja.TemperatureSatni[i].Temperature.CopyTo(this.TemperatureSatni[i].Temperature, 0);
                    // The monthly mean is copied separately from the array.
                    this.TemperatureSatni[i].Theta_e_m = ReferentnaPostaja.TemperatureSatni[i].Theta_e_m;
                    PopulateObject(ReferentnaPostaja.RelativneVlaznostiSatni[i], this.RelativneVlaznostiSatni[i], exceptions, false);
                    // The hourly humidity array is copied in place in the same way.
                    ReferentnaPostaja.RelativneVlaznostiSatni[i].RelativneVlaznosti.CopyTo(this.RelativneVlaznostiSatni[i].RelativneVlaznosti, 0);
                }
                // A new town has no hourly irradiation rows: each of the station's is added.
                foreach (GradSatniGlobalnoSuncevoZracenje satno in ReferentnaPostaja.SuncevoZracenjeSatni)
                {
                    // The month is resolved from the station row's IdMjeseci, and slope and
                    // orientation come from that row. The remaining properties are then copied
                    // onto the new entry.
                    GradSatniGlobalnoSuncevoZracenje novo = new GradSatniGlobalnoSuncevoZracenje(this, MjesecCollection.Instance.Find(satno.IdMjeseci), satno.Beta, satno.Orijentacija);
                    PopulateObject(satno, novo, exceptions, false);
                    // Added after copying, so the entry enters the collection fully populated.
                    this.SuncevoZracenjeSatni.Add(novo);
                }
                // The derived temperatures are recomputed from the copied hourly arrays.
                GodisnjaVanjskaTemperatura = IzracunajGodisnjaVanjskaTemperatura();
                Azuriraj_Theta_e_mjesecni();

            }

            string trans2 = "COMMIT TRANSACTION";
            ManageDB.ExecuteNonQuery(trans2);
            ManageDB.ExecuteNonQuery(trans2, ManageDB.TemplateDB, false);

            // Turned back on only after both commits.
            SharedGlobals.Instance.GlobalEventsFlag = true;
        }
        #endregion

        /// <summary>
        /// User-defined towns get ids from 1000 upward. If the current maximum id is below 1000,
        /// the new id is exactly 1000; otherwise it is max + 1. Example: a maximum of 57 gives
        /// 1000, and a maximum of 1004 gives 1005. Other towns take the maximum returned with the
        /// 1000 argument, plus one.
        /// </summary>
        private int GetNextGradId(bool korisnickiGrad)
        {
            int genGradId = 0;
            if (!korisnickiGrad)
            {
                genGradId = ManageDB.GetMaxId("Gradovi", "Id", 1000);      
                genGradId++;        //da se dodaje na kraj
            }
            else
            {
                genGradId = ManageDB.GetMaxId("Gradovi", "Id");      //id grada se dodaje na kraj

                if (genGradId < 1000)
                    genGradId = 1000;
                else
                    genGradId++;
            }
            return genGradId;
        }

        /// <summary>
        /// Same id rule as the instance overload, but it reads from the given database instead of
        /// the working one.
        /// </summary>
        public static int GetNextGradId(bool korisnickiGrad, AccessDB accessDB)
        {
            int genGradId = 0;
            if (!korisnickiGrad)
            {
                genGradId = ManageDB.GetMaxId("Gradovi", "Id", 1000, accessDB);
                genGradId++;        //da se dodaje na kraj
            }
            else
            {
                genGradId = ManageDB.GetMaxId("Gradovi", "Id", accessDB);      //id grada se dodaje na kraj

                if (genGradId < 1000)
                    genGradId = 1000;
                else
                    genGradId++;
            }
            return genGradId;
        }

        /// <summary>
        /// First counts projects in the working database that use this town. If there are none, it
        /// opens each project file in the documents folder in turn and stops at the first file that
        /// uses the town.
        /// </summary>
        public bool ProvjeriUporabuGrada()
        {
            bool uporabaGrada = false;
            int brojProjekata = 0;
            // The id is appended to the SQL text, and the same query is reused for each project
            // file.
            string strQuery = "SELECT COUNT(*) FROM Projekt WHERE IdGradovi = " + this.Id;
            brojProjekata = Convert.ToInt32(ManageDB.GetScalar(strQuery));
            // Any project row in the working database that refers to this town counts as use.
            if (brojProjekata > 0)
                uporabaGrada = true;
            else
                uporabaGrada = false;

            if (!uporabaGrada)
            {
                // Searched only when the working database has no match.
                FileInfo[] projectFiles = ManageDocs.Instance().ShowProjects(ManageDocs.Instance().ReturnDirectoryPath(ManageDocsDirectoryEnum.Documents, true),
                    string.Empty, "default_ki_project_extension", true);

                foreach (FileInfo file in projectFiles)
                {
                    // Each file becomes ManageDB.AuxiliaryDB in turn and replaces the previous
                    // value.
                    ManageDB.AuxiliaryDB = new AccessDB(file.FullName);
                    // Convert.ToBoolean turns a nonzero count into true.
                    uporabaGrada = Convert.ToBoolean(ManageDB.GetScalar(strQuery, ManageDB.AuxiliaryDB));
                    // On a match the loop stops with AuxiliaryDB still open on that file. On no
                    // match each connection is closed and AuxiliaryDB is reset to null.
                    if (uporabaGrada)
                        break;
                    else
                    {
                        ManageDB.AuxiliaryDB.CloseConn();
                        ManageDB.AuxiliaryDB = null;
                    }
                }
            }

            return uporabaGrada;
        }

        /// <summary>
        /// A town counts as continental when the mean temperature of its coldest month is at most 3
        /// °C. Example: a January mean of 2.5 gives true, and 4.0 gives false. ChkPrimorskaHrvatska
        /// is always the opposite.
        /// </summary>
        private bool NalaziSeUKontinentalnojHrvatskoj()
        {
            bool rez = false;

            // Reads the coldest month's temperature, or the annual mean if that month's id is
            // outside 1 to 12. A null month throws.
            float tempKlimPodaci = this.GetTempByMjesec(this.MinTempMjesec);

            // The boundary is inclusive: exactly 3.0 °C counts as continental.
            if (tempKlimPodaci <= 3)
            {
                rez = true;
            }

            return rez;
        }

        /// <summary>
        /// [°C]
        /// </summary>
        /// <returns></returns>
        private float IzracunajGodisnjaVanjskaTemperatura()
        {
            double rez = 0; //[°C]
            // Month index 0 to 11 pairs MjesecCollection entries with TemperatureSatni entries, so
            // both must be in the same month order.
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                Mjesec mj = MjesecCollection.Instance[mjesec];

                for (int t = 0; t < 24; t++)
                {
                    // Each hour of the month's mean day is weighted by the month's day count, so
                    // the sum covers every hour of the year.
                    rez += this.TemperatureSatni[mjesec].Temperature[t] * mj.BrojDana;
                };
            }

            // Divided by the 24 × 365 hours of a year. For example, if every hour of every month
            // is 10 °C and the day counts add up to 365, the sum is 87600 and the result is 10.
            rez = rez / 8760;

            // If NumberIsValid rejects the result, 0 is used instead.
            if (!SharedGlobals.NumberIsValid(rez))
                rez = 0;

            return (float)rez;
        }

        /// <summary>
        /// [°C]
        /// </summary>
        /// <returns></returns>
        private float Izracunaj_Theta_e_mjesecni(int mjesec)
        {
            float rez = 0; //[°C]
            // A plain, unweighted average of the 24 hourly values. For example, twelve hours at 4
            // °C and twelve at 8 °C give 6 °C.
            for (int t = 0; t < 24; t++)
            {
                rez += this.TemperatureSatni[mjesec].Temperature[t];
            };

            rez = rez / (24);

            return rez;
        }

        /// <summary>
        /// [°C]
        /// </summary>
        /// <returns></returns>
        private void Azuriraj_Theta_e_mjesecni()
        {
            //Azurira vanjsku temperaturu (prosjek mjesec)
            for (int mjesec = 0; mjesec < 12; mjesec++)
            {
                // Overwrites the existing array slot by slot, so any reference returned by
                // MjesecnaVanjskaTemperatura sees the new values.
                this.MjesecnaVanjskaTemperatura[mjesec] = Izracunaj_Theta_e_mjesecni(mjesec);
            }      
        }
        #endregion

        #endregion

        #region OnObjectChanged

        /// <summary>
        /// NonSerialized keeps subscribers out of serialized data. The event is raised only by
        /// changes to the name, reference station and climate zone.
        /// </summary>
        [NonSerialized]
        private EventHandler _objectChanged;
        /// <summary>
        /// Lock-free add and remove. The loop retries until no other thread has replaced the
        /// handler list between the read and the swap.
        /// </summary>
        public event EventHandler ObjectChanged
        {
            add
            {
                EventHandler original;
                EventHandler updated;
                do
                {
                    original = this._objectChanged;
                    // Combine builds a new delegate and leaves the original unchanged.
                    updated = (EventHandler)System.Delegate.Combine(original, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref this._objectChanged, updated, original) != original);
            }
            remove
            {
                EventHandler original;
                EventHandler updated;
                do
                {
                    original = this._objectChanged;
                    // Removing a handler that is not subscribed leaves the list as it was.
                    updated = (EventHandler)System.Delegate.Remove(original, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref this._objectChanged, updated, original) != original);
            }
        }

        /// <summary>
        /// Not raised while XML is being opened.
        /// </summary>
        private void OnObjectChanged()
        {
            // The field is read once for the check and again for the call. Handlers receive this
            // town as sender and null as the event arguments.
            if (this._objectChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.OpeningXml)
                _objectChanged(this, null);
        }

        #endregion
    }
}
