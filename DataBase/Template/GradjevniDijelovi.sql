-- Building parts and materials (GradjevniDijelovi, Materijali, Proracuni/GradjevniDijelovi and
-- Proracuni/Materijali):
-- the tables their classes read and write, and the catalogue rows the jobs need.
CREATE TABLE IF NOT EXISTS GradjevniDijelovi (
    Id INTEGER PRIMARY KEY,
    IdTipoviPovrsinskeVlaznosti INTEGER DEFAULT 0,
    IdNaciniPovrsinskeVlaznosti INTEGER DEFAULT 0,
    N REAL DEFAULT 0,
    G REAL DEFAULT 0,
    Lightweight INTEGER DEFAULT 0,
    IspisDetaljneDifuzije INTEGER DEFAULT 0,
    IdZracneSupljineSlike INTEGER DEFAULT 0,
    ObrnutiKrovovi INTEGER DEFAULT 0,
    IdGradoviKolicinaOborina INTEGER DEFAULT 0,
    FxFaktor REAL DEFAULT 0,
    TransmisijskiSelected INTEGER DEFAULT 0,
    DefiniranMaxU INTEGER DEFAULT 0,
    KorisnickiTi INTEGER DEFAULT 0,
    Ti REAL DEFAULT 0,
    ChkOplosje INTEGER DEFAULT 0,
    ChkIzostavljenIzSolarnih INTEGER DEFAULT 0,
    F_sh_ob REAL DEFAULT 0,
    IdKoeficijentiSolarneApsorpcije INTEGER DEFAULT 0,
    Agd REAL DEFAULT 0,
    AgdI REAL DEFAULT 0,
    AgdZ REAL DEFAULT 0,
    AgdS REAL DEFAULT 0,
    AgdJ REAL DEFAULT 0,
    AgdSI REAL DEFAULT 0,
    AgdSZ REAL DEFAULT 0,
    AgdJI REAL DEFAULT 0,
    AgdJZ REAL DEFAULT 0,
    KutNagiba REAL DEFAULT 0,
    Naziv TEXT DEFAULT '',
    IdVrsteGradjevnihDijelova INTEGER DEFAULT 0,
    IdZone INTEGER DEFAULT 0,
    IdVrstePokrova INTEGER DEFAULT 0,
    KorisnickiU REAL DEFAULT 0,
    ChkEpsilon INTEGER DEFAULT 0,
    EpsilonVanjski REAL DEFAULT 0,
    EpsilonUnutarnji REAL DEFAULT 0,
    ChkIstaka INTEGER DEFAULT 0,
    IstakaA REAL DEFAULT 0,
    IstakaAp REAL DEFAULT 0,
    IdAlfaKoeficijentiTiple INTEGER DEFAULT 0,
    IdTipoviTipli INTEGER DEFAULT 0,
    Tiple INTEGER DEFAULT 0,
    BrojTipli INTEGER DEFAULT 0,
    PromjerTiple REAL DEFAULT 0,
    D_0 REAL DEFAULT 0,
    D_1 REAL DEFAULT 0,
    IdAlfaKoeficijentiNosaca INTEGER DEFAULT 0,
    IdTipoviNosaca INTEGER DEFAULT 0,
    Nosaci INTEGER DEFAULT 0,
    BrojNosaca INTEGER DEFAULT 0,
    PromjerNosaca REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS KoseIzolacije (
    Id INTEGER PRIMARY KEY,
    IdSlojevi INTEGER DEFAULT 0,
    IdTipoviKosine INTEGER DEFAULT 0,
    IdMaterijali INTEGER DEFAULT 0,
    Debljina1 REAL DEFAULT 0,
    Debljina2 REAL DEFAULT 0,
    DebljinaDdp REAL DEFAULT 0,
    Povrsina REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ZracneSupljine (
    Id INTEGER PRIMARY KEY,
    DeltaU REAL DEFAULT 0,
    Opis TEXT DEFAULT ''
);
CREATE TABLE IF NOT EXISTS TipoviNosaca (
    Id INTEGER PRIMARY KEY,
    Tip TEXT DEFAULT '',
    Lambda REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS PredlozakSlojevi (
    Id INTEGER PRIMARY KEY,
    IdPredlozakGradjevniDijelovi INTEGER DEFAULT 0,
    RedniBroj INTEGER DEFAULT 0,
    IdMaterijali INTEGER DEFAULT 0,
    Debljina REAL DEFAULT 0,
    ChkGrijanje INTEGER DEFAULT 0,
    ChkHidro INTEGER DEFAULT 0,
    ChkZrak INTEGER DEFAULT 0,
    ZrakV INTEGER DEFAULT 0,
    ZrakAv REAL DEFAULT 0,
    ChkAirGaps INTEGER DEFAULT 0,
    ChkNeventilirani INTEGER DEFAULT 0,
    Epsilon1 REAL DEFAULT 0,
    Epsilon2 REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS PredlozakGradjevniDijelovi (
    IdKoeficijentiSolarneApsorpcije INTEGER DEFAULT 0,
    KutNagiba REAL DEFAULT 0,
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    IdVrsteGradjevnihDijelova INTEGER DEFAULT 0,
    IdVrstePokrova INTEGER DEFAULT 0,
    KorisnickiU REAL DEFAULT 0,
    TransmisijskiSelected INTEGER DEFAULT 0,
    DefiniranMaxU INTEGER DEFAULT 0,
    KorisnickiTi INTEGER DEFAULT 0,
    Ti REAL DEFAULT 0,
    Predefiniran INTEGER DEFAULT 0,
    ChkOplosje INTEGER DEFAULT 0,
    Agd REAL DEFAULT 0,
    AgdI REAL DEFAULT 0,
    AgdZ REAL DEFAULT 0,
    AgdS REAL DEFAULT 0,
    AgdJ REAL DEFAULT 0,
    AgdSI REAL DEFAULT 0,
    AgdSZ REAL DEFAULT 0,
    AgdJI REAL DEFAULT 0,
    AgdJZ REAL DEFAULT 0,
    ChkIzostavljenIzSolarnih INTEGER DEFAULT 0,
    F_sh_ob REAL DEFAULT 0,
    ChkEpsilon INTEGER DEFAULT 0,
    EpsilonVanjski REAL DEFAULT 0,
    EpsilonUnutarnji REAL DEFAULT 0,
    ChkIstaka INTEGER DEFAULT 0,
    IstakaA REAL DEFAULT 0,
    IstakaAp REAL DEFAULT 0,
    IdAlfaKoeficijentiTiple INTEGER DEFAULT 0,
    IdTipoviTipli INTEGER DEFAULT 0,
    Tiple INTEGER DEFAULT 0,
    BrojTipli INTEGER DEFAULT 0,
    PromjerTiple REAL DEFAULT 0,
    IdAlfaKoeficijentiNosaca INTEGER DEFAULT 0,
    IdTipoviNosaca INTEGER DEFAULT 0,
    Nosaci INTEGER DEFAULT 0,
    BrojNosaca INTEGER DEFAULT 0,
    PromjerNosaca REAL DEFAULT 0,
    IdZracneSupljineSlike INTEGER DEFAULT 0,
    ObrnutiKrovovi INTEGER DEFAULT 0,
    IdGradoviKolicinaOborina INTEGER DEFAULT 0,
    FxFaktor REAL DEFAULT 0,
    IdTipoviPovrsinskeVlaznosti INTEGER DEFAULT 0,
    IdNaciniPovrsinskeVlaznosti INTEGER DEFAULT 0,
    N REAL DEFAULT 0,
    G REAL DEFAULT 0,
    Lightweight INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS TipoviTipli (
    Id INTEGER PRIMARY KEY,
    Tip TEXT DEFAULT '',
    Lambda REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS KoeficijentiSolarneApsorpcije (
    Id INTEGER PRIMARY KEY,
    Povrsina TEXT DEFAULT '',
    Alfa_S_c REAL DEFAULT 0,
    "Default" INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS NaciniPovrsinskeVlaznosti (
    Id INTEGER PRIMARY KEY,
    Nacin TEXT DEFAULT '',
    "Default" INTEGER DEFAULT 0,
    Poznat INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS AlfaKoeficijentiTiple (
    Id INTEGER PRIMARY KEY,
    TipPricvrscenja TEXT DEFAULT '',
    Alfa REAL DEFAULT 0,
    Zidovi INTEGER DEFAULT 0,
    Krovovi INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS PredlozakKoseIzolacije (
    Id INTEGER PRIMARY KEY,
    IdPredlozakSlojevi INTEGER DEFAULT 0,
    IdTipoviKosine INTEGER DEFAULT 0,
    IdMaterijali INTEGER DEFAULT 0,
    Debljina1 REAL DEFAULT 0,
    Debljina2 REAL DEFAULT 0,
    DebljinaDdp REAL DEFAULT 0,
    Povrsina REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS VrsteGradjevnihDijelova (
    Id INTEGER PRIMARY KEY,
    Vrsta TEXT DEFAULT '',
    Opis TEXT DEFAULT '',
    Slika TEXT DEFAULT '',
    Ri REAL DEFAULT 0,
    Re REAL DEFAULT 0,
    AnnexA INTEGER DEFAULT 0,
    AnnexB INTEGER DEFAULT 0,
    AnnexD INTEGER DEFAULT 0,
    Hci REAL DEFAULT 0,
    PremaTlu INTEGER DEFAULT 0,
    Krovovi INTEGER DEFAULT 0,
    Zidovi INTEGER DEFAULT 0,
    Stropovi INTEGER DEFAULT 0,
    Stropovi1 INTEGER DEFAULT 0,
    Podovi INTEGER DEFAULT 0,
    Hidroizolacija INTEGER DEFAULT 0,
    ZrakVentilirani INTEGER DEFAULT 0,
    Grijanje INTEGER DEFAULT 0,
    SmjerPrikaza INTEGER DEFAULT 0,
    Istaka INTEGER DEFAULT 0,
    Tiple INTEGER DEFAULT 0,
    Nosaci INTEGER DEFAULT 0,
    Kosi INTEGER DEFAULT 0,
    Hetero INTEGER DEFAULT 0,
    Supljine INTEGER DEFAULT 0,
    DinK INTEGER DEFAULT 0,
    DinKKrovovi INTEGER DEFAULT 0,
    DinKZidovi INTEGER DEFAULT 0,
    ImaOrijentacije INTEGER DEFAULT 0,
    VanjskiZid INTEGER DEFAULT 0,
    SuceljeZone INTEGER DEFAULT 0,
    TraziLs INTEGER DEFAULT 0,
    Susjedni INTEGER DEFAULT 0,
    M_U_m_m REAL DEFAULT 0,
    M_U_m_v REAL DEFAULT 0,
    M_U_v_m REAL DEFAULT 0,
    M_U_v_v REAL DEFAULT 0,
    UnutarnjaKondenzacijaZabrana INTEGER DEFAULT 0,
    StaklenikPregradniZid INTEGER DEFAULT 0,
    StaklenikApsorpcijskaPovrsina INTEGER DEFAULT 0,
    PodoviIznadVanjskogProstora INTEGER DEFAULT 0,
    PodoviNaTlu INTEGER DEFAULT 0,
    PodoviPremaNegrijanomPodrumu INTEGER DEFAULT 0,
    ZidProcelja INTEGER DEFAULT 0,
    KrovProcelja INTEGER DEFAULT 0,
    CertifikatZid INTEGER DEFAULT 0,
    CertifikatKrov INTEGER DEFAULT 0,
    CertifikatPod INTEGER DEFAULT 0,
    CertifikatStrop INTEGER DEFAULT 0,
    CertifikatNegrijani INTEGER DEFAULT 0,
    CertifikatIzmedju INTEGER DEFAULT 0,
    DefiniranjeU INTEGER DEFAULT 0,
    DefiniranjeDifuzije INTEGER DEFAULT 0,
    DefiniranjePovrsine INTEGER DEFAULT 0,
    HdUkljucen INTEGER DEFAULT 0,
    PripadaOplosju INTEGER DEFAULT 0,
    KosiKrov INTEGER DEFAULT 0,
    RavniKrov INTEGER DEFAULT 0,
    KutNagiba REAL DEFAULT 0,
    IzostavljenIzSolarnih INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS Slojevi (
    Id INTEGER PRIMARY KEY,
    IdGradjevniDijelovi INTEGER DEFAULT 0,
    RedniBroj INTEGER DEFAULT 0,
    IdMaterijali INTEGER DEFAULT 0,
    Debljina REAL DEFAULT 0,
    KorisnickiUnos INTEGER DEFAULT 0,
    KorisnickiRo REAL DEFAULT 0,
    KorisnickiC REAL DEFAULT 0,
    KorisnickaLambda REAL DEFAULT 0,
    KorisnickiMi REAL DEFAULT 0,
    ChkGrijanje INTEGER DEFAULT 0,
    ChkHidro INTEGER DEFAULT 0,
    ChkAirGaps INTEGER DEFAULT 0,
    ChkZrak INTEGER DEFAULT 0,
    ZrakV INTEGER DEFAULT 0,
    ZrakAv REAL DEFAULT 0,
    ChkNeventilirani INTEGER DEFAULT 0,
    Epsilon1 REAL DEFAULT 0,
    Epsilon2 REAL DEFAULT 0,
    UvozPromijenjen INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ZracneSupljineSlike (
    Id INTEGER PRIMARY KEY,
    IdZracneSupljine INTEGER DEFAULT 0,
    Slika TEXT DEFAULT ''
);
CREATE TABLE IF NOT EXISTS TipoviPovrsinskeVlaznosti (
    Id INTEGER PRIMARY KEY,
    Tip TEXT DEFAULT '',
    Opis TEXT DEFAULT '',
    "Default" INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS AlfaKoeficijentiNosaca (
    Id INTEGER PRIMARY KEY,
    TipPricvrscenja TEXT DEFAULT '',
    Alfa REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS HeterogeniSlojevi (
    Id INTEGER PRIMARY KEY,
    IdSlojevi INTEGER DEFAULT 0,
    IdGrupeMaterijalaHetero INTEGER DEFAULT 0,
    IdMaterijaliHetero INTEGER DEFAULT 0,
    Debljina REAL DEFAULT 0,
    Udio REAL DEFAULT 0,
    Zrak INTEGER DEFAULT 0,
    ZrakV INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS PredlozakHeterogeniSlojevi (
    Id INTEGER PRIMARY KEY,
    IdPredlozakSlojevi INTEGER DEFAULT 0,
    IdGrupeMaterijalaHetero INTEGER DEFAULT 0,
    IdMaterijaliHetero INTEGER DEFAULT 0,
    Debljina REAL DEFAULT 0,
    Udio REAL DEFAULT 0,
    Zrak INTEGER DEFAULT 0,
    ZrakV INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS SlojeviZraka (
    Id INTEGER PRIMARY KEY,
    Debljina REAL DEFAULT 0,
    StropR REAL DEFAULT 0,
    ZidR REAL DEFAULT 0,
    PodR REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS HroVrijednosti (
    Id INTEGER PRIMARY KEY,
    Temperatura REAL DEFAULT 0,
    Hro REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS TipoviKosine (
    Id INTEGER PRIMARY KEY,
    Tip TEXT DEFAULT '',
    Slika TEXT DEFAULT '',
    D1 INTEGER DEFAULT 0,
    D2 INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS VrstePokrova (
    Id INTEGER PRIMARY KEY,
    Vrsta TEXT DEFAULT '',
    Ru REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS MaterijaliHetero (
    Id INTEGER PRIMARY KEY,
    RedniBroj INTEGER DEFAULT 0,
    NazivMaterijala TEXT DEFAULT '',
    Lambda REAL DEFAULT 0,
    Ro REAL DEFAULT 0,
    Mi REAL DEFAULT 0,
    Zrak INTEGER DEFAULT 0,
    Izolacija INTEGER DEFAULT 0,
    IdGrupeMaterijalaHetero INTEGER DEFAULT 0,
    Obrisan INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS GrupeMaterijalaHetero (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT ''
);
CREATE TABLE IF NOT EXISTS GrupeMaterijala (
    Id INTEGER PRIMARY KEY,
    NazivGrupe TEXT DEFAULT '',
    KorisnickaGrupa INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS Materijali (
    Id INTEGER PRIMARY KEY,
    RedniBroj INTEGER DEFAULT 0,
    NazivMaterijala TEXT DEFAULT '',
    IdGrupeMaterijala INTEGER DEFAULT 0,
    IdProizvodjaci INTEGER DEFAULT 0,
    Opis TEXT DEFAULT '',
    Ro REAL DEFAULT 0,
    C REAL DEFAULT 0,
    Lambda REAL DEFAULT 0,
    Mi REAL DEFAULT 0,
    Termo INTEGER DEFAULT 0,
    AnnexC INTEGER DEFAULT 0,
    Edge INTEGER DEFAULT 0,
    Zrak INTEGER DEFAULT 0,
    Hidro INTEGER DEFAULT 0,
    Kosi INTEGER DEFAULT 0,
    Hetero INTEGER DEFAULT 0,
    Xps INTEGER DEFAULT 0,
    Obrisan INTEGER DEFAULT 0,
    Boja TEXT DEFAULT '',
    Uzorak TEXT DEFAULT ''
);
CREATE TABLE IF NOT EXISTS Proizvodjaci (
    Id INTEGER PRIMARY KEY,
    NazivProizvodjaca TEXT DEFAULT '',
    PutanjaOpisa TEXT DEFAULT ''
);
CREATE TABLE IF NOT EXISTS MaterijaliSlike (
    Id INTEGER PRIMARY KEY,
    IdMaterijali INTEGER DEFAULT 0,
    Slika TEXT DEFAULT '',
    RedniBroj INTEGER DEFAULT 0
);

-- Catalogue rows: materials (values after HRN EN ISO 10456 and the technical regulation's tables).
INSERT OR IGNORE INTO Proizvodjaci (Id, NazivProizvodjaca, PutanjaOpisa) VALUES
    (1, 'HRN EN ISO 10456 (tablične vrijednosti)', ''),
    (2, 'Tehnički propis o racionalnoj uporabi energije', '');

INSERT OR IGNORE INTO GrupeMaterijala (Id, NazivGrupe, KorisnickaGrupa) VALUES
    (1, 'Beton, mort i žbuka', 0),
    (2, 'Zidni elementi', 0),
    (3, 'Toplinska izolacija', 0),
    (4, 'Hidroizolacija i parne brane', 0),
    (5, 'Drvo i ploče', 0),
    (6, 'Zračni slojevi', 0),
    (7, 'Korisnički materijali', 1);

INSERT OR IGNORE INTO Materijali (Id, RedniBroj, NazivMaterijala, IdGrupeMaterijala, IdProizvodjaci, Opis, Ro, C, Lambda, Mi, Termo, AnnexC, Edge, Zrak, Hidro, Kosi, Hetero, Xps, Obrisan, Boja, Uzorak) VALUES
    (1, 1, 'Armirani beton', 1, 1, 'Armirani beton, 1% armature', 2400, 1000, 2.5, 80, 0, 0, 0, 0, 0, 0, 0, 0, 0, 'Gray', ''),
    (2, 2, 'Vapneno-cementna žbuka', 1, 1, 'Žbuka od vapna i cementa', 1800, 1000, 1.0, 20, 0, 0, 0, 0, 0, 0, 0, 0, 0, 'WhiteSmoke', ''),
    (3, 3, 'Cementni estrih', 1, 1, 'Cementni estrih', 2000, 1000, 1.4, 50, 0, 0, 0, 0, 0, 0, 0, 0, 0, 'LightGray', ''),
    (4, 4, 'Puna opeka', 2, 1, 'Puna opeka od gline', 1800, 900, 0.76, 10, 0, 0, 0, 0, 0, 0, 0, 0, 0, 'Firebrick', ''),
    (5, 5, 'Šuplji opečni blok', 2, 2, 'Šuplji blok od gline', 1200, 900, 0.48, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, 'IndianRed', ''),
    (6, 6, 'Mineralna vuna (MW)', 3, 1, 'Ploče od mineralne vune', 50, 1030, 0.04, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 'Khaki', ''),
    (7, 7, 'Ekspandirani polistiren (EPS)', 3, 1, 'Ploče od ekspandiranog polistirena', 20, 1450, 0.04, 60, 1, 1, 1, 0, 0, 0, 0, 0, 0, 'White', ''),
    (8, 8, 'Ekstrudirani polistiren (XPS)', 3, 1, 'Ploče od ekstrudiranog polistirena', 30, 1450, 0.035, 150, 1, 0, 1, 0, 0, 0, 0, 1, 0, 'LightBlue', ''),
    (9, 9, 'EPS u nagibu', 3, 1, 'Ploče od ekspandiranog polistirena rezane u nagibu', 20, 1450, 0.04, 60, 1, 1, 0, 0, 0, 1, 0, 0, 0, 'White', ''),
    (10, 10, 'Bitumenska traka', 4, 1, 'Hidroizolacijska traka od bitumena', 1100, 1000, 0.23, 50000, 0, 0, 0, 0, 1, 0, 0, 0, 0, 'Black', ''),
    (11, 11, 'PE folija', 4, 1, 'Polietilenska folija, parna brana', 980, 1800, 0.5, 100000, 0, 0, 0, 0, 0, 0, 0, 0, 0, 'DimGray', ''),
    (12, 12, 'Meko drvo', 5, 1, 'Drvo četinjača', 500, 1600, 0.13, 50, 0, 0, 0, 0, 0, 0, 0, 0, 0, 'BurlyWood', ''),
    (13, 13, 'Gipskartonska ploča', 5, 1, 'Ploča od gipsa s kartonom', 900, 1000, 0.25, 10, 0, 0, 0, 0, 0, 0, 0, 0, 0, 'Beige', ''),
    (14, 14, 'Drvene grede s mineralnom vunom', 5, 1, 'Heterogeni sloj od drvenih greda i mineralne vune', 100, 1200, 0.05, 1, 0, 0, 0, 0, 0, 0, 1, 0, 0, 'Tan', ''),
    (15, 15, 'Neventilirani sloj zraka', 6, 1, 'Mirujući sloj zraka', 1.23, 1008, 0.025, 1, 0, 0, 0, 1, 0, 0, 0, 0, 0, 'AliceBlue', '');

INSERT OR IGNORE INTO GrupeMaterijalaHetero (Id, Naziv) VALUES
    (1, 'Drvo'),
    (2, 'Toplinska izolacija'),
    (3, 'Zrak');

INSERT OR IGNORE INTO MaterijaliHetero (Id, RedniBroj, NazivMaterijala, Lambda, Ro, Mi, Zrak, Izolacija, IdGrupeMaterijalaHetero, Obrisan) VALUES
    (1, 1, 'Meko drvo', 0.13, 500, 50, 0, 0, 1, 0),
    (2, 2, 'Mineralna vuna (MW)', 0.04, 50, 1, 0, 1, 2, 0),
    (3, 3, 'Neventilirani sloj zraka', 0.025, 1.23, 1, 1, 0, 3, 0);

-- Kinds of building parts: Ri/Re = Rsi/Rse, Hci, and the largest U (M_U_ti_te: ti < 18 °C "m",
-- ti >= 18 °C "v"; te <= 3 °C "m", te > 3 °C "v").
INSERT OR IGNORE INTO VrsteGradjevnihDijelova (Id, Vrsta, Opis, Slika, Ri, Re, Hci, Zidovi, VanjskiZid, Krovovi, RavniKrov, KosiKrov, Stropovi, Podovi, PodoviNaTlu, PremaTlu, Hidroizolacija, ZrakVentilirani, SmjerPrikaza, Istaka, Tiple, Nosaci, Kosi, Hetero, Supljine, DinK, DinKKrovovi, DinKZidovi, ImaOrijentacije, M_U_m_m, M_U_m_v, M_U_v_m, M_U_v_v, ZidProcelja, KrovProcelja, CertifikatZid, CertifikatKrov, CertifikatPod, CertifikatStrop, CertifikatNegrijani, DefiniranjeU, DefiniranjeDifuzije, DefiniranjePovrsine, HdUkljucen, PripadaOplosju, KutNagiba, IzostavljenIzSolarnih, StaklenikPregradniZid, StaklenikApsorpcijskaPovrsina) VALUES
    (1, 'Vanjski zid', 'Zid prema vanjskom zraku', 'VanjskiZid.jpg', 0.13, 0.04, 2.5, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 0, 1, 1, 1, 0, 1, 1, 0.50, 0.60, 0.30, 0.45, 1, 0, 1, 0, 0, 0, 0, 1, 1, 1, 1, 1, 90, 0, 1, 0),
    (2, 'Ravni krov iznad grijanog prostora', 'Ravni krov prema vanjskom zraku', 'RavniKrov.jpg', 0.10, 0.04, 5.0, 0, 0, 1, 1, 0, 0, 0, 0, 0, 1, 0, 3, 0, 1, 0, 1, 1, 0, 1, 1, 0, 0, 0.40, 0.50, 0.25, 0.30, 0, 1, 0, 1, 0, 0, 0, 1, 1, 1, 1, 1, 0, 0, 0, 0),
    (3, 'Kosi krov iznad grijanog prostora', 'Kosi krov prema vanjskom zraku', 'KosiKrov.jpg', 0.10, 0.04, 5.0, 0, 0, 1, 0, 1, 0, 0, 0, 0, 1, 1, 3, 0, 0, 0, 1, 1, 0, 1, 1, 0, 1, 0.40, 0.50, 0.25, 0.30, 0, 1, 0, 1, 0, 0, 0, 1, 1, 1, 1, 1, 30, 0, 0, 0),
    (4, 'Pod na tlu', 'Pod grijanog prostora na tlu', 'PodNaTlu.jpg', 0.17, 0.00, 0.7, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 0, 2, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0.65, 0.80, 0.40, 0.50, 0, 0, 0, 0, 1, 0, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1),
    (5, 'Strop prema negrijanom tavanu', 'Strop između grijanog prostora i negrijanog tavana', 'StropTavan.jpg', 0.10, 0.10, 5.0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 3, 0, 0, 0, 1, 1, 0, 0, 0, 0, 0, 0.40, 0.50, 0.25, 0.30, 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 1, 0, 1, 0, 0),
    (6, 'Zid prema negrijanom prostoru', 'Zid između grijanog i negrijanog prostora', 'ZidNegrijani.jpg', 0.13, 0.13, 2.5, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0.80, 1.20, 0.40, 0.60, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 90, 1, 1, 0);

INSERT OR IGNORE INTO VrstePokrova (Id, Vrsta, Ru) VALUES
    (1, 'Bez pokrova', 0.0),
    (2, 'Crijep ili ploče bez podloge', 0.06),
    (3, 'Ploče s podlogom ili daske', 0.2),
    (4, 'Ploče s podlogom i letvama', 0.3);

INSERT OR IGNORE INTO KoeficijentiSolarneApsorpcije (Id, Povrsina, Alfa_S_c, "Default") VALUES
    (1, 'Zid svijetle boje', 0.4, 1),
    (2, 'Zid srednje tamne boje', 0.6, 0),
    (3, 'Zid tamne boje', 0.8, 0),
    (4, 'Krov od crvenog crijepa', 0.6, 0),
    (5, 'Krov tamne boje', 0.9, 0);

INSERT OR IGNORE INTO TipoviKosine (Id, Tip, Slika, D1, D2) VALUES
    (1, 'Pravokutna ploha, nagib u jednom smjeru', 'Kosina1.jpg', 0, 1),
    (2, 'Trokutasta ploha, najveća debljina u vrhu', 'Kosina2.jpg', 1, 1),
    (3, 'Trokutasta ploha, najmanja debljina u vrhu', 'Kosina3.jpg', 1, 1),
    (4, 'Trokutasta ploha, debljina nula u vrhu', 'Kosina4.jpg', 0, 1);

-- Air layers after HRN EN ISO 6946, Table 2: thickness in mm; R of a wall, a floor (heat flow
-- down) and a ceiling (heat flow up).
INSERT OR IGNORE INTO SlojeviZraka (Id, Debljina, StropR, ZidR, PodR) VALUES
    (1, 0, 0.00, 0.00, 0.00),
    (2, 5, 0.11, 0.11, 0.11),
    (3, 7, 0.13, 0.13, 0.13),
    (4, 10, 0.15, 0.15, 0.15),
    (5, 15, 0.16, 0.17, 0.17),
    (6, 25, 0.16, 0.18, 0.19),
    (7, 50, 0.16, 0.18, 0.21),
    (8, 100, 0.16, 0.18, 0.22),
    (9, 300, 0.16, 0.18, 0.23);

-- Radiative coefficient of a black body hro [W/m2K] by mean temperature [°C] (HRN EN ISO 6946),
-- hro = 4σT³, one row per whole degree, as GetByTemperature looks a temperature up by its whole part.
INSERT OR IGNORE INTO HroVrijednosti (Id, Temperatura, Hro) VALUES
    (1, -10, 4.1),
    (2, 0, 4.6),
    (3, 10, 5.1),
    (4, 20, 5.7),
    (5, 30, 6.3),
    (6, -30, 3.3),
    (7, -29, 3.3),
    (8, -28, 3.3),
    (9, -27, 3.4),
    (10, -26, 3.4),
    (11, -25, 3.5),
    (12, -24, 3.5),
    (13, -23, 3.6),
    (14, -22, 3.6),
    (15, -21, 3.6),
    (16, -20, 3.7),
    (17, -19, 3.7),
    (18, -18, 3.8),
    (19, -17, 3.8),
    (20, -16, 3.9),
    (21, -15, 3.9),
    (22, -14, 3.9),
    (23, -13, 4.0),
    (24, -12, 4.0),
    (25, -11, 4.1),
    (26, -9, 4.2),
    (27, -8, 4.2),
    (28, -7, 4.3),
    (29, -6, 4.3),
    (30, -5, 4.4),
    (31, -4, 4.4),
    (32, -3, 4.5),
    (33, -2, 4.5),
    (34, -1, 4.6),
    (35, 1, 4.7),
    (36, 2, 4.7),
    (37, 3, 4.8),
    (38, 4, 4.8),
    (39, 5, 4.9),
    (40, 6, 4.9),
    (41, 7, 5.0),
    (42, 8, 5.0),
    (43, 9, 5.1),
    (44, 11, 5.2),
    (45, 12, 5.3),
    (46, 13, 5.3),
    (47, 14, 5.4),
    (48, 15, 5.4),
    (49, 16, 5.5),
    (50, 17, 5.5),
    (51, 18, 5.6),
    (52, 19, 5.7),
    (53, 21, 5.8),
    (54, 22, 5.8),
    (55, 23, 5.9),
    (56, 24, 6.0),
    (57, 25, 6.0),
    (58, 26, 6.1),
    (59, 27, 6.1),
    (60, 28, 6.2),
    (61, 29, 6.3),
    (62, 31, 6.4),
    (63, 32, 6.4),
    (64, 33, 6.5),
    (65, 34, 6.6),
    (66, 35, 6.6),
    (67, 36, 6.7),
    (68, 37, 6.8),
    (69, 38, 6.8),
    (70, 39, 6.9),
    (71, 40, 7.0),
    (72, 41, 7.0),
    (73, 42, 7.1),
    (74, 43, 7.2),
    (75, 44, 7.2),
    (76, 45, 7.3);

INSERT OR IGNORE INTO TipoviTipli (Id, Tip, Lambda) VALUES
    (1, 'Čelična tipla', 50),
    (2, 'Tipla od nehrđajućeg čelika', 17),
    (3, 'Plastična tipla s čeličnim trnom', 50);

INSERT OR IGNORE INTO TipoviNosaca (Id, Tip, Lambda) VALUES
    (1, 'Aluminijski nosač', 160),
    (2, 'Čelični nosač', 50),
    (3, 'Nosač od nehrđajućeg čelika', 17);

INSERT OR IGNORE INTO AlfaKoeficijentiTiple (Id, TipPricvrscenja, Alfa, Zidovi, Krovovi) VALUES
    (1, 'Tipla probija izolacijski sloj u cijelosti', 6, 1, 0),
    (2, 'Tipla je upuštena u izolacijski sloj', 0.8, 1, 0),
    (3, 'Pričvrsnica krova', 5, 0, 1);

INSERT OR IGNORE INTO AlfaKoeficijentiNosaca (Id, TipPricvrscenja, Alfa) VALUES
    (1, 'Točkasti nosači', 6),
    (2, 'Linijski nosači', 0.8);

INSERT OR IGNORE INTO ZracneSupljine (Id, DeltaU, Opis) VALUES
    (1, 0.00, 'Razina 0: nema zračnih šupljina kroz izolaciju'),
    (2, 0.01, 'Razina 1: zračne šupljine povezuju toplu i hladnu stranu izolacije bez strujanja'),
    (3, 0.04, 'Razina 2: zračne šupljine sa strujanjem zraka između tople i hladne strane');

INSERT OR IGNORE INTO ZracneSupljineSlike (Id, IdZracneSupljine, Slika) VALUES
    (1, 1, 'Razina0.jpg'),
    (2, 2, 'Razina1.jpg'),
    (3, 3, 'Razina2.jpg');

INSERT OR IGNORE INTO TipoviPovrsinskeVlaznosti (Id, Tip, Opis, "Default") VALUES
    (1, 'Razred 1', 'Skladišni prostori', 0),
    (2, 'Razred 2', 'Uredi, trgovine', 0),
    (3, 'Razred 3', 'Stambeni prostori s malim brojem korisnika', 1),
    (4, 'Razred 4', 'Stambeni prostori s velikim brojem korisnika, sportske dvorane, kuhinje', 0),
    (5, 'Razred 5', 'Posebne zgrade, npr. praonice, pivovare, bazeni', 0);

INSERT OR IGNORE INTO NaciniPovrsinskeVlaznosti (Id, Nacin, "Default", Poznat) VALUES
    (1, 'Razred vlažnosti unutarnjeg prostora', 1, 0),
    (2, 'Poznata relativna vlažnost unutarnjeg zraka', 0, 1);

-- Templates of building parts with their layers (RedniBroj 1 is the inside layer).
INSERT OR IGNORE INTO PredlozakGradjevniDijelovi (Id, Naziv, IdVrsteGradjevnihDijelova, IdVrstePokrova, IdKoeficijentiSolarneApsorpcije, KutNagiba, TransmisijskiSelected, DefiniranMaxU, Predefiniran, ChkOplosje, EpsilonVanjski, EpsilonUnutarnji, FxFaktor, F_sh_ob, Ti, IdTipoviPovrsinskeVlaznosti, IdNaciniPovrsinskeVlaznosti) VALUES
    (1, 'Zid od opeke s ETICS sustavom (EPS 10 cm)', 1, 1, 1, 90, 1, 1, 1, 1, 0.9, 0.9, 0.04, 1, 20, 3, 1),
    (2, 'Armiranobetonski ravni krov (XPS 12 cm)', 2, 1, 4, 0, 1, 1, 1, 1, 0.9, 0.9, 0.04, 1, 20, 3, 1),
    (3, 'Pod na tlu (XPS 8 cm)', 4, 1, 1, 0, 1, 1, 1, 1, 0.9, 0.9, 0.04, 1, 20, 3, 1);

INSERT OR IGNORE INTO PredlozakSlojevi (Id, IdPredlozakGradjevniDijelovi, RedniBroj, IdMaterijali, Debljina, Epsilon1, Epsilon2) VALUES
    (1, 1, 1, 2, 2.0, 0.9, 0.9),
    (2, 1, 2, 5, 25.0, 0.9, 0.9),
    (3, 1, 3, 7, 10.0, 0.9, 0.9),
    (4, 1, 4, 2, 1.0, 0.9, 0.9),
    (5, 2, 1, 2, 2.0, 0.9, 0.9),
    (6, 2, 2, 1, 20.0, 0.9, 0.9),
    (7, 2, 3, 11, 0.02, 0.9, 0.9),
    (8, 2, 4, 8, 12.0, 0.9, 0.9),
    (9, 2, 5, 10, 1.0, 0.9, 0.9),
    (10, 3, 1, 3, 5.0, 0.9, 0.9),
    (11, 3, 2, 8, 8.0, 0.9, 0.9),
    (12, 3, 3, 10, 1.0, 0.9, 0.9),
    (13, 3, 4, 1, 15.0, 0.9, 0.9);
