using System;
using System.Windows.Forms;
using Proracuni.GradjevniDijelovi;

namespace GradjevniDijelovi
{
    /// <summary>
    /// Shows the heterogeneous parts of a layer (material, thickness and share) in the property
    /// grid's "Heterogeni sloj" dialog.
    /// </summary>
    public class UcHeterogeniSloj : UserControl
    {
        private DataGridView dgvPodslojevi;
        private Button btnZatvori;

        public UcHeterogeniSloj()
        {
            UcPodslojeviLayout.Build(this, out dgvPodslojevi, out btnZatvori,
                new string[] { "strMaterijalHetero", "strDebljina", "strUdio" },
                new string[] { "Materijal", "Debljina", "Udio" });
        }

        public void PopulateData(Sloj sloj)
        {
            dgvPodslojevi.DataSource = null;
            if (sloj != null)
            {
                dgvPodslojevi.DataSource = sloj.HeterogeniSlojevi;
            }
        }
    }

    /// <summary>
    /// Shows the sloped insulation parts of a layer (slope type, material, d1, d2, area) in the
    /// property grid's "Kosa izolacija" dialog.
    /// </summary>
    public class UcKosaIzolacija : UserControl
    {
        private DataGridView dgvPodslojevi;
        private Button btnZatvori;

        public UcKosaIzolacija()
        {
            UcPodslojeviLayout.Build(this, out dgvPodslojevi, out btnZatvori,
                new string[] { "strTipKosine", "strMaterijal", "strDebljina1", "strDebljina2", "strPovrsina" },
                new string[] { "Tip kosine", "Materijal", "d1", "d2", "A" });
        }

        public void PopulateData(Sloj sloj)
        {
            dgvPodslojevi.DataSource = null;
            if (sloj != null)
            {
                dgvPodslojevi.DataSource = sloj.KoseIzolacije;
            }
        }
    }

    /// <summary>
    /// The layout both sub-layer controls share: a read-only grid and a button that closes the
    /// dialog holding the control.
    /// </summary>
    internal static class UcPodslojeviLayout
    {
        internal static void Build(UserControl control, out DataGridView grid, out Button close, string[] properties, string[] headers)
        {
            grid = new DataGridView();
            close = new Button();
            control.SuspendLayout();

            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AutoGenerateColumns = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Location = new System.Drawing.Point(5, 5);
            grid.Size = new System.Drawing.Size(490, 220);
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.Name = "dgvPodslojevi";
            for (int i = 0; i < properties.Length; i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = properties[i];
                column.HeaderText = headers[i];
                column.Name = properties[i];
                column.Width = i == 1 || properties.Length == 3 && i == 0 ? 200 : 70;
                grid.Columns.Add(column);
            }

            close.Text = "Zatvori";
            close.Name = "btnZatvori";
            close.Location = new System.Drawing.Point(420, 232);
            close.Size = new System.Drawing.Size(75, 23);
            close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            close.Click += delegate (object sender, EventArgs e)
            {
                // Closes the host only when the control sits directly on a Form.
                if (control.Parent is Form)
                {
                    ((Form)control.Parent).Close();
                }
            };

            control.Controls.Add(grid);
            control.Controls.Add(close);
            control.Size = new System.Drawing.Size(500, 260);
            control.ResumeLayout(false);
        }
    }
}
