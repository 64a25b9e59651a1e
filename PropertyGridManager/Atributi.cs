/*
 * Holds one property's display and data settings as nullable flags and strings, where null means
 * the setting was never given. Most members are plain get/set pairs with no checks. ReadOnly and
 * Browsable are the exceptions: they compare the new value with the old one and raise
 * ReadOnly_Changed or Browsable_Changed. No event is raised while the old value is still null, so
 * the first assignment acts as initialization and subscribers hear only about later changes.
 */
using System;
using System.ComponentModel;
using Basics;

namespace PropertyGridManager
{
    public class Atributi
    {
        #region 4: Bindings

        /// <summary>
        /// Tri-state flags: null is unset, and for _readOnly and _browsable a null old value also
        /// means no change event is raised when it is replaced.
        /// </summary>
        private bool? _readOnly;
        private bool? _browsable;
        private bool? _hidable;
        private bool? _dataBaseAttribute;
        private bool? _energetskiCertifikatVisible;
        private bool? _glavniProjektVisible;
        private bool? _idejniProjektVisible;
        
        #endregion

        #region 5: Attribute Atributi

        private bool? _stambeneNestambeneVisible;
        private bool? _slobodnoStojeceVisible;

        private bool? _orderingAttribute;
        private bool? _validAttribute;
        private bool? _visibleAttribute;

        private string _descriptionAttribute;
        private string _categoryAttribute;
        private string _displayName;
        private string _tagAttribute;
        private string _infoAttribute;
        private string _requiredAttribute;

        private Object _defaultValue;
        private string _typeConverterName;
        private ForeignKeyAttribute _foreignKeyAttribute;
        #endregion
        #region 15: Custom Attributes
        private string _shortName;
        private string _longName;
        private string _shortDescription;
        private string _longDescription;
        #endregion

        #region 4: Bindings
        
