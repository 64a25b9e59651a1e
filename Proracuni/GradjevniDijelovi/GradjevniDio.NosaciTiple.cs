/*
 * Holds a building element's facade-support inputs (Nosaci, TipNosaca, AlfaKoeficijentNosaca,
 * BrojNosaca, PromjerNosaca) and mechanical-fastener values, plus the string properties a property
 * grid shows for them. Typed properties keep backing fields; when a support input changes, its
 * setter raises OnPropertyValueChanged and OnProracunNosacaChanged and then writes just that one
 * column through ManageDB. The str* properties turn grid text into typed values and back. Catalog
 * choices are read from a leading "number:" prefix, mapped to a catalog row's Id and resolved with
 * the matching collection's Find. Derived results such as the support cross-section area, Af, R1,
 * RTh and Delta_U_f are only stored, notified and formatted here.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Basics;
using DataBase;

namespace Proracuni.GradjevniDijelovi
{
    public partial class GradjevniDio : Logika, IDatabaseObject, IUnsubscribe
    {
        /// <summary>
        /// Hidden from the grid in every mode; it is edited through strAlfaKoeficijentNosaca. The
        /// setter acts only when the new value differs. It then notifies listeners, asks for the
        /// support calculation to be redone, and persists the selection.
        /// </summary>
        [Browsable(false), SlobodnostojeceVisible(false), GlavniProjektVisible(false), StambeneNestambeneVisible(false), EnergetskiCertifikatVisible(false), IdejniProjektVisible(false)]
        public AlfaKoeficijentNosaca AlfaKoeficijentNosaca
        {
            get { return _alfaKoeficijentNosaca; }
            set
            {
                if (_alfaKoeficijentNosaca != value)
                {
                    _alfaKoeficijentNosaca = value;
                    OnPropertyValueChanged();
                    OnProracunNosacaChanged();

                    // The update names the IdAlfaKoeficijentiNosaca column because the database
                    // stores this selection as the Id exposed by the property below, not as the
                    // object itself.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdAlfaKoeficijentiNosaca"));
                }
            }
        }
        /// <summary>
        /// This is the database-facing view of the selection: a null selection reads as 0.
        /// Assigning an id resolves it through AlfaKoeficijentNosacaCollection.Find and goes
        /// through the full setter above. That includes the notifications and the column update.
        /// </summary>
        [SlobodnostojeceVisible(false), GlavniProjektVisible(false), StambeneNestambeneVisible(false), EnergetskiCertifikatVisible(false), IdejniProjektVisible(false)]
        [Browsable(false)]
        [DataBase(true)]
        public int IdAlfaKoeficijentiNosaca
        {
            get { return AlfaKoeficijentNosaca != null ? AlfaKoeficijentNosaca.Id : 0; }
            set { AlfaKoeficijentNosaca = AlfaKoeficijentNosacaCollection.Instance.Find(value); }
        }

        /// <summary>
        /// Same pattern as AlfaKoeficijentNosaca. A change notifies, triggers the support
        /// calculation and updates the IdTipoviNosaca column.
        /// </summary>
        [Browsable(false), GlavniProjektVisible(false), IdejniProjektVisible(false), SlobodnostojeceVisible(false), StambeneNestambeneVisible(false), EnergetskiCertifikatVisible(false)]
        public TipNosaca TipNosaca
        {
            get { return _tipNosaca; }
            set
            {
                if (_tipNosaca != value)
                {
                    _tipNosaca = value;
                    OnPropertyValueChanged();
                    OnProracunNosacaChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdTipoviNosaca"));
                }
            }
        }
        /// <summary>
        /// The Id of the selected support type, or 0 when none is selected. The setter resolves the
        /// id through TipNosacaCollection.Find and assigns the result through the TipNosaca setter.
        /// </summary>
        [StambeneNestambeneVisible(false), GlavniProjektVisible(false), IdejniProjektVisible(false), EnergetskiCertifikatVisible(false), SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [DataBase(true)]
        public int IdTipoviNosaca
        {
            get { return TipNosaca != null ? TipNosaca.Id : 0; }
            set { TipNosaca = TipNosacaCollection.Instance.Find(value); }
        }

        /// <summary>
        /// Stored as an int flag with its own column. On change, NosaciReadOnlyAttributeChanges
        /// runs before the notifications and the database write.
        /// </summary>
        [Browsable(false), EnergetskiCertifikatVisible(false), GlavniProjektVisible(false), IdejniProjektVisible(false), SlobodnostojeceVisible(false), StambeneNestambeneVisible(false)]
        [DataBase(true)]
        public int Nosaci
        {
            get { return _nosaci; }
            set
            {
                if (_nosaci != value)
                {
                    _nosaci = value;
                    NosaciReadOnlyAttributeChanges();
                    OnPropertyValueChanged();
                    OnProracunNosacaChanged();

                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Nosaci"));
                }
            }
        }
        /// <summary>
        /// Any nonzero Nosaci reads as true, and writing maps true to 1 and false to 0. For
        /// example, a stored Nosaci of 2 reads true. Writing true then compares 2 with 1, sets
        /// Nosaci to 1 and runs its full setter, including the database update.
        /// </summary>
        [Browsable(false), EnergetskiCertifikatVisible(false), GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        public bool NosaciBool
        {
            get { return Nosaci == 0 ? false : true; }
            set
            {
                int i = value == false ? 0 : 1;

                if (Nosaci != i)
                    Nosaci = i;
            }
        }
        /// <summary>
        /// Number of supports, held as an int. The setter follows the same notify, recalculate,
        /// persist order as the other support inputs.
        /// </summary>
        [EnergetskiCertifikatVisible(false), Browsable(false), GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false)]
        [DataBase(true)]
        public int BrojNosaca
        {
            get { return _brojNosaca; }
            set
            {
                if (_brojNosaca != value)
                {
                    _brojNosaca = value;
                    OnPropertyValueChanged();
                    OnProracunNosacaChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "BrojNosaca"));
                }
            }
        }

        /// <summary>
        /// Support diameter. The grid description gives it in mm.
        /// </summary>
        [Browsable(false), GlavniProjektVisible(false), IdejniProjektVisible(false), EnergetskiCertifikatVisible(false), SlobodnostojeceVisible(false), StambeneNestambeneVisible(false)]
        [DataBase(true)]
        public float PromjerNosaca
        {
            get { return _promjerNosaca; }
            set
            {
                if (_promjerNosaca != value)
                {
                    _promjerNosaca = value;
                    // The cross-section area is recomputed before the notifications. Listeners
                    // reacting to OnProracunNosacaChanged therefore already see an area that
                    // matches the new diameter.
                    PlostinaPresjekaNosaca = IzracunPovrsinaPresjekaNosaca();
                    OnPropertyValueChanged();
                    OnProracunNosacaChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "PromjerNosaca"));
                }
            }
        }
        /// <summary>
        /// Derived from PromjerNosaca by IzracunPovrsinaPresjekaNosaca. Its setter only notifies;
        /// it has no DataBase attribute and writes no column.
        /// </summary>
        [Browsable(false), GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false), EnergetskiCertifikatVisible(false)]
        public float PlostinaPresjekaNosaca
        {
            get { return _plostinaPresjekaNosaca; }
            set
            {
                if (_plostinaPresjekaNosaca != value)
                {
                    _plostinaPresjekaNosaca = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Grid text for the Nosaci flag. Only the exact, case-sensitive text "Da" counts as true;
        /// any other string, including "da", sets the flag to false.
        /// </summary>
        [Description("Definira korištenje nosača za pričvršćivanje vjetrenih fasada.")]
        [DisplayName("Nosači")]
        [Browsable(true), ReadOnly(true), GlavniProjektVisible(true), IdejniProjektVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
        [EnergetskiCertifikatVisible(false)]
        [Category("06. Nosači vjetrenih fasada")]
        [DefaultValue("Ne")]
        [TypeConverter(typeof(cmbBool))]
        public string strNosaci
        {
            get { return NosaciBool == true ? "Da" : "Ne"; }
            set
            {
                bool b = value == "Da" ? true : false;
                if (NosaciBool != b)
                    NosaciBool = b;
            }
        }

        /// <summary>
        /// Shows the selected type's Tip, or an empty string when none is selected. The setter
        /// expects the combo text produced by cmbTipNosaca.
        /// </summary>
        [Description("Definira vrstu korištenih nosača vjetrenih fasada.")]
        [DisplayName("Tip nosača.")]
        [Browsable(true), ReadOnly(true), IdejniProjektVisible(true), GlavniProjektVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
        [EnergetskiCertifikatVisible(false)]
        [Category("06. Nosači vjetrenih fasada")]
        [DefaultValue("")]
        [TypeConverter(typeof(cmbTipNosaca))]
        public string strTipNosaca
        {
            get { return TipNosaca != null ? TipNosaca.Tip : ""; }
            set
            {
                // The digits before the first ':' are a 1-based row number. Subtracting 1 gives
                // the row index into the TipoviNosaca catalog, and that row's "Id" column is
                // looked up in TipNosacaCollection. For example, "3: ..." reads catalog row 2 and
                // takes its Id. Text without ':' gives IndexOf -1, so Substring throws.
                int id = Convert.ToInt32(DataBase.Catalogs.TipoviNosaca.Instance.GetValue((Convert.ToInt32(value.Substring(0, value.IndexOf(":")))) - 1, "Id"));
                TipNosaca = TipNosacaCollection.Instance.Find(id);
            }
        }

        /// <summary>
        /// Shows the fixing method (TipPricvrscenja) of the selected alpha coefficient, or empty
        /// text. Its setter uses the same "number:" row scheme as strTipNosaca.
        /// </summary>
        [Description("Definira način pričvršćivanja vjetrene fasade.")]
        [DisplayName("Pričvršćivanje fasade")]
        [Browsable(true), ReadOnly(true), IdejniProjektVisible(true), GlavniProjektVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
        [EnergetskiCertifikatVisible(false)]
        [Category("06. Nosači vjetrenih fasada")]
        [DefaultValue("")]
        [TypeConverter(typeof(cmbAlfaKoeficijentNosaca))]
        public string strAlfaKoeficijentNosaca
        {
            get { return AlfaKoeficijentNosaca != null ? AlfaKoeficijentNosaca.TipPricvrscenja : ""; }
            set
            {
                // Row number minus 1 indexes the AlfaKoeficijentiNosaca catalog, and that row's Id
                // is resolved with AlfaKoeficijentNosacaCollection.Find.
                int id = Convert.ToInt32(DataBase.Catalogs.AlfaKoeficijentiNosaca.Instance.GetValue((Convert.ToInt32(value.Substring(0, value.IndexOf(":")))) - 1, "Id"));
                AlfaKoeficijentNosaca = AlfaKoeficijentNosacaCollection.Instance.Find(id);
            }
        }

        [Description("Broj nosača po [m<sup>2</sup>].")]
        [DisplayName("Broj nosača")]
        [Browsable(true), ReadOnly(true), IdejniProjektVisible(true), GlavniProjektVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
        [EnergetskiCertifikatVisible(false)]
        [Category("06. Nosači vjetrenih fasada")]
        [DefaultValue("0,0")]
        public string strBrojNosaca
        {
            // BrojNosaca is an int, so "{0:0.0}" always shows ",0" or ".0" after it. The setter
            // accepts a decimal separator, so writing back the displayed value such as "5,0" works.
            get { return String.Format("{0:0.0}", BrojNosaca); }
            set
            {
                // With AllowDecimalPoint, Int32.TryParse accepts a fraction only when it is all
                // zeros. "5,0" gives 5, but "5,5" fails and leaves BrojNosaca unchanged. The
                // separator depends on CultureInfo.CurrentCulture.
                int i = 0;
                if (Int32.TryParse(value, NumberStyles.Integer | NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out i))
                    BrojNosaca = i;
            }
        }

        /// <summary>
        /// Two decimals are shown. The setter parses with the current culture's float rules and
        /// ignores text that does not parse. A successful change also recomputes the cross-section
        /// area through PromjerNosaca.
        /// </summary>
        [Description("Promjer nosača u [mm].")]
        [DisplayName("Promjer nosača")]
        [Browsable(true), ReadOnly(true), IdejniProjektVisible(true), GlavniProjektVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
        [EnergetskiCertifikatVisible(false)]
        [Category("06. Nosači vjetrenih fasada")]
        [DefaultValue("0,00")]
        public string strPromjerNosaca
        {
            get { return String.Format("{0:0.00}", PromjerNosaca); }
            set
            {
                float f = 0;
                if (float.TryParse(value, out f))
                    PromjerNosaca = f;
            }
        }

        /// <summary>
        /// Read-only, with no setter. Six decimals are shown so that small areas stay visible;
        /// anything below 0.0000005 still shows as zero.
        /// </summary>
        [Description("Ploština presjeka nosača u [m<sup>2</sup>].")]
        [DisplayName("Ploština presjeka nosača")]
        [Browsable(true), IdejniProjektVisible(true), GlavniProjektVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
        [EnergetskiCertifikatVisible(false)]
        [Category("06. Nosači vjetrenih fasada")]
        [ReadOnly(true)]
        [DefaultValue("0,00")]
        public string strPlostinaPresjekaNosaca
        {
            get { return String.Format("{0:0.000000}", PlostinaPresjekaNosaca); }
        }

        /// <summary>
        /// Shows the selected support type's Lambda with two decimals, and stays empty rather than
        /// showing 0,00 when no type is selected.
        /// </summary>
        [Description("Toplinska vodljivost nosača [W/mK].")]
        [DisplayName("λ")]
        [Browsable(true), ReadOnly(true), IdejniProjektVisible(true), GlavniProjektVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
        [EnergetskiCertifikatVisible(false)]
        [Category("06. Nosači vjetrenih fasada")]
        [DefaultValue("0,00")]
        public string strLambdaNosaca
        {
            get { return TipNosaca != null ? String.Format("{0:0.00}", TipNosaca.Lambda) : ""; }
        }

        /// <summary>
        /// Shows Alfa from the selected AlfaKoeficijentNosaca with two decimals, or empty text when
        /// nothing is selected.
        /// </summary>
        [Description("Alpha koeficijent nosača [m<sup>-1</sup>].")]
        [DisplayName("α")]
        [Browsable(true), ReadOnly(true), IdejniProjektVisible(true), GlavniProjektVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
        [EnergetskiCertifikatVisible(false)]
        [Category("06. Nosači vjetrenih fasada")]
        [DefaultValue("0,00")]
        public string strAlfaNosaca
        {
            get { return AlfaKoeficijentNosaca != null ? String.Format("{0:0.00}", AlfaKoeficijentNosaca.Alfa) : ""; }
        }


        /// <summary>
        /// Grid text for the fastener flag; only the exact text "Da" means true. Unlike strNosaci,
        /// it assigns TipleBool without first comparing it to the current value.
        /// </summary>
        [Description("Definira korištenje pričvrsnica na građevnom dijelu.")]
        [DisplayName("Pričvrsnice")]
        [Browsable(true), ReadOnly(true), GlavniProjektVisible(true), IdejniProjektVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
        [EnergetskiCertifikatVisible(false)]
        [Category("05. Utjecaj mehaničkih pričvrsnica")]
        [DefaultValue("Ne")]
        [TypeConverter(typeof(cmbBool))]
        public string strTiple
        {
            get { return TipleBool == true ? "Da" : "Ne"; }
            set
            {
                bool b = value == "Da" ? true : false;
                TipleBool = b;
            }
        }

        /// <summary>
        /// Fastener type selection. The getter shows TipTiple.Tip or empty text; the setter reads
        /// the leading row number the same way as strTipNosaca.
        /// </summary>
        [Description("Definira vrstu korištenih pričvrsnica.")]
        [DisplayName("Tip pričvrsnice")]
        [Browsable(true), ReadOnly(true), EnergetskiCertifikatVisible(false), GlavniProjektVisible(true), IdejniProjektVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
        [Category("05. Utjecaj mehaničkih pričvrsnica")]
        [DefaultValue("")]
        [TypeConverter(typeof(cmbTipTiple))]
        public string strTipTiple
        {
            get { return TipTiple != null ? TipTiple.Tip : ""; }
            set
            {
                // Row number minus 1 indexes the TipoviTipli catalog, and the row's "Id" is
                // resolved with TipTipleCollection.Find. Text without ':' makes Substring throw.
                int id = Convert.ToInt32(DataBase.Catalogs.TipoviTipli.Instance.GetValue((Convert.ToInt32(value.Substring(0, value.IndexOf(":")))) - 1 , "Id"));
                TipTiple = TipTipleCollection.Instance.Find(id);
            }
        }


        /// <summary>
        /// Fastener placement choice. It is shown as TipPricvrscenja, and the "number:" prefix
        /// indexes the AlfaKoeficijentiTiple catalog one row lower.
        /// </summary>
        [Description("Definira način postavljanja mehaničkih pričvrsnica.")]
        [DisplayName("Postavljanje pričvrsnica")]
        [Browsable(true), ReadOnly(true), GlavniProjektVisible(true), IdejniProjektVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
        [EnergetskiCertifikatVisible(false)]
        [Category("05. Utjecaj mehaničkih pričvrsnica")]
        [DefaultValue("")]
        [TypeConverter(typeof(cmbAlfaKoeficijentTiple))]
        public string strAlfaKoeficijentTiple
        {
            get { return AlfaKoeficijentTiple != null ? AlfaKoeficijentTiple.TipPricvrscenja : ""; }
            set
            {
                int id = Convert.ToInt32(DataBase.Catalogs.AlfaKoeficijentiTiple.Instance.GetValue((Convert.ToInt32(value.Substring(0, value.IndexOf(":")))) - 1, "Id"));
                AlfaKoeficijentTiple = AlfaKoeficijentTipleCollection.Instance.Find(id);
            }
        }

        [Description("Broj pričvrsnica po [m<sup>2</sup>].")]
        [DisplayName("nf")]
        [Browsable(true), ReadOnly(true), GlavniProjektVisible(true), IdejniProjektVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
        [EnergetskiCertifikatVisible(false)]
        [Category("05. Utjecaj mehaničkih pričvrsnica")]
        [DefaultValue("0,0")]
        public string strBrojTipli
        {
            // Shown without decimals, so the grid value round-trips through Int32.TryParse.
            get { return String.Format("{0:0}", BrojTipli); }
            set
            {
                int i = 0;
                // This uses the default integer style with no decimal point. "4,0" is rejected and
                // BrojTipli keeps its old value.
                if (Int32.TryParse(value, out i))
                {
                    BrojTipli = i;
                }
            }
        }


        /// <summary>
        /// Shown with three decimals. The setter parses using the current culture, and text that
        /// does not parse leaves D_0 unchanged.
        /// </summary>
        [Description("Debljina sloja toplinske izolacije kroz koju prolazi pričvrsnica [m].")]
        [DisplayName("d0")]
        [Browsable(true), ReadOnly(true), EnergetskiCertifikatVisible(false), GlavniProjektVisible(true), IdejniProjektVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
        [Category("05. Utjecaj mehaničkih pričvrsnica")]
        [DefaultValue("0,00")]
        public string StrD_0
        {
            get { return String.Format("{0:0.000}", D_0); }
            set
            {
                float f = 0;
                if (float.TryParse(value, out f))
                {
                    D_0 = f;
                }
            }
        }

        /// <summary>
        /// Same handling as StrD_0: three decimals are shown, and unparseable text is ignored.
        /// </summary>
        [Description("Duljina spojnice koja prolazi kroz sloj toplinske izolacije [m].")]
        [DisplayName("d1")]
        [Browsable(true), ReadOnly(true), EnergetskiCertifikatVisible(false), GlavniProjektVisible(true), IdejniProjektVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
        [Category("05. Utjecaj mehaničkih pričvrsnica")]
        [DefaultValue("0,00")]
        public string StrD_1
        {
            get { return String.Format("{0:0.000}", D_1); }
            set
            {
                float f = 0;
                if (float.TryParse(value, out f))
                {
                    D_1 = f;
                }
            }
        }


        /// <summary>
        /// Read-only display of Alfa_Tiple with two decimals.
        /// </summary>
        [Description("Alfa (α) koeficijent pričvrsnice [m<sup>-1</sup>].")]
        [DisplayName("α")]
        [Browsable(true), ReadOnly(true), EnergetskiCertifikatVisible(false), GlavniProjektVisible(true), IdejniProjektVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
        [Category("05. Utjecaj mehaničkih pričvrsnica")]
        [DefaultValue("0,00")]
        public string StrAlfa_Tiple
        {
            get { return String.Format("{0:0.00}", Alfa_Tiple); }
        }


        /// <summary>
        /// Fastener diameter with two decimals shown. Current-culture parsing is used, and invalid
        /// text is ignored.
        /// </summary>
        [Description("Promjer pričvrsnice u [mm].")]
        [DisplayName("Promjer pričvrsnice")]
        [Browsable(true), ReadOnly(true), EnergetskiCertifikatVisible(false), GlavniProjektVisible(true), IdejniProjektVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
        [Category("05. Utjecaj mehaničkih pričvrsnica")]
        [DefaultValue("0,00")]
        public string strPromjerTiple
        {
            get { return String.Format("{0:0.00}", PromjerTiple); }
            set
            {
                float f = 0;
                if (float.TryParse(value, out f))
                    PromjerTiple = f;
            }
        }

        /// <summary>
        /// Read-only display of Af with six decimals, so small per-fastener areas do not round to
        /// zero.
        /// </summary>
        [Description("Ploština presjeka jedne pričvrsnice [m<sup>2</sup>].")]
        [DisplayName("Af")]
        [Browsable(true), ReadOnly(true), EnergetskiCertifikatVisible(false), GlavniProjektVisible(true), IdejniProjektVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
        [Category("05. Utjecaj mehaničkih pričvrsnica")]
        [DefaultValue("0,000000")]
        public string strPlostinaPresjekaSpojnice
        {
            get { return String.Format("{0:0.000000}", Af); }
        }

        /// <summary>
        /// Holds a fastener cross-section result. Its setter only notifies when the value changes
        /// and issues no database update.
        /// </summary>
        [Browsable(false), SlobodnostojeceVisible(false), GlavniProjektVisible(false), StambeneNestambeneVisible(false), EnergetskiCertifikatVisible(false), IdejniProjektVisible(false)]
        public float Af
        {
            get { return _af; }
            set
            {
                if (_af != value)
                {
                    _af = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Shows the selected fastener type's Lambda, or empty text when no type is selected.
        /// </summary>
        [Description("Toplinska provodljivost pričvrsnice [W/mk].")]
        [DisplayName("λf")]
        [Browsable(true), ReadOnly(true), EnergetskiCertifikatVisible(false), GlavniProjektVisible(true), IdejniProjektVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
        [Category("05. Utjecaj mehaničkih pričvrsnica")]
        [DefaultValue("0,00")]
        public string strLambdaSpojnice
        {
            get { return TipTiple != null ? String.Format("{0:0.00}", TipTiple.Lambda) : ""; }
        }

        /// <summary>
        /// Read-only three-decimal display of R1.
        /// </summary>
        [Description("Ploština presjeka jedne pričvrsnice [m<sup>2</sup>K/W].")]
        [DisplayName("R1")]
        [Browsable(true), ReadOnly(true), EnergetskiCertifikatVisible(false), GlavniProjektVisible(true), IdejniProjektVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
        [Category("05. Utjecaj mehaničkih pričvrsnica")]
        [DefaultValue("0,000")]
        public string StrR1
        {
            get { return String.Format("{0:0.000}", R1); }
        }

        /// <summary>
        /// Marked DataBase(false), unlike the inputs marked DataBase(true). Its setter notifies on
        /// change and writes no column.
        /// </summary>
        [Browsable(false), SlobodnostojeceVisible(false), GlavniProjektVisible(false), StambeneNestambeneVisible(false), EnergetskiCertifikatVisible(false), IdejniProjektVisible(false)]
        [DataBase(false)]
        public float R1
        {
            get { return _r1; }
            set
            {
                if (_r1 != value)
                {
                    _r1 = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Read-only three-decimal display of RTh.
        /// </summary>
        [Description("Ukupni toplinski otpor građevnog dijela ne uzimajući u obzir utjecaj toplinskih mostova [m<sup>2</sup>K/W].")]
        [DisplayName("RTh")]
        [Browsable(true), ReadOnly(true), EnergetskiCertifikatVisible(false), GlavniProjektVisible(true), IdejniProjektVisible(true), StambeneNestambeneVisible(true), SlobodnostojeceVisible(true)]
        [Category("05. Utjecaj mehaničkih pričvrsnica")]
        [DefaultValue("0,000")]
        public string StrRTh
        {
            get { return String.Format("{0:0.000}", RTh); }
        }

        /// <summary>
        /// Stored result marked DataBase(false). A change only raises OnPropertyValueChanged.
        /// </summary>
        [DataBase(false)]
        [Browsable(false), SlobodnostojeceVisible(false), GlavniProjektVisible(false), StambeneNestambeneVisible(false), EnergetskiCertifikatVisible(false), IdejniProjektVisible(false)]
        public float RTh
        {
            get { return _rTh; }
            set
            {
                if (_rTh != value)
                {
                    _rTh = value;
                    OnPropertyValueChanged();
                }
            }
        }

        /// <summary>
        /// Read-only two-decimal display of Delta_U_f. Values below 0.005 show as zero.
        /// </summary>
        [Description("Ispravak koeficijenta prolaska topline zbog pričvrsnica (tipli) [W/m<sup>2</sup>K].")]
        [DisplayName("ΔUf")]
        [Browsable(true), ReadOnly(true), SlobodnostojeceVisible(true), GlavniProjektVisible(true), StambeneNestambeneVisible(true), EnergetskiCertifikatVisible(false), IdejniProjektVisible(true)]
        [Category("05. Utjecaj mehaničkih pričvrsnica")]
        [DefaultValue("0,00")]
        public string StrDelta_U_f
        {
            get { return String.Format("{0:0.00}", Delta_U_f); }
        }

        /// <summary>
        /// Stored correction value marked DataBase(false). Its setter notifies only when the value
        /// actually changes and writes nothing to the database.
        /// </summary>
        [Browsable(false), SlobodnostojeceVisible(false), GlavniProjektVisible(false), EnergetskiCertifikatVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false)]
        [DataBase(false)]
        public float Delta_U_f
        {
            get { return _delta_U_f; }
            set
            {
                if (_delta_U_f != value)
                {
                    _delta_U_f = value;
                    OnPropertyValueChanged();
                }
            }
        }
    }
}
