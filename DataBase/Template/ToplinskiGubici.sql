-- ToplinskiGubici: heat losses and ventilation (Proracuni.ToplinskiGubici, Proracuni.ToplinskiGubici.Ventilacija).
-- Column names are the [DataBase(true)] properties of the classes that read and write each table.

-- Project data -------------------------------------------------------------------------------

CREATE TABLE IF NOT EXISTS ToplinskiGubici (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdZone INTEGER,
    UkljucivanjeGrijanja INTEGER,
    TipGrijanja INTEGER,
    ThetaInterna REAL
);

CREATE TABLE IF NOT EXISTS V2_Ventilacije (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdZone INTEGER
);

CREATE TABLE IF NOT EXISTS V2_Prozracivanja (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdVentilacije INTEGER
);

CREATE TABLE IF NOT EXISTS V2_Infiltracije (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdVentilacije INTEGER,
    KorisnickiUnosN50 INTEGER,
    IdKategorijeZrakopropusnosti INTEGER,
    N50 REAL,
    IdKlaseZaklonjenosti INTEGER,
    IdKlaseIzlozenosti INTEGER
);

CREATE TABLE IF NOT EXISTS V2_MehanickeVentilacije (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdVentilacije INTEGER,
    ChkPrisutna INTEGER,
    IdSmjestajiJediniceZaObraduZraka INTEGER,
    V_mech_exh_H REAL,
    V_mech_exh_C REAL,
    IdShemeVentilacije INTEGER,
    Theta_rv REAL,
    Theta_w REAL,
    IdKontroleVlaznosti INTEGER,
    IdVrsteGeneratoraVlage INTEGER,
    IdKlaseRazvodnihKanala INTEGER,
    A_duct REAL,
    A_indoorduct REAL,
    IdKlaseJediniceAHU INTEGER,
    KorisnickiUnos_K_v INTEGER,
    K_v REAL,
    Fi_H_em REAL,
    Fi_H_em_tot REAL,
    KorisnickiUnos_K_v_C INTEGER,
    K_v_C REAL,
    Fi_C_em REAL,
    Fi_C_em_tot REAL,
    KorisnickiUnos_Eta_hru INTEGER,
    IdTipoviIzmjenjivaca INTEGER,
    Eta_hru REAL,
    IdRegulacijeProtokaZraka INTEGER,
    ChkKorisnickiUnos_V_mech_des_H INTEGER,
    ChkKorisnickiUnos_V_mech_des_C INTEGER,
    V_mech_des_H REAL,
    V_mech_des_C REAL,
    Fi_max_H REAL,
    Fi_max_C REAL,
    KorisnickiUnos_Delta_theta_des INTEGER,
    Delta_theta_des_H REAL,
    Delta_theta_des_C REAL,
    N_req_H_unos REAL,
    N_req_C_unos REAL
);

-- Catalogues ---------------------------------------------------------------------------------

-- Air tightness of the building envelope: air change rate at 50 Pa, n50 [1/h].
CREATE TABLE IF NOT EXISTS V2_KategorijeZrakopropusnosti (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Naziv TEXT,
    N50 REAL,
    "Default" INTEGER
);
INSERT INTO V2_KategorijeZrakopropusnosti (Id, Naziv, N50, "Default") VALUES
    (1, 'I a - Testiranje zrakopropusnosti nakon završetka zgrade (bez GViK)', 3.0, 1),
    (2, 'I b - Testiranje zrakopropusnosti nakon završetka zgrade (s GViK)', 1.5, 0),
    (3, 'II - Nova zgrada bez testiranja zrakopropusnosti', 4.0, 0),
    (4, 'III - Postojeća zgrada s obnovljenim prozorima', 6.0, 0),
    (5, 'IV - Postojeća zgrada bez poboljšanja zrakonepropusnosti', 10.0, 0);

