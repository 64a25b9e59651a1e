-- Transmission losses (TransmisijskiGubici, Proracuni/TransmisijskiGubici): the tables their
-- classes read and write, and the air-tightness catalogue of unheated spaces (HRN EN ISO 13789).
CREATE TABLE IF NOT EXISTS TransmisijskiGubici (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdZone INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS NegrijaniGubici (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdTransmisijskiGubici INTEGER DEFAULT 0,
    IdAirTightnessType INTEGER DEFAULT 0,
    V REAL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS GranicniGradjevniDijelovi (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdNegrijaniGubici INTEGER DEFAULT 0,
    IdGradjevniDio INTEGER DEFAULT 0,
    Tip INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS GranicniOtvori (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdNegrijaniGubici INTEGER DEFAULT 0,
    IdOtvori INTEGER DEFAULT 0,
    Tip INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS GubiciSusjedni (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdTransmisijskiGubici INTEGER DEFAULT 0,
    IdGradjevniDijelovi INTEGER DEFAULT 0,
    Ta REAL DEFAULT 0
);

-- Air change rate n_ue of an unheated space by its air tightness [1/h].
CREATE TABLE IF NOT EXISTS AirTightnessType (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    TightnessType TEXT DEFAULT '',
    Nue REAL DEFAULT 0
);
INSERT INTO AirTightnessType (Id, TightnessType, Nue) VALUES
    (1, 'Bez vrata i prozora, svi spojevi dobro zabrtvljeni, bez ventilacijskih otvora', 0.1),
    (2, 'Svi spojevi dobro zabrtvljeni, bez ventilacijskih otvora', 0.5),
    (3, 'Svi spojevi dobro zabrtvljeni, mali ventilacijski otvori', 1.0),
    (4, 'Nije zrakonepropusno zbog lokalno otvorenih spojeva ili stalnih ventilacijskih otvora', 3.0),
    (5, 'Nije zrakonepropusno zbog brojnih otvorenih spojeva ili velikih ventilacijskih otvora', 10.0);
