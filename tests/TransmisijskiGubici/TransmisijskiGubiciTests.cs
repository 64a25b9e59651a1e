/*
 * These xUnit tests check the zone's transmission-loss calculation and the forms around it, using
 * one shared project fixture. Each test adds parts, ground losses, thermal bridges or unheated
 * spaces through the program's singleton collections and, where needed, recalculates the fixture's
 * zone with RefreshProracun. It then reads the zone's TransmisijskiGubitak and compares its sums,
 * monthly values, form rows and database rows. Objects made in one test mostly stay in the shared
 * collections, so assertions are checked against sums over those collections rather than fixed
 * totals.
 */
using System;
using System.Linq;
using Basics;
using DataBase;
using Proracuni;
using Proracuni.GradjevniDijelovi;
using Proracuni.GraniceIzmedjuZona;
using Proracuni.PrijenosToplinePrekoTla;
using Proracuni.ToplinskiMostovi;
using Proracuni.TransmisijskiGubici;
using Proracuni.Zone;
using Tests.Shared;
using Xunit;

namespace Tests.TransmisijskiGubici
{
    /// <summary>
    /// xUnit makes one ProjektFixture and hands it to every test in this class, so the zone and
    /// everything added to it carry over between tests.
    /// </summary>
    public class TransmisijskiGubiciTests : IClassFixture<ProjektFixture>
    {
        private readonly ProjektFixture _p;

        public TransmisijskiGubiciTests(ProjektFixture p)
        {
            _p = p;
            // The test sets the fixture's zone as the active one because the forms read the active
            // zone when they are first made.
            SharedGlobals.Instance.ActiveZona = p.Zona;
        }

        /// <summary>
        /// The record is looked up again on every read, so a test sees whatever the collection
        /// holds after a recalculation.
        /// </summary>
        private TransmisijskiGubitak Tg { get { return TransmisijskiGubitakCollection.Instance.GetObjectByZone(_p.Zona); } }

        private void Izracunaj()
        {
            ProracunManager.Instance.ProracunTransmisijskiGubici.RefreshProracun(_p.Zona);
        }

        private static GradjevniDio NoviGradjevniDio(float a, float u)
        {
            GradjevniDio gd = new GradjevniDio();
            // The part goes into the shared collection before its values are set, which lets the
            // zone's calculation find it.
            GradjevniDioCollection.Instance.Add(gd);
            // A part with orientations sums its directional areas into Agd.
            gd.Agd = a;
            gd.AgdS = a;
            gd.KorisnickiU = u;
            return gd;
        }

        [Fact]
        public void EveryZoneHasItsTransmissionLossRecordStored()
        {
            Assert.NotNull(Tg);
            // The stored row's Id must match the in-memory record. GetScalar returns an object, so
            // the value is converted to int before it is compared.
            Assert.Equal(Tg.Id, Convert.ToInt32(ManageDB.GetScalar("SELECT Id FROM TransmisijskiGubici WHERE IdZone = " + _p.Zona.Id)));
        }

        [Fact]
        public void HdForm_ListsThePartsToTheOutsideAndTheirSum()
        {
            GradjevniDio gd = NoviGradjevniDio(10f, 0.5f);
            gd.ChkTransmisijskiSelected = true;
            Izracunaj();

            // Hd is rebuilt by hand from three sources: each listed part's Hd, each opening's
            // transmission loss, and the thermal-bridge share.
            float ocekivano = Tg.GetGradjevniDijeloviHd().Sum(g => Tg.GetHdGradjevniDio(g))
                + Tg.GetOtvoriHd().Sum(o => o.IzracunTransmisijskiGubitak()) + Tg.HdToplinskiMostovi;
            Assert.Contains(gd, Tg.GetGradjevniDijeloviHd());
            Assert.Equal(ocekivano, Tg.Hd, 3);
            // The part's own contribution must be at least A·U, here 10·0.5 = 5.
            Assert.True(Tg.GetHdGradjevniDio(gd) >= 10f * 0.5f);

            string[][] redovi = global::TransmisijskiGubici.uiTransmisijskiGubici.Instance.FrmTransmisijskiHd.GetHdPodaci();
            // The form's last row is the total: label "Hd", two empty cells, then the record's
            // formatted Hd.
            Assert.Equal(new[] { "Hd", "", "", Tg.strHd }, redovi.Last());
            Assert.Contains(redovi, r => r[0] == gd.Naziv);

            // A part left out of the transmission losses no longer counts.
            gd.ChkTransmisijskiSelected = false;
            Izracunaj();
            Assert.DoesNotContain(gd, Tg.GetGradjevniDijeloviHd());
        }

