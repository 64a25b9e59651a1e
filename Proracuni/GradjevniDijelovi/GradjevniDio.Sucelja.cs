/*
 * Exposes a building element's calculation results and user-editable settings as properties for a
 * property grid. Read-only text properties pass through the results held by the
 * LogProracunDifuzije, LogProracunDinK and LogProracunU objects on each read. Each stored int or
 * float property follows the same setter pattern: a change guard, then the field update, then one
 * or more change notifications, then a database update naming that property. A bool property and a
 * "Da"/"Ne" string property sit on top of each stored int flag, so every edit made through the
 * grid ends up in the int setter.
 */
using Basics;
using DataBase;
using Proracuni.Zone;
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing.Design;
namespace Proracuni.GradjevniDijelovi
{
	public partial class GradjevniDio : Logika, IDatabaseObject, IUnsubscribe
	{
        #region Implementation of IDifuzija

        /// <summary>
        /// Read-only text for the diffusion result. It is fetched from LogProracunDifuzije on every
        /// read and never cached here, so the grid always shows that object's current value.
        /// </summary>
        [GlavniProjektVisible(true)]
        [Category("01. Osnovni podaci")]
        [ReadOnly(true)]
        [Browsable(true)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [DisplayName("fRsi")]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        [DefaultValue("0,00")]
        [Description("Izračunati fRsi.")]
        public string IzracunatiFRsi
        {
            get
            {
                return LogProracunDifuzije.StrIzracunatiFRsi;
            }
        }

        /// <summary>
        /// Pass-through of the diffusion pass/fail text. It has no setter, so the value can only
        /// change inside LogProracunDifuzije.
        /// </summary>
        [Category("01. Osnovni podaci")]
        [DefaultValue("Zadovoljava")]
        [ReadOnly(true)]
        [Browsable(true)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        [Description("Pokazuje da li građevni dio zadovoljava proračun difuzije.")]
        [DisplayName("Difuzija")]
        public string ZadovoljavaDifuzija
        {
            get { return LogProracunDifuzije.Zadovoljava; }
        }

        #endregion

        #region Implementation of IDinamicneKarakteristike

        /// <summary>
        /// Pass-through of the pass/fail text for dynamic characteristics, read from
        /// LogProracunDinK each time the grid asks for it.
        /// </summary>
        [DefaultValue("Zadovoljava")]
        [DisplayName("Din. karakteristike")]
        [ReadOnly(true)]
        [Browsable(true)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [GlavniProjektVisible(true)]
        [IdejniProjektVisible(true)]
        [StambeneNestambeneVisible(true)]
        [SlobodnostojeceVisible(true)]
        [Description("Pokazuje da li građevni dio zadovoljava proračun dinamičkih karakteristika.")]
        [Category("01. Osnovni podaci")]
        public string ZadovoljavaDinK
        {
            get { return LogProracunDinK.Zadovoljava; }
        }

        #endregion
        #region Implementation of ITransmisijski

        /// <summary>
        /// Stored int flag, hidden from the grid and edited through ChkTransmisijskiSelected. On a
        /// change, the setter raises OnTransmisijskiSelectedChanged, then OnPropertyValueChanged,
        /// and then writes the database.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        public int TransmisijskiSelected
        {
            get { return _transmisijskiSelected; }
            set
            {
                // The guard makes a repeated assignment of the same value a no-op: no events fire
                // and no database update runs. The bool wrapper relies on this.
                if (_transmisijskiSelected != value)
                {
                    // The field is assigned before the notifications, so any handler that reads
                    // TransmisijskiSelected already sees the new value.
                    _transmisijskiSelected = value;
                    OnTransmisijskiSelectedChanged();
                    OnPropertyValueChanged();
                    // The database update runs last and passes the property name. If a
                    // notification handler throws, this line is skipped, while the field keeps its
                    // new value in memory.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "TransmisijskiSelected"));
                }
            }
        }
        [Basics.GlavniProjektVisible(false)]
        [Browsable(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        public bool ChkTransmisijskiSelected
        {
            // Any nonzero stored value reads as true, so a stored 2 shows as checked.
            get { return TransmisijskiSelected == 0?false:true; }
            set
            {
                // Maps false to 0 and true to 1. For example, with a stored 2, assigning true
                // gives 1, which differs from 2, so 1 is written through the int setter. Assigning
                // true to a stored 1 does nothing.
                var value_int = value == false ? 0 : 1;
                if (TransmisijskiSelected != value_int)
                {
                    TransmisijskiSelected = value_int;
                }
            }
        }
        #endregion

        #region Implementation of IDefinitivanMaximalniU
        /// <summary>
        /// Same setter pattern as TransmisijskiSelected. A change here raises
        /// OnPropertyValueChanged and then the general OnProracunChange, not a dedicated event.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [Basics.GlavniProjektVisible(false)]
        public int DefiniranMaxU
        {
            get { return _definiranMaxU; }
            set
            {
                if (_definiranMaxU != value)
                {
                    _definiranMaxU = value;
                    OnPropertyValueChanged();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "DefiniranMaxU"));
                }
            }
        }
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [Basics.GlavniProjektVisible(false)]
        [Browsable(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        public bool ChkDefiniranMaxU
        {
            // Nonzero means true. The setter normalises the stored value to 0 or 1 and only calls
            // DefiniranMaxU when the mapped value differs.
            get { return DefiniranMaxU == 0 ? false : true; }
            set
            {
                var value_int = value == false ? 0 : 1;
                if (DefiniranMaxU != value_int)
                {
                    DefiniranMaxU = value_int;
                }
            }
        }
        #endregion

        #region Implementation of IUTemperature
        /// <summary>
        /// Stored flag that chooses where Ti comes from: when it is nonzero, the element's own _ti
        /// is used; when it is zero, Zona.Ti is used. A change runs KorisnickiUnosTiChanges,
        /// OnTiChanged and OnPropertyValueChanged in that order, then writes the database.
        /// </summary>
        [DataBase(true)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [Basics.GlavniProjektVisible(false)]
        public int KorisnickiTi
        {
            get { return _korisnickiTi; }
            set
            {
                if (_korisnickiTi != value)
                {
                    _korisnickiTi = value;
                    // Runs before OnTiChanged, so whatever it updates is already in place when the
                    // Ti listeners are called.
                    KorisnickiUnosTiChanges();
                    OnTiChanged();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KorisnickiTi"));
                }
            }
        }
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [Basics.GlavniProjektVisible(false)]
        public bool ChkKorisnickiTi
        {
            get { return KorisnickiTi == 0 ? false : true; }
            set
            {
                var valueInt = value == false ? 0 : 1;
                if (KorisnickiTi != valueInt)
                {
                    KorisnickiTi = valueInt;
                }
            }
        }
        /// <summary>
        /// Grid-facing "Da"/"Ne" form of KorisnickiTi. The comparison is exact and case-sensitive,
        /// so any text other than "Da", such as "da" or an empty string, clears the flag.
        /// </summary>
        [ReadOnly(false)]
        [DefaultValue("Ne")]
        [Category("01. Osnovni podaci")]
        [DisplayName("Korisnički unos Θint,set,H,gd")]
        [Browsable(true)]
        [Basics.EnergetskiCertifikatVisibleAttribute(true)]
        [Basics.GlavniProjektVisible(true)]
        [Basics.IdejniProjektVisible(true)]
        [Basics.StambeneNestambeneVisible(true)]
        [Basics.SlobodnostojeceVisible(true)]
        [TypeConverterAttribute(typeof(cmbBool))]
        [Description("Pokazuje da li se za ovaj građevni dio ručno definira temperatura uz građevni dio, ili se preuzima iz zone.")]
        public string strKorisnickiTi
        {
            get { return ChkKorisnickiTi == true ? "Da" : "Ne"; }
            set
            {
                var valueTemp = value == "Da" ? true : false;
                ChkKorisnickiTi = valueTemp;
            }
        }
        /// <summary>
        /// Effective internal temperature. The getter switches between the element's own value and
        /// the zone's value; the setter always writes the element's own _ti.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [Basics.GlavniProjektVisible(false)]
        public float Ti
        {
            get
            {
                // Example: with _ti = 18 and Zona.Ti = 20, this returns 20 while ChkKorisnickiTi
                // is false and 18 once it is true. Zona is only dereferenced when the flag is off.
                return ChkKorisnickiTi == true ? _ti : Zona.Ti;
            }
            set
            {
                // The guard compares against the stored _ti, not against the getter's result.
                // While the flag is off, writing 18 over a stored 20 therefore changes _ti, fires
                // the events and writes the database, yet Ti still reads the zone value. The
                // stored value takes effect once the flag is turned on.
                if (_ti != value)
                {
                    _ti = value;
                    OnTiChanged();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Ti"));
                }
            }
        }
        [Basics.StambeneNestambeneVisible(true)]
        [Basics.EnergetskiCertifikatVisibleAttribute(true)]
        [DisplayName("Θint,set,H,gd")]
        [Description("Unutarnja temperatura grijanja uz građevni dio [°C].")]
        [DefaultValue("20,00")]
        [ReadOnly(false)]
        [Category("01. Osnovni podaci")]
        [Browsable(true)]
        [Basics.SlobodnostojeceVisible(true)]
        [Basics.GlavniProjektVisible(true)]
        [Basics.IdejniProjektVisible(true)]
        public string strTi
        {
            // Formats with two decimals in the current culture, so 19.456 becomes "19.46", or
            // "19,46" where the culture uses a comma, as in the "20,00" default.
            get { return string.Format("{0:0.00}", Ti); }
            set
            {
                // Parses with the current culture. Text that does not parse is silently ignored
                // and leaves Ti unchanged, with no events and no database write.
                var tempValue = 0f;
                if (float.TryParse(value, out tempValue))
                {
                    Ti = tempValue;
                }

            }
        }

        #endregion

        #region Implementation of ISelectableItem
        /// <summary>
        /// Evaluated by calling JeDefiniran on every read; nothing is cached.
        /// </summary>
        [Basics.SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        public bool Definiran
        {
            get { return JeDefiniran(); }
        }
        #endregion

        #region Implementation of IZadovoljava
        /// <summary>
        /// True only when the U, diffusion, moisture and dynamic-characteristics checks all pass.
        /// </summary>
        [Basics.SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        public bool ZadovoljavaSve
        {
            get
            {
                // The && operators short-circuit, so a failed U check returns false without
                // reading the three later properties.
                return LogProracunU.ChkZadovoljava &&
                       LogProracunDifuzije.ChkZadovoljavaDifuzija &&
                       LogProracunDifuzije.VlagaZadovoljava &&
                       LogProracunDinK.ChkZadovoljavaDinK;
            }
        }
        #endregion

        #region Implementation of IDioOplosja
        /// <summary>
        /// Bool view of ChkOplosje: nonzero reads as true, and writes store 0 or 1 only when that
        /// differs from the stored value.
        /// </summary>
        [Browsable(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        public bool ChkOplosjeBool
        {
            get
            {
                return ChkOplosje == 0 ? false : true;
            }
            set
            {
                int valueTemp = value == false ? 0 : 1;
                if (ChkOplosje != valueTemp)
                {
                    ChkOplosje = valueTemp;
                }
            }
        }
        /// <summary>
        /// Stored int flag for the heated-envelope setting. Unlike TransmisijskiSelected, it raises
        /// OnPropertyValueChanged before its own OnChkOplosjeChanged, then writes the database.
        /// </summary>
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Browsable(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [Basics.GlavniProjektVisible(false)]
        [DataBase(true)]
        [Basics.SlobodnostojeceVisible(false)]
        public int ChkOplosje
        {
            get { return _chkOplosje; }
            set
            {
                if (_chkOplosje != value)
                {
                    _chkOplosje = value;
                    OnPropertyValueChanged();
                    OnChkOplosjeChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ChkOplosje"));
                }
            }
        }
        /// <summary>
        /// Grid text for ChkOplosje. "Da" sets the flag, and every other string clears it. A stored
        /// nonzero value, even one other than 1, displays as "Da".
        /// </summary>
        [Description("Pokazuje da li građevni dio pripada oplošju grijanog dijela zgrade.")]
        [DisplayName("Dio oplošja")]
        [DefaultValue("Da")]
        [TypeConverterAttribute(typeof(cmbBool))]
        [Category("02. Površina građevnog dijela")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Basics.GlavniProjektVisible(true)]
        [Basics.IdejniProjektVisible(true)]
        [Basics.StambeneNestambeneVisible(true)]
        [Basics.SlobodnostojeceVisible(true)]
        [Basics.EnergetskiCertifikatVisibleAttribute(true)]
        public string StrChkOplosje
        {
            get
            {
                return ChkOplosjeBool == true ? "Da" : "Ne";
            }
            set
            {
                bool valueTemp = value == "Da" ? true : false;
                ChkOplosjeBool = valueTemp;
            }
        }
        #endregion

        #region Implementation of IIzostavljeniIzSolarnih
        /// <summary>
        /// Stored int flag for exclusion from solar gains. A change raises OnSolarniDobiciChanged
        /// before OnPropertyValueChanged, then writes the database.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        public int ChkIzostavljenIzSolarnih
        {
            get { return _chkIzostavljenIzSolarnih; }
            set
            {
                if (_chkIzostavljenIzSolarnih != value)
                {
                    _chkIzostavljenIzSolarnih = value;
                    OnSolarniDobiciChanged();
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "ChkIzostavljenIzSolarnih"));
                }

            }
        }
        /// <summary>
        /// Bool wrapper over ChkIzostavljenIzSolarnih using the same nonzero rule. It is marked
        /// ReadOnly(false) but is hidden from the grid, so it is edited only through
        /// StrIzostavljenIzSolarnih or from code.
        /// </summary>
        [Browsable(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [ReadOnly(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        public bool ChkIzostavljenIzSolarnihBool
        {
            get { return ChkIzostavljenIzSolarnih == 0 ? false : true; }
            set
            {
                var valueTemp = value == false ? 0 : 1;
                if (ChkIzostavljenIzSolarnih != valueTemp)
                {
                    ChkIzostavljenIzSolarnih = valueTemp;
                }
            }
        }

        /// <summary>
        /// The getter tests for false, so "Ne" is shown only when the stored flag is 0. The setter
        /// accepts only the exact text "Da" as true.
        /// </summary>
        [DefaultValue("Da")]
        [DisplayName("Izostavi iz sol. dobitaka.")]
        [PropertyOrder(906)]
        [Description("Definira da li je građevni dio izostavljen iz proračuna solarnih dobitaka.")]
        [ReadOnly(false)]
        [Category("02. Površina građevnog dijela")]
        [TypeConverterAttribute(typeof(cmbBool))]
        [Browsable(true)]
        public string StrIzostavljenIzSolarnih
        {
            get { return ChkIzostavljenIzSolarnihBool == false ? "Ne" : "Da"; }
            set
            {
                var valueTemp = value == "Da" ? true : false;
                ChkIzostavljenIzSolarnihBool = valueTemp;
            }
        }
        #endregion

        #region Implementation of IFactorZasijenjenosti
        /// <summary>
        /// Stored shading factor. Floats are compared exactly, so 1.0 and 1.0000001 count as
        /// different, and NaN never equals itself, so assigning NaN always fires the events and the
        /// database write.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        public float F_sh_ob
        {
            get { return _f_sh_ob; }
            set
            {
                if (_f_sh_ob != value)
                {
                    _f_sh_ob = value;
                    OnPropertyValueChanged();
                    OnSolarniDobiciChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "F_sh_ob"));
                }
            }
        }
        /// <summary>
        /// Two-decimal text view of F_sh_ob. Like strTi, it parses in the current culture and
        /// ignores text that does not parse.
        /// </summary>
        [PropertyOrder(907)]
        [ReadOnly(false)]
        [DisplayName("F sh,ob")]
        [Description("Faktor zasjenjenja od vanjskih prepreka direktnom upadu sunčevog zračenja, F <sub>sh,ob</sub> [-].")]
        [DefaultValue("1,00")]
        [Category("02. Površina građevnog dijela")]
        [Browsable(true)]
        public string strF_sh_ob
        {
            get { return string.Format("{0:0.00}", F_sh_ob); }
            set
            {
                var tempFloat = 0f;
                if (float.TryParse(value, out tempFloat))
                {
                    F_sh_ob = tempFloat;
                }

            }
        }
        #endregion

        #region Implementation of ISolarniDobiciAttributes
        /// <summary>
        /// Selected absorption-coefficient object. It is not persisted under its own name: the
        /// database update names IdKoeficijentiSolarneApsorpcije, the property that exposes this
        /// object's Id.
        /// </summary>
        [Browsable(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [Basics.GlavniProjektVisible(false)]
        public KoeficijentSolarneApsorpcije KoeficijentSolarneApsorpcije
        {
            get { return _koeficijentSolarneApsorpcije; }
            set
            {
                // A null assignment is dropped, so once a coefficient is set it cannot be cleared
                // through this setter. Assigning the same object again does nothing.
                if (_koeficijentSolarneApsorpcije != value && value != null)
                {
                    _koeficijentSolarneApsorpcije = value;
                    OnPropertyValueChanged();
                    OnSolarniDobiciChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdKoeficijentiSolarneApsorpcije"));
                }

            }
        }
        /// <summary>
        /// Persisted id of the coefficient, reported as 0 when none is set. The setter looks the id
        /// up in the KoeficijentSolarneApsorpcijeCollection singleton and goes through the guarded
        /// object setter, so a lookup that returns null keeps the current selection.
        /// </summary>
        [Basics.IdejniProjektVisible(false)]
        [Browsable(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [DataBase(true)]
        public int IdKoeficijentiSolarneApsorpcije
        {
            get
            {
                return KoeficijentSolarneApsorpcije != null ? KoeficijentSolarneApsorpcije.Id : 0;
            }
            set
            {
                this.KoeficijentSolarneApsorpcije = KoeficijentSolarneApsorpcijeCollection.Instance.Find(value);
            }
        }
        /// <summary>
        /// The getter shows only the coefficient's Povrsina text, or an empty string when none is
        /// set. The setter instead expects text that begins with the numeric id and a colon.
        /// </summary>
        [Category("02. Površina građevnog dijela")]
        [PropertyOrder(907)]
        [Description("Bezdimenzijski apsorpcijski koeficijent s obzirom na tip površine.")]
        [DisplayName("Tip površine")]
        [Browsable(true)]
        [TypeConverterAttribute(typeof(cmbKoeficijentApsorpcije))]
        [ReadOnly(false)]
        [DataBase(false)]
        [DefaultValue("Zid svijetle boje")]
        public string StrKoeficijentSolarneApsorpcije
        {
            get { return KoeficijentSolarneApsorpcije != null ? KoeficijentSolarneApsorpcije.Povrsina : ""; }
            set
            {
                // Example: "3:Zid svijetle boje" gives IndexOf 1, so Substring(0, 1) is "3" and
                // the id is 3. Text without a colon gives IndexOf -1, and Substring throws
                // ArgumentOutOfRangeException. A non-numeric prefix makes Convert.ToInt32 throw
                // FormatException.
                var valueId = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                this.KoeficijentSolarneApsorpcije = KoeficijentSolarneApsorpcijeCollection.Instance.Find(valueId);
            }
        }
        /// <summary>
        /// Read from the selected coefficient on each access, or 0 when no coefficient is set.
        /// </summary>
        [Browsable(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        public double Alfa_S_c { get { return KoeficijentSolarneApsorpcije != null ? KoeficijentSolarneApsorpcije.Alfa_S_c : 0; } }
        /// <summary>
        /// Getter-only, so the grid cannot change it despite ReadOnly(false). It formats with three
        /// decimals, so 0.6 shows as "0.600" in a culture that uses a point.
        /// </summary>
        [Category("02. Površina građevnog dijela")]
        [Browsable(true)]
        [DisplayName("α S,c")]
        [Description("Bezdimenzijski apsorpcijski koeficijent zida/krova, α <sub>S,c</sub> [-].")]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        public string StrAlfa_S_c
        {
            get { return string.Format("{0:0.000}", Alfa_S_c); }
        }
        #endregion

        #region Implementation of IGradjevniDioPovrsins
        /// <summary>
        /// Stored area. A change raises OnPropertyValueChanged, OnGradjevniDioPropertiesChanged and
        /// OnPovrsinaChanged in that order, then writes the database under "Agd". AgdI through
        /// AgdJZ below repeat this exact pattern, each with its own field and column name.
        /// </summary>
        [Browsable(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [DataBase(true)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        public float Agd
        {
            get { return _Agd; }
            set
            {
                if (_Agd != value)
                {
                    _Agd = value;
                    OnPropertyValueChanged();
                    OnGradjevniDioPropertiesChanged();
                    OnPovrsinaChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Agd"));
                }
            }
        }
        /// <summary>
        /// Same guarded pattern as Agd, with the field _AgdI and the database name "AgdI".
        /// </summary>
        [Basics.GlavniProjektVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Browsable(false)]
        [DataBase(true)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        public float AgdI
        {
            get { return _AgdI; }
            set
            {
                if (_AgdI != value)
                {
                    _AgdI = value;
                    OnPropertyValueChanged();
                    OnGradjevniDioPropertiesChanged();
                    OnPovrsinaChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "AgdI"));
                }
            }
        }
        /// <summary>
        /// Same pattern as Agd for _AgdZ. A change also raises OnPovrsinaChanged, so area listeners
        /// are notified.
        /// </summary>
        [Browsable(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.DataBase(true)]
        [Basics.SlobodnostojeceVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        public float AgdZ
        {
            get { return _AgdZ; }
            set
            {
                if (_AgdZ != value)
                {
                    _AgdZ = value;
                    OnPropertyValueChanged();
                    OnGradjevniDioPropertiesChanged();
                    OnPovrsinaChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "AgdZ"));
                }

            }
        }
        /// <summary>
        /// Same pattern as Agd for _AgdS, persisted under "AgdS".
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        public float AgdS
        {
            get { return _AgdS; }
            set
            {
                if (_AgdS != value)
                {
                    _AgdS = value;
                    OnPropertyValueChanged();
                    OnGradjevniDioPropertiesChanged();
                    OnPovrsinaChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "AgdS"));
                }

            }
        }
        /// <summary>
        /// Same pattern as Agd for _AgdJ. Assigning an equal value, including one that only looks
        /// equal after rounding, must match exactly to be skipped.
        /// </summary>
        [Basics.DataBase(true)]
        [Basics.SlobodnostojeceVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.GlavniProjektVisible(false)]
		[Basics.StambeneNestambeneVisible(false)]		
		[Basics.EnergetskiCertifikatVisibleAttribute(false)]
		[Browsable(false)]
        public float AgdJ
        {
            get { return _AgdJ; }
            set
            {
                if (_AgdJ != value)
                {
                    _AgdJ = value;
                    OnPropertyValueChanged();
                    OnGradjevniDioPropertiesChanged();
                    OnPovrsinaChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "AgdJ"));
                }

            }
        }
        /// <summary>
        /// Same pattern as Agd for _AgdSI, persisted under "AgdSI".
        /// </summary>
        [DataBase(true)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [Browsable(false)]
        public float AgdSI
        {
            get { return _AgdSI; }
            set
            {
                if (_AgdSI != value)
                {
                    _AgdSI = value;
                    OnPropertyValueChanged();
                    OnGradjevniDioPropertiesChanged();
                    OnPovrsinaChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "AgdSI"));
                }

            }
        }
        /// <summary>
        /// Same pattern as Agd for _AgdSZ, persisted under "AgdSZ".
        /// </summary>
        [DataBase(true)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        public float AgdSZ
        {
            get { return _AgdSZ; }
            set
            {
                if (_AgdSZ != value)
                {
                    _AgdSZ = value;
                    OnPropertyValueChanged();
                    OnGradjevniDioPropertiesChanged();
                    OnPovrsinaChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "AgdSZ"));
                }

            }
        }
        /// <summary>
        /// Same pattern as Agd for _AgdJI, persisted under "AgdJI".
        /// </summary>
        [Basics.IdejniProjektVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Basics.DataBase(true)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [Browsable(false)]
        public float AgdJI
        {
            get { return _AgdJI; }
            set
            {
                if (_AgdJI != value)
                {
                    _AgdJI = value;
                    OnPropertyValueChanged();
                    OnGradjevniDioPropertiesChanged();
                    OnPovrsinaChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "AgdJI"));
                }

            }
        }
        /// <summary>
        /// Same pattern as Agd for _AgdJZ. This is the last of the nine area values that all raise
        /// the same three notifications.
        /// </summary>
        [Basics.SlobodnostojeceVisible(false)]
        [Basics.DataBase(true)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [Browsable(false)]
        [Basics.StambeneNestambeneVisible(false)]
        public float AgdJZ
        {
            get { return _AgdJZ; }
            set
            {
                if (_AgdJZ != value)
                {
                    _AgdJZ = value;
                    OnPropertyValueChanged();
                    OnGradjevniDioPropertiesChanged();
                    OnPovrsinaChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "AgdJZ"));
                }

            }
        }
        /// <summary>
        /// Stored angle backed by the _nagib field and persisted under "KutNagiba". Unlike the area
        /// properties, a change raises OnSolarniDobiciChanged instead of OnPovrsinaChanged, so area
        /// listeners are not notified.
        /// </summary>
        [Basics.IdejniProjektVisible(false)]
        [Basics.DataBase(true)]
        [Browsable(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        public float KutNagiba
        {
            get { return _nagib; }
            set
            {
                // Exact float comparison, as in the other setters: only a value that differs
                // exactly triggers the three notifications and the database write.
                if (_nagib != value)
                {
                    _nagib = value;
                    OnPropertyValueChanged();
                    OnGradjevniDioPropertiesChanged();
                    OnSolarniDobiciChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "KutNagiba"));
                }
            }
        }
        #endregion
    }
}
