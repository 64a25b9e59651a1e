/*
 * Builds and refreshes the result grids for the selected production subsystem: district heating,
 * cogeneration, electric flow water heaters, heat pumps and boilers. Each Popuni method clears the
 * grid's rows and columns, rebuilds the columns with its StvoriStupce method, then adds rows whose
 * cell strings come from the matching DohvatiUkupneRezultate method, so array order and column
 * order must stay in step. The Osvjezi methods rewrite the cell values of rows that already exist.
 * The monthly grids get thirteen rows per item. _refreshDgv is cleared for the span of each
 * rebuild and set again at the end, and the boiler grid keeps its selected boiler across a rebuild
 * by Id.
 */
using System.Drawing;
using System.Windows.Forms;

using BasicLibrary;
using Basics;
using SharedUI;
using Proracuni;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline;
using Proracuni.KlimatskiPodaci;

namespace TermotehnickiSustav
{
    public partial class FrmPodsustaviProizvodnje : CommonFormElements
    {
        /// <summary>
        /// Popuni podatke daljinskih grijanja
        /// </summary>
        private void PopuniPodatkeDaljinskihGrijanja()
        {
            // Both rows and columns are cleared, so columns are always recreated from scratch and
            // repeated calls do not stack duplicate columns.
            _refreshDgv = false;
            dgvDaljinskaGrijanja.Rows.Clear();
            dgvDaljinskaGrijanja.Columns.Clear();

            // With no subsystem selected the grid is left with neither columns nor rows.
            if(SelectedPodsustavProizvodnje != null)
            {
                string[] items;
                DaljinskoGrijanje_Collection daljinskaGrijanja = SelectedPodsustavProizvodnje.DaljinskaGrijanja;
                StvoriStupceRezultataDaljinskihGrijanja();
                // Nema daljinskih grijanja
                if ( daljinskaGrijanja == null || daljinskaGrijanja.Count == 0 )
                {
                    // The blank array from the null case is kept in items, but no row is added, so
                    // an empty collection shows only the column headers.
                    items = DohvatiUkupneRezultateDaljinskihGrijanja(null);
                }
                else
                {
                    items = new string[daljinskaGrijanja.Count];
                    for(int i = 0; i < daljinskaGrijanja.Count; i++ )
                    {
                        // One row per district heating object, in collection order, each filled
                        // with the seven strings built for that object.
                        items = DohvatiUkupneRezultateDaljinskihGrijanja(daljinskaGrijanja[i]);
                        dgvDaljinskaGrijanja.Rows.Add(items);
                        // The row keeps a reference to its object in Tag, so
                        // OsvjeziPodatkeDaljinskihGrijanja can recompute the row without searching
                        // the collection.
                        dgvDaljinskaGrijanja.Rows[dgvDaljinskaGrijanja.Rows.Count - 1].Tag = daljinskaGrijanja[i];
                        // Aligering texta unutar cella
                        HandleRowTextAlignment(dgvDaljinskaGrijanja.Rows[dgvDaljinskaGrijanja.Rows.Count - 1], true, true);
                    }
                }

                // After a rebuild the first object becomes the form's selected district heating;
                // an empty collection leaves the previous selection as it was.
                if(daljinskaGrijanja != null && daljinskaGrijanja.Count > 0)
                {
                    SelectedDaljinskoGrijanje = daljinskaGrijanja[0];
                }
            }

            _refreshDgv = true;
            // Runs after the flag is restored, and also runs when no subsystem is selected.
            SharedUI.ControlTextEnricher.Instance.EnrichControlText(dgvDaljinskaGrijanja, false);
        }

        /// <summary>
        /// Osvježi podatke daljinskih grijanja
        /// </summary>
        private void OsvjeziPodatkeDaljinskihGrijanja()
        {
            // The guard checks only that something is selected, but the loop then recomputes every
            // row tagged with a DaljinskoGrijanje, not only the selected one.
            if (SelectedDaljinskoGrijanje != null)
            {
                // Selektiran je u dgv-u
                string[] items;
                int i = 0;
                foreach (DataGridViewRow row in dgvDaljinskaGrijanja.Rows)
                {
                    // Rows without a DaljinskoGrijanje tag are left untouched.
                    if (row.Tag != null && row.Tag is DaljinskoGrijanje)
                    {
                        // Dohvati rezultate
                        items = DohvatiUkupneRezultateDaljinskihGrijanja(
                                row.Tag as DaljinskoGrijanje
                        );
                        // Cells are written by position, so the seven result strings land in the
                        // seven columns made by StvoriStupceRezultataDaljinskihGrijanja; changing
                        // either side means changing the other.
                        for (int j = 0; j < items.Length; j++)
                        {
                            row.Cells[j].Value = items[j];
                        }
                    }

                    i++;
                }
            }

            SharedUI.ControlTextEnricher.Instance.EnrichControlText(dgvDaljinskaGrijanja, false);
        }

