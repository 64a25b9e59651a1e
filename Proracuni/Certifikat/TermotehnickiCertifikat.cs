/*
 * Keeps one zone's certificate answers about heating, hot water, cooling, ventilation and
 * renewable sources as a row of V3_TermotehnickiCertifikati, with each yes/no answer held as an
 * int column. Each constructor calls SetupFields first, then either loads a row from a reader or
 * by id, or inserts a new row for a zone and reads its id back. While KorisnickiUnos is 0, most
 * flag getters work out their answer on every read from the zone's mode texts, a recalculated
 * PrimarnaEnergijaObjekta, the zone's Ventilacija and the subsystem and photovoltaic collections.
 * Flag and text setters write only their own column, and only on a change, and each bool Check*
 * property goes through its int twin.
 */
namespace Proracuni.Certifikat
{
    using System;
    using System.ComponentModel;
    using System.Data.Common;
    using Basics;
    using DataBase;
    using Proracuni.RezultatProracuna;
    using Proracuni.TermotehnickiSustav;
    using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
    using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline;
    using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi;
    using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi;
    using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav;
    using Proracuni.ToplinskiGubici.Ventilacija;
    using Proracuni.Zone;

/// <summary>
/// Certificate entry for one zone's technical building systems. Every flag is an int that is 1 or
/// 0, with a bool Check* twin for binding. While KorisnickiUnos is 0, the getters ignore the stored
/// fields and derive each answer from the zone's current calculations. While it is 1, they return
/// the stored values.
/// </summary>
public class TermotehnickiCertifikat : Basics.Logika, Basics.IDatabaseObject
	{
        #region "Variable declaration"

        /// <summary>
        /// Set from the last inserted id after the INSERT, or from the row read in FillObject. It
        /// stays 0 if the id constructor finds no row.
        /// </summary>
        private int _id;
        /// <summary>
        /// The zone this certificate belongs to. Derived getters read its mode texts directly and
        /// compare it by reference with the Zona of ventilation, production-subsystem and
        /// photovoltaic entries. IdZona is computed from it rather than kept in a field of its own,
        /// so this reference is the only link between the row and its zone.
        /// </summary>
        private Zona _zona;
        /// <summary>
        /// This switch decides what the other getters return. At 1 they return the stored fields;
        /// at 0 they return values worked out from the zone.
        /// </summary>
        private int _korisnickiUnos;
        /// <summary>
        /// Backing fields for the heating-mode flags. They are returned only while KorisnickiUnos
        /// is nonzero. In derived mode they keep whatever was last loaded or assigned, and
        /// switching modes never copies a derived answer into them, so the stored and the shown
        /// value can differ until the user turns manual entry on.
        /// </summary>
        private int _lokalnoGrijanje;
        private int _etaznoGrijanje;
        private int _centralnoGrijanje;
        private int _nemaNacinGrijanja;
        /// <summary>
        /// Hot-water mode flags. In derived mode each getter compares Zona.strNacinGrijanjaPTV
        /// against one fixed text of its own, so at most one of these five reads 1.
        /// </summary>
        private int _lokalnoPTV;
        private int _centralnoPTV;
        private int _spremnikPTV;
        private int _protocnoPTV;
        private int _nemaNacinPTV;
        /// <summary>
        /// Read and written as is in both modes; no getter derives a value for it.
        /// </summary>
        private int _godinaGenGrijanje;
        /// <summary>
        /// Heating energent flags. Derived mode sets them from energent lines marked
        /// IsEnergentGrijanjeProstora, one catalogue entry per flag, and _drugiGrijanje covers
        /// every heating energent that matches none of the seven entries.
        /// </summary>
        private int _plinGrijanje;
        private int _unpGrijanje;
        private int _lozivoUljeGrijanje;
        private int _elektricnaGrijanje;
        private int _drvoGrijanje;
        private int _drvnaGrijanje;
        private int _daljinskoGrijanje;
        private int _drugiGrijanje;
        /// <summary>
        /// Free text that goes with the Drugi heating flag. Derived mode rebuilds the text from
        /// energent names on every read and ignores this field, which only comes back when manual
        /// entry is on.
        /// </summary>
        private string _strDrugiGrijanje = "";
        private int _nemaIzvorGrijanje;
        /// <summary>
        /// Hot-water energent flags, the counterparts of the heating group, derived from lines
        /// marked IsEnergentGrijanjePTV and checked against the same seven catalogue entries.
        /// </summary>
        private int _plinPTV;
        private int _unpPTV;
        private int _lozivoUljePTV;
        private int _elektricnaPTV;
        private int _drvoPTV;
        private int _drvnaPTV;
        private int _daljinskoPTV;
        private int _drugiPTV;
        private string _strDrugiPTV = "";
        private int _nemaPTV;
        /// <summary>
        /// Cooling mode and cooling energent flags. Some of these fields are spelled Hladenje and
        /// others Hladjenje; the column names passed to CreateSQLUpdate follow the property names,
        /// so a rename has to keep the property name and the column string in step, not the field
        /// name.
        /// </summary>
        private int _lokalnoHladenje;
        private int _etaznoHladjenje;
        private int _centralnoHladenje;
        private int _nemaHladenje;
        private int _elektricnaHladjenje;
        private int _drugiHladenje;
        private string _strDrugiHladjenje = "";
        private int _nemaIzvorHladjenje;
        /// <summary>
        /// Ventilation flags, derived from the Ventilacija object that VentilacijaCollection
        /// returns for the zone, or 0 when it returns none.
        /// </summary>
        private int _prisilnaBezPovrata;
        private int _prisilnaSaPovratom;
        private int _prirodna;
        /// <summary>
        /// Renewable-source flags. The first four are derived from collections in derived mode;
        /// _drugiObnovljivi, its text and _nemaObnovljivihIzvora are stored only and come back
        /// unchanged whatever KorisnickiUnos holds.
        /// </summary>
        private int _dizalicaTopline;
        private int _solarni;
        private int _biomasa;
        private int _fotonapon;
        private int _drugiObnovljivi;
        private string _strDrugiObnovljivi = "";
        private int _nemaObnovljivihIzvora;
        /// <summary>
        /// Measured-flow answers, three for the BezMeh case and three for the SaMeh case. All six
        /// are stored only and have no link in code to each other or to any other flag.
        /// </summary>
        private int _daIzmjerenProtokBezMeh;
        private int _neIzmjerenProtokBezMeh;
        private int _nemaPodatakaIzmjerenProtokBezMeh;
        private int _daIzmjerenProtokSaMeh;
        private int _neIzmjerenProtokSaMeh;
        private int _nemaPodatakaIzmjerenProtokSaMeh;

        /// <summary>
        /// Built lazily by the PrimarnaEnergijaObjekta getter and recalculated on every access.
        /// </summary>
        private PrimarnaEnergijaObjekta _primarnaEnergijaObjekta = null;

        #endregion

        /// <summary>
        /// Loads an existing row. The table name has to be set before FillObject, and events come
        /// after the fields are filled.
        /// </summary>
        public TermotehnickiCertifikat(DbDataReader dr)
        {
            // SetupFields runs first so that CorrespondingTable and the "" text defaults are in
            // place before any loading code sees the object.
            SetupFields();

            // This constructor neither calls Read nor closes the reader, so the caller must
            // already have positioned it on the row to load and keeps ownership of it afterwards;
            // the id constructor below does both steps itself for the reader it opens. The loaded
            // object is also not added to TermotehnickiCertifikat_Collection here, unlike in the
            // zone constructor.
            FillObject(dr);

            SubscribeEvents();

            InitializeErrorList();
        }

        /// <summary>
        /// Creates a new row for the zone. The INSERT has to run before GetLastInsertedId, so that
        /// the id read back belongs to this row and not to some earlier insert.
        /// </summary>
        public TermotehnickiCertifikat(Zona zona)
        {
            // Runs before the INSERT is built, and also leaves the four text fields at "" for the
            // new row.
            SetupFields();

            // Assigned to the field, not through the Zona property, because the property setter
            // issues an UPDATE right away, and at this point the row does not exist yet and _id is
            // still 0, so that UPDATE would not reach this row.
            _zona = zona;

            // CreateSQLInsert needs CorrespondingTable, which SetupFields has already set.
            string sqlinsert = ManageDB.CreateSQLInsert(this);

            // KorisnickiUnos is still 0 when the row is inserted, so a new certificate starts with
            // its flag getters in derived mode and shows values worked out from the zone until
            // manual entry is switched on.
            ManageDB.ExecuteNonQuery(sqlinsert);

            // Setters called after this point issue UPDATEs, and those need a real Id to hit this
            // row.
            _id = ManageDB.GetLastInsertedId();

            // The object is registered only once it has its database id, so lookups by id find it.
            TermotehnickiCertifikat_Collection.Instance.Add(this);

            SubscribeEvents();

            InitializeErrorList();

            // Only a newly created certificate is validated straight away. The two loading
            // constructors skip this step.
            CheckObjectValidity();
        }

