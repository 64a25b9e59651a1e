/*
 * A Windows Forms control for quick entry of an Otvor's name, area (Aw), Uw, Ug and its counts in
 * eight orientations. Assigning SelectedOtvor moves the control's subscriptions from the previous
 * object to the new one and refills every box through SelectedOtvorChange, which the object's own
 * change events also call. Leaving a box raises a public event whose OtvorQIEventArgs carries the
 * entered value; the control never assigns to SelectedOtvor's properties itself and leaves that to
 * subscribers. Each raiser skips its event when no handler is attached or the application is
 * closing.
 */
using System;
using System.Windows.Forms;
using SharedUI;
using Basics;
using Proracuni.Otvori;

namespace Otvori
{
    public partial class ucOtvorQI : comUserControl
    {
        /// <summary>
        /// Null means nothing is selected; the boxes then keep whatever text they last showed.
        /// </summary>
        private Otvor _selectedOtvor = null;

        public ucOtvorQI()
        {
            InitializeComponent();

            this.InfoMessage = "Omogućuje brzi unos osnovnih podataka pri definiranju novih ili izmjeni postojećih otvora.";
        }

        /// <summary>
        /// Podaci odabranog Otvor-a
        /// </summary>
        public Otvor SelectedOtvor
        {
            get
            {
                return _selectedOtvor;
            }
            set
            {
                // Only a different reference triggers work, so reassigning the same object does
                // not refresh the boxes. Unsubscribing from the old object first keeps its later
                // changes from overwriting what the new one shows. Assigning null clears the
                // subscriptions, but SelectedOtvorChange then does nothing.
                if (_selectedOtvor != value)
                {
                    // deattach events from previours _Otvor
                    if (_selectedOtvor != null)
                    {
                        _selectedOtvor.OtvorPropertiesChanged -= SelectedOtvor_OtvorPropertiesChanged;
                        _selectedOtvor.ProracunChanged -= SelectedOtvor_ProracunChanged;
                    }

                    _selectedOtvor = value;

                    // attach events to _Otvor
                    if (_selectedOtvor != null)
                    {
                        _selectedOtvor.OtvorPropertiesChanged += SelectedOtvor_OtvorPropertiesChanged;
                        _selectedOtvor.ProracunChanged += SelectedOtvor_ProracunChanged;
                    }

                    SelectedOtvorChange();
                }
            }
        }

        private void SelectedOtvor_OtvorPropertiesChanged(object sender, EventArgs e)
        {
            SelectedOtvorChange();
        }

        private void SelectedOtvor_ProracunChanged(object sender, EventArgs e)
        {
            SelectedOtvorChange();
        }

        /// <summary>
        /// Eventhandler koji se aktivira promjenom Otvora u panelu ili promjenom tipa proračuna Otvora po Uf ili po U
        /// </summary>
        private void SelectedOtvorChange()
        {
            // Called from the setter and from both object events, so the boxes always mirror the
            // object's current string properties.
            if (SelectedOtvor != null)
            {
                // izračun po Uf plohe ili po U elementa
                if (SelectedOtvor.Proracun == (int)ProracunOtvori.DaNe.Da)
                {
                    // When Proracun equals DaNe.Da, Uw and Ug are locked against input; any other
                    // value unlocks them.
                    txtUw.Enabled = false;
                    txtUg.Enabled = false;
                }
                else
                {
                    txtUw.Enabled = true;
                    txtUg.Enabled = true;
                }

                txtNaziv.Text = SelectedOtvor.NazivOtvora;
                txtUw.Text = SelectedOtvor.strUw;
                txtUg.Text = SelectedOtvor.strUg;
                txtPovrsina.Text = SelectedOtvor.strPlostinaW;

                // Empty values are replaced by prompt text. That text is not a number, so leaving
                // such a box sends 0 through the matching event.
                if (txtNaziv.Text == "") txtNaziv.Text = "Unesite naziv otvora";
                if (txtUw.Text == "") txtUw.Text = "Unesite Uw vrijednost otvora";
                if (txtUg.Text == "") txtUg.Text = "Unesite Ug vrijednost otvora";
                if (txtPovrsina.Text == "") txtPovrsina.Text = "Unesite površinu otvora";

                // Fill broj Orijentacija
                txtBrI.Text = SelectedOtvor.strBrI;
                txtBrZ.Text = SelectedOtvor.strBrZ;
                txtBrS.Text = SelectedOtvor.strBrS;
                txtBrJ.Text = SelectedOtvor.strBrJ;
                txtBrSI.Text = SelectedOtvor.strBrSI;
                txtBrSZ.Text = SelectedOtvor.strBrSZ;
                txtBrJI.Text = SelectedOtvor.strBrJI;
                txtBrJZ.Text = SelectedOtvor.strBrJZ;
            }
        }