        /// <summary>
        /// Daljinska grijanja
        /// </summary>
        /// <param name="daljinskoGrijanje"></param>
        /// <returns></returns>
        private string[] DohvatiUkupneRezultateDaljinskihGrijanja(DaljinskoGrijanje daljinskoGrijanje)
        {
            // Seven entries, one per column created in StvoriStupceRezultataDaljinskihGrijanja and
            // in the same order.
            int item_length = 7;
            string[] data = new string[item_length];

            // A null object yields seven empty strings; PopuniPodatkeDaljinskihGrijanja asks for
            // this when the collection is null or empty.
            if (daljinskoGrijanje == null)
            {
                for (int i = 0; i < item_length; i++)
                {
                    data[i] = "";
                }
            }
            else
            {
                int index = 0;
                // The Id is formatted with no decimals, so Id 5 becomes "5"; this first cell is
                // what the "#" column shows.
                data[index++] = string.Format("{0:0}", daljinskoGrijanje.Id);
                // Each energy value goes through SharedGlobals.IzracunajGodisnjuVrijednost with
                // true and is shown with two decimals in the current culture, so a result of
                // 1234.567 appears as 1234.57.
                data[index++] = string.Format("{0:0.00}", 
                    SharedGlobals.IzracunajGodisnjuVrijednost(daljinskoGrijanje.Q_H_dh_out_m, true));
                data[index++] = string.Format("{0:0.00}", 
                    SharedGlobals.IzracunajGodisnjuVrijednost(daljinskoGrijanje.Q_W_dh_out_m, true));
                // These two values come from the ToplinskaPodstanica object, so any non-null
                // district heating passed here must have one, or this line throws.
                data[index++] = string.Format("{0:0.00}", 
                    SharedGlobals.IzracunajGodisnjuVrijednost(daljinskoGrijanje.ToplinskaPodstanica.Q_dh_gen_ls_m, true));
                data[index++] = string.Format("{0:0.00}", 
                    SharedGlobals.IzracunajGodisnjuVrijednost(daljinskoGrijanje.ToplinskaPodstanica.Q_dh_gen_ls_rbl_m, true));
                data[index++] = string.Format("{0:0.00}", 
                    SharedGlobals.IzracunajGodisnjuVrijednost(daljinskoGrijanje.Q_H_bu_m, true));
                data[index++] = string.Format("{0:0.00}",
                    SharedGlobals.IzracunajGodisnjuVrijednost(daljinskoGrijanje.Q_W_bu_m, true));
            }

            return data;
        }

        /// <summary>
        /// Stvara stupce dgv-a za daljinska grijanja
        /// </summary>
        private void StvoriStupceRezultataDaljinskihGrijanja()
        {
            // The column order here fixes the order of the strings in
            // DohvatiUkupneRezultateDaljinskihGrijanja; header texts carry sub markup and each
            // call also passes a number and a description text.
            this.dgvDaljinskaGrijanja.Columns.Add(CreateColumnHeader("#", 40, "Identifikator daljinskog grijanja."));
            this.dgvDaljinskaGrijanja.Columns.Add(CreateColumnHeader("Q<sub>H,dh,out</sub> [kWh]", 123, "Izlazna energija za grijanje iz daljinskog grijanja [kWh]."));
            this.dgvDaljinskaGrijanja.Columns.Add(CreateColumnHeader("Q<sub>W,dh,out</sub> [kWh]", 123, "Izlazna energija za pripremu PTV iz daljinskog grijanja [kWh]."));
            this.dgvDaljinskaGrijanja.Columns.Add(CreateColumnHeader("Q<sub>dh,gen,ls</sub> [kWh]", 123, "Mjesečni toplinski gubitak toplinske podstanice [kWh]."));
            this.dgvDaljinskaGrijanja.Columns.Add(CreateColumnHeader("Q<sub>dh,gen,ls,rbl</sub> [kWh]", 123, "Mjesečni toplinski iskoristivi gubitak toplinske podstanice [kWh]."));
            this.dgvDaljinskaGrijanja.Columns.Add(CreateColumnHeader("Q<sub>H,bu</sub> [kWh]", 123, "Toplinska energija za grijanje koju mora dati dodatni generator (izvor) topline [kWh]."));
            this.dgvDaljinskaGrijanja.Columns.Add(CreateColumnHeader("Q<sub>W,bu</sub> [kWh]", 123, "Toplinska energija za pripremu PTV koju mora dati dodatni generator (izvor) topline [kWh]."));
        }

