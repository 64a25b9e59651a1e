/*
 * Lets the user choose a ZracnaSupljinaSlika for a GradjevniDio from a strip of thumbnails, one
 * per entry in ZracnaSupljinaSlikaCollection, built once in the constructor. Each time the control
 * is shown it takes the part selected in FrmPopisGradjevnihDijelova and clears the pending pick,
 * and a different part rebuilds the preview at once through the control's own
 * SelectedGradjevniDioChanged handler. A click only previews the entry and stores it as the
 * pending pick. On hide, a pending pick that differs from the part's current one is written
 * straight into the part inside a progress dialog, with no event raised.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Basics;
using SharedUI;
using Proracuni.GradjevniDijelovi;
using BasicLibrary;
using static Basics.SharedDelegates;

namespace GradjevniDijelovi
{
    public class ucZracnaSupljina : UserControl
    {
        private GradjevniDio _selectedGradjevniDio;
        public event EventHandler SelectedGradjevniDioChanged;
        /// <summary>
        /// Pending pick, cleared on show rather than on hide; null means there is nothing to apply.
        /// </summary>
        private ZracnaSupljinaSlika _selectedZracnaSupljinaSlika;

        private System.ComponentModel.IContainer components = null;
        private PictureBox picZracnaSupljina;
        private FlowLayoutPanel flowLayoutImages;
        private Label lblNaziv;
        private Button btnZatvori;

        public ucZracnaSupljina()
        {
            InitializeComponent();

            SubscribeEvents();
            PopulateImageList();
        }

        private void SubscribeEvents()
        {
            this.SelectedGradjevniDioChanged += new EventHandler(UcZracnaSupljina_SelectedGradjevniDioChanged);
        }
        private void UnsubscribeEvents()
        {
            this.SelectedGradjevniDioChanged -= new EventHandler(UcZracnaSupljina_SelectedGradjevniDioChanged);
        }
        /// <summary>
        /// Detaches only the control's own handler on SelectedGradjevniDioChanged.
        /// </summary>
        public void DisposeUserControl()
        {
            this.UnsubscribeEvents();
        }

        private void ucZracnaSupljina_Resize(object sender, EventArgs e)
        {
            ResizeComponents.ResizeImageSelectComponent(picZracnaSupljina, flowLayoutImages, 200);
        }

        public GradjevniDio SelectedGradjevniDio
        {
            get { return this._selectedGradjevniDio; }
            // Assigning the same reference does nothing, so showing the control again for an
            // unchanged part does not rebuild the display. Nothing here subscribes to the part's
            // own events.
            set 
            {
                if (_selectedGradjevniDio != value)
                {
                    this._selectedGradjevniDio = value;
                    OnSelectedGradjevniDioChanged();
                }
            }
        }

        public ZracnaSupljinaSlika SelectedZracnaSupljinaSlika
        {
            get { return this._selectedZracnaSupljinaSlika; }
            set
            {
                this._selectedZracnaSupljinaSlika = value;
            }
        }

        private PictureBox PicZracnaSupljina
        {
            get { return picZracnaSupljina; }
        }

        /// <summary>
        /// Requires SelectedGradjevniDio to be set. When the part has no image the preview keeps
        /// what it showed before, and the label is not touched here. Frames and scrolls to the
        /// thumbnail whose entry equals the part's current image.
        /// </summary>
        private void PopulatePictureBox()
        {
            if (this.SelectedGradjevniDio.ZracnaSupljinaSlika != null)
            {
                this.PicZracnaSupljina.ImageLocation = Settings.Instance.Path_ZracneSupljineSlike + "\\" +
                    this.SelectedGradjevniDio.ZracnaSupljinaSlika.Slika;
            }

            foreach (comPictureBox selectPictureBox in this.flowLayoutImages.Controls)
            {
                if (selectPictureBox.SelectedObject as ZracnaSupljinaSlika
                            == SelectedGradjevniDio.ZracnaSupljinaSlika)
                {
                    selectPictureBox.BorderStyle = BorderStyle.FixedSingle;
                    this.flowLayoutImages.ScrollControlIntoView(selectPictureBox);

                }
                else
                {
                    selectPictureBox.BorderStyle = BorderStyle.None;
                }
            }
            this.PicZracnaSupljina.Refresh();
        }

        //A quick method to get a list of PictureBoxes
        //needed because the images populate the PictureBox control
        private comPictureBox[] GetPictureBoxList()
        {
            // One slot per collection entry and the loop fills each; every thumbnail keeps its
            // entry as SelectedObject and routes PictureSelected to the pending-pick handler.
            comPictureBox[] factoryPictureBoxes = new comPictureBox[ZracnaSupljinaSlikaCollection.Instance.Count];

            //Creats a PictureBox for thumbnail images
            for (int x = 0; x < ZracnaSupljinaSlikaCollection.Instance.Count; x++)
            {
                factoryPictureBoxes[x] = new comPictureBox(ZracnaSupljinaSlikaCollection.Instance[x]);

                //Store path to image in the ImageLocation property
                factoryPictureBoxes[x].ImageLocation = Settings.Instance.Path_ZracneSupljineSlike + "\\" +
                        ZracnaSupljinaSlikaCollection.Instance[x].Slika;

                //Adds a ToolTip
                ToolTip toolTip = new ToolTip();
                // Hover text comes from the entry's ZracnaSupljina.Opis, the same text the label
                // shows after a pick.
                toolTip.SetToolTip(factoryPictureBoxes[x], ZracnaSupljinaSlikaCollection.Instance[x].ZracnaSupljina.Opis);

                factoryPictureBoxes[x].PictureSelected += new EventHandler(UcZracnaSupljina_PictureSelected);
            }

            return factoryPictureBoxes;
        }

        //Assigns Picture Boxes to the image list or image panel
        private void PopulateImageList()
        {
            comPictureBox[] pictureBoxList = GetPictureBoxList();

            foreach (comPictureBox selectPictureBox in pictureBoxList)
            {
                if (selectPictureBox != null)
                {
                    // Fixed 110 by 110 cells with stretched images keep every thumbnail the same
                    // size in the flow panel.
                    selectPictureBox.Height = 110;
                    selectPictureBox.Width = 110;
                    selectPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;

                    //Adds picturebox to the FlowLayout panel
                    flowLayoutImages.Controls.Add(selectPictureBox);
                }
            }
        }

        /// <summary>
        /// Work method for the progress dialog: assigns the pending pick directly to the part. The
        /// hide path calls it only when a pending pick exists.
        /// </summary>
        public void ChangeZracnaSupljina()
        {
            this.SelectedGradjevniDio.ZracnaSupljinaSlika = this.SelectedZracnaSupljinaSlika;
        }

        /// <summary>
        /// Previews the clicked entry and records it as pending; the part keeps its image until the
        /// control is hidden.
        /// </summary>
        private void UcZracnaSupljina_PictureSelected(object sender, EventArgs e)
        {
            PicZracnaSupljina.ImageLocation = (sender as comPictureBox).ImageLocation;
            this._selectedZracnaSupljinaSlika = (sender as comPictureBox).SelectedObject as ZracnaSupljinaSlika;
            this.lblNaziv.Text = _selectedZracnaSupljinaSlika.ZracnaSupljina.Opis;
        }

        /// <summary>
        /// Rebuilds at once whenever the part is replaced, with no dirty flag in between.
        /// </summary>
        private void UcZracnaSupljina_SelectedGradjevniDioChanged(object sender, EventArgs e)
        {
            PopulatePictureBox();
        }


        /// <summary>
        /// Show reads the part from the list form and then clears the pending pick, so a pick from
        /// an earlier visit is never applied again. Hide applies the pick only when it differs from
        /// the part's image, so picking the image the part already has does nothing.
        /// </summary>
        private void ucZracnaSupljina_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.SelectedGradjevniDio = uiGradjevniDijelovi.Instance.FrmPopisGradjevnihDijelova.SelectedGradjevniDio;
                this.SelectedZracnaSupljinaSlika = null;
            }
            else
            {
                if (this.SelectedZracnaSupljinaSlika != null &&
                    SelectedGradjevniDio.ZracnaSupljinaSlika != SelectedZracnaSupljinaSlika)
                {
                    //Display Progress bar dialog
                    ThreadedDialogProgress progressBar = new ThreadedDialogProgress();
                    progressBar.Naslov = "Promjena zračne šupljine građevnog dijela u tijeku...";
                    progressBar.ShowDialog(new DoWorkMethod(this.ChangeZracnaSupljina), 100,
                        ProgressBarStyle.Marquee);
                }
            }
        }

        /// <summary>
        /// Closes the host only when the control sits directly on a Form; inside any other
        /// container the button does nothing.
        /// </summary>
        private void btnZatvori_Click(object sender, EventArgs e)
        {
            if (this.Parent != null)
            {
                if (this.Parent is Form)
                {
                    ((Form)this.Parent).Close();
                }
            }
        }

        /// <summary>
        /// Raising is skipped while the application state is FormClosing, so in that state a new
        /// part is stored without rebuilding the display.
        /// </summary>
        private void OnSelectedGradjevniDioChanged()
        {
            if (SelectedGradjevniDioChanged != null)
            {
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.FormClosing)
                {
                    SelectedGradjevniDioChanged(this, null);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.picZracnaSupljina = new System.Windows.Forms.PictureBox();
            this.flowLayoutImages = new System.Windows.Forms.FlowLayoutPanel();
            this.lblNaziv = new System.Windows.Forms.Label();
            this.btnZatvori = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picZracnaSupljina)).BeginInit();
            this.SuspendLayout();
            // 
            // picZracnaSupljina
            // 
            this.picZracnaSupljina.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picZracnaSupljina.Location = new System.Drawing.Point(3, 23);
            this.picZracnaSupljina.MinimumSize = new System.Drawing.Size(50, 50);
            this.picZracnaSupljina.Name = "picZracnaSupljina";
            this.picZracnaSupljina.Size = new System.Drawing.Size(166, 166);
            this.picZracnaSupljina.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picZracnaSupljina.TabIndex = 3;
            this.picZracnaSupljina.TabStop = false;
            // 
            // flowLayoutImages
            // 
            this.flowLayoutImages.AutoScroll = true;
            this.flowLayoutImages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutImages.Location = new System.Drawing.Point(3, 195);
            this.flowLayoutImages.Name = "flowLayoutImages";
            this.flowLayoutImages.Size = new System.Drawing.Size(470, 240);
            this.flowLayoutImages.TabIndex = 4;
            // 
            // lblNaziv
            // 
            this.lblNaziv.AutoSize = true;
            this.lblNaziv.Location = new System.Drawing.Point(3, 5);
            this.lblNaziv.Name = "lblNaziv";
            this.lblNaziv.Size = new System.Drawing.Size(156, 13);
            this.lblNaziv.TabIndex = 5;
            this.lblNaziv.Text = "Definirajte vrstu zračne šupljine!";
            // 
            // btnZatvori
            // 
            this.btnZatvori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnZatvori.Location = new System.Drawing.Point(197, 441);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(86, 23);
            this.btnZatvori.TabIndex = 6;
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.UseVisualStyleBackColor = true;
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // ucZracnaSupljina
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnZatvori);
            this.Controls.Add(this.lblNaziv);
            this.Controls.Add(this.picZracnaSupljina);
            this.Controls.Add(this.flowLayoutImages);
            this.Name = "ucZracnaSupljina";
            this.Size = new System.Drawing.Size(482, 471);
            this.VisibleChanged += new System.EventHandler(this.ucZracnaSupljina_VisibleChanged);
            this.Resize += new System.EventHandler(this.ucZracnaSupljina_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picZracnaSupljina)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
