/*
 * Holds the state of one property grid row: the reflected property, its current and offered
 * values, its parent object and an Atributi bag filled from the property's custom attributes.
 * DodajAtributeSvojstvu is the entry point; it copies naming, description, visibility and other
 * attributes into Atributi and then calls ProvjeriReadOnlyBrowsable, which resolves ReadOnly and
 * Browsable through TypeDescriptor and fills PonudjeneVrijednosti from a declared TypeConverter.
 * PropertyInfo must be set, and Naziv must equal the property name, before those calls. Setting
 * Naziv, Vrijednost or PonudjeneVrijednosti raises a change event, and getName and getDescription
 * pick display text from Atributi by a fixed fallback order.
 */
using System;
using System.Drawing.Design;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel.Design;
using Basics;

namespace PropertyGridManager.Svojstva
{
    /// <summary>
    /// Base for a single grid row bound to one reflected property. The subclasses only fix the row
    /// type.
    /// </summary>
    public abstract class AbstractSvojstvo
    {
        #region 8: Default varijable
        private Type _tipObjekta;

        private string _naziv;

        protected Control _kontrolaZaPrikaz;

        private PropertyInfo _propertyInfo;

        /// <summary>
        /// Backing store for Vrijednost; its setter compares against this by reference before
        /// raising Vrijednost_Changed.
        /// </summary>
        private object _vrijednost;

        private object _prikazanaVrijednost;

        private object _parentObject;

        /// <summary>
        /// Filled by ProvjeriReadOnlyBrowsable from a TypeConverter's standard values; stays null
        /// when the property declares no converter.
        /// </summary>
        private TypeConverter.StandardValuesCollection _ponudjeneVrijednosti;

        private string _uiTypEditorName;

        /// <summary>
        /// Stays null until Atributi is first read, which creates it.
        /// </summary>
        private Atributi _atributi;

        private bool _isInCategory;
        #endregion

        #region 3: Konstruktori

        /// <summary>
        /// Leaves Naziv null, so the first later assignment to Naziv raises no DisplayName_Changed.
        /// </summary>
        public AbstractSvojstvo() {
        
        }
        public AbstractSvojstvo(string naziv) {
            // Goes through the Naziv setter, but since _naziv is still null here no event is
            // raised.
            this.Naziv = naziv;
        }
       
        #endregion

        #region 8: Properties

        public string Naziv
        {
            get { return _naziv; }
            set
            {
                // The old name is kept so the event can be suppressed when it was null, while the
                // field is already updated before handlers run.
                string stariNaziv=_naziv;
                // As in Atributi, the first assignment from null raises no DisplayName_Changed.
                if (_naziv != value)
                {
                    _naziv = value;
                    if(stariNaziv!=null)
                        OnDisplayName_Changed(value, EventArgs.Empty);
                }
            }
        }
        public Type TipObjekta
        {
            get { return _tipObjekta; }
            set { _tipObjekta = value; }
        }
        public object Vrijednost
        {
            get { return _vrijednost; }
            set
            {
                // This is reference inequality on object, so boxed value types with equal values
                // still count as a change and raise the event.
                if (value != _vrijednost)
                {
                    _vrijednost = value;
                    // Raised after the field is written, so handlers reading Vrijednost see the
                    // new value.
                    OnVrijednost_Changed(EventArgs.Empty);
                }
            }
        }
        public object ParentObject
        {
            get { return _parentObject; }
            set { _parentObject = value; }
        }
        public TypeConverter.StandardValuesCollection PonudjeneVrijednosti
        {
            get { return _ponudjeneVrijednosti; }
            set
            {
                TypeConverter.StandardValuesCollection oldValues = _ponudjeneVrijednosti;
                // Sets are compared by count and then by the ToString of each item in order. The
                // first assignment from null never raises the event, but setting the list to null
                // does.
                if (_ponudjeneVrijednosti != value)
                {
                    _ponudjeneVrijednosti = value;
                    if (oldValues != null)
                    {
                        if (_ponudjeneVrijednosti == null || oldValues.Count != _ponudjeneVrijednosti.Count)
                        {
                            OnPonudjeneVrijednosti_Changed(this, EventArgs.Empty);
                        }
                        else
                        {
                            // Reached only when both lists have the same count; for example old
                            // {1, 2} and new {"1", "2"} print the same and raise nothing.
                            for (int i = 0; i < _ponudjeneVrijednosti.Count; i++)
                            {
                                if (oldValues[i].ToString() != _ponudjeneVrijednosti[i].ToString())
                                {
                                    OnPonudjeneVrijednosti_Changed(this, EventArgs.Empty);
                                    // Stops at the first difference, so one assignment raises the
                                    // event at most once.
                                    break;
                                }
                            }
                        }
                    }

                }
            }
        }