        /// <summary>
        /// Popuni podatke kogeneracija
        /// </summary>
        private void PopuniPodatkeKogeneracija()
        {
            // Same rebuild pattern as the district heating grid, with one row per cogeneration
            // object.
            _refreshDgv = false;
            dgvKogeneracije.Rows.Clear();
            dgvKogeneracije.Columns.Clear();

            if (SelectedPodsustavProizvodnje != null)
            {
                string[] items;
                Kogeneracija_Collection kogeneracije = SelectedPodsustavProizvodnje.Kogeneracije;
                StvoriStupceRezultataKogeneracija();
                // Nema
                if (kogeneracije == null || kogeneracije.Count == 0)
                {
                    // As with district heating, the blank result for an empty collection is not
                    // added as a row.
                    items = DohvatiUkupneRezultateKogeneracija(null);
                }
                else
                {
                    items = new string[kogeneracije.Count];
                    for (int i = 0; i < kogeneracije.Count; i++)
                    {
                        // These rows get no Tag, so OsvjeziPodatkeKogeneracija finds a row's
                        // object by parsing the Id in the first cell.
                        items = DohvatiUkupneRezultateKogeneracija(kogeneracije[i]);
                        dgvKogeneracije.Rows.Add(items);
                        // Aligering texta unutar cella
                        HandleRowTextAlignment(dgvKogeneracije.Rows[dgvKogeneracije.Rows.Count - 1], true, true);
                    }
                }

                if (kogeneracije != null && kogeneracije.Count > 0)
                {
                    // The first cogeneration becomes the selected one after each rebuild.
                    SelectedKogeneracija = kogeneracije[0];
                }
            }

            _refreshDgv = true;
            SharedUI.ControlTextEnricher.Instance.EnrichControlText(dgvKogeneracije, false);
        }

        /// <summary>
        /// Osvježi podatke kogeneracija
        /// </summary>
        private void OsvjeziPodatkeKogeneracija()
        {
            // The result strings are built once for the selected cogeneration and then copied into
            // every row that belongs to it.
            if (SelectedKogeneracija != null)
            {
                // Dohvati rezultate selektiranog
                string[] items = DohvatiUkupneRezultateKogeneracija(SelectedKogeneracija);
                int kogeneracija_id;
                
                // Selektiran je u dgv-u
                foreach (DataGridViewRow row in dgvKogeneracije.Rows)
                {
                    // Every row's first cell must hold an integer string;
                    // DohvatiUkupneRezultateKogeneracija writes the Id with format "{0:0}", which
                    // meets this for rows it built.
                    kogeneracija_id = int.Parse(row.Cells[0].Value.ToString());
                    // The parsed Id is looked up in the selected subsystem's collection and
                    // compared by reference, so SelectedPodsustavProizvodnje must be set whenever
                    // SelectedKogeneracija is; a row is rewritten only when it holds the selected
                    // object's Id.
                    if (SelectedKogeneracija == SelectedPodsustavProizvodnje.Kogeneracije.Find(kogeneracija_id))
                    {
                        // Positional copy: the twelve strings match the twelve columns from
                        // StvoriStupceRezultataKogeneracija.
                        for (int j = 0; j < items.Length; j++)
                        {
                            row.Cells[j].Value = items[j];
                        }
                    }
                }
            }

            SharedUI.ControlTextEnricher.Instance.EnrichControlText(dgvKogeneracije, false);
        }

        /// <summary>
        /// Dohvati ukupne rezultate za kogeneracije
        /// </summary>
        /// <param name="kogeneracija"></param>
        /// <returns></returns>
        private string[] DohvatiUkupneRezultateKogeneracija(Kogeneracija kogeneracija)
        {
            // Twelve entries, matching the twelve columns in StvoriStupceRezultataKogeneracija and
            // in the same order.
            int item_length = 12;
            string[] data = new string[item_length];

            // A null cogeneration gives twelve empty strings for the no-items case.
            if (kogeneracija == null)
            {
                for (int i = 0; i < item_length; i++)
                {
                    data[i] = "";
                }
            }
            else
            {
                int index = 0;
                data[index++] = string.Format("{0:0}", kogeneracija.Id);
                // Apart from the Id, every cell takes a ready-made string property of the model,
                // so number formatting is decided by those properties and not here.
                data[index++] = kogeneracija.strEta_T_chp_an;
                data[index++] = kogeneracija.strEta_el_chp_an;
                data[index++] = kogeneracija.strQ_chp_gen_ls;
                data[index++] = kogeneracija.strQ_chp_gen_ls_rbl;
                data[index++] = kogeneracija.strQ_chp_gen_out;
                data[index++] = kogeneracija.strQ_H_W_gen_out;
                data[index++] = kogeneracija.strW_chp_gen_aux;
                data[index++] = kogeneracija.strQ_H_bu;
                data[index++] = kogeneracija.strQ_W_bu;
                data[index++] = kogeneracija.strE_el_chp_out;
                data[index++] = kogeneracija.strE_prim;
            }

            return data;
        }

