/*
 * Shows the chosen ventilation scheme of a selected MehanickaVentilacija as a title, a description
 * and a large picture, above a scrollable list with one thumbnail for each item of
 * ShemaVentilacijeCollection. The constructor builds the controls, subscribes the control to its
 * own SelectedMehanickaVentilacijaChanged so that PopulatePictureBox redraws the display, and
 * fills the thumbnails. Setting SelectedMehanickaVentilacija moves a handler onto the new object's
 * ShemaVentilacijeChanged, so later scheme changes on that object also redraw. Clicking a
 * thumbnail updates the display and raises ShemaVentilacijeChanged with the picked scheme. It does
 * not assign the scheme to the object itself. Both outgoing events stay silent while the
 * application state is InitializingVariablesFromDataSet.
 */
using System;
using System.Windows.Forms;
using Proracuni.ToplinskiGubici.Ventilacija;
using SharedUI;
using Basics;

namespace ToplinskiGubici.Ventilacija
{
    /// <summary>
    /// Korisniko okruženje u kojem se bira shema ventilacije za Mehanièku ventilaciju
    /// </summary>
    public partial class UcShemaVentilacije : UserControl
    {
        #region 1 EVENT @1 SelectedMehanickaVentilacijaChanged
        public event EventHandler SelectedMehanickaVentilacijaChanged;

        private void OnSelectedMehanickaVentilacijaChanged()
        {
            // With no subscribers, or while a data set is being loaded, nothing is raised. So
            // during loading the control's own redraw does not run either.
            if (SelectedMehanickaVentilacijaChanged != null) // shared info
            {
                // ne okidati event kod inicijalizacije varijabli iz postojeæeg dataSeta
                if (SharedGlobals.Instance.ApplicationState !=
                    SharedGlobals.AppState.InitializingVariablesFromDataSet)
                {
                    // The arguments are null, so handlers must not read e.
                    SelectedMehanickaVentilacijaChanged(this, null);
                }
            }
        }
        #endregion

        #region 2 EVENT @2 ShemaVentilacijeChanged
        /// <summary>
        /// Raised when the user clicks a thumbnail. The picked scheme travels in
        /// UcShemaVentilacijeEventArgs.
        /// </summary>
        public event EventHandler ShemaVentilacijeChanged;

        private void OnShemaVentilacijeChanged(UcShemaVentilacijeEventArgs e)
        {
            if (ShemaVentilacijeChanged != null) // shared info
            {
                // ne okidati event kod inicijalizacije varijabli iz postojeæeg dataSeta
                if (SharedGlobals.Instance.ApplicationState !=
                    SharedGlobals.AppState.InitializingVariablesFromDataSet)
                {
                    // The same loading-state gate as the other event applies here.
                    ShemaVentilacijeChanged(this, e);
                }
            }
        }
        #endregion

        private MehanickaVentilacija _selectedMehanickaVentilacija;
        /// <summary>
        /// Assigning the same reference does nothing. Assigning null detaches from the old object
        /// and raises the event, but PopulatePictureBox then returns at once and leaves the
        /// previous text and picture on screen.
        /// </summary>
        public MehanickaVentilacija SelectedMehanickaVentilacija
        {
            get { return _selectedMehanickaVentilacija; }
            set
            {
                if (_selectedMehanickaVentilacija != value)
                {
                    // Detaching must happen before the field is overwritten. Otherwise the old
                    // object would keep triggering redraws of this control.
                    if (_selectedMehanickaVentilacija != null)
                        _selectedMehanickaVentilacija.ShemaVentilacijeChanged -=
                            new EventHandler(SelectedMehanickaVentilacija_ShemaVentilacijeChanged);

                    _selectedMehanickaVentilacija = value;

                    if (_selectedMehanickaVentilacija != null)
                        _selectedMehanickaVentilacija.ShemaVentilacijeChanged +=
                            new EventHandler(SelectedMehanickaVentilacija_ShemaVentilacijeChanged);

                    OnSelectedMehanickaVentilacijaChanged();
                }
            }
        }

        #region 3 PRIVATE PROPERTY @3 PicShemaVentilacije
        private PictureBox PicShemaVentilacije
        {
            get
            {
                return picShemaVentilacije;
            }
        }
        #endregion
       
        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the control and its children double-buffered, which
        /// reduces flicker while thumbnails are scrolled or re-bordered.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Returns without change when there is no selected object or it has no scheme. Otherwise
        /// it sets both labels and the large image, and gives a border only to the thumbnail whose
        /// scheme is the same reference, scrolling that thumbnail into view.
        /// </summary>
        private void PopulatePictureBox()
        {
            if (SelectedMehanickaVentilacija == null || SelectedMehanickaVentilacija.ShemaVentilacije == null)
                return;

            lblShemaNaslov.Text = SelectedMehanickaVentilacija.ShemaVentilacije.Naziv;
            lblShemaOpis.Text = SelectedMehanickaVentilacija.ShemaVentilacije.Opis;

            // The file name from Slika is joined to the image-folder setting with a backslash. The
            // same joining is used for the thumbnails, so both show the same file.
            PicShemaVentilacije.ImageLocation =
                Settings.Instance.Path_ShemeVentilacijeSlike +
                @"\" + SelectedMehanickaVentilacija.ShemaVentilacije.Slika;

            // izabrani nacin izmjene isamo isticic na sheme informaciji
            foreach (comPictureBox pic in flowLayoutImages.Controls)
            {
                // Comparison is by reference, not by content, so an equal but distinct
                // ShemaVentilacije object is not highlighted.
                if ((pic.SelectedObject as ShemaVentilacije) == SelectedMehanickaVentilacija.ShemaVentilacije)
                {
                    pic.BorderStyle = BorderStyle.FixedSingle;
                    flowLayoutImages.ScrollControlIntoView(pic);
                }
                else
                {
                    pic.BorderStyle = BorderStyle.None;
                }
            }

            PicShemaVentilacije.Refresh();
        }

