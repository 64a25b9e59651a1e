/*
 * Edits one ToplinskiMost through a connection-type combo box, a thumbnail strip of pictures
 * filtered by that type, a length box and three Ps radio buttons. Assigning SelectedToplinskiMost
 * subscribes to the model's ToplinskiMostPropertiesChanged and copies its values into the controls
 * through PopulateFields. User edits go out through four events, each suppressed while the
 * application state is Reporting. The Ps buttons also write EnumPs into the model. Length, picture
 * and type changes are only reported, and the receiver must apply them. The combo box must be
 * filled before a model is assigned, because PopulateFields looks up its items.
 */
#region "References"
using System;
using System.Windows.Forms;

using Proracuni.ToplinskiMostovi;

using Basics;

using SharedUI;

#endregion

namespace ToplinskiMostovi
{
    public partial class ucToplinskiMostQI : UserControl
    {
        #region "Fields"
        /// <summary>
        /// Change this only through SelectedToplinskiMost, so the properties-changed subscription
        /// moves with it.
        /// </summary>
        private ToplinskiMost _selectedToplinskiMost;
        #endregion
        #region "Events"
        /// <summary>
        /// Each event passes a UcToplinskiMostSlikaEventArgs in which only the field for that
        /// change is filled; the other fields keep default values.
        /// </summary>
        public event EventHandler DuljinaChanged;
        public event EventHandler PsChanged;
        public event EventHandler ToplinskiMostSlikaChanged;
        public event EventHandler TipVezeChanged;
        #endregion
        #region "Event Triggers"
        /// <summary>
        /// Re-parses the text box rather than reading the model; unparsable text gives 0. The event
        /// is raised with a null sender, so handlers must read the args.
        /// </summary>
        private void OnDuljinaChanged()
        {
            UcToplinskiMostSlikaEventArgs e = new UcToplinskiMostSlikaEventArgs();
            float.TryParse(txtDuljina.Text, out e.Duljina);

            if (DuljinaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Reporting)
            {
                DuljinaChanged(null, e);
            }
        }
        /// <summary>
        /// Reads EnumPs back from the model, so the model must be updated before this is called.
        /// </summary>
        private void OnPsChanged()
        {
            UcToplinskiMostSlikaEventArgs e = new UcToplinskiMostSlikaEventArgs();
            e.enumPs = SelectedToplinskiMost.EnumPs;

            if (PsChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Reporting)
            {
                PsChanged(null, e);
            }
        }
        private void OnToplinskiMostSlikaChanged(UcToplinskiMostSlikaEventArgs e)
        {
            if (ToplinskiMostSlikaChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Reporting)
            {
                ToplinskiMostSlikaChanged(this, e);
            }
        }
        /// <summary>
        /// Called only after the combo handler has checked that an item is selected.
        /// </summary>
        private void OnTipVezeChanged()
        {
            UcToplinskiMostSlikaEventArgs e = new UcToplinskiMostSlikaEventArgs();
            e.TipVeze = (cmbTipVeze.SelectedItem as ComboBoxItem<TipVeze>).Item;

            if (TipVezeChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Reporting)
            {
                TipVezeChanged(this, e);
            }
        }
        #endregion

        #region "Constructors"
        public ucToplinskiMostQI()
        {
            // The combo box is filled after the designer setup and before any model can be
            // assigned.
            InitializeComponent();

            PopulateComboBox();
        }
        #endregion
        #region "Properties"
        public ToplinskiMost SelectedToplinskiMost
        {
            get
            {
                return _selectedToplinskiMost;
            }
            set
            {
                // Assigning the same instance does nothing. The handler is detached from the old
                // model so its later changes no longer repaint this control.
                if (_selectedToplinskiMost != value)
                {
                    if (_selectedToplinskiMost != null)
                       _selectedToplinskiMost.ToplinskiMostPropertiesChanged -= new EventHandler(SelectedToplinskiMost_ToplinskiMostPropertiesChanged);
                    _selectedToplinskiMost = value;
                    if (_selectedToplinskiMost != null)
                        _selectedToplinskiMost.ToplinskiMostPropertiesChanged += new EventHandler(SelectedToplinskiMost_ToplinskiMostPropertiesChanged);

                    PopulateFields();
                }
            }
        }

        private PictureBox PicToplinskiMostSlika
        {
            get
            {
                return picToplinskiMostSlika;
            }

        }
        #endregion

        #region "Methods"