        [Fact]
        public void Htr_IsHdPlusGroundPlusUnheatedPlusAdjacent_ByMonth()
        {
            NoviGradjevniDio(20f, 0.3f).ChkTransmisijskiSelected = true;
            Izracunaj();

            // The average Htr uses the steady Hg_avg, while each month m uses HgmH[m] and keeps
            // the other three terms the same.
            Assert.Equal(Tg.Hd + Tg.Hg_avg + Tg.Hu + Tg.Ha, Tg.Htr_avg, 3);
            for (int m = 0; m < 12; m++)
                Assert.Equal(Tg.Hd + Tg.HgmH[m] + Tg.Hu + Tg.Ha, Tg.HtrmH[m], 3);
            // H_tr must split with no remainder into its window part and its opaque part.
            Assert.Equal(Tg.H_tr_w + Tg.H_tr_op, Tg.H_tr, 3);
            string[][] hg = global::TransmisijskiGubici.uiTransmisijskiGubici.Instance.FrmTransmisijskiHg.GetMjesecniPodaci();
            // The Hg form shows January in column 1 with two decimals in the current culture, so
            // 12.345 appears as "12.35".
            Assert.Equal(string.Format("{0:0.00}", Tg.HgmH[0]), hg[0][1]);
            Assert.False(Tg.ErrorList.GetError("TG-01").Active);
        }

        [Fact]
        public void UnheatedSpace_BorderPartsChosenInTheDialogGiveHu()
        {
            GradjevniDio zid = NoviGradjevniDio(12f, 0.4f);
            NegrijaniGubitak ng = new NegrijaniGubitak(Tg);
            ng.V = 50f;

            var hu = new global::TransmisijskiGubici.ucGrijaniNegrijaniQI(ng);
            // Marking the wall through the control both records it as a border part and gives the
            // unheated space a positive Liu.
            hu.PostaviGradjevniDio(zid, true);
            Assert.True(ng.GranicniGradjevniDijeloviCollection.IsGrijaniNegrijani(zid));
            Assert.True(ng.Liu > 0f);
            Izracunaj();
            // The record's Hu must equal the sum of Hu over every unheated space listed for it.
            Assert.Equal(NegrijaniGubitakCollection.Instance.GetListByTransmisijskiGubitak(Tg).Sum(n => n.Hu), Tg.Hu, 3);

            // Taking the part out of the border also deletes its stored row.
            hu.PostaviGradjevniDio(zid, false);
            Assert.False(ng.GranicniGradjevniDijeloviCollection.IsGrijaniNegrijani(zid));
            Assert.Equal(0, Convert.ToInt32(ManageDB.GetScalar("SELECT COUNT(*) FROM GranicniGradjevniDijelovi WHERE IdNegrijaniGubici = " + ng.Id + " AND IdGradjevniDio = " + zid.Id)));
        }

        [Fact]
        public void UnheatedSpace_LoadedByAnIdWithNoRowKeepsItsDefaults()
        {
            // Id -1 matches no stored row, so the object has no parent record but still carries
            // its NP-01 error entry.
            NegrijaniGubitak ng = new NegrijaniGubitak(-1);
            // Events are unsubscribed here because this object is only inspected and never joins a
            // calculation.
            ng.UnsubscribeEvents();
            Assert.Null(ng.TransmisijskiGubitak);
            // Only the error's presence is checked, not whether it is active.
            Assert.NotNull(ng.ErrorList.GetError("NP-01"));
        }

        [Fact]
        public void AirTightnessType_AddListsTheNewTypeOnce()
        {
            // The collection is the program's own (internal); it is reached through its Instance.
            Collection tipovi = (Collection)typeof(AirTightnessType).Assembly.GetType("Proracuni.TransmisijskiGubici.AirTightnessTypeCollection")
                .GetProperty("Instance").GetValue(null);
            // The count is taken first so the assertion can prove Add appended exactly one type,
            // which is then read from the end of the list.
            int prije = tipovi.Count;
            tipovi.Add();
            AirTightnessType novi = (AirTightnessType)tipovi[tipovi.Count - 1];
            try
            {
                Assert.Equal(prije + 1, tipovi.Count);
            }
            finally
            {
                // The row goes, and the list is read again from the table.
                novi.Dispose(novi);
                // Disposing the collection makes it read its list from the table again, so the
                // next user sees the list without the removed row.
                tipovi.Dispose();
            }
        }

