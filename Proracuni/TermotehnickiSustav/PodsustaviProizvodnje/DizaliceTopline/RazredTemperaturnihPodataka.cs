/*
 * Models one temperature class (bin) of a heat pump (DizalicaTopline). It holds the bin's lower
 * and upper meteo limit records, its operating-point temperature Theta_sc and its owner, and it
 * loads, inserts, updates or deletes its own database row. For the bin it computes its share of
 * heating and hot-water (PTV) output, storage and pipe losses, running and stand-by hours, backup
 * heat, auxiliary energy and electric input. AzurirajProracun drives each run in a fixed order:
 * stage one, then setting K_H_bu_cap, then stage three. Most results are an in-season and
 * out-of-season pair plus their sum, and later steps read fields set by earlier ones, so the call
 * order matters. User edits come in through the Str* string properties of a property grid, and
 * changes are forwarded through ProracunChange and ProracunChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using Basics;
using System.Data.Common;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    /// <summary>
    /// The class-level converter makes a property grid show a bin as "Režim: " followed by its
    /// short mode name, and lets the grid expand the bin into its browsable properties. The class
    /// derives from Logika and implements IDatabaseObject. ManageDB builds the bin's insert, update
    /// and delete statements from the instance itself.
    /// </summary>
    [TypeConverter(typeof(RazredTemperaturnihPodataka.RazredTempPodatakaConverter))]
    public class RazredTemperaturnihPodataka : Logika, IDatabaseObject
    {
        #region Constructors

        /// <summary>
        /// Stvara novu instancu razreda temperaturnih podataka DT
        /// temperaturnih podataka.
        /// </summary>
        /// <param name="id"></param>
        public RazredTemperaturnihPodataka(int id)
        {
            // Loads an existing bin by its database id. Defaults are applied first, so a missing
            // row or a missing column still leaves the bin with limit records and a mode.
            SetupFields();

            // The view is queried by Id. When no row matches, Read returns false, the defaults
            // from SetupFields stay in place and _id remains 0.
            DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM V3_RazrediTemperaturnihPodataka WHERE Id = '" + id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            // This constructor opened the reader, so it closes it here. The reader-based
            // constructor below leaves closing to its caller.
            dr.Close();
            // Events are wired only after the fields are filled. Any setter reached while filling
            // therefore finds no ProracunChange handler from this class yet.
            SubscribeEvents();

            InitializeErrorList();

        }

        /// <summary>
        /// Builds a bin from a row that the caller has already positioned with Read. This
        /// constructor neither advances nor closes the reader. It follows the same order as the id
        /// constructor: defaults, row values, event wiring, error list.
        /// </summary>
        public RazredTemperaturnihPodataka(DbDataReader dr)
        {
            SetupFields();

            FillObject(dr);
            SubscribeEvents();
            InitializeErrorList();
           
        }

        /// <summary>
        /// Procedura stvara novu instancu razreda TemperaturnihPodataka
        /// </summary>
        /// <param name="dizalicaTopline">Pridružena DT koja sadrži instancu ovog razreda</param>
        public RazredTemperaturnihPodataka(DizalicaTopline dizalicaTopline)
        {
            // The owner is stored before SetupFields because the default lower and upper limit
            // records are looked up for _dizalicaTopline. The next ordinal is then taken from the
            // owner's RazrediTemperaturnihPodataka collection.
            _dizalicaTopline = dizalicaTopline;
            SetupFields();

            //Dohvaćanje rednog broja
            _redniBroj = dizalicaTopline.RazrediTemperaturnihPodataka.GetNextRedniBroj();

            // A row is inserted and its generated id read back only when the owner is in
            // user-entered bin mode. Otherwise the bin lives only in memory with _id 0, and the
            // limit setters below write nothing for it either.
            if (_dizalicaTopline.ChkKorisnickiUnos_Binova)
            {
                //Umetanje novog retka u tablicu
                string insertSQLText = DataBase.ManageDB.CreateSQLInsert(this);
                DataBase.ManageDB.ExecuteNonQuery(insertSQLText);

                // GetLastInsertedId is read directly after the insert, so the id it returns is the
                // one generated for this row.
                _id = DataBase.ManageDB.GetLastInsertedId();
            }

            SubscribeEvents();
            InitializeErrorList();
            // A freshly created bin is checked for validity at once, after its events are wired
            // and its error list exists. The two loading constructors do not make this call.
            CheckObjectValidity();
        }

        /// <summary>
        /// Fills the fields from the current reader row through InitializeObject. The catch
        /// rethrows the exception unchanged, so any failure reaches the constructor and no object
        /// is produced.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            try
            {
                InitializeObject(this, dr);
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Puts the instance into the default state shared by all three constructors. It sets the
        /// table name, id 0, a cleared internal-edit flag, default lower and upper meteo records
        /// for _dizalicaTopline, and the default mode. Values loaded from a row overwrite these
        /// defaults afterwards.
        /// </summary>
        private void SetupFields()
        {
            // CorrespondingTable names the same view that the id constructor queries.
            CorrespondingTable = "V3_RazrediTemperaturnihPodataka";
            _id = 0;
            _trajeUnutarnjePostavljanje = false;
            _donjaGranica = ValoriziraniMeteoPodaciCollection.Instance.GetDefaultDonjaGranicaByGrad(_dizalicaTopline);
            _gornjaGranica = ValoriziraniMeteoPodaciCollection.Instance.GetDefaultGornjaGranicaByGrad(_dizalicaTopline);
            // This mode is only a starting value. PostaviRezimRadaRazreda replaces it on every
            // calculation, using Theta_sc and the owner's T_gr.
            _rezimRadaRazreda = RezimRadaRazredaTempPodatakaCollection.Instance.GetDefault();
        }

        #endregion Constructors
        #region Categories
        /// <summary>
        /// These category names group properties in the property grid. The grid orders categories
        /// by name, so the numeric prefixes fix their order; two of the categories share the prefix
        /// 01.
        /// </summary>
        const string catOsnovniPodaci = "01. Osnovni podaci";
        const string catPostavkeBina = "01. Postavke bina";
        const string catKarakteristikeBina = "02. Karakteristike bin-a";
        const string catProracun = "03. Proračun";

        #endregion Categories
        #region Fields(47)

        /// <summary>
        /// _id is the primary key. It stays 0 until a row is inserted or loaded.
        /// </summary>
        int _id;
        int _redniBroj;
        /// <summary>
        /// The owner supplies nearly every parameter the calculation reads: design temperatures,
        /// storage and pipe data, auxiliary powers, b factors and the totals split across bins.
        /// Most methods dereference it without a null check.
        /// </summary>
        DizalicaTopline _dizalicaTopline;
        /// <summary>
        /// The two meteo records fix the bin's temperature range. Their cumulative N_k, N_j and
        /// DH_H_k values drive the bin's hours and degree hours.
        /// </summary>
        ValoriziraniMeteoPodaciRecord _donjaGranica;
        ValoriziraniMeteoPodaciRecord _gornjaGranica;
        RezimRadaRazredaTempPodatakaRecord _rezimRadaRazreda;
        /// <summary>
        /// _theta_sc is the bin's operating-point outdoor temperature. Apart from the limit record
        /// ids, it is the only bin input that is persisted and edited by the user; the other
        /// doubles below are recalculated on each run.
        /// </summary>
        double _theta_sc;
        double _theta_sc_in;
        double _theta_sk_out;
        double _theta_W_avg;
        double _delta_theta_e_des;
        double _theta_amb_avg;
        /// <summary>
        /// These lazily created row collections hold, for each condenser outlet temperature θsk,
        /// the output and COP interpolated to this bin's source temperature.
        /// </summary>
        RetkovniPodatakCollection _interpoliraniUcinci;
        RetkovniPodatakCollection _interpoliraniCop;
        double _phi_H_hp_theta_sc_in_theta_sk_out;
        double _phi_W_hp_theta_sc_in_theta_sk_out;
        double _cop_H_singl;
        double _cop_W_singl;
        /// <summary>
        /// The flag is true only while a Str* setter applies a user edit. Every On* event raiser
        /// requires it, so a calculation run outside such an edit raises no events.
        /// </summary>
        bool _trajeUnutarnjePostavljanje;

        double _N_k_theta_l_lim;
        double _N_k_theta_h_lim;
        double _DH_H_theta_l_lim;
        double _DH_H_theta_h_lim;
        double _stupanjSatiGrijanja;
        double _broj_sati_intervala;
        double _k_H;
        double _k_W;
        double _k_W_bu_opr;
        double _k_H_bu_cap;
        /// <summary>
        /// _t is the bin's duration in hours. Its setter raises TChanged.
        /// </summary>
        double _t;
        double _t_eff;
        double _t_H_hp_on_unutarSezone;
        double _t_H_hp_on_izvanSezone;
        double _t_W_hp_on_unutarSezone;
        double _t_W_hp_on_izvanSezone;

        /// <summary>
        /// Most results are kept as an in-season value and an out-of-season value. Their annual sum
        /// is held in the documented fields further down.
        /// </summary>
        double _Q_H_st_ls_unutarSezone;
        double _Q_H_st_ls_izvanSezone;
        double _Q_W_st_ls_unutarSezone;
        double _Q_W_st_ls_izvanSezone;

        double _Q_H_pl_ls_unutarSezone;
        double _Q_H_pl_ls_izvanSezone;
        double _Q_W_pl_ls_unutarSezone;
        double _Q_W_pl_ls_izvanSezone;

        double _Q_H_gen_ls_unutarSezone;
        double _Q_H_gen_ls_izvanSezone;
        double _Q_W_gen_ls_unutarSezone;
        double _Q_W_gen_ls_izvanSezone;
        double _Q_HW_gen_ls_unutarSezone;
        double _Q_HW_gen_ls_izvanSezone;

        /// <summary>
        /// These are the recoverable parts of the pipe and storage losses. Each equals the matching
        /// annual loss times (1 − b), using the owner's b factor.
        /// </summary>
        double _Q_H_p_ls_rbl;
        double _Q_W_p_ls_rbl;
        double _Q_H_st_ls_rbl;
        double _Q_W_st_ls_rbl;

        double _Q_H_gen_ls_rbl_unutarSezone;
        double _Q_H_gen_ls_rbl_izvanSezone;
        double _Q_W_gen_ls_rbl_unutarSezone;
        double _Q_W_gen_ls_rbl_izvanSezone;
        double _Q_HW_gen_ls_rbl_unutarSezone;
        double _Q_HW_gen_ls_rbl_izvanSezone;

        double _Q_H_gen_out_razreda_unutarSezone;
        double _Q_H_gen_out_razreda_izvanSezone;
        double _Q_W_gen_out_razreda_unutarSezone;
        double _Q_W_gen_out_razreda_izvanSezone;

        /// <summary>
        /// These hold the backup heat for space heating (cap), the backup heat for hot water (opr),
        /// and their total, for each season.
        /// </summary>
        double _Q_bu_cap_unutarSezone;
        double _Q_bu_cap_IzvanSezone;
        double _Q_bu_opr_unutarSezone;
        double _Q_bu_opr_izvanSezone;
        double _Q_HW_bu_unutarSezone;
        double _Q_HW_bu_izvanSezone;

        double _Q_W_hp_unutarSezone;
        double _Q_W_hp_izvanSezone;
        double _Q_H_hp_unutarSezone;
        double _Q_H_hp_izvanSezone;

        double _t_W_hp_on_sngl_unutarSezone;
        double _t_W_hp_on_sngl_izvanSezone;
        double _t_H_hp_on_sngl_unutarSezone;
        double _t_H_hp_on_sngl_izvanSezone;
        double _t_hp_on_tot_unutarSezone;
        double _t_hp_on_tot_izvanSezone;
        /// <summary>
        /// Stand-by hours are the seasonal share of the bin's duration minus the total running
        /// hours in that season.
        /// </summary>
        double _t_hp_stand_by;
        double _t_hp_stand_by_unutarSezone;
        double _t_hp_stand_by_izvanSezone;

        /// <summary>
        /// Auxiliary electric energy is split into a running part (dizalica) and a stand-by part
        /// (regulacija). Their recoverable share and the recovered energy (rvd) follow.
        /// </summary>
        double _W_HW_gen_aux;
        double _W_HW_gen_aux_dizalica;
        double _W_HW_gen_aux_regulacija;
        double _Q_HW_gen_aux_rvd;
        double _Q_HW_gen_aux_ls_rbl;
        double _E_H_hp_in_unutarSezone;
        double _E_H_hp_in_izvanSezone;
        double _E_W_hp_in_unutarSezone;
        double _E_W_hp_in_izvanSezone;

        /// <summary>
        /// Vrijeme pogona dizalice topline (za pripremu vode za grijanje) ovog razreda
        /// </summary>
        double _t_H_hp_on;
        /// <summary>
        /// Toplinski gubici spremnika grijanja (za ovaj razred)
        /// </summary>
        double _Q_H_st_ls;
        /// <summary>
        /// Toplinski gubici spremnika PTV (za ovaj razred)
        /// </summary>
        double _Q_W_st_ls;
        /// <summary>
        /// Toplinski gubici cjevovoda primarne cirkulacije spremnika grijanja (za ovaj razred)
        /// </summary>
        double _Q_H_pl_ls;
        /// <summary>
        /// Toplinski gubici cjevovoda primarne cirkulacije spremnika PTV (za ovaj razred)
        /// </summary>
        double _Q_W_pl_ls;
        /// <summary>
        /// Vrijeme pogona dizalice topline (za pripremu PTV) ovog razreda
        /// </summary>
        double _t_W_hp_on;
        /// <summary>
        /// Toplinski gubici dizalice topline bez iskoristivog dijela (za režim grijanja) za ovaj razred
        /// </summary>
        double _Q_H_gen_ls;
        /// <summary>
        /// Toplinski gubici dizalice topline bez iskoristivog dijela (za režim PTV) za ovaj razred
        /// </summary>
        double _Q_W_gen_ls;
        /// <summary>
        /// Toplinski gubici dizalice topline bez iskoristivog dijela (sveukupno) za ovaj razred
        /// </summary>
        double _Q_HW_gen_ls;
        /// <summary>
        /// Iskoristivi toplinski gubici DT za režim grijanja u ovom razredu
        /// </summary>
        double _Q_H_gen_ls_rbl;
        /// <summary>
        /// Iskoristivi toplinski gubici DT za režim PTV u ovom razredu
        /// </summary>
        double _Q_W_gen_ls_rbl;
        /// <summary>
        /// Iskoristivi toplinski gubici DT za oba režima ovom razredu
        /// </summary>
        double _Q_HW_gen_ls_rbl;
        /// <summary>
        /// Potrebna toplinska energija vode za dio grijanja koji se pokriva pomoćnim izvorom topline za ovaj razred
        /// </summary>
        double _Q_bu_cap;
        /// <summary>
        /// Potrebna toplinska energija vode za dio PTV koji se pokriva pomoćnim grijačem u ovom razredu
        /// </summary>
        double _Q_bu_opr;
        /// <summary>
        /// Potrebna toplinska energija vode za oba režima koja se pokriva pomoćnim grijačem u ovom razredu
        /// </summary>
        double _Q_HW_bu;
        /// <summary>
        /// Proizvedena toplinska energija dizalice topole u režimu PTV u ovom razredu
        /// </summary>
        double _Q_W_hp;
        /// <summary>
        /// Proizvedena toplinska energija dizalice topole u režimu grijanja u ovom razredu
        /// </summary>
        double _Q_H_hp;

        /// <summary>
        /// Vrijeme rada DT samo u režimu PTV u ovom razredu
        /// </summary>
        double _t_W_hp_on_sngl;
        /// <summary>
        /// vrijeme rada DT samo u režimu grijanja prostora u ovom razredu
        /// </summary>
        double _t_H_hp_on_sngl;
        /// <summary>
        /// Vrijeme rada DT u kombiniranom režimu (PTV+grijanje) u ovom razredu
        /// </summary>

        double _t_hp_on_tot;
        /// <summary>
        /// Električna energija potrošena za pogon DT u režimu grijanja prostora u ovom razredu
        /// </summary>
        double _E_H_hp_in;

        /// <summary>
        /// Električna energija potrošena za pogon DT u režimu PTV u ovom razredu
        /// </summary>
        double _E_W_hp_in;

        // Toplinska energija vode za grijanje na izlazu iz podsustava proizvodnje u ovom razredu
        double _Q_H_gen_out;

        // Toplinska energija vode za PTV-a na izlazu iz podsustava proizvodnje za ovaj razred
        double _Q_W_gen_out;

        /// <summary>
        /// These are the seasonal halves of the auxiliary-energy results. The annual fields above
        /// are their sums.
        /// </summary>
        double _Q_HW_gen_aux_rvd_unutarSezone;
        double _Q_HW_gen_aux_rvd_izvanSezone;
        double _W_HW_gen_aux_unutarSezone;
        double _W_HW_gen_aux_unutarSezone_dizalica;
        double _W_HW_gen_aux_unutarSezone_regulacija;
        double _W_HW_gen_aux_izvanSezone;
        double _W_HW_gen_aux_izvanSezone_dizalica;
        double _W_HW_gen_aux_izvanSezone_regulacija;

        #endregion Fields

        #region Properties(63)

        /// <summary>
        /// The internal-edit flag is set and cleared around each user edit. It is Browsable(false),
        /// so the grid never shows it.
        /// </summary>
        [Browsable(false)]
        public bool ChkTrajeUnutarnjePostavljanje
        {
            get
            {
                return _trajeUnutarnjePostavljanje;
            }
            set
            {
                _trajeUnutarnjePostavljanje = value;
            }
        }

        /// <summary>
        /// Overrides the base member with fixed text naming the object kind.
        /// </summary>
        [Browsable(false)]
        public override string ObjectName
        {
            get
            {
                return "Razred temperaturnih podataka.";
            }
        }

        /// <summary>
        /// Id is the key column, marked PrimaryKey and AutoIncrement. The creating constructor
        /// fills it from GetLastInsertedId; the setter only stores the value.
        /// </summary>
        [Category(catOsnovniPodaci),
         Description("Identifikacijski broj bin-a"),
         DisplayName("#"),
         ReadOnly(true),
         DefaultValue(""),
         DataBase(true),
         PrimaryKey(true),
         AutoIncrement(true),
         Browsable(false)]
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        [Browsable(false)]
        public DizalicaTopline DizalicaTopline
        {
            get
            {
                return this._dizalicaTopline;
            }
            set
            {
                // Changing the owner writes only the IdDizaliceTopline column, whatever the
                // bin-entry mode is. Assigning the same instance does nothing.
                if (this._dizalicaTopline != value)
                {
                    this._dizalicaTopline = value;

                    DataBase.ManageDB.ExecuteNonQuery(
                        DataBase.ManageDB.CreateSQLUpdate(this, "IdDizaliceTopline")
                    );
                }
            }
        }

        /// <summary>
        /// Persisted as the owner's id. The getter dereferences DizalicaTopline, so it needs an
        /// owner to be set.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int IdDizaliceTopline
        {
            get
            {
                return this.DizalicaTopline.Id;
            }
            set
            {
                // Searches every PodsustavProizvodnje for one whose DizaliceTopline contains the
                // id. When none matches, List.Find returns null and the next line dereferences
                // that null, so the id must belong to an existing heat pump.
                PodsustavProizvodnje podsustavProizvodnje = PodsustavProizvodnjeCollection.Instance.GetList<PodsustavProizvodnje>().Find(
                    delegate(PodsustavProizvodnje pp)
                    {
                        return pp.DizaliceTopline.Find(value) != null;
                    }
                );
                // The owner is assigned through the DizalicaTopline setter, which writes the
                // column back only if the instance actually changed.
                this.DizalicaTopline = podsustavProizvodnje.DizaliceTopline.Find(value);
            }
        }

        /// <summary>
        /// RedniBroj is the bin's ordinal within its owner's bins. A changed value is written to
        /// the RedniBroj column at once.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int RedniBroj
        {
            get
            {
                return this._redniBroj;
            }
            set
            {
                if (this._redniBroj != value)
                {
                    this._redniBroj = value;

                    DataBase.ManageDB.ExecuteNonQuery(
                            DataBase.ManageDB.CreateSQLUpdate(this, "RedniBroj")
                        );
                }
            }
        }

        /// <summary>
        /// Persisted as the id of the lower-limit meteo record. Setting it resolves the record
        /// through ValoriziraniMeteoPodaciCollection and then goes through the record setter below.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int IdDonjaTempGranica
        {
            get
            {
                return this.ValoriziraniMeteoPodatakDonjeGranice.Id;
            }
            set
            {
                this.ValoriziraniMeteoPodatakDonjeGranice = ValoriziraniMeteoPodaciCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public ValoriziraniMeteoPodaciRecord ValoriziraniMeteoPodatakDonjeGranice
        {
            get
            {
                return this._donjaGranica;
            }
            set
            {
                // A changed record is always kept in memory. It is written to the database and
                // announced through ProracunChange only when the owner is in user-entered bin
                // mode; in any other mode the limit stays unsaved.
                if (this._donjaGranica != value)
                {
                    this._donjaGranica = value;
                    if (this.DizalicaTopline.ChkKorisnickiUnos_Binova)
                    {
                        DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdDonjaTempGranica"));
                        OnProracunChange();
                    }
                }
            }
        }

        /// <summary>
        /// The lower temperature is read as the upper ambient edge (GornjaGranicaTempOkoline) of
        /// the lower-limit record. Setting it looks up a record by that same edge, so a limit
        /// temperature always matches the top of some meteo record.
        /// </summary>
        [Browsable(false)]
        public double DonjaTemperaturnaGranica
        {
            get
            {
                return this.ValoriziraniMeteoPodatakDonjeGranice.GornjaGranicaTempOkoline;
            }
            set
            {
                this.ValoriziraniMeteoPodatakDonjeGranice = ValoriziraniMeteoPodaciCollection.Instance.FindByGornjaGranicnaTemp(value, this.DizalicaTopline);
            }
        }

        [Category(catPostavkeBina),
        Description("Temperatura koja definira donju granicu ovog rezreda temperaturnog podatka/bina θ<sub>bin,l,lim</sub> [°C]."),
        DisplayName("θ bin,l,lim"),
        ReadOnly(false),
        DefaultValue("0")]
        [Browsable(true)]
        public string StrDonjaTemperaturnaGranica
        {
            get
            {
                // The value is shown with two decimals, formatted in the current culture.
                return string.Format("{0:0.00}", this.DonjaTemperaturnaGranica);
            }
            set
            {
                // Text that does not parse as a double is ignored and leaves the limit unchanged.
                // Parsing uses the current culture, so the accepted decimal separator follows the
                // machine's settings.
                double _value = 0.0;
                if (double.TryParse(value, out _value))
                {
                    //provjera unosa u ispravnim granicama
                    if (_value < ValoriziraniMeteoPodaciCollection.Instance.GetNajnizaTemperaturaGornjeGranice(this.DizalicaTopline))
                    {
                        // The input is clamped to a range. A value below
                        // GetNajnizaTemperaturaGornjeGranice becomes that minimum, and a value
                        // above GetNajvisaTemperaturaDonjeGranice becomes that maximum. For
                        // example, with −20 and 15 as the bounds, typing −25 stores −20 and typing
                        // 18 stores 15.
                        _value = ValoriziraniMeteoPodaciCollection.Instance.GetNajnizaTemperaturaGornjeGranice(this.DizalicaTopline);
                    }
                    else if (_value > ValoriziraniMeteoPodaciCollection.Instance.GetNajvisaTemperaturaDonjeGranice(this.DizalicaTopline))
                    {
                        _value = ValoriziraniMeteoPodaciCollection.Instance.GetNajvisaTemperaturaDonjeGranice(this.DizalicaTopline);
                    }

                    //obavještava se da je započela promjena pa se onemogućuje pokretanje evenata za pojedinačna mjenjanja 
                    this.ChkTrajeUnutarnjePostavljanje = true;
                    //postavlja se nova vrijednost../
                    this.DonjaTemperaturnaGranica = _value;
                    //ponovno se otključavaju eveni koji se inicijaliziraju kod izmjene parametara u ovom razredu
                    this.ChkTrajeUnutarnjePostavljanje = false;
                }
            }
        }

        /// <summary>
        /// Persisted as the id of the upper-limit meteo record, resolved in the same way as
        /// IdDonjaTempGranica.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int IdGornjaTempGranica
        {
            get
            {
                return this.ValoriziraniMeteoPodatakGornjeGranice.Id;
            }
            set
            {
                this.ValoriziraniMeteoPodatakGornjeGranice = ValoriziraniMeteoPodaciCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// The upper record follows the same rule as the lower one: it is persisted and announced
        /// only in user-entered bin mode.
        /// </summary>
        [Browsable(false)]
        public ValoriziraniMeteoPodaciRecord ValoriziraniMeteoPodatakGornjeGranice
        {
            get
            {
                return this._gornjaGranica;
            }
            set
            {
                if (this._gornjaGranica != value)
                {
                    this._gornjaGranica = value;
                    if (this.DizalicaTopline.ChkKorisnickiUnos_Binova)
                    {
                        DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdGornjaTempGranica"));
                        OnProracunChange();
                    }
                }
            }
        }

        /// <summary>
        /// The upper temperature is also the upper ambient edge of its record, and it is looked up
        /// by that edge when set.
        /// </summary>
        [Browsable(false)]
        public double GornjaTemperaturnaGranica
        {
            get
            {
                return this.ValoriziraniMeteoPodatakGornjeGranice.GornjaGranicaTempOkoline;
            }
            set
            {
                this.ValoriziraniMeteoPodatakGornjeGranice = ValoriziraniMeteoPodaciCollection.Instance.FindByGornjaGranicnaTemp(value, this.DizalicaTopline);
            }
        }

        [Category(catPostavkeBina),
        Description("Temperatura koja definira gornju granicu ovog rezreda temperaturnog podatka/bina θ<sub>bin,h,lim</sub> [°C]."),
        DisplayName("θ bin,h,lim"),
        ReadOnly(false),
        DefaultValue("0")]
        [Browsable(true)]
        public string StrGornjaTemperaturnaGranica
        {
            get
            {
                return string.Format("{0:0.00}", this.GornjaTemperaturnaGranica);
            }
            set
            {
                double _value = 0.0;
                if (double.TryParse(value, out _value))
                {
                    //provjera unosa u ispravnim granicama
                    if (_value < ValoriziraniMeteoPodaciCollection.Instance.GetNajnizaTemperaturaGornjeGranice(this.DizalicaTopline))
                    {
                        // The upper limit uses the same floor as the lower limit, but its ceiling
                        // is GetNajvisaTemperaturaGornjeGranice, so it can go higher than the
                        // lower limit can. The two limits are not compared, so an upper value
                        // below the lower one is accepted as entered.
                        _value = ValoriziraniMeteoPodaciCollection.Instance.GetNajnizaTemperaturaGornjeGranice(this.DizalicaTopline);
                    }
                    else if (_value > ValoriziraniMeteoPodaciCollection.Instance.GetNajvisaTemperaturaGornjeGranice(this.DizalicaTopline))
                    {
                        _value = ValoriziraniMeteoPodaciCollection.Instance.GetNajvisaTemperaturaGornjeGranice(this.DizalicaTopline);
                    }

                    //obavještava se da je započela promjena pa se onemogućuje pokretanje evenata za pojedinačna mjenjanja 
                    this.ChkTrajeUnutarnjePostavljanje = true;
                    //postavlja se nova vrijednost../
                    this.GornjaTemperaturnaGranica = _value;
                    //ponovno se otključavaju eveni koji se inicijaliziraju kod izmjene parametara u ovom razredu
                    this.ChkTrajeUnutarnjePostavljanje = false;
                }
            }
        }

        [Browsable(false), DataBase(false)]
        public int UredivBin
        {
            get
            {
                // Returns the owner's KorisnickiUnos_Binova. ChkUredivBin treats any nonzero value
                // as editable.
                return this.DizalicaTopline.KorisnickiUnos_Binova;
                
            }
        }

        //kontrola svojstava readonly i onemogućeno za svojstva u property gridu
        [Browsable(false)]
        public bool ChkUredivBin
        {
            get
            {
                return !(this.UredivBin == 0);
            }
        }

        [DataBase(true), Browsable(false)]
        public double Theta_sc
        {
            get
            {
                return this._theta_sc;
            }
            set
            {
                // A changed Theta_sc is written to its column and raises ProracunChange whatever
                // the bin-entry mode is. This differs from the limit setters, which persist only
                // in user-entered mode.
                if (this._theta_sc != value)
                {
                    this._theta_sc = value;

                    DataBase.ManageDB.ExecuteNonQuery(
                        DataBase.ManageDB.CreateSQLUpdate(this, "Theta_sc")
                    );

                    OnProracunChange();
                }
            }
        }

        [Category(catPostavkeBina),
        Description("Temperatura radne točke temperaturnog razreda (bina) θ<sub>e/sc</sub> [°C]."),
        DisplayName("θ e/sc"),
        ReadOnly(false),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrTheta_sc
        {
            get
            {
                return string.Format("{0:0.00}", this.Theta_sc);
            }
            set
            {
                double temp;
                // Text that does not parse is ignored. Unlike the limits, Theta_sc is not clamped:
                // any parsed value is stored and persisted, even one outside the bin's limits.
                if (double.TryParse(value, out temp))
                {
                    //obavještava se da je započela promjena pa se onemogućuje pokretanje evenata za pojedinačna mjenjanja 
                    this.ChkTrajeUnutarnjePostavljanje = true;
                    //postavlja se nova vrijednost
                    this.Theta_sc = temp;
                    //ponovno se otključavaju eveni koji se inicijaliziraju kod izmjene parametara u ovom razredu
                    this.ChkTrajeUnutarnjePostavljanje = false;
                }
            }
        }

        /// <summary>
        /// Not persisted (DataBase(false)). Azuriraj_Theta_sc_in recomputes it from Theta_sc on
        /// every run, and the grid shows it read-only through StrTheta_sc_in.
        /// </summary>
        [DataBase(false), Browsable(false)]
        public double Theta_sc_in
        {
            get
            {
                return this._theta_sc_in;
            }
            set
            {
                if (this._theta_sc_in != value)
                {
                    this._theta_sc_in = value;
                }
            }
        }

        [Category(catPostavkeBina),
        Description("Stvarna ulazna temperatura izvora topline razreda (bina) θ<sub>sc,in</sub> [°C]."),
        DisplayName("θ sc,in"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrTheta_sc_in
        {
            get
            {
                return string.Format("{0:0.00}", this.Theta_sc_in);
            }
        }

        /// <summary>
        /// The condenser outlet temperature for this bin, recomputed by Azuriraj_Theta_sk_out. It
        /// is the point at which Phi_H and COP_H_singl are interpolated and the storage temperature
        /// in the heating storage loss.
        /// </summary>
        [DataBase(false), Browsable(false)]
        public double Theta_sk_out
        {
            get
            {
                return this._theta_sk_out;
            }
            set
            {
                if (this._theta_sk_out != value)
                {
                    this._theta_sk_out = value;
                }
            }
        }

        [Category(catPostavkeBina),
        Description("Stvarna temperatura polaza grijanja ovog razreda (bina) θ<sub>sk,out</sub> [°C]."),
        DisplayName("θ sk,out"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrTheta_sk_out
        {
            get
            {
                return string.Format("{0:0.00}", this.Theta_sk_out);
            }
        }

        /// <summary>
        /// Set by Azuriraj_Theta_W_avg to 0.95 times the owner's Theta_hp_opr.
        /// </summary>
        [DataBase(false), Browsable(false)]
        public double Theta_W_avg
        {
            get
            {
                return this._theta_W_avg;
            }
            set
            {
                if (this._theta_W_avg != value)
                {
                    this._theta_W_avg = value;
                }
            }
        }

        [Category(catPostavkeBina),
        Description("Prosječna temperatura PTV θ<sub>W,avg</sub> [°C]."),
        DisplayName("θ W,avg"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrTheta_W_avg
        {
            get
            {
                return string.Format("{0:0.00}", this.Theta_W_avg);
            }
        }

        [DataBase(false), Browsable(false)]
        public double Delta_theta_e_des
        {
            get
            {
                return this._delta_theta_e_des;
            }
            set
            {
                if (this._delta_theta_e_des != value)
                {
                    this._delta_theta_e_des = value;
                }
            }
        }

        [Category(catPostavkeBina),
        Description("Projektna razlika temperatura polaza i povrata grijanja Δθ<sub>e,des</sub>[°C]."),
        DisplayName("Δθ e,des"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrDelta_theta_e_des
        {
            get
            {
                return string.Format("{0:0.00}", this.Delta_theta_e_des);
            }
        }

        /// <summary>
        /// The ambient temperature around the storage, chosen by IzracunajTheta_amb_avg from the
        /// placement id. Both storage-loss formulas use it.
        /// </summary>
        [DataBase(false), Browsable(false)]
        public double Theta_amb_avg
        {
            get
            {
                return this._theta_amb_avg;
            }
            set
            {
                if (this._theta_amb_avg != value)
                {
                    this._theta_amb_avg = value;
                }
            }
        }

[Category(catPostavkeBina),
        Description("Prosječna temperatura okolišnog zraka θ<sub>amb,avg</sub> [°C]."),
        DisplayName("θ amb,avg"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrTheta_amb_avg
        {
            get
            {
                return string.Format("{0:0.00}", this.Theta_amb_avg);
            }
        }

        /// <summary>
        /// The mode has a private setter and changes only through IdRezimRadaRazreda, which
        /// PostaviRezimRadaRazreda sets on each run. It is not persisted, because
        /// IdRezimRadaRazreda is DataBase(false).
        /// </summary>
        [Browsable(false)]
        public RezimRadaRazredaTempPodatakaRecord RezimRadaRazreda
        {
            get
            {
                return this._rezimRadaRazreda;
            }
            private set
            {
                if (this._rezimRadaRazreda != value)
                {
                    this._rezimRadaRazreda = value;
                }
            }
        }

        [DataBase(false), Browsable(false)]
        public int IdRezimRadaRazreda
        {
            get
            {
                return this.RezimRadaRazreda.Id;
            }
            set
            {
                this.RezimRadaRazreda = RezimRadaRazredaTempPodatakaCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Shown read-only even though it carries a combo-box converter, because the value is set
        /// by the calculation and the property has no setter.
        /// </summary>
        [Category(catPostavkeBina),
        Description("Režim rada u kojem je dizalica topline za ovaj razred (bin). Odabir između pripreme vode za grijanje, za PTV ili kombinacija toga dvoje. "),
        DisplayName("Režim rada bin-a"),
        ReadOnly(true),
        DefaultValue("Grijanje i PTV"),
        TypeConverter(typeof(cmbRezimRadaRazreda))]
        [Browsable(true)]
        public string StrRezimRadaRazreda
        {
            get
            {
                return this.RezimRadaRazreda.Naziv;
            }
        }

        [Browsable(false)]
        public string StrRezimRadaSkraceno
        {
            get
            {
                return this.RezimRadaRazreda.NazivSkraceni;
            }
        }

        /// <summary>
        /// Holds the cumulative hours N_k of the lower-limit record. T is the upper count minus
        /// this one.
        /// </summary>
        [Browsable(false)]
        public double N_k_theta_l_lim
        {
            get
            {
                return this._N_k_theta_l_lim;
            }
            set
            {
                if (this._N_k_theta_l_lim != value)
                {
                    this._N_k_theta_l_lim = value;
                }
            }
        }

        [Category(catKarakteristikeBina),
        Description(" Kumulativni broj sati pojavljivanja vanjske temeprature do donje temperature granice razreda / bin-a N <sub>k,theta,l,lim</sub> [h]."),
        DisplayName("N k,theta,l,lim"),
        ReadOnly(true),
        DefaultValue("0")]
        [Browsable(true)]
        public string StrN_k_theta_l_lim
        {
            get
            {
                return string.Format("{0:0}", this.N_k_theta_l_lim);
            }
        }

        [Browsable(false)]
        public double N_k_theta_h_lim
        {
            get
            {
                return this._N_k_theta_h_lim;
            }
            set
            {
                if (this._N_k_theta_h_lim != value)
                {
                    this._N_k_theta_h_lim = value;
                }
            }
        }

        [Category(catKarakteristikeBina),
        Description(" Kumulativni broj sati pojavljivanja vanjske temeprature do gornje temperature granice razreda / bin-a N <sub>k,theta,h,lim</sub> [h]."),
        DisplayName("N k,theta,h,lim"),
        ReadOnly(true),
        DefaultValue("0")]
        [Browsable(true)]
        public string StrN_k_theta_h_lim
        {
            get
            {
                return string.Format("{0:0}", this.N_k_theta_h_lim);
            }
        }

        /// <summary>
        /// Vrijeme trajanja ovog razreda temperaturnih podataka
        /// </summary>
        [Browsable(false)]
        public double T
        {
            get
            {
                return this._t;
            }
            // TChanged is raised only when the value actually changes and every gate in OnTChanged
            // holds.
            set
            {
                if (this._t != value)
                {
                    this._t = value;
                    this.OnTChanged();
                }
            }
        }

        [Browsable(false)]
        public double T_UnutarSezone
        {
            get
            {
                // The in-season share of T, taken in proportion to running hours: T times
                // in-season running hours divided by total running hours. For example, T 500 h
                // with 300 of 400 running hours in season gives 375 h. It is meaningful only after
                // AzurirajT_hp_on_tot has produced a nonzero total, because this division has no
                // NumberIsValid guard.
                return this.T_hp_on_tot_UnutarSezone / this.T_hp_on_tot * this.T;
            }
        }

        [Browsable(false)]
        public double T_IzvanSezone
        {
            get
            {
                // The out-of-season complement of T_UnutarSezone. In the same example, 100 of 400
                // running hours gives 125 h, and the two shares add up to T whenever T_hp_on_tot
                // is nonzero.
                return this.T_hp_on_tot_IzvanSezone / this.T_hp_on_tot * this.T;
            }
        }

        [Category(catKarakteristikeBina),
        Description("Vrijeme trajanja ovog razreda temperaturnih podataka / bina [h]."),
        DisplayName("t"),
        ReadOnly(true),
        DefaultValue("0")]
        [Browsable(true)]
        public string StrT
        {
            get
            {
                return string.Format("{0:0.00}", this.T);
            }
        }

        /// <summary>
        /// The effective running window: T reduced by the owner's daily cut-off hours. It caps
        /// T_hp_on_tot in both seasons.
        /// </summary>
        [Browsable(false)]
        public double T_eff
        {
            get
            {
                return this._t_eff;
            }
            set
            {
                if (this._t_eff != value)
                {
                    this._t_eff = value;
                }
            }
        }

        [Category(catKarakteristikeBina),
        Description("Efektivno vrijeme rada dizalice topline unutar ovog razreda [h]."),
        DisplayName("t eff"),
        ReadOnly(true),
        DefaultValue("0")]
        [Browsable(true)]
        public string StrT_eff
        {
            get
            {
                return string.Format("{0:0.00}", this.T_eff);
            }
        }

        /// <summary>
        /// The lower limit's cumulative degree hours, taken unclamped from the lower record.
        /// </summary>
        [Browsable(false)]
        public double DH_H_theta_l_lim
        {
            get
            {
                return this._DH_H_theta_l_lim;
            }
            set
            {
                if (this._DH_H_theta_l_lim != value)
                {
                    this._DH_H_theta_l_lim = value;
                }
            }
        }

        [Category(catKarakteristikeBina),
        Description("Kumulativni broj stupanj sati grijanja do donje temperature granice razreda DH <sub>H,theta,l,lim</sub> [°Ch]."),
        DisplayName("DH H,theta,l,lim"),
        ReadOnly(true),
        DefaultValue("0")]
        [Browsable(true)]
        public string StrDH_H_theta_l_lim
        {
            get
            {
                return string.Format("{0:0}", this.DH_H_theta_l_lim);
            }
        }

        /// <summary>
        /// The upper limit's cumulative degree hours. Postavi_DH_H_theta_h_lim caps this at the
        /// T_gr record when the bin lies above T_gr.
        /// </summary>
        [Browsable(false)]
        public double DH_H_theta_h_lim
        {
            get
            {
                return this._DH_H_theta_h_lim;
            }
            set
            {
                if (this._DH_H_theta_h_lim != value)
                {
                    this._DH_H_theta_h_lim = value;
                }
            }
        }

        [Category(catKarakteristikeBina),
        Description("Kumulativni broj stupanj sati grijanja do gornje temperature granice razreda DH <sub>H,theta,h,lim</sub> [°Ch]."),
        DisplayName("DH H,theta,h,lim"),
        ReadOnly(true),
        DefaultValue("0")]
        [Browsable(true)]
        public string StrDH_H_theta_h_lim
        {
            get
            {
                return string.Format("{0:0}", this.DH_H_theta_h_lim);
            }
        }

        /// <summary>
        /// The bin's degree hours: the upper record's DH_H_k minus the lower record's, or 0 in a
        /// mode without heating.
        /// </summary>
        [Browsable(false)]
        public double StupanjSatiGrijanja
        {
            get
            {
                return this._stupanjSatiGrijanja;
            }
            set
            {
                if (this._stupanjSatiGrijanja != value)
                {
                    this._stupanjSatiGrijanja = value;
                }
            }
        }

        [Category(catKarakteristikeBina),
        Description("Stupanj sati grijanja ovog razreda temperaturnih podataka (bina) [°Ch]."),
        DisplayName("Stupanj sati grijanja"),
        ReadOnly(true),
        DefaultValue("0")]
        [Browsable(true)]
        public string StrStupanjSatiGrijanja
        {
            get
            {
                return string.Format("{0:0.00}", this.StupanjSatiGrijanja);
            }
        }

        /// <summary>
        /// Interval hours built from the two records' N_k and N_j counts; IzracunajBrojSatiIntevala
        /// shows the formula.
        /// </summary>
        [Browsable(false)]
        public double BrojSatiIntervala
        {
            get
            {
                return this._broj_sati_intervala;
            }
            set
            {
                if (this._broj_sati_intervala != value)
                {
                    this._broj_sati_intervala = value;
                }
            }
        }

        [Category(catKarakteristikeBina),
        Description("Broj sati intervala rada ovog razreda temperaturnih podataka / bina [h]."),
        DisplayName("Broj sati intervala"),
        ReadOnly(true),
        DefaultValue("0")]
        [Browsable(true)]
        public string StrBrojSatiIntervala
        {
            get
            {
                return string.Format("{0:0.00}", this.BrojSatiIntervala);
            }
        }

        /// <summary>
        /// The bin's heating weight, i.e. its share of the owner's total degree hours DH_H_tot.
        /// Several loss methods return 0 when this weight is not positive.
        /// </summary>
        [Browsable(false)]
        public double K_H
        {
            get
            {
                return this._k_H;
            }
            set
            {
                if (this._k_H != value)
                {
                    this._k_H = value;
                }
            }
        }

        [Category(catKarakteristikeBina),
        Description("Težinski faktor dizalice topline u režimu pripreme vode za grijanje za ovaj razred [-]."),
        DisplayName("k H"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrK_H
        {
            get
            {
                return string.Format("{0:0.00}", this.K_H);
            }
        }

        /// <summary>
        /// The bin's share of the owner's heating output. Only the update methods can set it,
        /// through the private setter.
        /// </summary>
        [Browsable(false)]
        public double Q_H_gen_out
        {
            get
            {
                return this._Q_H_gen_out;
            }
            private set
            {
                if (this._Q_H_gen_out != value)
                {
                    this._Q_H_gen_out = value;
                }
            }
        }

        [Category(catKarakteristikeBina),
        Description("Godišnja toplinska energija vode za grijanje na izlazu iz podsustava proizvodnje za ovaj razred / bin Q <sub>H,gen,out,razreda</sub> [kWh]."),
        DisplayName("Q H,gen,out"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrQ_H_gen_out
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_H_gen_out);
            }
        }

        [Browsable(false)]
        public double Q_H_gen_out_UnutarSezone
        {
            get
            {
                return this._Q_H_gen_out_razreda_unutarSezone;
            }
            private set
            {
                if (this._Q_H_gen_out_razreda_unutarSezone != value)
                {
                    this._Q_H_gen_out_razreda_unutarSezone = value;
                }
            }
        }

        /// <summary>
        /// The seasonal string views are Browsable(false), so the grid lists only annual figures.
        /// The seasonal doubles remain available to code.
        /// </summary>
        [Category(catKarakteristikeBina),
        Description("Godišnja toplinska energija vode za grijanje na izlazu iz podsustava proizvodnje za ovaj razred / bin Q <sub>H,gen,out,razreda</sub> unutar sezone grijanja [kWh]."),
        DisplayName("Q H,gen,out (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_H_gen_out_razreda_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_H_gen_out_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double Q_H_gen_out_IzvanSezone
        {
            get
            {
                return this._Q_H_gen_out_razreda_izvanSezone;
            }
            private set
            {
                if (this._Q_H_gen_out_razreda_izvanSezone != value)
                {
                    this._Q_H_gen_out_razreda_izvanSezone = value;
                }
            }
        }

        [Category(catKarakteristikeBina),
        Description("Godišnja toplinska energija vode za grijanje na izlazu iz podsustava proizvodnje za ovaj razred / bin Q <sub>H,gen,out,razreda</sub> izvan sezone grijanja [kWh]."),
        DisplayName("Q H,gen,out (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_H_gen_out_razreda_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_H_gen_out_IzvanSezone);
            }
        }

/// <summary>
/// The hot-water weight: bin duration divided by the owner's T_tot, or 0 in a mode without hot
/// water.
/// </summary>
[Browsable(false)]
        public double K_W
        {
            get
            {
                return this._k_W;
            }
            set
            {
                if (this._k_W != value)
                {
                    this._k_W = value;
                }
            }
        }

        [Category(catKarakteristikeBina),
        Description("Težinski faktor dizalice topline u režimu pripreme PTV-a za ovaj razred [-]."),
        DisplayName("k W"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrK_W
        {
            get
            {
                return string.Format("{0:0.00}", this.K_W);
            }
        }

        [Browsable(false)]
        public double Q_W_gen_out
        {
            get
            {
                return this._Q_W_gen_out;
            }
            private set
            {
                if (this._Q_W_gen_out != value)
                {
                    this._Q_W_gen_out = value;
                }
            }
        }

        [Category(catKarakteristikeBina),
        Description("Godišnja toplinska energija vode za pripremu PTV-a na izlazu iz podsustava proizvodnje za ovaj razred (bin) Q <sub>W,gen,out,razreda</sub> [kWh]."),
        DisplayName("Q W,gen,out"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrQ_W_gen_out
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_W_gen_out);
            }
        }

        [Browsable(false)]
        public double Q_W_gen_out_UnutarSezone
        {
            get
            {
                return this._Q_W_gen_out_razreda_unutarSezone;
            }
            private set
            {
                if (this._Q_W_gen_out_razreda_unutarSezone != value)
                {
                    this._Q_W_gen_out_razreda_unutarSezone = value;
                }
            }
        }

        [Category(catKarakteristikeBina),
        Description("Godišnja toplinska energija vode za pripremu PTV-a na izlazu iz podsustava proizvodnje za ovaj razred (bin) Q <sub>W,gen,out,razreda</sub> unutar sezone grijanja [kWh]."),
        DisplayName("Q W,gen,out (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_W_gen_out_razreda_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_W_gen_out_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double Q_W_gen_out_IzvanSezone
        {
            get
            {
                return this._Q_W_gen_out_razreda_izvanSezone;
            }
            private set
            {
                if (this._Q_W_gen_out_razreda_izvanSezone != value)
                {
                    this._Q_W_gen_out_razreda_izvanSezone = value;
                }
            }
        }

        [Category(catKarakteristikeBina),
        Description("Godišnja toplinska energija vode za pripremu PTV-a na izlazu iz podsustava proizvodnje za ovaj razred (bin) Q <sub>W,gen,out,razreda</sub> izvan sezone grijanja [kWh]."),
        DisplayName("Q W,gen,out (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_W_gen_out_razreda_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_W_gen_out_IzvanSezone);
            }
        }

        [Browsable(false)]
        public RetkovniPodatakCollection InterpoliraniUcinci
        {
            get
            {
                // The collection is built on the first read. The field is assigned before
                // DefinirajInterpoliraneUcinke runs, so that method's own reads of
                // InterpoliraniUcinci get this same collection and do not recurse.
                if (this._interpoliraniUcinci == null)
                {
                    //Stvara novu prazna kolekciju.
                    this._interpoliraniUcinci = CreateNewUcinak_interpoliraniCollection();
                    // Rows are added only to an empty collection, one per θsk from the owner's
                    // StandardnaRadnaTocka list. Their Iznos values stay unset until
                    // AzurirajInterpoliraneUcinke runs.
                    if (this._interpoliraniUcinci.Count == 0)
                    {
                        DefinirajInterpoliraneUcinke(this.DizalicaTopline);
                    }
                }
                return this._interpoliraniUcinci;
            }
            set
            {
                // Assigning null, as ObrisiInterpoliraneUcinke does, makes the next read rebuild
                // and refill the collection.
                if (this._interpoliraniUcinci != value)
                {
                    this._interpoliraniUcinci = value;
                }
            }
        }

        /// <summary>
        /// Shown in the grid as an expandable collection with FormEditor, which offers no edit
        /// dialog. The rows can be inspected there but not replaced.
        /// </summary>
        [Category(catKarakteristikeBina),
        Description("Interpolirani učinci dizalice topline koji ovise o temperaturi na izlazu iz kondenzatora."),
        DisplayName("Interpolirani učinci dizalice topline"),
        ReadOnly(false),
        DefaultValue(""),
        Editor(typeof(FormEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(true)]
        public RetkovniPodatakCollection StrInterpoliraniUcinci
        {
            get
            {
                return this.InterpoliraniUcinci;
            }
        }

        [Browsable(false)]
        public RetkovniPodatakCollection InterpoliraniCOP
        {
            get
            {
                // Built on the first read in the same way as InterpoliraniUcinci, with one COP row
                // per θsk. AzurirajInterpoliraneCOP fills in the values.
                if (this._interpoliraniCop == null)
                {
                    //Stvara novu prazna kolekciju.
                    this._interpoliraniCop = CreateNewCOP_InterpoliraniCollection();
                    if (this._interpoliraniCop.Count == 0)
                    {
                        DefinirajInterpoliraniCOP(this.DizalicaTopline);
                    }
                }
                return this._interpoliraniCop;
            }
            set
            {
                if (this._interpoliraniCop != value)
                {
                    this._interpoliraniCop = value;
                }
            }
        }

        [Category(catKarakteristikeBina),
        Description("Interpolirani COP (koeficijent učinkovitosti) dizalice topline koji ovise o temperaturi na izlazu iz kondenzatora."),
        DisplayName("Interpolirani COP"),
        ReadOnly(false),
        DefaultValue(""),
        Editor(typeof(FormEditor), typeof(UITypeEditor)),
        TypeConverter(typeof(ExpandableObjectConverter))]
        [Browsable(true)]
        public RetkovniPodatakCollection StrInterpoliraniCOP
        {
            get
            {
                return this.InterpoliraniCOP;
            }
        }

        /// <summary>
        /// The heating output interpolated between the first and last rows of InterpoliraniUcinci
        /// at Theta_sk_out. Dividing heat by it gives running hours.
        /// </summary>
        [Browsable(false), ReadOnly(true)]
        public double Phi_H_hp_theta_sc_in_theta_sk_out
        {
            get
            {
                return this._phi_H_hp_theta_sc_in_theta_sk_out;
            }
            set
            {
                if (this._phi_H_hp_theta_sc_in_theta_sk_out != value)
                {
                    this._phi_H_hp_theta_sc_in_theta_sk_out = value;
                }
            }
        }

        [Category(catKarakteristikeBina),
        Description("Učinak DT za grijanje prostora interpoliran i prema temp.izvora i temp. ponora (temperaturi polaza grijanja) Φ<sub>H,hp(θsc,in,θsk,out)</sub> [kW]."),
        DisplayName("Φ H,hp(θsc,in,θsk,out)"),
        ReadOnly(true),
        DefaultValue("0")]
        [Browsable(true)]
        public string StrPhi_H_hp_theta_sc_in_theta_sk_out
        {
            get
            {
                return string.Format("{0:0.00}", this.Phi_H_hp_theta_sc_in_theta_sk_out);
            }
        }

        /// <summary>
        /// The heating COP interpolated between the first and last rows of InterpoliraniCOP at
        /// Theta_sk_out. Dividing Q_H_hp by it gives electric input.
        /// </summary>
        [Browsable(false), ReadOnly(true)]
        public double COP_H_singl
        {
            get
            {
                return this._cop_H_singl;
            }
            set
            {
                if (this._cop_H_singl != value)
                {
                    this._cop_H_singl = value;
                }
            }
        }

        [Category(catKarakteristikeBina),
        Description("Korekcija COP s obzirom na temeperaturni COP <sub>H,singl</sub> režim u kondenzatoru kod pripreme vode za grijanje [-]"),
        DisplayName("COP H,singl"),
        ReadOnly(true),
        DefaultValue("0")]
        [Browsable(true)]
        public string StrCOP_H_singl
        {
            get
            {
                return string.Format("{0:0.00}", this.COP_H_singl);
            }
        }

        /// <summary>
        /// The hot-water output, interpolated from the same output rows as Phi_H but at the owner's
        /// Theta_W_avg.
        /// </summary>
        [Browsable(false), ReadOnly(true)]
        public double Phi_W_hp_theta_sc_in_theta_sk_out
        {
            get
            {
                return this._phi_W_hp_theta_sc_in_theta_sk_out;
            }
            set
            {
                if (this._phi_W_hp_theta_sc_in_theta_sk_out != value)
                {
                    this._phi_W_hp_theta_sc_in_theta_sk_out = value;
                }
            }
        }

        [Category(catKarakteristikeBina),
        Description("Učinak DT u režimu za pripremu PTV interpoliran i prema temp.izvora i temp. ponora (temperaturi polaza grijanja) Φ<sub>W,hp(θsc,in,θsk,out)</sub> [kW]."),
        DisplayName("Φ W,hp(θsc,in,θsk,out)"),
        ReadOnly(true),
        DefaultValue("0")]
        [Browsable(true)]
        public string StrPhi_W_hp_theta_sc_in_theta_sk_out
        {
            get
            {
                return string.Format("{0:0.00}", this.Phi_W_hp_theta_sc_in_theta_sk_out);
            }
        }

        /// <summary>
        /// The hot-water COP: a ratio of Kelvin and Celsius temperatures multiplied by a tabulated
        /// COP. It is 0 when the tabulated value cannot be found.
        /// </summary>
        [Browsable(false), ReadOnly(true)]
        public double COP_W_singl
        {
            get
            {
                return this._cop_W_singl;
            }
            set
            {
                if (this._cop_W_singl != value)
                {
                    this._cop_W_singl = value;
                }
            }
        }

        [Category(catKarakteristikeBina),
        Description("Korekcija COP s obzirom na temeperaturni COP <sub>W,singl</sub> režim u kondenzatoru kod pripreme PTV [-]"),
        DisplayName("COP W,singl"),
        ReadOnly(true),
        DefaultValue("0")]
        [Browsable(true)]
        public string StrCOP_W_singl
        {
            get
            {
                return string.Format("{0:0.00}", this.COP_W_singl);
            }
        }

        /// <summary>
        /// From here on, the loss properties have public setters with no change check. They store
        /// whatever they are given.
        /// </summary>
        [Browsable(false)]
        public double Q_H_st_ls
        {
            get
            {
                return this._Q_H_st_ls;
            }
            set
            {
                this._Q_H_st_ls = value;
            }
        }

        [Category(catProracun),
        Description("Toplinski gubici spremnika tople vode za grijanje."),
        DisplayName("Q H,st,ls"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string strQ_H_st_ls
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_H_st_ls);
            }
        }

        [Browsable(false)]
        public double Q_H_st_ls_UnutarSezone
        {
            get
            {
                return this._Q_H_st_ls_unutarSezone;
            }
            set
            {
                this._Q_H_st_ls_unutarSezone = value;
            }
        }

        [Category(catProracun),
        Description("Toplinski gubici spremnika tople vode za grijanje unutar sezone grijanja."),
        DisplayName("Q H,st,ls (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string strQ_H_st_ls_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_H_st_ls_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double Q_H_st_ls_IzvanSezone
        {
            get
            {
                return this._Q_H_st_ls_izvanSezone;
            }
            set
            {
                this._Q_H_st_ls_izvanSezone = value;
            }
        }

        [Category(catProracun),
        Description("Toplinski gubici spremnika tople vode za grijanje izvan sezone grijanja."),
        DisplayName("Q H,st,ls (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string strQ_H_st_ls_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_H_st_ls_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double Q_W_st_ls
        {
            get
            {
                return this._Q_W_st_ls;
            }
            set
            {
                this._Q_W_st_ls = value;
            }
        }

        [Category(catProracun),
        Description("Toplinski gubici spremnika PTV."),
        DisplayName("Q W,st,ls"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string strQ_W_st_ls
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_W_st_ls);
            }
        }

        [Browsable(false)]
        public double Q_W_st_ls_UnutarSezone
        {
            get
            {
                return this._Q_W_st_ls_unutarSezone;
            }
            set
            {
                this._Q_W_st_ls_unutarSezone = value;
            }
        }

        [Category(catProracun),
        Description("Toplinski gubici spremnika PTV unutar sezone grijanja."),
        DisplayName("Q W,st,ls (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string strQ_W_st_ls_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_W_st_ls_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double Q_W_st_ls_IzvanSezone
        {
            get
            {
                return this._Q_W_st_ls_izvanSezone;
            }
            set
            {
                this._Q_W_st_ls_izvanSezone = value;
            }
        }

        [Category(catProracun),
        Description("Toplinski gubici spremnika PTV izvan sezone grijanja."),
        DisplayName("Q W,st,ls (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string strQ_W_st_ls_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_W_st_ls_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double Q_H_pl_ls
        {
            get
            {
                return this._Q_H_pl_ls;
            }
            set
            {
                this._Q_H_pl_ls = value;
            }
        }

        [Category(catProracun),
        Description("Toplinski gubici cjevovoda primarne cirkulacije spremnika tople vode za grijanje."),
        DisplayName("Q H,pl,ls"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string strQ_H_pl_ls
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_H_pl_ls);
            }
        }

        [Browsable(false)]
        public double Q_H_pl_ls_UnutarSezone
        {
            get
            {
                return this._Q_H_pl_ls_unutarSezone;
            }
            set
            {
                this._Q_H_pl_ls_unutarSezone = value;
            }
        }

        [Category(catProracun),
        Description("Toplinski gubici cjevovoda primarne cirkulacije spremnika tople vode za grijanje unutar sezone grijanja."),
        DisplayName("Q H,pl,ls (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string strQ_H_pl_ls_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_H_pl_ls_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double Q_H_pl_ls_IzvanSezone
        {
            get
            {
                return this._Q_H_pl_ls_izvanSezone;
            }
            set
            {
                this._Q_H_pl_ls_izvanSezone = value;
            }
        }

        [Category(catProracun),
        Description("Toplinski gubici cjevovoda primarne cirkulacije spremnika tople vode za grijanje izvan sezone grijanja."),
        DisplayName("Q H,pl,ls (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string strQ_H_pl_ls_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_H_pl_ls_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double Q_W_pl_ls
        {
            get
            {
                return this._Q_W_pl_ls;
            }
            set
            {
                this._Q_W_pl_ls = value;
            }
        }

        [Category(catProracun),
        Description("Toplinski gubici cjevovoda primarne cirkulacije spremnika tople PTV."),
        DisplayName("Q W,pl,ls"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string strQ_W_pl_ls
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_W_pl_ls);
            }
        }

        [Browsable(false)]
        public double Q_W_pl_ls_UnutarSezone
        {
            get
            {
                return this._Q_W_pl_ls_unutarSezone;
            }
            set
            {
                this._Q_W_pl_ls_unutarSezone = value;
            }
        }

        [Category(catProracun),
        Description("Toplinski gubici cjevovoda primarne cirkulacije spremnika tople PTV unutar sezone grijanja ."),
        DisplayName("Q W,pl,ls (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string strQ_W_pl_ls_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_W_pl_ls_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double Q_W_pl_ls_IzvanSezone
        {
            get
            {
                return this._Q_W_pl_ls_izvanSezone;
            }
            set
            {
                this._Q_W_pl_ls_izvanSezone = value;
            }
        }

        [Category(catProracun),
        Description("Toplinski gubici cjevovoda primarne cirkulacije spremnika tople PTV izvan sezone grijanja ."),
        DisplayName("Q W,pl,ls (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string strQ_W_pl_ls_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_W_pl_ls_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double T_H_hp_on
        {
            get
            {
                return this._t_H_hp_on;
            }
            set
            {
                if (this._t_H_hp_on != value)
                {
                    this._t_H_hp_on = value;
                }
            }
        }

        [Category(catProracun),
        Description("Vrijema rada DT u režimu grijanja za pojedini razred (bin) [h]."),
        DisplayName("t H,hp,on"),
        ReadOnly(true),
        DefaultValue("0")]
        [Browsable(true)]
        public string StrT_H_hp_on
        {
            get
            {
                return string.Format("{0:0.00}", this.T_H_hp_on);
            }
        }

        [Browsable(false)]
        public double T_H_hp_on_UnutarSezone
        {
            get
            {
                return this._t_H_hp_on_unutarSezone;
            }
            set
            {
                if (this._t_H_hp_on_unutarSezone != value)
                {
                    this._t_H_hp_on_unutarSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Vrijema rada DT u režimu grijanja za pojedini razred (bin) unutar sezone grijanja [h]."),
        DisplayName("t H,hp,on (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0")]
        [Browsable(false)]
        public string StrT_H_hp_on_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.T_H_hp_on_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double T_H_hp_on_IzvanSezone
        {
            get
            {
                return this._t_H_hp_on_izvanSezone;
            }
            set
            {
                if (this._t_H_hp_on_izvanSezone != value)
                {
                    this._t_H_hp_on_izvanSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Vrijema rada DT u režimu grijanja za pojedini razred (bin) izvan sezone grijanja [h]."),
        DisplayName("t H,hp,on (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0")]
        [Browsable(false)]
        public string StrT_H_hp_on_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.T_H_hp_on_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double T_W_hp_on
        {
            get
            {
                return this._t_W_hp_on;
            }
            set
            {
                if (this._t_W_hp_on != value)
                {
                    this._t_W_hp_on = value;
                }
            }
        }

        [Category(catProracun),
        Description("Vrijema rada DT u režimu PTV za pojedini razred (bin) [h]."),
        DisplayName("t W,hp,on"),
        ReadOnly(true),
        DefaultValue("0")]
        [Browsable(true)]
        public string StrT_W_hp_on
        {
            get
            {
                return string.Format("{0:0.00}", this.T_W_hp_on);
            }
        }

        [Browsable(false)]
        public double T_W_hp_on_unutarSezone
        {
            get
            {
                return this._t_W_hp_on_unutarSezone;
            }
            set
            {
                if (this._t_W_hp_on_unutarSezone != value)
                {
                    this._t_W_hp_on_unutarSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Vrijema rada DT u režimu PTV za pojedini razred (bin) unutar sezone grijanja  [h]."),
        DisplayName("t W,hp,on (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0")]
        [Browsable(false)]
        public string StrT_W_hp_on_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.T_W_hp_on_unutarSezone);
            }
        }

        [Browsable(false)]
        public double T_W_hp_on_izvanSezone
        {
            get
            {
                return this._t_W_hp_on_izvanSezone;
            }
            set
            {
                if (this._t_W_hp_on_izvanSezone != value)
                {
                    this._t_W_hp_on_izvanSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Vrijema rada DT u režimu PTV za pojedini razred (bin) izvan sezone grijanja  [h]."),
        DisplayName("t W,hp,on (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0")]
        [Browsable(false)]
        public string StrT_W_hp_on_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.T_W_hp_on_izvanSezone);
            }
        }

        [Browsable(false)]
        public double Q_H_gen_ls
        {
            get
            {
                return this._Q_H_gen_ls;
            }
            set
            {
                this._Q_H_gen_ls = value;
            }
        }

        [Category(catProracun),
        Description("Ukupni gubici dizalice topline za režim grijanja prosotra."),
        DisplayName("Q H,gen,ls"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string strQ_H_gen_ls
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_H_gen_ls);
            }
        }

        [Browsable(false)]
        public double Q_H_gen_ls_UnutarSezone
        {
            get
            {
                return this._Q_H_gen_ls_unutarSezone;
            }
            set
            {
                this._Q_H_gen_ls_unutarSezone = value;
            }
        }

        [Category(catProracun),
        Description("Ukupni gubici dizalice topline za režim grijanja prosotra unutar sezone grijanja."),
        DisplayName("Q H,gen,ls (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string strQ_H_gen_ls_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_H_gen_ls_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double Q_H_gen_ls_IzvanSezone
        {
            get
            {
                return this._Q_H_gen_ls_izvanSezone;
            }
            set
            {
                this._Q_H_gen_ls_izvanSezone = value;
            }
        }

        [Category(catProracun),
        Description("Ukupni gubici dizalice topline za režim grijanja prosotra izvan sezone grijanja."),
        DisplayName("Q H,gen,ls (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string strQ_H_gen_ls_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_H_gen_ls_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double Q_W_gen_ls
        {
            get
            {
                return this._Q_W_gen_ls;
            }
            set
            {
                this._Q_W_gen_ls = value;
            }
        }

        [Category(catProracun),
        Description("Ukupni gubici dizalice topline za režim PTV."),
        DisplayName("Q W,gen,ls"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string strQ_W_gen_ls
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_W_gen_ls);
            }
        }

        [Browsable(false)]
        public double Q_W_gen_ls_UnutarSezone
        {
            get
            {
                return this._Q_W_gen_ls_unutarSezone;
            }
            set
            {
                this._Q_W_gen_ls_unutarSezone = value;
            }
        }

        [Category(catProracun),
        Description("Ukupni gubici dizalice topline za režim PTV unutar sezone grijanja."),
        DisplayName("Q W,gen,ls (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string strQ_W_gen_ls_unutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_W_gen_ls_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double Q_W_gen_ls_IzvanSezone
        {
            get
            {
                return this._Q_W_gen_ls_izvanSezone;
            }
            set
            {
                this._Q_W_gen_ls_izvanSezone = value;
            }
        }

        [Category(catProracun),
        Description("Ukupni gubici dizalice topline za režim PTV izvan sezone grijanja."),
        DisplayName("Q W,gen,ls (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string strQ_W_gen_ls_izvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_W_gen_ls_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double Q_HW_gen_ls
        {
            get
            {
                return this._Q_HW_gen_ls;
            }
            set
            {
                this._Q_HW_gen_ls = value;
            }
        }

        [Category(catProracun),
        Description("Ukupni gubici dizalice topline."),
        DisplayName("Q HW,gen,ls"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string strQ_HW_gen_ls
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_HW_gen_ls);
            }
        }

        [Browsable(false)]
        public double Q_HW_gen_ls_UnutarSezone
        {
            get
            {
                return this._Q_HW_gen_ls_unutarSezone;
            }
            set
            {
                this._Q_HW_gen_ls_unutarSezone = value;
            }
        }

        [Category(catProracun),
        Description("Ukupni gubici dizalice topline unutar sezone grijanja."),
        DisplayName("Q HW,gen,ls (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string strQ_HW_gen_ls_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_HW_gen_ls_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double Q_HW_gen_ls_IzvanSezone
        {
            get
            {
                return this._Q_HW_gen_ls_izvanSezone;
            }
            set
            {
                this._Q_HW_gen_ls_izvanSezone = value;
            }
        }

        [Category(catProracun),
        Description("Ukupni gubici dizalice topline izvan sezone grijanja."),
        DisplayName("Q HW,gen,ls (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string strQ_HW_gen_ls_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_HW_gen_ls_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double Q_H_p_ls_rbl
        {
            get
            {
                return this._Q_H_p_ls_rbl;
            }
            set
            {
                this._Q_H_p_ls_rbl = value;
            }
        }

        [Browsable(false)]
        public double Q_H_st_ls_rbl
        {
            get
            {
                return this._Q_H_st_ls_rbl;
            }
            set
            {
                this._Q_H_st_ls_rbl = value;
            }
        }

        [Browsable(false)]
        public double Q_H_gen_ls_rbl
        {
            get
            {
                return this._Q_H_gen_ls_rbl;
            }
            set
            {
                this._Q_H_gen_ls_rbl = value;
            }
        }

        [Category(catProracun),
        Description("Iskoristivi toplinski gubici dizalice topline za grijanje (gubici kroz ovojnicu spremnika i primarne cirkulacije). Ovise o b,gen redukcijskom faktoru koji se odnosi na smještaj spremnika."),
        DisplayName("Q H,gen,ls,rbl"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrQ_H_gen_ls_rbl
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_H_gen_ls_rbl);
            }
        }

        [Browsable(false)]
        public double Q_H_gen_ls_rbl_UnutarSezone
        {
            get
            {
                return this._Q_H_gen_ls_rbl_unutarSezone;
            }
            set
            {
                this._Q_H_gen_ls_rbl_unutarSezone = value;
            }
        }

        [Category(catProracun),
        Description("Iskoristivi toplinski gubici dizalice topline za grijanje (gubici kroz ovojnicu spremnika i primarne cirkulacije) unutar sezone grijanja. Ovise o b,gen redukcijskom faktoru koji se odnosi na smještaj spremnika."),
        DisplayName("Q H,gen,ls,rbl (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_H_gen_ls_rbl_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_H_gen_ls_rbl_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double Q_H_gen_ls_rbl_IzvanSezone
        {
            get
            {
                return this._Q_H_gen_ls_rbl_izvanSezone;
            }
            set
            {
                this._Q_H_gen_ls_rbl_izvanSezone = value;
            }
        }

        [Category(catProracun),
        Description("Iskoristivi toplinski gubici dizalice topline za grijanje (gubici kroz ovojnicu spremnika i primarne cirkulacije) izvan sezone grijanja. Ovise o b,gen redukcijskom faktoru koji se odnosi na smještaj spremnika."),
        DisplayName("Q H,gen,ls,rbl (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_H_gen_ls_rbl_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_H_gen_ls_rbl_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double Q_W_p_ls_rbl
        {
            get
            {
                return this._Q_W_p_ls_rbl;
            }
            set
            {
                this._Q_W_p_ls_rbl = value;
            }
        }

        [Browsable(false)]
        public double Q_W_st_ls_rbl
        {
            get
            {
                return this._Q_W_st_ls_rbl;
            }
            set
            {
                this._Q_W_st_ls_rbl = value;
            }
        }

        [Browsable(false)]
        public double Q_W_gen_ls_rbl
        {
            get
            {
                return this._Q_W_gen_ls_rbl;
            }
            set
            {
                this._Q_W_gen_ls_rbl = value;
            }
        }

        [Category(catProracun),
        Description("Iskoristivi toplinski gubici dizalice topline za PTV (gubici kroz ovojnicu spremnika i primarne cirkulacije)."),
        DisplayName("Q W,gen,ls,rbl"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrQ_W_gen_ls_rbl
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_W_gen_ls_rbl);
            }
        }

        [Browsable(false)]
        public double Q_W_gen_ls_rbl_UnutarSezone
        {
            get
            {
                return this._Q_W_gen_ls_rbl_unutarSezone;
            }
            set
            {
                this._Q_W_gen_ls_rbl_unutarSezone = value;
            }
        }

        [Category(catProracun),
        Description("Iskoristivi toplinski gubici dizalice topline za PTV (gubici kroz ovojnicu spremnika i primarne cirkulacije) unutar sezone grijanja. Ovise o b,gen redukcijskom faktoru koji se odnosi na smještaj spremnika."),
        DisplayName("Q W,gen,ls,rbl (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_W_gen_ls_rbl_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_W_gen_ls_rbl_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double Q_W_gen_ls_rbl_IzvanSezone
        {
            get
            {
                return this._Q_W_gen_ls_rbl_izvanSezone;
            }
            set
            {
                this._Q_W_gen_ls_rbl_izvanSezone = value;
            }
        }

        [Category(catProracun),
        Description("Iskoristivi toplinski gubici dizalice topline za PTV (gubici kroz ovojnicu spremnika i primarne cirkulacije) izvan sezone grijanja. Ovise o b,gen redukcijskom faktoru koji se odnosi na smještaj spremnika."),
        DisplayName("Q W,gen,ls,rbl (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_W_gen_ls_rbl_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_W_gen_ls_rbl_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double Q_HW_gen_ls_rbl
        {
            get
            {
                return this._Q_HW_gen_ls_rbl;
            }
            set
            {
                this._Q_HW_gen_ls_rbl = value;
            }
        }

        [Category(catProracun),
        Description("Iskoristivi toplinski gubici dizalice topline (gubici kroz ovojnicu spremnika i primarne cirkulacije). Ovise o b,gen redukcijskom faktoru koji se odnosi na smještaj spremnika."),
        DisplayName("Q HW,gen,ls,rbl"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrQ_HW_gen_ls_rbl
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_HW_gen_ls_rbl);
            }
        }

        [Browsable(false)]
        public double Q_HW_gen_ls_rbl_UnutarSezone
        {
            get
            {
                return this._Q_HW_gen_ls_rbl_unutarSezone;
            }
            set
            {
                this._Q_HW_gen_ls_rbl_unutarSezone = value;
            }
        }

        [Category(catProracun),
        Description("Iskoristivi toplinski gubici dizalice topline (gubici kroz ovojnicu spremnika i primarne cirkulacije) unutar sezone grijanja. Ovise o b,gen redukcijskom faktoru koji se odnosi na smještaj spremnika."),
        DisplayName("Q HW,gen,ls,rbl (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_HW_gen_ls_rbl_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_HW_gen_ls_rbl_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double Q_HW_gen_ls_rbl_IzvanSezone
        {
            get
            {
                return this._Q_HW_gen_ls_rbl_izvanSezone;
            }
            set
            {
                this._Q_HW_gen_ls_rbl_izvanSezone = value;
            }
        }

        [Category(catProracun),
        Description("Iskoristivi toplinski gubici dizalice topline (gubici kroz ovojnicu spremnika i primarne cirkulacije) izvan sezone grijanja. Ovise o b,gen redukcijskom faktoru koji se odnosi na smještaj spremnika."),
        DisplayName("Q HW,gen,ls,rbl (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_HW_gen_ls_rbl_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_HW_gen_ls_rbl_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double K_W_bu_opr
        {
            get
            {
                return this._k_W_bu_opr;
            }
            set
            {
                if (this._k_W_bu_opr != value)
                {
                    this._k_W_bu_opr = value;
                }
            }
        }

        [Category(catProracun),
        Description("Faktor udjela rada pomoćnog grijača za PTV k<sub>W,bu,opr</sub>[-]."),
        DisplayName("k W,bu,opr"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrK_W_bu_opr
        {
            get
            {
                return string.Format("{0:0.00}", this.K_W_bu_opr);
            }
        }

        [Browsable(false)]
        public double K_H_bu_cap
        {
            get
            {
                return this._k_H_bu_cap;
            }
            set
            {
                if (this._k_H_bu_cap != value)
                {
                    this._k_H_bu_cap = value;
                }
            }
        }

        [Category(catProracun),
        Description("Faktor udjela rada pomoćnog grijača za zagrijavanje prostora u razredu k<sub>H,bu,cap</sub>[-]."),
        DisplayName("k H,bu,cap"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrK_H_bu_cap
        {
            get
            {
                return string.Format("{0:0.00}", this.K_H_bu_cap);
            }
        }

        [Browsable(false)]
        public double Q_bu_cap
        {
            get
            {
                return this._Q_bu_cap;
            }
            private set
            {
                if (this._Q_bu_cap != value)
                {
                    this._Q_bu_cap = value;
                }
            }
        }

        [Category(catProracun),
        Description("Toplinska energija pomoćnog izvora za dio grijanja Q<sub>bu,cap</sub> [kWh]."),
        DisplayName("Q bu,cap"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrQ_bu_cap
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_bu_cap);
            }
        }

        [Browsable(false)]
        public double Q_bu_cap_UnutarSezone
        {
            get
            {
                return this._Q_bu_cap_unutarSezone;
            }
            private set
            {
                if (this._Q_bu_cap_unutarSezone != value)
                {
                    this._Q_bu_cap_unutarSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Toplinska energija pomoćnog izvora za dio grijanja Q<sub>bu,cap</sub> unutar sezone grijanj [kWh]."),
        DisplayName("Q bu,cap (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_bu_cap_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_bu_cap_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double Q_bu_cap_IzvanSezone
        {
            get
            {
                return this._Q_bu_cap_IzvanSezone;
            }
            private set
            {
                if (this._Q_bu_cap_IzvanSezone != value)
                {
                    this._Q_bu_cap_IzvanSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Toplinska energija pomoćnog izvora za dio grijanja Q<sub>bu,cap</sub> izvan sezone grijanj [kWh]."),
        DisplayName("Q bu,cap (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_bu_cap_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_bu_cap_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double Q_bu_opr
        {
            get
            {
                return this._Q_bu_opr;
            }
            private set
            {
                if (this._Q_bu_opr != value)
                {
                    this._Q_bu_opr = value;
                }
            }
        }

        [Category(catProracun),
        Description("Toplinska energija pomoćnog izvora za dio PTV Q<sub>bu,opr</sub> [kWh]."),
        DisplayName("Q bu,opr"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrQ_bu_opr
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_bu_opr);
            }
        }

        [Browsable(false)]
        public double Q_bu_opr_UnutarSezone
        {
            get
            {
                return this._Q_bu_opr_unutarSezone;
            }
            private set
            {
                if (this._Q_bu_opr_unutarSezone != value)
                {
                    this._Q_bu_opr_unutarSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Toplinska energija pomoćnog izvora za dio PTV Q<sub>bu,opr</sub> unutar sezone [kWh]."),
        DisplayName("Q bu,opr (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_bu_opr_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_bu_opr_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double Q_bu_opr_IzvanSezone
        {
            get
            {
                return this._Q_bu_opr_izvanSezone;
            }
            private set
            {
                if (this._Q_bu_opr_izvanSezone != value)
                {
                    this._Q_bu_opr_izvanSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Toplinska energija pomoćnog izvora za dio PTV Q<sub>bu,opr</sub> izvan sezone [kWh]."),
        DisplayName("Q bu,opr (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_bu_opr_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_bu_opr_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double Q_HW_bu
        {
            get
            {
                return this._Q_HW_bu;
            }
            private set
            {
                if (this._Q_HW_bu != value)
                {
                    this._Q_HW_bu = value;
                }
            }
        }

        [Category(catProracun),
        Description("Ukupna toplinska energija pomoćnog izvora po razredima Q<sub>HW,bu</sub> [kWh]."),
        DisplayName("Q HW,bu"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrQ_HW_bu
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_HW_bu);
            }
        }

        [Browsable(false)]
        public double Q_HW_bu_UnutarSezone
        {
            get
            {
                return this._Q_HW_bu_unutarSezone;
            }
            private set
            {
                if (this._Q_HW_bu_unutarSezone != value)
                {
                    this._Q_HW_bu_unutarSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Ukupna toplinska energija pomoćnog izvora po razredima Q<sub>HW,bu</sub> unutar sezone grijanja [kWh]."),
        DisplayName("Q HW,bu (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_HW_bu_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_HW_bu_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double Q_HW_bu_IzvanSezone
        {
            get
            {
                return this._Q_HW_bu_izvanSezone;
            }
            private set
            {
                if (this._Q_HW_bu_izvanSezone != value)
                {
                    this._Q_HW_bu_izvanSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Ukupna toplinska energija pomoćnog izvora po razredima Q<sub>HW,bu</sub> izvan sezone grijanja [kWh]."),
        DisplayName("Q HW,bu (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_HW_bu_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_HW_bu_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double Q_W_hp
        {
            get
            {
                return this._Q_W_hp;
            }
            private set
            {
                if (this._Q_W_hp != value)
                {
                    this._Q_W_hp = value;
                }
            }
        }

        [Category(catProracun),
        Description("Proizvedena toplinska energija DT za pripremu PTV u pojedinom razredu Q<sub>W,hp</sub> [kWh]."),
        DisplayName("Q W,hp"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrQ_W_hp
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_W_hp);
            }
        }

        [Browsable(false)]
        public double Q_W_hp_UnutarSezone
        {
            get
            {
                return this._Q_W_hp_unutarSezone;
            }
            private set
            {
                if (this._Q_W_hp_unutarSezone != value)
                {
                    this._Q_W_hp_unutarSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Proizvedena toplinska energija DT za pripremu PTV u pojedinom razredu Q<sub>W,hp</sub> unutar sezone grijanja [kWh]."),
        DisplayName("Q W,hp (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_W_hp_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_W_hp_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double Q_W_hp_IzvanSezone
        {
            get
            {
                return this._Q_W_hp_izvanSezone;
            }
            private set
            {
                if (this._Q_W_hp_izvanSezone != value)
                {
                    this._Q_W_hp_izvanSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Proizvedena toplinska energija DT za pripremu PTV u pojedinom razredu Q<sub>W,hp</sub> izvan sezone grijanja [kWh]."),
        DisplayName("Q W,hp (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_W_hp_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_W_hp_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double Q_H_hp
        {
            get
            {
                return this._Q_H_hp;
            }
            private set
            {
                if (this._Q_H_hp != value)
                {
                    this._Q_H_hp = value;
                }
            }
        }

        [Category(catProracun),
        Description("Proizvedena toplinska energija DT za pripremu vode za grijanje u pojedinom razredu Q<sub>H,hp</sub>[kWh]."),
        DisplayName("Q H,hp"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrQ_H_hp
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_H_hp);
            }
        }

        [Browsable(false)]
        public double Q_H_hp_UnutarSezone
        {
            get
            {
                return this._Q_H_hp_unutarSezone;
            }
            private set
            {
                if (this._Q_H_hp_unutarSezone != value)
                {
                    this._Q_H_hp_unutarSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Proizvedena toplinska energija DT za pripremu vode za grijanje u pojedinom razredu Q<sub>H,hp</sub> unutar sezone grijanja [kWh]."),
        DisplayName("Q H,hp (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_H_hp_unutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_H_hp_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double Q_H_hp_IzvanSezone
        {
            get
            {
                return this._Q_H_hp_izvanSezone;
            }
            private set
            {
                if (this._Q_H_hp_izvanSezone != value)
                {
                    this._Q_H_hp_izvanSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Proizvedena toplinska energija DT za pripremu vode za grijanje u pojedinom razredu Q<sub>H,hp</sub> izvan sezone grijanja [kWh]."),
        DisplayName("Q H,hp (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_H_hp_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_H_hp_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double T_W_hp_on_sngl
        {
            get
            {
                return this._t_W_hp_on_sngl;
            }
            private set
            {
                if (this._t_W_hp_on_sngl != value)
                {
                    this._t_W_hp_on_sngl = value;
                }
            }
        }

        [Category(catProracun),
        Description("Vrijeme rada DT samo u režimu PTV t<sub>W,hp,on,sngl</sub> [h]."),
        DisplayName("t W,hp,on,sngl"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrT_W_hp_on_sngl
        {
            get
            {
                return string.Format("{0:0.00}", this.T_W_hp_on_sngl);
            }
        }

        [Browsable(false)]
        public double T_W_hp_on_sngl_UnutarSezone
        {
            get
            {
                return this._t_W_hp_on_sngl_unutarSezone;
            }
            private set
            {
                if (this._t_W_hp_on_sngl_unutarSezone != value)
                {
                    this._t_W_hp_on_sngl_unutarSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Vrijeme rada DT samo u režimu PTV unutar sezone grijanja t<sub>W,hp,on,sngl</sub> [h]."),
        DisplayName("t W,hp,on,sngl (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrT_W_hp_on_sngl_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.T_W_hp_on_sngl_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double T_W_hp_on_sngl_IzvanSezone
        {
            get
            {
                return this._t_W_hp_on_sngl_izvanSezone;
            }
            private set
            {
                if (this._t_W_hp_on_sngl_izvanSezone != value)
                {
                    this._t_W_hp_on_sngl_izvanSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Vrijeme rada DT samo u režimu PTV izvan sezone grijanja t<sub>W,hp,on,sngl</sub> [h]."),
        DisplayName("t W,hp,on,sngl (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrT_W_hp_on_sngl_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.T_W_hp_on_sngl_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double T_hp_stand_by
        {
            get
            {
                return this._t_hp_stand_by;
            }
            private set
            {
                if (this._t_hp_stand_by != value)
                {
                    this._t_hp_stand_by = value;
                }
            }
        }

        [Category(catProracun),
        Description("Vrijeme rada DT u režimu stand-by t<sub>hp,stand-by</sub> [h]."),
        DisplayName("t hp,stand-by"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrT_hp_stand_by
        {
            get
            {
                return string.Format("{0:0.00}", this.T_hp_stand_by);
            }
        }

        [Browsable(false)]
        public double T_hp_stand_by_UnutarSezone
        {
            get
            {
                return this._t_hp_stand_by_unutarSezone;
            }
            private set
            {
                if (this._t_hp_stand_by_unutarSezone != value)
                {
                    this._t_hp_stand_by_unutarSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Vrijeme rada DT u režimu stand-by unutar sezone grijanja t<sub>hp,stand-by</sub> [h]."),
        DisplayName("t hp,stand-by (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrT_hp_stand_by_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.T_hp_stand_by_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double T_hp_stand_by_IzvanSezone
        {
            get
            {
                return this._t_hp_stand_by_izvanSezone;
            }
            private set
            {
                if (this._t_hp_stand_by_izvanSezone != value)
                {
                    this._t_hp_stand_by_izvanSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Vrijeme rada DTu režimu stand-by izvan sezone grijanja t<sub>hp,stand-by</sub> [h]."),
        DisplayName("t hp,stand-by (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrT_hp_stand_by_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.T_hp_stand_by_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double T_HW_hp_on_combi
        {
            // Always 0, so a bin's total running time is the sum of its heating-only and
            // hot-water-only times.
            get
            {
                // Ovaj razred ne nudi alternaivni rad grijanja i PTV simulatno. 
                return 0.0;
            }
        }

        [Category(catProracun),
        Description("Vrijeme rada DT u kombiniranom režimu pripreme PTV i grijanja prostora t<sub>HW,hp,on,combi</sub> [h]."),
        DisplayName("t HW,hp,on,combi"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrT_HW_hp_on_combi
        {
            get
            {
                return string.Format("{0:0.00}", this.T_HW_hp_on_combi);
            }
        }

        [Browsable(false)]
        public double T_H_hp_on_sngl
        {
            get
            {
                return this._t_H_hp_on_sngl;
            }
            private set
            {
                if (this._t_H_hp_on_sngl != value)
                {
                    this._t_H_hp_on_sngl = value;
                }
            }
        }

        [Category(catProracun),
        Description("Vrijeme rada DT samo u režimu grijanja prostora t<sub>H,hp,on,sngl</sub> [h]."),
        DisplayName("t H,hp,on,sngl"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrT_H_hp_on_sngl
        {
            get
            {
                return string.Format("{0:0.00}", this.T_H_hp_on_sngl);
            }
        }

        [Browsable(false)]
        public double T_H_hp_on_sngl_UnutarSezone
        {
            get
            {
                return this._t_H_hp_on_sngl_unutarSezone;
            }
            private set
            {
                if (this._t_H_hp_on_sngl_unutarSezone != value)
                {
                    this._t_H_hp_on_sngl_unutarSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Vrijeme rada DT samo u režimu grijanja prostora t<sub>H,hp,on,sngl</sub> unutar sezone grijanja [h]."),
        DisplayName("t H,hp,on,sngl (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrT_H_hp_on_sngl_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.T_H_hp_on_sngl_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double T_H_hp_on_sngl_IzvanSezone
        {
            get
            {
                return this._t_H_hp_on_sngl_izvanSezone;
            }
            private set
            {
                if (this._t_H_hp_on_sngl_izvanSezone != value)
                {
                    this._t_H_hp_on_sngl_izvanSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Vrijeme rada DT u režimu grijanja prostora t<sub>H,hp,on,sngl</sub> izvan sezone grijanja [h]."),
        DisplayName("t H,hp,on,sngl (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrT_H_hp_on_sngl_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.T_H_hp_on_sngl_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double T_hp_on_tot
        {
            get
            {
                return this._t_hp_on_tot;
            }
            private set
            {
                if (this._t_hp_on_tot != value)
                {
                    this._t_hp_on_tot = value;
                }
            }
        }

        [Category(catProracun),
        Description("Stvarno ukupno vrijeme rada Dizalice topline t<sub>hp,on,tot</sub> [h]."),
        DisplayName("t hp,on,tot"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrT_hp_on_tot
        {
            get
            {
                return string.Format("{0:0.00}", this.T_hp_on_tot);
            }
        }

        [Browsable(false)]
        public double T_hp_on_tot_UnutarSezone
        {
            get
            {
                return this._t_hp_on_tot_unutarSezone;
            }
            private set
            {
                if (this._t_hp_on_tot_unutarSezone != value)
                {
                    this._t_hp_on_tot_unutarSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Stvarno ukupno vrijeme rada Dizalice topline t<sub>hp,on,tot</sub> unutar sezone grijanja [h]."),
        DisplayName("t hp,on,tot (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrT_hp_on_tot_unutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.T_hp_on_tot_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double T_hp_on_tot_IzvanSezone
        {
            get
            {
                return this._t_hp_on_tot_izvanSezone;
            }
            private set
            {
                if (this._t_hp_on_tot_izvanSezone != value)
                {
                    this._t_hp_on_tot_izvanSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Stvarno ukupno vrijeme rada Dizalice topline t<sub>hp,on,tot</sub> izvan sezone grijanja [h]."),
        DisplayName("t hp,on,tot (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrT_hp_on_tot_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.T_hp_on_tot_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double W_HW_gen_aux
        {
            get
            {
                return this._W_HW_gen_aux;
            }
            private set
            {
                if (this._W_HW_gen_aux != value)
                {
                    this._W_HW_gen_aux = value;
                }
            }
        }

        [Browsable(false)]
        public double W_HW_gen_aux_dizalica
        {
            get
            {
                return this._W_HW_gen_aux_dizalica;
            }
            private set
            {
                if (this._W_HW_gen_aux_dizalica != value)
                {
                    this._W_HW_gen_aux_dizalica = value;
                }
            }
        }

        [Browsable(false)]
        public double W_HW_gen_aux_regulacija
        {
            get
            {
                return this._W_HW_gen_aux_regulacija;
            }
            private set
            {
                if (this._W_HW_gen_aux_regulacija != value)
                {
                    this._W_HW_gen_aux_regulacija = value;
                }
            }
        }

        [Category(catProracun),
        Description("Pomoćna energija W<sub>HW,gen,aux</sub> [kWh]."),
        DisplayName("W HW,gen,aux"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrW_HW_gen_aux
        {
            get
            {
                return string.Format("{0:0.00}", this.W_HW_gen_aux);
            }
        }

        [Browsable(false)]
        public double W_HW_gen_aux_unutarSezone
        {
            get
            {
                return this._W_HW_gen_aux_unutarSezone;
            }
            private set
            {
                if (this._W_HW_gen_aux_unutarSezone != value)
                {
                    this._W_HW_gen_aux_unutarSezone = value;
                }
            }
        }

        [Browsable(false)]
        public double W_HW_gen_aux_unutarSezone_dizalica
        {
            get
            {
                return this._W_HW_gen_aux_unutarSezone_dizalica;
            }
            private set
            {
                if (this._W_HW_gen_aux_unutarSezone_dizalica != value)
                {
                    this._W_HW_gen_aux_unutarSezone_dizalica = value;
                }
            }
        }

        [Browsable(false)]
        public double W_HW_gen_aux_unutarSezone_regulacija
        {
            get
            {
                return this._W_HW_gen_aux_unutarSezone_regulacija;
            }
            private set
            {
                if (this._W_HW_gen_aux_unutarSezone_regulacija != value)
                {
                    this._W_HW_gen_aux_unutarSezone_regulacija = value;
                }
            }
        }

        [Category(catProracun),
        Description("Pomoćna energija W<sub>HW,gen,aux</sub> unutar sezone grijanja [kWh]."),
        DisplayName("W HW,gen,aux (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrW_HW_gen_aux_unutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.W_HW_gen_aux_unutarSezone);
            }
        }

        [Browsable(false)]
        public double W_HW_gen_aux_izvanSezone
        {
            get
            {
                return this._W_HW_gen_aux_izvanSezone;
            }
            private set
            {
                if (this._W_HW_gen_aux_izvanSezone != value)
                {
                    this._W_HW_gen_aux_izvanSezone = value;
                }
            }
        }

        [Browsable(false)]
        public double W_HW_gen_aux_izvanSezone_dizalica
        {
            get
            {
                return this._W_HW_gen_aux_izvanSezone_dizalica;
            }
            private set
            {
                if (this._W_HW_gen_aux_izvanSezone_dizalica != value)
                {
                    this._W_HW_gen_aux_izvanSezone_dizalica = value;
                }
            }
        }

        [Browsable(false)]
        public double W_HW_gen_aux_izvanSezone_regulacija
        {
            get
            {
                return this._W_HW_gen_aux_izvanSezone_regulacija;
            }
            private set
            {
                if (this._W_HW_gen_aux_izvanSezone_regulacija != value)
                {
                    this._W_HW_gen_aux_izvanSezone_regulacija = value;
                }
            }
        }

        [Category(catProracun),
        Description("Pomoćna energija W<sub>HW,gen,aux</sub> izvan sezone grijanja [kWh]."),
        DisplayName("W HW,gen,aux (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrW_HW_gen_aux_izvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.W_HW_gen_aux_izvanSezone);
            }
        }

        [Browsable(false)]
        public double Q_HW_gen_aux_rvd
        {
            get
            {
                return this._Q_HW_gen_aux_rvd;
            }
            private set
            {
                if (this._Q_HW_gen_aux_rvd != value)
                {
                    this._Q_HW_gen_aux_rvd = value;
                }
            }
        }

        [Category(catProracun),
        Description("Pomoćna energija Q<sub>HW,gen,aux,rvd</sub> [kWh]."),
        DisplayName("Q HW,gen,aux,rvd"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrQ_HW_gen_aux_rvd
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_HW_gen_aux_rvd);
            }
        }

        [Browsable(false)]
        public double Q_HW_gen_aux_rvd_UnutarSezone
        {
            get
            {
                return this._Q_HW_gen_aux_rvd_unutarSezone;
            }
            private set
            {
                if (this._Q_HW_gen_aux_rvd_unutarSezone != value)
                {
                    this._Q_HW_gen_aux_rvd_unutarSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Pomoćna energija Q<sub>HW,gen,aux,rvd</sub> unutar sezone grijanja [kWh]."),
        DisplayName("Q HW,gen,aux,rvd (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_HW_gen_aux_rvd_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_HW_gen_aux_rvd_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double Q_HW_gen_aux_rvd_IzvanSezone
        {
            get
            {
                return this._Q_HW_gen_aux_rvd_izvanSezone;
            }
            private set
            {
                if (this._Q_HW_gen_aux_rvd_izvanSezone != value)
                {
                    this._Q_HW_gen_aux_rvd_izvanSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Pomoćna energija Q<sub>HW,gen,aux,rvd</sub> izvan sezone grijanja [kWh]."),
        DisplayName("Q HW,gen,aux,rvd (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrQ_HW_gen_aux_rvd_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_HW_gen_aux_rvd_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double K_gen_aux_ls
        {
            get
            {
                // A fixed 0.2 share. IzracunajQ_HW_gen_aux_ls_rbl applies it to the running part
                // of the auxiliary energy, while the stand-by part counts in full.
                return 0.2;
            }
        }

        [Category(catProracun),
        Description("Koeficijent udjela pomoćne energije predane okolini k<sub>gen,aux,ls</sub> [-]."),
        DisplayName("k,gen,aux,ls"),
        ReadOnly(true),
        DefaultValue("0,20")]
        [Browsable(true)]
        public string StrK_gen_aux_ls
        {
            get
            {
                return string.Format("{0:0.00}", this.K_gen_aux_ls);
            }
        }

        [Browsable(false)]
        public double Q_HW_gen_aux_ls_rbl
        {
            get
            {
                return this._Q_HW_gen_aux_ls_rbl;
            }
            private set
            {
                if (this._Q_HW_gen_aux_ls_rbl != value)
                {
                    this._Q_HW_gen_aux_ls_rbl = value;
                }
            }
        }

        [Category(catProracun),
        Description("Iskoristivi toplinski gubici pomoćne energije Q<sub>HW,gen,aux,ls,rbl</sub> [kWh]. Ovise o b gen,aux redukcijskom temperaturnom faktoru koji se odnosi na smještaj pomoćnih uređaja."),
        DisplayName("Q HW,gen,aux,ls,rbl"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrQ_HW_gen_aux_ls_rbl
        {
            get
            {
                return string.Format("{0:0.00}", this.Q_HW_gen_aux_ls_rbl);
            }
        }

        [Browsable(false)]
        public double E_H_hp_in
        {
            get
            {
                return this._E_H_hp_in;
            }
            private set
            {
                if (this._E_H_hp_in != value)
                {
                    this._E_H_hp_in = value;
                }
            }
        }

        [Category(catProracun),
        Description("Električna energija za pogon DT u režimu grijanja prostora E<sub>H,hp,in</sub> [kWh]."),
        DisplayName("E H,hp,in"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrE_H_hp_in
        {
            get
            {
                return string.Format("{0:0.00}", this.E_H_hp_in);
            }
        }

        [Browsable(false)]
        public double E_H_hp_in_UnutarSezone
        {
            get
            {
                return this._E_H_hp_in_unutarSezone;
            }
            private set
            {
                if (this._E_H_hp_in_unutarSezone != value)
                {
                    this._E_H_hp_in_unutarSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Električna energija za pogon DT u režimu grijanja prostora E<sub>H,hp,in</sub> unutar sezone grijanja [kWh]."),
        DisplayName("E H,hp,in (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrE_H_hp_in_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.E_H_hp_in_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double E_H_hp_in_IzvanSezone
        {
            get
            {
                return this._E_H_hp_in_izvanSezone;
            }
            private set
            {
                if (this._E_H_hp_in_izvanSezone != value)
                {
                    this._E_H_hp_in_izvanSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Električna energija za pogon DT u režimu grijanja prostora E<sub>H,hp,in</sub> izvan sezone grijanja [kWh]."),
        DisplayName("E H,hp,in (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrE_H_hp_in_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.E_H_hp_in_IzvanSezone);
            }
        }

        [Browsable(false)]
        public double E_W_hp_in
        {
            get
            {
                return this._E_W_hp_in;
            }
            private set
            {
                if (this._E_W_hp_in != value)
                {
                    this._E_W_hp_in = value;
                }
            }
        }

        [Category(catProracun),
        Description("Električna energija za pogon DT u režimu PTV E<sub>W,hp,in</sub> [kWh]."),
        DisplayName("E W,hp,in"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(true)]
        public string StrE_W_hp_in
        {
            get
            {
                return string.Format("{0:0.00}", this.E_W_hp_in);
            }
        }

        [Browsable(false)]
        public double E_W_hp_in_UnutarSezone
        {
            get
            {
                return this._E_W_hp_in_unutarSezone;
            }
            private set
            {
                if (this._E_W_hp_in_unutarSezone != value)
                {
                    this._E_W_hp_in_unutarSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Električna energija za pogon DT u režimu PTV E<sub>W,hp,in</sub> unutar sezone grijanja [kWh]."),
        DisplayName("E W,hp,in (unutar sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrE_W_hp_in_UnutarSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.E_W_hp_in_UnutarSezone);
            }
        }

        [Browsable(false)]
        public double E_W_hp_in_IzvanSezone
        {
            get
            {
                return this._E_W_hp_in_izvanSezone;
            }
            private set
            {
                if (this._E_W_hp_in_izvanSezone != value)
                {
                    this._E_W_hp_in_izvanSezone = value;
                }
            }
        }

        [Category(catProracun),
        Description("Električna energija za pogon DT u režimu PTV E<sub>W,hp,in</sub> izvan sezone grijanja [kWh]."),
        DisplayName("E W,hp,in (izvan sezone)"),
        ReadOnly(true),
        DefaultValue("0,00")]
        [Browsable(false)]
        public string StrE_W_hp_in_IzvanSezone
        {
            get
            {
                return string.Format("{0:0.00}", this.E_W_hp_in_IzvanSezone);
            }
        }

        #endregion Properties

        #region Methods(88)

        /// <summary>
        /// Procedura koja pritiskom na gumb unutar gridview-a javlja objektu DT da se trenutno 
        /// selektirani bin dizalice izbrise iz evidencije DT
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            // Removes the bin. It unsubscribes first, empties both interpolation collections, then
            // deletes the row built from objectToDispose. The DELETE is issued whatever the
            // bin-entry mode is.
            UnsubscribeEvents();

            ObrisiInterpoliraneUcinke();
            ObrisiInterpoliraniCOP();

            DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));

            objectToDispose = null;

        }

    private void ObrisiInterpoliraniCOP()
    {
            //Brisanje objekata interpoliranih temperatura na izlazu iz kondenzatora, te učinka i COP
            if (this.InterpoliraniCOP != null)
            {
                // Collection events are switched off while rows are removed and switched back on
                // afterwards, so listeners are not notified once per removal.
                this.InterpoliraniCOP.IskljuciSveDogadjaje();

                int retkova = this.InterpoliraniCOP.Count;
                // Rows are removed from the last index down, so each removal leaves the indices
                // still to be visited unchanged.
                for (int i = retkova - 1; i >= 0; i--)
                {
                    this.InterpoliraniCOP.Remove(this.InterpoliraniCOP[i]);
                }
                this.InterpoliraniCOP.UkljuciSveDogadjaje();
                // Setting the collection to null means a later read of InterpoliraniCOP rebuilds
                // and refills it.
                this.InterpoliraniCOP = null;
            }
        }

    private void ObrisiInterpoliraneUcinke()
    {
        //Brisanje objekata interpoliranih temperatura na izlazu iz kondenzatora, te učinka i COP
        if (this.InterpoliraniUcinci != null)
        {
            // The same clearing steps as for COP: events off, removal from the back, events on,
            // field set to null.
            this.InterpoliraniUcinci.IskljuciSveDogadjaje();

            int retkova = this.InterpoliraniUcinci.Count;
            for (int i = retkova - 1; i >= 0; i--)
            {
                this.InterpoliraniUcinci.Remove(this.InterpoliraniUcinci[i]);
            }
            this.InterpoliraniUcinci.UkljuciSveDogadjaje();
            this.InterpoliraniUcinci = null;
        }
    }

    /// <summary>
        /// Procedura koja svim razredima dodjeljuje MultiEvento koji prebacuje 
        /// ProracunChange događaj na razinu DizaliceTopline u svrhu povezivanja s PodsustavomProizvodnje. 
        /// </summary>
        private void SubscribeEvents()
        {
            // The bin listens to its own ProracunChange and re-raises it as ProracunChanged, so
            // outside code can attach to ProracunChanged.
            this.ProracunChange += new EventHandler(this.Razredi_ProracunChange);
        }


        private void UnsubscribeEvents()
        {
            // Removing a new delegate works because two delegates for the same method on the same
            // instance compare equal.
            this.ProracunChange -= new EventHandler(this.Razredi_ProracunChange);
        }


        /// <summary>
        /// Runs the full calculation with no backup share for heating. Because K_H_bu_cap is forced
        /// to 0 between the stages, Q_bu_cap becomes 0 and the heat pump covers all heating output
        /// plus losses.
        /// </summary>
        public void AzurirajProracun()
        {
            AzurirajPrviDioProracuna();

            // K_H_bu_cap must be set between the two stages, because stage three reads it in
            // Q_bu_cap and Q_H_hp.
            this.K_H_bu_cap = 0.0;

            AzurirajTreciDioProracuna();
        }


        public void AzurirajProracun(bool isPrviRazred, double dh_H_theta_bal_najnizi, double dh_H_theta_h_lim_najnizi, double theta_i_des_najnizi, double theta_bal_najnizi, double nk_theta_bal_najnizi, double nk_theta_h_lim_najnizi)
        {
            AzurirajPrviDioProracuna();

            // The first bin computes its backup share from the owner's balance temperature. Every
            // other bin uses the lowest bin's degree hours, hours and temperatures, which the
            // caller passes in; those six arguments are ignored for the first bin.
            if (isPrviRazred)
            {
                AzurirajK_H_bu_cap();
            }
            else
            {
                AzurirajK_H_bu_cap(dh_H_theta_bal_najnizi, dh_H_theta_h_lim_najnizi, theta_i_des_najnizi, theta_bal_najnizi, nk_theta_bal_najnizi, nk_theta_h_lim_najnizi);
            }

            AzurirajTreciDioProracuna();
        }


        //Azuriranje provedeno u prva dva break time intervala
        private void AzurirajPrviDioProracuna()
        {
            // Stage one fills the inputs of stage three in dependency order: limit hours and
            // degree hours, mode, weights and durations, output shares, temperatures, interpolated
            // output and COP, storage losses, running hours, pipe and generator losses,
            // recoverable parts, then K_W_bu_opr. Moving a call above one whose result it reads
            // would feed it the previous run's value.
            Postavi_N_k_theta_l_lim();

            Postavi_N_k_theta_h_lim();

            Postavi_DH_H_theta_l_lim();

            Postavi_DH_H_theta_h_lim();

            // The mode must be set before the degree hours and the weights, which return 0 in
            // modes without heating or without hot water.
            PostaviRezimRadaRazreda();

            Azuriraj_StupanjSateGrijanja();

            Azuriraj_BrojSatiIntervala();

            Azuriraj_K_H();

            // T must come before T_eff and K_W, which both scale it, and before the storage
            // losses, which multiply by it.
            Azuriraj_T();

            Azuriraj_T_eff();

            Azuriraj_Q_H_gen_out();

            Azuriraj_Q_H_gen_out_razreda_unutarSezone();

            Azuriraj_Q_H_gen_out_razreda_izvanSezone();

            Azuriraj_K_W();

            Azuriraj_Q_W_gen_out();

            Azuriraj_Q_W_gen_out_razreda_unutarSezone();

            Azuriraj_Q_W_gen_out_razreda_izvanSezone();

            // Theta_sc_in must be computed before the interpolated outputs and COP, which are
            // evaluated at it.
            Azuriraj_Theta_sc_in();

            Azuriraj_Theta_sk_out();

            Azuriraj_Theta_W_avg();

            //Poziva se metoda koja interpolira veličine za određenu temperaturu radne točke
            AzurirajInterpoliraneUcinke();

            // Phi_H needs the output rows just refreshed and Theta_sk_out from above.
            AzurirajPhi_H_hp_theta_sc_in_theta_sk_out();

            // The COP rows are refreshed before COP_H_singl reads the first and last of them.
            AzurirajInterpoliraneCOP();

            AzurirajCOP_H_singl();

            AzurirajPhi_W_hp_theta_sc_in_theta_sk_out();

            AzurirajCOP_W_singl();

            // The ambient temperature feeds both storage-loss methods that follow.
            AzurirajTheta_amb_avg();

            AzurirajQ_H_st_ls_unutarSezone();

            AzurirajQ_H_st_ls_izvanSezone();

            AzurirajQ_H_st_ls();

            AzurirajQ_W_st_ls_UnutarSezone();

            AzurirajQ_W_st_ls_IzvanSezone();

            AzurirajQ_W_st_ls();

            // Running hours depend on the storage losses just computed and on Phi_H and Phi_W.
            AzurirajT_H_hp_on_UnutarSezone();

            AzurirajT_H_hp_on_IzvanSezone();

            AzurirajT_H_hp_on();

            AzurirajT_W_hp_on_unutarSezone();

            AzurirajT_W_hp_on_izvanSezone();

            AzurirajT_W_hp_on();

            // Pipe losses multiply the running hours, so they come after them.
            Azuriraj_Q_H_pl_ls_UnutarSezone();

            Azuriraj_Q_H_pl_ls_IzvanSezone();

            Azuriraj_Q_H_pl_ls();

            Azuriraj_Q_W_pl_ls_UnutarSezone();

            Azuriraj_Q_W_pl_ls_IzvanSezone();

            Azuriraj_Q_W_pl_ls();

            // Generator losses are storage plus pipe losses, so both must be ready first.
            Azuriraj_Q_H_gen_ls_UnutarSezone();

            Azuriraj_Q_H_gen_ls_IzvanSezone();

            Azuriraj_Q_H_gen_ls();

            Azuriraj_Q_W_gen_ls_unutarSezone();

            Azuriraj_Q_W_gen_ls_izvanSezone();

            Azuriraj_Q_W_gen_ls();

            Azuriraj_Q_HW_gen_ls_UnutarSezone();

            Azuriraj_Q_HW_gen_ls_IzvanSezone();

            Azuriraj_Q_HW_gen_ls();

            // The recoverable parts reuse the generator losses computed above, both seasonal and
            // annual.
            Azuriraj_Q_H_gen_ls_rbl_UnutarSezone();

            Azuriraj_Q_H_gen_ls_rbl_IzvanSezone();

            Azuriraj_Q_H_gen_ls_rbl();

            Azuriraj_Q_W_gen_ls_rbl_UnutarSezone();

            Azuriraj_Q_W_gen_ls_rbl_IzvanSezone();

            Azuriraj_Q_W_gen_ls_rbl();

            Azuriraj_Q_HW_gen_ls_rbl_UnutarSezone();

            Azuriraj_Q_HW_gen_ls_rbl_IzvanSezone();

            Azuriraj_Q_HW_gen_ls_rbl();

            // K_W_bu_opr closes stage one because stage three splits hot-water demand with it.
            AzurirajK_W_bu_opr();
        }


        //Azuriranje provedeno u 3 break time intervala (istovremeno)
        private void AzurirajTreciDioProracuna()
        {
            // Stage three splits each season's output plus losses between backup and heat pump. It
            // then turns the heat-pump share into running hours, stand-by hours, auxiliary energy
            // and electric input, and each seasonal pair is followed by its sum.
            AzurirajQ_bu_cap_unutarSezone();

            AzurirajQ_bu_cap_izvanSezone();

            AzurirajQ_bu_cap();

            AzurirajQ_bu_opr_unutarSezone();

            AzurirajQ_bu_opr_izvanSezone();

            AzurirajQ_bu_opr();

            AzurirajQ_HW_bu_UnutarSezone();

            AzurirajQ_HW_bu_IzvanSezone();

            AzurirajQ_HW_bu();

            // The heat-pump energies use the same factors as the backup shares above: each takes
            // the complement (1 − k) of output plus losses.
            AzurirajQ_W_hp_UnutarSezone();

            AzurirajQ_W_hp_IzvanSezone();

            AzurirajQ_W_hp();

            AzurirajQ_H_hp_UnutarSezone();

            AzurirajQ_H_hp_IzvanSezone();

            AzurirajQ_H_hp();

            // Single-mode running hours divide the heat-pump energy just computed by the
            // interpolated outputs.
            AzurirajT_H_hp_on_sngl_unutarSezone();

            AzurirajT_H_hp_on_sngl_izvanSezone();

            AzurirajT_H_hp_on_sngl();

            AzurirajT_W_hp_on_sngl_unutarSezone();

            AzurirajT_W_hp_on_sngl_izvanSezone();

            AzurirajT_W_hp_on_sngl();

            // Total running time needs the single-mode times. It must exist before the stand-by
            // step reads T_UnutarSezone and T_IzvanSezone, which divide by it.
            AzurirajT_hp_on_tot_UnutarSezone();

            AzurirajT_hp_on_tot_IzvanSezone();

            AzurirajT_hp_on_tot();

            // Stand-by uses the seasonal shares of T, which are derived from T_hp_on_tot, so this
            // step comes after AzurirajT_hp_on_tot.
            AzurirajT_hp_stand_by();

            // Auxiliary energy needs the running and stand-by hours. The annual sums are formed
            // only after all six seasonal parts exist.
            AzurirajW_HW_gen_aux_unutarSezone();

            AzurirajW_HW_gen_aux_unutarSezone_dizalica();

            AzurirajW_HW_gen_aux_unutarSezone_regulacija();

            AzurirajW_HW_gen_aux_izvanSezone();

            AzurirajW_HW_gen_aux_izvanSezone_dizalica();

            AzurirajW_HW_gen_aux_izvanSezone_regulacija();

            AzurirajW_HW_gen_aux();

            AzurirajW_HW_gen_aux_dizalica();

            AzurirajW_HW_gen_aux_regulacija();

            AzurirajQ_HW_gen_aux_rvd_unutarSezone();

            AzurirajQ_HW_gen_aux_rvd_IzvanSezone();

            AzurirajQ_HW_gen_aux_rvd();

            // The recoverable auxiliary loss reads the annual dizalica and regulacija parts summed
            // just above.
            AzurirajQ_HW_gen_aux_ls_rbl();

            // Electric input comes last. It divides the heat-pump energies by the COP values from
            // stage one.
            AzurirajE_H_hp_in_unutarSezone();

            AzurirajE_H_hp_in_izvanSezone();

            AzurirajE_H_hp_in();

            AzurirajE_W_hp_in_UnutarSezone();

            AzurirajE_W_hp_in_IzvanSezone();

            AzurirajE_W_hp_in();
        }


        /// <summary>
        /// The recovered auxiliary energy is set to 0 in both seasons, so Q_HW_gen_aux_rvd is
        /// always 0.
        /// </summary>
        private void AzurirajQ_HW_gen_aux_rvd_unutarSezone()
        {
            this.Q_HW_gen_aux_rvd_UnutarSezone = 0;
        }


        private void AzurirajQ_HW_gen_aux_rvd_IzvanSezone()
        {
            this.Q_HW_gen_aux_rvd_IzvanSezone = 0;
        }


        private void AzurirajQ_HW_gen_aux_rvd()
        {
            this.Q_HW_gen_aux_rvd = this.Q_HW_gen_aux_rvd_UnutarSezone + this.Q_HW_gen_aux_rvd_IzvanSezone;
        }


        private void AzurirajE_W_hp_in()
        {
            this.E_W_hp_in = this.E_W_hp_in_UnutarSezone + this.E_W_hp_in_IzvanSezone;
        }


        /// <summary>
        /// Both seasons divide by the same COP_W_singl; only the heat-pump energy differs between
        /// them.
        /// </summary>
        private void AzurirajE_W_hp_in_UnutarSezone()
        {
            this.E_W_hp_in_UnutarSezone = IzracunajE_W_hp_in(this.Q_W_hp_UnutarSezone, this.COP_W_singl);
        }


        private void AzurirajE_W_hp_in_IzvanSezone()
        {
            this.E_W_hp_in_IzvanSezone = IzracunajE_W_hp_in(this.Q_W_hp_IzvanSezone, this.COP_W_singl);
        }


        /// <summary>
        /// Electric input is the heat delivered by the heat pump divided by its COP. For example,
        /// 900 kWh at COP 3 gives 300 kWh.
        /// </summary>
        private double IzracunajE_W_hp_in(double q_W_hp, double cOP_W_singl)
        {
            double result = 0.0;

            result = q_W_hp / cOP_W_singl;

            // Most Izracunaj helpers end with this guard: any result that
            // SharedGlobals.NumberIsValid rejects is stored as 0 instead.
            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void AzurirajE_H_hp_in()
        {
            this.E_H_hp_in = this.E_H_hp_in_UnutarSezone + this.E_H_hp_in_IzvanSezone;
        }


        private void AzurirajE_H_hp_in_unutarSezone()
        {
            this.E_H_hp_in_UnutarSezone = IzracunajE_H_hp_in(
                this.Q_H_hp_UnutarSezone,
                this.COP_H_singl
            );
        }


        private void AzurirajE_H_hp_in_izvanSezone()
        {
            this.E_H_hp_in_IzvanSezone = IzracunajE_H_hp_in(
                this.Q_H_hp_IzvanSezone,
                this.COP_H_singl
            );
        }


        /// <summary>
        /// The heating counterpart: Q_H_hp divided by COP_H_singl. For example, 1200 kWh at COP 4
        /// gives 300 kWh.
        /// </summary>
        private double IzracunajE_H_hp_in(double q_H_hp, double cOP_H_singl)
        {
            double result = 0.0;

            result = q_H_hp / cOP_H_singl;

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        /// <summary>
        /// Uses the annual dizalica and regulacija parts together with the owner's B_gen_aux.
        /// </summary>
        private void AzurirajQ_HW_gen_aux_ls_rbl()
        {
            this.Q_HW_gen_aux_ls_rbl = IzracunajQ_HW_gen_aux_ls_rbl(
                this.W_HW_gen_aux_dizalica,
                this.W_HW_gen_aux_regulacija,
                this.K_gen_aux_ls,
                this.DizalicaTopline.B_gen_aux
            );
        }


        private double IzracunajQ_HW_gen_aux_ls_rbl(double w_HW_gen_aux_dizalica, double w_HW_gen_aux_regulacija, double k_gen_aux_ls, double b_gen_auxp)
        {
            double result = 0.0;

            // A bin with no heating weight gets 0 here, even if the heat pump runs for hot water
            // in it.
            if (this.K_H > 0.0)
            {
                // The running part counts at k_gen_aux_ls and the stand-by part in full, both
                // reduced by (1 − b). For example, with dizalica 100, regulacija 20, k 0.2 and b
                // 0.3: 100·0.2·0.7 + 20·0.7 = 14 + 14 = 28.
                result = (w_HW_gen_aux_dizalica * k_gen_aux_ls * (1.0 - b_gen_auxp)) + (w_HW_gen_aux_regulacija * 1.0 * (1.0 - b_gen_auxp));
            }

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        /// <summary>
        /// The season's total auxiliary energy: combined power times total running hours, heating
        /// and hot-water powers times their single-mode hours, and stand-by power times stand-by
        /// hours.
        /// </summary>
        private void AzurirajW_HW_gen_aux_unutarSezone()
        {
            this.W_HW_gen_aux_unutarSezone = IzracunajW_HW_gen_aux(
                this.DizalicaTopline.P_gen_aux_HW,
                this.DizalicaTopline.P_gen_aux_H,
                this.DizalicaTopline.P_gen_aux_W,
                this.DizalicaTopline.P_gen_aux_StandBy,
                this.T_hp_on_tot_UnutarSezone,
                this.T_H_hp_on_sngl_UnutarSezone,
                this.T_W_hp_on_sngl_UnutarSezone,
                this.T_hp_stand_by_UnutarSezone
            );
        }


        /// <summary>
        /// The running part only, without stand-by. Added to the regulacija part, it equals
        /// W_HW_gen_aux_unutarSezone.
        /// </summary>
        private void AzurirajW_HW_gen_aux_unutarSezone_dizalica()
        {
            this.W_HW_gen_aux_unutarSezone_dizalica = IzracunajW_HW_gen_aux_dizalica(
                this.DizalicaTopline.P_gen_aux_HW,
                this.DizalicaTopline.P_gen_aux_H,
                this.DizalicaTopline.P_gen_aux_W,
                this.T_hp_on_tot_UnutarSezone,
                this.T_H_hp_on_sngl_UnutarSezone,
                this.T_W_hp_on_sngl_UnutarSezone
            );
        }


        /// <summary>
        /// The stand-by part only: stand-by power times stand-by hours.
        /// </summary>
        private void AzurirajW_HW_gen_aux_unutarSezone_regulacija()
        {
            this.W_HW_gen_aux_unutarSezone_regulacija = IzracunajW_HW_gen_aux_regulacija(
                this.DizalicaTopline.P_gen_aux_StandBy,
                this.T_hp_stand_by_UnutarSezone
            );
        }


        private void AzurirajW_HW_gen_aux_izvanSezone()
        {
            this.W_HW_gen_aux_izvanSezone = IzracunajW_HW_gen_aux(
                    this.DizalicaTopline.P_gen_aux_HW,
                    this.DizalicaTopline.P_gen_aux_H,
                    this.DizalicaTopline.P_gen_aux_W,
                    this.DizalicaTopline.P_gen_aux_StandBy,
                    this.T_hp_on_tot_IzvanSezone,
                    this.T_H_hp_on_sngl_IzvanSezone,
                    this.T_W_hp_on_sngl_IzvanSezone,
                    this.T_hp_stand_by_IzvanSezone
                );
        }


        private void AzurirajW_HW_gen_aux_izvanSezone_dizalica()
        {
            this.W_HW_gen_aux_izvanSezone_dizalica = IzracunajW_HW_gen_aux_dizalica(
                    this.DizalicaTopline.P_gen_aux_HW,
                    this.DizalicaTopline.P_gen_aux_H,
                    this.DizalicaTopline.P_gen_aux_W,
                    this.T_hp_on_tot_IzvanSezone,
                    this.T_H_hp_on_sngl_IzvanSezone,
                    this.T_W_hp_on_sngl_IzvanSezone
                );
        }


        private void AzurirajW_HW_gen_aux_izvanSezone_regulacija()
        {
            this.W_HW_gen_aux_izvanSezone_regulacija = IzracunajW_HW_gen_aux_regulacija(
                this.DizalicaTopline.P_gen_aux_StandBy,
                this.T_hp_stand_by_IzvanSezone
            );
        }


        private void AzurirajW_HW_gen_aux()
        {
            this.W_HW_gen_aux = this.W_HW_gen_aux_unutarSezone + this.W_HW_gen_aux_izvanSezone;
        }


        private void AzurirajW_HW_gen_aux_dizalica()
        {
            this.W_HW_gen_aux_dizalica = this.W_HW_gen_aux_unutarSezone_dizalica + this.W_HW_gen_aux_izvanSezone_dizalica;
        }


        private void AzurirajW_HW_gen_aux_regulacija()
        {
            this.W_HW_gen_aux_regulacija = this.W_HW_gen_aux_unutarSezone_regulacija + this.W_HW_gen_aux_izvanSezone_regulacija;
        }


        private double IzracunajW_HW_gen_aux(double p_gen_aux_HW, double p_gen_aux_H, double p_gen_aux_W, double p_gen_aux_stand_by, double t_gen_aux_HW, double t_gen_aux_H, double t_gen_aux_W, double t_gen_aux_stand_by)
        {
            double result = 0.0;

            // A sum of power times hours. For example, 0.1·400 + 0.05·250 + 0.05·150 + 0.02·100 =
            // 40 + 12.5 + 7.5 + 2 = 62.
            result = (p_gen_aux_HW * t_gen_aux_HW) + (p_gen_aux_H * t_gen_aux_H) + (p_gen_aux_W * t_gen_aux_W) + (p_gen_aux_stand_by * t_gen_aux_stand_by);

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private double IzracunajW_HW_gen_aux_dizalica(double p_gen_aux_HW, double p_gen_aux_H, double p_gen_aux_W, double t_gen_aux_HW, double t_gen_aux_H, double t_gen_aux_W)
        {
            double result = 0.0;

            result = (p_gen_aux_HW * t_gen_aux_HW) + (p_gen_aux_H * t_gen_aux_H) + (p_gen_aux_W * t_gen_aux_W);

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private double IzracunajW_HW_gen_aux_regulacija(double p_gen_aux_stand_by, double t_gen_aux_stand_by)
        {
            double result = 0.0;

            result = (p_gen_aux_stand_by * t_gen_aux_stand_by);

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void AzurirajT_hp_on_tot()
        {
            this.T_hp_on_tot = this.T_hp_on_tot_UnutarSezone + this.T_hp_on_tot_IzvanSezone;
        }


        /// <summary>
        /// Both seasons are capped by the full T_eff, not by a seasonal share of it.
        /// </summary>
        private void AzurirajT_hp_on_tot_UnutarSezone()
        {
            this.T_hp_on_tot_UnutarSezone = IzracunajT_hp_on_tot(
                    this.T_eff,
                    this.T_H_hp_on_sngl_UnutarSezone,
                    this.T_W_hp_on_sngl_UnutarSezone,
                    this.T_HW_hp_on_combi
                );
        }


        private void AzurirajT_hp_on_tot_IzvanSezone()
        {
            this.T_hp_on_tot_IzvanSezone = IzracunajT_hp_on_tot(
                    this.T_eff,
                    this.T_H_hp_on_sngl_IzvanSezone,
                    this.T_W_hp_on_sngl_IzvanSezone,
                    this.T_HW_hp_on_combi
                );
        }


        /// <summary>
        /// The two seasons read only values that are already set, so the order between them does
        /// not change the result.
        /// </summary>
        private void AzurirajT_hp_stand_by()
        {
            this.T_hp_stand_by_IzvanSezone = IzracunajT_hp_stand_by(
                    this.T_IzvanSezone,
                    this.T_hp_on_tot_IzvanSezone
                );
            this.T_hp_stand_by_UnutarSezone = IzracunajT_hp_stand_by(
                    this.T_UnutarSezone,
                    this.T_hp_on_tot_UnutarSezone
                );
            this.T_hp_stand_by = this.T_hp_stand_by_UnutarSezone + this.T_hp_stand_by_IzvanSezone;
        }


        private double IzracunajT_hp_on_tot(double t_eff, double t_H_hp_on_sngl, double t_W_hp_on_sngl, double t_HW_hp_on_combi)
        {
            double result = 0.0;

            result = t_H_hp_on_sngl + t_W_hp_on_sngl + t_HW_hp_on_combi;

            // Running time cannot exceed the effective window. For example, 300 h of heating plus
            // 200 h of hot water against a T_eff of 416.67 h gives 416.67 h.
            result = Math.Min(result, t_eff);

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private double IzracunajT_hp_stand_by(double t, double t_H_hp_on_tot)
        {
            double result = 0.0;

            // Stand-by is whatever is left of the seasonal duration, for example 375 − 300 = 75 h.
            // The result is not floored at 0.
            result = t - t_H_hp_on_tot;

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void AzurirajT_W_hp_on_sngl()
        {
            this.T_W_hp_on_sngl = this.T_W_hp_on_sngl_UnutarSezone + this.T_W_hp_on_sngl_IzvanSezone;
        }


        private void AzurirajT_W_hp_on_sngl_unutarSezone()
        {
            this.T_W_hp_on_sngl_UnutarSezone = IzracunajT_W_hp_on_sngl(
                    this.Q_W_hp_UnutarSezone,
                    this.Phi_W_hp_theta_sc_in_theta_sk_out
                );
        }


        private void AzurirajT_W_hp_on_sngl_izvanSezone()
        {
            this.T_W_hp_on_sngl_IzvanSezone = IzracunajT_W_hp_on_sngl(
                    this.Q_W_hp_IzvanSezone,
                    this.Phi_W_hp_theta_sc_in_theta_sk_out
                );
        }


        private double IzracunajT_W_hp_on_sngl(double q_W_hp, double phi_W_hp_theta_sc_in_theta_sk_out)
        {
            double result = 0.0;

            // The hours needed to produce the hot-water energy at Phi_W. For example, 400 kWh at 8
            // kW takes 50 h.
            result = q_W_hp / phi_W_hp_theta_sc_in_theta_sk_out;

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void AzurirajT_H_hp_on_sngl()
        {
            this.T_H_hp_on_sngl = this.T_H_hp_on_sngl_UnutarSezone + this.T_H_hp_on_sngl_IzvanSezone;
        }


        private void AzurirajT_H_hp_on_sngl_unutarSezone()
        {
            this.T_H_hp_on_sngl_UnutarSezone = IzracunajT_H_hp_on_sngl(
                    this.Q_H_hp_UnutarSezone,
                    this.Phi_H_hp_theta_sc_in_theta_sk_out
                );
        }


        private void AzurirajT_H_hp_on_sngl_izvanSezone()
        {
            this.T_H_hp_on_sngl_IzvanSezone = IzracunajT_H_hp_on_sngl(
                    this.Q_H_hp_IzvanSezone,
                    this.Phi_H_hp_theta_sc_in_theta_sk_out
                );
        }


        private double IzracunajT_H_hp_on_sngl(double q_H_hp, double phi_H_hp_theta_sc_in_theta_sk_out)
        {
            double result = 0.0;

            // The hours needed to produce the heating energy at Phi_H. For example, 840 kWh at 8
            // kW takes 105 h.
            result = q_H_hp / phi_H_hp_theta_sc_in_theta_sk_out;

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void AzurirajQ_H_hp()
        {
            this.Q_H_hp = this.Q_H_hp_UnutarSezone + this.Q_H_hp_IzvanSezone;
        }


        private void AzurirajQ_H_hp_UnutarSezone()
        {
            this.Q_H_hp_UnutarSezone = IzracunajQ_H_hp(
                    this.Q_H_gen_out_UnutarSezone,
                    this.Q_H_gen_ls_UnutarSezone,
                    this.K_H_bu_cap
                );
        }


        private void AzurirajQ_H_hp_IzvanSezone()
        {
            this.Q_H_hp_IzvanSezone = IzracunajQ_H_hp(
                    this.Q_H_gen_out_IzvanSezone,
                    this.Q_H_gen_ls_IzvanSezone,
                    this.K_H_bu_cap
                );
        }


        private double IzracunajQ_H_hp(double q_H_gen_out, double q_H_gen_ls, double k_H_bu_cap)
        {
            double result = 0.0;

            // The heat pump covers the share (1 − k_H_bu_cap) of output plus losses, and
            // IzracunajQ_bu_cap takes the rest. For valid inputs the two add up to q_H_gen_out +
            // q_H_gen_ls; for example, (1000 + 50)·0.8 = 840 and 1050·0.2 = 210.
            result = (q_H_gen_out + q_H_gen_ls) * (1 - k_H_bu_cap);

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void AzurirajQ_W_hp()
        {
            this.Q_W_hp = this.Q_W_hp_UnutarSezone + this.Q_W_hp_IzvanSezone;
        }


        private void AzurirajQ_W_hp_UnutarSezone()
        {
            this.Q_W_hp_UnutarSezone = IzracunajQ_W_hp(
                this.Q_W_gen_out_UnutarSezone,
                this.Q_W_gen_ls_UnutarSezone,
                this.K_W_bu_opr
            );
        }


        private void AzurirajQ_W_hp_IzvanSezone()
        {
            this.Q_W_hp_IzvanSezone = IzracunajQ_W_hp(
                this.Q_W_gen_out_IzvanSezone,
                this.Q_W_gen_ls_IzvanSezone,
                this.K_W_bu_opr
            );
        }


        private double IzracunajQ_W_hp(double q_W_gen_out, double q_W_gen_ls, double k_W_bu_opr)
        {
            double result = 0.0;

            // The hot-water counterpart. For example, (500 + 40)·(1 − 0.2) = 432, which leaves 108
            // for the backup heater.
            result = (q_W_gen_out + q_W_gen_ls) * (1 - k_W_bu_opr);

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void AzurirajQ_HW_bu()
        {
            this.Q_HW_bu = this.Q_HW_bu_UnutarSezone + this.Q_HW_bu_IzvanSezone;
        }


        private void AzurirajQ_HW_bu_UnutarSezone()
        {
            this.Q_HW_bu_UnutarSezone = IzracunajQ_HW_bu(
                this.Q_bu_cap_UnutarSezone,
                this.Q_bu_opr_UnutarSezone
            );
        }


        private void AzurirajQ_HW_bu_IzvanSezone()
        {
            this.Q_HW_bu_IzvanSezone = IzracunajQ_HW_bu(
                this.Q_bu_cap_IzvanSezone,
                this.Q_bu_opr_IzvanSezone
            );
        }


        private double IzracunajQ_HW_bu(double q_bu_cap, double q_bu_opr)
        {
            double result = 0.0;

            // The season's total backup heat, heating plus hot water.
            result = q_bu_cap + q_bu_opr;

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void AzurirajQ_bu_opr()
        {
            this.Q_bu_opr = this.Q_bu_opr_UnutarSezone + this.Q_bu_opr_IzvanSezone;
        }


        private void AzurirajQ_bu_opr_unutarSezone()
        {
            this.Q_bu_opr_UnutarSezone = IzracunajQ_bu_opr(
                this.K_W_bu_opr,
                this.Q_W_gen_out_UnutarSezone,
                this.Q_W_gen_ls_UnutarSezone
            );
        }


        private void AzurirajQ_bu_opr_izvanSezone()
        {
            this.Q_bu_opr_IzvanSezone = IzracunajQ_bu_opr(
                this.K_W_bu_opr,
                this.Q_W_gen_out_IzvanSezone,
                this.Q_W_gen_ls_IzvanSezone
            );
        }


        private double IzracunajQ_bu_opr(double k_W_bu_opr, double q_W_gen_out, double q_W_gen_ls)
        {
            double result = 0.0;

            // The backup share for hot water. For example, 0.2·(500 + 40) = 108.
            result = k_W_bu_opr * (q_W_gen_out + q_W_gen_ls);

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void AzurirajQ_bu_cap()
        {
            this.Q_bu_cap = this.Q_bu_cap_UnutarSezone + this.Q_bu_cap_IzvanSezone;
        }


        private void AzurirajQ_bu_cap_unutarSezone()
        {
            this.Q_bu_cap_UnutarSezone = IzracunajQ_bu_cap(
                this.K_H_bu_cap,
                this.Q_H_gen_out_UnutarSezone,
                this.Q_H_gen_ls_UnutarSezone
            );
        }


        private void AzurirajQ_bu_cap_izvanSezone()
        {
            this.Q_bu_cap_IzvanSezone = IzracunajQ_bu_cap(
                this.K_H_bu_cap,
                this.Q_H_gen_out_IzvanSezone,
                this.Q_H_gen_ls_IzvanSezone
            );
        }


        private double IzracunajQ_bu_cap(double k_H_bu_cap, double q_H_gen_out, double q_H_gen_ls)
        {
            double result = 0.0;

            // The backup share for heating: k_H_bu_cap times output plus losses.
            result = k_H_bu_cap * (q_H_gen_out + q_H_gen_ls);

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void AzurirajK_H_bu_cap(double dh_H_theta_bal_najnizi, double dh_H_theta_h_lim_najnizi, double theta_i_des_najnizi, double theta_bal_najnizi, double nk_theta_bal_najnizi, double nk_theta_h_lim_najnizi)
        {
            // This overload takes the bin's own limit records' DH_H_k values directly, not the
            // T_gr-capped DH_H_theta_h_lim.
            double dh_H_theta_h_lim = this.ValoriziraniMeteoPodatakGornjeGranice.DH_H_k;
            double dh_H_theta_l_lim = this.ValoriziraniMeteoPodatakDonjeGranice.DH_H_k;

            this.K_H_bu_cap = IzracunajK_H_bu_cap(
                this.DizalicaTopline.IdRezimRadaDTRecord,
                dh_H_theta_bal_najnizi,
                dh_H_theta_h_lim_najnizi,
                theta_i_des_najnizi,
                theta_bal_najnizi,
                nk_theta_bal_najnizi,
                nk_theta_h_lim_najnizi,
                dh_H_theta_h_lim,
                dh_H_theta_l_lim
            );
        }


        private double IzracunajK_H_bu_cap(int idRezimRadaDTRecord, double dh_H_theta_bal_najnizi, double dh_H_theta_h_lim_najnizi, double theta_i_des_najnizi, double theta_bal_najnizi, double nk_theta_bal_najnizi, double nk_theta_h_lim_najnizi, double dh_H_theta_h_lim, double dh_H_theta_l_lim)
        {
            double result = 0.0;

            // A backup share exists only when the lowest bin's balance temperature is above this
            // bin's lower limit; otherwise the result stays 0.
            if (theta_bal_najnizi > this.DonjaTemperaturnaGranica)
            {
                if (idRezimRadaDTRecord == 1)
                {
                    // For mode record 1, the lowest bin's degree hours up to its upper limit are
                    // reduced by (θi,des − θbal) times the matching hour difference. The result is
                    // divided by this bin's degree hours.
                    result = (dh_H_theta_bal_najnizi - dh_H_theta_h_lim_najnizi - ((theta_i_des_najnizi - theta_bal_najnizi) * (nk_theta_bal_najnizi - nk_theta_h_lim_najnizi))) / (dh_H_theta_h_lim - dh_H_theta_l_lim);
                }
                else
                {
                    // Other modes use the degree hours from this bin's lower limit up to the
                    // balance point, divided by this bin's degree hours. For example, (25000 −
                    // 20000)/(30000 − 20000) = 0.5.
                    result = (dh_H_theta_bal_najnizi - dh_H_theta_l_lim) / (dh_H_theta_h_lim - dh_H_theta_l_lim);
                }
            }

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        public void AzurirajK_H_bu_cap()
        {
            // Used for the first bin. It reads the owner's balance temperature, then the DH_H_k
            // and N_k of the meteo record whose upper edge matches it; the lookup is made once for
            // each value.
            double theta_bal = this.DizalicaTopline.Theta_bal;
            double dh_H_theta_l_lim = ValoriziraniMeteoPodaciCollection.Instance.FindByGornjaGranicnaTemp(theta_bal, this.DizalicaTopline).DH_H_k;
            double nk_theta_l_lim = ValoriziraniMeteoPodaciCollection.Instance.FindByGornjaGranicnaTemp(theta_bal, this.DizalicaTopline).N_k;

            this.K_H_bu_cap = IzracunajK_H_bu_cap(
                this.DizalicaTopline.IdRezimRadaDTRecord,
                theta_bal,
                this.GornjaTemperaturnaGranica,
                this.DizalicaTopline.Theta_i_des_za_K_H_bu_cap,
                this.DH_H_theta_h_lim,
                this.N_k_theta_h_lim,
                dh_H_theta_l_lim,
                nk_theta_l_lim
            );
        }


        private double IzracunajK_H_bu_cap(int idRezimRadaDTRecord, double theta_bal, double theta_h_lim, double theta_i_des, double dH_H_theta_h_lim, double nk_theta_h_lim, double dH_H_theta_bal, double nk_theta_bal)
        {
            double result = 0.0;

            // As in the other overload, there is no backup share unless θbal is above this bin's
            // lower limit.
            if (theta_bal > this.DonjaTemperaturnaGranica)
            {
                if (idRezimRadaDTRecord == 1)
                {
                    // For mode record 1: when θbal lies within the bin, the degree hours up to
                    // θbal are reduced by (θi,des − θbal)·N_k at θbal. Above the bin, the bin's
                    // own upper values are used instead. Both results are divided by the bin's
                    // upper cumulative degree hours.
                    if (theta_bal <= theta_h_lim)
                    {
                        result = ((dH_H_theta_bal) - (theta_i_des - theta_bal) * (nk_theta_bal)) / (dH_H_theta_h_lim);
                    }
                    else
                    {
                        result = ((dH_H_theta_h_lim) - (theta_i_des - theta_bal) * (nk_theta_h_lim)) / (dH_H_theta_h_lim);
                    }
                }
                else
                {
                    // Other modes take the fraction of the bin's cumulative degree hours that lies
                    // below θbal, for example 24000/30000 = 0.8. When θbal reaches the upper
                    // limit, the share is 1.
                    if (theta_bal < theta_h_lim)
                    {
                        result = (dH_H_theta_bal) / (dH_H_theta_h_lim);
                    }
                    else
                    {
                        result = 1;
                    }
                }
            }

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void AzurirajK_W_bu_opr()
        {
            this.K_W_bu_opr = IzracunajK_W_bu_opr(
                this.DizalicaTopline.Theta_w_out,
                this.DizalicaTopline.Theta_hp_opr,
                this.DizalicaTopline.Theta_w_in
            );
        }


        private double IzracunajK_W_bu_opr(double theta_w_out, double theta_hp_opr, double theta_w_in)
        {
            double result = 0.0;

            // A hot-water backup share arises only when the required outlet temperature exceeds
            // Theta_hp_opr. The share is the missing rise over the total rise: for example, outlet
            // 60, Theta_hp_opr 50 and inlet 10 give (60 − 50)/(60 − 10) = 0.2. An equal or lower
            // outlet gives 0.
            if (theta_w_out > theta_hp_opr)
            {
                result = (theta_w_out - theta_hp_opr) / (theta_w_out - theta_w_in);
            }
            else
            {
                result = 0.0;
            }

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void Azuriraj_Q_W_pl_ls()
        {
            this.Q_W_pl_ls = this.Q_W_pl_ls_UnutarSezone + this.Q_W_pl_ls_IzvanSezone;
        }


        private void Azuriraj_Q_W_pl_ls_UnutarSezone()
        {
            this.Q_W_pl_ls_UnutarSezone = IzracunajQ_W_pl_ls(
                this.DizalicaTopline.ChkIzolacijaPrimCirk_PTV,
                this.DizalicaTopline.L_W_p,
                this.T_W_hp_on_unutarSezone
            );
        }


        private void Azuriraj_Q_W_pl_ls_IzvanSezone()
        {
            this.Q_W_pl_ls_IzvanSezone = IzracunajQ_W_pl_ls(
                this.DizalicaTopline.ChkIzolacijaPrimCirk_PTV,
                this.DizalicaTopline.L_W_p,
                this.T_W_hp_on_izvanSezone
            );
        }


        private double IzracunajQ_W_pl_ls(bool chkIzolacijaPrimCirk_PTV, double l_W_p, double t_W_hp_on)
        {
            double result = 0.0;

            // The loss coefficient is 14 with insulation or 40 without, multiplied by pipe length
            // and running hours and divided by 1000. For example, insulated, 10 m and 100 h give
            // 14·10·100/1000 = 14.
            if (chkIzolacijaPrimCirk_PTV)
            {
                result = 14.0 * l_W_p * t_W_hp_on / 1000;
            }
            else
            {
                result = 40.0 * l_W_p * t_W_hp_on / 1000;
            }

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void Azuriraj_Q_H_pl_ls()
        {
            this.Q_H_pl_ls = this.Q_H_pl_ls_UnutarSezone + this.Q_H_pl_ls_IzvanSezone;
        }


        private void Azuriraj_Q_H_pl_ls_UnutarSezone()
        {
            this.Q_H_pl_ls_UnutarSezone = IzracunajQ_H_pl_ls(
                this.DizalicaTopline.ChkIzolacijaPrimCirk_grijanje,
                this.DizalicaTopline.L_H_p,
                this.T_H_hp_on_UnutarSezone
            );
        }


        private void Azuriraj_Q_H_pl_ls_IzvanSezone()
        {
            this.Q_H_pl_ls_IzvanSezone = IzracunajQ_H_pl_ls(
                this.DizalicaTopline.ChkIzolacijaPrimCirk_grijanje,
                this.DizalicaTopline.L_H_p,
                this.T_H_hp_on_IzvanSezone
            );
        }


        /// <summary>
        /// The heating counterpart, using L_H_p and the heating insulation flag. For example,
        /// uninsulated, 5 m and 200 h give 40·5·200/1000 = 40.
        /// </summary>
        private double IzracunajQ_H_pl_ls(bool chkIzolacijaPrimCirk_grijanje, double l_H_p, double t_H_hp_on)
        {
            double result = 0.0;

            if (chkIzolacijaPrimCirk_grijanje)
            {
                result = 14.0 * l_H_p * t_H_hp_on / 1000;
            }
            else
            {
                result = 40.0 * l_H_p * t_H_hp_on / 1000;
            }

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void AzurirajT_W_hp_on()
        {
            this.T_W_hp_on = this.T_W_hp_on_unutarSezone + this.T_W_hp_on_izvanSezone;
        }


        private void AzurirajT_W_hp_on_unutarSezone()
        {
            this.T_W_hp_on_unutarSezone = IzracunajT_W_hp_on(
                this.Q_W_gen_out_UnutarSezone,
                this.Q_W_st_ls_UnutarSezone,
                this.Phi_W_hp_theta_sc_in_theta_sk_out
            );
        }


        private void AzurirajT_W_hp_on_izvanSezone()
        {
            this.T_W_hp_on_izvanSezone = IzracunajT_W_hp_on(
                this.Q_W_gen_out_IzvanSezone,
                this.Q_W_st_ls_IzvanSezone,
                this.Phi_W_hp_theta_sc_in_theta_sk_out
            );
        }


        private double IzracunajT_W_hp_on(double q_W_gen_out_razreda, double q_W_st_ls, double phi_W_hp_theta_sc_in_theta_sk_out)
        {
            double result = 0.0;

            // The hours needed to cover hot-water output plus storage loss at Phi_W. For example,
            // (400 + 20)/8 = 52.5 h.
            result = (q_W_gen_out_razreda + q_W_st_ls) / phi_W_hp_theta_sc_in_theta_sk_out;

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void AzurirajT_H_hp_on()
        {
            this.T_H_hp_on = this.T_H_hp_on_UnutarSezone + this.T_H_hp_on_IzvanSezone;
        }


        private void AzurirajT_H_hp_on_UnutarSezone()
        {
            this.T_H_hp_on_UnutarSezone = IzracunajT_H_hp_on(
                this.Q_H_gen_out_UnutarSezone,
                this.Q_H_st_ls_UnutarSezone,
                this.Phi_H_hp_theta_sc_in_theta_sk_out
            );
        }


        private void AzurirajT_H_hp_on_IzvanSezone()
        {
            this.T_H_hp_on_IzvanSezone = IzracunajT_H_hp_on(
                this.Q_H_gen_out_IzvanSezone,
                this.Q_H_st_ls_IzvanSezone,
                this.Phi_H_hp_theta_sc_in_theta_sk_out
            );
        }


        private double IzracunajT_H_hp_on(double q_H_gen_out_razreda, double q_H_st_ls, double phi_H_hp_theta_sc_in_theta_sk_out)
        {
            double result = 0.0;

            // The hours needed to cover heating output plus storage loss at Phi_H. For example,
            // (1000 + 35)/8 ≈ 129.4 h.
            result = (q_H_gen_out_razreda + q_H_st_ls) / phi_H_hp_theta_sc_in_theta_sk_out;

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void AzurirajQ_W_st_ls()
        {
            this.Q_W_st_ls = this.Q_W_st_ls_UnutarSezone + this.Q_W_st_ls_IzvanSezone;
        }


        /// <summary>
        /// The in-season hot-water storage loss uses the full T, scaled by the heating days Dg of
        /// the production subsystem.
        /// </summary>
        private void AzurirajQ_W_st_ls_UnutarSezone()
        {
            this.Q_W_st_ls_UnutarSezone = IzracunajQ_W_st_ls(
                this.DizalicaTopline.U_W_st,
                this.DizalicaTopline.Theta_hp_opr,
                this.Theta_amb_avg,
                this.T,
                this.DizalicaTopline.PodsustavProizvodnje.Dg
            );
        }


        private void AzurirajQ_W_st_ls_IzvanSezone()
        {
            // The out-of-season loss uses the remaining 365 − Dg days with the same T, so the two
            // seasonal values add up to the loss over T.
            this.Q_W_st_ls_IzvanSezone = IzracunajQ_W_st_ls(
                this.DizalicaTopline.U_W_st,
                this.DizalicaTopline.Theta_hp_opr,
                this.Theta_amb_avg,
                this.T,
                (365 - this.DizalicaTopline.PodsustavProizvodnje.Dg)
            );
        }


        private double IzracunajQ_W_st_ls(double u_W_st, double theta_W_st_av, double theta_amb_avg, double t, double d)
        {
            double result = 0.0;

            // The loss over the bin duration is U times the temperature difference times t,
            // divided by 1000, then scaled by the share of days. For example, U 2, 55 and 20 °C
            // over 500 h give 35; with Dg 200 that is 35·200/365 ≈ 19.18 in season and 35·165/365
            // ≈ 15.82 out of season.
            result = u_W_st * (theta_W_st_av - theta_amb_avg) * t / 1000.0;

            result = result * d / 365.0;

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        /// <summary>
        /// Uses the storage placement id for heating, with the bin's Theta_sc as the outdoor
        /// temperature.
        /// </summary>
        private void AzurirajTheta_amb_avg()
        {
            this.Theta_amb_avg = IzracunajTheta_amb_avg(
                this.DizalicaTopline.IdSmjestajSpremnikaDG_Grijanje_Record,
                this.Theta_sc
            );
        }


        private double IzracunajTheta_amb_avg(int idSmjestajSpremnika, double theta_e)
        {
            double result = 0.0;

            // Placement ids other than 1, 2 and 3 leave the result at 0.
            switch (idSmjestajSpremnika)
            {
                // Nekondicionirani prostor
                case 1:
                    // Id 1 uses a fixed 20 °C.
                    result = 20.0;
                    break;

                // Unutar klimatizranog prostora
                case 2:
                    // Id 2 uses the point halfway between outdoor and 20 °C. For example, 0 °C
                    // gives 10 °C and −10 °C gives 5 °C.
                    result = theta_e + ((20.0 - theta_e) / 2.0);
                    break;

                // Vanjska temperatura unutar klimatiziranog prostora
                case 3:
                    // Id 3 uses the outdoor temperature itself.
                    result = theta_e;
                    break;
            }

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void AzurirajQ_H_st_ls()
        {
            this.Q_H_st_ls = this.Q_H_st_ls_UnutarSezone + this.Q_H_st_ls_IzvanSezone;
        }


        private void AzurirajQ_H_st_ls_unutarSezone()
        {
            // The flow temperature Theta_sk_out stands in as the storage temperature. K_H is
            // narrowed to float only for the k_H > 0 test.
            this.Q_H_st_ls_UnutarSezone = IzracunajQ_H_st_ls(
                this.DizalicaTopline.U_H_st,
                this.Theta_sk_out,
                this.Theta_amb_avg,
                this.T,
                (float)this.K_H
            );
        }


        /// <summary>
        /// The heating storage has no loss outside the season, so Q_H_st_ls equals the in-season
        /// value.
        /// </summary>
        private void AzurirajQ_H_st_ls_izvanSezone()
        {
            this.Q_H_st_ls_IzvanSezone = 0;
        }


        private double IzracunajQ_H_st_ls(double u_H_st, double theta_W_st_av, double theta_amb_avg, double t, float k_H)
        {
            double result = 0.0;

            // A bin with no heating weight gets no heating storage loss, and the loss is not
            // scaled by days. For example, U 1.5, 40 and 20 °C over 500 h give 1.5·20·500/1000 =
            // 15.
            if (k_H > 0)
            {
                result = u_H_st * (theta_W_st_av - theta_amb_avg) * t / 1000.0;
            }

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }



        /// <summary>
        /// Builds an empty row collection whose header text, unit and description describe output
        /// rows for the grid. Rows are added later, one per θsk.
        /// </summary>
        private RetkovniPodatakCollection CreateNewUcinak_interpoliraniCollection()
        {
            string zaglavljeRetka = "Ucinak interpolirani, θsk =";

            string jedinicaMjere = "°C";

            string opisPodatka = "Iznos učinka dizalice topline interpoliran za određenu temperaturu θsk i za zadane karakteristike dizalice topline.";

            OpisTablicnogPodatka opisHeader = new OpisTablicnogPodatka(
                    zaglavljeRetka,
                    jedinicaMjere,
                    opisPodatka
                );

            return new RetkovniPodatakCollection(
                    opisHeader
                );
        }



        /// <summary>
        /// Builds the matching empty collection for interpolated COP rows.
        /// </summary>
        private RetkovniPodatakCollection CreateNewCOP_InterpoliraniCollection()
        {
            string zaglavljeRetka = "COP Interpolirani, θsk =";

            string jedinicaMjere = "°C";

            string opisPodatka = "Iznos interpoliranog podatka COP za određenu temperaturu θsk i za zadane karakteristike dizalice topline.";

            OpisTablicnogPodatka opisHeader = new OpisTablicnogPodatka(
                    zaglavljeRetka,
                    jedinicaMjere,
                    opisPodatka
                );

            return new RetkovniPodatakCollection(
                    opisHeader
                );
        }


        private void AzurirajPhi_W_hp_theta_sc_in_theta_sk_out()
        {
            RetkovniPodatak donjaGranicaInterpolacije = DohvatiDonjuGranicuInterpolacijePhi_W_hp_theta_sc_in_theta_sk_out();

            RetkovniPodatak gornjaGranicaInterpolacije = DohvatiGornjuGranicuInterpolacijePhi_W_hp_theta_sc_in_theta_sk_out();

            // Interpolates between the first and last output rows at the owner's Theta_W_avg, not
            // at the bin's own Theta_W_avg.
            this.Phi_W_hp_theta_sc_in_theta_sk_out = this.DizalicaTopline.Interpoliraj(
                gornjaGranicaInterpolacije.Iznos,
                donjaGranicaInterpolacije.Iznos,
                gornjaGranicaInterpolacije.DefinirajucaVrijednost,
                donjaGranicaInterpolacije.DefinirajucaVrijednost,
                this.DizalicaTopline.Theta_W_avg
            );
        }


        /// <summary>
        /// Metoda vraća gornju granicu tj. posljednje interpolirano učinkovanje
        /// </summary>
        private RetkovniPodatak DohvatiGornjuGranicuInterpolacijePhi_W_hp_theta_sc_in_theta_sk_out()
        {
            // Requires at least one row. With a single row, the upper and lower bounds are the
            // same row.
            return this.InterpoliraniUcinci[this.InterpoliraniUcinci.Count - 1];
        }


        /// <summary>
        /// Metoda vraća donju granicu tj. prvo interpolirano učinkovanje
        /// </summary>
        private RetkovniPodatak DohvatiDonjuGranicuInterpolacijePhi_W_hp_theta_sc_in_theta_sk_out()
        {
            return this.InterpoliraniUcinci[0];
        }


        private void AzurirajCOP_W_singl()
        {
            // Adding 273.15 converts to Kelvin where the ratio needs absolute temperatures.
            double theta_w_out_K = this.DizalicaTopline.Theta_w_out + 273.15;

            double theta_sk_out = this.Dohvati_Theta_sk_out_standard();

            double theta_sc_in = this.Izracunaj_Theta_sc_in_standard(this.DizalicaTopline.VrstaDizaliceTopline);

            double theta_sk_out_K = this.Dohvati_Theta_sk_out_standard() + 273.15;

            double theta_w_out = this.DizalicaTopline.Theta_w_out;

            // The sink-side term uses 0.15·Theta_sc + 1.5. For example, Theta_sc 7 gives 2.55.
            double theta_sc = 0.15 * this.Theta_sc + 1.5;

            double cop_mjenjajuci = 0.0;

            // The tabulated COP comes from the characteristic at the standard source temperature
            // and the row at the standard flow temperature. If either lookup returns null,
            // cop_mjenjajuci stays 0, and so does COP_W_singl.
            KarakteristikaDT karakteristikaDtDohvacenaPrekoTheta_sc = this.DizalicaTopline.Karakteristike.FindByTheta_sc(theta_sc_in);

            if (karakteristikaDtDohvacenaPrekoTheta_sc != null)
            {
                RetkovniPodatak retkovniPodatakMjenjajuceKarakteristikeDT = karakteristikaDtDohvacenaPrekoTheta_sc.COP_mjenjajuci.FindByDefinirajucaVrijednost(theta_sk_out);

                if (retkovniPodatakMjenjajuceKarakteristikeDT != null)
                {
                    cop_mjenjajuci = retkovniPodatakMjenjajuceKarakteristikeDT.Iznos;
                }
            }

            double _COP_W_singl = 0;

            // For example, outlet 55 °C, standard flow 35 °C, source 7 °C and sink term 2.55 °C
            // give 328.15·28/(308.15·52.45) ≈ 0.569. Multiplied by a tabulated COP of 4, this
            // gives about 2.27. The product is stored without the NumberIsValid guard.
            _COP_W_singl = theta_w_out_K * (theta_sk_out - theta_sc_in) / (theta_sk_out_K * (theta_w_out - theta_sc));

            COP_W_singl = _COP_W_singl * cop_mjenjajuci;
        }



        /// <summary>
        /// Interpolates the heating COP between the first and last rows of InterpoliraniCOP at
        /// Theta_sk_out, in the same way as Phi_H.
        /// </summary>
        private void AzurirajCOP_H_singl()
        {
            // Graničnici interpolacije
            RetkovniPodatak donjaGranicaInterpolacije = DohvatiDonjuGranicuInterpolacijeCOP_H_single();

            RetkovniPodatak gornjaGranicaInterpolacije = DohvatiGornjuGranicuInterpolacijeCOP_H_single();

            // Interpolacija
            this.COP_H_singl = this.DizalicaTopline.Interpoliraj(
                    gornjaGranicaInterpolacije.Iznos,
                    donjaGranicaInterpolacije.Iznos,
                    gornjaGranicaInterpolacije.DefinirajucaVrijednost,
                    donjaGranicaInterpolacije.DefinirajucaVrijednost,
                    this.Theta_sk_out);
        }


        private RetkovniPodatak DohvatiGornjuGranicuInterpolacijeCOP_H_single()
        {
            return this.InterpoliraniCOP[this.InterpoliraniCOP.Count - 1];
        }


        /// <summary>
        /// Metoda vraća donju granicu tj. prvi interpolirani podatak COP-a dizalice topline
        /// </summary>
        private RetkovniPodatak DohvatiDonjuGranicuInterpolacijeCOP_H_single()
        {
            return this.InterpoliraniCOP[0];
        }


        /// <summary>
        /// Metoda koja ažurira vrijednosti interpoliranog COP-a za određenu vanjsku temperaturu na isparivaču 
        /// i određenu temperaturu na izlazu iz kondenzatorau skladu s ostalim veličinama razreda.
        /// </summary>
        private void AzurirajInterpoliraneCOP()
        {
            foreach (RetkovniPodatak ucinakDT in this.InterpoliraniCOP)
            {
                // Returns the two standard source temperatures that bracket Theta_sc_in: index 0
                // is the lower one and index 1 the upper one.
                double[] donjaIgornjaTemperaturnaGranicaZaInterpolacijuCOP = StandardnaRadnaTockaCollection.Instance.GetGraniceInterpolacije(
                    this.DizalicaTopline.StandardnaRadnaTocka,
                    this.Theta_sc_in
                );

                // Fetches the COP_delta_theta columns at those two source temperatures. Each
                // column holds COP rows keyed by θsk.
                StupovniPodatak donjaTemperaturnaGranicaCOP_delta_theta = this.DizalicaTopline.COP_delta_theta.FindByDefinirajucaVrijednost(donjaIgornjaTemperaturnaGranicaZaInterpolacijuCOP[0]);

                StupovniPodatak gornjaTemperaturnaGranicaCOP_delta_theta = this.DizalicaTopline.COP_delta_theta.FindByDefinirajucaVrijednost(donjaIgornjaTemperaturnaGranicaZaInterpolacijuCOP[1]);

                // In each column, the row with the same θsk as the row being filled is taken. If
                // no such row exists, the lookup gives null and reading Iznos below fails.
                RetkovniPodatak donjaInterpoliranaVrijednosCOP = donjaTemperaturnaGranicaCOP_delta_theta.RetkovniPodaci.FindByDefinirajucaVrijednost(ucinakDT.DefinirajucaVrijednost);
                RetkovniPodatak gornjaIinterpoliranaVrijednostCOP = gornjaTemperaturnaGranicaCOP_delta_theta.RetkovniPodaci.FindByDefinirajucaVrijednost(ucinakDT.DefinirajucaVrijednost);

                // Each row's COP is interpolated between the two columns at Theta_sc_in. The row
                // then holds the COP at this bin's source temperature and that row's θsk.
                ucinakDT.Iznos = this.DizalicaTopline.Interpoliraj(
                    gornjaIinterpoliranaVrijednostCOP.Iznos,
                    donjaInterpoliranaVrijednosCOP.Iznos,
                    gornjaTemperaturnaGranicaCOP_delta_theta.DefinirajucaVrijednost,
                    donjaTemperaturnaGranicaCOP_delta_theta.DefinirajucaVrijednost,
                    this.Theta_sc_in
                );
            }
        }



        private void AzurirajPhi_H_hp_theta_sc_in_theta_sk_out()
        {
            RetkovniPodatak donjaGranicaInterpolacije = DohvatiDonjuGranicuInterpolacijePhi_H_hp_theta_sc_in_theta_sk_out();

            RetkovniPodatak gornjaGranicaInterpolacije = DohvatiGornjuGranicuInterpolacijePhi_H_hp_theta_sc_in_theta_sk_out();

            // Interpolates between the lowest-θsk and highest-θsk output rows at the bin's
            // Theta_sk_out.
            this.Phi_H_hp_theta_sc_in_theta_sk_out = this.DizalicaTopline.Interpoliraj(gornjaGranicaInterpolacije.Iznos, donjaGranicaInterpolacije.Iznos, gornjaGranicaInterpolacije.DefinirajucaVrijednost, donjaGranicaInterpolacije.DefinirajucaVrijednost, this.Theta_sk_out);
        }


        /// <summary>
        /// Metoda vraća gornju granicu tj. najviše interpolirano učinkovanje
        /// </summary>
        private RetkovniPodatak DohvatiGornjuGranicuInterpolacijePhi_H_hp_theta_sc_in_theta_sk_out()
        {
            return this.InterpoliraniUcinci[this.InterpoliraniUcinci.Count - 1];
        }


        /// <summary>
        /// Metoda vraća donju granicu tj. najniže interpolirano učinkovanje
        /// </summary>
        private RetkovniPodatak DohvatiDonjuGranicuInterpolacijePhi_H_hp_theta_sc_in_theta_sk_out()
        {
            return this.InterpoliraniUcinci[0];
        }


        private void PostaviRezimRadaRazreda()
        {
            this.IdRezimRadaRazreda = OdrediRezimRadaRazreda(
                this.Theta_sc,
                this.DizalicaTopline
            );
        }


        private int OdrediRezimRadaRazreda(double theta_sc, DizalicaTopline dizalicaTopline)
        {
            int result = 0;

            // An operating temperature above the owner's T_gr gives mode id 1; all others,
            // including one exactly at T_gr, give id 2.
            if (theta_sc > dizalicaTopline.T_gr)
            {
                result = 1;
            }
            else
            {
                result = 2;
            }

            return result;
        }


        private void AzurirajInterpoliraneUcinke()
        {
            foreach (RetkovniPodatak ucinakDT in this.InterpoliraniUcinci)
            {
                double[] donjaIgornjaTemperaturnaGranicaZaInterpolacijuUcinka = StandardnaRadnaTockaCollection.Instance.GetGraniceInterpolacije(
                    this.DizalicaTopline.StandardnaRadnaTocka,
                    this.Theta_sc_in
                );

                // Looks up the characteristics at the two bracketing source temperatures. Each
                // provides output rows keyed by θsk.
                KarakteristikaDT donjaTemperaturnaGranicaKarakteristikeDT = this.DizalicaTopline.Karakteristike.FindByTheta_sc(donjaIgornjaTemperaturnaGranicaZaInterpolacijuUcinka[0]);
                KarakteristikaDT gornjaTemperaturnaGranicaKarakteristikeDT = this.DizalicaTopline.Karakteristike.FindByTheta_sc(donjaIgornjaTemperaturnaGranicaZaInterpolacijuUcinka[1]);

                RetkovniPodatak donjaInterpoliranaVrijednostUcinka_totalni = donjaTemperaturnaGranicaKarakteristikeDT.UcinciDizalice_mjenjajuci.FindByDefinirajucaVrijednost(ucinakDT.DefinirajucaVrijednost);
                RetkovniPodatak gornjaInterpoliranaVrijednostUcinka_totalni = gornjaTemperaturnaGranicaKarakteristikeDT.UcinciDizalice_mjenjajuci.FindByDefinirajucaVrijednost(ucinakDT.DefinirajucaVrijednost);

                // Each row's output is interpolated in θsc between the two characteristics and
                // evaluated at Theta_sc_in.
                ucinakDT.Iznos = this.DizalicaTopline.Interpoliraj(
                    gornjaInterpoliranaVrijednostUcinka_totalni.Iznos,
                    donjaInterpoliranaVrijednostUcinka_totalni.Iznos,
                    gornjaTemperaturnaGranicaKarakteristikeDT.Theta_sc,
                    donjaTemperaturnaGranicaKarakteristikeDT.Theta_sc,
                    this.Theta_sc_in
                );
            }
        }


        private void Azuriraj_Theta_W_avg()
        {
            this.Theta_W_avg = IzracunajTheta_W_avg(this.DizalicaTopline.Theta_hp_opr);
        }


        private double IzracunajTheta_W_avg(double theta_hp_opr)
        {
            double result = 0.0;

            // For example, a Theta_hp_opr of 50 °C gives 47.5 °C.
            result = 0.95 * theta_hp_opr;

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void Azuriraj_Theta_sk_out()
        {
            this.Theta_sk_out = Izracunaj_Theta_sk_out(
                    this.DizalicaTopline.VrstaDizaliceTopline
                );
        }


        private double Izracunaj_Theta_sk_out(VrstaDizalicaToplineRecord vrstaDizalicaToplineRecord)
        {
            double theta_sk_out = 0;

            // Whichever source-type flag is set, the same six-argument overload is called with the
            // owner's design temperatures, the bin's Theta_sc and the exponent N.
            if (vrstaDizalicaToplineRecord.ChkZrakVoda)
            {
                theta_sk_out = Izracunaj_Theta_sk_out(
                        this.DizalicaTopline.Theta_i_des,
                        this.DizalicaTopline.Theta_s_des,
                        this.DizalicaTopline.Theta_r_des,
                        this.DizalicaTopline.Theta_e_des,
                        this.Theta_sc,
                        this.DizalicaTopline.N
                    );
            }
            else if (vrstaDizalicaToplineRecord.ChkTloVoda)
            {
                theta_sk_out = Izracunaj_Theta_sk_out(
                        this.DizalicaTopline.Theta_i_des,
                        this.DizalicaTopline.Theta_s_des,
                        this.DizalicaTopline.Theta_r_des,
                        this.DizalicaTopline.Theta_e_des,
                        this.Theta_sc,
                        this.DizalicaTopline.N
                    );
            }
            else
            {
                theta_sk_out = Izracunaj_Theta_sk_out(
                        this.DizalicaTopline.Theta_i_des,
                        this.DizalicaTopline.Theta_s_des,
                        this.DizalicaTopline.Theta_r_des,
                        this.DizalicaTopline.Theta_e_des,
                        this.Theta_sc,
                        this.DizalicaTopline.N
                    );
            }

            return theta_sk_out;
        }


        private double Dohvati_Theta_sk_out_standard()
        {
            double theta_sk_out = 0;

            // Takes the entry at index 1 of either the calculated or the user-entered θsk list,
            // depending on ChkKorisnickiUnos_Ucinak_COP. The chosen list must have at least two
            // entries.
            if (!this.DizalicaTopline.ChkKorisnickiUnos_Ucinak_COP)
            {
                theta_sk_out = this.DizalicaTopline.StandardnaRadnaTocka.Theta_sk_racunanje_list[1];
            }
            else if (this.DizalicaTopline.ChkKorisnickiUnos_Ucinak_COP)
            {
                theta_sk_out = this.DizalicaTopline.StandardnaRadnaTocka.Theta_sk_unos_list[1];
            }

            return theta_sk_out;
        }


        private double Izracunaj_Theta_sk_out(double theta_i_des, double theta_s_des, double theta_r_des, double theta_e_des, double theta_e, double n)
        {
            double result = 0.0;

            // A heating curve: θi,des + half the design spread times the load ratio, plus the mean
            // design excess over room temperature times the load ratio to the power 1/n. For
            // example, 20, 55/45, −15 design and 5 outdoor with n 1.3 give a ratio of 0.4286 and
            // 20 + 2.14 + 30·0.521 ≈ 37.8 °C. When θe equals θe,des, the result is θs,des.
            double m_i = (theta_s_des - theta_r_des) / 2.0;

            double m_2 = (theta_i_des - theta_e) / (theta_i_des - theta_e_des);

            double s_2 = (theta_s_des + theta_r_des) / 2 - theta_i_des;

            double s_3 = (theta_i_des - theta_e) / (theta_i_des - theta_e_des);

            // Math.Pow returns NaN for a negative base with a non-integer exponent, which happens
            // when the outdoor temperature is above θi,des.
            double expD = Math.Pow(s_3, 1D / n);

            result = theta_i_des + m_i * m_2 + s_2 * expD;

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void Azuriraj_Theta_sc_in()
        {
            this.Theta_sc_in = Izracunaj_Theta_sc_in(this.DizalicaTopline.VrstaDizaliceTopline);
        }


        private double Izracunaj_Theta_sc_in(VrstaDizalicaToplineRecord vrstaDizalicaToplineRecord)
        {
            double theta_sc_in = 0;

            // For an air source, the source temperature is the outdoor operating temperature
            // itself.
            if (vrstaDizalicaToplineRecord.ChkZrakVoda)
            {
                theta_sc_in = this.Theta_sc;
            }
            else if (vrstaDizalicaToplineRecord.ChkTloVoda)
            {
                // For a ground source, it is 0.15·Theta_sc + 1.5. For example, −10 °C gives 0 °C
                // and 10 °C gives 3 °C.
                theta_sc_in = 0.15 * this.Theta_sc + 1.5;
            }
            else
            {
                // For any other source type, it is a fixed 10 °C.
                theta_sc_in = 10;
            }

            return theta_sc_in;
        }


        private double Izracunaj_Theta_sc_in_standard(VrstaDizalicaToplineRecord vrstaDizalicaToplineRecord)
        {
            double theta_sc_in = 0;

            if (vrstaDizalicaToplineRecord.ChkZrakVoda)
            {
                theta_sc_in = this.Theta_sc;
            }
            else if (vrstaDizalicaToplineRecord.ChkTloVoda)
            {
                // At the standard point, a ground source is taken at 0 °C instead of the formula
                // used for the actual source temperature.
                theta_sc_in = 0;
            }
            else
            {
                theta_sc_in = 10;
            }

            return theta_sc_in;
        }


        private void Azuriraj_BrojSatiIntervala()
        {
            this.BrojSatiIntervala = IzracunajBrojSatiIntevala(
                this.ValoriziraniMeteoPodatakDonjeGranice,
                this.ValoriziraniMeteoPodatakGornjeGranice
            );
        }


        private double IzracunajBrojSatiIntevala(ValoriziraniMeteoPodaciRecord valoriziraniMeteoPodatakDonjeGranice, ValoriziraniMeteoPodaciRecord valoriziraniMeteoPodatakGornjeGranice)
        {
            double result = 0.0;

            // The lower record's N_k minus its N_j is subtracted from the upper record's N_k. For
            // example, lower N_k 1000 and N_j 200 with upper N_k 1500 give 1500 − 800 = 700 h.
            double _result = valoriziraniMeteoPodatakDonjeGranice.N_k - valoriziraniMeteoPodatakDonjeGranice.N_j;

            result = valoriziraniMeteoPodatakGornjeGranice.N_k - _result;

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void Azuriraj_StupanjSateGrijanja()
        {
            // Degree hours are counted only in modes that include heating.
            if (this.RezimRadaRazreda.ChkRezimGrijanja || this.RezimRadaRazreda.ChkRezimGrijanjeiPTV)
            {
                StupanjSatiGrijanja = IzracunajStupanjSateGrijanja(
                    this.ValoriziraniMeteoPodatakDonjeGranice,
                    this.ValoriziraniMeteoPodatakGornjeGranice
                );
            }
            else
            {
                StupanjSatiGrijanja = 0.0;
            }

        }


        private double IzracunajStupanjSateGrijanja(ValoriziraniMeteoPodaciRecord valoriziraniMeteoPodatakDonjeGranica, ValoriziraniMeteoPodaciRecord valoriziraniMeteoPodatakGornjeGranice)
        {
            double result = 0.0;

            // For example, DH_H_k values of 30000 at the upper limit and 20000 at the lower limit
            // give 10000.
            result = valoriziraniMeteoPodatakGornjeGranice.DH_H_k - valoriziraniMeteoPodatakDonjeGranica.DH_H_k;

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void Azuriraj_Q_W_gen_out()
        {
            this.Q_W_gen_out = this.Q_W_gen_out_UnutarSezone + this.Q_W_gen_out_IzvanSezone;
        }


        private void Azuriraj_Q_W_gen_out_razreda_unutarSezone()
        {
            this.Q_W_gen_out_UnutarSezone = Izracunaj_Q_W_gen_out_razreda(
                    this.K_W,
                    this.DizalicaTopline.Q_W_gen_out_UnutarSezone
                );
        }


        private void Azuriraj_Q_W_gen_out_razreda_izvanSezone()
        {
            this.Q_W_gen_out_IzvanSezone = Izracunaj_Q_W_gen_out_razreda(
                    this.K_W,
                    this.DizalicaTopline.Q_W_gen_out_IzvanSezone
                );
        }


        private double Izracunaj_Q_W_gen_out_razreda(double k_W, double q_W_gen_out_tot)
        {
            // The bin's share of the owner's seasonal hot-water output. For example, 0.057·2000 =
            // 114.
            double result = k_W * q_W_gen_out_tot;

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void Azuriraj_K_W()
        {
            // The hot-water weight applies only in modes that include hot water.
            if (this.RezimRadaRazreda.ChkRezimPTV || this.RezimRadaRazreda.ChkRezimGrijanjeiPTV)
            {

                this.K_W = Izracunaj_K_W(
                        this.T,
                        this.DizalicaTopline.T_tot
                    );
            }
            else
            {
                this.K_W = 0;
            }

        }


        private double Izracunaj_K_W(double t, double t_tot)
        {
            // For example, 500 h out of a T_tot of 8760 h gives about 0.057.
            double result = t / t_tot;

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void Azuriraj_Q_H_gen_out()
        {
            this.Q_H_gen_out = this.Q_H_gen_out_UnutarSezone + this.Q_H_gen_out_IzvanSezone;
        }


        private void Azuriraj_Q_H_gen_out_razreda_unutarSezone()
        {
            this.Q_H_gen_out_UnutarSezone = Izracunaj_Q_H_gen_out_razreda(
                    this.K_H,
                    this.DizalicaTopline.Q_H_gen_out_UnutarSezone
                );
        }


        private void Azuriraj_Q_H_gen_out_razreda_izvanSezone()
        {
            this.Q_H_gen_out_IzvanSezone = Izracunaj_Q_H_gen_out_razreda(
                    this.K_H,
                    this.DizalicaTopline.Q_H_gen_out_IzvanSezone
                );
        }


        private double Izracunaj_Q_H_gen_out_razreda(double k_H, double q_H_gen_out_tot)
        {
            // The bin's share of the owner's seasonal heating output. For example, a K_H of 0.1 of
            // 15000 gives 1500.
            double result = k_H * q_H_gen_out_tot;

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void Azuriraj_T_eff()
        {
            this.T_eff = Izracunaj_T_eff(
                this.T,
                this.DizalicaTopline.T_co
            );
        }


        private double Izracunaj_T_eff(double t, double t_co)
        {
            // For example, 500 h with 4 cut-off hours per day gives 500·20/24 ≈ 416.67 h.
            double result = t * ((24.0 - t_co) / 24.0);

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void Azuriraj_T()
        {
            this.T = Izracunaj_T(
                this.N_k_theta_h_lim,
                this.N_k_theta_l_lim
            );
        }


        private double Izracunaj_T(double n_k_theta_h_lim, double n_k_theta_l_lim)
        {
            // The hours between the two cumulative counts. For example, 1500 − 1000 = 500 h.
            double result = n_k_theta_h_lim - n_k_theta_l_lim;

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void Azuriraj_K_H()
        {
            // The heating weight applies only in modes that include heating.
            if (this.RezimRadaRazreda.ChkRezimGrijanja || this.RezimRadaRazreda.ChkRezimGrijanjeiPTV)
            {
                this.K_H = Izracunaj_K_H(
                        this.DH_H_theta_h_lim,
                        this.DH_H_theta_l_lim,
                        this.DizalicaTopline.DH_H_tot
                    );
            }
            else
            {
                this.K_H = 0;
            }
        }


        private double Izracunaj_K_H(double dH_H_theta_h_lim, double dH_H_theta_l_lim, double dH_H_tot)
        {
            // For example, (30000 − 20000)/100000 = 0.1. The upper value is the T_gr-capped
            // DH_H_theta_h_lim, so a bin reaching above T_gr gets a smaller weight than its raw
            // records would give.
            double result = (dH_H_theta_h_lim - dH_H_theta_l_lim) / dH_H_tot;

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void Postavi_DH_H_theta_h_lim()
        {
            // If the upper record starts above the heating limit T_gr, the cumulative degree hours
            // are capped at the owner's T_gr record, so degree hours above T_gr do not count.
            if (this.ValoriziraniMeteoPodatakGornjeGranice.DonjaGranicaTempOkoline > this.DizalicaTopline.T_gr)
            {
                this.DH_H_theta_h_lim = this.DizalicaTopline.ValoriziraniMeteoPodaci_T_gr.DH_H_k;
            }
            else
            {
                this.DH_H_theta_h_lim = this.ValoriziraniMeteoPodatakGornjeGranice.DH_H_k;
            }
        }


        /// <summary>
        /// The lower limit's degree hours are copied without a cap.
        /// </summary>
        private void Postavi_DH_H_theta_l_lim()
        {
            this.DH_H_theta_l_lim = this.ValoriziraniMeteoPodatakDonjeGranice.DH_H_k;
        }


        /// <summary>
        /// The upper cumulative hours are copied without a cap, so T covers the whole bin even
        /// above T_gr.
        /// </summary>
        private void Postavi_N_k_theta_h_lim()
        {
            this.N_k_theta_h_lim = this.ValoriziraniMeteoPodatakGornjeGranice.N_k;
        }


        private void Postavi_N_k_theta_l_lim()
        {
            this.N_k_theta_l_lim = this.ValoriziraniMeteoPodatakDonjeGranice.N_k;
        }


        private void Azuriraj_Q_H_gen_ls()
        {
            this.Q_H_gen_ls = this.Q_H_gen_ls_UnutarSezone + this.Q_H_gen_ls_IzvanSezone;
        }


        private void Azuriraj_Q_H_gen_ls_UnutarSezone()
        {
            this.Q_H_gen_ls_UnutarSezone = Izracunaj_Q_H_gen_ls(
                this.Q_H_st_ls_UnutarSezone,
                this.Q_H_pl_ls_UnutarSezone
            );
        }


        private void Azuriraj_Q_H_gen_ls_IzvanSezone()
        {
            this.Q_H_gen_ls_IzvanSezone = Izracunaj_Q_H_gen_ls(
                this.Q_H_st_ls_IzvanSezone,
                this.Q_H_pl_ls_IzvanSezone
            );
        }


        private double Izracunaj_Q_H_gen_ls(double q_H_st_ls, double q_H_pl_ls)
        {
            // The generator loss is storage loss plus pipe loss.
            double result = q_H_st_ls + q_H_pl_ls;

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void Azuriraj_Q_W_gen_ls()
        {
            this.Q_W_gen_ls = this.Q_W_gen_ls_UnutarSezone + this.Q_W_gen_ls_IzvanSezone;
        }


        private void Azuriraj_Q_W_gen_ls_unutarSezone()
        {
            this.Q_W_gen_ls_UnutarSezone = Izracunaj_Q_W_gen_ls(
                this.Q_W_st_ls_UnutarSezone,
                this.Q_W_pl_ls_UnutarSezone
            );
        }


        private void Azuriraj_Q_W_gen_ls_izvanSezone()
        {
            this.Q_W_gen_ls_IzvanSezone = Izracunaj_Q_W_gen_ls(
                this.Q_W_st_ls_IzvanSezone,
                this.Q_W_pl_ls_IzvanSezone
            );
        }


        private double Izracunaj_Q_W_gen_ls(double q_W_st_ls, double q_W_pl_ls)
        {
            double result = q_W_st_ls + q_W_pl_ls;

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void Azuriraj_Q_HW_gen_ls()
        {
            this.Q_HW_gen_ls = this.Q_HW_gen_ls_UnutarSezone + this.Q_HW_gen_ls_IzvanSezone;
        }


        private void Azuriraj_Q_HW_gen_ls_UnutarSezone()
        {
            this.Q_HW_gen_ls_UnutarSezone = Izracunaj_Q_HW_gen_ls(
                this.Q_H_gen_ls_UnutarSezone,
                this.Q_W_gen_ls_UnutarSezone
            );
        }


        private void Azuriraj_Q_HW_gen_ls_IzvanSezone()
        {
            this.Q_HW_gen_ls_IzvanSezone = Izracunaj_Q_HW_gen_ls(
                this.Q_H_gen_ls_IzvanSezone,
                this.Q_W_gen_ls_IzvanSezone
            );
        }


        private double Izracunaj_Q_HW_gen_ls(double q_H_gen_ls, double q_W_gen_ls)
        {
            double result = q_H_gen_ls + q_W_gen_ls;

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void Azuriraj_Q_H_gen_ls_rbl()
        {
            // The recoverable pipe and storage parts are computed from the annual totals whatever
            // K_H is; only the combined total is gated.
            this.Q_H_p_ls_rbl = Izracunaj_Q_H_gen_ls_rbl(this.Q_H_pl_ls, this.DizalicaTopline.B_H_gen);
            this.Q_H_st_ls_rbl = Izracunaj_Q_H_gen_ls_rbl(this.Q_H_st_ls, this.DizalicaTopline.B_H_gen);

            if (this.K_H > 0.0)
            {
                this.Q_H_gen_ls_rbl = this.Q_H_gen_ls_rbl_UnutarSezone + this.Q_H_gen_ls_rbl_IzvanSezone;
            }
            else
            {
                this.Q_H_gen_ls_rbl = 0.0;
            }
        }


        private void Azuriraj_Q_W_gen_ls_rbl()
        {
            this.Q_W_p_ls_rbl = Izracunaj_Q_W_gen_ls_rbl(this.Q_W_pl_ls, this.DizalicaTopline.B_W_gen);
            this.Q_W_st_ls_rbl = Izracunaj_Q_W_gen_ls_rbl(this.Q_W_st_ls, this.DizalicaTopline.B_W_gen);

            // The hot-water total is summed only when K_W is positive. The seasonal parts it sums
            // are themselves 0 unless K_H is positive.
            if (this.K_W > 0.0)
            {
                this.Q_W_gen_ls_rbl = this.Q_W_gen_ls_rbl_UnutarSezone + this.Q_W_gen_ls_rbl_IzvanSezone;
            }
            else
            {
                this.Q_W_gen_ls_rbl = 0.0;
            }
        }


        private void Azuriraj_Q_HW_gen_ls_rbl()
        {
            // The combined recoverable loss is gated by K_H.
            if (this.K_H > 0.0)
            {
                this.Q_HW_gen_ls_rbl = this.Q_HW_gen_ls_rbl_UnutarSezone + this.Q_HW_gen_ls_rbl_IzvanSezone;
            }
            else
            {
                this.Q_HW_gen_ls_rbl = 0.0;
            }
        }


        private void Azuriraj_Q_HW_gen_ls_rbl_UnutarSezone()
        {
            this.Q_HW_gen_ls_rbl_UnutarSezone = Izracunaj_Q_HW_gen_ls_rbl(
                this.Q_H_gen_ls_UnutarSezone,
                this.Q_W_gen_ls_UnutarSezone,
                this.DizalicaTopline.B_H_gen,
                this.DizalicaTopline.B_W_gen
            );
        }


        private void Azuriraj_Q_HW_gen_ls_rbl_IzvanSezone()
        {
            this.Q_HW_gen_ls_rbl_IzvanSezone = Izracunaj_Q_HW_gen_ls_rbl(
                this.Q_H_gen_ls_IzvanSezone,
                this.Q_W_gen_ls_IzvanSezone,
                this.DizalicaTopline.B_H_gen,
                this.DizalicaTopline.B_W_gen
            );
        }


        private double Izracunaj_Q_HW_gen_ls_rbl(double q_H_gen_ls, double q_W_gen_ls, float b_H_gen, float b_W_gen)
        {
            double result = 0.0;

            if (this.K_H > 0.0)
            {
                // The heating and hot-water losses are each reduced by (1 − b). For example,
                // 40·0.7 + 20·0.8 = 44.
                result = q_H_gen_ls * (1f - b_H_gen) + q_W_gen_ls * (1f - b_W_gen);
            }

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void Azuriraj_Q_H_gen_ls_rbl_UnutarSezone()
        {
            this.Q_H_gen_ls_rbl_UnutarSezone = Izracunaj_Q_H_gen_ls_rbl(
                this.Q_H_gen_ls_UnutarSezone,
                this.DizalicaTopline.B_H_gen
            );
        }


        private void Azuriraj_Q_H_gen_ls_rbl_IzvanSezone()
        {
            this.Q_H_gen_ls_rbl_IzvanSezone = Izracunaj_Q_H_gen_ls_rbl(
                this.Q_H_gen_ls_IzvanSezone,
                this.DizalicaTopline.B_H_gen
            );
        }


        private double Izracunaj_Q_H_gen_ls_rbl(double q_H_gen_ls, float b_H_gen)
        {
            double result = 0.0;

            if (this.K_H > 0.0)
            {
                // For example, 50 with b 0.3 gives 35.
                result = q_H_gen_ls * (1f - b_H_gen);
            }

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        private void Azuriraj_Q_W_gen_ls_rbl_UnutarSezone()
        {
            this.Q_W_gen_ls_rbl_UnutarSezone = Izracunaj_Q_W_gen_ls_rbl(
                this.Q_W_gen_ls_UnutarSezone,
                this.DizalicaTopline.B_W_gen
            );
        }


        private void Azuriraj_Q_W_gen_ls_rbl_IzvanSezone()
        {
            this.Q_W_gen_ls_rbl_IzvanSezone = Izracunaj_Q_W_gen_ls_rbl(
                this.Q_W_gen_ls_IzvanSezone,
                this.DizalicaTopline.B_W_gen
            );
        }


        private double Izracunaj_Q_W_gen_ls_rbl(double q_W_gen_ls, float b_W_gen)
        {
            double result = 0.0;

            // This helper is gated by K_H like the heating one, so a bin with no heating weight
            // gets 0 here whatever b_W_gen is.
            if (this.K_H > 0.0)
            {
                result = q_W_gen_ls * (1f - b_W_gen);
            }

            if (!SharedGlobals.NumberIsValid(result))
            {
                result = 0.0;
            }

            return result;
        }


        public void DefinirajTemperaturuInterpoliranogUcinka(double theta_sk)
        {
            // Adds one row keyed by θsk; its value is filled in by the next interpolation run.
            this.InterpoliraniUcinci.DodajDefinirajucuVrijednost(theta_sk);
        }


        public void DefinirajTemperaturuInterpoliranogCOP(double theta_sk)
        {
            this.InterpoliraniCOP.DodajDefinirajucuVrijednost(theta_sk);
        }


        public void DefinirajInterpoliraniCOP(DizalicaTopline dizalicaTopline)
        {
            // The θsk list depends on whether output and COP are user-entered. One row is added
            // for each entry in that list.
            List<double> temperatureTheta_sk = dizalicaTopline.StandardnaRadnaTocka.GetTheta_sk_list(this.DizalicaTopline.ChkKorisnickiUnos_Ucinak_COP);

            foreach (double theta_sk in temperatureTheta_sk)
            {
                DefinirajTemperaturuInterpoliranogCOP(theta_sk);
            }
        }


        public void DefinirajInterpoliraneUcinke(DizalicaTopline dizalicaTopline)
        {
            // Adds one output row for each θsk, taken from the same list as the COP rows, so both
            // collections share the same keys.
            List<double> temperatureTheta_sk = dizalicaTopline.StandardnaRadnaTocka.GetTheta_sk_list(this.DizalicaTopline.ChkKorisnickiUnos_Ucinak_COP);

            foreach (double theta_sk in temperatureTheta_sk)
            {
                DefinirajTemperaturuInterpoliranogUcinka(theta_sk);
            }
        }
        #endregion Methods

        #region HandlePropertyVisibility

        /// <summary>
        /// Procedura u property gridu omogućava kontrolu Read Only i Hide atributa za 
        /// svojstva RazredaTemperaturnihPodataka u overrideu "uPravilima konteksta objekta" preko 
        /// svojstva "isReadOnly" i "isHidden".
        /// NAPOMENA!!!: Read only svojstvo i svojstvo sakriveno nije fiksno postajuće kao npr Browsable i ReadOnly atribut
        /// za koja pripadaju pripadajućim propertyima tj. fieldovima.
        /// </summary>
        public void HandlePropertiesVisibility()
        {
            //primjenjivanje pravila svojstava
            this.EditAttribute<bool>("StrDonjaTemperaturnaGranica", "isReadOnly", !this.ChkUredivBin);
            // Marks both limit fields and Theta_sc read-only in the grid unless the owner allows
            // bin editing. The flags are set on every call, so they follow the current
            // KorisnickiUnos_Binova.
            this.EditAttribute<bool>("StrGornjaTemperaturnaGranica", "isReadOnly", !this.ChkUredivBin);
            this.EditAttribute<bool>("StrTheta_sc", "isReadOnly", !this.ChkUredivBin);
        }

        #endregion HandlePropertyVisibility

        //Required for calculation purposes -- CENTRALNO UPRAVLJANJE PREKO MULTI-EVENTA
        #region ProracunChange i TChanged Event

        /// <summary>
        /// Definira događaj/signal da se promijenio bilo koji parametar proračuna DT za neki razred TemperaturnihPodataka 
        /// </summary>
        public event EventHandler ProracunChange;
        private void OnProracunChange()
        {
            // All five gates must hold: a handler is attached, an internal edit is in progress,
            // global events are on, the application is not shutting down, and no iterative
            // calculation is running. An edit through a Str* property raises the event; setters
            // run while the flag is cleared do not.
            if (this.ProracunChange != null &&
                    this.ChkTrajeUnutarnjePostavljanje &&
                    SharedGlobals.Instance.GlobalEventsFlag &&
                    SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ShuttingDown &&
                    !TermotehnickiSustav.PokrenutIterativniProracun
                )
            {
                this.ProracunChange(this, null);
            }
        }

        public event EventHandler ProracunChanged;
        private void OnProracunChanged()
        {
            // Uses the same gates as ProracunChange. It is reached through Razredi_ProracunChange,
            // so both events fire for a single edit.
            if (this.ProracunChanged != null &&
                    this.ChkTrajeUnutarnjePostavljanje &&
                    SharedGlobals.Instance.GlobalEventsFlag &&
                    SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ShuttingDown &&
                    !TermotehnickiSustav.PokrenutIterativniProracun
            )
            {
                this.ProracunChanged(this, null);
            }
        }

        public event EventHandler TChanged;
        private void OnTChanged()
        {
            // Uses the same gates again. T is set by Azuriraj_T, so TChanged fires only if T
            // changes while an internal edit is flagged.
            if (this.TChanged != null &&
                    this.ChkTrajeUnutarnjePostavljanje &&
                    SharedGlobals.Instance.GlobalEventsFlag &&
                    SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ShuttingDown &&
                    !TermotehnickiSustav.PokrenutIterativniProracun
            )
            {
                this.TChanged(this, null);
            }
        }

        /// <summary>
        /// Procedura koja signal o izmjeni parametara razreda prosljeđuje dalje preko događaja ProracunChanged.
        /// </summary>
        private void Razredi_ProracunChange(object sender, EventArgs e)
        {
            // Forwards the event without checking the sender; OnProracunChanged evaluates its
            // gates again.
            this.OnProracunChanged();
        }

        #endregion ProracunChange i TChanged Event

        #region cmbRezimRadaRazreda COMBO box

        /// <summary>
        /// Datoteka koja definira ponašanje cmb cmbRezimRadaRazreda u property gridu.
        /// </summary>
        internal class cmbRezimRadaRazreda : StringConverter
        {
            public cmbRezimRadaRazreda() : base()
            {
            }

            /// <summary>
            /// Definapuna ponuda u comboboxu nije moguća, samo se između ponuđenog bira.
            /// </summary>
            /// <param name="context"></param>
            /// <returns></returns>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                // Only the listed values can be chosen; free text is not accepted.
                return true;
            }

            /// <summary>
            /// Definira se ponuda VrstaDizaliceTopline  podataka.
            /// </summary>
            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The mode names come from the Naziv column of
                // RezimRadaRazredaTempPodatakaCollection, keyed by Id.
                string[] rezimiRadaRazreda = RezimRadaRazredaTempPodatakaCollection.Instance.GetIdentifiedColumn<RezimRadaRazredaTempPodatakaRecord>("Naziv", "Id");
                return new TypeConverter.StandardValuesCollection(rezimiRadaRazreda);
            }

            /// <summary>
            /// rizvija se padajući izbornik na RezimRadaRazreda svojstvu
            /// </summary>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                // Returning true makes the grid offer a drop-down for the property.
                return true;
            }
        }

        #endregion cmbRezimRadaRazreda COMBO box

        #region RazredTempPodatakaConverter

        internal class RazredTempPodatakaConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
            {
                // Only conversion of a bin to string is customised; every other target goes to
                // ExpandableObjectConverter.
                if (destType == typeof(string) && value is RazredTemperaturnihPodataka)
                {
                    RazredTemperaturnihPodataka razred = value as RazredTemperaturnihPodataka;
                    System.Text.StringBuilder result = new System.Text.StringBuilder();

                    result.Append("Režim: ");
                    result.Append(razred.StrRezimRadaSkraceno);
                    return result.ToString();
                }
                return base.ConvertTo(context, culture, value, destType);
            }
        }

        #endregion RazredRazredTemperaturnihPodataka

        #region FormEditor Editor atribut

        /// <summary>
        /// FormEditor definira property grid editor bez vlastitog načina uređivanja vrijednosti.
        /// </summary>
        public class FormEditor : UITypeEditor
        {
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                // None means the grid shows no button or drop-down for properties that use this
                // editor.
                return UITypeEditorEditStyle.None;
            }

            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                // Editing falls back to the base behaviour, which returns the value unchanged.
                return base.EditValue(context, provider, value);
            }
        }

        #endregion FormEditor Editor atribut
    }
}
