/*
 * Exposes a building element's surface areas, slope angle, surface emissivities, protrusion data
 * and fastener settings to a property grid, with attributes that choose which groups show for each
 * project type. Each str-prefixed property formats a number or flag as text and parses edits back,
 * so input that cannot be parsed leaves the value unchanged. The typed setters share one sequence:
 * compare with the backing field, store the value, raise change notifications, then persist that
 * one column through DataBase.ManageDB.CreateSQLUpdate under a column name given as a string.
 * On/off options are stored as int 0/1, with a bool view and a "Da"/"Ne" text view layered over
 * the stored int.
 */
using System.ComponentModel;
using Basics;
using System.Windows;
namespace Proracuni.GradjevniDijelovi
{
    /// <summary>
    /// Bazna klasa za definiranje građevnog dijela (konstrukcija i otvor). Podatke (svojstva) prepreuzima se od roditelja (koji također može biti GradjevniDio),
    /// a mijenja ovisno o geometriji, površini građevnog dijela, te postojanju neravnih površina.
    /// Ovaj zadnji slučaj (neravne površine) bitno utječe na mogućnost uvođenja združenog u razdvojenom proračunu.
    /// </summary>
    public partial class GradjevniDio : Logika, IDatabaseObject, IUnsubscribe
    {
        #region --- Propertiz ---