        #region 3: Reflection
        /// <summary>
        /// Read without a null check by ProvjeriReadOnlyBrowsable, DodajAtributeSvojstvu and
        /// provjeriSetMetodu.
        /// </summary>
        public PropertyInfo PropertyInfo
        {
            get { return _propertyInfo; }
            set { _propertyInfo = value; }
        }
        /// <summary>
        /// Optional; when set, its ReadOnly value wins in ProvjeriReadOnlyBrowsable, and
        /// ProvjeriDisplayName copies its DisplayName into Naziv for collection rows.
        /// </summary>
        public PropertyDescriptor PropertyDescriptor { get; set; }
        #endregion

        #region 5: Atributi
        public Atributi Atributi
        {
            get {
                // Created lazily, so this never returns null unless null was assigned explicitly.
                if (_atributi == null)
                {
                    _atributi = new Atributi();
                }
                return _atributi;
                }
            set { _atributi = value; }
        }
        

        #endregion
        
        #region 4: Bindings

        /// <summary>
        /// Holds only the editor's type name string, taken from EditorAttribute in
        /// DodajAtributeSvojstvu; no editor is created here.
        /// </summary>
        public string UiTypeEditorName
        {
            get { return _uiTypEditorName; }
            set { _uiTypEditorName = value; }
        }
        /// <summary>
        /// Plain flag; nothing in this class reads it.
        /// </summary>
        public bool IsInCategory {
            get { return _isInCategory; }
            set { _isInCategory = value; }
        }
        #endregion

        #endregion

