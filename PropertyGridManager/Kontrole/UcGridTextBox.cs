/*
 * Shows one property of a bound object as a label and a text box, converts the typed text to the
 * property's numeric, char or string type, and writes it back by reflection. The two-argument
 * constructor sets the label, the tooltip and the optional side button, then subscribes to the
 * model's value, read-only and browsable events. The Load handler fills the box and attaches its
 * Leave, KeyDown and EnabledChanged handlers. Leaving the box, pressing Enter (sent on as Tab),
 * closing the multiline pop-up and a changed UITypeEditor result all end in SpremiPodatke, which
 * parses the text, stores it, reads the stored value back and redisplays it. The richBox and
 * napustioRichBox fields carry the state of the multiline pop-up between its button clicks and its
 * Leave event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Design;
using PropertyGridManager.Svojstva;
using BasicLibrary;

namespace PropertyGridManager.Kontrole
{
    public partial class UcGridTextBox : UcGridAbstractKontrola
    {
        /// <summary>
        /// Multiline pop-up editor; it is non-null only while the pop-up is open.
        /// </summary>
        RichTextBox richBox;
        /// <summary>
        /// Set when the pop-up closed by losing focus, so the button click that caused that focus
        /// change does not reopen it at once.
        /// </summary>
        bool napustioRichBox = false;
        public UcGridTextBox()
        {
            InitializeComponent();      
        }

        /// <summary>
        /// Only stores the property; the label, tooltip, button and event wiring happen in the
        /// two-argument constructor.
        /// </summary>
        public UcGridTextBox(AbstractSvojstvo svojstvo) : this()
        {
            this.Svojstvo = svojstvo;

        }

        public UcGridTextBox(AbstractSvojstvo svojstvo, int tabIndex) : this()
        {
            this.Svojstvo = svojstvo;
            this.LabelNaziv = _labela;
            this.Naziv = Svojstvo.getName(true);
            this.TextBoxPodaci.TabIndex = tabIndex;
            this.LabelNaziv = _labela;
            this.KontrolaZaVrijednost = this.TextBoxPodaci;
            this.SetUpTooltip();
            // A tag attribute takes precedence over a UI type editor name; both create the same
            // button, and StvoriGumbDodatno picks its click handler.
            if (Svojstvo.Atributi.TagAttribute != null && Svojstvo.Atributi.TagAttribute != "")
            {
                StvoriGumbDodatno();
            }
            else if (svojstvo.UiTypeEditorName != null && svojstvo.UiTypeEditorName != "")
            {
                StvoriGumbDodatno();
            }
            this.SubscribeEvents();
        }

        public TextBox TextBoxPodaci
        {
            get
            {
                // Falls back to the designer text box when nothing was assigned; the cast throws
                // InvalidCastException if KontrolaZaVrijednost holds a control of another type.
                if (this.KontrolaZaVrijednost == null)
                {
                    this.KontrolaZaVrijednost = this._textBox;
                }
                return (TextBox)this.KontrolaZaVrijednost;
            }

            set
            {
                this.KontrolaZaVrijednost = value;
            }
        }

        public string TextBoxVrijednost
        {
            get
            {
                return this.TextBoxPodaci.Text;
            }

            set
            {
                this.TextBoxPodaci.Text = value;
                // Every text update also reapplies Browsable: with no value the control is shown,
                // otherwise it is visible only when the value is true.
                if(!Svojstvo.Atributi.Browsable.HasValue)
                {
                    this.Visible = true;
                }
                else
                {
                    this.Visible = (bool)Svojstvo.Atributi.Browsable;

                }
                
            }
        }

        public object TextBoxPravaVrijednost
        {
            get
            {
                // Parses the text into the type that matches the Svojstvo subclass, using the
                // current culture for the numeric kinds. Unparsable text throws FormatException
                // and out-of-range text throws OverflowException. For example, "70000" for a
                // ShortSvojstvo overflows, and an empty box fails for any numeric kind.
                if (Svojstvo is ShortSvojstvo)
                {
                    return short.Parse(this.TextBoxVrijednost);
                }
                else if (Svojstvo is IntSvojstvo)
                {
                    return int.Parse(this.TextBoxVrijednost);
                }
                else if (Svojstvo is LongSvojstvo)
                {
                    return long.Parse(this.TextBoxVrijednost);
                }
                else if (Svojstvo is UnsignedShortSvojstvo)
                {
                    return ushort.Parse(this.TextBoxVrijednost);
                }
                else if (Svojstvo is UnsignedIntSvojstvo)
                {
                    return uint.Parse(this.TextBoxVrijednost);
                }
                else if (Svojstvo is UnsignedLongSvojstvo)
                {
                    return ulong.Parse(this.TextBoxVrijednost);
                }
                else if (Svojstvo is FloatSvojstvo)
                {
                    return float.Parse(this.TextBoxVrijednost);
                }
                else if (Svojstvo is DoubleSvojstvo)
                {
                    return double.Parse(this.TextBoxVrijednost);
                }
                else if (Svojstvo is DecimalSvojstvo)
                {
                    return decimal.Parse(this.TextBoxVrijednost);
                }
                else if (Svojstvo is StringSvojstvo)
                {
                    return this.TextBoxVrijednost;
                }
                else if (Svojstvo is CharSvojstvo)
                {
                    // char.Parse accepts exactly one character; empty or longer text throws
                    // FormatException.
                    return char.Parse(this.TextBoxVrijednost);
                }
                
                    // Any other property kind gets the raw text.
                    return TextBoxVrijednost;

            }

            set
            {
                // A null value shows as empty text.
                this.TextBoxVrijednost = Convert.ToString(value);
            }
        }

        private void SpremiPodatke()
        {
            // Nothing is written while the box is read-only.
            if (!this.TextBoxPodaci.ReadOnly)
            {
                try
                {
                    Svojstvo.PropertyInfo.SetValue(Svojstvo.ParentObject, this.TextBoxPravaVrijednost);
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                {
                    // Unparsable or out-of-range text is not stored; the box shows the stored value again.
                    this.TextBoxPravaVrijednost = Svojstvo.Vrijednost;
                    return;
                }
                // Reads back what the property actually stored, since its setter can change the
                // value, so that the box then shows the stored result.
                Svojstvo.Vrijednost = Svojstvo.PropertyInfo.GetValue(Svojstvo.ParentObject, null);
                if(this.TextBoxPravaVrijednost != Svojstvo.Vrijednost)
                {
                    this.TextBoxPravaVrijednost = Svojstvo.Vrijednost;
                }
            }
            
        }

        private void HandleTabNavigation()
        {
            if (this.Visible && this.TextBoxPodaci.Enabled)
            {
                this.TabStop = true;
                this.TextBoxPodaci.TabStop = true;
            }
            else
            {
                this.TabStop = false;
                this.TextBoxPodaci.TabStop = false;
            }
        }

        public override void StvoriGumbDodatno()
        {
            base.StvoriGumbDodatno();
            string multiline = "MultilineStringEditor";
            // A non-null tag attribute selects the tag handler. Otherwise an editor name
            // containing MultilineStringEditor gets the ▼ pop-up, and any other name gets the
            // generic UITypeEditor handler.
            if (this.Svojstvo.Atributi.TagAttribute != null)
            {
                this.ButtonDodatno.Text = "...";
                this.ButtonDodatno.Click += Button_dodatno_Tag;
            }
            else if(this.Svojstvo.UiTypeEditorName.Contains(multiline))
            {
                this.ButtonDodatno.Text = "▼";
                this.ButtonDodatno.Click += Button_dodatno_Multiline;
            }
            else 
            {
                this.ButtonDodatno.Text = "...";
                this.ButtonDodatno.Click += Button_dodatno_UITypeEditor;
            }
            // Narrows the text box by 30 pixels to leave room for the button.
            this._textBox.Size = new Size(this._textBox.Width - 30, this._textBox.Width);
        }

        public override void ProvjeriReadOnly()
        {
            base.ProvjeriReadOnly();
            // Toggling Enabled rather than ReadOnly also fires EnabledChanged, which reruns
            // HandleTabNavigation.
            if(this.Svojstvo.Atributi.ReadOnly == true)
            {
                this.TextBoxPodaci.TabStop = false;
                this.TextBoxPodaci.Enabled = false;

            }
            else
            {
                this.TextBoxPodaci.TabStop = true;
                this.TextBoxPodaci.Enabled = true;
            }
        }

        public override void SubscribeEvents()
        {
            base.SubscribeEvents();
            Svojstvo.Vrijednost_Changed += Svojstvo_Vrijednost_Changed;
            Svojstvo.Atributi.ReadOnly_Changed += Atributi_ReadOnly_Changed;
            Svojstvo.Atributi.Browsable_Changed += Atributi_Browsable_Changed;
            this.VisibleChanged += this.TextBox_VisibleChanged;
        }

        public override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            // Removing a handler that Load never attached does nothing, so this also works on a
            // control that was never loaded.
            this.TextBoxPodaci.Leave -= TextBoxPodaci_Leave;
            this.TextBoxPodaci.KeyDown -= TextBoxPodaci_KeyDown;
            Svojstvo.Vrijednost_Changed -= Svojstvo_Vrijednost_Changed;
            Svojstvo.Atributi.ReadOnly_Changed -= Atributi_ReadOnly_Changed;
            Svojstvo.Atributi.Browsable_Changed -= Atributi_Browsable_Changed;
            this.VisibleChanged -= this.TextBox_VisibleChanged;
            this.TextBoxPodaci.EnabledChanged -= this.TextBoxPodaci_EnabledChanged;
        }

        private void ucGridTextBox_Load(object sender, EventArgs e)
        {
            // Stays out of the tab order until HandleTabNavigation runs on an EnabledChanged or
            // VisibleChanged event.
            this.TextBoxPodaci.TabStop = false;
            // A null bound value shows as empty text.
            this.TextBoxPodaci.Text = Convert.ToString(this.Svojstvo.Vrijednost);
            this.TextBoxPodaci.Leave += new System.EventHandler(this.TextBoxPodaci_Leave);
            this.TextBoxPodaci.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxPodaci_KeyDown);
            this.TextBoxPodaci.EnabledChanged += this.TextBoxPodaci_EnabledChanged;
        }

        private void TextBoxPodaci_EnabledChanged(object sender, EventArgs e)
        {
            HandleTabNavigation();
        }

        private void TextBox_VisibleChanged(object sender, EventArgs e)
        {
            HandleTabNavigation();
        }

        private void Svojstvo_Vrijednost_Changed(Object sender, EventArgs e)
        {
            // Goes through TextBoxVrijednost, so the Browsable visibility is reapplied with each
            // model change.
            this.TextBoxVrijednost = Convert.ToString(this.Svojstvo.Vrijednost);
        }

        private void Atributi_ReadOnly_Changed(object sender, EventArgs e)
        {
            ProvjeriReadOnly();
        }

        private void TextBoxPodaci_Leave(object sender, EventArgs e)
        {
            SpremiPodatke();
        }

        private void TextBoxPodaci_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter is swallowed and replaced by Tab, so focus moves on and the Leave handler
                // saves the value.
                e.SuppressKeyPress = true;
                SendKeys.Send("{TAB}");
            }
        }

        protected void Button_dodatno_UITypeEditor(object sender, EventArgs e)
        {
            UITypeEditor uiEditor;

            // The editor type name must resolve through Type.GetType, so a type outside this
            // assembly and the core library needs an assembly-qualified name; an unresolved name
            // makes GetType return null and CreateInstance throw.
            uiEditor = (UITypeEditor)Activator.CreateInstance(Type.GetType(this.Svojstvo.UiTypeEditorName));
            var context = new TypeDescriptionContext();
            context.Instance = Svojstvo.ParentObject;
            // The context is also the service provider. As in a property grid, an editor that
            // returns another object has edited the value, which is shown and saved.
            object vrijednost = this.TextBoxVrijednost;
            object novaVrijednost = uiEditor.EditValue(context, context, vrijednost);
            if (novaVrijednost != vrijednost)
            {
                this.TextBoxPravaVrijednost = novaVrijednost;
                SpremiPodatke();
            }
        }

        private void Button_dodatno_Multiline(object sender, EventArgs e)
        {
            // A click while the pop-up is open moves focus to the button first, so richBox_Leave
            // closes the pop-up and sets napustioRichBox before this handler runs. The flag then
            // blocks reopening and is reset, so successive clicks alternate between opening and
            // closing the pop-up.
            if (richBox == null && !napustioRichBox)
            {
                richBox = new RichTextBox();
                richBox.Text = TextBoxVrijednost;
                // Placed directly under the text box, inside this control, and 4 pixels narrower
                // than the box.
                richBox.Location = new Point(_textBox.Location.X, _textBox.Location.Y + _textBox.Height);
                richBox.Size = new Size(_textBox.Width - 4, richBox.Height);
                richBox.Leave += richBox_Leave;
                this.Controls.Add(richBox);
                richBox.Focus();
                // The caret goes to the end of the text, so typing continues after the existing
                // content.
                richBox.SelectionStart = richBox.TextLength;
                richBox.ScrollToCaret();
            }
            napustioRichBox = false;
        }
        private void richBox_Leave(object sender, EventArgs e)
        {
            // The pop-up text, line breaks included, becomes the box text and is saved before the
            // pop-up is removed and dropped.
            TextBoxVrijednost = richBox.Text;
            SpremiPodatke();
            this.Controls.Remove(richBox);
            richBox = null;
            napustioRichBox = true;
        }
    }
}
