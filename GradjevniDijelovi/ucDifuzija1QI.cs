/*
 * Edits the surface-humidity settings of a building element's diffusion calculation. Four radio
 * buttons choose the method by Id 1–4, and each choice enables a different mix of the type combo
 * box and the n and G text boxes. RefreshFormData copies the model into the controls. It runs when
 * GradjevniDio changes, on Load, and on every static Logika.PropertyValueChanged. The event
 * handlers write the user's changes straight back into GradjevniDio.LogProracunDifuzije.
 * FlagRefresh on that calculation is cleared while the radio buttons are being set, which keeps
 * this refresh from running again inside itself.
 */
using System;
using System.Windows.Forms;

using Proracuni.GradjevniDijelovi;
using Basics;
using SharedUI;
using Materijali;

namespace GradjevniDijelovi
{
    public partial class ucDifuzija1QI : UserControl
    {
        /// <summary>
        /// The handlers below read GradjevniDio.LogProracunDifuzije without a null check, so this
        /// must be set before the user can change any control.
        /// </summary>
        private GradjevniDio _gradjevniDio = null;

        #region constructors
        public ucDifuzija1QI()
        {
            InitializeComponent();
            // The combo box is filled before anything can refresh, because
            // RefreshNacinPovrsinskeVlaznosti looks up the stored type among these items.
            PopulateCmbTipPovrsinskeVlaznosti();
            SubscribeEvents();
        }
        private void SubscribeEvents()
        {
            // A static event keeps a reference to this control for as long as the handler is
            // attached, so DisposeUserControl has to be called when the control is discarded.
            Logika.PropertyValueChanged += new SharedDelegates.PropertyValueChangedHandler(RefreshFormData);
        }
        private void UnsubscribeEvents()
        {
            // Removal works with a new delegate because delegates compare equal when they have the
            // same target and method.
            Logika.PropertyValueChanged -= new SharedDelegates.PropertyValueChangedHandler(RefreshFormData);
        }

        /// <summary>
        /// The designer's Dispose does not detach the Logika handler; only this method does.
        /// </summary>
        public void DisposeUserControl()
        {
            UnsubscribeEvents();
        }
        public GradjevniDio GradjevniDio
        {
            get { return _gradjevniDio; }
            set
            {
                // Assigning the same object again does not trigger a refresh.
                if (_gradjevniDio != value)
                {
                    _gradjevniDio = value;
                    RefreshFormData();
                }
            }
        }
        #endregion