        #region 4: Metode za dohvacanje vrijednosti
        public void ProvjeriReadOnlyBrowsable(object objectToAnalyze)
        {
            // Category nodes have no PropertyInfo, so they are skipped. Every other row must have
            // PropertyInfo set, and Naziv must match the property name for the descriptor lookups.
            if (!(this is KolekcijaSvojstava) || !((KolekcijaSvojstava)this).IsCategory)
            {
                // Passing true includes attributes inherited from overridden base properties.
                object[] atributi = this.PropertyInfo.GetCustomAttributes(true);

                bool readOnlyImplemented = false;
                bool browsableImplemented = false;
                bool typeConverterImplemented = false;

                for (int i = 0; i < atributi.Length; i++)
                {
                    object currentAtribut = atributi[i];

                    // Exact type match, so an attribute class derived from ReadOnlyAttribute is
                    // not recognised by this branch.
                    if (currentAtribut.GetType() == typeof(ReadOnlyAttribute))
                    {
                        // The value is read through TypeDescriptor rather than the raw attribute,
                        // so descriptor-level attribute providers are honoured.
                        PropertyDescriptor propertyDescriptorReadOnly = TypeDescriptor.GetProperties(objectToAnalyze.GetType())[Naziv];
                        ReadOnlyAttribute readOnlyAttribute = (ReadOnlyAttribute)propertyDescriptorReadOnly.Attributes[typeof(ReadOnlyAttribute)];
                        // Overwrites whatever ReadOnly held before, so the descriptor's value
                        // decides unless the setter check or the PropertyDescriptor override below
                        // changes it.
                        this.Atributi.ReadOnly = readOnlyAttribute.IsReadOnly;
                        // A property declared ReadOnly(false) with no public setter is still
                        // forced to read-only.
                        if (this.Atributi.ReadOnly == false)
                        {
                            provjeriSetMetodu();
                        }
                        readOnlyImplemented = true;
                    }

                    if (currentAtribut.GetType() == typeof(BrowsableAttribute))
                    {
                        PropertyDescriptor propertyDescriptorBrowsable = TypeDescriptor.GetProperties(objectToAnalyze.GetType())[Naziv];
                        BrowsableAttribute browsableAttribute = (BrowsableAttribute)propertyDescriptorBrowsable.Attributes[typeof(BrowsableAttribute)];
                        // Copied as is; the row's visibility on Browsable false is left to
                        // whatever code reads Atributi.
                        this.Atributi.Browsable = browsableAttribute.Browsable;
                        browsableImplemented = true;
                    }

                    if (currentAtribut.GetType() == typeof(TypeConverterAttribute))
                    {
                        this.Atributi.TypeConverterName=((TypeConverterAttribute)currentAtribut).ConverterTypeName;
                        // ConverterTypeName must resolve through Type.GetType, which needs an
                        // assembly-qualified name for types outside the calling assembly or
                        // mscorlib.
                        TypeConverter converter = (TypeConverter)Activator.CreateInstance(Type.GetType(this.Atributi.TypeConverterName));
                        // The context carries the analysed object as Instance, so the converter's
                        // GetStandardValues can offer values that depend on that object.
                        TypeDescriptionContext context = new TypeDescriptionContext();
                        context.Instance= objectToAnalyze;
                        // Assigned through the property, so PonudjeneVrijednosti_Changed fires
                        // when a previous, different list is replaced.
                        this.PonudjeneVrijednosti = converter.GetStandardValues(context);
                        typeConverterImplemented = true;

                    }
                    // Stops early only when all three attributes were seen. Otherwise every
                    // attribute is scanned.
                    if (readOnlyImplemented && browsableImplemented && typeConverterImplemented)
                    {
                        break;
                    }
                }
                // When a PropertyDescriptor is set, its ReadOnly value overrides everything above,
                // including the setter check. Descriptors always include a ReadOnlyAttribute,
                // defaulting to false.
                if (this.PropertyDescriptor != null)
                {
                    ReadOnlyAttribute readOnly = (ReadOnlyAttribute)this.PropertyDescriptor.Attributes[typeof(ReadOnlyAttribute)];
                    this.Atributi.ReadOnly = readOnly.IsReadOnly;
                }
            }
        }

      
        /// <summary>
        /// Reads the property's attributes into Atributi, then its ReadOnly and Browsable state.
        /// Returns false, so the row is left out, when the property carries the visibility
        /// attribute of the current project type or building type (SharedGlobals) with Visible
        /// false.
        /// </summary>
        public bool DodajAtributeSvojstvu(object objectToAnalyze)
        {
            // Starts true; only a Visible false attribute of the exact types named in
            // SharedGlobals clears it, and nothing sets it back.
            bool prikazati = true;
            // Each attribute fills at most one field, since the first matching branch wins; if a
            // kind appears twice, the later one in the array overwrites the earlier.
            foreach (object atribut in this.PropertyInfo.GetCustomAttributes(true))
            {
                // The is checks also match derived attribute classes, so branch order decides
                // which field a derived attribute lands in.
                if (atribut is DescriptionAttribute) this.Atributi.DescriptionAttribute = ((DescriptionAttribute)atribut).Description;
                else if (atribut is CategoryAttribute) this.Atributi.CategoryAttribute = ((CategoryAttribute)atribut).Category;
                else if (atribut is DisplayNameAttribute) this.Atributi.DispayName = ((DisplayNameAttribute)atribut).DisplayName;
                else if (atribut is DefaultValueAttribute) this.Atributi.DefaultValue = ((DefaultValueAttribute)atribut).Value;
                else if (atribut is TagAttribute) this.Atributi.TagAttribute = ((TagAttribute)atribut).TagValue;
                else if (atribut is InfoAttribute) this.Atributi.InfoAttribute = ((InfoAttribute)atribut).Info;
                else if (atribut is RequiredAttribute) this.Atributi.RequiredAttribute = ((RequiredAttribute)atribut).ErrorMessage;
                else if (atribut is ForeignKeyAttribute) this.Atributi.ForeignKeyAttribute = (ForeignKeyAttribute)atribut;
                else if (atribut is DataBaseAttribute) this.Atributi.DataBaseAttribute = ((DataBaseAttribute)atribut).DataBase;
                else if (atribut is OrderingAttribute) this.Atributi.OrderingAttribute = ((OrderingAttribute)atribut).Ordering;
                else if (atribut is ValidAttribute) this.Atributi.ValidAttribute = ((ValidAttribute)atribut).Valid;
                else if (atribut is HidableAttribute) this.Atributi.Hidable = ((HidableAttribute)atribut).Hidable;
                else if (atribut is ShortName) this.Atributi.ShortName = ((ShortName)atribut).Name;
                else if (atribut is LongName) this.Atributi.LongName = ((LongName)atribut).Name;
                else if (atribut is ShortDescription) this.Atributi.ShortDescription = ((ShortDescription)atribut).Description;
                else if (atribut is LongDescription) this.Atributi.LongDescription = ((LongDescription)atribut).Description;
                else if (atribut is EditorAttribute) this.UiTypeEditorName = ((EditorAttribute)atribut).EditorTypeName;
                else if (atribut is VisibleAttribute)
                {
                    // The specific subclasses are tested first; any other VisibleAttribute ends in
                    // the general VisibleAttribute field.
                    bool visible = ((VisibleAttribute)atribut).Visible;
                    if (atribut is EnergetskiCertifikatVisibleAttribute) this.Atributi.EnergetskiCertifikatVisible = visible;
                    else if (atribut is GlavniProjektVisibleAttribute) this.Atributi.GlavniProjektVisible = visible;
                    else if (atribut is IdejniProjektVisibleAttribute) this.Atributi.IdejniProjektVisible = visible;
                    else if (atribut is StambeneNestambeneVisibleAttribute) this.Atributi.StambeneNestambeneVisible = visible;
                    else if (atribut is SlobodnostojeceVisibleAttribute) this.Atributi.SlobodnoStojeceVisible = visible;
                    else this.Atributi.VisibleAttribute = visible;

                    // Compares exact runtime types; for example a GlavniProjektVisibleAttribute
                    // with Visible false hides the row only while SharedGlobals reports that type
                    // as the current project visibility attribute.
                    if (!visible && (atribut.GetType() == SharedGlobals.Instance.VrstaProjektaVisibleAttribute || atribut.GetType() == SharedGlobals.Instance.VrstaObjektaVisibleAttribute))
                    {
                        prikazati = false;
                    }
                }
            }
            // Runs even when prikazati is false, so hidden rows still get ReadOnly, Browsable and
            // offered values filled.
            ProvjeriReadOnlyBrowsable(objectToAnalyze);
            return prikazati;
        }