        /// <summary>
        /// Loads by id. If no row matches, every field keeps its default: 0, or "" for the text
        /// fields.
        /// </summary>
        public TermotehnickiCertifikat(int id)
        {
            // The SELECT text below is built from CorrespondingTable, so the table name has to be
            // in place before it.
            SetupFields();

            // Example: for id 42 the query asks for the row WHERE Id = '42'. The int is turned
            // into text by plain string concatenation.
            string sql = "SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + id + "'";

            // This constructor opens the reader itself, so it is also the one that closes it
            // below, unlike the reader constructor, which leaves closing to its caller.
            DbDataReader dr = ManageDB.GetDataReader(sql);

            // Only the first row is read, since Id is the primary key.
            if (dr.Read())
            {
                FillObject(dr);
            }

            // The reader is closed even when no row was found.
            dr.Close();

            // Called whether or not a row was found, so an object whose Id is still 0 also
            // finishes construction and is returned normally.
            SubscribeEvents();

            InitializeErrorList();
        }
        
        /// <summary>
        /// Deletes the database row of the object passed in. In-memory collections are not touched
        /// here.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            // CreateSQLDelete builds the statement from the object passed in, which need not be
            // this instance, and ExecuteNonQuery runs it at once.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));

            objectToDispose = null;
        }

		/// <summary>
		/// A fixed display name for this kind of object, supplied through the Logika override; it
		/// does not depend on the zone or on any stored field.
		/// </summary>
		public override string ObjectName
		{
			get { return "Termotehnički certifikat"; }
		}

		/// <summary>
		/// Sets the table name that every SQL builder call relies on. It runs first in every
		/// constructor.
		/// </summary>
		private void SetupFields()
        {
            CorrespondingTable = "V3_TermotehnickiCertifikati";

            // The text fields start as "" rather than null, so comparisons in the setters and the
            // stored column start from an empty string.
            _strDrugiGrijanje = "";
            _strDrugiPTV = "";
            _strDrugiHladjenje = "";
            _strDrugiObnovljivi = "";
        }

