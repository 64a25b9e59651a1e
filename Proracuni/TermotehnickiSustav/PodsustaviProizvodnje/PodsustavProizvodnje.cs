/*
 * Models the generation stage of a heating or hot water system. It owns collections of boilers,
 * heat pumps, solar systems, direct-fired tanks, electric flow heaters, cogeneration units and
 * district heating, and runs a monthly energy balance over them. AzurirajProracun starts from the
 * outlet demand and passes the remaining demand through each kind of generator in a fixed order.
 * It splits what is left among the boilers by nominal power or by priority, then sums losses,
 * auxiliary energy, recoverable parts and delivered energy per energy carrier. Every monthly
 * quantity is a 12-element array indexed 0 to 11, and each step reads fields that earlier steps
 * filled. The object keeps a database row in step with itself, and it turns collection and setting
 * changes into calculation events that are held back while a project opens, while global events
 * are off, or while an iterative calculation runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.ComponentModel;

using Raz = Proracuni.TermotehnickiSustav.PodsustaviRazvoda;
using RazPTV = Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;
using Gen = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori;
using DGASpremnik = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.DGASpremnik;
using SolarniSustav = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav;
using Kogeneracija = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija;
using DaljinskoGrijanje = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje;
using DizaliceTopline = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline;
using Spremnici = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje
{
    /// <summary>
    /// CorrespondingTable, ObjectName, InitializeErrorList and CheckObjectValidity come from
    /// Basics.Logika. The two interfaces tie the object to its own table row and to the
    /// Dispose(object) cleanup further down.
    /// </summary>
    public class PodsustavProizvodnje : Basics.Logika, Basics.IUnsubscribe, Basics.IDatabaseObject
    {
        #region Privatne članske varijable (polja)

        private const double OZNAKA_NEISPRAVNOG_PODATKA = 0.0;
        /// <summary>
        /// These are purpose codes passed as namjenaEnergije to IzracunajQ_gen_inZaSveEnergente and
        /// its helpers. The totals step calls it with SLUZI_ZA_PTV for the hot water input and with
        /// SLUZI_ZA_GRIJANJE_I_PTV for the combined input. Any value outside 1 to 3 makes the
        /// switch statements add nothing.
        /// </summary>
        private const int SLUZI_ZA_GRIJANJE = 1;
        private const int SLUZI_ZA_PTV = 2;
        private const int SLUZI_ZA_GRIJANJE_I_PTV = 3;

        /// <summary>
        /// These are property grid category names. Their numeric prefixes keep the categories in
        /// this order when the grid sorts them by name.
        /// </summary>
        private const string catOsnovniPodaci = "01. Osnovni podaci";
        private const string catGeneratori = "02. Generatori";
        private const string catIzlazEnrgPodsPro = "03. Izlazne energije iz podsustava proizvodnje";
        private const string catToplGub = "04. Proračun toplinskih gubitaka";
        private const string catProracunPomEnergija = "05. Proračun pomoćnih energija";
        private const string catUlazEnrg = "06. Ulazne energije u podsustav proizvodnje";

        /// <summary>
        /// The calculation and Dispose paths in this class read these through their properties.
        /// BrojKotlova is the one member that reads _kotlovi directly, so it can report 0 without
        /// creating the collection.
        /// </summary>
        private Gen.Kotlovi.Kotao_Collection _kotlovi = null;
        private DizaliceTopline.DizaliceToplineCollection _dizaliceTopline = null;
        private Gen.SolarniSustav.SolarniSustav_Collection _solarniSustavi = null;
        private Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric_Collection _direktnoGrijaniSpremnici = null;
        private Gen.Kotlovi.ElektricniProtocniZagrijacVode_Collection _elektricniProtocniZagrijaciVode = null;
        private Gen.Kogeneracija.Kogeneracija_Collection _kogeneracije = null;
        private DaljinskoGrijanje.DaljinskoGrijanje_Collection _daljinskaGrijanja = null;

        /// <summary>
        /// This is the stored boiler priority setting, read as a flag by
        /// ChkZadaniKotloviSPrioritetom. With 0, the boiler load is shared by nominal power. Any
        /// other value walks the boilers in priority order, each limited by its monthly capacity.
        /// </summary>
        private int _zadaniKotloviSPrioritetom = 0;

        /// <summary>
        /// This is the row id. The two creating constructors take it from GetLastInsertedId, and
        /// the loading constructors take it from the row.
        /// </summary>
        private int _id = 0;
        /// <summary>
        /// Which links are set depends on the constructor. The heating constructor sets the heating
        /// system and heating distribution and may set the hot water distribution. The hot water
        /// constructor sets only the hot water links. TermotehnickiSustav, Dg and Naziv decide
        /// between the two by checking the heating system first.
        /// </summary>
        private SustavGrijanja _sustavGrijanja;
        private SustavPripremePTV _sustavPripremePTV = null;
        private Raz.PodsustavRazvoda _podsustavRazvoda;
        private RazPTV.PodsustavRazvodaPTV _podsustavRazvodaPTV = null;


        /// <summary>
        /// An empty value means no name was entered. The Naziv getter then shows a generated name,
        /// while the empty string is what stays stored.
        /// </summary>
        private string _naziv = "";

        /// <summary>
        /// This holds the recoverable environmental losses per month, summed over all generators.
        /// It is one of the three parts that Azuriraj_Q_HW_gen_ls_rbl splits between heating and
        /// hot water.
        /// </summary>
        private double[] _Q_HW_gen_ls_env_rbl_m = new double[12];
        /// <summary>
        /// These are the recoverable losses after the split. HW is the undivided total, and H and W
        /// are the shares by outlet demand. All three are recomputed on every full calculation.
        /// </summary>
        private double[] _Q_HW_gen_ls_rbl_m = new double[12];
        private double[] _Q_H_gen_ls_rbl_m = new double[12];
        private double[] _Q_W_gen_ls_rbl_m = new double[12];

        /// <summary>
        /// This holds hot water recoverable losses in the cooling variant, which keeps the whole
        /// environmental loss and scales only the pump and solar parts.
        /// </summary>
        private double[] _Q_W_gen_ls_rbl_m_zaHladjenje = new double[12];

        /// <summary>
        /// This holds recoverable pump losses per month from boilers and direct-fired tanks, plus
        /// the weighted heat pump values.
        /// </summary>
        private double[] _q_p_ls_rbl_m = new double[12];

        /// <summary>
        /// This holds recoverable auxiliary energy per month. The HW value is always the sum of the
        /// H and W values below it.
        /// </summary>
        private double[] _Q_HW_gen_aux_rbl_m = new double[12];

        private double[] _Q_H_gen_aux_rbl_m = new double[12];

        private double[] _Q_W_gen_aux_rbl_m = new double[12];

        /// <summary>
        /// This holds total auxiliary electricity per month from boilers, direct-fired tanks, heat
        /// pumps and solar systems. District heating and cogeneration do not contribute to it.
        /// </summary>
        private double[] _W_HW_gen_aux_m = new double[12];

        /// <summary>
        /// These are generator losses per month summed over all carriers, with heat pump losses
        /// included, for display.
        /// </summary>
        private double[] _Q_HW_gen_ls_m = new double[12];

        /// <summary>
        /// This is recovered auxiliary energy per month summed over all carriers, with heat pump
        /// values included, for display.
        /// </summary>
        private double[] _Q_HW_gen_aux_rvd_m = new double[12];

        /// <summary>
        /// This holds delivered energy per month. The first array is for hot water only, and the
        /// second is for heating and hot water together.
        /// </summary>
        private double[] _q_W_gen_in_m = new double[12];
        private double[] _q_HW_gen_in_m = new double[12];

        /// <summary>
        /// These are the outlet demand inputs. The Sobni and GVIK parts are added into
        /// Q_H_gen_out_m at the start of each calculation, and the HW array holds the month's H
        /// plus W.
        /// </summary>
        private double[] _Q_H_gen_out_Sobni = new double[12];
        private double[] _Q_H_gen_out_GVIK = new double[12];
        private double[] _Q_H_gen_out_m = new double[12];
        private double[] _Q_W_gen_out_m = new double[12];
        private double[] _Q_HW_gen_out_m = new double[12];

        /// <summary>
        /// These are remaining-demand arrays handed from one generator block to the next during
        /// AzurirajProracun. After the last block, the annual sums below are taken from them.
        /// </summary>
        private double[] _Q_H_gnr_out_m = new double[12];
        private double _q_H_gnr_out_a = 0.0;

        private double[] _Q_W_gnr_out_m = new double[12];
        private double _Q_W_gnr_out_a = 0.0;

        private double[] _Q_HW_gnr_out_m = new double[12];
        private double _Q_HW_gnr_out_a = 0.0;

        #endregion

        #region Konstruktori

        /// <summary>
        /// Creates a new subsystem for a heating system. The hot water distribution link is
        /// optional and stays null when it is left out.
        /// </summary>
        public PodsustavProizvodnje(SustavGrijanja sustavGrijanja, Raz.PodsustavRazvoda podsustavRazvoda, RazPTV.PodsustavRazvodaPTV podsustavRazvodaPTV = null)
        {
            // SetupFields runs first because it sets CorrespondingTable and the empty name, and
            // the insert below is built from this object. The three links are assigned before that
            // insert is built.
            this.SetupFields();
            _sustavGrijanja = sustavGrijanja;
            _podsustavRazvoda = podsustavRazvoda;
            _podsustavRazvodaPTV = podsustavRazvodaPTV;

            // A row is inserted as soon as the object is created, and the database-assigned id is
            // read back right away. This relies on no other insert happening in between.
            string sqlInsert = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(sqlInsert);
            _id = DataBase.ManageDB.GetLastInsertedId();

            // Events are attached only after the id is known. The error list is then set up, and
            // the new object is checked.
            this.SubscribeEvents();
            this.InitializeErrorList();
            this.CheckObjectValidity();
        }

        /// <summary>
        /// Creates a subsystem that serves only a hot water system. The heating links are set to
        /// null, so TermotehnickiSustav and Dg fall back to the hot water system.
        /// </summary>
        public PodsustavProizvodnje(SustavPripremePTV sustavPripremePTV, RazPTV.PodsustavRazvodaPTV podsustavRazvodaPTV)
        {
            this.SetupFields();
            _sustavGrijanja = null;
            _podsustavRazvoda = null;
            _sustavPripremePTV = sustavPripremePTV;
            _podsustavRazvodaPTV = podsustavRazvodaPTV;


            // This is the same insert and id read-back sequence as in the heating constructor.
            string sqlInsert = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(sqlInsert);
            _id = DataBase.ManageDB.GetLastInsertedId();

            this.SubscribeEvents();
            this.InitializeErrorList();
            this.CheckObjectValidity();
        }

        /// <summary>
        /// Loads an existing subsystem by its row id.
        /// </summary>
        public PodsustavProizvodnje(int Id)
        {
            this.SetupFields();

            // If no row has this Id, the fields keep their SetupFields defaults. The validity
            // check is not run on this path.
            DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM " + this.CorrespondingTable + " WHERE Id = '" + Id + "'");
            if (dr.Read())
                this.FillObject(dr);
            // The reader is closed here whether or not a row was found.
            dr.Close();

            // SubscribeEvents runs only after loading, so the object's own ProracunChange handler
            // is not attached while the fields are being filled.
            this.SubscribeEvents();
            this.InitializeErrorList();
        }

        /// <summary>
        /// Builds the object from a reader that the caller has already positioned on a row. The
        /// reader is neither advanced nor closed here, so it stays under the caller's control.
        /// </summary>
        public PodsustavProizvodnje(DbDataReader dr)
        {
            this.SetupFields();
            this.FillObject(dr);

            this.SubscribeEvents();
            this.InitializeErrorList();
        }

        #endregion

        #region Implementacija članova isnterface-a IDatabaseObject

        private void FillObject(DbDataReader dr)
        {
            try
            {
                // Copies the current reader row into this object through
                // Basics.Logika.InitializeObject. The catch rethrows with a bare throw, so the
                // original stack trace is kept.
                Basics.Logika.InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion Implementacija članova isnterface-a IDatabaseObject

        #region Implementacija članova isnterface-a IUnsubscribe

        /// <summary>
        /// Collection events are switched off during removal, so that each removal does not start a
        /// recalculation. The database row is deleted last.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            //Unsubscribe evente objekta koji se briše
            this.UnsubscribeEvents();

            //Isključi događaje vezane uz promjenu svojstava pojedinih kotlova
            this.Kotlovi.IskljuciSveDogadjaje();

            //Iteriranje kroz kotlove podsustava proizvodnje.
            int vel = this.Kotlovi.Count;
            for (int i = 0; i < vel; i++)
            {
                this.Kotlovi.Remove(this.Kotlovi[i]);
            }

            //Uključi događaje vezane uz promjenu svojstava pojedinih kotlova
            this.Kotlovi.UkljuciSveDogadjaje();

            //Isključi događaje vezane uz promjenu svojstava pojedinih elektro zagrijaca
            this.ElektricniProtocniZagrijaciVode.IskljuciSveDogadjaje();

            //Iteriranje kroz električne protočne zagrijače podsustava proizvodnje.
            vel = this.ElektricniProtocniZagrijaciVode.Count;
            for (int i = 0; i < vel; i++)
            {
                this.ElektricniProtocniZagrijaciVode.Remove(this.ElektricniProtocniZagrijaciVode[i]);
            }

            //Uključi događaje vezane uz promjenu svojstava pojedinih elektro zagrijaca
            this.ElektricniProtocniZagrijaciVode.UkljuciSveDogadjaje();

            //Isključi događaje vezane uz promjenu svojstava pojedinih dgas
            this.DGASpremnici.IskljuciSveDogadjaje();

            //Iteriranje kroz dgas podsustava proizvodnje.
            vel = this.DGASpremnici.Count;
            for (int i = 0; i < vel; i++)
            {
                this.DGASpremnici.Remove(this.DGASpremnici[i]);
            }

            //Uključi događaje vezane uz promjenu svojstava pojedinih dgas
            this.DGASpremnici.UkljuciSveDogadjaje();

            //Isključi događaje vezane uz promjenu svojstava pojedinih solarna
            this.SolarniSustavi.IskljuciSveDogadjaje();

            //Iteriranje kroz solarne sustave podsustava proizvodnje.
            vel = this.SolarniSustavi.Count;
            for (int i = 0; i < vel; i++)
            {
                this.SolarniSustavi.Remove(this.SolarniSustavi[i]);
            }

            //Uključi događaje vezane uz promjenu svojstava pojedinih solarna
            this.SolarniSustavi.UkljuciSveDogadjaje();

            //Isključi događaje vezane uz promjenu svojstava pojedinih dizalica topline
            this.DizaliceTopline.IskljuciSveDogadjaje();

            //Iteriranje kroz dizalice topline podsustava proizvodnje.
            vel = this.DizaliceTopline.Count;
            for (int i = 0; i < vel; i++)
            {
                this.DizaliceTopline.Remove(this.DizaliceTopline[i]);
            }

            //Uključi događaje vezane uz promjenu svojstava pojedinih dizalica topline
            this.DizaliceTopline.UkljuciSveDogadjaje();

            //Isključi događaje vezane uz promjenu svojstava pojedinih daljinskih grijanja
            this.DaljinskaGrijanja.IskljuciSveDogadjaje();

            //Iteriranje kroz daljinske grijana podsustava proizvodnje.
            vel = this.DaljinskaGrijanja.Count;
            for (int i = 0; i < vel; i++)
            {
                this.DaljinskaGrijanja.Remove(this.DaljinskaGrijanja[i]);
            }

            //Uključi događaje vezane uz promjenu svojstava daljinskih grijanja
            this.DaljinskaGrijanja.UkljuciSveDogadjaje();

            //Isključi događaje vezane uz promjenu svojstava pojedinih kogeneracija
            this.Kogeneracije.IskljuciSveDogadjaje();

            //Iteriranje kroz kogeneracije podsustava proizvodnje.
            vel = this.Kogeneracije.Count;
            for (int i = 0; i < vel; i++)
            {
                this.Kogeneracije.Remove(this.Kogeneracije[i]);
            }

            //Uključi događaje vezane uz promjenu svojstava pojedinih kogeneracija
            this.Kogeneracije.UkljuciSveDogadjaje();


            // The delete statement is built from objectToDispose, not from this, and it runs only
            // after every generator collection has been emptied.
            DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        #endregion Implementacija članova isnterface-a IUnsubscribe

        #region Protected metode

        protected virtual void SetupFields()
        {
            // Every constructor calls this first. An override runs before the derived constructor
            // body, so it must not depend on state set there. CorrespondingTable must be correct
            // before any insert or select.
            this.CorrespondingTable = "V3_GrijanjePodsustaviProizvodnje";
            _naziv = "";
        }

        #endregion

        #region Virtual metode

        protected virtual void SubscribeEvents()
        {
            // This links the private ProracunChange event to PodsustavProizvodnje_ProracunChange,
            // which raises the public ProracunChanged. Without it, changes reported through
            // OnProracunChange would not reach outside listeners.
            this.ProracunChange += new EventHandler(PodsustavProizvodnje_ProracunChange);
        }

        public virtual void UnsubscribeEvents()
        {
            // Removing a newly created delegate works because delegates compare equal when their
            // target and method match. This undoes exactly the subscription made in
            // SubscribeEvents.
            this.ProracunChange -= new EventHandler(PodsustavProizvodnje_ProracunChange);
        }

        #endregion


        /// <summary>
        /// Runs the whole monthly balance. The order matters: each generator block below overwrites
        /// or reduces Q_H/Q_W_gnr_out_m, so every later block sees what the earlier ones left.
        /// Boilers run last and take whatever demand remains.
        /// </summary>
        public void AzurirajProracun()
        {
            // The heating outlet demand is rebuilt from its two inputs first, because the loop
            // below copies it into the remaining-demand arrays.
            this.Azuriraj_Q_H_gen_out();

            //Izračun ukupnih energija koje isporučuju svi generatori
            for (int i = 0; i < 12; i++)
            {
                // The gnr arrays start equal to the demand at the generator outlet. Each generator
                // block then replaces or reduces them in place.
                this.Q_HW_gen_out_m[i] = this.Q_H_gen_out_m[i] + this.Q_W_gen_out_m[i];

                this.Q_H_gnr_out_m[i] = this.Q_H_gen_out_m[i];
                this.Q_W_gnr_out_m[i] = this.Q_W_gen_out_m[i];
                this.Q_HW_gnr_out_m[i] = this.Q_HW_gen_out_m[i];
            }

            //Pozivanje proračuna solarnog sustava
            if (this.SolarniSustavi.Count != 0)
            {
                // Each generator block runs only when its collection is not empty. When a kind of
                // generator is absent, the remaining demand passes to the next block unchanged.
                this.AzurirajProracunSolarnogSustava();
            }

            //Pozivanje proračuna dizalice topline
            if (this.DizaliceTopline.Count != 0)
            {
                // Heat pumps assign new values to the remaining-demand arrays instead of reducing
                // them, so any values an earlier block left there are replaced.
                this.AzurirajProracunDizalicaTopline();
            }

            //Pozivanje proračuna kogeneracije
            if (this.Kogeneracije.Count != 0)
            {
                // Cogeneration also assigns the arrays, from its annual backup values weighted by
                // month.
                this.AzurirajProracunKogeneracija();
            }

            //Pozivanje proračuna daljinskih grijanja
            if (this.DaljinskaGrijanja.Count != 0)
            {
                // District heating assigns the arrays from its units' monthly backup values.
                this.AzurirajProracunDaljinskaGrijanja();
            }

            //Pozivanje proračuna DGA spremnika
            if (this.DGASpremnici.Count != 0)
            {
                // Direct-fired tanks are recalculated here but leave the remaining-demand arrays
                // as they are.
                this.AzurirajProracunDGASpremnika();
            }

            //Pozivanje proračuna protočnih zagrijača vode
            if (this.ElektricniProtocniZagrijaciVode.Count != 0)
            {
                // Electric flow heaters take the remaining hot water demand and then set it to
                // zero, so any boilers after them carry heating only.
                this.AzurirajProracunElektricnihProtocnihZagrijaca();
            }

            if (this.Kotlovi.Count != 0)
            {
                // Boiler T_ci_m must be refreshed before AzurirajProracunKotlova, because the
                // priority split caps each boiler at Fi_Pn * T_ci_m.
                this.Azuriraj_T_ci();

                //Pozivanje proračuna kotlova
                this.AzurirajProracunKotlova();
            }

            // The totals read the per-generator results, so they must be computed only after every
            // generator block above has run.
            this.AzurirajProracunPodsustavaProizvodnje();
            // Grid visibility depends on the collection sizes, so it is refreshed after every full
            // calculation.
            this.HandlePropertiesVisibility();
        }
        #region Metode koje se pozivaju u postupku određivanja proračuna



        /// <summary>
        /// For example, Sobni 200 and GVIK 50 in a month give Q_H_gen_out_m 250. The hot water
        /// demand is not touched here.
        /// </summary>
        private void Azuriraj_Q_H_gen_out()
        {
            for (int indexMjesecaJedanDo12 = 0; indexMjesecaJedanDo12 < 12; indexMjesecaJedanDo12++)
            {
                this.Q_H_gen_out_m[indexMjesecaJedanDo12] = this.Q_H_gen_out_Sobni[indexMjesecaJedanDo12] + this.Q_H_gen_out_GVIK[indexMjesecaJedanDo12];
            }
        }

        /// <summary>
        /// Each boiler refreshes its own monthly T_ci_m values. The priority splits multiply these
        /// by Fi_Pn to get the boiler's monthly capacity.
        /// </summary>
        private void Azuriraj_T_ci()
        {
            foreach (Gen.Kotlovi.Kotao kotao in this.Kotlovi)
            {
                kotao.Azuriraj_T_ci();
            }
        }

        /// <summary>
        /// This runs after all generator blocks and derives every total of the subsystem. Later
        /// steps read fields that earlier steps assign, so the order of the statements below must
        /// stay as it is.
        /// </summary>
        private void AzurirajProracunPodsustavaProizvodnje()
        {
            // These are the annual sums of the final remaining-demand arrays.
            this.Q_H_gnr_out_a = Basics.SharedGlobals.IzracunajGodisnjuVrijednost(this.Q_H_gnr_out_m, true);
            this.Q_W_gnr_out_a = Basics.SharedGlobals.IzracunajGodisnjuVrijednost(this.Q_W_gnr_out_m, true);
            this.Q_HW_gnr_out_a = Basics.SharedGlobals.IzracunajGodisnjuVrijednost(this.Q_HW_gnr_out_m, true);

#region Energija svih generatora koji su priključeni
            bool prikaziUProracunu = true;
            // With prikaziUProracunu true, heat pump losses are included. This sum is used only
            // for the displayed monthly Q_HW_gen_ls_m.
            var q_HW_gen_ls_PoEnergentimaZaPrikaz = this.Izracunaj_Q_HW_gen_ls_PoEnergentima(this.DGASpremnici, this.Kotlovi, this.DizaliceTopline, this.DaljinskaGrijanja, this.SolarniSustavi, this.Kogeneracije, prikaziUProracunu);
            for (int i = 0; i < 12; i++)
            {
                // Adds every carrier row for the month. For example, carrier rows of 30 and 12
                // give 42.
                Q_HW_gen_ls_m[i] = this.IzracunajMjesecneVrijednostiZaEnergente(q_HW_gen_ls_PoEnergentimaZaPrikaz, i);
            }
#endregion

            // The same per-carrier losses, but with heat pump losses left out (izracunZaPrikaz
            // false leaves their rows at zero). This list feeds the delivered energy calculation
            // further down.
            var q_HW_gen_ls_PoEnergentimaSviGeneratori = this.Izracunaj_Q_HW_gen_ls_PoEnergentima(this.DGASpremnici, this.Kotlovi, this.DizaliceTopline, this.DaljinskaGrijanja, this.SolarniSustavi, this.Kogeneracije, !prikaziUProracunu);
            // Only boilers, direct-fired tanks, heat pumps and solar systems add auxiliary
            // electricity. District heating and cogeneration do not appear in this sum.
            this.W_HW_gen_aux_m = IzracunajW_HW_gen_auxUkupni(this.DGASpremnici, this.Kotlovi, this.DizaliceTopline, this.SolarniSustavi);

#region Povratna pomoćna energija svih generatora
            // As with losses, the displayed recovered auxiliary energy includes heat pumps. The
            // list at the next call leaves heat pump months at zero.
            var q_HW_gen_aux_rvdZaPrikaz = IzracunajQ_HW_gen_aux_rvdZaSveEnergente(this.DGASpremnici, this.Kotlovi, this.DizaliceTopline, this.DaljinskaGrijanja, this.Kogeneracije, prikaziUProracunu);
            for (int i = 0; i < 12; i++)
            {
                // Sums the display list over all carriers, month by month.
                Q_HW_gen_aux_rvd_m[i] = IzracunajMjesecneVrijednostiZaEnergente(q_HW_gen_aux_rvdZaPrikaz, i);
            }
#endregion

            var q_HW_gen_aux_rvdZaSveEnergente = IzracunajQ_HW_gen_aux_rvdZaSveEnergente(this.DGASpremnici, this.Kotlovi, this.DizaliceTopline, this.DaljinskaGrijanja, this.Kogeneracije, !prikaziUProracunu);

            // The auxiliary energy must be split before the loss split below, which needs
            // Q_HW_gen_ls_env_rbl_m and Q_p_ls_rbl_m to be filled first.
            this.Azuriraj_Q_HW_gen_aux_rbl();
            // Heat pumps and cogeneration enter through their monthly weights. Boilers, tanks and
            // district heating substations give monthly arrays directly.
            this.Q_HW_gen_ls_env_rbl_m = this.IzracunajQ_HW_gen_ls_env_rblUkupni(this.DGASpremnici, this.Kotlovi, this.DizaliceTopline, this.DaljinskaGrijanja, this.Kogeneracije);
            
            // Adds the pump losses of boilers and tanks to the weighted pump losses of heat pumps.
            this.Q_p_ls_rbl_m = this.IzracunajQ_HW_p_ls_rblUkupni(this.DGASpremnici, this.Kotlovi, this.DizaliceTopline);                            

            // This reads both arrays assigned just above, together with the solar recoverable
            // losses it sums itself.
            this.Azuriraj_Q_HW_gen_ls_rbl();
            
            // The delivered energy per carrier, counting only hot water (SLUZI_ZA_PTV).
            var q_W_gen_in_PoEnergentima = IzracunajQ_gen_inZaSveEnergente(this.DGASpremnici, this.Kotlovi, this.DizaliceTopline, this.DaljinskaGrijanja, this.Kogeneracije,this.ElektricniProtocniZagrijaciVode, q_HW_gen_aux_rvdZaSveEnergente, q_HW_gen_ls_PoEnergentimaSviGeneratori, SLUZI_ZA_PTV);
            for (int i = 0; i < 12; i++)
            {
                // Hot water delivered energy per month, summed over carriers.
                this.Q_W_gen_in_m[i] = IzracunajMjesecneVrijednostiZaEnergente(q_W_gen_in_PoEnergentima, i);
            }

            // The delivered energy per carrier for heating and hot water together.
            var q_HW_gen_in_PoEnergentima = IzracunajQ_gen_inZaSveEnergente(this.DGASpremnici, this.Kotlovi, this.DizaliceTopline, this.DaljinskaGrijanja, this.Kogeneracije, this.ElektricniProtocniZagrijaciVode, q_HW_gen_aux_rvdZaSveEnergente, q_HW_gen_ls_PoEnergentimaSviGeneratori, SLUZI_ZA_GRIJANJE_I_PTV);
            for (int i = 0; i < 12; i++)
            {
                // Combined heating and hot water delivered energy per month, summed over carriers.
                this.Q_HW_gen_in_m[i] = IzracunajMjesecneVrijednostiZaEnergente(q_HW_gen_in_PoEnergentima, i);
            }
            
        }

        private void Azuriraj_Q_HW_gen_ls_rbl()
        {
            var udio_H = 0.0;
            var udio_W = 0.0;

            // Solar recoverable losses are summed separately, because only this split includes
            // them.
            var q_sol_ls_rbl_m = this.Izracunaj_Q_sol_ls_rbl(this.SolarniSustavi);

            for (int i = 0; i < 12; i++)
            {
                // The heating share of outlet energy in this month. For example, H = 300 and W =
                // 100 gives udio_H = 0.75 and udio_W = 0.25. When both are zero the division is
                // not a number. The helper then replaces its result with 0 through the
                // NumberIsValid check.
                udio_H = this.Q_H_gen_out_m[i] / (this.Q_H_gen_out_m[i] + this.Q_W_gen_out_m[i]);
                // When udio_H is not a number, udio_W is not a number either, and all the splits
                // in this month fall back to 0.
                udio_W = 1 - udio_H;

                this.Q_H_gen_ls_rbl_m[i] = Izracunaj_Q_gen_ls_rbl_Ukupni(this.Q_HW_gen_ls_env_rbl_m[i], this.Q_p_ls_rbl_m[i], q_sol_ls_rbl_m[i], udio_H);
                this.Q_W_gen_ls_rbl_m[i] = Izracunaj_Q_gen_ls_rbl_Ukupni(this.Q_HW_gen_ls_env_rbl_m[i], this.Q_p_ls_rbl_m[i], q_sol_ls_rbl_m[i], udio_W);
                // This cooling variant keeps the full environmental loss and scales only the pump
                // and solar parts. See Izracunaj_Q_gen_ls_rbl_Ukupni.
                this.Q_W_gen_ls_rbl_m_zaHladjenje[i] = Izracunaj_Q_gen_ls_rbl_Ukupni(this.Q_HW_gen_ls_env_rbl_m[i], this.Q_p_ls_rbl_m[i], q_sol_ls_rbl_m[i], udio_W, true);
                // With udio 1.0 this gives the undivided total, so it equals the H and W parts
                // added together.
                this.Q_HW_gen_ls_rbl_m[i] = Izracunaj_Q_gen_ls_rbl_Ukupni(this.Q_HW_gen_ls_env_rbl_m[i], this.Q_p_ls_rbl_m[i], q_sol_ls_rbl_m[i], 1.0);
            }
        }

        /// <summary>
        /// Splits the recoverable generator losses by a share. With zaHladjenje set, only the pump
        /// and solar losses are scaled. For example, env = 10, p = 4, sol = 6 and udio = 0.25 gives
        /// 10 + 2.5 = 12.5 instead of 5.
        /// </summary>
        private double Izracunaj_Q_gen_ls_rbl_Ukupni(double q_HW_gen_ls_env_rbl, double q_p_ls_rbl, double q_sol_ls_rbl_m, double udio, bool zaHladjenje = false)
        {
            double rezultat = 0.0;
            if (!zaHladjenje)
            {
                // Every part is scaled. For example, env 10, p 4, sol 6 and udio 0.25 give 5.
                rezultat = (q_HW_gen_ls_env_rbl + q_p_ls_rbl + q_sol_ls_rbl_m) * udio;
            }
            else
            {
                rezultat = (q_HW_gen_ls_env_rbl) + (q_p_ls_rbl + q_sol_ls_rbl_m) * udio;
            }

            // A result that fails NumberIsValid, such as one from a zero-share division, is stored
            // as 0.
            if(!Basics.SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0.0;
            }
            return rezultat;
        }

        /// <summary>
        /// Splits the recoverable auxiliary energy of boilers, direct-fired tanks and heat pumps by
        /// the month's heating and hot water share. The H and W parts always add up to the total HW
        /// value.
        /// </summary>
        private void Azuriraj_Q_HW_gen_aux_rbl()
        {
            var udio_H = 0.0;
            var udio_W = 0.0;
            // The region is read once per call, because the heat pump terms need it for every
            // month.
            int Regija = GetRegijaForTezinskiFaktor();

            for (int i = 0; i < 12; i++)
            {
                // For example, H 0 and W 100 give udio_H 0 and udio_W 1, so the whole sum goes to
                // hot water.
                udio_H = this.Q_H_gen_out_m[i] / (this.Q_H_gen_out_m[i] + this.Q_W_gen_out_m[i]);
                udio_W = 1 - udio_H;

                this.Q_H_gen_aux_rbl_m[i] = Izracunaj_Q_HW_gen_aux_rbl_Ukupni(this.DGASpremnici, this.Kotlovi, this.DizaliceTopline, i, Regija, udio_H);
                this.Q_W_gen_aux_rbl_m[i] = Izracunaj_Q_HW_gen_aux_rbl_Ukupni(this.DGASpremnici, this.Kotlovi, this.DizaliceTopline, i, Regija, udio_W);
                // Adding the two parts gives back the unscaled sum, or 0 when both shares were
                // invalid.
                this.Q_HW_gen_aux_rbl_m[i] = this.Q_H_gen_aux_rbl_m[i] + this.Q_W_gen_aux_rbl_m[i];
            }
        }

        /// <summary>
        /// Adds the recoverable auxiliary energy of each boiler, tank and heat pump for one month,
        /// then applies the share. For example, boilers with 40, a heat pump with 10 and udio 0.75
        /// give 37.5. It is called twice per month, once for each share, so the generator sums are
        /// taken twice.
        /// </summary>
        private double Izracunaj_Q_HW_gen_aux_rbl_Ukupni(Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric_Collection listaDGAS, Gen.Kotlovi.Kotao_Collection listaKotlova, DizaliceTopline.DizaliceToplineCollection dizaliceTopline, 
                                                        int mjesec, int regija, double udio)
        {
            double rezultat = 0.0;

            foreach (Gen.Kotlovi.Kotao kotao in listaKotlova)
            {
                rezultat += this.IzracunajQ_HW_gen_aux_rblJedanGenerator(kotao, mjesec);
            }

            foreach (Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric DGS in listaDGAS)
            {
                rezultat += this.IzracunajQ_HW_gen_aux_rblJedanGenerator(DGS, mjesec);
            }


            foreach (DizaliceTopline.DizalicaTopline dizalica in dizaliceTopline)
            {
                rezultat += this.IzracunajQ_HW_gen_aux_rbl_DizaliceTopline(dizalica, regija, mjesec);
            }

            // The share is applied once, to the sum over all generators, and not to each generator
            // separately.
            rezultat *= udio;

            if (!Basics.SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0.0;
            }

            return rezultat;
        }

        /// <summary>
        /// Adds up every carrier's value for one month. An empty list gives 0.
        /// </summary>
        private double IzracunajMjesecneVrijednostiZaEnergente(List<EnergijaPoEnergentu> podaciPoEnergentima, int mjesec)
        {
            double rezultat = 0.0;
            foreach (var energent in podaciPoEnergentima)
            {
                // Each row's Energija array holds 12 months, so mjesec must be 0 to 11.
                rezultat += energent.Energija[mjesec];
            }
            return rezultat;
        }

        /// <summary>
        /// Sums each solar system's recoverable losses per month. An empty collection gives twelve
        /// zeros.
        /// </summary>
        private double[] Izracunaj_Q_sol_ls_rbl(Gen.SolarniSustav.SolarniSustav_Collection SolarniSustavi)
        {
            double[] rezultat = new double[12];

            for (int idx = 0; idx < 12; idx++)
            {
                // foreach casts every item to SolarniSustavMjesecno, so the collection must hold
                // only that type or the loop throws InvalidCastException.
                foreach (Gen.SolarniSustav.SolarniSustavMjesecno gen in SolarniSustavi)
                {
                    rezultat[idx] += gen.Q_sol_ls_rbl_m.Vrijednosti[idx];
                }
            }

            return rezultat;
        }

        /// <summary>
        /// Returns Q_H / Q_HW. A value that fails NumberIsValid, or a negative one, becomes 0.
        /// </summary>
        private double IzracunajUdioEnergijeZaToplinu( double Q_H_gen_out, double Q_HW_gen_out)
        {
            // For example, 300 and 400 give 0.75.
            double rezultat = Q_H_gen_out / Q_HW_gen_out;

            if(!Basics.SharedGlobals.NumberIsValid(rezultat) || rezultat < 0.0)
            {
                rezultat = 0.0;
            }
            return rezultat;
        }

        /// <summary>
        /// Returns the complement of the heating share. A negative value or one that fails
        /// NumberIsValid becomes 0.
        /// </summary>
        private double IzracunajUdioEnergijeZaPTV(double udioEnergijeZaToplinu)
        {
            // For example, 0.75 gives 0.25. An input above 1 would give a negative value and so
            // becomes 0.
            double rezultat = 1 - udioEnergijeZaToplinu;

            if (!Basics.SharedGlobals.NumberIsValid(rezultat) || rezultat < 0.0)
            {
                rezultat = 0.0;
            }
            return rezultat;
        }

        private double OdrediQ_HW_gen_outKojuDajuKotlovi(Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric_Collection listaDGS, Gen.Kotlovi.Kotao_Collection listaKotlova,  
                                                                        double q_gen_out)
        {
            // The result is q_gen_out when the boiler collection has at least one entry and 0 when
            // it is empty. The tank count does not change the value.
            double quGenOut = 0.0;

            if(listaKotlova.Count != 0)
            {
                if(listaDGS.Count != 0)
                {
                    quGenOut = q_gen_out;
                }
                else
                {
                    quGenOut = q_gen_out;
                }
            }
            return quGenOut;
        }

        private void AzurirajProracunDaljinskaGrijanja()
        {
            foreach (DaljinskoGrijanje.DaljinskoGrijanje dg in this.DaljinskaGrijanja)
            {
                // Each district heating unit is recalculated, and its monthly backup values are
                // then written over the remaining demand. The values are assigned, not added, so
                // with several units the arrays end up holding the last unit's values.
                dg.AzurirajProracun();
                for (int i = 0; i < 12; i++)
                {
                    this.Q_H_gnr_out_m[i] = dg.Q_H_bu_m[i];
                    this.Q_W_gnr_out_m[i] = dg.Q_W_bu_m[i];
                    this.Q_HW_gnr_out_m[i] = Q_H_gnr_out_m[i] + Q_W_gnr_out_m[i];
                }
            }

        }

        /// <summary>
        /// For each cogeneration unit, its annual Q_H_bu and Q_W_bu are spread over the months
        /// using the regional weight factors F_H and F_W. For example, F_H = 0.2 and Q_H_bu = 5000
        /// gives 1000 for that month.
        /// </summary>
        private void AzurirajProracunKogeneracija()
        {
            foreach (Kogeneracija.Kogeneracija k in this.Kogeneracije)
            {
                double q_H_gnr_out_ukupno = Basics.SharedGlobals.IzracunajGodisnjuVrijednost(this.Q_H_gnr_out_m, true);
                double q_W_gnr_out_ukupno = Basics.SharedGlobals.IzracunajGodisnjuVrijednost(this.Q_W_gnr_out_m, true);
                double q_HW_gnr_out_ukupno = Basics.SharedGlobals.IzracunajGodisnjuVrijednost(this.Q_HW_gnr_out_m, true);
                // The unit is recalculated before its annual Q_H_bu and Q_W_bu are read below.
                k.AzurirajProracun();

                //kopirati proračun
                int regija = GetRegijaForTezinskiFaktor();
                for (int i = 0; i < 12; i++)
                {
                    // The month index 0 to 11 and the region index 0 or 1 select one weight
                    // record.
                    TezinskiFaktori_Record tezFaktori = TezinskiFaktori_Collection.Instance.DohvatiFaktorZaMjesecRegiju(i, regija);
                    double e_H_pu_m = tezFaktori.F_H;
                    double e_W_pu_m = tezFaktori.F_W;

                    this.Q_H_gnr_out_m[i] = e_H_pu_m * k.Q_H_bu;
                    this.Q_W_gnr_out_m[i] = e_W_pu_m * k.Q_W_bu;
                    this.Q_HW_gnr_out_m[i] = Q_H_gnr_out_m[i] + Q_W_gnr_out_m[i];
                }
            }
        }

        private void AzurirajProracunDGASpremnika()
        {
            foreach (Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric DGAS in this.DGASpremnici)
            {
                // This only recalculates each tank. The remaining demand is left as it is, so the
                // boilers still get the hot water load.
                DGAS.AzurirajProracun();
            }

        }

        /// <summary>
        /// Each heater receives the current hot water demand. Afterwards the demand is set to zero,
        /// so the boilers that run later get no hot water load.
        /// </summary>
        private void AzurirajProracunElektricnihProtocnihZagrijaca()
        {
            foreach (Gen.Kotlovi.ElektricniProtocniZagrijacVode zagrijac in this.ElektricniProtocniZagrijaciVode)
            {
                //Predati korisne inpute u objekt proračuna protočnog zagrijača
                for (int i = 0; i < 12; i++)
                {
                    // Values are copied element by element into the heater's own array, so later
                    // changes to this subsystem's array do not reach the heater.
                    zagrijac.Q_W_gnr_out[i] = this.Q_W_gnr_out_m[i];
                }
                // The heater is recalculated only after its whole monthly input is in place.
                zagrijac.AzurirajProracun();

                for (int i = 0; i < 12; i++)
                {
                    this.Q_W_gnr_out_m[i] = 0.0;
                }
            }
        }

        /// <summary>
        /// Storage losses are added to the demand first. Then the hot water split must run before
        /// the heating split, because heating capacity in priority mode subtracts the hot water
        /// already given to each boiler.
        /// </summary>
        private void AzurirajProracunKotlova()
        {
            // Storage losses raise the remaining demand before it is split, so the boilers also
            // cover them.
            this.DodajGubitkeSpremnika();

            Postavi_Q_W_gnr_out_m_SvimKotlovima(this.Q_W_gnr_out_m);
            Postavi_Q_H_gnr_out_m_SvimKotlovima(this.Q_H_gnr_out_m);

            // Each boiler is recalculated only after both of its monthly loads are set.
            this.Kotlovi.AzurirajSveKotlove();
        }

        /// <summary>
        /// Storage type 0 is heating and type 1 is hot water. A heating store matches only this
        /// heating system. A hot water store matches either this heating system or this hot water
        /// system.
        /// </summary>
        private void DodajGubitkeSpremnika()
        {
            // The store list covers the whole project, and it is filtered here to the heating
            // stores of this subsystem's heating system.
            var spremniciGrijanje = Spremnici.AkumulacijskiSpremnikToplineGeneric_Collection.Instance.GetList<Spremnici.AkumulacijskiSpremnikToplineGeneric>().FindAll(delegate (Spremnici.AkumulacijskiSpremnikToplineGeneric s)
            {
                return s.SustavGrijanja != null && s.SustavGrijanja == this.SustavGrijanja && s.TipPodsustavaSpremnika == Spremnici.AkumulacijskiSpremnikToplineGeneric.TIP_SPREMNIKA_GRIJANJE; //0 - grijanje
            });

            var spremniciPTV = Spremnici.AkumulacijskiSpremnikToplineGeneric_Collection.Instance.GetList<Spremnici.AkumulacijskiSpremnikToplineGeneric>().FindAll(delegate (Spremnici.AkumulacijskiSpremnikToplineGeneric s)
            {
                // The parentheses make the hot water type test apply to both the heating system
                // match and the hot water system match.
                return (s.SustavGrijanja != null && s.SustavGrijanja == this.SustavGrijanja || s.SustavPripremePTV != null && s.SustavPripremePTV == this.SustavPripremePTV) && s.TipPodsustavaSpremnika == Spremnici.AkumulacijskiSpremnikToplineGeneric.TIP_SPREMNIKA_PTV; //1 - PTV
            });

            for (int i = 0; i < 12; i++)
            {
                // Storage losses are added only in months that have demand, and only when there is
                // no solar system.
                if (Q_H_gnr_out_m[i] > 0 && this.SolarniSustavi.Count == 0)
                {
                    foreach (var spremnik in spremniciGrijanje)
                    {
                        // Each matching store's monthly loss is added to the month's demand. For
                        // example, demand 800 with two stores losing 20 and 15 gives 835.
                        Q_H_gnr_out_m[i] += spremnik.Q_st_ls_m[i];
                    }
                }

                if (Q_W_gnr_out_m[i] > 0 && this.SolarniSustavi.Count == 0)
                {
                    foreach (var spremnik in spremniciPTV)
                    {
                        Q_W_gnr_out_m[i] += spremnik.Q_st_ls_m[i];
                    }
                }

                // The combined value is rebuilt for every month, including months where no loss
                // was added.
                Q_HW_gnr_out_m[i] = Q_H_gnr_out_m[i] + Q_W_gnr_out_m[i];
            }
        }

        /// <summary>
        /// Splits hot water demand among boilers marked for hot water or for combined use. Every
        /// boiler is first reset to 0, so boilers that are not selected keep 0.
        /// </summary>
        private void Postavi_Q_W_gnr_out_m_SvimKotlovima(double[] q_W_gnr_out_m)
        {
            var kotloviPTV = this.Kotlovi.GetList<Gen.Kotlovi.Kotao>().FindAll(delegate (Gen.Kotlovi.Kotao x)
            {
                // A boiler marked for hot water, for the combination, or for both is still
                // included only once.
                return (x.SvrhaKotla_Record.ChkPripremaPTV || x.SvrhaKotla_Record.ChkKombinacijaGrijanjePTV);
            });
            foreach (Gen.Kotlovi.Kotao kotao in this.Kotlovi)
            {
                for (int i = 0; i < 12; i++)
                {
                    kotao.Q_W_gnr_out_m[i] = 0.0;
                }
            }

            if (!this.ChkZadaniKotloviSPrioritetom)
            {
                // This is the sum of the nominal powers of the selected boilers. It is 0 when no
                // boiler is selected, and then the loop below has nothing to run over.
                double Fi_Pn_PTV = 0.0;
                foreach (Gen.Kotlovi.Kotao kotao in kotloviPTV)
                {
                    Fi_Pn_PTV += kotao.Fi_Pn;
                }

                foreach (Gen.Kotlovi.Kotao kotao in kotloviPTV)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        // Without priority, demand is shared in proportion to nominal power. For
                        // example, boilers of 20 and 30 with demand 1000 get 400 and 600. If the
                        // total power is 0, the division fails NumberIsValid and each share
                        // becomes 0.
                        kotao.Q_W_gnr_out_m[i] = kotao.Fi_Pn / Fi_Pn_PTV * q_W_gnr_out_m[i];

                        if (!Basics.SharedGlobals.NumberIsValid(kotao.Q_W_gnr_out_m[i]))
                        {
                            kotao.Q_W_gnr_out_m[i] = 0.0;
                        }
                    }
                }
            }
            else
            {
                //Prema prioritetu, posložiti kotlove od manjeg prema većem i raditi onako kao što se radi kod razdvajanja toplina za grijanje i ptv
                kotloviPTV.Sort(new KotaoPrioritetComparer());
                // Each month restarts from the month's full hot water demand and walks the boilers
                // in ascending priority number.
                for (int i = 0; i < 12; i++)
                {
                    double q_W_gnr_out_priprema_ptv = q_W_gnr_out_m[i];
                    foreach (Gen.Kotlovi.Kotao kotao in kotloviPTV)
                    {
                        // Each boiler takes the smaller of its monthly capacity and what remains.
                        // For example, Fi_Pn 20 with T_ci_m 30 gives a capacity of 600, so of a
                        // demand of 1000 it takes 600 and leaves 400 for the next boiler. Demand
                        // beyond all capacities stays unassigned.
                        kotao.Q_W_gnr_out_m[i] = Math.Min(kotao.Fi_Pn * kotao.T_ci_m[i], q_W_gnr_out_priprema_ptv);

                        if (!Basics.SharedGlobals.NumberIsValid(kotao.Q_W_gnr_out_m[i]))
                        {
                            kotao.Q_W_gnr_out_m[i] = 0.0;
                        }

                        q_W_gnr_out_priprema_ptv -= kotao.Q_W_gnr_out_m[i];
                        // The remainder never goes below zero, so later boilers cannot receive a
                        // negative share.
                        q_W_gnr_out_priprema_ptv = Math.Max(0, q_W_gnr_out_priprema_ptv);
                    }
                }
            }
        }

        /// <summary>
        /// This is the same split as for hot water, but for heating boilers. It must run after the
        /// hot water split.
        /// </summary>
        private void Postavi_Q_H_gnr_out_m_SvimKotlovima(double[] q_H_gnr_out_m)
        {
            var kotloviGrijanje = this.Kotlovi.GetList<Gen.Kotlovi.Kotao>().FindAll(delegate (Gen.Kotlovi.Kotao x)
            {
                // Boilers marked for heating or for the combination are included, each once.
                return (x.SvrhaKotla_Record.ChkGrijanje || x.SvrhaKotla_Record.ChkKombinacijaGrijanjePTV);
            });
            foreach (Gen.Kotlovi.Kotao kotao in this.Kotlovi)
            {
                for (int i = 0; i < 12; i++)
                {
                    // Every boiler starts at zero heating load, including boilers that are not
                    // selected.
                    kotao.Q_H_gnr_out_m[i] = 0.0;
                }
            }

            if (!this.ChkZadaniKotloviSPrioritetom)
            {
                // For example, boilers of 40 and 60 with a heating demand of 500 get 200 and 300.
                double Fi_Pn_grijanje = 0.0;
                foreach (Gen.Kotlovi.Kotao kotao in kotloviGrijanje)
                {
                    Fi_Pn_grijanje += kotao.Fi_Pn;
                }

                foreach (Gen.Kotlovi.Kotao kotao in kotloviGrijanje)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        kotao.Q_H_gnr_out_m[i] = kotao.Fi_Pn / Fi_Pn_grijanje * q_H_gnr_out_m[i];
                        if (!Basics.SharedGlobals.NumberIsValid(kotao.Q_H_gnr_out_m[i]))
                        {
                            kotao.Q_H_gnr_out_m[i] = 0.0;
                        }
                    }
                }
            }
            else
            {
                //Prema prioritetu, posložiti kotlove od manjeg prema većem i raditi onako kao što se radi kod razdvajanja toplina za grijanje i ptv
                kotloviGrijanje.Sort(new KotaoPrioritetComparer());
                // Each month restarts from the month's full heating demand and walks the boilers
                // in priority order.
                for (int i = 0; i < 12; i++)
                {
                    double q_H_gnr_out_poKotlu = q_H_gnr_out_m[i];
                    foreach (Gen.Kotlovi.Kotao kotao in kotloviGrijanje)
                    {
                        // In priority mode, a boiler's heating capacity is reduced by the hot
                        // water it already carries. For example, capacity 700 with 200 of hot
                        // water leaves 500 for heating.
                        kotao.Q_H_gnr_out_m[i] = Math.Min(kotao.Fi_Pn * kotao.T_ci_m[i] - kotao.Q_W_gnr_out_m[i], q_H_gnr_out_poKotlu);
                        if (!Basics.SharedGlobals.NumberIsValid(kotao.Q_H_gnr_out_m[i]))
                        {
                            kotao.Q_H_gnr_out_m[i] = 0.0;
                        }

                        // The remainder is reduced by what this boiler took and then kept at zero
                        // or above.
                        q_H_gnr_out_poKotlu -= kotao.Q_H_gnr_out_m[i];
                        q_H_gnr_out_poKotlu = Math.Max(0, q_H_gnr_out_poKotlu);
                    }
                }
            }

        }

        /// <summary>
        /// For each solar system, Namjena Id 1 or 2 takes over the hot water demand and Id 3 or 2
        /// takes over the heating demand. Both are replaced with what the solar system leaves over
        /// as Q_*_bu_m.
        /// </summary>
        private void AzurirajProracunSolarnogSustava()
        {
            // Solar systems are the first block to change the remaining-demand arrays in a full
            // calculation.
            foreach (Gen.SolarniSustav.SolarniSustavMjesecno solar in this.SolarniSustavi)
            {
                //Učitavanje podataka iz objekta proračuna u bazu
                solar.AzurirajProracun();

                //Učitavanje podataka iz baze i predavanje natrag drugim generatorima i potrošačima
                if (solar.NamjenaSolarnogSustava.Id == 1 || solar.NamjenaSolarnogSustava.Id == 2)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        // Values are assigned, not added, so with more than one matching solar
                        // system the later system's values remain.
                        Q_W_gnr_out_m[i] = solar.Q_W_bu_m.Vrijednosti[i];
                    }
                }

                if (solar.NamjenaSolarnogSustava.Id == 3 || solar.NamjenaSolarnogSustava.Id == 2)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        this.Q_H_gnr_out_m[i] = solar.Q_H_bu_m.Vrijednosti[i];
                    }
                }
                // The combined array is rebuilt after each system, whatever its purpose id.
                for (int i = 0; i < 12; i++)
                {
                    Q_HW_gnr_out_m[i] = this.Q_H_gnr_out_m[i] + this.Q_W_gnr_out_m[i];
                }
            }
        }

        /// <summary>
        /// The heat pump update calls must stay in this order. The temperature class data is
        /// updated a second time after the characteristic tables are refreshed.
        /// </summary>
        private void AzurirajProracunDizalicaTopline()
        {
            foreach (DizaliceTopline.DizalicaTopline dizalica in this.DizaliceTopline)
            {
                // Within one pump, each of these calls works on results of the calls before it.
                dizalica.AzurirajPocetniProracun();
                dizalica.Karakteristike.AzurirajSveKarakteristike();
                dizalica.RazrediTemperaturnihPodataka.AzurirajProracun();
                dizalica.AzurirajProracunOvisanORazredima();
                dizalica.COP_delta_theta.AzurirajSveStupce();
                dizalica.Delta_theta_opr.AzurirajSveStupce();
                dizalica.Delta_theta_standard.AzurirajSveStupce();


                dizalica.RazrediTemperaturnihPodataka.AzurirajProracun();


                // The region is read inside the loop, once for each pump.
                int Regija = GetRegijaForTezinskiFaktor();

                for (int i = 0; i < 12; i++)
                {
                    TezinskiFaktori_Record tezFaktori = TezinskiFaktori_Collection.Instance.DohvatiFaktorZaMjesecRegiju(i, Regija);

                    double e_H_pu_m = tezFaktori.F_H;
                    double e_W_pu_m = tezFaktori.F_W;

                    // When the pump has an extra electric heater, the remaining demand for later
                    // generators is set to 0. Otherwise it is the pump's annual backup energy
                    // weighted by the month's factor.
                    this.Q_H_gnr_out_m[i] = (dizalica.ChkDodatniElektricniGrijac) ? 0.0 : (e_H_pu_m) * dizalica.Q_H_bu;
                    this.Q_W_gnr_out_m[i] = (dizalica.ChkDodatniElektricniGrijac) ? 0.0 : (e_W_pu_m) * dizalica.Q_W_bu;
                    this.Q_HW_gnr_out_m[i] = (dizalica.ChkDodatniElektricniGrijac) ? 0.0 : (Q_H_gnr_out_m[i] + Q_W_gnr_out_m[i]);

                }
            }
        }

        /// <summary>
        /// Groups generator losses by carrier id, so that generators using the same carrier add
        /// into one row. When izracunZaPrikaz is false, heat pumps still add their carrier row but
        /// leave it at zeros.
        /// </summary>
        private List<EnergijaPoEnergentu> Izracunaj_Q_HW_gen_ls_PoEnergentima(Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric_Collection listaDGAS, Gen.Kotlovi.Kotao_Collection listaKotlova, DizaliceTopline.DizaliceToplineCollection dizaliceTopline,
                                                           DaljinskoGrijanje.DaljinskoGrijanje_Collection daljinskaGrijanja, Gen.SolarniSustav.SolarniSustav_Collection solarniSustavi, Gen.Kogeneracija.Kogeneracija_Collection kogeneracije,
                                                           bool izracunZaPrikaz = true)
        {
            List<EnergijaPoEnergentu> listaPoEnergentima = new List<EnergijaPoEnergentu>();
            EnergijaPoEnergentu energentPostoji = null;

            foreach (Gen.Kotlovi.Kotao kotao in listaKotlova)
            {
                // Rows are matched by carrier id, so generators that share a carrier add into one
                // row.
                energentPostoji = listaPoEnergentima.Find(delegate (EnergijaPoEnergentu e)
                {
                    return e.IdEnergenta == kotao.IdVrstaEnergenta;
                });
                if (energentPostoji != null)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        energentPostoji.Energija[i] += this.IzracunajQ_HW_gen_lsJedanGenerator(kotao, i);
                    }
                }
                else
                {
                    // A carrier seen for the first time gets a new row, filled with this
                    // generator's monthly losses.
                    EnergijaPoEnergentu energenti = new EnergijaPoEnergentu(kotao.IdVrstaEnergenta);
                    for (int i = 0; i < 12; i++)
                    {
                        energenti.Energija[i] = this.IzracunajQ_HW_gen_lsJedanGenerator(kotao, i);
                    }
                    listaPoEnergentima.Add(energenti);
                }
            }

            foreach (Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric dgs in listaDGAS)
            {
                energentPostoji = listaPoEnergentima.Find(delegate (EnergijaPoEnergentu e)
                {
                    return e.IdEnergenta == dgs.IdVrstaEnergenta;
                });
                if (energentPostoji != null)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        energentPostoji.Energija[i] += this.IzracunajQ_HW_gen_lsJedanGenerator(dgs, i);
                    }
                }
                else
                {
                    EnergijaPoEnergentu energenti = new EnergijaPoEnergentu(dgs.IdVrstaEnergenta);
                    for (int i = 0; i < 12; i++)
                    {
                        energenti.Energija[i] = this.IzracunajQ_HW_gen_lsJedanGenerator(dgs, i);
                    }
                    listaPoEnergentima.Add(energenti);
                }
            }

            foreach (DizaliceTopline.DizalicaTopline dizalica in dizaliceTopline)
            {
                energentPostoji = listaPoEnergentima.Find(delegate (EnergijaPoEnergentu e)
                {
                    return e.IdEnergenta == dizalica.IdVrstaEnergenta;
                });
                // This region selects the monthly weights for the heat pump losses.
                int Regija = GetRegijaForTezinskiFaktor();

                if (energentPostoji != null)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        // When izracunZaPrikaz is false, the row is left unchanged, so an existing
                        // row keeps only what other generators put into it.
                        if (izracunZaPrikaz)
                        {
                            energentPostoji.Energija[i] += this.IzracunajQ_HW_gen_ls_DizaliceTopline(dizalica, Regija, i);
                        }
                    }
                }
                else
                {
                    EnergijaPoEnergentu energenti = new EnergijaPoEnergentu(dizalica.IdVrstaEnergenta);
                    for (int i = 0; i < 12; i++)
                    {
                        if (izracunZaPrikaz)
                        {
                            energenti.Energija[i] = this.IzracunajQ_HW_gen_ls_DizaliceTopline(dizalica, Regija, i);
                        }
                    }
                    listaPoEnergentima.Add(energenti);
                }
            }

            foreach (Kogeneracija.Kogeneracija kogeneracija in kogeneracije)
            {
                // Cogeneration rows are keyed by the primary energy carrier, not by
                // IdVrstaEnergenta.
                var Regija = this.GetRegijaForTezinskiFaktor();

                energentPostoji = listaPoEnergentima.Find(delegate (EnergijaPoEnergentu e)
                {
                    return e.IdEnergenta == kogeneracija.IdPrimarnaEnergijaEnergent;
                });
                if (energentPostoji != null)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        energentPostoji.Energija[i] += this.IzracunajQ_HW_gen_ls_Kogeneracije(kogeneracija, Regija,  i);
                    }
                }
                else
                {
                    EnergijaPoEnergentu energenti = new EnergijaPoEnergentu(kogeneracija.IdPrimarnaEnergijaEnergent);
                    for (int i = 0; i < 12; i++)
                    {
                        energenti.Energija[i] = this.IzracunajQ_HW_gen_ls_Kogeneracije(kogeneracija, Regija, i);
                    }
                    listaPoEnergentima.Add(energenti);
                }
            }

            foreach (DaljinskoGrijanje.DaljinskoGrijanje daljinskoGrijanje in daljinskaGrijanja)
            {
                energentPostoji = listaPoEnergentima.Find(delegate (EnergijaPoEnergentu e)
                {
                    return e.IdEnergenta == daljinskoGrijanje.ToplinskaPodstanica.IdVrstaEnergenta;
                });
                if (energentPostoji != null)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        // District heating losses come directly from the substation's monthly
                        // array.
                        energentPostoji.Energija[i] += daljinskoGrijanje.ToplinskaPodstanica.Q_dh_gen_ls_m[i];
                    }
                }
                else
                {
                    EnergijaPoEnergentu energenti = new EnergijaPoEnergentu(daljinskoGrijanje.ToplinskaPodstanica.IdVrstaEnergenta);
                    for (int i = 0; i < 12; i++)
                    {
                        energenti.Energija[i] = daljinskoGrijanje.ToplinskaPodstanica.Q_dh_gen_ls_m[i];
                    }
                    listaPoEnergentima.Add(energenti);
                }
            }

            foreach (Gen.SolarniSustav.SolarniSustavMjesecno solar in solarniSustavi)
            {
                energentPostoji = listaPoEnergentima.Find(delegate (EnergijaPoEnergentu e)
                {
                    // Solar losses are always grouped under carrier id 11, whatever carriers the
                    // other generators use.
                    return e.IdEnergenta == 11;
                });
                if (energentPostoji != null)
                {
                    for (int i = 0; i < 12; i++)
                    {
                            energentPostoji.Energija[i] += solar.Q_sol_ls_m.Vrijednosti[i];
                    }
                }
                else
                {
                    EnergijaPoEnergentu energenti = new EnergijaPoEnergentu(11);
                    for (int i = 0; i < 12; i++)
                    {
                        energenti.Energija[i] = solar.Q_sol_ls_m.Vrijednosti[i];
                    }
                    listaPoEnergentima.Add(energenti);
                }
            }
            // Rows appear in the order their carriers are first met: boilers, tanks, heat pumps,
            // cogeneration, district heating, then solar.
            return listaPoEnergentima;
        }

        /// <summary>
        /// Vrati bazu tezinskih faktora. 0 - za kontinentalnu Hrvatsku, 1 - za primorsku Hrvatsku
        /// </summary>
        /// <returns></returns>
        public int GetRegijaForTezinskiFaktor()
        {
            // The default is 0, so a city with neither flag set also uses the continental weights.
            int indexBaza = 0;
            // ActiveGrad must be a Grad. With the as cast, any other value gives null, and the
            // next line then throws NullReferenceException.
            Proracuni.KlimatskiPodaci.Grad grad = Basics.SharedGlobals.Instance.ActiveGrad as Proracuni.KlimatskiPodaci.Grad;
            // The continental flag is tested first, so a city with both flags set gets 0.
            if (grad.ChkKontinentalnaHrvatska)
            {
                indexBaza = 0;
            }
            else if (grad.ChkPrimorskaHrvatska)
            {
                indexBaza = 1;
            }
            return indexBaza;
        }


        /// <summary>
        /// Dohvaća Q_gnr_ls_m + Q_p_ls_m + Q_W_p_ls_m za generator u zadanom mjesecu
        /// </summary>
        /// <param name="generator"></param>
        /// <param name="indexMjeseca"></param>
        /// <returns></returns>
        private double IzracunajQ_HW_gen_lsJedanGenerator(IGenerator generator, int indexMjeseca)
        {
            double rezultat = 0.0;

            // The heating pump and hot water pump losses are added to the generator loss. For
            // example, 50 + 5 + 3 gives 58.
            rezultat = generator.Q_gnr_ls_m[indexMjeseca] + generator.Q_p_ls_m[indexMjeseca] + generator.Q_W_p_ls_m[indexMjeseca];

            if(!Basics.SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0.0;
            }
            return rezultat;
        }

        /// <summary>
        /// Izračunava energetske potrebe grijanja i ptv koje se troše u procesima prozvodnje i preuzimanja energije iz okoliša
        /// </summary>
        /// <param name="dizalicaTopline"></param>
        /// <returns></returns>
        private double IzracunajQ_HW_gen_ls_DizaliceTopline(DizaliceTopline.DizalicaTopline dizalicaTopline, int regija, int mjesec)
        {
            double rezultat = 0.0;

            // mjesec 0 to 11 and regija 0 or 1 select the weights for this month.
            TezinskiFaktori_Record tezinskiFaktoriZaMjesec = TezinskiFaktori_Collection.Instance.DohvatiFaktorZaMjesecRegiju(mjesec, regija);
            var udjH = tezinskiFaktoriZaMjesec.F_H;
            var udjW = tezinskiFaktoriZaMjesec.F_W;

            // The pump's annual heating and hot water losses, weighted for this month. For
            // example, 1000 * 0.1 + 400 * 0.08 = 132.
            rezultat = ((dizalicaTopline.Q_H_gen_ls_ukupno * udjH) + (dizalicaTopline.Q_W_gen_ls_ukupno * udjW));

            if(!Basics.SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0.0;
            }
            return rezultat;
        }

        /// <summary>
        /// Izračunava energetske potrebe grijanja i ptv koja se troši u procesima prozvodnje kogeneracija
        /// </summary>
        /// <param name="kogeneracija"></param>
        /// <param name="mjesec"></param>
        /// <returns></returns>
        private double IzracunajQ_HW_gen_ls_Kogeneracije(Kogeneracija.Kogeneracija kogeneracija, int regija, int mjesec)
        {
            double rezultat = 0.0;

            TezinskiFaktori_Record tezinskiFaktoriZaMjesec = TezinskiFaktori_Collection.Instance.DohvatiFaktorZaMjesecRegiju(mjesec, regija);
            var udjH = tezinskiFaktoriZaMjesec.F_H;

            // Only the heating weight factor is used, for the whole cogeneration loss.
            rezultat = ((kogeneracija.Q_chp_gen_ls * udjH));

            if (!Basics.SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0.0;
            }
            return rezultat;
        }

        /// <summary>
        /// Izračunava energetske potrebe grijanja i ptv koje se troše u procesima prozvodnje i preuzimanja energije iz okoliša za radni blok
        /// </summary>
        /// <param name="dizalicaTopline"></param>
        /// <returns></returns>
        private double IzracunajQ_HW_gen_ls_rbl_DizaliceTopline(DizaliceTopline.DizalicaTopline dizalicaTopline, int regija, int mjesec)
        {
            double rezultat = 0.0;

            TezinskiFaktori_Record tezinskiFaktoriZaMjesec = TezinskiFaktori_Collection.Instance.DohvatiFaktorZaMjesecRegiju(mjesec, regija);
            var udjH = tezinskiFaktoriZaMjesec.F_H;
            var udjW = tezinskiFaktoriZaMjesec.F_W;

            // For example, 800 * 0.1 + 200 * 0.08 gives 96.
            rezultat = ((dizalicaTopline.Q_H_st_ls_rbl * udjH) + (dizalicaTopline.Q_W_st_ls_rbl * udjW));

            if (!Basics.SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0.0;
            }
            return rezultat;
        }

        /// <summary>
        /// Izračunava energetske potrebe grijanja i ptv koja se troše u procesima prozvodnje kogeneracije za radni blok
        /// </summary>
        /// <param name="kogeneracija"></param>
        /// <param name="mjesec"></param>
        /// <returns></returns>
        private double IzracunajQ_HW_gen_ls_rbl_Kogeneracije(Kogeneracija.Kogeneracija kogeneracija, int regija, int mjesec)
        {
            double rezultat = 0.0;

            TezinskiFaktori_Record tezinskiFaktoriZaMjesec = TezinskiFaktori_Collection.Instance.DohvatiFaktorZaMjesecRegiju(mjesec, regija);
            var udjH = tezinskiFaktoriZaMjesec.F_H;
            var udjW = tezinskiFaktoriZaMjesec.F_W;

            // Only F_H weights the recoverable cogeneration loss. For example, 2000 * 0.15 gives
            // 300.
            rezultat = ((kogeneracija.Q_chp_gen_ls_rbl * udjH));

            if (!Basics.SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0.0;
            }
            return rezultat;
        }


        /// <summary>
        /// Builds the per-carrier recovered auxiliary energy. Electric heaters and cogeneration
        /// units add all-zero rows only so that their carrier appears in the list. The delivered
        /// energy calculation goes through exactly the carriers in this list.
        /// </summary>
        private List<EnergijaPoEnergentu> IzracunajQ_HW_gen_aux_rvdZaSveEnergente(Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric_Collection listaDGAS, Gen.Kotlovi.Kotao_Collection listaKotlova, DizaliceTopline.DizaliceToplineCollection dizaliceTopline,
                                                           DaljinskoGrijanje.DaljinskoGrijanje_Collection daljinskaGrijanja, Gen.Kogeneracija.Kogeneracija_Collection kogeneracije, bool izracunZaPrikaz = true)
        {
            List<EnergijaPoEnergentu> listaPoEnergentima = new List<EnergijaPoEnergentu>();
            EnergijaPoEnergentu energentPostoji = null;

            foreach (Gen.Kotlovi.Kotao kotao in listaKotlova)
            {
                // This uses the same carrier grouping as the loss list, so both lists can be
                // matched by id.
                energentPostoji = listaPoEnergentima.Find(delegate (EnergijaPoEnergentu e)
                {
                    return e.IdEnergenta == kotao.IdVrstaEnergenta;
                });
                if (energentPostoji != null)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        energentPostoji.Energija[i] += this.IzracunajQ_HW_gen_aux_rvdJedanGenerator(kotao, i);
                    }
                }
                else
                {
                    EnergijaPoEnergentu energenti = new EnergijaPoEnergentu(kotao.IdVrstaEnergenta);
                    for (int i = 0; i < 12; i++)
                    {
                        energenti.Energija[i] = this.IzracunajQ_HW_gen_aux_rvdJedanGenerator(kotao, i);
                    }
                    listaPoEnergentima.Add(energenti);
                }
            }

            foreach (Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric dgs in listaDGAS)
            {
                energentPostoji = listaPoEnergentima.Find(delegate (EnergijaPoEnergentu e)
                {
                    return e.IdEnergenta == dgs.IdVrstaEnergenta;
                });
                if (energentPostoji != null)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        energentPostoji.Energija[i] += this.IzracunajQ_HW_gen_aux_rvdJedanGenerator(dgs, i);
                    }
                }
                else
                {
                    EnergijaPoEnergentu energenti = new EnergijaPoEnergentu(dgs.IdVrstaEnergenta);
                    for (int i = 0; i < 12; i++)
                    {
                        energenti.Energija[i] = this.IzracunajQ_HW_gen_aux_rvdJedanGenerator(dgs, i);
                    }
                    listaPoEnergentima.Add(energenti);
                }
            }

            foreach (Gen.Kotlovi.ElektricniProtocniZagrijacVode zagrijac in this.ElektricniProtocniZagrijaciVode)
            {
                energentPostoji = listaPoEnergentima.Find(delegate (EnergijaPoEnergentu e)
                {
                    return e.IdEnergenta == zagrijac.IdVrstaEnergenta;
                });
                if (energentPostoji != null)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        energentPostoji.Energija[i] += 0.0;
                    }
                }
                else
                {
                    EnergijaPoEnergentu energenti = new EnergijaPoEnergentu(zagrijac.IdVrstaEnergenta);
                    for (int i = 0; i < 12; i++)
                    {
                        energenti.Energija[i] = 0.0;
                    }
                    listaPoEnergentima.Add(energenti);
                }
            }

            // A null heat pump collection is skipped as a whole.
            if (dizaliceTopline != null)
            {
                foreach (DizaliceTopline.DizalicaTopline dizalica in dizaliceTopline)
                {
                    energentPostoji = listaPoEnergentima.Find(delegate (EnergijaPoEnergentu e)
                    {
                        return e.IdEnergenta == dizalica.IdVrstaEnergenta;
                    });
                    int Regija = GetRegijaForTezinskiFaktor();
                    // The heat pump's carrier row is created even when izracunZaPrikaz leaves it
                    // at zero.
                    if(energentPostoji == null)
                    {
                        energentPostoji = new EnergijaPoEnergentu(dizalica.IdVrstaEnergenta);
                        listaPoEnergentima.Add(energentPostoji);
                    }

                    for (int i = 0; i < 12; i++)
                    {
                        if (izracunZaPrikaz)
                        {
                            // If a boiler or tank already created this carrier's row, the heat
                            // pump's weighted value is added into it.
                            energentPostoji.Energija[i] += this.IzracunajQ_HW_gen_aux_rvd_DizaliceTopline(dizalica, Regija, i);
                        }
                    }                    
                }
            }

            foreach (Kogeneracija.Kogeneracija k in kogeneracije)
            {
                energentPostoji = listaPoEnergentima.Find(delegate (EnergijaPoEnergentu e)
                {
                    return e.IdEnergenta == k.IdPrimarnaEnergijaEnergent;
                });
                if (energentPostoji != null)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        energentPostoji.Energija[i] += 0.0;
                    }
                }
                else
                {
                    EnergijaPoEnergentu energenti = new EnergijaPoEnergentu(k.IdPrimarnaEnergijaEnergent);
                    for (int i = 0; i < 12; i++)
                    {
                        energenti.Energija[i] = 0.0;
                    }
                    listaPoEnergentima.Add(energenti);
                }
            }

            foreach (DaljinskoGrijanje.DaljinskoGrijanje dg in daljinskaGrijanja)
            {
                energentPostoji = listaPoEnergentima.Find(delegate (EnergijaPoEnergentu e)
                {
                    return e.IdEnergenta == dg.ToplinskaPodstanica.IdVrstaEnergenta;
                });
                if (energentPostoji != null)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        // The substation is read through the IGenerator interface, the same way as
                        // boilers and tanks.
                        energentPostoji.Energija[i] += this.IzracunajQ_HW_gen_aux_rvdJedanGenerator(dg.ToplinskaPodstanica, i);
                    }
                }
                else
                {
                    EnergijaPoEnergentu energenti = new EnergijaPoEnergentu(dg.ToplinskaPodstanica.IdVrstaEnergenta);
                    for (int i = 0; i < 12; i++)
                    {
                        energenti.Energija[i] = this.IzracunajQ_HW_gen_aux_rvdJedanGenerator(dg.ToplinskaPodstanica, i);
                    }
                    listaPoEnergentima.Add(energenti);
                }
            }
            return listaPoEnergentima;
        }


        /// <summary>
        /// Dohvaća Q_gnr_aux_rvd_m + Q_st_aux_pu_rvd_m + Q_W_st_aux_pu_rvd_m za generator u zadanom mjesecu
        /// </summary>
        /// <param name="generator"></param>
        /// <param name="indexMjesec"></param>
        /// <returns></returns>
        private double IzracunajQ_HW_gen_aux_rvdJedanGenerator(IGenerator generator, int indexMjesec)
        {
            double rezultat = 0.0;

            // The generator part and the two storage parts are added. For example, 4 + 1 + 0.5
            // gives 5.5.
            rezultat = generator.Q_gnr_aux_rvd_m[indexMjesec] + generator.Q_st_aux_pu_rvd_m[indexMjesec] + generator.Q_W_st_aux_pu_rvd_m[indexMjesec];

            if (!Basics.SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0.0;
            }

            return rezultat;
        }


        /// <summary>
        /// Izračunava povratnu pomoćnu energiju dizalice topline za zadani mjesec prema težinskim faktorima
        /// </summary>
        /// <param name="dizalicaTopline"></param>
        /// <returns></returns>
        private double IzracunajQ_HW_gen_aux_rvd_DizaliceTopline(DizaliceTopline.DizalicaTopline dizalicaTopline, int regija, int mjesec)
        {
            double rezultat = 0.0;

            TezinskiFaktori_Record tezinskiFaktoriZaMjesec = TezinskiFaktori_Collection.Instance.DohvatiFaktorZaMjesecRegiju(mjesec, regija);
            var udjH = tezinskiFaktoriZaMjesec.F_H;
            var udjW = tezinskiFaktoriZaMjesec.F_W;

            // The recovered auxiliary energy is spread using the weighted heat share. For example,
            // F_H = 0.1, F_W = 0.08, Q_H = 6000, Q_W = 2000 and aux = 500 gives (600 + 160) / 8000
            // * 500 = 47.5. If both Q values are 0, the result fails NumberIsValid and becomes 0.
            rezultat = ((udjH * dizalicaTopline.Q_H_hp_ukupno) + (udjW * dizalicaTopline.Q_W_hp_ukupno)) / (dizalicaTopline.Q_H_hp_ukupno + dizalicaTopline.Q_W_hp_ukupno) * (dizalicaTopline.Q_HW_gen_aux_rvd);

            if (!Basics.SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0.0;
            }
            return rezultat;
        }

        /// <summary>
        /// Dohvaća Q_gnr_aux_rbl_m + Q_st_aux_pu_rbl_m + Q_W_st_aux_rbl_m za generator u zadanom mjesecu
        /// </summary>
        /// <param name="generator"></param>
        /// <param name="indexMjeseca"></param>
        /// <returns></returns>
        private double IzracunajQ_HW_gen_aux_rblJedanGenerator(IGenerator generator, int indexMjeseca)
        {
            double rezultat = 0.0;

            // For example, 12 + 2 + 1 gives 15.
            rezultat = generator.Q_gnr_aux_rbl_m[indexMjeseca] + generator.Q_st_aux_pu_rbl_m[indexMjeseca] + generator.Q_W_st_aux_rbl_m[indexMjeseca];

            if (!Basics.SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0.0;
            }
            return rezultat;
        }

        

        /// <summary>
        /// Izračunava pomoćnu energiju dizalice topline za radni blok u zadanom mjesecu prema težinskim faktorima
        /// </summary>
        /// <param name="dizalicaTopline"></param>
        /// <returns></returns>
        private double IzracunajQ_HW_gen_aux_rbl_DizaliceTopline(DizaliceTopline.DizalicaTopline dizalicaTopline, int regija, int mjesec)
        {
            double rezultat = 0.0;

            // These are the same month and region weights that the other heat pump helpers use.
            TezinskiFaktori_Record tezinskiFaktoriZaMjesec = TezinskiFaktori_Collection.Instance.DohvatiFaktorZaMjesecRegiju(mjesec, regija);
            var udjH = tezinskiFaktoriZaMjesec.F_H;
            var udjW = tezinskiFaktoriZaMjesec.F_W;

            // This is the same weighting as the recovered auxiliary energy, but applied to
            // Q_HW_gen_aux_ls_rbl.
            rezultat = ((udjH * dizalicaTopline.Q_H_hp_ukupno) + (udjW * dizalicaTopline.Q_W_hp_ukupno)) / (dizalicaTopline.Q_H_hp_ukupno + dizalicaTopline.Q_W_hp_ukupno) * (dizalicaTopline.Q_HW_gen_aux_ls_rbl);

            if (!Basics.SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0.0;
            }
            return rezultat;
        }


        /// <summary>
        /// Sums all auxiliary electrical energy per month. Heat pumps are weighted, and solar
        /// systems add their monthly W_sol_aux_m values directly.
        /// </summary>
        private double[] IzracunajW_HW_gen_auxUkupni(Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric_Collection listaDGAS, Gen.Kotlovi.Kotao_Collection listaKotlova, DizaliceTopline.DizaliceToplineCollection listaDizalicaTopline, Gen.SolarniSustav.SolarniSustav_Collection solarniSustavi)
        {
            double[] rezultat = new double[12];
            // The region is read once for all months and pumps.
            int regija = GetRegijaForTezinskiFaktor();

            for (int i = 0; i < 12; i++)
            {
                foreach (Gen.Kotlovi.Kotao kotao in listaKotlova)
                {
                    rezultat[i] += IzracunajW_HW_gen_auxJedanGenerator(kotao, i);
                }

                foreach (Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric dgs in listaDGAS)
                {
                    rezultat[i] += IzracunajW_HW_gen_auxJedanGenerator(dgs, i);
                }

                foreach (DizaliceTopline.DizalicaTopline dizalica in listaDizalicaTopline)
                {
                    rezultat[i] += IzracunajW_HW_gen_aux_DizaliceTopline(dizalica, regija, i);
                }

                foreach (Gen.SolarniSustav.SolarniSustavMjesecno solar in solarniSustavi)
                {
                    // Solar auxiliary electricity is already monthly, so no weights are applied to
                    // it.
                    rezultat[i] += solar.W_sol_aux_m.Vrijednosti[i];
                }

            }
            return rezultat;
        }

        private double IzracunajW_HW_gen_auxJedanGenerator(IGenerator generator, int indexMjesec)
        {
            double rezultat = 0.0;

            // For example, 30 + 8 + 2 gives 40.
            rezultat = generator.W_gnr_aux_m[indexMjesec] + generator.W_st_aux_pu_m[indexMjesec] + generator.W_W_p_aux_m[indexMjesec];

            if (!Basics.SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0.0;
            }

            return rezultat;
        }

        /// <summary>
        /// Izračunava pomoćnu električnu energiju dizalice topline u zadanom mjesecu prema težinskim faktorima
        /// </summary>
        /// <param name="dizalicaTopline"></param>
        /// <returns></returns>
        private double IzracunajW_HW_gen_aux_DizaliceTopline(DizaliceTopline.DizalicaTopline dizalicaTopline,  int regija, int mjesec)
        {
            double rezultat = 0.0;

            TezinskiFaktori_Record tezinskiFaktoriZaMjesec = TezinskiFaktori_Collection.Instance.DohvatiFaktorZaMjesecRegiju(mjesec, regija);
            var udjH = tezinskiFaktoriZaMjesec.F_H;
            var udjW = tezinskiFaktoriZaMjesec.F_W;

            // This is the same weighting as for recovered auxiliary energy, applied to the pump's
            // total auxiliary electricity.
            rezultat = ((udjH * dizalicaTopline.Q_H_hp_ukupno) + (udjW * dizalicaTopline.Q_W_hp_ukupno)) / (dizalicaTopline.Q_H_hp_ukupno + dizalicaTopline.Q_W_hp_ukupno) * (dizalicaTopline.W_HW_gen_aux_ukupno);

            if (!Basics.SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0.0;
            }

            return rezultat;
        }

        private double[] IzracunajQ_HW_gen_ls_env_rblUkupni(Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric_Collection listaDGAS, Gen.Kotlovi.Kotao_Collection listaKotlova, DizaliceTopline.DizaliceToplineCollection listaDizalicaTopline,
                                                            DaljinskoGrijanje.DaljinskoGrijanje_Collection daljinskaGrijanja, Gen.Kogeneracija.Kogeneracija_Collection kogeneracije)
        {
            // This is the monthly sum of recoverable environmental losses. Solar losses are left
            // out here and added in Azuriraj_Q_HW_gen_ls_rbl.
            double[] rezultat = new double[12];
            int regija = GetRegijaForTezinskiFaktor();

            for (int i = 0; i < 12; i++)
            {
                foreach (Gen.Kotlovi.Kotao kotao in listaKotlova)
                {
                    rezultat[i] += kotao.Q_gnr_ls_env_rbl_m[i];
                }

                foreach (Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric dgs in listaDGAS)
                {
                    rezultat[i] += dgs.Q_gnr_ls_env_rbl_m[i];
                }

                foreach (DizaliceTopline.DizalicaTopline dizalica in listaDizalicaTopline)
                {
                    rezultat[i] += this.IzracunajQ_HW_gen_ls_rbl_DizaliceTopline(dizalica, regija, i);
                }

                foreach (DaljinskoGrijanje.DaljinskoGrijanje dg in daljinskaGrijanja)
                {
                    rezultat[i] += dg.ToplinskaPodstanica.Q_dh_gen_ls_rbl_m[i];
                }

                foreach (Gen.Kogeneracija.Kogeneracija k in kogeneracije)
                {

                    rezultat[i] += this.IzracunajQ_HW_gen_ls_rbl_Kogeneracije(k, regija, i);
                }
            }
            return rezultat;
        }

        private double[] IzracunajQ_HW_p_ls_rblUkupni(Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric_Collection listaDGAS, Gen.Kotlovi.Kotao_Collection listaKotlova, DizaliceTopline.DizaliceToplineCollection listaDizalicaTopline)
        {
            // This is the monthly sum of recoverable pump losses for heating and hot water
            // together.
            double[] rezultat = new double[12];
            int regija = GetRegijaForTezinskiFaktor();

            for (int i = 0; i < 12; i++)
            {
                foreach (Gen.Kotlovi.Kotao kotao in listaKotlova)
                {
                    rezultat[i] += kotao.Q_p_ls_rbl_m[i] + kotao.Q_W_p_ls_rbl_m[i];
                }

                foreach (Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric dgs in listaDGAS)
                {
                    rezultat[i] += dgs.Q_p_ls_rbl_m[i] + dgs.Q_W_p_ls_rbl_m[i];
                }

                foreach (DizaliceTopline.DizalicaTopline dizalica in listaDizalicaTopline)
                {
                    rezultat[i] += this.IzracunajQ_HW_p_ls_rbl_DizaliceTopline(dizalica, regija, i);
                }
            }
            return rezultat;
        }

        private double IzracunajQ_HW_p_ls_rbl_DizaliceTopline(DizaliceTopline.DizalicaTopline dizalicaTopline, int regija, int mjesec)
        {
            double rezultat = 0.0;

            TezinskiFaktori_Record tezinskiFaktoriZaMjesec = TezinskiFaktori_Collection.Instance.DohvatiFaktorZaMjesecRegiju(mjesec, regija);
            var udjH = tezinskiFaktoriZaMjesec.F_H;
            var udjW = tezinskiFaktoriZaMjesec.F_W;

            // For example, 0.1 * 300 + 0.08 * 100 gives 38.
            rezultat = udjH * dizalicaTopline.Q_H_p_ls_rbl + udjW * dizalicaTopline.Q_W_p_ls_rbl;

            if (!Basics.SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0.0;
            }
            return rezultat;
        }

        /// <summary>
        /// For each carrier in the recovered auxiliary list, delivered energy = outlet energy -
        /// recovered auxiliary + losses, plus the input of any electric flow heaters. A carrier
        /// that appears only in the loss list gets no result.
        /// </summary>
        private List<EnergijaPoEnergentu> IzracunajQ_gen_inZaSveEnergente(Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric_Collection dgaSpremnici, Gen.Kotlovi.Kotao_Collection kotlovi, 
                                                                          DizaliceTopline.DizaliceToplineCollection dizalice, DaljinskoGrijanje.DaljinskoGrijanje_Collection daljinska,
                                                                          Gen.Kogeneracija.Kogeneracija_Collection kogeneracije, Gen.Kotlovi.ElektricniProtocniZagrijacVode_Collection zagrijaci,
                                                                          List<EnergijaPoEnergentu> q_gen_aux_rvd_PoEnergentima, List<EnergijaPoEnergentu> q_gen_ls_PoEnergentima, int namjenaEnergije)
        {
            List<EnergijaPoEnergentu> rezultat = new List<EnergijaPoEnergentu>();
            EnergijaPoEnergentu energenti;

            // These arrays are reused for each carrier. Each element is written before it is read
            // in the same month, so nothing carries over between carriers.
            double[] q_gen_out_ulaz = new double[12];
            double[] q_gen_aux_rvd_ulaz = new double[12];
            double[] q_gen_ls_ulaz = new double[12];
            double[] q_gen_in_ulaz = new double[12];

            foreach (EnergijaPoEnergentu poEnergentu in q_gen_aux_rvd_PoEnergentima)
            {
                // A new result row is made for each carrier of the recovered auxiliary list, in
                // the same order.
                energenti = new EnergijaPoEnergentu(poEnergentu.IdEnergenta);

                for (var indexMjesec = 0; indexMjesec < 12; indexMjesec ++)
                {
                    // Adds the outlet energy of all generator kinds that use this carrier, for the
                    // chosen purpose.
                    q_gen_out_ulaz[indexMjesec] = this.IzracunajEnergijuNaIzlazuKotlova(kotlovi, poEnergentu.IdEnergenta, namjenaEnergije, indexMjesec);
                    q_gen_out_ulaz[indexMjesec] += this.IzracunajEnergijuNaIzlazuDGA(dgaSpremnici, poEnergentu.IdEnergenta, namjenaEnergije, indexMjesec);
                    q_gen_out_ulaz[indexMjesec] += this.IzracunajEnergijuNaIzlazuDizalice(dizalice, poEnergentu.IdEnergenta, namjenaEnergije, indexMjesec);
                    q_gen_out_ulaz[indexMjesec] += this.IzracunajEnergijuNaIzlazuDaljinskog(daljinska, poEnergentu.IdEnergenta, namjenaEnergije, indexMjesec);
                    q_gen_out_ulaz[indexMjesec] += this.IzracunajEnergijuNaIzlazuKogeneracije(kogeneracije, poEnergentu.IdEnergenta, namjenaEnergije, indexMjesec);


                    q_gen_aux_rvd_ulaz[indexMjesec] = poEnergentu.Energija[indexMjesec];
                    // A carrier with no loss row counts its losses as 0.
                    if (q_gen_ls_PoEnergentima.Find(k => k.IdEnergenta == poEnergentu.IdEnergenta) != null)
                    {
                        // The loss list passed in leaves heat pump losses at zero, so only the
                        // other generators' losses enter here.
                        q_gen_ls_ulaz[indexMjesec] = q_gen_ls_PoEnergentima.Find(k => k.IdEnergenta == poEnergentu.IdEnergenta).Energija[indexMjesec];
                    }
                    else
                    {
                        q_gen_ls_ulaz[indexMjesec] = 0.0;
                    }

                    // For example, out 1000, aux_rvd 20 and ls 80 give 1060.
                    energenti.Energija[indexMjesec] = this.IzracunajQ_gen_in_JedanEnergent(q_gen_out_ulaz[indexMjesec], q_gen_aux_rvd_ulaz[indexMjesec], q_gen_ls_ulaz[indexMjesec]);
                    // The flow heater input for the same carrier is added on top of the balance.
                    q_gen_in_ulaz[indexMjesec] = this.IzracunajEnergijuNaUlazuUProtocniZagrijac(zagrijaci, poEnergentu.IdEnergenta, namjenaEnergije, indexMjesec);
                    energenti.Energija[indexMjesec] += q_gen_in_ulaz[indexMjesec];

                }
                rezultat.Add(energenti);
            }
            return rezultat;
        }

        private double IzracunajEnergijuNaIzlazuKotlova(Gen.Kotlovi.Kotao_Collection kotlovi, int idEnergent, int namjenaEnergije, int indexMjesec)
        {
            double rezultat = 0.0;


            foreach (Gen.Kotlovi.Kotao kotao in kotlovi)
            {
                // Only boilers of the requested carrier count. They use the loads that the boiler
                // split assigned.
                if (kotao.IdVrstaEnergenta == idEnergent)
                {
                    switch (namjenaEnergije)
                    {
                        // namjenaEnergije values: 1 is heating, 2 is hot water, and 3 is both.
                        case SLUZI_ZA_GRIJANJE:
                            rezultat += kotao.Q_H_gnr_out_m[indexMjesec];
                            break;
                        case SLUZI_ZA_PTV:
                            rezultat += kotao.Q_W_gnr_out_m[indexMjesec];
                            break;
                        case SLUZI_ZA_GRIJANJE_I_PTV:
                            rezultat += kotao.Q_H_gnr_out_m[indexMjesec];
                            rezultat += kotao.Q_W_gnr_out_m[indexMjesec];
                            break;
                    }
                }
            }
            return rezultat;
        }

        private double IzracunajEnergijuNaIzlazuDizalice(DizaliceTopline.DizaliceToplineCollection dizalice, int idEnergent, int namjenaEnergije, int indexMjesec)
        {
            double rezultat = 0.0;


            foreach (DizaliceTopline.DizalicaTopline dizalica in dizalice)
            {

                if (dizalica.IdVrstaEnergenta == idEnergent)
                {
                    switch (namjenaEnergije)
                    {
                        case SLUZI_ZA_GRIJANJE:   
                            // Heat pump output is made monthly through
                            // IzracunajMjesecnuVrijednost. For example, Q_H_hp_ukupno 6000 with
                            // F_H 0.1 gives 600.
                            rezultat += this.IzracunajMjesecnuVrijednost(dizalica.Q_H_hp_ukupno, 0.0, indexMjesec);
                            break;
                        case SLUZI_ZA_PTV:
                            rezultat += this.IzracunajMjesecnuVrijednost(0.0, dizalica.Q_W_hp_ukupno, indexMjesec);
                            break;
                        case SLUZI_ZA_GRIJANJE_I_PTV:
                            // For both uses, the pump's backup energy E_H_bu and E_W_bu is added
                            // to its heat, each part with its own weight.
                            rezultat += this.IzracunajMjesecnuVrijednost(dizalica.Q_H_hp_ukupno + dizalica.E_H_bu, 0.0, indexMjesec);
                            rezultat += this.IzracunajMjesecnuVrijednost(0.0, dizalica.Q_W_hp_ukupno + dizalica.E_W_bu, indexMjesec);
                            break;
                    }
                }
            }
            return rezultat;
        }

        private double IzracunajEnergijuNaIzlazuDaljinskog(DaljinskoGrijanje.DaljinskoGrijanje_Collection daljinska, int idEnergent, int namjenaEnergije, int indexMjesec)
        {
            double rezultat = 0.0;

            foreach (DaljinskoGrijanje.DaljinskoGrijanje dg in daljinska)
            {

                if (dg.ToplinskaPodstanica.IdVrstaEnergenta == idEnergent)
                {
                    switch (namjenaEnergije)
                    {
                        case SLUZI_ZA_GRIJANJE:
                            // District heating output is already monthly, so it is read directly.
                            rezultat += dg.Q_H_dh_out_m[indexMjesec];
                            break;
                        case SLUZI_ZA_PTV:
                            rezultat += dg.Q_W_dh_out_m[indexMjesec];
                            break;
                        case SLUZI_ZA_GRIJANJE_I_PTV:
                            rezultat += dg.Q_H_dh_out_m[indexMjesec];
                            rezultat += dg.Q_W_dh_out_m[indexMjesec];
                            break;
                    }
                }
            }
            return rezultat;
        }

        private double IzracunajEnergijuNaIzlazuKogeneracije(Gen.Kogeneracija.Kogeneracija_Collection kogeneracije, int idEnergent, int namjenaEnergije, int indexMjesec)
        {
            double rezultat = 0.0;

            foreach (Gen.Kogeneracija.Kogeneracija kog in kogeneracije)
            {

                if (kog.IdPrimarnaEnergijaEnergent == idEnergent)
                {
                    switch (namjenaEnergije)
                    {
                        case SLUZI_ZA_GRIJANJE:
                            // For example, Q_chp_gen_out 10000 with F_H 0.15 gives 1500.
                            rezultat += this.IzracunajMjesecnuVrijednost(kog.Q_chp_gen_out, 0.0, indexMjesec);
                            break;
                        case SLUZI_ZA_PTV:
                            rezultat += this.IzracunajMjesecnuVrijednost(0.0, kog.Q_chp_gen_out, indexMjesec);
                            break;
                        // For both uses, cogeneration output is weighted only with the hot water
                        // factor, the same as in case SLUZI_ZA_PTV.
                        case SLUZI_ZA_GRIJANJE_I_PTV:
                            rezultat += this.IzracunajMjesecnuVrijednost(0.0, kog.Q_chp_gen_out, indexMjesec);
                            break;
                    }
                }
            }
            return rezultat;
        }

        /// <summary>
        /// Applies this month's regional weights, F_H to the heating energy and F_W to the hot
        /// water energy. A result that fails NumberIsValid becomes 0.
        /// </summary>
        private double IzracunajMjesecnuVrijednost(double energijaGrijanje, double energijaPTV, int indexMjeseca)
        {
            // The region is read on every call, and this runs for every month, carrier and
            // generator.
            int regija = GetRegijaForTezinskiFaktor();

            TezinskiFaktori_Record tezinskiFaktoriZaMjesec = TezinskiFaktori_Collection.Instance.DohvatiFaktorZaMjesecRegiju(indexMjeseca, regija);
            var udjH = tezinskiFaktoriZaMjesec.F_H;
            var udjW = tezinskiFaktoriZaMjesec.F_W;

            // For example, 5000 * 0.2 + 1000 * 0.09 gives 1090.
            var rezultat = energijaGrijanje * udjH + energijaPTV * udjW;

            if (!Basics.SharedGlobals.NumberIsValid(rezultat))
            {
                rezultat = 0.0;
            }

            return rezultat;
        }

        private double IzracunajEnergijuNaIzlazuDGA(Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric_Collection dgaSpremnici, int idEnergent, int namjenaEnergije, int mjesec)
        {
            double rezultat = 0.0;
            // Direct-fired tanks count only toward hot water. They contribute the hot water outlet
            // energy of the production subsystem they belong to.
            if (namjenaEnergije == SLUZI_ZA_PTV || namjenaEnergije == SLUZI_ZA_GRIJANJE_I_PTV)
            {
                foreach (Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric dgs in dgaSpremnici)
                {
                    if (dgs.IdVrstaEnergenta == idEnergent)
                    {
                        // The value comes from the tank's own subsystem, and each matching tank
                        // adds it again.
                        rezultat += dgs.PodsustavProizvodnje.Q_W_gen_out_m[mjesec];
                    }
                }
            }
            return rezultat;
        }

        private double IzracunajEnergijuNaUlazuUProtocniZagrijac(Gen.Kotlovi.ElektricniProtocniZagrijacVode_Collection zagrijaci, int idEnergent, int namjenaEnergije, int mjesec)
        {
            double rezultat = 0.0;
            // Flow heaters count only for hot water or for both uses.
            if (namjenaEnergije == SLUZI_ZA_PTV || namjenaEnergije == SLUZI_ZA_GRIJANJE_I_PTV)
            {
                foreach (Gen.Kotlovi.ElektricniProtocniZagrijacVode zagrijac in zagrijaci)
                {
                    if (zagrijac.IdVrstaEnergenta == idEnergent)
                    {
                        // The heater's monthly input is added as it is.
                        rezultat += zagrijac.Q_W_gnr_in[mjesec];
                    }
                }
            }
            return rezultat;
        }



        /// <summary>
        /// There is no validity check here. An invalid input passes through unchanged.
        /// </summary>
        private double IzracunajQ_gen_in_JedanEnergent(double q_gen_out, double q_gen_aux_rvd, double q_gen_ls)
        {
            double rezultat = 0.0;

            // For example, 500 - 10 + 40 gives 530.
            rezultat = q_gen_out - q_gen_aux_rvd + q_gen_ls;

            return rezultat;
        }

        #region Dodavanje generatora u podsustav proizvodnje
        /// <summary>
        /// Dodavanje novog kotla u podsustav proizvodnje
        /// </summary>
        /// <param name="kotao"></param>
        public void AddKotao(Gen.Kotlovi.Kotao kotao)
        {
            // Going through the Kotlovi property creates the collection and wires its events the
            // first time it is used.
            this.Kotlovi.Add(kotao);
        }

        /// <summary>
        /// Dodavanje novog solarnog sustava u podsustav proizvodnje
        /// </summary>
        /// <param name="solarniSustav"></param>
        public void AddSolarniSustav(Gen.SolarniSustav.SolarniSustavMjesecno solarniSustav)
        {
            // Going through the SolarniSustavi property creates the collection on first use.
            SolarniSustavi.Add(solarniSustav);
        }

        /// <summary>
        /// Dodavanje nove dizalice topline u podsustav proizvodnje
        /// </summary>
        /// <param name="dizalicaTopline"></param>
        public void AddDizalicaTopline(DizaliceTopline.DizalicaTopline dizalicaTopline)
        {
            // Going through the DizaliceTopline property creates the collection on first use.
            this.DizaliceTopline.Add(dizalicaTopline);
        }

        /// <summary>
        /// Stvaranje novog direktno grijanog plinskog akumulacijskog spremnika za ovaj podsustav proizvodnje
        /// </summary>
        public void AddDirektnoGrijaniSpremnik()
        {
            // The created tank is not stored here. Registering it is left to its constructor.
            DGASpremnik.DirektnoGrijaniSpremnikGeneric _direktnoGrijaniSpremnik = new DGASpremnik.DirektnoGrijaniPlinskiAkumulacijskiSpremnik(this);
        }

        public void AddDirektnoGrijaniSpremnik(DGASpremnik.DirektnoGrijaniSpremnikGeneric dgs)
        {
            // Adds an already existing tank through the DGASpremnici property.
            DGASpremnici.Add(dgs);
        }

        /// <summary>
        /// Dodavanje novog električnog protočnog zagrijaca vode u podsustav proizvodnje
        /// </summary>
        /// <param name="zagrijac"></param>
        public void AddElektricniProtocniZagrijacVode(Gen.Kotlovi.ElektricniProtocniZagrijacVode zagrijac)
        {
            // Going through the property creates the flow heater collection on first use.
            this.ElektricniProtocniZagrijaciVode.Add(zagrijac);
        }

        /// <summary>
        /// Dodavanje nove kogeneracije u podsustav proizvodnje
        /// </summary>
        /// <param name="kogeneracija"></param>
        public void AddKogeneracija(Kogeneracija.Kogeneracija kogeneracija)
        {
            // Going through the Kogeneracije property creates the collection on first use.
            this.Kogeneracije.Add(kogeneracija);
        }

        /// <summary>
        /// Dodavanje novog daljinskog grijanja u podsustav proizvodnje
        /// </summary>
        /// <param name="daljinskoGrijanje"></param>
        public void AddDaljinskoGrijanje(DaljinskoGrijanje.DaljinskoGrijanje daljinskoGrijanje)
        {
            // Going through the DaljinskaGrijanja property creates the collection on first use.
            this.DaljinskaGrijanja.Add(daljinskoGrijanje);
        }
        #endregion

        #endregion

        public void HandlePropertiesVisibility()
        {
            // Both collection editors are always hidden from the grid. The remaining entries
            // depend on links and counts.
            Basics.Logika.MakePropertyBrowsable(this, "StrDefiniraniKotlovi", false);
            Basics.Logika.MakePropertyBrowsable(this, "StrDefiniraniDGAS", false);
            // Each distribution link is shown only when it is set.
            Basics.Logika.MakePropertyBrowsable(this, "StrPodsustavRazvoda", this.PodsustavRazvoda != null ? true : false);
            Basics.Logika.MakePropertyBrowsable(this, "StrPodsustavRazvodaPTV", this.PodsustavRazvodaPTV != null ? true : false);
            // The boiler count is shown only when there is at least one boiler.
            Basics.Logika.MakePropertyBrowsable(this, "StrBrojKotlova", this.Kotlovi.Count > 0);
            // The priority choice is shown only when there is more than one boiler.
            Basics.Logika.MakePropertyBrowsable(this, nameof(StrChkZadaniKotloviSPrioritetom), this.Kotlovi.Count > 1);

            // The grid is refreshed once, after all visibility changes.
            this.OnPropertyValueChanged();
        }
        private void OnPropertyValueChanged()
        {
            // While an iterative calculation is running, the grid is not refreshed.
            if(!TermotehnickiSustav.PokrenutIterativniProracun)
            {
                Basics.Logika.OnPropertyValueChanged();
            }
        }

        #region Events
        /// <summary>
        /// Raised when the boiler priority setting changes, under the same conditions as the
        /// calculation events.
        /// </summary>
        public event EventHandler PromatranjePrioritetaChanged;

        protected void OnPromatranjePrioritetaChanged()
        {
            // The event is not raised while a project is opening, while global events are off, or
            // while an iterative calculation runs.
            if (this.PromatranjePrioritetaChanged != null && Basics.SharedGlobals.Instance.GlobalEventsFlag && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.OtvaranjeProjekta && !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                PromatranjePrioritetaChanged(this, null);
            }
        }

        /// <summary>
        /// This private event is raised by the collection handlers and the priority setter. The
        /// handler attached in SubscribeEvents turns it into ProracunChanged.
        /// </summary>
        private event EventHandler ProracunChange;

        protected void OnProracunChange()
        {
            // This uses the same gate as OnPromatranjePrioritetaChanged.
            if (this.ProracunChange != null && Basics.SharedGlobals.Instance.GlobalEventsFlag && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.OtvaranjeProjekta && !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                ProracunChange(this, null);
            }
        }

        public event EventHandler ProracunChanged;

        /// <summary>
        /// The method is public, so the event can also be raised from outside. The ObjectAdded and
        /// ObjectRemoved handlers call it directly.
        /// </summary>
        public void OnProracunChanged()
        {
            if (this.ProracunChanged != null && Basics.SharedGlobals.Instance.GlobalEventsFlag && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.OtvaranjeProjekta && !TermotehnickiSustav.PokrenutIterativniProracun)
            {
                this.ProracunChanged(this, null);
            }
        }

        /// <summary>
        /// A priority change only re-splits the boilers' load, without running the full balance
        /// again.
        /// </summary>
        private void KotaoCollection_PrioritetChanged(object sender, EventArgs e)
        {
            this.AzurirajProracunKotlova();
            this.OnProracunChange();
        }

        private void KotaoCollection_NazivnaSnagaChanged(object sender, EventArgs e)
        {
            // A new nominal power changes both boiler splits, so the load is split again.
            this.AzurirajProracunKotlova();
            this.OnProracunChange();
        }

        private void KotaoCollectionChanged(object sender, EventArgs e)
        {
            // The other collection changes only raise the event and do not recalculate here.
            this.OnProracunChange();
        }

        private void KogeneracijaCollectionChanged(object sender, EventArgs e)
        {
            this.OnProracunChange();
        }

        private void DaljinskaGrijanjaCollectionChanged(object sender, EventArgs e)
        {
            this.OnProracunChange();
        }

        private void DGASCollectionChanged(object sender, EventArgs e)
        {
            this.OnProracunChange();
        }

        private void _direktnoGrijaniSpremnici_ObjectRemoved(object sender, EventArgs e)
        {

            this.OnProracunChange();
        }

        private void _direktnoGrijaniSpremnici_ObjectAdded(object sender, EventArgs e)
        {

            this.OnProracunChange();
        }

        private void _elektricniProtocniZagrijaciVode_ProracunChanged(object sender, EventArgs e)
        {
            this.OnProracunChange();
        }

        

        private void SolarniSustaviCollectionChanged(object sender, EventArgs e)
        {
            this.OnProracunChange();
        }

        private void DizaliceToplineCollectionChanged(object sender, EventArgs e)
        {
            this.OnProracunChange();
        }

        private void PodsustavProizvodnje_ProracunChange(object sender, EventArgs e)
        {
            // Forwards the private event to the public one.
            this.OnProracunChanged();
        }

        private void KotaoCollection_ObjectAdded(object sender, EventArgs e)
        {
            // Added and removed objects raise ProracunChanged directly and update the grid. Only
            // added boilers also refresh boiler visibility.
            this.OnProracunChanged();
            this.HandlePropertiesVisibility();
            this.Kotlovi.RefreshAllKotaoVisibility();
        }

        private void KotaoCollection_ObjectRemoved(object sender, EventArgs e)
        {
            this.OnProracunChanged();
            this.HandlePropertiesVisibility();
        }

        private void DizaliceToplineCollection_ObjectAdded(object sender, EventArgs e)
        {
            this.OnProracunChanged();
            this.HandlePropertiesVisibility();
        }

        private void DizaliceToplineCollection_ObjectRemoved(object sender, EventArgs e)
        {
            this.OnProracunChanged();
            this.HandlePropertiesVisibility();
        }

        private void Kogeneracija_Collection_ObjectAdded(object sender, EventArgs e)
        {
            this.OnProracunChanged();
            this.HandlePropertiesVisibility();
        }

        private void Kogeneracija_Collection_ObjectRemoved(object sender, EventArgs e)
        {
            this.OnProracunChanged();
            this.HandlePropertiesVisibility();
        }

        private void DaljinskoGrijanje_Collection_ObjectAdded(object sender, EventArgs e)
        {
            this.OnProracunChanged();
            this.HandlePropertiesVisibility();
        }

        private void DaljinskoGrijanje_Collection_ObjectRemoved(object sender, EventArgs e)
        {
            this.OnProracunChanged();
            this.HandlePropertiesVisibility();
        }

        private void SolarniSustavi_ObjectAdded(object sender, EventArgs e)
        {
            this.OnProracunChanged();
            this.HandlePropertiesVisibility();
        }

        private void SolarniSustavi_ObjectRemoved(object sender, EventArgs e)
        {
            this.OnProracunChanged();
            this.HandlePropertiesVisibility();
        }

        private void _elektricniProtocniZagrijaciVode_ObjectAdded(object sender, EventArgs e)
        {
            this.OnProracunChanged();
            this.HandlePropertiesVisibility();
        }

        private void _elektricniProtocniZagrijaciVode_ObjectRemoved(object sender, EventArgs e)
        {
            this.OnProracunChanged();
            this.HandlePropertiesVisibility();
        }
        #endregion

        #region Properties
        #region Properties col cat osnovni podaci
        [Basics.EnergetskiCertifikatVisible(false)]
        [Browsable(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get
            {
                // This is the fixed display name for this kind of object.
                return "Podsustav proizvodnje";
            }
        }

        [DefaultValue("")]
        [Basics.PrimaryKey(true)]
        [Basics.DataBaseAttribute(true)]
        [ReadOnly(true)]             //Postaviti iznad svakog svojstva koje nije veidivo u property grid-u
        [Basics.AutoIncrement(true)]
        [Basics.PropertyOrder(100)]
        [DisplayName("#")]
        [Description("Identifikacijski broj podsustava proizvodnje")]
        [Category(PodsustavProizvodnje.catOsnovniPodaci)]
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                // The setter writes no update, unlike the other stored properties.
                _id = value;
            }
        }

        [Basics.PropertyOrder(101)]
        [ReadOnly(false)]
        [Basics.DataBaseAttribute(true)]
        [Browsable(true)]
        [DisplayName("Naziv")]
        [Description("Naziv podsustava proizvodnje")]
        [Category(PodsustavProizvodnje.catOsnovniPodaci)]
        [DefaultValue("")]
        public string Naziv
        {
            get
            {
                // An empty name shows a default based on whether a heating system is assigned. The
                // empty value itself is what is stored.
                if (_naziv == "")
                {
                    string defaultName = "Podsustav proizvodnje ";
                    if (this.SustavGrijanja != null)
                    {
                        defaultName += "grijanja";
                    }
                    else
                    {
                        defaultName += "PTV";
                    }
                    return defaultName;
                }
                return _naziv;
            }
            set
            {
                // The comparison uses the stored value, so entering the shown default text stores
                // it as a real name.
                if (_naziv != value)
                {
                    _naziv = value;
                    this.OnPropertyValueChanged();
                    // The grid is refreshed before the update is written.
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, nameof(Naziv)));
                }
            }
        }

        [Basics.DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdSustaviGrijanja
        {
            get
            {
                // 0 stands for no linked heating system.
                if (_sustavGrijanja != null)
                {
                    return _sustavGrijanja.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // The found object goes through SustavGrijanja, which writes an update only when
                // the reference changes.
                this.SustavGrijanja = SustavGrijanjaCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public SustavGrijanja SustavGrijanja
        {
            get
            {
                return _sustavGrijanja;
            }
            set
            {
                // This is a reference comparison, so assigning the same object again does nothing.
                if (!object.ReferenceEquals(_sustavGrijanja, value))
                {
                    _sustavGrijanja = value;
                    this.OnPropertyValueChanged();
                    // The stored column is the id, written through IdSustaviGrijanja.
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, nameof(IdSustaviGrijanja)));
                }
            }
        }

        [Basics.DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdSustaviPripremePTV
        {
            get
            {
                // 0 stands for no linked hot water system.
                if (_sustavPripremePTV != null)
                {
                    return _sustavPripremePTV.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // The found object goes through SustavPripremePTV, which writes an update only
                // when the reference changes.
                this.SustavPripremePTV = SustavPripremePTVCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public SustavPripremePTV SustavPripremePTV
        {
            get
            {
                return _sustavPripremePTV;
            }
            set
            {
                if (!object.ReferenceEquals(_sustavPripremePTV, value))
                {
                    _sustavPripremePTV = value;
                    this.OnPropertyValueChanged();
                    // The stored column is the id, written through IdSustaviPripremePTV.
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, nameof(IdSustaviPripremePTV)));
                }
            }
        }

        [Browsable(false)]
        public TermotehnickiSustav TermotehnickiSustav
        {
            get
            {
                // The heating system is used when both systems are set.
                if (this.SustavGrijanja != null)
                {
                    return this.SustavGrijanja.TermotehnickiSustav;
                }
                else
                {
                    // Without a heating system, a hot water system must be set, otherwise this
                    // getter fails on null.
                    return this.SustavPripremePTV.TermotehnickiSustav;
                }
            }
        }

        [Basics.DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdPodsustaviRazvoda
        {
            get
            {
                // 0 stands for no linked heating distribution.
                if (this.PodsustavRazvoda != null)
                {
                    return this.PodsustavRazvoda.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // The found object goes through PodsustavRazvoda, which writes an update only when
                // the reference changes.
                this.PodsustavRazvoda = Raz.PodsustavRazvodaCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public Raz.PodsustavRazvoda PodsustavRazvoda
        {
            get
            {
                return _podsustavRazvoda;
            }
            set
            {
                if (!object.ReferenceEquals(_podsustavRazvoda, value))
                {
                    _podsustavRazvoda = value;
                    this.OnPropertyValueChanged();
                    // The stored column is the id, written through IdPodsustaviRazvoda.
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, nameof(IdPodsustaviRazvoda)));
                }
            }
        }

        [Basics.PropertyOrder(102)]
        [Basics.Hidable(true)]
        [DisplayName("Podsustav razvoda grijanja")]
        [Browsable(true)]
        [DefaultValue("0,00")]
        [ReadOnly(false)]
        [Category(PodsustavProizvodnje.catOsnovniPodaci)]
        [Description("Podsustav razvoda grijanja na koji je spojena proizvodnja.")]
        public string StrPodsustavRazvoda
        {
            get
            {
                // This is getter only. It shows the linked name or an empty string.
                if (this.PodsustavRazvoda != null)
                {
                    return this.PodsustavRazvoda.Naziv;
                }
                else
                {
                    return "";
                }
            }
        }

        [Basics.DataBaseAttribute(true)]
        [Browsable(false)]
        public int IdPodsustaviRazvodaPTV
        {
            get
            {
                // 0 stands for no linked hot water distribution.
                if (this.PodsustavRazvodaPTV != null)
                {
                    return this.PodsustavRazvodaPTV.Id;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // The found object goes through PodsustavRazvodaPTV, which writes an update only
                // when the reference changes.
                this.PodsustavRazvodaPTV = RazPTV.PodsustavRazvodaPTVCollection.Instance.Find(value);
            }
        }

        [Browsable(false)]
        public RazPTV.PodsustavRazvodaPTV PodsustavRazvodaPTV
        {
            get
            {
                return _podsustavRazvodaPTV;
            }
            set
            {
                if (!object.ReferenceEquals(_podsustavRazvodaPTV, value))
                {
                    _podsustavRazvodaPTV = value;
                    this.OnPropertyValueChanged();
                    // The stored column is the id, written through IdPodsustaviRazvodaPTV.
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, nameof(IdPodsustaviRazvodaPTV)));
                }
            }
        }

        [DefaultValue("0,00")]
        [Description("Podsustav razvoda PTV na koji je spojena proizvodnja.")]
        [DisplayName("Podsustav razvoda PTV")]
        [ReadOnly(false)]
        [Category(PodsustavProizvodnje.catOsnovniPodaci)]
        [Browsable(true)]
        [Basics.Hidable(true)]
        [Basics.PropertyOrder(103)]
        public string StrPodsustavRazvodaPTV
        {
            get
            {
                // This is getter only. It shows the linked name or an empty string.
                if (this.PodsustavRazvodaPTV != null)
                {
                    return this.PodsustavRazvodaPTV.Naziv;
                }
                else
                {
                    return "";
                }
            }
        }
        #endregion

        #region Properties col cat Izlaz energije iz podsustava proizvodnje
        [Browsable(false)]
        public float[] L_H_m
        {
            get
            {
                // This reads through TermotehnickiSustav, so the same rule applies: a heating or
                // hot water system must be set.
                return this.TermotehnickiSustav.PotrebnaEnergija.SatniProracun.L_H_m;
            }
        }

        [Browsable(false)]
        public double Dg
        {
            get
            {
                // The heating system is checked first, then the hot water system, and otherwise
                // the value is 0.
                if (this.SustavGrijanja != null)
                {
                    return this.SustavGrijanja.Dg;
                }
                else if (this.SustavPripremePTV != null)
                {
                    return this.SustavPripremePTV.Dg;
                }
                else
                {
                    return 0.0;
                }
            }
        }

        [Browsable(false)]
        public double[] Q_H_gnr_out_m
        {
            get
            {
                return _Q_H_gnr_out_m;
            }
            set
            {
                // The setter checks only the reference. The calculation changes elements in place
                // through the getter, and the setter never sees that.
                if (_Q_H_gnr_out_m != value)
                {
                    _Q_H_gnr_out_m = value;
                }
            }
        }

        [Browsable(false)]
        public double Q_H_gnr_out_a
        {
            get
            {
                return _q_H_gnr_out_a;
            }
            set
            {
                if (_q_H_gnr_out_a != value)
                {
                    _q_H_gnr_out_a = value;
                }
            }
        }

        [Browsable(false)]
        public double[] Q_W_gnr_out_m
        {
            get
            {
                return _Q_W_gnr_out_m;
            }
            set
            {
                if (_Q_W_gnr_out_m != value)
                {
                    _Q_W_gnr_out_m = value;
                }
            }
        }

        [Browsable(false)]
        public double Q_W_gnr_out_a
        {
            get
            {
                return _Q_W_gnr_out_a;
            }
            set
            {
                if (_Q_W_gnr_out_a != value)
                {
                    _Q_W_gnr_out_a = value;
                }
            }
        }

        [Browsable(false)]
        public double[] Q_HW_gnr_out_m
        {
            get
            {
                return _Q_HW_gnr_out_m;
            }
            set
            {
                if (_Q_HW_gnr_out_m != value)
                {
                    _Q_HW_gnr_out_m = value;
                }
            }
        }

        [Browsable(false)]
        public double Q_HW_gnr_out_a
        {
            get
            {
                return _Q_HW_gnr_out_a;
            }
            set
            {
                if (_Q_HW_gnr_out_a != value)
                {
                    _Q_HW_gnr_out_a = value;
                }
            }
        }
        #endregion

        #region Properties col cat kotlovi
        /// <summary>
        /// Vrati broj definiranih kotlova. Ovo određuje da li će se property prikazivati u property gridu
        /// </summary>
        [Browsable(false)]
        public int BrojKotlova
        {
            get
            {
                // This reads the field, so asking for the count does not create the collection.
                if (this._kotlovi == null)
                {
                    return 0;
                }
                else
                {
                    return this._kotlovi.Count;
                }
            }
        }

        [DefaultValue("1")]
        [Basics.PropertyOrder(200)]
        [DisplayName("Broj kotlova")]
        [Description("Definira broj kotlova u podsustavu proizvodnje.")]
        [ReadOnly(false)]
        [Category(PodsustavProizvodnje.catGeneratori)]
        [Browsable(true)]
        [Basics.Hidable(true)]
        public string StrBrojKotlova
        {
            get
            {
                // This is the boiler count as text for the grid.
                return this.BrojKotlova.ToString();
            }
        }

        [Browsable(false)]
        [Basics.DataBaseAttribute(true)]
        public int ZadaniKotloviSPrioritetom
        {
            get
            {
                return _zadaniKotloviSPrioritetom;
            }
            set
            {
                if (_zadaniKotloviSPrioritetom != value)
                {
                    _zadaniKotloviSPrioritetom = value;
                    // Changing this value notifies listeners and saves the new value immediately.
                    this.OnPromatranjePrioritetaChanged();
                    this.OnProracunChange();
                    // Both events are raised before the new value is written to the database.
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, nameof(ZadaniKotloviSPrioritetom)));
                }
            }
        }

        [Browsable(false)]
        public bool ChkZadaniKotloviSPrioritetom
        {
            get //jesu zadani kotlovi s prioritetom
            {
                // Any non-zero value counts as priority mode.
                if (this.ZadaniKotloviSPrioritetom == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                // false is stored as 0 and true as 1. Any non-zero stored value reads back as
                // true.
                int tmp = (value == false) ? 0 : 1;

                // The value is written only when it changes, through the setter above.
                if (this.ZadaniKotloviSPrioritetom != tmp)
                {
                    this.ZadaniKotloviSPrioritetom = tmp;
                }
            }
        }

        [DisplayName("Kotlovi imaju prioritet")]
        [Basics.PropertyOrder(201)]
        [Category(PodsustavProizvodnje.catGeneratori)]
        [TypeConverter(typeof(cmbBool))]
        [ReadOnly(false)]
        [Browsable(true)]
        [Basics.Hidable(true)]
        [Description("Definira da se li će definirani kotlovi imati prioritete rada")]
        [DefaultValue("Ne")]
        public string StrChkZadaniKotloviSPrioritetom
        {
            get
            {
                // The value is shown as one of the two choices offered by cmbBool.
                if (this.ChkZadaniKotloviSPrioritetom)
                {
                    return "Da";
                }
                else
                {
                    return "Ne";
                }
            }
            set
            {
                bool temp;
                // Any text other than "Da" is treated as false.
                if (value == "Da")
                {
                    temp = true;
                }
                else
                {
                    temp = false;
                }

                this.ChkZadaniKotloviSPrioritetom = temp;
            }
        }

        [Browsable(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Basics.EnergetskiCertifikatVisible(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        public Gen.Kotlovi.Kotao_Collection Kotlovi
        {
            get
            {
                // The collection is created on first access and its events are wired once. The
                // fields must only be reached through these properties.
                if (_kotlovi == null)
                {
                    // This subsystem is passed to the collection as its owner.
                    _kotlovi = new Gen.Kotlovi.Kotao_Collection(this);
                    _kotlovi.ObjectAdded += new EventHandler(this.KotaoCollection_ObjectAdded);
                    _kotlovi.ObjectRemoved += new EventHandler(this.KotaoCollection_ObjectRemoved);
                    _kotlovi.PrioritetKotlaChanged += new EventHandler(this.KotaoCollection_PrioritetChanged);
                    _kotlovi.NazivnaSnagaKotlaChanged += new EventHandler(this.KotaoCollection_NazivnaSnagaChanged);
                    _kotlovi.ProracunChanged += new EventHandler(this.KotaoCollectionChanged);
                }
                return _kotlovi;
            }
            private set
            {
                // The private setter assigns the collection without wiring its events.
                _kotlovi = value;
            }
        }

        [Basics.Hidable(true)]
        [Basics.PropertyOrder(206)]
        [Browsable(false)]
        [DisplayName("Kotlovi")]
        [Description("Svi definirani kotlovi u podsustavu proizvodnje.")]
        [Category(PodsustavProizvodnje.catGeneratori)]
        [DefaultValue("")]
        [Editor(typeof(FormEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(Gen.Kotlovi.KotaoCollectionConverter))]
        [ReadOnly(true)]
        public Gen.Kotlovi.Kotao_Collection StrDefiniraniKotlovi
        {
            get
            {
                return Kotlovi;
            }
        }
        #endregion

        #region Properties collection Kogeneracije  
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.EnergetskiCertifikatVisible(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Browsable(false)]
        public Gen.Kogeneracija.Kogeneracija_Collection Kogeneracije
        {
            get
            {
                if (_kogeneracije == null)
                {
                    // The events are wired the same way as for boilers, but there are no priority
                    // or power events.
                    _kogeneracije = new Gen.Kogeneracija.Kogeneracija_Collection(this);
                    _kogeneracije.ObjectAdded += new EventHandler(this.Kogeneracija_Collection_ObjectAdded);
                    _kogeneracije.ObjectRemoved += new EventHandler(this.Kogeneracija_Collection_ObjectRemoved);
                    _kogeneracije.ProracunChanged += new EventHandler(this.KogeneracijaCollectionChanged);
                }
                return _kogeneracije;
            }
        }

        [Description("Sve definirane kogeneracije u podsustavu proizvodnje.")]
        [Basics.PropertyOrder(206)]
        [DisplayName("Kogeneracije")]
        [Category(PodsustavProizvodnje.catGeneratori)]
        [DefaultValue("")]
        [Editor(typeof(FormEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [ReadOnly(true)]
        [Browsable(false)]
        [Basics.Hidable(true)]
        public Gen.Kogeneracija.Kogeneracija_Collection StrKogeneracije
        {
            get
            {
                return this.Kogeneracije;
            }
        }
        #endregion

        #region Properties collection DaljinskaGrijanja  
        [Basics.EnergetskiCertifikatVisible(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.IdejniProjektVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Browsable(false)]
        public DaljinskoGrijanje.DaljinskoGrijanje_Collection DaljinskaGrijanja
        {
            get
            {
                if (_daljinskaGrijanja == null)
                {
                    _daljinskaGrijanja = new DaljinskoGrijanje.DaljinskoGrijanje_Collection(this);
                    _daljinskaGrijanja.ObjectAdded += new EventHandler(this.DaljinskoGrijanje_Collection_ObjectAdded);
                    _daljinskaGrijanja.ObjectRemoved += new EventHandler(this.DaljinskoGrijanje_Collection_ObjectRemoved);
                    _daljinskaGrijanja.ProracunChanged += new EventHandler(this.DaljinskaGrijanjaCollectionChanged);
                }
                return _daljinskaGrijanja;
            }
            private set
            {
                _daljinskaGrijanja = value;
            }
        }

        [Description("Sva definirana daljinska grijanja u podsustavu proizvodnje.")]
        [DisplayName("Daljinska grijanja")]
        [Basics.PropertyOrder(206)]
        [Category(PodsustavProizvodnje.catGeneratori)]
        [DefaultValue("")]
        [Editor(typeof(FormEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [ReadOnly(true)]
        [Browsable(false)]
        [Basics.Hidable(true)]
        public DaljinskoGrijanje.DaljinskoGrijanje_Collection StrDaljinskaGrijanja
        {
            get
            {
                return this.DaljinskaGrijanja;
            }
        }
        #endregion

        #region Properties col cat elektricni protočni zagrijači vode
        [Browsable(false)]
        public Gen.Kotlovi.ElektricniProtocniZagrijacVode_Collection ElektricniProtocniZagrijaciVode
        {
            get
            {
                if (_elektricniProtocniZagrijaciVode == null)
                {
                    _elektricniProtocniZagrijaciVode = new Gen.Kotlovi.ElektricniProtocniZagrijacVode_Collection(this);
                    // The flow heater collection reports calculation changes through its
                    // ProracunChanged event.
                    _elektricniProtocniZagrijaciVode.ProracunChanged += new EventHandler(this._elektricniProtocniZagrijaciVode_ProracunChanged);
                    _elektricniProtocniZagrijaciVode.ObjectAdded += new EventHandler(this._elektricniProtocniZagrijaciVode_ObjectAdded);
                    _elektricniProtocniZagrijaciVode.ObjectRemoved += new EventHandler(this._elektricniProtocniZagrijaciVode_ObjectRemoved);
                }
                return _elektricniProtocniZagrijaciVode;
            }
            private set
            {
                _elektricniProtocniZagrijaciVode = value;
            }
        }

      

        [Basics.Hidable(true)]
        [DisplayName("Električni protočni zagrijači vode")]
        [Basics.PropertyOrder(207)]
        [Description("Svi definirani električni protočni zagrijači vode u podsustavu proizvodnje.")]
        [Editor(typeof(FormEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(false)]
        [DefaultValue("")]
        [Category(PodsustavProizvodnje.catGeneratori)]
        [TypeConverter(typeof(Gen.Kotlovi.ElektricniProtocniZagrijacVodeCollectionConverter))]
        [ReadOnly(true)]
        public Gen.Kotlovi.ElektricniProtocniZagrijacVode_Collection StrDefiniraniElektricniProtocniZagrijaciVode
        {
            get
            {
                return ElektricniProtocniZagrijaciVode;
            }
        }
        #endregion

        #region Properties col cat direktno grijani spremnici
        [Browsable(false)]
        public Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric_Collection DGASpremnici
        {
            get
            {
                if (_direktnoGrijaniSpremnici == null)
                {
                    _direktnoGrijaniSpremnici = new Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric_Collection(this);
                    // The tank collection reports changes through its own
                    // DGASpremnik_Collection_Changed event.
                    _direktnoGrijaniSpremnici.DGASpremnik_Collection_Changed += new System.EventHandler(this.DGASCollectionChanged);
                    _direktnoGrijaniSpremnici.ObjectAdded += new EventHandler(this._direktnoGrijaniSpremnici_ObjectAdded);
                    _direktnoGrijaniSpremnici.ObjectRemoved += new EventHandler(this._direktnoGrijaniSpremnici_ObjectRemoved);
                }
                return _direktnoGrijaniSpremnici;
            }
            private set
            {
                _direktnoGrijaniSpremnici = value;
            }
        }

        [Editor(typeof(FormEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(Gen.DGASpremnik.DGASCollectionConverter))]
        [ReadOnly(true)]
        [Browsable(false)]
        [Basics.Hidable(true)]
        [DisplayName("Direktno grijani akum. spremnici")]
        [Basics.PropertyOrder(207)]
        [Description("Svi definirani direktno grijani akumulacijski spremnici u podsustavu proizvodnje.")]
        [Category(PodsustavProizvodnje.catGeneratori)]
        [DefaultValue("")]
        public Gen.DGASpremnik.DirektnoGrijaniSpremnikGeneric_Collection StrDefiniraniDGAS
        {
            get
            {
                return DGASpremnici;
            }
        }
        #endregion

        #region Properties col cat dizalice topline
        [Browsable(false)]
        public DizaliceTopline.DizaliceToplineCollection DizaliceTopline
        {
            get
            {
                if (_dizaliceTopline == null)
                {
                    _dizaliceTopline = new DizaliceTopline.DizaliceToplineCollection(this);
                    _dizaliceTopline.ObjectAdded += new EventHandler(this.DizaliceToplineCollection_ObjectAdded);
                    _dizaliceTopline.ObjectRemoved += new EventHandler(this.DizaliceToplineCollection_ObjectRemoved);
                    // The heat pump collection reports changes through
                    // DizaliceToplineCollection_Changed.
                    _dizaliceTopline.DizaliceToplineCollection_Changed += new EventHandler(DizaliceToplineCollectionChanged);
                }
                return _dizaliceTopline;
            }
            private set
            {
                _dizaliceTopline = value;
            }
        }
        #endregion
       

        #region Properties collection Solarni sustavi
        [Browsable(false)]
        public Gen.SolarniSustav.SolarniSustav_Collection SolarniSustavi
        {
            get
            {
                if (_solarniSustavi == null)
                {
                    _solarniSustavi = new Gen.SolarniSustav.SolarniSustav_Collection(this);
                    _solarniSustavi.ObjectAdded += new EventHandler(this.SolarniSustavi_ObjectAdded);
                    _solarniSustavi.ObjectRemoved += new EventHandler(this.SolarniSustavi_ObjectRemoved);
                    // Solar systems report calculation changes through ProracunChanged.
                    _solarniSustavi.ProracunChanged += new EventHandler(this.SolarniSustaviCollectionChanged);
                }
                return _solarniSustavi;
            }
            private set
            {
                _solarniSustavi = value;
            }
        }

        [Basics.PropertyOrder(206)]
        [DefaultValue("")]
        [ReadOnly(true)]
        [Browsable(false)]
        [Basics.Hidable(true)]
        [DisplayName("Solarni sustavi")]
        [Editor(typeof(FormEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("Svi definirani solarni  sustavi u podsustavu proizvodnje.")]
        [Category(PodsustavProizvodnje.catGeneratori)]
        public Gen.SolarniSustav.SolarniSustav_Collection StrDefiniraniSolarniSustavi
        {
            get
            {
                return SolarniSustavi;
            }
        }
        #endregion

        #region Properties col cat izlazi energija
        [Browsable(false)]
        public double[] Q_H_gen_out_Sobni
        {
            get
            {
                // This is an input array. In this class only Azuriraj_Q_H_gen_out reads it.
                return _Q_H_gen_out_Sobni;
            }
            set
            {
                if (_Q_H_gen_out_Sobni != value)
                {
                    _Q_H_gen_out_Sobni = value;
                }
            }
        }

        [Browsable(false)]
        public double[] Q_H_gen_out_GVIK
        {
            get
            {
                return _Q_H_gen_out_GVIK;
            }
            set
            {
                if (_Q_H_gen_out_GVIK != value)
                {
                    _Q_H_gen_out_GVIK = value;
                }
            }
        }

        [Browsable(false)]
        public double[] Q_H_gen_out_m
        {
            get
            {
                // Rebuilt from Sobni and GVIK at the start of each full calculation.
                return _Q_H_gen_out_m;
            }
            set
            {
                _Q_H_gen_out_m = value;
            }
        }

        [Browsable(false)]
        public double[] Q_W_gen_out_m
        {
            get
            {
                // This class does not compute it. The calculation reads it, and direct-fired tanks
                // read it through their own subsystem.
                return _Q_W_gen_out_m;
            }
            set
            {
                _Q_W_gen_out_m = value;
            }
        }

        [Browsable(false)]
        public double[] Q_HW_gen_out_m
        {
            get
            {
                // Overwritten element by element at the start of each full calculation.
                return _Q_HW_gen_out_m;
            }
            set
            {
                _Q_HW_gen_out_m = value;
            }
        }

        [Browsable(false)]
        public double[] Q_HW_gen_ls_m
        {
            get
            {
                return _Q_HW_gen_ls_m;
            }
            set
            {
                if (_Q_HW_gen_ls_m != value)
                {
                    _Q_HW_gen_ls_m = value;
                }
            }
        }

        [Browsable(false)]
        public double[] Q_HW_gen_ls_env_rbl_m
        {
            get
            {
                return _Q_HW_gen_ls_env_rbl_m;
            }
            set
            {
                if (_Q_HW_gen_ls_env_rbl_m != value)
                {
                    _Q_HW_gen_ls_env_rbl_m = value;
                }
            }
        }

        [Browsable(false)]
        public double[] Q_p_ls_rbl_m
        {
            get
            {
                return _q_p_ls_rbl_m;
            }
            set
            {
                _q_p_ls_rbl_m = value;
            }
        }

        [Browsable(false)]
        public double[] Q_HW_gen_ls_rbl_m
        {
            get
            {
                return _Q_HW_gen_ls_rbl_m;
            }
            set
            {
                if (_Q_HW_gen_ls_rbl_m != value)
                {
                    _Q_HW_gen_ls_rbl_m = value;
                }
            }
        }

        [Browsable(false)]
        public double[] Q_H_gen_ls_rbl_m
        {
            get
            {
                return _Q_H_gen_ls_rbl_m;
            }
            set
            {
                if (_Q_H_gen_ls_rbl_m != value)
                {
                    _Q_H_gen_ls_rbl_m = value;
                }
            }
        }

        [Browsable(false)]
        public double[] Q_W_gen_ls_rbl_m
        {
            get
            {
                return _Q_W_gen_ls_rbl_m;
            }
            set
            {
                if (_Q_W_gen_ls_rbl_m != value)
                {
                    _Q_W_gen_ls_rbl_m = value;
                }
            }
        }

        [Browsable(false)]
        public double[] Q_W_gen_ls_rbl_m_zaHladjenje
        {
            get
            {
                return _Q_W_gen_ls_rbl_m_zaHladjenje;
            }
            set
            {
                if (_Q_W_gen_ls_rbl_m_zaHladjenje != value)
                {
                    _Q_W_gen_ls_rbl_m_zaHladjenje = value;
                }
            }
        }

        [Browsable(false)]
        public double[] W_HW_gen_aux_m
        {
            get
            {
                return _W_HW_gen_aux_m;
            }
            // The private setter means only the totals step assigns a new array here.
            private set
            {
                _W_HW_gen_aux_m = value;
            }
        }

        [Browsable(false)]
        public double[] Q_HW_gen_aux_rvd_m
        {
            get
            {
                return _Q_HW_gen_aux_rvd_m;
            }
            set
            {
                if (_Q_HW_gen_aux_rvd_m != value)
                {
                    _Q_HW_gen_aux_rvd_m = value;
                }
            }
        }

        [Browsable(false)]
        public double[] Q_HW_gen_aux_rbl_m
        {
            get
            {
                return _Q_HW_gen_aux_rbl_m;
            }
            set
            {
                if (_Q_HW_gen_aux_rbl_m != value)
                {
                    _Q_HW_gen_aux_rbl_m = value;
                }
            }
        }

        [Browsable(false)]
        public double[] Q_H_gen_aux_rbl_m
        {
            get
            {
                return _Q_H_gen_aux_rbl_m;
            }
            set
            {
                if (_Q_H_gen_aux_rbl_m != value)
                {
                    _Q_H_gen_aux_rbl_m = value;
                }
            }
        }

        [Browsable(false)]
        public double[] Q_W_gen_aux_rbl_m
        {
            get
            {
                return _Q_W_gen_aux_rbl_m;
            }
            set
            {
                if (_Q_W_gen_aux_rbl_m != value)
                {
                    _Q_W_gen_aux_rbl_m = value;
                }
            }
        }

        [Browsable(false)]
        public double[] Q_W_gen_in_m
        {
            get
            {
                return _q_W_gen_in_m;
            }
            set
            {
                if (value != _q_W_gen_in_m)
                {
                    _q_W_gen_in_m = value;
                }
            }
        }

        [Browsable(false)]
        public double[] Q_HW_gen_in_m
        {
            get
            {
                return _q_HW_gen_in_m;
            }
            set
            {
                if (value != _q_HW_gen_in_m)
                {
                    _q_HW_gen_in_m = value;
                }
            }
        }

        #endregion
        #endregion

        #region Extenders to enhance display
        /// <summary>
        /// Orders boilers by ascending PrioritetKotla, so a lower number runs first. Equal
        /// priorities compare as 0, so their relative order after List.Sort is not guaranteed.
        /// </summary>
        internal class KotaoPrioritetComparer : IComparer<Gen.Kotlovi.Kotao>
        {
            public int Compare(Gen.Kotlovi.Kotao x, Gen.Kotlovi.Kotao y)
            {
                // For example, priorities 1, 3 and 2 sort to 1, 2, 3.
                if (x.PrioritetKotla < y.PrioritetKotla)
                {
                    return -1;
                }
                else if (x.PrioritetKotla == y.PrioritetKotla)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// Restricts the grid value to the two choices "Da" and "Ne".
        /// </summary>
        internal class cmbBool : StringConverter
        {
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                // Exclusive standard values give a drop-down list that accepts only these entries.
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string[] bools = { "Da", "Ne" };
                return new TypeConverter.StandardValuesCollection(bools);
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                // Tells the grid that a list of standard values exists at all.
                return true;
            }
        }

        public class FormEditor : System.Drawing.Design.UITypeEditor
        {
            public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                // With edit style None, the grid shows no editor button for these collections.
                return System.Drawing.Design.UITypeEditorEditStyle.None;
            }

            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {

                // The base editor returns the value unchanged, so nothing is edited here.
                return base.EditValue(context, provider, value);

            }
        }
        #endregion
    }
}
