using System;
using System.Windows.Forms;

namespace Basics
{
    /// <summary>
    /// Add is true when an item was added and false when one was removed.
    /// </summary>
    public class OtvorCollectionChangeEventArgs : EventArgs
    {
        public Boolean Add;

        public OtvorCollectionChangeEventArgs()
        {

        }
    }

    public class UpdateApplicationTitleHandlerEventArgs : EventArgs
    {
        public String NewApplicationTitle;

        public UpdateApplicationTitleHandlerEventArgs()
        {

        }
    }

    public class ActiveGradChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Typed as object, so receivers have to cast to the concrete type themselves.
        /// </summary>
        public Object grad;

        public ActiveGradChangedEventArgs()
        {

        }
    }

    public class GradjevniDioCollectionChangeEventArgs : EventArgs
    {
        public Boolean Add;

        public GradjevniDioCollectionChangeEventArgs()
        {

        }
    }

    /// <summary>
    /// Carries the step value for a progress dialog.
    /// </summary>
    public class ProgressDialogPerformedStepHandlerEventArgs : EventArgs
    {
        public int progressStep;

        public ProgressDialogPerformedStepHandlerEventArgs()
        {

        }
    }

    /// <summary>
    /// Arguments for a custom dialog request. By default the dialog shows Yes/No/Cancel buttons and
    /// preserveNecessaryHeight is true.
    /// </summary>
    public class CustomDialogShowHandlerEventArgs : EventArgs
    {
        public CustomDialogTypes dialogType;
        public String message;
        public String title;
        public DialogIcons icon;
        public int necessaryHeight;
        public Boolean preserveNecessaryHeight = true;
        public DialogQuestionButtons questionButtons = DialogQuestionButtons.YesNoCancel;

        public CustomDialogShowHandlerEventArgs()
        {

        }

    }

    public class NewFormShowedHandlerEventArgs : EventArgs
    {
        /// <summary>
        /// The form to display. showForm tells the receiver whether it should actually show it.
        /// </summary>
        public Form frmFormToShow;
        public Boolean showForm;
        public NewFormShowedHandlerEventArgs()
        {

        }
    }

    /// <summary>
    /// Obavjestava App da je novi Form zatvoren i da treba provjeriti da li je to form DocumentForm i ako je to onda napraviti da ne postoji Selected dokument. RefreshProjectExplorer i ostale ovisnosti se ne preporuceju treatirati preko override override Dispose Forma jer se u nekim slucajevima ne poziva
    /// </summary>
    public class NewFormClosedHandlerEventArgs : EventArgs
    {
        public Form frmFormToClose;

        public NewFormClosedHandlerEventArgs()
        {

        }
    }
}
