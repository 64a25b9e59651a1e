/*
 * Checks a zone's heating and cooling need and its domestic hot water need, both as computed and
 * as the energy-need form shows them. Private helpers reach the form's grids, its tab switch and
 * its refresh handler through reflection. A test can therefore pick a tab, run what the form runs
 * on a tab change, and read a grid row by its label. The zone type is switched between residential
 * and non-residential to choose the hot water method, and the last test sets it back to
 * residential for the rest of the shared fixture.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Basics;
using DataBase;
using Proracuni;
using Proracuni.KlimatskiPodaci;
using Proracuni.PotrebnaEnergija;
using Proracuni.PotrebnaEnergija.PTV;
using Proracuni.Zone;
using Tests.Shared;
using Xunit;

namespace Tests.PotrebnaEnergija
{
    public class PotrebnaEnergijaTests : IClassFixture<ProjektZonaFixture>
    {
        private readonly ProjektZonaFixture _p;

        public PotrebnaEnergijaTests(ProjektZonaFixture p)
        {
            _p = p;
            SharedGlobals.Instance.ActiveZona = p.Zona;
        }

        /// <summary>
        /// Looked up on every use, so a test always reads the record the collection currently holds
        /// for the fixture zone.
        /// </summary>
        private Proracuni.PotrebnaEnergija.PotrebnaEnergija Pe { get { return PotrebnaEnergijaCollection.Instance.GetObjectByZone(_p.Zona); } }
        private PotrebnaEnergijaPTV Ptv { get { return PotrebnaEnergijaPTV_Collection.Instance.GetObjectByZone(_p.Zona); } }

        private static global::PotrebnaEnergija.FrmPotrebnaEnergija Forma { get { return global::PotrebnaEnergija.uiPotrebnaEnergija.Instance.FrmPotrebnaEnergija; } }

        private static DataGridView Tablica(string name)
        {
            // Reads a private field of the form by name; a wrong name makes GetField return null,
            // and the call then throws.
            return (DataGridView)typeof(global::PotrebnaEnergija.FrmPotrebnaEnergija).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Forma);
        }

        private static void Tab(int index)
        {
            Forma.TabPotrebnaEnergija.SelectedIndex = index;
            // The private RefreshData is run after the tab is chosen, so the grids match that tab
            // before the test reads them.
            typeof(global::PotrebnaEnergija.FrmPotrebnaEnergija).GetMethod("RefreshData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Forma, null);
        }

        private static string Vrijednost(DataGridView dgv, string naziv)
        {
            // Last takes the lowest row whose first cell has that label and returns its second
            // cell as text; it throws if no row matches.
            return Convert.ToString(dgv.Rows.Cast<DataGridViewRow>().Last(r => Convert.ToString(r.Cells[0].Value) == naziv).Cells[1].Value);
        }

        private void VrstaZone(bool stambena)
        {
            // Residential takes the first type marked residential; otherwise it takes the first
            // type marked non-residential and not residential, so mixed types are skipped.
            _p.Zona.VrstaZone = VrstaZonaCollection.Instance.Cast<VrstaZona>().First(v => stambena ? v.ChkStambena : v.ChkNestambena && !v.ChkStambena);
        }

        [Fact]
        public void EveryZoneHasItsEnergyNeedAndHotWaterRecords()
        {
            // The rows found by zone id in both tables must be the records the collections hold in
            // memory, including the building-type id of the hot water record.
            Assert.Equal(Pe.Id, Convert.ToInt32(ManageDB.GetScalar("SELECT Id FROM PotrebneEnergije WHERE IdZone = " + _p.Zona.Id)));
            Assert.Equal(Ptv.Id, Convert.ToInt32(ManageDB.GetScalar("SELECT Id FROM V3_PotrebneEnergijePTV WHERE IdZone = " + _p.Zona.Id)));
            Assert.Equal(Ptv.IdTipoviZgrade, Convert.ToInt32(ManageDB.GetScalar("SELECT IdTipoviZgrade FROM V3_PotrebneEnergijePTV WHERE Id = " + Ptv.Id)));
        }

        [Fact]
        public void HourlyAndMonthly_RefreshButtonComputesTheNeedShownInBothTabs()
        {
            Tab(0);
            // Invokes the private click handler with a null sender, as the refresh button would,
            // before the hourly flag is read.
            typeof(global::PotrebnaEnergija.FrmPotrebnaEnergija).GetMethod("btnOsvjeziSatniProracun_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Forma, new object[] { null, EventArgs.Empty });
            Assert.True(Pe.SatniProracunAzuriran);

            DataGridView satni = Tablica("dgvSatniProracun");
            Assert.Equal(25, satni.Rows.Count);

            Tab(1);
            DataGridView mjesecni = Tablica("dgvUkupniRezultati");
            // The monthly grid has a row per month plus the UKUPNO = total row that is read below.
            Assert.Equal(13, mjesecni.Rows.Count);
            JednostavnaSatnaMetoda s = Pe.SatniProracun;
            Assert.Equal(string.Format("{0:0.00}", s.Q_H_nd_a), Vrijednost(mjesecni, "UKUPNO ="));
            Assert.Equal(string.Format("{0:0.00}", s.Q_H_nd_m[0]), Vrijednost(mjesecni, MjesecCollection.Instance[0].Naziv));
            Assert.True(s.Q_H_nd_a >= 0 && s.Q_C_nd_a >= 0);
            // The annual heating need must equal the sum of the first twelve monthly values to one
            // decimal; Take(12) leaves out any slot past December.
            Assert.Equal(s.Q_H_nd_m.Take(12).Sum(), s.Q_H_nd_a, 1);
            Assert.Same(Pe, Forma.Properties);
        }

        [Fact]
        public void Hourly_TextTypedOverTheMonth_LeavesTheGridEmpty()
        {
            Tab(0);
            typeof(global::PotrebnaEnergija.FrmPotrebnaEnergija).GetMethod("btnOsvjeziSatniProracun_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Forma, new object[] { null, EventArgs.Empty });
            ComboBox mjeseci = (ComboBox)typeof(global::PotrebnaEnergija.FrmPotrebnaEnergija).GetField("cmbMjeseci", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Forma);
            try
            {
                // Text typed over the month name leaves no month selected.
                mjeseci.SelectedIndex = -1;
                // Re-selecting tab 0 refreshes with no month chosen, and the hourly grid must then
                // be empty rather than throw.
                Tab(0);
                Assert.Empty(Tablica("dgvSatniProracun").Rows);
            }
            finally
            {
                // Puts January back even when the assertion fails, so later tests fill the grid
                // for a month.
                mjeseci.SelectedIndex = 0;
            }
        }

        [Fact]
        public void Ptv_ResidentialZone_AreaMethodByBuildingType()
        {
            VrstaZone(true);
            Ptv.StrTipZgrade_Record = "2: Stambena zgrada s više od 3 stambene jedinice";
            // The building type is given as "number: name" text, the way a combo shows it, and the
            // calculation is then rerun by hand.
            Ptv.AzurirajProracun();

            Assert.Equal(16.0, Ptv.Q_W_A_a);
            Assert.Equal(100.0, Ptv.Ak, 3);
            // Area method: 16 kWh/m² a year divided by 365 days, times 100 m², times Dg plus Dng;
            // with 200 days, for example, 16/365 × 100 × 200 ≈ 876.7.
            Assert.Equal(16.0 / 365 * 100 * (Ptv.Dg + Ptv.Dng), Ptv.Q_W, 3);

            Tab(2);
            Assert.Same(Ptv, Forma.Properties);
            Assert.Equal(Ptv.strQ_W, Vrijednost(Tablica("dgvEnergijaPTV"), "Q <sub>W</sub> [kWh]"));
        }

        [Fact]
        public void Ptv_NonResidentialZone_VolumeFromTheTypeAndItsSubtype()
        {
            VrstaZone(false);
            Ptv.strZagrijavanjeVodeTip = "2: Hoteli";
            // Hotels have a subtype, and the daily volume is taken from that subtype's volume.
            Assert.True(Ptv.ZagrijavanjeVodeTip.ChkImaPodvrstu);
            Assert.Equal(Ptv.ZagrijavanjeVodeVrsta.Volumen, Ptv.V_W_f_day);

            Ptv.strF = "nije broj";
            // The valid value set after the non-numeric text is the one the formula below uses.
            Ptv.strF = "20";
            Ptv.AzurirajProracun();
            // 4.182 is water's specific heat in kJ/(kg·K), and /3600 turns kJ into kWh; for
            // example, V 0.1, F 20, a 45 K rise and 365 days give 4.182 × 0.1 × 20 × 45 × 365 /
            // 3600 ≈ 38.16.
            double ocekivano = 4.182 * Ptv.V_W_f_day * 20 * (Ptv.Theta_W_del - Ptv.Theta_W_0) * (Ptv.Dg_crtano + Ptv.Dng_crtano) / 3600;
            Assert.Equal(ocekivano, Ptv.Q_W, 2);

            // A type whose volume is already the whole daily use counts one unit.
            Ptv.strZagrijavanjeVodeTip = "6: Ukupna dnevna potrošnja";
            // Choosing this type sets F to 1 without any other input.
            Assert.Equal(1.0, Ptv.F);
            Ptv.AzurirajProracun();
            // With F = 1, the same formula uses 100 in place of V_W_f_day × F.
            Assert.Equal(4.182 * 100 * (Ptv.Theta_W_del - Ptv.Theta_W_0) * (Ptv.Dg_crtano + Ptv.Dng_crtano) / 3600, Ptv.Q_W, 2);
            // Set back to residential because the fixture's zone is shared with the other tests.
            VrstaZone(true);
        }
    }
}
