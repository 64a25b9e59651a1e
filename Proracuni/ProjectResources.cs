/*
 * Loads a project into memory, recalculates it, and tears it down again, with all shared state
 * held in SharedGlobals.Instance. InitializeData switches ApplicationState to ProjectIsLoading and
 * reads singleton Instance properties in a fixed order: catalogues first, then the project
 * hierarchy from zones down to heating, cooling and results. It reports progress through
 * SharedEvents and finally calls IzracunajProracune, which refreshes the ProracunManager
 * calculators in dependency order; the Zona overload runs the same order for one zone. Destroy
 * reverses the load: it disposes the interfaces, collections and catalogues registered in
 * SharedGlobals' lists, the zone-border listener and proNewProject, then compacts and closes the
 * database unless the application is in DataChecking state.
 */
using System.Windows.Forms;
using Basics;
using DataBase;
using DataBase.Catalogs;
using Proracuni.GradjevniDijelovi;
using Proracuni.GraniceIzmedjuZona;
using Proracuni.KlimatskiPodaci;
using Proracuni.Materijali;
using Proracuni.Otvori;
using Proracuni.PotrebnaEnergija;
using Proracuni.PotrebnaEnergija.PTV;
using Proracuni.PrijenosToplinePrekoTla;
using Proracuni.ProjectNew;
using Proracuni.RezultatProracuna;
using Proracuni.TermotehnickiSustav;
using Proracuni.TermotehnickiSustav.PodsustaviPredaje;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda;
using Proracuni.ToplinskiDobici;
using Proracuni.ToplinskiDobici.ProracunStaklenika;
using Proracuni.ToplinskiGubici;
using Proracuni.ToplinskiGubici.Ventilacija;
using Proracuni.ToplinskiMostovi;
using Proracuni.TransmisijskiGubici;
using Proracuni.Zone;
using Proracuni.ZastitaOdSuncevogZracenja;

namespace Proracuni
{
    /// <summary>
    /// A static class with no fields of its own. Everything it touches lives in
    /// SharedGlobals.Instance, in ManageDB, or in the static Instance properties of the collections
    /// it reads.
    /// </summary>
    public static class ProjectResources
    {
        /// <summary>
        /// DestroyingProjectFlag is true for the whole teardown and is cleared only at the end.
        /// There is no try/finally, so if any Dispose call throws, the flag stays true,
        /// ProjektUspjesnoUcitan is not reset and the database stays open.
        /// </summary>
        public static void Destroy()
        {
            SharedGlobals.Instance.DestroyingProjectFlag = true;

            //data base data
            DisposeInterfaces();
            // Teardown order is interfaces, then collections, then catalogues. Catalogues go last,
            // which is the reverse of InitializeData, where catalogues are read before the project
            // data.
            DisposeCollections();
            DisposeCatalogs();

            //ostale singltone
            if (!GraniceIzmedjuZona.GraniceEventsListener.IsNull())
                GraniceIzmedjuZona.GraniceEventsListener.Instance.DisposeListener();
            // The listener above and proNewProject are handled outside the three SharedGlobals
            // lists. GraniceEventsListener is checked with IsNull before its Instance is read, so
            // teardown does not go through its Instance getter when it is null. Setting
            // proNewProject.Instance to null drops the static reference to the disposed object.
            // The copy stored in SharedGlobals.Instance.ProNewProject by InitializeData is not
            // cleared here.
            if (proNewProject.Instance != null)
            {
                proNewProject.Instance.Dispose();
                proNewProject.Instance = null;
            }


            // In the DataChecking state the connection and DataBasePath are left as they are. In
            // any other state the database is compacted while the connection settings are still in
            // place, the connection is closed, and the path is emptied last.
            if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.DataChecking)
            {
                ManageDB.CompactDatabase();
                ManageDB.CloseConn();
                ManageDB.DataBasePath = "";
            }

            // By this point every list slot and proNewProject.Instance has been set to null. A
            // forced full garbage collection then lets the disposed objects be reclaimed right
            // away instead of at the next automatic collection.
            System.GC.Collect();
            SharedGlobals.Instance.DestroyingProjectFlag = false;
            // Resetting ProjektUspjesnoUcitan marks that no project is loaded, the same value
            // InitializeData sets before it starts loading.
            SharedGlobals.Instance.ProjektUspjesnoUcitan = false;
        }

        /// <summary>
        /// Count is read once into brojac, so the loop covers the indices that existed when it
        /// started. It runs from the last entry down to index 0: with three entries it disposes 2,
        /// then 1, then 0. With an empty list the body never runs and Clear does nothing.
        /// </summary>
        private static void DisposeCollections()
        {
            int brojac = SharedGlobals.Instance.CollectionList.Count;
            for (int i = brojac - 1; i >= 0; i--)
            {
                SharedGlobals.Instance.CollectionList[i].Dispose();
                // Each slot is set to null right after its Dispose, so the list holds no live
                // reference to a disposed object even before Clear runs.
                SharedGlobals.Instance.CollectionList[i] = null;
            }
            // After Clear, Count is 0. A later InitializeData can then register fresh instances
            // without disposed ones still sitting in the list.
            SharedGlobals.Instance.CollectionList.Clear();
        }

