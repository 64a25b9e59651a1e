/*
 * Lets the user pick a new kind for the selected construction part from a strip of thumbnails, one
 * per entry in VrstaGradjevnogDijelaCollection, built once in the constructor. A click only
 * updates the large preview, the label and a pending field, and nothing is applied while the
 * control stays visible. On hide, a pending pick that differs from the part's current kind is
 * raised through VrstaGradjevnogDijelaChanged inside a progress dialog, and the subscriber writes
 * it into the part. Replacing SelectedGradjevniDio, or a property change on that part, only sets a
 * dirty flag, and the preview and thumbnail highlight are rebuilt on the next show.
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
    public class ucVrstaGradjevnogDijela : UserControl
    {
        /// <summary>
        /// The part being edited; the setter keeps a GradjevniDioPropertiesChanged subscription on
        /// this part alone.
        /// </summary>
        private GradjevniDio _selectedGradjevniDio;
        public event EventHandler SelectedGradjevniDioChanged;
        /// <summary>
        /// Dirty flag: set when the part is replaced or reports a property change, consumed on the
        /// next show so the display is rebuilt once rather than on every notice.
        /// </summary>
        private bool _gradjevniDioChanged;
        /// <summary>
        /// Pending choice from the strip. It is cleared on every hide, so a later hide applies only
        /// a new pick.
        /// </summary>
        private VrstaGradjevnogDijela _selectedVrstaGradjevnogDijela;
        /// <summary>
        /// Raised with a UcVrstaGradjevnogDijelaEventArgs holding the pending kind; the control
        /// itself never writes the kind into the part.
        /// </summary>
        public event EventHandler VrstaGradjevnogDijelaChanged;

        private System.ComponentModel.IContainer components = null;
        private PictureBox picVrstaGradjevnogDijela;
        private FlowLayoutPanel flowLayoutImages;
        private Label lblVrsta;
        private Button btnZatvori;

        /// <summary>
        /// Thumbnails are built here once, so entries added to the collection later do not appear
        /// in the strip.
        /// </summary>
        public ucVrstaGradjevnogDijela()
        {
            InitializeComponent();

            SubscribeEvents();
            PopulateImageList();
        }
        private void SubscribeEvents()
        {
            this.SelectedGradjevniDioChanged += new EventHandler(UcVrstaGradjevnogDijela_SelectedGradjevniDioChanged);
        }
        private void UnsubscribeEvents()
        {
            this.SelectedGradjevniDioChanged -= new EventHandler(UcVrstaGradjevnogDijela_SelectedGradjevniDioChanged);
        }
        /// <summary>
        /// Detaches the control's own handler on SelectedGradjevniDioChanged; the subscription on
        /// the current part's property event stays in place.
        /// </summary>
        public void DisposeUserControl()
        {
            this.UnsubscribeEvents();
        }

        public GradjevniDio SelectedGradjevniDio
        {
            get { return this._selectedGradjevniDio; }
            // The subscription moves from the old part to the new one, so notices from a replaced
            // part no longer set the dirty flag. Assigning the same reference does nothing, while
            // assigning null still raises the change.
            set
            {
                if (_selectedGradjevniDio != value)
                {
                    if (_selectedGradjevniDio != null)
                    {
                        _selectedGradjevniDio.GradjevniDioPropertiesChanged -=
                            new EventHandler(SelectedGradjevniDio_GradjevniDioPropertiesChanged);
                    }
                    this._selectedGradjevniDio = value;
                    if (_selectedGradjevniDio != null)
                    {
                        _selectedGradjevniDio.GradjevniDioPropertiesChanged +=
                            new EventHandler(SelectedGradjevniDio_GradjevniDioPropertiesChanged);
                    }
                    OnSelectedGradjevniDioChanged();
                }
            }
        }

        private PictureBox PicVrstaGradjevnogDijela
        {
            get { return picVrstaGradjevnogDijela; }
        }

        /// <summary>
        /// Requires SelectedGradjevniDio and its kind to be set. Shows the part's current kind in
        /// the label and preview, then frames and scrolls to the matching thumbnail while clearing
        /// the border on every other one.
        /// </summary>
        private void PopulatePictureBox()
        {
            this.lblVrsta.Text = this.SelectedGradjevniDio.VrstaGradjevnogDijela.Vrsta;
            this.PicVrstaGradjevnogDijela.ImageLocation = Settings.Instance.Path_VrsteGradjevnihDijelovaSlike + "\\" +
                this.SelectedGradjevniDio.VrstaGradjevnogDijela.Slika;

            foreach (comPictureBox selectPictureBox in this.flowLayoutImages.Controls)
            {
                if (selectPictureBox.SelectedObject as VrstaGradjevnogDijela
                            == SelectedGradjevniDio.VrstaGradjevnogDijela)
                {
                    selectPictureBox.BorderStyle = BorderStyle.FixedSingle;
                    this.flowLayoutImages.ScrollControlIntoView(selectPictureBox);

                }
                else
                {
                    selectPictureBox.BorderStyle = BorderStyle.None;
                }
            }
            this.PicVrstaGradjevnogDijela.Refresh();
        }

        //A quick method to get a list of PictureBoxes
        //needed because the images populate the PictureBox control
        private comPictureBox[] GetPictureBoxList()
        {
            // One slot per collection entry and the loop fills each; every thumbnail keeps its
            // entry as SelectedObject and routes PictureSelected to the pending-pick handler.
            comPictureBox[] factoryPictureBoxes = new comPictureBox[VrstaGradjevnogDijelaCollection.Instance.Count];

            //Creats a PictureBox for thumbnail images
            for (int x = 0; x < VrstaGradjevnogDijelaCollection.Instance.Count; x++)
            {
                factoryPictureBoxes[x] = new comPictureBox(VrstaGradjevnogDijelaCollection.Instance[x]);

                //Store path to image in the ImageLocation property
                factoryPictureBoxes[x].ImageLocation = Settings.Instance.Path_VrsteGradjevnihDijelovaSlike + "\\" +
                        VrstaGradjevnogDijelaCollection.Instance[x].Slika;

                //Adds a ToolTip
                ToolTip toolTip = new ToolTip();
                // Shows the kind's Vrsta as hover text.
                toolTip.SetToolTip(factoryPictureBoxes[x], VrstaGradjevnogDijelaCollection.Instance[x].Vrsta);

                factoryPictureBoxes[x].PictureSelected += new EventHandler(UcVrstaGradjevnogDijela_PictureSelected);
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
                    // Fixed 110 by 110 cells with stretched images, so each thumbnail takes the
                    // same slot in the flow panel whatever the size of its source image.
                    selectPictureBox.Height = 110;
                    selectPictureBox.Width = 110;
                    selectPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;

                    //Adds picturebox to the FlowLayout panel
                    flowLayoutImages.Controls.Add(selectPictureBox);
                }
            }
        }

        /// <summary>
        /// Work method of the progress dialog shown on hide. Brackets the event between the shared
        /// suspend and resume calls, so a property grid is not refreshed while the subscriber
        /// applies the new kind.
        /// </summary>
        public void ChangeVrstaGradjevnogDijela()
        {
            Basics.SharedEvents.OnPropertyGrid_SuspendRefresh(this, null);

            UcVrstaGradjevnogDijelaEventArgs args = new UcVrstaGradjevnogDijelaEventArgs();
            args.VrstaGradjevnogDijela = _selectedVrstaGradjevnogDijela;

            this.OnVrstaGradjevnogDijelaChanged(args);

            Basics.SharedEvents.OnPropertyGrid_ResumeRefresh(this, null);
        }

        /// <summary>
        /// Both handlers only mark the display stale; PopulatePictureBox runs later from
        /// VisibleChanged.
        /// </summary>
        private void UcVrstaGradjevnogDijela_SelectedGradjevniDioChanged(object sender, EventArgs e)
        {
            _gradjevniDioChanged = true;
        }

        private void SelectedGradjevniDio_GradjevniDioPropertiesChanged(object sender, EventArgs e)
        {
            _gradjevniDioChanged = true;
        }

        /// <summary>
        /// Records the clicked thumbnail as the pending pick and previews it; SelectedGradjevniDio
        /// is left untouched until the control is hidden.
        /// </summary>
        private void UcVrstaGradjevnogDijela_PictureSelected(object sender, EventArgs e)
        {
            PicVrstaGradjevnogDijela.ImageLocation = (sender as comPictureBox).ImageLocation;
            _selectedVrstaGradjevnogDijela = (sender as comPictureBox).SelectedObject as VrstaGradjevnogDijela;
            this.lblVrsta.Text = _selectedVrstaGradjevnogDijela.Vrsta;
        }

        private void ucVrstaGradjevnogDijela_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Giving the panel focus on hover lets the mouse wheel scroll the thumbnails without a
        /// click first.
        /// </summary>
        private void flowLayoutImages_MouseEnter(object sender, EventArgs e)
        {
            this.flowLayoutImages.Focus();
        }

        /// <summary>
        /// The label width is read after the helper has resized the picture, so this order keeps
        /// the label as wide as the new preview.
        /// </summary>
        private void ucVrstaGradjevnogDijela_Resize(object sender, EventArgs e)
        {
            ResizeComponents.ResizeImageSelectComponent(picVrstaGradjevnogDijela, flowLayoutImages, 200);

            this.lblVrsta.Width = this.picVrstaGradjevnogDijela.Width;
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
        /// Show rebuilds from the part only if it was marked stale. Hide applies the pending pick
        /// only when one exists and differs from the part's current kind, so picking the kind the
        /// part already has does nothing. Clearing the flag after ShowDialog returns makes the next
        /// show skip the rebuild, since the preview and label already show the applied pick.
        /// </summary>
        private void ucVrstaGradjevnogDijela_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (_gradjevniDioChanged)
                {
                    PopulatePictureBox();

                    _gradjevniDioChanged = false;
                }
            }
            else
            {
                if (_selectedVrstaGradjevnogDijela != null
                    && SelectedGradjevniDio.VrstaGradjevnogDijela != _selectedVrstaGradjevnogDijela)
                {
                    //Display Progress bar dialog
                    ThreadedDialogProgress progressBar = new ThreadedDialogProgress();
                    progressBar.Naslov = "Promjena vrste građevnog dijela u tijeku...";
                    progressBar.ShowDialog(new DoWorkMethod(this.ChangeVrstaGradjevnogDijela), 100,
                        ProgressBarStyle.Marquee);

                    _gradjevniDioChanged = false;
                }
                _selectedVrstaGradjevnogDijela = null;
            }
        }

        /// <summary>
        /// Skips raising while the application state is FormClosing, so in that state a new part
        /// does not mark the display stale.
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
        private void OnVrstaGradjevnogDijelaChanged(UcVrstaGradjevnogDijelaEventArgs e)
        {
            if (VrstaGradjevnogDijelaChanged != null)
            {
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.FormClosing)
                {
                    VrstaGradjevnogDijelaChanged(this, e);
                }
            }
        }

        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the control and its children as one double-buffered
        /// pass, which reduces flicker while the thumbnail panel scrolls.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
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
            this.picVrstaGradjevnogDijela = new System.Windows.Forms.PictureBox();
            this.flowLayoutImages = new System.Windows.Forms.FlowLayoutPanel();
            this.lblVrsta = new System.Windows.Forms.Label();
            this.btnZatvori = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picVrstaGradjevnogDijela)).BeginInit();
            this.SuspendLayout();
            // 
            // picVrstaGradjevnogDijela
            // 
            this.picVrstaGradjevnogDijela.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picVrstaGradjevnogDijela.Location = new System.Drawing.Point(18, 45);
            this.picVrstaGradjevnogDijela.Margin = new System.Windows.Forms.Padding(5);
            this.picVrstaGradjevnogDijela.MinimumSize = new System.Drawing.Size(50, 50);
            this.picVrstaGradjevnogDijela.Name = "picVrstaGradjevnogDijela";
            this.picVrstaGradjevnogDijela.Size = new System.Drawing.Size(166, 162);
            this.picVrstaGradjevnogDijela.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picVrstaGradjevnogDijela.TabIndex = 0;
            this.picVrstaGradjevnogDijela.TabStop = false;
            // 
            // flowLayoutImages
            // 
            this.flowLayoutImages.AutoScroll = true;
            this.flowLayoutImages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutImages.Location = new System.Drawing.Point(18, 215);
            this.flowLayoutImages.Name = "flowLayoutImages";
            this.flowLayoutImages.Size = new System.Drawing.Size(820, 240);
            this.flowLayoutImages.TabIndex = 1;
            this.flowLayoutImages.MouseEnter += new System.EventHandler(this.flowLayoutImages_MouseEnter);
            // 
            // lblVrsta
            // 
            this.lblVrsta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVrsta.Location = new System.Drawing.Point(18, 16);
            this.lblVrsta.Name = "lblVrsta";
            this.lblVrsta.Size = new System.Drawing.Size(244, 28);
            this.lblVrsta.TabIndex = 0;
            this.lblVrsta.Text = "Naziv vrste";
            this.lblVrsta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnZatvori
            // 
            this.btnZatvori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnZatvori.Location = new System.Drawing.Point(372, 466);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(131, 23);
            this.btnZatvori.TabIndex = 2;
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.UseVisualStyleBackColor = true;
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // ucVrstaGradjevnogDijela
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.btnZatvori);
            this.Controls.Add(this.lblVrsta);
            this.Controls.Add(this.picVrstaGradjevnogDijela);
            this.Controls.Add(this.flowLayoutImages);
            this.DoubleBuffered = true;
            this.Name = "ucVrstaGradjevnogDijela";
            this.Size = new System.Drawing.Size(848, 500);
            this.Load += new System.EventHandler(this.ucVrstaGradjevnogDijela_Load);
            this.VisibleChanged += new System.EventHandler(this.ucVrstaGradjevnogDijela_VisibleChanged);
            this.Resize += new System.EventHandler(this.ucVrstaGradjevnogDijela_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picVrstaGradjevnogDijela)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Carries the pending kind from the hide path to VrstaGradjevnogDijelaChanged subscribers.
    /// </summary>
    public class UcVrstaGradjevnogDijelaEventArgs : EventArgs
    {
        public VrstaGradjevnogDijela VrstaGradjevnogDijela;
    }
}
