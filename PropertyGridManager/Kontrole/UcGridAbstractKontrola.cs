/*
 * Builds one property-grid row: a label with the property's name beside a value control that a
 * derived class supplies, both added to this control when it loads. Derived classes must assign
 * Svojstvo, LabelNaziv and KontrolaZaVrijednost before setting Naziv or calling SetUpTooltip,
 * StvoriGumbDodatno or SubscribeEvents, because each of these uses them. Clicking the row or its
 * label, or entering the value control, sends the property's name and description through a shared
 * help event. An optional side button widens the row; for tagged properties it raises a
 * property-grid item-selected event.
 */
using System;
using System.Windows.Forms;
using SharedUI;
using PropertyGridManager.Svojstva;
using BasicLibrary;
using System.ComponentModel;

namespace PropertyGridManager.Kontrole
{
    public partial class UcGridAbstractKontrola : UserControl
    {
        #region Fields

        private ImprovedLabel _labelNaziv;
        private Control _kontrolaZaVrijednost;
        private AbstractSvojstvo _svojstvo;
        private Button _button_dodatno;
        protected string _naziv;
        /// <summary>
        /// Plain-text form of the name, with sup and sub tags removed, used for measuring the
        /// label.
        /// </summary>
        protected string _enrichedNaziv;
        private ToolTip toolTip; // Tooltip na ovu kontrolu

        #endregion

        #region Constructor

        public UcGridAbstractKontrola()
        {
            InitializeComponent(); // Mora prvo sve inicilaizirat!
        }

        /// <summary>
        /// Sets only the property; the label, value control and name are left for the caller to
        /// set.
        /// </summary>
        public UcGridAbstractKontrola(AbstractSvojstvo svojstvo)
        {
            InitializeComponent();
            Svojstvo = svojstvo;
        }

        #endregion

        #region Properties

        public ImprovedLabel LabelNaziv
        {
            get { return _labelNaziv; }
            // The label is kept out of the tab order, so keyboard focus never stops on it.
            set
            {
                _labelNaziv = value;
                _labelNaziv.TabStop = false;
            }
        }

        public string Naziv
        {
            get { return _naziv; }
            set
            {
                _naziv = value;
                #region Parsiranje naziva

                // Null becomes an empty string, so enriching and measuring never get null.
                if (_naziv == null)
                {
                    _naziv = "";
                }
                // The label shows the enriched text, which may keep sup/sub markup; measuring uses
                // the tag-free EnrichedNaziv.
                LabelNaziv.Text = ControlTextEnricher.Instance.EnrichText(_naziv);
                // The EnrichedNaziv setter ignores the value passed in and always rebuilds from
                // Naziv, so it must run after _naziv is stored.
                EnrichedNaziv = _naziv;

               
              
                // Measuring with WordBreak at a 152-pixel width wraps long names, so they grow
                // taller instead of wider.
                LabelNaziv.Size = TextRenderer.MeasureText(EnrichedNaziv, LabelNaziv.Font, new System.Drawing.Size(152, 60), TextFormatFlags.WordBreak);

                var labelSize = LabelNaziv.Size;
                // Any height under 23 becomes 24: a one-line name measuring 15 high is raised to
                // 24, and a two-line name measuring 30 stays as it is.
                if (labelSize.Height < 23)
                {
                    LabelNaziv.Size = new System.Drawing.Size(LabelNaziv.Size.Width, 24);
                }

                #endregion
            }
        }

        public string EnrichedNaziv
        {
            get { return _enrichedNaziv; }
            set
            {
                _enrichedNaziv = value;
                if (_enrichedNaziv == null)
                {
                    _enrichedNaziv = "";
                }
                _enrichedNaziv = enrichAndRemoveHtmlTags(Naziv);
            }
        }

        public Control KontrolaZaVrijednost
        {
            get { return _kontrolaZaVrijednost; }
            set { _kontrolaZaVrijednost = value; }
        }

        public AbstractSvojstvo Svojstvo
        {
            get { return _svojstvo; }
            set { _svojstvo = value; }
        }

        /// <summary>
        /// Setting Text goes through Naziv, so it relabels and resizes the label and needs
        /// LabelNaziv to be set.
        /// </summary>
        public override string Text
        {
            get { return Naziv; }
            set { Naziv = value; }
        }

