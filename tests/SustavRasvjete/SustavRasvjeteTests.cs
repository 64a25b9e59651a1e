/*
 * Tests lighting systems (Rasvjeta with its LENI) and photovoltaic systems added to the shared
 * ProjektZonaFixture zone. They check calculated values, the rows shown in the forms, the controls
 * offered for presence detection, and what a LENI keeps when its row is read back from the V3_LENI
 * table. Setters store their values straight away, as the tests read database rows back with no
 * save call. Apart from the first test, the systems added stay in the shared project, so counts
 * are taken from the collections rather than assumed.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using Basics;
using DataBase;
using Proracuni;
using Proracuni.SustaviRasvjete;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi;
using Proracuni.Zone;
using SustavRasvjete;
using Tests.Shared;
using Xunit;

namespace Tests.SustavRasvjete
{
    public class SustavRasvjeteTests : IClassFixture<ProjektZonaFixture>
    {
        private readonly ProjektZonaFixture _p;

        public SustavRasvjeteTests(ProjektZonaFixture p)
        {
            _p = p;
            // xUnit makes a new instance per test, so each test starts with the fixture's zone
            // active.
            SharedGlobals.Instance.ActiveZona = p.Zona;
        }

        [Fact]
        public void SustavRasvjete_AddedLightingShowsItsEnergyInTheForm()
        {
            Zona zona = _p.Zona;
            // AddRasvjeta creates the lighting and registers it for the zone; the area is set and
            // the calculation rerun before LENI has a value.
            Rasvjeta r = RasvjetaCollection.Instance.AddRasvjeta(zona);
            r.A = 100;
            r.AzurirajProracun();

            Assert.True(r.LENI.Vrijednost > 0);
            // With the complex method E_L equals LENI as it stands; otherwise LENI is multiplied
            // by the 100 m² set above, so a LENI of 20 gives an E_L of 2000.
            double ocekivano = r.LENI.SlozenaMetodaBool ? r.LENI.Vrijednost : r.LENI.Vrijednost * 100;
            Assert.Equal(ocekivano, r.E_L, 3);

            var frm = uiRasvjeta.Instance.FrmSustavRasvjete;
            // The form is subscribed and shown, which fills its grid from the collection.
            DataGridView dgv = Forme.PrikaziGrid(frm, "dgvSustavRasvjete");
            Assert.Equal(RasvjetaCollection.Instance.GetListBy(zona).Count, dgv.Rows.Count);
            DataGridViewRow red = null;
            // Rows carry their object in Tag; if none matches, red stays null and the next line
            // throws.
            foreach (DataGridViewRow row in dgv.Rows) { if (row.Tag == r) red = row; }
            Assert.Equal(r.Naziv, red.Cells[1].Value);
            // Column 1 shows the name and column 5 the E_L text, compared as the formatted string.
            Assert.Equal(r.strE_L, red.Cells[5].Value);
            frm.Hide();

            // Removing the lighting takes it out of the zone's list.
            RasvjetaCollection.Instance.RemoveRasvjeta(r);
            Assert.DoesNotContain(r, RasvjetaCollection.Instance.GetListBy(zona));
        }

        [Fact]
        public void AutomaticControl_MakesMoreUseOfDaylightThanManual()
        {
            Zona zona = _p.Zona;
            LENI leni = RasvjetaCollection.Instance.AddRasvjeta(zona).LENI;
            // The complex method, presence detection and computed F_D are set first; the control
            // is the only thing changed between the two runs.
            leni.SlozenaMetodaBool = true;
            leni.DetekcijaPrisutnostiOdsutnosti = DetekcijaPrisutnostiOdsutnosti_Collection.Instance.Find((int)DetekcijaPrisutnostiOdsutnosti_Collection.Enums.SaDetekcijom);
            leni.Izracun_F_D_Bool = true;

            leni.KontrolaRadaRasvjete = KontrolaRadaRasvjete_Collection.Instance.Find((int)KontrolaRadaRasvjete_Collection.Enums.Manual);
            leni.AzurirajProracun();
            // Manual control's F_D is kept before the same LENI is switched to automatic and
            // recalculated.
            double f_D_rucno = leni.F_D;

            leni.KontrolaRadaRasvjete = KontrolaRadaRasvjete_Collection.Instance.Find((int)KontrolaRadaRasvjete_Collection.Enums.Auto);
            leni.AzurirajProracun();

            // F_D = 1 - F_D,S * F_D,C: the automatic control's F_D,C is the larger one.
            Assert.True(leni.F_D < f_D_rucno);
        }

        [Fact]
        public void WithoutPresenceDetection_OnlyManualControlIsOffered()
        {
            int bez = (int)DetekcijaPrisutnostiOdsutnosti_Collection.Enums.BezDetekcije;
            int sa = (int)DetekcijaPrisutnostiOdsutnosti_Collection.Enums.SaDetekcijom;

            // GetList gives the controls allowed for a detection id.
            var bezDetekcije = KontrolaRadaRasvjete_Collection.Instance.GetList(bez);
            Assert.Single(bezDetekcije);
            Assert.Equal("Manual", bezDetekcije[0].Naziv);
            // With detection, two controls are offered.
            Assert.Equal(2, KontrolaRadaRasvjete_Collection.Instance.GetList(sa).Count);

            // Only the modes with an occupancy factor F_OC are offered for a detection and control.
            var nacini = NacinRadaRegulacije_Collection.Instance.GetList(sa, 2);
            // ConvertAll keeps the list's order, so the ids must come back in this order, not only
            // as a set.
            Assert.Equal(new[] { 1, 3 }, nacini.ConvertAll(n => n.Id).ToArray());
        }

        [Fact]
        public void Fotonaponski_YieldIsIrradiationTimesPeakPowerTimesPerformance()
        {
            Zona zona = _p.Zona;
            FotonaponskiSustav fs = FotonaponskiSustav_Collection.Instance.AddFotonaponski(zona);
            fs.A = 10;
            // The area is set and the calculation rerun to get peak power and yield.
            fs.AzurirajProracun();

            // Peak power is K_pk per m² times the 10 m²; with the 0.15 a new system gets, as
            // checked below, that is 1.5.
            Assert.Equal(fs.K_pk * 10, fs.P_pk, 3);
            Assert.True(fs.E_el_pv_out > 0);
            // Yield is irradiation times peak power times the mounting's performance factor, over
            // the reference irradiance, checked to one decimal.
            Assert.Equal(fs.E_sol * fs.P_pk * fs.NacinUgradnjePVModula.f_perf / fs.I_ref, fs.E_el_pv_out, 1);

            var frm = uiRasvjeta.Instance.FrmFotonaponski;
            DataGridView dgv = Forme.PrikaziGrid(frm, "dgvFotonaponski");
            DataGridViewRow red = null;
            foreach (DataGridViewRow row in dgv.Rows) { if (row.Tag == fs) red = row; }
            // Column 4 shows the yield as its formatted text.
            Assert.Equal(fs.strE_el_pv_out, red.Cells[4].Value);
            frm.Hide();
        }

        [Fact]
        public void Fotonaponski_HandEnteredPeakPowerIsKeptAndGivesTheYield()
        {
            FotonaponskiSustav fs = FotonaponskiSustav_Collection.Instance.AddFotonaponski(_p.Zona);
            fs.strA = "10";
            // "Da" switches peak power to user entry, so the entered value is not replaced by K_pk
            // times A, which would be 1.5 with the default K_pk.
            fs.strCheckKorisnickiUnos_P_pk = "Da";
            fs.strP_pk = "5";

            Assert.Equal(5f, fs.P_pk);
            // The yield follows the entered 5 rather than a computed peak power.
            Assert.Equal(fs.E_sol * 5 * fs.NacinUgradnjePVModula.f_perf / fs.I_ref, fs.E_el_pv_out, 1);
        }

        [Fact]
        public void Fotonaponski_EnteredK_pkStaysWithItsSystem()
        {
            // One system's K_pk changes neither a new system's K_pk nor the one a type choice gives.
            VrstaPVModula mono = VrstaPVModula_Collection.Instance.Find(1);
            VrstaPVModula poli = VrstaPVModula_Collection.Instance.Find(2);
            FotonaponskiSustav prvi = FotonaponskiSustav_Collection.Instance.AddFotonaponski(_p.Zona);
            // Entered as text, as the grid does; the value must stay with this system.
            prvi.strK_pk = "0.17";

            FotonaponskiSustav drugi = FotonaponskiSustav_Collection.Instance.AddFotonaponski(_p.Zona);
            // A new system still gets the default 0.15.
            Assert.Equal(0.15f, drugi.K_pk);
            // Type choices take "Id:Naziv" text; switching away and back makes the type set K_pk
            // again, which replaces the entered 0.17 with the type's 0.15.
            prvi.strVrstaPVModula = poli.Id + ":" + poli.Naziv;
            prvi.strVrstaPVModula = mono.Id + ":" + mono.Naziv;
            Assert.Equal(0.15f, prvi.K_pk);
        }

        [Fact]
        public void ReopenedLighting_KeepsTheControlChosenForComputedF_D()
        {
            // With presence detection and F_D computed the user picks manual control; read back as
            // a project is opened, the lighting keeps it instead of the detection's default (auto).
            LENI leni = RasvjetaCollection.Instance.AddRasvjeta(_p.Zona).LENI;
            leni.SlozenaMetodaBool = true;
            leni.DetekcijaPrisutnostiOdsutnosti = DetekcijaPrisutnostiOdsutnosti_Collection.Instance.Find((int)DetekcijaPrisutnostiOdsutnosti_Collection.Enums.SaDetekcijom);
            leni.Izracun_F_D_Bool = true;
            leni.KontrolaRadaRasvjete = KontrolaRadaRasvjete_Collection.Instance.Find((int)KontrolaRadaRasvjete_Collection.Enums.Manual);

            LENI ucitan;
            // No save is called: the setters above have already written the row, which is read
            // back directly.
            using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_LENI WHERE Id = " + leni.Id))
            {
                dr.Read();
                // The LENI is built from the reader as when a project is opened, so any default
                // applied while loading would show here.
                ucitan = new LENI(dr);
            }
            Assert.Equal((int)KontrolaRadaRasvjete_Collection.Enums.Manual, ucitan.KontrolaRadaRasvjete.Id);
            // The stored column is checked too, not only the loaded object.
            Assert.Equal((int)KontrolaRadaRasvjete_Collection.Enums.Manual, Convert.ToInt32(ManageDB.GetScalar("SELECT IdKontrolaRadaRasvjete FROM V3_LENI WHERE Id = " + leni.Id)));
        }

        [Fact]
        public void ReopenedLighting_KeepsTheMaintenanceFactorOfComputedF_C()
        {
            // MF starts at 1, so a computed F_C is (1 + 1) / 2; an entered MF 0.8 gives 0.9 and is
            // still there when the lighting is read back as a project is opened.
            LENI leni = RasvjetaCollection.Instance.AddRasvjeta(_p.Zona).LENI;
            leni.Izracun_F_C_Bool = true;
            // Before MF is entered, the computed F_C is 1.
            Assert.Equal(1, leni.F_C, 3);
            leni.strMF = "0.8";

            LENI ucitan;
            using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_LENI WHERE Id = " + leni.Id))
            {
                dr.Read();
                ucitan = new LENI(dr);
            }
            // The loaded LENI is recalculated, so F_C comes from the MF read back.
            ucitan.AzurirajProracun();
            Assert.Equal(0.9, ucitan.F_C, 3);
        }
    }
}
