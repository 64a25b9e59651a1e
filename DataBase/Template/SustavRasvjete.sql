-- SustavRasvjete: lighting (Proracuni.SustaviRasvjete) and photovoltaic systems
-- (Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi).
-- Column names are the [DataBase(true)] properties of the classes that read and write each table;
-- their catalogues (control modes, factors, module kinds) are built in code.

CREATE TABLE IF NOT EXISTS V3_Rasvjete (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Naziv TEXT,
    IdZona INTEGER,
    A REAL,
    IdLENI INTEGER
);

CREATE TABLE IF NOT EXISTS V3_LENI (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IdOpremljenost INTEGER,
    IdOdredivanje_F_A_faktora INTEGER,
    IdTipZgrade INTEGER,
    IdTipProstorije INTEGER,
    SlozenaMetoda INTEGER,
    IdDetekcijaPrisutnostiOdsutnosti INTEGER,
    IdKontrolaRadaRasvjete INTEGER,
    IdNacinRadaRegulacije INTEGER,
    KorisnickiUnos_P_n INTEGER,
    P_n REAL,
    Izracun_F_C INTEGER,
    IdCTE INTEGER,
    MF REAL,
    Izracun_F_O INTEGER,
    Izracun_F_D INTEGER,
    IdF_D_S_Faktor INTEGER,
    KorisnickiUnos_t_D INTEGER,
    T_D REAL,
    KorisnickiUnos_t_N INTEGER,
    T_N REAL,
    KorisnickiUnos_P_pc INTEGER,
    P_pc REAL,
    KorisnickiUnos_P_em INTEGER,
    P_em REAL,
    T_e REAL,
    Vrijednost REAL
);

CREATE TABLE IF NOT EXISTS V3_FotonaponskiSustavi (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Naziv TEXT,
    IdZona INTEGER,
    A REAL,
    IdVrstaPVModula INTEGER,
    IdNacinUgradnjePVModula INTEGER,
    KorisnickiUnos_P_pk INTEGER,
    K_pk REAL,
    P_pk REAL,
    IdFaktorFTilt INTEGER
);
