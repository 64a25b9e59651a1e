/*
 * Holds one row of the VrsteGradjevnihDijelova table for a kind of building element. Each row has
 * a name, a description, a picture path, surface resistances Ri and Re, several float coefficients
 * and many integer flags. There are three ways to get an instance: the parameterless constructor
 * inserts a default row and registers the object in VrstaGradjevnogDijelaCollection.Instance, the
 * Id constructor queries one row by key, and the reader constructor fills the object from a reader
 * the caller has already positioned. Every path runs SetupFields first, which sets the table name
 * and the defaults. LoadData separately maps each column through the private setters, and most
 * integer flags have a read-only bool companion that treats any nonzero value as true.
 */
using System;
using System.ComponentModel;

using DataBase;
using System.Data.Common;
using Basics;

namespace Proracuni.GradjevniDijelovi
{
    /// <summary>
    /// VrstaGradjevnogDijela klasa cuva sve vrste gradjevnih dijelova koji se dobiju preko tabele VrsteGradjevnihDijelova
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class VrstaGradjevnogDijela : Logika
    {
        #region Property grid Constants

            /// <summary>
            /// Category name used by the property-grid attributes of Id, Vrsta, Opis, Slika, Ri and
            /// Re, so those properties are grouped under one heading. The other stored properties
            /// carry Browsable(false) and do not appear in the grid.
            /// </summary>
            public const string catVrstaGradjevnogDijela = "Osnovni podaci o vrsti građevnog dijela";
            public const string catVrstaGradjevnogDijelaDesc = "Omogućuje promjenu osnovnih podataka vrste građevnog dijela";


        #endregion

        #region Privatni atributi VrstaGradjevnogDijela
        /// <summary>
        /// Id vrste gradjevnog dijela
        /// </summary>
        private int _id;
        /// <summary>
        /// Vrsta gradjevnog dijela
        /// </summary>
        private string _vrsta;
        /// <summary>
        /// Opis te vrste gradjevnih dijelova
        /// </summary>
        private string _opis;

        /// <summary>
        /// Slika vrste gradjevnog dijela za prikaz u tvorennica programu
        /// </summary>
        private string _slika;

        /// <summary>
        /// Površinski toplinski otpor pri standardnim temperaturama (s unutarnje strane)
        /// </summary>
        private float _ri;
        /// <summary>
        /// Površinski toplinski otpor pri standardnim temperaturama (s vanjske strane)
        /// </summary>
        private float _re;
        /// <summary>
        /// _annexA, _annexB and _annexD hold integer flags loaded from the AnnexA, AnnexB and
        /// AnnexD columns. Zero means off, and any other value is reported as true by chkAnnexA,
        /// chkAnnexB and ChkAnnexD.
        /// </summary>
        private int _annexA;
        private int _annexB;
        private int _annexD;
        /// <summary>
        /// _hci is a float loaded from the Hci column. It starts at 0.0 after SetupFields and,
        /// unlike the integer flags, has no bool companion.
        /// </summary>
        private float _hci;
        /// <summary>
        /// Govori da li je prema tlu
        /// </summary>
        private int _premaTlu;
        /// <summary>
        /// Govori da li su krovovi
        /// </summary>
        private int _krovovi;
        /// <summary>
        /// Govori da li su zidovi
        /// </summary>
        private int _zidovi;
        /// <summary>
        /// Govori da li su stropovi
        /// </summary>
        private int _stropovi;
        /// <summary>
        /// _stropovi1 is a flag separate from _stropovi, loaded from its own Stropovi1 column and
        /// exposed as Stropovi1Bool.
        /// </summary>
        private int _stropovi1;
        /// <summary>
        /// Govori da li su podovi
        /// </summary>
        private int _podovi;
        /// <summary>
        /// Govori da li je hidroizolacija
        /// </summary>
        private int _hidroizolacija;
        /// <summary>
        /// Govori da li je grijanje
        /// </summary>
        private int _grijanje;
        /// <summary>
        /// Govori da li je zrak ventilirani
        /// </summary>
        private int _zrakVentilirani;
        /// <summary>
        /// Tip primjene tog gradjevnog dijela
        /// 1 - zidovi
        /// 2 - podovi
        /// 3 - sva prikazivanja
        /// </summary>
        private int _smjerPrikaza;
        /// <summary>
        /// _istaka is a flag loaded from the Istaka column, and ChkIstaka reports it as true for
        /// any nonzero value.
        /// </summary>
        private int _istaka;
        /// <summary>
        /// Govori da li se taj građevni dio nalazi u vrstama građevnih dijelova koji imaju okomito učvršćenje u vanjski zid
        /// </summary>
        private int _tiple;
        /// <summary>
        /// The flags from here through _certifikatIzmedju follow one pattern. LoadData reads each
        /// one from the column of the same name through a private setter, and each has a Chk
        /// property that is false only for 0.
        /// </summary>
        private int _nosaci;
        private int _kosi;
        private int _hetero;
        private int _supljine;
        private int _dinK;
        private int _dinKKrovovi;
        private int _dinKZidovi;
        private int _imaOrijentacije;
        private int _vanjskiZid;
        private int _suceljeZone;
        private int _susjedni;
        private int _traziLs;
        private int _podoviIznadVanjskogProstora;
        private int _podoviNaTlu;
        private int _podoviPremaNegrijanomPodrumu;
        private int _zidProcelja;
        private int _krovProcelja;
        private int _certifikatZid;
        private int _certifikatKrov;
        private int _certifikatPod;
        private int _certifikatStrop;
        private int _certifikatNegrijani;
        private int _certifikatIzmedju;
        /// <summary>
        /// The four _M_U_ floats are coefficients loaded from columns with the same names. They
        /// start at 0.0 and have no bool companions.
        /// </summary>
        private float _M_U_m_m;
        private float _M_U_m_v;
        private float _M_U_v_m;
        private float _M_U_v_v;
        /// <summary>
        /// _hdUkljucen and _pripadaOplosju are flags read through ChkHdUkljucen and
        /// ChkPripadaOplosju.
        /// </summary>
        private int _hdUkljucen;
        private int _pripadaOplosju;
        /// <summary>
        /// This is the only stored field whose property has a public setter, so code outside the
        /// class can change it after loading.
        /// </summary>
        private int _unutarnjaKondenzacijaZabrana;
        /// <summary>
        /// _staklenikPregradniZid and _staklenikApsorpcijskaPovrsina are independent flags, each
        /// with its own column and Chk property.
        /// </summary>
        private int _staklenikPregradniZid;
        private int _staklenikApsorpcijskaPovrsina;

        /// <summary>
        /// _definiranjeU, _definiranjeDifuzije, _definiranjePovrsine, _kosiKrov and _ravniKrov are
        /// separate flags. Each is loaded from its own column and read through its own Chk
        /// property.
        /// </summary>
        private int _definiranjeU;
        private int _definiranjeDifuzije;
        private int _definiranjePovrsine;
        private int _kosiKrov;
        private int _ravniKrov;

        /// <summary>
        /// Kut nagiba prozora za potrebe racunanje solarnih dobitaka.
        /// </summary>
        private float _kutNagiba;
        /// <summary>
        /// Ne ukljucuje ovu vrstu gradevnog dijela u solarne dobitke.
        /// Potrebno jer se u ispis charta solarnih dobitka ukljucuju gradevni dijelovi koji se inace preskacu (koji se ne koriste za korisne dobitke).
        /// </summary>
        private int _izostavljenIzSolarnih;
        #endregion

        /// <summary>
        /// Creates and stores a new default row. SetupFields runs first so that the object passed
        /// to CreateSQLInsert already holds its table name and default values. The key is then read
        /// back, and only after that is the object added to the shared collection, so the
        /// collection receives it with its database id already set.
        /// </summary>
        public VrstaGradjevnogDijela()
        {
            SetupFields();
            string insert = DataBase.ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(insert);
            // Must follow the ExecuteNonQuery call that created the row. The field is written
            // directly because the Id setter is private.
            _id = ManageDB.GetLastInsertedId();
            // Registers the new object in the shared VrstaGradjevnogDijelaCollection instance. Of
            // the three constructors, only this one does so.
            VrstaGradjevnogDijelaCollection.Instance.Add(this);
        }

        /// <summary>
        /// Loads an existing row by key. If no row matches, dr.Read() returns false and FillObject
        /// is skipped. The object then keeps the SetupFields defaults with Id 0, and nothing else
        /// tells the caller the row was missing, so an Id of 0 afterwards is the sign.
        /// </summary>
        public VrstaGradjevnogDijela(int Id)
        {
            SetupFields();
            // The integer key is placed into the query text as a quoted literal; for example, Id
            // 12 gives WHERE Id = '12'. Only the first returned row is used.
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + "VrsteGradjevnihDijelova" + " WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                // FillObject calls SetupFields again before filling, so the defaults set by the
                // earlier call are applied a second time.
                FillObject(dr);
            }
            // This constructor opened the reader, so it closes it. The reader constructor instead
            // leaves closing to its caller.
            dr.Close();
        }