        /// <summary>
        /// Stvara stupce za dgv za kogeneracije
        /// </summary>
        private void StvoriStupceRezultataKogeneracija()
        {
            // Column order must match the array order in DohvatiUkupneRezultateKogeneracija: Id
            // first, then efficiencies, losses, outputs, auxiliary energy, backup heat,
            // electricity and primary energy.
            this.dgvKogeneracije.Columns.Add(CreateColumnHeader("#", 40, "Identifikator solarnog sustava."));
            this.dgvKogeneracije.Columns.Add(CreateColumnHeader("η<sub>T,chp,an</sub> [%]", 123, "Godišnja toplinska iskoristivost kogeneracijskog postrojenja [%]."));
            this.dgvKogeneracije.Columns.Add(CreateColumnHeader("η<sub>el,chp,an</sub> [%]", 123, "Godišnja električna iskoristivost kogeneracijskog postrojenja[%]."));
            this.dgvKogeneracije.Columns.Add(CreateColumnHeader("Q<sub>chp,gen,ls</sub> [kWh]", 123, "Ukupni toplinski gubici kogeneracijskog postrojenja [kWh]."));
            this.dgvKogeneracije.Columns.Add(CreateColumnHeader("Q<sub>chp,gen,ls,rbl</sub> [kWh]", 123, "Iskoristivi toplinski gubici kogeneracijskog postrojenja [kWh]."));
            this.dgvKogeneracije.Columns.Add(CreateColumnHeader("Q<sub>chp,gen,out</sub> [kWh]", 123, "Godišnje isporučena toplinska energija iz kogeneracijskog postrojenja [kWh]."));
            this.dgvKogeneracije.Columns.Add(CreateColumnHeader("Q<sub>HW,gen,out</sub> [kWh]", 123, "Potrebna godišnja izlazna toplina iz podsustava namijenjena za grijanje prostora i PTV [kWh]."));
            this.dgvKogeneracije.Columns.Add(CreateColumnHeader("W<sub>chp,gen,aux</sub> [kWh]", 123, "Potrebna električna energija za pogon pomoćnih uređaja [kWh]."));
            this.dgvKogeneracije.Columns.Add(CreateColumnHeader("Q<sub>H,bu</sub> [kWh]", 123, "Toplinska energija za grijanje prostora koju mora dati dodatni generator (izvor) topline [kWh]."));
            this.dgvKogeneracije.Columns.Add(CreateColumnHeader("Q<sub>W,bu</sub> [kWh]", 123, "Toplinska energija za pripremu PTV koju mora dati dodatni generator (izvor) topline [kWh]."));
            this.dgvKogeneracije.Columns.Add(CreateColumnHeader("E<sub>el,chp,out</sub> [kWh]", 123, "Električna energija proizvedena u kogeneracijskom postrojenju umanjena za potrošnju pomoćnih uređaja (pumpi, ventilatora) [kWh]."));
            this.dgvKogeneracije.Columns.Add(CreateColumnHeader("E<sub>prim</sub> [kWh]", 123, "Primarna energija [kWh]."));
        }

        /// <summary>
        /// Popuni podatke električnih protočnih zagrijača
        /// </summary>
        private void PopuniPodatkeElektricnihZagrijaca()
        {
            // Same rebuild pattern, but this grid has one row per month plus a total row for each
            // heater.
            _refreshDgv = false;
            dgvElektricniZagrijaci.Rows.Clear();
            dgvElektricniZagrijaci.Columns.Clear();

            if (SelectedPodsustavProizvodnje != null)
            {
                string[] items;
                ElektricniProtocniZagrijacVode_Collection elektricniProtocniZagrijaci = SelectedPodsustavProizvodnje.ElektricniProtocniZagrijaciVode;
                StvoriStupceRezultataElektricnihZagrijaca();
                // Nema zagrijača
                if (elektricniProtocniZagrijaci == null || elektricniProtocniZagrijaci.Count == 0)
                {
                    // The month argument does not matter here, because a null heater returns
                    // blanks before the month is looked at.
                    items = DohvatiUkupneRezultateElektricnihZagrijaca(null, 0);
                }
                else
                {
                    items = new string[elektricniProtocniZagrijaci.Count];
                    for (int i = 0; i < elektricniProtocniZagrijaci.Count; i++)
                    {
                        // j runs from 0 to 12, so each heater gets thirteen rows: indexes 0 to 11
                        // for the months and 12 for the yearly total; two heaters give 26 rows.
                        for (int j = 0; j <= 12; j++)
                        {
                            items = DohvatiUkupneRezultateElektricnihZagrijaca(elektricniProtocniZagrijaci[i], j);
                            dgvElektricniZagrijaci.Rows.Add(items);
                            // All thirteen rows of a heater carry the same heater object in Tag,
                            // and the refresh uses this to recompute them.
                            dgvElektricniZagrijaci.Rows[dgvElektricniZagrijaci.Rows.Count - 1].Tag = elektricniProtocniZagrijaci[i];
                            // Aligering texta unutar cella
                            HandleRowTextAlignment(dgvElektricniZagrijaci.Rows[dgvElektricniZagrijaci.Rows.Count - 1], true, true);
                            // Postavi bold font samo za zadnji red
                            if (j == 12)
                            {
                                // Only the total row (j == 12) gets a bold copy of the grid's
                                // font, which sets it apart from the monthly rows.
                                dgvElektricniZagrijaci.Rows[dgvElektricniZagrijaci.Rows.Count - 1].DefaultCellStyle.Font =
                                    new Font(dgvElektricniZagrijaci.Font, FontStyle.Bold);
                            }
                        }
                    }
                }

                // Sakrij stupce 1 i 2
                if (dgvElektricniZagrijaci.Columns.Count > 1)
                {
                    // The Id and month number columns are hidden but keep their values;
                    // OsvjeziPodatkeElektricnihZagrijaca still reads the month number from column
                    // 1. After StvoriStupceRezultataElektricnihZagrijaca the grid has seven
                    // columns, so the count check holds.
                    dgvElektricniZagrijaci.Columns[0].Visible = false;
                    dgvElektricniZagrijaci.Columns[1].Visible = false;
                }

                if (elektricniProtocniZagrijaci != null && elektricniProtocniZagrijaci.Count > 0)
                {
                    // The first heater becomes the selected one after each rebuild.
                    SelectedElektricniZagrijac = elektricniProtocniZagrijaci[0];
                }
            }

            _refreshDgv = true;
            SharedUI.ControlTextEnricher.Instance.EnrichControlText(dgvElektricniZagrijaci, false);
        }