        /// <summary>
        /// Copies the model into the controls; does nothing but refresh the picture when no model
        /// is set. Setting SelectedIndex fires cmbTipVeze_SelectedIndexChanged when the index
        /// changes, which rebuilds the thumbnails, so the border loop below works on the list for
        /// the new type.
        /// </summary>
        private void PopulateFields()
        {
            if (SelectedToplinskiMost != null)
            {
                txtDuljina.Text = SelectedToplinskiMost.strl;


                // An EnumPs value outside the three cases leaves the radio buttons as they were.
                switch (SelectedToplinskiMost.EnumPs)
                {
                    case (int)enumPs.PsE:
                        rbtnPsie.Checked = true;
                        break;
                    case (int)enumPs.PsI:
                        rbtnPsii.Checked = true;
                        break;
                    case (int)enumPs.PsOI:
                        rbtnPsioi.Checked = true;
                        break;
                }
                // Image file path is the configured picture folder, a backslash, then the
                // picture's relative Path.
                PicToplinskiMostSlika.ImageLocation = Settings.Instance.Path_ToplinskiMostoviSlike + @"\" + SelectedToplinskiMost.ToplinskiMostSlika.Path;

                // Stays -1 if no item matches, which clears the combo selection; the index handler
                // then returns early.
                int selectedTipVezeID = -1;
                for (int i = 0; i < cmbTipVeze.Items.Count; i++)
                {
                    if ((cmbTipVeze.Items[i] as ComboBoxItem<Proracuni.ToplinskiMostovi.TipVeze>).Item == SelectedToplinskiMost.TipVeze)
                    {
                        selectedTipVezeID = i;
                        break;
                    }
                }

                cmbTipVeze.SelectedIndex = selectedTipVezeID;

                // Gives only the model's current picture a border and scrolls it into view.
                foreach (comPictureBox pb in flowLayoutImagesT.Controls)
                {
                    if (pb.SelectedObject as ToplinskiMostSlika == SelectedToplinskiMost.ToplinskiMostSlika)
                    {
                        pb.BorderStyle = BorderStyle.FixedSingle;
                        flowLayoutImagesT.ScrollControlIntoView(pb);
                    }
                    else
                    {
                        pb.BorderStyle = BorderStyle.None;
                    }
                }
            }
            PicToplinskiMostSlika.Refresh();
        }
        private void PopulateComboBox()
        {
            foreach (object tip in TipVezeCollection.Instance)
            {
                // Each item shows the type's Naziv and keeps the TipVeze object itself for later
                // comparison.
                cmbTipVeze.Items.Add(new ComboBoxItem<TipVeze>((tip as TipVeze).Naziv, tip as TipVeze));
            }
        }

        

        /// <summary>
        /// The array is as long as the whole picture collection, and slot i matches collection
        /// index i. Pictures of another type leave their slot null. For example, 5 pictures with 2
        /// of the requested type give 5 slots with 3 nulls.
        /// </summary>
        private SharedUI.comPictureBox[] GetPictureBoxList(int IdTipVeze)
        {
            SharedUI.comPictureBox[] picArray = new SharedUI.comPictureBox[ToplinskiMostSlikaCollection.Instance.Count];
            for (int i = 0; i < picArray.Length; i++)
            {
                    if(ToplinskiMostSlikaCollection.Instance[i].IdTipoviVeze == IdTipVeze)
                    {
                    picArray[i] = new comPictureBox(ToplinskiMostSlikaCollection.Instance[i]);
                    picArray[i].ImageLocation = Settings.Instance.Path_ToplinskiMostoviSlike + @"\" + ToplinskiMostSlikaCollection.Instance[i].Path;
                    ToolTip t = new ToolTip();
                    t.SetToolTip(picArray[i], ToplinskiMostSlikaCollection.Instance[i].Naziv);
                    // Clicking a thumbnail goes to ucToplinskiMostQI_PictureSelected.
                    picArray[i].PictureSelected += new EventHandler(ucToplinskiMostQI_PictureSelected);
                    }
            }
            return picArray;
        }

        /// <summary>
        /// Replaces the whole strip, skipping the null slots, and makes each thumbnail 95 by 95.
        /// </summary>
        private void PopulateImageList(int IdTipVeze)
        {
            flowLayoutImagesT.Controls.Clear();

            SharedUI.comPictureBox[] picArray = GetPictureBoxList(IdTipVeze);
            foreach (comPictureBox pb in picArray)
            {
                if (pb != null)
                {
                    pb.Height = 95;
                    pb.Width = 95;
                    pb.SizeMode = PictureBoxSizeMode.StretchImage;
                    flowLayoutImagesT.Controls.Add(pb);
                }
            }
        }
        public void InitializeFocus()
        {
            cmbTipVeze.Focus();
        }
        #endregion
        #region "Handlers - SelectedToplinskiMost"
        /// <summary>
        /// Any change the model reports is redrawn from scratch.
        /// </summary>
        private void SelectedToplinskiMost_ToplinskiMostPropertiesChanged(object sender, EventArgs e)
        {
            PopulateFields();
        }
               
