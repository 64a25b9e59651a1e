/*
 * Makes a form put its menu item in place while it is the current form and take it out when it
 * stops being current, using the CurrentForm/LastForm pair from the base class. Selection goes
 * through two shared flags, and property-grid requests are passed on as library events.
 */
using System;
using System.Windows.Forms;
using Basics;
using SharedUI;

namespace BasicLibrary {
    public class CommonFormElements : CommonFormElementsAbstract {

        ToolStripMenuItem _menuItem;
        public ToolStripMenuItem MenuItem {
            set { _menuItem = value; }
            get { return _menuItem; }
        }

        Control _toolStrip;
        public Control ToolStripContainer {
            set {
                _toolStrip = value;
            }
            get { return _toolStrip; }
        }
        public ToolStrip ToolStrip {
            set {
            }
            get { return null; }
        }
        bool? _isSubscribed;
        /// <summary>
        /// The getter turns an unset or null value into false, so reads only ever give true or
        /// false.
        /// </summary>
        protected bool? IsSubscribed {
            get {
                if (!_isSubscribed.HasValue) {
                    _isSubscribed = false;
                }
                return _isSubscribed;
            }
            set { _isSubscribed = value; }
        }
        /// <summary>
        /// Base selection, setting the current form and the selected notice all run only when both
        /// shared flags are true. The second flag is then set to true, so a call skipped because of
        /// it lets later calls through.
        /// </summary>
        protected override void Select(bool directed, bool forward) {
            if (SharedGlobals.Instance.BugFlag_SelectForm && SharedGlobals.Instance.BugFlag_SelectForm2) {
                base.Select(directed, forward);
                CurrentForm = this;
                base.OnFormSelected();
            }
            SharedGlobals.Instance.BugFlag_SelectForm2 = true;
        }

        public void RefreshPropertyGridObject() {
            BasicLibrary.Events.OnPropertyGrid_RefreshPropertyGridObject(null, null);
        }
        public void ExpandPropertyGridObject(object PropertyGridObject) {
            BasicLibrary.Events.OnPropertyGrid_ExpandObjectRequested(PropertyGridObject, null);
        }
        protected override void CommonFormElements_CurrentFormChanged(object sender, EventArgs e) {
            if (CurrentForm == this) {
                // The add is skipped while the closing flag is set, or when the previous form
                // carried the same menu item, since that item is still in place.
                if (MenuItem != null && !SharedGlobals.Instance.FormClosingFlag && (!(LastForm is CommonFormElements) || ((CommonFormElements)LastForm).MenuItem != MenuItem)) {
                    BasicLibrary.Events.OnMenuItemAdding(MenuItem);
                    Globals.Instance.ActiveFormMenuItem = MenuItem;
                }
            } else if (LastForm == this) {
                // The removal is skipped when the new current form shares this menu item, so an
                // item both forms use stays in place.
                if (MenuItem != null && (!(CurrentForm is CommonFormElements) || ((CommonFormElements)CurrentForm).MenuItem != MenuItem)) {
                    BasicLibrary.Events.OnMenuItemRemoving(MenuItem);
                    Globals.Instance.ActiveFormMenuItem = null;
                }
            }
        }
    }
}