        /// <summary>
        /// Osvježi podatke električnih protočnih zagrijača
        /// </summary>
        private void OsvjeziPodatkeElektricnihZagrijaca()
        {
            if (SelectedElektricniZagrijac != null)
            {
                // The outer loop passes over every row once for each of the thirteen month
                // indexes; on each pass only the rows whose stored month number matches are
                // recomputed.
                for (int mjesec = 0; mjesec <= 12; mjesec++)
                {
                    string[] items;
                    int protocni_id;
                    // Selektiran je u dgv-u
                    foreach (DataGridViewRow row in dgvElektricniZagrijaci.Rows)
                    {
                        // Column 1 holds the month index plus one (1 to 12 for months, 13 for the
                        // total), written by DohvatiUkupneRezultateElektricnihZagrijaca; it must
                        // parse as an integer in every row.
                        protocni_id = int.Parse(row.Cells[1].Value.ToString());
                        // A row with stored month number 13 is handled when mjesec is 12, so it is
                        // recomputed as the total row; a row with number 4 is recomputed when
                        // mjesec is 3.
                        if (row.Tag != null && row.Tag is ElektricniProtocniZagrijacVode && mjesec == protocni_id - 1)
                        {
                            // Dohvati rezultate
                            items = DohvatiUkupneRezultateElektricnihZagrijaca(
                                    row.Tag as ElektricniProtocniZagrijacVode,
                                    mjesec);
                            // The seven strings are written to the seven columns by position,
                            // including the hidden Id and month columns.
                            for (int j = 0; j < items.Length; j++)
                            {
                                row.Cells[j].Value = items[j];
                            }

                            // Ako je zadnji mjesec
                            if (mjesec == 12)
                            {
                                row.DefaultCellStyle.Font =
                                    new Font(dgvSolarniSustavi.Font, FontStyle.Bold);
                            }

                            // OK
                            continue;
                        }
                    }
                }
            }

            SharedUI.ControlTextEnricher.Instance.EnrichControlText(dgvElektricniZagrijaci, false);
        }

