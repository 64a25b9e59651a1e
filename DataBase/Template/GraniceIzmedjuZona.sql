-- Borders between zones (GraniceIzmedjuZona, Proracuni/GraniceIzmedjuZona): the borders, their
-- interface entries (building parts or openings) and the catalogue of interface types.
CREATE TABLE IF NOT EXISTS GraniceIzmedjuZona (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdZone1 INTEGER DEFAULT 0,
    IdZone2 INTEGER DEFAULT 0,
    V REAL DEFAULT 0,
    IdTipoviSucelja INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS GraniceSucelja (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdGraniceIzmedjuZona INTEGER DEFAULT 0,
    KorisnickiUnosA INTEGER DEFAULT 0,
    KorisnickiUnosU INTEGER DEFAULT 0,
    ChkOplosje INTEGER DEFAULT 0,
    IdGradjevniDijelovi INTEGER DEFAULT 0,
    IdOtvori INTEGER DEFAULT 0,
    A REAL DEFAULT 0,
    U REAL DEFAULT 0
);

-- Id 1: the border is made of building parts, Id 2: of openings (ucGraniceIzmedjuZonaMenu).
CREATE TABLE IF NOT EXISTS TipoviSucelja (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Naziv TEXT DEFAULT ''
);
INSERT INTO TipoviSucelja (Id, Naziv) VALUES
    (1, 'Građevni dio'),
    (2, 'Otvor');
