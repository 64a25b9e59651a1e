using System;
using System.Windows.Forms;
using Basics;
using DataBase;
using DataBase.Catalogs;
using Proracuni.GradjevniDijelovi;
using Proracuni.GraniceIzmedjuZona;
using Proracuni.KlimatskiPodaci;
using Proracuni.Materijali;
using Proracuni.Otvori;
using Proracuni.PotrebnaEnergija;
using Proracuni.PotrebnaEnergija.PTV;
using Proracuni.PrijenosToplinePrekoTla;
using Proracuni.ProjectNew;
using Proracuni.RezultatProracuna;
using Proracuni.TermotehnickiSustav;
using Proracuni.TermotehnickiSustav.PodsustaviPredaje;
using Proracuni.TermotehnickiSustav.PodsustaviRazvoda;
using Proracuni.ToplinskiDobici;
using Proracuni.ToplinskiDobici.ProracunStaklenika;
using Proracuni.ToplinskiGubici;
using Proracuni.ToplinskiGubici.Ventilacija;
using Proracuni.ToplinskiMostovi;
using Proracuni.TransmisijskiGubici;
using Proracuni.Zone;
using Proracuni.ZastitaOdSuncevogZracenja;
using Xunit;
namespace Proracuni
{
    public class Dbg8
    {
        [Fact]
        public void Run()
        {
            foreach (var n in new[] { "zadovoljava", "nedefiniran", "nezadovoljava" }) { System.IO.Directory.CreateDirectory("Resources/Pics/Validation"); System.IO.File.Copy("/tmp/blank.png", "Resources\\Pics\\Validation\\" + n + ".png", true); }
            Console.WriteLine("DBG8 cwd " + Environment.CurrentDirectory + " " + System.IO.File.Exists(Basics.Settings.ImageValidationNeZadovoljava));
            string d = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dbg8.ecp");
            System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "Template", "project.ecp"), d, true);
            DataBase.ManageDB.DataBasePath = d;
            DataBase.ManageDB.CreateNewProject();
            DataBase.ManageDB.ExecuteNonQuery("UPDATE Projekt SET IdVrsteProjekta = 3, IdVrsteObjekta = 1, IdGradovi = (SELECT MIN(Id) FROM Gradovi), Datum = '2026-01-01', DatumIzmjene = '2026-01-01'");
            try { var x = NacinPovrsinskeVlaznostiCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 NacinPovrsinskeVlaznostiCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = TipPovrsinskeVlaznostiCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 TipPovrsinskeVlaznostiCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = TipTipleCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 TipTipleCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = AlfaKoeficijentTipleCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 AlfaKoeficijentTipleCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = HroVrijednostCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 HroVrijednostCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrstaPokrovaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrstaPokrovaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = SlojZrakaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 SlojZrakaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrstaZonaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrstaZonaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = KorekcijaToplinskihMostovaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 KorekcijaToplinskihMostovaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrstaObjektaTemperatureCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrstaObjektaTemperatureCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = NacinGrijanjaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 NacinGrijanjaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = NacinGrijanjaPTVCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 NacinGrijanjaPTVCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = NacinHladjenjaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 NacinHladjenjaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = TipPregradnihZidovaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 TipPregradnihZidovaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrstaProjektaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrstaProjektaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrstaObjektaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrstaObjektaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = MjesecCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 MjesecCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = GradTlakoviVodenePareCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 GradTlakoviVodenePareCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = GradStupanjDanGrijanjaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 GradStupanjDanGrijanjaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = KlimatoloskaZonaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 KlimatoloskaZonaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = GradOstaleTemperatureCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 GradOstaleTemperatureCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = GradOsnovniPodaciCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 GradOsnovniPodaciCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = GradRelativnaVlaznostCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 GradRelativnaVlaznostCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = GradBrojDanaGrijanjaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 GradBrojDanaGrijanjaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = GradKolicinaOborinaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 GradKolicinaOborinaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = GradCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 GradCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrstaGradjevnogDijelaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrstaGradjevnogDijelaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = GrupaMaterijalaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 GrupaMaterijalaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = ProizvodjacCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 ProizvodjacCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = MaterijalCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 MaterijalCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = GrupaMaterijalaHeteroCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 GrupaMaterijalaHeteroCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = MaterijalHeteroCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 MaterijalHeteroCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = DataBase.Shared.OrijentacijaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 DataBase.Shared.OrijentacijaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = TipOkviraCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 TipOkviraCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = TipOtvoraCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 TipOtvoraCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = TipOstakljenjaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 TipOstakljenjaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrstaProzoraCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrstaProzoraCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrstaStaklaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrstaStaklaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrstaOkviraCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrstaOkviraCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = UgGlazingCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 UgGlazingCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrstaPlinaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrstaPlinaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = RsVrijednostCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 RsVrijednostCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = MetalUFoCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 MetalUFoCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = DrvoUFCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 DrvoUFCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = DeltaRCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 DeltaRCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = UwVrijednostPCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 UwVrijednostPCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = UwVrijednostDCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 UwVrijednostDCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = PartialShadingCorrFfCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 PartialShadingCorrFfCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = PartialShadingCorrFhCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 PartialShadingCorrFhCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = PartialShadingCorrFoCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 PartialShadingCorrFoCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = OtvorPlosnaMasaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 OtvorPlosnaMasaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = PredlozakOkviraCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 PredlozakOkviraCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = PredlozakVrstaOstakljenjaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 PredlozakVrstaOstakljenjaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = PredlozakTablicaOtvoraCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 PredlozakTablicaOtvoraCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = ToplinskiMostovi.TipVezeCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 ToplinskiMostovi.TipVezeCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = ToplinskiMostSlikaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 ToplinskiMostSlikaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = PrijenosToplinePrekoTla.AlfaBetTloCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 PrijenosToplinePrekoTla.AlfaBetTloCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = PrijenosToplinePrekoTla.FwVrijednostCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 PrijenosToplinePrekoTla.FwVrijednostCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = PrijenosToplinePrekoTla.VrstaTlaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 PrijenosToplinePrekoTla.VrstaTlaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = ToplinskiDobici.UnutarnjiDobitakPovrsineCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 ToplinskiDobici.UnutarnjiDobitakPovrsineCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = ToplinskiDobici.UnutarnjiDobitakKategorijaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 ToplinskiDobici.UnutarnjiDobitakKategorijaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = ToplinskiDobici.KoeficijentApsorpcijeCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 ToplinskiDobici.KoeficijentApsorpcijeCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = ToplinskiDobici.GradoviFkoeficijentCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 ToplinskiDobici.GradoviFkoeficijentCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = KontrolaVlaznostiCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 KontrolaVlaznostiCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = TipIzmjenjivacaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 TipIzmjenjivacaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrstaGeneratoraVlageCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrstaGeneratoraVlageCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = KlasaJediniceAHUCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 KlasaJediniceAHUCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = KlasaRazvodnihKanalaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 KlasaRazvodnihKanalaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = RegulacijaProtokaZrakaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 RegulacijaProtokaZrakaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = ShemaVentilacijeCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 ShemaVentilacijeCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = SmjestajJediniceZaObraduZrakaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 SmjestajJediniceZaObraduZrakaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = KlasaIzlozenostiCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 KlasaIzlozenostiCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = KlasaZaklonjenostiCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 KlasaZaklonjenostiCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = FaktorZasticenostiOdVjetraCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 FaktorZasticenostiOdVjetraCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = KategorijaZrakopropusnostiCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 KategorijaZrakopropusnostiCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = KonfiguracijaSustavaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 KonfiguracijaSustavaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = F_hydr_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 F_hydr_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = F_rad_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 F_rad_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = NadTemperatura_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 NadTemperatura_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = NalijeznaPovrsinaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 NalijeznaPovrsinaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = P_ctr_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 P_ctr_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = P_em_aux_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 P_em_aux_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = P_fan_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 P_fan_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = P_H_aux_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 P_H_aux_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = RegulacijaTemperature_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 RegulacijaTemperature_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = SmjestajOgrjevnogTijela_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 SmjestajOgrjevnogTijela_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = SustavGrijanja_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 SustavGrijanja_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = UcinkovitostZracnogGrijanja_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 UcinkovitostZracnogGrijanja_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VisinaProstora_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VisinaProstora_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrstaGrijanjaUcinkovitost_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrstaGrijanjaUcinkovitost_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrstaOgrjevnihTijela_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrstaOgrjevnihTijela_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrstaSustavaGrijanja_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrstaSustavaGrijanja_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrstaZracnogGrijanja_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrstaZracnogGrijanja_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrstaDionice_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrstaDionice_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = BrojCijevi_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 BrojCijevi_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = DuljinaVentila_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 DuljinaVentila_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = KoeficijentVrstaZgradeCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 KoeficijentVrstaZgradeCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = NacinRegulacije_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 NacinRegulacije_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = NacinZadavanjaDuljineCjevovoda_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 NacinZadavanjaDuljineCjevovoda_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = NacinZadavanjaDuljinskihKoeficijenata_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 NacinZadavanjaDuljinskihKoeficijenata_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = PozicijaCjevovoda_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 PozicijaCjevovoda_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = TemperaturaIzvanCijevi_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 TemperaturaIzvanCijevi_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = TipOgrjevnogTijela_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 TipOgrjevnogTijela_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = TipRazvoda_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 TipRazvoda_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrstaRegulacijeKotla_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrstaRegulacijeKotla_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = EnergentCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 EnergentCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { SharedGlobals.Instance.ProNewProject = proNewProject.Instance; } catch (Exception e) { Console.WriteLine("DBG8 proNew: " + e); }
            try { var x = logNewProject.Instance; } catch (Exception e) { Console.WriteLine("DBG8 logNewProject: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = logOpciPodaci.Instance; } catch (Exception e) { Console.WriteLine("DBG8 logOpciPodaci: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = logOpciPodaciGrijanje.Instance; } catch (Exception e) { Console.WriteLine("DBG8 logOpciPodaciGrijanje: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = ZonaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 ZonaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = EtazaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 EtazaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = GradjevniDioCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 GradjevniDioCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = PredlozakGradjevniDioCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 PredlozakGradjevniDioCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = OtvorCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 OtvorCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = PredlozakOtvorCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 PredlozakOtvorCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = OtvorProracunDifuzije.Instance; } catch (Exception e) { Console.WriteLine("DBG8 OtvorProracunDifuzije: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = ToplinskiMostCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 ToplinskiMostCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = ProstorijaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 ProstorijaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = GranicaIzmedjuZonaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 GranicaIzmedjuZonaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = TipSuceljaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 TipSuceljaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = GraniceEventsListener.Instance; } catch (Exception e) { Console.WriteLine("DBG8 GraniceEventsListener: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = GubitakTloGenericCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 GubitakTloGenericCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = TransmisijskiGubitakCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 TransmisijskiGubitakCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = GubitakSusjedniCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 GubitakSusjedniCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = NegrijaniGubitakCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 NegrijaniGubitakCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = ToplinskiDobitakCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 ToplinskiDobitakCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = PregradniZidGradjevniDioCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 PregradniZidGradjevniDioCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VentilacijaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VentilacijaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = MehanickaVentilacijaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 MehanickaVentilacijaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = InfiltracijaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 InfiltracijaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = ProzracivanjeCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 ProzracivanjeCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = ToplinskiGubitakCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 ToplinskiGubitakCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = PotrebnaEnergijaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 PotrebnaEnergijaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = PotrebnaEnergijaPTV_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 PotrebnaEnergijaPTV_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = TermotehnickiSustavCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 TermotehnickiSustavCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = SustavGrijanjaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 SustavGrijanjaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = Proracuni.TermotehnickiSustav.PodsustaviPredaje.PodsustavPredajeCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 Proracuni.TermotehnickiSustav.PodsustaviPredaje.PodsustavPredajeCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = Proracuni.TermotehnickiSustav.PodsustaviRazvoda.PodsustavRazvodaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 Proracuni.TermotehnickiSustav.PodsustaviRazvoda.PodsustavRazvodaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi.PrimarnaCirkulacijaGenericCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi.PrimarnaCirkulacijaGenericCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = SustavHladenjaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 SustavHladenjaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = Proracuni.TermotehnickiSustav.PodsustaviPredaje.PodsustavPredajeHladenjaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 Proracuni.TermotehnickiSustav.PodsustaviPredaje.PodsustavPredajeHladenjaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje.KlimakomoraCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje.KlimakomoraCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje.PodsustavPredajeGViKCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 Proracuni.TermotehnickiSustav.GViK.PodsustaviPredaje.PodsustavPredajeGViKCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda.PodsustavRazvodaZrakaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 Proracuni.TermotehnickiSustav.GViK.PodsustaviRazvoda.PodsustavRazvodaZrakaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodHladenja.PodsustavRazvodaHladenjaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodHladenja.PodsustavRazvodaHladenjaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnjeHladenjaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.PodsustavProizvodnjeHladenjaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = RezultatProracunaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 RezultatProracunaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = PrimarnaEnergijaCollection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 PrimarnaEnergijaCollection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = Proracuni.NSCertifikat.ECertifikat_Collection.Instance; } catch (Exception e) { Console.WriteLine("DBG8 Proracuni.NSCertifikat.ECertifikat_Collection: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = NaciniPovrsinskeVlaznosti.Instance; } catch (Exception e) { Console.WriteLine("DBG8 NaciniPovrsinskeVlaznosti: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = TipoviPovrsinskeVlaznosti.Instance; } catch (Exception e) { Console.WriteLine("DBG8 TipoviPovrsinskeVlaznosti: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = TipoviTipli.Instance; } catch (Exception e) { Console.WriteLine("DBG8 TipoviTipli: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = AlfaKoeficijentiTiple.Instance; } catch (Exception e) { Console.WriteLine("DBG8 AlfaKoeficijentiTiple: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrsteGradjevnihDijelova.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrsteGradjevnihDijelova: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrsteObjekta.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrsteObjekta: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrsteProjekta.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrsteProjekta: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrsteZona.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrsteZona: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrstePokrova.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrstePokrova: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = NaciniGrijanja.Instance; } catch (Exception e) { Console.WriteLine("DBG8 NaciniGrijanja: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = NaciniGrijanjaPTV.Instance; } catch (Exception e) { Console.WriteLine("DBG8 NaciniGrijanjaPTV: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = NaciniHladjenja.Instance; } catch (Exception e) { Console.WriteLine("DBG8 NaciniHladjenja: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = TipoviOkvira.Instance; } catch (Exception e) { Console.WriteLine("DBG8 TipoviOkvira: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = TipoviOtvora.Instance; } catch (Exception e) { Console.WriteLine("DBG8 TipoviOtvora: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = TipoviOstakljenja.Instance; } catch (Exception e) { Console.WriteLine("DBG8 TipoviOstakljenja: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrsteProzora.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrsteProzora: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrsteStakla.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrsteStakla: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            try { var x = VrsteOkvira.Instance; } catch (Exception e) { Console.WriteLine("DBG8 VrsteOkvira: " + e.ToString().Substring(0, Math.Min(1500, e.ToString().Length))); }
            Console.WriteLine("DBG8 grad " + (Proracuni.ProjectNew.logNewProject.Instance.Grad == null) + " id " + Proracuni.ProjectNew.logNewProject.Instance.IdGradovi + " gradovi " + Proracuni.KlimatskiPodaci.GradCollection.Instance.Count + " db " + DataBase.ManageDB.GetScalar("SELECT IdGradovi FROM Projekt") + " ids " + DataBase.ManageDB.GetScalar("SELECT group_concat(Id) FROM Gradovi"));
            Basics.SharedGlobals.Instance.ApplicationState = Basics.SharedGlobals.AppState.Empty;
            Basics.SharedGlobals.Instance.ActiveZona = Proracuni.Zone.ZonaCollection.Instance[0];
            Proracuni.Zone.ZonaCollection.Instance[0].UkupniAk = 100f;

            foreach (var t in new[] { typeof(Tests.ToplinskiDobici.ToplinskiDobiciTests), typeof(Tests.PotrebnaEnergija.PotrebnaEnergijaTests) })
            {
                var fx = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(t.GetConstructors()[0].GetParameters()[0].ParameterType);
                foreach (var m in t.GetMethods())
                {
                    if (m.GetCustomAttributes(typeof(FactAttribute), false).Length == 0) continue;
                    try { var o = Activator.CreateInstance(t, fx); m.Invoke(o, null); Console.WriteLine("DBG8 PASS " + m.Name); }
                    catch (Exception e) { var x = e.InnerException ?? e; Console.WriteLine("DBG8 FAIL " + m.Name + ": " + x.ToString().Substring(0, Math.Min(1800, x.ToString().Length))); }
                }
            }
            Console.WriteLine("DBG8 done, zones " + Proracuni.Zone.ZonaCollection.Instance.Count);
        }
    }
}
