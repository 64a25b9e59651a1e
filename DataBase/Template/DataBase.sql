-- Tables that the foundation reads (Projekt, Zone, Environment, ...).
-- Columns follow the [DataBase] properties of the classes that read and write the rows
-- (ManageDB.CreateSQLInsert/InitializeObject map a property to the column of its name):
-- Projekt: Proracuni/ProjectNew logNewProject and logOpciPodaci; Zone: Proracuni/Zone Zona;
-- Orijentacije: DataBase.Shared.Orijentacija; Environment: ManageDB.

-- The template's version and whether the user changed the template (ManageDB.getTemplateVersion,
-- getFileVersion, Get/SetKorisnickaPromjena).
CREATE TABLE IF NOT EXISTS Environment (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    VerzijaBaze TEXT,
    KorisnickaPromjena INTEGER DEFAULT 0
);
INSERT INTO Environment (VerzijaBaze, KorisnickaPromjena) VALUES ('1.0.0.0', 0);

-- One row per project (ManageDB.CreateNewProject inserts it, GetProjectName/GetProjectID/
-- GetProjectData read it, joined with VrsteProjekta on IdVrsteProjekta).
CREATE TABLE IF NOT EXISTS Projekt (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Datum TEXT DEFAULT CURRENT_DATE,
    DatumIzmjene TEXT DEFAULT CURRENT_DATE,
    NazivProjekta TEXT DEFAULT '',
    IspisProjekta TEXT,
    IspisProjektaEC TEXT,
    IspisProjektaTT TEXT,
    IdVrsteProjekta INTEGER DEFAULT 0,
    IdVrsteObjekta INTEGER DEFAULT 0,
    IdGradovi INTEGER DEFAULT 0,
    MogucStariProracunSolarnihDobitaka INTEGER DEFAULT 0,
    MogucStariProracunVentilacije INTEGER DEFAULT 0,
    Gradjevina TEXT DEFAULT '',
    MjestoGradnje TEXT DEFAULT '',
    Adresa TEXT DEFAULT '',
    GodinaGradnje INTEGER DEFAULT 0,
    GodinaZadnjeRekostrukcije INTEGER DEFAULT 0,
    OznakaProjekta TEXT DEFAULT '',
    Investitor TEXT DEFAULT '',
    Izvodjac TEXT DEFAULT '',
    NaruciteljEnCertifikata TEXT DEFAULT '',
    AdresaNaruciteljaEnCertifikata TEXT DEFAULT '',
    GlavniProjektant TEXT DEFAULT '',
    ProjektantElaborata TEXT DEFAULT '',
    ProjektantskaTvrtka TEXT DEFAULT '',
    Izradio TEXT DEFAULT '',
    Napomena TEXT DEFAULT ''
);

-- The project's zones (Proracuni/Zone Zona; ManageDB's update steps read Af, VecaBrutoPodnaPovrsina).
CREATE TABLE IF NOT EXISTS Zone (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    NazivZone TEXT DEFAULT '',
    UlicaIKucniBroj TEXT DEFAULT '',
    PostanskiBroj TEXT DEFAULT '',
    Mjesto TEXT DEFAULT '',
    KatastarskaCestica TEXT DEFAULT '',
    KatastarskaOpcina TEXT DEFAULT '',
    NovaZgrada INTEGER,
    Rekonstrukcija INTEGER DEFAULT 0,
    RekonstrukcijaViseOd50 INTEGER DEFAULT 0,
    IdVrsteZona INTEGER DEFAULT 2,
    ZgradaSJednimStanom INTEGER DEFAULT 0,
    ZgradaNulteEnergije INTEGER DEFAULT 0,
    IdNamjeneZgrade INTEGER,
    ObujamGrijanogProstora REAL DEFAULT 0,
    Af REAL DEFAULT 0,
    VecaBrutoPodnaPovrsina REAL DEFAULT 0,
    Ti REAL DEFAULT 20,
    Ti_C REAL DEFAULT 22,
    IdVrsteObjektaTemperature INTEGER,
    Fi_i REAL DEFAULT 50,
    IdVremenaRada INTEGER,
    ZonaPeriodKoristenja TEXT DEFAULT '',
    ZonaV_A REAL DEFAULT 0,
    ZonaPeriodKoristenjaH TEXT DEFAULT '',
    ZonaD_use_tj REAL DEFAULT 0,
    IdNaciniGrijanja INTEGER DEFAULT 2,
    IdNaciniGrijanjaPTV INTEGER DEFAULT 1,
    IdNaciniHladjenja INTEGER DEFAULT 2,
    KorisnickiUnos_R_ren INTEGER DEFAULT 0,
    Zona_R_ren_1 REAL DEFAULT 0,
    Zona_R_ren_2 REAL DEFAULT 0,
    AutoMasivnost INTEGER,
    IdTipoviPregradnihZidova INTEGER,
    OznakaCertifikata TEXT DEFAULT '',
    IdNaselje INTEGER DEFAULT 0,
    CertifikatIspisPrijedlozi INTEGER,
    CertifikatIspisNorme INTEGER,
    VrstaToplinskiMostovi INTEGER DEFAULT 0
);

