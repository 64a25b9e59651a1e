/*
 * Builds an object tree for one energy certificate from the active certificate and the facade
 * data, then serializes it with XmlSerializer into an indented UTF-8 XML file. GenerateXML is the
 * entry point. It prepares the folder and loads the active certificate into a static field, and
 * only then runs the builder chain, which reads that field throughout. The builders work from the
 * bottom up: each list method creates its children first and hands them to a constructor-like
 * method, and the chain ends in a root that holds one survey. Records are linked by fixed string
 * ids, and decimal commas become points through ZamjeniZarez.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using Proracuni.Certifikat;
using Proracuni.NSCertifikat;
using Proracuni.ProjectNew;

namespace Proracuni.XMLExport3
{
    /// <summary>
    /// Every member of this class is static, including the constants, the certificate field and all
    /// builder methods. It is therefore used as XmlGenerator.GenerateXML(path) without creating an
    /// instance, and all calls share the same certificate field.
    /// </summary>
    public class XmlGenerator
    {
        // test podatci
        const string TEST_STRING = "test_STRING";
        const string TEST_INT = "test_INT";
        const string TEST_ID = "1";
        const string TEST_FLOAT = "test_FLOAT";

        /// <summary>
        /// Only GenerateXML assigns this field. The builder methods dereference it, and usually its
        /// TermotehnickiCertifikat member, with no null check. Calling a builder before GenerateXML
        /// has stored a non-null certificate would throw a NullReferenceException rather than
        /// produce an empty record.
        /// </summary>
        private static ECertifikat aktivniCertifikat;
        
        /// <summary>
        /// Writes the active certificate to the given path and returns false if there is no active
        /// certificate or if serialization throws. The return value is the only error signal,
        /// because the exception itself is swallowed. The directory is created before the
        /// certificate is checked, so a failed export can still leave a new empty folder behind.
        /// </summary>
        public static bool GenerateXML(string path)
        {
            // The flag starts as success. Only two places turn it to false: the
            // missing-certificate branch and the catch block. If the code reaches the end of the
            // else branch without an exception, the flag stays true.
            bool izvozIspravan = true;

            //priprema direktorija ukoliko je potrebno
            string dirPath = System.IO.Path.GetDirectoryName(path);
            
            // GetDirectoryName returns an empty string for a bare file name. Whether
            // Directory.Exists and CreateDirectory accept that depends on the path the caller
            // passes, so callers should pass a full path.
            if (!Directory.Exists(dirPath))
            {
                // CreateDirectory also creates any missing parent folders. A target several levels
                // below an existing folder is therefore prepared in one call.
                System.IO.Directory.CreateDirectory(dirPath);
            }

            // The certificate is kept in a static field that every builder method below reads.
            // Each export overwrites it, so two exports must not run at the same time.
            aktivniCertifikat = ECertifikat_Collection.Instance.GetAktivCertifikat();

            // When the certificate is null, the code neither builds nor writes anything, so no
            // file at path is created or overwritten. When it exists, the builder chain runs
            // before the try block. An exception there, for example ZamjeniZarez called on a null
            // string, leaves GenerateXML as an exception and does not come back as false.
            if (aktivniCertifikat == null)
            {
                izvozIspravan = false;
            }
            else
            {
                // pokusaj upisivanja svih energetskih certifikata
                ZgradaDioZgrade zdz = DohvatiPodatkeEnergetskogCertifikata();


                // serijaliziranje svih podataka iz objekata u XML
                try
                {
                    // NewLineHandling.Entitize writes line breaks inside text values as character
                    // references, so multi-line free text survives a reader that normalizes
                    // whitespace. NewLineOnAttributes puts each attribute on its own line, and
                    // with Indent the output is laid out for reading.
                    XmlWriter writer = XmlWriter.Create(path, new XmlWriterSettings()
                    {
                        NewLineHandling = NewLineHandling.Entitize,
                        Indent = true,
                        IndentChars = "   ",
                        NewLineChars = "\r\n",
                        Encoding = Encoding.UTF8,
                        NewLineOnAttributes = true
                    });

                    // The serializer reads the element names and their order from the attributes
                    // on ZgradaDioZgrade and its member types. Renaming a property there changes
                    // the XML that is submitted.
                    XmlSerializer serializer = new XmlSerializer(typeof(ZgradaDioZgrade));
                    // Serialize walks the whole tree of zdz using the layout taken from
                    // ZgradaDioZgrade and the types it holds. An exception here, or from
                    // XmlWriter.Create above, lands in the catch below. A path that cannot be
                    // opened for writing therefore also yields false and not an exception.
                    serializer.Serialize(writer, zdz);
                    // Close flushes the buffered output. If Serialize throws, this line is skipped
                    // and the writer stays open until it is finalized.
                    writer.Close();

                }
                catch
                {
                    // Any failure while serializing is reported only as false. The partly written
                    // file is left on disk.
                    izvozIspravan = false;
                }
            }
            
            // True means the file was written and the writer closed without an exception. False
            // covers both a missing active certificate and a failed write, and the result alone
            // does not tell the two apart.
            return izvozIspravan;
        }

        /// <summary>
        /// Builds the survey list first, because the root element takes it as a finished list.
        /// </summary>
        private static ZgradaDioZgrade DohvatiPodatkeEnergetskogCertifikata()
        {
            // This single call builds every child section in turn, and each of them reads
            // aktivniCertifikat or the facade data. It is the step where a null source string or a
            // missing sub-object of the certificate surfaces as an exception.
            List<EnergetskiPregled> epr = StvoriEnergetskiPregledList();

            // The root wraps the one-survey list. The tree returned from here is exactly what
            // GenerateXML hands to the serializer.
            return StvoriGradjevniDioZgrade(epr);
        }

        /// <summary>
        /// The root element always has id "1". The survey records below point back to it through
        /// zgradaDioZgradeId "1", so the two values have to stay equal.
        /// </summary>
        private static ZgradaDioZgrade StvoriGradjevniDioZgrade(List<EnergetskiPregled> epr)
        {
            // vrstaZgradeId is produced by ToString on IdVrstaZgrade, so its text is whatever that
            // member's type writes out. The address and the cadastral fields are copied as text
            // without comma replacement, because they are not numeric values.
            return new ZgradaDioZgrade()
            {
                id = "1",
                //enumVrstaZgradeId CertGradjDio_vrstaZgradeId
                vrstaZgradeId = aktivniCertifikat.IdVrstaZgrade.ToString(),
                //string CertGradjDio_adresa
                adresa = aktivniCertifikat.strUlicaIKucniBroj,
                //string CertGradjDio_naseljeId
                naseljeId = aktivniCertifikat.strNaseljeId,
                //string CertGradjDio_katOpc
                katastarskaOpcina = aktivniCertifikat.strKatastarskaOpcina,
                //string CertGrajdDio_katCestica
                katastarskaCestica = aktivniCertifikat.strKatastarskaCestica,
                EnergetskiPregled = epr

            };
        }

        /// <summary>
        /// Always returns exactly one survey. Every child section is built before the survey that
        /// holds them, and each of them points to survey id "1".
        /// </summary>
        private static List<EnergetskiPregled> StvoriEnergetskiPregledList()
        {
            // Capacity 2 only reserves space. Exactly one survey is added below, so the list
            // always ends with one element.
            List<EnergetskiPregled> lstEnergPregled = new List<EnergetskiPregled>(2);

            //EP_ProracunskiParametri
            List<EP_ProracunskiParametri> prpa = StvoriProracunskeParametreList();

            //EP_PodaciOZgradiDijeluZgrade
            List<EP_PodaciOZgradiDijeluZgrade> poz = StvoriPodatkeOZgradiDijeluZgradeList();

            //EP_ObnovljiIzvoriEnergije
            List<EP_ObnovljiIzvoriEnergije> oie = StvoriObnovljiIzvoriEnergijeList();

            //EP_EnergetskiRazredZgrade
            List<EP_EnergetskiRazredZgrade> erz = StvoriEnergetskiRazredZgradeList();

            //EP_EnergetskePotrebe
            List<EP_EnergetskePotrebe> epo = StvoriEnergetskePotrebeList();

            //EP_KonstrukcijskiDioZgradeZid
            List<GradjevinskiDijeloviZgradeZid> gdzzList = StvoriEnergetskiPregledKonstrukcijskiDijeloviZgradeZidList();

            //EP_KonstrukcijskiDioZgradeOstakljenje
            List<GradjevinskiDijeloviZgradeOstakljenje> gdzoList = StvoriGradjevinskiDijeloviZgradeOstakljenjeList();
            

            //EP_TermotehnickiSustavZgrade
            List<EP_TermotehnickiSustavZgrade> tszList = StvoriEP_TermotehnickiSustavZgradeList();

            // The arguments go in the order of the StvoriEnergetskiPregled parameters. Several of
            // them are lists of the same shape, so the compiler would not catch two swapped lists
            // of the same type.
            EnergetskiPregled epregled = StvoriEnergetskiPregled(prpa, poz, oie, erz, epo, gdzzList, gdzoList, tszList);
            // The survey is added only after every child list has been built and assigned. An
            // exception in any child builder leaves this list unreturned.
            lstEnergPregled.Add(epregled);

            return lstEnergPregled;
        }

        /// <summary>
        /// Assembles the survey from the eight prepared lists and adds three scalar values read
        /// here: the transmission coefficient with its comma replaced, and two airflow codes chosen
        /// by the Odredi methods. The lists are assigned by reference. Any change made to them
        /// after this call would appear in the serialized output.
        /// </summary>
        private static EnergetskiPregled StvoriEnergetskiPregled(List<EP_ProracunskiParametri> prpa,
                                                                    List<EP_PodaciOZgradiDijeluZgrade> poz,
                                                                    List<EP_ObnovljiIzvoriEnergije> oie,
                                                                    List<EP_EnergetskiRazredZgrade> erz,
                                                                    List<EP_EnergetskePotrebe> epo,
                                                                    List<GradjevinskiDijeloviZgradeZid> gdzzList,
                                                                    List<GradjevinskiDijeloviZgradeOstakljenje> gdzoList,
                                                                    List<EP_TermotehnickiSustavZgrade> tszList)
        {
            // The ids are fixed at "1". The child records use "1" as energetskiPregledId to refer
            // to this survey.
            return new EnergetskiPregled()
            {
                id = "1",
                zgradaDioZgradeId = "1",
                //string EP_koeficijentTransHladjGub
                koeficijentTransmisijskogToplinskogGubitka = ZamjeniZarez(aktivniCertifikat.strH_tr_ajd),
                //enumProtokZrakaSUredjajemZaPrisilnuVentilaciju CertEP_provjereneVrijednosti_izmjProt_sMeh Da = 1, Ne = 2, NePotrebno = 3
                izmjereniProtokZrakaSUredjajemZaPrisilnuVentilacijuId = OdrediIzmjereniProtokSaUredjajemMehanicke(aktivniCertifikat.TermotehnickiCertifikat),
                //enumProtokZrakaZrakaBezUredjajaZaVentilaciju CertEP_provjereneVrijednosti_izmjProt_bezMeh Da = 1, Ne = 2, NePotrebno = 3
                izmjereniProtokZrakaZrakaBezUredjajaZaVentilacijuId = OdrediIzmjereniProtokBezUredjajaMehanicke(aktivniCertifikat.TermotehnickiCertifikat),

                //EP_KonstrukcijskiDioZgradeZid
                GradjevinskiDijeloviZgradeZid = gdzzList,

                //EP_KonstrukcijskiDioZgradeOstakljenje
                GradjevinskiDijeloviZgradeOstakljenje = gdzoList,

                //EP_EnergetskePotrebe
                EP_EnergetskePotrebe = epo, // CertEP_ENEPOT_b
                
                //EP_EnergetskiRazredZgrade
                EP_EnergetskiRazredZgrade = erz,

                //EP_ObnovljiIzvoriEnergije
                EP_ObnovljiIzvoriEnergije = oie,

                //EP_PodaciOZgradiDijeluZgrade
                EP_PodaciOZgradiDijeluZgrade = poz, // CertEP_PodOgraduZgradi_a

                //EP_ProracunskiParametri
                EP_ProracunskiParametri = prpa, // CertEP_PRP_a

                // EP_TermotehnickiSustavZgrade
                EP_TermotehnickiSustavZgrade = tszList
            };
        }

        /// <summary>
        /// Maps the measured-airflow check boxes to the code: "1" when Da is ticked, "2" when Ne is
        /// ticked, and "3" when neither is ticked. If both are ticked, Da is checked first and
        /// wins.
        /// </summary>
        private static string OdrediIzmjereniProtokSaUredjajemMehanicke(TermotehnickiCertifikat termotehnickiCertifikat)
        {
            // The parameter is dereferenced directly. A certificate without a
            // TermotehnickiCertifikat object throws here instead of falling through to "3".
            string izmjereniProtok;
            // Example: Da false and Ne true gives "2". Da true gives "1" whatever Ne holds,
            // because the else-if never reaches the second test.
            if (termotehnickiCertifikat.CheckDaIzmjerenProtokSaMeh)
            {
                izmjereniProtok = "1";
            }
            else if (termotehnickiCertifikat.CheckNeIzmjerenProtokSaMeh)
            {
                izmjereniProtok = "2";
            }
            else
            {
                izmjereniProtok = "3";
            }
            return izmjereniProtok;
        }

        /// <summary>
        /// Same mapping as above for airflow without a mechanical device: "1" for Da, "2" for Ne,
        /// "3" otherwise, and Da wins when both are ticked.
        /// </summary>
        private static string OdrediIzmjereniProtokBezUredjajaMehanicke(TermotehnickiCertifikat termotehnickiCertifikat)
        {
            // The Da and Ne boxes are two separate bools, not one choice. The else-if order is
            // what collapses them into a single code, so swapping the two tests would change the
            // result when both are ticked.
            string izmjereniProtok;
            if (termotehnickiCertifikat.CheckDaIzmjerenProtokBezMeh)
            {
                izmjereniProtok = "1";
            }
            else if (termotehnickiCertifikat.CheckNeIzmjerenProtokBezMeh)
            {
                izmjereniProtok = "2";
            }
            else
            {
                izmjereniProtok = "3";
            }
            return izmjereniProtok;
        }

        /// <summary>
        /// Produces a list with exactly one entry. The -1 passed below is not used, because the
        /// record's id is set to "1".
        /// </summary>
        private static List<EP_ProracunskiParametri> StvoriProracunskeParametreList()
        {
            // The list holds one record only. Capacity 2 does not create a second entry.
            List<EP_ProracunskiParametri> eppar = new List<EP_ProracunskiParametri>(2);

            EP_ProracunskiParametri eppP = StvoriProracunskeParametre(-1);
            eppar.Add(eppP);

            // The caller, StvoriEnergetskiPregledList, assigns this one-element list to
            // EP_ProracunskiParametri on the survey.
            return eppar;
        }

        /// <summary>
        /// The int values are written with ToString under the current culture. Whole numbers carry
        /// no separator, so the result does not depend on culture.
        /// </summary>
        private static EP_ProracunskiParametri StvoriProracunskeParametre(int id)
        {
            // Six int values become text through ToString. The zone name is read from
            // aktivniCertifikat.Zona, so a certificate without a Zona object throws at this point.
            // energetskiPregledId "1" ties the record to the single survey. Example: a Theta_int_H
            // of 20 is written as "20".
            return new EP_ProracunskiParametri
            {
                id = "1",
                // enumInt unutarnjaProracunskaTempUSezoniGrijanja; CertEP_PRP_unutProrTempGrij
                unutarnjaProracunskaTempUSezoniGrijanja = aktivniCertifikat.Theta_int_H.ToString(),

                //enumInt unutarnjaProracunskaTempUSezoniHladjenja; CertEP_PRP_unutProrTempHla
                unutarnjaProracunskaTempUSezoniHladjenja = aktivniCertifikat.Theta_int_C.ToString(),

                // enumInt brojSatiKoristenjaZone; CertEP_PRP_brojSatiKorZone
                brojSatiKoristenjaZone = aktivniCertifikat.T_kor.ToString(),

                // enumInt brojSatiRadaSustavaGrijanja; CertEP_PRP_brojSatiRadSusGrij
                brojSatiRadaSustavaGrijanja = aktivniCertifikat.T_d.ToString(),

                // enumInt brojDanaRadaSustavaGHUTjednu; CertEP_PRP_brojDanaRadSusGTHUtj
                brojDanaRadaSustavaGHUTjednu = aktivniCertifikat.D_use_tj.ToString(),

                // enumInt brojSatiRadaSustavaMehanickeVentilacije; CertEP_PRP_brojSatRadSustMehVent
                brojSatiRadaSustavaMehanickeVentilacije = aktivniCertifikat.Tv_mech.ToString(),

                //string nazivZone; CertEP_PRP_nazivZone
                nazivZone = aktivniCertifikat.Zona.NazivZone,

                //string energetskiPregledId; CertEP_id FK
                energetskiPregledId = "1",
            };
        }

        /// <summary>
        /// Produces exactly one record with the owners, areas and parties involved.
        /// </summary>
        private static List<EP_PodaciOZgradiDijeluZgrade> StvoriPodatkeOZgradiDijeluZgradeList()
        {
            List<EP_PodaciOZgradiDijeluZgrade> epodaciOZgr = new List<EP_PodaciOZgradiDijeluZgrade>(2);

            // As in the other single-record builders, the -1 argument does not reach the output.
            // The record's id is set to "1" inside the called method.
            EP_PodaciOZgradiDijeluZgrade epoz = StvoriPodatkeOZgradiDijeluZgrade(-1);
            epodaciOZgr.Add(epoz);

            return epodaciOZgr;
        }
        /// <summary>
        /// Areas, shape factor and temperatures are copied as text with the decimal comma changed
        /// to a point. The names and addresses are copied unchanged.
        /// </summary>
        private static EP_PodaciOZgradiDijeluZgrade StvoriPodatkeOZgradiDijeluZgrade(int id)
        {
            // The record is built field by field instead of with an initializer, so that the two
            // year fields can be set only when their range tests pass. When a test fails, the
            // field keeps whatever value the new object starts with.
            EP_PodaciOZgradiDijeluZgrade epoz = new EP_PodaciOZgradiDijeluZgrade();

                epoz.id = "1";
                // string vlasniciZgrade; CertEP_PODOGRZGR_owners_1
                epoz.vlasniciZgrade = aktivniCertifikat.strInvestitor;

                // float plostinaKorisnePovrsine;  CertEP_PODOGRZGR_plostinaKorisnePovrsine
                epoz.plostinaKorisnePovrsine = ZamjeniZarez(aktivniCertifikat.strPlostinaKorisnePovrsine);

                // float plostinaGradjevinskeBrutoPovrsine; CertEP_PODOGRZGR_plostinaGradBrutoPov
                epoz.plostinaGradjevinskeBrutoPovrsine = ZamjeniZarez(aktivniCertifikat.strPlostinaBrutoPovrsina);

                // float faktorOblika; CertEP_PODOGRZGR_faktorOblika
                epoz.faktorOblika = ZamjeniZarez(aktivniCertifikat.strFaktorOblika);

                // float unutarnjaProjektnaTemp; CertEP_PODOGRZGR_unutProjektTemp
                epoz.unutarnjaProjektnaTemp = ZamjeniZarez(aktivniCertifikat.strUnutarnjaProjektnaTemp);

                // float sredMjesecnaTempVanjskogZrakaNajhladnijegMjeseca; CertEP_PODOGRZGR_sreMjesTemVanZraNaj
                epoz.sredMjesecnaTempVanjskogZrakaNajhladnijegMjeseca = ZamjeniZarez(aktivniCertifikat.strSredMjesecnaTempVanjskogZrakaNajhladnijegMjeseca);

                // string naruciteljCertifikata; CertEP_PODOGRZGR_narucitelj_1
                epoz.naruciteljCertifikata = aktivniCertifikat.strNaruciteljEnCertifikata;

                // string adresaNaruciteljaCertifikata; CertEP_PODOGRZGR_adr_narucitelja_1
                epoz.adresaNaruciteljaCertifikata = aktivniCertifikat.strAdresaNaruciteljaEnCertifikata;

                // string izvodjacRadova; CertEP_PODOGRZGR_izvodjac_1
                epoz.izvodjacRadova = aktivniCertifikat.strIzvodjac;

                // string projektantGlavnogProjekta; CertEP_PODOGRZGR_projekt_3
                epoz.projektantGlavnogProjekta = aktivniCertifikat.strGlavniProjektant;
            
                // string godinaIzgradnje; CertEP_PODOGRZGR_godGradnje_1
                if (logOpciPodaci.Instance.GodinaGradnje >= 100 &&
                    logOpciPodaci.Instance.GodinaGradnje <= 3000)
                {
                    // The range test reads the integer year from logOpciPodaci, but the value
                    // written is the certificate's text year. Both must describe the same building
                    // for the test to decide correctly. Example: GodinaGradnje 1975 passes because
                    // 100 ≤ 1975 ≤ 3000, and strGodinaIzgradnje is copied. A year of 0 fails and
                    // leaves the field unset.
                    epoz.godinaIzgradnje = aktivniCertifikat.strGodinaIzgradnje;
                }

                // string godinaRekonstrukcije; CertEP_PODOGRZGR_godZadRekon_1
                if (logOpciPodaci.Instance.GodinaZadnjeRekostrukcije >= 100 &&
                    logOpciPodaci.Instance.GodinaZadnjeRekostrukcije <= 3000)
                {
                    // Both bounds are inclusive here, so a reconstruction year of 3000 passes. The
                    // heat-source year check further down stops below 3000. Example:
                    // GodinaZadnjeRekostrukcije 2010 passes and strGodinaRekostrukcije is copied
                    // unchanged.
                    epoz.godinaRekonstrukcije = aktivniCertifikat.strGodinaRekostrukcije;
                }
                
                // enumPostojecaRekonstrukcijaUKoristenju novaPostojecaRekonstrukcijaId; CertEP_PODOGRZGR__objekt_nov_ili_post
                epoz.novaPostojecaRekonstrukcijaId = OdrediPostojecaRekonstrukcijaId(aktivniCertifikat);

                // enumSlozenostSustava slozenostSustavaId; CertEP_PODOGRZGR_sustav_e_1
                epoz.slozenostSustavaId = OdrediSlozenostSustava(aktivniCertifikat);
               
            return epoz;
        }
        
        /// <summary>
        /// "1" means new, "2" means existing, "3" means neither box is ticked. New is checked
        /// first, so it wins if both are ticked.
        /// </summary>
        private static string OdrediPostojecaRekonstrukcijaId(ECertifikat aktivniCertifikat)
        {
            // The empty initial value is always overwritten by one of the three branches, so the
            // method never returns an empty string.
            string strPostRekon = "";
            // The parameter has the same name as the static field and hides it inside this method.
            // The only caller passes that field, so both refer to the same certificate here.
            if (aktivniCertifikat.CheckNova)
            {
                strPostRekon = "1";
            }
            else if (aktivniCertifikat.CheckPostojeca)
            {
                strPostRekon = "2";
            }
            else
            {
                strPostRekon = "3";
            }
            return strPostRekon;
        }
        
        /// <summary>
        /// "1" when the simple system is ticked. In every other case the value is "2", including
        /// when nothing is ticked.
        /// </summary>
        private static string OdrediSlozenostSustava(ECertifikat aktivniCertifikat)
        {
            // Both branches assign a value, so the empty initial string is never returned.
            string strSlozenost = "";
            // Only CheckJednostavni is read. Example: CheckJednostavni false yields "2" whatever
            // other boxes on the certificate hold.
            if (aktivniCertifikat.CheckJednostavni)
            {
                strSlozenost = "1";
            }
            else
            {
                strSlozenost = "2";
            }
            return strSlozenost;
        }
        
        /// <summary>
        /// Always one entry, made of four single-value lists built one after another.
        /// </summary>
        private static List<EP_ObnovljiIzvoriEnergije> StvoriObnovljiIzvoriEnergijeList()
        {
            // The four child lists are built in the same order as the parameters of
            // StvoriObnovljiIzvoriEnergije, and each reads the certificate separately. The outer
            // list ends with exactly one entry.
            List<EP_ObnovljiIzvoriEnergije> oie = new List<EP_ObnovljiIzvoriEnergije>();
                        
            // EP_ObnovljiIzvoriEnergijeid
            List<EP_ObnovljiIzvoriEnergijeid> idList = StvoriEP_ObnovljiIzvoriEnergijeIdList();

            // EP_OBN_MS_ObnovljiviIzvoriEnergije
            List<EP_OBN_MS_ObnovljiviIzvoriEnergije> oieList = StvoriEP_OBN_MS_ObnovljiviIzvoriEnergijeList();

            // udioObnovljivihIzvoraEnergijeGrinjeHladjenjeToplaVoda;
            List<udioObnovljivihIzvoraEnergijeGrijanjeHladjenjeToplaVoda> uoieghtv = StvoriUdioObnovljivihIzvoraEnergijeGrijanjeHladjenjeToplaVoda();

            // udioObnovljivihIzvoraEnergijeRadTehnickihSustava;
            List<udioObnovljivihIzvoraEnergijeRadTehnickihSustava> uoirts = StvoriUdioObnovljivihIzvoraEnergijeRadTehnickihSustava();

            // EP_ObnovljiIzvoriEnergije 
            EP_ObnovljiIzvoriEnergije obie = StvoriObnovljiIzvoriEnergije(idList, oieList, uoieghtv, uoirts);
            oie.Add(obie);

            return oie;
        }

        /// <summary>
        /// Stores the four lists as they are. The id list always holds one entry, the source list
        /// may be empty, and the two share lists each hold exactly one value.
        /// </summary>
        private static EP_ObnovljiIzvoriEnergije StvoriObnovljiIzvoriEnergije(List<EP_ObnovljiIzvoriEnergijeid> id,
                                                                            List<EP_OBN_MS_ObnovljiviIzvoriEnergije> oie,
                                                                            List<udioObnovljivihIzvoraEnergijeGrijanjeHladjenjeToplaVoda> uoieghtv,
                                                                            List<udioObnovljivihIzvoraEnergijeRadTehnickihSustava> uoirts)
        {
            return new EP_ObnovljiIzvoriEnergije()
            {
                // string EP_OBN_MS_ObnovljiviIzvoriEnergijeid
                EP_ObnovljiIzvoriEnergijeid = id,

                //string EP_OBN_MS_ObnovljiviIzvoriEnergije
                EP_OBN_MS_ObnovljiviIzvoriEnergije = oie,
                
                //float udioObnovljivihIzvoraEnergijeGrijanjeHladjenjeToplaVoda;
                udioObnovljivihIzvoraEnergijeGrijanjeHladjenjeToplaVoda = uoieghtv,
                
                //float udioObnovljivihIzvoraEnergijeRadTehnickihSustava;
                udioObnovljivihIzvoraEnergijeRadTehnickihSustava = uoirts
            };
        }

        /// <summary>
        /// The renewables section always carries id "1".
        /// </summary>
        private static List<EP_ObnovljiIzvoriEnergijeid> StvoriEP_ObnovljiIzvoriEnergijeIdList()
        {
            List<EP_ObnovljiIzvoriEnergijeid> idList = new List<EP_ObnovljiIzvoriEnergijeid>();
            EP_ObnovljiIzvoriEnergijeid id = new EP_ObnovljiIzvoriEnergijeid();
            id.Value = "1";
            idList.Add(id);
            return idList;
        }

        /// <summary>
        /// Adds one item for each ticked source, in a fixed order with type codes 1 to 5. The item
        /// ids are numbered in sequence over the ticked sources only. For example, if heat pump and
        /// biomass are ticked, the items are id 1 with type 2 and id 2 with type 4. If no box is
        /// ticked, the list is empty.
        /// </summary>
        private static List<EP_OBN_MS_ObnovljiviIzvoriEnergije> StvoriEP_OBN_MS_ObnovljiviIzvoriEnergijeList()
        {
            // Each item is created by the int overload further down, which wraps its values into
            // one-element lists of wrapper objects.
            List<EP_OBN_MS_ObnovljiviIzvoriEnergije> oiepList = new List<EP_OBN_MS_ObnovljiviIzvoriEnergije>();

            // The counter starts at 1 and is post-incremented inside each call. The first ticked
            // box gets id 1, and the counter then holds the next free number for the following
            // box.
            int brojacaZaId = 1;

            if (aktivniCertifikat.TermotehnickiCertifikat.CheckSolarni)
            {
                // CheckSolarni maps to type code 1. Each fixed source passes an empty string as
                // its free-text value, so only the last branch can carry text.
                oiepList.Add(StvoriEP_OBN_MS_ObnovljiviIzvoriEnergije(brojacaZaId++, 1, ""));
            }

            if (aktivniCertifikat.TermotehnickiCertifikat.CheckDizalicaTopline)
            {
                oiepList.Add(StvoriEP_OBN_MS_ObnovljiviIzvoriEnergije(brojacaZaId++, 2, ""));
            }

            if (aktivniCertifikat.TermotehnickiCertifikat.CheckFotonapon)
            {
                oiepList.Add(StvoriEP_OBN_MS_ObnovljiviIzvoriEnergije(brojacaZaId++, 3, ""));
            }

            if (aktivniCertifikat.TermotehnickiCertifikat.CheckBiomasa)
            {
                oiepList.Add(StvoriEP_OBN_MS_ObnovljiviIzvoriEnergije(brojacaZaId++, 4, ""));
            }
            
            // Only the "other" source carries its free-text description. The other sources get an
            // empty string.
            if (aktivniCertifikat.TermotehnickiCertifikat.CheckDrugiObnovljivi)
            {
                // strDrugiObnovljivi is passed on without comma replacement or an empty check. An
                // empty text is written as an empty free-text value.
                string slobodnoTextualnoPolje = aktivniCertifikat.TermotehnickiCertifikat.strDrugiObnovljivi;
                oiepList.Add(StvoriEP_OBN_MS_ObnovljiviIzvoriEnergije(brojacaZaId++, 5, slobodnoTextualnoPolje));
            }

            return oiepList;
        }

        /// <summary>
        /// Each item wraps its id, item id, free text and type in one-element lists, because each
        /// of them is a repeated element in the serialized type. The item id is always "1".
        /// </summary>
        private static EP_OBN_MS_ObnovljiviIzvoriEnergije StvoriEP_OBN_MS_ObnovljiviIzvoriEnergije(int id, int tip, string drugo)
        {
            // Four wrapper objects are created, each holding one Value string. The serialized type
            // expects these wrapper types in its lists rather than plain strings.
            EP_OBN_MS_ObnovljiviIzvoriEnergijeid strId = new EP_OBN_MS_ObnovljiviIzvoriEnergijeid();
            EP_OBN_MS_ObnovljiviIzvoriEnergijeitemId itemId = new EP_OBN_MS_ObnovljiviIzvoriEnergijeitemId();
            EP_OBN_MS_ObnovljiviIzvoriEnergijevrijednostSlobodnogUnosa oieVsu = new EP_OBN_MS_ObnovljiviIzvoriEnergijevrijednostSlobodnogUnosa();
            obnovljiviIzvorEnrgijeId obnovljiviIzvorEnrgijeId = new obnovljiviIzvorEnrgijeId();

            // Example: id 2 and tip 4 give "2" for the id and "4" for the type, while itemId is
            // "1" for every item.
            strId.Value = id.ToString();
            itemId.Value = "1";
            oieVsu.Value = drugo;
            obnovljiviIzvorEnrgijeId.Value = tip.ToString();

            return StvoriEP_OBN_MS_ObnovljiviIzvoriEnergije(strId, itemId, oieVsu, obnovljiviIzvorEnrgijeId);
        }

        /// <summary>
        /// This overload only places each wrapper into its own new one-element list. It adds no
        /// logic and does not check its arguments for null.
        /// </summary>
        private static EP_OBN_MS_ObnovljiviIzvoriEnergije StvoriEP_OBN_MS_ObnovljiviIzvoriEnergije(EP_OBN_MS_ObnovljiviIzvoriEnergijeid strId,
                                                                                                    EP_OBN_MS_ObnovljiviIzvoriEnergijeitemId itemId,
                                                                                                    EP_OBN_MS_ObnovljiviIzvoriEnergijevrijednostSlobodnogUnosa oieVsu,
                                                                                                    obnovljiviIzvorEnrgijeId obnovljiviIzvorEnrgijeId)
        {
            return new EP_OBN_MS_ObnovljiviIzvoriEnergije()
            {
                EP_OBN_MS_ObnovljiviIzvoriEnergijeid = new List<EP_OBN_MS_ObnovljiviIzvoriEnergijeid>() { strId },

                EP_OBN_MS_ObnovljiviIzvoriEnergijeitemId = new List<EP_OBN_MS_ObnovljiviIzvoriEnergijeitemId>() { itemId },

                EP_OBN_MS_ObnovljiviIzvoriEnergijevrijednostSlobodnogUnosa = new List<EP_OBN_MS_ObnovljiviIzvoriEnergijevrijednostSlobodnogUnosa>() { oieVsu },

                obnovljiviIzvorEnrgijeId = new List<obnovljiviIzvorEnrgijeId>() { obnovljiviIzvorEnrgijeId }
            };
        }

        /// <summary>
        /// A single value with the decimal comma changed to a point.
        /// </summary>
        private static List<udioObnovljivihIzvoraEnergijeGrijanjeHladjenjeToplaVoda> StvoriUdioObnovljivihIzvoraEnergijeGrijanjeHladjenjeToplaVoda()
        {
            // Produces exactly one share value. An empty strUdioObnovljivihTermo stays empty here,
            // because the one-argument ZamjeniZarez does not substitute "0". Example: "12,5"
            // becomes "12.5".
            List<udioObnovljivihIzvoraEnergijeGrijanjeHladjenjeToplaVoda> lst = new List<udioObnovljivihIzvoraEnergijeGrijanjeHladjenjeToplaVoda>();
            udioObnovljivihIzvoraEnergijeGrijanjeHladjenjeToplaVoda uoig = new udioObnovljivihIzvoraEnergijeGrijanjeHladjenjeToplaVoda();
            uoig.Value = ZamjeniZarez(aktivniCertifikat.strUdioObnovljivihTermo);
            lst.Add(uoig);
            return lst;
        }
        /// <summary>
        /// Same pattern as the method above, for the share used by the technical systems, read from
        /// strUdioObnovljivihTehno. Example: "35,2" becomes "35.2", and a null source throws inside
        /// ZamjeniZarez.
        /// </summary>
        private static List<udioObnovljivihIzvoraEnergijeRadTehnickihSustava> StvoriUdioObnovljivihIzvoraEnergijeRadTehnickihSustava()
        {
            List<udioObnovljivihIzvoraEnergijeRadTehnickihSustava> lst = new List<udioObnovljivihIzvoraEnergijeRadTehnickihSustava>();
            udioObnovljivihIzvoraEnergijeRadTehnickihSustava uoirts = new udioObnovljivihIzvoraEnergijeRadTehnickihSustava();
            uoirts.Value = ZamjeniZarez(aktivniCertifikat.strUdioObnovljivihTehno);
            lst.Add(uoirts);
            return lst;
        }
      
        /// <summary>
        /// Builds the one-entry energy class list. The -1 argument is not read by
        /// StvoriEnergetskiRazredZgrade, which sets id "1" itself.
        /// </summary>
        private static List<EP_EnergetskiRazredZgrade> StvoriEnergetskiRazredZgradeList()
        {
            List<EP_EnergetskiRazredZgrade> lst = new List<EP_EnergetskiRazredZgrade>(2);

            EP_EnergetskiRazredZgrade erz = StvoriEnergetskiRazredZgrade(-1);
            lst.Add(erz);

            return lst;
        }

        /// <summary>
        /// The decimal comma in each energy figure is changed to a point. The class id and the
        /// heating class id are copied unchanged.
        /// </summary>
        private static EP_EnergetskiRazredZgrade StvoriEnergetskiRazredZgrade(int id)
        {
            // klimatskoPodrucjeId is the only value computed here. The two class ids are copied as
            // they are, and each numeric field maps to one certificate string. Example: strEprimS
            // "120,4" is written as "120.4".
            return new EP_EnergetskiRazredZgrade
            {
                id = "1",

                //enumEnergCertPrikazRezultata klimatskoPodrucjeId;
                klimatskoPodrucjeId = OdrediKlimatskoPodrucjeId(aktivniCertifikat),

                //string string energetskiRazredId;
                energetskiRazredId = aktivniCertifikat.strEnergetskiRazredId,
             
                // string energetskiRazredId_SpecGodisPotrebaGrijanje;
                energetskiRazredId_SpecGodisPotrebaGrijanje = aktivniCertifikat.energetskiRazredId_SpecGodisPotrebaGrijanje,

                // float specGodPotrebnaToplinskaEnergijaZaGrijanje; // CertEP_EK_lTZG_SpecifGodPotrebnaTplEnerg_1
                specGodPotrebnaToplinskaEnergijaZaGrijanje = ZamjeniZarez(aktivniCertifikat.strQ_H_nd),

                // float specGodPrimarnaEnergija; //  CertEP_EK_lTZG_SpecGodPrimEnergija
                specGodPrimarnaEnergija = ZamjeniZarez(aktivniCertifikat.strEprimS),

                // float specGodIsporucenaEnergija; //CertEP_EK_lTZG_SpecGodIstoporIZgrijanjeEnerg
                specGodIsporucenaEnergija = ZamjeniZarez(aktivniCertifikat.strEdelS),

                // float specGodEmisijaCO2; //CertEP_EK_lTZG_SpecGodEmisijCO2
                specGodEmisijaCO2 = ZamjeniZarez(aktivniCertifikat.strCO2S_Ref)
            };
        }

        /// <summary>
        /// "1" when the coastal box is ticked. In every other case the value is "2".
        /// </summary>
        private static string OdrediKlimatskoPodrucjeId(ECertifikat aktivniCertifikat)
        {
            // Both branches assign a value, so the empty initial string is never returned.
            string strKlMaPo = "";
            // Only CheckPrimorska is read. Example: CheckPrimorska false gives "2" whatever else
            // is ticked on the certificate.
            if (aktivniCertifikat.CheckPrimorska)
            {
                strKlMaPo = "1";
            }
            else
            {
                strKlMaPo = "2";
            }
            return strKlMaPo;
        }

        private static List<EP_EnergetskePotrebe> StvoriEnergetskePotrebeList()
        {
            List<EP_EnergetskePotrebe> lst = new List<EP_EnergetskePotrebe>(2);

                // The -1 argument is ignored, since the record sets its own id "1". The list ends
                // with exactly one entry.
                EP_EnergetskePotrebe epoz = StvoriEnergetskePotrebe(-1);
                lst.Add(epoz);

            return lst;
        }

        /// <summary>
        /// Each Da/Ne flag is written as "1" for ticked and "0" otherwise. The numeric figures are
        /// copied with the comma changed to a point, and an empty field is not replaced by "0"
        /// here.
        /// </summary>
        private static EP_EnergetskePotrebe StvoriEnergetskePotrebe(int id)
        {
            // specificnaGodIsporucenaEnergija and specificnaGodPrimEnergija read the same
            // certificate strings, strEdelS and strEprimS, that the energy class record uses. Both
            // sections therefore always show the same figures. Every ZamjeniZarez call here is the
            // one-argument form, so a null source string throws during building.
            return new EP_EnergetskePotrebe
            {
                id = "1",
                //float ukupnaGodPotrebnaToplEnergijaZaGrijanjeZaRefKlimPodatke; CertEP_EK_lEP_UkuGPTEgrejnReferKlimPVPod
                ukupnaGodPotrebnaToplEnergijaZaGrijanjeZaRefKlimPodatke = ZamjeniZarez(aktivniCertifikat.strQHndU),
                //float specificnaGodPotrebnaToplEnergijaZaGrijanjeZaRefKlimPodatke; CertEP_EK_lEP_rzc_spec
                specificnaGodPotrebnaToplEnergijaZaGrijanjeZaRefKlimPodatke = ZamjeniZarez(aktivniCertifikat.strQHndS),
                //float dopustenaGodPotrebnaToplEnergijaZaGrijanjeZaRefKlimPodatke; CertEP_EK_lEP_rzc_spec_dopust
                dopustenaGodPotrebnaToplEnergijaZaGrijanjeZaRefKlimPodatke = ZamjeniZarez(aktivniCertifikat.strQHndD),
                //enumDaNe ispunjenoGrijanjeDaNe; CertEP_EK_lEP_g_ispunjeno
                ispunjenoGrijanjeDaNe = aktivniCertifikat.CheckQHndI ? "1" : "0",
                //float ukupnaGodPotrebnaToplEnergijaZaGrijanjeZaStvarKlimPodatke; CertEP_EK_lEP_UkuGPTEgrejnStvarKlimPVPod
                ukupnaGodPotrebnaToplEnergijaZaGrijanjeZaStvarKlimPodatke = ZamjeniZarez(aktivniCertifikat.strQHndU),
                //float specificnaGodPotrebnaToplEnergijaZaGrijanjeZaStvarKlimPodatke; CertEP_EK_lStEP_rzc_spec
                specificnaGodPotrebnaToplEnergijaZaGrijanjeZaStvarKlimPodatke = ZamjeniZarez(aktivniCertifikat.strQHndS),
                //float ukupnaGodPotrebnaToplEnergijaZaZagrijavanjePotrosneTopleVode; CertEP_EK_lEP_UkuGPTEzaZagrijPotTopVode
                ukupnaGodPotrebnaToplEnergijaZaZagrijavanjePotrosneTopleVode = ZamjeniZarez(aktivniCertifikat.strQWndU),
                //float specificnaGodPotrebnaToplEnergijaZaZagrijavanjePotrosneTopleVode; CertEP_EK_lEP_rzc_spec_pripr_top_vode
                specificnaGodPotrebnaToplEnergijaZaZagrijavanjePotrosneTopleVode = ZamjeniZarez(aktivniCertifikat.strQWndS),
                //float ukupnaGodPotrebnaToplEnergijaZaHladjenjeZaRefKlimPodatke; CertEP_EK_lEP_UkuGPTEhlad_RVKPod
                ukupnaGodPotrebnaToplEnergijaZaHladjenjeZaRefKlimPodatke = ZamjeniZarez(aktivniCertifikat.strQCndU),
                //float specificnaGodPotrebnaToplEnergijaZaHladjenjeZaRefKlimPodatke; CertEP_EK_lEP_rzc_spec_ohlad_Q_C_nd
                specificnaGodPotrebnaToplEnergijaZaHladjenjeZaRefKlimPodatke = ZamjeniZarez(aktivniCertifikat.strQCndS),
                //float dopustenaGodPotrebnaToplEnergijaZaHladjenjeZaRefKlimPodatke; CertEP_EK_lEP_rzc_spec_ohlad_Q_C_nd_dopust
                dopustenaGodPotrebnaToplEnergijaZaHladjenjeZaRefKlimPodatke = ZamjeniZarez(aktivniCertifikat.strQCndD),
                //enumDaNe ispunjenoHladjenjeDaNe; CertEP_EK_lEP_ohlad_Q_C_nd_ispunjeno
                ispunjenoHladjenjeDaNe = aktivniCertifikat.CheckQCndI ? "1" : "0",
                //float ukupnaGodPotrebnaToplEnergijaZaHladjenjeZaStvarKlimPodatke; CertEP_EK_lSP_UkupGodPotrToplEnIHlaStvarKlimPa
                ukupnaGodPotrebnaToplEnergijaZaHladjenjeZaStvarKlimPodatke = ZamjeniZarez(aktivniCertifikat.strQCndU),
                //float specificnaGodPotrebnaToplEnergijaZaHladjenjeZaStvarKlimPodatke; CertEP_EK_lSP_SpecGodPotrebTopEnIHla
                specificnaGodPotrebnaToplEnergijaZaHladjenjeZaStvarKlimPodatke = ZamjeniZarez(aktivniCertifikat.strQCndS),
                //float ukupnaGodPotrebnaToplEnergijaZaVentilacijuZaRefKlimPodatke; CertEP_EK_lEP_UkuGodPotTopEnVenRfKlImPod
                ukupnaGodPotrebnaToplEnergijaZaVentilacijuZaRefKlimPodatke = ZamjeniZarez(aktivniCertifikat.strQVendU_Ref),
                //float specificnaGodPotrebnaToplEnergijaZaVentilacijuZaRefKlimPodatke; CertEP_EK_lEP_Vent_spec_ref
                specificnaGodPotrebnaToplEnergijaZaVentilacijuZaRefKlimPodatke = ZamjeniZarez(aktivniCertifikat.strQVendS_Ref),
                //float ukupnaGodPotrebnaEnergijaZaVentilacijuZaStvarKlimPodatke; CertEP_EK_lVP_UkuGodPotEnVentilSvarKlimPod
                ukupnaGodPotrebnaEnergijaZaVentilacijuZaStvarKlimPodatke = ZamjeniZarez(aktivniCertifikat.strQVendU_Stvarni),
                //float specificnaGodPotrebnaEnergijaZaVentilacijuZaStvarKlimPodatke; CertEP_EK_lVP_SpecGodPotrebTopEnVent
                specificnaGodPotrebnaEnergijaZaVentilacijuZaStvarKlimPodatke = ZamjeniZarez(aktivniCertifikat.strQVendS_Stvarni),
                //float ukupnaGodPotrebnaEnergijaZaRasvjetuZaStvarKlimPodatke; CertEP_EK_lRP_UkupGodPotrebneEnerZaRasvjetu
                ukupnaGodPotrebnaEnergijaZaRasvjetuZaStvarKlimPodatke = ZamjeniZarez(aktivniCertifikat.strE_L_U),
                //float specificnaGodPotrebnaEnergijaZaRasvjetuZaStvarKlimPodatke; CertEP_EK_lRP_SpecGodPotrebEnerZaRasvj
                specificnaGodPotrebnaEnergijaZaRasvjetuZaStvarKlimPodatke = ZamjeniZarez(aktivniCertifikat.strE_L_S),
                //float ukupnaGodEmisijaCO2ZaRefKlimPodatke; CertEP_EK_lUZK_emisijCO2
                ukupnaGodEmisijaCO2ZaRefKlimPodatke = ZamjeniZarez(aktivniCertifikat.strCO2_Ref),
                //float specificnaGodEmisijaCO2ZaRefKlimPodatke; CertEP_EK_lUZK_spec_ref_emisijeCO2
                specificnaGodEmisijaCO2ZaRefKlimPodatke = ZamjeniZarez(aktivniCertifikat.strCO2S_Ref),
                //float ukupnaGodEmisijaCO2ZaStvarKlimPodatke; CertEP_EK_lstUZK_emisijeCO2
                ukupnaGodEmisijaCO2ZaStvarKlimPodatke = ZamjeniZarez(aktivniCertifikat.strCO2_Stvarni),
                //float specificnaGodEmisijaCO2ZaStvarKlimPodatke; CertEP_EK_lstUZK_specGodPotrebTopEn_stvar_emisijeCO2
                specificnaGodEmisijaCO2ZaStvarKlimPodatke = ZamjeniZarez(aktivniCertifikat.strCO2S_Stvarni),
                //float ukupnaGodIsporucenaEnergija; CertEP_EK_lit_UkupGodIspruceneEnergije
                ukupnaGodIsporucenaEnergija = ZamjeniZarez(aktivniCertifikat.strEdelU),
                //float specificnaGodIsporucenaEnergija; CertEP_EK_lit_SpecGodIspruceneEnergije
                specificnaGodIsporucenaEnergija = ZamjeniZarez(aktivniCertifikat.strEdelS),
                //float ukupnaGodPrimarnaEnergija; CertEP_EK_lpe_primarne_energije
                ukupnaGodPrimarnaEnergija = ZamjeniZarez(aktivniCertifikat.strEprimU),
                //float specificnaGodPrimEnergija; CertEP_EK_lpe_specgodPrimarneEnergijaePstvarKorP
                specificnaGodPrimEnergija = ZamjeniZarez(aktivniCertifikat.strEprimS ),
                //enumDaNe ispunjenoIsporucenaEnergijaDaNe; CertEP_EK_lit_isporucene_energije_ispunjeno
                ispunjenoIsporucenaEnergijaDaNe = aktivniCertifikat.CheckEdelI ? "1" : "0",
                //enumDaNe ispunjenoPrimarnaEnergijaDaNe; CertEP_EK_lpe_spec_god_pst_kor_prim_ispunjeno
                ispunjenoPrimarnaEnergijaDaNe = aktivniCertifikat.CheckEprimI ? "1" : "0"
            };
        }

        /// <summary>
        /// Writes twelve fixed rows, one for each kind of building part. For each row, id and
        /// konstrukcijskiDioZgradeId are the same number, from 1 to 12, and the order matters for
        /// the submitted type list. Each row is added to the list before its fields are filled in,
        /// which works because the list holds the reference.
        /// </summary>
        private static List<GradjevinskiDijeloviZgradeZid> StvoriEnergetskiPregledKonstrukcijskiDijeloviZgradeZidList()
        {
            // Capacity 12 matches the twelve rows added below, so the list does not grow while it
            // is filled.
            List<GradjevinskiDijeloviZgradeZid> lst = new List<GradjevinskiDijeloviZgradeZid>(12);

            GradjevinskiDijeloviZgradeZid edzz = new GradjevinskiDijeloviZgradeZid();
            lst.Add(edzz);

                // energetskiPregledId "1" links every row to the single survey. id and
                // konstrukcijskiDioZgradeId are written as separate fields even though they hold
                // the same number.
                edzz.id = "1";
                edzz.energetskiPregledId = "1";
                edzz.konstrukcijskiDioZgradeId = "1";

                // An empty U-value or allowed U-value is written as "0", so that every row carries
                // a number.
                edzz.koeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strVanjskiU, true);
                edzz.dopKoeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strVanjskiUdop, true);
                // DohvatiNapomenu turns the "met" box into "1" or "0". The comment beside it names
                // the enumeration the value is meant for.
                edzz.ispunjeno = DohvatiNapomenu(aktivniCertifikat.CheckVanjskiUDa);//enumDaNe

            // Row 2 follows the same pattern with the window values. From row to row only the
            // source fields and the number written into id and konstrukcijskiDioZgradeId change.
            GradjevinskiDijeloviZgradeZid edzz1 = new GradjevinskiDijeloviZgradeZid();
            lst.Add(edzz1);

                edzz1.id = "2";
                edzz1.energetskiPregledId = "1";
                edzz1.konstrukcijskiDioZgradeId = "2";

                edzz1.koeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strProzorU, true);
                edzz1.dopKoeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strProzorUdop, true);
                edzz1.ispunjeno = DohvatiNapomenu(aktivniCertifikat.CheckProzorUDa);//enumDaNe

            GradjevinskiDijeloviZgradeZid edzz2 = new GradjevinskiDijeloviZgradeZid();
            lst.Add(edzz2);

                edzz2.id = "3";
                edzz2.energetskiPregledId = "1";
                edzz2.konstrukcijskiDioZgradeId = "3";

                edzz2.koeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strOstakljeniProzorU, true);
                edzz2.dopKoeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strOstakljeniProzorUdop, true);
                edzz2.ispunjeno = DohvatiNapomenu(aktivniCertifikat.CheckOstakljeniProzorUDa);//enumDaNe

            GradjevinskiDijeloviZgradeZid edzz3 = new GradjevinskiDijeloviZgradeZid();
            lst.Add(edzz3);

                edzz3.id = "4";
                edzz3.energetskiPregledId = "1";
                edzz3.konstrukcijskiDioZgradeId = "4";

                edzz3.koeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strKrovU, true);
                edzz3.dopKoeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strKrovUdop, true);
                edzz3.ispunjeno = DohvatiNapomenu(aktivniCertifikat.CheckKrovUDa); //enumDaNe

            GradjevinskiDijeloviZgradeZid edzz4 = new GradjevinskiDijeloviZgradeZid();
            lst.Add(edzz4);

                edzz4.id = "5";
                edzz4.energetskiPregledId = "1";
                edzz4.konstrukcijskiDioZgradeId = "5";

                edzz4.koeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strStropU, true);
                edzz4.dopKoeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strStropUdop, true);
                edzz4.ispunjeno = DohvatiNapomenu(aktivniCertifikat.CheckStropUDa);//enumDaNe

        
            GradjevinskiDijeloviZgradeZid edzz5 = new GradjevinskiDijeloviZgradeZid();
            lst.Add(edzz5);

                edzz5.id = "6";
                edzz5.energetskiPregledId = "1";
                edzz5.konstrukcijskiDioZgradeId = "6";

                edzz5.koeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strNegrijaniU, true);
                edzz5.dopKoeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strNegrijaniUdop, true);
                edzz5.ispunjeno = DohvatiNapomenu(aktivniCertifikat.CheckNegrijaniUDa);//enumDaNe


            // Row 7 uses the values with the Tlo prefix. Like the others, it turns an empty
            // U-value into "0" through the two-argument ZamjeniZarez.
            GradjevinskiDijeloviZgradeZid edzz6 = new GradjevinskiDijeloviZgradeZid();
            lst.Add(edzz6);

                edzz6.id = "7";
                edzz6.energetskiPregledId = "1";
                edzz6.konstrukcijskiDioZgradeId = "7";

                edzz6.koeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strTloU, true);
                edzz6.dopKoeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strTloUdop, true);
                edzz6.ispunjeno = DohvatiNapomenu(aktivniCertifikat.CheckTloUDa);
                
            GradjevinskiDijeloviZgradeZid edzz7 = new GradjevinskiDijeloviZgradeZid();
            lst.Add(edzz7);

                edzz7.id = "8";
                edzz7.energetskiPregledId = "1";
                edzz7.konstrukcijskiDioZgradeId = "8";

                edzz7.koeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strVrataU, true);
                edzz7.dopKoeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strVrataUdop, true);
                edzz7.ispunjeno = DohvatiNapomenu(aktivniCertifikat.CheckVrataUDa);

            GradjevinskiDijeloviZgradeZid edzz8 = new GradjevinskiDijeloviZgradeZid();
            lst.Add(edzz8);

                edzz8.id = "9";
                edzz8.energetskiPregledId = "1";
                edzz8.konstrukcijskiDioZgradeId = "9";

                edzz8.koeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strRoleteU, true);
                edzz8.dopKoeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strRoleteUdop, true);
                edzz8.ispunjeno = DohvatiNapomenu(aktivniCertifikat.CheckRoleteUDa);//enumDaNe

            // Row 10 takes the values with the Izmedju prefix. The pattern stays the same, so
            // adding a row means a new object, an Add call and a new number used for both ids.
            GradjevinskiDijeloviZgradeZid edzz9 = new GradjevinskiDijeloviZgradeZid();
            lst.Add(edzz9);

                edzz9.id = "10";
                edzz9.energetskiPregledId = "1";
                edzz9.konstrukcijskiDioZgradeId = "10";

                edzz9.koeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strIzmedjuU, true);
                edzz9.dopKoeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strIzmedjuUdop, true);
                edzz9.ispunjeno = DohvatiNapomenu(aktivniCertifikat.CheckIzmedjuUDa);//enumDaNe

            GradjevinskiDijeloviZgradeZid edzz10 = new GradjevinskiDijeloviZgradeZid();
            lst.Add(edzz10);

                edzz10.id = "11";
                edzz10.energetskiPregledId = "1";
                edzz10.konstrukcijskiDioZgradeId = "11";

                edzz10.koeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strKupoleU, true);
                edzz10.dopKoeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strKupoleUdop, true);
                edzz10.ispunjeno = DohvatiNapomenu(aktivniCertifikat.CheckKupoleUDa);//enumDaNe

            GradjevinskiDijeloviZgradeZid edzz11 = new GradjevinskiDijeloviZgradeZid();
            lst.Add(edzz11);

                edzz11.id = "12";
                edzz11.energetskiPregledId = "1";
                edzz11.konstrukcijskiDioZgradeId = "12";

                edzz11.koeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strVjetrobraniU, true);
                edzz11.dopKoeficijentProlaskaTopline = ZamjeniZarez(aktivniCertifikat.strVjetrobraniUdop, true);
                edzz11.ispunjeno = DohvatiNapomenu(aktivniCertifikat.CheckVjetrobraniUDa);//enumDaNe

            // The rows appear in the list in the order of the Add calls, so the XML carries them
            // in id order from 1 to 12.
            return lst;
        }

        /// <summary>
        /// Converts the "is met" check box into "1" or "0".
        /// </summary>
        private static string DohvatiNapomenu(bool checkUDa)
        {
            // Used for all twelve building-part rows. A ticked box gives "1", and anything else,
            // including an untouched box, gives "0".
            if (checkUDa)
            {
                return "1";// enumDaNe.Da
            }
            return "0";//enumDaNe.Ne
        }


        /// <summary>
        /// Adds a glazing row only for facades that have a glazing type. The ids run from 1 in the
        /// order the facades are tested here. The facades are tested in the order 1, 2, 4, 3, 6, 7,
        /// 8, 9. Facade 4 is written with proceljeId "3", and facade 3 with proceljeId "4". Facade
        /// 5 is never exported.
        /// </summary>
        private static List<GradjevinskiDijeloviZgradeOstakljenje> StvoriGradjevinskiDijeloviZgradeOstakljenjeList()
        {
            // The list starts empty and grows only for facades whose glazing type is not an empty
            // string, so it can end with anywhere from zero to eight rows.
            List<GradjevinskiDijeloviZgradeOstakljenje> osHlList = new List<GradjevinskiDijeloviZgradeOstakljenje>();
            
            // Osvjezava podatke u proceljima
            Procelja.Instance.RefreshData();

            // proceljeId holds the Procelja constant for the facade being handled and is passed to
            // all four getters. The proceljeId string field on the row, in contrast, gets the
            // number written in the code.
            int proceljeId;

            // The test compares against an exact empty string. A facade whose glazing type is a
            // string of blanks still produces a row.
            if (Procelja.Instance.GetIzvedbaOstakljenja(Procelja.SJEVERNO_PROCELJE) != "")
            {
                GradjevinskiDijeloviZgradeOstakljenje gdzo = new GradjevinskiDijeloviZgradeOstakljenje();
                osHlList.Add(gdzo);

                // The id is fixed for each facade rather than counted. If the first facade is
                // skipped, the next row still carries id "2", so the ids can have gaps.
                gdzo.id = "1";
                gdzo.energetskiPregledId = "1";

                proceljeId = Procelja.SJEVERNO_PROCELJE;
                gdzo.proceljeId = (1).ToString();

                gdzo.izvedbaOstakljenja = Procelja.Instance.GetIzvedbaOstakljenja(proceljeId);
                gdzo.okvirOstakljenja = Procelja.Instance.GetOkvirOstakljenja(proceljeId);
                gdzo.zastitaOdSunca = Procelja.Instance.GetZastitaOdSunca(proceljeId);
                // koeficjent is stored as Procelja returns it, with no ZamjeniZarez call, unlike
                // the numeric fields of the other sections.
                gdzo.koeficjent = Procelja.Instance.GetKoeficjent(proceljeId);
                
            }
            
            if (Procelja.Instance.GetIzvedbaOstakljenja(Procelja.JUZNO_PROCELJE) != "")
            {
                GradjevinskiDijeloviZgradeOstakljenje gdzo = new GradjevinskiDijeloviZgradeOstakljenje();
                osHlList.Add(gdzo);

                gdzo.id = "2";
                gdzo.energetskiPregledId = "1";

                proceljeId = Procelja.JUZNO_PROCELJE;
                gdzo.proceljeId = (2).ToString();

                gdzo.izvedbaOstakljenja = Procelja.Instance.GetIzvedbaOstakljenja(proceljeId);
                gdzo.okvirOstakljenja = Procelja.Instance.GetOkvirOstakljenja(proceljeId);
                gdzo.zastitaOdSunca = Procelja.Instance.GetZastitaOdSunca(proceljeId);
                gdzo.koeficjent = Procelja.Instance.GetKoeficjent(proceljeId);
            }

            if (Procelja.Instance.GetIzvedbaOstakljenja(Procelja.ISTOCNO_PROCELJE) != "")
            {
                GradjevinskiDijeloviZgradeOstakljenje gdzo = new GradjevinskiDijeloviZgradeOstakljenje();
                osHlList.Add(gdzo);

                gdzo.id = "3";
                gdzo.energetskiPregledId = "1";

                proceljeId = Procelja.ISTOCNO_PROCELJE;
                gdzo.proceljeId = (3).ToString();

                gdzo.izvedbaOstakljenja = Procelja.Instance.GetIzvedbaOstakljenja(proceljeId);
                gdzo.okvirOstakljenja = Procelja.Instance.GetOkvirOstakljenja(proceljeId);
                gdzo.zastitaOdSunca = Procelja.Instance.GetZastitaOdSunca(proceljeId);
                gdzo.koeficjent = Procelja.Instance.GetKoeficjent(proceljeId);
            }

            if (Procelja.Instance.GetIzvedbaOstakljenja(Procelja.ZAPADNO_PROCELJE) != "")
            {
                GradjevinskiDijeloviZgradeOstakljenje gdzo = new GradjevinskiDijeloviZgradeOstakljenje();
                osHlList.Add(gdzo);

                gdzo.id = "4";
                gdzo.energetskiPregledId = "1";

                proceljeId = Procelja.ZAPADNO_PROCELJE;
                gdzo.proceljeId = 4.ToString();

                gdzo.izvedbaOstakljenja = Procelja.Instance.GetIzvedbaOstakljenja(proceljeId);
                gdzo.okvirOstakljenja = Procelja.Instance.GetOkvirOstakljenja(proceljeId);
                gdzo.zastitaOdSunca = Procelja.Instance.GetZastitaOdSunca(proceljeId);
                gdzo.koeficjent = Procelja.Instance.GetKoeficjent(proceljeId);
            }

            if (Procelja.Instance.GetIzvedbaOstakljenja(Procelja.SJEVEROISTOCNO_PROCELJE) != "")
            {
                GradjevinskiDijeloviZgradeOstakljenje gdzo = new GradjevinskiDijeloviZgradeOstakljenje();
                osHlList.Add(gdzo);

                gdzo.id = "5";
                gdzo.energetskiPregledId = "1";

                proceljeId = Procelja.SJEVEROISTOCNO_PROCELJE;
                // From this facade on, the written proceljeId skips 5, so rows 5 to 8 carry facade
                // numbers 6 to 9.
                gdzo.proceljeId = (6).ToString();

                gdzo.izvedbaOstakljenja = Procelja.Instance.GetIzvedbaOstakljenja(proceljeId);
                gdzo.okvirOstakljenja = Procelja.Instance.GetOkvirOstakljenja(proceljeId);
                gdzo.zastitaOdSunca = Procelja.Instance.GetZastitaOdSunca(proceljeId);
                gdzo.koeficjent = Procelja.Instance.GetKoeficjent(proceljeId);
            }

            if (Procelja.Instance.GetIzvedbaOstakljenja(Procelja.JUGOISTOCNO_PROCELJE) != "")
            {
                GradjevinskiDijeloviZgradeOstakljenje gdzo = new GradjevinskiDijeloviZgradeOstakljenje();
                osHlList.Add(gdzo);

                gdzo.id = "6";
                gdzo.energetskiPregledId = "1";

                proceljeId = Procelja.JUGOISTOCNO_PROCELJE;
                gdzo.proceljeId = (7).ToString();

                gdzo.izvedbaOstakljenja = Procelja.Instance.GetIzvedbaOstakljenja(proceljeId);
                gdzo.okvirOstakljenja = Procelja.Instance.GetOkvirOstakljenja(proceljeId);
                gdzo.zastitaOdSunca = Procelja.Instance.GetZastitaOdSunca(proceljeId);
                gdzo.koeficjent = Procelja.Instance.GetKoeficjent(proceljeId);
            }

            if (Procelja.Instance.GetIzvedbaOstakljenja(Procelja.JUGOZAPADNO_PROCELJE) != "")
            {
                GradjevinskiDijeloviZgradeOstakljenje gdzo = new GradjevinskiDijeloviZgradeOstakljenje();
                osHlList.Add(gdzo);

                gdzo.id = "7";
                gdzo.energetskiPregledId = "1";

                proceljeId = Procelja.JUGOZAPADNO_PROCELJE;
                gdzo.proceljeId = (8).ToString();

                gdzo.izvedbaOstakljenja = Procelja.Instance.GetIzvedbaOstakljenja(proceljeId);
                gdzo.okvirOstakljenja = Procelja.Instance.GetOkvirOstakljenja(proceljeId);
                gdzo.zastitaOdSunca = Procelja.Instance.GetZastitaOdSunca(proceljeId);
                gdzo.koeficjent = Procelja.Instance.GetKoeficjent(proceljeId);
            }

            if (Procelja.Instance.GetIzvedbaOstakljenja(Procelja.SJEVEROZAPADNO_PROCELJE) != "")
            {
                GradjevinskiDijeloviZgradeOstakljenje gdzo = new GradjevinskiDijeloviZgradeOstakljenje();
                osHlList.Add(gdzo);

                gdzo.id = "8";
                gdzo.energetskiPregledId = "1";

                proceljeId = Procelja.SJEVEROZAPADNO_PROCELJE;
                gdzo.proceljeId = (9).ToString();

                gdzo.izvedbaOstakljenja = Procelja.Instance.GetIzvedbaOstakljenja(proceljeId);
                gdzo.okvirOstakljenja = Procelja.Instance.GetOkvirOstakljenja(proceljeId);
                gdzo.zastitaOdSunca = Procelja.Instance.GetZastitaOdSunca(proceljeId);
                gdzo.koeficjent = Procelja.Instance.GetKoeficjent(proceljeId);
            }
            // The list returned here goes to the survey's glazing section as it is, even when it
            // is empty.
            return osHlList;
        }
    
        /// <summary>
        /// Always one entry, built from nine lists. Several of those lists may be empty when no box
        /// in a group is ticked.
        /// </summary>
        private static List<EP_TermotehnickiSustavZgrade> StvoriEP_TermotehnickiSustavZgradeList()
        {
            // The nine child lists are built in parameter order and handed to
            // StvoriEP_TermotehnickiSustavZgrade unchanged. The outer list ends with exactly one
            // entry.
            List<EP_TermotehnickiSustavZgrade> lst = new List<EP_TermotehnickiSustavZgrade>();

            //string EP_TSZ_id
            List<EP_TermotehnickiSustavZgradeid> idList = StvoriEP_TermotehnickiSustavZgradeIdList();

            //decimal godinaProizvodnjeIzvoraToplinskeEnergije
            List<godinaProizvodnjeIzvoraToplinskeEnergije> godina = StvoriGodinaProizvodnjeIzvoraToplinskeEnergijeList();

            //EP_TSZ_MS_NaciniGrijanjaZgrade
            List<EP_TSZ_MS_NaciniGrijanjaZgrade> ngzList = StvoriEP_TSZ_MS_NaciniGrijanjaZgradeList();

            //EP_TSZ_MS_NaciniPripremeTopleVode
            List<EP_TSZ_MS_NaciniPripremeTopleVode> nptvList = StvoriEP_TSZ_MS_NaciniPripremeTopleVodeList();

            //EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade
            List<EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade> izvoriEnergijeZaGrijanjeZgradeList = StvoriEP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradeList();

            //EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode
            List<EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode> izvorPTVList = StvoriEP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodeList();

            //EP_TSZ_MS_NaciniHladjenjaZgrade
            List<EP_TSZ_MS_NaciniHladjenjaZgrade> nhzList = StvoriEP_TSZ_MS_NaciniHladjenjaZgradeList();

            //EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgrade
            List<EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgrade> izvoriEnergijeZaHladjenjeZgradeList = StvoriEP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradeList();

            //EP_TSZ_MS_VrsteVentilacije
            List<EP_TSZ_MS_VrsteVentilacije> vrsteVentilacijeLst = StvoriEP_TSZ_MS_VrsteVentilacijeList();

            // EP_TermotehnickiSustavZgrade
            EP_TermotehnickiSustavZgrade tst = StvoriEP_TermotehnickiSustavZgrade(idList, godina, ngzList, nptvList,
                                                                                izvoriEnergijeZaGrijanjeZgradeList, izvorPTVList, 
                                                                                nhzList, izvoriEnergijeZaHladjenjeZgradeList, vrsteVentilacijeLst);

            lst.Add(tst);

            return lst;
        }
        
        /// <summary>
        /// Only assigns the nine lists. An empty list is kept as an empty list and is not replaced
        /// by null.
        /// </summary>
        private static EP_TermotehnickiSustavZgrade StvoriEP_TermotehnickiSustavZgrade(List<EP_TermotehnickiSustavZgradeid> id,
                                                                                        List<godinaProizvodnjeIzvoraToplinskeEnergije> godina,
                                                                                        List<EP_TSZ_MS_NaciniGrijanjaZgrade> ngz, 
                                                                                        List<EP_TSZ_MS_NaciniPripremeTopleVode> nptv, 
                                                                                        List<EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade> izvor,
                                                                                        List<EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode> izvorPTV,
                                                                                        List<EP_TSZ_MS_NaciniHladjenjaZgrade> nhz, 
                                                                                        List<EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgrade> izvorH, 
                                                                                        List<EP_TSZ_MS_VrsteVentilacije> ventil)
        {
            return new EP_TermotehnickiSustavZgrade()
            {
                EP_TermotehnickiSustavZgradeid = id,

                //NecertifikatEP_TSZ_toplVodaInercijUkupJe
                godinaProizvodnjeIzvoraToplinskeEnergije = godina,

                // Lista grijanja MultiSelect
                EP_TSZ_MS_NaciniGrijanjaZgrade = ngz,

                // Lista pripreme tople vode MultiSelect
                EP_TSZ_MS_NaciniPripremeTopleVode = nptv,

                // lista
                EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade = izvor,

                // lista
                EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode = izvorPTV,

                EP_TSZ_MS_NaciniHladjenjaZgrade = nhz,

                // lista
                EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgrade = izvorH,

                // CertTS_vrstaVentilacije Lista -> Multiselect
                EP_TSZ_MS_VrsteVentilacije = ventil
            };
        }

        /// <summary>
        /// The thermo-technical system always carries id "1".
        /// </summary>
        private static List<EP_TermotehnickiSustavZgradeid> StvoriEP_TermotehnickiSustavZgradeIdList()
        {
            List<EP_TermotehnickiSustavZgradeid> idList = new List<EP_TermotehnickiSustavZgradeid>();
            EP_TermotehnickiSustavZgradeid id = new EP_TermotehnickiSustavZgradeid();
            id.Value = "1";
            idList.Add(id);
            return idList;
        }

        /// <summary>
        /// Adds the heat source year only if it is at least 100 and below 3000, so 3000 itself is
        /// excluded. Otherwise the list stays empty.
        /// </summary>
        private static List<godinaProizvodnjeIzvoraToplinskeEnergije> StvoriGodinaProizvodnjeIzvoraToplinskeEnergijeList()
        {
            List<godinaProizvodnjeIzvoraToplinskeEnergije> lst = new List<godinaProizvodnjeIzvoraToplinskeEnergije>();

            godinaProizvodnjeIzvoraToplinskeEnergije godine;
            
            int g;
            
            // g holds the same property that the range test reads again below, so both readings
            // describe the same year.
            g = aktivniCertifikat.TermotehnickiCertifikat.GodinaGenGrijanje;
            
            // An int converted to text is never an empty string, so the range test below is the
            // only condition that decides.
            if (g.ToString() != String.Empty)
            {
                if (aktivniCertifikat.TermotehnickiCertifikat.GodinaGenGrijanje >= 100 && aktivniCertifikat.TermotehnickiCertifikat.GodinaGenGrijanje < 3000)
                {
                    godine = new godinaProizvodnjeIzvoraToplinskeEnergije();
                    // Example: 1998 passes because 100 ≤ 1998 < 3000, and is written as "1998".
                    // Both 0 and 3000 leave the list empty.
                    godine.Value = aktivniCertifikat.TermotehnickiCertifikat.GodinaGenGrijanje.ToString();
                    lst.Add(godine);
                }
            }
            
           return lst;
        }
        
        /// <summary>
        /// For each ticked heating mode, adds an item with type code 1 to 4 and a running id. The
        /// running id counts ticked items only, for example 1 and 2 when local and central heating
        /// are ticked.
        /// </summary>
        private static List<EP_TSZ_MS_NaciniGrijanjaZgrade> StvoriEP_TSZ_MS_NaciniGrijanjaZgradeList()
        {
            // Each ticked box adds one item. Ticking none gives an empty list, which is passed on
            // as it is.
            List<EP_TSZ_MS_NaciniGrijanjaZgrade> lst = new List<EP_TSZ_MS_NaciniGrijanjaZgrade>();

            int brojac=1;
            if (aktivniCertifikat.TermotehnickiCertifikat.CheckLokalnoGrijanje)
            {
                lst.Add(StvoriEP_TSZ_MS_NaciniGrijanjaZgrade(brojac++, 1));
            }

            if (aktivniCertifikat.TermotehnickiCertifikat.CheckEtaznoGrijanje)
            {
                // Example: with only CheckEtaznoGrijanje and CheckNemaNacinGrijanja ticked, the
                // items are id 1 with type 2 and id 2 with type 4. The type stays tied to the box,
                // while the id depends on how many earlier boxes were ticked.
                lst.Add(StvoriEP_TSZ_MS_NaciniGrijanjaZgrade(brojac++, 2));
            }

            if (aktivniCertifikat.TermotehnickiCertifikat.CheckCentralnoGrijanje)
            {
                lst.Add(StvoriEP_TSZ_MS_NaciniGrijanjaZgrade(brojac++, 3));
            }

            if (aktivniCertifikat.TermotehnickiCertifikat.CheckNemaNacinGrijanja)
            {
                lst.Add(StvoriEP_TSZ_MS_NaciniGrijanjaZgrade(brojac++, 4));
            }

            return lst;
        }

        /// <summary>
        /// Builds the one-element lists for one item. The item id is always "1".
        /// </summary>
        private static EP_TSZ_MS_NaciniGrijanjaZgrade StvoriEP_TSZ_MS_NaciniGrijanjaZgrade(int id, int tip)
        {
            EP_TSZ_MS_NaciniGrijanjaZgradeid strId = new EP_TSZ_MS_NaciniGrijanjaZgradeid();
            EP_TSZ_MS_NaciniGrijanjaZgradeitemId itemId = new EP_TSZ_MS_NaciniGrijanjaZgradeitemId();
            nacinGrijanjaZgradeId nacinGrijanjaZgradeId = new nacinGrijanjaZgradeId();

            strId.Value = id.ToString();
            itemId.Value = "1";
            nacinGrijanjaZgradeId.Value = tip.ToString();

            return StvoriEP_TSZ_MS_NaciniGrijanjaZgrade(strId, itemId, nacinGrijanjaZgradeId);
        }

        /// <summary>
        /// Wraps each value in its own one-element list for the serializer. No value is checked or
        /// changed here.
        /// </summary>
        private static EP_TSZ_MS_NaciniGrijanjaZgrade StvoriEP_TSZ_MS_NaciniGrijanjaZgrade(EP_TSZ_MS_NaciniGrijanjaZgradeid strId,
                                                                                            EP_TSZ_MS_NaciniGrijanjaZgradeitemId itemId,
                                                                                            nacinGrijanjaZgradeId nacinGrijanjaZgradeId)
        {
            return new EP_TSZ_MS_NaciniGrijanjaZgrade()
            {
                EP_TSZ_MS_NaciniGrijanjaZgradeid = new List<EP_TSZ_MS_NaciniGrijanjaZgradeid>() { strId },

                EP_TSZ_MS_NaciniGrijanjaZgradeitemId = new List<EP_TSZ_MS_NaciniGrijanjaZgradeitemId>() { itemId },

                nacinGrijanjaZgradeId = new List<nacinGrijanjaZgradeId>() { nacinGrijanjaZgradeId }
            };
        }

        /// <summary>
        /// Type codes 1 to 5, in the order the boxes are tested here. The ids run in sequence over
        /// the ticked boxes only.
        /// </summary>
        private static List<EP_TSZ_MS_NaciniPripremeTopleVode> StvoriEP_TSZ_MS_NaciniPripremeTopleVodeList()
        {
            List<EP_TSZ_MS_NaciniPripremeTopleVode> lst = new List<EP_TSZ_MS_NaciniPripremeTopleVode>();

            int brojac=1;
            // tc is read once, so every test below uses the same TermotehnickiCertifikat object.
            TermotehnickiCertifikat tc = aktivniCertifikat.TermotehnickiCertifikat;

            if (tc.CheckLokalnoPTV)
            {
                lst.Add(StvoriEP_TSZ_MS_NaciniPripremeTopleVode(brojac++, 1));
            }

            if (tc.CheckCentralnoPTV)
            {
                lst.Add(StvoriEP_TSZ_MS_NaciniPripremeTopleVode(brojac++, 2));
            }

            if (tc.CheckSpremnikPTV)
            {
                lst.Add(StvoriEP_TSZ_MS_NaciniPripremeTopleVode(brojac++, 3));
            }

            if (tc.CheckProtocnoPTV)
            {
                // Example: with Centralno, Spremnik and Protocno ticked, the ids are 1, 2 and 3
                // and the types are 2, 3 and 4.
                lst.Add(StvoriEP_TSZ_MS_NaciniPripremeTopleVode(brojac++, 4));
            }

            if (tc.CheckNemaNacinPTV)
            {
                lst.Add(StvoriEP_TSZ_MS_NaciniPripremeTopleVode(brojac++, 5));
            }

            return lst;
        }

        /// <summary>
        /// Same shape as the heating-mode item: the id comes from the counter, itemId is fixed at
        /// "1", and the type code is stored as text.
        /// </summary>
        private static EP_TSZ_MS_NaciniPripremeTopleVode StvoriEP_TSZ_MS_NaciniPripremeTopleVode(int id, int tip)
        {
            EP_TSZ_MS_NaciniPripremeTopleVodeid strId = new EP_TSZ_MS_NaciniPripremeTopleVodeid();
            EP_TSZ_MS_NaciniPripremeTopleVodeitemId itemId = new EP_TSZ_MS_NaciniPripremeTopleVodeitemId();
            nacinPripremeTopleVodeId nacinPripremeTopleVodeId = new nacinPripremeTopleVodeId();

            strId.Value = id.ToString();
            itemId.Value = "1";
            nacinPripremeTopleVodeId.Value = tip.ToString();

            return StvoriEP_TSZ_MS_NaciniPripremeTopleVode(strId, itemId, nacinPripremeTopleVodeId);
        }

        private static EP_TSZ_MS_NaciniPripremeTopleVode StvoriEP_TSZ_MS_NaciniPripremeTopleVode(EP_TSZ_MS_NaciniPripremeTopleVodeid id,
                                                                                                EP_TSZ_MS_NaciniPripremeTopleVodeitemId itemId,
                                                                                                nacinPripremeTopleVodeId nacinPripremeTopleVodeId)
        {
            return new EP_TSZ_MS_NaciniPripremeTopleVode()
            {
                EP_TSZ_MS_NaciniPripremeTopleVodeid = new List<EP_TSZ_MS_NaciniPripremeTopleVodeid>() { id },

                EP_TSZ_MS_NaciniPripremeTopleVodeitemId = new List<EP_TSZ_MS_NaciniPripremeTopleVodeitemId>() { itemId },

                nacinPripremeTopleVodeId = new List<nacinPripremeTopleVodeId>() { nacinPripremeTopleVodeId }
            };
        }

        /// <summary>
        /// Type codes 1 to 9. Only "other" (8) carries the free text. Its counter is increased
        /// after the call, which gives the same numbering as brojac++ inside the call.
        /// </summary>
        private static List<EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade> StvoriEP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradeList()
        {
            List<EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade> lst = new List<EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade>();

            int brojac = 1;
            TermotehnickiCertifikat tc = aktivniCertifikat.TermotehnickiCertifikat;

            if (tc.CheckPlinGrijanje)
            {
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade(brojac++, 1));
            }

            if (tc.CheckUNPGrijanje)
            {
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade(brojac++, 2));
            }

            if (tc.CheckLozivoUljeGrijanje)
            {
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade(brojac++, 3));
            }

            if (tc.CheckElektricnaGrijanje)
            {
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade(brojac++, 4));
            }

            if (tc.CheckDrvoGrijanje)
            {
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade(brojac++, 5));
            }

            if (tc.CheckDrvnaGrijanje)
            {
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade(brojac++, 6));
            }

            if (tc.CheckDaljinskoGrijanje)
            {
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade(brojac++, 7));
            }

            if (tc.CheckDrugiGrijanje)
            {
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade(brojac, 8, true)); // vrijednost slobodnog unosa= tc.strDrugiGrijanje
                brojac++;
            }

            if (tc.CheckNemaIzvorGrijanje)
            {
                // Here "none" (code 9) is tested after "other". If both are ticked, both items are
                // written, for example ids 1 and 2 with types 8 and 9.
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade(brojac++, 9));
            }

            return lst;
        }

        /// <summary>
        /// When ostalo is true, the free text is taken from strDrugiGrijanje. Otherwise the
        /// free-text value is an empty string.
        /// </summary>
        private static EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade StvoriEP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade(int brojac, int tip, bool ostalo = false)
        {
            EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradeid strId = new EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradeid();
            EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradeitemId itemId = new EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradeitemId();
            izvorEnergijeZaGrijanjeZgradeId izvorEnergijeZaGrijanjeZgradeId = new izvorEnergijeZaGrijanjeZgradeId();
            EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradevrijednostSlobodnogUnosa slobodanUnos = new EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradevrijednostSlobodnogUnosa();

            strId.Value = brojac.ToString();
            itemId.Value = "1";
            izvorEnergijeZaGrijanjeZgradeId.Value = tip.ToString();

            // For the fixed types, ostalo is false and the free-text value is an empty string.
            // Every item therefore still carries a free-text wrapper with a value.
            slobodanUnos.Value = ostalo ? aktivniCertifikat.TermotehnickiCertifikat.strDrugiGrijanje : "";

            return StvoriEP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade(strId, itemId, izvorEnergijeZaGrijanjeZgradeId, slobodanUnos);
        }

        private static EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade StvoriEP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade(EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradeid id,
                                                                                                            EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradeitemId itemId,
                                                                                                            izvorEnergijeZaGrijanjeZgradeId izvorEnergijeZaGrijanjeZgradeId,
                                                                                                            EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradevrijednostSlobodnogUnosa slobodanUnos)
        {
            return new EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgrade()
            {
                EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradeid = new List<EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradeid>() { id },

                EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradeitemId = new List<EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradeitemId>() { itemId },

                izvorEnergijeZaGrijanjeZgradeId = new List<izvorEnergijeZaGrijanjeZgradeId>() { izvorEnergijeZaGrijanjeZgradeId },

                EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradevrijednostSlobodnogUnosa = new List<EP_TSZ_MS_IzvoriEnergijeZaGrijanjeZgradevrijednostSlobodnogUnosa>() { slobodanUnos}
            };
        }

        /// <summary>
        /// Type codes 1 to 9. "None" is code 8 and "other" is code 9 with free text. In this group,
        /// "none" is tested before "other".
        /// </summary>
        private static List<EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode> StvoriEP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodeList()
        {
            List<EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode> lst = new List<EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode>();

            int brojac = 1;
            TermotehnickiCertifikat tc = aktivniCertifikat.TermotehnickiCertifikat;

            if (tc.CheckPlinPTV)
            {
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode(brojac++, 1));
            }

            if (tc.CheckUNPPTV)
            {
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode(brojac++, 2));
            }

            if (tc.CheckLozivoUljePTV)
            {
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode(brojac++, 3));
            }

            if (tc.CheckElektricnaPTV)
            {
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode(brojac++, 4));
            }

            if (tc.CheckDrvoPTV)
            {
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode(brojac++, 5));
            }

            if (tc.CheckDrvnaPTV)
            {
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode(brojac++, 6));
            }

            if (tc.CheckDaljinskoPTV)
            {
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode(brojac++, 7));
            }

            if (tc.CheckNemaPTV)
            {
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode(brojac++, 8));
            }

            if (tc.CheckDrugiPTV)
            {
                // Because "none" is tested before "other" in this group, ticking only those two
                // gives id 1 to code 8 and id 2 to code 9. The id order matches the heating
                // sources, but the two codes stand for the opposite boxes.
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode(brojac, 9, true)); // vrijednost slobodnog unosa = tc.strDrugiPTV
                brojac++;
            }

            return lst;
        }

        /// <summary>
        /// When ostalo is true, the free text comes from strDrugiPTV. Otherwise it is empty.
        /// </summary>
        private static EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode StvoriEP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode(int brojac, int tip, bool ostalo = false)
        {
            EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodeid strId = new EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodeid();
            EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodeitemId itemId = new EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodeitemId();
            izvorEnergijeZaPripremuPotrosneTopleVodeId izvorEnergijeZaPripremuPotrosneTopleVodeId = new izvorEnergijeZaPripremuPotrosneTopleVodeId();
            EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodevrijednostSlobodnogUnosa slobodanUnos = new EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodevrijednostSlobodnogUnosa();

            strId.Value = brojac.ToString();
            itemId.Value = "1";
            izvorEnergijeZaPripremuPotrosneTopleVodeId.Value = tip.ToString();
            // Only the "other" call passes ostalo as true. The fixed sources store an empty
            // string, and a null strDrugiPTV would be stored as it is.
            slobodanUnos.Value = ostalo ? aktivniCertifikat.TermotehnickiCertifikat.strDrugiPTV : "";

            return StvoriEP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode(strId, itemId, izvorEnergijeZaPripremuPotrosneTopleVodeId, slobodanUnos);
        }

        private static EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode StvoriEP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode(EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodeid id,
                                                                                                                                    EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodeitemId itemId,
                                                                                                                                    izvorEnergijeZaPripremuPotrosneTopleVodeId elementId,
                                                                                                                                    EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodevrijednostSlobodnogUnosa slobodanUnos)
        {
            return new EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVode()
            {
                EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodeid = new List<EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodeid>() { id },

                EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodeitemId = new List<EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodeitemId>() { itemId },

                izvorEnergijeZaPripremuPotrosneTopleVodeId = new List<izvorEnergijeZaPripremuPotrosneTopleVodeId>() { elementId },

                EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodevrijednostSlobodnogUnosa = new List<EP_TSZ_MS_IzvoriEnergijeZaPripremuPotrosneTopleVodevrijednostSlobodnogUnosa>() { slobodanUnos }
            };
        }

        /// <summary>
        /// Type codes 1 to 4, with ids numbered over the ticked boxes only.
        /// </summary>
        private static List<EP_TSZ_MS_NaciniHladjenjaZgrade> StvoriEP_TSZ_MS_NaciniHladjenjaZgradeList()
        {
            List<EP_TSZ_MS_NaciniHladjenjaZgrade> lst = new List<EP_TSZ_MS_NaciniHladjenjaZgrade>();

            int brojac = 1;
            TermotehnickiCertifikat tc = aktivniCertifikat.TermotehnickiCertifikat;
            // tc is read once. The four tests below run in code order 1 to 4, which also decides
            // the id order of the items.
            if (tc.CheckLokalnoHladjenje)
            {
                lst.Add(StvoriEP_TSZ_MS_NaciniHladjenjaZgrade(brojac++, 1));
            }

            if (tc.CheckEtaznoHladjenje)
            {
                lst.Add(StvoriEP_TSZ_MS_NaciniHladjenjaZgrade(brojac++, 2));
            }

            if (tc.CheckCentralnoHladjenje)
            {
                lst.Add(StvoriEP_TSZ_MS_NaciniHladjenjaZgrade(brojac++, 3));
            }

            if (tc.CheckNemaHladjenje)
            {
                // Example: with Lokalno and Nema both ticked, the items are id 1 with type 1 and
                // id 2 with type 4. Nothing here stops "none" from appearing next to a real mode.
                lst.Add(StvoriEP_TSZ_MS_NaciniHladjenjaZgrade(brojac++, 4));
            }

            return lst;
        }

        /// <summary>
        /// Builds one cooling-mode item. The counter becomes the id, itemId is always "1", and tip
        /// is written as the type code.
        /// </summary>
        private static EP_TSZ_MS_NaciniHladjenjaZgrade StvoriEP_TSZ_MS_NaciniHladjenjaZgrade(int brojac, int tip)
        {
            EP_TSZ_MS_NaciniHladjenjaZgradeid strId = new EP_TSZ_MS_NaciniHladjenjaZgradeid();
            EP_TSZ_MS_NaciniHladjenjaZgradeitemId itemId = new EP_TSZ_MS_NaciniHladjenjaZgradeitemId();
            nacinHladjenjaZgradeId nacinHladjenjaZgradeId = new nacinHladjenjaZgradeId();

            strId.Value = brojac.ToString();
            itemId.Value = "1";
            nacinHladjenjaZgradeId.Value = tip.ToString();

            return StvoriEP_TSZ_MS_NaciniHladjenjaZgrade(strId, itemId, nacinHladjenjaZgradeId);
        }

        private static EP_TSZ_MS_NaciniHladjenjaZgrade StvoriEP_TSZ_MS_NaciniHladjenjaZgrade(EP_TSZ_MS_NaciniHladjenjaZgradeid id,
                                                                                            EP_TSZ_MS_NaciniHladjenjaZgradeitemId itemId,
                                                                                            nacinHladjenjaZgradeId nacinHladjenjaZgradeId)
        {
            return new EP_TSZ_MS_NaciniHladjenjaZgrade()
            {
                EP_TSZ_MS_NaciniHladjenjaZgradeid = new List<EP_TSZ_MS_NaciniHladjenjaZgradeid>() { id },

                EP_TSZ_MS_NaciniHladjenjaZgradeitemId = new List<EP_TSZ_MS_NaciniHladjenjaZgradeitemId>() { itemId },

                nacinHladjenjaZgradeId = new List<nacinHladjenjaZgradeId>() { nacinHladjenjaZgradeId }
            };
        }

        /// <summary>
        /// Type codes 1 to 3. Only "other" (2) carries free text, taken from strDrugiHladjenje.
        /// </summary>
        private static List<EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgrade> StvoriEP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradeList()
        {
            List<EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgrade> lst = new List<EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgrade>();

            int brojac = 1;
            TermotehnickiCertifikat tc = aktivniCertifikat.TermotehnickiCertifikat;

            if (tc.CheckElektricnaHladjenje)
            {
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgrade(brojac++, 1));
            }

            if (tc.CheckDrugiHladjenje)
            {
                // Example: with Elektricna and Drugi ticked, the items are id 1 with type 1 and
                // empty text, and id 2 with type 2 and the text from strDrugiHladjenje.
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgrade(brojac, 2, true)); // za slobodan unos =>tc.strDrugiHladjenje
                brojac++;
            }

            if (tc.CheckNemaIzvorHladjenje)
            {
                lst.Add(StvoriEP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgrade(brojac++, 3));
            }

            return lst;
        }

        /// <summary>
        /// ostalo decides whether strDrugiHladjenje or an empty string becomes the free-text value.
        /// Only the "other" call in the list builder passes true.
        /// </summary>
        private static EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgrade StvoriEP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgrade(int brojac, int tip, bool ostalo = false)
        {
            EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradeid strId = new EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradeid();
            EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradeitemId itemId = new EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradeitemId();
            izvorEnergijeZaHladjenjeZgradeId izvorEnergijeZaHladjenjeZgradeId = new izvorEnergijeZaHladjenjeZgradeId();
            EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradevrijednostSlobodnogUnosa slobodanUnos = new EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradevrijednostSlobodnogUnosa();

            strId.Value = brojac.ToString();
            itemId.Value = "1";
            izvorEnergijeZaHladjenjeZgradeId.Value = tip.ToString();
            slobodanUnos.Value = ostalo ? aktivniCertifikat.TermotehnickiCertifikat.strDrugiHladjenje : "";

            return StvoriEP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgrade(strId, itemId, izvorEnergijeZaHladjenjeZgradeId, slobodanUnos);
        }

        private static EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgrade StvoriEP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgrade(EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradeid id,
                                                                                                                EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradeitemId itemId,
                                                                                                                izvorEnergijeZaHladjenjeZgradeId izvorId,
                                                                                                                EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradevrijednostSlobodnogUnosa slobodanUnos)
        {
            return new EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgrade()
            {
                EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradeid = new List<EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradeid>() { id },

                EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradeitemId = new List<EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradeitemId>() { itemId },

                izvorEnergijeZaHladjenjeZgradeId = new List<izvorEnergijeZaHladjenjeZgradeId>() { izvorId },

                EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradevrijednostSlobodnogUnosa = new List<EP_TSZ_MS_IzvoriEnergijeZaHladjenjeZgradevrijednostSlobodnogUnosa>() { slobodanUnos }
            };
        }

        /// <summary>
        /// Type codes 1 to 3, and several types may be ticked at once. If none is ticked, the list
        /// is empty.
        /// </summary>
        private static List<EP_TSZ_MS_VrsteVentilacije> StvoriEP_TSZ_MS_VrsteVentilacijeList()
        {
            List<EP_TSZ_MS_VrsteVentilacije> lst = new List<EP_TSZ_MS_VrsteVentilacije>();

            int brojac = 1;
            TermotehnickiCertifikat tc = aktivniCertifikat.TermotehnickiCertifikat;
            if (tc.CheckPrisilnaBezPovrata)
            {
                lst.Add(StvoriEP_TSZ_MS_VrsteVentilacije(brojac++, 1));
            }

            if (tc.CheckPrisilnasaPovratom)
            {
                lst.Add(StvoriEP_TSZ_MS_VrsteVentilacije(brojac++, 2));
            }

            if (tc.CheckPrirodna)
            {
                // Example: with only CheckPrirodna ticked, one item is written, with id 1 and type
                // 3.
                lst.Add(StvoriEP_TSZ_MS_VrsteVentilacije(brojac++, 3));
            }

            return lst;
        }

        /// <summary>
        /// Builds one ventilation item. The counter becomes the id, itemId is always "1", and tip
        /// is the type code as text.
        /// </summary>
        private static EP_TSZ_MS_VrsteVentilacije StvoriEP_TSZ_MS_VrsteVentilacije(int brojac, int tip)
        {
            EP_TSZ_MS_VrsteVentilacijeid strId = new EP_TSZ_MS_VrsteVentilacijeid();
            EP_TSZ_MS_VrsteVentilacijeitemId itemId = new EP_TSZ_MS_VrsteVentilacijeitemId();
            vrstaVentilacijeId vrstaVentilacijeId = new vrstaVentilacijeId();

            strId.Value = brojac.ToString();
            itemId.Value = "1";
            vrstaVentilacijeId.Value = tip.ToString();

            return StvoriEP_TSZ_MS_VrsteVentilacije(strId, itemId, vrstaVentilacijeId);
        }

        private static EP_TSZ_MS_VrsteVentilacije StvoriEP_TSZ_MS_VrsteVentilacije(EP_TSZ_MS_VrsteVentilacijeid id,
                                                                                    EP_TSZ_MS_VrsteVentilacijeitemId itemId,
                                                                                    vrstaVentilacijeId vrstaVentilacijeId)
        {
            return new EP_TSZ_MS_VrsteVentilacije()
            {
                EP_TSZ_MS_VrsteVentilacijeid = new List<EP_TSZ_MS_VrsteVentilacijeid>() { id },

                EP_TSZ_MS_VrsteVentilacijeitemId = new List<EP_TSZ_MS_VrsteVentilacijeitemId>() { itemId },

                vrstaVentilacijeId = new List<vrstaVentilacijeId>() { vrstaVentilacijeId }
            };
        }

        /// <summary>
        /// Reduces the ventilation boxes to a single code. The first ticked of the two forced types
        /// wins, and "3" is returned when neither is ticked, including when no box is ticked at
        /// all. Example: both forced boxes ticked gives "1".
        /// </summary>
        private static string OdrediVrstuVentilacije(TermotehnickiCertifikat termotehnickiCertifikat)
        {
            string rez;
            if (termotehnickiCertifikat.CheckPrisilnaBezPovrata)
            {
                rez = "1";
            }
            else if (termotehnickiCertifikat.CheckPrisilnasaPovratom)
            {
                rez = "2";
            }
            else
            {
                rez = "3";
            }
            return rez;
        }

        /// <summary>
        /// Returns "2" when CheckDrugiHladjenje is ticked and "1" otherwise.
        /// CheckElektricnaHladjenje and CheckNemaIzvorHladjenje are not read, so with nothing
        /// ticked the result is still "1".
        /// </summary>
        private static string OdrediIzvorEnergijeZaHladenjeId(TermotehnickiCertifikat termotehnickiCertifikat)
        {
            string tip;
            if (termotehnickiCertifikat.CheckDrugiHladjenje)
            {
                tip = "2";
            }
            else
            {
                tip = "1";
            }
            return tip;
        }

        /// <summary>
        /// Tests Lokalno, Etazno and Centralno in that order and returns the first match as "1" to
        /// "3". "4" is the fall-back when none of the three is ticked, whether or not
        /// CheckNemaHladjenje is set.
        /// </summary>
        private static string OdrediNacinHladenja(TermotehnickiCertifikat termotehnickiCertifikat)
        {
            string tip;
            if (termotehnickiCertifikat.CheckLokalnoHladjenje)
            {
                tip = "1";
            }
            else if (termotehnickiCertifikat.CheckEtaznoHladjenje)
            {
                tip = "2";
            }
            else if (termotehnickiCertifikat.CheckCentralnoHladjenje)
            {
                tip = "3";
            }
            else
            {
                tip = "4";
            }
            return tip;
        }

        /// <summary>
        /// Returns the position, counted from 1, of the first ticked box. If none is ticked, it
        /// returns an empty string. In this array "other" comes before "none", so they get 8 and 9.
        /// </summary>
        private static string OdrediIzvorEnergijeZaPTVId(TermotehnickiCertifikat termotehnickiCertifikat)
        {
            string tip = "";
            bool[] tipovi = {termotehnickiCertifikat.CheckPlinPTV, 
                             termotehnickiCertifikat.CheckUNPPTV, 
                             termotehnickiCertifikat.CheckLozivoUljePTV,
                             termotehnickiCertifikat.CheckElektricnaPTV,
                             termotehnickiCertifikat.CheckDrvoPTV,
                             termotehnickiCertifikat.CheckDrvnaPTV,
                             termotehnickiCertifikat.CheckDaljinskoPTV,
                             termotehnickiCertifikat.CheckDrugiPTV,
                             termotehnickiCertifikat.CheckNemaPTV};
            // Example: with only CheckDrvoPTV and CheckNemaPTV ticked, index 4 is the first true
            // entry, so "5" is returned. The break stops at the first match, so later boxes have
            // no effect.
            for (int i = 0; i < tipovi.Length; i++)
            {
                if (tipovi[i])
                {
                    tip = (i + 1).ToString();
                    break;
                }
            }
            return tip;
        }

        /// <summary>
        /// Returns the position, counted from 1, of the first ticked heating source, or an empty
        /// string if none is ticked.
        /// </summary>
        private static string OdrediIzvorEnergijeZaGrijanjeId(TermotehnickiCertifikat termotehnickiCertifikat)
        {
            string tip = "";
            bool[] tipovi = {termotehnickiCertifikat.CheckPlinGrijanje, 
                             termotehnickiCertifikat.CheckUNPGrijanje, 
                             termotehnickiCertifikat.CheckLozivoUljeGrijanje,
                             termotehnickiCertifikat.CheckElektricnaGrijanje,
                             termotehnickiCertifikat.CheckDrvoGrijanje,
                             termotehnickiCertifikat.CheckDrvnaGrijanje,
                             termotehnickiCertifikat.CheckDaljinskoGrijanje,
                             termotehnickiCertifikat.CheckDrugiGrijanje};
            // Unlike the PTV array, this one has eight entries and no "none" box. Example: with
            // only CheckNemaIzvorGrijanje ticked, no entry is true and the empty string is
            // returned.
            for (int i = 0; i < tipovi.Length; i++)
            {
                if (tipovi[i])
                {
                    tip = (i + 1).ToString();
                    break;
                }
            }
            return tip;
        }

        /// <summary>
        /// Tests Lokalno, Centralno and Spremnik in that order and returns "4" when none of them is
        /// ticked. CheckProtocnoPTV alone, CheckNemaPTV alone and no box at all therefore all lead
        /// to "4".
        /// </summary>
        private static string OdrediNacinPripremeTopleVode(TermotehnickiCertifikat termotehnickiCertifikat)
        {
            string tip;
            if (termotehnickiCertifikat.CheckLokalnoPTV)
            {
                tip = "1";
            }
            else if (termotehnickiCertifikat.CheckCentralnoPTV)
            {
                tip = "2";
            }
            else if (termotehnickiCertifikat.CheckSpremnikPTV)
            {
                tip = "3";
            }
            else
            {
                tip = "4";
            }
            return tip;
        }

        /// <summary>
        /// Returns "3" whenever neither Lokalno nor Etazno is ticked. CheckCentralnoGrijanje is not
        /// read, so an untouched form also gives "3".
        /// </summary>
        private static string OdrediNacinGrijanja(TermotehnickiCertifikat termotehnickiCertifikat)
        {
            string tip;
            if (termotehnickiCertifikat.CheckLokalnoGrijanje)
            {
                tip = "1";
            }
            else if (termotehnickiCertifikat.CheckEtaznoGrijanje)
            {
                tip = "2";
            }
            else
            {
                tip = "3";
            }
            return tip;
        }

        #region Pomocne metode

        /// <summary>
        /// Turns a decimal comma into a point so numbers entered with a comma become
        /// point-separated in the XML, e.g. "12,5" becomes "12.5". The input must not be null,
        /// because Replace is called on it directly. Every comma is replaced, so "1,234,5" becomes
        /// "1.234.5".
        /// </summary>
        public static string ZamjeniZarez(string izvorniBroj)
        {
            // Replace returns a new string and leaves the argument as it is. A value without
            // commas comes back with the same content, for example "20" stays "20".
            return izvorniBroj.Replace(",", ".");
        }

        /// <summary>
        /// Same as the overload above, but a value that is empty after the replacement is written
        /// as "0". This way every U-value field on the building parts always carries a number.
        /// </summary>
        public static string ZamjeniZarez(string izvorniBroj, bool vratiNuluAkoPrazno)
        {
            // The one-argument overload runs first, so a null input throws before the empty check
            // is reached.
            string zamjenjeniBroj = ZamjeniZarez(izvorniBroj);
            // The two checks test the same thing: the string is empty. A string of blanks is not
            // caught and passes through unchanged.
            if (zamjenjeniBroj.Equals(string.Empty) || zamjenjeniBroj == "")
            {
                // Example: "" becomes "0" and "0,35" becomes "0.35". Any non-empty value, even one
                // that is not a number, is returned after the comma replacement.
                zamjenjeniBroj = "0";
            }
            
            return zamjenjeniBroj;
        }
        #endregion
        
    }
}
