/*
 * Keeps one process-wide, lazily loaded list of SustavGrijanja objects read from the database. It
 * also builds and removes the parts attached to each one: PodsustavPredaje, PodsustavRazvoda,
 * PodsustavRazvodaPTV, spremnik parts, PodsustavProizvodnje and its generators. Each kind of part
 * lives in its own singleton collection and refers back to its SustavGrijanja, so the helpers find
 * a system's parts by scanning those collections for that system. The ChkSadrzi* flags on the
 * system record which parts exist and stop a part from being created twice. A part that depends on
 * another first creates the missing one, then looks it up and passes it to its own constructor.
 * Adding or removing spremnik and PodsustavRazvodaPTV parts is pushed to every Kotao of the
 * system's PodsustavProizvodnje, and each member's ProracunChanged is forwarded through one static
 * event.
 */
using System;
using System.Collections.Generic;
using BaseTermotehnickiSustav = TermotehnickiSustav;
using SharedGlobals = Basics.SharedGlobals;
using DataBase;
using System.Data.Common;
using Proracuni.TermotehnickiSustav.PodsustaviPredaje;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda;
using Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje;
using Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda;
using Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija;

namespace Proracuni.TermotehnickiSustav
{
    public class SustavGrijanjaCollection : Basics.Collection
    {
        #region SINGLETON PATTERN
        /// <summary>
        /// Backing field for the singleton; it is null until Instance is first read and again after
        /// Dispose.
        /// </summary>
        static SustavGrijanjaCollection instance;
        /// <summary>
        /// Private, so Instance is the only way to get the collection. Every row of
        /// V3_SustaviGrijanja becomes a SustavGrijanja and goes through Add(object), so each loaded
        /// system already has its ProracunChanged forwarded when loading ends.
        /// </summary>
        private SustavGrijanjaCollection()
        {
            this.ChildObject = this;

            DbDataReader data = ManageDB.GetDataReader($"SELECT * FROM V3_SustaviGrijanja");
            while (data.Read())
            {
                SustavGrijanja o = new SustavGrijanja(data);
                Add(o);
            }
            data.Close();

            SubscribeEvents();
        }
        public static SustavGrijanjaCollection Instance
        {
            get
            {
                // The first read runs the whole database load in the constructor. After Dispose
                // has set instance back to null, the next read loads everything again.
                if (instance == null)
                    instance = new SustavGrijanjaCollection();
                return instance;
            }
            private set
            {
                instance = value;
            }
        }
        #endregion

        #region DESTRUCTOR
        /// <summary>
        /// Events are unhooked and the list is emptied before the singleton is cleared. Because
        /// Instance is set to null, a later Instance read builds a fresh collection from the
        /// database instead of returning this emptied one.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeEvents();
            UnsubscribeChildObjects();
            List.Clear();
            Instance = null;
        }
        #endregion

        #region EVENTS
        /// <summary>
        /// One static event shared by all heating systems. A change in any member reaches
        /// subscribers here, with that member as the sender.
        /// </summary>
        public static event EventHandler ProracunChanged;
        static void OnProracunChanged(object sender)
        {
            // The event is raised with null EventArgs. While SharedGlobals reports the Importing
            // state nothing is raised, so subscribers get no change notifications during an
            // import.
            if (ProracunChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Importing)
                ProracunChanged(sender, null);
        }
        /// <summary>
        /// Both of these are empty; the per-item wiring is done in Add(object) and Remove(object)
        /// instead.
        /// </summary>
        void SubscribeEvents()
        {
           
        }
        void UnsubscribeEvents()
        {
            
        }
        #endregion

        #region Collection Handling