        #region   Površina građevnih dijelova 
        /// <summary>
        /// Ukupna površina kojom djelujemo sa građevnim dijelom na vanjski prostor odnosno na prostor koji spada u energetski certifikat.
        /// Može biti npr neka fasada koja je duža nego kuća, a dio fasade proviruje u nezagrijani prostor.
        /// npr.:
        /// Ukupna površina građevnog dijela  Agd = a * h - ak * hk - o
        /// a  =  bruto širina zgrade
        /// h  = bruto visina zgrade
        /// ak = bruto šrina krova
        /// hk = bruto visina krova (može kosi krov)
        /// o  = površina otvora i vrata
        /// </summary>
        [Category("02. Površina građevnog dijela")]
        [DisplayName("Agd")]
        [Description("Ukupna površina građevnog dijela [m<sup>2</sup>].")]
        [DefaultValue("0,00")]
        [Browsable(true), ReadOnly(true)]
        [SlobodnostojeceVisible(true)]
        [StambeneNestambeneVisible(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        public string strAgd
        {
            // Reads the backing field directly. The format gives two decimals in the current
            // culture, so 12.345 shows as "12,35" under a comma-decimal culture, which matches the
            // "0,00" default.
            get { return string.Format("{0:0.00}", _Agd); }
            set
            {
                // Parsing uses the current culture. If parsing fails the method returns quietly
                // and keeps the old value.
                float v = 0;
                if (float.TryParse(value, out v))
                {
                    // Assigns through the Agd property rather than the field, so any logic in that
                    // property's setter still runs. The grid shows this row as read-only, so only
                    // code reaches this setter.
                    Agd = v;
                }
            }
        }

        /// <summary>
        /// Area facing east. It is formatted and parsed in the same way as the total. It is marked
        /// Hidable, and the total is not.
        /// </summary>
        [Category("02. Površina građevnog dijela")]
        [DisplayName("Agd I")]
        [Description("Površina građevnog dijela prema istoku [m<sup>2</sup>].")]
        [DefaultValue("0,00")]
        [Browsable(true), ReadOnly(true), Hidable(true)]
        [SlobodnostojeceVisible(true)]
        [StambeneNestambeneVisible(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        public string strAgdI
        {
            // Two-decimal text taken from the stored east area.
            get { return string.Format("{0:0.00}", _AgdI); }
            set
            {
                // Text that cannot be parsed leaves AgdI unchanged.
                float v = 0;
                if (float.TryParse(value, out v))
                {
                    AgdI = v;
                }
            }
        }


        /// <summary>
        /// Area facing west, handled the same way as the other orientations.
        /// </summary>
        [Category("02. Površina građevnog dijela")]
        [DisplayName("Agd Z")]
        [Description("Površina građevnog dijela prema zapadu [m<sup>2</sup>].")]
        [DefaultValue("0,00")]
        [Browsable(true), ReadOnly(true), Hidable(true)]
        [SlobodnostojeceVisible(true)]
        [StambeneNestambeneVisible(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        public string strAgdZ
        {
            // Two-decimal text taken from the stored west area.
            get { return string.Format("{0:0.00}", _AgdZ); }
            set
            {
                float v = 0;
                if (float.TryParse(value, out v))
                {
                    AgdZ = v;
                }
            }
        }


        /// <summary>
        /// Area facing north. The same read-only, hidable text wrapper is used.
        /// </summary>
        [Category("02. Površina građevnog dijela")]
        [DisplayName("Agd S")]
        [Description("Površina građevnog dijela prema sjeveru [m<sup>2</sup>].")]
        [DefaultValue("0,00")]
        [Browsable(true), ReadOnly(true), Hidable(true)]
        [SlobodnostojeceVisible(true)]
        [StambeneNestambeneVisible(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        public string strAgdS
        {
            // Two-decimal text taken from the stored north area.
            get { return string.Format("{0:0.00}", _AgdS); }
            set
            {
                float v = 0;
                if (float.TryParse(value, out v))
                {
                    AgdS = v;
                }
            }
        }

        /// <summary>
        /// Area facing south.
        /// </summary>
        [Category("02. Površina građevnog dijela")]
        [DisplayName("Agd J")]
        [Description("Površina građevnog dijela prema jugu [m<sup>2</sup>].")]
        [DefaultValue("0,00")]
        [Browsable(true), ReadOnly(true), Hidable(true)]
        [SlobodnostojeceVisible(true)]
        [StambeneNestambeneVisible(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        public string strAgdJ
        {
            // Two-decimal text taken from the stored south area.
            get { return string.Format("{0:0.00}", _AgdJ); }
            set
            {
                float v = 0;
                if (float.TryParse(value, out v))
                {
                    AgdJ = v;
                }
            }
        }

        /// <summary>
        /// Area facing north-east.
        /// </summary>
        [Category("02. Površina građevnog dijela")]
        [DisplayName("Agd SI")]
        [Description("Površina građevnog dijela prema sjeveroistoku [m<sup>2</sup>].")]
        [DefaultValue("0,00")]
        [Browsable(true), ReadOnly(true), Hidable(true)]
        [SlobodnostojeceVisible(true)]
        [StambeneNestambeneVisible(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        public string strAgdSI
        {
            get { return string.Format("{0:0.00}", _AgdSI); }
            set
            {
                float v = 0;
                if (float.TryParse(value, out v))
                {
                    AgdSI = v;
                }
            }
        }

        /// <summary>
        /// Area facing north-west.
        /// </summary>
        [Category("02. Površina građevnog dijela")]
        [DisplayName("Agd SZ")]
        [Description("Površina građevnog dijela prema sjeverozapadu [m<sup>2</sup>].")]
        [DefaultValue("0,00")]
        [Browsable(true), ReadOnly(true), Hidable(true)]
        [SlobodnostojeceVisible(true)]
        [StambeneNestambeneVisible(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        public string strAgdSZ
        {
            get { return string.Format("{0:0.00}", _AgdSZ); }
            set
            {
                float v = 0;
                if (float.TryParse(value, out v))
                {
                    AgdSZ = v;
                }
            }
        }

        /// <summary>
        /// Area facing south-east.
        /// </summary>
        [Category("02. Površina građevnog dijela")]
        [DisplayName("Agd JI")]
        [Description("Površina građevnog dijela prema jugoistoku [m<sup>2</sup>].")]
        [DefaultValue("0,00")]
        [Browsable(true), ReadOnly(true), Hidable(true)]
        [SlobodnostojeceVisible(true)]
        [StambeneNestambeneVisible(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        public string strAgdJI
        {
            get { return string.Format("{0:0.00}", _AgdJI); }
            set
            {
                float v = 0;
                if (float.TryParse(value, out v))
                {
                    AgdJI = v;
                }
            }
        }

        /// <summary>
        /// Area facing south-west. This is the last of the eight orientation wrappers, and they all
        /// share the same parse-or-ignore setter.
        /// </summary>
        [Category("02. Površina građevnog dijela")]
        [DisplayName("Agd JZ")]
        [Description("Površina građevnog dijela prema jugozapadu [m<sup>2</sup>].")]
        [DefaultValue("0,00")]
        [Browsable(true), ReadOnly(true), Hidable(true)]
        [SlobodnostojeceVisible(true)]
        [StambeneNestambeneVisible(true)]
        [EnergetskiCertifikatVisible(true)]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        public string strAgdJZ
        {
            get { return string.Format("{0:0.00}", _AgdJZ); }
            set
            {
                float v = 0;
                if (float.TryParse(value, out v))
                {
                    AgdJZ = v;
                }
            }
        }


        /// <summary>
        /// This is the only editable row in the area group. The cmbKutoviNagiba converter provides
        /// the values offered to the user.
        /// </summary>
        [Category("02. Površina građevnog dijela")]
        [DisplayName("Kut nagiba")]
        [Description("Kut nagiba ako je građevni dio kosi krov")]
        [DefaultValue("0")]
        [Browsable(true), ReadOnly(false)]
        [TypeConverter(typeof(cmbKutoviNagiba))]
        public string strKutNagiba
        {
            // Formats with no decimals and reads the KutNagiba property rather than a field, so
            // 30.6 shows as "31".
            get { return string.Format("{0:0}", KutNagiba); }
            set
            {
                // Input that cannot be parsed is dropped and the current angle is kept.
                float v = 0;
                if (float.TryParse(value, out v))
                {
                    KutNagiba = v;
                }
            }
        }
        #endregion      

        #region   Plošni otpori prijelaza topline 

        /// <summary>
        /// Kontrola o načinu definiranja vrijednosti epsilon vanjskosti.
        /// Kotrol za izračun ili unos vrijednosti o korekciji kod izračuna koeficijenta prolaza topline U
        /// </summary>
        [DefaultValue("Ne")]
        [DisplayName("ε")]
        [Description("Ako je uključen, za konstrukciju se računaju faktori korekcije. U suprotnom se uzimaju predefirane vrijednosti iz tablice.")]
        [Browsable(true)]
        [TypeConverter(typeof(cmbBool))]
        [GlavniProjektVisible(true)]
        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        [ReadOnly(false)]
        [Category("03. Plošni otpori prijelaza topline")]
        public string strChkEpsilon
        {
            // Shows the stored int flag as "Da" or "Ne" for the cmbBool converter.
            get { if (ChkEpsilonBool) { return "Da"; } else return "Ne"; }
            set
            {
                bool v;
                // Only the exact, case-sensitive string "Da" turns the option on. Null and any
                // other text turn it off.
                if (value == "Da")
                {
                    v = true;
                }
                else
                {
                    v = false;
                }
                ChkEpsilonBool = v;
            }
        }

        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        public bool ChkEpsilonBool
        {
            // Any non-zero stored value counts as on, not only 1.
            get { if (ChkEpsilon == 0) { return false; } else return true; }
            // Converts to 0/1 and assigns only on a real change, so setting the same value again
            // does not start the notification and database chain in ChkEpsilon.
            set { int v; if (!value) { v = 0; } else v = 1; if (ChkEpsilon != v) { ChkEpsilon = v; } }
        }
        [Browsable(false)]
        [DataBase(true)]
        [GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), EnergetskiCertifikatVisible(false), SlobodnostojeceVisible(false)]
        public int ChkEpsilon
        {
            get { return _chkEpsilon; }
            set
            {
                // The guard limits attribute refresh, recalculation and the database write to real
                // changes.
                if (_chkEpsilon != value)
                {
                    _chkEpsilon = value;
                    // Read-only attributes are refreshed first, so the property grid already
                    // reflects the new mode when listeners react to the change notifications.
                    EpsilonReadOnlyAttributeChanges();
                    OnPropertyValueChanged();
                    OnProracunChange();
                    // The column name string has to match the property name used for persistence.
                    // Renaming the property without updating the string would break the update.
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "ChkEpsilon"));
                }
            }

        }

        [DisplayName("ϵ (e)")]
        [Description("(Hemisferna) emisivnost vanjske površine. Zadana vrijednost ϵ = 0,90. Proračun prema Dodatku A norme HRN EN ISO 6946")]
        [DefaultValue("0,90")]
        [Browsable(true)]
        [GlavniProjektVisible(true)]
        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        [ReadOnly(true)]
        [Category("03. Plošni otpori prijelaza topline")]
        public string strEpsilonVanjski
        {
            // Reads the stored outer emissivity with two decimals.
            get { return string.Format("{0:0.00}", _epsilonVanjski); }
            set
            {
                // Text that cannot be parsed is ignored. Valid text goes through EpsilonVanjski,
                // so it is persisted.
                float v = 0f;
                if (float.TryParse(value, out v))
                {
                    EpsilonVanjski = v;
                }
            }
        }
        [Browsable(false), DataBase(true)]
        [GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), EnergetskiCertifikatVisible(false), SlobodnostojeceVisible(false)]
        public float EpsilonVanjski
        {
            get { return _epsilonVanjski; }
            // Exact float comparison. Any different value, even a tiny one, triggers notification,
            // recalculation and a single-column database update.
            set { if (_epsilonVanjski != value) { _epsilonVanjski = value; OnPropertyValueChanged(); OnProracunChange(); DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "EpsilonVanjski")); } }
        }

        [DisplayName("ϵ (i)")]
        [Description("(Hemisferna) emisivnost unutarnje površine. Standardna vrijednost ϵ = 0,9. Koristi se kod Aneksa A.")]
        [DefaultValue("0,90")]
        [Browsable(true), ReadOnly(true)]
        [Category("03. Plošni otpori prijelaza topline")]
        [GlavniProjektVisible(true)]
        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        public string strEpsilonUnutarnji 
        {
            // Reads the stored inner emissivity with two decimals.
            get { return string.Format("{0:0.00}", _epsilonUnutarnji); }
            set
            {
                // Text that cannot be parsed is ignored. Valid text is routed through
                // EpsilonUnutarnji.
                float v = 0f;
                if (float.TryParse(value, out v))
                {
                    EpsilonUnutarnji = v;
                }
            }
        }
        [Browsable(false), DataBase(true)]
        [GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), EnergetskiCertifikatVisible(false), SlobodnostojeceVisible(false)]
        public float EpsilonUnutarnji
        {
            get { return _epsilonUnutarnji; }
            // Follows the same change-guarded notify, recalculate and persist sequence as the
            // outer emissivity.
            set { if (_epsilonUnutarnji != value) { _epsilonUnutarnji = value; OnPropertyValueChanged(); OnProracunChange(); DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "EpsilonUnutarnji")); } }
        }


        #endregion

        #region   Toplinski otpor neravnih površina - Istake 

        /// <summary>
        /// Kotrol za izračun ili unos vrijednosti korekcije zbog neravnih površina kod izračuna koeficijenta prolaza topline U
        /// </summary>
        [Browsable(false), GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public bool ChkIstakaBool
        {
            // Any non-zero stored value means the element has protrusions.
            get { if (ChkIstaka == 0) { return false; } else return true; }
            // Maps the flag to 0/1 and skips the write when the value is already equal.
            set { int v; if (!value) { v = 0; } else v = 1; if (ChkIstaka != v) { ChkIstaka = v; } }
        }
        [Browsable(false), DataBase(true), GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public int ChkIstaka
        {
            get { return _chkIstaka; }
            set
            {
                // Only a real change runs the sequence below.
                if (_chkIstaka != value )
                {
                    _chkIstaka = value;
                    // Unlike ChkEpsilon, this change also alters which other rows are visible and
                    // requests a visual refresh. The recalculation and visual refresh run after
                    // the attribute and visibility updates.
                    IstakaReadOnlyAttributeChanges();
                    HandleOtherPropertiesVisibility();
                    OnPropertyValueChanged();
                    OnProracunChange();
                    OnVisualChange(false);
                    // Persists only the ChkIstaka column.
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "ChkIstaka"));
                }
            }
        }
        [DisplayName("Istaka")]
        [Description("Definira postojanje istaka (neravnih površina) na građevnom dijelu.")]
        [DefaultValue("Ne")]
        [Browsable(true)]
        [TypeConverter(typeof(cmbBool))]
        [Category("04. Neravne površine - Istake")]
        [GlavniProjektVisible(true)]
        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        [ReadOnly(true)]
        public string strChkIstaka
        {
            // Text view of the protrusion flag.
            get { if (ChkIstakaBool) { return "Da"; } else return "Ne"; }
            set
            {
                bool v;
                // Only "Da" enables protrusions. Null and any other string disable them.
                if (value == "Da")
                {
                    v = true;
                }
                else
                {
                    v = false;
                }
                ChkIstakaBool = v;
            }
        }
        [DisplayName("Istaka (A)")]
        [Description("Površina istake [m<sub>2</sub>].")]
        [DefaultValue("0,00")]
        [Browsable(true), ReadOnly(true)]
        [GlavniProjektVisible(true)]
        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        [Category("04. Neravne površine - Istake")]
        public string strIstakaA
        {
            // Two-decimal display of the stored protrusion area.
            get { return string.Format("{0:0.00}", _istakaA); }
            set
            {
                // Text that cannot be parsed leaves the area unchanged. Valid numbers still have
                // to pass the IstakaA validation.
                float v = 0;
                if (float.TryParse(value, out v))
                {
                    IstakaA = v;
                }
            }
        }
        [Browsable(false), DataBase(true)]
        [GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public float IstakaA
        {
            get { return _istakaA; }
            set
            {
                // IsValidIstakaA decides whether the value is accepted, and there is no equality
                // check. A rejected value is dropped silently. An accepted value that equals the
                // current one still notifies, recalculates and writes to the database.
                if (IsValidIstakaA(value))
                {
                    _istakaA = value;
                    OnPropertyValueChanged();
                    OnProracunChange();
                    OnVisualChange(false);
                    // Persists only the IstakaA column.
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IstakaA"));
                }
            }
        }

        [DisplayName("Istaka (Ap)")]
        [Description("Površina projekcije istake na fasadu [m<sup>2</sup>].")]
        [DefaultValue("0,00")]
        [Browsable(true), ReadOnly(true)]
        [Category("04. Neravne površine - Istake")]
        [GlavniProjektVisible(true)]
        [EnergetskiCertifikatVisible(false)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        public string strIstakaAp
        {
            // Two-decimal display of the protrusion's projected area on the facade.
            get { return string.Format("{0:0.00}", _istakaAp); }
            set
            {
                // Text that cannot be parsed is ignored. Valid numbers pass through
                // IsValidIstakaAp in the typed setter.
                float v = 0;
                if (float.TryParse(value, out v))
                {
                    IstakaAp = v;
                }
            }
        }
        [Browsable(false), DataBase(true)]
        [GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public float IstakaAp
        {
            get { return _istakaAp; }
            set
            {
                // Validation gates the change, and an accepted equal value still runs the full
                // notify and persist sequence.
                if (IsValidIstakaAp(value))
                {
                    _istakaAp = value;
                    OnPropertyValueChanged();
                    OnProracunChange();
                    OnVisualChange(false);
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IstakaAp"));
                }
            }
        }

        #endregion

        #region Pričvršnice
        [Browsable(false)]
        [GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        
        public AlfaKoeficijentTiple AlfaKoeficijentTiple
        {
            // The setter compares by reference, so only assigning a different object instance
            // triggers the change sequence.
            get { return _alfaKoeficijentTiple; }
            set
            {
                if (_alfaKoeficijentTiple != value )
                {
                    _alfaKoeficijentTiple = value;
                    OnPropertyValueChanged();
       
                    // Raises the fastener-specific recalculation event instead of
                    // OnProracunChange.
                    OnProracunPricvrsnicaChanged();
                    // Writes the IdAlfaKoeficijentiTiple column, because the object is persisted
                    // as its id.
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdAlfaKoeficijentiTiple"));
                }
            }
        }
        [Browsable(false), DataBase(true)]
        [GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        
        public  int IdAlfaKoeficijentiTiple
        {
            // Returns 0 when no coefficient is assigned.
            get {  if (AlfaKoeficijentTiple != null) { return AlfaKoeficijentTiple.Id; } else return 0; }
            // Resolves the id through the shared AlfaKoeficijentTipleCollection and assigns
            // through the object property. Loading an id that resolves to a different object
            // therefore also runs the notification and database update.
            set { AlfaKoeficijentTiple = AlfaKoeficijentTipleCollection.Instance.Find(value); }
        }
        [Browsable(false)]
        [GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public TipTiple TipTiple
        {
            // Fastener type object, which is persisted through IdTipoviTipli.
            get { return _tipTiple; }
            set
            {
                // Reference comparison, so only a different instance counts as a change.
                if (_tipTiple != value )
                {
                    _tipTiple = value;
                    OnPropertyValueChanged();
                    OnProracunPricvrsnicaChanged();
                    // Updates the IdTipoviTipli column, not a column named after this property.
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdTipoviTipli"));
                }
            }
        }
        [Browsable(false), DataBase(true)]
        [GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        
        public int IdTipoviTipli
        {
            // Returns 0 when no fastener type is assigned.
            get {  if (TipTiple != null) { return TipTiple.Id; } else return 0; }
            // Looks the id up in TipTipleCollection and routes the result through the TipTiple
            // setter.
            set { TipTiple = TipTipleCollection.Instance.Find(value); }
        }
        [Browsable(false), DataBase(true)]
        [GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public int Tiple
        {
            // Stored int flag that turns fasteners on or off.
            get { return _tiple; }
            set
            {
                if (_tiple != value)
                {
                    _tiple = value;
                    // Refreshes fastener read-only attributes before the change notifications, so
                    // the grid state is current when listeners react.
                    TipleReadOnlyAttributeChanges(); 
                    OnPropertyValueChanged();
                    OnProracunPricvrsnicaChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "Tiple"));
                }
            }
        }
        [Browsable(false)]
        [GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public bool TipleBool
        {
            // Any non-zero stored value means fasteners are on.
            get { if (Tiple == 0) { return false; } else return true; }
            // Converts to 0/1 and writes only when the value differs.
            set { int v; if (!value) { v = 0; } else v = 1; if (Tiple != v) { Tiple = v; } }
        }
        [Browsable(false), DataBase(true)]
        [GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public int BrojTipli
        {
            // Fastener count. The setter applies no range check, so zero and negative values are
            // stored as given.
            get { return _brojTipli; }
            set
            {
                // Only a different count triggers the fastener recalculation and persistence.
                if (_brojTipli != value)
                {
                    _brojTipli = value;
                    OnPropertyValueChanged();
                    OnProracunPricvrsnicaChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "BrojTipli"));
                }
            }
        }
        [Browsable(false), DataBase(true)]
        [GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public float PromjerTiple
        {
            get { return _promjerTiple; }
            set
            {
                // The guard uses exact float comparison.
                if (_promjerTiple != value)
                {
                    _promjerTiple = value;
                    // Af is recomputed from the new diameter before any notification, so listeners
                    // of the fastener recalculation already see the updated Af.
                    Af = Izracunaj_Af(PromjerTiple);
                    OnPropertyValueChanged();
                    OnProracunPricvrsnicaChanged();
                    // Only the diameter column is written here. Af is assigned through its own
                    // property.
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "PromjerTiple"));
                }
            }
        }
        [Browsable(false), DataBase(true)]
        [GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public float D_0
        {
            // Fastener dimension D_0. It follows the same guarded notify, recalculate and persist
            // sequence.
            get { return _d_0; }
            set
            {
                if (_d_0 != value)
                {
                    _d_0 = value;
                    OnPropertyValueChanged();
                    OnProracunPricvrsnicaChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "D_0"));
                }
            }
        }
        [Browsable(false), DataBase(true)]
        [GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public float D_1
        {
            // Fastener dimension D_1. It follows the same guarded sequence as D_0.
            get { return _d_1; }
            set
            {
                if (_d_1 != value)
                {
                    _d_1 = value;
                    OnPropertyValueChanged();
                    OnProracunPricvrsnicaChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "D_1"));
                }
            }
        }
        /// <summary>
        /// Marked DataBase(false), so this value is not written to the database.
        /// </summary>
        [Browsable(false)]
        [GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false), DataBase(false)]
        public float Alfa_Tiple
        {
            get { return _alfa_tiple; }
            set
            {
                // On a real change it only raises OnPropertyValueChanged. There is no fastener
                // recalculation and no database write.
                if (_alfa_tiple != value)
                {
                    _alfa_tiple = value;
                    OnPropertyValueChanged();
                }
            }
        }


        #endregion
       
        #endregion --- End Propertiz ---
    }
}
