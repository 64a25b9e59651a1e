/*
 * These tests cover a zone's heat gains from the calculation to the singleton forms that show
 * them. Each test sets inputs on the fixture zone's gain record. It then reruns
 * ProracunToplinskiDobici or relies on a setter that recalculates by itself. Finally it reads the
 * forms' private grids and calls their private handlers through reflection. The fixture zone, its
 * record, the active zone and the forms are shared with the other tests, so most tests that change
 * a calculation type, a monthly entry, the active zone or a form's shown state set them back in a
 * finally block or at the end.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Basics;
using DataBase;
using Proracuni;
using Proracuni.KlimatskiPodaci;
using Proracuni.ToplinskiDobici;
using Proracuni.ToplinskiDobici.ProracunStaklenika;
using Proracuni.Zone;
using Tests.Shared;
using Xunit;

namespace Tests.ToplinskiDobici
{
    public class ToplinskiDobiciTests : IClassFixture<ProjektZonaFixture>
    {
        private readonly ProjektZonaFixture _p;

        public ToplinskiDobiciTests(ProjektZonaFixture p)
        {
            _p = p;
            // Later setters recalculate the active zone's gains and the forms follow it, so the
            // fixture zone is made active for every test.
            SharedGlobals.Instance.ActiveZona = p.Zona;
        }

        /// <summary>
        /// Looked up again on each read, so a test sees whichever record the collection holds for
        /// the fixture zone at that moment.
        /// </summary>
        private ToplinskiDobitak Td { get { return ToplinskiDobitakCollection.Instance.GetObjectByZone(_p.Zona); } }

        private void Izracunaj()
        {
            // Reruns the gain calculation for the fixture zone only, leaving other zones' records
            // as they are.
            new ProracunToplinskiDobici().RefreshProracun(_p.Zona);
        }

        private static T Polje<T>(object o, string name)
        {
            // Only the runtime type's own non-public instance fields are searched: a private field
            // declared in a base class is not found, and a missing name throws on the null
            // FieldInfo.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        private static void Pozovi(object o, string method)
        {
            MethodInfo mi = o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
            // A method without parameters is called with none; any other method gets the event
            // handler pair (null sender, EventArgs.Empty), so a method of another shape fails in
            // Invoke.
            mi.Invoke(o, mi.GetParameters().Length == 0 ? new object[0] : new object[] { null, EventArgs.Empty });
        }

        private static string[] Red(DataGridView dgv, string naziv)
        {
            // First throws when no row's first cell matches the name; a null cell reads as an
            // empty string and matches only an empty name.
            DataGridViewRow red = dgv.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[0].Value) == naziv);
            // Cells are returned in column order, so index 1 is the second column of the row.
            return red.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
        }

        [Fact]
        public void EveryZoneHasItsGainRecord_AndANewZoneGetsOne()
        {
            // The in-memory record must carry the Id of the row stored for this zone in the
            // ToplinskiDobici table.
            Assert.Equal(Td.Id, Convert.ToInt32(ManageDB.GetScalar("SELECT Id FROM ToplinskiDobici WHERE IdZone = " + _p.Zona.Id)));
            Assert.Equal(12, Td.Mjeseci.Count);

            ZonaCollection.Instance.Add();
            // The newly added zone is taken as the collection's last item.
            Zona druga = ZonaCollection.Instance[ZonaCollection.Instance.Count - 1];
            ToplinskiDobitak drugi = ToplinskiDobitakCollection.Instance.GetObjectByZone(druga);
            Assert.NotNull(drugi);
            // The new zone gets a record of its own, not the fixture zone's.
            Assert.NotSame(Td, drugi);
        }

        [Fact]
        public void LoadedByAnIdWithNoRow_TheGainAndThePartitionWallAreMadeWithoutAZone()
        {
            ToplinskiDobitak td = new ToplinskiDobitak(-1);
            // Events are let go at once so that these stand-alone objects take no part in what
            // later tests raise.
            td.UnsubscribeEvents();
            td.LogProracunStaklenici.UnSubscribeEvents();
            // An id with no row leaves the record without a zone, so the TD-01 error carries an
            // empty zone name.
            Assert.Equal("", td.ErrorList.GetError("TD-01").NazivZone);

            // A partition wall whose zone is gone checks itself with an empty zone name too.
            PregradniZidGradjevniDio zid = new PregradniZidGradjevniDio(-1);
            zid.UnsubscribeEvents();
            zid.Zona = null;
            zid.CheckObjectValidity();
            Assert.Equal("", zid.ErrorList.GetError("PZGD-01").NazivZone);
        }

        [Fact]
        public void UnutarnjiDobici_TechnicalRule_FormShowsFiIntAndMonthlyQint()
        {
            Td.StrInterniTipProracuna = "Proračun unutarnjih dobitaka prema tehničkom propisu";
            Izracunaj();

            // Fi_int is QSpec times 100 (within 3 decimals); for example a QSpec of 5 gives 500 W.
            Assert.Equal(Td.QSpec * 100f, Td.Fi_int, 3);
            // The month's gain in kWh is Fi_int in W times the month's hours over 1000; for
            // example 500 W over 744 h gives 372 kWh.
            Assert.Equal(Td.Fi_int * MjesecCollection.Instance[0].BrojSati / 1000.0, Td.QIntMjesecni[0], 2);

            var forma = global::ToplinskiDobici.uiToplinskiDobici.Instance.FrmUnutarnjiDobici;
            // Calls the handler the form runs when it is selected, which fills dgvUnutarnjiDobici.
            Pozovi(forma, "FrmUnutarnjiDobici_FormSelected");
            DataGridView dgv = Polje<DataGridView>(forma, "dgvUnutarnjiDobici");
            Assert.Equal(Td.StrFi_int, Red(dgv, "φ int [W]")[1]);
            // In a month's row the third column holds the monthly internal gain formatted as N2.
            Assert.Equal(Td.QIntMjesecni[0].ToString("N2"), Red(dgv, MjesecCollection.Instance[0].Naziv)[2]);
            // The form edits the same record object, not a copy.
            Assert.Same(Td, forma.Properties);
        }

        [Fact]
        public void UnutarnjiDobici_AnnexG_TakesTheCataloguesCoefficients()
        {
            Td.InterniTipProracuna = 3;
            Td.TipAnnex = 2;
            Td.ChkProracunMetabolicki = 1;
            Td.TipMetabolicki = 2;
            Td.strUnutarnjiDobitakKategorija_m = "3 : Bolnice";
            Td.ChkProracunUredjaji = 1;
            Td.strUnutarnjiDobitakKategorija_u = "1 : Uredske zgrade";
            Izracunaj();
            // Under these settings Fi_int is the sum of the metabolic and appliance catalogue
            // coefficients times 100.
            Assert.Equal((Td.UnutarnjiDobitakKategorija_m.KoefM + Td.UnutarnjiDobitakKategorija_u.KoefU) * 100.0, Td.Fi_int, 2);
            // A value set as "number : name" reads back as the catalogue row's name alone.
            Assert.Equal("Bolnice", Td.strUnutarnjiDobitakKategorija_m);

            // Metabolic gain by floor area per occupant: "2 : 2.5" is the second catalogue row.
            Td.TipMetabolicki = 1;
            Td.StrAk = "2 : 2.5";
            Izracunaj();
            Assert.Equal((Td.UnutarnjiDobitakPovrsina.Koeficijent + Td.UnutarnjiDobitakKategorija_u.KoefU) * 100.0, Td.Fi_int, 2);
            // The second month is checked with its own hour count, so each month scales Fi_int by
            // its own hours.
            Assert.Equal(Td.Fi_int * MjesecCollection.Instance[1].BrojSati / 1000.0, Td.QIntMjesecni[1], 2);
            // Set back to 1 at the end so that later tests sharing the record start from it; a
            // failing assertion above skips this.
            Td.InterniTipProracuna = 1;
        }

        [Fact]
        public void UnutarnjiDobici_AnnexG_TheOtherRoomsShareIsStoredAndRecalculated()
        {
            Td.InterniTipProracuna = 3;
            Td.TipAnnex = 1;
            Td.TipObjekta = 1;
            Td.strOstaleProstorije = "70";
            try
            {
                // No Izracunaj is called, so setting the other rooms' share recalculates by
                // itself: 30 % at 9 and 70 % at 3 gives 4.8 per m² of useful floor area, for
                // example 480 for 100 m².
                Assert.Equal((0.3 * 9 + 0.7 * 3) * _p.Zona.PlostinaKorisnePovrsine, Td.Fi_int, 1);
                // The stored share is the remainder, 100 − 70 = 30.
                Assert.Equal(30.0, Convert.ToDouble(ManageDB.GetScalar("SELECT InterniKorisnost FROM ToplinskiDobici WHERE Id = " + Td.Id)), 3);
            }
            finally
            {
                Td.InterniKorisnost = 40;
                Td.InterniTipProracuna = 1;
            }
        }

        [Fact]
        public void UkupniDobici_FormListsTheMonthsAndTheYear()
        {
            Td.InterniTipProracuna = 2;
            Td.StrKorisnickaVrijednostQi = "nije broj";
            // Text that is not a number reads back as 0.
            Assert.Equal(0f, Td.KorisnickaVrijednostQi);
            // The entry alone recalculates the active zone's gains.
            Td.StrKorisnickaVrijednostQi = "1000";

            // The user value of 1000 becomes Fi_int directly.
            Assert.Equal(1000.0, Td.Fi_int, 3);
            Assert.Equal(Td.DobitakMjesecni.Sum(), Td.Q_H_gn_Godisnji, 3);
            // A month's total gain includes at least its internal gain; the 0.01 allows for
            // rounding.
            Assert.True(Td.DobitakMjesecni[0] >= Td.QIntMjesecni[0] - 0.01);
            Assert.Equal(Td.StrGodisnjiDobitak, Td.UkupniDobici.StrGodisnjiDobitak);

            var forma = global::ToplinskiDobici.uiToplinskiDobici.Instance.FrmUkupniDobici;
            Pozovi(forma, "FillDataGrid");
            DataGridView dgv = Polje<DataGridView>(forma, "dgvUkupniDobici");
            // Twelve month rows plus the yearly row, which Red finds by its name.
            Assert.Equal(13, dgv.Rows.Count);
            Assert.Equal(Td.StrGodisnjiDobitak, Red(dgv, "Godišnji dobici")[1]);
            Td.InterniTipProracuna = 1;
        }

        [Fact]
        public void UkupniDobici_ActiveZoneWithoutAGainRecord_TheFormStaysEmpty()
        {
            var forma = global::ToplinskiDobici.uiToplinskiDobici.Instance.FrmUkupniDobici;
            Form prije = SharedUI.CommonFormElementsAbstract.CurrentForm;
            FieldInfo aktivna = typeof(SharedGlobals).GetField("_activeZona", BindingFlags.Instance | BindingFlags.NonPublic);
            // The zone read again from its row is another object, so no gain record matches it.
            Zona bezDobitka = new Zona(_p.Zona.Id);
            // Let go at once so that this second object of the same zone reacts to nothing later.
            bezDobitka.UnsubscribeEvents();
            SharedUI.CommonFormElementsAbstract.CurrentForm = forma;
            // Made active without raising the change, so that only this form's handlers run.
            aktivna.SetValue(SharedGlobals.Instance, bezDobitka);
            try
            {
                // The handlers are called in the order the form would get them: the zone change
                // first, then the selection.
                Pozovi(forma, "Events_ActiveZonaChanged");
                Pozovi(forma, "FrmUkupniDobici_FormSelected");
                // With no record for the active zone, the grid is left with no rows and the form's
                // Properties with null.
                Assert.Empty(Polje<DataGridView>(forma, "dgvUkupniDobici").Rows);
                Assert.Null(forma.Properties);
            }
            finally
            {
                // Put back through the field as well, again without raising the change, so the
                // other forms' handlers never see the zone swap.
                aktivna.SetValue(SharedGlobals.Instance, _p.Zona);
                SharedUI.CommonFormElementsAbstract.CurrentForm = prije;
            }
        }

        [Fact]
        public void OstaliDobici_MonthlyEntriesCountInTheTotalGains()
        {
            var forma = global::ToplinskiDobici.uiToplinskiDobici.Instance.FrmOstaliDobici;
            // A manual entry of 36 MJ for the first month.
            Td.Mjeseci[0].Qsz = 36f;
            Izracunaj();
            Pozovi(forma, "frmOstaliDobici_FormSelected");

            DataGridView sume = Polje<DataGridView>(forma, "dgvSume");
            // The sums grid shows the entry as entered, in MJ and formatted as N2.
            Assert.Equal(36f.ToString("N2"), Convert.ToString(sume.Rows[0].Cells[1].Value));
            double bez = Td.Q_sol_Satni_Mjesecni[0] + Td.QIntMjesecni[0];
            // The month's total gain is the solar and internal gains plus the entry converted by
            // ConvertFrom_MJ_To_kWh.
            Assert.Equal(bez + SharedGlobals.ConvertFrom_MJ_To_kWh(36f), Td.DobitakMjesecni[0], 2);
            // Reset so that later tests' totals do not carry the entry; a failing assertion above
            // skips this.
            Td.Mjeseci[0].Qsz = 0f;
        }

        [Fact]
        public void OstaliDobici_InANewZoneAMonthlyEntryAloneRecalculatesTheGains()
        {
            ZonaCollection.Instance.Add();
            Zona druga = ZonaCollection.Instance[ZonaCollection.Instance.Count - 1];
            ToplinskiDobitak drugi = ToplinskiDobitakCollection.Instance.GetObjectByZone(druga);
            SharedGlobals.Instance.ActiveZona = druga;
            try
            {
                // Only the string setter is used; no Izracunaj follows, so the setter alone must
                // recalculate the new zone's gains.
                drugi.Mjeseci[0].strQsz = "36";
                double bez = drugi.Q_sol_Satni_Mjesecni[0] + drugi.QIntMjesecni[0];
                Assert.Equal(bez + SharedGlobals.ConvertFrom_MJ_To_kWh(36f), drugi.DobitakMjesecni[0], 2);
            }
            finally
            {
                // The fixture zone is made active again even when the check fails.
                SharedGlobals.Instance.ActiveZona = _p.Zona;
            }
        }

        [Fact]
        public void Staklenici_AddAndDeleteAPartitionWall_AndTheQssColumnLocksWhenCalculated()
        {
            var ui = global::ToplinskiDobici.uiToplinskiDobici.Instance;
            // A fresh menu control whose click handlers are called directly.
            var meni = new global::ToplinskiDobici.ucToplinskiDobiciMenu();
            // Opened as frmMain opens a part's form: its events joined, then shown.
            ui.FrmDirektniDobici.PrijaviDogadjaje();
            ui.FrmDirektniDobici.Show();
            ui.FrmDirektniDobici.TabDirektniIndirektni.SelectedIndex = 0;
            int prije = PregradniZidGradjevniDioCollection.Instance.Count;
            // The add handler makes a new partition wall, stores its row and hands it to
            // ui.Properties.
            Pozovi(meni, "rbtnDodajStaklenike_Click");
            PregradniZidGradjevniDio zid = ui.Properties as PregradniZidGradjevniDio;
            Assert.NotNull(zid);
            Assert.Equal(prije + 1, PregradniZidGradjevniDioCollection.Instance.Count);
            Assert.Equal(1, Convert.ToInt32(ManageDB.GetScalar("SELECT COUNT(*) FROM PregradniZidGradjevniDijelovi WHERE Id = " + zid.Id)));

            // The shown form lists the new wall; the user selects it and deletes it.
            BindingSource zidovi = ui.FrmDirektniDobici.PregradniZidCollectionBindingSource;
            // Selected through the binding source as a click in the list would do, since the
            // delete handler works on the current item.
            zidovi.Position = zidovi.IndexOf(zid);
            Assert.Same(zid, zidovi.Current);
            Pozovi(meni, "rbtnObrisiStaklenike_Click");
            ui.FrmDirektniDobici.Hide();
            // The form is hidden and its events let go so that it is not left joined for later
            // tests.
            ui.FrmDirektniDobici.OdjaviDogadjaje();
            Assert.Equal(prije, PregradniZidGradjevniDioCollection.Instance.Count);
            // Deleting removes the wall's row from the table as well as from the collection.
            Assert.Equal(0, Convert.ToInt32(ManageDB.GetScalar("SELECT COUNT(*) FROM PregradniZidGradjevniDijelovi WHERE Id = " + zid.Id)));

            // Manual entry (1) leaves Qss editable; calculated gains (2) lock it.
            var ostali = ui.FrmOstaliDobici;
            DataGridView mjeseci = Polje<DataGridView>(ostali, "dgvMjeseci");
            Td.StrNacinIzracunaStaklenika = "2 : Računanje dobitaka preko staklenika";
            Pozovi(ostali, "frmOstaliDobici_FormSelected");
            // Column 2 is Qss.
            Assert.True(mjeseci.Columns[2].ReadOnly);
            Td.StrNacinIzracunaStaklenika = "1 : Ručni unos dobitaka preko staklenika";
            Pozovi(ostali, "frmOstaliDobici_FormSelected");
            Assert.False(mjeseci.Columns[2].ReadOnly);
        }

        [Fact]
        public void ZoneChanged_StakleniciAndOstaliDobiciFollowTheNewZone()
        {
            var ui = global::ToplinskiDobici.uiToplinskiDobici.Instance;
            ZonaCollection.Instance.Add();
            Zona druga = ZonaCollection.Instance[ZonaCollection.Instance.Count - 1];
            ToplinskiDobitak drugi = ToplinskiDobitakCollection.Instance.GetObjectByZone(druga);
            Td.StrNacinIzracunaStaklenika = "1 : Ručni unos dobitaka preko staklenika";
            // The second zone also starts at manual entry, so the later switch to calculated gains
            // is a real change.
            drugi.StrNacinIzracunaStaklenika = "1 : Ručni unos dobitaka preko staklenika";
            DataGridView rezultati = Forme.PrikaziGrid(ui.FrmDirektniDobici, "dgvRezultatiProracuna");
            DataGridView mjeseci = Forme.PrikaziGrid(ui.FrmOstaliDobici, "dgvMjeseci");
            PregradniZidGradjevniDio zid = null;
            try
            {
                // The user picks the second zone in the menu and works there.
                SharedGlobals.Instance.ActiveZona = druga;
                // Made while the second zone is active.
                zid = new PregradniZidGradjevniDio(false);
                // After the zone change the results grid is bound to the second zone's results
                // list.
                Assert.Same(drugi.LogProracunStaklenici.RezultatiProracuna, rezultati.DataSource);
                drugi.StrNacinIzracunaStaklenika = "2 : Računanje dobitaka preko staklenika";
                // The already shown form locks Qss at once, without being selected again.
                Assert.True(mjeseci.Columns[2].ReadOnly);
            }
            finally
            {
                // The wall is removed only when it was made before a failure.
                if (zid != null) PregradniZidGradjevniDioCollection.Instance.Remove(zid);
                SharedGlobals.Instance.ActiveZona = _p.Zona;
                ui.FrmDirektniDobici.Hide();
                ui.FrmDirektniDobici.OdjaviDogadjaje();
                ui.FrmOstaliDobici.Hide();
                ui.FrmOstaliDobici.OdjaviDogadjaje();
            }
        }

        [Fact]
        public void Meni_CloseIsOfferedOnTheInternalGainsScreen()
        {
            var forma = global::ToplinskiDobici.uiToplinskiDobici.Instance.FrmUnutarnjiDobici;
            var meni = new global::ToplinskiDobici.ucToplinskiDobiciMenu();
            forma.Show();
            try
            {
                // The menu sets which items are enabled when it opens; with the internal gains
                // form shown, close is enabled.
                Pozovi(meni, "toplinskiDobiciToolStripMenuItem_DropDownOpening");
                Assert.True(Polje<ToolStripMenuItem>(meni, "rbtnZatvori").Enabled);
            }
            finally
            {
                forma.Hide();
            }
        }

        [Fact]
        public void Staklenici_TheZonesWallAndFloorAreOfferedAsPartitionWallAndAbsorbingSurface()
        {
            Proracuni.GradjevniDijelovi.GradjevniDio zid = new Proracuni.GradjevniDijelovi.GradjevniDio();
            Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.Add(zid);
            Proracuni.GradjevniDijelovi.GradjevniDio pod = new Proracuni.GradjevniDijelovi.GradjevniDio();
            Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.Add(pod);
            pod.IdVrsteGradjevnihDijelova = 4; // Pod na tlu
            PregradniZidGradjevniDio pregradni = new PregradniZidGradjevniDio();
            // The true argument makes an absorbing surface; the parameterless constructor makes a
            // partition wall.
            PregradniZidGradjevniDio apsorpcijska = new PregradniZidGradjevniDio(true);
            try
            {
                // Equal compares the whole sequence, so only the plain part is offered as a
                // partition wall and only the floor part as an absorbing surface.
                Assert.Equal(new[] { zid }, PregradniZidGradjevniDioCollection.Instance.GetAvailableGradjevniDijelovi(pregradni));
                Assert.Equal(new[] { pod }, PregradniZidGradjevniDioCollection.Instance.GetAvailableGradjevniDijelovi(apsorpcijska));
            }
            finally
            {
                PregradniZidGradjevniDioCollection.Instance.Remove(pregradni);
                PregradniZidGradjevniDioCollection.Instance.Remove(apsorpcijska);
                Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.Remove(zid);
                Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.Remove(pod);
            }
        }

        [Fact]
        public void Staklenici_TheResultTabShowsTheMonthsAndItsGridsGetTheirWidths()
        {
            var forma = global::ToplinskiDobici.uiToplinskiDobici.Instance.FrmDirektniDobici;
            Form prije = SharedUI.CommonFormElementsAbstract.CurrentForm;
            // frmMain makes the shown form current; only then does the form resize its grids.
            SharedUI.CommonFormElementsAbstract.CurrentForm = forma;
            try
            {
                DataGridView rezultati = Forme.PrikaziGrid(forma, "dgvRezultatiProracuna");
                // Tab 4 shows the results.
                forma.TabDirektniIndirektni.SelectedIndex = 4;
                Assert.Equal(13, rezultati.Rows.Count);
                // The widths are kept in the columns' Tag values: 200 for the results grid's
                // column 4 and 80 for the parameters grid's column 13.
                Assert.Equal(200, rezultati.Columns[4].Tag);
                Assert.Equal(80, Polje<DataGridView>(forma, "dgvParametri").Columns[13].Tag);
            }
            finally
            {
                SharedUI.CommonFormElementsAbstract.CurrentForm = prije;
                // Put back to the first tab, hidden and with its events let go, so that later
                // tests find the form closed.
                forma.TabDirektniIndirektni.SelectedIndex = 0;
                forma.Hide();
                forma.OdjaviDogadjaje();
            }
        }

        [Fact]
        public void SolarniDobici_TheZonesOpeningsAndPartsEnterTheSolarGains()
        {
            // Every opening and building part of the zone enters the solar gains, one entry each.
            Assert.Equal(Proracuni.Otvori.OtvorCollection.Instance.GetListByZona(_p.Zona).Count, Td.SolarniOtvori.Otvori.Count);
            Assert.Equal(Proracuni.GradjevniDijelovi.GradjevniDioCollection.Instance.GetListByZone(_p.Zona).Count, Td.SolarniGradjevniDijelovi.GradjevniDijelovi.Count);

            var forma = global::ToplinskiDobici.uiToplinskiDobici.Instance.FrmSolarniDobici;
            Pozovi(forma, "frmSolarniDobici_FormSelected");
            Assert.Equal(Td.SolarniOtvori.Otvori.Count, Polje<DataGridView>(forma, "dgvOtvori").Rows.Count);
            Izracunaj();
            // The total solar gain string is the sum of the monthly values, formatted as N2.
            Assert.Equal(Td.Q_sol_k_Satni_Mjesecni.Sum().ToString("N2"), Td.StrUkupniSolarniDobici);
        }

        [Fact]
        public void SolarniDobici_OpenedAgain_TheHourlyTableIsBuiltOnce()
        {
            var forma = global::ToplinskiDobici.uiToplinskiDobici.Instance.FrmSolarniDobici;
            TabControl kartice = Polje<TabControl>(forma, "tabControl");
            // The screen closed (as an earlier test may leave it), opened, closed and opened again, as
            // frmMain joins and lets go its forms' events.
            forma.OdjaviDogadjaje();
            DataGridView satni = Forme.PrikaziGrid(forma, "dgvSatniProracun");
            forma.OdjaviDogadjaje();
            forma.PrijaviDogadjaje();
            int redaka = 0;
            // Counts every row added after the events were joined again.
            satni.RowsAdded += (s, e) => redaka += e.RowCount;
            try
            {
                kartice.SelectedIndex = 1;
                // Exactly 24 rows means the hourly table was built once, one row per hour; a
                // second build would push the count past 24.
                Assert.Equal(24, redaka);
            }
            finally
            {
                kartice.SelectedIndex = 0;
                forma.Hide();
                forma.OdjaviDogadjaje();
            }
        }

        [Fact]
        public void Staklenici_AnotherZonesAbsorbingSurfaceAddsNothingToThisZone()
        {
            Izracunaj();
            // The absorbing surface sums of the fixture zone's greenhouse calculations before the
            // other zone changes.
            float[] prije = Td.LogProracunStaklenici.ListaProracunaStaklenika.Select(sp => sp.SumaAps).ToArray();

            // A second zone gets a sunlit absorbing surface, made as the menu makes it there.
            ZonaCollection.Instance.Add();
            Zona druga = ZonaCollection.Instance[ZonaCollection.Instance.Count - 1];
            SharedGlobals.Instance.ActiveZona = druga;
            // Made while the second zone is active, so it takes that zone, as the later assertion
            // checks.
            PregradniZidGradjevniDio pod = new PregradniZidGradjevniDio(true);
            // The fixture zone is active again before the surface is edited and the gains
            // recalculated.
            SharedGlobals.Instance.ActiveZona = _p.Zona;
            try
            {
                pod.ChkApKorisnickiUnos = true;
                pod.Ap = 20f;
                Assert.Same(druga, pod.Zona);

                Izracunaj();
                // The fixture zone's sums are unchanged, so the other zone's 20 m² reached none of
                // its calculations.
                Assert.Equal(prije, Td.LogProracunStaklenici.ListaProracunaStaklenika.Select(sp => sp.SumaAps).ToArray());
            }
            finally
            {
                PregradniZidGradjevniDioCollection.Instance.Remove(pod);
            }
        }
    }
}
