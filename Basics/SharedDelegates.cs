/*
 * Gathers delegate types nested in SharedDelegates, so callers name them as SharedDelegates.Name.
 * The class holds no state, and its constructor adds nothing. Most delegates follow the
 * sender-plus-args pattern, while a few take other parameters.
 */
using System;

namespace Basics
{
    public class SharedDelegates
    {
        public SharedDelegates()
        {

        }

        public delegate void ActiveFormChangedHandler(object sender, EventArgs e);
        public delegate void ActiveGradChangedHandler(object sender, ActiveGradChangedEventArgs e);
        public delegate void ActiveTabChangedHandler(object sender, EventArgs e);
        public delegate void ActiveZonaChangedHandler(object sender, EventArgs e);
        /// <summary>
        /// Carries only the event args, with no sender; the args hold the dialog type, texts, icon,
        /// height and buttons.
        /// </summary>
        public delegate void CustomDialogShowHandler(CustomDialogShowHandlerEventArgs e);
        /// <summary>
        /// No arguments and no result, for passing a unit of work as a plain call.
        /// </summary>
        public delegate void DoWorkMethod();
        /// <summary>
        /// This is the same System.EventArgs the neighbouring handlers use; the full name changes
        /// nothing.
        /// </summary>
        public delegate void GradjevniDioCollectionChangedHandler(object sender, System.EventArgs e);
        public delegate void HelpChangedHandler(Object sender, EventArgs e);
        public delegate void IUserInterfaceChangedHandler(object sender, EventArgs e);
        public delegate void KosaIzolacijaCollectionChangedHandler(object sender, EventArgs e);
        public delegate void NewFormClosedHandler(object sender, NewFormClosedHandlerEventArgs e);
        public delegate void NewFormShowedHandler(object sender, NewFormShowedHandlerEventArgs e);
        public delegate void OtvorCollectionChangedHandler(object sender, EventArgs e);
        /// <summary>
        /// Like CustomDialogShowHandler, this has no sender; the step count travels in
        /// progressStep.
        /// </summary>
        public delegate void ProgressDialogPerformStepHandler(ProgressDialogPerformedStepHandlerEventArgs e);
        public delegate void ProjectInitializingHandler(object sender, EventArgs e);
        public delegate void PropertyObjectChangedHandler(Object sender, EventArgs e);
        public delegate void PropertyValueChangedHandler();
        public delegate void SlojCollectionChangedHandler(object sender, EventArgs e);
        public delegate void ToplinskiMostCollectionChangedHandler(object sender, EventArgs e);
        public delegate void UpdateApplicationTitleHandler(object sender, UpdateApplicationTitleHandlerEventArgs e);
        /// <summary>
        /// Passes the text and the DialogIcons value directly instead of wrapping them in event
        /// args.
        /// </summary>
        public delegate void UputeChangedDelegate(string upute, DialogIcons icon);
        public delegate void ZoneCollectionChangedHandler();
    }
}