        #endregion
        #region "Handlers - ucToplinskiMostQI"

        private void ucToplinskiMostQI_Resize(object sender, EventArgs e)
        {
            // Resizing is delegated to the shared helper, with 200 passed for the image component.
            ResizeComponents.ResizeImageSelectComponent(picToplinskiMostSlika, flowLayoutImagesT, 200);
        }
       
        /// <summary>
        /// Focusing the panel on hover lets it take mouse wheel input, which Windows Forms sends to
        /// the focused control.
        /// </summary>
        private void flowLayoutImagesT_MouseEnter(object sender, EventArgs e)
        {
            flowLayoutImagesT.Focus();
        }

        #endregion

        #region "Handlers - Controls"

        /// <summary>
        /// Shows the clicked picture in the large box and reports it; the model's picture is not
        /// changed here.
        /// </summary>
        private void ucToplinskiMostQI_PictureSelected(object sender, EventArgs e)
        {
            PicToplinskiMostSlika.ImageLocation = (sender as comPictureBox).ImageLocation;
            UcToplinskiMostSlikaEventArgs ev = new UcToplinskiMostSlikaEventArgs();
            ev.ToplinskiMostSlika = (sender as comPictureBox).SelectedObject as ToplinskiMostSlika;
            OnToplinskiMostSlikaChanged(ev);
        }

        /// <summary>
        /// A cleared selection has nothing to show. Otherwise the thumbnails are rebuilt for the
        /// chosen type's Id.
        /// </summary>
        private void cmbTipVeze_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedItem == null)
                return;
            PopulateImageList(((sender as ComboBox).SelectedItem as ComboBoxItem<TipVeze>).Item.Id);

            // The event fires only when the chosen type differs from the type of the model's
            // current picture. Selecting the type that already matches, as PopulateFields does,
            // raises nothing.
            if (SelectedToplinskiMost.ToplinskiMostSlika.TipVeze != ((sender as ComboBox).SelectedItem as ComboBoxItem<TipVeze>).Item)
            {
                foreach (comPictureBox pb in flowLayoutImagesT.Controls)
                {
                    if (pb.SelectedObject == SelectedToplinskiMost.ToplinskiMostSlika)
                    {
                        pb.BorderStyle = BorderStyle.FixedSingle;
                        flowLayoutImagesT.ScrollControlIntoView(pb);
                    }
                    else
                    {
                        pb.BorderStyle = BorderStyle.None;
                    }
                }

                OnTipVezeChanged();
            }
        }

        /// <summary>
        /// Each Ps button stores its value, then passes the clicked button with each of the three
        /// buttons to ProvjeriRadioButton.
        /// </summary>
        private void rbtnPsioi_Click(object sender, EventArgs e)
        {
            RadioButtonClick((int)enumPs.PsOI);

            SharedGlobals.Instance.ProvjeriRadioButton(sender, rbtnPsie);
            SharedGlobals.Instance.ProvjeriRadioButton(sender, rbtnPsii);
            SharedGlobals.Instance.ProvjeriRadioButton(sender, rbtnPsioi);

        }

        private void rbtnPsii_Click(object sender, EventArgs e)
        {
            RadioButtonClick((int)enumPs.PsI);

            SharedGlobals.Instance.ProvjeriRadioButton(sender, rbtnPsie);
            SharedGlobals.Instance.ProvjeriRadioButton(sender, rbtnPsii);
            SharedGlobals.Instance.ProvjeriRadioButton(sender, rbtnPsioi);

        }

        private void rbtnPsie_Click(object sender, EventArgs e)
        {
            RadioButtonClick((int)enumPs.PsE);

            SharedGlobals.Instance.ProvjeriRadioButton(sender, rbtnPsie);
            SharedGlobals.Instance.ProvjeriRadioButton(sender, rbtnPsii);
            SharedGlobals.Instance.ProvjeriRadioButton(sender, rbtnPsioi);
        }

        /// <summary>
        /// The Ps value arrives boxed as object and is unboxed to int. It is stored before
        /// OnPsChanged reads it back.
        /// </summary>
        private void RadioButtonClick(object sender)
        {
            SelectedToplinskiMost.EnumPs = (int)sender;
            OnPsChanged();
        }

        /// <summary>
        /// Compares the parsed text with the model's l and only reports a difference, without
        /// writing to the model. With l at 2.5, typing 3 raises the event; text that fails to parse
        /// becomes 0, which also raises it unless l is 0.
        /// </summary>
        private void txtDuljina_Leave(object sender, EventArgs e)
        {
            float pDuljina = 0;

            float.TryParse(txtDuljina.Text, out pDuljina);
            if (SelectedToplinskiMost != null && SelectedToplinskiMost.l != pDuljina)
            {
                OnDuljinaChanged();
            }
        }
        #endregion
    }
}
