-- Energy need (PotrebnaEnergija, Proracuni/PotrebnaEnergija with PTV): the tables their classes read
-- and write, and the catalogue rows the jobs need.
CREATE TABLE IF NOT EXISTS PotrebneEnergije (
    Id INTEGER PRIMARY KEY,
    IdZone INTEGER DEFAULT 0
);
CREATE TABLE IF NOT EXISTS V3_PotrebneEnergijePTV (
    Id INTEGER PRIMARY KEY,
    IdZone INTEGER DEFAULT 0,
    IdTipoviZgrade INTEGER DEFAULT 1,
    Theta_W_del REAL DEFAULT 60,
    Theta_W_0 REAL DEFAULT 13.5,
    IdZagrijavanjeVodeTipovi INTEGER DEFAULT 1,
    IdZagrijavanjeVodeVrste INTEGER DEFAULT 0,
    KorisnickiUnosVWfday INTEGER DEFAULT 0,
    V_W_f_day REAL DEFAULT 0,
    F REAL DEFAULT 0
);
-- Catalogue: kinds of use for hot water in non-residential zones; Volumen is the daily volume
-- [l/unit/day], F names the unit; PotrebeUkljucene = 0 means Volumen is already the whole daily
-- volume (f = 1); ImaPodvrstu = 1 takes the volume from ZagrijavanjeVodeVrste.
CREATE TABLE IF NOT EXISTS ZagrijavanjeVodeTipovi (
    Id INTEGER PRIMARY KEY,
    Tip TEXT DEFAULT '',
    ImaPodvrstu INTEGER DEFAULT 0,
    Zadana INTEGER DEFAULT 0,
    Volumen REAL DEFAULT 0,
    PotrebeUkljucene INTEGER DEFAULT 1,
    KorisnaPovrsina INTEGER DEFAULT 0,
    F TEXT DEFAULT ''
);
INSERT OR IGNORE INTO ZagrijavanjeVodeTipovi (Id, Tip, ImaPodvrstu, Zadana, Volumen, PotrebeUkljucene, KorisnaPovrsina, F) VALUES
    (1, 'Uredske zgrade', 0, 1, 10, 1, 0, 'Broj zaposlenih'),
    (2, 'Hoteli', 1, 0, 0, 1, 0, 'Broj kreveta'),
    (3, 'Bolnice', 0, 0, 56, 1, 0, 'Broj kreveta'),
    (4, 'Škole', 0, 0, 5, 1, 0, 'Broj učenika'),
    (5, 'Restorani', 0, 0, 10, 1, 0, 'Broj obroka'),
    (6, 'Ukupna dnevna potrošnja', 0, 0, 100, 0, 0, 'Ukupno');
CREATE TABLE IF NOT EXISTS ZagrijavanjeVodeVrste (
    Id INTEGER PRIMARY KEY,
    Vrsta TEXT DEFAULT '',
    Volumen REAL DEFAULT 0,
    IdZagrijavanjeVodeTipovi INTEGER DEFAULT 0,
    Zadana INTEGER DEFAULT 0
);
INSERT OR IGNORE INTO ZagrijavanjeVodeVrste (Id, Vrsta, Volumen, IdZagrijavanjeVodeTipovi, Zadana) VALUES
    (1, 'Hotel s 1 zvjezdicom', 56, 2, 0),
    (2, 'Hotel s 2 zvjezdice', 70, 2, 0),
    (3, 'Hotel s 3 zvjezdice', 98, 2, 1),
    (4, 'Hotel s 4 i više zvjezdica', 140, 2, 0);
