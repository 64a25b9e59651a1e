/*
 * Contract for a user interface holding a form group, its child forms, a Properties object and
 * help text, raising events when these or the active form change. The event delegate types come
 * from SharedDelegates through using static.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using static Basics.SharedDelegates;

namespace Basics
{
    public interface IUserInterfaceBasic
    {
        FormGroupManager FormGroup { get; set; }

        List<Form> ChildForms { get; set; }

        object Properties { get; set; }

        string Help { get; set; }

        /// <summary>
        /// Read only, so implementers decide how the list is built.
        /// </summary>
        List<string> CategoryAttributes { get; }

        void DisposeSingleton();

        event PropertyObjectChangedHandler PropertyObjectChanged;

        event HelpChangedHandler HelpChanged;

        event ActiveFormChangedHandler ActiveFormChanged;

        event NewFormShowedHandler NewFormShowed;

        event NewFormClosedHandler NewFormClosed;

        /// <summary>
        /// Matches the WinForms PropertyGrid.SelectedGridItemChanged signature, so it can be
        /// attached to that event directly.
        /// </summary>
        void PropertyGrid_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e);
    }
}