        /// <summary>
        /// Elektricni protocni zagrijaci
        /// </summary>
        /// <param name="zagrijac"></param>
        /// <returns></returns>
        private string[] DohvatiUkupneRezultateElektricnihZagrijaca(ElektricniProtocniZagrijacVode zagrijac, int mjesec)
        {
            // Seven entries matching the seven columns of
            // StvoriStupceRezultataElektricnihZagrijaca, two of which are hidden in the grid.
            int item_length = 7;
            string[] data = new string[item_length];

            // A null heater gives seven empty strings for the no-items case.
            if (zagrijac == null)
            {
                for (int i = 0; i < item_length; i++)
                {
                    data[i] = "";
                }
            }
            else
            {
                // Indexes 0 to 11 select a single month from the monthly arrays; index 12 builds
                // the yearly total row instead.
                if (mjesec < 12)
                {
                    int index = 0;
                    data[index++] = string.Format("{0:0}", zagrijac.Id);
                    // Storing mjesec + 1 gives month rows the numbers 1 to 12 and the total row
                    // 13; the refresh reverses this with protocni_id - 1.
                    data[index++] = string.Format("{0:0}", mjesec + 1);
                    // MjesecCollection.Instance is indexed from 0. The "{0:0}" format has no
                    // effect on a string argument, so the month name is shown as it is.
                    data[index++] = string.Format("{0:0}", MjesecCollection.Instance[mjesec].Naziv);
                    data[index++] = zagrijac.Naziv;
                    // Q_W_gnr_out and Q_W_gnr_in are indexed by the 0-based month, so they need at
                    // least twelve entries.
                    data[index++] = string.Format("{0:0.00}",zagrijac.Q_W_gnr_out[mjesec]);
                    data[index++] = zagrijac.StrEta_gen_el;
                    data[index++] = string.Format("{0:0.00}",zagrijac.Q_W_gnr_in[mjesec]);
                }
                // Ukupno za cijelu godinu
                else
                {
                    // Total row: the name cell is left empty and the label "UKUPNO" goes in the
                    // month column.
                    int index = 0;
                    data[index++] = string.Format("{0:0}", zagrijac.Id);
                    data[index++] = string.Format("{0:0}", mjesec + 1);
                    data[index++] = string.Format("{0:0}", "UKUPNO");
                    data[index++] = "";
                    // The total is SharedGlobals.IzracunajUkupnuVrijednost over the whole
                    // Q_W_gnr_out array with true, shown with two decimals.
                    data[index++] = string.Format("{0:0.00}",SharedGlobals.IzracunajUkupnuVrijednost(zagrijac.Q_W_gnr_out, true));
                    // The efficiency cell holds the same model string in the total row as in the
                    // monthly rows.
                    data[index++] = zagrijac.StrEta_gen_el;
                    data[index++] = string.Format("{0:0.00}",SharedGlobals.IzracunajUkupnuVrijednost(zagrijac.Q_W_gnr_in, true));
                }
            }
            
            return data;
        }

        /// <summary>
        /// Stvara stupce za dgv za elektricne protocne zagrijace
        /// </summary>
        private void StvoriStupceRezultataElektricnihZagrijaca()
        {
            // Column order must match DohvatiUkupneRezultateElektricnihZagrijaca: Id, month
            // number, month name, name, output energy, efficiency, input energy.
            this.dgvElektricniZagrijaci.Columns.Add(CreateColumnHeader("#", 40, "ID."));
            this.dgvElektricniZagrijaci.Columns.Add(CreateColumnHeader("M", 40, "Redni broj mjesec."));
            this.dgvElektricniZagrijaci.Columns.Add(CreateColumnHeader("Mjesec", 75, "Mjesec."));
            this.dgvElektricniZagrijaci.Columns.Add(CreateColumnHeader("Naziv", 123, "Naziv električnog protočnog zagrijača."));
            this.dgvElektricniZagrijaci.Columns.Add(CreateColumnHeader("Q<sub>W,gnr,out</sub> [kWh]", 80, "Energija koju električni protočni zagrijač treba isporučiti za pripremu PTV-a [kWh]."));
            this.dgvElektricniZagrijaci.Columns.Add(CreateColumnHeader("η<sub>gen,el</sub>", 80, "Stupanj djelovanja električnog grijača [-]"));
            this.dgvElektricniZagrijaci.Columns.Add(CreateColumnHeader("Q<sub>W,gnr,in</sub> [kWh]", 80, "Energija koju je potrebno isporučiti električnom protočnom zagrijaču vode za pripremu PTV-a [kWh]."));
        }

        /// <summary>
        /// Popuni podatke dizalica topline
        /// </summary>
        private void PopuniPodatkeDizalicaTopline()
        {
            // Same rebuild pattern, with one row per heat pump.
            _refreshDgv = false;
            dgvDizaliceTopline.Rows.Clear();
            dgvDizaliceTopline.Columns.Clear();

            if (SelectedPodsustavProizvodnje != null)
            {
                string[] items;
                DizaliceToplineCollection dizaliceTopline = SelectedPodsustavProizvodnje.DizaliceTopline;
                StvoriStupceRezultataDizalicaTopline();
                // Nema dizalica topline
                if (dizaliceTopline == null || dizaliceTopline.Count == 0)
                {
                    // The blank result for an empty collection is not added as a row.
                    items = DohvatiUkupneRezultateDizaliceTopline(null);
                }
                else
                {
                    items = new string[dizaliceTopline.Count];
                    for (int i = 0; i < dizaliceTopline.Count; i++)
                    {
                        // These rows have no Tag; OsvjeziPodatkeDizalicaTopline matches rows by
                        // the Id parsed from column 0.
                        items = DohvatiUkupneRezultateDizaliceTopline(dizaliceTopline[i]);
                        dgvDizaliceTopline.Rows.Add(items);
                        // Aligering texta unutar cella
                        HandleRowTextAlignment(dgvDizaliceTopline.Rows[dgvDizaliceTopline.Rows.Count - 1], true, true);
                    }
                }

                if (dizaliceTopline != null && dizaliceTopline.Count > 0)
                {
                    // The first heat pump becomes the selected one after each rebuild.
                    SelectedDizalicaTopline = dizaliceTopline[0];
                }
            }

            _refreshDgv = true;
            SharedUI.ControlTextEnricher.Instance.EnrichControlText(dgvDizaliceTopline, false);
        }