-- The eight orientations; Orijentacija.NazivEngShort gives E, W, N, S, NE, NW, SE, SW for Id 1..8.
CREATE TABLE IF NOT EXISTS Orijentacije (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Naziv TEXT DEFAULT ''
);
INSERT INTO Orijentacije (Id, Naziv) VALUES
    (1, 'Istok'),
    (2, 'Zapad'),
    (3, 'Sjever'),
    (4, 'Jug'),
    (5, 'Sjeveroistok'),
    (6, 'Sjeverozapad'),
    (7, 'Jugoistok'),
    (8, 'Jugozapad');

-- The project's data tables (empty in the template, filled by the project's collections), which
-- ManageDB.UpdateOneProject carries from an older project into a fresh copy of the template.
CREATE TABLE IF NOT EXISTS MetaUpdateTablice (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    NazivTablice TEXT
);
INSERT INTO MetaUpdateTablice (NazivTablice) VALUES
    ('DobiciMjesecniKoeficijenti'),
    ('Etaze'),
    ('GradjevniDijelovi'),
    ('GraniceIzmedjuZona'),
    ('GraniceSucelja'),
    ('GranicniGradjevniDijelovi'),
    ('GranicniOtvori'),
    ('GubiciSusjedni'),
    ('GubiciTlo'),
    ('HeterogeniSlojevi'),
    ('KoseIzolacije'),
    ('NegrijaniGubici'),
    ('Otvori'),
    ('PojedinacneProzirnePovrsine'),
    ('PostavkeZona'),
    ('PotrebneEnergije'),
    ('PregradniZidGradjevniDijelovi'),
    ('PregradniZidOtvori'),
    ('PrimarneEnergije'),
    ('Projekt'),
    ('ProracuniEnergenata'),
    ('Prostorije'),
    ('ProstorijeOtvori'),
    ('RezultatiProracuna'),
    ('Slojevi'),
    ('ToplinskiDobici'),
    ('ToplinskiGubici'),
    ('ToplinskiMostovi'),
    ('TransmisijskiGubici'),
    ('V2_Infiltracije'),
    ('V2_MehanickeVentilacije'),
    ('V2_Prozracivanja'),
    ('V2_Ventilacije'),
    ('V3_ApsorpcijskiGeneratoriHladenja'),
    ('V3_COP'),
    ('V3_Certifikati'),
    ('V3_DaljinskaGrijanja'),
    ('V3_DioniceCjevovoda'),
    ('V3_DioniceCjevovodaPTV'),
    ('V3_DizaliceTopline'),
    ('V3_ElektricniGeneratoriHladenja'),
    ('V3_ElektricniProtocniZagrijaciVode'),
    ('V3_FotonaponskiSustavi'),
    ('V3_GrijanjePodsustaviPredaje'),
    ('V3_GrijanjePodsustaviProizvodnje'),
    ('V3_GrijanjePodsustaviRazvoda'),
    ('V3_HladenjePodsustaviPredaje'),
    ('V3_HladenjePodsustaviProizvodnje'),
    ('V3_HladenjePodsustaviRazvoda'),
    ('V3_KarakteristikeDT'),
    ('V3_Klimakomore'),
    ('V3_KogeneracijaPostoci'),
    ('V3_Kogeneracije'),
    ('V3_Kotlovi'),
    ('V3_LENI'),
    ('V3_PlinskiGeneratoriHladenja'),
    ('V3_PodsustavPredajeGViK'),
    ('V3_PodsustaviProizvodnjePTV'),
    ('V3_PodsustaviRazvodaPTV'),
    ('V3_PodsustaviRazvodaZraka'),
    ('V3_PodsustaviSpremnika'),
    ('V3_PotrebneEnergijePTV'),
    ('V3_PrimarneCirkulacije'),
    ('V3_Rasvjete'),
    ('V3_RazrediTemperaturnihPodataka'),
    ('V3_SolarniSustavi'),
    ('V3_SustaviGrijanja'),
    ('V3_SustaviHladenja'),
    ('V3_SustaviPripremePTV'),
    ('V3_TermotehnickiCertifikati'),
    ('V3_TermotehnickiSustavi'),
    ('V3_ToplinskePodstanice'),
    ('V3_UcinciDizaliceTopline'),
    ('Zone');
