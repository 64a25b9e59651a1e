/*
 * Checks that a zone whose photovoltaic system produces more than the zone uses gets a negative
 * specific primary energy and the class A+, both on the certificate form and in the exported XML.
 * The PV system is added to the shared fixture's zone and stays there.
 */
using System.IO;
using Basics;
using NSCertifikat;
using Proracuni.NSCertifikat;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi;
using Proracuni.XMLExport3;
using Tests.Shared;
using Xunit;

namespace PrimarnaEnergijaTests
{
    public class CertifikatRazredTests : IClassFixture<ProjektZonaFixture>
    {
        private readonly ProjektZonaFixture _p;

        public CertifikatRazredTests(ProjektZonaFixture p)
        {
            _p = p;
            SharedGlobals.Instance.ActiveZona = p.Zona;
        }

        [Fact]
        public void Certifikat_ClassFollowsPrimaryEnergyPerSquareMetre_ASurplusIsTheBestClass()
        {
            // The zone's PV produces more than it uses: its primary energy per m² is negative.
            FotonaponskiSustav fs = FotonaponskiSustav_Collection.Instance.AddFotonaponski(_p.Zona);
            fs.strA = "20";

            FrmCertifikat frm = uiCertifikat.Instance.FrmCertifikat;
            frm.PrikaziCertifikat();
            ECertifikat certifikat = frm.Certifikat;
            // EprimS must equal EprimU divided by 100, to two decimals.
            Assert.Equal(certifikat.EprimU / 100, certifikat.EprimS, 2);
            Assert.True(certifikat.EprimS < -1);
            Assert.Equal("A+", certifikat.strEnergetskiRazred);

            string xml = Path.Combine(Path.GetTempPath(), "razred-" + System.Guid.NewGuid().ToString("N") + ".xml");
            Assert.True(XmlGenerator.GenerateXML(xml));
            string tekst = File.ReadAllText(xml);
            File.Delete(xml);
            Assert.Contains("energetskiRazredId=\"1\"", tekst);
            // The XML writes the value with a decimal point even where the form's text uses a
            // comma.
            Assert.Contains("specGodPrimarnaEnergija=\"" + certifikat.strEprimS.Replace(',', '.') + "\"", tekst);
        }
    }
}