        /// <summary>
        /// Same focus and selection that AddNewOtvor applies after a new opening is created.
        /// </summary>
        public void InitializeFocus()
        {
            txtNaziv.Focus();
            txtNaziv.SelectAll();
        }

        /// <summary>
        /// Shared Leave handler for all eight orientation boxes. An emptied box becomes "0,00"
        /// before parsing.
        /// </summary>
        private void txtBrI_Leave(object sender, EventArgs e)
        {
            // if empty textBox, assign 0
            if ((sender as TextBox).Text == string.Empty)
                (sender as TextBox).Text = "0,00";

            float result;
            // Text that does not parse is left unchanged and raises no event. A parsed value is
            // reformatted to two decimals in the current culture, e.g. "3" becomes "3,00" where
            // the comma is the decimal separator.
            if (float.TryParse((sender as TextBox).Text, out result))
            {
                (sender as TextBox).Text = string.Format("{0:0.00}", result);

                if (SelectedOtvor != null)
                {
                    float currValue;
                    switch ((sender as TextBox).Name)
                    {
                        case "txtBrI":
                            currValue = SelectedOtvor.BrI;
                            break;
                        case "txtBrZ":
                            currValue = SelectedOtvor.BrZ;
                            break;
                        case "txtBrS":
                            currValue = SelectedOtvor.BrS;
                            break;
                        case "txtBrJ":
                            currValue = SelectedOtvor.BrJ;
                            break;
                        case "txtBrSI":
                            currValue = SelectedOtvor.BrSI;
                            break;
                        case "txtBrSZ":
                            currValue = SelectedOtvor.BrSZ;
                            break;
                        case "txtBrJI":
                            currValue = SelectedOtvor.BrJI;
                            break;
                        case "txtBrJZ":
                            currValue = SelectedOtvor.BrJZ;
                            break;
                        default:
                            currValue = 0;
                            break;
                    }

                    // The event fires only when the parsed value differs from the object's stored
                    // count. The sending box travels in BrojTextBox, so subscribers tell the
                    // orientation apart by that box. A box name matching no case compares against
                    // 0.
                    if (result != currValue)
                    {
                        OtvorQIEventArgs eQI = new OtvorQIEventArgs();
                        eQI.BrojTextBox = sender;

                        OnBrojOtvoraChanged(eQI);
                    }
                }
            }
        }

        /// <summary>
        /// The check against NazivOtvora means a leave that follows a refill, with no edit in
        /// between, raises nothing.
        /// </summary>
        private void txtNaziv_Leave(object sender, EventArgs e)
        {
            // txtNaziv,leave se događa i pri promjeni gridView pa zbog toga ovaj uvjet

            if ((SelectedOtvor != null) && (SelectedOtvor.NazivOtvora != txtNaziv.Text))
                OnNazivChanged();
        }

        /// <summary>
        /// Unlike the name and the counts, area, Uw and Ug raise their events on every leave,
        /// whether or not the text changed.
        /// </summary>
        private void txtPovrsina_Leave(object sender, EventArgs e)
        {
            OnPovrsinaChanged();
        }

        private void txtUw_Leave(object sender, EventArgs e)
        {
            OnUwChanged();
        }

        private void txtUg_Leave(object sender, EventArgs e)
        {
            OnUgChanged();
        }

