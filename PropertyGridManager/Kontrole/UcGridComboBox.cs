/*
 * Edits a property through a drop-down list of its offered values. On load it fills the list from
 * PonudjeneVrijednosti, selects the entry that matches the current value, and then writes the
 * user's choices back to the parent object by reflection. Handlers on the property's value,
 * offered-values, read-only and browsable changes keep the list, the enabled state and the
 * visibility up to date, and UnSubscribeEvents detaches them. Offered values written as "key:
 * text" show only the text. A current value that is not among the offered values appears as an
 * unselectable entry in white text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using BasicLibrary;
using PropertyGridManager.Svojstva;
using SharedUI;

namespace PropertyGridManager.Kontrole
{
    public partial class UcGridComboBox : UcGridAbstractKontrola
    {
        #region Field

        /// <summary>
        /// The last selectable item the user picked; a bad selection is reverted to it.
        /// </summary>
        private ComboboxItem _lastSelectedItem;

        #endregion

        #region Constructor
        public UcGridComboBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets only the property; label, name, tooltips and subscriptions are left to the caller.
        /// </summary>
        public UcGridComboBox(AbstractSvojstvo svojstvo)
        {
            InitializeComponent();
            Svojstvo = svojstvo;
        }

        public UcGridComboBox(AbstractSvojstvo svojstvo, int tabIndex)
        {
            InitializeComponent();

            #region ComboBox Setup

            // Svojstvo must come first, because every following step reads it.
            Svojstvo = svojstvo;
            // Labela
            LabelNaziv = _labela;
            // The Naziv setter writes to LabelNaziv, so the label has to be assigned before this
            // line.
            Naziv = Svojstvo.getName(true);

            // UI
            ComboBoxPodaci.TabIndex = tabIndex;
            // This must come before SetUpTooltip and StvoriGumbDodatno, which both use the value
            // control.
            KontrolaZaVrijednost = ComboBoxPodaci;

            // Mora sa odradit za setat tooltipove
            SetUpTooltip();

            #region StvoriGumbDodatno

            // A non-empty tag attribute takes precedence; otherwise a UI type editor name also
            // adds the side button.
            if (Svojstvo.Atributi.TagAttribute != null && Svojstvo.Atributi.TagAttribute != "")
            {
                StvoriGumbDodatno();
            }
            else if (svojstvo.UiTypeEditorName != null && svojstvo.UiTypeEditorName != "")
            {
                StvoriGumbDodatno();
            }

            #endregion

            #region Subscribe

            // Property events are attached here; item-selection, key and enabled-change handlers
            // are attached in Load.
            SubscribeEvents();

            #endregion

            #endregion
        }
        #endregion

        #region Properties 

        public CustomGridComboBox ComboBoxPodaci
        {
            get
            {
                // This falls back to the designer combo; KontrolaZaVrijednost must hold a
                // CustomGridComboBox, or the cast throws.
                if (KontrolaZaVrijednost == null)
                {
                    KontrolaZaVrijednost = _comboBox;
                }
                return (CustomGridComboBox)KontrolaZaVrijednost;
            }
            set
            {
                KontrolaZaVrijednost = value;
            }
        }

        public object ComboBoxVrijednost
        {
            get { return ComboBoxPodaci.SelectedItem; }
            set { ComboBoxPodaci.SelectedItem = value; }
        }

        public ComboBox.ObjectCollection ComboBoxItems
        {
            get { return ComboBoxPodaci.Items; }
        }

        

        private ComboboxItem LastSelectedItem
        {
            get { return _lastSelectedItem; }
            set
            {
                // Null is ignored, so once a real choice exists there is always something to
                // revert to.
                if (value != null)
                {
                    _lastSelectedItem = value;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Stavlja Dropdown za combobox u isti size kao i prošireni
        /// </summary>
        private void SetDropDownWidth()
        {
            // Starting from the current DropDownWidth means the width can only grow, never shrink.
            int width = _comboBox.DropDownWidth;
            Graphics g = _comboBox.CreateGraphics();
            Font font = _comboBox.Font;
            // The scrollbar width is added only when items exceed MaxDropDownItems; with 10 items,
            // a limit of 8 and a 17-pixel scrollbar, a 180-pixel text needs 197.
            int vertScrollBarWidth =
                (_comboBox.Items.Count > _comboBox.MaxDropDownItems)
                ? SystemInformation.VerticalScrollBarWidth
                : 0;

            int newWidth;
            for (int i = 0; i < _comboBox.Items.Count; i++)
            {
                // Every item must be a ComboboxItem, or this cast throws.
                ComboboxItem cb = (ComboboxItem)_comboBox.Items[i];
                string s = cb.Text;
                newWidth = (int)g.MeasureString(s, font).Width
                    + vertScrollBarWidth;
                if (width < newWidth)
                {
                    width = newWidth;
                }
            }
            _comboBox.DropDownWidth = width;
            // This clears any highlighted text selection left after resizing.
            _comboBox.Select(0, 0);
        }

        private void HandleTabNavigation()
        {
            // Both must have Visible and Enabled to be tabbed to
            if (Visible && ComboBoxPodaci.Enabled)
            {
                // The row and the combo get the same TabStop, so Tab reaches them only while the
                // row is visible and the combo is enabled.
                TabStop = ComboBoxPodaci.TabStop = true;
            }
            else
            {
                TabStop = ComboBoxPodaci.TabStop = false;
            }
        }

        public void PopuniComboBox()
        {
            #region UI Init

            // Handlers are removed while items are rebuilt, so filling and preselecting write
            // nothing back to the property; they are attached again at the end.
            ComboBoxPodaci.SelectedIndexChanged -= SelektiranItem_SelectedValueChanged;

            ComboBoxPodaci.SelectedIndexChanged -= SelektiranItem_SelectedValueChanged;
            Svojstvo.Vrijednost_Changed -= Svojstvo_Vrijednost_Changed;
            Svojstvo.Vrijednost_Changed -= Svojstvo_Vrijednost_Changed;

            #endregion

            // Only a StringSvojstvo with a list is refilled; otherwise the existing items stay and
            // only the handlers are attached again.
            if (Svojstvo.PonudjeneVrijednosti != null &&
                Svojstvo is StringSvojstvo)
            {
                ComboBoxPodaci.Items.Clear();
                string[] kljucVrijednost = null;
                // The format is judged from the item at index 1 if there is one, otherwise from
                // the item at index 0.
                if (Svojstvo.PonudjeneVrijednosti.Count > 1)
                {
                    kljucVrijednost = Svojstvo.PonudjeneVrijednosti[1].ToString().Split(':');
                }
                else if (Svojstvo.PonudjeneVrijednosti.Count > 0)
                {
                    kljucVrijednost = Svojstvo.PonudjeneVrijednosti[0].ToString().Split(':');
                }

                #region Main logic
                if (null == kljucVrijednost)
                {
                    // With no offered values the combo is disabled and kept out of the tab order.
                    this.TabStop = false;
                    ComboBoxPodaci.Enabled = false;
                }
                else
                {
                    ProvjeriReadOnly();
                    int kljuc;
                    // For "3: Blue", splitting gives ["3", " Blue"] and "3" parses, so the list is
                    // keyed; "Blue" alone splits into one part and is not.
                    var imaKljuc = kljucVrijednost.Length > 1 && int.TryParse(kljucVrijednost[0], out kljuc);

                    if (imaKljuc)
                    {
                        for (int i = 0; i < Svojstvo.PonudjeneVrijednosti.Count; i++)
                        {
                            object vrijednost = Svojstvo.PonudjeneVrijednosti[i];
                            ComboboxItem newItem = new ComboboxItem();
                            newItem.Value = vrijednost;

                            // Only the part after the first colon is shown, trimmed: "a: b:c"
                            // shows "b", while Value keeps the full string.
                            string[] splitValue = vrijednost.ToString().Split(':');

                            if (splitValue.Length > 1)
                            {
                                splitValue[1] = splitValue[1].TrimStart();
                                newItem.Text = splitValue[1];
                            }
                            else
                            {
                                newItem.Text = vrijednost.ToString();
                            }

                            ComboBoxPodaci.Items.Add(newItem);

                            // The property value is compared with the shown text, not the key.
                            if (Svojstvo.Vrijednost != null && newItem.Text == Svojstvo.Vrijednost.ToString())
                            {
                                ComboBoxPodaci.SelectedItem = newItem;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < Svojstvo.PonudjeneVrijednosti.Count; i++)
                        {
                            object vrijednost = Svojstvo.PonudjeneVrijednosti[i];
                            ComboboxItem newItem = new ComboboxItem();
                            newItem.Text = vrijednost.ToString();
                            newItem.Value = vrijednost;

                            ComboBoxPodaci.Items.Add(newItem);

                            if (newItem.Text == (string)Svojstvo.Vrijednost)
                            {
                                ComboBoxPodaci.SelectedItem = newItem;
                            }
                        }
                    }

                    // No entry matched, so the current value is added as a placeholder entry to
                    // keep it visible.
                    if (ComboBoxPodaci.SelectedItem == null)
                    {
                        ComboboxItem newItem = new ComboboxItem();
                        newItem.Text = Convert.ToString(Svojstvo.Vrijednost);
                        newItem.Value = Svojstvo.Vrijednost;
                        newItem.ForeColor = Color.White;
                        ComboBoxPodaci.Items.Add(newItem);
                        ComboBoxPodaci.SelectedItem = newItem;
                        // Selectable is cleared only after the entry has been selected, so it can
                        // still become the initial selection.
                        newItem.Selectable = false;
                    }
                }

                #endregion
            }

            // Attached once here after the removals above, so refilling does not stack this
            // handler.
            ComboBoxPodaci.SelectedIndexChanged += SelektiranItem_SelectedValueChanged;
            Svojstvo.Vrijednost_Changed += Svojstvo_Vrijednost_Changed;

        }

        public override void ProvjeriReadOnly()
        {
            base.ProvjeriReadOnly();

            // Only true disables the combo; false or null enables it again.
            if (Svojstvo.Atributi.ReadOnly == true)
            {
                ComboBoxPodaci.TabStop = false;
                ComboBoxPodaci.Enabled = false;
            }
            else
            {
                ComboBoxPodaci.TabStop = true;
                ComboBoxPodaci.Enabled = true;
            }
        }

        public override void StvoriGumbDodatno()
        {
            base.StvoriGumbDodatno();

            // Both branches use the same caption; only the click handler differs, chosen by
            // whether a tag attribute exists.
            if (Svojstvo.Atributi.TagAttribute != null)
            {
                ButtonDodatno.Text = "...";
                ButtonDodatno.Click += Button_dodatno_Tag;
            }
            else
            {
                ButtonDodatno.Text = "...";
                ButtonDodatno.Click += Button_dodatno_UITypeEditor;
            }

            _comboBox.Size = new Size(_comboBox.Width - 30, _comboBox.Width);
        }

        public override void SubscribeEvents()
        {
            base.SubscribeEvents();
            // PopuniComboBox removes and re-adds this handler, so after Load it is attached once:
            // one here, minus one, plus one.
            Svojstvo.Vrijednost_Changed += Svojstvo_Vrijednost_Changed;
            Svojstvo.Atributi.ReadOnly_Changed += Atributi_ReadOnly_Changed;
            Svojstvo.Atributi.Browsable_Changed += Atributi_Browsable_Changed;
            Svojstvo.PonudjeneVrijednosti_Changed += Svojstvo_PonudjeneVrijednosti_Changed;

            // This listens to the row's own VisibleChanged, not the combo's.
            VisibleChanged += ComboBoxPodaci_VisibleChanged;
        }

        public override void UnSubscribeEvents()
        {
            #region UI Init
            base.UnSubscribeEvents();
            // Each -= removes one attached instance, so the repeated lines detach up to two.
            ComboBoxPodaci.SelectedIndexChanged -= SelektiranItem_SelectedValueChanged;

            ComboBoxPodaci.SelectedIndexChanged -= SelektiranItem_SelectedValueChanged;
            Svojstvo.Vrijednost_Changed -= Svojstvo_Vrijednost_Changed;
            Svojstvo.Vrijednost_Changed -= Svojstvo_Vrijednost_Changed;

            #region Unsubscribe events

            Svojstvo.Atributi.ReadOnly_Changed -= Atributi_ReadOnly_Changed;
            Svojstvo.Atributi.Browsable_Changed -= Atributi_Browsable_Changed;
            Svojstvo.PonudjeneVrijednosti_Changed -= Svojstvo_PonudjeneVrijednosti_Changed;
            ComboBoxPodaci.KeyDown -= ComboBoxPodaci_KeyDown;
            ComboBoxPodaci.KeyDown -= ComboBoxPodaci_KeyDown;
            ComboBoxPodaci.KeyPress -= ComboBoxPodaci_KeyPress;
            ComboBoxPodaci.KeyPress -= ComboBoxPodaci_KeyPress;
            VisibleChanged -= ComboBoxPodaci_VisibleChanged;
            ComboBoxPodaci.EnabledChanged -= ComboBoxPodaci_EnabledChanged;

            #endregion

            #region StopScrollParent

            ComboBoxPodaci.StopListeningScroll();

            #endregion

            #endregion            
        }

        #endregion

        #region EventHandlers
        /// <summary>
        /// The base Load handler was attached first in the base constructor, so it runs first and
        /// adds the label and combo to the control before this fills the list.
        /// </summary>
        private void ucGridComboBox_Load(object sender, EventArgs e)
        {
            // Popuni Combobox
            PopuniComboBox();

            // Combobox DropDownList kad se ucita prompt full pa se vidi ostatak stringa
            SetDropDownWidth();

            // Combobox ne bi trebo dohvatit focus koji mu nekad odma postavi app
            ComboBoxPodaci.TabStop = false;

            // Load attaches the item-selection, key and enabled-change handlers; SubscribeEvents
            // does not.
            ComboBoxPodaci.SelectedIndexChanged += SelektiranItem_SelectedValueChanged;
            ComboBoxPodaci.KeyDown += ComboBoxPodaci_KeyDown;
            ComboBoxPodaci.KeyPress += ComboBoxPodaci_KeyPress;

            ComboBoxPodaci.EnabledChanged += ComboBoxPodaci_EnabledChanged;
        }

        private void ComboBoxPodaci_EnabledChanged(object sender, EventArgs e)
        {
            HandleTabNavigation();
        }

        private void ComboBoxPodaci_VisibleChanged(object sender, EventArgs e)
        {
            HandleTabNavigation();
        }

        private void SelektiranItem_SelectedValueChanged(object sender, EventArgs e)
        {

            if (ComboBoxPodaci.SelectedItem != null)
            {
                // Picking the placeholder entry, which is not selectable, skips the write and
                // falls through to the revert below.
                if ((ComboBoxPodaci.SelectedItem as ComboboxItem).Selectable == true)
                {
                    LastSelectedItem = (ComboboxItem)ComboBoxPodaci.SelectedItem;

                    if (Svojstvo.Atributi.ReadOnly != true && ComboBoxPodaci.SelectedItem != null)
                    {
                        var key = ((ComboboxItem)ComboBoxPodaci.SelectedItem).Value;
                        // The item's full Value is written; in a keyed list that is the whole "3:
                        // Blue" string.
                        Svojstvo.PropertyInfo.SetValue(Svojstvo.ParentObject, key);
                    }

                    // Returning here skips the revert below.
                    return;
                }
            }

            // This is reached on a null or unselectable selection; the last real choice is
            // selected again.
            if (LastSelectedItem != null)
            {
                LastSelectedItem.Selectable = true;
                ComboBoxPodaci.SelectedItem = LastSelectedItem;
            }

        }

        private void ComboBoxPodaci_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is turned into Tab, so pressing Return moves to the next field.
            if (e.KeyData == Keys.Return)
            {
                // Da ne dobije bing zvuk iz ide iza
                e.SuppressKeyPress = true;
                // Šalje tab navigaciju
                SendKeys.Send("{TAB}");
            }
        }

        private void ComboBoxPodaci_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is marked as handled, so the combo does not process it.
            e.Handled = true;
        }

        private void Button_dodatno_UITypeEditor(object sender, EventArgs e)
        {
            // Dobavlja View editor objekt na klasi
            var editor = (UITypeEditor)System.Activator.CreateInstance(Type.GetType(Svojstvo.UiTypeEditorName));
            // Treba za poziv EditValue funkcije, al je glupo jer se u biti i ne koristi zato je sve null vraćeno u tom pozivu
            var context = new TypeDescriptionContext();
            // The context carries only the parent object; EditValue gets a null provider and the
            // selected item.
            context.Instance = Svojstvo.ParentObject;
            // Vraca se na EditValue samo sa predanom vrijednosti comboboxa
            editor.EditValue(context, null, _comboBox.SelectedItem);
        }

        private void Button_dodatno_Tag(object sender, EventArgs e)
        {
            var eventArgs = new PropertyGridUITypeEditorArgs(Svojstvo.ParentObject, Svojstvo.Atributi.TagAttribute);
            BasicLibrary.Events.OnPropertyGrid_ItemSelected(eventArgs, null);
        }

        private void Svojstvo_Vrijednost_Changed(object sender, EventArgs e)
        {
            // Pronađi trenutnu vrijednost u comboboxu i postavi je kao selektiranu

            for (int i = 0; i < ComboBoxPodaci.Items.Count; i++)
            {
                // For string properties the text after the colon is compared, matching how
                // PopuniComboBox chooses its selection.
                if (Svojstvo is StringSvojstvo)
                {
                    string list_item = Convert.ToString((ComboBoxPodaci.Items[i] as ComboboxItem).Value);
                    string[] list_item_split = null;

                    if (list_item.Contains(":"))
                    {
                        list_item_split = list_item.Split(':');
                        list_item = list_item_split[1];

                        // One leading space is removed, so "3: Blue" compares as "Blue".
                        if (list_item[0] == ' ')
                        {
                            list_item = list_item.Substring(1, list_item.Length - 1);
                        }
                    }

                    if (Svojstvo.Vrijednost != null && list_item == Svojstvo.Vrijednost.ToString())
                    {
                        ComboBoxPodaci.SelectedItem = ComboBoxPodaci.Items[i];
                        return;
                    }
                }

                else if (object.Equals((ComboBoxPodaci.Items[i] as ComboboxItem).Value, Svojstvo.Vrijednost))
                {
                    ComboBoxPodaci.SelectedItem = ComboBoxPodaci.Items[i];
                    return;
                }
            }
        }

        private void Atributi_ReadOnly_Changed(object sender, EventArgs e)
        {
            ProvjeriReadOnly();
        }

        /// <summary>
        /// A new list of offered values rebuilds the items and the selection.
        /// </summary>
        private void Svojstvo_PonudjeneVrijednosti_Changed(object sender, EventArgs e)
        {
            PopuniComboBox();
        }

        #endregion

    }
}
