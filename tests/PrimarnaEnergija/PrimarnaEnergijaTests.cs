/*
 * Checks the primary energy form, the energy certificate form and the renewable share against the
 * project's zones. The certificate tests set values on the active certificate and read them back
 * from the form's grid and the XML export, so the form, the certificate object and the exporter
 * must all work on one object. The renewable share test adds a second zone and recomputes with
 * each zone active. This shows that the first zone's result does not depend on which zone is
 * active.
 */
using System.IO;
using Basics;
using System.Linq;
using System.Windows.Forms;
using NSCertifikat;
using PrimarnaEnergija;
using Proracuni.NSCertifikat;
using Proracuni.RezultatProracuna;
using Proracuni.XMLExport3;
using Proracuni.Zone;
using Tests.Shared;
using Xunit;

namespace PrimarnaEnergijaTests
{
    public class PrimarnaEnergijaTests : IClassFixture<ProjektFixture>
    {
        private readonly ProjektFixture _p;

        public PrimarnaEnergijaTests(ProjektFixture p)
        {
            _p = p;
        }

        [Fact]
        public void PrimarnaEnergija_FormShowsTheZonesCarriersAndTheirTotals()
        {
            FrmPrimarnaEnergija frm = uiPrimarnaEnergija.Instance.FrmPrimarnaEnergija;
            DataGridView energenti = Forme.PrikaziGrid(frm, "dgvEnergenti");
            // The carriers' grid stands in its own half of the form, below its title.
            Assert.True(frm.Controls.Find("lblEnergenti", true)[0].Bottom <= energenti.Top);
            // The grid must take more than a third of the form's client height.
            Assert.True(energenti.Height > frm.ClientSize.Height / 3);

            // The last row sums the carriers' delivered and primary energy.
            DataGridViewRow suma = energenti.Rows[energenti.Rows.Count - 1];
            Assert.Equal("UKUPNO", suma.Cells[0].Value);
            // Cells hold formatted text, so each is parsed; the total row is left out of its own
            // sum, and the total must match to one decimal.
            double primarna = energenti.Rows.Cast<DataGridViewRow>().Where(r => r != suma)
                .Sum(r => double.Parse((string)r.Cells[3].Value));
            Assert.Equal(primarna, double.Parse((string)suma.Cells[3].Value), 1);
        }

        [Fact]
        public void Certifikat_FormShowsTheZonesClassAndExportsItsXml()
        {
            ECertifikat certifikat = ECertifikat_Collection.Instance.GetAktivCertifikat();
            certifikat.strOvlastenaFizickaOsoba = "Ivan Horvat";
            certifikat.strKatastarskaCestica = "1234/5";

            FrmCertifikat frm = uiCertifikat.Instance.FrmCertifikat;
            frm.PrikaziCertifikat();
            DataGridView dgv = frm.Controls.Find("dgvCertifikat", true).OfType<DataGridView>().Single();
            // A local function that finds the one row labelled by its first cell and returns its
            // second cell; Single throws if the label is missing or repeated.
            string Vrijednost(string podatak) => (string)dgv.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == podatak).Cells[1].Value;

            Assert.Equal(certifikat.EnergetskiRazred.Naziv, Vrijednost("Energetski razred"));
            Assert.Equal("Ivan Horvat", Vrijednost("Ovlaštena fizička osoba"));
            Assert.Same(certifikat, frm.Properties);
            // The zone's result carries the regulation's limit for its building type.
            Assert.Equal(RezultatProracuna.DopustenaEprim(certifikat.VrstaZgrade, _p.Zona.Te <= 3.0),
                RezultatProracunaCollection.Instance.GetObjectByZone(_p.Zona).E_prim_max);

            string xml = Path.Combine(Path.GetTempPath(), "certifikat-" + System.Guid.NewGuid().ToString("N") + ".xml");
            Assert.True(XmlGenerator.GenerateXML(xml));
            // Only the cadastral value is checked in the export, as a quoted attribute.
            Assert.Contains("katastarskaCestica=\"1234/5\"", File.ReadAllText(xml));
            File.Delete(xml);
        }

        [Fact]
        public void Certifikat_TableFollowsGridEdits()
        {
            // The certificate's code and building type, set as the property grid sets them.
            FrmCertifikat frm = uiCertifikat.Instance.FrmCertifikat;
            DataGridView dgv = Forme.PrikaziGrid(frm, "dgvCertifikat");
            ECertifikat certifikat = frm.Certifikat;
            certifikat.strOznaka = "EC-29";
            certifikat.strVrstaZgrade = "3:Uredske zgrade";
            // The grid shows the new values without being reloaded, so it follows the
            // certificate's setters; for the building type it shows the name after the colon.
            Assert.Equal("EC-29", dgv.Rows[0].Cells[1].Value);
            Assert.Equal("Uredske zgrade", dgv.Rows[1].Cells[1].Value);
        }
    }

    /// <summary>
    /// The zone with a heat pump system of its own, and a second zone of the project with no
    /// system.
    /// </summary>
    public class UdioObnovljiveEnergijeTests : IClassFixture<ProjektZonaFixture>
    {
        private readonly ProjektZonaFixture _p;

        public UdioObnovljiveEnergijeTests(ProjektZonaFixture p)
        {
            _p = p;
            SharedGlobals.Instance.ActiveZona = p.Zona;
        }

        [Fact]
        public void UdioObnovljive_ZonesShareIsTheSameWhicheverZoneIsActive()
        {
            Zona prva = _p.Zona;
            // Gives the first zone the system configuration that another test class defines, so
            // that it has a renewable share to compute.
            Tests.TermotehnickiSustav.KogeneracijaTests.DefinirajKonfiguraciju(_p, "SG-3");
            ZonaCollection.Instance.Add();
            // The new zone is the last one in the collection, and it gets no system.
            Zona druga = ZonaCollection.Instance[ZonaCollection.Instance.Count - 1];
            FrmPrimarnaEnergija frm = uiPrimarnaEnergija.Instance.FrmPrimarnaEnergija;

            SharedGlobals.Instance.ActiveZona = prva;
            frm.AzurirajPrimarnuEnergiju();
            double udio = prva.Zona_R_ren_1_Izracun;
            // A share between 1 and 99 shows that the system covers some of the need, but not all
            // of it.
            Assert.InRange(udio, 1, 99);

            // With the second zone active, the first zone's share is still its own.
            SharedGlobals.Instance.ActiveZona = druga;
            frm.AzurirajPrimarnuEnergiju();
            // Compared to six decimals: recomputing with the other zone active must leave the
            // first zone's stored share unchanged.
            Assert.Equal(udio, prva.Zona_R_ren_1_Izracun, 6);
        }
    }
}
