using System;
using System.Globalization;
using System.Windows.Forms;

namespace TermotehnickiSustav
{
    /// <summary>
    /// Calculator of the linear heat loss coefficient of an insulated pipe (HRN EN 15316-3):
    /// Ψ = π / (ln(d_a/d_i) / (2 λ_D) + 1 / (α_a d_a)) [W/mK], where d_i is the outer pipe
    /// diameter, d_a the diameter over the insulation, λ_D the insulation's conductivity and α_a
    /// the outer surface coefficient.
    /// </summary>
    public class UcKalkulatorKoefToplGubiciCijevi : UserControl
    {
        private const double ALFA_A = 8.0;

        private Label lblNaslov;
        private TextBox txtD_i, txtDebljina, txtLambda, txtPsi;
        private Button btnIzracunaj;

        public UcKalkulatorKoefToplGubiciCijevi()
        {
            InitializeComponent();
            SetupNames(1);
        }

        /// <summary>
        /// Names the calculator for the pipes it serves: 1 heating, 2 hot water, 3 cooling.
        /// </summary>
        public void SetupNames(int vrstaSustava)
        {
            switch (vrstaSustava)
            {
                case 2:
                    lblNaslov.Text = "Koeficijent toplinskih gubitaka cijevi PTV";
                    break;
                case 3:
                    lblNaslov.Text = "Koeficijent toplinskih gubitaka cijevi hlađenja";
                    break;
                default:
                    lblNaslov.Text = "Koeficijent toplinskih gubitaka cijevi grijanja";
                    break;
            }
        }

        /// <summary>
        /// Ψ [W/mK] from the pipe's outer diameter and insulation thickness [mm] and the insulation's
        /// conductivity [W/mK]; a bare pipe (no insulation) loses only through its surface.
        /// </summary>
        public static double IzracunajPsi(double d_i_mm, double debljina_mm, double lambda)
        {
            double d_i = d_i_mm / 1000.0;
            double d_a = (d_i_mm + 2 * debljina_mm) / 1000.0;
            double otpor = 1.0 / (ALFA_A * d_a);
            if (debljina_mm > 0)
                otpor += Math.Log(d_a / d_i) / (2 * lambda);
            return Math.PI / otpor;
        }

        private void btnIzracunaj_Click(object sender, EventArgs e)
        {
            double d_i, debljina, lambda;
            bool ispravno = double.TryParse(txtD_i.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out d_i) & d_i > 0;
            ispravno &= double.TryParse(txtDebljina.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out debljina) & debljina >= 0;
            ispravno &= double.TryParse(txtLambda.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out lambda) & (lambda > 0 || debljina == 0);
            txtPsi.Text = ispravno ? string.Format("{0:0.000}", IzracunajPsi(d_i, debljina, lambda)) : "";
        }

        private TextBox DodajRedak(string naziv, int y, bool unos)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new System.Drawing.Point(3, y + 3);
            lbl.Text = naziv;
            TextBox txt = new TextBox();
            txt.Location = new System.Drawing.Point(200, y);
            txt.Size = new System.Drawing.Size(100, 20);
            txt.ReadOnly = !unos;
            this.Controls.Add(lbl);
            this.Controls.Add(txt);
            return txt;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lblNaslov = new Label();
            lblNaslov.AutoSize = true;
            lblNaslov.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            lblNaslov.Location = new System.Drawing.Point(3, 5);
            this.Controls.Add(lblNaslov);
            txtD_i = DodajRedak("Vanjski promjer cijevi d_i [mm]", 30, true);
            txtDebljina = DodajRedak("Debljina izolacije [mm]", 56, true);
            txtLambda = DodajRedak("λ_D izolacije [W/mK]", 82, true);
            txtPsi = DodajRedak("Ψ [W/mK]", 140, false);
            btnIzracunaj = new Button();
            btnIzracunaj.Location = new System.Drawing.Point(200, 110);
            btnIzracunaj.Size = new System.Drawing.Size(100, 23);
            btnIzracunaj.Text = "Izračunaj";
            btnIzracunaj.Click += new EventHandler(btnIzracunaj_Click);
            this.Controls.Add(btnIzracunaj);
            this.Name = "UcKalkulatorKoefToplGubiciCijevi";
            this.Size = new System.Drawing.Size(320, 180);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
