/*
 * These tests cover a zone's heat losses: the monthly transmission and ventilation coefficients,
 * the monthly and yearly losses, and the forms that list them. Most tests read the fixture zone's
 * loss or ventilation record, change inputs, call AzurirajProracun and compare the results with
 * values worked out in the test or with the strings in the form grids. The mechanical ventilation
 * tests go through SaShemom, which sets a scheme with fixed flow, duct areas and K_v,C,
 * recalculates, runs the check and then puts the scheme and duct areas back. Some tests switch
 * mechanical ventilation on and off on the shared record, so the order of their steps matters.
 */
using System;
using System.Windows.Forms;
using Basics;
using DataBase;
using Proracuni;
using Proracuni.KlimatskiPodaci;
using Proracuni.ProjectNew;
using Proracuni.ToplinskiGubici;
using Proracuni.ToplinskiGubici.Ventilacija;
using Proracuni.Zone;
using Tests.Shared;
using Xunit;
using uiToplinskiGubici = ToplinskiGubici.uiToplinskiGubici;

namespace Tests.ToplinskiGubici
{
    public class ToplinskiGubiciTests : IClassFixture<ProjektZonaFixture>
    {
        private readonly ProjektZonaFixture _p;

        public ToplinskiGubiciTests(ProjektZonaFixture p)
        {
            _p = p;
            // Forms and recalculations follow the active zone, so the fixture zone is made active
            // for every test.
            SharedGlobals.Instance.ActiveZona = p.Zona;
        }

        [Fact]
        public void UkupniGubici_FormShowsTheZonesMonthlyLossesAndTheirYearlySum()
        {
            Zona zona = _p.Zona;
            ToplinskiGubitak tg = ToplinskiGubitakCollection.Instance.GetObjectByZone(zona);

            var frm = uiToplinskiGubici.Instance.FrmUkupniToplinskiGubici;
            DataGridView dgv = Forme.PrikaziGrid(frm, "dgvMjesecniGubici");

            // Twelve months and the row of yearly totals.
            Assert.Equal(13, dgv.Rows.Count);
            Assert.Equal(MjesecCollection.Instance[0].Naziv, dgv.Rows[0].Cells[0].Value);
            // The last row holds the yearly totals, with the yearly loss in column 6.
            Assert.Equal(tg.StrGodisnjiGubitak, dgv.Rows[12].Cells[6].Value);

            // Q = (Htr + H_Ve) * (θint - θe) * days, W·d in kWh.
            float ht = tg.TransmisijskiGubitak.HtrmH[0] + tg.Ventilacija.H_Ve_H[0];
            // Heating type 0 takes the zone's interior temperature; any other type takes
            // ThetaInterna.
            float thetaInt = tg.TipGrijanja == 0 ? zona.Ti : tg.ThetaInterna;
            // 0.024 turns W·d into kWh, and a negative month becomes 0; for example 100 W/K × 20 K
            // × 31 days × 0.024 gives 1488 kWh.
            float q = Math.Max(0, ht * (thetaInt - logNewProject.Instance.Grad.MjesecnaVanjskaTemperatura[0]) * MjesecCollection.Instance[0].BrojDana * 0.024f);
            // Guards against a zero month, which would make the comparison trivial.
            Assert.True(q > 0);
            Assert.Equal(q, tg.Qm[0], 1);
            // Both sides format with the current culture, so the decimal sign matches.
            Assert.Equal(string.Format("{0:0.00}", tg.Qm[0]), dgv.Rows[0].Cells[6].Value);
        }

        [Fact]
        public void GodisnjiGubitak_IsTheSumOfTheMonthsAndNeverNegative()
        {
            Zona zona = _p.Zona;
            ToplinskiGubitak tg = ToplinskiGubitakCollection.Instance.GetObjectByZone(zona);

            float suma = 0;
            foreach (float q in tg.Qm) { suma += q; }
            // One decimal of tolerance allows for the float sum being added in another order.
            Assert.Equal(suma, tg.GodisnjiGubitak, 1);
            Assert.All(tg.Qm, q => Assert.True(q >= 0));
            // The cooling mode transfer values are never negative either.
            Assert.All(tg.Q_C_ht, q => Assert.True(q >= 0));
        }

        [Fact]
        public void TransmisijskiGubici_FormShowsTheMonthlyTransmissionCoefficients()
        {
            Zona zona = _p.Zona;
            ToplinskiGubitak tg = ToplinskiGubitakCollection.Instance.GetObjectByZone(zona);

            var frm = uiToplinskiGubici.Instance.FrmToplinskiTransmisijskiGubici;
            DataGridView dgv = Forme.PrikaziGrid(frm, "dgvTransmisijskiGubici");

            // Twelve month rows and no total row here.
            Assert.Equal(12, dgv.Rows.Count);
            Assert.Equal(string.Format("{0:0.00}", tg.TransmisijskiGubitak.HtrmH[0]), dgv.Rows[0].Cells[1].Value);
            // Column 2 holds the cooling coefficient; month index 6 is the seventh month.
            Assert.Equal(string.Format("{0:0.00}", tg.TransmisijskiGubitak.HtrmC[6]), dgv.Rows[6].Cells[2].Value);
        }