        #region methods
        public void RefreshFormData()
        {
            // FlagRefresh is false only while RefreshNacinPovrsinskeVlaznosti is setting the radio
            // buttons. Any PropertyValueChanged raised during that time returns here without doing
            // anything.
            if (GradjevniDio != null && GradjevniDio.LogProracunDifuzije != null && GradjevniDio.LogProracunDifuzije.FlagRefresh)
            {
                // If no method is stored yet, none of the controls are updated.
                if (GradjevniDio != null && GradjevniDio.LogProracunDifuzije != null && GradjevniDio.LogProracunDifuzije.NacinPovrsinskeVlaznosti != null)
                {
                    RefreshNacinPovrsinskeVlaznosti();

                    // Setting Checked raises CheckedChanged only when the value actually changes,
                    // and that handler then writes the same value back into the model.
                    chkLightweight.Checked = GradjevniDio.LogProracunDifuzije.ChkLightweight;

                    // Shows two decimals in the current culture, so 0.5 becomes "0.50" or "0,50".
                    // EnterData parses with the same culture.
                    txtG.Text = string.Format("{0:0.00}", GradjevniDio.LogProracunDifuzije.G );
                    txtN.Text = string.Format("{0:0.00}", GradjevniDio.LogProracunDifuzije.N); 

                    // Methods 3 and 4 are disabled when the zone volume is 0. This happens after
                    // the method has been applied, so a radio button that is already checked stays
                    // checked but disabled.
                    if (GradjevniDio.Zona.ObujamGrijanogProstora == 0)
                    {
                        lblUputa.Text = "Obujam grijanog dijela zgrade (zone) je 0";
                        radioNacin3.Enabled = false;
                        radioNacin4.Enabled = false;
                    }
                    else
                    {
                        lblUputa.Text = "";
                        radioNacin3.Enabled = true;
                        radioNacin4.Enabled = true;
                    }

                    chkLightweight.Enabled = GradjevniDio.LogProracunDifuzije.LightweightEnabled;
                }
            }
        }
        /// <summary>
        /// Maps method Id to the form. Id 1 enables only the combo box, Id 2 enables nothing, Id 3
        /// enables n and G, and Id 4 enables only G. Any other Id leaves the controls as they are.
        /// </summary>
        private void RefreshNacinPovrsinskeVlaznosti()
        {
            GradjevniDio.LogProracunDifuzije.FlagRefresh = false;
            if (GradjevniDio.LogProracunDifuzije.NacinPovrsinskeVlaznosti.Id == 1)
            {
                // Checking a radio button raises radioNacin_CheckedChanged, which assigns the same
                // method to the model again. Unchecking the others writes nothing.
                radioNacin1.Checked = true;
                radioNacin2.Checked = false;
                radioNacin3.Checked = false;
                radioNacin4.Checked = false;

                txtN.Enabled = false;
                txtG.Enabled = false;
                cmbTipPovrsinskeVlaznosti.Enabled = true;

                if (GradjevniDio.LogProracunDifuzije.TipPovrsinskeVlaznosti != null)
                {
                    // If the stored type is not among the items, index stays -1. The selection is
                    // then cleared, and the combo handler returns on the null item without
                    // changing the model.
                    Int32 index = -1;
                    for (int i = 0; i < cmbTipPovrsinskeVlaznosti.Items.Count; i++)
                    {
                        if (GradjevniDio.LogProracunDifuzije.TipPovrsinskeVlaznosti == (cmbTipPovrsinskeVlaznosti.Items[i] as ComboBoxItem<TipPovrsinskeVlaznosti>).Item)
                        {
                            index = i;
                            break;
                        }
                    }
                    cmbTipPovrsinskeVlaznosti.SelectedIndex = index;
                }
                else
                {
                    // When no type is stored, selecting the first item raises
                    // SelectedIndexChanged, which writes that first type into the model. The list
                    // must contain at least one item for this to work.
                    cmbTipPovrsinskeVlaznosti.SelectedIndex = 0;
                }
            }
            else if (GradjevniDio.LogProracunDifuzije.NacinPovrsinskeVlaznosti.Id == 2)
            {
                radioNacin1.Checked = false;
                radioNacin2.Checked = true;
                radioNacin3.Checked = false;
                radioNacin4.Checked = false;


                txtN.Enabled = false;
                txtG.Enabled = false;
                cmbTipPovrsinskeVlaznosti.Enabled = false;
            }
            else if (GradjevniDio.LogProracunDifuzije.NacinPovrsinskeVlaznosti.Id == 3)
            {
                radioNacin1.Checked = false;
                radioNacin2.Checked = false;
                radioNacin3.Checked = true;
                radioNacin4.Checked = false;

                txtN.Enabled = true;
                txtG.Enabled = true;
                cmbTipPovrsinskeVlaznosti.Enabled = false;
            }
            else if (GradjevniDio.LogProracunDifuzije.NacinPovrsinskeVlaznosti.Id == 4)
            {
                radioNacin1.Checked = false;
                radioNacin2.Checked = false;
                radioNacin3.Checked = false;
                radioNacin4.Checked = true;


                txtN.Enabled = false;
                txtG.Enabled = true;
                cmbTipPovrsinskeVlaznosti.Enabled = false;
            }
            // Restored after every branch, including an unknown Id, so later refreshes are not
            // blocked.
            GradjevniDio.LogProracunDifuzije.FlagRefresh = true;

        }
        /// <summary>
        /// Runs when either text box loses focus. The box is identified by its Name. Text that
        /// fails to parse leaves the model value unchanged and stays in the box until the next
        /// refresh.
        /// </summary>
        private void EnterData(object sender, EventArgs e)
        {
            switch ((sender as Control).Name)
            {
                case "txtN":
                    float n;
                    if (float.TryParse(txtN.Text, out n))
                        GradjevniDio.LogProracunDifuzije.N = n;
                    break;

                case "txtG":
                    float g;
                    if (float.TryParse(txtG.Text, out g))
                        GradjevniDio.LogProracunDifuzije.G = g;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Null entries are skipped. Each item shows tip.Tip and carries the object itself, which
        /// lets RefreshNacinPovrsinskeVlaznosti compare stored types against Item.
        /// </summary>
        private void PopulateCmbTipPovrsinskeVlaznosti()
        {
            cmbTipPovrsinskeVlaznosti.Items.Clear();
            foreach (TipPovrsinskeVlaznosti tip in TipPovrsinskeVlaznostiCollection.Instance)
            {
                if (tip != null)
                {
                    cmbTipPovrsinskeVlaznosti.Items.Add(new ComboBoxItem<Proracuni.GradjevniDijelovi.TipPovrsinskeVlaznosti>(tip.Tip, tip));
                }
            }
        }
        #endregion

        #region eventhandler
        private void cmbTipPovrsinskeVlaznosti_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item is null after SelectedIndex is set to -1.
            if (cmbTipPovrsinskeVlaznosti.SelectedItem == null)
                return;
            TipPovrsinskeVlaznosti povrsinskaVlaznost = (cmbTipPovrsinskeVlaznosti.SelectedItem as ComboBoxItem<TipPovrsinskeVlaznosti>).Item;
            GradjevniDio.LogProracunDifuzije.TipPovrsinskeVlaznosti = povrsinskaVlaznost;
        }
        /// <summary>
        /// Fires for both checking and unchecking. Only the button that became checked looks up its
        /// method by Id and stores it.
        /// </summary>
        private void radioNacin_CheckedChanged(object sender, EventArgs e)
        {
            switch ((sender as RadioButton).Name)
            {
                case "radioNacin1":
                    if ((sender as RadioButton).Checked)
                    {
                        GradjevniDio.LogProracunDifuzije.NacinPovrsinskeVlaznosti = NacinPovrsinskeVlaznostiCollection.Instance.Find(1);
                    }
                    break;

                case "radioNacin2":
                    if ((sender as RadioButton).Checked)
                    {
                        GradjevniDio.LogProracunDifuzije.NacinPovrsinskeVlaznosti = NacinPovrsinskeVlaznostiCollection.Instance.Find(2);
                    }
                    break;

                case "radioNacin3":
                    if ((sender as RadioButton).Checked)
                    {
                        GradjevniDio.LogProracunDifuzije.NacinPovrsinskeVlaznosti = NacinPovrsinskeVlaznostiCollection.Instance.Find(3);
                    }
                    break;

                case "radioNacin4":
                    if ((sender as RadioButton).Checked)
                    {
                        GradjevniDio.LogProracunDifuzije.NacinPovrsinskeVlaznosti = NacinPovrsinskeVlaznostiCollection.Instance.Find(4);
                    }
                    break;

                default:
                    break;
            }

            // Runs on every change, whether the sender was checked or unchecked, passing the
            // sender together with each of the four buttons.
            SharedGlobals.Instance.ProvjeriRadioButton(sender, radioNacin1);
            SharedGlobals.Instance.ProvjeriRadioButton(sender, radioNacin2);
            SharedGlobals.Instance.ProvjeriRadioButton(sender, radioNacin3);
            SharedGlobals.Instance.ProvjeriRadioButton(sender, radioNacin4);
            
        } 
        private void chkLightweight_CheckedChanged(object sender, EventArgs e)
        {
            GradjevniDio.LogProracunDifuzije.ChkLightweight = chkLightweight.Checked;
        }
        private void ucDifuzija1QI_Load(object sender, EventArgs e)
        {
            // Refreshes again when the control loads, even if the GradjevniDio setter has already
            // done so.
            RefreshFormData();
        }
        #endregion


    }
}
