-- TermotehnickiSustav: the tables of the thermotechnical systems (Proracuni/TermotehnickiSustav:
-- systems, their emission, distribution, storage and generation sub-systems, generators, air
-- handling) that their classes read and write, and the catalogue rows the jobs need.
-- Columns follow the [DataBase(true)] properties of the classes (same names); booleans are stored
-- as the classes write them.
CREATE TABLE IF NOT EXISTS V3_ApsorpcijskiGeneratoriHladenja (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    IdPodsustaviProizvodnjeHladenja INTEGER DEFAULT 0,
    Fi_C_gen REAL DEFAULT 0,
    IskljucenProracunKondenzatora INTEGER DEFAULT 0,
    IdVrstaKondenzatora INTEGER DEFAULT 0,
    IdOpcijePrigusivacaKondenzatora INTEGER DEFAULT 0,
    IdVrsteKrugaKondenzatora INTEGER DEFAULT 0,
    IdPrimarnaEnergijaEnergent INTEGER DEFAULT 0,
    IdVrstaRashladnika INTEGER DEFAULT 0,
    KorisnickiUnos_Zeta INTEGER DEFAULT 0,
    IdTemperaturaOgrjevnogMedija INTEGER DEFAULT 0,
    IdTemperaturaVodeZaHladenje INTEGER DEFAULT 0,
    IdTemperaturaRashladneVode INTEGER DEFAULT 0,
    ToplinskiFaktorHladenja_Zeta REAL DEFAULT 0,
    IdGViKIliSobni INTEGER DEFAULT 0,
    IdRegulacijaTemperatureIVlage INTEGER DEFAULT 0,
    IdPovratTopline INTEGER DEFAULT 0,
    IdDovodRashladneVode INTEGER DEFAULT 0,
    KorisnickiUnos_PLV_AV INTEGER DEFAULT 0,
    PLV_AV REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_DaljinskaGrijanja (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    IdPodsustaviProizvodnje INTEGER DEFAULT 0,
    X_H_dis_in_dh REAL DEFAULT 0,
    X_W_dis_in_dh REAL DEFAULT 0,
    KorisnickiUnos_F_p_dh INTEGER DEFAULT 0,
    KorisnickiUnosPostojeRezultatiMjerenja INTEGER DEFAULT 0,
    E_F_sum REAL DEFAULT 0,
    E_el_chp REAL DEFAULT 0,
    Q_del_sum REAL DEFAULT 0,
    Eta_T_gen REAL DEFAULT 0,
    Eta_chp REAL DEFAULT 0,
    Sigma REAL DEFAULT 0,
    Beta REAL DEFAULT 0,
    Eta_hn REAL DEFAULT 0,
    F_p_chp REAL DEFAULT 0,
    F_p_T_gen REAL DEFAULT 0,
    Korisnicki_F_p_dh REAL DEFAULT 0,
    IdToplinskaPodstanica INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_DioniceCjevovoda (
    Id INTEGER PRIMARY KEY,
    IdPodsustaviRazvoda INTEGER DEFAULT 0,
    IdVrsteDionica INTEGER DEFAULT 0,
    IdPozicijeCjevovoda INTEGER DEFAULT 0,
    CijeviIzolirane INTEGER DEFAULT 0,
    L1 REAL DEFAULT 0,
    L2 REAL DEFAULT 0,
    L3 REAL DEFAULT 0,
    Psi REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_DioniceCjevovodaPTV (
    Id INTEGER PRIMARY KEY,
    IdPodsustavRazvodaPTV INTEGER DEFAULT 0,
    IdCirkulacijskaPetlja INTEGER DEFAULT 0,
    IdPozicijeCjevovoda INTEGER DEFAULT 0,
    CijeviIzolirane INTEGER DEFAULT 0,
    L1 REAL DEFAULT 0,
    L2 REAL DEFAULT 0,
    L3 REAL DEFAULT 0,
    Psi REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_DizaliceTopline (
    Id INTEGER PRIMARY KEY,
    IdStandardnaRadnaTocka INTEGER DEFAULT 0,
    IdSmjestajSpremnikaDG_Grijanje_Record INTEGER DEFAULT 0,
    IdSmjestajSpremnikaDG_PTV_Record INTEGER DEFAULT 0,
    IzolacijaPrimCirk_grijanje INTEGER DEFAULT 0,
    IzolacijaPrimCirk_PTV INTEGER DEFAULT 0,
    V_H_st REAL DEFAULT 0,
    V_W_st REAL DEFAULT 0,
    L_H_p REAL DEFAULT 0,
    L_W_p REAL DEFAULT 0,
    KorisnickiUnos_Binova INTEGER DEFAULT 0,
    BrojRazreda INTEGER DEFAULT 0,
    T_co REAL DEFAULT 0,
    T_gr REAL DEFAULT 0,
    P_gen_aux_HW REAL DEFAULT 0,
    P_gen_aux_H REAL DEFAULT 0,
    P_gen_aux_W REAL DEFAULT 0,
    P_gen_aux_StandBy REAL DEFAULT 0,
    IdSmjestajPomocnihUredajaRecord INTEGER DEFAULT 0,
    Theta_hp_opr REAL DEFAULT 0,
    Theta_w_out REAL DEFAULT 0,
    Theta_w_in REAL DEFAULT 0,
    Theta_bal REAL DEFAULT 0,
    Theta_e_des REAL DEFAULT 0,
    IdPodsustavProizvodnje INTEGER DEFAULT 0,
    IdRezimRadaDTRecord INTEGER DEFAULT 0,
    IdVrstaDizaliceTopline INTEGER DEFAULT 0,
    KorisnickiUnos_Ucinak_COP INTEGER DEFAULT 0,
    UcinakURadnojTocki REAL DEFAULT 0,
    DodatniElektricniGrijac INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_ElektricniGeneratoriHladenja (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    IdPodsustaviProizvodnjeHladenja INTEGER DEFAULT 0,
    Fi_C_gen REAL DEFAULT 0,
    IskljucenProracunKondenzatora INTEGER DEFAULT 0,
    IdVrstaKondenzatora INTEGER DEFAULT 0,
    IdOpcijePrigusivacaKondenzatora INTEGER DEFAULT 0,
    IdVrsteKrugaKondenzatora INTEGER DEFAULT 0,
    IdKompresorIliSobni INTEGER DEFAULT 0,
    IdNacinHladenja INTEGER DEFAULT 0,
    IdGViKIliSobni INTEGER DEFAULT 0,
    IdRadnaTvar INTEGER DEFAULT 0,
    IdTemperaturaRashladneVodeNaKondenzatoru INTEGER DEFAULT 0,
    IdEkspanzijaRadneTvari INTEGER DEFAULT 0,
    IdTemperaturaRashladneVode INTEGER DEFAULT 0,
    IdSrednjaTemperaturaIsparavanja INTEGER DEFAULT 0,
    KorisnickiUnos_EER INTEGER DEFAULT 0,
    IdSobniFaktorEER INTEGER DEFAULT 0,
    EER REAL DEFAULT 0,
    IdVrstaRashladnika INTEGER DEFAULT 0,
    IdRegulacijaTemperatureIVlage INTEGER DEFAULT 0,
    IdPovratTopline INTEGER DEFAULT 0,
    IdDovodRashladneVode INTEGER DEFAULT 0,
    KorisnickiUnos_PLV_AV INTEGER DEFAULT 0,
    PLV_AV REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_ElektricniProtocniZagrijaciVode (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    IdPodsustaviProizvodnje INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_FaktoriHidraulickeRavnoteze (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    Opis TEXT DEFAULT '',
    F_hydr REAL DEFAULT 0,
    "Default" INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_FaktoriUtjecajaZracenja (
    Id INTEGER PRIMARY KEY,
    Opis TEXT DEFAULT '',
    F_rad REAL DEFAULT 0,
    "Default" INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_GradoviValoriziranihMeteoPodataka (
    Id INTEGER PRIMARY KEY,
    IdGradovi INTEGER DEFAULT 0,
    Naziv TEXT DEFAULT ''
);
CREATE TABLE IF NOT EXISTS V3_GrijanjePodsustaviPredaje (
    Id INTEGER PRIMARY KEY,
    IdSustaviGrijanja INTEGER DEFAULT 0,
    Naziv TEXT DEFAULT '',
    IdVisineProstora INTEGER DEFAULT 0,
    Fi_em REAL DEFAULT 0,
    IdFaktoriHidraulickeRavnoteze INTEGER DEFAULT 0,
    IdFaktoriUtjecajaZracenja INTEGER DEFAULT 0,
    IdVrsteGrijanjaUcinkovitost INTEGER DEFAULT 0,
    IdVrsteOgrjevnihTijela INTEGER DEFAULT 0,
    IdNadTemperature INTEGER DEFAULT 0,
    IdSmjestajiOgrjevnogTijela INTEGER DEFAULT 0,
    IdSustavGrijanjaRecord INTEGER DEFAULT 0,
    H INTEGER DEFAULT 0,
    IdNalijeznePovrsine INTEGER DEFAULT 0,
    IdRegulacijeTemperature INTEGER DEFAULT 0,
    IdVrsteZracnogGrijanja INTEGER DEFAULT 0,
    IdUcinkovitostiZracnogGrijanja INTEGER DEFAULT 0,
    IdVrsteSustavaGrijanja INTEGER DEFAULT 0,
    KorisnickiUnos_P_ctr INTEGER DEFAULT 0,
    IdSustaviRegulacijePomocnomEnergijom INTEGER DEFAULT 0,
    P_ctr REAL DEFAULT 0,
    N_ctr INTEGER DEFAULT 0,
    N_fan INTEGER DEFAULT 0,
    KorisnickiUnos_P_fan INTEGER DEFAULT 0,
    IdNazivneSnageVentilatora INTEGER DEFAULT 0,
    P_fan REAL DEFAULT 0,
    N_pmp INTEGER DEFAULT 0,
    KorisnickiUnos_P_pmp INTEGER DEFAULT 0,
    QLH REAL DEFAULT 0,
    P_pmp REAL DEFAULT 0,
    KorisnickiUnos_P_H_aux INTEGER DEFAULT 0,
    IdNazivneSnageDirektnimGrijanjem INTEGER DEFAULT 0,
    P_H_aux_BrojJedinica INTEGER DEFAULT 0,
    P_H_aux_Q_h_b REAL DEFAULT 0,
    P_H_Aux REAL DEFAULT 0,
    KorisnickiUnos_P_em_aux INTEGER DEFAULT 0,
    IdNazivneSnageIndirektnimGrijanjem INTEGER DEFAULT 0,
    P_em_aux REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_GrijanjePodsustaviProizvodnje (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    IdSustaviGrijanja INTEGER DEFAULT 0,
    IdSustaviPripremePTV INTEGER DEFAULT 0,
    IdPodsustaviRazvoda INTEGER DEFAULT 0,
    IdPodsustaviRazvodaPTV INTEGER DEFAULT 0,
    ZadaniKotloviSPrioritetom INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_GrijanjePodsustaviRazvoda (
    Id INTEGER PRIMARY KEY,
    IdSustaviGrijanja INTEGER DEFAULT 0,
    IdPodsustaviPredaje INTEGER DEFAULT 0,
    Naziv TEXT DEFAULT '',
    IdBrojeviCijevi INTEGER DEFAULT 0,
    IdDuljineVentilaUnutarnji INTEGER DEFAULT 0,
    BrojUnutarnjihVentila REAL DEFAULT 0,
    IdDuljineVentilaVanjski INTEGER DEFAULT 0,
    BrojVanjskihVentila REAL DEFAULT 0,
    L_L REAL DEFAULT 0,
    L_W REAL DEFAULT 0,
    H_Lev REAL DEFAULT 0,
    N_Lev INTEGER DEFAULT 0,
    IdNaciniZadavanjaDuljineCjevovoda INTEGER DEFAULT 0,
    IdVrsteDionica_L_V INTEGER DEFAULT 0,
    IdVrsteDionica_L_S INTEGER DEFAULT 0,
    IdVrsteDionica_L_A INTEGER DEFAULT 0,
    IdNaciniZadavanjaDuljinskihKoeficijenata INTEGER DEFAULT 0,
    CijeviIzolirane INTEGER DEFAULT 0,
    IdKoeficijentiVrstaZgrade INTEGER DEFAULT 0,
    IdNaciniRegulacije INTEGER DEFAULT 0,
    Theta_s_des REAL DEFAULT 0,
    Theta_r_des REAL DEFAULT 0,
    IdTipoviOgrjevnogTijela INTEGER DEFAULT 0,
    IdTipoviRazvoda INTEGER DEFAULT 0,
    IdVrsteRegulacijeKotla INTEGER DEFAULT 0,
    Theta_e_design REAL DEFAULT 0,
    IdSmjestajiCirkulacijskeCrpke INTEGER DEFAULT 0,
    IdFaktoriHidraulickeRavnoteze INTEGER DEFAULT 0,
    BrojOgrjevnihTijela INTEGER DEFAULT 0,
    IdFaktoriGeneratoraTopline INTEGER DEFAULT 0,
    IdTipoviGeneratoraTopline INTEGER DEFAULT 0,
    Delta_p_FH REAL DEFAULT 0,
    Poznat_P_el_pmp INTEGER DEFAULT 0,
    P_el_pmp REAL DEFAULT 0,
    B REAL DEFAULT 0,
    IdVrsteRegulacijePumpe INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_HladenjePodsustaviPredaje (
    Id INTEGER PRIMARY KEY,
    IdSustavHladenja INTEGER DEFAULT 0,
    Naziv TEXT DEFAULT '',
    IdVisineProstora INTEGER DEFAULT 0,
    IdSobniUcinkovitost INTEGER DEFAULT 0,
    KorisnickiUnos_F_C_aux_fan INTEGER DEFAULT 0,
    IdPotrebnaEnergijaVentilatoraRashladnih_Record INTEGER DEFAULT 0,
    F_C_aux_fan REAL DEFAULT 0,
    IdSmjestajDijelaSustava INTEGER DEFAULT 0,
    KorisnickiUnos_P_ctr INTEGER DEFAULT 0,
    IdSustaviRegulacijePomocnomEnergijom INTEGER DEFAULT 0,
    P_ctr REAL DEFAULT 0,
    N_ctr INTEGER DEFAULT 0,
    N_fan INTEGER DEFAULT 0,
    KorisnickiUnos_P_fan INTEGER DEFAULT 0,
    IdNazivneSnageVentilatora INTEGER DEFAULT 0,
    P_fan REAL DEFAULT 0,
    N_pmp INTEGER DEFAULT 0,
    P_pmp REAL DEFAULT 0,
    Fi_em REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_HladenjePodsustaviProizvodnje (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    IdSustaviGrijanja INTEGER DEFAULT 0,
    IdSustaviHladenja INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_HladenjePodsustaviRazvoda (
    Id INTEGER PRIMARY KEY,
    IdSustaviHladenja INTEGER DEFAULT 0,
    Naziv TEXT DEFAULT '',
    IdPodsustaviPredajeHladenja INTEGER DEFAULT 0,
    IdKlimakomore INTEGER DEFAULT 0,
    L_L REAL DEFAULT 0,
    L_W REAL DEFAULT 0,
    H_Lev REAL DEFAULT 0,
    N_Lev INTEGER DEFAULT 0,
    IdSmjestajDijelaSustava INTEGER DEFAULT 0,
    IdSmjestajiCirkulacijskeCrpke INTEGER DEFAULT 0,
    KorisnickiUnos_L_C_dis_max INTEGER DEFAULT 0,
    L_C_dis_max REAL DEFAULT 0,
    IdFaktoriHidraulickeRavnoteze INTEGER DEFAULT 0,
    KorisnickiUnos_Delta_Theta_W_gen INTEGER DEFAULT 0,
    Delta_theta_W_gen REAL DEFAULT 0,
    KorisnickiUnos_Delta_pC_gen INTEGER DEFAULT 0,
    Delta_pC_gen REAL DEFAULT 0,
    IdDelta_pC_gen INTEGER DEFAULT 0,
    KorisnickiUnos_Delta_pC_em INTEGER DEFAULT 0,
    Delta_pC_em REAL DEFAULT 0,
    IdDelta_pC_em INTEGER DEFAULT 0,
    KorisnickiUnos_Delta_pRV INTEGER DEFAULT 0,
    Delta_pRV REAL DEFAULT 0,
    IdDelta_pRV INTEGER DEFAULT 0,
    Delta_pKT REAL DEFAULT 0,
    IdFaktorAdap INTEGER DEFAULT 0,
    P_el_pmp REAL DEFAULT 0,
    B REAL DEFAULT 0,
    IdVrsteRegulacijePumpe INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_KarakteristikeDT (
    Id INTEGER PRIMARY KEY,
    IdDizaliceTopline INTEGER DEFAULT 0,
    Theta_sc REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_Klimakomore (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    IdSustaviGrijanja INTEGER DEFAULT 0,
    IdSustaviHladenja INTEGER DEFAULT 0,
    IdPodsustaviRazvodaZraka INTEGER DEFAULT 0,
    IdKlasaKucista INTEGER DEFAULT 0,
    A_kucista REAL DEFAULT 0,
    Theta_okoline REAL DEFAULT 0,
    UGrijanomProstoru INTEGER DEFAULT 0,
    UdioPropustanja REAL DEFAULT 0,
    Theta_sup_H REAL DEFAULT 0,
    Theta_sup_C REAL DEFAULT 0,
    PovratTopline INTEGER DEFAULT 0,
    P_hru REAL DEFAULT 0,
    Rotor INTEGER DEFAULT 0,
    IdSnagaZaPogonRotora INTEGER DEFAULT 0,
    Ovlazivac INTEGER DEFAULT 0,
    P_mh REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_KogeneracijaPostoci (
    Id INTEGER PRIMARY KEY,
    IdVrstaPostotaka INTEGER DEFAULT 0,
    IdKogeneracija INTEGER DEFAULT 0,
    Posto0 REAL DEFAULT 0,
    Posto10 REAL DEFAULT 0,
    Posto20 REAL DEFAULT 0,
    Posto30 REAL DEFAULT 0,
    Posto40 REAL DEFAULT 0,
    Posto50 REAL DEFAULT 0,
    Posto60 REAL DEFAULT 0,
    Posto70 REAL DEFAULT 0,
    Posto80 REAL DEFAULT 0,
    Posto90 REAL DEFAULT 0,
    Posto100 REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_Kogeneracije (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    IdPodsustaviProizvodnje INTEGER DEFAULT 0,
    IdTipPostrojenja INTEGER DEFAULT 0,
    IdPrimarnaEnergijaEnergent INTEGER DEFAULT 0,
    Fi_chp REAL DEFAULT 0,
    Eta_T_chp_an REAL DEFAULT 0,
    Eta_el_chp_an REAL DEFAULT 0,
    NeiskoristeniDani REAL DEFAULT 0,
    P_chp_aux REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_KonfiguracijeSustava (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    Oznaka TEXT DEFAULT '',
    Opis TEXT DEFAULT '',
    SustavGrijanja INTEGER DEFAULT 0,
    SustavPTV INTEGER DEFAULT 0,
    SustavHladenja INTEGER DEFAULT 0,
    Slika TEXT DEFAULT '',
    BrojPodsustavaPredaje INTEGER DEFAULT 0,
    BrojPodsustavaRazvoda INTEGER DEFAULT 0,
    BrojPodsustavaGViKa INTEGER DEFAULT 0,
    BrojPodsustavaSpremnika INTEGER DEFAULT 0,
    BrojPodsustavaProizvodnje INTEGER DEFAULT 0,
    BrojKotlova INTEGER DEFAULT 0,
    BrojDizalicaTopline INTEGER DEFAULT 0,
    BrojSolarnihSustava INTEGER DEFAULT 0,
    BrojPodsustavaRazvodaPTV INTEGER DEFAULT 0,
    BrojPodsustavaSpremnikaPTV INTEGER DEFAULT 0,
    BrojPodsustavaProizvodnjePTV INTEGER DEFAULT 0,
    UnosDirektnoGrijanihSpremnika INTEGER DEFAULT 0,
    BrojProtocnihElektricnihZagrijaca INTEGER DEFAULT 0,
    UnosKotlova INTEGER DEFAULT 0,
    BrojPodsustavaProizvodnjeHladenja INTEGER DEFAULT 0,
    BrojDaljinskihGrijanja INTEGER DEFAULT 0,
    BrojKogeneracija INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_Kotlovi (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    IdPodsustaviProizvodnje INTEGER DEFAULT 0,
    IdSvrhaKotla INTEGER DEFAULT 0,
    IdOdabraniKotlovi INTEGER DEFAULT 0,
    IdVrstaEnergenta INTEGER DEFAULT 0,
    Fi_Pn REAL DEFAULT 0,
    PrioritetKotla INTEGER DEFAULT 0,
    KategorijaKotlova INTEGER DEFAULT 0,
    KotaoUGrijanomProstoru INTEGER DEFAULT 0,
    PostojiPrimarnaCirkulacijaGrijanje INTEGER DEFAULT 0,
    PostojiPrimarnaCirkulacijaPTV INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_NazivneSnagaDirektnimGrijanjem (
    Id INTEGER PRIMARY KEY,
    Opis TEXT DEFAULT '',
    P_H_aux REAL DEFAULT 0,
    Q_h_b INTEGER DEFAULT 0,
    PoJedinici INTEGER DEFAULT 0,
    "Default" INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_NazivneSnagaIndirektnimGrijanjem (
    Id INTEGER PRIMARY KEY,
    Opis TEXT DEFAULT '',
    P_em_aux REAL DEFAULT 0,
    Q_h_b INTEGER DEFAULT 0,
    "Default" INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_NazivneSnageVentilatora (
    Id INTEGER PRIMARY KEY,
    Opis TEXT DEFAULT '',
    P_fan REAL DEFAULT 0,
    "Default" INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_PlinskiGeneratoriHladenja (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    IdPodsustaviProizvodnjeHladenja INTEGER DEFAULT 0,
    Fi_C_gen REAL DEFAULT 0,
    IskljucenProracunKondenzatora INTEGER DEFAULT 0,
    IdVrstaKondenzatora INTEGER DEFAULT 0,
    IdOpcijePrigusivacaKondenzatora INTEGER DEFAULT 0,
    IdVrsteKrugaKondenzatora INTEGER DEFAULT 0,
    KorisnickiUnos_EER INTEGER DEFAULT 0,
    EER REAL DEFAULT 0,
    KorisnickiUnos_PLV_AV INTEGER DEFAULT 0,
    PLV_AV REAL DEFAULT 0,
    IdGViKIliSobni INTEGER DEFAULT 0,
    IdVrstaRashladnika INTEGER DEFAULT 0,
    IdRegulacijaTemperatureIVlage INTEGER DEFAULT 0,
    IdPovratTopline INTEGER DEFAULT 0,
    IdDovodRashladneVode INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_PodsustavPredajeGViK (
    Id INTEGER PRIMARY KEY,
    IdSustaviGrijanja INTEGER DEFAULT 0,
    IdSustaviHladenja INTEGER DEFAULT 0,
    Naziv TEXT DEFAULT '',
    MjestoInstalacijeUnutarZgrade INTEGER DEFAULT 0,
    IdGVIKUcinkovitosti INTEGER DEFAULT 0,
    PostojeVentilatori INTEGER DEFAULT 0,
    KorisnickiUnos_F_C_aux_fan INTEGER DEFAULT 0,
    IdPotrebnaEnergijaVentilatoraRashladnih_Record INTEGER DEFAULT 0,
    F_C_aux_fan REAL DEFAULT 0,
    IdSmjestajDijelaSustava INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_PodsustaviProizvodnjePTV (
    Id INTEGER PRIMARY KEY,
    IdPodsustaviProizvodnje INTEGER DEFAULT 0,
    TipPodsustavaProizvodnje INTEGER DEFAULT 0,
    KorisnickiUnosNazivnihToplinskihGubitaka INTEGER DEFAULT 0,
    IdSmjestajiSpremnika INTEGER DEFAULT 0,
    IdVrstaEnergenta INTEGER DEFAULT 0,
    V_W_gen_st REAL DEFAULT 0,
    Q_W_gen_st_ls REAL DEFAULT 0,
    P_gen_st_nom REAL DEFAULT 0,
    IdTipPlinskogUredaja INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_PodsustaviRazvodaPTV (
    Id INTEGER PRIMARY KEY,
    IdSustaviGrijanja INTEGER DEFAULT 0,
    IdSustaviPripremePTV INTEGER DEFAULT 0,
    Naziv TEXT DEFAULT '',
    FizikalnaMetoda INTEGER DEFAULT 0,
    L_W_dis_hs REAL DEFAULT 0,
    L_W_dis_nhs REAL DEFAULT 0,
    R_W_dis_col_hs REAL DEFAULT 0,
    L_W_dis_col REAL DEFAULT 0,
    IdIzoliranostiCirkulacijskePetlje INTEGER DEFAULT 0,
    KorisnickiUnos_T_w INTEGER DEFAULT 0,
    IdRadCirkulacijskePetlje INTEGER DEFAULT 0,
    T_w REAL DEFAULT 0,
    L_L REAL DEFAULT 0,
    L_W REAL DEFAULT 0,
    H_Lev REAL DEFAULT 0,
    N_Lev INTEGER DEFAULT 0,
    Delta_P_W_fittings REAL DEFAULT 0,
    IdPadTlakaGeneratora_Record INTEGER DEFAULT 0,
    KorisnickiUnos_P_pmp INTEGER DEFAULT 0,
    P_pmp REAL DEFAULT 0,
    B REAL DEFAULT 0,
    IdFaktoriRegulacijePumpe INTEGER DEFAULT 0,
    IdSmjestajCirkulacijskeCrpke INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_PodsustaviRazvodaZraka (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    IdSustaviGrijanja INTEGER DEFAULT 0,
    IdSustaviHladenja INTEGER DEFAULT 0,
    MjestoInstalacijeUnutarZgrade INTEGER DEFAULT 0,
    IdIzoliranostiRazvoda INTEGER DEFAULT 0,
    L_p REAL DEFAULT 0,
    IdFaktoriHidraulickeRavnoteze INTEGER DEFAULT 0,
    Fi_H_gen REAL DEFAULT 0,
    IdGVIKUcinkovitosti INTEGER DEFAULT 0,
    A_duct REAL DEFAULT 0,
    Theta_int REAL DEFAULT 0,
    IdSmjestajiDijelaSustava INTEGER DEFAULT 0,
    KorisnickiUnos_Delta_pC_gen INTEGER DEFAULT 0,
    Delta_pC_gen REAL DEFAULT 0,
    IdDelta_pC_gen INTEGER DEFAULT 0,
    KorisnickiUnos_Delta_pRV INTEGER DEFAULT 0,
    Delta_pRV REAL DEFAULT 0,
    IdDelta_pRV INTEGER DEFAULT 0,
    IdFaktorAdap INTEGER DEFAULT 0,
    P_el_pmp REAL DEFAULT 0,
    B REAL DEFAULT 0,
    Delta_pKT REAL DEFAULT 0,
    IdVrsteRegulacijePumpe INTEGER DEFAULT 0,
    OmogucenProracunTlacni INTEGER DEFAULT 0,
    NacinIzracunaPsupTlacni INTEGER DEFAULT 0,
    KorisnickiUnos_DeltaP_Sup INTEGER DEFAULT 0,
    IdStandardiziraneVrijednostiTlacni INTEGER DEFAULT 0,
    P_SFP_Tlacni REAL DEFAULT 0,
    Delta_P_sup REAL DEFAULT 0,
    OmogucenProracunOdsisni INTEGER DEFAULT 0,
    NacinIzracunaPsup INTEGER DEFAULT 0,
    KorisnickiUnos_DeltaP_exh INTEGER DEFAULT 0,
    IdStandardiziraneVrijednosti INTEGER DEFAULT 0,
    P_SFP_Odsisni REAL DEFAULT 0,
    Delta_P_exh REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_PodsustaviSpremnika (
    Id INTEGER PRIMARY KEY,
    TipPodsustavaSpremnika INTEGER DEFAULT 0,
    IdSustaviGrijanja INTEGER DEFAULT 0,
    IdSustaviPripremePTV INTEGER DEFAULT 0,
    IdSustaviHladenja INTEGER DEFAULT 0,
    V_st REAL DEFAULT 0,
    IdSmjestajiSpremnika INTEGER DEFAULT 0,
    IdPodsustaviRazvoda INTEGER DEFAULT 0,
    ChkKorisnickiUnos_Theta_m INTEGER DEFAULT 0,
    Theta_m REAL DEFAULT 0,
    IdPodsustaviRazvodaPTV INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_PrimarneCirkulacije (
    Id INTEGER PRIMARY KEY,
    TipPrimarneCirkulacije INTEGER DEFAULT 0,
    IdPodsustaviProizvodnje INTEGER DEFAULT 0,
    IdKotlovi INTEGER DEFAULT 0,
    L_p REAL DEFAULT 0,
    IdIzoliranostiPrimarneCirkulacije INTEGER DEFAULT 0,
    IdSmjestajiPrimarneCirkulacije INTEGER DEFAULT 0,
    KorisnickiUnos_P_pmp INTEGER DEFAULT 0,
    P_pmp REAL DEFAULT 0,
    B REAL DEFAULT 0,
    IdFaktoriRegulacijePumpe INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_RazrediTemperaturnihPodataka (
    Id INTEGER PRIMARY KEY,
    IdDizaliceTopline INTEGER DEFAULT 0,
    RedniBroj INTEGER DEFAULT 0,
    IdDonjaTempGranica INTEGER DEFAULT 0,
    IdGornjaTempGranica INTEGER DEFAULT 0,
    Theta_sc REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_SolarniSustavi (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    IdPodsustaviProizvodnje INTEGER DEFAULT 0,
    A_EfektivnaPovrsinaKolektora REAL DEFAULT 0,
    KorisnickiUnos_a1_a2 INTEGER DEFAULT 0,
    IdTipSolarnihKolektora INTEGER DEFAULT 0,
    Korisnicki_a1 REAL DEFAULT 0,
    Korisnicki_a2 REAL DEFAULT 0,
    UcinkovitostKolektora_n0 REAL DEFAULT 0,
    KorisnickiUnos_IAM INTEGER DEFAULT 0,
    Korisnicki_IAM REAL DEFAULT 0,
    IdNacinPohraneTopline INTEGER DEFAULT 0,
    V_nom REAL DEFAULT 0,
    V_bu REAL DEFAULT 0,
    PostojiDodatniGrijac INTEGER DEFAULT 0,
    IdNacinRadaDodatnogGrijaca INTEGER DEFAULT 0,
    IdNamjenaSolarnogSustava INTEGER DEFAULT 0,
    Theta_H_setpoint REAL DEFAULT 0,
    KorisnickiUnos_theta_w INTEGER DEFAULT 0,
    Theta_w REAL DEFAULT 0,
    KorisnickiUnos_theta_cw INTEGER DEFAULT 0,
    Theta_cw REAL DEFAULT 0,
    KorisnickiUnos_p_aux_nom INTEGER DEFAULT 0,
    P_aux_nom REAL DEFAULT 0,
    KorisnickiUnos_P_bu_aux_nom INTEGER DEFAULT 0,
    P_bu_aux_nom REAL DEFAULT 0,
    IdSmjestajSolarnogSustava INTEGER DEFAULT 0,
    IdIzolacijaCjevovoda INTEGER DEFAULT 0,
    KorisnickiUnos_U_st INTEGER DEFAULT 0,
    U_st REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_SustaviGrijanja (
    Id INTEGER PRIMARY KEY,
    IdTermotehnickiSustavi INTEGER DEFAULT 0,
    SadrziPodsustavPredaje INTEGER DEFAULT 0,
    SadrziPodsustavRazvoda INTEGER DEFAULT 0,
    SadrziPodsustavRazvodaPTV INTEGER DEFAULT 0,
    SadrziPodsustavSpremnika INTEGER DEFAULT 0,
    SadrziPodsustavSpremnikaPTV INTEGER DEFAULT 0,
    SadrziPodsustavProizvodnje INTEGER DEFAULT 0,
    Naziv TEXT DEFAULT ''
);
CREATE TABLE IF NOT EXISTS V3_SustaviHladenja (
    Id INTEGER PRIMARY KEY,
    IdTermotehnickiSustavi INTEGER DEFAULT 0,
    Naziv TEXT DEFAULT ''
);
CREATE TABLE IF NOT EXISTS V3_SustaviPripremePTV (
    Id INTEGER PRIMARY KEY,
    IdTermotehnickiSustavi INTEGER DEFAULT 0,
    IdKonfiguracijeSustava INTEGER DEFAULT 0,
    Naziv TEXT DEFAULT '',
    SadrziPodsustavProizvodnje INTEGER DEFAULT 0,
    SadrziPodsustavRazvodaPTV INTEGER DEFAULT 0,
    SadrziPodsustavSpremnikaPTV INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_SustaviRegulacijePomocnomEnergijom (
    Id INTEGER PRIMARY KEY,
    Opis TEXT DEFAULT '',
    P_ctr REAL DEFAULT 0,
    "Default" INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_TermotehnickiSustavi (
    Id INTEGER PRIMARY KEY,
    IdZone INTEGER DEFAULT 0,
    Naziv TEXT DEFAULT '',
    UdioEnergijeGrijanjaZaZonu REAL DEFAULT 0,
    UdioEnergijePTVZaZonu REAL DEFAULT 0,
    UdioEnergijeHladenjaZaZonu REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_ToplinskePodstanice (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    IdPodsustaviProizvodnje INTEGER DEFAULT 0,
    IdTipToplinskePodstanice INTEGER DEFAULT 0,
    IdKlasaIzolacijeToplinskePodstanice INTEGER DEFAULT 0,
    Fi_dh_gen REAL DEFAULT 0,
    IdSmjestajiPodstanice INTEGER DEFAULT 0,
    StanicaUnutarGrijanogProstora INTEGER DEFAULT 0,
    IdTipRazvoda INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_ValoriziraniMeteoPodaci (
    Id INTEGER PRIMARY KEY,
    IdGradoviValorMeteo INTEGER DEFAULT 0,
    DonjaGranicaTempOkoline REAL DEFAULT 0,
    GornjaGranicaTempOkoline REAL DEFAULT 0,
    N_j INTEGER DEFAULT 0,
    N_k INTEGER DEFAULT 0,
    DH_H_j INTEGER DEFAULT 0,
    DH_H_k INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_VrsteEnergenata (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    F_p_id INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_VrsteOdaberivihKotlova (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    VrsteKotlova INTEGER DEFAULT 0,
    IdStvarniEnergent INTEGER DEFAULT 0,
    "Default" INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS V3_UcinciDizaliceTopline (
    Id INTEGER PRIMARY KEY,
    IdKarakteristikeDT INTEGER DEFAULT 0,
    DefinirajucaVrijednost REAL DEFAULT 0,
    Iznos REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_COP (
    Id INTEGER PRIMARY KEY,
    IdKarakteristikeDT INTEGER DEFAULT 0,
    DefinirajucaVrijednost REAL DEFAULT 0,
    Iznos REAL DEFAULT 0
);
-- Catalogue: kinds of energy carrier of the generators, numbered as EnumsPodsProiz.Energent;
-- F_p_id is the carrier of PrimarnaEnergijaEnergenti (Proracuni/RezultatProracuna) with the same number.
INSERT OR IGNORE INTO V3_VrsteEnergenata (Id, Naziv, F_p_id) VALUES
    (2, 'Ekstra lako i lako loživo ulje', 2),
    (3, 'Srednje i teško loživo ulje', 3),
    (4, 'Kameni ugljen', 4),
    (5, 'Mrki ugljen', 5),
    (6, 'Lignit', 6),
    (7, 'Prirodni plin', 7),
    (8, 'Biomasa', 8),
    (9, 'Električna energija', 9),
    (10, 'Ukapljeni naftni plin', 10),
    (11, 'Obnovljivi izvor energije', 11);

-- Catalogue: the boilers a user picks from, numbered as EnumsPodsProiz.Kotlovi (the Kotao column of
-- the C1..C6 and f_gnr,env tables); VrsteKotlova is their EnumsPodsProiz.VrsteKotlova, as in those tables.
INSERT OR IGNORE INTO V3_VrsteOdaberivihKotlova (Id, Naziv, VrsteKotlova, IdStvarniEnergent, "Default") VALUES
    (2, 'Kotao na kombinirano gorivo', 3, 0, 0),
    (3, 'Kotao na kruto gorivo', 4, 0, 0),
    (4, 'Kondenzacijski kotao', 7, 0, 1),
    (5, 'Poboljšani kondenzacijski kotao', 7, 0, 0),
    (6, 'Standardni kotao, ventilatorski plamenik', 5, 0, 0),
    (7, 'Standardni kotao, zamjenski ventilatorski plamenik', 5, 0, 0),
    (8, 'Standardni kotao, atmosferski plamenik', 5, 0, 0),
    (9, 'Niskotemperaturni kotao, ventilatorski plamenik', 6, 0, 0),
    (10, 'Niskotemperaturni kotao, zamjenski ventilatorski plamenik', 6, 0, 0),
    (11, 'Niskotemperaturni kotao, atmosferski plamenik', 6, 0, 0),
    (12, 'Niskotemperaturni protočni plinski grijač vode', 6, 0, 0),
    (14, 'Atmosferski kotao na biomasu', 8, 0, 0),
    (16, 'Kotao na biomasu, ventilatorski plamenik', 8, 0, 0),
    (17, 'Kotao na pelete s automatskim punjenjem, ventilatorski plamenik', 8, 0, 0),
    (18, 'Kotao na pelete s automatskim punjenjem, bez ventilatorskog plamenika', 8, 0, 0),
    (19, 'Kotao na sječku s automatskim punjenjem, ventilatorski plamenik', 8, 0, 0),
    (20, 'Kotao na sječku s automatskim punjenjem, bez ventilatorskog plamenika', 8, 0, 0),
    (21, 'Niskotemperaturni kombinirani kotao (KSp)', 6, 0, 0),
    (22, 'Niskotemperaturni kombinirani kotao (DL)', 6, 0, 0),
    (23, 'Kondenzacijski kombinirani kotao (KSp)', 7, 0, 0),
    (24, 'Kondenzacijski kombinirani kotao (DL)', 7, 0, 0);

-- Catalogue: system configurations offered when a heating or hot water system is made (FrmOdabirKonfiguracije,
-- FrmDefiniranjeKonfiguracije...). A configuration with SustavGrijanja = 1 is a heating one; one with only
-- SustavPTV = 1 a hot water one. UnosKotlova / UnosDirektnoGrijanihSpremnika = 1 ask for the number to be entered.
-- Slika is the picture under Resources\Pics\SustaviGrijanja.
INSERT OR IGNORE INTO V3_KonfiguracijeSustava (Id, Naziv, Oznaka, Opis, SustavGrijanja, SustavPTV, SustavHladenja, Slika,
    BrojPodsustavaPredaje, BrojPodsustavaRazvoda, BrojPodsustavaGViKa, BrojPodsustavaSpremnika, BrojPodsustavaProizvodnje,
    BrojKotlova, BrojDizalicaTopline, BrojSolarnihSustava, BrojPodsustavaRazvodaPTV, BrojPodsustavaSpremnikaPTV,
    BrojPodsustavaProizvodnjePTV, UnosDirektnoGrijanihSpremnika, BrojProtocnihElektricnihZagrijaca, UnosKotlova,
    BrojPodsustavaProizvodnjeHladenja, BrojDaljinskihGrijanja, BrojKogeneracija) VALUES
    (1, 'Kotao - radijatori', 'SG-1', 'Centralno grijanje: kotao, razvod i ogrjevna tijela.', 1, 0, 0, 'SG-1.png',
        1, 1, 0, 0, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0),
    (2, 'Kotao - radijatori i spremnik PTV', 'SG-2', 'Centralno grijanje i priprema PTV u spremniku: kotao, razvod grijanja i PTV.', 1, 1, 0, 'SG-2.png',
        1, 1, 0, 0, 1, 1, 0, 0, 1, 1, 0, 0, 0, 0, 0, 0, 0),
    (3, 'Dizalica topline - podno grijanje', 'SG-3', 'Grijanje dizalicom topline s akumulacijskim spremnikom.', 1, 0, 0, 'SG-3.png',
        1, 1, 0, 1, 1, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0),
    (4, 'Daljinsko grijanje', 'SG-4', 'Grijanje iz toplinske podstanice daljinskog grijanja.', 1, 0, 0, 'SG-4.png',
        1, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0),
    (5, 'Električni protočni zagrijač', 'PTV-1', 'Priprema PTV električnim protočnim zagrijačem.', 0, 1, 0, 'PTV-1.png',
        0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 1, 0, 1, 0, 0, 0, 0),
    (6, 'Kotao sa spremnikom PTV', 'PTV-2', 'Priprema PTV kotlom i spremnikom; broj kotlova se unosi.', 0, 1, 0, 'PTV-2.png',
        0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0, 1, 0, 0, 0),
    (7, 'Direktno grijani spremnik', 'PTV-3', 'Priprema PTV direktno grijanim spremnicima; broj spremnika se unosi.', 0, 1, 0, 'PTV-3.png',
        0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 1, 1, 0, 0, 0, 0, 0),
    (8, 'Kotao i solarni kolektori - radijatori', 'SG-5', 'Centralno grijanje: solarni kolektori i kotao, razvod i ogrjevna tijela.', 1, 0, 0, 'SG-5.png',
        1, 1, 0, 0, 1, 1, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0),
    (9, 'Kogeneracija i kotao - radijatori', 'SG-6', 'Centralno grijanje: kogeneracijsko postrojenje i kotao, razvod i ogrjevna tijela.', 1, 0, 0, 'SG-6.png',
        1, 1, 0, 0, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1);

-- Catalogues of the emission sub-system (HRN EN 15316-2-1): hydraulic balance factor f_hydr, radiation
-- factor f_rad, auxiliary power of room controls P_ctr [W per control], of fan-assisted emitters P_fan
-- [W per fan], of directly heated emitters P_H_aux (per unit, PoJedinici = 1, or per kW of heat output,
-- Q_h_b = 1) and of indirectly heated ones P_em_aux [W per kW].
INSERT OR IGNORE INTO V3_FaktoriHidraulickeRavnoteze (Id, Naziv, Opis, F_hydr, "Default") VALUES
    (1, 'Hidraulički uravnotežen sustav', 'Sustav s provedenim hidrauličkim uravnoteženjem.', 1.00, 1),
    (2, 'Hidraulički neuravnotežen sustav', 'Sustav bez hidrauličkog uravnoteženja.', 1.03, 0);
INSERT OR IGNORE INTO V3_FaktoriUtjecajaZracenja (Id, Opis, F_rad, "Default") VALUES
    (1, 'Konvektivna ogrjevna tijela (radijatori, konvektori)', 1.00, 1),
    (2, 'Zračeća ogrjevna tijela (podno, zidno, stropno grijanje)', 0.97, 0);
INSERT OR IGNORE INTO V3_SustaviRegulacijePomocnomEnergijom (Id, Opis, P_ctr, "Default") VALUES
    (1, 'Regulacija bez pomoćne energije (termostatski ventili)', 0, 1),
    (2, 'Elektronička sobna regulacija', 1.0, 0),
    (3, 'Elektrotermički pogoni ventila', 2.0, 0);
INSERT OR IGNORE INTO V3_NazivneSnageVentilatora (Id, Opis, P_fan, "Default") VALUES
    (1, 'Bez ventilatora', 0, 1),
    (2, 'Ventilokonvektor do 2 kW', 20, 0),
    (3, 'Ventilokonvektor od 2 do 5 kW', 45, 0);
INSERT OR IGNORE INTO V3_NazivneSnagaDirektnimGrijanjem (Id, Opis, P_H_aux, Q_h_b, PoJedinici, "Default") VALUES
    (1, 'Bez pomoćne energije', 0, 0, 0, 1),
    (2, 'Plinski infracrveni grijač (po jedinici)', 100, 0, 1, 0),
    (3, 'Zračni grijač s ventilatorom (po kW toplinske snage)', 10, 1, 0, 0);
INSERT OR IGNORE INTO V3_NazivneSnagaIndirektnimGrijanjem (Id, Opis, P_em_aux, Q_h_b, "Default") VALUES
    (1, 'Bez pomoćne energije', 0, 0, 1),
    (2, 'Zračni grijač s ventilatorom, topla voda (po kW toplinske snage)', 8, 1, 0);

-- Valorised meteorological data of the heat pump bin method (HRN EN 15316-4-2): set 1 from the
-- continental, set 2 from the coastal reference station (KlimatskiPodaci's Gradovi). Each row is a 1 K band of
-- outdoor temperature [Donja, Gornja): N_j the hours of the year in it, N_k the hours up to its upper
-- bound, DH_H_j / DH_H_k the heating degree-hours (20 °C - θe) in it / up to its upper bound. The hours
-- come from the stations' hourly temperatures of the representative day of each month
-- (GradoviSatni_Temperature) times the month's days. The bands run from -20 to 40 °C, those with no
-- hours included, so that the bounds of the heat pump's fixed classes (Zagreb -10 to 32, Split -3 to 35 °C)
-- find their rows and the classes together take all the degree-hours.
INSERT OR IGNORE INTO V3_GradoviValoriziranihMeteoPodataka (Id, IdGradovi, Naziv)
    SELECT 1, Id, NazivGrada FROM Gradovi WHERE ReferentanKontinentalna = 1 ORDER BY Id LIMIT 1;
INSERT OR IGNORE INTO V3_GradoviValoriziranihMeteoPodataka (Id, IdGradovi, Naziv)
    SELECT 2, Id, NazivGrada FROM Gradovi WHERE ReferentanPrimorska = 1 ORDER BY Id LIMIT 1;
INSERT INTO V3_ValoriziraniMeteoPodaci (IdGradoviValorMeteo, DonjaGranicaTempOkoline, GornjaGranicaTempOkoline, N_j, N_k, DH_H_j, DH_H_k)
WITH RECURSIVE sat(n) AS (SELECT 0 UNION ALL SELECT n + 1 FROM sat WHERE n < 23),
sati AS (
    SELECT g.Id AS IdSkupa, m.BrojDana AS Dani,
        CASE sat.n WHEN 0 THEN t.Theta_0 WHEN 1 THEN t.Theta_1 WHEN 2 THEN t.Theta_2 WHEN 3 THEN t.Theta_3
            WHEN 4 THEN t.Theta_4 WHEN 5 THEN t.Theta_5 WHEN 6 THEN t.Theta_6 WHEN 7 THEN t.Theta_7
            WHEN 8 THEN t.Theta_8 WHEN 9 THEN t.Theta_9 WHEN 10 THEN t.Theta_10 WHEN 11 THEN t.Theta_11
            WHEN 12 THEN t.Theta_12 WHEN 13 THEN t.Theta_13 WHEN 14 THEN t.Theta_14 WHEN 15 THEN t.Theta_15
            WHEN 16 THEN t.Theta_16 WHEN 17 THEN t.Theta_17 WHEN 18 THEN t.Theta_18 WHEN 19 THEN t.Theta_19
            WHEN 20 THEN t.Theta_20 WHEN 21 THEN t.Theta_21 WHEN 22 THEN t.Theta_22 ELSE t.Theta_23 END AS Theta
    FROM V3_GradoviValoriziranihMeteoPodataka g
    JOIN GradoviSatni_Temperature t ON t.IdGradovi = g.IdGradovi AND t.IdMjeseci BETWEEN 1 AND 12
    JOIN Mjeseci m ON m.Id = t.IdMjeseci
    CROSS JOIN sat),
pojasi AS (
    SELECT IdSkupa, CAST(CASE WHEN Theta < 0 AND Theta <> CAST(Theta AS INTEGER) THEN CAST(Theta AS INTEGER) - 1 ELSE CAST(Theta AS INTEGER) END AS INTEGER) AS Donja,
        SUM(Dani) AS N_j, SUM(Dani * MAX(0, 20 - Theta)) AS DH_j
    FROM sati GROUP BY IdSkupa, Donja),
raspon(Donja) AS (SELECT -20 UNION ALL SELECT Donja + 1 FROM raspon WHERE Donja < 39)
SELECT g.Id, r.Donja, r.Donja + 1, COALESCE(p.N_j, 0),
    SUM(COALESCE(p.N_j, 0)) OVER (PARTITION BY g.Id ORDER BY r.Donja),
    CAST(ROUND(COALESCE(p.DH_j, 0)) AS INTEGER),
    CAST(ROUND(SUM(COALESCE(p.DH_j, 0)) OVER (PARTITION BY g.Id ORDER BY r.Donja)) AS INTEGER)
FROM V3_GradoviValoriziranihMeteoPodataka g CROSS JOIN raspon r
LEFT JOIN pojasi p ON p.IdSkupa = g.Id AND p.Donja = r.Donja
ORDER BY g.Id, r.Donja;