        [Fact]
        public void OstaliGubici_FormPairsTheMonthsOfBothHalfYears()
        {

            var frm = uiToplinskiGubici.Instance.FrmOstaliToplinskiGubici;
            DataGridView dgv = Forme.PrikaziGrid(frm, "dgvGubiciKrozGranice");

            // Six rows: each row holds month i beside month i + 6.
            Assert.Equal(6, dgv.Rows.Count);
            Assert.Equal(MjesecCollection.Instance[0].Naziv, dgv.Rows[0].Cells[0].Value);
            Assert.Equal(MjesecCollection.Instance[6].Naziv, dgv.Rows[0].Cells[2].Value);
            // A single zone has no borders to other zones.
            Assert.Equal(string.Format("{0:0.00}", 0.0), dgv.Rows[5].Cells[3].Value);
        }

        [Fact]
        public void Infiltracija_FollowsN50_AndTheAirChangeRateNeverFallsBelowHalfAnHour()
        {
            Zona zona = _p.Zona;
            Assert.NotNull(uiToplinskiGubici.Instance.FrmVentilacija);
            Ventilacija v = VentilacijaCollection.Instance.GetObjectByZone(zona);

            v.Infiltracija.IdKategorijeZrakopropusnosti = 2;   // n50 = 1,5
            // The category alone does not recalculate, so the ventilation is updated before the
            // coefficients are read.
            v.AzurirajProracun();
            float nepropusna = v.Infiltracija.H_Ve_inf_H_os;
            // n_inf + n_win is at least 0,5 1/h: H_Ve = 0,34 * 0,5 * V.
            Assert.Equal(0.34f * 0.5f * zona.ObujamGrijanogZraka, v.H_Ve_H[0], 2);

            v.Infiltracija.IdKategorijeZrakopropusnosti = 5;   // n50 = 10
            v.AzurirajProracun();
            Assert.True(v.Infiltracija.H_Ve_inf_H_os > nepropusna);
        }

        [Fact]
        public void MadeForAVentilationThatHasThemAlready_InfiltrationAirAndMechanicalVentilationTakeTheStoredRows()
        {
            Ventilacija v = VentilacijaCollection.Instance.GetObjectByZone(_p.Zona);

            Infiltracija infiltracija = new Infiltracija(v);
            infiltracija.UnsubscribeEvents();
            // A constructor given a ventilation that already has one takes the stored row's id
            // instead of a new one.
            Assert.Equal(v.Infiltracija.Id, infiltracija.Id);

            Prozracivanje prozracivanje = new Prozracivanje(v);
            prozracivanje.UnsubscribeEvents();
            Assert.Equal(v.Prozracivanje.Id, prozracivanje.Id);

            MehanickaVentilacija mv = new MehanickaVentilacija(v);
            mv.UnsubscribeEvents();
            Assert.Equal(v.MehanickaVentilacija.Id, mv.Id);
        }

        [Fact]
        public void AirAndMechanicalVentilation_LoadedByAnIdWithNoRowKeepTheirDefaults()
        {
            Prozracivanje prozracivanje = new Prozracivanje(-1);
            prozracivanje.UnsubscribeEvents();
            // With no row there is no ventilation, and the PROZ_01 error is registered.
            Assert.Null(prozracivanje.Ventilacija);
            Assert.NotNull(prozracivanje.ErrorList.GetError("PROZ_01"));

            MehanickaVentilacija mv = new MehanickaVentilacija(-1);
            mv.UnsubscribeEvents();
            Assert.Null(mv.Ventilacija);
            Assert.NotNull(mv.ErrorList.GetError("MEHV_01"));
        }