        /// <summary>
        /// Copies the reader's columns into the [DataBase] properties. Any exception goes on to the
        /// caller unchanged.
        /// </summary>
        protected void FillObject(DbDataReader dr)
        {
            // The bare rethrow keeps the original exception and its stack trace, so a failure in
            // InitializeObject stops the constructor that called FillObject and no object reaches
            // the caller.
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
        /// Left empty; present so every constructor keeps the same order of steps.
        /// </summary>
        private void SubscribeEvents()
        {

        }

        private void UnsubscribeEvents()
        {

        }

        #region "Object properties"

        /// <summary>
        /// Assigned from the database, after the INSERT or while loading. Unlike the other writable
        /// properties, its setter only assigns the field and issues no UPDATE, so changing Id in
        /// code does not move the row.
        /// </summary>
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        [DataBase(true)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Changing the zone writes only the IdZona column straight away.
        /// </summary>
        [Browsable(false)]
        public Zona Zona
        {
            get { return _zona; }
            set
            {
                // This setter has no change check, so assigning the same zone again still runs an
                // UPDATE of the IdZona column.
                _zona = value;

                // The field is assigned first, so the IdZona property that names this column
                // already returns the new zone's Id, or 0 for null, when the UPDATE is built.
                string strUpdate = ManageDB.CreateSQLUpdate(this, "IdZona");

                ManageDB.ExecuteNonQuery(strUpdate);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int IdZona
        {
            get
            {
                // A missing zone is reported as 0 instead of throwing, so IdZona can be read even
                // when Zona is null.
                if (Zona != null)
                {
                    return Zona.Id;
                }
                else
                {
                    return 0;
                }
            }
            // A value with no match in ZonaCollection gives a null Zona, and the Zona setter then
            // writes it.
            set
            {
                // Assigning IdZona always ends in an UPDATE through the Zona setter, even when the
                // value is unchanged. For example, assigning 7 links the zone that ZonaCollection
                // finds for 7 and writes its Id back to the row.
                Zona = ZonaCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Not stored; it is worked out again each time it is read.
        /// </summary>
        [DataBase(false)]
        [Browsable(false)]
        public PrimarnaEnergijaObjekta PrimarnaEnergijaObjekta
        {
            // Every derived energent flag reads this, so each such read pays for a full
            // recalculation.
            get
            {
                // The cached object is tied to the globally active zone. It is rebuilt when there
                // is none yet, when its zone is missing, or when the active zone has changed.
                if (_primarnaEnergijaObjekta == null || _primarnaEnergijaObjekta.AktivnaZona == null || _primarnaEnergijaObjekta.AktivnaZona != SharedGlobals.Instance.ActiveZona as Zona)
                {
                    // A new object replaces the old one, so nothing from the previous zone's
                    // calculation is carried over.
                    _primarnaEnergijaObjekta = new PrimarnaEnergijaObjekta();
                    // The zone comes from SharedGlobals, not from this certificate's Zona, so
                    // every energent-based flag describes whichever zone is globally active at the
                    // moment of the read, while the mode-text and collection flags use this
                    // object's Zona.
                    _primarnaEnergijaObjekta.AktivnaZona = SharedGlobals.Instance.ActiveZona as Zona;
                }

                // Runs on every read, so the lists below reflect the latest inputs.
                _primarnaEnergijaObjekta.AzurirajProracun();

                // While the active zone stays the same, later reads return this same instance,
                // recalculated in place by AzurirajProracun.
                return _primarnaEnergijaObjekta;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int KorisnickiUnos
        {
            // Returned as stored; this switch itself never derives anything.
            get { return _korisnickiUnos; }
            set
            {
                // Writes only on a real change, to avoid needless UPDATEs.
                if (_korisnickiUnos != value)
                {
                    // Switching modes copies nothing. Going from 0 to 1 makes the getters return
                    // the stored fields, which can differ from the values shown a moment earlier
                    // in derived mode; going back to 0 leaves those stored fields in the row.
                    _korisnickiUnos = value;

                    // Only the KorisnickiUnos column is written; the stored flags in the other
                    // columns stay as they were.
                    string strUpdate = ManageDB.CreateSQLUpdate(this, "KorisnickiUnos");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        /// <summary>
        /// Bool view of the manual-entry switch. Any nonzero value reads as true.
        /// </summary>
        [Browsable(false)]
        public bool CheckKorisnickiUnos
        {
            get
            {
                // Example: a stored 2 reads as true here. Assigning true afterwards still changes
                // it to 1 and issues one UPDATE, because the setter compares against 1, not
                // against truthiness.
                if (KorisnickiUnos == 0)
                {
                    return false;
                }

                return true;
            }
            // The bool is mapped to 0 or 1, and the int setter is called only when that differs,
            // so each real change causes exactly one UPDATE.
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (KorisnickiUnos != intNewValue)
                {
                    KorisnickiUnos = intNewValue;
                }
            }
        }

        /// <summary>
        /// In derived mode, Zona must not be null, because its heating mode is read directly.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int LokalnoGrijanje
        {
            // Derived from the zone's heating mode text, which is compared exactly, with case and
            // diacritics as written.
            get
            {
                // Every zone-derived getter starts with this branch, so while manual entry is on,
                // nothing from the zone or the calculations is read and Zona is not dereferenced.
                if (CheckKorisnickiUnos)
                {
                    return _lokalnoGrijanje;
                }
                else
                {
                    // Example: "Lokalno" gives 1, while "lokalno" or "Lokalno " with a trailing
                    // space gives 0, since string == compares ordinally.
                    if (Zona.strNacinGrijanja == "Lokalno")
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            // The setter always stores the field, even in derived mode. The stored value only
            // shows once manual entry is switched on.
            set
            {
                if (_lokalnoGrijanje != value)
                {
                    // The field changes before the UPDATE is built, so the new value is already in
                    // place when CreateSQLUpdate runs.
                    _lokalnoGrijanje = value;

                    // Only the LokalnoGrijanje column is named, so a change to this flag never
                    // rewrites other columns of the row.
                    string strUpdate = ManageDB.CreateSQLUpdate(this, "LokalnoGrijanje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        /// <summary>
        /// Each Check* property below follows this pattern. Any nonzero int reads as true, and
        /// setting it writes 0 or 1 through the int property.
        /// </summary>
        [Browsable(false)]
        public bool CheckLokalnoGrijanje
        {
            get
            {
                // In derived mode this reads the zone-based value, so a bound checkbox shows what
                // the zone implies even when _lokalnoGrijanje holds something else.
                if (LokalnoGrijanje == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                // The comparison goes through the getter, which in derived mode returns the
                // zone-based value. If the zone already gives 1, setting true writes nothing and
                // the field keeps its old content. If the zone gives 0, setting true stores 1, yet
                // the getter keeps returning 0 until KorisnickiUnos becomes nonzero.
                if (LokalnoGrijanje != intNewValue)
                {
                    LokalnoGrijanje = intNewValue;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int EtaznoGrijanje
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _etaznoGrijanje;
                }
                else
                {
                    // Matches only "Etažno" with the ž; a text spelled "Etazno" gives 0.
                    if (Zona.strNacinGrijanja == "Etažno")
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            set
            {
                if (_etaznoGrijanje != value)
                {
                    _etaznoGrijanje = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "EtaznoGrijanje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckEtaznoGrijanje
        {
            get
            {
                // Reading this bool in derived mode goes through EtaznoGrijanje and so
                // dereferences Zona as well.
                if (EtaznoGrijanje == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                // In derived mode this compares against the zone-based value, so with
                // strNacinGrijanja "Etažno" setting true changes nothing in the database.
                if (EtaznoGrijanje != intNewValue)
                {
                    EtaznoGrijanje = intNewValue;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int CentralnoGrijanje
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _centralnoGrijanje;
                }
                else
                {
                    // Central heating is also flagged when the zone uses a district source
                    // ("Daljinski izvor"), so both modes tick the same box.
                    if (Zona.strNacinGrijanja == "Centralno" || Zona.strNacinGrijanja == "Daljinski izvor")
                    {
                        // Example: "Centralno" and "Daljinski izvor" both give 1, while "Etažno"
                        // and "Lokalno" give 0.
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            set
            {
                if (_centralnoGrijanje != value)
                {
                    _centralnoGrijanje = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "CentralnoGrijanje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckCentralnoGrijanje
        {
            get
            {
                // Reads true for "Daljinski izvor" as well, through the derived getter.
                if (CentralnoGrijanje == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                // With manual entry off, setting false while the zone is "Daljinski izvor" passes
                // 0 to the int setter. That setter writes only if _centralnoGrijanje was not
                // already 0, and the property still reads true from the zone afterwards.
                if (CentralnoGrijanje != intNewValue)
                {
                    CentralnoGrijanje = intNewValue;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int NemaNacinGrijanja
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _nemaNacinGrijanja;
                }
                else
                {
                    // Flagged only for the exact text "Nema grijanja". Any other or unknown mode
                    // leaves every heating-mode flag at 0.
                    if (Zona.strNacinGrijanja == "Nema grijanja")
                    {
                        return 1;
                    }
                    else
                    {
                        // Across the four heating-mode flags each of the five recognised texts
                        // sets exactly one, with "Centralno" and "Daljinski izvor" both landing on
                        // CentralnoGrijanje.
                        return 0;
                    }
                }
            }
            set
            {
                // Stored independently of the three other heating-mode fields. Nothing here clears
                // them when this one is set, so in manual mode several of them can be 1 at once.
                if (_nemaNacinGrijanja != value)
                {
                    _nemaNacinGrijanja = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "NemaNacinGrijanja");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckNemaNacinGrijanja
        {
            get
            {
                if (NemaNacinGrijanja == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (NemaNacinGrijanja != intNewValue)
                {
                    NemaNacinGrijanja = intNewValue;
                }
            }
        }

        /// <summary>
        /// Hot-water modes are matched against Zona.strNacinGrijanjaPTV. At most one of the mode
        /// flags is 1 in derived mode.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int LokalnoPTV
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _lokalnoPTV;
                }
                else
                {
                    // Compares strNacinGrijanjaPTV, not strNacinGrijanja, so a zone heated
                    // "Lokalno" whose hot-water text is "Centralno" gives 0 here and 1 in
                    // LokalnoGrijanje.
                    if (Zona.strNacinGrijanjaPTV == "Lokalno")
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            set
            {
                if (_lokalnoPTV != value)
                {
                    _lokalnoPTV = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "LokalnoPTV");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckLokalnoPTV
        {
            get
            {
                if (LokalnoPTV == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                // Example in derived mode with hot-water text "Lokalno": setting false passes 0 to
                // LokalnoPTV, which writes only if _lokalnoPTV was nonzero, and the property still
                // reads true from the zone.
                if (LokalnoPTV != intNewValue)
                {
                    LokalnoPTV = intNewValue;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int CentralnoPTV
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _centralnoPTV;
                }
                else
                {
                    // Unlike CentralnoGrijanje, "Daljinski izvor" is not accepted here; only the
                    // exact text "Centralno" gives 1.
                    if (Zona.strNacinGrijanjaPTV == "Centralno")
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            set
            {
                if (_centralnoPTV != value)
                {
                    _centralnoPTV = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "CentralnoPTV");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckCentralnoPTV
        {
            get
            {
                if (CentralnoPTV == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (CentralnoPTV != intNewValue)
                {
                    CentralnoPTV = intNewValue;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int SpremnikPTV
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _spremnikPTV;
                }
                else
                {
                    // A hot-water text of "Spremnik" gives 1 here and 0 in LokalnoPTV,
                    // CentralnoPTV and ProtocnoPTV, since each compares the same single text
                    // against its own value.
                    if (Zona.strNacinGrijanjaPTV == "Spremnik")
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            set
            {
                if (_spremnikPTV != value)
                {
                    // As in the other mode setters, nothing clears the sibling hot-water mode
                    // fields when this one is set to 1.
                    _spremnikPTV = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "SpremnikPTV");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckSpremnikPTV
        {
            get
            {
                if (SpremnikPTV == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (SpremnikPTV != intNewValue)
                {
                    SpremnikPTV = intNewValue;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int ProtocnoPTV
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _protocnoPTV;
                }
                else
                {
                    // The text must contain the č of "Protočno"; "Protocno" gives 0.
                    if (Zona.strNacinGrijanjaPTV == "Protočno")
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            set
            {
                if (_protocnoPTV != value)
                {
                    _protocnoPTV = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "ProtocnoPTV");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckProtocnoPTV
        {
            get
            {
                if (ProtocnoPTV == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (ProtocnoPTV != intNewValue)
                {
                    ProtocnoPTV = intNewValue;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int NemaNacinPTV
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _nemaNacinPTV;
                }
                else
                {
                    // The text differs from the heating one: it must be "Nema grijanja PTV".
                    if (Zona.strNacinGrijanjaPTV == "Nema grijanja PTV")
                    {
                        return 1;
                    }
                    else
                    {
                        // An empty or unrecognised hot-water text gives 0 here and in all four
                        // other PTV mode flags, so none of the five is set.
                        return 0;
                    }
                }
            }
            set
            {
                if (_nemaNacinPTV != value)
                {
                    _nemaNacinPTV = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "NemaNacinPTV");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckNemaNacinPTV
        {
            get
            {
                if (NemaNacinPTV == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (NemaNacinPTV != intNewValue)
                {
                    NemaNacinPTV = intNewValue;
                }
            }
        }

        /// <summary>
        /// Always taken from the stored field. It has no derived value and ignores KorisnickiUnos.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int GodinaGenGrijanje
        {
            // The same value comes back whether KorisnickiUnos is 0 or not.
            get { return _godinaGenGrijanje; }
            set
            {
                // Only this setter changes the column. There is no zone-based fallback, so a new
                // certificate reads 0 until a value is assigned.
                if (_godinaGenGrijanje != value)
                {
                    _godinaGenGrijanje = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "GodinaGenGrijanje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckGodinaGenGrijanje
        {
            get
            {
                if (GodinaGenGrijanje == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (GodinaGenGrijanje != intNewValue)
                {
                    GodinaGenGrijanje = intNewValue;
                }
            }
        }

        /// <summary>
        /// Derived as 1 when any energent line for this zone is used for space heating and is the
        /// gas energent. The search stops at the first match.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int PlinGrijanje
        {
            get
            {
                // While manual entry is on this returns before PrimarnaEnergijaObjekta is touched,
                // so no recalculation runs.
                if (CheckKorisnickiUnos)
                {
                    return _plinGrijanje;
                }
                else
                {
                    // Starts at 0, so an empty energent list, or one without a gas line for space
                    // heating, gives 0.
                    int temp = 0;
                    // The property read runs AzurirajProracun once before the loop starts; the
                    // loop then walks the list of the globally active zone.
                    foreach(PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        // Find is called once per line, so the energent catalogue is searched
                        // again for each entry. Identity is by reference, so the result must be
                        // the catalogue instance.
                        if (ppe.IsEnergentGrijanjeProstora && ppe.Energent == PrimarnaEnergijaEnergentCollection.Instance.Find("IsPlin", 1))
                        {
                            temp = 1;
                            // Stops at the first gas line, so two gas heating lines give the same
                            // 1 as one.
                            break;
                        }
                    }
                    return temp;
                }
            }
            set
            {
                if (_plinGrijanje != value)
                {
                    // While manual entry is off, the getter ignores this stored value even though
                    // the UPDATE has already written it.
                    _plinGrijanje = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "PlinGrijanje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckPlinGrijanje
        {
            get
            {
                // Goes through PlinGrijanje, so in derived mode every read of this bool
                // recalculates the primary energy and scans the energent list again.
                if (PlinGrijanje == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                // In derived mode, setting true while a gas heating line exists writes nothing,
                // because the getter already returns 1.
                if (PlinGrijanje != intNewValue)
                {
                    PlinGrijanje = intNewValue;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int UNPGrijanje
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _unpGrijanje;
                }
                else
                {
                    // The same search as PlinGrijanje, keyed on the catalogue entry found for
                    // IsUNP.
                    int temp = 0;
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        if (ppe.IsEnergentGrijanjeProstora && ppe.Energent == PrimarnaEnergijaEnergentCollection.Instance.Find("IsUNP", 1))
                        {
                            temp = 1;
                            break;
                        }
                    }
                    return temp;
                }
            }
            set
            {
                if (_unpGrijanje != value)
                {
                    _unpGrijanje = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "UNPGrijanje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckUNPGrijanje
        {
            get
            {
                if (UNPGrijanje == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (UNPGrijanje != intNewValue)
                {
                    UNPGrijanje = intNewValue;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int LozivoUljeGrijanje
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _lozivoUljeGrijanje;
                }
                else
                {
                    int temp = 0;
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        // Example: lines [gas for space heating, oil only for hot water] give 0
                        // here, because the oil line lacks IsEnergentGrijanjeProstora.
                        if (ppe.IsEnergentGrijanjeProstora && ppe.Energent == PrimarnaEnergijaEnergentCollection.Instance.Find("IsLozivoUlje", 1))
                        {
                            temp = 1;
                            break;
                        }
                    }
                    // Example: a catalogue entry found for IsLozivoUlje that no space-heating line
                    // uses gives 0.
                    return temp;
                }
            }
            set
            {
                if (_lozivoUljeGrijanje != value)
                {
                    _lozivoUljeGrijanje = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "LozivoUljeGrijanje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckLozivoUljeGrijanje
        {
            get
            {
                if (LozivoUljeGrijanje == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (LozivoUljeGrijanje != intNewValue)
                {
                    LozivoUljeGrijanje = intNewValue;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int ElektricnaGrijanje
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _elektricnaGrijanje;
                }
                else
                {
                    int temp = 0;
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        // An electricity line used only for cooling leaves this at 0;
                        // ElektricnaHladjenje reads the cooling marker instead.
                        if (ppe.IsEnergentGrijanjeProstora && ppe.Energent == PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1))
                        {
                            temp = 1;
                            break;
                        }
                    }
                    return temp;
                }
            }
            set
            {
                if (_elektricnaGrijanje != value)
                {
                    _elektricnaGrijanje = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "ElektricnaGrijanje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckElektricnaGrijanje
        {
            get
            {
                // In derived mode this bool stays true while any space-heating line uses the
                // electricity entry, whatever is stored.
                if (ElektricnaGrijanje == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (ElektricnaGrijanje != intNewValue)
                {
                    ElektricnaGrijanje = intNewValue;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int DrvoGrijanje
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _drvoGrijanje;
                }
                else
                {
                    int temp = 0;
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        // Uses the IsOgrjevno catalogue entry, while DrvnaGrijanje below uses
                        // IsDrvnaBiomasa; each flag is tested against its own entry.
                        if (ppe.IsEnergentGrijanjeProstora && ppe.Energent == PrimarnaEnergijaEnergentCollection.Instance.Find("IsOgrjevno", 1))
                        {
                            temp = 1;
                            break;
                        }
                    }
                    return temp;
                }
            }
            set
            {
                if (_drvoGrijanje != value)
                {
                    _drvoGrijanje = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "DrvoGrijanje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckDrvoGrijanje
        {
            get
            {
                if (DrvoGrijanje == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (DrvoGrijanje != intNewValue)
                {
                    DrvoGrijanje = intNewValue;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int DrvnaGrijanje
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _drvnaGrijanje;
                }
                else
                {
                    int temp = 0;
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        // Example: a space-heating line for the IsDrvnaBiomasa energent gives 1
                        // here and is not counted under DrugiGrijanje, whose exclusions include
                        // the same entry.
                        if (ppe.IsEnergentGrijanjeProstora && ppe.Energent == PrimarnaEnergijaEnergentCollection.Instance.Find("IsDrvnaBiomasa", 1))
                        {
                            temp = 1;
                            break;
                        }
                    }
                    return temp;
                }
            }
            set
            {
                if (_drvnaGrijanje != value)
                {
                    _drvnaGrijanje = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "DrvnaGrijanje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckDrvnaGrijanje
        {
            get
            {
                if (DrvnaGrijanje == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (DrvnaGrijanje != intNewValue)
                {
                    DrvnaGrijanje = intNewValue;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int DaljinskoGrijanje
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _daljinskoGrijanje;
                }
                else
                {
                    int temp = 0;
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        // Based on energents and independent of the mode text. A zone whose
                        // strNacinGrijanja is "Daljinski izvor" but that has no IsDaljinsko
                        // heating line reads 0 here while CentralnoGrijanje reads 1.
                        if (ppe.IsEnergentGrijanjeProstora && ppe.Energent == PrimarnaEnergijaEnergentCollection.Instance.Find("IsDaljinsko", 1))
                        {
                            temp = 1;
                            break;
                        }
                    }
                    return temp;
                }
            }
            set
            {
                if (_daljinskoGrijanje != value)
                {
                    _daljinskoGrijanje = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "DaljinskoGrijanje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckDaljinskoGrijanje
        {
            get
            {
                if (DaljinskoGrijanje == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (DaljinskoGrijanje != intNewValue)
                {
                    DaljinskoGrijanje = intNewValue;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int DrugiGrijanje
        {
            get
            {
                // Returns the stored flag, which need not agree with strDrugiGrijanje when both
                // were entered by hand.
                if (CheckKorisnickiUnos)
                {
                    return _drugiGrijanje;
                }
                else
                {
                    int temp = 0;
                    // Because && short-circuits, a line stops being tested at the first excluded
                    // entry it equals. A line not marked for space heating costs no Find, a gas
                    // line costs one, and an energent outside the seven costs all seven.
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        // "Other" means any space-heating energent outside the seven categories
                        // that have their own flags. This list must match the single-energent
                        // getters, or a source could be counted twice or not at all.
                        if (ppe.IsEnergentGrijanjeProstora && 
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsPlin", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsUNP", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsLozivoUlje", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsDaljinsko", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsOgrjevno", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsDrvnaBiomasa", 1))
                        {
                            temp = 1;
                            // One match is enough for the flag; strDrugiGrijanje below goes on to
                            // collect every matching name.
                            break;
                        }
                    }
                    // Example: lines [gas heating, oil heating] give 0; adding a heating line for
                    // any energent outside the seven gives 1.
                    return temp;
                }
            }
            set
            {
                if (_drugiGrijanje != value)
                {
                    _drugiGrijanje = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "DrugiGrijanje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckDrugiGrijanje
        {
            get
            {
                if (DrugiGrijanje == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (DrugiGrijanje != intNewValue)
                {
                    DrugiGrijanje = intNewValue;
                }
            }
        }

        /// <summary>
        /// The derived text lists the names of the "other" heating energents, in list order, joined
        /// by ", ". For example, two matches named A and B give "A, B". With no match it is "".
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public string strDrugiGrijanje
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    // Manual mode returns the stored text as entered, with no check that it agrees
                    // with DrugiGrijanje.
                    return _strDrugiGrijanje;
                }
                else
                {
                    // dodaj becomes true after the first name is added and stays true for the rest
                    // of the loop.
                    bool dodaj = false;
                    String temp = "";
                    // Unlike DrugiGrijanje there is no break. Each matching line adds its name, so
                    // two lines with the same energent named X give "X, X".
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        if (ppe.IsEnergentGrijanjeProstora &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsPlin", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsUNP", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsLozivoUlje", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsDaljinsko", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsOgrjevno", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsDrvnaBiomasa", 1))
                        {
                            // The separator goes in front of every name but the first, so there is
                            // no leading or trailing comma.
                            temp += (dodaj == false ? "" : ", ") + ppe.Energent.Naziv;
                            dodaj = true;
                        }
                    }
                    // With no matching line temp is never extended, so "" comes back whenever
                    // DrugiGrijanje reads 0.
                    return temp;
                }
            }
            set
            {
                // The check uses ordinal string inequality, so a change of case alone counts as a
                // change and is written; null and "" also count as different.
                if (_strDrugiGrijanje != value)
                {
                    _strDrugiGrijanje = value;

                    // The column name carries the lower-case str prefix, as the property does.
                    string strUpdate = ManageDB.CreateSQLUpdate(this, "strDrugiGrijanje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int PlinPTV
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _plinPTV;
                }
                else
                {
                    int temp = 0;
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        // Hot-water flags test IsEnergentGrijanjePTV instead of the space-heating
                        // marker. Otherwise each one mirrors its heating counterpart.
                        if (ppe.IsEnergentGrijanjePTV && ppe.Energent == PrimarnaEnergijaEnergentCollection.Instance.Find("IsPlin", 1))
                        {
                            temp = 1;
                            // Example: one gas line marked for hot water but not for space heating
                            // gives 1 here and 0 in PlinGrijanje.
                            break;
                        }
                    }
                    return temp;
                }
            }
            set
            {
                if (_plinPTV != value)
                {
                    _plinPTV = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "PlinPTV");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckPlinPTV
        {
            get
            {
                if (PlinPTV == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (PlinPTV != intNewValue)
                {
                    PlinPTV = intNewValue;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int UNPPTV
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _unpPTV;
                }
                else
                {
                    // An empty energent list gives 0 here and in every other PTV energent flag,
                    // and 1 in NemaPTV.
                    int temp = 0;
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        if (ppe.IsEnergentGrijanjePTV && ppe.Energent == PrimarnaEnergijaEnergentCollection.Instance.Find("IsUNP", 1))
                        {
                            temp = 1;
                            break;
                        }
                    }
                    return temp;
                }
            }
            set
            {
                if (_unpPTV != value)
                {
                    _unpPTV = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "UNPPTV");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckUNPPTV
        {
            get
            {
                if (UNPPTV == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (UNPPTV != intNewValue)
                {
                    UNPPTV = intNewValue;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int LozivoUljePTV
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _lozivoUljePTV;
                }
                else
                {
                    int temp = 0;
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        // An oil line serving both heating and hot water sets this and
                        // LozivoUljeGrijanje together, because each flag tests one marker on the
                        // same line.
                        if (ppe.IsEnergentGrijanjePTV && ppe.Energent == PrimarnaEnergijaEnergentCollection.Instance.Find("IsLozivoUlje", 1))
                        {
                            temp = 1;
                            break;
                        }
                    }
                    return temp;
                }
            }
            set
            {
                if (_lozivoUljePTV != value)
                {
                    _lozivoUljePTV = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "LozivoUljePTV");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckLozivoUljePTV
        {
            get
            {
                if (LozivoUljePTV == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (LozivoUljePTV != intNewValue)
                {
                    LozivoUljePTV = intNewValue;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int ElektricnaPTV
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _elektricnaPTV;
                }
                else
                {
                    int temp = 0;
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        // Electricity used for hot water and for cooling is reported separately:
                        // this flag reads only IsEnergentGrijanjePTV, and ElektricnaHladjenje only
                        // IsEnergentHladjenje.
                        if (ppe.IsEnergentGrijanjePTV && ppe.Energent == PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1))
                        {
                            temp = 1;
                            break;
                        }
                    }
                    return temp;
                }
            }
            set
            {
                if (_elektricnaPTV != value)
                {
                    _elektricnaPTV = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "ElektricnaPTV");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckElektricnaPTV
        {
            get
            {
                if (ElektricnaPTV == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (ElektricnaPTV != intNewValue)
                {
                    ElektricnaPTV = intNewValue;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int DrvoPTV
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _drvoPTV;
                }
                else
                {
                    int temp = 0;
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        // Uses the IsOgrjevno entry, as DrvoGrijanje does, so the wood flags for
                        // heating and hot water are tested against the same catalogue object.
                        if (ppe.IsEnergentGrijanjePTV && ppe.Energent == PrimarnaEnergijaEnergentCollection.Instance.Find("IsOgrjevno", 1))
                        {
                            temp = 1;
                            break;
                        }
                    }
                    return temp;
                }
            }
            set
            {
                if (_drvoPTV != value)
                {
                    _drvoPTV = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "DrvoPTV");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckDrvoPTV
        {
            get
            {
                if (DrvoPTV == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (DrvoPTV != intNewValue)
                {
                    DrvoPTV = intNewValue;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int DrvnaPTV
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _drvnaPTV;
                }
                else
                {
                    int temp = 0;
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        // Example: a hot-water line for the IsDrvnaBiomasa energent gives 1 here
                        // and is kept out of DrugiPTV and strDrugiPTV by their exclusions.
                        if (ppe.IsEnergentGrijanjePTV && ppe.Energent == PrimarnaEnergijaEnergentCollection.Instance.Find("IsDrvnaBiomasa", 1))
                        {
                            temp = 1;
                            break;
                        }
                    }
                    return temp;
                }
            }
            set
            {
                if (_drvnaPTV != value)
                {
                    _drvnaPTV = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "DrvnaPTV");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckDrvnaPTV
        {
            get
            {
                if (DrvnaPTV == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (DrvnaPTV != intNewValue)
                {
                    DrvnaPTV = intNewValue;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int DaljinskoPTV
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _daljinskoPTV;
                }
                else
                {
                    int temp = 0;
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        // None of the hot-water mode texts checked above names a district source,
                        // so this flag rests only on IsDaljinsko lines marked for hot water.
                        if (ppe.IsEnergentGrijanjePTV && ppe.Energent == PrimarnaEnergijaEnergentCollection.Instance.Find("IsDaljinsko", 1))
                        {
                            temp = 1;
                            break;
                        }
                    }
                    return temp;
                }
            }
            set
            {
                if (_daljinskoPTV != value)
                {
                    _daljinskoPTV = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "DaljinskoPTV");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckDaljinskoPTV
        {
            get
            {
                if (DaljinskoPTV == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (DaljinskoPTV != intNewValue)
                {
                    DaljinskoPTV = intNewValue;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int DrugiPTV
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _drugiPTV;
                }
                else
                {
                    int temp = 0;
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        // Uses the same seven exclusions as DrugiGrijanje, so the two groups stay
                        // consistent.
                        if (ppe.IsEnergentGrijanjePTV &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsPlin", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsUNP", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsLozivoUlje", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsDaljinsko", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsOgrjevno", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsDrvnaBiomasa", 1))
                        {
                            temp = 1;
                            break;
                        }
                    }
                    // Example: a hot-water line for an energent outside the seven gives 1 here
                    // even when DrugiGrijanje is 0, because only the hot-water marker is tested.
                    return temp;
                }
            }
            set
            {
                if (_drugiPTV != value)
                {
                    _drugiPTV = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "DrugiPTV");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckDrugiPTV
        {
            get
            {
                if (DrugiPTV == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (DrugiPTV != intNewValue)
                {
                    DrugiPTV = intNewValue;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public string strDrugiPTV
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _strDrugiPTV;
                }
                else
                {
                    // The same accumulation as strDrugiGrijanje: dodaj turns true after the first
                    // name, and no break is taken.
                    bool dodaj = false;
                    String temp = "";
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        if (ppe.IsEnergentGrijanjePTV &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsPlin", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsUNP", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsLozivoUlje", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsDaljinsko", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsOgrjevno", 1) &&
                            ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsDrvnaBiomasa", 1))
                        {
                            // Names appear in list order. An energent serving both heating and hot
                            // water is listed both in strDrugiGrijanje and in this text.
                            temp += (dodaj == false ? "" : ", ") + ppe.Energent.Naziv;
                            dodaj = true;
                        }
                    }
                    // Example: hot-water lines for energents named A and B, both outside the
                    // seven, give "A, B"; with only gas and electricity lines the result is "".
                    return temp;
                }
            }
            set
            {
                // The same ordinal change check as the other text setters; a value equal to the
                // stored text causes no UPDATE.
                if (_strDrugiPTV != value)
                {
                    _strDrugiPTV = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "strDrugiPTV");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        /// <summary>
        /// An inverted flag. In derived mode it is 1 only when no energent line serves hot water,
        /// including when the list is empty.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int NemaPTV
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _nemaPTV;
                }
                else
                {
                    int temp = 0;
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        // Any energent counts here. Example: one line marked only for space
                        // heating gives 1, since no hot-water line exists.
                        if (ppe.IsEnergentGrijanjePTV)
                        {
                            temp = 1;
                            // The first hot-water line settles the answer, so the loop stops
                            // there.
                            break;
                        }
                    }
                    // Inverts "found", so an empty list gives 1.
                    return (temp == 1) ? 0 : 1; 
                }
            }
            set
            {
                if (_nemaPTV != value)
                {
                    // The stored value is independent of the PTV energent fields; nothing keeps it
                    // at 0 when one of them is 1.
                    _nemaPTV = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "NemaPTV");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckNemaPTV
        {
            get
            {
                if (NemaPTV == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (NemaPTV != intNewValue)
                {
                    NemaPTV = intNewValue;
                }
            }
        }

        /// <summary>
        /// Inverted like NemaPTV. It is 1 when no energent line serves space heating.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int NemaIzvorGrijanje
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _nemaIzvorGrijanje;
                }
                else
                {
                    // Example: lines [electricity for cooling only] give 1 here and 0 in
                    // NemaIzvorHladjenje.
                    int temp = 0;
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        if (ppe.IsEnergentGrijanjeProstora)
                        {
                            temp = 1;
                            break;
                        }
                    }
                    // Every heating line either matches one of the seven listed energents or falls
                    // under DrugiGrijanje. So in derived mode this is 1 exactly when those eight
                    // heating energent flags are all 0.
                    return (temp == 1) ? 0 : 1;
                }
            }
            set
            {
                if (_nemaIzvorGrijanje != value)
                {
                    // Stored independently of the heating energent fields; in manual mode this can
                    // be 1 alongside a heating energent flag.
                    _nemaIzvorGrijanje = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "NemaIzvorGrijanje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckNemaIzvorGrijanje
        {
            get
            {
                if (NemaIzvorGrijanje == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (NemaIzvorGrijanje != intNewValue)
                {
                    NemaIzvorGrijanje = intNewValue;
                }
            }
        }

        /// <summary>
        /// Inverted. It is 1 when no energent line serves cooling.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int NemaIzvorHladjenje
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _nemaIzvorHladjenje;
                }
                else
                {
                    // Every cooling line falls under ElektricnaHladjenje or DrugiHladjenje, so in
                    // derived mode this is 1 exactly when both of those are 0.
                    int temp = 0;
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        if (ppe.IsEnergentHladjenje)
                        {
                            temp = 1;
                            break;
                        }
                    }
                    return (temp == 1) ? 0 : 1;
                }
            }
            set
            {
                if (_nemaIzvorHladjenje != value)
                {
                    _nemaIzvorHladjenje = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "NemaIzvorHladjenje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckNemaIzvorHladjenje
        {
            get
            {
                if (NemaIzvorHladjenje == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (NemaIzvorHladjenje != intNewValue)
                {
                    NemaIzvorHladjenje = intNewValue;
                }
            }
        }

        /// <summary>
        /// Stored only; there is no derived value.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int NemaObnovljivihIzvora
        {
            // Stored only, so this value comes back unchanged in both modes.
            get { return _nemaObnovljivihIzvora; }
            set
            {
                // Not cleared when DizalicaTopline, Solarni, Biomasa or Fotonapon derive to 1; the
                // stored value stands on its own.
                if (_nemaObnovljivihIzvora != value)
                {
                    _nemaObnovljivihIzvora = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "NemaObnovljivihIzvora");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckNemaObnovljivihIzvora
        {
            get
            {
                if (NemaObnovljivihIzvora == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                // The getter is stored-only, so this comparison is against the stored field in
                // both modes, unlike the zone-derived flags.
                if (NemaObnovljivihIzvora != intNewValue)
                {
                    NemaObnovljivihIzvora = intNewValue;
                }
            }
        }

        /// <summary>
        /// Cooling modes are matched against Zona.strNacinHladjenja, just as heating modes are.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int LokalnoHladjenje
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _lokalnoHladenje;
                }
                else
                {
                    // Example: a zone heated "Lokalno" and cooled "Centralno" gives 1 in
                    // LokalnoGrijanje and 0 here.
                    if (Zona.strNacinHladjenja == "Lokalno")
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            set
            {
                if (_lokalnoHladenje != value)
                {
                    _lokalnoHladenje = value;

                    // The column is named LokalnoHladjenje while the field is _lokalnoHladenje;
                    // the property name is what gets passed.
                    string strUpdate = ManageDB.CreateSQLUpdate(this, "LokalnoHladjenje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckLokalnoHladjenje
        {
            get
            {
                if (LokalnoHladjenje == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (LokalnoHladjenje != intNewValue)
                {
                    LokalnoHladjenje = intNewValue;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int EtaznoHladjenje
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _etaznoHladjenje;
                }
                else
                {
                    // Matches "Etažno" exactly, as the heating counterpart does.
                    if (Zona.strNacinHladjenja == "Etažno")
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            set
            {
                if (_etaznoHladjenje != value)
                {
                    _etaznoHladjenje = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "EtaznoHladjenje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckEtaznoHladjenje
        {
            get
            {
                if (EtaznoHladjenje == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (EtaznoHladjenje != intNewValue)
                {
                    EtaznoHladjenje = intNewValue;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int CentralnoHladjenje
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _centralnoHladenje;
                }
                else
                {
                    // Here too a district source counts as central.
                    if (Zona.strNacinHladjenja == "Centralno" || Zona.strNacinHladjenja == "Daljinski izvor")
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            set
            {
                if (_centralnoHladenje != value)
                {
                    _centralnoHladenje = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "CentralnoHladjenje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckCentralnoHladjenje
        {
            get
            {
                if (CentralnoHladjenje == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                // Example in derived mode: a zone cooled "Daljinski izvor" reads true, and setting
                // true again writes nothing.
                if (CentralnoHladjenje != intNewValue)
                {
                    CentralnoHladjenje = intNewValue;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int NemaHladjenje
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _nemaHladenje;
                }
                else
                {
                    // The exact text "Nema hlađenja" is needed, including the đ.
                    if (Zona.strNacinHladjenja == "Nema hlađenja")
                    {
                        return 1;
                    }
                    else
                    {
                        // An empty or unknown cooling text leaves all four cooling-mode flags at
                        // 0.
                        return 0;
                    }
                }
            }
            set
            {
                if (_nemaHladenje != value)
                {
                    _nemaHladenje = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "NemaHladjenje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckNemaHladjenje
        {
            get
            {
                if (NemaHladjenje == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (NemaHladjenje != intNewValue)
                {
                    NemaHladjenje = intNewValue;
                }
            }
        }

        /// <summary>
        /// Electricity is the only cooling energent with its own flag. Any other cooling energent
        /// counts under DrugiHladjenje.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int ElektricnaHladjenje
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _elektricnaHladjenje;
                }
                else
                {
                    int temp = 0;
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        // Example: an electricity line marked for cooling gives 1; an electricity
                        // line used only for heating gives 0.
                        if (ppe.IsEnergentHladjenje && ppe.Energent == PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1))
                        {
                            temp = 1;
                            break;
                        }
                    }
                    return temp;
                }
            }
            set
            {
                if (_elektricnaHladjenje != value)
                {
                    _elektricnaHladjenje = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "ElektricnaHladjenje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckElektricnaHladjenje
        {
            get
            {
                if (ElektricnaHladjenje == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (ElektricnaHladjenje != intNewValue)
                {
                    ElektricnaHladjenje = intNewValue;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int DrugiHladjenje
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _drugiHladenje;
                }
                else
                {
                    int temp = 0;
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        // The only exclusion here is electricity, unlike the seven used for
                        // heating and hot water.
                        if (ppe.IsEnergentHladjenje && ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1))
                        {
                            // Example: a gas line marked for cooling gives 1 here, since gas has
                            // no cooling flag of its own.
                            temp = 1;
                            break;
                        }
                    }
                    // ElektricnaHladjenje and this flag can both be 1 at once when the zone has
                    // cooling lines of both kinds.
                    return temp;
                }
            }
            set
            {
                if (_drugiHladenje != value)
                {
                    _drugiHladenje = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "DrugiHladjenje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckDrugiHladjenje
        {
            get
            {
                if (DrugiHladjenje == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (DrugiHladjenje != intNewValue)
                {
                    DrugiHladjenje = intNewValue;
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public string strDrugiHladjenje
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _strDrugiHladjenje;
                }
                else
                {
                    // dodaj works as in strDrugiGrijanje and places ", " only between names.
                    bool dodaj = false;
                    String temp = "";
                    foreach (PrimarnaPoEnergentima ppe in PrimarnaEnergijaObjekta.PrimarnaPoEnergentimaZonaList)
                    {
                        // Joined by ", " in the same way as strDrugiGrijanje.
                        if (ppe.IsEnergentHladjenje && ppe.Energent != PrimarnaEnergijaEnergentCollection.Instance.Find("IsElektricna", 1))
                        {
                            temp += (dodaj == false ? "" : ", ") + ppe.Energent.Naziv;
                            dodaj = true;
                        }
                    }
                    // Example: cooling lines for electricity and for an energent named A give "A";
                    // electricity is never named here.
                    return temp;
                }
            }
            set
            {
                if (_strDrugiHladjenje != value)
                {
                    _strDrugiHladjenje = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "strDrugiHladjenje");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        /// <summary>
        /// In derived mode this is 1 only when the zone has ventilation with mechanical ventilation
        /// marked present and a heat-recovery efficiency of exactly 0.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int PrisilnaBezPovrata
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _prisilnaBezPovrata;
                }
                else
                {
                    // If the zone has no ventilation object, the result is 0.
                    Ventilacija Ventilacija = VentilacijaCollection.Instance.GetObjectByZone(Zona);
                    if (Ventilacija != null)
                    {
                        // All three tests must hold. A MehanickaVentilacija that is null, not
                        // marked present by ChkPrisutnaBool, or has any Eta_hru other than 0 gives
                        // 0; the null test comes first, so the other two are never read on a null
                        // object.
                        if (Ventilacija.MehanickaVentilacija != null && Ventilacija.MehanickaVentilacija.ChkPrisutnaBool && Ventilacija.MehanickaVentilacija.Eta_hru == 0)
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            set
            {
                if (_prisilnaBezPovrata != value)
                {
                    _prisilnaBezPovrata = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "PrisilnaBezPovrata");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckPrisilnaBezPovrata
        {
            get
            {
                // Reading this bool in derived mode performs the ventilation lookup each time.
                if (PrisilnaBezPovrata == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (PrisilnaBezPovrata != intNewValue)
                {
                    PrisilnaBezPovrata = intNewValue;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int PrisilnaSaPovratom
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _prisilnaSaPovratom;
                }
                else
                {
                    // Looks the zone up again instead of sharing the object found by
                    // PrisilnaBezPovrata, so each getter pays for its own search.
                    Ventilacija Ventilacija = VentilacijaCollection.Instance.GetObjectByZone(Zona);
                    if (Ventilacija != null)
                    {
                        // The counterpart of PrisilnaBezPovrata: any Eta_hru above 0 counts as
                        // recovery. A present system therefore sets exactly one of the two flags,
                        // unless Eta_hru is negative.
                        if (Ventilacija.MehanickaVentilacija != null && Ventilacija.MehanickaVentilacija.ChkPrisutnaBool && Ventilacija.MehanickaVentilacija.Eta_hru > 0)
                        {
                            // Example: a present system with Eta_hru 0.75 gives 1 here and 0 in
                            // PrisilnaBezPovrata; with Eta_hru 0 the two swap.
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            set
            {
                if (_prisilnaSaPovratom != value)
                {
                    _prisilnaSaPovratom = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "PrisilnaSaPovratom");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckPrisilnasaPovratom
        {
            get
            {
                if (PrisilnaSaPovratom == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (PrisilnaSaPovratom != intNewValue)
                {
                    PrisilnaSaPovratom = intNewValue;
                }
            }
        }

        /// <summary>
        /// Natural ventilation is flagged when infiltration or window airing gives a positive
        /// annual total. Cooling and heating hourly values are summed for each mechanism.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int Prirodna
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _prirodna;
                }
                else
                {
                    // A third lookup of the zone's Ventilacija; a null result gives 0.
                    Ventilacija Ventilacija = VentilacijaCollection.Instance.GetObjectByZone(Zona);
                    if (Ventilacija != null)
                    {
                        // Either mechanism can be null; a null one counts as contributing nothing.
                        // A total of exactly 0 does not count as natural ventilation.
                        if ((Ventilacija.Infiltracija != null && SharedGlobals.IzracunajGodisnjuVrijednost(Ventilacija.Infiltracija.Q_Ve_inf_C_Satni, true) + SharedGlobals.IzracunajGodisnjuVrijednost(Ventilacija.Infiltracija.Q_Ve_inf_H_Satni, true) > 0)
                                || (Ventilacija.Prozracivanje != null && SharedGlobals.IzracunajGodisnjuVrijednost(Ventilacija.Prozracivanje.Q_Ve_win_C_Satni, true) + SharedGlobals.IzracunajGodisnjuVrijednost(Ventilacija.Prozracivanje.Q_Ve_win_H_Satni, true) > 0))
                        {
                            // Example: infiltration totals of 0 for cooling and 12 for heating add
                            // up to 12, which is above 0, so 1 is returned without looking at
                            // Prozracivanje. When both infiltration totals are 0, the
                            // window-airing totals decide.
                            return 1;
                        }
                        else
                        {
                            // Reached when both mechanisms are null, or when each one that exists
                            // adds up to 0 or less.
                            return 0;
                        }
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            set
            {
                if (_prirodna != value)
                {
                    _prirodna = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "Prirodna");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckPrirodna
        {
            get
            {
                if (Prirodna == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (Prirodna != intNewValue)
                {
                    Prirodna = intNewValue;
                }
            }
        }

        /// <summary>
        /// This is 1 when any production subsystem whose technical system belongs to this zone
        /// holds at least one heat pump.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int DizalicaTopline
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _dizalicaTopline;
                }
                else
                {
                    int temp = 0;
                    // Scans the whole PodsustavProizvodnjeCollection rather than a per-zone list,
                    // reading pp.TermotehnickiSustav.Zona for every entry.
                    foreach (PodsustavProizvodnje pp in PodsustavProizvodnjeCollection.Instance)
                    {
                        // Subsystems are matched by reference equality with Zona, so they must
                        // refer to the same Zona instance.
                        if (pp.TermotehnickiSustav.Zona == Zona)
                        {
                            // The break leaves only the inner loop. The outer loop goes on, but
                            // temp stays 1.
                            foreach (DizalicaTopline dt in pp.DizaliceTopline)
                            {
                                // Reaching this body at all means the list holds an element, so
                                // the flag means at least one heat pump, whatever its settings.
                                temp = 1;
                                break;
                            }
                        }
                    }
                    // Example: two subsystems of the zone, the first without heat pumps and the
                    // second with one, give 1; subsystems of other zones are skipped.
                    return temp;
                }
            }
            set
            {
                if (_dizalicaTopline != value)
                {
                    _dizalicaTopline = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "DizalicaTopline");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }      

        [Browsable(false)]
        public bool CheckDizalicaTopline
        {
            get
            {
                if (DizalicaTopline == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (DizalicaTopline != intNewValue)
                {
                    DizalicaTopline = intNewValue;
                }
            }
        }

        /// <summary>
        /// This is 1 when any production subsystem of this zone has a solar system.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int Solarni
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _solarni;
                }
                else
                {
                    int temp = 0;
                    foreach (PodsustavProizvodnje pp in PodsustavProizvodnjeCollection.Instance)
                    {
                        if (pp.TermotehnickiSustav.Zona == Zona)
                        {
                            // As in DizalicaTopline, the inner foreach only tests whether
                            // SolarniSustavi holds an element.
                            foreach (SolarniSustavMjesecno ssm in pp.SolarniSustavi)
                            {
                                temp = 1;
                                break;
                            }
                        }
                    }
                    // Example: no subsystem of this zone, or only subsystems with an empty
                    // SolarniSustavi, gives 0.
                    return temp;
                }
            }
            set
            {
                if (_solarni != value)
                {
                    _solarni = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "Solarni");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckSolarni
        {
            get
            {
                if (Solarni == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (Solarni != intNewValue)
                {
                    Solarni = intNewValue;
                }
            }
        }

        /// <summary>
        /// This is 1 when any boiler of this zone's production subsystems has a record with
        /// StvarniEnergent set.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int Biomasa
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _biomasa;
                }
                else
                {
                    int temp = 0;
                    foreach (PodsustavProizvodnje pp in PodsustavProizvodnjeCollection.Instance)
                    {
                        if (pp.TermotehnickiSustav.Zona == Zona)
                        {
                            // A boiler counts only through its record's StvarniEnergent. Boilers
                            // whose record has none, and boilers of other zones, leave the flag at
                            // 0.
                            foreach (Kotao k in pp.Kotlovi)
                            {
                                // The record is dereferenced without a null check, so every
                                // boiler's IdOdabraniKotlovi must exist in the collection.
                                VrsteOdaberivihKotlova_Record vokr = VrsteOdaberivihKotlova_Collection.Instance.Find(k.IdOdabraniKotlovi);
                                if (vokr.StvarniEnergent != null)
                                {
                                    temp = 1;
                                    // The break leaves only the boiler loop; the remaining
                                    // subsystems are still scanned and their boilers still looked
                                    // up.
                                    break;
                                }
                            }
                        }
                    }
                    return temp;
                }
            }
            set
            {
                if (_biomasa != value)
                {
                    _biomasa = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "Biomasa");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckBiomasa
        {
            get
            {
                if (Biomasa == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (Biomasa != intNewValue)
                {
                    Biomasa = intNewValue;
                }
            }
        }

        /// <summary>
        /// This is 1 when any photovoltaic system is attached to this zone instance.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int Fotonapon
        {
            get
            {
                if (CheckKorisnickiUnos)
                {
                    return _fotonapon;
                }
                else
                {
                    int temp = 0;
                    // Scans FotonaponskiSustav_Collection directly; the production subsystems are
                    // not consulted for this flag.
                    foreach (FotonaponskiSustav fs in FotonaponskiSustav_Collection.Instance)
                    {
                        if (fs.Zona == Zona)
                        {
                            temp = 1;
                            // One system is enough, so the loop stops at the first match.
                            break;
                        }
                    }
                    // Example: photovoltaic systems attached only to other zones give 0.
                    return temp;
                }
            }
            set
            {
                if (_fotonapon != value)
                {
                    _fotonapon = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "Fotonapon");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckFotonapon
        {
            get
            {
                if (Fotonapon == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (Fotonapon != intNewValue)
                {
                    Fotonapon = intNewValue;
                }
            }
        }

        /// <summary>
        /// Stored only; there is no derived value.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int DrugiObnovljivi
        {
            get { return _drugiObnovljivi; }
            set
            {
                // Set only through this property or from the database. No collection is checked,
                // so any other renewable source appears only if entered here.
                if (_drugiObnovljivi != value)
                {
                    _drugiObnovljivi = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "DrugiObnovljivi");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckDrugiObnovljivi
        {
            get
            {
                if (DrugiObnovljivi == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (DrugiObnovljivi != intNewValue)
                {
                    DrugiObnovljivi = intNewValue;
                }
            }
        }

        /// <summary>
        /// Stored only. Its text goes with DrugiObnovljivi.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public string strDrugiObnovljivi
        {
            // Stored only; derived mode does not rebuild it the way it rebuilds strDrugiGrijanje.
            get { return _strDrugiObnovljivi; }
            set
            {
                // No code here links this text to DrugiObnovljivi. A text with the flag at 0, or
                // the flag at 1 with an empty text, is kept as entered.
                if (_strDrugiObnovljivi != value)
                {
                    _strDrugiObnovljivi = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "strDrugiObnovljivi");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        /// <summary>
        /// This flag and the ones after it, about flow measured with or without mechanical
        /// ventilation, are stored only. Nothing here keeps the yes, no and no-data choices
        /// mutually exclusive.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int DaIzmjerenProtokBezMeh
        {
            get { return _daIzmjerenProtokBezMeh; }
            set
            {
                // Example: setting this to 1 while NeIzmjerenProtokBezMeh is already 1 leaves both
                // at 1 and issues one UPDATE.
                if (_daIzmjerenProtokBezMeh != value)
                {
                    _daIzmjerenProtokBezMeh = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "DaIzmjerenProtokBezMeh");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckDaIzmjerenProtokBezMeh
        {
            get
            {
                if (DaIzmjerenProtokBezMeh == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                // The getter is stored-only, so this comparison is against the stored field
                // whatever KorisnickiUnos holds.
                if (DaIzmjerenProtokBezMeh != intNewValue)
                {
                    DaIzmjerenProtokBezMeh = intNewValue;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int NeIzmjerenProtokBezMeh
        {
            get { return _neIzmjerenProtokBezMeh; }
            set
            {
                if (_neIzmjerenProtokBezMeh != value)
                {
                    _neIzmjerenProtokBezMeh = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "NeIzmjerenProtokBezMeh");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckNeIzmjerenProtokBezMeh
        {
            get
            {
                if (NeIzmjerenProtokBezMeh == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (NeIzmjerenProtokBezMeh != intNewValue)
                {
                    NeIzmjerenProtokBezMeh = intNewValue;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int NemaPodatakaIzmjerenProtokBezMeh
        {
            // Returned as stored; KorisnickiUnos has no effect on it.
            get { return _nemaPodatakaIzmjerenProtokBezMeh; }
            set
            {
                if (_nemaPodatakaIzmjerenProtokBezMeh != value)
                {
                    _nemaPodatakaIzmjerenProtokBezMeh = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "NemaPodatakaIzmjerenProtokBezMeh");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckNemaPodatakaIzmjerenProtokBezMeh
        {
            get
            {
                if (NemaPodatakaIzmjerenProtokBezMeh == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (NemaPodatakaIzmjerenProtokBezMeh != intNewValue)
                {
                    NemaPodatakaIzmjerenProtokBezMeh = intNewValue;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int DaIzmjerenProtokSaMeh
        {
            // The SaMeh group repeats the BezMeh group and, like it, has no link to
            // PrisilnaBezPovrata or PrisilnaSaPovratom.
            get { return _daIzmjerenProtokSaMeh; }
            set
            {
                if (_daIzmjerenProtokSaMeh != value)
                {
                    _daIzmjerenProtokSaMeh = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "DaIzmjerenProtokSaMeh");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckDaIzmjerenProtokSaMeh
        {
            get
            {
                if (DaIzmjerenProtokSaMeh == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (DaIzmjerenProtokSaMeh != intNewValue)
                {
                    DaIzmjerenProtokSaMeh = intNewValue;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int NeIzmjerenProtokSaMeh
        {
            get { return _neIzmjerenProtokSaMeh; }
            set
            {
                if (_neIzmjerenProtokSaMeh != value)
                {
                    _neIzmjerenProtokSaMeh = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "NeIzmjerenProtokSaMeh");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckNeIzmjerenProtokSaMeh
        {
            get
            {
                if (NeIzmjerenProtokSaMeh == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (NeIzmjerenProtokSaMeh != intNewValue)
                {
                    NeIzmjerenProtokSaMeh = intNewValue;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int NemaPodatakaIzmjerenProtokSaMeh
        {
            get { return _nemaPodatakaIzmjerenProtokSaMeh; }
            set
            {
                // Each of these six setters writes only its own column, so choosing one answer
                // leaves the other two of its group untouched.
                if (_nemaPodatakaIzmjerenProtokSaMeh != value)
                {
                    _nemaPodatakaIzmjerenProtokSaMeh = value;

                    string strUpdate = ManageDB.CreateSQLUpdate(this, "NemaPodatakaIzmjerenProtokSaMeh");

                    ManageDB.ExecuteNonQuery(strUpdate);
                }
            }
        }

        [Browsable(false)]
        public bool CheckNemaPodatakaIzmjerenProtokSaMeh
        {
            get
            {
                if (NemaPodatakaIzmjerenProtokSaMeh == 0)
                {
                    return false;
                }

                return true;
            }
            set
            {
                int intNewValue = 0;

                if (value == false)
                {
                    intNewValue = 0;
                }
                else
                {
                    intNewValue = 1;
                }

                if (NemaPodatakaIzmjerenProtokSaMeh != intNewValue)
                {
                    NemaPodatakaIzmjerenProtokSaMeh = intNewValue;
                }
            }
        }

        #endregion
        
	}
}
