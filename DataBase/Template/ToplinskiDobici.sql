-- Heat gains (ToplinskiDobici, Proracuni/ToplinskiDobici with ProracunStaklenika): the tables their
-- classes read and write, and the catalogue rows the jobs need.
CREATE TABLE IF NOT EXISTS ToplinskiDobici (
    Id INTEGER PRIMARY KEY,
    IdZone INTEGER DEFAULT 0,
    InterniTipProracuna INTEGER DEFAULT 1,
    IdUnutarnjiDobiciKategorija_m INTEGER DEFAULT 1,
    IdUnutarnjiDobiciKategorija_u INTEGER DEFAULT 3,
    IdUnutarnjiDobiciPovrsina INTEGER DEFAULT 1,
    ChkProracunMetabolicki INTEGER DEFAULT 0,
    ChkProracunUredjaji INTEGER DEFAULT 0,
    InterniKorisnost REAL DEFAULT 40,
    TipMetabolicki INTEGER DEFAULT 1,
    KorisnickaVrijednostQi REAL DEFAULT 0,
    TipAnnex INTEGER DEFAULT 1,
    TipObjekta INTEGER DEFAULT 1,
    NacinIzracunaStaklenika INTEGER DEFAULT 1
);
CREATE TABLE IF NOT EXISTS DobiciMjesecniKoeficijenti (
    Id INTEGER PRIMARY KEY,
    IdToplinskiDobici INTEGER DEFAULT 0,
    Mjesec INTEGER DEFAULT 0,
    Qsz REAL DEFAULT 0,
    Qss REAL DEFAULT 0,
    Qsne REAL DEFAULT 0,
    Qspgd REAL DEFAULT 0,
    Qso REAL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS PregradniZidGradjevniDijelovi (
    Id INTEGER PRIMARY KEY,
    IdZone INTEGER DEFAULT 0,
    IdOrijentacije INTEGER DEFAULT 1,
    IdGradjevniDijelovi INTEGER DEFAULT 0,
    ApKorisnickiUnos INTEGER DEFAULT 0,
    Ap REAL DEFAULT 0,
    ApsorpcijskaPovrsina INTEGER DEFAULT 0,
    Nagib INTEGER DEFAULT 90,
    IdKoeficijentiApsorpcije INTEGER DEFAULT 1
);
CREATE TABLE IF NOT EXISTS PregradniZidOtvori (
    Id INTEGER PRIMARY KEY,
    IdPregradniZidGradjevniDijelovi INTEGER DEFAULT 0,
    IdOtvori INTEGER DEFAULT 0,
    KorisnickiUnosN INTEGER DEFAULT 0,
    N REAL DEFAULT 0
);
-- Catalogue: categories of internal gains, metabolic (KoefM) and appliance (KoefU) gain [W/m2].
CREATE TABLE IF NOT EXISTS UnutarnjiDobiciKategorija (
    Id INTEGER PRIMARY KEY,
    Naziv TEXT DEFAULT '',
    KoefM REAL DEFAULT 0,
    KoefU REAL DEFAULT 0,
    Metabolicki INTEGER DEFAULT 0,
    Uredjaji INTEGER DEFAULT 0
);
INSERT OR IGNORE INTO UnutarnjiDobiciKategorija (Id, Naziv, KoefM, KoefU, Metabolicki, Uredjaji) VALUES
    (1, 'Uredske zgrade', 4.0, 6.0, 1, 1),
    (2, 'Zgrade za obrazovanje', 6.0, 2.0, 1, 1),
    (3, 'Bolnice', 3.0, 5.0, 1, 1),
    (4, 'Hoteli i restorani', 4.0, 4.0, 1, 1),
    (5, 'Zgrade trgovine', 3.0, 6.0, 1, 1),
    (6, 'Sportske dvorane', 5.0, 1.0, 1, 0);
-- Catalogue: metabolic gain [W/m2] by useful floor area per occupant [m2].
CREATE TABLE IF NOT EXISTS UnutarnjiDobiciPovrsina (
    Id INTEGER PRIMARY KEY,
    PlostinaKorisnePovrsine REAL DEFAULT 0,
    Koeficijent REAL DEFAULT 0
);
INSERT OR IGNORE INTO UnutarnjiDobiciPovrsina (Id, PlostinaKorisnePovrsine, Koeficijent) VALUES
    (1, 1.0, 15.0),
    (2, 2.5, 6.0),
    (3, 5.5, 3.0),
    (4, 14.0, 1.1),
    (5, 20.0, 0.8);
-- Catalogue: solar absorption coefficient of a sunspace surface by its colour.
CREATE TABLE IF NOT EXISTS KoeficijentiApsorpcije (
    Id INTEGER PRIMARY KEY,
    Boja TEXT DEFAULT '',
    AlfaP REAL DEFAULT 0
);
INSERT OR IGNORE INTO KoeficijentiApsorpcije (Id, Boja, AlfaP) VALUES
    (1, 'Svijetla boja', 0.3),
    (2, 'Srednja boja', 0.6),
    (3, 'Tamna boja', 0.9);
-- Shading time fractions by reference climate zone, month and orientation (loaded at project start).
CREATE TABLE IF NOT EXISTS GradoviFkoeficijent (
    Id INTEGER PRIMARY KEY,
    IdGrad INTEGER DEFAULT 0,
    IdMjesec INTEGER DEFAULT 0,
    Strana TEXT DEFAULT '',
    F_with REAL DEFAULT 0,
    Primorska INTEGER DEFAULT 0,
    Kontinentalna INTEGER DEFAULT 0
);