        [Fact]
        public void MehanickaVentilacija_HeatRecoveryLowersTheVentilationLosses()
        {
            Zona zona = _p.Zona;
            Ventilacija v = VentilacijaCollection.Instance.GetObjectByZone(zona);
            MehanickaVentilacija mv = v.MehanickaVentilacija;
            mv.ChkPrisutnaBool = true;
            mv.IdShemeVentilacije = 2;
            mv.ProtokZraka.ChkKorisnickiUnos_V_mech_des_HBool = true;
            // The design heating flow is entered by hand as 300.
            mv.ProtokZraka.V_mech_des_H = 300f;

            // The unit stands outside the zone by default: without the duct areas it is reported.
            mv.CheckObjectValidity();
            Assert.True(mv.ErrorList.GetError("MEHV_05").Active);
            mv.A_duct = 40f;
            mv.A_indoorduct = 20f;
            mv.CheckObjectValidity();
            Assert.False(mv.ErrorList.GetError("MEHV_05").Active);

            mv.ChkKorisnickiUnos_Eta_hru = true;
            mv.Eta_hru = 0.3f;
            v.AzurirajProracun();
            // The first month's ventilation loss with weak heat recovery, to compare against after
            // the efficiency is raised.
            double slabiPovrat = v.Q_Ve_H[0];
            mv.Eta_hru = 0.8f;
            v.AzurirajProracun();
            // Higher recovery efficiency must lower the same month's loss.
            Assert.True(v.Q_Ve_H[0] < slabiPovrat);

            // The form's mechanical ventilation tab shows the characteristic day: 24 hours and the total.
            var frm = uiToplinskiGubici.Instance.FrmVentilacija;
            DataGridView dgv = Forme.PrikaziGrid(frm, "dgvMehanickaVentilacija");
            // The hourly calculation is filled before the tab shows it.
            frm.AzurirajSatniProracun();
            // Reading Handle creates the tab control's window before the tab is switched.
            IntPtr prozor = frm.TabVentilacija.Handle;
            frm.TabVentilacija.SelectedIndex = 3;
            Assert.Equal(25, dgv.Rows.Count);

            mv.ChkPrisutnaBool = false;
            // Switched off again and recalculated so that later tests see no mechanical
            // ventilation; a failing assertion above skips this.
            v.AzurirajProracun();
        }

        /// <summary>
        /// Runs a check with the zone's mechanical ventilation on the given scheme, a design cooling
        /// flow of 300 m³/h and K_v,C = 1 entered by hand, then puts the zone back as it was.
        /// </summary>
        private void SaShemom(int idSheme, Action<Ventilacija, MehanickaVentilacija> provjera)
        {
            Ventilacija v = VentilacijaCollection.Instance.GetObjectByZone(_p.Zona);
            MehanickaVentilacija mv = v.MehanickaVentilacija;
            int shema = mv.IdShemeVentilacije;
            // The scheme and duct areas are kept so that they can be put back afterwards.
            float aDuct = mv.A_duct, aIndoorDuct = mv.A_indoorduct;
            mv.ChkPrisutnaBool = true;
            mv.IdShemeVentilacije = idSheme;
            mv.ProtokZraka.ChkKorisnickiUnos_V_mech_des_CBool = true;
            mv.ProtokZraka.V_mech_des_C = 300f;
            mv.A_duct = 40f;
            mv.A_indoorduct = 20f;
            mv.ChkKorisnickiUnos_K_v_C = true;
            mv.K_v_C = 1f;
            try
            {
                // Recalculated before the check so that ShemaProracun holds results for the chosen
                // scheme.
                v.AzurirajProracun();
                provjera(v, mv);
            }
            finally
            {
                // The user entry flags and the presence are set to off, not to their earlier
                // values, and the zone is recalculated even when the check fails.
                mv.ChkKorisnickiUnos_K_v_C = false;
                mv.ProtokZraka.ChkKorisnickiUnos_V_mech_des_CBool = false;
                mv.A_duct = aDuct;
                mv.A_indoorduct = aIndoorDuct;
                mv.IdShemeVentilacije = shema;
                mv.ChkPrisutnaBool = false;
                v.AzurirajProracun();
            }
        }

        [Fact]
        public void MehanickaVentilacija_TheFullPassKeepsTheHeatingPathsLoadsOfADryWinterHour()
        {
            foreach (int shema in new[] { 5, 9, 10, 11, 12 })
            {
                SaShemom(shema, (v, mv) =>
                {
                    // A dry January morning: the full pass keeps the heaters' load, the steam and
                    // the heating need that the hourly heating pass finds for it, not the cooling
                    // path's values for the same hour.
                    ShemaProracunGeneric s = mv.ShemaProracun;
                    // Indices are [month][hour]: month 0, hour 8.
                    float qHeater = s.Q_heater_Satni[0][8], qSteam = s.Q_steam_Satni[0][8];
                    double qHVe = s.Q_H_Ve_mech_Satni[0][8];
                    // Reruns that single hour with the heating need found by the hourly pass and
                    // no cooling need; the stored values must come out the same within 3 decimals.
                    mv.AzurirajProracun(0, 8, s.PotrebnaEnergija.SatniProracun.ProracunskiSati[0][8].Q_H_nd, 0f, true);
                    Assert.Equal(s.Q_heater_Satni[0][8], qHeater, 3);
                    Assert.Equal(s.Q_steam_Satni[0][8], qSteam, 3);
                    Assert.Equal(s.Q_H_Ve_mech_Satni[0][8], qHVe, 3);
                });
            }
        }