        public ToolTip ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; }
        }

        public Button ButtonDodatno
        {
            get { return _button_dodatno; }
            set { _button_dodatno = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Dodaje velicinu gumbu ButtonDodatno
        /// </summary>
        public virtual void StvoriGumbDodatno()
        {
            // Smanji prvotni controll obavezno
            KontrolaZaVrijednost.MinimumSize = new System.Drawing.Size(120, 0);

            // Stvori novi gumb sa manjom velicinom
            ButtonDodatno = new Button();
            // Fixing Size, MinimumSize and MaximumSize at 26×20 stops layout from resizing the
            // button.
            ButtonDodatno.Size = new System.Drawing.Size(26, 20);
            ButtonDodatno.MinimumSize = new System.Drawing.Size(26, 20);
            ButtonDodatno.MaximumSize = new System.Drawing.Size(26, 20);
            ButtonDodatno.Visible = true;
            ButtonDodatno.TabStop = false;
            this.Controls.Add(ButtonDodatno);
            // The row grows by 30, the 26-pixel button plus a 4-pixel gap; a 300-wide row becomes
            // 330 with the button at x = 304, flush right.
            this.Size = new System.Drawing.Size(this.Width + 30, this.Height);
            ButtonDodatno.Location = new System.Drawing.Point(this.Width - 26, 0);
        }

        /// <summary>
        /// Stavlja kontrolu u readonly ili ovisno o atributima svojstva, ali dodaje i default tooltip!
        /// </summary>
        public virtual void ProvjeriReadOnly()
        {
            // The base only sets tooltips; overrides add the read-only handling.
            SetUpTooltip();
        }

        /// <summary>
        /// Postavlja tooltip na kontrolu tj. mouse hover preko iste
        /// </summary>
        protected void SetUpTooltip()
        {
            // Clearing first keeps repeated calls, such as after a read-only change, from stacking
            // old tooltips.
            ToolTip.RemoveAll();

            // Dodaje opis poljima za koje je potrebno
            // obavezno dodat control na kojem će se pojavit
            ToolTip.SetToolTip(this, Svojstvo.Atributi.DescriptionAttribute);
            ToolTip.SetToolTip(LabelNaziv, Svojstvo.Atributi.DescriptionAttribute);
            // ReadOnly is a nullable flag; null counts as editable. A read-only value control gets
            // no tooltip of its own.
            if (Svojstvo.Atributi.ReadOnly == false || Svojstvo.Atributi.ReadOnly == null)
            {
                ToolTip.SetToolTip(KontrolaZaVrijednost, Svojstvo.Atributi.DescriptionAttribute);
            }
        }

        public virtual void SubscribeEvents()
        {
            // All three routes lead to changeHelp, so the help text follows whichever row the user
            // touches.
            this.MouseClick += new MouseEventHandler(KontrolaZaVrijednost_MouseClick);
            LabelNaziv.MouseClick += new MouseEventHandler(KontrolaZaVrijednost_MouseClick);
            KontrolaZaVrijednost.Enter += new EventHandler(KontrolaZaVrijednost_Enter);          
        }

        public virtual void UnSubscribeEvents()
        {
            // Removing with new delegate instances works because delegates compare equal by target
            // and method.
            this.MouseClick -= new MouseEventHandler(KontrolaZaVrijednost_MouseClick);
            LabelNaziv.MouseClick -= new MouseEventHandler(KontrolaZaVrijednost_MouseClick);
            KontrolaZaVrijednost.Enter -= new EventHandler(KontrolaZaVrijednost_Enter);     
        }

        public void changeHelp()
        {
            string naziv = Svojstvo.getName(false);
            string opis = Svojstvo.getDescription(false);

            string[] arr = new[] { naziv, opis };

            // The array holds the name first, then the description.
            BasicLibrary.Events.OnHelp_ChangedString(arr, null);
        }
        /// <summary>
        /// Only these four tags are removed after enrichment; for example
        /// "m&lt;sup&gt;2&lt;/sup&gt;" becomes "m2".
        /// </summary>
        public static string enrichAndRemoveHtmlTags(string text)
        {
            text = ControlTextEnricher.Instance.EnrichText(text);
            text = text.Replace("<sup>", string.Empty);
            text = text.Replace("</sup>", string.Empty);

            text = text.Replace("<sub>", string.Empty);
            text = text.Replace("</sub>", string.Empty);

            return text;
        }

        #endregion

        #region EventHandlers

        private void ucApstractKontrola_Load(object sender, EventArgs e)
        {
            // The label and value control are added at Load, so whatever was assigned to them
            // before the control loads is what gets placed.
            this.Controls.Add(LabelNaziv);
            this.Controls.Add(KontrolaZaVrijednost);
        }

        protected void Button_dodatno_Tag(object sender, EventArgs e)
        {
            // The event carries the parent object and the tag attribute, so the listener can tell
            // which item was asked for.
            var eventArgs = new PropertyGridUITypeEditorArgs(Svojstvo.ParentObject, Svojstvo.Atributi.TagAttribute);
            BasicLibrary.Events.OnPropertyGrid_ItemSelected(eventArgs, null);
        }

        protected void Atributi_Browsable_Changed(object sender, EventArgs e)
        {
            // Only an explicit false hides the row; true or null shows it.
            if (Svojstvo.Atributi.Browsable == false)
            {
                this.Visible = false;
            }
            else
            {
                this.Visible = true;
            }
        }

        private void KontrolaZaVrijednost_MouseClick(object sender, MouseEventArgs e)
        {
            changeHelp();
        }

        private void KontrolaZaVrijednost_Enter(object sender, EventArgs e)
        {
            changeHelp();
        }

        #endregion

    }
}