        /// <summary>
        /// Uses the same reverse, dispose-then-null pattern as DisposeCollections, but on
        /// SharedGlobals.Instance.CatalogList.
        /// </summary>
        private static void DisposeCatalogs()
        {
            int brojac = SharedGlobals.Instance.CatalogList.Count;
            for (int i = brojac - 1; i >= 0; i--)
            {
                SharedGlobals.Instance.CatalogList[i].Dispose();
                SharedGlobals.Instance.CatalogList[i] = null;
            }
            SharedGlobals.Instance.CatalogList.Clear();
        }

        /// <summary>
        /// Uses the same reverse loop over InterfaceList, but each entry is released with
        /// DisposeSingleton instead of Dispose. Destroy runs this before the collections and
        /// catalogues are disposed.
        /// </summary>
        private static void DisposeInterfaces()
        {
            int brojac = SharedGlobals.Instance.InterfaceList.Count;
            for (int i = brojac - 1; i >= 0; i--)
            {
                SharedGlobals.Instance.InterfaceList[i].DisposeSingleton();
                SharedGlobals.Instance.InterfaceList[i] = null;
            }
            SharedGlobals.Instance.InterfaceList.Clear();
        }

        /// <summary>
        /// Ucitavanje svih potrebnih instanci i podataka, iniciranje ucitavanja podataka, 
        /// slanje eventa da je proracun zavrsio
        /// </summary>
        public static void InitializeData()
        {
            // Each Instance read below creates its singleton, and that creation is what loads the
            // data. The local variables are never used; they exist only to force the load.
            // Catalogues are read before project data, and parents before children, in this order.
            // While loading, the setters' writes to the database are skipped (ManageDB).
            SharedGlobals.AppState stanje = SharedGlobals.Instance.ApplicationState;
            // The caller's state is kept in stanje and written back after the try/catch on every
            // path, so ProjectIsLoading lasts only for the load itself.
            SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.ProjectIsLoading;
            // ucitano starts true and only the catch sets it to false, so it records whether
            // anything in the try threw.
            bool ucitano = true;
            try
            {
                //progress bar
                SharedEvents.OnProgressDialogPerformStep(5);

                //podesavanje status zastave
                SharedGlobals.Instance.ProjektUspjesnoUcitan = false;

                // UsingOnlyGradovi picks one of two loads. When false, all catalogues and the
                // whole project are read and recalculated. When true, only the city climate
                // catalogues are read and ProKlimatoloski is set; no project data is loaded and
                // IzracunajProracune is not called. Progress in the full branch is 5 before this
                // check plus eighteen more steps of 5, which is 95 in all. The other branch passes
                // 5, 5, 40 and 40, which is 90. Both then end with 100.
                if (!SharedGlobals.Instance.UsingOnlyGradovi)
                {
                    //KatalogData1.cs
                    var initCatalog1 = NacinPovrsinskeVlaznostiCollection.Instance;
                    // Each block of catalogue reads is followed by a progress step of 5. The
                    // grouping follows the KatalogData comments, and within a group the reads run
                    // top to bottom.
                    var initCatalog2 = TipPovrsinskeVlaznostiCollection.Instance;
                    var initCatalog3 = TipTipleCollection.Instance;
                    var initCatalog4 = AlfaKoeficijentTipleCollection.Instance;
                    var initCatalog5 = HroVrijednostCollection.Instance;
                    var initCatalog6 = VrstaPokrovaCollection.Instance;
                    var initCatalog7 = SlojZrakaCollection.Instance;

                    SharedEvents.OnProgressDialogPerformStep(5);
                    //KatalogData2.cs
                    var initCatalog12 = VrstaZonaCollection.Instance;
                    var initCatalog13 = KorekcijaToplinskihMostovaCollection.Instance;
                    var initCatalog14 = VrstaObjektaTemperatureCollection.Instance;
                    var initCatalog15 = NacinGrijanjaCollection.Instance;
                    var initCatalog16 = NacinGrijanjaPTVCollection.Instance;
                    var initCatalog17 = NacinHladjenjaCollection.Instance;
                    var initCatalog18 = TipPregradnihZidovaCollection.Instance;
                    var initCatalog19 = VrstaProjektaCollection.Instance;
                    var initCatalog20 = VrstaObjektaCollection.Instance;

                    SharedEvents.OnProgressDialogPerformStep(5);
                    //KatalogData5.cs
                    var initCatalog26 = MjesecCollection.Instance;
                    // The city climate collections read here are the same ones read by the
                    // UsingOnlyGradovi branch. GradCollection is read after its per-city data
                    // collections in both branches.
                    var initCatalog27 = GradTlakoviVodenePareCollection.Instance;
                    var initCatalog28 = GradStupanjDanGrijanjaCollection.Instance;
                    var initCatalog29 = KlimatoloskaZonaCollection.Instance;
                    var initCatalog30 = GradOstaleTemperatureCollection.Instance;
                    var initCatalog31 = GradOsnovniPodaciCollection.Instance;
                    var initCatalog32 = GradRelativnaVlaznostCollection.Instance;
                    var initCatalog33 = GradBrojDanaGrijanjaCollection.Instance;
                    var initCatalog34 = GradKolicinaOborinaCollection.Instance;
                    var initCatalog35 = GradCollection.Instance;

                    SharedEvents.OnProgressDialogPerformStep(5);
                    //KatalogData6.cs
                    var initCatalog41 = VrstaGradjevnogDijelaCollection.Instance;
                    var initCatalog42 = GrupaMaterijalaCollection.Instance;
                    var initCatalog43 = ProizvodjacCollection.Instance;
                    var initCatalog44 = MaterijalCollection.Instance;
                    var initCatalog43a = GrupaMaterijalaHeteroCollection.Instance;
                    var initCatalog44a = MaterijalHeteroCollection.Instance;

                    SharedEvents.OnProgressDialogPerformStep(5);
                    //KatalogData7.cs
                    var initCatalog50 = DataBase.Shared.OrijentacijaCollection.Instance;
                    var initCatalog51 = TipOkviraCollection.Instance;
                    var initCatalog52 = TipOtvoraCollection.Instance;
                    var initCatalog53 = TipOstakljenjaCollection.Instance;
                    var initCatalog54 = VrstaProzoraCollection.Instance;
                    var initCatalog55 = VrstaStaklaCollection.Instance;
                    var initCatalog56 = VrstaOkviraCollection.Instance;
                    var initCatalog57 = UgGlazingCollection.Instance;
                    var initCatalog58 = VrstaPlinaCollection.Instance;
                    var initCatalog59 = RsVrijednostCollection.Instance;
                    var initCatalog60 = MetalUFoCollection.Instance;
                    var initCatalog61 = DrvoUFCollection.Instance;
                    var initCatalog62 = DeltaRCollection.Instance;
                    var initCatalog63 = UwVrijednostPCollection.Instance;
                    var initCatalog64 = UwVrijednostDCollection.Instance;
                    var initCatalog65 = PartialShadingCorrFfCollection.Instance;
                    var initCatalog66 = PartialShadingCorrFhCollection.Instance;
                    var initCatalog67 = PartialShadingCorrFoCollection.Instance;
                    var initCatalog68 = OtvorPlosnaMasaCollection.Instance;
                    var initCatalog69 = PredlozakOkviraCollection.Instance;
                    var initCatalog70 = PredlozakVrstaOstakljenjaCollection.Instance;
                    var initCatalog71 = PredlozakTablicaOtvoraCollection.Instance;

                    SharedEvents.OnProgressDialogPerformStep(5);
                    //KatalogData8.cs
                    var initCatalog77 = ToplinskiMostovi.TipVezeCollection.Instance;
                    var initCatalog78 = ToplinskiMostSlikaCollection.Instance;
                    var initCatalog79 = PrijenosToplinePrekoTla.AlfaBetTloCollection.Instance;
                    var initCatalog80 = PrijenosToplinePrekoTla.FwVrijednostCollection.Instance;
                    var initCatalog81 = PrijenosToplinePrekoTla.VrstaTlaCollection.Instance;

                    var initCatalog82 = ToplinskiDobici.UnutarnjiDobitakPovrsineCollection.Instance;
                    var initCatalog83 = ToplinskiDobici.UnutarnjiDobitakKategorijaCollection.Instance;
                    var initCatalog84 = ToplinskiDobici.KoeficijentApsorpcijeCollection.Instance;
                    var initCatalog85 = ToplinskiDobici.GradoviFkoeficijentCollection.Instance;

                    SharedEvents.OnProgressDialogPerformStep(5);
                    //KatalogData9.cs
                    var initCatalog89 = KontrolaVlaznostiCollection.Instance;
                    var initCatalog90 = TipIzmjenjivacaCollection.Instance;
                    var initCatalog91 = VrstaGeneratoraVlageCollection.Instance;
                    var initCatalog92 = KlasaJediniceAHUCollection.Instance;
                    var initCatalog93 = KlasaRazvodnihKanalaCollection.Instance;
                    var initCatalog94 = RegulacijaProtokaZrakaCollection.Instance;
                    var initCatalog95 = ShemaVentilacijeCollection.Instance;
                    var initCatalog96 = SmjestajJediniceZaObraduZrakaCollection.Instance;
                    var initCatalog97 = KlasaIzlozenostiCollection.Instance;
                    var initCatalog98 = KlasaZaklonjenostiCollection.Instance;
                    var initCatalog99 = FaktorZasticenostiOdVjetraCollection.Instance;
                    var initCatalog100 = KategorijaZrakopropusnostiCollection.Instance;

                    SharedEvents.OnProgressDialogPerformStep(5);
                    //KatalogData10.cs
                    var initCatalog104 = KonfiguracijaSustavaCollection.Instance;
                    var initCatalog105 = F_hydr_Collection.Instance;
                    var initCatalog106 = F_rad_Collection.Instance;
                    var initCatalog107 = NadTemperatura_Collection.Instance;
                    var initCatalog108 = NalijeznaPovrsinaCollection.Instance;
                    var initCatalog109 = P_ctr_Collection.Instance;
                    var initCatalog110 = P_em_aux_Collection.Instance;
                    var initCatalog111 = P_fan_Collection.Instance;
                    var initCatalog112 = P_H_aux_Collection.Instance;
                    var initCatalog113 = RegulacijaTemperature_Collection.Instance;
                    var initCatalog114 = SmjestajOgrjevnogTijela_Collection.Instance;
                    var initCatalog115 = SustavGrijanja_Collection.Instance;
                    var initCatalog116 = UcinkovitostZracnogGrijanja_Collection.Instance;
                    var initCatalog117 = VisinaProstora_Collection.Instance;
                    var initCatalog118 = VrstaGrijanjaUcinkovitost_Collection.Instance;
                    var initCatalog119 = VrstaOgrjevnihTijela_Collection.Instance;
                    var initCatalog120 = VrstaSustavaGrijanja_Collection.Instance;
                    var initCatalog121 = VrstaZracnogGrijanja_Collection.Instance;

                    SharedEvents.OnProgressDialogPerformStep(5);
                    //KatalogData11.cs
                    var initCatalog125 = VrstaDionice_Collection.Instance;
                    var initCatalog126 = BrojCijevi_Collection.Instance;
                    var initCatalog127 = DuljinaVentila_Collection.Instance;
                    var initCatalog128 = KoeficijentVrstaZgradeCollection.Instance;
                    var initCatalog129 = NacinRegulacije_Collection.Instance;
                    var initCatalog130 = NacinZadavanjaDuljineCjevovoda_Collection.Instance;
                    var initCatalog131 = NacinZadavanjaDuljinskihKoeficijenata_Collection.Instance;
                    var initCatalog132 = PozicijaCjevovoda_Collection.Instance;
                    var initCatalog133 = TemperaturaIzvanCijevi_Collection.Instance;
                    var initCatalog134 = TipOgrjevnogTijela_Collection.Instance;
                    var initCatalog135 = TipRazvoda_Collection.Instance;
                    var initCatalog136 = VrstaRegulacijeKotla_Collection.Instance;


                    SharedEvents.OnProgressDialogPerformStep(5);
                    //KatalogData13.cs
                    var initCatalog143 = EnergentCollection.Instance;

                    // proNewProject.Instance is stored in SharedGlobals once all catalogue groups
                    // have been read and before the log singletons and the project hierarchy.
                    // Destroy disposes this object and sets the static Instance to null.
                    SharedGlobals.Instance.ProNewProject = proNewProject.Instance;

                    // The log singletons logNewProject, logOpciPodaci and logOpciPodaciGrijanje
                    // are read here, ahead of the zone hierarchy. logNewProject is also refreshed
                    // at the end of both IzracunajProracune overloads.
                    var initLog1 = logNewProject.Instance;
                    var initLog2 = logOpciPodaci.Instance;
                    var initLog3 = logOpciPodaciGrijanje.Instance;

                    // Application.DoEvents processes pending window messages in the middle of the
                    // load. This lets the progress dialog repaint, but it also means other queued
                    // UI events can run while ApplicationState is still ProjectIsLoading.
                    Application.DoEvents();
                    SharedEvents.OnProgressDialogPerformStep(5);
                    //ucitavanje hijerahije po projektu
                    var initLoad1 = ZonaCollection.Instance; //instanca za zone
                    // Zones, storeys and building parts are read in that order. The building-part
                    // collection read here is the one the following loop walks.
                    var initLoad2 = EtazaCollection.Instance; //instanca za ucitavanje podatka o etazama
                    var initLoad3 = GradjevniDioCollection.Instance; //instanca za ucitavanje gradjevnih dijelova iz svih zona
                    SharedEvents.OnProgressDialogPerformStep(5);
                    //petlja za ucitavanje slojeva i koso izolacije za svaki gradjevni dio
                    foreach (GradjevniDio gradjevniDio in initLoad3)
                    {
                        // For every building part, the loop reads its Slojevi. For each layer it
                        // reads KoseIzolacije and HeterogeniSlojevi, then the two calculation-log
                        // properties of the part. This touches each nested child once while the
                        // load state is active.
                        SlojCollection Slojevi = gradjevniDio.Slojevi;
                        foreach (Sloj sloj in Slojevi)
                        {
                            var initLoad4 = sloj.KoseIzolacije;
                            var initLoad4a = sloj.HeterogeniSlojevi;
                        }

                        var initLoad5 = gradjevniDio.LogProracunDifuzije;
                        var initLoad6 = gradjevniDio.LogProracunDinK;
                    }

                    SharedEvents.OnProgressDialogPerformStep(5);
                    // The template building parts are walked the same way. For each template, its
                    // diffusion log is read before its layers, and for each template layer its
                    // inclined-insulation and heterogeneous-layer properties are read.
                    var initLoad7 = PredlozakGradjevniDioCollection.Instance;
                    //petlja za ucitavanje slojeva i koso izolacije za svaki gradjevni predlozak
                    foreach (PredlozakGradjevniDio predlozakGradjevniDio in initLoad7)
                    {
                        var initLoad4 = predlozakGradjevniDio.PredlozakLogProracunDifuzije;

                        var predlozakSlojeviCollection = predlozakGradjevniDio.PredlozakSlojevi;
                        foreach (PredlozakSloj predlozakSloj in predlozakSlojeviCollection)
                        {
                            var initLoad5 = predlozakSloj.PredlozakKoseIzolacije;
                            var initLoad5a = predlozakSloj.PredlozakHeterogeniSlojevi;
                        }
                    }

                    SharedEvents.OnProgressDialogPerformStep(5);
                    // Openings, their templates, opening diffusion, thermal bridges and rooms are
                    // read after building parts and templates, and before zone borders and the
                    // loss and gain collections.
                    var initLoad8 = OtvorCollection.Instance;
                    var initLoad9 = PredlozakOtvorCollection.Instance;
                    var initLoad9a = OtvorProracunDifuzije.Instance;
                    var initLoad10 = ToplinskiMostCollection.Instance;

                    var initLoad11 = ProstorijaCollection.Instance;

                    var initLoad12 = GranicaIzmedjuZonaCollection.Instance;
                    // TipSuceljaCollection is a catalogue, yet it is read here in the project
                    // section, between the zone-border collection and GraniceEventsListener, not
                    // with the other catalogue groups.
                    var initCatalog76 = TipSuceljaCollection.Instance;
                    // GraniceEventsListener.Instance is created here. Destroy later checks it with
                    // IsNull and calls DisposeListener on it, because it is not in any of the
                    // SharedGlobals lists.
                    var initLoad13 = GraniceEventsListener.Instance;

                    // Ground losses, transmission losses, losses to neighbouring and unheated
                    // spaces, and heat gains are read before partition walls and ventilation.
                    var initLoad14 = GubitakTloGenericCollection.Instance;

                    var initLoad15 = TransmisijskiGubitakCollection.Instance;
                    var initLoad16 = GubitakSusjedniCollection.Instance;
                    var initLoad17 = NegrijaniGubitakCollection.Instance;

                    var initLoad18 = ToplinskiDobitakCollection.Instance;

                    SharedEvents.OnProgressDialogPerformStep(5);
                    var initLoad19 = PregradniZidGradjevniDioCollection.Instance;

                    SharedEvents.OnProgressDialogPerformStep(5);
                    // Ventilation is read as an overall collection, then mechanical ventilation,
                    // infiltration and airing, with the total heat-loss collection after all of
                    // them.
                    var initLoad20 = VentilacijaCollection.Instance;

                    var initLoad23 = MehanickaVentilacijaCollection.Instance;
                    // For every mechanical ventilation unit, the loop reads its air flow, supply
                    // air, exhaust air, scheme calculation and recirculated air flow.
                    foreach (MehanickaVentilacija ventilacija in initLoad23)
                    {
                        var init25 = ventilacija.ProtokZraka;
                        var init26 = ventilacija.DovedeniZrak;
                        var init27 = ventilacija.OdvedeniZrak;
                        var init28 = ventilacija.ShemaProracun;
                        var init29 = ventilacija.ProtokRecirkulacijskogZraka;
                    }

                    var initLoad24 = InfiltracijaCollection.Instance;

                    var initLoad25 = ProzracivanjeCollection.Instance;


                    var initLoad30 = ToplinskiGubitakCollection.Instance;

                    SharedEvents.OnProgressDialogPerformStep(5);
                    // Energy need for heating and for domestic hot water is read before the
                    // technical-system collections. The technical systems, heating systems and
                    // emission subsystems follow.
                    var initLoad31 = PotrebnaEnergijaCollection.Instance;

                    var initLoad36 = PotrebnaEnergijaPTV_Collection.Instance;

                    var initLoad32 = TermotehnickiSustavCollection.Instance;
                    var initLoad33 = SustavGrijanjaCollection.Instance;
                    var initLoad34 = Proracuni.TermotehnickiSustav.PodsustaviPredaje.PodsustavPredajeCollection.Instance;

                    var initLoad35 = Proracuni.TermotehnickiSustav.PodsustaviRazvoda.PodsustavRazvodaCollection.Instance;
                    // Every heating distribution subsystem has its pipe sections read. The loop
                    // below does the same for each domestic hot water distribution subsystem.
                    foreach (Proracuni.TermotehnickiSustav.PodsustaviRazvoda.PodsustavRazvoda podsustavRazvoda in
                        initLoad35)
                    {
                        var init37 = podsustavRazvoda.DioniceCjevovoda;
                    }


                    var initLoad82 =
                        Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV.PodsustavRazvodaPTVCollection.Instance;
                    foreach (Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV.PodsustavRazvodaPTV podsustavRazvodaPTV in
                        initLoad82)
                    {
                        var init83 = podsustavRazvodaPTV.DioniceCjevovoda;
                    }

                    var initLoad37 =
                        Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnjeCollection.Instance;
                    // For every generation subsystem, the loop reads each boiler's primary
                    // circulation for heating and for hot water. For each heat pump it reads every
                    // characteristic's user and relative outputs and COPs, then every temperature
                    // class's interpolated COP and outputs, then the pump's three
                    // temperature-difference values. The subsystem's solar systems are read last.
                    foreach (
                        Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnje PodsustavProizvodnje in initLoad37)
                    {

                        var initLoad38 = PodsustavProizvodnje.Kotlovi;
                        foreach (Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi.Kotao kotao in
                            initLoad38)
                        {
                            var init39a = kotao.PrimarnaCirkulacijaGrijanje;
                            var init39b = kotao.PrimarnaCirkulacijaPTV;
                        }

                        var initLoad40 = PodsustavProizvodnje.DizaliceTopline;
                        foreach (
                            Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline.DizalicaTopline
                                dizalicaTopline in initLoad40)
                        {
                            var initLoad41 = dizalicaTopline.Karakteristike;
                            foreach (
                                Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline.KarakteristikaDT
                                    karakteristikaDt in initLoad41)
                            {
                                var init42a = karakteristikaDt.UcinciDizalice_korisnicki;
                                var init42b = karakteristikaDt.UcinciDizalice_relativni;
                                var init42c = karakteristikaDt.COP_korisnicki;
                                var init42d = karakteristikaDt.COP_relativni;
                            }

                            var init53 = dizalicaTopline.RazrediTemperaturnihPodataka;
                            foreach (
                                Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline.RazredTemperaturnihPodataka
                                    razredTemperaturnihPodataka in init53)
                            {
                                var init53a = razredTemperaturnihPodataka.InterpoliraniCOP;
                                var init53b = razredTemperaturnihPodataka.InterpoliraniUcinci;
                            }

                            var init52 = dizalicaTopline.COP_delta_theta;
                            var init53c = dizalicaTopline.Delta_theta_opr;
                            var init53d = dizalicaTopline.Delta_theta_standard;
                        }

                        var init44 = PodsustavProizvodnje.SolarniSustavi;
                    }

                    // The generic primary-circulation collection is read after the per-boiler
                    // loop, which has already read each boiler's two circulation properties.
                    var initKotaoObject = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi.PrimarnaCirkulacijaGenericCollection.Instance;
                    // The cooling chain is read in this order: cooling systems, cooling emission,
                    // air-handling units, HVAC emission, air distribution, cooling distribution,
                    // then cooling generation.
                    var initLoad46 = SustavHladenjaCollection.Instance;
                    var initLoad39 = Proracuni.TermotehnickiSustav.PodsustaviPredaje.PodsustavPredajeHladenjaCollection.Instance;
                    var initLoad39a = Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje.KlimakomoraCollection.Instance;
                    var initLoad39b = Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje.PodsustavPredajeGViKCollection.Instance;
                    var initLoad39c = Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda.PodsustavRazvodaZrakaCollection.Instance;
                    var initLoad47 = Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodHladenja.PodsustavRazvodaHladenjaCollection.Instance;
                    var initLoad48 = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnjeHladenjaCollection.Instance;
                    // For every cooling generation subsystem, the loop reads its absorption,
                    // electric and gas generators.
                    foreach (
                        Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnjeHladenja
                            PodsustavProizvodnjeHladenja in initLoad48)
                    {
                        var initLoad42 = PodsustavProizvodnjeHladenja.ApsorpcijskiGeneratori;
                        var initLoad42a = PodsustavProizvodnjeHladenja.ElektricniGeneratori;
                        var initLoad42b = PodsustavProizvodnjeHladenja.PlinskiGeneratori;
                    }

                    SharedEvents.OnProgressDialogPerformStep(5);
                    // Calculation results and primary energy are read after all technical systems,
                    // followed by the two certificate collections.
                    var initLoad43 = RezultatProracunaCollection.Instance;
                    var initLoad44 = PrimarnaEnergijaCollection.Instance;

                    var init45 = Proracuni.Certifikat.TermotehnickiCertifikat_Collection.Instance;
                    var init46 = Proracuni.NSCertifikat.ECertifikat_Collection.Instance;

                    //ucitavanje koji ne pripadaju hijerarhiji po projektu
                    var initCatalogData1 = NaciniPovrsinskeVlaznosti.Instance;
                    // The catalogue-data singletons read here come after the whole project
                    // hierarchy, even though their names match catalogue collections read at the
                    // start.
                    var initCatalogData2 = TipoviPovrsinskeVlaznosti.Instance;
                    var initCatalogData3 = TipoviTipli.Instance;
                    var initCatalogData4 = AlfaKoeficijentiTiple.Instance;
                    var initCatalogData5 = VrsteGradjevnihDijelova.Instance;
                    var initCatalogData6 = VrsteObjekta.Instance;
                    var initCatalogData7 = VrsteProjekta.Instance;
                    var initCatalogData8 = VrsteZona.Instance;
                    var initCatalogData9 = VrstePokrova.Instance;
                    var initCatalogData10 = NaciniGrijanja.Instance;
                    var initCatalogData11 = NaciniGrijanjaPTV.Instance;
                    var initCatalogData12 = NaciniHladjenja.Instance;
                    var initCatalogData13 = TipoviOkvira.Instance;
                    var initCatalogData14 = TipoviOtvora.Instance;
                    var initCatalogData15 = TipoviOstakljenja.Instance;
                    var initCatalogData16 = VrsteProzora.Instance;
                    var initCatalogData17 = VrsteStakla.Instance;
                    var initCatalogData18 = VrsteOkvira.Instance;
                    // This last step of 5 brings the full branch to 95. The IzracunajProracune
                    // call after it runs inside the try, so an exception during recalculation also
                    // leaves ucitano false.
                    SharedEvents.OnProgressDialogPerformStep(5);
                    //ucitavanje projektnih podataka
                    IzracunajProracune();
                }
                else
                {
                    // This step and the two of 40 give 90 before the final 100 on this branch.
                    SharedEvents.OnProgressDialogPerformStep(5);

                    var initTempGrad1 = GradTlakoviVodenePareCollection.Instance;
                    var initTempGrad2 = GradStupanjDanGrijanjaCollection.Instance;
                    var initTempGrad3 = KlimatoloskaZonaCollection.Instance;
                    var initTempGrad4 = GradOstaleTemperatureCollection.Instance;
                    var initTempGrad5 = GradOsnovniPodaciCollection.Instance;
                    SharedEvents.OnProgressDialogPerformStep(40);
                    var initTempGrad6 = GradRelativnaVlaznostCollection.Instance;
                    var initTempGrad7 = GradBrojDanaGrijanjaCollection.Instance;
                    var initTempGrad8 = GradKolicinaOborinaCollection.Instance;
                    var initTempGrad9 = GradCollection.Instance;
                    // Only the climate city collections and proKlimatoloski are set up on this
                    // branch. SharedGlobals.Instance.ProNewProject is not assigned here.
                    SharedGlobals.Instance.ProKlimatoloski = proKlimatoloski.Instance;
                    SharedEvents.OnProgressDialogPerformStep(40);
                }
            }
            catch
            {
                // A load that stopped partway leaves the project marked as not loaded.
                ucitano = false;
            }
            // stanje is restored here whether the try finished or the catch ran, so a failed load
            // does not leave the application in ProjectIsLoading.
            SharedGlobals.Instance.ApplicationState = stanje;

            //----------------------------------------------
            //prijelaz na zadnji progres dialog, zavrseno ucitavanje
            //----------------------------------------------
            SharedEvents.OnProgressDialogPerformStep(100);
            // This line is reached whether or not loading threw, because the catch above ends
            // without rethrowing. The dialog always gets 100; the flag ends as true only when
            // nothing threw.
            SharedGlobals.Instance.ProjektUspjesnoUcitan = ucitano;
            // A final DoEvents lets the progress dialog process the step of 100 before control
            // returns to the caller.
            Application.DoEvents();
        }

