using System;
using System.Drawing;
using System.Windows.Forms;
using SharedUI;
using Proracuni.Otvori;

namespace Otvori
{
    /// <summary>
    /// Sketches of the three shading angles of an opening (horizon, overhang, side fin), drawn with
    /// the angles of the opening selected in the openings form.
    /// </summary>
    public class ucOtvorKutovi : comUserControl
    {
        private const int sirinaSkice = 180;
        private Button btnZatvori;

        public ucOtvorKutovi()
        {
            InitializeComponent();

            this.InfoMessage = "Skice kutova zasjenjenja otvora: obzor, nadstrešnica i bočni zaslon.";
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Otvor otvor = uiDeklariraniOtvori.Instance.FrmOtvoriMain.SelectedOtvor;
            int kutObzora = otvor != null ? otvor.KutObzora : 0;
            int kutNadstresnice = otvor != null ? otvor.KutNadstresnice : 0;
            int kutOtklona = otvor != null ? otvor.KutOtklona : 0;

            Graphics g = e.Graphics;
            // Horizon: a line from the foot of the window up to the obstacle at the horizon angle.
            NacrtajSkicu(g, 0, "Kut obzora", kutObzora, new Point(20, 150), 0);
            // Overhang: from the bottom of the window up to the overhang edge, measured from the
            // vertical of the facade.
            NacrtajSkicu(g, 1, "Kut nadstrešnice", kutNadstresnice, new Point(20, 150), 90);
            // Side fin: from the window centre to the fin edge, seen from above.
            NacrtajSkicu(g, 2, "Kut otklona b.z.", kutOtklona, new Point(20, 150), 90);
        }

        /// <summary>
        /// Draws one sketch in column index: the facade or ground line, the angle's ray from the
        /// origin and the angle as text. The ray leaves at the angle measured from baseAngle.
        /// </summary>
        private void NacrtajSkicu(Graphics g, int index, string naziv, int kut, Point ishodiste, int baseAngle)
        {
            int x0 = index * sirinaSkice;
            Point o = new Point(x0 + ishodiste.X, ishodiste.Y);
            g.DrawString(naziv, Font, Brushes.Black, x0 + 10, 10);
            // the facade (vertical) and the ground (horizontal)
            g.DrawLine(Pens.Black, o.X, o.Y, o.X, 40);
            g.DrawLine(Pens.Black, o.X, o.Y, x0 + sirinaSkice - 10, o.Y);

            double rad = (baseAngle - kut) * Math.PI / 180.0;
            int duljina = 130;
            Point kraj = new Point(o.X + (int)(duljina * Math.Cos(rad)), o.Y - (int)(duljina * Math.Sin(rad)));
            using (Pen pen = new Pen(Color.DarkOrange, 2))
            {
                g.DrawLine(pen, o, kraj);
            }
            g.DrawString(kut.ToString() + "°", Font, Brushes.DarkBlue, x0 + 60, o.Y - 30);
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            // panel container is Form
            if (Parent != null
                && Parent is Form)
                (Parent as Form).Close();
        }

        private void InitializeComponent()
        {
            this.btnZatvori = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnZatvori
            // 
            this.btnZatvori.Location = new System.Drawing.Point(452, 168);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(75, 23);
            this.btnZatvori.TabIndex = 0;
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // ucOtvorKutovi
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnZatvori);
            this.Name = "ucOtvorKutovi";
            this.Size = new System.Drawing.Size(540, 200);
            this.ResumeLayout(false);
        }
    }
}
