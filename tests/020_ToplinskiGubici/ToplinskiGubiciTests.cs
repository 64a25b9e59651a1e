using System;
using System.IO;
using System.Windows.Forms;
using Basics;
using DataBase;
using Proracuni;
using Proracuni.KlimatskiPodaci;
using Proracuni.ProjectNew;
using Proracuni.ToplinskiGubici;
using Proracuni.ToplinskiGubici.Ventilacija;
using Proracuni.Zone;
using Xunit;
using uiToplinskiGubici = ToplinskiGubici.uiToplinskiGubici;

namespace Tests.ToplinskiGubici020
{
    /// <summary>
    /// One project made from the template database and loaded the way frmMain loads it.
    /// </summary>
    public class ProjektFixture : IDisposable
    {
        public readonly string Datoteka;

        public ProjektFixture()
        {
            Datoteka = Path.Combine(Path.GetTempPath(), "t020-" + Guid.NewGuid().ToString("N") + ".ecp");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "Template", "project.ecp"), Datoteka);
            ManageDB.DataBasePath = Datoteka;
            ManageDB.CreateNewProject();
            // Destroy keeps the connection and its path only while data is being checked.
            SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.DataChecking;
            ProjectResources.Destroy();
            ProjectResources.InitializeData();
            SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Empty;
            Proracuni.ProjectNew.logNewProject.Instance.Grad = Proracuni.KlimatskiPodaci.GradCollection.Instance.GetReferentanKontinentalna();
            if (ZonaCollection.Instance.Count == 0)
                ZonaCollection.Instance.Add();
            SharedGlobals.Instance.ActiveZona = Zona;
            Zona.UkupniAk = 100f;
        }

        public Zona Zona { get { return ZonaCollection.Instance[0]; } }

        public void Dispose()
        {
            ManageDB.CloseConn();
            try { File.Delete(Datoteka); } catch (IOException) { }
        }
    }

    [CollectionDefinition("Projekt 020")]
    public class ProjektCollection : ICollectionFixture<ProjektFixture> { }

    internal static class Forme
    {
        public static DataGridView Grid(Form form, string name)
        {
            return (DataGridView)form.Controls.Find(name, true)[0];
        }
    }

    [Collection("Projekt 020")]
    public class ToplinskiGubiciTests
    {
        private readonly ProjektFixture _p;

        public ToplinskiGubiciTests(ProjektFixture p)
        {
            _p = p;
            SharedGlobals.Instance.ActiveZona = p.Zona;
        }

        [Fact]
        public void UkupniGubici_FormShowsTheZonesMonthlyLossesAndTheirYearlySum()
        {
            Zona zona = _p.Zona;
            ToplinskiGubitak tg = ToplinskiGubitakCollection.Instance.GetObjectByZone(zona);

            var frm = uiToplinskiGubici.Instance.FrmUkupniToplinskiGubici;
            DataGridView dgv = Forme.Grid(frm, "dgvMjesecniGubici");

            // Twelve months and the row of yearly totals.
            Assert.Equal(13, dgv.Rows.Count);
            Assert.Equal(MjesecCollection.Instance[0].Naziv, dgv.Rows[0].Cells[0].Value);
            Assert.Equal(tg.StrGodisnjiGubitak, dgv.Rows[12].Cells[6].Value);

            // Q = (Htr + H_Ve) * (θint - θe) * days, W·d in kWh.
            float ht = tg.TransmisijskiGubitak.HtrmH[0] + tg.Ventilacija.H_Ve_H[0];
            float thetaInt = tg.TipGrijanja == 0 ? zona.Ti : tg.ThetaInterna;
            float q = Math.Max(0, ht * (thetaInt - logNewProject.Instance.Grad.MjesecnaVanjskaTemperatura[0]) * MjesecCollection.Instance[0].BrojDana * 0.024f);
            Assert.True(q > 0);
            Assert.Equal(q, tg.Qm[0], 1);
            Assert.Equal(string.Format("{0:0.00}", tg.Qm[0]), dgv.Rows[0].Cells[6].Value);
        }

        [Fact]
        public void GodisnjiGubitak_IsTheSumOfTheMonthsAndNeverNegative()
        {
            Zona zona = _p.Zona;
            ToplinskiGubitak tg = ToplinskiGubitakCollection.Instance.GetObjectByZone(zona);

            float suma = 0;
            foreach (float q in tg.Qm) { suma += q; }
            Assert.Equal(suma, tg.GodisnjiGubitak, 1);
            Assert.All(tg.Qm, q => Assert.True(q >= 0));
            Assert.All(tg.Q_C_ht, q => Assert.True(q >= 0));
        }

        [Fact]
        public void TransmisijskiGubici_FormShowsTheMonthlyTransmissionCoefficients()
        {
            Zona zona = _p.Zona;
            ToplinskiGubitak tg = ToplinskiGubitakCollection.Instance.GetObjectByZone(zona);

            var frm = uiToplinskiGubici.Instance.FrmToplinskiTransmisijskiGubici;
            DataGridView dgv = Forme.Grid(frm, "dgvTransmisijskiGubici");

            Assert.Equal(12, dgv.Rows.Count);
            Assert.Equal(string.Format("{0:0.00}", tg.TransmisijskiGubitak.HtrmH[0]), dgv.Rows[0].Cells[1].Value);
            Assert.Equal(string.Format("{0:0.00}", tg.TransmisijskiGubitak.HtrmC[6]), dgv.Rows[6].Cells[2].Value);
        }

        [Fact]
        public void OstaliGubici_FormPairsTheMonthsOfBothHalfYears()
        {

            var frm = uiToplinskiGubici.Instance.FrmOstaliToplinskiGubici;
            DataGridView dgv = Forme.Grid(frm, "dgvGubiciKrozGranice");

            Assert.Equal(6, dgv.Rows.Count);
            Assert.Equal(MjesecCollection.Instance[0].Naziv, dgv.Rows[0].Cells[0].Value);
            Assert.Equal(MjesecCollection.Instance[6].Naziv, dgv.Rows[0].Cells[2].Value);
            // A single zone has no borders to other zones.
            Assert.Equal(string.Format("{0:0.00}", 0.0), dgv.Rows[5].Cells[3].Value);
        }

        [Fact]
        public void Ventilacija_LeakierEnvelopeRaisesTheVentilationCoefficient()
        {
            Zona zona = _p.Zona;
            Assert.NotNull(uiToplinskiGubici.Instance.FrmVentilacija);
            Ventilacija v = VentilacijaCollection.Instance.GetObjectByZone(zona);

            v.Infiltracija.IdKategorijeZrakopropusnosti = 2;   // n50 = 1,5
            v.AzurirajProracun();
            float tight = v.H_Ve_H[0];

            v.Infiltracija.IdKategorijeZrakopropusnosti = 5;   // n50 = 10
            v.AzurirajProracun();
            Assert.True(v.H_Ve_H[0] > tight);
        }

        [Fact]
        public void MehanickaVentilacija_HeatRecoveryLowersTheHeatingNeedOfTheSupplyAir()
        {
            Zona zona = _p.Zona;
            MehanickaVentilacija mv = VentilacijaCollection.Instance.GetObjectByZone(zona).MehanickaVentilacija;
            mv.ChkPrisutnaBool = true;
            mv.IdShemeVentilacije = 2;
            mv.ChkKorisnickiUnos_Eta_hru = true;

            // A heat recovery factor the user left at 0 is reported.
            mv.Eta_hru = 0;
            mv.CheckObjectValidity();
            Assert.True(mv.ErrorList.GetError("MEHV_04").Active);

            mv.Eta_hru = 0.3f;
            mv.Ventilacija.AzurirajProracun();
            double slabiPovrat = mv.Ventilacija.Q_Ve_H[0];
            mv.CheckObjectValidity();
            Assert.False(mv.ErrorList.GetError("MEHV_04").Active);

            mv.Eta_hru = 0.8f;
            mv.Ventilacija.AzurirajProracun();
            Assert.True(mv.Ventilacija.Q_Ve_H[0] < slabiPovrat);
        }

        [Fact]
        public void KlasaRazvodnihKanala_IsReadFromItsOwnCatalogue()
        {

            var klasa = new KlasaRazvodnihKanala(4);

            Assert.Equal("Klasa C", klasa.Naziv);
            Assert.Equal(1.02f, klasa.C_ductleak, 3);
            Assert.Equal(4, KlasaRazvodnihKanalaCollection.Instance.Count);
        }
    }
}