-- Shielding of the building from wind.
CREATE TABLE IF NOT EXISTS V2_KlaseZaklonjenosti (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Naziv TEXT,
    Opis TEXT,
    ChkNezaklonjene INTEGER,
    ChkSrednjeZaklonjene INTEGER,
    ChkJakoZaklonjene INTEGER,
    "Default" INTEGER
);
INSERT INTO V2_KlaseZaklonjenosti (Id, Naziv, Opis, ChkNezaklonjene, ChkSrednjeZaklonjene, ChkJakoZaklonjene, "Default") VALUES
    (1, 'Nezaklonjene', 'Zgrada na otvorenom terenu, visoke zgrade u središtu grada.', 1, 0, 0, 1),
    (2, 'Srednje zaklonjene', 'Zgrada na selu okružena drvećem ili drugim zgradama, prigradska naselja.', 0, 1, 0, 0),
    (3, 'Jako zaklonjene', 'Zgrada srednje visine u središtu grada, zgrada u šumi.', 0, 0, 1, 0);

-- Exposure of the building's facades to wind.
CREATE TABLE IF NOT EXISTS V2_KlaseIzlozenosti (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Naziv TEXT,
    ChkViseOdJedneFasade INTEGER,
    ChkJednaFasada INTEGER,
    "Default" INTEGER
);
INSERT INTO V2_KlaseIzlozenosti (Id, Naziv, ChkViseOdJedneFasade, ChkJednaFasada, "Default") VALUES
    (1, 'Izloženo više fasada', 1, 0, 0),
    (2, 'Izložena jedna fasada', 0, 1, 1);

-- Wind shielding coefficients e and f for each shielding class and exposure.
CREATE TABLE IF NOT EXISTS V2_FaktoriZasticenostiOdVjetra (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdKlaseZaklonjenosti INTEGER,
    IdKlaseIzlozenosti INTEGER,
    F_wind REAL,
    E_wind REAL
);
INSERT INTO V2_FaktoriZasticenostiOdVjetra (Id, IdKlaseZaklonjenosti, IdKlaseIzlozenosti, F_wind, E_wind) VALUES
    (1, 1, 1, 15, 0.10),
    (2, 2, 1, 15, 0.07),
    (3, 3, 1, 15, 0.04),
    (4, 1, 2, 20, 0.03),
    (5, 2, 2, 20, 0.02),
    (6, 3, 2, 20, 0.01);

-- Mechanical ventilation schemes (ShemaProracun1 ... ShemaProracun13 by Id); Slika is a file
-- in Resources\Pics\Ventilacija.
CREATE TABLE IF NOT EXISTS V2_ShemeVentilacije (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Naziv TEXT,
    Opis TEXT,
    "Default" INTEGER,
    Slika TEXT
);
INSERT INTO V2_ShemeVentilacije (Id, Naziv, Opis, "Default", Slika) VALUES
    (1, 'Shema 1', 'Mehanička ventilacija s dovodom i odvodom zraka.', 1, 'Shema1.png'),
    (2, 'Shema 2', 'Mehanička ventilacija s povratom topline.', 0, 'Shema2.png'),
    (3, 'Shema 3', 'Ljetna ventilacija s recirkulacijom zraka.', 0, 'Shema3.png'),
    (4, 'Shema 4', 'Mehanička ventilacija s recirkulacijom zraka.', 0, 'Shema4.png'),
    (5, 'Shema 5', 'Dva grijača, hladnjak s odvlaživanjem i recirkulacija zraka.', 0, 'Shema5.png'),
    (6, 'Shema 6', 'Mehanička ventilacija i/ili klimatizacija s vlaženjem zraka suhozasićenom parom.', 0, 'Shema6.png'),
    (7, 'Shema 7', 'Kao shema 8, bez iskorištenja optimalnog hlađenja.', 0, 'Shema7.png'),
    (8, 'Shema 8', 'Mehanička ventilacija s grijačem i hladnjakom.', 0, 'Shema8.png'),
    (9, 'Shema 9', 'Povrat topline, dva grijača i vlaženje; hlađenje prema vlažnosti vanjskog zraka.', 0, 'Shema9.png'),
    (10, 'Shema 10', 'Klimatizacija s parnim vlaženjem i odvlaživanjem.', 0, 'Shema10.png'),
    (11, 'Shema 11', 'Klimatizacija s djelomičnim vlaženjem zraka.', 0, 'Shema11.png'),
    (12, 'Shema 12', 'Bez regulacije vlažnosti dovedenog zraka.', 0, 'Shema12.png'),
    (13, 'Shema 13', 'Odsisna mehanička ventilacija (samo odvod zraka).', 0, 'Shema13.png');

