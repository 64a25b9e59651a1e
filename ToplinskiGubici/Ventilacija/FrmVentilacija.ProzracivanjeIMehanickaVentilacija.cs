/*
 * Fills two grids on the ventilation form with a characteristic day for one month: 24 hourly rows
 * and a 25th summary row, with the heating half of each row on the left and the cooling half on
 * the right. For window airing, GetKarakteristicanDanProzracivanje builds the rows from the
 * project city's hourly outside temperatures and the selected ventilation's hourly arrays, and
 * PopuniPodatkeProzracivanja copies them into dgvProzracivanja. For mechanical ventilation,
 * PopuniPodatkeMehanickeVentilacije first rebuilds the columns through NapraviStupce for the
 * scheme's Id, then takes rows from the matching GetKarakteristicanDan_ShemaN method. Both fill
 * methods bold the last row and then pass the grid to ControlTextEnricher.
 */
using Basics;
using BasicLibrary;
using SharedUI;
using System.Drawing;
using System.Windows.Forms;
using Proracuni.ToplinskiGubici.Ventilacija;

namespace ToplinskiGubici.Ventilacija
{
	public partial class FrmVentilacija : CommonFormElements
	{
		#region Prozračivanje

		#region  Tablica karakterističnog dana prozracivanja

		/// <summary>
		/// Header colouring and clearing run before the null check, so with no SelectedVentilacija
		/// the grid is left empty but still coloured. indexMjesec is passed unchanged as the first
		/// index into every monthly array that GetKarakteristicanDanProzracivanje reads, so it must
		/// be valid for all of them.
		/// </summary>
		private void PopuniPodatkeProzracivanja(int indexMjesec)
		{
			// Colours only the header cells, so it does not depend on the data and can run on
			// every refresh.
			OfarbajZaglavljeProzracivanje();
			dgvProzracivanja.Rows.Clear();

			// Without a selected ventilation there are no hourly arrays to read, so no rows are
			// added.
			if(SelectedVentilacija != null)
			{
				// karakterističan dan za određeni mjesec
				string[][] l_KarakteristicanDan = GetKarakteristicanDanProzracivanje(indexMjesec);

				// The bound is inclusive, so the loop runs 25 times: rows 0 to 23 are hours and
				// row 24 is the summary. This matches the 25-element array returned by
				// GetKarakteristicanDanProzracivanje, and the bold styling that follows relies on
				// row 24 existing.
				for(int k = 0; k <= 24; k++)
				{
					// Each row holds 14 strings in the column order of the grid, so the grid must
					// have exactly these 14 columns for Rows.Add to place them correctly.
					string[] l_redak = l_KarakteristicanDan[k];
					// dodavanje retka u tablicu
					dgvProzracivanja.Rows.Add(l_redak);
				}

				// označavnje zadnjeg reda u tablici bold oznakom.
				dgvProzracivanja.Rows[24].DefaultCellStyle.Font = new Font(dgvInfiltracija.Font, FontStyle.Bold);

				// enricher  grupne oznake mjerne jedinice se zamjenjuju hrvatskim oznakama svojstava
				ControlTextEnricher.Instance.EnrichControlText(dgvProzracivanja, false);
			}
		}