        /// <summary>
        /// Metoda koja osigurava da su proracuni spremni na koristenje
        /// </summary>
        public static void IzracunajProracune()
        {
            // The project-wide refresh. Each calculator reads results produced by those refreshed
            // before it, so the sequence has to stay in this order. Only the IzracunajProracune
            // call inside the full-load branch of InitializeData is shown here.
            ProracunManager prMan = ProracunManager.Instance;

            //1. refresh svega
            prMan.ProracunZone.RefreshProracun();
            // Building parts, thermal bridges, ground transfer, openings and solar protection are
            // refreshed after zones and before transmission losses, which the next step computes
            // from them.
            prMan.ProracunGradjevniDijelovi.RefreshProracun();
            prMan.ProracunToplinskiMostovi.RefreshProracun();
            prMan.ProracunPrijenosToplinePrekoTla.RefreshProracun();
            prMan.ProracunOtvori.RefreshProracun();
            prMan.ProracunZastitaOdSuncevogZracenja.RefreshProracun();

            //2. transmisijski gubici se racunaju nakon stogo gradjevnih dijelova, toplinskih mostova i otvora
            prMan.ProracunTransmisijskiGubici.RefreshProracun();

            //3. proracun za zaonu s geometrijskim podacima ide nakon transmisijskih gubitaka ako postoje
            prMan.ProracunZone.RefreshOplosjeZona();

            //4. proracun toplinskih dobitaka i gubitaka
            prMan.ProracunToplinskiDobici.RefreshProracun();
            // Heat losses are refreshed after heat gains and before energy need, which the
            // following step depends on.
            prMan.ProracunToplinskiGubici.RefreshProracun();


            //5. proracun potrebne energije ide nakon toplinskih gubitaka
            prMan.ProracunPotrebnaEnergija.RefreshProracun();

            //6. proracun rezultata ide nakon potrebne energije
            prMan.ProracunRezultatProracuna.RefreshProracun();

            // Domestic hot water preparation is refreshed after the results and before the heating
            // and cooling systems.
            prMan.ProracunSustavPripremePTV.RefreshProracun();

            // uzima preduvjete iz TS grijanja, te se mora izvrsiti nakon izracuna TS grijanja
            prMan.ProracunSustavGrijanja.RefreshProracun();
            // Cooling systems are refreshed after the heating system.
            prMan.ProracunSustavaHladenja.RefreshProracun();

            // Zone validity is checked only after every system calculation for the zones has been
            // refreshed.
            prMan.ProracunZone.CheckZoneValidity();

            // Zone borders, lighting and photovoltaic systems are refreshed after the zone
            // validity check. They come last before the project log.
            prMan.ProracunGraniceIzmedjuZona.RefreshProracun();


            prMan.ProracunRasvjeta.RefreshProracun();
            prMan.ProracunFotonaponskiSustavi.RefreshProracun();


            // The project log singleton is refreshed last, after every ProracunManager calculator.
            logNewProject.Instance.RefreshProracun();
        }

