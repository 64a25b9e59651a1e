-- Windows and doors (Otvori, Proracuni/Otvori): the project's openings tables and the catalogues
-- of frames, glazing, gases, window and opening types and shading devices, with the EN ISO 10077-1
-- tables (Rs of air gaps, Ug of glazing, Uf of frames, Psi, Uw for 30 % and 20 % frame area) and the
-- EN ISO 13790 partial shading factors (45 deg N) that the Uw and shading calculations read.

CREATE TABLE IF NOT EXISTS TipoviOtvora (
    Id INTEGER PRIMARY KEY,
    VrstaOtvora TEXT DEFAULT '',
    ChkUnos INTEGER DEFAULT 0,
    ChkProzor INTEGER DEFAULT 0,
    CertifikatProzor INTEGER DEFAULT 0,
    CertifikatVrata INTEGER DEFAULT 0,
    CertifikatKupola INTEGER DEFAULT 0,
    CertifikatVjetrobran INTEGER DEFAULT 0,
    CertifikatRolete INTEGER DEFAULT 0,
    PlastStaklenika INTEGER DEFAULT 0,
    UdioOstakljenja REAL DEFAULT 0,
    M_U_v_v REAL DEFAULT 0,
    M_U_v_m REAL DEFAULT 0,
    M_U_m_v REAL DEFAULT 0,
    M_U_m_m REAL DEFAULT 0,
    M_Ug_v_v REAL DEFAULT 0,
    M_Ug_v_m REAL DEFAULT 0,
    M_Ug_m_v REAL DEFAULT 0,
    M_Ug_m_m REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS TipoviOstakljenja (
    Id INTEGER PRIMARY KEY,
    Ostakljenje TEXT DEFAULT '',
    GOkomito REAL DEFAULT 0,
    Epsilon REAL DEFAULT 0,
    KorisnickiUnos INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS TipoviOkvira (
    Id INTEGER PRIMARY KEY,
    VrstaMaterijala TEXT DEFAULT '',
    ChkUnos INTEGER DEFAULT 0,
    ChkBeton INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS VrsteOkvira (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    IdTipoviOkvira INTEGER DEFAULT 0,
    Uf REAL DEFAULT 0,
    Ufo REAL DEFAULT 0,
    BrojDebljina INTEGER DEFAULT 0,
    Slika TEXT DEFAULT ''
);
CREATE TABLE IF NOT EXISTS VrsteProzora (
    Id INTEGER PRIMARY KEY,
    TipProzora TEXT DEFAULT ''
);
CREATE TABLE IF NOT EXISTS VrsteStakla (
    Id INTEGER PRIMARY KEY,
    TipStakla TEXT DEFAULT '',
    Lambda REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS VrstePlinova (
    Id INTEGER PRIMARY KEY,
    NazivPlina TEXT DEFAULT '',
    Lambda REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS VrsteNaprava (
    Id INTEGER PRIMARY KEY,
    Vrsta TEXT DEFAULT '',
    DodatnaPodjela INTEGER DEFAULT 0,
    Fc REAL DEFAULT 0,
    FcZima REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS DeltaR (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    High REAL DEFAULT 0,
    Avg REAL DEFAULT 0,
    Low REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS RsVrijednosti (
    Id INTEGER PRIMARY KEY,
    Debljina INTEGER DEFAULT 0,
    a REAL DEFAULT 0,
    b REAL DEFAULT 0,
    c REAL DEFAULT 0,
    d REAL DEFAULT 0,
    e REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS OkviriPsi (
    Id INTEGER PRIMARY KEY,
    Psi1 REAL DEFAULT 0,
    Psi2 REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS DrvoUF (
    Id INTEGER PRIMARY KEY,
    df INTEGER DEFAULT 0,
    uf1 REAL DEFAULT 0,
    uf2 REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS MetalUFo (
    Id INTEGER PRIMARY KEY,
    d INTEGER DEFAULT 0,
    ufo REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS UgGlazing (
    Id INTEGER PRIMARY KEY,
    Glazing INTEGER DEFAULT 0,
    Epsilon REAL DEFAULT 0,
    Debljine TEXT DEFAULT '',
    UgZrak REAL DEFAULT 0,
    UgArgon REAL DEFAULT 0,
    UgKripton REAL DEFAULT 0,
    UgSF6 REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS UwVrijednostiP (
    Id INTEGER PRIMARY KEY,
    TipGlazinga INTEGER DEFAULT 0,
    Ug REAL DEFAULT 0,
    Uf1 REAL DEFAULT 0,
    Uf2 REAL DEFAULT 0,
    Uf3 REAL DEFAULT 0,
    Uf4 REAL DEFAULT 0,
    Uf5 REAL DEFAULT 0,
    Uf6 REAL DEFAULT 0,
    Uf7 REAL DEFAULT 0,
    Uf8 REAL DEFAULT 0,
    Uf9 REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS UwVrijednostiD (
    Id INTEGER PRIMARY KEY,
    TipGlazinga INTEGER DEFAULT 0,
    Ug REAL DEFAULT 0,
    Uf1 REAL DEFAULT 0,
    Uf2 REAL DEFAULT 0,
    Uf3 REAL DEFAULT 0,
    Uf4 REAL DEFAULT 0,
    Uf5 REAL DEFAULT 0,
    Uf6 REAL DEFAULT 0,
    Uf7 REAL DEFAULT 0,
    Uf8 REAL DEFAULT 0,
    Uf9 REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS OtvoriPlosneMase (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    PlosnaMasa REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS PartialShadingCorrFh (
    Id INTEGER PRIMARY KEY,
    Kut INTEGER DEFAULT 0,
    S REAL DEFAULT 0,
    EW REAL DEFAULT 0,
    N REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS PartialShadingCorrFo (
    Id INTEGER PRIMARY KEY,
    Kut INTEGER DEFAULT 0,
    S REAL DEFAULT 0,
    EW REAL DEFAULT 0,
    N REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS PartialShadingCorrFf (
    Id INTEGER PRIMARY KEY,
    Kut INTEGER DEFAULT 0,
    S REAL DEFAULT 0,
    EW REAL DEFAULT 0,
    N REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS PredlozakOkvira (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    idTipOkvira INTEGER DEFAULT 0,
    Uf REAL DEFAULT 0,
    "Default" INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS PredlozakVrstaOstakljenja (
    Id INTEGER PRIMARY KEY,
    Ostakljenje TEXT DEFAULT '',
    Ug REAL DEFAULT 0,
    idTipOstakljenja INTEGER DEFAULT 0,
    Razdoblje TEXT DEFAULT '',
    idRazdoblje INTEGER DEFAULT 0,
    "Default" INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS PredlozakTablicaOtvora (
    Id INTEGER PRIMARY KEY,
    ID_PredlozakOkvira INTEGER DEFAULT 0,
    ID_PredlozakVrstaOstakljenja INTEGER DEFAULT 0,
    Razdoblje TEXT DEFAULT '',
    Uw REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS PredlozakOtvori (
    Id INTEGER PRIMARY KEY,
    NazivOtvora TEXT DEFAULT '',
    IdTipoviOtvora INTEGER DEFAULT 0,
    IdTipoviOstakljenja INTEGER DEFAULT 0,
    GOkomito REAL DEFAULT 0,
    Epsilon REAL DEFAULT 0,
    KutNagiba INTEGER DEFAULT 0,
    Uw REAL DEFAULT 0,
    Ug REAL DEFAULT 0,
    Uf REAL DEFAULT 0,
    KorisnickaPlosnaMasa REAL DEFAULT 0,
    IdPredlozakOkvira INTEGER DEFAULT 0,
    IdPredlozakVrstaOstakljenja INTEGER DEFAULT 0,
    Predefiniran INTEGER DEFAULT 0,
    ChkOplosje INTEGER DEFAULT 0,
    CheckedUdioOstakljenja INTEGER DEFAULT 0,
    PlostinaG REAL DEFAULT 0,
    PlostinaF REAL DEFAULT 0,
    PlostinaW REAL DEFAULT 0,
    UdioOstakljenja REAL DEFAULT 0,
    CheckedDioProcelja INTEGER DEFAULT 0,
    CheckedDioProceljaNegrijani INTEGER DEFAULT 0,
    BrS REAL DEFAULT 0,
    BrJ REAL DEFAULT 0,
    BrZ REAL DEFAULT 0,
    BrI REAL DEFAULT 0,
    BrSZ REAL DEFAULT 0,
    BrSI REAL DEFAULT 0,
    BrJZ REAL DEFAULT 0,
    BrJI REAL DEFAULT 0,
    IdTipoviPovrsinskeVlaznosti INTEGER DEFAULT 0,
    IdNaciniPovrsinskeVlaznosti INTEGER DEFAULT 0,
    TxtN REAL DEFAULT 0,
    TxtG REAL DEFAULT 0,
    Proracun INTEGER DEFAULT 0,
    IdVrsteNaprava INTEGER DEFAULT 0,
    IdDeltaR INTEGER DEFAULT 0,
    Bsh REAL DEFAULT 0,
    KutObzora INTEGER DEFAULT 0,
    KutNadstresnice INTEGER DEFAULT 0,
    KutOtklona INTEGER DEFAULT 0,
    CheckedOznacen INTEGER DEFAULT 0,
    IdVrsteProzora INTEGER DEFAULT 0,
    IdRsVrijednosti INTEGER DEFAULT 0,
    IdTipoviOkvira INTEGER DEFAULT 0,
    IdVrsteOkvira INTEGER DEFAULT 0,
    d1 INTEGER DEFAULT 0,
    d2 INTEGER DEFAULT 0,
    d3 INTEGER DEFAULT 0,
    d4 INTEGER DEFAULT 0,
    TvrdocaDrva INTEGER DEFAULT 0,
    Afi REAL DEFAULT 0,
    Afe REAL DEFAULT 0,
    Ade REAL DEFAULT 0,
    Adi REAL DEFAULT 0,
    NazivMaterijalaOtvori TEXT DEFAULT ''
);
CREATE TABLE IF NOT EXISTS PredlozakPojedinacneProzirnePovrsine (
    Id INTEGER PRIMARY KEY,
    IdPredlozakOtvori INTEGER DEFAULT 0,
    Ostakljenje INTEGER DEFAULT 0,
    IdVrsteStakala INTEGER DEFAULT 0,
    Epsilon REAL DEFAULT 0,
    Debljina INTEGER DEFAULT 0,
    GlazingDebljine TEXT DEFAULT '',
    Lg REAL DEFAULT 0,
    IdVrstePlinova INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS Otvori (
    Id INTEGER PRIMARY KEY,
    NazivOtvora TEXT DEFAULT '',
    IdTipoviOtvora INTEGER DEFAULT 0,
    IdTipoviOstakljenja INTEGER DEFAULT 0,
    GOkomito REAL DEFAULT 0,
    Epsilon REAL DEFAULT 0,
    KutNagiba INTEGER DEFAULT 0,
    Uw REAL DEFAULT 0,
    Ug REAL DEFAULT 0,
    Uf REAL DEFAULT 0,
    KorisnickaPlosnaMasa REAL DEFAULT 0,
    BrS REAL DEFAULT 0,
    BrJ REAL DEFAULT 0,
    BrZ REAL DEFAULT 0,
    BrI REAL DEFAULT 0,
    BrSZ REAL DEFAULT 0,
    BrSI REAL DEFAULT 0,
    BrJZ REAL DEFAULT 0,
    BrJI REAL DEFAULT 0,
    ChkOplosje INTEGER DEFAULT 0,
    CheckedUdioOstakljenja INTEGER DEFAULT 0,
    PlostinaG REAL DEFAULT 0,
    PlostinaF REAL DEFAULT 0,
    PlostinaW REAL DEFAULT 0,
    UdioOstakljenja REAL DEFAULT 0,
    CheckedDioProcelja INTEGER DEFAULT 0,
    CheckedDioProceljaNegrijani INTEGER DEFAULT 0,
    IdGradjevniDio INTEGER DEFAULT 0,
    IdZone INTEGER DEFAULT 0,
    IdTipoviPovrsinskeVlaznosti INTEGER DEFAULT 0,
    IdNaciniPovrsinskeVlaznosti INTEGER DEFAULT 0,
    TxtN REAL DEFAULT 0,
    TxtG REAL DEFAULT 0,
    Proracun INTEGER DEFAULT 0,
    IdPredlozakOkvira INTEGER DEFAULT 0,
    IdPredlozakVrstaOstakljenja INTEGER DEFAULT 0,
    IdVrsteNaprava INTEGER DEFAULT 0,
    IdDeltaR INTEGER DEFAULT 0,
    Bsh REAL DEFAULT 0,
    KutObzora INTEGER DEFAULT 0,
    KutNadstresnice INTEGER DEFAULT 0,
    KutOtklona INTEGER DEFAULT 0,
    CheckedOznacen INTEGER DEFAULT 0,
    IdVrsteProzora INTEGER DEFAULT 0,
    IdRsVrijednosti INTEGER DEFAULT 0,
    IdTipoviOkvira INTEGER DEFAULT 0,
    IdVrsteOkvira INTEGER DEFAULT 0,
    d1 INTEGER DEFAULT 0,
    d2 INTEGER DEFAULT 0,
    d3 INTEGER DEFAULT 0,
    d4 INTEGER DEFAULT 0,
    TvrdocaDrva INTEGER DEFAULT 0,
    Afi REAL DEFAULT 0,
    Afe REAL DEFAULT 0,
    Ade REAL DEFAULT 0,
    Adi REAL DEFAULT 0,
    NazivMaterijalaOtvori TEXT DEFAULT ''
);
CREATE TABLE IF NOT EXISTS PojedinacneProzirnePovrsine (
    Id INTEGER PRIMARY KEY,
    IdOtvori INTEGER DEFAULT 0,
    Ostakljenje INTEGER DEFAULT 0,
    IdVrsteStakala INTEGER DEFAULT 0,
    Epsilon REAL DEFAULT 0,
    Debljina INTEGER DEFAULT 0,
    GlazingDebljine TEXT DEFAULT '',
    Lg REAL DEFAULT 0,
    IdVrstePlinova INTEGER DEFAULT 0
);

INSERT OR IGNORE INTO TipoviOtvora (Id, VrstaOtvora, ChkUnos, ChkProzor, CertifikatProzor, CertifikatVrata, CertifikatKupola, CertifikatVjetrobran, CertifikatRolete, PlastStaklenika, UdioOstakljenja, M_U_v_v, M_U_v_m, M_U_m_v, M_U_m_m, M_Ug_v_v, M_Ug_v_m, M_Ug_m_v, M_Ug_m_m) VALUES
    (1, 'Prozor, balkonska vrata', 1, 1, 1, 0, 0, 0, 0, 0, 70.0, 1.8, 1.8, 3.0, 3.0, 1.4, 1.4, 3.0, 3.0),
    (2, 'Vrata', 1, 0, 0, 1, 0, 0, 0, 0, 0.0, 2.9, 2.9, 3.5, 3.5, 0.0, 0.0, 0.0, 0.0),
    (3, 'Kutija za rolete', 1, 0, 0, 0, 0, 0, 1, 0, 0.0, 0.8, 0.8, 1.0, 1.0, 0.0, 0.0, 0.0, 0.0),
    (4, 'Svjetlosna kupola', 1, 1, 0, 0, 1, 0, 0, 0, 90.0, 2.5, 2.5, 3.5, 3.5, 2.0, 2.0, 3.0, 3.0),
    (5, 'Staklena stijena', 1, 1, 0, 0, 0, 1, 0, 0, 90.0, 1.8, 1.8, 3.0, 3.0, 1.4, 1.4, 3.0, 3.0),
    (6, 'Krovni prozor', 1, 1, 1, 0, 0, 0, 0, 0, 70.0, 1.8, 1.8, 3.0, 3.0, 1.4, 1.4, 3.0, 3.0),
    (7, 'Plašt staklenika', 1, 1, 0, 0, 0, 0, 0, 1, 90.0, 3.5, 3.5, 3.5, 3.5, 3.0, 3.0, 3.0, 3.0);
INSERT OR IGNORE INTO TipoviOstakljenja (Id, Ostakljenje, GOkomito, Epsilon, KorisnickiUnos) VALUES
    (1, 'Jednostruko staklo', 0.85, 0.89, 0),
    (2, 'Dvostruko izolacijsko staklo', 0.75, 0.89, 0),
    (3, 'Trostruko izolacijsko staklo', 0.7, 0.89, 0),
    (4, 'Dvostruko staklo - zastakljeni balkon / zimski vrt', 0.75, 0.89, 0),
    (5, 'Trostruko staklo - zastakljeni balkon / zimski vrt', 0.7, 0.89, 0),
    (6, 'Dvostruko niskoemisijsko staklo', 0.6, 0.1, 0),
    (7, 'Korisnički unos', 0.5, 0.89, 1);
INSERT OR IGNORE INTO TipoviOkvira (Id, VrstaMaterijala, ChkUnos, ChkBeton) VALUES
    (1, 'Drvo', 1, 0),
    (2, 'PVC', 1, 0),
    (3, 'Metal', 1, 0),
    (4, 'Beton (bez okvira)', 1, 1);
INSERT OR IGNORE INTO VrsteOkvira (Id, Naziv, IdTipoviOkvira, Uf, Ufo, BrojDebljina, Slika) VALUES
    (1, 'Drvo - drvo', 1, 0.0, 0.0, 2, ''),
    (2, 'Drvo - drvo s dvostrukim krilom', 1, 0.0, 0.0, 3, ''),
    (3, 'PVC - dvije šupljine', 2, 2.2, 0.0, 0, ''),
    (4, 'PVC - tri šupljine', 2, 2.0, 0.0, 0, ''),
    (5, 'PVC - pet šupljina', 2, 1.3, 0.0, 0, ''),
    (6, 'Metal s prekinutim toplinskim mostom', 3, 0.0, 0.0, 1, ''),
    (7, 'Metal bez prekinutog toplinskog mosta', 3, 0.0, 5.9, 1, ''),
    (8, 'Bez okvira', 4, 0.0, 0.0, 0, '');
INSERT OR IGNORE INTO VrsteProzora (Id, TipProzora) VALUES
    (1, 'Jednostruki prozor'),
    (2, 'Dvostruki prozor (odvojena krila)'),
    (3, 'Spojeni prozor (dva stakla u krilu)');
INSERT OR IGNORE INTO VrsteStakla (Id, TipStakla, Lambda) VALUES
    (1, 'Natrij-kalcij staklo (float)', 1.0),
    (2, 'Kvarcno staklo', 1.4),
    (3, 'Polimetilmetakrilat (PMMA)', 0.18),
    (4, 'Polikarbonat', 0.2);
INSERT OR IGNORE INTO VrstePlinova (Id, NazivPlina, Lambda) VALUES
    (1, 'Zrak', 0.025),
    (2, 'Argon', 0.017),
    (3, 'Kripton', 0.009),
    (4, 'SF6', 0.013);
INSERT OR IGNORE INTO VrsteNaprava (Id, Vrsta, DodatnaPodjela, Fc, FcZima) VALUES
    (1, 'Bez zaštite od sunca', 0, 1.0, 1.0),
    (2, 'Unutarnja roleta ili zavjesa, bijela', 0, 0.75, 0.75),
    (3, 'Unutarnja roleta ili zavjesa, obojena', 0, 0.9, 0.9),
    (4, 'Vanjska roleta', 1, 0.3, 1.0),
    (5, 'Vanjske žaluzine, pomične lamele', 1, 0.25, 1.0),
    (6, 'Vanjski zasloni, drveni ili plastični', 1, 0.3, 1.0);
INSERT OR IGNORE INTO DeltaR (Id, Naziv, High, Avg, Low) VALUES
    (1, 'Aluminijski zasloni', 0.09, 0.12, 0.15),
    (2, 'Drveni i plastični zasloni bez ispune pjenom', 0.12, 0.16, 0.22),
    (3, 'Plastični zasloni s ispunom pjenom', 0.13, 0.19, 0.26),
    (4, 'Drveni zasloni, 25 mm do 30 mm', 0.14, 0.22, 0.3);
INSERT OR IGNORE INTO RsVrijednosti (Id, Debljina, a, b, c, d, e) VALUES
    (1, 6, 0.211, 0.19, 0.163, 0.132, 0.127),
    (2, 9, 0.298, 0.259, 0.211, 0.162, 0.154),
    (3, 12, 0.376, 0.316, 0.247, 0.182, 0.173),
    (4, 15, 0.446, 0.363, 0.276, 0.197, 0.186),
    (5, 50, 0.406, 0.335, 0.26, 0.189, 0.179);
INSERT OR IGNORE INTO OkviriPsi (Id, Psi1, Psi2) VALUES
    (1, 0.06, 0.08),
    (2, 0.08, 0.11),
    (3, 0.02, 0.05);
INSERT OR IGNORE INTO DrvoUF (Id, df, uf1, uf2) VALUES
    (1, 30, 2.3, 2.0),
    (2, 50, 2.0, 1.75),
    (3, 70, 1.75, 1.55),
    (4, 90, 1.55, 1.4),
    (5, 110, 1.4, 1.25),
    (6, 130, 1.25, 1.1);
INSERT OR IGNORE INTO MetalUFo (Id, d, ufo) VALUES
    (1, 2, 5.2),
    (2, 4, 4.4),
    (3, 6, 3.9),
    (4, 8, 3.5),
    (5, 10, 3.3),
    (6, 14, 3.0),
    (7, 20, 2.7),
    (8, 30, 2.4);
INSERT OR IGNORE INTO UgGlazing (Id, Glazing, Epsilon, Debljine, UgZrak, UgArgon, UgKripton, UgSF6) VALUES
    (1, 2, 0.89, '4-6-4', 3.3, 3.0, 2.8, 3.0),
    (2, 2, 0.89, '4-12-4', 2.8, 2.7, 2.6, 3.1),
    (3, 2, 0.89, '4-16-4', 2.7, 2.6, 2.6, 3.1),
    (4, 2, 0.2, '4-6-4', 2.7, 2.3, 1.9, 2.3),
    (5, 2, 0.2, '4-12-4', 2.0, 1.8, 1.6, 2.4),
    (6, 2, 0.2, '4-16-4', 1.8, 1.6, 1.6, 2.5),
    (7, 2, 0.1, '4-6-4', 2.6, 2.2, 1.7, 2.4),
    (8, 2, 0.1, '4-12-4', 1.8, 1.6, 1.3, 2.4),
    (9, 2, 0.1, '4-16-4', 1.6, 1.4, 1.3, 2.5),
    (10, 2, 0.05, '4-6-4', 2.5, 2.1, 1.5, 2.4),
    (11, 2, 0.05, '4-12-4', 1.7, 1.5, 1.1, 2.4),
    (12, 2, 0.05, '4-16-4', 1.5, 1.2, 1.1, 2.5),
    (13, 3, 0.89, '4-6-4-6-4', 2.3, 2.1, 1.8, 2.2),
    (14, 3, 0.89, '4-12-4-12-4', 1.9, 1.8, 1.6, 2.0),
    (15, 3, 0.1, '4-6-4-6-4', 1.5, 1.2, 0.9, 1.4),
    (16, 3, 0.1, '4-12-4-12-4', 1.0, 0.8, 0.6, 1.1);
-- Uw [W/m2K] by glazing type (1 single, 2 double, 3 triple), Ug and Uf (columns Uf1..Uf9 for
-- Uf = 1.0, 1.4, 1.8, 2.2, 2.6, 3.0, 3.4, 3.8, 7.0), for the EN ISO 10077-1 window of
-- 1.23 m x 1.48 m: Uw = (Ag Ug + Af Uf + lg Psi) / Aw. P: 30 % frame area, D: 20 % frame area.
INSERT OR IGNORE INTO UwVrijednostiP (Id, TipGlazinga, Ug, Uf1, Uf2, Uf3, Uf4, Uf5, Uf6, Uf7, Uf8, Uf9) VALUES
    (1, 1, 5.7, 4.3, 4.4, 4.5, 4.6, 4.8, 4.9, 5.0, 5.1, 6.1),
    (2, 2, 3.3, 2.8, 2.9, 3.0, 3.1, 3.2, 3.4, 3.5, 3.6, 4.6),
    (3, 2, 3.1, 2.6, 2.7, 2.9, 3.0, 3.1, 3.2, 3.3, 3.5, 4.4),
    (4, 2, 2.9, 2.5, 2.6, 2.7, 2.8, 3.0, 3.1, 3.2, 3.3, 4.3),
    (5, 2, 2.7, 2.3, 2.5, 2.6, 2.7, 2.8, 2.9, 3.1, 3.2, 4.1),
    (6, 2, 2.5, 2.2, 2.3, 2.4, 2.6, 2.7, 2.8, 2.9, 3.0, 4.0),
    (7, 2, 2.3, 2.1, 2.2, 2.3, 2.4, 2.5, 2.7, 2.8, 2.9, 3.9),
    (8, 2, 2.1, 1.9, 2.0, 2.2, 2.3, 2.4, 2.5, 2.6, 2.8, 3.7),
    (9, 2, 1.9, 1.8, 1.9, 2.0, 2.1, 2.3, 2.4, 2.5, 2.6, 3.6),
    (10, 2, 1.7, 1.6, 1.8, 1.9, 2.0, 2.1, 2.2, 2.4, 2.5, 3.4),
    (11, 2, 1.5, 1.5, 1.6, 1.7, 1.9, 2.0, 2.1, 2.2, 2.3, 3.3),
    (12, 2, 1.3, 1.4, 1.5, 1.6, 1.7, 1.8, 2.0, 2.1, 2.2, 3.2),
    (13, 2, 1.1, 1.2, 1.3, 1.5, 1.6, 1.7, 1.8, 1.9, 2.1, 3.0),
    (14, 3, 2.3, 2.0, 2.2, 2.3, 2.4, 2.5, 2.6, 2.8, 2.9, 3.8),
    (15, 3, 2.1, 1.9, 2.0, 2.1, 2.3, 2.4, 2.5, 2.6, 2.7, 3.7),
    (16, 3, 1.9, 1.8, 1.9, 2.0, 2.1, 2.2, 2.4, 2.5, 2.6, 3.6),
    (17, 3, 1.7, 1.6, 1.7, 1.9, 2.0, 2.1, 2.2, 2.3, 2.5, 3.4),
    (18, 3, 1.5, 1.5, 1.6, 1.7, 1.8, 2.0, 2.1, 2.2, 2.3, 3.3),
    (19, 3, 1.3, 1.3, 1.5, 1.6, 1.7, 1.8, 1.9, 2.1, 2.2, 3.1),
    (20, 3, 1.1, 1.2, 1.3, 1.4, 1.6, 1.7, 1.8, 1.9, 2.0, 3.0),
    (21, 3, 0.9, 1.1, 1.2, 1.3, 1.4, 1.5, 1.7, 1.8, 1.9, 2.9),
    (22, 3, 0.7, 0.9, 1.0, 1.2, 1.3, 1.4, 1.5, 1.6, 1.8, 2.7),
    (23, 3, 0.5, 0.8, 0.9, 1.0, 1.1, 1.3, 1.4, 1.5, 1.6, 2.6);
INSERT OR IGNORE INTO UwVrijednostiD (Id, TipGlazinga, Ug, Uf1, Uf2, Uf3, Uf4, Uf5, Uf6, Uf7, Uf8, Uf9) VALUES
    (1, 1, 5.7, 4.8, 4.8, 4.9, 5.0, 5.1, 5.2, 5.2, 5.3, 6.0),
    (2, 2, 3.3, 3.0, 3.1, 3.2, 3.2, 3.3, 3.4, 3.5, 3.6, 4.2),
    (3, 2, 3.1, 2.8, 2.9, 3.0, 3.1, 3.2, 3.2, 3.3, 3.4, 4.0),
    (4, 2, 2.9, 2.7, 2.8, 2.8, 2.9, 3.0, 3.1, 3.2, 3.2, 3.9),
    (5, 2, 2.7, 2.5, 2.6, 2.7, 2.8, 2.8, 2.9, 3.0, 3.1, 3.7),
    (6, 2, 2.5, 2.4, 2.4, 2.5, 2.6, 2.7, 2.8, 2.8, 2.9, 3.6),
    (7, 2, 2.3, 2.2, 2.3, 2.4, 2.4, 2.5, 2.6, 2.7, 2.8, 3.4),
    (8, 2, 2.1, 2.0, 2.1, 2.2, 2.3, 2.4, 2.4, 2.5, 2.6, 3.2),
    (9, 2, 1.9, 1.9, 2.0, 2.0, 2.1, 2.2, 2.3, 2.4, 2.4, 3.1),
    (10, 2, 1.7, 1.7, 1.8, 1.9, 2.0, 2.0, 2.1, 2.2, 2.3, 2.9),
    (11, 2, 1.5, 1.6, 1.6, 1.7, 1.8, 1.9, 2.0, 2.0, 2.1, 2.8),
    (12, 2, 1.3, 1.4, 1.5, 1.6, 1.6, 1.7, 1.8, 1.9, 2.0, 2.6),
    (13, 2, 1.1, 1.2, 1.3, 1.4, 1.5, 1.6, 1.6, 1.7, 1.8, 2.4),
    (14, 3, 2.3, 2.2, 2.3, 2.3, 2.4, 2.5, 2.6, 2.7, 2.7, 3.4),
    (15, 3, 2.1, 2.0, 2.1, 2.2, 2.3, 2.3, 2.4, 2.5, 2.6, 3.2),
    (16, 3, 1.9, 1.9, 1.9, 2.0, 2.1, 2.2, 2.3, 2.3, 2.4, 3.1),
    (17, 3, 1.7, 1.7, 1.8, 1.9, 1.9, 2.0, 2.1, 2.2, 2.3, 2.9),
    (18, 3, 1.5, 1.5, 1.6, 1.7, 1.8, 1.9, 1.9, 2.0, 2.1, 2.7),
    (19, 3, 1.3, 1.4, 1.5, 1.5, 1.6, 1.7, 1.8, 1.9, 1.9, 2.6),
    (20, 3, 1.1, 1.2, 1.3, 1.4, 1.5, 1.5, 1.6, 1.7, 1.8, 2.4),
    (21, 3, 0.9, 1.1, 1.1, 1.2, 1.3, 1.4, 1.5, 1.5, 1.6, 2.3),
    (22, 3, 0.7, 0.9, 1.0, 1.1, 1.1, 1.2, 1.3, 1.4, 1.5, 2.1),
    (23, 3, 0.5, 0.7, 0.8, 0.9, 1.0, 1.1, 1.1, 1.2, 1.3, 1.9);
INSERT OR IGNORE INTO OtvoriPlosneMase (Id, Naziv, PlosnaMasa) VALUES
    (1, 'Jednostruko staklo', 10.0),
    (2, 'Dvostruko staklo', 20.0),
    (3, 'Trostruko staklo', 30.0),
    (4, 'Vrata', 25.0),
    (5, 'Kutija za rolete', 15.0),
    (6, 'Staklo s kondenzacijom', 20.0),
    (7, 'Staklena stijena', 25.0);
-- Partial shading correction factors (EN ISO 13790, 45 deg N): horizon, overhang and fin
-- angle against S, E/W and N.
INSERT OR IGNORE INTO PartialShadingCorrFh (Id, Kut, S, EW, N) VALUES
    (1, 0, 1.0, 1.0, 1.0),
    (2, 10, 0.97, 0.95, 1.0),
    (3, 20, 0.85, 0.82, 0.98),
    (4, 30, 0.62, 0.7, 0.94),
    (5, 40, 0.46, 0.61, 0.9);
INSERT OR IGNORE INTO PartialShadingCorrFo (Id, Kut, S, EW, N) VALUES
    (1, 0, 1.0, 1.0, 1.0),
    (2, 30, 0.9, 0.89, 0.91),
    (3, 45, 0.74, 0.76, 0.8),
    (4, 60, 0.5, 0.58, 0.66);
INSERT OR IGNORE INTO PartialShadingCorrFf (Id, Kut, S, EW, N) VALUES
    (1, 0, 1.0, 1.0, 1.0),
    (2, 30, 0.94, 0.92, 1.0),
    (3, 45, 0.84, 0.84, 1.0),
    (4, 60, 0.72, 0.75, 1.0);
-- Templates of frames and glazing by construction period, and the Uw of each pair.
-- No frame template is flagged "Default": loading a flagged row writes the column back, and
-- PredlozakOkvira has no primary key attribute for that UPDATE's WHERE clause.
INSERT OR IGNORE INTO PredlozakOkvira (Id, Naziv, idTipOkvira, Uf, "Default") VALUES
    (1, 'Drveni okvir', 1, 2.0, 0),
    (2, 'PVC okvir', 2, 1.6, 0),
    (3, 'Aluminijski okvir bez prekinutog toplinskog mosta', 3, 5.9, 0),
    (4, 'Aluminijski okvir s prekinutim toplinskim mostom', 3, 3.0, 0);
INSERT OR IGNORE INTO PredlozakVrstaOstakljenja (Id, Ostakljenje, Ug, idTipOstakljenja, Razdoblje, idRazdoblje, "Default") VALUES
    (1, 'Jednostruko staklo', 5.8, 1, 'prije 1987.', 1, 0),
    (2, 'Dvostruko staklo 4-12-4, zrak', 2.9, 2, '1987. - 2006.', 2, 1),
    (3, 'Dvostruko niskoemisijsko staklo 4-16-4, argon', 1.1, 6, 'nakon 2006.', 3, 0);
INSERT OR IGNORE INTO PredlozakTablicaOtvora (Id, ID_PredlozakOkvira, ID_PredlozakVrstaOstakljenja, Razdoblje, Uw) VALUES
    (1, 1, 1, 'prije 1987.', 4.7),
    (2, 1, 2, '1987. - 2006.', 2.8),
    (3, 1, 3, 'nakon 2006.', 1.6),
    (4, 2, 1, 'prije 1987.', 4.5),
    (5, 2, 2, '1987. - 2006.', 2.7),
    (6, 2, 3, 'nakon 2006.', 1.4),
    (7, 3, 1, 'prije 1987.', 5.8),
    (8, 3, 2, '1987. - 2006.', 3.9),
    (9, 3, 3, 'nakon 2006.', 2.7),
    (10, 4, 1, 'prije 1987.', 5.0),
    (11, 4, 2, '1987. - 2006.', 3.1),
    (12, 4, 3, 'nakon 2006.', 1.9);
-- Built-in opening templates (Ids below Settings.MinKorisnickiPredlozakId).
INSERT OR IGNORE INTO PredlozakOtvori (Id, NazivOtvora, IdTipoviOtvora, IdTipoviOstakljenja, GOkomito, Epsilon, KutNagiba, Uw, Ug, Uf, IdPredlozakOkvira, IdPredlozakVrstaOstakljenja, Predefiniran, ChkOplosje, CheckedUdioOstakljenja, PlostinaG, PlostinaF, PlostinaW, UdioOstakljenja, CheckedDioProcelja, IdTipoviPovrsinskeVlaznosti, IdNaciniPovrsinskeVlaznosti, TxtN, TxtG, Proracun, IdVrsteNaprava, IdDeltaR, IdTipoviOkvira, NazivMaterijalaOtvori, IdVrsteProzora, IdRsVrijednosti, IdVrsteOkvira, d1, d2) VALUES
    (1, 'Drveni prozor, dvostruko staklo', 1, 2, 0.75, 0.89, 90, 2.8, 2.9, 2.0, 1, 2, 1, 1, 1, 0.0, 0.0, 0.0, 70.0, 1, 1, 1, 0.5, 0.4, 0, 1, 1, 1, 'Drvo', 0, 0, 0, 0, 0),
    (2, 'PVC prozor, niskoemisijsko staklo', 1, 6, 0.6, 0.1, 90, 1.4, 1.1, 1.6, 2, 3, 1, 1, 1, 0.0, 0.0, 0.0, 70.0, 1, 1, 1, 0.5, 0.4, 0, 1, 1, 2, 'PVC', 0, 0, 0, 0, 0),
    (3, 'Ulazna vrata', 2, 1, 0.0, 0.89, 90, 2.9, 0.0, 0.0, 1, 1, 1, 1, 0, 0.0, 0.0, 0.0, 0.0, 1, 1, 1, 0.5, 0.4, 0, 1, 1, 1, 'Drvo', 0, 0, 0, 0, 0),
    (4, 'Drveni prozor s proračunom, 4-16-4 argon', 1, 6, 0.6, 0.1, 90, 0.0, 0.0, 0.0, 1, 3, 1, 1, 1, 1.274, 0.546, 1.82, 70.0, 1, 1, 1, 0.5, 0.4, 1, 1, 1, 1, '', 1, 1, 1, 68, 68);
INSERT OR IGNORE INTO PredlozakPojedinacneProzirnePovrsine (Id, IdPredlozakOtvori, Ostakljenje, IdVrsteStakala, Epsilon, Debljina, GlazingDebljine, Lg, IdVrstePlinova) VALUES
    (1, 4, 2, 1, 0.1, 4, '4-16-4', 4.54, 2);