		/// <summary>
		/// Ofarbavanje zaglavlja pojedinih stupaca prema razdoblju 
		/// </summary>
		private void OfarbajZaglavljeProzracivanje()
		{
			// Columns 0 to 6 take the heating colour because indexes 0 to 6 of each row are filled
			// from the heating (_H) values.
			dgvProzracivanja.Columns[0].HeaderCell.Style.BackColor = BojaStupcaPeriodaGrijanja;
			dgvProzracivanja.Columns[1].HeaderCell.Style.BackColor = BojaStupcaPeriodaGrijanja;
			dgvProzracivanja.Columns[2].HeaderCell.Style.BackColor = BojaStupcaPeriodaGrijanja;
			dgvProzracivanja.Columns[3].HeaderCell.Style.BackColor = BojaStupcaPeriodaGrijanja;
			dgvProzracivanja.Columns[4].HeaderCell.Style.BackColor = BojaStupcaPeriodaGrijanja;
			dgvProzracivanja.Columns[5].HeaderCell.Style.BackColor = BojaStupcaPeriodaGrijanja;
			dgvProzracivanja.Columns[6].HeaderCell.Style.BackColor = BojaStupcaPeriodaGrijanja;

			// Columns 7 to 13 take the cooling colour and match the _C values in indexes 7 to 13.
			// The grid must therefore have at least 14 columns, or these indexers throw.
			dgvProzracivanja.Columns[7].HeaderCell.Style.BackColor = BojaStupcaPeriodaHladenja;
			dgvProzracivanja.Columns[8].HeaderCell.Style.BackColor = BojaStupcaPeriodaHladenja;
			dgvProzracivanja.Columns[9].HeaderCell.Style.BackColor = BojaStupcaPeriodaHladenja;
			dgvProzracivanja.Columns[10].HeaderCell.Style.BackColor = BojaStupcaPeriodaHladenja;
			dgvProzracivanja.Columns[11].HeaderCell.Style.BackColor = BojaStupcaPeriodaHladenja;
			dgvProzracivanja.Columns[12].HeaderCell.Style.BackColor = BojaStupcaPeriodaHladenja;
			dgvProzracivanja.Columns[13].HeaderCell.Style.BackColor = BojaStupcaPeriodaHladenja;
		}