        private void btnNoviDeklarirani_Click(object sender, EventArgs e)
        {
            // Property grid refreshes are suspended while subscribers add the opening and resumed
            // afterwards.
            SharedEvents.OnPropertyGrid_SuspendRefresh(this, null);

            OtvorQIEventArgs eQI = new OtvorQIEventArgs();

            // Proracun false marks the new opening as declared.
            eQI.Proracun = false; // deklarirani
            AddNewOtvor(eQI);

            SharedEvents.OnPropertyGrid_ResumeRefresh(this, null);
        }

        #region Shared events => New Otvor added
        /// <summary>
        /// After subscribers have handled the new opening, focus returns to the name box with its
        /// text selected, ready for typing.
        /// </summary>
        private void AddNewOtvor(OtvorQIEventArgs eQI)
        {
            OnNewOtvorAdded(eQI);

            txtNaziv.Focus();
            txtNaziv.SelectAll();
        }

        public event EventHandler NewOtvorAdded;
        private void OnNewOtvorAdded(OtvorQIEventArgs e)
        {
            if (NewOtvorAdded != null
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.CLOSING_APPLICATION)
                NewOtvorAdded(this, e);
        }

        #endregion

        #region Shared events => Naziv changed
        public event EventHandler NazivChanged;
        private void OnNazivChanged()
        {
            // This event is raised with a null sender, unlike the other events, so handlers cannot
            // use sender to find the control.
            OtvorQIEventArgs eQI = new OtvorQIEventArgs();
            eQI.Naziv = txtNaziv.Text;

            if (NazivChanged != null
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.CLOSING_APPLICATION)
                NazivChanged(null, eQI);
        }

        #endregion Shared events => Naziv changed
        #region Shared events => PovrsinaChanged

        public event EventHandler PovrsinaChanged;
        private void OnPovrsinaChanged()
        {
            OtvorQIEventArgs eQI = new OtvorQIEventArgs();
            // A failed TryParse sets PovrsinaOtvora to 0, so prompt text such as "Unesite površinu
            // otvora" is reported as area 0.
            float.TryParse(txtPovrsina.Text, out eQI.PovrsinaOtvora);

            if (PovrsinaChanged != null
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.CLOSING_APPLICATION)
                PovrsinaChanged(this, eQI);
        }

        #endregion Shared events => PovrsinaChanged
        #region Shared events => UwChanged

        public event EventHandler UwChanged;
        private void OnUwChanged()
        {
            OtvorQIEventArgs eQI = new OtvorQIEventArgs();
            // As with the area, unparseable text reports Uw as 0.
            float.TryParse(txtUw.Text, out eQI.Uw);

            if (UwChanged != null
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.CLOSING_APPLICATION)
                UwChanged(this, eQI);
        }

        #endregion Shared events => UwChanged
        #region Shared events => UgChanged

        public event EventHandler UgChanged;
        private void OnUgChanged()
        {
            OtvorQIEventArgs eQI = new OtvorQIEventArgs();
            // Unparseable text reports Ug as 0.
            float.TryParse(txtUg.Text, out eQI.Ug);

            if (UgChanged != null
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.CLOSING_APPLICATION)
                UgChanged(this, eQI);
        }

        #endregion Shared events => UgChanged
        #region Shared events => BrojOtvoraChanged

        public event EventHandler BrojOtvoraChanged;
        /// <summary>
        /// Receives OtvorQIEventArgs from txtBrI_Leave, typed here as plain EventArgs.
        /// </summary>
        private void OnBrojOtvoraChanged(EventArgs e)
        {
            if (BrojOtvoraChanged != null
                && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.CLOSING_APPLICATION)
                BrojOtvoraChanged(this, e);
        }

        #endregion Shared events => BrojOtvoraChanged

        /// <summary>
        /// Closes only a Form that is the direct parent; when the control sits inside another
        /// container, the click does nothing.
        /// </summary>
        private void btnZatvori_Click(object sender, EventArgs e)
        {
            // panel container is Form
            if (Parent != null
                && Parent is Form)
                (Parent as Form).Close();
        }
    }
}