        /// <summary>
        /// Fills the object from the current row of a reader supplied by the caller. The caller
        /// must already have called Read and remains responsible for closing the reader. This path
        /// neither inserts a row nor adds the object to VrstaGradjevnogDijelaCollection.
        /// </summary>
        public VrstaGradjevnogDijela(System.Data.Common.DbDataReader dr)
        {
            FillObject(dr);
        }

        /// <summary>
        /// Sets the table name used for this type, resets the text fields to empty strings and
        /// resets the listed numeric fields to zero. Fields not assigned here, such as _supljine,
        /// _suceljeZone, the Certifikat and Definiranje flags and the Staklenik flags, begin at the
        /// C# default of 0 on a new object.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "VrsteGradjevnihDijelova";
            _vrsta = "";
            _opis = "";
            _re = 0.0f;
            _ri = 0.0f;
            _annexA = 0;
            _annexB = 0;
            _annexD = 0;
            _hci = 0.0f;
            _premaTlu = 0;
            _krovovi = 0;
            _zidovi = 0;
            _stropovi = 0;
            _stropovi1 = 0;
            _podovi = 0;
            _hidroizolacija = 0;
            _grijanje = 0;
            _zrakVentilirani = 0;
            // Written to the field directly, bypassing the SmjerPrikaza setter, which would reject
            // 0. A fresh object therefore reads 0 even though the property only accepts 1 to 3.
            _smjerPrikaza = 0;
            _tiple = 0;
            _istaka = 0;
            _krovovi = 0;
            _podovi = 0;
            _nosaci = 0;
            _kosi = 0;
            _hetero = 0;
            _dinK = 0;
            _dinKKrovovi = 0;
            _dinKZidovi = 0;
            _M_U_m_m = 0.0f;
            _M_U_m_v = 0.0f;
            _M_U_v_m = 0.0f;
            _M_U_v_v = 0.0f;
            _imaOrijentacije = 0;
            _vanjskiZid = 0;
            _slika = "";
            _hdUkljucen = 0;
            _pripadaOplosju = 0;
            _kosiKrov = 0;
            _ravniKrov = 0;
            _kutNagiba = 0.0f;
            _izostavljenIzSolarnih = 0;
        }

        /// <summary>
        /// Resets to defaults and then lets the inherited InitializeObject fill this object from
        /// the reader's current row, so any field it does not assign keeps its SetupFields value.
        /// The catch block rethrows with throw;, which passes the original exception and stack
        /// trace to the caller unchanged.
        /// </summary>
        private void FillObject(System.Data.Common.DbDataReader dr)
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
        /// Deletes the database row for the object passed in, using the statement built by
        /// ManageDB.CreateSQLDelete. The argument does not have to be this instance. This method
        /// does not remove anything from VrstaGradjevnogDijelaCollection.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }

        /// <summary>
        /// Maps every stored field from the column of the same name through the private setters,
        /// converting each value with ToString and then int.Parse or float.Parse. A missing column
        /// name makes the reader indexer throw. A DBNull value turns into an empty string, which
        /// int.Parse and float.Parse reject with a FormatException, so every listed column must
        /// exist and be non-null. Unlike the constructors, this method does not call SetupFields
        /// first.
        /// </summary>
        public void LoadData(System.Data.Common.DbDataReader dr)
        {
            // Overwrites whatever key the object held before; the private setter is reachable here
            // because this method belongs to the class.
            Id = int.Parse(dr["Id"].ToString());
            Vrsta = dr["Vrsta"].ToString();
            Opis = dr["Opis"].ToString();
            Slika = dr["Slika"].ToString();
            // float.Parse uses the current culture, so for text-typed columns the stored decimal
            // separator must match it. A numeric column round-trips because its ToString also uses
            // the current culture.
            Ri = float.Parse(dr["Ri"].ToString());
            Re = float.Parse(dr["Re"].ToString());
            Hci = float.Parse(dr["Hci"].ToString());
            AnnexA = int.Parse(dr["AnnexA"].ToString());
            AnnexB = int.Parse(dr["AnnexB"].ToString());
            AnnexD = int.Parse(dr["AnnexD"].ToString());
            PremaTlu = int.Parse(dr["PremaTlu"].ToString());
            Krovovi = int.Parse(dr["Krovovi"].ToString());
            Stropovi = int.Parse(dr["Stropovi"].ToString());
            Stropovi1 = int.Parse(dr["Stropovi1"].ToString());
            Zidovi = int.Parse(dr["Zidovi"].ToString());
            Podovi = int.Parse(dr["Podovi"].ToString());
            Hidroizolacija = int.Parse(dr["Hidroizolacija"].ToString());
            Grijanje = int.Parse(dr["Grijanje"].ToString());
            ZrakVentilirani = int.Parse(dr["ZrakVentilirani"].ToString());
            // Goes through the SmjerPrikaza setter, so a column value outside 1 to 3 is ignored.
            // For example, 0 or 4 leaves the previous value in place, while 2 is stored.
            SmjerPrikaza = int.Parse(dr["SmjerPrikaza"].ToString());
            Istaka = int.Parse(dr["Istaka"].ToString());
            Tiple = int.Parse(dr["Tiple"].ToString());
            Nosaci = int.Parse(dr["Nosaci"].ToString());
            Kosi = int.Parse(dr["Kosi"].ToString());
            Hetero = int.Parse(dr["Hetero"].ToString());
            Supljine = int.Parse(dr["Supljine"].ToString());
            DinK = int.Parse(dr["DinK"].ToString());
            DinKKrovovi = int.Parse(dr["DinKKrovovi"].ToString());
            DinKZidovi = int.Parse(dr["DinKZidovi"].ToString());
            M_U_m_m = float.Parse(dr["M_U_m_m"].ToString());
            M_U_m_v = float.Parse(dr["M_U_m_v"].ToString());
            M_U_v_m = float.Parse(dr["M_U_v_m"].ToString());
            M_U_v_v = float.Parse(dr["M_U_v_v"].ToString());
            ImaOrijentacije = int.Parse(dr["ImaOrijentacije"].ToString());
            VanjskiZid = int.Parse(dr["VanjskiZid"].ToString());
            SuceljeZone = int.Parse(dr["SuceljeZone"].ToString());
            TraziLs = int.Parse(dr["TraziLs"].ToString());
            Susjedni = int.Parse(dr["Susjedni"].ToString());
            PodoviIznadVanjskogProstora = int.Parse(dr["PodoviIznadVanjskogProstora"].ToString());
            PodoviNaTlu = int.Parse(dr["PodoviNaTlu"].ToString());
            PodoviPremaNegrijanomPodrumu = int.Parse(dr["PodoviPremaNegrijanomPodrumu"].ToString());
            UnutarnjaKondenzacijaZabrana = int.Parse(dr["UnutarnjaKondenzacijaZabrana"].ToString());
            ZidProcelja = int.Parse(dr["ZidProcelja"].ToString());
            KrovProcelja = int.Parse(dr["KrovProcelja"].ToString());
            CertifikatZid = int.Parse(dr["CertifikatZid"].ToString());
            CertifikatKrov = int.Parse(dr["CertifikatKrov"].ToString());
            CertifikatPod = int.Parse(dr["CertifikatPod"].ToString());
            CertifikatStrop = int.Parse(dr["CertifikatStrop"].ToString());
            CertifikatNegrijani = int.Parse(dr["CertifikatNegrijani"].ToString());
            CertifikatIzmedju = int.Parse(dr["CertifikatIzmedju"].ToString());
            DefiniranjeU = int.Parse(dr["DefiniranjeU"].ToString());
            DefiniranjeDifuzije = int.Parse(dr["DefiniranjeDifuzije"].ToString());
            DefiniranjePovrsine = int.Parse(dr["DefiniranjePovrsine"].ToString());
            HdUkljucen = int.Parse(dr["HdUkljucen"].ToString());
            PripadaOplosju = int.Parse(dr["PripadaOplosju"].ToString());
            StaklenikPregradniZid = int.Parse(dr["StaklenikPregradniZid"].ToString());
            StaklenikApsorpcijskaPovrsina = int.Parse(dr["StaklenikApsorpcijskaPovrsina"].ToString());
            KosiKrov = int.Parse(dr["KosiKrov"].ToString());
            RavniKrov = int.Parse(dr["RavniKrov"].ToString());
            KutNagiba = float.Parse(dr["KutNagiba"].ToString());
            IzostavljenIzSolarnih = int.Parse(dr["IzostavljenIzSolarnih"].ToString());
        }

        #region Objektni atributi vrste gradjevnog dijela
        /// <summary>
        /// Marked as the auto-increment primary key and shown read-only in the property grid. In
        /// this class it is assigned only after the insert in the parameterless constructor or by
        /// LoadData, because the setter is private.
        /// </summary>
        [DataBase(true)]
        [AutoIncrement(true)]
        [PrimaryKey(true)]
        [Description("Identifikacijski broj vrste građevnog dijela")]
        [Category(catVrstaGradjevnogDijela)]
        [DisplayName("ID")]
        [DefaultValue("")]
        [ReadOnly(true)]
        /// <summary>
        /// identifikacijski broj vrste gradjevnog dijela
        /// </summary>
        public int Id { get { return _id; } private set { _id = value; } }


        /// <summary>
        /// This is the value ToString returns. SetupFields sets it to an empty string until a row
        /// is loaded.
        /// </summary>
        [DataBase(true)]
        [Category(catVrstaGradjevnogDijela)]
        [DisplayName("Vrsta građevnog dijela")]
        [Description("Vrsta građevnih dijelova kojoj pripada građevni dio")]
        [DefaultValue("")]

        /// <summary>
        /// Vrsta gradjevnog dijela
        /// </summary>
        public string Vrsta { get { return _vrsta; } private set { _vrsta = value; } }



        [DataBase(true)]
        [Category(catVrstaGradjevnogDijela)]
        [DisplayName("Opis")]
        [Description("Opis vrste građevnog dijela")]
        [DefaultValue("")]

        /// <summary>
        /// Opis te vrste gradjevnog dijela
        /// </summary>
        public string Opis { get { return _opis; } private set { _opis = value; } }

        /// <summary>
        /// Loaded like the other text fields but kept out of the property grid by Browsable(false).
        /// </summary>
        [DataBase(true)]
        [Category(catVrstaGradjevnogDijela)]
        [DisplayName("Slika")]
        [Description("Putanja prema slici vrste građevnog dijela.")]
        [DefaultValue("")]
        [Browsable(false)]

        /// <summary>
        /// Slika vrste gradjevnog dijela za prikaz u tvorennica programu
        /// </summary>
        public string Slika { get { return _slika; } private set { _slika = value; } }

        /// <summary>
        /// Shown in the property grid under the shared category, but it cannot be edited from
        /// outside because the setter is private. The inequality check in the setter only skips
        /// writing an equal value, so the result is the same as a plain assignment.
        /// </summary>
        [DataBase(true)]
        [Category(catVrstaGradjevnogDijela)]
        [DisplayName("Ri")]
        [Description("Površinski toplinski otpor pri standardnim temperaturama (s unutarnje strane).")]
        [DefaultValue("")]
        /// <summary>
        /// Površinski toplinski otpor pri standardnim temperaturama (s unutarnje strane)
        /// </summary>
        public float Ri { get { return _ri; } private set { if (_ri != value) _ri = value; } }


        /// <summary>
        /// Shown in the grid like Ri and protected the same way by its private setter. It is set
        /// from the Re column in LoadData.
        /// </summary>
        [DataBase(true)]
        [Category(catVrstaGradjevnogDijela)]
        [DisplayName("Re")]
        [Description("Površinski toplinski otpor pri standardnim temperaturama (s vanjske strane).")]
        [DefaultValue("")]
        /// <summary>
        /// Površinski toplinski otpor pri standardnim temperaturama (s vanjske strane)
        /// </summary>
        public float Re { get { return _re; } private set { if (_re != value) _re = value; } }

        [DataBase(true)]
        [Browsable(false)]
        public int AnnexA { get { return _annexA; } private set { if (_annexA != value) _annexA = value; } }

        /// <summary>
        /// Any nonzero AnnexA, for example 1 or -1, gives true, and only 0 gives false. The
        /// property has no setter, so the flag cannot be changed through it.
        /// </summary>
        [Browsable(false)]
        public bool chkAnnexA 
        { 
            get 
            {
                if (AnnexA == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int AnnexB { get { return _annexB; } private set { if (_annexB != value) _annexB = value; } }

        [Browsable(false)]
        public bool chkAnnexB
        {
            get
            {
                if (AnnexB == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int AnnexD { get { return _annexD; } private set { if (_annexD != value) _annexD = value; } }

        [Browsable(false)]
        public bool ChkAnnexD
        {
            get
            {
                if (AnnexD == 0) return false;
                else return true;
            }
        }

        /// <summary>
        /// A hidden float with no bool companion. It starts at 0.0 and is loaded from the Hci
        /// column.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public float Hci { get { return _hci; } private set { if (_hci != value) _hci = value; } }

       [DataBase(true)]
        [Browsable(false)]
        public int PremaTlu { get { return _premaTlu; } private set { if (_premaTlu != value) _premaTlu = value; } }

        [Browsable(false)]
        public bool ChkPremaTlu
        {
            get
            {
                if (PremaTlu == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int Krovovi { get { return _krovovi; } private set { if (_krovovi != value) _krovovi = value; } }

        /// <summary>
        /// Uses a Bool suffix instead of Chk but works the same way: 0 gives false and anything
        /// else gives true.
        /// </summary>
        [Browsable(false)]
        public bool KrovoviBool
        {
            get
            {
                if (Krovovi == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int Zidovi { get { return _zidovi; } private set { if (_zidovi != value) _zidovi = value; } }

        [Browsable(false)]
        public bool ZidoviBool
        {
            get
            {
                if (Zidovi == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int Stropovi { get { return _stropovi; } private set { if (_stropovi != value) _stropovi = value; } }

        [Browsable(false)]
        public bool StropoviBool
        {
            get
            {
                if (Stropovi == 0) return false;
                else return true;
            }
        }

        /// <summary>
        /// Stropovi1 is stored and loaded independently of Stropovi, so the two flags can differ.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int Stropovi1 { get { return _stropovi1; } private set { if (_stropovi1 != value) _stropovi1 = value; } }

        [Browsable(false)]
        public bool Stropovi1Bool
        {
            get
            {
                if (Stropovi1 == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int Podovi { get { return _podovi; } private set { if (_podovi != value) _podovi = value; } }

        [Browsable(false)]
        public bool PodoviBool
        {
            get
            {
                if (Podovi == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int Hidroizolacija { get { return _hidroizolacija; } private set { if (_hidroizolacija != value) _hidroizolacija = value; } }

        [Browsable(false)]
        public bool ChkHidroizolacija
        {
            get
            {
                if (Hidroizolacija == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int ZrakVentilirani { get { return _zrakVentilirani; } private set { if (_zrakVentilirani != value) _zrakVentilirani = value; } }

        [Browsable(false)]
        public bool ChkZrakVentilirani
        {
            get
            {
                if (ZrakVentilirani == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int Grijanje { get { return _grijanje; } private set { if (_grijanje != value) _grijanje = value; } }

        [Browsable(false)]
        public bool ChkGrijanje
        {
            get
            {
                if (Grijanje == 0) return false;
                else return true;
            }
        }

        /// <summary>
        /// The setter accepts only 1, 2 or 3 and ignores any other value without error. For
        /// example, setting 3 when the field holds 1 stores 3, while setting 0 or 4 leaves 1 in
        /// place. It has no bool companion because it holds a choice rather than an on/off flag.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int SmjerPrikaza { get { return _smjerPrikaza; } private set { if (_smjerPrikaza != value && value > 0 && value <= 3) _smjerPrikaza = value; } }

        [DataBase(true)]
        [Browsable(false)]
        public int Istaka { get { return _istaka; } private set { if (_istaka != value) _istaka = value; } }

        [Browsable(false)]
        public bool ChkIstaka
        {
            get
            {
                if (Istaka == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int Tiple { get { return _tiple; } private set { if (_tiple != value) _tiple = value; } }

        [Browsable(false)]
        public bool ChkTiple
        {
            get
            {
                if (Tiple == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int Nosaci { get { return _nosaci; } private set { if (_nosaci != value) _nosaci = value; } }

        [Browsable(false)]
        public bool ChkNosaci
        {
            get
            {
                if (Nosaci == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int Kosi { get { return _kosi; } private set { if (_kosi != value) _kosi = value; } }

        [Browsable(false)]
        public bool ChkKosi
        {
            get
            {
                if (Kosi == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int Hetero { get { return _hetero; } private set { if (_hetero != value) _hetero = value; } }

        [Browsable(false)]
        public bool ChkHetero
        {
            get
            {
                if (Hetero == 0) return false;
                else return true;
            }
        }

        /// <summary>
        /// Supljine is not reset by SetupFields. A new object still starts at 0 from the field
        /// default, and LoadData sets it from the Supljine column.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int Supljine { get { return _supljine; } private set { if (_supljine != value) _supljine = value; } }

        [Browsable(false)]
        public bool ChkSupljine
        {
            get { 
            if (Supljine == 0)
                    return false;
             else
                    return true;
            }
        }


        /// <summary>
        /// DinK, DinKKrovovi and DinKZidovi are three separate flags with their own columns and Chk
        /// properties. None of them is derived from the others.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int DinK { get { return _dinK; } private set { if (_dinK != value) _dinK = value; } }

        [Browsable(false)]
        public bool ChkDinK
        {
            get
            {
                if (DinK == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int DinKKrovovi { get { return _dinKKrovovi; } private set { if (_dinKKrovovi != value) _dinKKrovovi = value; } }

        [Browsable(false)]
        public bool ChkDinKKrovovi
        {
            get
            {
                if (DinKKrovovi == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int DinKZidovi { get { return _dinKZidovi; } private set { if (_dinKZidovi != value) _dinKZidovi = value; } }

        [Browsable(false)]
        public bool ChkDinKZidovi
        {
            get
            {
                if (DinKZidovi == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int ImaOrijentacije { get { return _imaOrijentacije; } private set { if (_imaOrijentacije != value) _imaOrijentacije = value; } }

        [Browsable(false)]
        public bool ChkImaOrijentacije
        {
            get
            {
                if (ImaOrijentacije == 0) return false;
                else return true;
            }
        }

        /// <summary>
        /// Read from the VanjskiZid column and exposed as ChkVanjskiZid. This flag is stored on its
        /// own and is not derived from the Zidovi flag.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int VanjskiZid { get { return _vanjskiZid; } private set { if (_vanjskiZid != value) _vanjskiZid = value; } }

        [Browsable(false)]
        public bool ChkVanjskiZid
        {
            get
            {
                if (VanjskiZid == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int SuceljeZone { get { return _suceljeZone; } private set { if (_suceljeZone != value) _suceljeZone = value; } }

        [Browsable(false)]
        public bool ChkSuceljeZone
        {
            get
            {
                if (SuceljeZone == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int TraziLs { get { return _traziLs; } private set { if (_traziLs != value) _traziLs = value; } }

        [Browsable(false)]
        public bool ChkTraziLs
        {
            get
            {
                if (TraziLs == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int Susjedni { get { return _susjedni; } private set { if (_susjedni != value) _susjedni = value; } }

        [Browsable(false)]
        public bool ChkSusjedni
        {
            get
            {
                if (Susjedni == 0) return false;
                else return true;
            }
        }

        /// <summary>
        /// The four M_U_ coefficients are plain stored floats with private setters. They are filled
        /// by LoadData and have no bool view.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public float M_U_m_m { get { return _M_U_m_m; } private set { if (_M_U_m_m != value) _M_U_m_m = value; } }

        [DataBase(true)]
        [Browsable(false)]
        public float M_U_m_v { get { return _M_U_m_v; } private set { if (_M_U_m_v != value) _M_U_m_v = value; } }

        [DataBase(true)]
        [Browsable(false)]
        public float M_U_v_m { get { return _M_U_v_m; } private set { if (_M_U_v_m != value) _M_U_v_m = value; } }

        [DataBase(true)]
        [Browsable(false)]
        public float M_U_v_v { get { return _M_U_v_v; } private set { if (_M_U_v_v != value) _M_U_v_v = value; } }

        /// <summary>
        /// Unlike every other stored property here, the setter is public.
        /// ChkUnutarnjaKondenzacijaZabrana reads the property on each call, so it reflects such a
        /// change immediately.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int UnutarnjaKondenzacijaZabrana { get { return _unutarnjaKondenzacijaZabrana; } set { if (_unutarnjaKondenzacijaZabrana != value) _unutarnjaKondenzacijaZabrana = value; } }

        [Browsable(false)]
        public bool ChkUnutarnjaKondenzacijaZabrana
        {
            get
            {
                if (UnutarnjaKondenzacijaZabrana == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int StaklenikPregradniZid { get { return _staklenikPregradniZid; } private set { if (_staklenikPregradniZid != value) _staklenikPregradniZid = value; } }

        [Browsable(false)]
        public bool ChkStaklenikPregradniZid
        {
            get
            {
                if (StaklenikPregradniZid == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int StaklenikApsorpcijskaPovrsina { get { return _staklenikApsorpcijskaPovrsina; } private set { if (_staklenikApsorpcijskaPovrsina != value) _staklenikApsorpcijskaPovrsina = value; } }

        [Browsable(false)]
        public bool ChkStaklenikApsorpcijskaPovrsina
        {
            get
            {
                if (StaklenikApsorpcijskaPovrsina == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int PodoviIznadVanjskogProstora { get { return _podoviIznadVanjskogProstora; } private set { if (_podoviIznadVanjskogProstora != value) _podoviIznadVanjskogProstora = value; } }

        [Browsable(false)]
        public bool ChkPodoviIznadVanjskogProstora
        {
            get
            {
                if (PodoviIznadVanjskogProstora == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int PodoviNaTlu { get { return _podoviNaTlu; } private set { if (_podoviNaTlu != value) _podoviNaTlu = value; } }

        [Browsable(false)]
        public bool ChkPodoviNaTlu
        {
            get
            {
                if (PodoviNaTlu == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int PodoviPremaNegrijanomPodrumu { get { return _podoviPremaNegrijanomPodrumu; } private set { if (_podoviPremaNegrijanomPodrumu != value) _podoviPremaNegrijanomPodrumu = value; } }

        [Browsable(false)]
        public bool ChkPodoviPremaNegrijanomPodrumu
        {
            get
            {
                if (PodoviPremaNegrijanomPodrumu == 0) return false;
                else return true;
            }
        }

        /// <summary>
        /// ZidProcelja and KrovProcelja are declared one after the other, and their Chk properties
        /// follow below them.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int ZidProcelja { get { return _zidProcelja; } private set { if (_zidProcelja != value) _zidProcelja = value; } }

        [DataBase(true)]
        [Browsable(false)]
        public int KrovProcelja { get { return _krovProcelja; } private set { if (_krovProcelja != value) _krovProcelja = value; } }

        [Browsable(false)]
        public bool ChkZidProcelja
        {
            get
            {
                if (ZidProcelja == 0) return false;
                else return true;
            }
        }

        [Browsable(false)]
        public bool ChkKrovProcelja
        {
            get
            {
                if (KrovProcelja == 0) return false;
                else return true;
            }
        }

        /// <summary>
        /// The six Certifikat flags (Zid, Krov, Pod, Strop, Negrijani, Izmedju) are separate
        /// columns. Each is read through its own Chk property, and nothing in this class ties them
        /// together.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int CertifikatZid { get { return _certifikatZid; } private set { if (_certifikatZid != value) _certifikatZid = value; } }

        [Browsable(false)]
        public bool ChkCertifikatZid
        {
            get
            {
                if (CertifikatZid == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int CertifikatKrov { get { return _certifikatKrov; } private set { if (_certifikatKrov != value) _certifikatKrov = value; } }

        [Browsable(false)]
        public bool ChkCertifikatKrov
        {
            get
            {
                if (CertifikatKrov == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int CertifikatPod { get { return _certifikatPod; } private set { if (_certifikatPod != value) _certifikatPod = value; } }

        [Browsable(false)]
        public bool ChkCertifikatPod
        {
            get
            {
                if (CertifikatPod == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int CertifikatStrop { get { return _certifikatStrop; } private set { if (_certifikatStrop != value) _certifikatStrop = value; } }

        [Browsable(false)]
        public bool ChkCertifikatStrop
        {
            get
            {
                if (CertifikatStrop == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int CertifikatNegrijani { get { return _certifikatNegrijani; } private set { if (_certifikatNegrijani != value) _certifikatNegrijani = value; } }

        [Browsable(false)]
        public bool ChkCertifikatNegrijani
        {
            get
            {
                if (CertifikatNegrijani == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int CertifikatIzmedju { get { return _certifikatIzmedju; } private set { if (_certifikatIzmedju != value) _certifikatIzmedju = value; } }

        [Browsable(false)]
        public bool ChkCertifikatIzmedju
        {
            get
            {
                if (CertifikatIzmedju == 0) return false;
                else return true;
            }
        }

        /// <summary>
        /// The three Definiranje flags are loaded from their own columns and are not reset by
        /// SetupFields.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int DefiniranjeU { get { return _definiranjeU; } private set { if (_definiranjeU != value) _definiranjeU = value; } }

        [Browsable(false)]
        public bool ChkDefiniranjeU
        {
            get
            {
                if (DefiniranjeU == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int DefiniranjeDifuzije { get { return _definiranjeDifuzije; } private set { if (_definiranjeDifuzije != value) _definiranjeDifuzije = value; } }

        [Browsable(false)]
        public bool ChkDefiniranjeDifuzije
        {
            get
            {
                if (DefiniranjeDifuzije == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int DefiniranjePovrsine { get { return _definiranjePovrsine; } private set { if (_definiranjePovrsine != value) _definiranjePovrsine = value; } }

        [Browsable(false)]
        public bool ChkDefiniranjePovrsine
        {
            get
            {
                if (DefiniranjePovrsine == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int HdUkljucen { get { return _hdUkljucen; } private set { if (_hdUkljucen != value) _hdUkljucen = value; } }

        [Browsable(false)]
        public bool ChkHdUkljucen
        {
            get
            {
                if (HdUkljucen == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int PripadaOplosju { get { return _pripadaOplosju; } private set { if (_pripadaOplosju != value) _pripadaOplosju = value; } }

        [Browsable(false)]
        public bool ChkPripadaOplosju
        {
            get
            {
                if (PripadaOplosju == 0) return false;
                else return true;
            }
        }

        /// <summary>
        /// KosiKrov and RavniKrov are independent columns, and each Chk property reports only its
        /// own flag.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int KosiKrov { get { return _kosiKrov; } private set { if (_kosiKrov != value) _kosiKrov = value; } }

        [Browsable(false)]
        public bool ChkKosiKrov
        {
            get
            {
                if (KosiKrov == 0) return false;
                else return true;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int RavniKrov { get { return _ravniKrov; } private set { if (_ravniKrov != value) _ravniKrov = value; } }

        [Browsable(false)]
        public bool ChkRavniKrov
        {
            get
            {
                if (RavniKrov == 0) return false;
                else return true;
            }
        }

        /// <summary>
        /// Loaded as a float from the KutNagiba column. It starts at 0.0 after SetupFields and has
        /// no bool companion.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public float KutNagiba { get { return _kutNagiba; } private set { if (_kutNagiba != value) _kutNagiba = value; } }

        [DataBase(true)]
        [Browsable(false)]
        public int IzostavljenIzSolarnih { get { return _izostavljenIzSolarnih; } private set { if (_izostavljenIzSolarnih != value) _izostavljenIzSolarnih = value; } }

        /// <summary>
        /// Reads IzostavljenIzSolarnih on each call, so any nonzero stored value, not just 1,
        /// counts as excluded.
        /// </summary>
        [Browsable(false)]
        public bool ChkIzostavljenIzSolarnih
        {
            get
            {
                if (IzostavljenIzSolarnih == 0) return false;
                else return true;
            }
        }

        #endregion

        #region Nasljedjeni atributi
        /// <summary>
        /// Returns the same fixed display name for every instance, whatever its row. All five
        /// visibility attributes and Browsable are set to false.
        /// </summary>
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [GlavniProjektVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        public override string ObjectName
        {
            get { return "Vrsta građevnog dijela"; }
        }
        #endregion

        /// <summary>
        /// Returns Vrsta. An object whose row was not found or not yet loaded therefore gives the
        /// empty string set by SetupFields.
        /// </summary>
        public override string ToString()
        {
            return Vrsta;
        }
    }
}