        /// <summary>
        /// Osvježi podatke dizalica topline
        /// </summary>
        private void OsvjeziPodatkeDizalicaTopline()
        {
            if (SelectedDizalicaTopline != null)
            {
                // Dohvati rezultate selektiranog
                string[] items = DohvatiUkupneRezultateDizaliceTopline(SelectedDizalicaTopline);
                int dizalica_id;

                // Selektiran je u dgv-u
                foreach (DataGridViewRow row in dgvDizaliceTopline.Rows)
                {
                    // Column 0 must hold an integer string in every row; the "{0:0}" Id format in
                    // DohvatiUkupneRezultateDizaliceTopline meets this.
                    dizalica_id = int.Parse(row.Cells[0].Value.ToString());
                    // Reference comparison against the object found in the selected subsystem's
                    // DizaliceTopline, so SelectedPodsustavProizvodnje must be set here.
                    if (SelectedDizalicaTopline == SelectedPodsustavProizvodnje.DizaliceTopline.Find(dizalica_id))
                    {
                        for (int j = 0; j < items.Length; j++)
                        {
                            row.Cells[j].Value = items[j];
                        }
                    }
                }
            }

            SharedUI.ControlTextEnricher.Instance.EnrichControlText(dgvPodsustavProizvodnje, false);
        }

        /// <summary>
        /// Dohvati ukupne rezultate dizalice topline
        /// </summary>
        private string[] DohvatiUkupneRezultateDizaliceTopline(DizalicaTopline dizalicaTopline)
        {
            // Nine entries, matching the nine columns in StvoriStupceRezultataDizalicaTopline.
            string[] items   = new string[9];

            // A null heat pump gives nine empty strings for the no-items case.
            if (dizalicaTopline == null)
            {
                for (int i = 0; i < 9; i++)
                {
                    items[i] = "";
                }
            }
            else
            {
                items[0] = string.Format("{0:0}", (dizalicaTopline.Id));
                // Cells 1 to 8 take ready-made string properties of the heat pump model, so their
                // number format is set by the model.
                items[1] = dizalicaTopline.StrE_H_hp_in;
                items[2] = dizalicaTopline.StrE_W_hp_in;
                items[3] = dizalicaTopline.StrE_HW_hp_in;
                items[4] = dizalicaTopline.strQ_H_bu;
                items[5] = dizalicaTopline.strQ_W_bu;
                items[6] = dizalicaTopline.strQ_HW_bu;
                items[7] = dizalicaTopline.StrSPF_HW_hp;
                items[8] = dizalicaTopline.StrQ_HW_renew_in;
            }

            return items;
        }

        /// <summary>
        /// Stvara stupce dgv-a za dizalice topline
        /// </summary>
        private void StvoriStupceRezultataDizalicaTopline()
        {
            // Column order must match the item indexes 0 to 8 in
            // DohvatiUkupneRezultateDizaliceTopline.
            this.dgvDizaliceTopline.Columns.Add(CreateColumnHeader("#", 40, "Identifikator dizalice topline."));
            this.dgvDizaliceTopline.Columns.Add(CreateColumnHeader("E <sub>H,hp,in</sub> [kWh]", 100, "Električna energija za pogon DT u režimu grijanja prostora [kWH]."));
            this.dgvDizaliceTopline.Columns.Add(CreateColumnHeader("E <sub>W,hp,in</sub> [kWh]", 100, "Električna energija za pogon DT u režimu pripreme PTV [kWH]."));
            this.dgvDizaliceTopline.Columns.Add(CreateColumnHeader("E <sub>HW,hp,in</sub> [kWh]", 100, "Ukupna električna energija za pogon DT [kWH]."));
            this.dgvDizaliceTopline.Columns.Add(CreateColumnHeader("Q <sub>H,bu,out</sub> [kWh]", 100, "Toplinska energija pomoćnog izvora za grijanje prostora [kWh]."));
            this.dgvDizaliceTopline.Columns.Add(CreateColumnHeader("Q <sub>W,bu,out</sub> [kWh]", 100, "Toplinska energija pomoćnog izvora za pripremu PTV [kWh]."));
            this.dgvDizaliceTopline.Columns.Add(CreateColumnHeader("Q <sub>HW,bu,out</sub> [kWh]", 100, "Ukupna toplinska energija pomoćnog izvora [kWh]."));
            this.dgvDizaliceTopline.Columns.Add(CreateColumnHeader("SPF <sub>HW,hp</sub> [kWh]", 100, "Toplinski množitelj DT [kWh]."));
            this.dgvDizaliceTopline.Columns.Add(CreateColumnHeader("Q <sub>HW,renew,in</sub> [kWh]", 100, "Obnovljiva energija podsustava proizvodnje s dizalicom topline [kWh]."));
        }