        /// <summary>
        /// Collection of comPictureBoxes
        /// </summary>
        /// <returns></returns>
        private comPictureBox[] GetPictureBoxList()
        {
            // One slot per collection item, in collection order. An empty collection gives an
            // empty array and no thumbnails.
            comPictureBox[] picBox = new comPictureBox[ShemaVentilacijeCollection.Instance.Count];

            for (int i = 0; i < ShemaVentilacijeCollection.Instance.Count; i++)
            {
                picBox[i] = new comPictureBox(ShemaVentilacijeCollection.Instance[i]);
                picBox[i].ImageLocation =
                    Settings.Instance.Path_ShemeVentilacijeSlike + @"\" +
                    ShemaVentilacijeCollection.Instance[i].Slika;
                ToolTip t = new ToolTip();
                t.SetToolTip(picBox[i], ShemaVentilacijeCollection.Instance[i].Opis);
                // Each thumbnail's selection is routed to UcShemaVentilacije_PictureSelected.
                picBox[i].PictureSelected += UcShemaVentilacije_PictureSelected;
            }

            return picBox;
        }

        #region 4 CONSTRUCTORS @3 ucVentilacija
        /// <summary>
        /// Konstruktor
        /// </summary>
        public UcShemaVentilacije()
        {
            // InitializeComponent must run first because PopulateImageList adds into
            // flowLayoutImages.
            InitializeComponent();
            SubscribeEvents();
            PopulateImageList();
        }
        #endregion

        private void PopulateImageList()
        {
            comPictureBox[] pb = GetPictureBoxList();
            foreach (comPictureBox p in pb)
            {
                if (p != null)
                {
                    // Thumbnails use the same 300×61 size and stretch mode as the large picture
                    // box.
                    p.Width = 300;
                    p.Height = 61;
                    p.SizeMode = PictureBoxSizeMode.StretchImage;
                    flowLayoutImages.Controls.Add(p);
                }
            }
        }

        /// <summary>
        /// Copies the thumbnail's ImageLocation and scheme text into the display and forwards the
        /// scheme. Borders change only when PopulatePictureBox runs, which happens if the selected
        /// object then raises its ShemaVentilacijeChanged.
        /// </summary>
        private void UcShemaVentilacije_PictureSelected(object sender, EventArgs e)
        {
            PicShemaVentilacije.ImageLocation = ((comPictureBox)sender).ImageLocation;
            UcShemaVentilacijeEventArgs ea = new UcShemaVentilacijeEventArgs();
            ea.ShemaVentilacije = ((comPictureBox) sender).SelectedObject as ShemaVentilacije;

            lblShemaNaslov.Text = ea.ShemaVentilacije.Naziv;
            lblShemaOpis.Text = ea.ShemaVentilacije.Opis;
            OnShemaVentilacijeChanged(ea);
        }

        private void UcShemaVentilacije_Resize(object sender, EventArgs e)
        {

        }

        private void UcShemaVentilacije_MouseEnter(object sender, EventArgs e)
        {
            // Giving focus to the panel on mouse entry lets the mouse wheel scroll the thumbnail
            // list.
            flowLayoutImages.Focus();
        }

        #region 11 EVENT HANDLER @7 S E L E C T E D   M E H A N I C K A   V E N T I L A C I J A
        private void UcShemaVentilacije_SelectedMehanickaVentilacijaChanged(object sender, EventArgs e)
        {
            PopulatePictureBox();
        }

        private void SelectedMehanickaVentilacija_ShemaVentilacijeChanged(object sender, EventArgs e)
        {
            PopulatePictureBox();
        }
        #endregion

        #region 19 FUNCTIONS @3 S U B S C R I B E   E V E N T S
        private void SubscribeEvents()
        {
            SelectedMehanickaVentilacijaChanged +=
                new EventHandler(UcShemaVentilacije_SelectedMehanickaVentilacijaChanged);
        }
        #endregion

        #region 29 FUNCTIONSS @3 U N S U B S C R I B E   E V E N T S
        private void UnsubscribeEvents()
        {
            SelectedMehanickaVentilacijaChanged -=
                new EventHandler(UcShemaVentilacije_SelectedMehanickaVentilacijaChanged);
        }
        #endregion

        #region 25 PUBLIC FUNCTIONS @5 D I S P O S E   U S E R   C O N T R O L
        /// <summary>
        /// Removes the control's subscription to its own event, so that the redraw from
        /// SubscribeEvents no longer runs.
        /// </summary>
        public void DisposeUserControl()
        {
            UnsubscribeEvents();
        }
        #endregion

        /// <summary>
        /// Closes the host only when the direct parent is a Form. Inside any other container the
        /// click has no effect.
        /// </summary>
        private void button_spremi_Click(object sender, EventArgs e)
        {
            if (this.Parent != null)
            {
                if (this.Parent is Form)
                {
                    ((Form)this.Parent).Close();
                }
            }
        }
    }

    #region 5 ClasS  @4 ucVentilacijaEventArgs
    /// <summary>
    /// Payload of ShemaVentilacijeChanged. The scheme is a public field set by the click handler.
    /// </summary>
    public class UcShemaVentilacijeEventArgs : System.EventArgs
    {
        public ShemaVentilacije ShemaVentilacije;
    }
    #endregion
}
