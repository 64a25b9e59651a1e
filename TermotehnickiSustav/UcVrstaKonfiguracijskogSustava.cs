/*
 * Shows a strip of clickable configuration thumbnails above a large preview picture and a caption.
 * The constructor loads the list from GetKonfiguracijeSustavaGrijanja or
 * GetKonfiguracijaSustavaPTV, depending on its flag, and adds one comPictureBox per entry to
 * flowLayoutImages. Clicking a thumbnail updates the preview and caption and raises
 * VrstaKonfiguracijskogSustavaChanged with that configuration. Setting
 * SelectedKonfiguracijaSustava raises SelectedKonfiguracijskiSustavChanged, which this control
 * also handles to redraw the preview and the thumbnail borders. Neither event fires while the
 * application state is INITIALIZATION.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Basics;
using Proracuni;
using Proracuni.TermotehnickiSustav;
using SharedUI;

namespace TermotehnickiSustav
{
    public class UcVrstaKonfiguracijskogSustava : UserControl
    {
        /// <summary>
        /// Read only once, by VrstaSustavaGrijanja during construction, to pick which list is
        /// loaded.
        /// </summary>
        private bool _sustavGrijanja;
        private List<KonfiguracijaSustava> listaKonfiguracijeSustava;
        private KonfiguracijaSustava _selectedKonfiguracijaSustava;
        private IContainer components;
        private Label lblVrsta;
        private PictureBox picVrstaKonfiguracijskogSustava;
        private FlowLayoutPanel flowLayoutImages;

        /// <summary>
        /// Order matters: the flag is stored before VrstaSustavaGrijanja reads it, and
        /// InitializeComponent creates flowLayoutImages before PopulateImageList adds thumbnails to
        /// it.
        /// </summary>
        public UcVrstaKonfiguracijskogSustava(bool sustavGrijanja)
        {
            _sustavGrijanja = sustavGrijanja;
            InitializeComponent();
            VrstaSustavaGrijanja();
            SubscribeEvents();
            PopulateImageList();
        }

        private void SubscribeEvents()
        {
            this.SelectedKonfiguracijskiSustavChanged += UcVrstaKonfiguracijskogSustava_SelectedKonfiguracijskiSustavChanged;
        }

        private void UnsubscribeEvents()
        {
            this.SelectedKonfiguracijskiSustavChanged -= UcVrstaKonfiguracijskogSustava_SelectedKonfiguracijskiSustavChanged;
        }

        /// <summary>
        /// Only detaches the self-subscription made in the constructor; disposing the control is
        /// still left to Dispose.
        /// </summary>
        public void DisposeUserControl()
        {
            UnsubscribeEvents();
        }

        public KonfiguracijaSustava SelectedKonfiguracijaSustava
        {
            get { return _selectedKonfiguracijaSustava; }
            // Assigning the same instance again raises nothing. During INITIALIZATION a new value
            // is stored but the event is suppressed, so the preview is not redrawn until a later
            // change.
            set
            {
                if (_selectedKonfiguracijaSustava != value)
                {
                    _selectedKonfiguracijaSustava = value;
                    OnSelectedKonfiguracijskiSustavChanged();
                }
            }
        }

        private PictureBox PicVrstaKonfiguracijskogSustava
        {
            get { return picVrstaKonfiguracijskogSustava; }
        }

        /// <summary>
        /// The preview path is the image folder, a backslash, then Slika: folder X and Slika a.png
        /// give X\a.png. The thumbnail whose SelectedObject equals the selection gets a single
        /// border and is scrolled into view, and the rest lose theirs.
        /// </summary>
        private void PopulatePictureBox()
        {
            this.lblVrsta.Text = SelectedKonfiguracijaSustava.Naziv;
            PicVrstaKonfiguracijskogSustava.ImageLocation = Settings.Instance.Path_VrstaKonfiguracijskogSustavaSlike + @"\" +
                                                            SelectedKonfiguracijaSustava.Slika;
            // The loop casts every child to comPictureBox, so the panel must hold only the
            // thumbnails added by PopulateImageList.
            foreach (comPictureBox comPicBox in this.flowLayoutImages.Controls)
            {
                if (comPicBox.SelectedObject as KonfiguracijaSustava == SelectedKonfiguracijaSustava)
                {
                    comPicBox.BorderStyle = BorderStyle.FixedSingle;
                    this.flowLayoutImages.ScrollControlIntoView(comPicBox);
                }
                else
                {
                    comPicBox.BorderStyle = BorderStyle.None;
                }
            }
            PicVrstaKonfiguracijskogSustava.Refresh();
        }

        private void VrstaSustavaGrijanja()
        {
            if (_sustavGrijanja)
            {
                listaKonfiguracijeSustava = KonfiguracijaSustavaCollection.Instance.GetKonfiguracijeSustavaGrijanja();
            }
            else
            {
                listaKonfiguracijeSustava = KonfiguracijaSustavaCollection.Instance.GetKonfiguracijaSustavaPTV();
            }
        }

        /// <summary>
        /// Thumbnails come out in list order. Each one carries its configuration as SelectedObject,
        /// shows Naziv as a tooltip and is wired to the click handler. An empty list gives an empty
        /// array.
        /// </summary>
        private comPictureBox[] GetPictureBoxList()
        {
            comPictureBox[] tempLista = new comPictureBox[listaKonfiguracijeSustava.Count];
            // ovdje se dodaje slika u picture box
            for (int i = 0; i < listaKonfiguracijeSustava.Count; i++)
            {
                tempLista[i] = new comPictureBox(listaKonfiguracijeSustava[i]);
                tempLista[i].ImageLocation = Settings.Instance.Path_VrstaKonfiguracijskogSustavaSlike + @"\" +
                                             listaKonfiguracijeSustava[i].Slika;
                var toolTip = new ToolTip();
                toolTip.SetToolTip(tempLista[i], listaKonfiguracijeSustava[i].Naziv);
                tempLista[i].PictureSelected += UcVrstaKonfiguracijskogSustava_PictureSelected;

            }
            return tempLista;
        }

        /// <summary>
        /// Each thumbnail is 150 by 150 with its image stretched to fit, and the auto-scrolling
        /// panel wraps them into rows.
        /// </summary>
        private void PopulateImageList()
        {
            comPictureBox[] imageList = GetPictureBoxList();
            foreach (comPictureBox pb in imageList)
            {
                if (pb != null)
                {
                    pb.Height = 150;
                    pb.Width = 150;
                    pb.SizeMode = PictureBoxSizeMode.StretchImage;
                    this.flowLayoutImages.Controls.Add(pb);
                }
            }
        }

        private void UcVrstaKonfiguracijskogSustava_SelectedKonfiguracijskiSustavChanged(object sender, EventArgs e)
        {
            PopulatePictureBox();
        }

        /// <summary>
        /// Uses the clicked thumbnail's ImageLocation for the preview and its configuration's Naziv
        /// for the caption. SelectedKonfiguracijaSustava and the borders stay unchanged here; a
        /// listener that assigns that property gets them redrawn.
        /// </summary>
        private void UcVrstaKonfiguracijskogSustava_PictureSelected(object sender, EventArgs e)
        {
            PicVrstaKonfiguracijskogSustava.ImageLocation = (sender as comPictureBox).ImageLocation;
            var tempEvent = new UcVrstaKonfiguracijskogSustavaEventArgs();
            tempEvent.KonfiguracijaSustava = (sender as comPictureBox).SelectedObject as KonfiguracijaSustava;
            lblVrsta.Text = tempEvent.KonfiguracijaSustava.Naziv;
            OnVrstaKonfiguracijskogSustavaChanged(tempEvent);
        }

        private void UcVrstaKonfiguracijskogSustava_Load(object sender, EventArgs e)
        {
        }

        private void flowLayoutImages_Enter(object sender, EventArgs e)
        {
            flowLayoutImages.Focus();
        }

        /// <summary>
        /// The caption takes the preview's resized width, so its centred text stays over the
        /// picture.
        /// </summary>
        private void UcVrstaKonfiguracijskogSustava_Resize(object sender, EventArgs e)
        {
            ResizeComponents.ResizeImageSelectComponent(picVrstaKonfiguracijskogSustava, flowLayoutImages, 200);
            lblVrsta.Width = picVrstaKonfiguracijskogSustava.Width;
        }

        #region "events"

        public event EventHandler SelectedKonfiguracijskiSustavChanged;

        private void OnSelectedKonfiguracijskiSustavChanged()
        {
            if (SelectedKonfiguracijskiSustavChanged != null && (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.INITIALIZATION))
            {
                SelectedKonfiguracijskiSustavChanged(this, null);
            }
        }

        public event EventHandler VrstaKonfiguracijskogSustavaChanged;

        /// <summary>
        /// The args object is UcVrstaKonfiguracijskogSustavaEventArgs, but the event is a plain
        /// EventHandler, so listeners cast e to read KonfiguracijaSustava.
        /// </summary>
        private void OnVrstaKonfiguracijskogSustavaChanged(UcVrstaKonfiguracijskogSustavaEventArgs e)
        {
            if (VrstaKonfiguracijskogSustavaChanged != null && (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.INITIALIZATION))
            {
                VrstaKonfiguracijskogSustavaChanged(this, e);
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Adds WS_EX_COMPOSITED (0x02000000), so Windows paints the control and its children
        /// together, double-buffered, which reduces flicker.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var createparams = base.CreateParams;
                createparams.ExStyle = createparams.ExStyle | 0x02000000;
                return createparams;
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

        private void InitializeComponent()
        {
			this.lblVrsta = new System.Windows.Forms.Label();
			this.picVrstaKonfiguracijskogSustava = new System.Windows.Forms.PictureBox();
			this.flowLayoutImages = new System.Windows.Forms.FlowLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.picVrstaKonfiguracijskogSustava)).BeginInit();
			this.SuspendLayout();
			// 
			// lblVrsta
			// 
			this.lblVrsta.Location = new System.Drawing.Point(0, 0);
			this.lblVrsta.Name = "lblVrsta";
			this.lblVrsta.Size = new System.Drawing.Size(166, 28);
			this.lblVrsta.TabIndex = 1;
			this.lblVrsta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// picVrstaKonfiguracijskogSustava
			// 
			this.picVrstaKonfiguracijskogSustava.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picVrstaKonfiguracijskogSustava.Location = new System.Drawing.Point(0, 29);
			this.picVrstaKonfiguracijskogSustava.Margin = new System.Windows.Forms.Padding(5);
			this.picVrstaKonfiguracijskogSustava.MinimumSize = new System.Drawing.Size(50, 50);
			this.picVrstaKonfiguracijskogSustava.Name = "picVrstaKonfiguracijskogSustava";
			this.picVrstaKonfiguracijskogSustava.Size = new System.Drawing.Size(166, 162);
			this.picVrstaKonfiguracijskogSustava.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picVrstaKonfiguracijskogSustava.TabIndex = 2;
			this.picVrstaKonfiguracijskogSustava.TabStop = false;
			// 
			// flowLayoutImages
			// 
			this.flowLayoutImages.AutoScroll = true;
			this.flowLayoutImages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.flowLayoutImages.Location = new System.Drawing.Point(0, 199);
			this.flowLayoutImages.Name = "flowLayoutImages";
			this.flowLayoutImages.Size = new System.Drawing.Size(536, 333);
			this.flowLayoutImages.TabIndex = 3;
			this.flowLayoutImages.Enter += new System.EventHandler(this.flowLayoutImages_Enter);
			// 
			// UcVrstaKonfiguracijskogSustava
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.flowLayoutImages);
			this.Controls.Add(this.picVrstaKonfiguracijskogSustava);
			this.Controls.Add(this.lblVrsta);
			this.DoubleBuffered = true;
			this.Name = "UcVrstaKonfiguracijskogSustava";
			this.Size = new System.Drawing.Size(656, 668);
			this.Load += new System.EventHandler(this.UcVrstaKonfiguracijskogSustava_Load);
			this.Resize += new System.EventHandler(this.UcVrstaKonfiguracijskogSustava_Resize);
			((System.ComponentModel.ISupportInitialize)(this.picVrstaKonfiguracijskogSustava)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion
    }

    /// <summary>
    /// Filled after construction with the configuration whose thumbnail was clicked.
    /// </summary>
    public class UcVrstaKonfiguracijskogSustavaEventArgs : EventArgs
    {
        public KonfiguracijaSustava KonfiguracijaSustava;
        public UcVrstaKonfiguracijskogSustavaEventArgs()
        {
        }
    }
}