        #region 8: ReadOnly & Browsable & Hidable
        /// <summary>
        /// Notifies only on a real change from a non-null value: null→true is silent, true→false
        /// fires, false→null also fires, and true→true does nothing at all.
        /// </summary>
        public bool? ReadOnly
        {
            get { return _readOnly; }
            set
            {
               
                if (_readOnly != value)
                {
                    // The old value is kept because the field is overwritten before the check that
                    // decides whether to notify.
                    bool? tempVrij = _readOnly;
                    _readOnly = value;
                  if(tempVrij.HasValue)
                    OnReadOnly_Changed(value, EventArgs.Empty);

                }
            }
        }
        /// <summary>
        /// Same rule as ReadOnly, raising Browsable_Changed instead; assigning the value it already
        /// has never fires.
        /// </summary>
        public bool? Browsable
        {
            get { return _browsable; }
            set
            {
                if (_browsable != value)
                {
                    bool? tempVrij = _browsable;
                    _browsable = value;
                    if (tempVrij.HasValue)
                        OnBrowsable_Changed(value, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Unlike ReadOnly and Browsable, changing this raises no event.
        /// </summary>
        public bool? Hidable {

            get { return _hidable; }
            set {
                _hidable = value;
            }
        
        }
        #endregion
        
        #region 30: -> This section is for special custom attributes, which are usedly created, but can have default properties e.g.: EnergetskiCertifikat, GlavniProjekt, SlobodnoStojece...
        /// <summary>
        /// This flag and the visibility flags below are plain stores with no notification; null is
        /// stored as is, so readers must handle an unset flag.
        /// </summary>
        public bool? DataBaseAttribute {
            get { return _dataBaseAttribute; }
            set
            {
                _dataBaseAttribute = value;
            }
        }
        public bool? EnergetskiCertifikatVisible
        {
            get { return _energetskiCertifikatVisible; }
            set
            {
                _energetskiCertifikatVisible = value;
            }
        }
        public bool? GlavniProjektVisible
        {
            get { return _glavniProjektVisible; }
            set
            {
                _glavniProjektVisible = value;
            }
        }
        public bool? IdejniProjektVisible
        {
            get { return _idejniProjektVisible; }
            set
            {
                _idejniProjektVisible = value;
            }
        }
        public bool? StambeneNestambeneVisible
        {
            get { return _stambeneNestambeneVisible; }
            set
            {
                _stambeneNestambeneVisible = value;
            }
        }
        public bool? SlobodnoStojeceVisible
        {
            get { return _slobodnoStojeceVisible; }
            set
            {
                _slobodnoStojeceVisible = value;
            }
        }
        #endregion
        
        #endregion
        
        #region 5: Attribute Atributi

        /// <summary>
        /// Plain nullable flag with no validation or event; null stays null.
        /// </summary>
        public bool? OrderingAttribute
        {
            get { return _orderingAttribute; }
            set { _orderingAttribute = value; }
        }
        public bool? ValidAttribute
        {
            get { return _validAttribute; }
            set { _validAttribute = value; }
        }
        public bool? VisibleAttribute
        {
            get { return _visibleAttribute; }
            set { _visibleAttribute = value; }
        }


        /// <summary>
        /// The string settings below accept null or empty text unchanged.
        /// </summary>
        public string DescriptionAttribute
        {
            get { return _descriptionAttribute; }
            set { _descriptionAttribute = value; }
        }
        public string CategoryAttribute
        {
            get { return _categoryAttribute; }
            set { _categoryAttribute = value; }
        }
        /// <summary>
        /// Stores _displayName; callers refer to it by the name DispayName.
        /// </summary>
        public string DispayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }
        public string TagAttribute
        {
            get { return _tagAttribute; }
            set { _tagAttribute = value; }
        }
        public string InfoAttribute
        {
            get { return _infoAttribute; }
            set { _infoAttribute = value; }
        }
        public string RequiredAttribute
        {
            get { return _requiredAttribute; }
            set { _requiredAttribute = value; }
        }


        /// <summary>
        /// Any object may be stored, including null; no type check against the described property
        /// is made here.
        /// </summary>
        public Object DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value;}
        }
        /// <summary>
        /// Holds a converter name only as text; nothing here resolves or checks it.
        /// </summary>
        public string TypeConverterName
        {
            get { return _typeConverterName; }
            set { _typeConverterName = value; }
        }
        public ForeignKeyAttribute ForeignKeyAttribute {
            get { return _foreignKeyAttribute; }
            set { _foreignKeyAttribute = value; }
        }

        #endregion
        
        #region 15: Custom Attributes
        /// <summary>
        /// Plain text fields with no event and no validation.
        /// </summary>
        public string ShortName {
            get { return _shortName; }
            set { _shortName = value; }
        }
        public string LongName {
            get { return _longName; }
            set { _longName = value; }
        }
        public string ShortDescription {
            get { return _shortDescription; }
            set { _shortDescription = value; }
        }
        public string LongDescription {
            get { return _longDescription; }
            set { _longDescription = value; }
        }
        #endregion

        #region 10: Events
        #region 8: ReadOnly_Changed Event
        public event System.EventHandler ReadOnly_Changed;
        /// <summary>
        /// The sender argument is not used: handlers always receive this instance and
        /// EventArgs.Empty from the setter. Nothing happens when no handler is attached.
        /// </summary>
        protected void OnReadOnly_Changed(object sender, EventArgs e)
        {
            if (ReadOnly_Changed != null)
            {
                ReadOnly_Changed(this, e);
            }
        }
        #endregion
        #region 8: Browsable_Changed Event
        public event System.EventHandler Browsable_Changed;
        /// <summary>
        /// Same pattern as OnReadOnly_Changed: handlers get this instance as sender, and nothing
        /// runs when none is attached.
        /// </summary>
        protected void OnBrowsable_Changed(object sender, EventArgs e)
        {
            if (Browsable_Changed != null)
            {
                Browsable_Changed(this, e);
            }
        }
        #endregion
        #endregion


    }
}
