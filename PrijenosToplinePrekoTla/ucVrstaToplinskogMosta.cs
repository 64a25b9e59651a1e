/*
 * A user control that lets the user pick a thermal-bridge picture for the ground heat-loss object
 * it is given. Assigning SelectedGubitakTlo only sets a flag. When the control next becomes
 * visible it raises SelectedGubitakTloChanged, and its own handler for that event rebuilds the
 * thumbnail strip for the object's Tip and then the large preview. Clicking a thumbnail changes
 * only the preview and _selectedSlika. When the control is hidden again, that pick is reported
 * through VrstaToplinskogMostaChanged if it differs from the picture on the main form's selected
 * object. DisposeUserControl detaches the handler that the constructor attached.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PrijenosToplinePrekoTla
{
    public partial class ucVrstaToplinskogMosta : UserControl
    {
        /// <summary>
        /// The object being edited; its ToplinskiMostSlikaChanged event is subscribed only while
        /// this field holds it.
        /// </summary>
        private Proracuni.PrijenosToplinePrekoTla.GubitakTloGeneric _selectedGubitakTlo;
        /// <summary>
        /// The picture last clicked in the thumbnail strip, reported when the control is hidden.
        /// </summary>
        private Proracuni.ToplinskiMostovi.ToplinskiMostSlika _selectedSlika;
        /// <summary>
        /// Set by the SelectedGubitakTlo setter so that the next showing rebuilds the thumbnails
        /// and preview.
        /// </summary>
        private bool _selectedGubitakTloChanged;
        /// <summary>
        /// True after a thumbnail click in the current showing; cleared each time the control is
        /// shown.
        /// </summary>
        private bool _vrstaToplinskogMostaChanged;

        #region Constructors and Destructors

        public ucVrstaToplinskogMosta()
        {
            this.InitializeComponent();

            // The control listens to its own SelectedGubitakTloChanged event, so raising that
            // event on show rebuilds the view.
            this.SubscribeEvents();
        }

        private void SubscribeEvents()
        {
            SelectedGubitakTloChanged += this.UcVrstaToplinskogMosta_SelectedGubitakTloChanged;
        }

        private void UnSubscribeEvents()
        {
            SelectedGubitakTloChanged -= this.UcVrstaToplinskogMosta_SelectedGubitakTloChanged;
        }

        public void DisposeUserControl()
        {
            this.UnSubscribeEvents();
        }

        #endregion

        public Proracuni.PrijenosToplinePrekoTla.GubitakTloGeneric SelectedGubitakTlo
        {
            get
            {
                return _selectedGubitakTlo;
            }
            set
            {
                // The handler moves from the old object to the new one, so only the current
                // object's picture changes refresh the preview, and assigning the same object
                // again does nothing. No redraw happens here: the flag defers it to the next time
                // the control is shown.
                if (_selectedGubitakTlo != value)
                {
                    if (_selectedGubitakTlo != null)
                        _selectedGubitakTlo.ToplinskiMostSlikaChanged -= SelectedGubitakTlo_ToplinskiMostSlikaChanged;
                    
                    _selectedGubitakTlo = value;
                    
                    if(_selectedGubitakTlo!=null)
                        _selectedGubitakTlo.ToplinskiMostSlikaChanged += SelectedGubitakTlo_ToplinskiMostSlikaChanged;

                    this._selectedGubitakTloChanged = true;
                }
            }
        }

        public PictureBox PicVrstaToplinskogMosta
        {
            get { return picVrstaToplinskogMosta; }
        }
        void PopulatePictureBox()
        {
            // With both an object and a picture, the preview and label show that picture, and the
            // matching thumbnail gets a border and is scrolled into view while the others lose
            // theirs. Otherwise the preview and label are cleared. The image path is the
            // configured folder, a backslash, then the picture's relative Path.
            if (SelectedGubitakTlo != null && SelectedGubitakTlo.ToplinskiMostSlika != null)
            {

                PicVrstaToplinskogMosta.ImageLocation = Basics.Settings.Instance.Path_ToplinskiMostoviSlike + @"\" + SelectedGubitakTlo.ToplinskiMostSlika.Path;
                this.lblToplinskiMost.Text = SelectedGubitakTlo.ToplinskiMostSlika.OpisSlike;
                foreach (SharedUI.comPictureBox p in flowLayoutImages.Controls)
                {
                    if ((p.SelectedObject as Proracuni.ToplinskiMostovi.ToplinskiMostSlika) == SelectedGubitakTlo.ToplinskiMostSlika)
                    {
                        p.BorderStyle = BorderStyle.FixedSingle;
                        flowLayoutImages.ScrollControlIntoView(p);
                    }
                    else p.BorderStyle = BorderStyle.None;
                }
            }
            else
            {
                PicVrstaToplinskogMosta.ImageLocation = null;
                this.lblToplinskiMost.Text = "";
            }
            PicVrstaToplinskogMosta.Refresh();

        }
        SharedUI.comPictureBox[] GetPictureBoxList()
        {
            List<Proracuni.ToplinskiMostovi.ToplinskiMostSlika> vrste = null;
            SharedUI.comPictureBox[] PictureBoxes = null;
            if (SelectedGubitakTlo != null)
            {
                // Crawl takes the same list as Slab.
                switch (SelectedGubitakTlo.Tip)
                {
                    case Proracuni.PrijenosToplinePrekoTla.GubitakTloGeneric.TipGubitka.Slab:
                        vrste = Proracuni.ToplinskiMostovi.ToplinskiMostSlikaCollection.Instance.GetToplinskiMostSlikaSlab();
                        break;
                    case Proracuni.PrijenosToplinePrekoTla.GubitakTloGeneric.TipGubitka.Suspended:
                        vrste = Proracuni.ToplinskiMostovi.ToplinskiMostSlikaCollection.Instance.GetToplinskiMostSlikaSuspended();
                        break;
                    case Proracuni.PrijenosToplinePrekoTla.GubitakTloGeneric.TipGubitka.Crawl:
                        vrste = Proracuni.ToplinskiMostovi.ToplinskiMostSlikaCollection.Instance.GetToplinskiMostSlikaSlab();
                        break;
                }


                // Each thumbnail wraps its picture as SelectedObject and loads its image from the
                // same folder as the preview. It shows OpisSlike as a tooltip and reports clicks
                // to UcVrstaToplinskogMosta_PictureSelected. With no object, null is returned.
                PictureBoxes = new SharedUI.comPictureBox[vrste.Count];
                for (int i = 0; i < vrste.Count; i++)
                {
                    PictureBoxes[i] = new SharedUI.comPictureBox(vrste[i]);
                    PictureBoxes[i].ImageLocation = Basics.Settings.Instance.Path_ToplinskiMostoviSlike + @"\" + vrste[i].Path;
                    ToolTip ToolTip1 = new ToolTip();
                    ToolTip1.SetToolTip(PictureBoxes[i], vrste[i].OpisSlike);
                    PictureBoxes[i].PictureSelected+=UcVrstaToplinskogMosta_PictureSelected;
                }
            }
            return PictureBoxes;
        }
        void PopulateImageList()
        {
            // Old thumbnails are removed before new ones are added, so repeated rebuilds do not
            // stack; each new thumbnail is sized 110 by 110.
            flowLayoutImages.Controls.Clear();
            SharedUI.comPictureBox[] p = GetPictureBoxList();

            if (p != null)
            {
                foreach (SharedUI.comPictureBox pb in p)
                {
                    if (pb != null)
                    {
                        pb.Height = 110;
                        pb.Width = 110;
                        pb.SizeMode = PictureBoxSizeMode.StretchImage;
                        flowLayoutImages.Controls.Add(pb);
                    }
                }
            }
        }

        //Handlanje eventova
        private void UcVrstaToplinskogMosta_SelectedGubitakTloChanged(object sender, EventArgs e)
        {
            // Thumbnails are rebuilt first so that PopulatePictureBox can find and highlight the
            // one matching the current picture.
            this.PopulateImageList();
            this.PopulatePictureBox();
        }
        private void UcVrstaToplinskogMosta_PictureSelected(object sender, EventArgs e)
        {
            // Only the preview, label and _selectedSlika change here. The object's picture is left
            // alone until the control is hidden and the change event is raised.
            PicVrstaToplinskogMosta.ImageLocation = (sender as SharedUI.comPictureBox).ImageLocation;
            this._vrstaToplinskogMostaChanged = true;
            
            this._selectedSlika=(sender as SharedUI.comPictureBox).SelectedObject as Proracuni.ToplinskiMostovi.ToplinskiMostSlika;
            this.lblToplinskiMost.Text = "Detalj: " + this._selectedSlika.Naziv;
        }
        private void SelectedGubitakTlo_ToplinskiMostSlikaChanged(object sender, EventArgs e)
        {
            // Keeps the preview in step when the edited object's picture is changed elsewhere.
            this.PopulatePictureBox();
        }

        public event EventHandler SelectedGubitakTloChanged;
        private void OnSelectedGubitakTloChanged()
        {
            // Nothing is raised while the application state is InitiatingSingletonInstance, and
            // the event args are passed as null.
            if (this.SelectedGubitakTloChanged != null && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.InitiatingSingletonInstance)
                this.SelectedGubitakTloChanged(this, null);
        }

        public event EventHandler VrstaToplinskogMostaChanged;
        private void OnVrstaToplinskogMostaChanged(UcVrstaToplinskogMostaEventArgs e)
        {
            if (this.VrstaToplinskogMostaChanged != null && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.InitiatingSingletonInstance)
            {
                VrstaToplinskogMostaChanged(this, e);
            }
        }

        private void ucVrstaToplinskogMosta_Resize(object sender, EventArgs e)
        {
            Basics.ResizeComponents.ResizeImageSelectComponent(this.picVrstaToplinskogMosta, this.flowLayoutImages, 200);
        }

        private void button_zatvori_Click(object sender, EventArgs e)
        {
            // Closes the hosting window only when the control sits directly on a Form.
            if (this.Parent != null && this.Parent is Form)
                ((Form)this.Parent).Close();
        }


        private void ucVrstaToplinskogMosta_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // On show, a pending object change rebuilds the view. The click flag is cleared so
                // that a pick from an earlier showing is not reported.
                if (this._selectedGubitakTloChanged)
                    this.OnSelectedGubitakTloChanged();

                _vrstaToplinskogMostaChanged = false;
            }
            else if(_vrstaToplinskogMostaChanged)
            {
                // On hide after a click, the pick is compared with the picture on the main form's
                // selected object. Only when they differ is the flag cleared and the pick sent
                // through VrstaToplinskogMostaChanged. For example, clicking the thumbnail that is
                // already the object's picture raises nothing.
                var selectedVrsta = uiPrijenosToplinePrekoTla.Instance.FrmPrijenosToplinePrekoTla.SelectedGubitakTlo.ToplinskiMostSlika;
                if (selectedVrsta != _selectedSlika)
                {
                    _vrstaToplinskogMostaChanged = false;
                    var args = new UcVrstaToplinskogMostaEventArgs();
                    args.VrstaToplinskogMosta = _selectedSlika;
                    OnVrstaToplinskogMostaChanged(args);
                }
            }
        }
    }
}