        /// <summary>
        /// The parameterless Add creates nothing. New systems come only from the AddSustavGrijanja
        /// overloads.
        /// </summary>
        public override void Add()
        {
            
        }
        /// <summary>
        /// After the base list takes the object, its ProracunChanged is hooked to the forwarder, so
        /// the object is expected to be a SustavGrijanja.
        /// </summary>
        public override void Add(object o)
        {
            base.Add(o);
            (o as SustavGrijanja).ProracunChanged += SustavGrijanjaCollection_ProracunChanged;
        }
        /// <summary>
        /// Unhooks before removing, mirroring Add, so a removed system no longer raises the
        /// collection's static event.
        /// </summary>
        public override void Remove(object o)
        {
            (o as SustavGrijanja).ProracunChanged -= SustavGrijanjaCollection_ProracunChanged;
            base.Remove(o);
        }
        /// <summary>
        /// Typed indexer: "as" gives null instead of throwing when an entry is not a
        /// SustavGrijanja.
        /// </summary>
        public new SustavGrijanja this[int index]
        {
            get
            {
                return base[index] as SustavGrijanja;
            }
        }
        /// <summary>
        /// These typed wrappers return whatever the base lookups return, cast with "as". The result
        /// is null when nothing is found or the entry has another type.
        /// </summary>
        public new SustavGrijanja Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as SustavGrijanja;
        }
        public new SustavGrijanja Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as SustavGrijanja;
        }
        public new SustavGrijanja Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as SustavGrijanja;
        }
        /// <summary>
        /// Linear scan that returns the first item whose Id matches, or null. An int argument binds
        /// to this overload rather than Find(object) because it is the exact match, so Find(5)
        /// compares Id and does not use the base primary-key lookup.
        /// </summary>
        public SustavGrijanja Find(int Id)
        {
            foreach (SustavGrijanja item in this)
                if (item.Id == Id)
                    return item;
            return null;
        }
        #endregion

        #region CREATE

        /// <summary>
        /// Creates a SustavGrijanja for termotehnickiSustav with no parts and marks it as heating,
        /// not GViK. Its parts are added later through the Dodaj* methods or
        /// StvoriObaveznePodsustave.
        /// </summary>
        public SustavGrijanja AddSustavGrijanja(TermotehnickiSustav termotehnickiSustav)
        {
            SustavGrijanja sustavGrijanja = new SustavGrijanja(termotehnickiSustav);
            if (sustavGrijanja != null)
            {
                this.Add(sustavGrijanja);
                sustavGrijanja.ChkIsSustavGrijanja = true; //stavi na true jer ovdje ulazimo kroz AddSustavGrijanja gdje se dodaje i podsutav predaje
                sustavGrijanja.ChkIsSustavGViK = false;
            }
            return sustavGrijanja; 
        }
        /// <summary>
        /// Builds a whole system at once from konfiguracijaSustava, creating each part in
        /// dependency order and then the generators of PodsustavProizvodnje. Nothing at all is
        /// created when ChkSustavGrijanja is false.
        /// </summary>
        public void AddSustavGrijanja(KonfiguracijaSustava konfiguracijaSustava, TermotehnickiSustav termotehnickiSustav)
        {
            if (konfiguracijaSustava.ChkSustavGrijanja) //metodu pozivam prilikom inicijalnog odabira konfiguracije SG-a, odatle nisam stavljao IF(sg==null ili ptv) samo u slucaju da je odabrao konfiguraciju ptv, stvarao bi se sg, a to nije potrebno
            {
                SustavGrijanja sustavGrijanja = new SustavGrijanja(termotehnickiSustav, konfiguracijaSustava); //Add(SustavGrijanja sustavGrijanja); ---> sadrži u sebi POSTAVLJANJE PREDEFINIRANIH OPTIONAL VRIJEDNOSTI koje ovisi o predefiniranoj vrijednosti koja se nalazi u klasama generiranim iz enuma
                Add(sustavGrijanja); //ovo se mora dogoditi bez obzira dali je grijanje ili PTV. Ovdje se dodaju komponente ovisne o konfiguraciji.

                    // Every part starts as null. When its count in the configuration is 0 it stays
                    // null, and that null is what later constructors receive; with
                    // BrojPodsustavaPredaje = 0, for example, PodsustavRazvoda is built with a
                    // null podsustavPredaje.
                    PodsustavPredaje podsustavPredaje = null;
                    PodsustavRazvoda podsustavRazvoda = null;
                    Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje.PodsustavPredajeGViK podsustavPredajeGViK = null;
                    Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda.PodsustavRazvodaZraka podsustavRazvodaZraka = null;
                    Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje.Klimakomora klimakomora = null;
                    PodsustavRazvodaPTV podsustavRazvodaPTV = null;
                    AkumulacijskiSpremnikToplineGrijanje akumulacijskiSpremnikToplineGrijanje = null;
                    AkumulacijskiSpremnikToplinePTV akumulacijskiSpremnikToplinePTV = null;
                    PodsustavProizvodnje podsustavProizvodnje = null;

                    // For these parts only zero versus positive matters: a count of 3 still
                    // creates exactly one part.
                    if (konfiguracijaSustava.BrojPodsustavaPredaje > 0)
                    {
                        podsustavPredaje = new PodsustavPredaje(sustavGrijanja);
                        // Seeds Q_H_em_out_m from the Q_H_nd_m_udio array of the owning
                        // TermotehnickiSustav, converted from float to double.
                        // DodajPodsustavPredaje does the same.
                        podsustavPredaje.Q_H_em_out_m = SharedGlobals.PrebaciPoljeFloatUDouble(sustavGrijanja.TermotehnickiSustav.Q_H_nd_m_udio);
                        PodsustavPredajeCollection.Instance.Add(podsustavPredaje);
                    }
                    if (konfiguracijaSustava.BrojPodsustavaRazvoda > 0)
                    {                   
                        // Built after PodsustavPredaje so that it can be handed that part, or null
                        // when none was configured.
                        podsustavRazvoda = new PodsustavRazvoda(sustavGrijanja, podsustavPredaje);
                        PodsustavRazvodaCollection.Instance.Add(podsustavRazvoda);
                    }
                    if (konfiguracijaSustava.BrojPodsustavaGViKa > 0)
                    {
                        // A positive BrojPodsustavaGViKa creates three linked parts. Klimakomora
                        // is made last because its constructor takes the PodsustavRazvodaZraka
                        // created just before it.
                        podsustavPredajeGViK = new Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje.PodsustavPredajeGViK(sustavGrijanja);
                        PodsustavPredajeGViKCollection.Instance.Add(podsustavPredajeGViK);

                        podsustavRazvodaZraka = new Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda.PodsustavRazvodaZraka(sustavGrijanja);
                        PodsustavRazvodaZrakaCollection.Instance.Add(podsustavRazvodaZraka);

                        klimakomora = new Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje.Klimakomora(sustavGrijanja, podsustavRazvodaZraka);
                        KlimakomoraCollection.Instance.Add(klimakomora);
                        klimakomora.AzurirajProracun(); //za inicijalni azuriranje dodan redak zbog defaultnog prikaza tehnologije u crtezu
                    }
                    if (konfiguracijaSustava.BrojPodsustavaRazvodaPTV > 0)
                    {
                        podsustavRazvodaPTV = new PodsustavRazvodaPTV(sustavGrijanja);
                        PodsustavRazvodaPTVCollection.Instance.Add(podsustavRazvodaPTV);
                    }
                    if (konfiguracijaSustava.BrojPodsustavaSpremnika > 0) //Za sada su planirani da imaju neovisne spremnike, i spremnik grijanja je visekomponentni
                    {
                        // The heating spremnik is tied to PodsustavRazvoda and the PTV spremnik to
                        // PodsustavRazvodaPTV. Both kinds go into the one shared generic
                        // collection.
                        akumulacijskiSpremnikToplineGrijanje = new AkumulacijskiSpremnikToplineGrijanje(sustavGrijanja, podsustavRazvoda);
                        AkumulacijskiSpremnikToplineGeneric_Collection.Instance.Add(akumulacijskiSpremnikToplineGrijanje);
                    }
                    if (konfiguracijaSustava.BrojPodsustavaSpremnikaPTV > 0) //Za sada su planirani da imaju neovisne spremnike, AKS ptv je jednokomponetni
                    {
                        akumulacijskiSpremnikToplinePTV = new AkumulacijskiSpremnikToplinePTV(sustavGrijanja, podsustavRazvodaPTV);
                        AkumulacijskiSpremnikToplineGeneric_Collection.Instance.Add(akumulacijskiSpremnikToplinePTV);
                    }
                    if (konfiguracijaSustava.BrojPodsustavaProizvodnje > 0) //Generatori se dodaju naknadno nakon inicirjalne konfiguracije
                    {
                        //U slucaju da je odabrano samo PTV, ne postaje PodsustavRazvoda pa se salje prosljedjuje AKS grijanja u konstruktor koji je tada NULL te se null postavlja u varijablu.  
                        // U slucaju da je SG operirajuci sa AKS ptv i nema Kotlova, ostaje ista situacija kao i prethodna
                        podsustavProizvodnje = new PodsustavProizvodnje(sustavGrijanja, podsustavRazvoda, podsustavRazvodaPTV);
                        // The generators below are considered only inside this branch, so with
                        // BrojPodsustavaProizvodnje = 0 every generator count is ignored.
                        PodsustavProizvodnjeCollection.Instance.Add(podsustavProizvodnje);

                        if (konfiguracijaSustava.BrojKotlova > 0)
                        {
                            // Kotao is the only generator whose count is honoured: BrojKotlova = 2
                            // creates two. Each of the other generator branches adds exactly one
                            // object when its count is positive.
                            DodajKotloveOdabraneKonfiguracije(podsustavProizvodnje, konfiguracijaSustava);
                        }
                        //Moguce je da u slucaju odabira konfiguracije TC SG, instaliran je odabran i Kotao
                        if (konfiguracijaSustava.BrojDizalicaTopline > 0)
                        {
                            DodajDizaliceToplineOdabraneKonfiguracije(podsustavProizvodnje);
                        }
                        if (konfiguracijaSustava.BrojSolarnihSustava > 0)
                        {
                            DodajSolarniSustavOdabraneKonfiguracije(podsustavProizvodnje, konfiguracijaSustava);
                        }
                        if (konfiguracijaSustava.BrojKogeneracija > 0)
                        {
                            DodajKogeneracijuOdabraneKonfiguracije(podsustavProizvodnje);
                        }
                        if (konfiguracijaSustava.BrojDaljinskihGrijanja > 0)
                        {
                            DodajDaljinskoGrijanjeOdabraneKonfiguracije(podsustavProizvodnje);
                        }
                        if (konfiguracijaSustava.BrojProtocnihElektricnihZagrijaca > 0)
                        {
                            DodajProtocneElektricneZagrijaceKonfiguracije(podsustavProizvodnje);
                        }
                    }
            }
        }
        /// <summary>
        /// The SolarniSustavi collection of PodsustavProizvodnje creates the system from the
        /// configuration, and it is then registered through AddSolarniSustav.
        /// </summary>
        private void DodajSolarniSustavOdabraneKonfiguracije(PodsustavProizvodnje podsustavProizvodnje, KonfiguracijaSustava konfiguracijaSustava)
        {
            SolarniSustav_Collection solarniSustav_Collection = podsustavProizvodnje.SolarniSustavi; //Ovim se atomatski dodaju deafaultne vrijednosti za dakline.
            SolarniSustavMjesecno solarniSustav = solarniSustav_Collection.CreateSolarniSustav(podsustavProizvodnje, konfiguracijaSustava);
            podsustavProizvodnje.AddSolarniSustav(solarniSustav);
        }
        /// <summary>
        /// Creates BrojKotlova Kotao objects through the static Kotao_Collection.CreateKotao and
        /// registers each one with AddKotao. The count is read once, when the loop starts.
        /// </summary>
        private void DodajKotloveOdabraneKonfiguracije(PodsustavProizvodnje podsustavProizvodnje, KonfiguracijaSustava konfiguracijaSustava)
        {
            Kotao_Collection kotao_Collection = podsustavProizvodnje.Kotlovi;
            for (int i = 0, count = konfiguracijaSustava.BrojKotlova; i < count; i++)
            {
                Kotao kotao = Kotao_Collection.CreateKotao(podsustavProizvodnje, konfiguracijaSustava);
                podsustavProizvodnje.AddKotao(kotao);
            }
        }
        /// <summary>
        /// Does nothing when ChkSadrziPodsustavPredaje is already set, so repeated calls leave one
        /// part per system. The flag is set only after the part is in the collection.
        /// </summary>
        private void DodajPodsustavPredaje(SustavGrijanja sustavGrijanja)
        {
            if (!sustavGrijanja.ChkSadrziPodsustavPredaje)
            {
                PodsustavPredaje predaja = new PodsustavPredaje(sustavGrijanja);
                predaja.Q_H_em_out_m = SharedGlobals.PrebaciPoljeFloatUDouble(sustavGrijanja.TermotehnickiSustav.Q_H_nd_m_udio);
                PodsustavPredajeCollection.Instance.Add(predaja);
                sustavGrijanja.ChkSadrziPodsustavPredaje = true;
            }
        }
        private void DodajPodsustavRazvoda(SustavGrijanja sustavGrijanja)
        {
            // The flag is set before the nested PodsustavPredaje call and the lookup. Afterwards,
            // repeated calls from the spremnik and PodsustavProizvodnje chains return here at
            // once.
            if (!sustavGrijanja.ChkSadrziPodsustavRazvoda)
            {
                sustavGrijanja.ChkSadrziPodsustavRazvoda = true;
                if (!sustavGrijanja.ChkSadrziPodsustavPredaje)
                    DodajPodsustavPredaje(sustavGrijanja);
                // Searches the parts of all systems for the first one belonging to this
                // sustavGrijanja. One exists at this point, either from before or from the call
                // just above.
                PodsustavPredaje predaja = PodsustavPredajeCollection.Instance.GetList<PodsustavPredaje>().Find(predaja_ => predaja_.SustavGrijanja == sustavGrijanja);
                PodsustavRazvoda razvod = new PodsustavRazvoda(sustavGrijanja, predaja);
                PodsustavRazvodaCollection.Instance.Add(razvod);              
            }
        }
        /// <summary>
        /// Public entry point. Once the part is added and flagged, the Kotao objects of this
        /// system's PodsustavProizvodnje, if there is one, are switched to purpose record 4.
        /// </summary>
        public void DodajPodsustavRazvodaPTV(SustavGrijanja sustavGrijanja)
        {
            if (!sustavGrijanja.ChkSadrziPodsustavRazvodaPTV)
            {
                PodsustavRazvodaPTV razvodPTV = new PodsustavRazvodaPTV(sustavGrijanja);
                PodsustavRazvodaPTVCollection.Instance.Add(razvodPTV);
                sustavGrijanja.ChkSadrziPodsustavRazvodaPTV = true;
                OnPodsustavRazvodaPTVCollectionChange(razvodPTV, true);
            }
        }
        public void DodajPodsustavSpremnika(SustavGrijanja sustavGrijanja)
        {
            // A spremnik needs PodsustavRazvoda, which in turn needs PodsustavPredaje. Called on a
            // system that has no parts, this creates three objects in the order PodsustavPredaje,
            // PodsustavRazvoda, spremnik.
            if (!sustavGrijanja.ChkSadrziPodsustavSpremnika)
            {
                if (!sustavGrijanja.ChkSadrziPodsustavRazvoda)
                    DodajPodsustavRazvoda(sustavGrijanja);
                PodsustavRazvoda razvod = PodsustavRazvodaCollection.Instance.GetList<PodsustavRazvoda>().Find(razvod_ => razvod_.SustavGrijanja == sustavGrijanja);
                AkumulacijskiSpremnikToplineGrijanje spremnik = new AkumulacijskiSpremnikToplineGrijanje(sustavGrijanja, razvod);
                AkumulacijskiSpremnikToplineGeneric_Collection.Instance.Add(spremnik);
                sustavGrijanja.ChkSadrziPodsustavSpremnika = true;
                // Passing true sets ChkPostojiPrimarnaCirkulacijaGrijanje on every Kotao of the
                // system's PodsustavProizvodnje.
                OnPodsustavSpremnikaCollectionChange(spremnik, true);
            }
        }
        public void DodajPodsustavSpremnikaPTV(SustavGrijanja sustavGrijanja)
        {
            // Same chain as the heating spremnik, but creating PodsustavRazvodaPTV also retargets
            // the Kotao purpose. The notification afterwards sets ChkPostojiPrimarnaCirkulacijaPTV
            // on every Kotao.
            if (!sustavGrijanja.ChkSadrziPodsustavSpremnikaPTV)
            {
                if (!sustavGrijanja.ChkSadrziPodsustavRazvodaPTV)
                    DodajPodsustavRazvodaPTV(sustavGrijanja);
                PodsustavRazvodaPTV razvodPTV = PodsustavRazvodaPTVCollection.Instance.GetList<PodsustavRazvodaPTV>().Find(razvodPTV_ => razvodPTV_.SustavGrijanja == sustavGrijanja);
                AkumulacijskiSpremnikToplinePTV spremnik = new AkumulacijskiSpremnikToplinePTV(sustavGrijanja, razvodPTV);
                AkumulacijskiSpremnikToplineGeneric_Collection.Instance.Add(spremnik);
                sustavGrijanja.ChkSadrziPodsustavSpremnikaPTV = true;
                OnPodsustavSpremnikaCollectionChange(spremnik, true);
            }
        }
        private void DodajPodsustavProizvodnje(SustavGrijanja sustavGrijanja)
        {
            // Which distribution part is ensured depends on ChkIsSustavGrijanja: PodsustavRazvoda
            // (and through it PodsustavPredaje) for a heating system, otherwise
            // PodsustavRazvodaPTV.
            if (!sustavGrijanja.ChkSadrziPodsustavProizvodnje)
            {
                if (sustavGrijanja.ChkIsSustavGrijanja)
                {
                    if (!sustavGrijanja.ChkSadrziPodsustavRazvoda)
                        DodajPodsustavRazvoda(sustavGrijanja);
                }
                else if (!sustavGrijanja.ChkSadrziPodsustavRazvodaPTV && !sustavGrijanja.ChkSadrziPodsustavRazvodaPTV)
                    DodajPodsustavRazvodaPTV(sustavGrijanja); //PTV
                // Both lookups run whatever the system kind, so a heating system that already has
                // PodsustavRazvodaPTV passes both to PodsustavProizvodnje. A kind that was never
                // created has no match here.
                PodsustavRazvoda razvod = PodsustavRazvodaCollection.Instance.GetList<PodsustavRazvoda>().Find(razvod_ => razvod_.SustavGrijanja == sustavGrijanja);
                PodsustavRazvodaPTV razvodPTV = PodsustavRazvodaPTVCollection.Instance.GetList<PodsustavRazvodaPTV>().Find(razvodPTV_ => razvodPTV_.SustavGrijanja == sustavGrijanja);
                PodsustavProizvodnje podsustavProizvodnje = new PodsustavProizvodnje(sustavGrijanja, razvod, razvodPTV);
                PodsustavProizvodnjeCollection.Instance.Add(podsustavProizvodnje);

                sustavGrijanja.ChkSadrziPodsustavProizvodnje = true;
            }
        }
        /// <summary>
        /// The spremnik subtype decides which flag is cleared. The notification with false runs
        /// afterwards in every case, and then PodsustavProizvodnje recalculates.
        /// </summary>
        public void ObrisiPodsustavSpremnikaGeneric(AkumulacijskiSpremnikToplineGeneric spremnik)
        {
            if (spremnik is AkumulacijskiSpremnikToplineGrijanje)
            {
                spremnik.SustavGrijanja.ChkSadrziPodsustavSpremnika = false;
                AkumulacijskiSpremnikToplineGeneric_Collection.Instance.Remove(spremnik);
            }
            else if (spremnik is AkumulacijskiSpremnikToplinePTV)
            {
                spremnik.SustavGrijanja.ChkSadrziPodsustavSpremnikaPTV = false;
                AkumulacijskiSpremnikToplineGeneric_Collection.Instance.Remove(spremnik);
            }
            OnPodsustavSpremnikaCollectionChange(spremnik, false);
        }
        private void OnPodsustavSpremnikaCollectionChange(AkumulacijskiSpremnikToplineGeneric spremnik, bool isObjectPresent)
        {
            // Finds the PodsustavProizvodnje that shares the spremnik's system. When there is
            // none, nothing changes, so a spremnik added before PodsustavProizvodnje leaves the
            // Kotao flags alone.
            PodsustavProizvodnje podsustavProizvodnje = (PodsustavProizvodnjeCollection.Instance.GetList<PodsustavProizvodnje>().Find(proizvodnja => proizvodnja.SustavGrijanja == spremnik.SustavGrijanja));
            if (podsustavProizvodnje == null)
                return;

            #region IF IS T/RAZ SPREMNIK
            // For every Kotao, the primary-circulation flag that matches the spremnik subtype is
            // set to isObjectPresent; the other flag is left as it is.
            if (spremnik is AkumulacijskiSpremnikToplineGrijanje)
            {
                foreach (Kotao kotao in podsustavProizvodnje.Kotlovi)
                {
                    kotao.ChkPostojiPrimarnaCirkulacijaGrijanje = isObjectPresent;
                    // Ovo ce samo azurirati varijablu ChkIsPrimarnaCirkulacijaPresent koja ce osigurati da kotao ima ili nema primarnu cirkulaciju.
                    // Implicitno se ziva property changed event koji ziva stvaranje primarne cirkulacije/mjenjanja njene pozicije
                }
            }
            #endregion
            #region IF IS PTV SPREMNIK
            else if (spremnik is AkumulacijskiSpremnikToplinePTV)
            {
                foreach (Kotao kotao in podsustavProizvodnje.Kotlovi)
                {
                    kotao.ChkPostojiPrimarnaCirkulacijaPTV = isObjectPresent;
                    // Ovo ce samo azurirati varijablu ChkIsPrimarnaCirkulacijaPTVPresent koja ce osigurati da kotao ima ili nema primarnu cirkulaciju.
                    // Implicitno se ziva property changed event koji ziva stvaranje primarne cirkulacije/mjenjanja njene pozicije
                }
            }
            #endregion
            podsustavProizvodnje.OnProracunChanged(); //Ovo okida update diagrama koji spaja komponente u cjelovit dijagram
        }
        /// <summary>
        /// Clears ChkSadrziPodsustavRazvodaPTV, removes the part, and then sets every Kotao of the
        /// system's PodsustavProizvodnje to purpose record 2.
        /// </summary>
        public void ObrisiPodsustavRazvodaPTV(PodsustavRazvodaPTV podsustavRazvodaPTV)
        {
            podsustavRazvodaPTV.SustavGrijanja.ChkSadrziPodsustavRazvodaPTV = false;
            PodsustavRazvodaPTVCollection.Instance.Remove(podsustavRazvodaPTV);
            OnPodsustavRazvodaPTVCollectionChange(podsustavRazvodaPTV, false);

        }
        /// <summary>
        /// Purpose ids follow DodajKotao: 4 is the record DodajKotao picks when both
        /// PodsustavRazvoda and PodsustavRazvodaPTV exist, and 2 the one it picks for
        /// PodsustavRazvoda alone. Every Kotao of the system's PodsustavProizvodnje is overwritten,
        /// and nothing happens when that part does not exist.
        /// </summary>
        private void OnPodsustavRazvodaPTVCollectionChange(PodsustavRazvodaPTV podsustavRazvodaPTV, bool isObjectPresent)
        {
            PodsustavProizvodnje podsustavProizvodnje = (PodsustavProizvodnjeCollection.Instance.GetList<PodsustavProizvodnje>().Find(proizvodnja => proizvodnja.SustavGrijanja == podsustavRazvodaPTV.SustavGrijanja));
            if (podsustavProizvodnje == null)
                return;
            foreach (Kotao kotao in podsustavProizvodnje.Kotlovi)
            {
                if (isObjectPresent)
                    kotao.SvrhaKotla_Record = SvrhaKotla_Collection.Instance.Find(4);
                else
                    kotao.SvrhaKotla_Record = SvrhaKotla_Collection.Instance.Find(2);
            }
        }

        /// <summary>
        /// Only PodsustavProizvodnje is created directly, and that pulls in its prerequisites. For
        /// a fresh heating system from AddSustavGrijanja(termotehnickiSustav), PodsustavPredaje,
        /// PodsustavRazvoda and PodsustavProizvodnje are created in that order.
        /// </summary>
        public void StvoriObaveznePodsustave(SustavGrijanja sustavGrijanja)
        {
            DodajPodsustavProizvodnje(sustavGrijanja);
        }
        /// <summary>
        /// Returns null without creating anything when ChkMogucnostDodavanjaNovogKotla refuses. The
        /// category defaults to KorisnickiDefiniraniKotlovi.
        /// </summary>
        public Kotao DodajKotao(PodsustavProizvodnje podsustavProizvodnje, BaseTermotehnickiSustav.PodsustaviProizvodnje.EnumsPodsProiz.KategorijaKotlova kategorijaKotlova = BaseTermotehnickiSustav.PodsustaviProizvodnje.EnumsPodsProiz.KategorijaKotlova.KorisnickiDefiniraniKotlovi)
        {
            Kotao kotao = null;
            SustavGrijanja sustavGrijanja = podsustavProizvodnje.SustavGrijanja;
            if(sustavGrijanja.ChkMogucnostDodavanjaNovogKotla())
            {
                SvrhaKotla_Record svrhaKotla;
                // The purpose comes from the distribution flags: both present gives 4,
                // PodsustavRazvoda alone gives 2, and anything else gives 3, including a system
                // with neither.
                if (sustavGrijanja.ChkSadrziPodsustavRazvoda && sustavGrijanja.ChkSadrziPodsustavRazvodaPTV)
                    svrhaKotla = SvrhaKotla_Collection.Instance.Find(4);
                else if (sustavGrijanja.ChkSadrziPodsustavRazvoda)
                    svrhaKotla = SvrhaKotla_Collection.Instance.Find(2); //GREJNI KOTAO
                else
                    svrhaKotla = SvrhaKotla_Collection.Instance.Find(3); //PTV KOTAO
                Kotao_Collection kotao_Collection = podsustavProizvodnje.Kotlovi;
                kotao = Kotao_Collection.CreateKotao(podsustavProizvodnje, svrhaKotla, kategorijaKotlova);
                // Kotlovi.Count is read before AddKotao below, so only a first Kotao is given
                // primary circulation for spremnik parts that already exist. Later ones keep what
                // CreateKotao gave them.
                if(kotao_Collection.Count == 0)
                {
                    if (sustavGrijanja.ChkSadrziPodsustavSpremnika)
                    {
                        PrimarnaCirkulacijaGrijanje primarnaCirkulacijaGrijanje = kotao.PrimarnaCirkulacijaGrijanje;
                        kotao.ChkPostojiPrimarnaCirkulacijaGrijanje = true;
                    }
                    if (sustavGrijanja.ChkSadrziPodsustavSpremnikaPTV)
                    {
                        PrimarnaCirkulacijaPTV primarnaCirkulacijaPTV = kotao.PrimarnaCirkulacijaPTV;
                        kotao.ChkPostojiPrimarnaCirkulacijaPTV = true;
                    }
                }
                podsustavProizvodnje.AddKotao(kotao);
            }
            return kotao;
        }
        /// <summary>
        /// Removes directly from the Kotlovi collection of PodsustavProizvodnje, with no flag
        /// changes or notifications in this method.
        /// </summary>
        public void ObrisiKotao(Kotao kotao, PodsustavProizvodnje podsustavProizvodnje)
        {
            podsustavProizvodnje.Kotlovi.Remove(kotao);
        }
        /// <summary>
        /// Purpose record 2 is used when sluziZaPTV is true and record 3 otherwise. The new system
        /// is then created and registered like the configured one.
        /// </summary>
        public void DodajSolarniSustav(PodsustavProizvodnje podsustavProizvodnje, bool sluziZaPTV)
        {
            SolarniSustav_Collection solarniSustav_Collection = podsustavProizvodnje.SolarniSustavi;
            NamjenaSolarnogSustava namjenaSolarnogSustava = null;
            if (!sluziZaPTV)
            {
                namjenaSolarnogSustava = NamjenaSolarnogSustava_Collection.Instance.Find(3);
            }
            else
            {
                namjenaSolarnogSustava = NamjenaSolarnogSustava_Collection.Instance.Find(2);
            }
            SolarniSustavMjesecno solarniSustav = solarniSustav_Collection.CreateSolarniSustav(podsustavProizvodnje, namjenaSolarnogSustava);
            podsustavProizvodnje.AddSolarniSustav(solarniSustav);
        }
        public void ObrisiSolarniSustav(SolarniSustavGeneric solarniSustav, PodsustavProizvodnje podsustavProizvodnje)
        {
            podsustavProizvodnje.SolarniSustavi.Remove(solarniSustav);
        }
        /// <summary>
        /// Used by the configuration builder: the full calculation chain runs on the heat pump
        /// while it is still on its own, and it is added to PodsustavProizvodnje only at the end.
        /// </summary>
        public void DodajDizaliceToplineOdabraneKonfiguracije(PodsustavProizvodnje podsustavProizvodnje)
        {
            DizaliceToplineCollection dizaliceToplineCollection = podsustavProizvodnje.DizaliceTopline;
            DizalicaTopline dizalicaTopline = DizaliceToplineCollection.CreateDizalicaTopline(podsustavProizvodnje);
            // Order of the chain: initial calculation, characteristics, temperature classes,
            // class-dependent calculation, then the three column tables.
            dizalicaTopline.AzurirajPocetniProracun();
            dizalicaTopline.Karakteristike.AzurirajSveKarakteristike();
            dizalicaTopline.RazrediTemperaturnihPodataka.AzurirajProracun();
            dizalicaTopline.AzurirajProracunOvisanORazredima();
            dizalicaTopline.COP_delta_theta.AzurirajSveStupce();
            dizalicaTopline.Delta_theta_opr.AzurirajSveStupce();
            dizalicaTopline.Delta_theta_standard.AzurirajSveStupce();
            // The temperature classes are calculated a second time, after the three column tables
            // have been refreshed.
            dizalicaTopline.RazrediTemperaturnihPodataka.AzurirajProracun();
            // Added last: adding it recalculates the system with it, while a calculation of the pump
            // alone after that reads the heat left to the generators, which that pass has set to 0.
            podsustavProizvodnje.AddDizalicaTopline(dizalicaTopline);
        }
        /// <summary>
        /// Interactive variant that adds the heat pump to PodsustavProizvodnje first and then runs
        /// the same chain. It differs from the configuration variant only in where
        /// AddDizalicaTopline comes, and it returns the new heat pump.
        /// </summary>
        public DizalicaTopline DodajDizaliceTopline(PodsustavProizvodnje podsustavProizvodnje)
        {
            DizaliceToplineCollection dizaliceToplineCollection = podsustavProizvodnje.DizaliceTopline;
            DizalicaTopline dizalicaTopline = DizaliceToplineCollection.CreateDizalicaTopline(podsustavProizvodnje);
            podsustavProizvodnje.AddDizalicaTopline(dizalicaTopline);
            dizalicaTopline.AzurirajPocetniProracun();
            dizalicaTopline.Karakteristike.AzurirajSveKarakteristike();
            dizalicaTopline.RazrediTemperaturnihPodataka.AzurirajProracun();
            dizalicaTopline.AzurirajProracunOvisanORazredima();
            dizalicaTopline.COP_delta_theta.AzurirajSveStupce();
            dizalicaTopline.Delta_theta_opr.AzurirajSveStupce();
            dizalicaTopline.Delta_theta_standard.AzurirajSveStupce();
            dizalicaTopline.RazrediTemperaturnihPodataka.AzurirajProracun();

            return dizalicaTopline;
        }
        /// <summary>
        /// Removes directly from the DizaliceTopline collection of PodsustavProizvodnje; no other
        /// part is updated here.
        /// </summary>
        public void ObrisiDizalicuTopline(DizalicaTopline dizalicaTopline, PodsustavProizvodnje podsustavProizvodnje)
        {
            podsustavProizvodnje.DizaliceTopline.Remove(dizalicaTopline);
        }
        /// <summary>
        /// Created by the Kogeneracije collection's factory and then registered through
        /// AddKogeneracija; the daljinsko grijanje helper below follows the same pattern.
        /// </summary>
        private void DodajKogeneracijuOdabraneKonfiguracije(PodsustavProizvodnje podsustavProizvodnje)
        {
            Kogeneracija_Collection kogeneracija_Collection = podsustavProizvodnje.Kogeneracije;
            Kogeneracija kogeneracija = kogeneracija_Collection.CreateKogeneracija(podsustavProizvodnje);
            podsustavProizvodnje.AddKogeneracija(kogeneracija);
        }
        private void DodajDaljinskoGrijanjeOdabraneKonfiguracije(PodsustavProizvodnje podsustavProizvodnje)
        {
            DaljinskoGrijanje_Collection daljinskoGrijanje_Collection = podsustavProizvodnje.DaljinskaGrijanja;
            DaljinskoGrijanje daljinskoGrijanje = daljinskoGrijanje_Collection.CreateDaljinskoGrijanje(podsustavProizvodnje);
            podsustavProizvodnje.AddDaljinskoGrijanje(daljinskoGrijanje);
        }
        /// <summary>
        /// Unlike the other generators, the heater is built with its constructor and not through a
        /// collection factory, then registered through AddElektricniProtocniZagrijacVode.
        /// </summary>
        private void DodajProtocneElektricneZagrijaceKonfiguracije(PodsustavProizvodnje podsustavProizvodnje)
        {
            ElektricniProtocniZagrijacVode_Collection zagrijaci = podsustavProizvodnje.ElektricniProtocniZagrijaciVode;
            ElektricniProtocniZagrijacVode zagrijac = new ElektricniProtocniZagrijacVode(podsustavProizvodnje);
            podsustavProizvodnje.AddElektricniProtocniZagrijacVode(zagrijac);
        }
        /// <summary>
        /// Each dependent singleton collection receives the SustavGrijanja itself as the object to
        /// remove, and that collection's Remove decides which of its entries go.
        /// PodsustavProizvodnje is handled first and the system itself last, which also unhooks its
        /// ProracunChanged.
        /// </summary>
        public void RemoveSustavGrijanja(SustavGrijanja sustavGrijanja)
        {
            PodsustavProizvodnjeCollection.Instance.Remove(sustavGrijanja);
            AkumulacijskiSpremnikToplineGeneric_Collection.Instance.Remove(sustavGrijanja);
            PodsustavRazvodaCollection.Instance.Remove(sustavGrijanja);
            PodsustavRazvodaPTVCollection.Instance.Remove(sustavGrijanja);
            PodsustavPredajeCollection.Instance.Remove(sustavGrijanja);
            PodsustavPredajeGViKCollection.Instance.Remove(sustavGrijanja);
            KlimakomoraCollection.Instance.Remove(sustavGrijanja);
            PodsustavRazvodaZrakaCollection.Instance.Remove(sustavGrijanja);
            Remove(sustavGrijanja);
        }
        public void RemoveSustavGrijanja(TermotehnickiSustav termotehnickiSustav)
        {
            // Walks backwards because each removal shifts later entries down. With [A, B] both
            // matching, a forward loop would remove A at index 0, move B to index 0, then test
            // index 1 and miss B.
            for(int i = base.Count - 1; i >= 0; --i) {
			    if (this[i].TermotehnickiSustav == termotehnickiSustav)
                    RemoveSustavGrijanja(this[i]);
            }
        }
        #endregion

        #region GET LIST OF OBJECTS

        /// <summary>
        /// Returns the members belonging to termotehnickiSustav in collection order, or an empty
        /// list when none match. It iterates the singleton Instance, not this, and reading Instance
        /// here creates and loads the singleton if it does not exist yet.
        /// </summary>
        public List<SustavGrijanja> GetListBy(TermotehnickiSustav termotehnickiSustav)
        {
            List<SustavGrijanja> lista = new List<SustavGrijanja>();
            foreach (SustavGrijanja sustavGrijanja in Instance)
            {
                if (termotehnickiSustav == sustavGrijanja.TermotehnickiSustav)
                {
                    lista.Add(sustavGrijanja);
                }
            }
            return lista;
        }

        #endregion
        /// <summary>
        /// Handler attached to every member in Add(object). It passes the changed SustavGrijanja on
        /// as the sender of the static ProracunChanged event.
        /// </summary>
        private void SustavGrijanjaCollection_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChanged(sender);
        }
    }
}