        /// <summary>
        /// Popuni podatke kotlova
        /// </summary>
        private void PopuniPodatkeKotlova()
        {
            _refreshDgv = false;
            // The selected boiler's Id is read before the rows are cleared, because clearing drops
            // the selection; SelectKotaoInDataGrid uses it at the end to select that boiler again.
            int kotao_id = DohvatiSelectedKotaoId();
            dgvKotlovi.Rows.Clear();
            dgvKotlovi.Columns.Clear();

            if (SelectedPodsustavProizvodnje != null)
            {
                string[] items;
                Kotao_Collection kotlovi = SelectedPodsustavProizvodnje.Kotlovi;
                StvoriStupceRezultataKotlova();
                // Nema kotlova
                if (kotlovi == null || kotlovi.Count == 0)
                {
                    // The month argument does not matter for a null boiler; no row is added for an
                    // empty collection.
                    items = DohvatiUkupneRezultateKotla(null, 0);
                }
                else
                {
                    items = new string[kotlovi.Count];
                    for (int i = 0; i < kotlovi.Count; i++)
                    {
                        // Thirteen rows per boiler with month indexes 0 to 12, the same layout as
                        // the electric heater grid.
                        for (int j = 0; j <= 12; j++)
                        {
                            items = DohvatiUkupneRezultateKotla(kotlovi[i], j);
                            dgvKotlovi.Rows.Add(items);
                            // Every row of a boiler carries the Kotao in Tag;
                            // DohvatiSelectedKotaoId and SelectKotaoInDataGrid both read Id from
                            // this Tag.
                            dgvKotlovi.Rows[dgvKotlovi.Rows.Count - 1].Tag = kotlovi[i];
                            // Aligering texta unutar cella
                            HandleRowTextAlignment(dgvKotlovi.Rows[dgvKotlovi.Rows.Count - 1], true, true);
                            // Postavi bold font samo za zadnji red
                            if (j == 12)
                            {
                                // The last of the thirteen rows (j == 12) is shown in bold.
                                dgvKotlovi.Rows[dgvKotlovi.Rows.Count - 1].DefaultCellStyle.Font =
                                    new Font(dgvKotlovi.Font, FontStyle.Bold);
                            }
                        }
                    }
                }

                // Selektiraj prethodni kotao
                SelectKotaoInDataGrid(kotao_id);
            }

            _refreshDgv = true;
            SharedUI.ControlTextEnricher.Instance.EnrichControlText(dgvKotlovi, false);
        }

        /// <summary>
        /// Dohvati id selektiranog kotla kako bi se u ponovnom popunjavanju dgv-a ostao
        /// na tom redu.
        /// </summary>
        /// <returns></returns>
        private int DohvatiSelectedKotaoId()
        {
            // 0 stands for no selection: it is returned when the grid has no rows or no selected
            // row, and SelectKotaoInDataGrid ignores it.
            int ret_val = 0;

            if (dgvKotlovi.Rows.Count > 0 && dgvKotlovi.SelectedRows.Count > 0)
            {
                // The Tag of the first selected row is read as a Kotao, so every row must have
                // been tagged as in PopuniPodatkeKotlova.
                ret_val = (dgvKotlovi.SelectedRows[0].Tag as Kotao).Id;
            }

            return ret_val;
        }

        /// <summary>
        /// Selektira red u dgv-u s kotlom koji ima specificirani unique Id
        /// </summary>
        /// <param name="kotaoId"></param>
        private void SelectKotaoInDataGrid(int kotaoId)
        {
            // Ids of 0 or less select nothing, so a fresh grid with no earlier selection keeps no
            // selected row and SelectedKotao is not changed.
            if (dgvKotlovi.Rows.Count > 0 && kotaoId > 0)
            {
                for (int i = 0; i < dgvKotlovi.Rows.Count; i++)
                {
                    // Since a boiler's rows come in month order, the first match is that boiler's
                    // first row (j = 0), whichever of its rows was selected before; for example,
                    // if boiler 3's total row was selected, its first monthly row is selected
                    // after the rebuild.
                    if ((dgvKotlovi.Rows[i].Tag as Kotao).Id == kotaoId)
                    {
                        dgvKotlovi.Rows[i].Selected = true;
                        // SelectedKotao is set only here, so unlike the other grids a rebuild does
                        // not select the first boiler by default.
                        SelectedKotao = dgvKotlovi.Rows[i].Tag as Kotao;
                        break;
                    }
                }
            }
        }
    }
}