-- Placement of the air handling unit.
CREATE TABLE IF NOT EXISTS V2_SmjestajiJediniceZaObraduZraka (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Naziv TEXT,
    ChkIzvanZone INTEGER,
    ChkUnutarZone INTEGER,
    "Default" INTEGER
);
INSERT INTO V2_SmjestajiJediniceZaObraduZraka (Id, Naziv, ChkIzvanZone, ChkUnutarZone, "Default") VALUES
    (1, 'Izvan zone', 1, 0, 1),
    (2, 'Unutar zone', 0, 1, 0);

-- Humidity control of the supply air (MehanickaVentilacija: Id 1 limits x to 11 g/kg, Id 2 to 8 g/kg).
CREATE TABLE IF NOT EXISTS V2_KontroleVlaznosti (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Naziv TEXT,
    X_mech_sup_H REAL,
    "Default" INTEGER
);
INSERT INTO V2_KontroleVlaznosti (Id, Naziv, X_mech_sup_H, "Default") VALUES
    (1, 'Sustavi sa kontrolom vlažnosti unutar tolerancija', 0.006, 1),
    (2, 'Sustavi s točnom kontrolom vlažnosti', 0.007, 0);

-- Kind of humidifier; F_steam scales the energy of steam humidification.
CREATE TABLE IF NOT EXISTS V2_VrsteGeneratoraVlage (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Naziv TEXT,
    F_steam REAL,
    "Default" INTEGER
);
INSERT INTO V2_VrsteGeneratoraVlage (Id, Naziv, F_steam, "Default") VALUES
    (1, 'Električni', 1.0, 1),
    (2, 'Plinski', 1.0, 0),
    (3, 'Adijabatski', 0.0, 0);

-- Duct leakage classes: factor on the required air flow.
CREATE TABLE IF NOT EXISTS V2_KlaseRazvodnihKanala (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Naziv TEXT,
    C_ductleak REAL,
    "Default" INTEGER
);
INSERT INTO V2_KlaseRazvodnihKanala (Id, Naziv, C_ductleak, "Default") VALUES
    (1, 'Nepoznata klasa', 1.15, 1),
    (2, 'Klasa A', 1.10, 0),
    (3, 'Klasa B', 1.05, 0),
    (4, 'Klasa C', 1.02, 0);

-- Air handling unit leakage classes: factor on the required air flow.
CREATE TABLE IF NOT EXISTS V2_KlaseJediniceAHU (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Naziv TEXT,
    C_AHUleak REAL,
    "Default" INTEGER
);
INSERT INTO V2_KlaseJediniceAHU (Id, Naziv, C_AHUleak, "Default") VALUES
    (1, 'Nepoznata klasa', 1.06, 1),
    (2, 'Klasa L1', 1.01, 0),
    (3, 'Klasa L2', 1.02, 0),
    (4, 'Klasa L3', 1.06, 0);

-- Air flow control.
CREATE TABLE IF NOT EXISTS V2_RegulacijeProtokaZraka (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Naziv TEXT,
    ChkKonstantniProtok INTEGER,
    ChkPromjenjiviProtok INTEGER,
    "Default" INTEGER
);
INSERT INTO V2_RegulacijeProtokaZraka (Id, Naziv, ChkKonstantniProtok, ChkPromjenjiviProtok, "Default") VALUES
    (1, 'Konstantni protok zraka', 1, 0, 1),
    (2, 'Promjenjivi protok zraka', 0, 1, 0);

-- Heat recovery exchangers: heat recovery efficiency eta_hru.
CREATE TABLE IF NOT EXISTS V2_TipoviIzmjenjivaca (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Naziv TEXT,
    Eta_hru REAL,
    "Default" INTEGER
);
INSERT INTO V2_TipoviIzmjenjivaca (Id, Naziv, Eta_hru, "Default") VALUES
    (1, 'Pločasti izmjenjivač', 0.70, 1),
    (2, 'Rotacijski izmjenjivač', 0.75, 0),
    (3, 'Izmjenjivač s međumedijem', 0.50, 0),
    (4, 'Toplinska cijev', 0.60, 0);
