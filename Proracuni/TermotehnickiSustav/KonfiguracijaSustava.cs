/*
 * Represents one row of the V3_KonfiguracijeSustava table and keeps it in step with the database
 * as its values change. Each property marked DataBase(true) sends an UPDATE for its own column as
 * soon as its value changes, unless the object is flagged KorisnickiDefinirana, in which case
 * nothing is inserted or written. Objects come from three constructors: a new row inserted at
 * once, a row looked up by Id, or a reader already positioned on a row. Integer flags reach the
 * property grid as Da/Ne strings. Three memory-only input counts are checked by
 * IspravnoDefinirana, reset by UkloniUnos and shown or hidden by HandlePropertiesVisibility.
 */
using Basics;
using DataBase;
using System;
using System.ComponentModel;
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav
{
    /// <summary>
    /// Relies on Logika for CorrespondingTable, OnPropertyValueChanged, InitializeObject and
    /// MakePropertyBrowsable, all used below.
    /// </summary>
    public class KonfiguracijaSustava : Logika
    {

        //unique configuration numbers
        public const string PTV_3_2 = "PTV_3_2";

        //categories:
        public const string catOsnovniPodaci = "01. Osnovni podaci";

        /// <summary>
        /// Hidden from the grid and from every project-type view; it only supplies a fixed display
        /// name.
        /// </summary>
        [Browsable(false), GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), EnergetskiCertifikatVisible(false), SlobodnostojeceVisible(false)]
        public override string ObjectName { get { return "Konfiguracija sustava"; } }

        //DB fields:
        private int _id;
        /// <summary>
        /// Backing fields. Those behind DataBase(true) properties mirror table columns.
        /// _chkSolarniDodatniGenerator, _brojPlinskihSpremnika, _brojElektricnihSpremnika and
        /// _brojKotlovaUnos sit behind properties that have neither that attribute nor a database
        /// write.
        /// </summary>
        private string _naziv;
        private string _oznaka;
        private string _opis;
        private int _sustavGrijanje;
        private int _sustavPTV;
        private int _sustavHladenja;
        private string _slika;
        private int _brojPodsustavaPredaje;
        private int _brojPodsustavaRazvoda;
        private int _brojPodsustavaGViKa;
        private int _brojPodsustavaSpremnika;
        private int _brojPodsustavaProizvodnje;
        private int _brojKotlova;
        private int _brojDizalicaTopline;
        private int _brojSolarnihSustava;
        private bool _chkSolarniDodatniGenerator;
        private int _brojPodsustavaRazvodaPTV;
        private int _brojPodsustavaSpremnikaPTV;
        private int _brojPodsustavaProizvodnjePTV;
        private int _brojPodsustavaProizvodnjeHladenja;
        private int _unosDirektnoGrijanihSpremnika;
        private int _brojPlinskihSpremnika;
        private int _brojElektricnihSpremnika;
        private int _brojProtocnihElektricnihZagrijaca;
        private int _unosKotlova;
        private int _brojKotlovaUnos;
        private int _brojKogeneracija;
        private int _brojDaljinskihGrijanja;

        /// <summary>
        /// When true, the object lives only in memory: the constructor skips the insert and every
        /// database-backed setter skips its UPDATE.
        /// </summary>
        private bool _korisnickiDefinirana;

        /// <summary>
        /// Switching this flag writes nothing by itself. Values changed while it was true are not
        /// sent later when it turns false; only changes made after that are written. The property
        /// itself is not marked DataBase.
        /// </summary>
        [Browsable(false), ReadOnly(true)]
        public bool KorisnickiDefinirana
        {
            get { return _korisnickiDefinirana; }
            set
            {
                if (_korisnickiDefinirana != value)
                {
                    _korisnickiDefinirana = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// The setter is private. The inserting constructor assigns _id directly, so a new object's
        /// id arrives without a change notice.
        /// </summary>
        [DataBase(true), PrimaryKey, AutoIncrement]
        [Description("Identifikacijski broj."), DisplayName("#"), Category("01. Osnovni podaci"), Browsable(true), ReadOnly(true)]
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
        /// Every database-backed setter follows this order: ignore an equal value, store, notify,
        /// then update only this column. Because SetupFields starts _naziv at "", assigning null
        /// here counts as a change and triggers the update.
        /// </summary>
        [DataBase(true)]
        [Description("Naziv termotehničkog sustava."), DisplayName("Naziv"), Category("01. Osnovni podaci"), Browsable(true), ReadOnly(true)]
        [DefaultValue("")]
        public string Naziv
        {
            get { return _naziv; }
            set
            {
                if (_naziv != value)
                {
                    _naziv = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Naziv"));
                    }
                }
            }
        }

        [DataBase(true)]
        [Description("Jedinstvena oznaka konfiguracije sustava."), DisplayName("Oznaka"), Category("01. Osnovni podaci"), Browsable(true), ReadOnly(true)]
        [DefaultValue("")]
        public string Oznaka
        {
            get { return _oznaka; }
            set
            {
                if (_oznaka != value)
                {
                    _oznaka = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Oznaka"));
                    }
                }
            }
        }

        [DataBase(true)]
        [Description("Opis konfiguracije sustava"), DisplayName("Opis"), Category("01. Osnovni podaci"), Browsable(true), ReadOnly(true)]
        [DefaultValue("")]
        public string Opis
        {
            get { return _opis; }
            set
            {
                if (_opis != value)
                {
                    _opis = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Opis"));
                    }
                }
            }
        }

        /// <summary>
        /// Held as an int. The Chk and StrChk wrappers below read any nonzero value as on, so a
        /// stored 2 reads as true and "Da".
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int SustavGrijanja
        {
            get { return _sustavGrijanje; }
            set
            {
                if (_sustavGrijanje != value)
                {
                    _sustavGrijanje = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "SustavGrijanja"));
                    }
                }
            }
        }

        [Browsable(false)]
        public bool ChkSustavGrijanja
        {
            get
            {
                // Any nonzero value, negatives included, gives true.
                if (SustavGrijanja == 0) return false;
                else return true;
            }
            set
            {
                int newSG;
                if (!value)
                {
                    newSG = 0;
                }
                else
                {
                    newSG = 1;
                }
                // Going through SustavGrijanja, not the field, keeps the change notice and the
                // database write; true writes 1 (a stored 2 becomes 1), false writes 0, and an equal
                // value writes nothing.
                if (SustavGrijanja != newSG)
                {
                    SustavGrijanja = newSG;
                }
            }
        }

        /// <summary>
        /// Text form of the flag for the property grid, where it is read-only.
        /// </summary>
        [Browsable(true)]
        [DefaultValue("Ne")]
        [DisplayName("Sustav grijanja")]
        [Description("Pokazuje da li se radi o konfiguraciji sustava grijanja.")]
        [ReadOnly(true)]
        [Category("01. Osnovni podaci")]
        public string StrChkSustavGrijanja
        {
            get
            {
                if (ChkSustavGrijanja) return "Da";
                else return "Ne";
            }
            set
            {
                bool newSG;
                // Only the exact string "Da" means yes. "da", "DA", null or any other text is
                // treated as "Ne" and, if the flag was on, writes 0.
                if (value == "Da") newSG = true;
                else newSG = false;
                ChkSustavGrijanja = newSG;
            }
        }

        /// <summary>
        /// Same int-flag layout as SustavGrijanja, with an update of its own column.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int SustavPTV
        {
            get { return _sustavPTV; }
            set
            {
                if (_sustavPTV != value)
                {
                    _sustavPTV = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "SustavPTV"));
                    }
                }
            }
        }

        [Browsable(false)]
        public bool ChkSustavPTV
        {
            get
            {
                if (SustavPTV == 0) return false;
                else return true;
            }
            set
            {
                int newSP;
                if (!value)
                {
                    newSP = 0;
                }
                else
                {
                    newSP = 1;
                }
                // Only a change is written: true stores 1, so a stored value other than 0 and 1
                // becomes 1.
                if (SustavPTV != newSP)
                {
                    SustavPTV = newSP;
                }
            }
        }

        /// <summary>
        /// Same Da/Ne mapping as StrChkSustavGrijanja. For example, assigning "Ne" while SustavPTV
        /// is 3 stores 0 and writes it.
        /// </summary>
        [DisplayName("Sustav PTV")]
        [Category("01. Osnovni podaci")]
        [Description("Pokazuje da li se radi o konfiguraciji sustava za PTV.")]
        [DefaultValue("Ne")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string StrChkSustavPTV
        {
            get
            {
                if (ChkSustavPTV) return "Da";
                else return "Ne";
            }
            set
            {
                bool newSP;
                if (value == "Da") newSP = true;
                else newSP = false;
                ChkSustavPTV = newSP;
            }
        }

        /// <summary>
        /// Third int flag, read through ChkSustavHladenja and StrChkSustavHladenja.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int SustavHladenja
        {
            get { return _sustavHladenja; }
            set
            {
                if (_sustavHladenja != value)
                {
                    _sustavHladenja = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "SustavHladenja"));
                    }
                }
            }
        }

        /// <summary>
        /// Maps to 0 or 1 like the other two flags. Setting true with a stored 5 writes 1; setting
        /// true with a stored 1 writes nothing.
        /// </summary>
        [Browsable(false)]
        public bool ChkSustavHladenja
        {
            get
            {
                if (SustavHladenja == 0) return false;
                else return true;
            }
            set
            {
                int newSH;
                if (!value)
                {
                    newSH = 0;
                }
                else
                {
                    newSH = 1;
                }
                if (SustavHladenja != newSH)
                {
                    SustavHladenja = newSH;
                }
            }
        }

        [Browsable(true)]
        [DefaultValue("Ne")]
        [DisplayName("Sustav hlađanja")]
        [Description("Pokazuje da li se radi o konfiguraciji sustava hlađenja.")]
        [ReadOnly(true)]
        [Category("01. Osnovni podaci")]
        public string StrChkSustavHladenja
        {
            get
            {
                if (ChkSustavHladenja) return "Da";
                else return "Ne";
            }
            set
            {
                bool newSH;
                if (value == "Da") newSH = true;
                else newSH = false;
                ChkSustavHladenja = newSH;
            }
        }

        /// <summary>
        /// Stored as a plain string column; this class neither reads nor checks its content.
        /// </summary>
        [DataBase(true)]
        [Browsable(true), ReadOnly(true)]
        [Description("Slika konfiguracije sustava."), DefaultValue(""), Category("01. Osnovni podaci"), DisplayName("Slika")]
        public string Slika
        {
            get { return _slika; }
            set
            {
                if (_slika != value)
                {
                    _slika = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Slika"));
                    }
                }
            }
        }

        /// <summary>
        /// The subsystem and device counts from here on accept any int, negatives included, and
        /// write it straight away. Only BrojProtocnihElektricnihZagrijaca, BrojPlinskihSpremnika,
        /// BrojElektricnihSpremnika and BrojKotlovaUnos reject values below zero.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int BrojPodsustavaPredaje
        {
            get { return _brojPodsustavaPredaje; }
            set
            {
                if (_brojPodsustavaPredaje != value)
                {
                    _brojPodsustavaPredaje = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrojPodsustavaPredaje"));
                    }
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int BrojPodsustavaRazvoda
        {
            get { return _brojPodsustavaRazvoda; }
            set
            {
                if (_brojPodsustavaRazvoda != value)
                {
                    _brojPodsustavaRazvoda = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrojPodsustavaRazvoda"));
                    }
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int BrojPodsustavaGViKa
        {
            get { return _brojPodsustavaGViKa; }
            set
            {
                if (_brojPodsustavaGViKa != value)
                {
                    _brojPodsustavaGViKa = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrojPodsustavaGViKa"));
                    }
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int BrojPodsustavaSpremnika
        {
            get { return _brojPodsustavaSpremnika; }
            set
            {
                if (_brojPodsustavaSpremnika != value)
                {
                    _brojPodsustavaSpremnika = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrojPodsustavaSpremnika"));
                    }
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int BrojPodsustavaProizvodnje
        {
            get { return _brojPodsustavaProizvodnje; }
            set
            {
                if (_brojPodsustavaProizvodnje != value)
                {
                    _brojPodsustavaProizvodnje = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrojPodsustavaProizvodnje"));
                    }
                }
            }
        }


        [DataBase(true)]
        [Browsable(false)]
        public int BrojKotlova
        {
            get { return _brojKotlova; }
            set
            {
                if (_brojKotlova != value)
                {
                    _brojKotlova = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrojKotlova"));
                    }
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int BrojDizalicaTopline
        {
            get { return _brojDizalicaTopline; }
            set
            {
                if (_brojDizalicaTopline != value)
                {
                    _brojDizalicaTopline = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrojDizalicaTopline"));
                    }
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int BrojSolarnihSustava
        {
            get { return _brojSolarnihSustava; }
            set
            {
                if (_brojSolarnihSustava != value)
                {
                    _brojSolarnihSustava = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrojSolarnihSustava"));
                    }
                }
            }
        }

        /// <summary>
        /// Has no DataBase attribute, and its setter issues no UPDATE, so the value stays on this
        /// object only.
        /// </summary>
        [Browsable(false)]
        public bool ChkSolarniDodatniGenerator
        {
            get { return _chkSolarniDodatniGenerator; }
            set
            {
                if (_chkSolarniDodatniGenerator != value)
                {
                    _chkSolarniDodatniGenerator = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int BrojPodsustavaRazvodaPTV
        {
            get { return _brojPodsustavaRazvodaPTV; }
            set
            {
                if (_brojPodsustavaRazvodaPTV != value)
                {
                    _brojPodsustavaRazvodaPTV = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrojPodsustavaRazvodaPTV"));
                    }
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int BrojPodsustavaSpremnikaPTV
        {
            get { return _brojPodsustavaSpremnikaPTV; }
            set
            {
                if (_brojPodsustavaSpremnikaPTV != value)
                {
                    _brojPodsustavaSpremnikaPTV = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrojPodsustavaSpremnikaPTV"));
                    }
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int BrojPodsustavaProizvodnjePTV
        {
            get { return _brojPodsustavaProizvodnjePTV; }
            set
            {
                if (_brojPodsustavaProizvodnjePTV != value)
                {
                    _brojPodsustavaProizvodnjePTV = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrojPodsustavaProizvodnjePTV"));
                    }
                }
            }
        }

        /// <summary>
        /// When this is 1, IspravnoDefinirana requires at least one gas or electric tank, and
        /// HandlePropertiesVisibility passes true for both tank counts. Any other value leaves
        /// those counts unchecked and passes false.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int UnosDirektnoGrijanihSpremnika
        {
            get { return _unosDirektnoGrijanihSpremnika; }
            set
            {
                if (_unosDirektnoGrijanihSpremnika != value)
                {
                    _unosDirektnoGrijanihSpremnika = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "UnosDirektnoGrijanihSpremnika"));
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the two tank counts, this one is a database column and is written on change. It
        /// starts out not browsable.
        /// </summary>
        [Category("01. Osnovni podaci")]
        [DataBase(true)]
        [DisplayName("Broj protočnih el. zagrijača"), Description("Pokazuje broj protočnih električnih zagrijača vode u konfiguraciji sustava pripreme PTV."), DefaultValue(0), ReadOnly(false), Browsable(false)]
        [Hidable]
        public int BrojProtocnihElektricnihZagrijaca
        {
            get { return _brojProtocnihElektricnihZagrijaca; }
            set
            {
                if (_brojProtocnihElektricnihZagrijaca != value)
                {
                    // A negative value is dropped silently: the old value stays, and neither a
                    // notice nor an UPDATE is sent.
                    if (value >= 0)
                    {
                        _brojProtocnihElektricnihZagrijaca = value;
                        OnPropertyValueChanged();
                        if (!KorisnickiDefinirana)
                        {
                            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrojProtocnihElektricnihZagrijaca"));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Memory-only input: the setter notifies but never writes, and a negative value is
        /// ignored, as in BrojProtocnihElektricnihZagrijaca.
        /// </summary>
        [Category("01. Osnovni podaci"), Hidable]
        [DisplayName("Broj plinskih spremnika"), Description("Pokazuje broj direktno grijanih plinskih spremnika u konfiguraciji sustava pripreme PTV."), DefaultValue(0), ReadOnly(false), Browsable(true)]
        public int BrojPlinskihSpremnika
        {
            get { return _brojPlinskihSpremnika; }
            set
            {
                if (_brojPlinskihSpremnika != value)
                {
                    if (value >= 0)
                    {
                        _brojPlinskihSpremnika = value;
                        OnPropertyValueChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as BrojPlinskihSpremnika; the two are checked together in IspravnoDefinirana.
        /// </summary>
        [Category("01. Osnovni podaci"), ReadOnly(false), DefaultValue(0), Browsable(true), Hidable]
        [DisplayName("Broj električnih spremnika"), Description("Pokazuje broj direktno grijanih električnih spremnika u konfiguraciji sustava pripreme PTV.")]
        public int BrojElektricnihSpremnika
        {
            get { return _brojElektricnihSpremnika; }
            set
            {
                if (_brojElektricnihSpremnika != value)
                {
                    if (value >= 0)
                    {
                        _brojElektricnihSpremnika = value;
                        OnPropertyValueChanged();
                    }
                }
            }
        }

        /// <summary>
        /// In IspravnoDefinirana this flag counts only when UnosDirektnoGrijanihSpremnika is not 1.
        /// The visibility of BrojKotlovaUnos follows it either way.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int UnosKotlova
        {
            get { return _unosKotlova; }
            set
            {
                if (_unosKotlova != value)
                {
                    _unosKotlova = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "UnosKotlova"));
                    }
                }
            }
        }

        /// <summary>
        /// Memory-only like the two tank counts. Negatives are ignored, so starting from 0 it can
        /// never drop below zero through this setter.
        /// </summary>
        [Browsable(true)]
        [Hidable]
        [DefaultValue(0)]
        [ReadOnly(false)]
        [Category("01. Osnovni podaci")]
        [DisplayName("Broj kotlova"), Description("Pokazuje broj kotlova u konfiguraciji sustava pripreme PTV.")]
        public int BrojKotlovaUnos
        {
            get { return _brojKotlovaUnos; }
            set
            {
                if (_brojKotlovaUnos != value)
                {
                    if (value >= 0)
                    {
                        _brojKotlovaUnos = value;
                        OnPropertyValueChanged();
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public int BrojPodsustavaProizvodnjeHladenja
        {
            get { return _brojPodsustavaProizvodnjeHladenja; }
            set
            {
                if (_brojPodsustavaProizvodnjeHladenja != value)
                {
                    _brojPodsustavaProizvodnjeHladenja = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrojPodsustavaProizvodnjeHladenja"));
                    }
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int BrojDaljinskihGrijanja
        {
            get { return _brojDaljinskihGrijanja; }
            set
            {
                if (_brojDaljinskihGrijanja != value)
                {
                    _brojDaljinskihGrijanja = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrojDaljinskihGrijanja"));
                    }
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int BrojKogeneracija
        {
            get { return _brojKogeneracija; }
            set
            {
                if (_brojKogeneracija != value)
                {
                    _brojKogeneracija = value;
                    OnPropertyValueChanged();
                    if (!KorisnickiDefinirana)
                    {
                        ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrojKogeneracija"));
                    }
                }
            }
        }

        /// <summary>
        /// With the default false, a row is inserted at once and this object takes its id. With
        /// true, no row is created and _id stays 0.
        /// </summary>
        public KonfiguracijaSustava(bool korisnickiDefinirana = false)
        {
            // SetupFields must run first, because it sets CorrespondingTable before any SQL is
            // built for this object.
            SetupFields();
            // Assigning false equals the field default, so no notice fires; assigning true raises
            // one.
            KorisnickiDefinirana = korisnickiDefinirana;
            if (!KorisnickiDefinirana)
            {
                string insert = ManageDB.CreateSQLInsert(this);
                ManageDB.ExecuteNonQuery(insert);
                // The id is read straight after the insert and stored in the field, bypassing the
                // private Id setter and its notice.
                _id = ManageDB.GetLastInsertedId();
            }
        }

        /// <summary>
        /// Loads an existing row and inserts nothing. If no row has this Id, the object keeps the
        /// SetupFields values and _id stays 0.
        /// </summary>
        public KonfiguracijaSustava(int Id)
        {
            SetupFields();
            DbDataReader reader = ManageDB.GetDataReader(@"SELECT * FROM " + this.CorrespondingTable + @" WHERE Id = '" + Id + @"'");
            // Only the first returned row is used, and the reader is closed afterwards on this
            // path.
            if (reader.Read())
            {
                FillObject(reader);
            }
            reader.Close();
        }

        /// <summary>
        /// The caller owns the reader. This constructor neither calls Read nor Close, so the reader
        /// must already sit on the row to copy.
        /// </summary>
        public KonfiguracijaSustava(DbDataReader dr)
        {
            this.SetupFields();
            this.FillObject(dr);
        }

        /// <summary>
        /// Copies column values into this object through Logika.InitializeObject. Any exception is
        /// rethrown unchanged, with its original stack trace.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            try
            {
                Logika.InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes whatever row CreateSQLDelete builds for the argument, which need not be this
        /// instance. KorisnickiDefinirana is not consulted.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        /// <summary>
        /// Shared first step of every constructor. It fixes the table name and gives Naziv an empty
        /// string instead of null; Oznaka, Opis and Slika stay null.
        /// </summary>
        private void SetupFields()
        {
            this.CorrespondingTable = "V3_KonfiguracijeSustava";

            _naziv = "";
        }

        /// <summary>
        /// Sets grid visibility of the three input counts from the current flags, but only once a
        /// project has loaded and while no iterative calculation runs; otherwise it changes
        /// nothing. For example, UnosDirektnoGrijanihSpremnika 1 with UnosKotlova 0 passes true for
        /// both tank counts and false for BrojKotlovaUnos.
        /// </summary>
        public void HandlePropertiesVisibility()
        {
            if (SharedGlobals.Instance.ProjektUspjesnoUcitan &&
                !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                Logika.MakePropertyBrowsable(
                this,
                "BrojPlinskihSpremnika",
                this.UnosDirektnoGrijanihSpremnika == 1);
                Logika.MakePropertyBrowsable(
                    this,
                    "BrojElektricnihSpremnika",
                    this.UnosDirektnoGrijanihSpremnika == 1);
                Logika.MakePropertyBrowsable(
                    this,
                    "BrojKotlovaUnos",
                    this.UnosKotlova == 1);
            }
        }

        /// <summary>
        /// Returns false only when an enabled input has no entries. With
        /// UnosDirektnoGrijanihSpremnika 1, zero gas and zero electric tanks give false, while zero
        /// gas and two electric give true. The boiler check is then skipped even if UnosKotlova is
        /// 1.
        /// </summary>
        public bool IspravnoDefinirana()
        {
            bool retVal = true;

            if (UnosDirektnoGrijanihSpremnika == 1)
            {
                if (BrojPlinskihSpremnika == 0 && BrojElektricnihSpremnika == 0)
                {
                    retVal = false;
                }
            } else
            {
                // Reached only when direct tanks are not enabled. UnosKotlova 1 with
                // BrojKotlovaUnos 0 fails, and any other UnosKotlova value passes.
                if (UnosKotlova == 1)
                {
                    if (BrojKotlovaUnos == 0)
                    {
                        retVal = false;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Clears the three memory-only input counts. Each setter notifies only if its value was
        /// nonzero, none writes to the database, and the Unos flags keep their values.
        /// </summary>
        public void UkloniUnos()
        {
            BrojPlinskihSpremnika = 0;
            BrojElektricnihSpremnika = 0;
            BrojKotlovaUnos = 0;
        }
    }
}
