/*
 * Builds the columns and row text for three result grids on the form: boiler results, directly
 * heated tank results and production subsystem results. Each grid follows the same pattern. A
 * StvoriStupce method adds the columns, and a DohvatiUkupneRezultate method turns one object and
 * one month index into a string array whose positions must match those columns one to one. While
 * the tank and subsystem grids are rebuilt, the _refreshDgv field is false, and it is set back to
 * true afterwards. Tank rows carry their tank in Tag, and the tank refresh relies on the
 * twelve-rows-per-tank order that the fill method creates.
 */
using System.Drawing;
using System.Windows.Forms;
using BasicLibrary;
using Basics;
using Proracuni.KlimatskiPodaci;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.DGASpremnik;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi;
using SharedUI;

namespace TermotehnickiSustav
{
    public partial class FrmPodsustaviProizvodnje : CommonFormElements
    {
        #region Private Functions

        /// <summary>
        /// Vraća ukupne izračunate rezultate kotla.
        /// </summary>
        /// <param name="kotao"></param>
        /// <param name="mjesec"></param>
        /// <returns></returns>
        private string[] DohvatiUkupneRezultateKotla(Kotao kotao, int mjesec)
        {
            // One cell per boiler column: StvoriStupceRezultataKotlova adds 24 columns, and each
            // branch below writes exactly 24 values. Adding a column therefore means adding a
            // value at the same position in both branches and raising this count, or the index i
            // runs past the array.
            int rbStupac = 24;

            string[] vrijednosti = new string[rbStupac];

            // A null boiler yields 24 empty strings rather than nulls, so a row can still be added
            // with every cell blank.
            if (kotao == null)
            {
                for (int j = 0; j < rbStupac; j++)
                {
                    vrijednosti[j] = "";
                }
            }
            else
            {
                int i = 0;

                // Months 0 to 11 index the boiler's monthly arrays directly. Any value of 12 or
                // more selects the yearly summary row instead, so mjesec must not be negative.
                if (mjesec < 12)
                {
                    // Formatting a string with {0:0} leaves the text unchanged, so the cell gets
                    // the month name as it is.
                    vrijednosti[i++] = string.Format("{0:0}", MjesecCollection.Instance[mjesec].Naziv);
                    vrijednosti[i++] = kotao.Naziv;
                    vrijednosti[i++] = string.Format("{0:0.00}", kotao.T_ci_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", kotao.Q_H_gnr_out_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", kotao.Q_W_gnr_out_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", kotao.Q_HW_gnr_out_m[mjesec]);
                    // The load factor is shown with four decimals, unlike the two decimals used
                    // for every energy value.
                    vrijednosti[i++] = string.Format("{0:0.0000}", kotao.Beta_gnr_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", kotao.Q_gnr_ls_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", kotao.Q_gnr_ls_env_rbl_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", kotao.W_gnr_aux_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", kotao.Q_gnr_aux_rbl_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", kotao.Q_gnr_aux_rvd_m[mjesec]);

                    // The primary circulation cells take the boiler's own text rather than a
                    // formatted number. The summary branch leaves their places empty.
                    vrijednosti[i++] = kotao.StrChkPostojiPrimarnaCirkulacijaGrijanje;

                    vrijednosti[i++] = string.Format("{0:0.00}", kotao.Q_p_ls_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", kotao.Q_p_ls_rbl_m[mjesec]);

                    vrijednosti[i++] = string.Format("{0:0.00}", kotao.Q_st_aux_pu_rbl_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", kotao.Q_st_aux_pu_rvd_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", kotao.W_st_aux_pu_m[mjesec]);

                    vrijednosti[i++] = kotao.StrChkPostojiPrimarnaCirkulacijaPTV;

                    vrijednosti[i++] = string.Format("{0:0.00}", kotao.Q_W_p_ls_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", kotao.Q_W_p_ls_rbl_m[mjesec]);

                    vrijednosti[i++] = string.Format("{0:0.00}", kotao.Q_W_st_aux_rbl_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", kotao.Q_W_st_aux_pu_rvd_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", kotao.W_W_p_aux_m[mjesec]);
                }
                else
                {
                    // Summary row: the label goes in the month column and the name column is left
                    // blank. Each energy column is passed, with true, to
                    // SharedGlobals.IzracunajUkupnuVrijednost.
                    vrijednosti[i++] = string.Format("{0:0}", "UKUPNO");
                    vrijednosti[i++] = "";
                    // The hours column t_ci goes through the same total helper as the energy
                    // columns.
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(kotao.T_ci_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(kotao.Q_H_gnr_out_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(kotao.Q_W_gnr_out_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(kotao.Q_HW_gnr_out_m, true));
                    // The load factor is the only value averaged instead of totalled, via
                    // IzracunajProsjecnuVrijednost. It is also the only call here that passes
                    // false where the others pass true.
                    vrijednosti[i++] = string.Format("{0:0.0000}", SharedGlobals.IzracunajProsjecnuVrijednost(kotao.Beta_gnr_m, false));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(kotao.Q_gnr_ls_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(kotao.Q_gnr_ls_env_rbl_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(kotao.W_gnr_aux_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(kotao.Q_gnr_aux_rbl_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(kotao.Q_gnr_aux_rvd_m, true));

                    // Empty placeholder for the heating primary circulation column, so the
                    // following totals stay under their own headers.
                    vrijednosti[i++] = "";

                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(kotao.Q_p_ls_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(kotao.Q_p_ls_rbl_m, true));

                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(kotao.Q_st_aux_pu_rbl_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(kotao.Q_st_aux_pu_rvd_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(kotao.W_st_aux_pu_m, true));

                    // Empty placeholder for the PTV primary circulation column, with the same
                    // purpose as the one above.
                    vrijednosti[i++] = "";

                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(kotao.Q_W_p_ls_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(kotao.Q_W_p_ls_rbl_m, true));

                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(kotao.Q_W_st_aux_rbl_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(kotao.Q_W_st_aux_pu_rvd_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(kotao.W_W_p_aux_m, true));
                }
            }

            return vrijednosti;
        }

        /// <summary>
        /// Adds the 24 boiler columns in the exact order that DohvatiUkupneRezultateKotla fills its
        /// array. Any reordering here must be mirrored there.
        /// </summary>
        private void StvoriStupceRezultataKotlova()
        {
            dgvKotlovi.Columns.Add(CreateColumnHeader("Mjesec", 75, "Mjesec."));
            dgvKotlovi.Columns.Add(CreateColumnHeader("Naziv", 140, "Naziv kotla."));
            dgvKotlovi.Columns.Add(CreateColumnHeader("t <sub>ci </sub> [h]", 100, "Broj sati u promatranom periodu [h]."));
            dgvKotlovi.Columns.Add(CreateColumnHeader("Q <sub>H,gnr,out </sub> [kWh]", 100, "Izlazna energija za grijanje iz kotla [kWh]."));
            dgvKotlovi.Columns.Add(CreateColumnHeader("Q <sub>W,gnr,out </sub> [kWh]", 100, "Izlazna energija za grijanje iz kotla [kWh]."));
            dgvKotlovi.Columns.Add(CreateColumnHeader("Q <sub>HW,gnr,out </sub> [kWh]", 100, "Izlazna energija za grijanje i PTV iz kotla [kWh]."));
            dgvKotlovi.Columns.Add(CreateColumnHeader("β <sub>gnr </sub> [-]", 80, "Definira faktor opterećenja kotla β gnr [-]."));
            dgvKotlovi.Columns.Add(CreateColumnHeader("Q <sub>gnr,ls </sub> [kWh]", 100, "Ukupni toplinski gubici kotla (generatora topline) [kWh]."));
            dgvKotlovi.Columns.Add(CreateColumnHeader("Q <sub>gnr,ls,env,rbl </sub> [kWh]", 100, "Iskoristivi toplinski gubici kroz ovojnicu kotla [kWh]."));
            dgvKotlovi.Columns.Add(CreateColumnHeader("W <sub>gnr,aux </sub> [kWh]", 100, "Potrebna pomoćna energija kotla [kWh]."));
            dgvKotlovi.Columns.Add(CreateColumnHeader("Q <sub>gnr,aux,rbl </sub> [kWh]", 100, "Iskoristiva pomoćna energija kotla [kWh]."));
            dgvKotlovi.Columns.Add(CreateColumnHeader("Q <sub>gnr,aux,rvd </sub> [kWh]", 100, "Vraćena pomoćna energija kotla [kWh]."));

            // Three columns for the heating primary circulation come first, then three for its
            // pump. The PTV group below repeats the same layout of text column, losses and pump
            // energies.
            dgvKotlovi.Columns.Add(CreateColumnHeader("Prim. cirkulacija (grijanje)", 80, "Podatak da li je na ovaj kotao spojena primarna cirkulacija vode za grijanje."));
            dgvKotlovi.Columns.Add(CreateColumnHeader("Q <sub>p,ls </sub> [kWh]", 80, "Toplinski gubici cjevovoda primarne cirkulacije ako generator grije spremnik vode za grijanje [kWh]."));
            dgvKotlovi.Columns.Add(CreateColumnHeader("Q <sub>p,ls,rbl </sub> [kWh]", 80, "Iskoristivi toplinski gubici primarne cirkulacije ako generator grije spremnik vode za grijanje [kWh]."));

            dgvKotlovi.Columns.Add(CreateColumnHeader("Q <sub>st,aux,pu,rbl </sub> [kWh]", 80, "Iskoristiva pomoćna energija pumpe primarne cirkulacije ako generator grije spremnik vode za grijanje [kWh]."));
            dgvKotlovi.Columns.Add(CreateColumnHeader("Q <sub>st,aux,pu,rvd </sub> [kWh]", 80, "Vraćena pomoćna energija pumpe primarne cirkulacije ako generator grije spremnik vode za grijanje [kWh]."));
            dgvKotlovi.Columns.Add(CreateColumnHeader("W <sub>st,aux,pu </sub> [kWh]", 80, "Pomoćna energija pumpe primarne cirkulacije ako generator grije spremnik vode za grijanje [kWh]."));

            dgvKotlovi.Columns.Add(CreateColumnHeader("Prim. cirkulacija (PTV)", 80, "Podatak da li je na ovaj kotao spojena primarna cirkulacija PTV."));
            dgvKotlovi.Columns.Add(CreateColumnHeader("Q <sub>W,p,ls </sub> [kWh]", 80, "Toplinski gubici cjevovoda primarne cirkulacije ako generator grije spremnik PTV [kWh]."));
            dgvKotlovi.Columns.Add(CreateColumnHeader("Q <sub>W,p,ls,rbl </sub> [kWh]", 80, "Iskoristivi toplinski gubici primarne cirkulacije ako generator grije spremnik PTV [kWh]."));

            dgvKotlovi.Columns.Add(CreateColumnHeader("Q <sub>W,st,aux,pu,rbl </sub> [kWh]", 80, "Iskoristiva pomoćna energija pumpe primarne cirkulacije ako generator grije spremnik PTV [kWh]."));
            dgvKotlovi.Columns.Add(CreateColumnHeader("Q <sub>W,st,aux,pu,rvd </sub> [kWh]", 80, "Vraćena pomoćna energija pumpe primarne cirkulacije ako generator grije spremnik PTV [kWh]."));
            dgvKotlovi.Columns.Add(CreateColumnHeader("W <sub>W,st,aux,pu </sub> [kWh]", 80, "Pomoćna energija pumpe primarne cirkulacije ako generator grije spremnik PTV [kWh]."));
        }
        #region DGA spremnik
        /// <summary>
        /// Rebuilds the tank grid for the selected production subsystem, with one row per tank and
        /// month (twelve per tank) and no summary row. The grid is cleared first, so with no
        /// subsystem selected it is left with neither rows nor columns.
        /// </summary>
        private void PopuniPodatkeDGASpremnik()
        {
            // Stays false for the whole rebuild and is set back to true only after the rows, the
            // Tags and the selected tank are in place.
            _refreshDgv = false;
            dgvDGA.Rows.Clear();
            dgvDGA.Columns.Clear();

            if (SelectedPodsustavProizvodnje != null)
            {
                string[] rowValues;
                // Despite its prefix, this local holds the subsystem's tank collection, not a
                // grid.
                DirektnoGrijaniSpremnikGeneric_Collection dgvSpremnici = SelectedPodsustavProizvodnje.DGASpremnici;

                StvoriStupceRezultataDGASpremnika();

                // With no tanks the call returns six empty strings, but no row is added from them,
                // so the grid shows only its headers.
                if (dgvSpremnici == null || dgvSpremnici.Count == 0)
                {
                    rowValues = DohvatiUkupneRezultateDGASpremnika(null, 0);                    
                }
                else
                {
                    rowValues = new string[dgvSpremnici.Count];
                    // Rows are added tank by tank, months 0 to 11 in order, and
                    // OsvjeziPodatkeDGASpremnika depends on this order. For two tanks the grid
                    // gets 24 rows: indexes 0 to 11 for the first tank and 12 to 23 for the
                    // second.
                    for (int i = 0; i < dgvSpremnici.Count; i++)
                    {
                        for (int z = 0; z < 12; z++)
                        {
                            // Each call returns a fresh six-value array for one tank and one
                            // month.
                            rowValues = DohvatiUkupneRezultateDGASpremnika(dgvSpremnici[i], z);

                            dgvDGA.Rows.Add(rowValues);
                            // The tank object is kept in the row's Tag, and the refresh reads it
                            // back from there rather than from the collection.
                            dgvDGA.Rows[dgvDGA.Rows.Count - 1].Tag = dgvSpremnici[i];

                            HandleRowTextAlignment(dgvDGA.Rows[dgvDGA.Rows.Count - 1], true, true);
                        }
                    }
                   
                }

                // The first tank becomes the selected tank once its rows exist. With no tanks,
                // SelectedDGASpremnik keeps whatever value it had before.
                if (dgvSpremnici != null && dgvSpremnici.Count > 0)
                {
                    SelectedDGASpremnik = dgvSpremnici[0];
                }
            }

            _refreshDgv = true;
            // Called once columns, rows and Tags are final, so it works on the complete grid.
            ControlTextEnricher.Instance.EnrichControlText(dgvDGA, false);
        }

        /// <summary>
        /// Rewrites the cells of the existing tank rows in place, without clearing, adding or
        /// reordering rows or columns. Nothing is done unless a tank is selected, although every
        /// tagged row is refreshed, not only the selected tank's.
        /// </summary>
        private void OsvjeziPodatkeDGASpremnika()
        {
            if (SelectedDGASpremnik != null)
            {
                string[] rowValues;
                int i = 0;
                // i counts every row, so i % 12 gives the right month only while each tank has
                // exactly twelve consecutive rows, as PopuniPodatkeDGASpremnik creates them. For
                // example, the row at index 14 gives 14 % 12 = 2, the third month of the second
                // tank.
                foreach (DataGridViewRow row in this.dgvDGA.Rows)
                {
                    // Only rows whose Tag holds a tank are rewritten. The cast below cannot yield
                    // null because of this check.
                    if (row.Tag != null && row.Tag is DirektnoGrijaniSpremnikGeneric)
                    {
                        rowValues = DohvatiUkupneRezultateDGASpremnika(row.Tag as DirektnoGrijaniSpremnikGeneric, i % 12);

                        // rowValues has six entries, one per tank column, so the cells are
                        // overwritten by position.
                        for (int j = 0; j < rowValues.Length; j++)
                        {
                            row.Cells[j].Value = rowValues[j];
                        }
                    }

                    // The counter advances for skipped rows too, keeping i aligned with the row
                    // index.
                    i++;
                }
            }

            ControlTextEnricher.Instance.EnrichControlText(dgvPodsustavProizvodnje, false);
        }

        /// <summary>
        /// Vraća izračunate rezultate direktno grijanog spremnika.
        /// </summary>
        /// <param name="dga"></param>
        /// <param name="mjesec"></param>
        /// <returns></returns>
        private string[] DohvatiUkupneRezultateDGASpremnika(DirektnoGrijaniSpremnikGeneric dga, int mjesec)
        {
            // Six values, matching the six columns from StvoriStupceRezultataDGASpremnika in the
            // same order.
            string[] vrijednosti = new string[6];

            // A null tank gives six empty strings, the same convention the boiler method uses.
            if (dga == null)
            {
                for (int j = 0; j < vrijednosti.Length; j++)
                {
                    vrijednosti[j] = "";
                }
            }
            else
            {
                // There is no summary branch: mjesec indexes the month collection and every
                // monthly array directly. The shown callers pass only 0 to 11.
                vrijednosti[0] = string.Format("{0:0}", MjesecCollection.Instance[mjesec].Naziv);
                vrijednosti[1] = dga.Naziv;
                vrijednosti[2] = string.Format("{0:0.00}", dga.Theta_e_m[mjesec]);
                vrijednosti[3] = string.Format("{0:0.00}", dga.Theta_amb_avg_m[mjesec]);
                vrijednosti[4] = string.Format("{0:0.00}", dga.Q_gnr_ls_m[mjesec]);
                vrijednosti[5] = string.Format("{0:0.00}", dga.Q_gnr_ls_env_rbl_m[mjesec]);
            }

            return vrijednosti;
        }

        /// <summary>
        /// Adds the six tank columns in the order that DohvatiUkupneRezultateDGASpremnika fills its
        /// array.
        /// </summary>
        private void StvoriStupceRezultataDGASpremnika()
        {
            dgvDGA.Columns.Add(CreateColumnHeader("Mjesec", 75, "Mjesec."));
            dgvDGA.Columns.Add(CreateColumnHeader("Naziv", 200, "Naziv spremnika."));
            dgvDGA.Columns.Add(CreateColumnHeader("Theta <sub>e</sub> [°C]", 100, "Prosječna mjesečna temperatura vanjskog zraka [°C]."));
            dgvDGA.Columns.Add(CreateColumnHeader("Theta <sub>amb,avg</sub> [kWh]", 100, "Prosječna temperatura prostora u kojem se nalazi spremnik."));
            dgvDGA.Columns.Add(CreateColumnHeader("Q <sub>W,gnr,ls</sub> [kWh]", 100, "Ukupni toplinski gubici spremnika [kWh]."));
            dgvDGA.Columns.Add(CreateColumnHeader("Q <sub>W,gnr,ls,env,rbl</sub> [kWh]", 100, "Ukupni iskoristivi toplinski gubici spremnika [kWh]."));
        }
        #endregion
        #region Podsustav Proizvodnje
        /// <summary>
        /// Rebuilds the subsystem grid with thirteen rows for the selected subsystem: months 0 to
        /// 11, then the yearly summary. As with the tanks, the grid is cleared even when nothing is
        /// selected.
        /// </summary>
        private void PopuniPodatkePodsustavaProizvodnje()
        {
            _refreshDgv = false;
            dgvPodsustavProizvodnje.Rows.Clear();
            dgvPodsustavProizvodnje.Columns.Clear();

            if (SelectedPodsustavProizvodnje != null)
            {
                StvoriStupceRezultataPodsustavaProizvodnje();

                string[] rowValues;

                // j runs to 12 inclusive, one past the last month, so the loop's final pass builds
                // the summary row.
                for (int j = 0; j <= 12; j++)
                {
                    rowValues = DohvatiUkupneRezultatePodsustavaProizvodnje(SelectedPodsustavProizvodnje, j);

                    dgvPodsustavProizvodnje.Rows.Add(rowValues);
                    // Every row is tagged with the subsystem's Id rather than the object itself,
                    // unlike the tank rows.
                    dgvPodsustavProizvodnje.Rows[dgvPodsustavProizvodnje.Rows.Count - 1].Tag = SelectedPodsustavProizvodnje.Id;

                    HandleRowTextAlignment(dgvPodsustavProizvodnje.Rows[dgvPodsustavProizvodnje.Rows.Count - 1], true, true);

                    if (j == 12)
                    {
                        // A bold Font derived from the grid's font is set on the summary row only,
                        // so the monthly rows keep the default style.
                        dgvPodsustavProizvodnje.Rows[dgvPodsustavProizvodnje.Rows.Count - 1].DefaultCellStyle.Font = new Font(dgvPodsustavProizvodnje.Font, FontStyle.Bold);
                    }
                }
            }

            ControlTextEnricher.Instance.EnrichControlText(dgvPodsustavProizvodnje, false);
            _refreshDgv = true;
        }

        /// <summary>
        /// Vraća ukupne izračunate rezultate podsustava proizvodnje.
        /// </summary>
        /// <param name="podsustavProizvodnje"></param>
        /// <param name="mjesec"></param>
        /// <returns></returns>
        private string[] DohvatiUkupneRezultatePodsustavaProizvodnje(PodsustavProizvodnje podsustavProizvodnje, int mjesec)
        {
            // One cell per column (15): for Mono, which gives any extra value a cell with no column.
            int rbStupac = 15;

            // With a null subsystem nothing is written, so the array holds fifteen nulls rather
            // than the empty strings the tank and boiler methods return.
            string[] vrijednosti = new string[rbStupac];
            int i = 0;
            if (podsustavProizvodnje != null)
            {
                // Months 0 to 11 read the monthly arrays. The value 12, passed for the last row by
                // PopuniPodatkePodsustavaProizvodnje, builds the yearly summary.
                if (mjesec < 12)
                {
                    vrijednosti[i++] = MjesecCollection.Instance[mjesec].Naziv;
                    vrijednosti[i++] = podsustavProizvodnje.Naziv;
                    vrijednosti[i++] = string.Format("{0:0.00}", podsustavProizvodnje.Q_H_gen_out_Sobni[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", podsustavProizvodnje.Q_H_gen_out_GVIK[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", podsustavProizvodnje.Q_H_gen_out_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", podsustavProizvodnje.Q_W_gen_out_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", podsustavProizvodnje.Q_HW_gen_out_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", podsustavProizvodnje.Q_HW_gen_ls_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", podsustavProizvodnje.Q_HW_gen_ls_env_rbl_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", podsustavProizvodnje.Q_p_ls_rbl_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", podsustavProizvodnje.Q_HW_gen_ls_rbl_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", podsustavProizvodnje.W_HW_gen_aux_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", podsustavProizvodnje.Q_HW_gen_aux_rbl_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", podsustavProizvodnje.Q_HW_gen_aux_rvd_m[mjesec]);
                    vrijednosti[i++] = string.Format("{0:0.00}", podsustavProizvodnje.Q_HW_gen_in_m[mjesec]);
                }
                else
                {
                    // The summary reads the arrays of SelectedPodsustavProizvodnje, not of the
                    // parameter; in the shown caller both are the same object. Every column goes
                    // through IzracunajGodisnjuVrijednost with true, a different helper from the
                    // one the boiler summary uses.
                    vrijednosti[i++] = "UKUPNO = ";
                    vrijednosti[i++] = "";
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedPodsustavProizvodnje.Q_H_gen_out_Sobni, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedPodsustavProizvodnje.Q_H_gen_out_GVIK, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedPodsustavProizvodnje.Q_H_gen_out_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedPodsustavProizvodnje.Q_W_gen_out_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedPodsustavProizvodnje.Q_HW_gen_out_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedPodsustavProizvodnje.Q_HW_gen_ls_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedPodsustavProizvodnje.Q_HW_gen_ls_env_rbl_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedPodsustavProizvodnje.Q_p_ls_rbl_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedPodsustavProizvodnje.Q_HW_gen_ls_rbl_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedPodsustavProizvodnje.W_HW_gen_aux_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedPodsustavProizvodnje.Q_HW_gen_aux_rbl_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedPodsustavProizvodnje.Q_HW_gen_aux_rvd_m, true));
                    vrijednosti[i++] = string.Format("{0:0.00}", SharedGlobals.IzracunajGodisnjuVrijednost(SelectedPodsustavProizvodnje.Q_HW_gen_in_m, true));
                }
            }

            return vrijednosti;
        }

        /// <summary>
        /// Adds the fifteen subsystem columns in the order that
        /// DohvatiUkupneRezultatePodsustavaProizvodnje fills its array. A new column here needs a
        /// value at the same position in both branches there, and rbStupac raised to match.
        /// </summary>
        private void StvoriStupceRezultataPodsustavaProizvodnje()
        {
            dgvPodsustavProizvodnje.Columns.Add(CreateColumnHeader("Mjesec", 80, "Mjesec."));
            dgvPodsustavProizvodnje.Columns.Add(CreateColumnHeader("Naziv", 180, "Naziv podsustava proizvodnje."));
            dgvPodsustavProizvodnje.Columns.Add(CreateColumnHeader("Q <sub>H,gen,out</sub>(Sobni) [kWh]", 100, "Ukupna energija na izlazu podsustava proizvodnje topline za grijanje (Sobni sustav) [kWh]."));
            dgvPodsustavProizvodnje.Columns.Add(CreateColumnHeader("Q <sub>H,gen,out</sub>(GVIK) [kWh]", 100, "Ukupna energija na izlazu podsustava proizvodnje topline za grijanje (GVIK sustav) [kWh]."));
            dgvPodsustavProizvodnje.Columns.Add(CreateColumnHeader("Q <sub>H,gen,out</sub> [kWh]", 100, "Ukupna energija na izlazu podsustava proizvodnje topline za grijanje [kWh]."));
            dgvPodsustavProizvodnje.Columns.Add(CreateColumnHeader("Q <sub>W,gen,out</sub> [kWh]", 100, "Ukupna energija na izlazu podsustava proizvodnje topline za PTV [kWh]."));
            dgvPodsustavProizvodnje.Columns.Add(CreateColumnHeader("Q <sub>HW,gen,out</sub> [kWh]", 100, "Ukupna energija na izlazu podsustava proizvodnje topline za grijanje i PTV [kWh]."));
            dgvPodsustavProizvodnje.Columns.Add(CreateColumnHeader("Q <sub>gen,ls</sub> [kWh]", 100, "Ukupni toplinski gubici podsustava proizvodnje [kWh]."));
            dgvPodsustavProizvodnje.Columns.Add(CreateColumnHeader("Q <sub>gen,ls,env,rbl</sub> [kWh]", 100, "Ukupni iskoristivi toplinski gubici sustava proizvodnje kroz ovojnice generatora [kWh]."));
            dgvPodsustavProizvodnje.Columns.Add(CreateColumnHeader("Q <sub>p,ls,rbl</sub> [kWh]", 100, "Ukupni iskoristivi toplinski gubici primarne cirkulacije [kWh]."));
            dgvPodsustavProizvodnje.Columns.Add(CreateColumnHeader("Q <sub>HW,gen,ls,rbl</sub> [kWh]", 100, "Ukupni iskoristivi toplinski gubici sustava proizvodnje [kWh]."));
            dgvPodsustavProizvodnje.Columns.Add(CreateColumnHeader("W <sub>gen,aux</sub> [kWh]", 100, "Definira ukupnu pomoćnu energiju podsustava proizvodnje [kWh]."));
            dgvPodsustavProizvodnje.Columns.Add(CreateColumnHeader("Q <sub>HW,gen,aux,rbl</sub> [kWh]", 100, "Definira ukupnu iskoristivu pomoćnu energiju podsustava proizvodnje [kWh]."));
            dgvPodsustavProizvodnje.Columns.Add(CreateColumnHeader("Q <sub>gen,aux,rvd</sub> [kWh]", 100, "Definira ukupnu iskorištenu pomoćnu energiju podsustava proizvodnje [kWh]."));
            dgvPodsustavProizvodnje.Columns.Add(CreateColumnHeader("Q <sub>gen,in</sub> [kWh]", 100, "Toplinska energija za grijanje na ulazu u podsustav proizvodnje [kWh]."));
        }

        #endregion

        #endregion
    }
}