        /// <summary>
        /// Izracuna proracune stvene za jednu zonu, trebalo bi biti brze od samog refresha za svaku zonu
        /// </summary>
        /// <param name="zona"></param>
        public static void IzracunajProracune(Zona zona)
        {
            // This overload follows the same order as the project-wide one, but passes zona to
            // each calculator so that only that zone is recomputed. Zone borders and the project
            // log are the exceptions.
            ProracunManager prMan = ProracunManager.Instance;

            //1. refresh svega
            prMan.ProracunZone.RefreshProracun(zona);
            // Building parts, thermal bridges, ground transfer, openings and solar protection are
            // refreshed for this zone before its transmission losses, just as in the project-wide
            // overload.
            prMan.ProracunGradjevniDijelovi.RefreshProracun(zona);
            prMan.ProracunToplinskiMostovi.RefreshProracun(zona);
            prMan.ProracunPrijenosToplinePrekoTla.RefreshProracun(zona);
            prMan.ProracunOtvori.RefreshProracun(zona);
            prMan.ProracunZastitaOdSuncevogZracenja.RefreshProracun(zona);

            //2. transmisijski gubici se racunaju nakon stogo gradjevnih dijelova, toplinskih mostova i otvora
            prMan.ProracunTransmisijskiGubici.RefreshProracun(zona);

            //3. proracun za zaonu s geometrijskim podacima ide nakon transmisijskih gubitaka ako postoje
            prMan.ProracunZone.RefreshOplosjeZona(zona);

            //4. proracun toplinskih dobitaka i gubitaka
            prMan.ProracunToplinskiDobici.RefreshProracun(zona);
            // Heat losses for the zone come after its heat gains and before its energy need and
            // results.
            prMan.ProracunToplinskiGubici.RefreshProracun(zona);


            //5. proracun potrebne energije ide nakon toplinskih gubitaka
            prMan.ProracunPotrebnaEnergija.RefreshProracun(zona);

            //6. proracun rezultata ide nakon potrebne energije
            prMan.ProracunRezultatProracuna.RefreshProracun(zona);

            // Hot water preparation, then the heating system, then cooling are refreshed for this
            // zone, in the same order as the project-wide overload.
            prMan.ProracunSustavPripremePTV.RefreshProracun(zona);

            // uzima preduvjete iz TS grijanja, te se mora izvrsiti nakon izracuna TS grijanja
            prMan.ProracunSustavGrijanja.RefreshProracun(zona);
            prMan.ProracunSustavaHladenja.RefreshProracun(zona);

            // Only this zone's validity is checked, after its system calculations.
            prMan.ProracunZone.CheckZoneValidity(zona);

            // Zone borders have no zone argument here, so they are refreshed for the whole project
            // even when only one zone changed.
            prMan.ProracunGraniceIzmedjuZona.RefreshProracun();

            prMan.ProracunRasvjeta.RefreshProracun(zona);
            // Lighting and photovoltaics are refreshed for this zone only, after the border
            // refresh.
            prMan.ProracunFotonaponskiSustavi.RefreshProracun(zona);

            // As with the borders, the project log is refreshed as a whole, not per zone. It runs
            // last, just as in the project-wide overload.
            logNewProject.Instance.RefreshProracun();
        }
    }
}
