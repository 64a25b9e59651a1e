-- Thermal bridges (ToplinskiMostovi, Proracuni/ToplinskiMostovi): the zone's bridges and the
-- catalogue of junction types and details with their linear transmittances ψe, ψoi, ψi [W/mK]
-- (HRN EN ISO 14683). Slab / Suspended mark the details offered for ground losses.
CREATE TABLE IF NOT EXISTS ToplinskiMostovi (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdZone INTEGER DEFAULT 0,
    l REAL DEFAULT 0,
    EnumPs INTEGER DEFAULT 1,
    IdTipoviVeze INTEGER DEFAULT 0,
    IdToplinskiMostoviSlike INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS TipoviVeze (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Naziv TEXT DEFAULT ''
);
INSERT INTO TipoviVeze (Id, Naziv) VALUES
    (1, 'Kutovi'),
    (2, 'Balkoni'),
    (3, 'Krovovi'),
    (4, 'Podovi na tlu'),
    (5, 'Prozori i vrata');

CREATE TABLE IF NOT EXISTS ToplinskiMostoviSlike (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Naziv TEXT DEFAULT '',
    IdTipoviVeze INTEGER DEFAULT 0,
    Psie REAL DEFAULT 0,
    Psii REAL DEFAULT 0,
    Psioi REAL DEFAULT 0,
    OpisSlike TEXT DEFAULT '',
    Path TEXT DEFAULT '',
    Slab INTEGER DEFAULT 0,
    Suspended INTEGER DEFAULT 0
);
INSERT INTO ToplinskiMostoviSlike (Id, Naziv, IdTipoviVeze, Psie, Psii, Psioi, OpisSlike, Path, Slab, Suspended) VALUES
    (1, 'C1', 1, -0.05, 0.15, 0.15, 'Vanjski kut zida', 'C1.png', 0, 0),
    (2, 'C5', 1, 0.15, -0.10, -0.10, 'Unutarnji kut zida', 'C5.png', 0, 0),
    (3, 'B1', 2, 0.95, 1.00, 0.95, 'Konzolni balkon bez prekida izolacije', 'B1.png', 0, 0),
    (4, 'R1', 3, 0.55, 0.75, 0.75, 'Spoj ravnog krova i vanjskog zida', 'R1.png', 0, 0),
    (5, 'GF1', 4, 0.65, 0.80, 0.80, 'Spoj poda na tlu i vanjskog zida', 'GF1.png', 1, 1),
    (6, 'GF5', 4, 0.45, 0.60, 0.60, 'Spoj poda na tlu i vanjskog zida s rubnom izolacijom', 'GF5.png', 1, 1),
    (7, 'W8', 5, 0.00, 0.00, 0.00, 'Prozor u ravnini izolacije', 'W8.png', 0, 0);
