-- Ground heat transfer (PrijenosToplinePrekoTla, Proracuni/PrijenosToplinePrekoTla, HRN EN ISO 13370):
-- the ground losses of slab, suspended floor and basement (one table, Tip 0, 1, 2), and the
-- catalogues of soil types, wind shielding and the monthly phase shifts.
CREATE TABLE IF NOT EXISTS GubiciTlo (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdZone INTEGER DEFAULT 0,
    Tip INTEGER DEFAULT 0,
    IdVrsteTla INTEGER DEFAULT 0,
    IdZid INTEGER DEFAULT 0,
    IdPod INTEGER DEFAULT 0,
    A REAL DEFAULT 0,
    P REAL DEFAULT 0,
    IdToplinskiMostoviSlike INTEGER DEFAULT 0,
    OptionPsi INTEGER DEFAULT 0,
    RubnaIzolacija INTEGER DEFAULT 0,
    TipRubneIzolacije INTEGER DEFAULT 0,
    IdMaterijali INTEGER DEFAULT 0,
    Dd REAL DEFAULT 0,
    Dn REAL DEFAULT 0,
    IdTlo INTEGER DEFAULT 0,
    H REAL DEFAULT 0,
    E REAL DEFAULT 0,
    V REAL DEFAULT 0,
    IdFwVrijednosti INTEGER DEFAULT 0,
    IdStrop INTEGER DEFAULT 0,
    IdZidIznad INTEGER DEFAULT 0,
    Z REAL DEFAULT 0,
    VrstaPodruma INTEGER DEFAULT 0,
    N REAL DEFAULT 0
);

-- Thermal conductivity λ [W/mK], heat capacity per volume ρc [J/m³K] and periodic penetration
-- depth δ [m] of the ground (HRN EN ISO 13370, table 7).
CREATE TABLE IF NOT EXISTS VrsteTla (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Vrsta TEXT DEFAULT '',
    Lambda REAL DEFAULT 0,
    Roc REAL DEFAULT 0,
    Delta REAL DEFAULT 0,
    "Default" INTEGER DEFAULT 0
);
INSERT INTO VrsteTla (Id, Vrsta, Lambda, Roc, Delta, "Default") VALUES
    (1, 'Glina, mulj', 1.5, 3000000, 2.2, 0),
    (2, 'Pijesak, šljunak', 2.0, 2000000, 3.2, 1),
    (3, 'Homogena stijena', 3.5, 2000000, 4.2, 0);

-- Wind shielding factor fw of a suspended floor's ventilation openings.
CREATE TABLE IF NOT EXISTS FwVrijednosti (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Lokacija TEXT DEFAULT '',
    Fw REAL DEFAULT 0
);
INSERT INTO FwVrijednosti (Id, Lokacija, Fw) VALUES
    (1, 'Zaštićena (središte grada)', 0.02),
    (2, 'Prosječna (predgrađe)', 0.05),
    (3, 'Izložena (ruralno područje)', 0.10);

-- Phase shifts α and β [months] of the monthly ground heat flow by loss type and kind
-- (slab: 0 no edge insulation, 1 horizontal, 2 vertical; basement: 0 heated, 1 unheated).
CREATE TABLE IF NOT EXISTS AlfaBetaTla (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    TipGubitkaTlo INTEGER DEFAULT 0,
    Vrsta INTEGER DEFAULT 0,
    Alfa REAL DEFAULT 0,
    Beta REAL DEFAULT 0
);
INSERT INTO AlfaBetaTla (Id, TipGubitkaTlo, Vrsta, Alfa, Beta) VALUES
    (1, 0, 0, 0, 1),
    (2, 0, 1, 0, 1),
    (3, 0, 2, 0, 1),
    (4, 1, 0, 0, 1),
    (5, 2, 0, 0, 1),
    (6, 2, 1, 1, 2);
