/*
 * Shows one DateTime property of a bound object as a label and a DateTimePicker, and writes the
 * picked value back to that object by reflection. The two-argument constructor does the wiring: it
 * sets the label text, the tooltip and the optional editor button, and SubscribeEvents adds the
 * model subscriptions. The Load handler then copies the current value into the picker and attaches
 * the picker's Leave, KeyDown and EnabledChanged handlers. Edits reach the object when the picker
 * loses focus, and Enter is turned into Tab so that it moves on and triggers that save. Model
 * events flow the other way, refreshing the shown value and the enabled state, and
 * HandleTabNavigation keeps the control in the tab order only while it is visible and enabled.
 */
using BasicLibrary;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PropertyGridManager.Svojstva;
using System.Drawing.Design;

namespace PropertyGridManager.Kontrole
{
    public partial class UcGridDateTime : UcGridAbstractKontrola
    {
        public UcGridDateTime()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the property; none of the label, tooltip or event wiring of the two-argument
        /// constructor is done.
        /// </summary>
        public UcGridDateTime(AbstractSvojstvo svojstvo) : this()
        {
            this.Svojstvo = svojstvo;

        }

        public UcGridDateTime(AbstractSvojstvo svojstvo, int tabIndex) : this()
        {
            this.Svojstvo = svojstvo;
            // Reading DateTimePodaci already falls back to the designer picker, so the tab index
            // can be set before KontrolaZaVrijednost is assigned below.
            this.DateTimePodaci.TabIndex = tabIndex;
            this.LabelNaziv = _labela;

            this.Naziv = Svojstvo.getName(true);
            this.KontrolaZaVrijednost = this.DateTimePodaci;
            this.SetUpTooltip();
            if (svojstvo.UiTypeEditorName != null && svojstvo.UiTypeEditorName != "")
            {
                StvoriGumbDodatno();
                this.ButtonDodatno.Click += Button_dodatno_Click;
            }
            this.SubscribeEvents();
        }

        public DateTimePicker DateTimePodaci
        {
            get
            {
                // Falls back to the designer picker when nothing was assigned; the cast throws
                // InvalidCastException if KontrolaZaVrijednost holds a control of another type.
                if (this.KontrolaZaVrijednost == null)
                {
                    this.KontrolaZaVrijednost = this._dateTimePicker;
                }
                return (DateTimePicker)this.KontrolaZaVrijednost;
            }

            set
            {
                this.KontrolaZaVrijednost = value;
            }
        }

        public DateTime DateTimeVrijednost
        {
            get
            {
                return this.DateTimePodaci.Value;
            }

            set
            {
                // The picker rejects values outside its range, so an unset (default) value is shown
                // as the nearest date it accepts.
                if (value < this.DateTimePodaci.MinDate)
                {
                    value = this.DateTimePodaci.MinDate;
                }
                else if (value > this.DateTimePodaci.MaxDate)
                {
                    value = this.DateTimePodaci.MaxDate;
                }
                this.DateTimePodaci.Value = value;
            }
        }

        private void SpremiPodatke()
        {
            // Writes straight to the bound object's property; Svojstvo.Vrijednost itself is not
            // updated here.
            Svojstvo.PropertyInfo.SetValue(Svojstvo.ParentObject, DateTimeVrijednost);
        }

        public override void ProvjeriReadOnly()
        {
            base.ProvjeriReadOnly();
            if (this.Svojstvo.Atributi.ReadOnly == true)
            {
                this.DateTimePodaci.TabStop = false;
                this.DateTimePodaci.Enabled = false;

            }
            else
            {
                this.DateTimePodaci.TabStop = true;
                this.DateTimePodaci.Enabled = true;
            }
        }

