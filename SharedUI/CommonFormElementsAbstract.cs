/*
 * Base form for one page of a multi-step sequence, tying a UI object (ui), the hosting ChildForm
 * and a logic object (LogicForm) together. Set_BaseAndEvents stores these three and enables the
 * Previous/Next/Finish buttons from formIndex and formCount, and the button handlers pass
 * ChildForm back to ui. RefreshPropertyValues copies what a user typed or ticked into LogicForm by
 * reflection, using the control's Tag as the property name. SubscribeEvents hooks each control's
 * Enter (and grid SelectionChanged) to publish an info text through SharedEvents, and
 * UnSubscribeEvents removes the hooks; EventsSubscribed keeps either from running twice.
 * CurrentForm and LastForm are static, shared by every instance, and a change of CurrentForm
 * raises the static CurrentFormChanged.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using Basics;
using System.Data;

namespace SharedUI
{
    public abstract partial class CommonFormElementsAbstract : Form
    {
        /// <summary>
        /// Turns on optimized double buffering, then builds the three navigation buttons and hooks
        /// the form's Load and Click handlers.
        /// </summary>
        public CommonFormElementsAbstract()
            : base()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Position of this page and number of pages, read by SetCommonElements_Buttons; with the
        /// defaults 0 and 1 this is the only page, so only Finish gets enabled.
        /// </summary>
        protected int formIndex = 0;
        protected int formCount = 1;

        /// <summary>
        /// Created on first read of RefreshSemaphore; RefreshPropertyValues holds its flag false
        /// while writing into LogicForm and sets it true when done.
        /// </summary>
        private Semaphore refreshSemaphore;
        public Semaphore RefreshSemaphore
        {
            get
            {
                if (refreshSemaphore == null)
                {
                    refreshSemaphore = new Semaphore();
                }

                return refreshSemaphore;
            }
        }

        public InterfaceBasic ui
        {
            get;
            set;
        }

        /// <summary>
        /// Form handed back to ui by the Previous, Next and Finish handlers.
        /// </summary>
        public System.Windows.Forms.Form ChildForm
        {
            get;
            set;
        }

        /// <summary>
        /// Object whose public properties RefreshPropertyValues writes by reflection; the property
        /// name comes from the sending control's Tag.
        /// </summary>
        public object LogicForm
        {
            get;
            set;
        }

        private object _selectedObject;
        /// <summary>
        /// Written only through the Properties setter, so it holds the last value assigned there.
        /// </summary>
        public object SelectedObject
        {
            get
            {
                return (_selectedObject);
            }
            private set
            {
                if (_selectedObject != value)
                {
                    _selectedObject = value;
                }
            }
        }

        /// <summary>
        /// Reads give ui.Properties only when the application state is not none and ui is set, and
        /// null otherwise. Writes are dropped without ui, and a value is stored (in both
        /// SelectedObject and ui) only when it is a different reference from ui.Properties.
        /// </summary>
        public object Properties
        {
            get
            {
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.none)
                {
                    if (ui != null)
                    {
                        return (ui.Properties);
                    }
                }
                return (null);
            }
            set
            {
                if (ui != null)
                {
                    if (ui.Properties != value)
                    {
                        SelectedObject = value;
                        ui.Properties = value;
                    }
                }
            }
        }

        private static Form _currentForm;
        /// <summary>
        /// Assigning a different form first moves the old one into LastForm and then raises
        /// CurrentFormChanged, so handlers can read both; assigning the same form does nothing.
        /// </summary>
        public static Form CurrentForm
        {
            get
            {
                return (_currentForm);
            }
            set
            {
                if (_currentForm != value)
                {
                    _lastForm = _currentForm;
                    _currentForm = value;
                    OnCurrentFormChanged();
                }
            }
        }

        private static Form _lastForm;
        public static Form LastForm
        {
            get
            {
                return (_lastForm);
            }
            private set
            {
                if (_lastForm != value)
                {
                    _lastForm = value;
                }
            }
        }

        /// <summary>
        /// Lets SubscribeEvents and UnSubscribeEvents attach or detach handlers at most once per
        /// instance.
        /// </summary>
        private bool _eventsSubscribed;
        protected bool EventsSubscribed
        {
            get
            {
                return (_eventsSubscribed);
            }
            private set
            {
                if (_eventsSubscribed != value)
                {
                    _eventsSubscribed = value;
                }
            }
        }

        /// <summary>
        /// Published when the form itself is clicked, but only while the form's Tag is set.
        /// </summary>
        public string InfoMessage
        {
            get;
            set;
        }

        private bool _hasStatus = false;
        public bool HasStatus
        {
            get
            {
                return (_hasStatus);
            }
            protected set
            {
                _hasStatus = value;
            }
        }

        private string _helpKeyword = "GettingStarted";
        public string HelpKeyword
        {
            get
            {
                return(_helpKeyword);
            }
            set
            {
                if (_helpKeyword != value)
                {
                    _helpKeyword = value;
                }
            }
        }

        private string _helpKeywordLink = "sadrzaj.html";
        public string HelpKeywordLink
        {
            get
            {
                return (_helpKeywordLink);
            }
            set
            {
                if (_helpKeywordLink != value)
                {
                    _helpKeywordLink = value;
                }
            }
        }

        /// <summary>
        /// Last sender, or Properties object, whose info was published; Control_GotFocus compares
        /// against it so the same info is not sent twice in a row.
        /// </summary>
        private object _lastFocusedControl;
        private UserControl _defaultUserControl;
        public UserControl DefaultUserControl
        {
            get
            {
                return (_defaultUserControl);
            }
            set
            {
                _defaultUserControl = value;
            }
        }

        #endregion // Properties

        #region Methods

        /// <summary>
        /// Depth-first search of c and its descendants for the control that raised the event. When
        /// that control is a TextBox, its Text is written to the LogicForm property named by its
        /// Tag and true is returned, which makes every caller up the tree stop walking siblings.
        /// For any other sender the whole tree is visited and false comes back.
        /// </summary>
        private bool FindControl(System.Windows.Forms.Control c, object sender, bool finished)
        {
            if ((c == sender) && (c is System.Windows.Forms.TextBox))
            {
                object logicObject = LogicForm;
                string property = c.Tag.ToString();

                // The Tag must be set and must name a public property of LogicForm; otherwise
                // ToString or GetValue on the null PropertyInfo throws.
                PropertyInfo pif = logicObject.GetType().GetProperty(property);
                object oldValue = pif.GetValue(logicObject, null);
                object newValue = (c as System.Windows.Forms.TextBox).Text;

                // Values are compared through ToString, so a property already holding the text
                // shown in the box is not written again; when either side is null a reference
                // comparison decides.
                if ((oldValue != null) && (newValue != null))
                {
                    if (oldValue.ToString() != newValue.ToString())
                    {
                        pif.SetValue(logicObject, newValue, null);
                    }
                }
                else if (oldValue != newValue)
                {
                    pif.SetValue(logicObject, newValue, null);
                }

                finished = true;
            }

            if (!finished)
            {
                foreach (System.Windows.Forms.Control child in c.Controls)
                {
                    finished = FindControl(child, sender, finished);
                    if (finished)
                    {
                        break;
                    }
                }
            }

            return (finished);
        }

        /// <summary>
        /// Handler for input controls that copies the sender's value into LogicForm. The semaphore
        /// flag is false during the update and set true at the end; on the early return for a
        /// missing LogicForm it stays false.
        /// </summary>
        public void RefreshPropertyValues(object sender, EventArgs e)
        {
            RefreshSemaphore.SetFlag(false);
            if(LogicForm == null)
            {
                return;
            }

            // The TextBox case is handled by the tree walk; the CheckBox case below runs whether
            // or not the walk found anything.
            bool finished = false;
            foreach (System.Windows.Forms.Control c in this.Controls)
            {
                finished = FindControl(c, sender, finished);
                if (finished)
                {
                    break;
                }
            }

            // A CheckBox Tag has the form "Name=Value": the property before '=' receives the
            // integer after it, e.g. Tag "Mode=2" sets Mode to 2 unless it already prints as "2".
            // The value is written regardless of the box's Checked state.
            if(sender is System.Windows.Forms.CheckBox)
            {
                object logicObject = LogicForm;
                string[] boxProperty = (sender as System.Windows.Forms.CheckBox).Tag.ToString().Split('=');

                PropertyInfo pif = logicObject.GetType().GetProperty(boxProperty[0]);
                object oldValue = pif.GetValue(logicObject, null);
                object newValue = boxProperty[1];

                if ((oldValue != null) && (newValue != null))
                {
                    if (oldValue.ToString() != newValue.ToString())
                    {
                        pif.SetValue(logicObject, Convert.ToInt32(newValue), null);
                    }
                }
                else if (oldValue != newValue)
                {
                    pif.SetValue(logicObject, Convert.ToInt32(newValue), null);
                }
            }

            // Lets pending messages run before the flag is raised again.
            Application.DoEvents();
            RefreshSemaphore.SetFlag(true);
        }

        /// <summary>
        /// Call before using the buttons or Properties: it stores the three collaborators and
        /// recalculates which navigation buttons are enabled.
        /// </summary>
        public void Set_BaseAndEvents(InterfaceBasic uiClass,
            System.Windows.Forms.Form ChildForm, object logClassInstance)
        {
            ui = uiClass;
            this.ChildForm = ChildForm;
            LogicForm = logClassInstance;
            SetCommonElements_Buttons();
        }

        /// <summary>
        /// Only controls whose exact type is comDataGridView (not subclasses) also get the
        /// SelectionChanged hook, so moving between rows republishes the info.
        /// </summary>
        private void SubscribeForMessages()
        {
            foreach (Control c in Logika.GetControls(this))
            {
                c.Enter += Control_GotFocus;
                if (c.GetType() == typeof(comDataGridView))
                {
                    (c as comDataGridView).SelectionChanged += Control_GotFocus;
                }
            }
        }

        /// <summary>
        /// Must visit the same controls as SubscribeForMessages for every handler to be removed.
        /// </summary>
        private void UnsubscribeForMessages()
        {
            foreach (Control c in Logika.GetControls(this))
            {
                c.Enter -= Control_GotFocus;
                if (c.GetType() == typeof(comDataGridView))
                {
                    (c as comDataGridView).SelectionChanged -= Control_GotFocus;
                }
            }
        }

        /// <summary>
        /// Resizes the grid's columns through ResizeComponents with no extra arguments, then clears
        /// any row selection.
        /// </summary>
        public void RasiriStupceDataGridViewa(comDataGridView dgv1)
        {
            Basics.ResizeComponents.ResizeDataGridView(dgv1, null, null, null);
            dgv1.ClearSelection();
        }

        public void PrijaviDogadjaje()
        {
            SubscribeEvents();
        }

        public void OdjaviDogadjaje()
        {
            UnSubscribeEvents();
        }

        /// <summary>
        /// Does nothing here; an override supplies the behaviour.
        /// </summary>
        public virtual void RefreshFormData()
        {
        }

        /// <summary>
        /// Because CurrentFormChanged is static, a subscribed form stays referenced by it until
        /// UnSubscribeEvents runs.
        /// </summary>
        protected virtual void SubscribeEvents()
        {
            if (!EventsSubscribed)
            {
                CurrentFormChanged += CommonFormElements_CurrentFormChanged;
                SubscribeForMessages();
                EventsSubscribed = true;
            }
        }

        protected virtual void UnSubscribeEvents()
        {
            if (EventsSubscribed)
            {
                CurrentFormChanged -= CommonFormElements_CurrentFormChanged;
                UnsubscribeForMessages();
                EventsSubscribed = false;
            }
        }

        /// <summary>
        /// Each navigation handler dereferences ui, so Set_BaseAndEvents must have run first.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            ui.OnActiveFormChangedPrevious(ChildForm);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            ui.OnActiveFormChangedNext(ChildForm);
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            ui.OnActiveFormChangedFinished(ChildForm);
        }

        /// <summary>
        /// count is the last valid index. With formCount 3: index 0 enables Next only, index 1
        /// Previous and Next, index 2 Previous and Finish. With formCount 1, count is 0 and only
        /// Finish is enabled.
        /// </summary>
        public void SetCommonElements_Buttons()
        {
            int count = formCount - 1;
            btnPrevious.Enabled = false;
            btnNext.Enabled = false;
            btnFinish.Enabled = false;

            if ((count > 0) && (formIndex > 0))
            {
                btnPrevious.Enabled = true;
            }

            if ((count > 0) && (formIndex < count))
            {
                btnNext.Enabled = true;
            }

            if (formIndex == count)
            {
                btnFinish.Enabled = true;
            }
        }

        /// <summary>
        /// Only hides the buttons; SetCommonElements_Buttons later changes Enabled but not Visible.
        /// </summary>
        public void HideCommonButtons()
        {
            this.btnFinish.Visible = false;
            this.btnNext.Visible = false;
            this.btnPrevious.Visible = false;
        }

        /// <summary>
        /// Reached through the static CurrentFormChanged while this form is subscribed; empty here.
        /// </summary>
        protected virtual void CommonFormElements_CurrentFormChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// TopLevel is left as the host set it (frmMain.BindFormToTab clears it before embedding):
        /// setting it again here, once the window exists, makes Mono rebuild the window and leaves
        /// an embedded form drawing into 200x100 pixels.
        /// </summary>
        protected virtual void CommonFormElements_Load(object sender, EventArgs e)
        {
            // Passes the whole form, with every designer-built control already present, to
            // ControlTextEnricher.
            ControlTextEnricher.Instance.EnrichControlsText(this);
        }

        /// <summary>
        /// Publishes only when the target changed: a different sender for ordinary controls, a
        /// different Properties object for grids. A grid with a selected row and a Properties type
        /// carrying InfoAttribute gets that Info formatted by Logika.MakeString; otherwise a set
        /// Tag is published as text; otherwise the info is cleared.
        /// </summary>
        private void Control_GotFocus(object sender, EventArgs e)
        {
            if ((!(sender is comDataGridView) && (_lastFocusedControl != sender)) ||
                (((sender is comDataGridView) && (_lastFocusedControl != Properties))))
            {
                if ((((Control)sender).GetType() == typeof(comDataGridView)) && 
                    ((((Control)sender) as comDataGridView).SelectedRows.Count > 0) &&
                    (Properties != null))
                {
                    MemberInfo infoType = Properties.GetType();
                    object[] infoAtts = infoType.GetCustomAttributes(true);
                    foreach (Attribute att in infoAtts)
                    {
                        if (att.GetType() == typeof(InfoAttribute))
                        {
                            SharedEvents.OnChangeInfo(Logika.MakeString((att as InfoAttribute).Info, Properties), DialogIcons.Info);
                            // Remembering Properties rather than the grid is what lets the next
                            // selection of a different object pass the check above.
                            _lastFocusedControl = Properties;
                            return;
                        }
                    }
                }

                if (((Control)sender).Tag != null)
                {
                    SharedEvents.OnChangeInfo(((Control)sender).Tag.ToString(), DialogIcons.Info);
                    _lastFocusedControl = sender;
                    return;
                }

                SharedEvents.OnChangeInfo(String.Empty, DialogIcons.None);
                _lastFocusedControl = sender;
            }
        }

        /// <summary>
        /// Clicking bare form area publishes InfoMessage when the form's Tag is set (not the Tag
        /// itself), clears the info otherwise, and removes focus from any control.
        /// </summary>
        private void CommonFormElementsAbstract_Click(object sender, EventArgs e)
        {
            if (this.Tag != null)
            {
                SharedEvents.OnChangeInfo(InfoMessage, DialogIcons.Info);
            }
            else
            {
                SharedEvents.OnChangeInfo(String.Empty, DialogIcons.None);
            }
            this.ActiveControl = null;
        }

        #endregion // Methods

        #region Events

        public event EventHandler FormSelected;
        /// <summary>
        /// Raised outside the StudenskiProjekat state, or inside it only when UsingOnlyGradovi is
        /// set; handlers receive null EventArgs.
        /// </summary>
        protected void OnFormSelected()
        {
            if (FormSelected != null)
            {
                if ((SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.StudenskiProjekat) ||
                    SharedGlobals.Instance.UsingOnlyGradovi)
                {
                    FormSelected(this, null);
                }
            }
        }

        public event EventHandler FormDeselected;
        /// <summary>
        /// Unlike OnFormSelected, suppressed in StudenskiProjekat regardless of UsingOnlyGradovi.
        /// </summary>
        protected void OnFormDeselected()
        {
            if (FormDeselected != null)
            {
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.StudenskiProjekat)
                {
                    FormDeselected(this, null);
                }
            }
        }

        public static event EventHandler CurrentFormChanged;
        /// <summary>
        /// Raised with null sender and args, so handlers read CurrentForm and LastForm instead.
        /// </summary>
        protected static void OnCurrentFormChanged()
        {
            if (CurrentFormChanged != null)
            {
                CurrentFormChanged(null, null);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // The extended style is added only when the application state is not none and
                // OSName equals exactly "Windows 7"; every other case gets the base parameters
                // unchanged.
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.none && SharedGlobals.Instance.OSName == "Windows 7")
                {
                    CreateParams cp = base.CreateParams;
                    cp.ExStyle |= 0x02000000; //0x02000000 = WS_EX_COMPOSITED
                    return cp;
                }
                else
                {
                    return base.CreateParams;
                }
            }
        }
        #endregion // Events
    }
}