        private void provjeriSetMetodu() {
            // GetSetMethod without arguments returns only a public setter, so a private or
            // internal setter counts as none.
            MethodInfo infoSetMethod = this.PropertyInfo.GetSetMethod();
            // Only ever raises ReadOnly to true; a public setter leaves the earlier value
            // untouched.
            if (infoSetMethod == null) {
                this.Atributi.ReadOnly = true;
            }
        }
       
        public void ProvjeriDisplayName(object objectToAnalyze)
        {
            // Does nothing unless the analysed object is a Collection and this row is a
            // KolekcijaSvojstava with a PropertyDescriptor.
            if (objectToAnalyze is Collection) {
                if (this is KolekcijaSvojstava)
                {
                    if ((this as KolekcijaSvojstava).PropertyDescriptor != null)
                    {
                        // Renaming through Naziv raises DisplayName_Changed when a different,
                        // non-null name was already set.
                        this.Naziv = (this as KolekcijaSvojstava).PropertyDescriptor.DisplayName;
                    }
                }
            }
        }

        /// <summary>
        /// Fallback order is LongName (unless shortOnly is set), then ShortName, then DispayName,
        /// then Naziv. Null and empty strings are skipped, and the result is "" if all are empty.
        /// </summary>
        public string getName(bool shortOnly = false)
        {
            // Example: LongName "", ShortName "Len" gives "Len"; with shortOnly true, LongName
            // "Length", ShortName null and DispayName "L", the result is "L".
            string FinalResult ="";
            if (this.Atributi.LongName != null && this.Atributi.LongName !="" && !shortOnly)
            {
                FinalResult = this.Atributi.LongName;
            }
            else if (this.Atributi.ShortName != null && this.Atributi.ShortName != "")
            {
                FinalResult = this.Atributi.ShortName;
            }
            else if (this.Atributi.DispayName != null && this.Atributi.DispayName != "")
            {
                FinalResult = this.Atributi.DispayName;
            }
            else if (Naziv != null && Naziv != "")
            {
                FinalResult = Naziv;
            }
            return FinalResult;
        }