        [Fact]
        public void MehanickaVentilacija_Scheme10_TheCoilDriesHumidAirNoFurtherThanSaturation()
        {
            SaShemom(10, (v, mv) =>
            {
                // A humid July afternoon with 1 kWh of cooling need, as the hourly method hands it on.
                mv.AzurirajProracun(6, 14, 0f, 1f, false);
                ShemaProracun10 s = (ShemaProracun10)mv.ShemaProracun;
                // The outdoor air is wetter than the supply humidity and its control enthalpy is
                // above the need, so the coil must dry it.
                Assert.True(s.X_e_Satni[6][14] > s.X_mech_sup_C);
                Assert.True(s.H_contr_Satni[6][14] > s.H_need_Satni[6][14]);

                // The coil leaves the air on its line to the saturation point, then steam brings
                // it to the supply humidity and the needed enthalpy.
                float x = s.X_cool_out_Satni[6][14];
                Assert.True(x >= s.X_s_min && x <= s.X_mech_sup_C);
                // The outlet enthalpy lies on the line through the saturation point with slope M;
                // for example H_s_min 30, M 2500 and x − X_s_min 0.002 give 35.
                Assert.Equal(s.H_s_min + s.M_Satni[6][14] * (x - s.X_s_min), s.H_cool_out_Satni[6][14], 2);
            });
        }

        [Fact]
        public void MehanickaVentilacija_Scheme11_TheCoilCoolsHumidAirOnItsLineAndCountsTheEnergy()
        {
            SaShemom(11, (v, mv) =>
            {
                mv.AzurirajProracun(6, 14, 0f, 1f, false);
                ShemaProracun11 s = (ShemaProracun11)mv.ShemaProracun;
                Assert.True(s.X_reg_out_C_Satni[6][14] > s.X_mech_sup_C);
                Assert.True(s.H_contr_Satni[6][14] > s.H_need_Satni[6][14]);

                // The coil outlet lies on the line to the saturation point, and steam brings it
                // to the supply humidity and the needed enthalpy.
                float hOut = s.H_cool_out_Satni[6][14];
                // The outlet humidity is found by inverting the same line from the outlet
                // enthalpy.
                float x = s.X_s_min + (hOut - s.H_s_min) / s.M_Satni[6][14];
                // The steam adds N per unit of humidity raised to the supply humidity, which
                // brings the outlet to the needed enthalpy.
                Assert.Equal(s.H_need_Satni[6][14], hOut + s.N * (s.X_mech_sup_C - x), 2);
                Assert.True(s.Q_cool_Satni[6][14] > 0);
                // The cooling energy is ρ × V × Δh / 3600; for example 1.2 × 300 × 10 / 3600 =
                // 1.0.
                Assert.Equal(s.Ro_a * s.V_mech_sup_C * (s.H_cool_in_Satni[6][14] - hOut) / 3600f, s.Q_cool_Satni[6][14], 2);
            });
        }

        [Fact]
        public void MehanickaVentilacija_Scheme4_TheDayTableShowsTheRoomEnthalpyAndTheDailyCoolingEnergy()
        {
            SaShemom(4, (v, mv) =>
            {
                var frm = uiToplinskiGubici.Instance.FrmVentilacija;
                // The form builds the day table for its selected ventilation, so that ventilation
                // is set first.
                frm.SelectedVentilacija = v;
                // Month 6 gives one string row per hour, followed by the footer row.
                string[][] dan = frm.GetKarakteristicanDan_Shema4(6);
                ShemaProracun4 s = (ShemaProracun4)mv.ShemaProracun;

                // A humid July afternoon is dried on the coil; the room state enthalpy at the
                // supply humidity is h = 1,01 θ + x (2501 + 1,86 θ).
                float x = s.X_mech_sup_C_Satni[6][14];
                Assert.True(s.X_e_Satni[6][14] > x);
                // For example θ = 26 and x = 0.010 give 26.26 + 25.49 = 51.75; hour 14's column 27
                // must show it.
                float h = 1.01f * s.Theta_int_C + x * (2501f + 1.86f * s.Theta_int_C);
                Assert.Equal(string.Format("{0:0.00}", h), dan[14][27]);

                // The footer holds the day's cooling energy, the sum of the hours.
                float suma = 0;
                foreach (float q in s.Q_cool_Satni[6]) { suma += q; }
                Assert.True(suma > 0);
                // The footer row 24 holds the day's sum in column 30.
                Assert.Equal(string.Format("{0:0.00}", suma), dan[24][30]);
            });
        }
    }
}
