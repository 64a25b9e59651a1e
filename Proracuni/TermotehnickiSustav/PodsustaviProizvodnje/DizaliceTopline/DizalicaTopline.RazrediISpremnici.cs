/*
 * Holds the heat pump's settings and results for a property grid. Each value sits in a hidden
 * numeric or record property, and a browsable string twin either formats it with two decimals or
 * parses user text back into it. Input properties (tank placement records, insulation flags, tank
 * volumes, pipe lengths and the standard operating point) compare the new value with the stored
 * field. On a real change they raise a recalculation or other notification, then write that one
 * property through ManageDB. Computed results such as outputs, flows, temperature differences and
 * loss coefficients are plain stores with no notification and no write. Records are held as
 * objects but exchanged with the database and the grid as integer ids, looked up through each
 * record collection's Instance.Find. The bin, characteristics and column-data collections are
 * created lazily on first read.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Data.SqlClient;
using System.Windows.Forms;
using Basics;
using DataBase;


namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
   // dizalica topline
    public partial class DizalicaTopline : Logika, IDatabaseObject
    {
        #region Properties

        /// <summary>
        /// Shows Phi_H_hp_sngl_theta_sk_zadnja, which is declared outside this part of the class,
        /// with two decimals in the current culture. It has only a getter and is marked read-only,
        /// so the grid can display it but never edit it.
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("Φ H,hp,sngl(θe,des,θsk,2)")]
        [System.ComponentModel.Description("Učinak dizalice topline u pojedinačnom radu grijanja prostora interpoliran prema temperaturi izvora za zadnji theta_sk standardne radne točke Φ<sub>H,hp,sngl(θe,des,θsk,2)</sub> [kW].")]
        [System.ComponentModel.DefaultValue("0,00")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("02. Postavke dizalice")]
        public string StrPhi_H_hp_sngl_theta_sk_zadnja
        {
            get { return String.Format("{0:0.00}", Phi_H_hp_sngl_theta_sk_zadnja); }
        }

        /// <summary>
        /// Stores a computed output. The setter only assigns the field: it raises no recalculation
        /// and issues no database write, unlike the input properties further down. A value set here
        /// therefore reaches the grid only when the grid next reads StrPhi_H_hp_sngl_theta_sk_out.
        /// </summary>
        [DataBaseAttribute(false)]
        [System.ComponentModel.Browsable(false)]
        public double Phi_H_hp_sngl_theta_sk_out
        {
            get { return _phi_H_hp_sngl_theta_sk_out; }
            set { if (_phi_H_hp_sngl_theta_sk_out != value) _phi_H_hp_sngl_theta_sk_out = value; }
        }
        /// <summary>
        /// Read-only grid text for Phi_H_hp_sngl_theta_sk_out, formatted with "0.00". For example,
        /// 12.345 becomes "12.35" or "12,35" depending on the current culture's decimal separator.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Učinak dizalice topline u pojedinačnom radu grijanja prostora interpoliran prema temperaturi izvora (za vanjsku projektnu temperaturu) Theta_e i temperaturu ponora thata_s_des  (projektnu temperaturu polaza grijanja) Φ<sub>H,hp,sngl(θe,des,θsk,out)</sub> [kW].")]
        [System.ComponentModel.DisplayName("Φ H,hp,sngl(θe,des,θsk,out)")]
        [System.ComponentModel.DefaultValue("0,00")]
        [System.ComponentModel.Category("02. Postavke dizalice")]
        public string  StrPhi_H_hp_sngl_theta_sk_out
        {
            get { return String.Format("{0:0.00}", Phi_H_hp_sngl_theta_sk_out ); }
        }
        
        [System.ComponentModel.Description("Projektni (efektivni) maseni protok m<sub>w,opr</sub> [kg/s].")]
        [System.ComponentModel.Category("02. Postavke dizalice")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DefaultValue("0,00")]
        [System.ComponentModel.DisplayName("m w,opr")]
        [System.ComponentModel.Browsable(true)]
        public string StrM_w_opr
        {
            get { return String.Format("{0:0.00}", M_w_opr); }
        }

        /// <summary>
        /// Holds the computed operating mass flow behind StrM_w_opr. As with the other
        /// DataBaseAttribute(false) results, assigning it neither triggers recalculation nor writes
        /// to the database, so whatever computes it must assign it before the grid reads the string
        /// twin.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DataBaseAttribute(false)]
        public double M_w_opr
        {
            get 
            {
                return _m_w_opr; 
            }
            set
            {
                if (_m_w_opr != value)
                {
                    _m_w_opr = value;
                }
            }
        }
        
        [System.ComponentModel.Description(" Maseni protok u kondenzatoru u standardnoj točki m<sub>standard</sub> [kg/s].")]
        [System.ComponentModel.Category("02. Postavke dizalice")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DefaultValue("0,00")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("m standard")]
        public string StrM_standard
        {
            get { return String.Format("{0:0.00}", M_standard); }
        }

        /// <summary>
        /// Holds the computed standard-point condenser mass flow shown by StrM_standard. Its setter
        /// is a plain store with no notification and no database write.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DataBaseAttribute(false)]
        public double M_standard
        {
            get 
            {
                return _m_standard; 
                    
            }
            set
            { 
                if (_m_standard != value) 
                { 
                    _m_standard = value;
                }
            }
        }

        /// <summary>
        /// Holds a computed temperature difference shown read-only through StrDelta_theta_e_des.
        /// Its setter only stores the value, and nothing in this part of the class raises events
        /// from it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DataBaseAttribute(false)]
        public double Delta_theta_e_des
        {
            get
            {
                return _delta_theta_e_des;
            }
            set 
            { 
                if (_delta_theta_e_des != value) 
                    _delta_theta_e_des = value;
            }
        }
        /// <summary>
        /// Display twin with no setter. Delta_theta_e_des can change only through code that assigns
        /// the double property, never through the grid.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Projektna razlika temepratura polaza i povrata grijanja Δϑ<sub>e,des</sub> [kg/s].")]
        [System.ComponentModel.DisplayName("Δϑ e,des")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DefaultValue("0,00")]
        [System.ComponentModel.Category("02. Postavke dizalice")]
        public string StrDelta_theta_e_des
        {
            get { return String.Format("{0:0.00}", Delta_theta_e_des); }
        }

        /// <summary>
        /// Computed condenser-side difference behind StrDelta_theta_sk, stored without notification
        /// or database write.
        /// </summary>
        [DataBaseAttribute(false)]
        [System.ComponentModel.Browsable(false)]
        public double Delta_theta_sk
        {
            get
            {
                return _delta_theta_sk; 
            }
            set 
            { 
                if (_delta_theta_sk != value) 
                { 
                    _delta_theta_sk = value;
                }
            }
        }
        
        [System.ComponentModel.Description("Temepraturna razlika na kondenzatoru Δϑ<sub>sk</sub> [kg/s].")]
        [System.ComponentModel.DisplayName("Δϑ sk")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DefaultValue("0,00")]
        [System.ComponentModel.Category("02. Postavke dizalice")]
        [System.ComponentModel.Browsable(true)]
        public string StrDelta_theta_sk
        {
            get { return String.Format("{0:0.00}", Delta_theta_sk); }
        }

        /// <summary>
        /// Computed evaporator-side difference behind StrDelta_theta_sc. It follows the same
        /// plain-store pattern as the other computed results in this region.
        /// </summary>
        [DataBaseAttribute(false)]
        [System.ComponentModel.Browsable(false)]
        public double Delta_theta_sc
        {
            get
            {               
                return _delta_theta_sc;
            }
            set
            {
                if (_delta_theta_sc != value)
                {
                    _delta_theta_sc = value;
                }
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Temepraturna razlika na isparivaču Δϑ<sub>sc</sub> [kg/s].")]
        [System.ComponentModel.DisplayName("Δϑ sc")]
        [System.ComponentModel.DefaultValue("0,00")]
        [System.ComponentModel.Category("02. Postavke dizalice")]

        public string StrDelta_theta_sc
        {
            get { return String.Format("{0:0.00}", Delta_theta_sc); }
        }
        #endregion


        #region Standardna radna točka
        /// <summary>
        /// The selected standard operating point, kept as the record object. The Id and string
        /// twins below both route through this setter, so any change from the grid or from an id
        /// triggers the same notification and write.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public StandardnaRadnaTockaRecord StandardnaRadnaTocka
        {
            get
            {
                return _standardnaRadnaTocka;
            }
            set
            {
                if (_standardnaRadnaTocka != value)
                {
                    _standardnaRadnaTocka = value;
                    // OnStandardnaTockaChange runs after the field is assigned, so any handler
                    // already sees the new point. The database update is built after that; by then
                    // IdStandardnaRadnaTocka, derived from the record, already yields the new id.
                    OnStandardnaTockaChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdStandardnaRadnaTocka"));
                }
            }
        }

        /// <summary>
        /// Database-facing id of the standard point. It reads 0 when no record is selected.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DataBaseAttribute(true)]
        public int IdStandardnaRadnaTocka
        {
            get
            {
                if (StandardnaRadnaTocka != null)
                    return StandardnaRadnaTocka.Id;
                else
                    return 0;
            }
            set
            {
                // Assigning an id goes through the StandardnaRadnaTocka setter. An id that differs
                // from the current one therefore also raises OnStandardnaTockaChange and issues a
                // database update, not just a silent load.
                StandardnaRadnaTocka = StandardnaRadnaTockaCollection.Instance.Find(value);
            }
        }

        [System.ComponentModel.TypeConverter(typeof(cmbStandardnaRadnaTocka))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.DefaultValue("A7/W50 - Standardna točka prema EN 252-2")]
        [System.ComponentModel.DisplayName("Standardna radna točka")]
        [System.ComponentModel.Description("Standardna radna točka ovog rezreda temperaturnog podatka/bina θ<sub>e</sub> [-].")]
        [System.ComponentModel.Category("03. Temperaturni razredi")]

        public string StrStandardnaRadnaTocka
        {
            // Chooses the display name by ChkKorisnickiUnos_Ucinak_COP: Naziv_racunanje when it is
            // false, Naziv_unos when it is true. With no point selected, the getter returns an
            // empty string.
            get
            {
                if (StandardnaRadnaTocka != null)
                {
                    if (!ChkKorisnickiUnos_Ucinak_COP)
                        return StandardnaRadnaTocka.Naziv_racunanje;
                    else return StandardnaRadnaTocka.Naziv_unos;
                }
                else
                    return "";
            }
            set
            {
                // The incoming text must begin with the record id followed by a colon; only that
                // prefix is used. For example, "3:A7/W35" gives Substring(0, 1) = "3", then id 3
                // is looked up and assigned through StandardnaRadnaTocka.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                StandardnaRadnaTocka = StandardnaRadnaTockaCollection.Instance.Find(id);
            }
        }

        #endregion


        #region Temperaturni razredi

        /// <summary>
        /// Temperature bins (classes), built on first read.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public RazredTemperaturnihPodatakaCollection RazrediTemperaturnihPodataka
        {
            get
            {
                if (_razrediTemperaturnihPodataka == null)
                {
                    // The constructor receives this heat pump, so the collection is tied to its
                    // owner from the start.
                    _razrediTemperaturnihPodataka = new RazredTemperaturnihPodatakaCollection(this);

                    // Default bins are defined only when the new collection came back empty. Bins
                    // it already holds are kept as they are and never replaced by defaults.
                    if (_razrediTemperaturnihPodataka.Count == 0)
                    {
                        _razrediTemperaturnihPodataka.DefinirajRazrede(this);
                    }

                    // The three handlers are attached only on this lazy-creation path, so they are
                    // subscribed exactly once per created collection. A collection passed to the
                    // setter is stored as is, without this class attaching these handlers.
                    _razrediTemperaturnihPodataka.ObjectAdded += new EventHandler(Razredi_RazredAdded);
                    _razrediTemperaturnihPodataka.ObjectRemoved += new EventHandler(Razredi_RazredRemoved);
                    _razrediTemperaturnihPodataka.ProracunChanged += new EventHandler(Razredi_ProracunChanged);
                }

                return _razrediTemperaturnihPodataka;
            }
            set
            {
                _razrediTemperaturnihPodataka = value;
            }
        }


        /// <summary>
        /// Heat pump characteristics for the standard-point temperatures. This follows the same
        /// lazy pattern as the bins: create with this owner, define defaults when empty, then
        /// subscribe.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public KarakteristikeDTCollection Karakteristike
        {
            get
            {
                if (_karakteristikeDT == null)
                {
                    _karakteristikeDT = new KarakteristikeDTCollection(this);

                    if (_karakteristikeDT.Count == 0)
                    {
                        _karakteristikeDT.DefinirajKarakteristike(this);
                    }

                    // A change in the shape of the characteristics and a change in an individual
                    // value go to two separate handlers, Karakteristike_PodaciChanged and
                    // Karakteristike_PodaciUpdated.
                    _karakteristikeDT.OblikKarakteristikaChanged += new EventHandler(Karakteristike_PodaciChanged);
                    _karakteristikeDT.IznosPodatkaChange += new EventHandler(Karakteristike_PodaciUpdated);


                }

                return _karakteristikeDT;
            }
            set
            {
                _karakteristikeDT = value;
            }
        }

        /// <summary>
        /// Grid entry for the characteristics. It returns the same lazily built instance, and
        /// FormEditor opens it for editing, so edits land on that collection object itself; there
        /// is no setter to swap it out.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(KarakteristikeDTConverter))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Editor(typeof(FormEditor), typeof(UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.DisplayName("Karakteristike")]
        [System.ComponentModel.Description("Karakteristike dizalice topline za temperature standardne radne točke.")]
        [System.ComponentModel.Category("03. Temperaturni razredi")]
        public KarakteristikeDTCollection StrKarakteristike
        {
            get
            {
                return Karakteristike;
            }
        }

        /// <summary>
        /// Grid entry for the bins, wired the same way. Reading it can trigger the lazy creation
        /// and default definition in RazrediTemperaturnihPodataka.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(RazredCollectionTempPodatakaConverter))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Editor(typeof(FormEditor), typeof(UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.DisplayName("Binovi")]
        [System.ComponentModel.Description("Svi definirani temperaturni razredi (binovi) dizalice topline.")]
        [System.ComponentModel.Category("03. Temperaturni razredi")]
        public RazredTemperaturnihPodatakaCollection StrRazrediTemperaturnihPodataka
        {
            get
            {
                return RazrediTemperaturnihPodataka;
            }
        }

        /// <summary>
        /// Exposed as StupovniPodatakCollection but created as a DeltaThetaOprCollection owned by
        /// this object. Unlike the bins, it gets no default definition and no event subscription
        /// here.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public StupovniPodatakCollection Delta_theta_opr
        {
            get
            {
                if (_delta_theta_opr == null)
                    _delta_theta_opr = new DeltaThetaOprCollection(this);

                return _delta_theta_opr;
            }
            set
            {
                _delta_theta_opr = value;
            }
        }


        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Description("Temeperaturna razlika vode na strani kondenzatora Δϑ<sub>opr</sub> pri radnim uvjetima (tj. na strani ponora topline DT) za svaku standardnu točku u kojima je zadan učinak i COP [°C].")]
        [System.ComponentModel.DisplayName("Δϑ opr")]
        [System.ComponentModel.Category("03. Temperaturni razredi")]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.TypeConverter(typeof(StupovniPodatakConverter))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(FormEditor), typeof(UITypeEditor))]
        public StupovniPodatakCollection StrDelta_theta_opr
        {
            get
            {
                return Delta_theta_opr;
            }
        }

        /// <summary>
        /// Lazily created as DeltaThetaStandardCollection with this owner. Like Delta_theta_opr, it
        /// has no defaults or handlers attached here.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public StupovniPodatakCollection Delta_theta_standard
        {
            get
            {
                if (_delta_theta_standard == null)
                    _delta_theta_standard = new DeltaThetaStandardCollection(this);
                return _delta_theta_standard;
                
            }
            set
            {
                _delta_theta_standard = value;
            }
        }
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Temeperaturna razlika vode na kondenzatoru Δϑ<sub>standard</sub> pri radnim uvjetima (tj. na strani ponora topline DT) za svaku standardnu točku u kojima je zadan učinak i COP [°C].")]
        [System.ComponentModel.DisplayName("Δϑ standard")]
        [System.ComponentModel.Category("03. Temperaturni razredi")]
        [System.ComponentModel.Editor(typeof(FormEditor), typeof(UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(StupovniPodatakConverter))]
        [System.ComponentModel.ReadOnly(false)]
        public StupovniPodatakCollection StrDelta_theta_standard
        {
            get
            {
                return Delta_theta_standard;
            }
        }

        /// <summary>
        /// Lazily created as COPDeltaThetaCollection with this owner. Its grid twin
        /// StrCOP_delta_theta hands out the same instance to the form editor.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public StupovniPodatakCollection COP_delta_theta
        {
            get
            {
                if (_COP_delta_Theta == null)
                    _COP_delta_Theta = new COPDeltaThetaCollection(this);
                return _COP_delta_Theta;
                
            }
            set
            {
                _COP_delta_Theta = value;
            }
        }

        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.DisplayName("COP Δϑ")]
        [System.ComponentModel.Description("Korigirani faktor grijanja COP <sub>Δϑ</sub> za temperaturni režim na kondenzatoru različit od standardnog [-].")]
        [System.ComponentModel.Category("03. Temperaturni razredi")]
        [System.ComponentModel.TypeConverter(typeof(StupovniPodatakConverter))]
        [System.ComponentModel.Editor(typeof(FormEditor), typeof(UITypeEditor))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        public StupovniPodatakCollection StrCOP_delta_theta
        {
            get
            {
                return COP_delta_theta;
            }

        }

        #endregion

        //spremnici

        #region Svi utjecajni parametri toplinskog spremnika 

        //Smještaj spremnika grijanja
        [System.ComponentModel.Browsable(false)]
        public SmjestajSpremnikaDGRecord SmjestajSpremnikaDG_Grijanje_Record
        {
            get
            {
                return _smjestajSpremnikaDG_Grijanje_Record;
            }
            // Changing where the heating tank is placed raises OnProracunChange rather than the
            // standard-point notification, then writes IdSmjestajSpremnikaDG_Grijanje_Record.
            // Assigning the same record again does neither.
            set
            {
                if (_smjestajSpremnikaDG_Grijanje_Record != value)
                {
                    _smjestajSpremnikaDG_Grijanje_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSmjestajSpremnikaDG_Grijanje_Record"));
                }
            }
        }
        [System.ComponentModel.TypeConverter(typeof(cmbSmjestajSpremnikaDG))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.DisplayName("Smještaj spremnika DT za grijanje")]
        [System.ComponentModel.Description("Smještaj spremnika dizalice topline za grijanje prostora.")]
        [System.ComponentModel.Category("04. Spremnici tople vode")]
        [System.ComponentModel.DefaultValue("grijani prostor")]

        public string strSmjestajSpremnikaDG_Grijanje_Record
        {
            // Shows the record's Naziv, or an empty string when no placement is set.
            get
            {
                if (SmjestajSpremnikaDG_Grijanje_Record != null)
                    return SmjestajSpremnikaDG_Grijanje_Record.Naziv;
                else
                    return "";
            }
            set
            {
                // Expects the same "id:" prefix as the standard-point setter. For example, "2:..."
                // selects the record with id 2 and passes it through the record setter, which
                // recalculates and writes.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                SmjestajSpremnikaDG_Grijanje_Record = SmjestajSpremnikaDGCollection.Instance.Find(id);
            }
        }
        /// <summary>
        /// Database-facing id of the heating tank placement, reading 0 when unset. Its setter goes
        /// through the record property, so the usual change handling applies.
        /// </summary>
        [DataBaseAttribute(true)]
        [System.ComponentModel.Browsable(false)]
        public int IdSmjestajSpremnikaDG_Grijanje_Record
        {
            get
            {
                if (SmjestajSpremnikaDG_Grijanje_Record != null)
                    return SmjestajSpremnikaDG_Grijanje_Record.Id;
                else
                    return 0;
            }
            set
            {
                SmjestajSpremnikaDG_Grijanje_Record = SmjestajSpremnikaDGCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Reduction factor taken from the placement record's B. It falls back to 0 when no heating
        /// placement is selected, so a missing placement contributes 0 rather than failing.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public float B_H_gen
        {
            get
            {
                if (SmjestajSpremnikaDG_Grijanje_Record != null)
                    return SmjestajSpremnikaDG_Grijanje_Record.B;
                else
                    return 0;
            }
        }
        
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DefaultValue("0,00")]
        [System.ComponentModel.DisplayName("b H,gen")]
        [System.ComponentModel.Description("Redukcijski temperaturni faktor temeljem smještaja spremnika za grijanje b<sub>H,gen</sub> [-].")]
        [System.ComponentModel.Category("04. Spremnici tople vode")]
        [System.ComponentModel.Browsable(true)]
        public string StrB_H_gen
        {
            get
            {
                return String.Format("{0:0.00}", B_H_gen);
            }
        }
    
        /// <summary>
        /// Placement of the domestic hot water tank. It mirrors the heating placement exactly,
        /// including OnProracunChange and a write of IdSmjestajSpremnikaDG_PTV_Record on change.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public SmjestajSpremnikaDGRecord SmjestajSpremnikaDG_PTV_Record
        {
            get
            {
                return _smjestajSpremnikaDG_PTV_Record;
            }
            set
            {
                if (_smjestajSpremnikaDG_PTV_Record != value)
                {
                    _smjestajSpremnikaDG_PTV_Record = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdSmjestajSpremnikaDG_PTV_Record"));
                }
            }
        }

        [System.ComponentModel.TypeConverter(typeof(cmbSmjestajSpremnikaDG))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.DisplayName("Smještaj spremnika DT za PTV")]
        [System.ComponentModel.Description("Smještaj spremnika dizalice topline za PTV.")]
        [System.ComponentModel.Category("04. Spremnici tople vode")]
        [System.ComponentModel.DefaultValue("grijani prostor")]

        public string strSmjestajSpremnikaDG_PTV_Record
        {
            get
            {
                if (SmjestajSpremnikaDG_PTV_Record != null)
                    return SmjestajSpremnikaDG_PTV_Record.Naziv;
                else
                    return "";
            }
            set
            {
                // Same "id:" prefix rule as the heating placement: only the digits before the
                // first colon are converted.
                int id = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                SmjestajSpremnikaDG_PTV_Record = SmjestajSpremnikaDGCollection.Instance.Find(id);
            }
        }
        [DataBaseAttribute(true)]
        [System.ComponentModel.Browsable(false)]
        public int IdSmjestajSpremnikaDG_PTV_Record
        {
            get
            {
                if (SmjestajSpremnikaDG_PTV_Record != null)
                    return SmjestajSpremnikaDG_PTV_Record.Id;
                else
                    return 0;
            }
            set
            {
                SmjestajSpremnikaDG_PTV_Record = SmjestajSpremnikaDGCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Reduction factor for the hot water tank, read from the PTV placement record's B and 0
        /// when none is set.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public float B_W_gen
        {
            get
            {
                if (SmjestajSpremnikaDG_PTV_Record != null)
                    return SmjestajSpremnikaDG_PTV_Record.B;
                else
                    return 0;
            }
        }

        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DefaultValue("0,00")]
        [System.ComponentModel.DisplayName("b W,gen")]
        [System.ComponentModel.Description("Redukcijski temperaturni faktor temeljem smještaja spremnika PTV b<sub>W,gen</sub> [-].")]
        [System.ComponentModel.Category("04. Spremnici tople vode")]
        [System.ComponentModel.Browsable(true)]
        public string StrB_W_gen
        {
            get
            {
                return String.Format("{0:0.00}", B_W_gen);
            }
        }

        //grijanje i PTV odnose se na primarni krug i okruženje proizvodnje
        //Logika za izolaciju
        [DataBaseAttribute(true)]
        [System.ComponentModel.Browsable(false)]
        public int IzolacijaPrimCirk_grijanje
        {
            get
            {
                return _IzolacijaPrimCirk_grijanje;
            }
            // Stored as 0 or 1 for the database. On change, HandlePropertiesVisibility runs first,
            // then recalculation, then the write, so the grid layout is updated before results are
            // recalculated.
            set
            {
                if (_IzolacijaPrimCirk_grijanje != value)
                {
                    _IzolacijaPrimCirk_grijanje = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IzolacijaPrimCirk_grijanje"));
                }
            }
        }
        [System.ComponentModel.Browsable(false)]
        public bool ChkIzolacijaPrimCirk_grijanje
        {
            // Any nonzero stored value reads as true. For example, a stored 2 reports insulated.
            get
            {
                if (IzolacijaPrimCirk_grijanje == 0) return false;
                else return true;
            }
            set
            {
                int current_h;
                // Normalises to 0 or 1 before comparing. With a stored 2, setting true gives
                // current_h = 1; since 2 differs from 1, the int setter runs and stores 1, which
                // triggers recalculation and a write even though the boolean reading does not
                // change.
                if (!value) current_h = 0; else current_h = 1;
                if (IzolacijaPrimCirk_grijanje != current_h)
                    IzolacijaPrimCirk_grijanje = current_h;
            }
        }
       
        [System.ComponentModel.TypeConverter(typeof(cmbBool))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Description(" Da li je cirkulacijska petlja primarne cirkulacije vode za grijanje toplinski izolirana.")]
        [System.ComponentModel.DisplayName("Cirk. petlja vode za grijanje je toplinski izolirana")]
        [System.ComponentModel.Category("04. Spremnici tople vode")]
        [System.ComponentModel.DefaultValue("Da")]

        public string StrChkIzolacijaPrimCirk_grijanje
        {
            get
            {
                if (ChkIzolacijaPrimCirk_grijanje)
                    return "Da";
                else return "Ne";
            }
            // Only the exact, case-sensitive text "Da" means insulated. Any other string,
            // including "da" or an empty string, sets the flag to false.
            set
            {
                bool current_h;
                if (value == "Da") current_h = true;
                else current_h = false;
                ChkIzolacijaPrimCirk_grijanje = current_h;

            }
        }
        [DataBaseAttribute(true)]
        [System.ComponentModel.Browsable(false)]
        public int IzolacijaPrimCirk_PTV
        {
            get
            {
                return _IzolacijaPrimCirk_PTV;
            }
            // Same 0/1 storage and order of steps as the heating flag: visibility first, then
            // recalculation, then the write of IzolacijaPrimCirk_PTV.
            set
            {
                if (_IzolacijaPrimCirk_PTV != value)
                {
                    _IzolacijaPrimCirk_PTV = value;
                    HandlePropertiesVisibility();
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IzolacijaPrimCirk_PTV"));
                }
            }
        }
        [System.ComponentModel.Browsable(false)]
        public bool ChkIzolacijaPrimCirk_PTV
        {
            // Any nonzero value counts as insulated.
            get
            {
                if (IzolacijaPrimCirk_PTV == 0) return false;
                else return true;
            }
            set
            {
                // Maps false to 0 and true to 1, and assigns only when that differs from the
                // stored int.
                int current_h;
                if (!value) current_h = 0; else current_h = 1;
                if (IzolacijaPrimCirk_PTV != current_h)
                    IzolacijaPrimCirk_PTV = current_h;
            }
        }

        [System.ComponentModel.Category("04. Spremnici tople vode")]
       [System.ComponentModel.Description(" Da li je cirkulacijska petlja primarne cirkulacije PTV toplinski izolirana.")]
        [System.ComponentModel.DefaultValue("Da")]
        [System.ComponentModel.DisplayName("Cirk. petlja PTV je toplinski izolirana")]
        [System.ComponentModel.TypeConverter(typeof(cmbBool))]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(true)]

        public string StrIzolacijaPrimCirk_PTV
        {
            get
            {
                if (ChkIzolacijaPrimCirk_PTV)
                    return "Da";
                else return "Ne";
            }
            set
            {
                // Exact "Da" gives true; every other text gives false.
                bool current_h;
                if (value == "Da") current_h = true;
                else current_h = false;
                ChkIzolacijaPrimCirk_PTV = current_h;

            }
        }

     

       [System.ComponentModel.Browsable(false)]
        [DataBaseAttribute(true)]
        public double V_H_st
        {
            get
            {
                return _V_H_st;
            }
            set
            {
                // Negative volumes are rejected silently and the old value stays. Accepted values
                // raise OnProracunChange and write V_H_st at once.
                if (_V_H_st != value && value >=0)
                {
                    _V_H_st = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "V_H_st"));
                }
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Description("Volumen spremnika tople vode za grijanje V <sub>H,st</sub> [litra].")]
        [System.ComponentModel.DisplayName("V H,st")]
        [System.ComponentModel.DefaultValue("0")]
        [System.ComponentModel.Category("04. Spremnici tople vode")]

        public string StrV_H_st
        {
            get
            {
                return String.Format("{0:0.00}", V_H_st);
            }
            set
            {
                // Parsing uses Double.TryParse with the current culture. Text that does not parse,
                // or that parses to a negative number, is ignored. For example, "-5" parses to -5,
                // fails the >= 0 test, and leaves the volume unchanged, while "150" passes through
                // V_H_st and triggers recalculation and a write.
                double new_h = 0;
                if ((Double.TryParse(value, out new_h)) && new_h >= 0)
                    V_H_st = new_h;
                
            }
        }
       //volumen spremnika PTV
          [System.ComponentModel.Browsable(false)]
        [DataBaseAttribute(true)]
        public double V_W_st
        {
            get
            {
                return _V_W_st;
            }
            set
            {
                // Same rule as V_H_st: only a changed, non-negative volume is stored, recalculated
                // and written.
                if (_V_W_st != value && value >= 0)
                {
                    _V_W_st = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "V_W_st"));
                }
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.DisplayName("V W,st")]
        [System.ComponentModel.Description("Volumen spremnika PTV V <sub>W,st</sub> [litra].")]
        [System.ComponentModel.DefaultValue("0")]
        [System.ComponentModel.Category("04. Spremnici tople vode")]

        public string StrV_W_st
        {
            get
            {
                return String.Format("{0:0.00}", V_W_st);
            }
            set
            {
                double new_h = 0;
                // Unparseable or negative text leaves the hot water tank volume as it was.
                if ((Double.TryParse(value, out new_h)) && new_h >= 0)
                    V_W_st = new_h;
                
            }
        }
        // usvojene duljine cijevovoda primarne cirkulacije vode za grijanje
          [System.ComponentModel.Browsable(false)]
        [DataBaseAttribute(true)]
        public double L_H_p
        {
            get
            {
                return _L_H_p;
            }
            set
            {
                // Pipe length uses the same guard: equal or negative values are dropped without
                // any notification.
                if (_L_H_p != value && value >= 0)
                {
                    _L_H_p = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "L_H_p"));
                }
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
       [System.ComponentModel.Description("Ukupna duljina cijevovoda primarne cirkulacije vode za grijanje L<sub>H,p</sub>[m].")]
        [System.ComponentModel.DisplayName("L H,p")]
        [System.ComponentModel.DefaultValue("0")]
        [System.ComponentModel.Category("04. Spremnici tople vode")]
        public string StrL_H_p
        {
            get
            {
                return String.Format("{0:0.00}", L_H_p);
            }
            set
            {
                double new_h = 0;
                // TryParse in the current culture. Invalid or negative input is discarded
                // silently, and valid input reaches L_H_p, which recalculates and writes.
                if ((Double.TryParse(value, out new_h)) && new_h >= 0)
                    L_H_p = new_h;        
            }
        }
     //ukupna dužina cirkulacijskog voda primarne cirkulacije PTV
          [System.ComponentModel.Browsable(false)]
        [DataBaseAttribute(true)]
        public double L_W_p
        {
            get
            {
                return _L_W_p;
            }
            set
            {
                // Same non-negative guard, recalculation and single-field write as L_H_p.
                if (_L_W_p != value && value >= 0)
                {
                    _L_W_p = value;
                    OnProracunChange();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "L_W_p"));
                }
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
       [System.ComponentModel.Description("Ukupna duljina cijevovoda primarne cirkulacije L<sub>W,p</sub>[m].")]
        [System.ComponentModel.DefaultValue("0")]
        [System.ComponentModel.Category("04. Spremnici tople vode")]
        [System.ComponentModel.DisplayName("L W,p")]
        public string StrL_W_p
        {
            get
            {
                return String.Format("{0:0.00}", L_W_p);
            }
            set
            {
                double new_h = 0;
                // Invalid or negative text is ignored, so a bad entry never clears an existing
                // length.
                if ((Double.TryParse(value, out new_h)) && new_h >= 0)
                    L_W_p = new_h;
            }
        }
     //Koeficijent ukupnih gubitaka spremnika grijanja
          [System.ComponentModel.Browsable(false)]
        [DataBaseAttribute(false)]
        public double U_H_st
        {
            get
            {
                return _U_H_st;
            }
            // Computed loss coefficient, assigned without recalculation or database write. This
            // makes it safe to set from inside a recalculation without causing another one.
            set
            {
                if (_U_H_st != value)
                {
                    _U_H_st = value;
                }
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Description("Ukupni koeficijent toplinskih gubitaka U<sub>HW,st</sub> toplinskog spremnika vode za grijanje [-].")]
        [System.ComponentModel.DisplayName("U H,st")]
        [System.ComponentModel.Category("04. Spremnici tople vode")]
        [System.ComponentModel.DefaultValue("0")]
        public string StrU_H_st
        {
            // With only a getter, the grid cannot write this value back despite ReadOnly(false).
            // The number is changed solely through U_H_st.
            get
            {
                return String.Format("{0:0.00}", U_H_st);
            }
 
        }
     //Koeficijent ukupnih gubitaka PTV
          [System.ComponentModel.Browsable(false)]
        [DataBaseAttribute(false)]
        public double U_W_st
        {
            get
            {
                return _U_W_st;
            }
            // Computed hot water tank loss coefficient, stored without notification or write, the
            // same as U_H_st.
            set
            {
                if (_U_W_st != value)
                {
                    _U_W_st = value;
                }
            }
        }
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.DisplayName("U W,st")]
        [System.ComponentModel.Description("Ukupni koeficijent toplinskih gubitaka U<sub>HW,st</sub> toplinskog spremnika potrošne tople vode [-].")]
        [System.ComponentModel.Category("04. Spremnici tople vode")]
        [System.ComponentModel.DefaultValue("0")]
        public string StrU_W_st
        {
            // Display-only view of U_W_st with two decimals. It has no setter.
            get
            {
                return String.Format("{0:0.00}", U_W_st);
            }
        }

       /// <summary>
       /// Annual heating tank losses as a computed result. It carries no database attribute, and
       /// its setter only stores the value.
       /// </summary>
       [System.ComponentModel.Browsable(false)]
        public double Q_H_st_ls
        {
            get
            {
                return _Q_H_st_ls;
            }
            set
            {
                if (_Q_H_st_ls != value)
                {
                    _Q_H_st_ls = value;
                }
            }
        }
     
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Ukupni godišnji toplinski gubici spremnika tople vode za grijanje Q<sub>H,st,ls</sub> [kWh].")]
        [System.ComponentModel.DisplayName("Q H,st,ls")]
        [System.ComponentModel.DefaultValue("0,00")]
        [System.ComponentModel.Category("05. Toplinski gubici")]
        public string strQ_H_st_ls
        {
            // Read-only grid text for Q_H_st_ls, formatted to two decimals in the current culture.
            get
            {
                return String.Format("{0:0.00}", Q_H_st_ls);
            }
        }

        #endregion
       
    }

}