        [Fact]
        public void Ground_ChangingTheLossTypeReplacesTheLossAndKeepsItsData()
        {
            GubitakTloGenericCollection.Instance.Add();
            GubitakTloGeneric pod = GubitakTloGenericCollection.Instance.GetListByZone(_p.Zona).Last();
            pod.A = 80f;
            pod.P = 36f;
            var forma = global::PrijenosToplinePrekoTla.uiPrijenosToplinePrekoTla.Instance.FrmPrijenosToplinePrekoTla;
            forma.UcTipGubitka.SelectedGubitakTlo = pod;

            // Changing the type to Crawl must return a Podrum, copy A and P from the old loss,
            // make it the form's selection, and remove the old loss from both the collection and
            // the table.
            GubitakTloGeneric podrum = forma.UcTipGubitka.PromijeniTip(GubitakTloGeneric.TipGubitka.Crawl);

            Assert.IsType<Podrum>(podrum);
            Assert.Equal(80f, podrum.A);
            Assert.Equal(36f, podrum.P);
            Assert.Same(podrum, forma.SelectedGubitakTlo);
            Assert.DoesNotContain(pod, GubitakTloGenericCollection.Instance.GetListByZone(_p.Zona));
            Assert.Equal(0, Convert.ToInt32(ManageDB.GetScalar("SELECT COUNT(*) FROM GubiciTlo WHERE Id = " + pod.Id)));
            // The stored Tip column must hold the number the code writes for Crawl.
            Assert.Equal(2, Convert.ToInt32(ManageDB.GetScalar("SELECT Tip FROM GubiciTlo WHERE Id = " + podrum.Id)));
        }

        [Fact]
        public void HourlyMass_AfSetOrChangedAfterThePartsGivesAmAtOnce()
        {
            // No recalculation follows, so setting Af alone must update A_m. For example, a
            // coefficient of 2.5 gives 250 and then 375.
            NoviGradjevniDio(100f, 0.36f).ChkTransmisijskiSelected = true;
            float am = _p.Zona.TipPregradnihZidova.AmKoeficijent;

            _p.Zona.Af = 100f;
            Assert.Equal(am * 100f, Tg.A_m, 3);
            _p.Zona.Af = 150f;
            Assert.Equal(am * 150f, Tg.A_m, 3);
            Assert.Equal(TransmisijskiGubitak.h_ms * Tg.A_m, Tg.H_tr_ms, 2);
            // H_tr_em comes from the series rule 1/H_tr_em = 1/H_tr_op − 1/H_tr_ms.
            Assert.Equal(1f / (1f / Tg.H_tr_op - 1f / Tg.H_tr_ms), Tg.H_tr_em, 2);
        }

        [Fact]
        public void HourlyMass_AnotherMassTypeChangesAmAtOnce()
        {
            _p.Zona.Af = 120f;
            Izracunaj();
            // First throws if every mass type has the current coefficient, since the test needs a
            // type with a different value.
            TipPregradnihZidova tip = TipPregradnihZidovaCollection.Instance.GetList<TipPregradnihZidova>()
                .First(t => t.AmKoeficijent != _p.Zona.TipPregradnihZidova.AmKoeficijent);

            _p.Zona.TipPregradnihZidova = tip;
            // A_m must follow the new type's coefficient without a recalculation.
            Assert.Equal(tip.AmKoeficijent * 120f, Tg.A_m, 3);
        }

        [Fact]
        public void ThermalBridge_PsiTimesLengthCountsInHdWhenBridgesAreCalculated()
        {
            // Only a correction with ChkProracun set counts each bridge, so the first such one is
            // chosen.
            _p.Zona.KorekcijaToplinskihMostova = KorekcijaToplinskihMostovaCollection.Instance
                .GetList<KorekcijaToplinskihMostova>().First(k => k.ChkProracun);
            ToplinskiMost most = new ToplinskiMost();
            most.l = 4f;
            Izracunaj();

            // The form lists the active zone's bridges when it is first made.
            var forma = global::ToplinskiMostovi.uiToplinskiMostovi.Instance.frmToplinskiMostovi;
            Assert.Contains(most, forma.ToplinskiMostCollectionBindingSource.List.Cast<ToplinskiMost>());

            // A bridge's sum is Psie times length; with Psie 0.1 and l 4, the sum is 0.4.
            Assert.Equal(most.ToplinskiMostSlika.Psie * 4f, most.SumaToplinskiMost, 3);
            Assert.Equal(ToplinskiMostCollection.Instance.GetSumaToplinskiMostovi(_p.Zona), Tg.HdToplinskiMostovi, 3);

            ToplinskiMostCollection.Instance.Remove(most);
            Assert.Equal(0, Convert.ToInt32(ManageDB.GetScalar("SELECT COUNT(*) FROM ToplinskiMostovi WHERE Id = " + most.Id)));
        }