		/// <summary>
		/// Karakteristični dan prozračivanja po satima
		/// [0] redni broj sata
		/// [1] theta_e_H
		/// [2] theta_int_H
		/// [3] n_win_H_Satni
		/// [4] Delta_n_win_H
		/// [5] H_Ve_win_H_Satni
		/// [6] Q_Ve_win_H_Satni
		/// [7] redni broj sata
		/// [8] Theta_e_C
		/// [9] Theta_int_C
		/// [10] n_win_C_Satni
		/// [11] Delta_n_win_C
		/// [12] H_Ve_win_C_Satni
		/// [13] Q_Ve_win_C_Satni
		/// </summary>
		public string[][] GetKarakteristicanDanProzracivanje(int indexMjesec)
		{
			// za razred 25 -> proširenje je zbog rezultata na razini dana
			string[][] l_KarakteristicanDan = new string[25][];
			// Declared outside the loop, but it is used only as the hour index inside it.
			int i;

			// Only indexes 0 to 23 are hours, so every hourly array read below must hold at least
			// 24 values for the given month.
			for(i = 0; i < 24; i++)
			{
				// The same outside temperature goes into both the heating column 1 and the cooling
				// column 8 of the row.
				float l_theta_e = Proracuni.ProjectNew.logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature[i];

				// Fourteen cells: seven for heating (0 to 6) and seven for cooling (7 to 13).
				string[] l_redak = new string[14];
				// Hour label as a range, for example i = 0 gives "0-1" and i = 23 gives "23-24".
				l_redak[0] =   i.ToString() + "-" + (i + 1).ToString();
				// The "0.00" format rounds to two decimals and uses the current culture's decimal
				// separator, for example 3.456 becomes "3.46", or "3,46" under a comma culture.
				l_redak[1] = string.Format("{0:0.00}", l_theta_e);						 // vanjska temperatura
				// Theta_int_H is a single value and not an hourly array, so every hourly row shows
				// the same interior temperature.
				l_redak[2] = string.Format("{0:0.00}", SelectedVentilacija.Prozracivanje.Theta_int_H);	 // unutarnja temperatura
				// The hourly arrays are indexed by month first and then by hour, so
				// [indexMjesec][i] is hour i of the chosen month.
				l_redak[3] = string.Format("{0:0.00}", SelectedVentilacija.Prozracivanje.N_win_H_Satni[indexMjesec][i]); // izmjena zraka razine najveće potrebne izmjene zraka preko prozora
				l_redak[4] = string.Format("{0:0.00}", SelectedVentilacija.Prozracivanje.Delta_n_win_H_Satni[indexMjesec][i]);// razlika izmjene zraka ostvarene prozračivanjem i najveće potrebne izmjene zraka
				l_redak[5] = string.Format("{0:0.00}", SelectedVentilacija.Prozracivanje.H_Ve_win_H_Satni[indexMjesec][i]);	 // specifičan gubitak topline uslijed prozračivanja	
				l_redak[6] = string.Format("{0:0.00}", SelectedVentilacija.Prozracivanje.Q_Ve_win_H_Satni[indexMjesec][i]);	 // satni iznos gubitak topline uslijed prozračivanja

				// The hour label is repeated so the cooling half keeps its own hour column, in
				// line with the separately coloured column 7.
				l_redak[7] =   i.ToString() + "-" + (i + 1).ToString();
				l_redak[8] = string.Format("{0:0.00}", l_theta_e);						 // vanjska temperatura
				// Like column 2, the cooling interior temperature is one value repeated on all 24
				// rows.
				l_redak[9] = string.Format("{0:0.00}", SelectedVentilacija.Prozracivanje.Theta_int_C);	 // unutarnja temperatura
				l_redak[10] = string.Format("{0:0.00}", SelectedVentilacija.Prozracivanje.N_win_C_Satni[indexMjesec][i]); // izmjena zraka razine najveće potrebne izmjene zraka preko prozora
				l_redak[11] = string.Format("{0:0.00}", SelectedVentilacija.Prozracivanje.Delta_n_win_C_Satni[indexMjesec][i]);// razlika izmjene zraka ostvarene prozračivanjem i najveće potrebne izmjene zraka
				l_redak[12] = string.Format("{0:0.00}", SelectedVentilacija.Prozracivanje.H_Ve_win_C_Satni[indexMjesec][i]);	 // specifičan gubitak topline uslijed prozračivanja	
				l_redak[13] = string.Format("{0:0.00}", SelectedVentilacija.Prozracivanje.Q_Ve_win_C_Satni[indexMjesec][i]);	 // satni iznos gubitak topline uslijed prozračivanja
		
				// Only slots 0 to 23 are filled here. Slot 24 stays null until the summary row is
				// stored after the loop.
				l_KarakteristicanDan[i] = l_redak;
			}

			// ukupne dnevne vrijednosti za mjesec

			string[] l_KarakteristicanDan_Suma = new string[14];
			// The summary row has no hour range, so its label cell is an empty string and not
			// null.
			l_KarakteristicanDan_Suma[0] = "";
			// The daily outside temperature is computed from the full 24-value temperature array
			// for the month, using the same helper as the other averaged columns. Here it is
			// called with true, while the ventilation arrays below pass false.
			l_KarakteristicanDan_Suma[1] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(Proracuni.ProjectNew.logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true)); 	// vanjska temperatura zraka
			// Since the interior temperature does not vary by hour, its summary value is the
			// setpoint itself and needs no aggregation.
			l_KarakteristicanDan_Suma[2] = string.Format("{0:0.00}", SelectedVentilacija.Prozracivanje.Theta_int_H); 	// unutarnja temperatura zraka			
			// Each hourly column is reduced over the month's whole hourly array and not over the
			// formatted strings, so the summary is not affected by the two-decimal rounding of the
			// hourly cells.
			l_KarakteristicanDan_Suma[3] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.Prozracivanje.N_win_H_Satni[indexMjesec], false)); // najveća potrebna izmjena zraka (režim grijanja)
			l_KarakteristicanDan_Suma[4] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.Prozracivanje.Delta_n_win_H_Satni[indexMjesec], false));// razlika najveće potrebne izmjene zraka i izmjene zraka preko prozora (režim grijanja)
			l_KarakteristicanDan_Suma[5] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.Prozracivanje.H_Ve_win_H_Satni[indexMjesec], false));	 // prosječni specifični gubitci topline uslijed prozračivanja po prozoru (režim grijanja)
			// Only the energy column uses IzracunajUkupnuVrijednost instead of the averaging
			// helper, matching its comment that the summary cell is a daily total of the hourly
			// losses.
			l_KarakteristicanDan_Suma[6] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(SelectedVentilacija.Prozracivanje.Q_Ve_win_H_Satni[indexMjesec], true));	 // ukupni satni iznos gubitaka topline uslijed prozračivanja

			// Blank label for the cooling half of the summary row, mirroring index 0.
			l_KarakteristicanDan_Suma[7] = "";
			// Recomputes the same outside-temperature aggregate as index 1, so both halves of the
			// summary row show the same daily outside value.
			l_KarakteristicanDan_Suma[8] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(Proracuni.ProjectNew.logNewProject.Instance.Grad.TemperatureSatni[indexMjesec].Temperature, true)); 	// vanjska temperatura zraka
			// The cooling setpoint is copied unchanged, like index 2 for heating.
			l_KarakteristicanDan_Suma[9] = string.Format("{0:0.00}", SelectedVentilacija.Prozracivanje.Theta_int_C); 	// unutarnja temperatura zraka			
			l_KarakteristicanDan_Suma[10] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.Prozracivanje.N_win_C_Satni[indexMjesec], false)); // najveća potrebna izmjena zraka (režim hlađenja)
			l_KarakteristicanDan_Suma[11] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.Prozracivanje.Delta_n_win_C_Satni[indexMjesec], false));// razlika najveće potrebne izmjene zraka i izmjene zraka preko prozora (režim hlađenja)
			l_KarakteristicanDan_Suma[12] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(SelectedVentilacija.Prozracivanje.H_Ve_win_C_Satni[indexMjesec], false));	 // prosječni specifični gubitci topline uslijed prozračivanja po prozoru (režim hlađenja)
			// The cooling energy cell is a total like index 6, while indexes 10 to 12 use the
			// averaging helper.
			l_KarakteristicanDan_Suma[13] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(SelectedVentilacija.Prozracivanje.Q_Ve_win_C_Satni[indexMjesec], true));	 // ukupni satni iznos gubitaka topline uslijed prozračivanja

			// Filling the last slot makes all 25 entries non-null, which the 0-to-24 loop in
			// PopuniPodatkeProzracivanja needs.
			l_KarakteristicanDan[24] = l_KarakteristicanDan_Suma;

			// Returned as strings that are already formatted, so a caller that wants numbers has
			// to read the ventilation arrays instead.
			return l_KarakteristicanDan;
		}

		#endregion 

		#endregion

		#region Mehanička ventilacija

		/// <summary>
		/// The column layout depends on the scheme, so columns are cleared and rebuilt on every
		/// call, even when no rows will follow. indexMjeseca is forwarded to the scheme method,
		/// which reads the month's data with it.
		/// </summary>
		private void PopuniPodatkeMehanickeVentilacije(ShemaVentilacije shemaVentilacije, int indexMjeseca)
		{
			// Paired with ResumeLayout at the end of the method, so the grid does not redo its
			// layout for each column and row that is added.
			dgvMehanickaVentilacija.SuspendLayout();
			// Rows are cleared before columns, so no row is left without columns while the column
			// set changes.
			dgvMehanickaVentilacija.Rows.Clear();
			dgvMehanickaVentilacija.Columns.Clear();

			// Columns must exist before rows are added, because Rows.Add spreads each string array
			// across the existing columns by position.
			NapraviStupce(shemaVentilacije);

			// Rows are added only when the hourly calculation is flagged as up to date and a
			// ventilation is selected; otherwise the grid shows just the scheme's headers.
			if(SatniProracunAzuriran && SelectedVentilacija != null)
			{
				// Assigned on every branch of the switch, including the default, so it is
				// definitely set before the loop below.
				string[][] l_KarakteristicanDan;

				// Each Id from 1 to 13 has its own row builder, even where NapraviStupce shares a
				// column layout between Ids (1 and 13, 3 and 4, 7 and 8).
				switch(shemaVentilacije.Id)
				{
					case 1:
						l_KarakteristicanDan = GetKarakteristicanDan_Shema1(indexMjeseca);
						break;
					case 2:
						l_KarakteristicanDan = GetKarakteristicanDan_Shema2(indexMjeseca);
						break;
					case 3:
						l_KarakteristicanDan = GetKarakteristicanDan_Shema3(indexMjeseca);
						break;
					case 4:
						l_KarakteristicanDan = GetKarakteristicanDan_Shema4(indexMjeseca);
						break;
					case 5:
						l_KarakteristicanDan = GetKarakteristicanDan_Shema5(indexMjeseca);
						break;
					case 6:
						l_KarakteristicanDan = GetKarakteristicanDan_Shema6(indexMjeseca);
						break;
					case 7:
						l_KarakteristicanDan = GetKarakteristicanDan_Shema7(indexMjeseca);
						break;
					case 8:
						l_KarakteristicanDan = GetKarakteristicanDan_Shema8(indexMjeseca);
						break;
					case 9:
						l_KarakteristicanDan = GetKarakteristicanDan_Shema9(indexMjeseca);
						break;
					case 10:
						l_KarakteristicanDan = GetKarakteristicanDan_Shema10(indexMjeseca);
						break;
					case 11:
						l_KarakteristicanDan = GetKarakteristicanDan_Shema11(indexMjeseca);
						break;
					case 12:
						l_KarakteristicanDan = GetKarakteristicanDan_Shema12(indexMjeseca);
						break;
					case 13:
						l_KarakteristicanDan = GetKarakteristicanDan_Shema13(indexMjeseca);
						break;
					// Any Id outside 1 to 13 takes its rows from the scheme 1 builder.
					default:
						l_KarakteristicanDan = GetKarakteristicanDan_Shema1(indexMjeseca);
						break;
				}

				// As in the airing table, 25 rows are read: 24 hours and a summary at index 24.
				// Each scheme method must therefore return 25 non-null rows whose cell order
				// matches the columns built for that Id.
				for(int k = 0; k <= 24; k++)
				{
					// The string array is passed to Rows.Add as its value list, one string per
					// column from left to right.
					string[] l_redak = l_KarakteristicanDan[k];
					// dodavanje retka u tablicu
					dgvMehanickaVentilacija.Rows.Add(l_redak);
				}

				// označavnje zadnjeg reda u tablici bold oznakom.
				dgvMehanickaVentilacija.Rows[24].DefaultCellStyle.Font = new Font(dgvMehanickaVentilacija.Font, FontStyle.Bold);

				// enricher  grupne oznake mjerne jedinice se zamjenjuju hrvatskim oznakama svojstava
				ControlTextEnricher.Instance.EnrichControlText(dgvMehanickaVentilacija, false);
			}

			// Runs on every path, including when no rows were added, so the SuspendLayout above
			// always has its matching call.
			dgvMehanickaVentilacija.ResumeLayout();
		}

		/// <summary>
		/// Generiranje stupaca na temelju sheme ventilacije:
		/// </summary>
		private void NapraviStupce(ShemaVentilacije shemaVentilacije)
		{
			// The Id chooses the column set. Some schemes share a set: 1 with 13, 3 with 4, and 7
			// with 8.
			switch(shemaVentilacije.Id)
			{
				case 1:
				case 13:
					NapraviStupce_Shema1_13();
					break;
				case 2:
					NapraviStupce_Shema2();
					break;
				case 3:
				case 4:
					NapraviStupce_Shema3_Shema4();
					break;
				case 5:
					NapraviStupce_Shema5();
					break;
				case 6:
					NapraviStupce_Shema6();
					break;
				case 7:
				case 8:
					NapraviStupce_Shema7_Shema8();
					break;
				case 9:
					NapraviStupce_Shema9();
					break;
				case 10:
					NapraviStupce_Shema10();
					break;
				case 11:
					NapraviStupce_Shema11();
					break;
				case 12:
					NapraviStupce_Shema12();
					break;
				// Ids that do not match a case add no columns.
				default:
					break;
			}
		}

		/// <summary>
		/// Builds 20 columns: ten for heating (indexes 0 to 9) and then the same ten quantities for
		/// cooling (indexes 10 to 19). The row builders for schemes 1 and 13 must emit cells in
		/// this order.
		/// </summary>
		private void NapraviStupce_Shema1_13()
		{
			// Each call passes header text with sub and sup markup, a width, a longer description
			// and the header colour. The hour column gets an empty description and a narrower
			// width of 40.
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Sat", 40, "", BojaStupcaPeriodaGrijanja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>H,Ve,mech</sub> [kWh]", 60, "Satne vrijednosti potrebne toplinske energije uslijed mehaničke ventilacije za period grijanja [kWh]", BojaStupcaPeriodaGrijanja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>mech,sup,H</sub> [°C]", 60, "Temperatura ubacivanog zraka u režimu grijanja [°C]", BojaStupcaPeriodaGrijanja));
			// The total supply flow column is made wider (80) than the other value columns (60).
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,sup,tot,H</sub> [m<sup>3</sup>/h]", 80, "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].", BojaStupcaPeriodaGrijanja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>int,H</sub> [°C]", 60, "Unutarnja temperatura zone u režimu grijanja [°C]", BojaStupcaPeriodaGrijanja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ<sub>e</sub> [°C]", 60, "Vanjska temperatura [°C]", BojaStupcaPeriodaGrijanja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δθ<sub></sub> [°C]", 60, "Razlika ubacivanog zraka i unutarnje temperature zone u režimu grijanja [°C]", BojaStupcaPeriodaGrijanja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>M,H</sub> [kJ/kg]", 60, "Pomoćna entalpija u periodu grijanja [kJ/kg]", BojaStupcaPeriodaGrijanja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>mech,sup,H</sub> [kJ/kg]", 60, "Entalpija ubacivanog zraka u periodu grijanja [kJ/kg]", BojaStupcaPeriodaGrijanja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,rec,H</sub> [m<sup>3</sup>/h]", 60, "Volumni protok recirkulacijskog zraka u periodu grijanja [m3/h]", BojaStupcaPeriodaGrijanja));

			// The cooling half starts here at index 10, and its first column again holds the hour
			// label, as in the airing table.
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Sat", 40, "", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>C,Ve,mech</sub> [kWh]", 60, "Satne vrijednosti potrebne toplinske energije uslijed mehaničke ventilacije za period hlađenja [kWh]", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>mech,sup,C</sub> [°C]", 60, "Temperatura ubacivanog zraka u režimu hlađenja [°C]", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,sup,tot,C</sub> [m<sup>3</sup>/h]", 80, "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>int,C</sub> [°C]", 60, "Unutarnja temperatura zone u režimu hlađenja [°C]", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ<sub>e</sub> [°C]", 60, "Vanjska temperatura [°C]", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δθ<sub></sub> [°C]", 60, "Razlika ubacivanog zraka i unutarnje temperature zone u režimu hlađenja [°C]", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>M,C</sub> [kJ/kg]", 60, "Pomoćna entalpija u periodu hlađenja [kJ/kg]", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>mech,sup,C</sub> [kJ/kg]", 60, "Entalpija ubacivanog zraka u periodu hlađenja [kJ/kg]", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,rec,C</sub> [m<sup>3</sup>/h]", 60, "Volumni protok recirkulacijskog zraka u periodu hlađenja [m3/h]", BojaStupcaPeriodaHladenja));

		}

		/// <summary>
		/// Builds 30 columns: fifteen for heating at indexes 0 to 14, then the same fifteen for
		/// cooling at 15 to 29. The layout follows scheme 1's, with three enthalpy columns added
		/// after the temperature difference and outside humidity and enthalpy columns added at the
		/// end.
		/// </summary>
		private void NapraviStupce_Shema2()
		{
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Sat", 40, "", BojaStupcaPeriodaGrijanja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>H,Ve,mech</sub> [kWh]", 60, "Satne vrijednosti potrebne toplinske energije uslijed mehaničke ventilacije za period grijanja [kWh]", BojaStupcaPeriodaGrijanja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>mech,sup,H</sub> [°C]", 60, "Temperatura ubacivanog zraka u režimu grijanja [°C]", BojaStupcaPeriodaGrijanja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,sup,tot,H</sub> [m<sup>3</sup>/h]", 80, "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].", BojaStupcaPeriodaGrijanja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>int,H</sub> [°C]", 60, "Unutarnja temperatura zone u režimu grijanja [°C]", BojaStupcaPeriodaGrijanja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ<sub>e</sub> [°C]", 60, "Vanjska temperatura [°C]", BojaStupcaPeriodaGrijanja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δθ<sub></sub> [°C]", 60, "Razlika ubacivanog zraka i unutarnje temperature zone u režimu grijanja [°C]", BojaStupcaPeriodaGrijanja));
			// These three inserted columns move h_M, h_mech,sup and V_mech,rec from indexes 7 to 9
			// in scheme 1 to 10 to 12 here, so scheme 2 rows must follow this wider order.
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>e</sub> [°C]", 60, "Entalpija zraka na ulazu u rekuperator [kJ/kg]", BojaStupcaPeriodaGrijanja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>pom</sub> [°C]", 60, "Ciljana entalpija ubacivanog zraka u prostoriji [kJ/kg]", BojaStupcaPeriodaGrijanja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>hru</sub> [°C]", 60, "Razlika entalpija uslijed povrata osjetne topline [kJ/kg]", BojaStupcaPeriodaGrijanja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>M,H</sub> [kJ/kg]", 60, "Pomoćna entalpija u periodu grijanja [kJ/kg]", BojaStupcaPeriodaGrijanja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>mech,sup,H</sub> [kJ/kg]", 60, "Entalpija ubacivanog zraka u periodu grijanja [kJ/kg]", BojaStupcaPeriodaGrijanja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,rec,H</sub> [m<sup>3</sup>/h]", 60, "Volumni protok recirkulacijskog zraka u periodu grijanja [m3/h]", BojaStupcaPeriodaGrijanja));
			// The humidity column is set to width 70, slightly wider than the neighbouring 60-wide
			// value columns.
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("X <sub>e</sub> [kg/kg]", 70, "Apsolutna vlažnost vanjskog zraka (satni podaci) [kg/kg]", BojaStupcaPeriodaGrijanja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>e</sub> [kJ/kg]", 60, "Entalpija vanjskog zraka (satni podaci) [kJ/kg].", BojaStupcaPeriodaGrijanja));

			// The cooling half begins at index 15 and repeats the heating columns in the same
			// order with cooling colours and _C labels.
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Sat", 40, "", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Q <sub>C,Ve,mech</sub> [kWh]", 60, "Satne vrijednosti potrebne toplinske energije uslijed mehaničke ventilacije za period hlađenja [kWh]", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>mech,sup,C</sub> [°C]", 60, "Temperatura ubacivanog zraka u režimu hlađenja [°C]", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,sup,tot,C</sub> [m<sup>3</sup>/h]", 80, "Ukupni volumni protok zraka dovedenog mehaničkom ventilacijom [m3/h].", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ <sub>int,C</sub> [°C]", 60, "Unutarnja temperatura zone u režimu hlađenja [°C]", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("θ<sub>e</sub> [°C]", 60, "Vanjska temperatura [°C]", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δθ<sub></sub> [°C]", 60, "Razlika ubacivanog zraka i unutarnje temperature zone u režimu hlađenja [°C]", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>e</sub> [°C]", 60, "Entalpija zraka na ulazu u rekuperator [kJ/kg]", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h<sub>pom</sub> [°C]", 60, "Ciljana entalpija ubacivanog zraka u prostoriji [kJ/kg]", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("Δh<sub>hru</sub> [°C]", 60, "Razlika entalpija uslijed povrata osjetne topline [kJ/kg]", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>M,C</sub> [kJ/kg]", 60, "Pomoćna entalpija u periodu hlađenja [kJ/kg]", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>mech,sup,C</sub> [kJ/kg]", 60, "Entalpija ubacivanog zraka u periodu hlađenja [kJ/kg]", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("V <sub>mech,rec,C</sub> [m<sup>3</sup>/h]", 60, "Volumni protok recirkulacijskog zraka u periodu hlađenja [m3/h]", BojaStupcaPeriodaHladenja));
			// The last two cooling columns repeat the outside humidity and enthalpy, so the
			// cooling half also ends with the outside-air state for the hour.
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("X <sub>e</sub> [kg/kg]", 70, "Apsolutna vlažnost vanjskog zraka (satni podaci) [kg/kg]", BojaStupcaPeriodaHladenja));
			dgvMehanickaVentilacija.Columns.Add(DataGridViewHelper.CreateColumnHeader("h <sub>e</sub> [kJ/kg]", 60, "Entalpija vanjskog zraka (satni podaci) [kJ/kg].", BojaStupcaPeriodaHladenja));

		}

		#endregion
	}
}