        /// <summary>
        /// Same fallback as getName, ending with DescriptionAttribute. There is no fallback to
        /// Naziv.
        /// </summary>
        public string getDescription(bool shortOnly = false)
        {
            // Example: with shortOnly true, LongDescription "Full text" and ShortDescription
            // "Brief", the result is "Brief".
            string FinalResult = "";
            if (this.Atributi.LongDescription != null && this.Atributi.LongDescription != "" && !shortOnly)
            {
                FinalResult = this.Atributi.LongDescription;
            }
            else if (this.Atributi.ShortDescription != null && this.Atributi.ShortDescription != "")
            {
                FinalResult = this.Atributi.ShortDescription;
            }
            else if (this.Atributi.DescriptionAttribute != null && this.Atributi.DescriptionAttribute != "")
            {
                FinalResult = this.Atributi.DescriptionAttribute;
            }
            return FinalResult;
        }


        #endregion

        #region 10: Eventovi za Vrijednost
       
        #region 900: Geneticki eventovi
        #region 8: Vrijednost_Changed Event

        /// <summary>
        /// Raised only by the Vrijednost setter, with this row as sender.
        /// </summary>
        public event System.EventHandler Vrijednost_Changed;
        protected void OnVrijednost_Changed(EventArgs e)
        {
            if (Vrijednost_Changed != null)
            {
                Vrijednost_Changed(this, e);
            }
        }

        public event System.EventHandler PonudjeneVrijednosti_Changed;
        /// <summary>
        /// The sender parameter is ignored; handlers always receive this row as sender.
        /// </summary>
        protected void OnPonudjeneVrijednosti_Changed(object sender, EventArgs e)
        {
            if (PonudjeneVrijednosti_Changed != null)
            {
                PonudjeneVrijednosti_Changed(this, e);
            }
        }
        #endregion
        #endregion
        #region 8: DisplayName_Changed Event

        public event System.EventHandler DisplayName_Changed;
        /// <summary>
        /// Callers pass the new name as sender, but the event is raised with this row, so handlers
        /// must read Naziv for the new name.
        /// </summary>
        protected void OnDisplayName_Changed(object sender, EventArgs e)
        {
            if (DisplayName_Changed != null)
            {
                DisplayName_Changed(this, e);
            }
        }
        #endregion


        #endregion
    }
}
