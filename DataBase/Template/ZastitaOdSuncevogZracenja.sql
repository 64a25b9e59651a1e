-- Protection from the sun (ZastitaOdSuncevogZracenja, Proracuni/ZastitaOdSuncevogZracenja): the
-- project's rooms and their openings, from which the summer protection result is computed.

CREATE TABLE IF NOT EXISTS Prostorije (
    Id INTEGER PRIMARY KEY,
    IdZone INTEGER DEFAULT 0,
    NazivProstorije TEXT DEFAULT '',
    IdOrijentacije INTEGER DEFAULT 0,
    IdGradjevniDio INTEGER DEFAULT 0,
    PovrsinaGradjevniDio REAL DEFAULT 0,
    Zastavica INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS ProstorijeOtvori (
    Id INTEGER PRIMARY KEY,
    NazivOtvora TEXT DEFAULT '',
    IdPostojecegOtvora INTEGER DEFAULT 0,
    Zastavica INTEGER DEFAULT 0,
    n INTEGER DEFAULT 0,
    IdProstorije INTEGER DEFAULT 0,
    Ag REAL DEFAULT 0,
    Aw REAL DEFAULT 0,
    Fc REAL DEFAULT 0,
    G_Okomito REAL DEFAULT 0
);
