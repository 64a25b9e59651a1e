/*
 * Tests the zone screens of a new project against the shared ProjektZonaFixture project. They
 * cover adding a building purpose, reopening the floors dialog for another zone, internal gains
 * following a floor's Ak, and the quick entry's reconstruction boxes kept per zone. Each test
 * changes the shared project and puts back what it changed in a finally block, so the other tests
 * in the class still see the fixture's zone, floors and flags.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Basics;
using ProjectNew;
using ProjectZone;
using Proracuni.ToplinskiDobici;
using Proracuni.Zone;
using Tests.Shared;
using Xunit;

namespace Tests.ProjectZone
{
    public class ProjectZoneTests : IClassFixture<ProjektZonaFixture>
    {
        private readonly ProjektZonaFixture _p;

        public ProjectZoneTests(ProjektZonaFixture p)
        {
            _p = p;
            // xUnit builds a new instance for every test, so each test starts with the fixture's
            // zone as the active one, whatever an earlier test selected.
            SharedGlobals.Instance.ActiveZona = p.Zona;
        }

        /// <summary>
        /// Opens the zone's floors as the "…" of its Ak does; once the dialog shows, the given
        /// clicks are made in it and it is closed from its title bar.
        /// </summary>
        private static void OtvoriEtaze(Zona zona, Action<UcEtaze> klikovi)
        {
            // A Windows Forms timer ticks only while messages are pumped, so its handler runs
            // inside the dialog's own loop during the OnShowEtazeUc call below.
            Timer zatvori = new Timer { Interval = 100 };
            zatvori.Tick += (s, e) =>
            {
                // Stopped first so the handler runs once even if closing the dialog takes longer
                // than the interval.
                zatvori.Stop();
                // Single throws unless exactly one open form holds a UcEtaze, so a dialog still
                // open from earlier makes the test fail here.
                Form dijalog = Application.OpenForms.Cast<Form>().Single(f => f.Controls.OfType<UcEtaze>().Any());
                klikovi(uiNewProject.Instance.UcEtaze);
                dijalog.Close();
            };
            zatvori.Start();
            // Subscribing lets uiNewProject's handlers answer the show request; the finally block
            // unsubscribes them and disposes the timer even when the dialog or the clicks throw.
            uiNewProject.Instance.SubscribeUiEvents();
            try
            {
                SharedEvents.OnShowEtazeUc(zona);
            }
            finally
            {
                uiNewProject.Instance.UnSubscribeUiEvents();
                zatvori.Dispose();
            }
        }

        /// <summary>
        /// Finds the button by name anywhere under the control and runs its click handler; Single
        /// throws if the name is missing or repeated.
        /// </summary>
        private static void Klikni(UcEtaze uc, string gumb)
        {
            ((Button)uc.Controls.Find(gumb, true).Single()).PerformClick();
        }

        [Fact]
        public void NamjenaZgrade_DodajUSvojPopisJednom()
        {
            int prije = NamjenaZgradeCollection.Instance.Count;
            int vremenaRada = VrijemeRadaCollection.Instance.Count;
            NamjenaZgradeCollection.Instance.Add();
            // The test takes the last item as the new purpose, the one disposed afterwards.
            NamjenaZgrade nova = NamjenaZgradeCollection.Instance[NamjenaZgradeCollection.Instance.Count - 1];
            try
            {
                Assert.Equal(prije + 1, NamjenaZgradeCollection.Instance.Count);
                // Adding a purpose must leave the working-time list at its old count.
                Assert.Equal(vremenaRada, VrijemeRadaCollection.Instance.Count);
            }
            finally
            {
                // The row goes, and both lists are read again from their tables.
                nova.Dispose(nova);
                NamjenaZgradeCollection.Instance.Dispose();
                VrijemeRadaCollection.Instance.Dispose();
            }
        }

        [Fact]
        public void Etaze_PonovoZaZonuSManjeEtaza_IBrisanjeNoveEtaze()
        {
            // A second zone is made for the test and removed in the finally block.
            ZonaCollection.Instance.Add();
            Zona jedna = ZonaCollection.Instance[ZonaCollection.Instance.Count - 1];
            try
            {
                // Row 2 of the zone's two floors, then a new zone with one floor, where a floor is
                // added and deleted again.
                OtvoriEtaze(_p.Zona, uc =>
                {
                    DataGridView dgv = (DataGridView)uc.Controls.Find("dgvEtaze", true).Single();
                    // Index 1 needs the fixture zone to have at least two floor rows; the second
                    // row stays selected when the dialog closes, before it is reopened for a zone
                    // with fewer rows.
                    dgv.CurrentCell = dgv.Rows[1].Cells[0];
                });
                OtvoriEtaze(jedna, uc =>
                {
                    Klikni(uc, "btnDodajEtazu");
                    Klikni(uc, "btnObrisiEtazu");
                });
                // Adding and then deleting leaves the new zone with just the floor it was created
                // with, and the label counts that one.
                Assert.Single(EtazaCollection.Instance.GetListByZone(jedna));
                Assert.Equal("Broj etaža: 1", uiNewProject.Instance.UcEtaze.Controls.Find("lblBrojEtaza", true).Single().Text);
            }
            finally
            {
                ZonaCollection.Instance.Remove(jedna);
            }
        }

        [Fact]
        public void Etaze_NoviAk_UnutarnjiDobiciOdmah()
        {
            ToplinskiDobitak td = ToplinskiDobitakCollection.Instance.GetObjectByZone(_p.Zona);
            Etaza etaza = EtazaCollection.Instance.GetListByZone(_p.Zona).Single(e => e.Ak == 100f);
            // Internal gains are QSpec times the zone's heated area, compared to three decimals:
            // were QSpec 5, this gives 500 here and 600 after the change.
            Assert.Equal(td.QSpec * 100f, td.Fi_int, 3);
            try
            {
                // Setting the text updates the floor, the zone total and the gains straight away,
                // with no recalculation called.
                etaza.StrAk = "120";
                // A total of 120 means this is the zone's only floor with area.
                Assert.Equal(120f, _p.Zona.UkupniAk);
                Assert.Equal(td.QSpec * 120f, td.Fi_int, 3);
            }
            finally
            {
                // Restored so later tests see the fixture's 100 m².
                etaza.StrAk = "100";
            }
        }

        /// <summary>
        /// The zone's quick entry shows the first zone with an extension of 50 m² or more; then the
        /// second zone, without reconstruction, is selected in the zone form.
        /// </summary>
        [Fact]
        public void BrziUnos_OdabirDrugeZone_NeMijenjaNjezinuNadogradnju()
        {
            frmZone frm = uiNewProject.Instance.FrmZone;
            // The current form and the selection are shared by the whole program, so both are
            // saved here and restored in the finally block.
            Form prije = SharedUI.CommonFormElementsAbstract.CurrentForm;
            Zona odabrana = frm.SelectedZona;
            ZonaCollection.Instance.Add();
            Zona druga = ZonaCollection.Instance[ZonaCollection.Instance.Count - 1];
            ucBrziUnosZonaQi unos = null;
            try
            {
                SharedUI.CommonFormElementsAbstract.CurrentForm = frm;
                // The first zone is selected before the quick entry is made, so the boxes below
                // act on it.
                frm.SelectedZona = _p.Zona;
                unos = new ucBrziUnosZonaQi(frm);
                ((CheckBox)unos.Controls.Find("chkRekonstrukcija", true).Single()).Checked = true;
                ((CheckBox)unos.Controls.Find("chkRekonstrukcijaViseOd50", true).Single()).Checked = true;
                // Ticking the box writes to the selected zone at once.
                Assert.True(_p.Zona.ChkRekonstrukcijaViseOd50);

                // Selecting the new zone must show its own values rather than carry the ticked
                // boxes over.
                frm.SelectedZona = druga;

                Assert.False(druga.ChkRekonstrukcija);
                Assert.False(druga.ChkRekonstrukcijaViseOd50);
                Assert.True(_p.Zona.ChkRekonstrukcijaViseOd50);
            }
            finally
            {
                // Setup is undone in reverse, and the flags are cleared so the fixture's zone ends
                // without reconstruction, as it started.
                unos?.DisposeUserControl();
                frm.SelectedZona = odabrana;
                SharedUI.CommonFormElementsAbstract.CurrentForm = prije;
                _p.Zona.ChkRekonstrukcijaViseOd50 = false;
                _p.Zona.ChkRekonstrukcija = false;
                ZonaCollection.Instance.Remove(druga);
            }
        }
    }
}
