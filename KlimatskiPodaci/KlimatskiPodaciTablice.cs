/*
 * Builds and fills the read-only grids of the climate forms from one Grad. Each Popuni method
 * first resets the grid's columns through PripremiStupce, so a null city leaves headers with no
 * rows, and then adds one row a month. Solar values are read by reflection from properties named
 * after orientation, tilt or hour, and every number is shown with two decimals.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Proracuni.KlimatskiPodaci;

namespace KlimatskiPodaci
{
    /// <summary>
    /// Fills the read-only tables of the two climate data forms from one city's data: the monthly
    /// values (a row a month and one for the year) and the hourly values (a row a month, a column
    /// an hour).
    /// </summary>
    internal static class KlimatskiPodaciTablice
    {
        /// <summary>
        /// Tilt angles in degrees. They set the solar column order and property suffixes here, and
        /// they are the tilt list of the hourly form, whose selected index points into this array.
        /// </summary>
        internal static readonly int[] KutoviNagiba = { 0, 15, 30, 45, 60, 75, 90 };

        internal static DataGridView NovaTablica(string name)
        {
            DataGridView dgv = new DataGridView();
            dgv.Name = name;
            dgv.Dock = DockStyle.Fill;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.ReadOnly = true;
            dgv.RowHeadersVisible = false;
            dgv.BackgroundColor = System.Drawing.Color.LightGray;
            dgv.BorderStyle = BorderStyle.None;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            return dgv;
        }

        internal static TabPage NovaStranica(string name, string text, Control sadrzaj)
        {
            TabPage tab = new TabPage(text);
            tab.Name = name;
            tab.Controls.Add(sadrzaj);
            return tab;
        }

        /// <summary>
        /// Monthly temperature, relative humidity, vapour pressure and wind speed; the 13th month
        /// of MjesecCollection is the year.
        /// </summary>
        internal static void PopuniOsnovnePodatke(DataGridView dgv, Grad grad)
        {
            PripremiStupce(dgv, "Mjesec", "θe [°C]", "φe [%]", "pe [Pa]", "v [m/s]");
            if (grad == null)
                return;

            foreach (Mjesec mjesec in MjesecCollection.Instance)
            {
                // The year row (Id 13) takes its vapour pressure from P_mm_God instead of
                // GetTlakByMjesec. The other values come from the same getters for every month.
                dgv.Rows.Add(mjesec.Naziv,
                    Format(grad.GetTempByMjesec(mjesec)),
                    Format(grad.GetVlaznostByMjesec(mjesec)),
                    Format(mjesec.Id == 13 ? grad.TlakoviVodenePare.P_mm_God : grad.GetTlakByMjesec(mjesec)),
                    Format(grad.GetVjetarByMjesec(mjesec)));
            }
        }

        /// <summary>
        /// Monthly mean global solar irradiance [W/m²] of each orientation group (property prefix of
        /// GradGlobalnoSuncevoZracenje: "S", "SE_SW", "E_W", "NE_NW", "N") at every tilt.
        /// </summary>
        internal static void PopuniSuncevoZracenje(DataGridView dgv, Grad grad, params string[] orijentacije)
        {
            // One month column plus a column per orientation and tilt. For example, "S" and
            // "SE_SW" give 1 + 2 × 7 = 15 columns, with headers such as "SE/SW 30°".
            string[] stupci = new string[1 + orijentacije.Length * KutoviNagiba.Length];
            stupci[0] = "Mjesec";
            int i = 1;
            foreach (string orijentacija in orijentacije)
                foreach (int kut in KutoviNagiba)
                    stupci[i++] = orijentacija.Replace("_", "/") + " " + kut + "°";
            PripremiStupce(dgv, stupci);
            if (grad == null)
                return;

            foreach (GradGlobalnoSuncevoZracenje zracenje in grad.SuncevoZracenje)
            {
                object[] red = new object[stupci.Length];
                // Rows follow the order of grad.SuncevoZracenje, and a month id not found in
                // MjesecCollection is shown as its number.
                Mjesec mjesec = MjesecCollection.Instance.Find(zracenje.IdMjeseci);
                red[0] = mjesec != null ? mjesec.Naziv : zracenje.IdMjeseci.ToString();
                i = 1;
                // Reads properties such as S_30 or SE_SW_90 in the same order as the headers. A
                // missing property yields 0.
                foreach (string orijentacija in orijentacije)
                    foreach (int kut in KutoviNagiba)
                        red[i++] = Format(Vrijednost(zracenje, orijentacija + "_" + kut));
                dgv.Rows.Add(red);
            }
        }

        /// <summary>
        /// Hourly values of the twelve months, a column an hour.
        /// </summary>
        internal static void PopuniSatnePodatke(DataGridView dgv, Grad grad, Func<Grad, int, float[]> satneVrijednosti)
        {
            PripremiSatneStupce(dgv);
            if (grad == null)
                return;

            // Months are taken by position 0 to 11 of MjesecCollection, so the year entry is never
            // listed. A month whose values are null gets no row.
            for (int m = 0; m < 12; m++)
            {
                float[] vrijednosti = satneVrijednosti(grad, m);
                if (vrijednosti == null)
                    continue;
                object[] red = new object[25];
                red[0] = MjesecCollection.Instance[m].Naziv;
                // The array must hold at least 24 values, and only the first 24 are shown.
                for (int h = 0; h < 24; h++)
                    red[h + 1] = Format(vrijednosti[h]);
                dgv.Rows.Add(red);
            }
        }

        /// <summary>
        /// Hourly solar irradiation [MJ/m²] of one orientation ("" for the horizontal plane) at one tilt.
        /// </summary>
        internal static void PopuniSatnoZracenje(DataGridView dgv, Grad grad, int beta, string orijentacija)
        {
            PripremiSatneStupce(dgv);
            if (grad == null)
                return;

            for (int m = 0; m < 12; m++)
            {
                Mjesec mjesec = MjesecCollection.Instance[m];
                // A month with no entry for this city, tilt and orientation is skipped rather than
                // shown empty.
                GradSatniGlobalnoSuncevoZracenje zracenje = grad.SuncevoZracenjeSatni.Find(grad, mjesec, beta, orijentacija);
                if (zracenje == null)
                    continue;
                object[] red = new object[25];
                red[0] = mjesec.Naziv;
                // Hour h is read from property H_h, that is H_0 to H_23.
                for (int h = 0; h < 24; h++)
                    red[h + 1] = Format(Vrijednost(zracenje, "H_" + h));
                dgv.Rows.Add(red);
            }
        }

        private static void PripremiSatneStupce(DataGridView dgv)
        {
            string[] stupci = new string[25];
            stupci[0] = "Mjesec";
            for (int h = 0; h < 24; h++)
                stupci[h + 1] = h + "h";
            PripremiStupce(dgv, stupci);
        }

        private static void PripremiStupce(DataGridView dgv, params string[] stupci)
        {
            // Rows are always cleared, but columns are rebuilt only when their count differs. The
            // header texts are not compared.
            dgv.Rows.Clear();
            if (dgv.Columns.Count == stupci.Length)
                return;
            dgv.Columns.Clear();
            foreach (string stupac in stupci)
                dgv.Columns.Add(stupac, stupac);
        }

        private static float Vrijednost(object o, string property)
        {
            // Properties are looked up by exact name on the runtime type and converted with
            // Convert.ToSingle. A missing property gives 0 instead of an error.
            PropertyInfo pi = o.GetType().GetProperty(property);
            return pi != null ? Convert.ToSingle(pi.GetValue(o, null)) : 0f;
        }

        private static string Format(float value)
        {
            // Two decimals in the current culture: 3.14159 gives 3.14, or 3,14 where the decimal
            // separator is a comma.
            return string.Format("{0:0.00}", value);
        }
    }
}
