/*
 * Computes the minimum ventilation air flows of a zone's mechanical ventilation for heating and
 * cooling, and shows the inputs and results as property-grid rows. The constructor loads the
 * stored row whose Id equals the owning MehanickaVentilacija's Id, keeping the SetupFields
 * defaults when no row exists. Each stored input's setter raises ProracunChange, which is relayed
 * as ProracunChanged, and then writes that one column back. AzurirajProracun derives Δθ des, then
 * V mech,des, n req and V req for each mode. Getters choose between entered and computed values
 * using the "KorisnickiUnos" flags and whether ventilation is present, and
 * HandleReadOnlyProperties keeps the grid's editable rows in step with those flags.
 */
using System;
using System.Data.Common;
using DataBase;
using System.ComponentModel;
using System.Collections.Generic;
using Basics;
using Proracuni.Zone;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    /// <summary>
    /// Read-only context such as the zone, its type, area and volume is reached through the chain
    /// MehanickaVentilacija.Ventilacija.Zona on each get. Nothing from that chain is cached here.
    /// </summary>
    public class ProtokZraka : Logika
    {
        /// <summary>
        /// Every browsable property uses this one category, so the grid shows all rows under a
        /// single heading.
        /// </summary>
        public const string catOsnovniPodaci = "01. Osnovni podaci";
        /// <summary>
        /// Primary key of the stored row. The constructor looks it up with the owning ventilation's
        /// Id, so the two share a key.
        /// </summary>
        private int _id;

        /// <summary>
        /// Owner object. It supplies the path to the zone, the calculation scheme, Eta_hru, and the
        /// ChkPrisutnaBool presence flag that most getters and read-only rules test.
        /// </summary>
        private MehanickaVentilacija _mehanickaVentilacija;

        /// <summary>
        /// Stored as int so it maps to a database column. 0 means the H design flow is computed,
        /// and any other value means the user typed it.
        /// </summary>
        private int _chkKorisnickiUnos_V_mech_des_H;
        private int _chkKorisnickiUnos_V_mech_des_C;
        /// <summary>
        /// Values typed by the user. They are kept while the matching flag is off, so turning the
        /// flag back on brings the earlier entry back.
        /// </summary>
        private float _v_mech_des_H;
        private float _v_mech_des_C;
        /// <summary>
        /// Results of AzurirajProracun. They live only in memory and are never written back.
        /// </summary>
        private float _v_mech_des_H_Izracun;
        private float _v_mech_des_C_Izracun;
        private float _fi_max_H;
        private float _fi_max_C;
        /// <summary>
        /// Defaults to 1 in SetupFields. Even so, the Δθ user-entry flag reads as false while
        /// either V mech,des flag is on.
        /// </summary>
        private int _korisnickiUnos_Delta_theta_des;
        private float _delta_theta_des_H;
        private float _delta_theta_des_C;
        private float _delta_theta_des_H_Izracun;
        private float _delta_theta_des_C_Izracun;
        /// <summary>
        /// Computed air change rates. The getters return them only when mechanical ventilation is
        /// present; otherwise the entered _n_req_*_unos values are used.
        /// </summary>
        private float _n_req_H;
        private float _n_req_C;
        private float _n_req_H_unos;
        private float _n_req_C_unos;
        private float _v_req_H_izracun;
        private float _v_req_C_izracun;
        private RegulacijaProtokaZraka _regulacijaProtokaZraka;

        /// <summary>
        /// Private event with one subscriber, this object's own handler, which raises the public
        /// ProracunChanged. Both are fired only when the global event gates allow it.
        /// </summary>
        private event EventHandler ProracunChange;
        public event EventHandler ProracunChanged;

        /// <summary>
        /// Loads the row for the given mechanical ventilation. SubscribeEvents runs only after
        /// FillObject, so ProracunChange has no subscribers during the load and OnProracunChange
        /// raises nothing at that point.
        /// </summary>
        public ProtokZraka(MehanickaVentilacija mehanickaVentilacija)
        {
            // Must run first: it sets CorrespondingTable, which the query on the next line uses to
            // build its table name.
            SetupFields(mehanickaVentilacija);

            // The row is found by the owning ventilation's Id, not by an Id of this object.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + this.CorrespondingTable + " WHERE Id = '" + mehanickaVentilacija.Id + "'");
            // If no row matches, the object keeps the defaults from SetupFields and Id stays 0.
            if (dr.Read() == true)
            {
                FillObject(dr);
            }
            dr.Close();
            SubscribeEvents();
        }

        private void SetupFields(MehanickaVentilacija mehanickaVentilacija)
        {
            // CreateSQLUpdate in every setter also depends on this table name.
            CorrespondingTable = "V2_MehanickeVentilacije";

            this._mehanickaVentilacija = mehanickaVentilacija;

            RegulacijaProtokaZrakaCollection regulacijaProtokaZrakaCollection = RegulacijaProtokaZrakaCollection.Instance;
            // Assigned to the field directly, so this default neither raises ProracunChange nor
            // writes the IdRegulacijeProtokaZraka column.
            this._regulacijaProtokaZraka = regulacijaProtokaZrakaCollection.GetDefault();

            this._v_mech_des_H = 0;
            this._v_mech_des_C = 0;
            this._v_mech_des_H_Izracun = 0;
            this._v_mech_des_C_Izracun = 0;
            this._fi_max_H = 0;
            this._fi_max_C = 0;
            this._delta_theta_des_H = 0;
            this._delta_theta_des_C = 0;
            this._n_req_H = 0;
            this._n_req_C = 0;
            this._n_req_H_unos = 0;
            this._n_req_C_unos = 0;
            this._v_req_H_izracun = 0;
            this._v_req_C_izracun = 0;

            this._chkKorisnickiUnos_V_mech_des_H = 0;
            this._chkKorisnickiUnos_V_mech_des_C = 0;
            // Only Δθ starts in user-entry mode. Both V mech,des flags start at 0, meaning
            // computed.
            this._korisnickiUnos_Delta_theta_des = 1;
        }

        /// <summary>
        /// Copies the reader's current row into this object through Logika.InitializeObject.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            try
            {
                // The catch rethrows with a bare throw, so any exception reaches the constructor
                // unchanged with its original stack trace.
                Logika.InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Attaches the relay from ProracunChange to ProracunChanged. Calling it twice would relay
        /// each change twice.
        /// </summary>
        private void SubscribeEvents()
        {
            this.ProracunChange += ProtokZraka_ProracunChange;
        }

        /// <summary>
        /// Public so the owner can detach the relay. Dispose does exactly this and nothing else.
        /// </summary>
        public void UnsubscribeEvents()
        {
            this.ProracunChange -= ProtokZraka_ProracunChange;
        }

        public void Dispose()
        {
            UnsubscribeEvents();
        }

        #region Properties

        /// <summary>
        /// Fixed caption for this object. Hidden from the grid and from every project-type view.
        /// </summary>
        [Browsable(false)]
        [StambeneNestambeneVisible(false), EnergetskiCertifikatVisible(false), GlavniProjektVisible(false), IdejniProjektVisible(false), SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Minimalan protok zraka"; }
        }

        [Browsable(false)]
        public MehanickaVentilacija MehanickaVentilacija
        {
            get { return this._mehanickaVentilacija; }
        }

        [DataBase(true), PrimaryKey(true), AutoIncrement(true)]
        [DisplayName("#")]
        [Category(catOsnovniPodaci)]
        [Description("Identifikacijski broj protoka zraka.")]
        [Browsable(false)]
        [ReadOnly(true)]
        public int Id
        {
            get { return this._id; }
            // Protected so only this class and its subclasses can set the key. The assignment
            // raises no event and writes nothing.
            protected set
            {
                if (this._id != value)
                {
                    this._id = value;
                }
            }
        }

        [Browsable(false)]
        public VrstaZona VrstaZone
        {
            get
            {
                // Read anew through the owner chain on each access, so a change of the zone's type
                // shows up here at once.
                return this.MehanickaVentilacija.Ventilacija.Zona.VrstaZone;
            }
        }

        [Browsable(false)]
        public Proracuni.Zone.Zona Zona
        {
            get
            {
                return this.MehanickaVentilacija.Ventilacija.Zona;
            }
        }

        [ReadOnly(true)]
        [Category(catOsnovniPodaci), DisplayName("Vrsta zone")]
        [Description("Vrsta zone za koju računamo protok zraka.")]
        public string strVrstaZone
        {
            get
            {
                return this.MehanickaVentilacija.Ventilacija.Zona.StrVrstaZone;
            }
        }

        /// <summary>
        /// Pass-through to the zone's VrijemeRada. Setting it changes the zone itself, not a column
        /// of this object.
        /// </summary>
        [Browsable(false)]
        public VrijemeRada VrijemeRada
        {
            get
            {
                return this.MehanickaVentilacija.Ventilacija.Zona.VrijemeRada;
            }
            set
            {
                this.MehanickaVentilacija.Ventilacija.Zona.VrijemeRada = value;
            }
        }

        /// <summary>
        /// V_A, Tv_mech and TKor are read from the zone on each get and are never stored here.
        /// </summary>
        [Browsable(false)]
        public float V_A
        {
            get
            {
                return Zona.ZonaV_A;
            }
        }

        [Browsable(false)]
        public float Tv_mech
        {
            get
            {
                return Zona.ZonaTv_mech;
            }
        }

        [Browsable(false)]
        public float TKor
        {
            get
            {
                return Zona.ZonaTKor;
            }
        }

        /// <summary>
        /// DataBase(false) keeps this text row out of the stored columns. The choice is kept on the
        /// zone through VrijemeRada.
        /// </summary>
        [DataBase(false)]
        [Category(catOsnovniPodaci), DisplayName("Vrijeme rada sustava")]
        [Description("Vrsta prostora zone s obzirom na vrijeme rada sustava za grijanje/hlađenje/ventilaciju.")]
        [DefaultValue("Sustavi bez prekida rada noću")]
        [TypeConverter(typeof(cmbVrijemeRada))]
        [ReadOnly(false)]
        public string StrVrijemeRada
        {
            get
            {
                // Returns an empty string when the zone has no VrijemeRada, so the grid shows a
                // blank row instead of failing.
                if (VrijemeRada != null)
                    return VrijemeRada.VrstaProstora;

                return "";
            }
            set
            {
                // Expects text that starts with a number and a colon, such as "3: ...", which
                // gives 3. Text with no colon makes IndexOf return -1, and Substring(0, -1) then
                // throws ArgumentOutOfRangeException.
                int number = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                // Whatever Find returns for that number, null included, is stored on the zone.
                // This setter raises no ProracunChange and writes no column.
                VrijemeRada = VrijemeRadaCollection.Instance.Find(number);
            }
        }

        [Category(catOsnovniPodaci), DisplayName("V A")]
        [DefaultValue("0,00")]
        [Description("Minimalno potrebni volumni protok vanjskog zraka po jedinici površine, V<sub>A</sub>  [m<sup>3</sup>/(m<sup>2</sup>h)].")]
        [Browsable(true)]
        [ReadOnly(true)]
        public string StrV_A
        {
            get
            {
                // Formats with two decimals in the current culture. Under a comma culture, 12.5
                // shows as "12,50", matching the "0,00" DefaultValue.
                return string.Format("{0:0.00}", this.V_A);
            }
        }

        [Category(catOsnovniPodaci), DisplayName("T v,mech")]
        [DefaultValue("0,00")]
        [Description("Vrijeme rada sustava ventilacije/klimatizacije, T <sub>v,mech</sub> [h/dan].")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrTv_mech
        {
            get
            {
                return string.Format("{0:0.00}", this.Tv_mech);
            }
        }

        /// <summary>
        /// Holds the flow-control object (constant or variable), which Izracun_n_req uses to pick
        /// its formula.
        /// </summary>
        [Browsable(false)]
        public RegulacijaProtokaZraka RegulacijaProtokaZraka
        {
            get
            {
                return _regulacijaProtokaZraka;
            }
            set
            {
                // The event is raised before the column is written, so ProracunChanged handlers
                // run while the stored row still has the old value.
                if (_regulacijaProtokaZraka != value)
                {
                    _regulacijaProtokaZraka = value;
                    OnProracunChange();
                    // Writes only the IdRegulacijeProtokaZraka column, which reads its value from
                    // this property.
                    string sql = ManageDB.CreateSQLUpdate(this, "IdRegulacijeProtokaZraka");
                    ManageDB.ExecuteNonQuery(sql);
                }
            }
        }

        [Browsable(true)]
        [Category(catOsnovniPodaci), DisplayName("Vrsta regulacije")]
        [Description("Vrsta regulacije protoka zraka.")]
        [DefaultValue("Konstantni protok zraka")]
        [TypeConverter(typeof(cmbRegulacijaProtokaZraka))]
        [ReadOnly(false)]
        public string StrRegulacijaProtokaZraka
        {
            get
            {
                if (RegulacijaProtokaZraka != null)
                    return RegulacijaProtokaZraka.Naziv;

                return "";
            }
            set
            {
                // Uses the same leading "number:" parsing as StrVrijemeRada, including its
                // exception when no colon is present. The text comes from
                // cmbRegulacijaProtokaZraka's list.
                int number = Convert.ToInt32(value.Substring(0, value.IndexOf(":")));
                RegulacijaProtokaZraka = RegulacijaProtokaZrakaCollection.Instance.Find(number);
            }
        }

        /// <summary>
        /// Column form of the flow-control choice. It gives 0 when none is set.
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int IdRegulacijeProtokaZraka
        {
            get
            {
                if (RegulacijaProtokaZraka != null)
                    return RegulacijaProtokaZraka.Id;

                return 0;
            }
            set
            {
                // Goes through the RegulacijaProtokaZraka setter, so a changed value raises
                // ProracunChange and writes the column; an equal value does nothing.
                RegulacijaProtokaZraka = RegulacijaProtokaZrakaCollection.Instance.Find(value);
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int ChkKorisnickiUnos_V_mech_des_H
        {
            get
            {
                return _chkKorisnickiUnos_V_mech_des_H;
            }
            set
            {
                // Order matters here: the flag is stored first, so HandleReadOnlyProperties and
                // the event both see the new state, and the column is written last.
                if (_chkKorisnickiUnos_V_mech_des_H != value)
                {
                    _chkKorisnickiUnos_V_mech_des_H = value;
                    HandleReadOnlyProperties();
                    OnProracunChange();
                    string sql = ManageDB.CreateSQLUpdate(this, "ChkKorisnickiUnos_V_mech_des_H");
                    ManageDB.ExecuteNonQuery(sql);
                }
            }
        }

        /// <summary>
        /// Bool view of the int flag. Any nonzero stored value counts as true.
        /// </summary>
        [Browsable(false)]
        public bool ChkKorisnickiUnos_V_mech_des_HBool
        {
            get
            {
                if (ChkKorisnickiUnos_V_mech_des_H == 0)
                    return false;

                return true;
            }
            set
            {
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;

                // Compares against the int, so setting the value it already has skips the refresh,
                // the event and the database write.
                if (ChkKorisnickiUnos_V_mech_des_H != val)
                {
                    ChkKorisnickiUnos_V_mech_des_H = val;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public int ChkKorisnickiUnos_V_mech_des_C
        {
            get
            {
                return _chkKorisnickiUnos_V_mech_des_C;
            }
            set
            {
                if (_chkKorisnickiUnos_V_mech_des_C != value)
                {
                    _chkKorisnickiUnos_V_mech_des_C = value;
                    HandleReadOnlyProperties();
                    OnProracunChange();
                    string sql = ManageDB.CreateSQLUpdate(this, "ChkKorisnickiUnos_V_mech_des_C");
                    ManageDB.ExecuteNonQuery(sql);
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_V_mech_des_CBool
        {
            get
            {
                if (ChkKorisnickiUnos_V_mech_des_C == 0)
                    return false;

                return true;
            }
            set
            {
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;

                if (ChkKorisnickiUnos_V_mech_des_C != val)
                {
                    ChkKorisnickiUnos_V_mech_des_C = val;
                }
            }
        }

        [Category(catOsnovniPodaci), DisplayName("Korisnički unos V mech,des,H")]
        [DefaultValue("Ne")]
        [Description("Definira da li se V <sub>mech,des,H</sub> unosi ručno ili se računa.")]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        public string StrChkKorisnickiUnos_V_mech_des_HBool
        {
            get
            {
                if (ChkKorisnickiUnos_V_mech_des_HBool == true)
                    return "Da";

                return "Ne";
            }
            set
            {
                bool val;
                // Only the exact, case-sensitive text "Da" turns the flag on. Any other string,
                // including "da", turns it off.
                if (value == "Da")
                    val = true;
                else
                    val = false;

                this.ChkKorisnickiUnos_V_mech_des_HBool = val;
            }
        }

        [Category(catOsnovniPodaci), DisplayName("Korisnički unos V mech,des,C")]
        [DefaultValue("Ne")]
        [Description("Definira da li se V <sub>mech,des,C</sub> unosi ručno ili se računa.")]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        public string StrChkKorisnickiUnos_V_mech_des_CBool
        {
            get
            {
                if (ChkKorisnickiUnos_V_mech_des_CBool == true)
                    return "Da";

                return "Ne";
            }
            set
            {
                bool val;
                if (value == "Da")
                    val = true;
                else
                    val = false;

                this.ChkKorisnickiUnos_V_mech_des_CBool = val;
            }
        }

        /// <summary>
        /// Effective heating design flow in m3/h. While the user flag is off, the getter returns
        /// the computed value and ignores the stored entry.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public float V_mech_des_H
        {
            set
            {
                // A negative value is ignored silently, as is one equal to the current entry. A
                // value of 0 is accepted.
                if (_v_mech_des_H != value && value >= 0)
                {
                    _v_mech_des_H = value;
                    OnProracunChange();
                    string sql = ManageDB.CreateSQLUpdate(this, "V_mech_des_H");
                    ManageDB.ExecuteNonQuery(sql);
                }
            }
            get
            {
                if (ChkKorisnickiUnos_V_mech_des_HBool == false)
                    return this.V_mech_des_H_Izracun;

                return _v_mech_des_H;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float V_mech_des_C
        {
            set
            {
                if (_v_mech_des_C != value && value >= 0)
                {
                    _v_mech_des_C = value;
                    OnProracunChange();
                    string sql = ManageDB.CreateSQLUpdate(this, "V_mech_des_C");
                    ManageDB.ExecuteNonQuery(sql);
                }
            }
            get
            {
                if (ChkKorisnickiUnos_V_mech_des_CBool == false)
                    return this.V_mech_des_C_Izracun;

                return _v_mech_des_C;
            }
        }

        /// <summary>
        /// Set only by AzurirajProracun. The setter raises no event and writes no column, so it is
        /// recalculated each run.
        /// </summary>
        [Browsable(false)]
        public float V_mech_des_H_Izracun
        {
            set
            {
                if (_v_mech_des_H_Izracun != value)
                {
                    _v_mech_des_H_Izracun = value;
                }
            }
            get
            {
                return _v_mech_des_H_Izracun;
            }
        }

        [Browsable(false)]
        public float V_mech_des_C_Izracun
        {
            set
            {
                if (_v_mech_des_C_Izracun != value)
                {
                    _v_mech_des_C_Izracun = value;
                }
            }
            get
            {
                return _v_mech_des_C_Izracun;
            }
        }

        [Category(catOsnovniPodaci), DisplayName("V mech,des,H")]
        [DefaultValue("0,00")]
        [Description("Nazivni projektni volumni protok vanjskog zraka u režimu grijanja, V <sub>mech, des, H</sub> [m<sup>3</sup>/h].")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrV_mech_des_H
        {
            // Shows the effective value, computed or entered, depending on the H flag.
            get
            {
                return string.Format("{0:0.00}", this.V_mech_des_H);
            }
            set
            {
                float number = 0;
                // Parses in the current culture. Text that cannot be parsed is dropped without a
                // message and the old value stays.
                if (float.TryParse(value, out number))
                {
                    this.V_mech_des_H = number;
                }
            }
        }

        [Category(catOsnovniPodaci), DisplayName("V mech,des,C")]
        [DefaultValue("0,00")]
        [Description("Nazivni projektni volumni protok vanjskog zraka u režimu hlađenja, V <sub>mech, des, C</sub> [m<sup>3</sup>/h].")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrV_mech_des_C
        {
            get
            {
                return string.Format("{0:0.00}", this.V_mech_des_C);
            }
            set
            {
                float number = 0;
                if (float.TryParse(value, out number))
                {
                    this.V_mech_des_C = number;
                }
            }
        }

        /// <summary>
        /// Peak heating load in kW, the numerator of the design-flow formula. Negative values are
        /// rejected just as for the flows.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public float Fi_max_H
        {
            set
            {
                if (_fi_max_H != value && value >= 0)
                {
                    _fi_max_H = value;
                    OnProracunChange();
                    string sql = ManageDB.CreateSQLUpdate(this, "Fi_max_H");
                    ManageDB.ExecuteNonQuery(sql);
                }
            }
            get
            {
                return _fi_max_H;
            }
        }

        /// <summary>
        /// Editable only while the H design flow is computed, because an entered V mech,des,H makes
        /// this load unused for that mode.
        /// </summary>
        [Category(catOsnovniPodaci), DisplayName("Φ max,H")]
        [DefaultValue("0,00")]
        [Description("Najveće toplinsko opterećenje pri režimu grijanja - projektna vrijednost, Φ<sub> max,H</sub> [kW].")]
        [Browsable(true)]
        [ReadOnly(false)]
        public string StrFi_max_H
        {
            get
            {
                return string.Format("{0:0.00}", this.Fi_max_H);
            }
            set
            {
                float number = 0;
                if (float.TryParse(value, out number))
                {
                    this.Fi_max_H = number;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Fi_max_C
        {
            set
            {
                if (_fi_max_C != value && value >= 0)
                {
                    _fi_max_C = value;
                    OnProracunChange();
                    string sql = ManageDB.CreateSQLUpdate(this, "Fi_max_C");
                    ManageDB.ExecuteNonQuery(sql);
                }
            }
            get
            {
                return _fi_max_C;
            }
        }

        [Category(catOsnovniPodaci), DisplayName("Φ max,C")]
        [DefaultValue("0,00")]
        [Description("Najveće toplinsko opterećenje pri režimu hlađenja - projektna vrijednost, Φ<sub> max,C</sub> [kW].")]
        [ReadOnly(false)]
        [Browsable(true)]
        public string StrFi_max_C
        {
            get
            {
                return string.Format("{0:0.00}", this.Fi_max_C);
            }
            set
            {
                float number = 0;
                if (float.TryParse(value, out number))
                {
                    this.Fi_max_C = number;
                }
            }
        }

        /// <summary>
        /// Stored int flag for user-entered Δθ. Setting it also refreshes read-only states, because
        /// the Δθ rows depend on it.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public int KorisnickiUnos_Delta_theta_des
        {
            get
            {
                return _korisnickiUnos_Delta_theta_des;
            }
            set
            {
                if (_korisnickiUnos_Delta_theta_des != value)
                {
                    _korisnickiUnos_Delta_theta_des = value;
                    HandleReadOnlyProperties();
                    OnProracunChange();
                    string sql = ManageDB.CreateSQLUpdate(this, "KorisnickiUnos_Delta_theta_des");
                    ManageDB.ExecuteNonQuery(sql);
                }
            }
        }

        [Browsable(false)]
        public bool ChkKorisnickiUnos_Delta_theta_des
        {
            set
            {
                int val;
                if (value == false)
                    val = 0;
                else
                    val = 1;

                // Compares with the stored int, not with the getter. Setting true while a V
                // mech,des flag is on still stores 1, but the getter keeps reporting false.
                if (KorisnickiUnos_Delta_theta_des != val)
                {
                    KorisnickiUnos_Delta_theta_des = val;
                }
            }
            get
            {
                // True only when the stored flag is nonzero and both V mech,des flags are off. For
                // example, stored 1 with the H flag on gives false, so both Δθ getters fall back
                // to their computed values.
                if (KorisnickiUnos_Delta_theta_des == 0 || ChkKorisnickiUnos_V_mech_des_HBool == true || ChkKorisnickiUnos_V_mech_des_CBool == true)
                    return false;

                return true;
            }
        }

        [Category(catOsnovniPodaci), DisplayName("Korisnički unos Δθ des")]
        [DefaultValue("Ne")]
        [Description("Definira da li se Δθ des unosi ručno ili se računa.")]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        public string StrKorisnickiUnos_Delta_theta_des
        {
            get
            {
                if (ChkKorisnickiUnos_Delta_theta_des == true)
                    return "Da";

                return "Ne";
            }
            set
            {
                bool val;
                if (value == "Da")
                    val = true;
                else
                    val = false;

                this.ChkKorisnickiUnos_Delta_theta_des = val;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Delta_theta_des_H
        {
            // Stores the user's heating Δθ in K. Negative values are rejected, and the entry is
            // used only while the Δθ user flag reads true.
            set
            {
                if (_delta_theta_des_H != value && value >= 0)
                {
                    _delta_theta_des_H = value;
                    OnProracunChange();
                    string sql = ManageDB.CreateSQLUpdate(this, "Delta_theta_des_H");
                    ManageDB.ExecuteNonQuery(sql);
                }
            }
            get
            {
                // Returns the computed Δθ unless user entry is in force. AzurirajProracun relies
                // on this to feed the design-flow formula.
                if (ChkKorisnickiUnos_Delta_theta_des == false)
                    return this.Delta_theta_des_H_Izracun;

                return _delta_theta_des_H;
            }
        }

        /// <summary>
        /// Set by Azuriraj_Delta_Theta_des on each AzurirajProracun run. It is never stored.
        /// </summary>
        [Browsable(false)]
        public float Delta_theta_des_H_Izracun
        {
            set
            {
                if (_delta_theta_des_H_Izracun != value)
                {
                    _delta_theta_des_H_Izracun = value;
                }
            }
            get
            {
                return _delta_theta_des_H_Izracun;
            }
        }

        [Browsable(true)]
        [Category(catOsnovniPodaci), DisplayName("Δθ des,H")]
        [DefaultValue("0,00")]
        [Description("Projektna vrijednost razlike temperatura u režimu grijanja, Δθ <sub>des,H</sub> [K].")]
        [ReadOnly(false)]
        public string StrDelta_theta_des_H
        {
            get
            {
                return string.Format("{0:0.00}", this.Delta_theta_des_H);
            }
            set
            {
                float number = 0;
                if (float.TryParse(value, out number))
                {
                    this.Delta_theta_des_H = number;
                }
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float Delta_theta_des_C
        {
            set
            {
                if (_delta_theta_des_C != value && value >= 0)
                {
                    _delta_theta_des_C = value;
                    OnProracunChange();
                    string sql = ManageDB.CreateSQLUpdate(this, "Delta_theta_des_C");
                    ManageDB.ExecuteNonQuery(sql);
                }
            }
            get
            {
                // Same choice as the heating getter, controlled by the same single Δθ user flag.
                if (ChkKorisnickiUnos_Delta_theta_des == false)
                    return this.Delta_theta_des_C_Izracun;

                return _delta_theta_des_C;
            }
        }

        [Browsable(false)]
        public float Delta_theta_des_C_Izracun
        {
            set
            {
                if (_delta_theta_des_C_Izracun != value)
                {
                    _delta_theta_des_C_Izracun = value;
                }
            }
            get
            {
                return _delta_theta_des_C_Izracun;
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [Category(catOsnovniPodaci), DisplayName("Δθ des,C")]
        [DefaultValue("0,00")]
        [Description("Projektna vrijednost razlike temperatura u režimu hlađenja, Δθ <sub>des,C</sub> [K].")]
        public string StrDelta_theta_des_C
        {
            get
            {
                return string.Format("{0:0.00}", this.Delta_theta_des_C);
            }
            set
            {
                float number = 0;
                if (float.TryParse(value, out number))
                {
                    this.Delta_theta_des_C = number;
                }
            }
        }

        [Browsable(false)]
        public float A
        {
            get
            {
                // Reference floor area from the zone's PlostinaKorisnePovrsine, used in the
                // non-residential fallback of n req.
                return this.MehanickaVentilacija.Ventilacija.Zona.PlostinaKorisnePovrsine;
            }
        }

        [Category(catOsnovniPodaci), DisplayName("A")]
        [DefaultValue("0,00")]
        [Description("Referentna površina zone [m<sup>2</sup>].")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrA
        {
            get
            {
                return string.Format("{0:0.00}", this.A);
            }
        }

        [Browsable(false)]
        public float V
        {
            get
            {
                // Net zone volume from ObujamGrijanogZraka. It is the divisor for n req and the
                // multiplier for V req.
                return this.MehanickaVentilacija.Ventilacija.Zona.ObujamGrijanogZraka;
            }
        }

        [Category(catOsnovniPodaci), DisplayName("V")]
        [DefaultValue("0,00")]
        [Description("Neto volumen zone [m<sup>3</sup>].")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrV
        {
            get
            {
                return string.Format("{0:0.00}", this.V);
            }
        }

        /// <summary>
        /// Not stored. The setter holds the calculated rate, and the getter falls back to the
        /// entered rate when mechanical ventilation is absent.
        /// </summary>
        [Browsable(false)]
        public float N_req_H
        {
            set
            {
                if (_n_req_H != value)
                {
                    _n_req_H = value;
                }
            }
            get
            {
                // With no mechanical ventilation, the entered rate is used, so V req then equals
                // N_req_H_unos multiplied by V.
                if (this.MehanickaVentilacija.ChkPrisutnaBool == false)
                    return N_req_H_unos;

                return _n_req_H;
            }
        }

        /// <summary>
        /// Entered heating air change rate, stored as a column. Only the N_req_H getter reads it,
        /// and only when ventilation is absent.
        /// </summary>
        [DataBase(true)]
        [Browsable(false)]
        public float N_req_H_unos
        {
            // Unlike the flow setters, this one has no lower bound, so a negative entry is stored
            // as well.
            set
            {
                if (_n_req_H_unos != value)
                {
                    _n_req_H_unos = value;
                    OnProracunChange();
                    string sql = ManageDB.CreateSQLUpdate(this, "N_req_H_unos");
                    ManageDB.ExecuteNonQuery(sql);
                }
            }
            get
            {
                return _n_req_H_unos;
            }
        }

        [Category(catOsnovniPodaci), DisplayName("n req,H")]
        [DefaultValue("0,00")]
        [Description("Minimalno potreban broj izmjena vanjskog zraka za režim grijanja, n <sub>req,H</sub> [h<sup>-1</sup>].")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrN_req_H
        {
            get
            {
                return string.Format("{0:0.00}", this.N_req_H);
            }
        }

        [Browsable(false)]
        public float N_req_C
        {
            set
            {
                if (_n_req_C != value)
                {
                    _n_req_C = value;
                }
            }
            get
            {
                if (this.MehanickaVentilacija.ChkPrisutnaBool == false)
                    return N_req_C_unos;

                return _n_req_C;
            }
        }

        [DataBase(true)]
        [Browsable(false)]
        public float N_req_C_unos
        {
            set
            {
                if (_n_req_C_unos != value)
                {
                    _n_req_C_unos = value;
                    OnProracunChange();
                    string sql = ManageDB.CreateSQLUpdate(this, "N_req_C_unos");
                    ManageDB.ExecuteNonQuery(sql);
                }
            }
            get
            {
                return _n_req_C_unos;
            }
        }

        [Category(catOsnovniPodaci), DisplayName("n req,C")]
        [DefaultValue("0,00")]
        [Description("Minimalno potreban broj izmjena vanjskog zraka za režim hlađenja, n <sub>req,C</sub> [h<sup>-1</sup>].")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrN_req_C
        {
            get
            {
                return string.Format("{0:0.00}", this.N_req_C);
            }
        }

        /// <summary>
        /// Read-only wrapper over the computed value, kept out of the stored columns by
        /// DataBase(false).
        /// </summary>
        [DataBase(false)]
        [Browsable(false)]
        public float V_req_H
        {
            get
            {
                return V_req_H_Izracun;
            }
        }

        [Browsable(false)]
        public float V_req_H_Izracun
        {
            set
            {
                if (_v_req_H_izracun != value)
                {
                    _v_req_H_izracun = value;
                }
            }
            get
            {
                return _v_req_H_izracun;
            }
        }

        [Category(catOsnovniPodaci), DisplayName("V req,H")]
        [DefaultValue("0,00")]
        [Description("Minimalno potreban volumni protok zraka za režim grijanja, V <sub>req,H</sub> [m<sup>3</sup>/h].")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrV_req_H
        {
            get
            {
                return string.Format("{0:0.00}", this.V_req_H);
            }
        }

        /// <summary>
        /// Cooling counterpart of V_req_H. It is also computed only and never written back.
        /// </summary>
        [DataBase(false)]
        [Browsable(false)]
        public float V_req_C
        {
            get
            {
                return V_req_C_Izracun;
            }
        }

        [Browsable(false)]
        public float V_req_C_Izracun
        {
            set
            {
                if (_v_req_C_izracun != value)
                {
                    _v_req_C_izracun = value;
                }
            }
            get
            {
                return _v_req_C_izracun;
            }
        }

        [Category(catOsnovniPodaci), DisplayName("V req,C")]
        [DefaultValue("0,00")]
        [Description("Minimalno potreban volumni protok zraka za režim hlađenja, V <sub>req,C</sub> [m<sup>3</sup>/h].")]
        [ReadOnly(true)]
        [Browsable(true)]
        public string StrV_req_C
        {
            get
            {
                return string.Format("{0:0.00}", this.V_req_C);
            }
        }

        #endregion Properties

        #region Functions

        /// <summary>
        /// Order matters. Δθ is updated first because the design flow divides by it. n req is fed
        /// the effective V_mech_des (entered or computed), and V req is fed the effective N_req.
        /// Example: Fi_max_H 5 kW and Δθ 15 K give 5/(0.34·15)·1000 ≈ 980.39 m3/h. With constant
        /// flow in a residential zone with V = 500, n = 1.96 and V req ≈ 980.39.
        /// </summary>
        public void AzurirajProracun()
        {
            Azuriraj_Delta_Theta_des();

            // Only in-memory "Izracun" and N_req fields are set here, so a recalculation raises no
            // ProracunChange and writes nothing.
            this.V_mech_des_H_Izracun = Izracun_V_mech_des_h(Fi_max_H, Delta_theta_des_H);
            this.N_req_H = Izracun_n_req_h(V_mech_des_H);
            this.V_req_H_Izracun = Izracunaj_V_req_h(N_req_H, V);

            this.V_mech_des_C_Izracun = Izracun_V_mech_des_c(Fi_max_C, Delta_theta_des_C);
            this.N_req_C = Izracun_n_req_c(V_mech_des_C);
            this.V_req_C_Izracun = Izracunaj_V_req_c(N_req_C, V);
        }

        private float Izracun_V_mech_des_h(float fi_max_h, float delta_theta_des_h)
        {
            return Izracun_V_mech_des(fi_max_h, delta_theta_des_h);
        }

        private float Izracun_V_mech_des_c(float fi_max_c, float delta_theta_des_c)
        {
            return Izracun_V_mech_des(fi_max_c, delta_theta_des_c);
        }

        /// <summary>
        /// Divides the peak load in kW by 0.34·Δθ and multiplies by 1000 to give m3/h. For example,
        /// 2 kW and 10 K give 2/3.4·1000 ≈ 588.24.
        /// </summary>
        private float Izracun_V_mech_des(float fi_max, float delta_theta_des)
        {
            float result = 0;

            // A Δθ of 0 makes the float division give infinity or NaN instead of throwing. The
            // check below then decides whether to keep the result.
            result = fi_max / (0.34f * delta_theta_des) * 1000f;

            // When SharedGlobals.NumberIsValid reports the value invalid, 0 is returned in its
            // place.
            if (SharedGlobals.NumberIsValid(result) == false)
                result = 0;

            return result;
        }

        private float Izracun_n_req_h(float v_mech_des_h)
        {
            // Heating and cooling pass the same zone type, control, volume, V_A and area. Only the
            // design flow differs.
            return Izracun_n_req(VrstaZone, this.RegulacijaProtokaZraka, v_mech_des_h, V, V_A, A);
        }

        private float Izracun_n_req_c(float v_mech_des_c)
        {
            return Izracun_n_req(VrstaZone, this.RegulacijaProtokaZraka, v_mech_des_c, V, V_A, A);
        }

        /// <summary>
        /// With ventilation present, constant flow gives v_mech_des/v and variable flow gives
        /// 0.65·v_mech_des/v. A control with neither flag set leaves 0. Zones that are neither
        /// residential nor non-residential also get 0.
        /// </summary>
        private float Izracun_n_req(VrstaZona vrstaZona, RegulacijaProtokaZraka regulacijaProtokaZraka, float v_mech_des, float v, float v_a, float a)
        {
            float result = 0;

            if (vrstaZona.ChkStambena == true)
            {
                if (this.MehanickaVentilacija.ChkPrisutnaBool == true)
                {
                    if (regulacijaProtokaZraka.ChkKonstantniProtokBool == true)
                    {
                        result = (v_mech_des / v);
                    }
                    else if (regulacijaProtokaZraka.ChkPromjenjiviProtokBool == true)
                    {
                        // Example: 1000 m3/h in a 500 m3 zone gives 2.0 under constant flow and
                        // 1.3 under variable flow.
                        result = (0.65f * v_mech_des / v);
                    }
                }

                // Applied in residential zones whether or not ventilation is present: the rate is
                // passed to GetMaxNumber together with 0.5. With no ventilation, result is still 0
                // at this point.
                result = SharedGlobals.GetMaxNumber(result, 0.5f);
            }
            else if (vrstaZona.ChkNestambena == true)
            {
                if (this.MehanickaVentilacija.ChkPrisutnaBool == true)
                {
                    if (regulacijaProtokaZraka.ChkKonstantniProtokBool == true)
                    {
                        result = (v_mech_des / v);
                    }
                    else if (regulacijaProtokaZraka.ChkPromjenjiviProtokBool == true)
                    {
                        result = (0.65f * v_mech_des / v);
                    }

                    // Checked after the control branch, so a zero design flow overrides it under
                    // either control. The rate then comes from area demand. Example: V_A 3, A 100
                    // and V 300 give 3·100/300 = 1.0 h⁻¹.
                    if (v_mech_des == 0)
                    {
                        result = (v_a * a / v);
                    }
                }
            }

            // Catches a division by a zero volume, which can yield infinity or NaN, and returns 0
            // in that case.
            if (SharedGlobals.NumberIsValid(result) == false)
                result = 0;

            return result;
        }

        private float Izracunaj_V_req_h(float n_req_h, float v)
        {
            return Izracunaj_V_req(n_req_h, v);
        }

        private float Izracunaj_V_req_c(float n_req_c, float v)
        {
            return Izracunaj_V_req(n_req_c, v);
        }

        /// <summary>
        /// Converts an air change rate into a volume flow. Example: 0.5 h⁻¹ in a 300 m3 zone gives
        /// 150 m3/h.
        /// </summary>
        private float Izracunaj_V_req(float n_req, float v)
        {
            float result = 0;
            result = (n_req * v);

            if (SharedGlobals.NumberIsValid(result) == false)
                result = 0;

            return result;
        }

        /// <summary>
        /// For schemes that are ShemaProracun1 or ShemaProracun2 (or derive from them, since this
        /// is an `is` test), Δθ = (1 − η_hru)·(θ_int − θ_e,avg). Example: η 0.7, θ_int 20 and
        /// θ_e,avg 11 give 0.3·9 = 2.7 K. Any other scheme gets fixed values: 15 K for heating and
        /// 10 K for cooling.
        /// </summary>
        private float Izracunaj_Delta_Theta_des(ShemaProracunGeneric shemaProracuna, float eta_hru, float theta_int, float theta_e_avg, bool grijanje)
        {
            float result = 0;

            if (shemaProracuna is ShemaProracun1 || shemaProracuna is ShemaProracun2)
            {
                // No clamping is applied, so a mean outdoor temperature above θ_int gives a
                // negative Δθ, which then flows into the design-flow division.
                result = (1 - eta_hru) * (theta_int - theta_e_avg);
            }
            else
            {
                if (grijanje == true)
                {
                    result = 15;
                }
                else
                {
                    result = 10;
                }
            }

            if (SharedGlobals.NumberIsValid(result) == false)
                result = 0;

            return result;
        }

        private void Azuriraj_Delta_Theta_des()
        {
            // Reads the scheme and heat-recovery efficiency from the owner each time, so changes
            // there take effect on the next AzurirajProracun.
            ShemaProracunGeneric shemaProracuna = this.MehanickaVentilacija.ShemaProracun;

            float eta_hru = this.MehanickaVentilacija.Eta_hru;
            float theta_int_h = shemaProracuna.Theta_int_H;
            float theta_int_c = shemaProracuna.Theta_int_C;
            // The same yearly mean outdoor temperature of the scheme's town is used for both the
            // heating and cooling differences.
            float theta_e_g = shemaProracuna.Grad.GodTemp;

            this.Delta_theta_des_H_Izracun = Izracunaj_Delta_Theta_des(shemaProracuna, eta_hru, theta_int_h, theta_e_g, true);
            this.Delta_theta_des_C_Izracun = Izracunaj_Delta_Theta_des(shemaProracuna, eta_hru, theta_int_c, theta_e_g, false);
        }

        #endregion Functions

        #region HandleReadOnlyProperties

        /// <summary>
        /// Metoda koja uređuje svojstva "readonly" za property-je
        /// </summary>
        public void HandleReadOnlyProperties()
        {
            // Property names are passed as strings, so renaming a Str* property without updating
            // these strings leaves its read-only state unmanaged. Without mechanical ventilation,
            // every row listed here becomes read-only.
            this.EditAttribute<bool>("StrVrijemeRada", "isReadOnly", !this.MehanickaVentilacija.ChkPrisutnaBool);
            this.EditAttribute<bool>("StrRegulacijaProtokaZraka", "isReadOnly", !this.MehanickaVentilacija.ChkPrisutnaBool);
            // The Δθ user-entry choice is locked while either design flow is entered, matching the
            // getter that forces that flag to false.
            this.EditAttribute<bool>("StrKorisnickiUnos_Delta_theta_des", "isReadOnly", !this.MehanickaVentilacija.ChkPrisutnaBool || ChkKorisnickiUnos_V_mech_des_HBool == true || ChkKorisnickiUnos_V_mech_des_CBool == true);

            this.EditAttribute<bool>("StrChkKorisnickiUnos_V_mech_des_HBool", "isReadOnly", !this.MehanickaVentilacija.ChkPrisutnaBool);
            // An entered design flow is editable only while its flag is on. The load and Δθ below
            // it are editable only while that flag is off, because only one route to V mech,des
            // applies.
            this.EditAttribute<bool>("StrV_mech_des_H", "isReadOnly", !this.MehanickaVentilacija.ChkPrisutnaBool || !ChkKorisnickiUnos_V_mech_des_HBool);
            this.EditAttribute<bool>("StrFi_max_H", "isReadOnly", !this.MehanickaVentilacija.ChkPrisutnaBool || ChkKorisnickiUnos_V_mech_des_HBool);
            // Δθ is editable only when user entry for Δθ is in force and this mode's design flow
            // is computed.
            this.EditAttribute<bool>("StrDelta_theta_des_H", "isReadOnly", !this.MehanickaVentilacija.ChkPrisutnaBool || !ChkKorisnickiUnos_Delta_theta_des || ChkKorisnickiUnos_V_mech_des_HBool);

            this.EditAttribute<bool>("StrChkKorisnickiUnos_V_mech_des_CBool", "isReadOnly", !this.MehanickaVentilacija.ChkPrisutnaBool);
            this.EditAttribute<bool>("StrV_mech_des_C", "isReadOnly", !this.MehanickaVentilacija.ChkPrisutnaBool || !ChkKorisnickiUnos_V_mech_des_CBool);
            this.EditAttribute<bool>("StrFi_max_C", "isReadOnly", !this.MehanickaVentilacija.ChkPrisutnaBool || ChkKorisnickiUnos_V_mech_des_CBool);
            this.EditAttribute<bool>("StrDelta_theta_des_C", "isReadOnly", !this.MehanickaVentilacija.ChkPrisutnaBool || !ChkKorisnickiUnos_Delta_theta_des || ChkKorisnickiUnos_V_mech_des_CBool);

            // Called once, after all the read-only flags are set.
            Logika.OnPropertyValueChanged();
        }

        #endregion HandleReadOnlyProperties

        #region Events

        /// <summary>
        /// Relays the private notification to the public ProracunChanged event.
        /// </summary>
        private void ProtokZraka_ProracunChange(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        private void OnProracunChange()
        {
            // Three gates must all pass: a subscriber exists, SharedGlobals.GlobalEventsFlag is
            // true, and the application is not in the OpenFile state. If any fails, the change is
            // not announced, though the setters still write their column.
            if (this.ProracunChange != null && SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.OpenFile)
            {
                ProracunChange(this, null);
            }
        }

        private void OnProracunChanged()
        {
            // Uses the same gates as OnProracunChange, so external listeners are also silent while
            // a file is being opened.
            if (this.ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag == true && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.OpenFile)
            {
                ProracunChanged(this, null);
            }
        }
        #endregion Events

        /// <summary>
        /// Offers the grid a fixed drop-down of flow-control options. Exclusive means free text is
        /// refused, so each value passed to StrRegulacijaProtokaZraka comes from this list.
        /// </summary>
        internal class cmbRegulacijaProtokaZraka : StringConverter
		{
			public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
				return true;
			}

			public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
                RegulacijaProtokaZrakaCollection regulacijaProtokaZrakaCollection = RegulacijaProtokaZrakaCollection.Instance;

                // The list comes from GetIdentifiedColumn on the Naziv and Id columns. The setter
                // of StrRegulacijaProtokaZraka reads the number before the first colon of the
                // chosen entry.
                string[] standardValues = regulacijaProtokaZrakaCollection.GetIdentifiedColumn<RegulacijaProtokaZraka>("Naziv", "Id");

				return new StandardValuesCollection(standardValues);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}

        /// <summary>
        /// Check Box - Konverter za odabir da/ne
        /// </summary>
        internal class cmbBool : StringConverter
        {
            /// <summary>
            /// Restricts the grid to the two texts "Da" and "Ne", which are the only values the
            /// string flag setters and getters use.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
				string[] standardValues = { "Da", "Ne" };

				return new StandardValuesCollection(standardValues);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
        }

        /// <summary>
        /// Drop-down for the operating-time row, filtered by zone type and exclusive, so typed text
        /// is refused.
        /// </summary>
        internal class cmbVrijemeRada : StringConverter
		{
			public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
			{
				return true;
			}

			public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				// Assumes the object being edited is a ProtokZraka. For any other instance, `as`
				// yields null and the member access throws NullReferenceException.
				bool chkStambena = (context.Instance as ProtokZraka).MehanickaVentilacija.Ventilacija.Zona.VrstaZone.ChkStambena;

                // Only operating-time types that match the zone's residential flag are offered.
                List<VrijemeRada> vrste = VrijemeRadaCollection.Instance.GetListByVrstaZone(chkStambena);

                // Each entry combines the VrstaProstora text with the Id. StrVrijemeRada's setter
                // expects that number before the first colon of the chosen text.
                string[] standardValues = VrijemeRadaCollection.Instance.GetIdentifiedColumn<VrijemeRada>("VrstaProstora", vrste, "Id");

                return new StandardValuesCollection(standardValues);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}
		}
    }
}