        public override void SubscribeEvents()
        {
            base.SubscribeEvents();
            this.Svojstvo.Vrijednost_Changed += Svojstvo_Vrijednost_Changed;
            this.Svojstvo.Atributi.ReadOnly_Changed += Atributi_ReadOnly_Changed;
            this.Svojstvo.Atributi.Browsable_Changed += Atributi_Browsable_Changed;
            this.VisibleChanged += this.DateTimePodaci_VisibleChanged;
        }

        public override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            // Removing a handler that Load never attached does nothing, so this also works on a
            // control that was never loaded.
            this.DateTimePodaci.Leave -= this.DateTimePodaci_Leave;
            this.DateTimePodaci.KeyDown -= this.DateTimePodaci_KeyDown;
            Svojstvo.Vrijednost_Changed -= Svojstvo_Vrijednost_Changed;
            this.Svojstvo.Atributi.ReadOnly_Changed -= Atributi_ReadOnly_Changed;
            this.Svojstvo.Atributi.Browsable_Changed -= Atributi_Browsable_Changed;
            this.VisibleChanged -= this.DateTimePodaci_VisibleChanged;
            this.DateTimePodaci.EnabledChanged -= DateTimePodaci_EnabledChanged;
        }

        private void HandleTabNavigation()
        {
            if (this.Visible && this.DateTimePodaci.Enabled)
            {
                this.TabStop = true;
                this.DateTimePodaci.TabStop = true;
            }
            else
            {
                this.TabStop = false;
                this.DateTimePodaci.TabStop = false;
            }
        }

        private void ucGridDateTime_Load(object sender, EventArgs e)
        {
            // Stays out of the tab order until an EnabledChanged or VisibleChanged event runs
            // HandleTabNavigation.
            this.DateTimePodaci.TabStop = false;
            // The unboxing cast throws if the bound value is null or not a DateTime; a default
            // DateTime falls below MinDate and the setter shows it as MinDate.
            this.DateTimeVrijednost = (DateTime)this.Svojstvo.Vrijednost;
            this.DateTimePodaci.Leave += new System.EventHandler(this.DateTimePodaci_Leave);
            this.DateTimePodaci.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DateTimePodaci_KeyDown);
            this.DateTimePodaci.EnabledChanged += this.DateTimePodaci_EnabledChanged;
        }

        private void DateTimePodaci_VisibleChanged(object sender, EventArgs e)
        {
            HandleTabNavigation();
        }

        private void DateTimePodaci_EnabledChanged(object sender, EventArgs e)
        {
            HandleTabNavigation();
        }

        private void DateTimePodaci_Leave(object sender, EventArgs e)
        {
            SpremiPodatke();
        }

        private void DateTimePodaci_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is swallowed and replaced by Tab, so focus moves to the next control and the
            // Leave handler saves the value.
            if (e.KeyData == Keys.Return)
            {
                e.SuppressKeyPress = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void Button_dodatno_Click(object sender, EventArgs e)
        {
            UITypeEditor uiEditor;
            // The editor type name must resolve through Type.GetType, so a type outside this
            // assembly and the core library needs an assembly-qualified name; an unresolved name
            // makes GetType return null and CreateInstance throw.
            uiEditor = (UITypeEditor)Activator.CreateInstance(Type.GetType(this.Svojstvo.UiTypeEditorName));
            var context = new TypeDescriptionContext();
            context.Instance = Svojstvo.ParentObject;
            uiEditor.EditValue(context, null, this.DateTimeVrijednost);
        }

        private void Svojstvo_Vrijednost_Changed(Object sender, EventArgs e)
        {
            this.DateTimeVrijednost = (DateTime)this.Svojstvo.Vrijednost;
        }

        private void Atributi_ReadOnly_Changed(Object sender, EventArgs e)
        {
            if (this.Svojstvo.Atributi.ReadOnly == true)
            {
                // Only Enabled changes here; the resulting EnabledChanged event reruns
                // HandleTabNavigation, which then updates TabStop.
                this.DateTimePodaci.Enabled = false;
            }
            else
            {
                this.DateTimePodaci.Enabled = true;
            }
        }
    }
}