        [Fact]
        public void Ground_HgAvgIsTheFloorsSteadyHg()
        {
            GubitakTloGenericCollection.Instance.Add();
            GubitakTloGeneric pod = GubitakTloGenericCollection.Instance.GetListByZone(_p.Zona).Last();
            pod.VrstaTla = VrstaTlaCollection.Instance.Find(2);
            pod.A = 80f;
            pod.P = 30f;
            Izracunaj();

            // The monthly Hg,m go far negative in summer; their average made Htr,avg less than Hd.
            Assert.True(pod.Hg > 0f);
            // Hg_avg must equal the sum of each floor's steady Hg, not an average of the monthly
            // values.
            Assert.Equal(GubitakTloGenericCollection.Instance.GetListByZone(_p.Zona).Sum(g => g.Hg), Tg.Hg_avg, 3);
        }

        [Fact]
        public void ThermalBridge_DeletingItLowersHd()
        {
            _p.Zona.KorekcijaToplinskihMostova = KorekcijaToplinskihMostovaCollection.Instance
                .GetList<KorekcijaToplinskihMostova>().First(k => k.ChkProracun);
            ToplinskiMost most = new ToplinskiMost();
            most.ToplinskiMostSlika = ToplinskiMostSlikaCollection.Instance[2];
            most.l = 20f;
            Izracunaj();
            // The expected Hd is taken before removal, because removing the bridge must lower Hd
            // by its sum without another call to Izracunaj.
            float hd = Tg.Hd - most.SumaToplinskiMost;
            Assert.True(most.SumaToplinskiMost > 0f);

            ToplinskiMostCollection.Instance.Remove(most);
            Assert.Equal(hd, Tg.Hd, 3);
        }

        [Fact]
        public void BordersBetweenZones_FormShowsTheBorderAndItsEntries()
        {
            // A border between zones needs at least two zones, so one is added when the fixture
            // has only one.
            if (ZonaCollection.Instance.Count < 2)
                ZonaCollection.Instance.Add();
            var forma = global::GraniceIzmedjuZona.uiGraniceIzmedjuZona.Instance.FrmGraniceIzmedjuZona;
            GranicaIzmedjuZona granica = new GranicaIzmedjuZona(TipSucelja_GradjevniDio());
            // The border gets exactly one building-part entry, which the binding source must then
            // hold.
            granica.AddGranicaSucelja();

            forma.SelectedGranicaIzmedjuZona = granica;

            Assert.Equal(1, forma.GraniceGenericCollectionBindingSource.Count);
            Assert.IsType<GranicaGradjevniDio>(forma.GraniceGenericCollectionBindingSource[0]);
            Assert.Same(granica, forma.Properties);
        }

        private static TipSucelja TipSucelja_GradjevniDio()
        {
            // The enum value is cast to int because the collection finds interface types by
            // number.
            return TipSuceljaCollection.Instance.Find((int)SharedEnumsList.TipSucelja.GradjevniDio);
        }

        [Fact]
        public void EdgeInsulation_ANonNumberIsRefusedAndNothingIsWritten()
        {
            GubitakTloGenericCollection.Instance.Add();
            PodNaTlu pod = GubitakTloGenericCollection.Instance.GetListByZone(_p.Zona).Last() as PodNaTlu;
            var ui = global::PrijenosToplinePrekoTla.uiPrijenosToplinePrekoTla.Instance;
            ui.FrmPrijenosToplinePrekoTla.SelectedGubitakTlo = pod;
            var uc = ui.UcRubnaIzolacija;
            uc.Visible = false;
            uc.Visible = true;

            SetText(uc, "chkRubnaIzolacija", null, true);
            // "0,1x" cannot be parsed in any culture, so Prihvati must refuse it and leave the
            // floor's edge-insulation flag off.
            SetText(uc, "txtDn", "0,1x", false);
            Assert.False(uc.Prihvati());
            Assert.False(pod.RubnaIzolacijaBool);

            // ToString uses the current culture, so the decimal separator matches what the control
            // parses.
            SetText(uc, "txtDn", (0.1f).ToString(), false);
            SetText(uc, "txtDd", (1.0f).ToString(), false);
            Assert.True(uc.Prihvati());
            Assert.True(pod.RubnaIzolacijaBool);
            Assert.Equal(0.1f, pod.Dn, 3);
        }

        private static void SetText(System.Windows.Forms.Control parent, string name, string text, bool check)
        {
            // Controls[name] searches only the direct children by Name and returns null when
            // nothing matches.
            System.Windows.Forms.Control c = parent.Controls[name];
            // Check boxes take the check flag and ignore text; every other control takes the text.
            if (c is System.Windows.Forms.CheckBox)
                ((System.Windows.Forms.CheckBox)c).Checked = check;
            else
                c.Text = text;
        }
    }
}
