/*
 * Shows one thumbnail for each slope type in TipKosineCollection, built once when the control is
 * created and loaded from the slope-insulation image folder in Settings. A click on a thumbnail
 * raises TipKosineChanged, carrying the clicked type in UcTipKosineEventArgs. It then reframes the
 * thumbnails. The frame and the label always follow the type of SelectedKosaIzolacija, not the
 * clicked picture. So the frame moves to a clicked thumbnail only after a handler has applied that
 * type to the part.
 */
using System;
using System.Windows.Forms;
using Basics;
using SharedUI;
using Proracuni.GradjevniDijelovi;

namespace GradjevniDijelovi
{
    /// <summary>
    /// Lets the user pick the slope type of a sloped insulation part from a thumbnail strip; a pick
    /// is handed on at once through TipKosineChanged.
    /// </summary>
    public class ucTipKosine : UserControl
    {
        /// <summary>
        /// Changed only through SelectedKosaIzolacija, whose setter reframes the thumbnails at
        /// once.
        /// </summary>
        private KosaIzolacija _selectedKosaIzolacija;
        public event EventHandler TipKosineChanged;

        private FlowLayoutPanel flowLayoutImages;
        private Label lblTip;

        public ucTipKosine()
        {
            InitializeComponent();
            PopulateImageList();
        }

        public KosaIzolacija SelectedKosaIzolacija
        {
            get { return _selectedKosaIzolacija; }
            set
            {
                _selectedKosaIzolacija = value;
                MarkSelected();
            }
        }

        private void PopulateImageList()
        {
            // Thumbnails follow the collection's index order. Types added to the collection after
            // construction get no thumbnail.
            for (int x = 0; x < TipKosineCollection.Instance.Count; x++)
            {
                TipKosine tip = TipKosineCollection.Instance[x];
                comPictureBox pictureBox = new comPictureBox(tip);
                // The folder and the file name are joined with a backslash, so
                // Settings.PathKosaIzolacija is expected without a trailing separator.
                pictureBox.ImageLocation = Settings.Instance.PathKosaIzolacija + "\\" + tip.Slika;
                pictureBox.Height = 110;
                pictureBox.Width = 110;
                pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;

                ToolTip toolTip = new ToolTip();
                toolTip.SetToolTip(pictureBox, tip.Tip);

                pictureBox.PictureSelected += new EventHandler(UcTipKosine_PictureSelected);
                flowLayoutImages.Controls.Add(pictureBox);
            }
        }

        /// <summary>
        /// Frames the thumbnail of the part's own slope type and names it.
        /// </summary>
        private void MarkSelected()
        {
            TipKosine tip = _selectedKosaIzolacija != null ? _selectedKosaIzolacija.TipKosine : null;
            lblTip.Text = tip != null ? tip.Tip : "";
            foreach (comPictureBox pictureBox in flowLayoutImages.Controls)
            {
                // A null part, or a part without a type, clears every frame. Every child of the
                // panel is a comPictureBox, since only those are added, so the foreach cast holds.
                pictureBox.BorderStyle = tip != null && pictureBox.SelectedObject as TipKosine == tip
                    ? BorderStyle.FixedSingle : BorderStyle.None;
            }
        }

        private void UcTipKosine_PictureSelected(object sender, EventArgs e)
        {
            UcTipKosineEventArgs args = new UcTipKosineEventArgs();
            // If the clicked picture's object is not a TipKosine, the event is still raised, with
            // TipKosine null.
            args.TipKosine = (sender as comPictureBox).SelectedObject as TipKosine;
            OnTipKosineChanged(args);
            MarkSelected();
        }

        private void OnTipKosineChanged(UcTipKosineEventArgs e)
        {
            // Nothing is raised while the application is in its FormClosing state, so closing does
            // not push type changes into a part.
            if (TipKosineChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.FormClosing)
            {
                TipKosineChanged(this, e);
            }
        }

        /// <summary>
        /// lblTip is added after the fill-docked panel, so WinForms docks it first; the panel then
        /// fills only the space below the label.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutImages = new FlowLayoutPanel();
            this.lblTip = new Label();
            this.SuspendLayout();
            this.lblTip.Dock = DockStyle.Top;
            this.lblTip.Name = "lblTip";
            this.lblTip.Height = 20;
            this.flowLayoutImages.AutoScroll = true;
            this.flowLayoutImages.Dock = DockStyle.Fill;
            this.flowLayoutImages.Name = "flowLayoutImages";
            this.Controls.Add(this.flowLayoutImages);
            this.Controls.Add(this.lblTip);
            this.Name = "ucTipKosine";
            this.Size = new System.Drawing.Size(480, 150);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Carries the slope type to be applied to the sloped insulation part.
    /// </summary>
    public class UcTipKosineEventArgs : EventArgs
    {
        /// <summary>
        /// Null when the clicked picture holds no TipKosine.
        /// </summary>
        public TipKosine TipKosine;
    }
}
