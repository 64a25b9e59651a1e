using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Basics
{
    public abstract class InterfaceBasic : IUserInterfaceBasic
    {
        #region Constructors

        public InterfaceBasic()
        {
            // Every instance adds itself to the shared interface list before any subclass
            // constructor body runs, and nothing in this class ever removes it.
            SharedGlobals.Instance.InterfaceList.Add(this);
        }

        #endregion

        #region Fields

        #region Public

        public event SharedDelegates.PropertyObjectChangedHandler PropertyObjectChanged;

        public event SharedDelegates.HelpChangedHandler HelpChanged;

        #endregion

        #region Private

        #region Basic

        private object _properties;

        private string _Help;

        private List<Form> _childForms = new List<Form>();

        private bool _projectInterface = true;

        private bool _propertiesCategorizedAlphabetical = false;

        #endregion

        #region Delegates

        public event SharedDelegates.ActiveFormChangedHandler ActiveFormChanged;

        public event SharedDelegates.NewFormShowedHandler NewFormShowed;

        public event SharedDelegates.NewFormClosedHandler NewFormClosed;

        public event EventHandler Closing;

        #endregion

        #endregion

        #endregion

        #region Properties

        public FormGroupManager FormGroup { get; set; }

        public List<Form> ChildForms
        {
            get { return _childForms; }
            set { _childForms = value; }
        }

        public object Properties
        {
            get { return _properties; }
            set
            {
                // The event is raised on every assignment, even when the same object is assigned
                // again.
                _properties = value;
                OnPropertiesChanged();
            }
        }

        public string Help
        {
            get { return _Help; }
            set
            {
                _Help = value;
                OnHelpChanged();
            }
        }

        public bool ProjectInterface
        {
            get { return _projectInterface; }
            protected set
            {
                if (_projectInterface != value)
                {
                    _projectInterface = value;
                }
            }
        }

        public bool PropertiesCategorizedAlphabetical
        {
            get { return _propertiesCategorizedAlphabetical; }
            protected set
            {
                if (_propertiesCategorizedAlphabetical != value)
                {
                    _propertiesCategorizedAlphabetical = value;
                }
            }
        }

        public List<string> CategoryAttributes { get; set; }

        #endregion

        #region Methods

        public abstract void DisposeSingleton();

        #region Delegat Raise metode

        /// <summary>
        /// Invokanje Delegat eventa za promjene prozora ustvari raise event
        /// </summary>
        public void OnHelpChanged()
        {
            if (HelpChanged != null)
            {
                // Handlers receive null event arguments and must not dereference them.
                HelpChanged(this, null);
            }
        }

        /// <summary>
        /// Invokanje Delegat eventa za promjene prozora ustvari raise event
        /// </summary>
        public void OnPropertiesChanged()
        {
            if (PropertyObjectChanged != null)
            {
                PropertyObjectChanged(this, null);
            }
        }

        /// <summary>
        /// Invokanje Delegat eventa za promjene prozora ustvari raise event
        /// </summary>
        public void OnActiveFormChangedNext(Form form)
        {
            // FormGroup must be set before this is called, or it throws. The next form, not this
            // module, is passed as the event sender.
            form = FormGroup.Next(form);
            if (ActiveFormChanged != null)
            {
                ActiveFormChanged(form, null);
            }
        }

        /// <summary>
        /// Invokanje Delegat eventa za promjene prozora ustvari raise event
        /// </summary>
        public void OnActiveFormChangedPrevious(Form form)
        {
            // FormGroup must be set before this is called. The previous form, not this module, is
            // passed as the event sender.
            form = FormGroup.Previous(form);
            if (ActiveFormChanged != null)
            {
                ActiveFormChanged(form, null);
            }
        }
        /// <summary>
        /// Invokanje Delegat eventa za promjene prozora ustvari raise event
        /// </summary>
        public void OnActiveFormChangedFinished(Form form)
        {
            if (ActiveFormChanged != null)
            {
                // The form argument is ignored, and a null sender tells handlers that moving
                // between windows has finished.
                ActiveFormChanged(null, null);
            }
        }

        /// <summary>
        /// Invokanje Delegat eventa za promjene prozora ustvari raise event
        /// Metoda prikazuje aktivni prozor i postavlja se trenutna forma na formu koja se prikazuje.
        /// </summary>
        /// <param name="form">Forma koju korisnik zeli prikazati/form which user wants to show</param>
        public void OnNewFormShowed(Form form)
        {
            // By default the form is shown as well as made current.
            OnNewFormShowed(form, true);
        }

        /// <summary>
        /// Metoda prikazuje aktivni prozor i postavlja se trenutna forma na formu koja se prikazuje.
        /// </summary>
        /// <param name="form">Forma koju korisnik zeli prikazati/form which user wants to show</param>
        /// <param name="showForm">Da li forma treba biti prikazana ili samo treba postaviti state</param>
        public void OnNewFormShowed(Form form, bool showForm)
        {
            // The event is raised only when a handler is attached and the form passes the
            // visibility attribute check for the project type. Otherwise the form is silently not
            // shown.
            if (NewFormShowed != null && Logika.GetVisibleAttributeValue(form, SharedGlobals.Instance.VrstaProjektaVisibleAttribute))
            {
                NewFormShowedHandlerEventArgs e = new NewFormShowedHandlerEventArgs();
                e.frmFormToShow = form;
                e.showForm = showForm;
                // The sender is null, so handlers must read the form from the event arguments.
                NewFormShowed(null, e);
            }
        }

        /// <summary>
        /// Invokanje Delegat eventa za promjene prozora ustvari raise event
        /// </summary>
        /// <param name="form">Form that user closed</param>
        public void OnNewFormClosed(Form form)
        {
            if (NewFormClosed != null)
            {
                NewFormClosedHandlerEventArgs e = new NewFormClosedHandlerEventArgs();
                e.frmFormToClose = form;
                NewFormClosed(null, e);
            }
        }

        /// <summary>
        /// Invokanje Delegat eventa za promjene prozora ustvari raise event
        /// </summary>
        public void OnClosing()
        {
            if (Closing != null)
            {
                Closing(this, null);
            }
        }


        #endregion

        #region Events Handler

        /// <summary>
        /// Event handler za promjene na property gridu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void PropertyGrid_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {

        }

        #endregion

        #region Generic Methods

        public static object GetParentObject<T>(GridItem gridItem)
        {
            object parentObject = null;
            // This climbs from the item's parent upward, and the item itself is never tested. For
            // item, then parent (not T), then grandparent (T), the grandparent's value is
            // returned. Without such an ancestor it returns null.
            while (gridItem.Parent != null && !(gridItem.Parent.Value is T))
            {
                gridItem = gridItem.Parent;
            }
            if (gridItem.Parent != null)
            {
                parentObject = gridItem.Parent.Value;
            }
            return parentObject;
        }

        #endregion

        #endregion
    }

}
