-- Primary energy, calculation results and the certificate (Proracuni/RezultatProracuna, Proracuni/Certifikat, Proracuni/NSCertifikat).

CREATE TABLE IF NOT EXISTS RezultatiProracuna (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdZone INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS PrimarneEnergije (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdRezultatiProracuna INTEGER DEFAULT 0,
    IdPrimarnaEnergijaIzvori1 INTEGER DEFAULT 0,
    IdPrimarnaEnergijaEnergenti1 INTEGER DEFAULT 0,
    IdPrimarnaEnergijaIzvori2 INTEGER DEFAULT 0,
    IdPrimarnaEnergijaEnergenti2 INTEGER DEFAULT 0
);

-- Catalogue: sources of heat and cold (Grijanje / Hladjenje: 1 where the source serves it).
CREATE TABLE IF NOT EXISTS PrimarnaEnergijaIzvori (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Naziv TEXT DEFAULT '',
    Grijanje REAL DEFAULT 0,
    Hladjenje REAL DEFAULT 0
);
INSERT OR IGNORE INTO PrimarnaEnergijaIzvori (Id, Naziv, Grijanje, Hladjenje) VALUES
    (1, 'Kotao', 1, 0),
    (2, 'Dizalica topline', 1, 1),
    (3, 'Daljinsko grijanje', 1, 0),
    (4, 'Električni grijač', 1, 0),
    (5, 'Rashladni uređaj', 0, 1);

-- Catalogue: energy carriers with their primary energy factor and CO2 emission factor
-- [kg/kWh]; the Ids are the numbers of V3_VrsteEnergenata.F_p_id.
CREATE TABLE IF NOT EXISTS PrimarnaEnergijaEnergenti (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdPrimarnaEnergijaIzvori INTEGER DEFAULT 0,
    Naziv TEXT DEFAULT '',
    Faktor REAL DEFAULT 0,
    FaktorCO2 REAL DEFAULT 0,
    MGIPU INTEGER DEFAULT 0,
    IsAbsorpcijskiRashladniUredjaj INTEGER DEFAULT 0,
    IsObnovljiviIzvor INTEGER DEFAULT 0,
    IsPelet INTEGER DEFAULT 0,
    IsSjecka INTEGER DEFAULT 0,
    IsPlin INTEGER DEFAULT 0,
    IsUNP INTEGER DEFAULT 0,
    IsElektricna INTEGER DEFAULT 0,
    IsNedefinirano INTEGER DEFAULT 0,
    IsOgrjevno INTEGER DEFAULT 0,
    IsKogeneracija INTEGER DEFAULT 0,
    IsSunceva INTEGER DEFAULT 0,
    IsDrvnaBiomasa INTEGER DEFAULT 0,
    IsLozivoUlje INTEGER DEFAULT 0,
    IsDaljinsko INTEGER DEFAULT 0,
    IsObrisan INTEGER DEFAULT 0
);
INSERT OR IGNORE INTO PrimarnaEnergijaEnergenti (Id, IdPrimarnaEnergijaIzvori, Naziv, Faktor, FaktorCO2, IsNedefinirano, IsLozivoUlje, IsPlin, IsUNP, IsElektricna, IsDrvnaBiomasa, IsPelet, IsObnovljiviIzvor, IsDaljinsko, IsSunceva, IsKogeneracija, IsAbsorpcijskiRashladniUredjaj) VALUES
    (1, 1, 'Nedefinirano', 1.0, 0.0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0),
    (2, 1, 'Ekstra lako i lako loživo ulje', 1.134, 0.279, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0),
    (3, 1, 'Srednje i teško loživo ulje', 1.134, 0.287, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0),
    (4, 1, 'Kameni ugljen', 1.08, 0.354, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0),
    (5, 1, 'Mrki ugljen', 1.08, 0.381, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0),
    (6, 1, 'Lignit', 1.08, 0.400, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0),
    (7, 1, 'Prirodni plin', 1.095, 0.220, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 1, 1),
    (8, 1, 'Biomasa', 1.09, 0.0, 0, 0, 0, 0, 0, 1, 1, 1, 0, 0, 0, 0),
    (9, 4, 'Električna energija', 1.614, 0.235, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0),
    (10, 1, 'Ukapljeni naftni plin', 1.144, 0.239, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0),
    (11, 2, 'Obnovljivi izvor energije', 0.0, 0.0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 1, 0, 0),
    (12, 3, 'Daljinsko grijanje', 1.5, 0.300, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 1);

CREATE TABLE IF NOT EXISTS Energenti (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    NazivEnergenta TEXT DEFAULT '',
    Iskoristivost INTEGER DEFAULT 0,
    OgrijevnaVrijednost REAL DEFAULT 0,
    CO2 REAL DEFAULT 0,
    JedinicaMjere TEXT DEFAULT '',
    Cijena REAL DEFAULT 0,
    Standardno INTEGER DEFAULT 0,
    OpisCO2 TEXT DEFAULT '',
    Toplana INTEGER DEFAULT 0,
    ElektricnaEnergija INTEGER DEFAULT 0,
    Ostalo INTEGER DEFAULT 0
);
INSERT OR IGNORE INTO Energenti (Id, NazivEnergenta, Iskoristivost, OgrijevnaVrijednost, CO2, JedinicaMjere, Cijena, Standardno, OpisCO2, Toplana, ElektricnaEnergija, Ostalo) VALUES
    (1, 'Prirodni plin', 90, 9.26, 0.220, 'm3', 0.45, 1, 'kg/kWh', 0, 0, 0),
    (2, 'Električna energija', 100, 1.0, 0.235, 'kWh', 0.15, 0, 'kg/kWh', 0, 1, 0),
    (3, 'Ekstra lako loživo ulje', 85, 10.0, 0.279, 'l', 1.10, 0, 'kg/kWh', 0, 0, 0),
    (4, 'Toplana', 100, 1.0, 0.300, 'kWh', 0.08, 0, 'kg/kWh', 1, 0, 0);

CREATE TABLE IF NOT EXISTS ProracuniEnergenata (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdZona INTEGER DEFAULT 0,
    IdEnergenti INTEGER DEFAULT 0,
    DoNotDelete INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS V3_Certifikati (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdZona INTEGER DEFAULT 0,
    IdTermotehnickiCertifikat INTEGER DEFAULT 0,
    IdVrstaZgrade INTEGER DEFAULT 1,
    IdSlozenostZgrade INTEGER DEFAULT 1,
    strOvlastenaPravnaOsoba TEXT DEFAULT '',
    strRegBroj TEXT DEFAULT '',
    strOvlastenaFizickaOsoba TEXT DEFAULT '',
    strGradjevinar TEXT DEFAULT '',
    strGradjevinarPravna TEXT DEFAULT '',
    strGradjevinarRegBroj TEXT DEFAULT '',
    strStrojar TEXT DEFAULT '',
    strStrojarPravna TEXT DEFAULT '',
    strStrojarRegBroj TEXT DEFAULT '',
    strElektrotehnicar TEXT DEFAULT '',
    strElektrotehnicarPravna TEXT DEFAULT '',
    strElektrotehnicarRegBr TEXT DEFAULT ''
);

CREATE TABLE IF NOT EXISTS V3_TermotehnickiCertifikati (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdZona INTEGER DEFAULT 0,
    KorisnickiUnos INTEGER DEFAULT 0,
    LokalnoGrijanje INTEGER DEFAULT 0, EtaznoGrijanje INTEGER DEFAULT 0, CentralnoGrijanje INTEGER DEFAULT 0,
    NemaNacinGrijanja INTEGER DEFAULT 0, LokalnoPTV INTEGER DEFAULT 0, CentralnoPTV INTEGER DEFAULT 0,
    SpremnikPTV INTEGER DEFAULT 0, ProtocnoPTV INTEGER DEFAULT 0, NemaNacinPTV INTEGER DEFAULT 0,
    GodinaGenGrijanje INTEGER DEFAULT 0, PlinGrijanje INTEGER DEFAULT 0, UNPGrijanje INTEGER DEFAULT 0,
    LozivoUljeGrijanje INTEGER DEFAULT 0, ElektricnaGrijanje INTEGER DEFAULT 0, DrvoGrijanje INTEGER DEFAULT 0,
    DrvnaGrijanje INTEGER DEFAULT 0, DaljinskoGrijanje INTEGER DEFAULT 0, DrugiGrijanje INTEGER DEFAULT 0,
    strDrugiGrijanje TEXT DEFAULT '', PlinPTV INTEGER DEFAULT 0, UNPPTV INTEGER DEFAULT 0,
    LozivoUljePTV INTEGER DEFAULT 0, ElektricnaPTV INTEGER DEFAULT 0, DrvoPTV INTEGER DEFAULT 0,
    DrvnaPTV INTEGER DEFAULT 0, DaljinskoPTV INTEGER DEFAULT 0, DrugiPTV INTEGER DEFAULT 0,
    strDrugiPTV TEXT DEFAULT '', NemaPTV INTEGER DEFAULT 0, NemaIzvorGrijanje INTEGER DEFAULT 0,
    NemaIzvorHladjenje INTEGER DEFAULT 0, NemaObnovljivihIzvora INTEGER DEFAULT 0,
    LokalnoHladjenje INTEGER DEFAULT 0, EtaznoHladjenje INTEGER DEFAULT 0, CentralnoHladjenje INTEGER DEFAULT 0,
    NemaHladjenje INTEGER DEFAULT 0, ElektricnaHladjenje INTEGER DEFAULT 0, DrugiHladjenje INTEGER DEFAULT 0,
    strDrugiHladjenje TEXT DEFAULT '', PrisilnaBezPovrata INTEGER DEFAULT 0, PrisilnaSaPovratom INTEGER DEFAULT 0,
    Prirodna INTEGER DEFAULT 0, DizalicaTopline INTEGER DEFAULT 0, Solarni INTEGER DEFAULT 0,
    Biomasa INTEGER DEFAULT 0, Fotonapon INTEGER DEFAULT 0, DrugiObnovljivi INTEGER DEFAULT 0,
    strDrugiObnovljivi TEXT DEFAULT '',
    DaIzmjerenProtokBezMeh INTEGER DEFAULT 0, NeIzmjerenProtokBezMeh INTEGER DEFAULT 0,
    NemaPodatakaIzmjerenProtokBezMeh INTEGER DEFAULT 0, DaIzmjerenProtokSaMeh INTEGER DEFAULT 0,
    NeIzmjerenProtokSaMeh INTEGER DEFAULT 0, NemaPodatakaIzmjerenProtokSaMeh INTEGER DEFAULT 0
);

-- Catalogue: energy class bounds of E prim [kWh/(m2a)] by building type (VrstaZgrade_Collection
-- ids) and class (EnergetskiRazred_Collection ids 1 A+ .. 8 G): a class holds DG < E prim <= GG;
-- A+ holds a negative E prim too (production surplus, PrimarnaEnergijaObjekta).
CREATE TABLE IF NOT EXISTS V3_EnergetskiRazrediGranice (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdEnergetskiRazred INTEGER DEFAULT 0,
    IdVrstaZgrade INTEGER DEFAULT 0,
    KontinentalnaDG INTEGER DEFAULT 0,
    KontinentalnaGG INTEGER DEFAULT 0,
    PrimorskaDG INTEGER DEFAULT 0,
    PrimorskaGG INTEGER DEFAULT 0
);
INSERT OR IGNORE INTO V3_EnergetskiRazrediGranice (Id, IdEnergetskiRazred, IdVrstaZgrade, KontinentalnaDG, KontinentalnaGG, PrimorskaDG, PrimorskaGG) VALUES
    (1, 1, 1, -100000, 45, -100000, 35), (2, 2, 1, 45, 60, 35, 45), (3, 3, 1, 60, 80, 45, 60),
    (4, 4, 1, 80, 140, 60, 105), (5, 5, 1, 140, 200, 105, 150), (6, 6, 1, 200, 260, 150, 195),
    (7, 7, 1, 260, 320, 195, 240),
    (8, 1, 2, -100000, 60, -100000, 40), (9, 2, 2, 60, 85, 40, 55), (10, 3, 2, 85, 115, 55, 70),
    (11, 4, 2, 115, 190, 70, 125), (12, 5, 2, 190, 260, 125, 175), (13, 6, 2, 260, 330, 175, 225),
    (14, 7, 2, 330, 400, 225, 275);

-- Catalogue: settlements a zone's address and the certificate's XML export name (Naselja_Collection).
CREATE TABLE IF NOT EXISTS Naselja (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    "Default" INTEGER DEFAULT 0
);
INSERT OR IGNORE INTO Naselja (Id, Naziv, "Default") VALUES
    (1, 'Zagreb', 1),
    (2, 'Split', 0),
    (3, 'Osijek', 0),
    (4, 'Rijeka', 0),
    (5, 'Zadar', 0);
