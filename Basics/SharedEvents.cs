/*
 * Acts as an application-wide publish/subscribe hub: each notification is a public static event
 * backed by a private static delegate field, with a static On… method that any code can call to
 * raise it. Subscribers attach through add/remove accessors that replace the backing field using a
 * lock-free compare-and-swap retry loop, so concurrent subscriptions from several threads do not
 * overwrite each other. Raising checks the field for null and invokes the multicast delegate
 * synchronously on the calling thread, except the title update, which is marshalled to the main
 * form's UI thread. A few raisers consult SharedGlobals and stay silent while a project is
 * loading. Because the fields are static, every subscriber stays referenced until it unsubscribes.
 */
namespace Basics
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Holds only static members, so all publishers and subscribers in the process share one set of
    /// handler lists, and an instance of the class gives access to nothing extra. Raise methods
    /// take no lock and return only after the last handler has finished, so a publisher waits for
    /// as long as its slowest subscriber runs.
    /// </summary>
    public class SharedEvents
    {
        /// <summary>
        /// Backing store for CustomDialogShow; null means no handlers are attached. Like every
        /// field below, it holds an immutable multicast delegate that the accessors replace as a
        /// whole and never change in place, so a list read by a raiser stays the same while it is
        /// being invoked.
        /// </summary>
        private static SharedDelegates.CustomDialogShowHandler CustomDialogShowEvent;
        /// <summary>
        /// Backs GlobalErrorListChanged. From here down, each field is written only by its own
        /// event's add and remove accessors and read only by its own raise method.
        /// </summary>
        private static EventHandler GlobalErrorListChangedEvent;
        private static EventHandler ProjectLoadedEvent;
        private static EventHandler ProjectClosedEvent;
        /// <summary>
        /// Typed with a delegate declared in SharedDelegates rather than EventHandler. The
        /// arguments handlers actually receive are whatever OnActiveTabChanged passes, which here
        /// is a sender and a null second argument.
        /// </summary>
        private static SharedDelegates.ActiveTabChangedHandler ActiveTabChangedEvent;
        private static SharedDelegates.ActiveZonaChangedHandler ActiveZonaChangedEvent;
        private static EventHandler ActiveTermotehnickiSustav_ChangedEvent;
        private static EventHandler ShowEtazeUcEvent;
        private static EventHandler UcZonaAShowEvent;
        private static EventHandler UcGrijaniNegrijaniQI_ShowEvent;
        private static EventHandler UcNegrijaniVanjskiQI_ShowEvent;
        private static SharedDelegates.GradjevniDioCollectionChangedHandler GradjevniDioCollectionChangedEvent;
        private static SharedDelegates.SlojCollectionChangedHandler SlojCollectionChangedEvent;
        private static SharedDelegates.KosaIzolacijaCollectionChangedHandler KosaIzolacijaCollectionChangedEvent;
        /// <summary>
        /// The SelectedFormChaged spelling is shared by this field, the public event and its raise
        /// method, and code elsewhere binds to those exact names.
        /// </summary>
        private static EventHandler SelectedFormChagedEvent;
        private static EventHandler ProracunEnergentaCollectionChangedEvent;
        private static EventHandler PrimarnaEnergijaCollectionChangedEvent;
        private static SharedDelegates.ToplinskiMostCollectionChangedHandler ToplinskiMostCollectionChangedEvent;
        private static SharedDelegates.ProjectInitializingHandler ProjectInitializingEvent;
        private static SharedDelegates.OtvorCollectionChangedHandler OtvorCollectionChangedEvent;
        private static EventHandler GradjevniDijeloviFormsVisibleChangeEvent;
        private static EventHandler PrijenosToplinePrekoTlaFormsVisibleChangeEvent;
        private static EventHandler ToplinskiGubiciFormsVisibleChangedEvent;
        private static EventHandler ToplinskiDobiciFormsVisibleChangedEvent;
        private static EventHandler TransmisijskiGubiciFormsVisibleChangedEvent;
        private static EventHandler RezultatProracunaFormsVisibleChangedEvent;
        private static EventHandler NewProjectFormsVisibleChangedEvent;
        private static EventHandler InterfaceClosingEvent;
        private static EventHandler InterfaceOpeningEvent;
        private static EventHandler ChangeInfoEvent;
        private static EventHandler ExpandPropertyGridNeededEvent;
        private static EventHandler InterfaceChangedEvent;
        private static EventHandler OtvorDifuzijaChangeEvent;
        private static SharedDelegates.UpdateApplicationTitleHandler UpdateApplicationTitleEvent;
        private static EventHandler GradjevniDijeloviObjectDataRequestedEvent;
        private static EventHandler OtvoriObjectDataRequestedEvent;
        private static EventHandler GradjevniDijeloviDataRequestedEvent;
        private static EventHandler OtvoriDataRequestedEvent;
        /// <summary>
        /// Backs the public event ToplinaPrekoTlaRequested, whose name has no Window in it. The
        /// fields down to StakleniciWindowRequestedEvent follow the same pattern, each backing an
        /// event that ends in Requested.
        /// </summary>
        private static EventHandler ToplinaPrekoTlaWindowRequestedEvent;
        private static EventHandler ToplinskiMostoviWindowRequestedEvent;
        private static EventHandler ZastitaOdSuncevaZracenjaWindowRequestedEvent;
        private static EventHandler TransmisijskiGubiciWindowRequestedEvent;
        private static EventHandler ToplinskiGubiciWindowRequestedEvent;
        private static EventHandler ToplinskiDobiciWindowRequestedEvent;
        private static EventHandler PotrebnaEnergijaWindowRequestedEvent;
        private static EventHandler GraniceIzmedjuZonaWindowRequestedEvent;
        private static EventHandler StakleniciWindowRequestedEvent;
        private static SharedDelegates.ActiveGradChangedHandler ActiveGradChangedEvent;
        /// <summary>
        /// Backs the public event IspisEnergetskogCertifikata and is raised by
        /// OnIspisEnergetskogCertifikata; the field name does not match the event it serves, so
        /// search by the event name when tracing subscribers.
        /// </summary>
        private static EventHandler ReportPrimaryEnergyEvent;
        /// <summary>
        /// Uses the Windows Forms KeyEventHandler, so subscribers receive the KeyEventArgs that
        /// OnGlobalKeyPressed builds from a Keys value.
        /// </summary>
        private static KeyEventHandler GlobalKeyPressedEvent;
        private static EventHandler FormEditorClickEvent;
        /// <summary>
        /// Backs ProgressBarPerformStep, raised by OnProgressDialogPerformStep; its delegate type
        /// takes a single argument object and no sender.
        /// </summary>
        private static SharedDelegates.ProgressDialogPerformStepHandler ProgressBarPerformStepEvent;
        /// <summary>
        /// Suspend and resume refresh are two independent events. Nothing here pairs the two calls
        /// or counts how often each was raised, so keeping them balanced is left to the callers.
        /// </summary>
        private static EventHandler PropertyGrid_SuspendRefreshEvent;
        private static EventHandler PropertyGrid_ResumeRefreshEvent;

        /// <summary>
        /// Custom accessors replace the ones the compiler would generate. The add and remove loops
        /// form a lock-free update, and every other event in the class repeats this pattern with
        /// only the field and delegate type changed.
        /// </summary>
        public static event SharedDelegates.CustomDialogShowHandler CustomDialogShow
        {
            add
            {
                // Snapshot of the current handler list. Another thread may replace the field
                // before the exchange below runs, and the loop exists to detect and recover from
                // that.
                SharedDelegates.CustomDialogShowHandler customDialogShowEvent = CustomDialogShowEvent;
                SharedDelegates.CustomDialogShowHandler handler2;
                do
                {
                    // Remembers which list the new combination is built from, so the exchange can
                    // check whether the field still holds exactly that list.
                    handler2 = customDialogShowEvent;
                    // Combine returns a new delegate with value appended at the end of the
                    // invocation list. With a null current list the result is just value. Adding
                    // the same handler twice puts it in the list twice, so it then runs twice per
                    // raise.
                    SharedDelegates.CustomDialogShowHandler handler3 = (SharedDelegates.CustomDialogShowHandler) Delegate.Combine(handler2, value);
                    // CompareExchange writes handler3 only if the field still equals handler2, and
                    // it returns what the field held before the call. For example, thread A
                    // snapshots list L while thread B installs L+b first. A's exchange sees L+b,
                    // which is not L, so it writes nothing, gets L+b back, and the loop retries by
                    // combining onto L+b; b is not lost.
                    customDialogShowEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.CustomDialogShowHandler>(ref CustomDialogShowEvent, handler3, handler2);
                }
                while (customDialogShowEvent != handler2);
            }
            // Mirrors add using Delegate.Remove, and the same retry loop keeps a concurrent add
            // from being undone by a removal built on a stale snapshot.
            remove
            {
                SharedDelegates.CustomDialogShowHandler customDialogShowEvent = CustomDialogShowEvent;
                SharedDelegates.CustomDialogShowHandler handler2;
                do
                {
                    handler2 = customDialogShowEvent;
                    // Remove drops the last occurrence of value from the list. Removing a handler
                    // that is not subscribed returns the list unchanged, and removing the only
                    // handler yields null, after which OnCustomDialogShow skips the raise.
                    // Example: the list [a, b, a] minus a gives [a, b].
                    SharedDelegates.CustomDialogShowHandler handler3 = (SharedDelegates.CustomDialogShowHandler) Delegate.Remove(handler2, value);
                    // Succeeds only when no other thread has changed the field since the snapshot;
                    // otherwise the current value comes back and the removal is redone against it.
                    customDialogShowEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.CustomDialogShowHandler>(ref CustomDialogShowEvent, handler3, handler2);
                }
                while (customDialogShowEvent != handler2);
            }
        }

        /// <summary>
        /// Packs a dialog request into CustomDialogShowHandlerEventArgs and hands it to every
        /// subscriber. With no subscriber the request is dropped silently and nothing is shown. The
        /// optional parameters default to preserveNecessaryHeight true, necessaryHeight 0 and
        /// YesNoCancel buttons.
        /// </summary>
        public static void OnCustomDialogShow(CustomDialogTypes dialogType, string title, string message, DialogIcons icon, bool preserveNecessaryHeight = true, int necessaryHeight = 0, DialogQuestionButtons questionButtons = DialogQuestionButtons.YesNoCancel)
        {
            // With no subscriber the field is null, and invoking it would throw a
            // NullReferenceException; this check makes the call a no-op instead.
            if (CustomDialogShowEvent != null)
            {
                // The args are built only when a handler exists, so an unheard request allocates
                // nothing. All handlers share this one instance, so a field that one handler
                // changes is seen by the handlers invoked after it.
                CustomDialogShowHandlerEventArgs args = new CustomDialogShowHandlerEventArgs
                {
                    dialogType = dialogType,
                    title = title,
                    message = message,
                    icon = icon,
                    preserveNecessaryHeight = preserveNecessaryHeight,
                    necessaryHeight = necessaryHeight,
                    questionButtons = questionButtons
                };
                // Runs the handlers one after another on the caller's thread in subscription
                // order. An exception in one handler stops the rest from running and propagates to
                // whoever called OnCustomDialogShow. The delegate receives only the args, with no
                // sender.
                CustomDialogShowEvent(args);
            }
        }

        /// <summary>
        /// Same compare-and-swap accessors as CustomDialogShow, this time over a plain EventHandler
        /// list.
        /// </summary>
        public static event EventHandler GlobalErrorListChanged
        {
            add
            {
                EventHandler globalErrorListChangedEvent = GlobalErrorListChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = globalErrorListChangedEvent;
                    // Combine never modifies handler2. A raiser that has already read the old list
                    // keeps invoking the old set of handlers, even if this add completes during
                    // that raise.
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    globalErrorListChangedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref GlobalErrorListChangedEvent, handler3, handler2);
                }
                while (globalErrorListChangedEvent != handler2);
            }
            remove
            {
                EventHandler globalErrorListChangedEvent = GlobalErrorListChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = globalErrorListChangedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    globalErrorListChangedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref GlobalErrorListChangedEvent, handler3, handler2);
                }
                while (globalErrorListChangedEvent != handler2);
            }
        }

        /// <summary>
        /// Signals that the shared error list changed. Handlers get null for both sender and args,
        /// so the event itself carries none of the errors.
        /// </summary>
        public static void OnGlobalErrorListChanged()
        {
            if (GlobalErrorListChangedEvent != null)
            {
                // The second argument is null rather than EventArgs.Empty, so a handler that
                // dereferences e throws, and the exception reaches the caller of
                // OnGlobalErrorListChanged.
                GlobalErrorListChangedEvent(null, null);
            }
        }

        /// <summary>
        /// The handler list for the notice raised by OnProjectLoaded. Because the field is static,
        /// a form that subscribes stays referenced and keeps receiving the event after it closes,
        /// until it detaches through remove.
        /// </summary>
        public static event EventHandler ProjectLoaded
        {
            add
            {
                EventHandler projectLoadedEvent = ProjectLoadedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = projectLoadedEvent;
                    // The cast is needed because Delegate.Combine is typed to return the base
                    // Delegate; the combined delegate is still an EventHandler.
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    projectLoadedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ProjectLoadedEvent, handler3, handler2);
                }
                while (projectLoadedEvent != handler2);
            }
            remove
            {
                EventHandler projectLoadedEvent = ProjectLoadedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = projectLoadedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    projectLoadedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ProjectLoadedEvent, handler3, handler2);
                }
                while (projectLoadedEvent != handler2);
            }
        }

        /// <summary>
        /// Raised with null sender and null args. Anything a handler needs about the loaded project
        /// has to come from outside the event arguments.
        /// </summary>
        public static void OnProjectLoaded()
        {
            if (ProjectLoadedEvent != null)
            {
                ProjectLoadedEvent(null, null);
            }
        }

        /// <summary>
        /// Paired in name with ProjectLoaded but backed by its own field, so subscribing to one
        /// does not subscribe to the other; a listener that needs both must attach twice.
        /// </summary>
        public static event EventHandler ProjectClosed
        {
            add
            {
                EventHandler projectClosedEvent = ProjectClosedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = projectClosedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    projectClosedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ProjectClosedEvent, handler3, handler2);
                }
                while (projectClosedEvent != handler2);
            }
            remove
            {
                EventHandler projectClosedEvent = ProjectClosedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = projectClosedEvent;
                    // Removal uses the same retry loop. If a handler detaches itself during a
                    // raise, the list being invoked is not affected, so that handler still runs
                    // once in the current raise.
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    projectClosedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ProjectClosedEvent, handler3, handler2);
                }
                while (projectClosedEvent != handler2);
            }
        }

        /// <summary>
        /// A null-guarded raise with no arguments. With no subscribers the call does nothing, so
        /// calling it is harmless before any listener has attached.
        /// </summary>
        public static void OnProjectClosed()
        {
            if (ProjectClosedEvent != null)
            {
                ProjectClosedEvent(null, null);
            }
        }

        /// <summary>
        /// Typed as SharedDelegates.ActiveTabChangedHandler; the accessors differ from the
        /// EventHandler ones only in the type argument given to CompareExchange.
        /// </summary>
        public static event SharedDelegates.ActiveTabChangedHandler ActiveTabChanged
        {
            add
            {
                SharedDelegates.ActiveTabChangedHandler activeTabChangedEvent = ActiveTabChangedEvent;
                SharedDelegates.ActiveTabChangedHandler handler2;
                do
                {
                    handler2 = activeTabChangedEvent;
                    SharedDelegates.ActiveTabChangedHandler handler3 = (SharedDelegates.ActiveTabChangedHandler) Delegate.Combine(handler2, value);
                    activeTabChangedEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.ActiveTabChangedHandler>(ref ActiveTabChangedEvent, handler3, handler2);
                }
                while (activeTabChangedEvent != handler2);
            }
            remove
            {
                SharedDelegates.ActiveTabChangedHandler activeTabChangedEvent = ActiveTabChangedEvent;
                SharedDelegates.ActiveTabChangedHandler handler2;
                do
                {
                    handler2 = activeTabChangedEvent;
                    SharedDelegates.ActiveTabChangedHandler handler3 = (SharedDelegates.ActiveTabChangedHandler) Delegate.Remove(handler2, value);
                    activeTabChangedEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.ActiveTabChangedHandler>(ref ActiveTabChangedEvent, handler3, handler2);
                }
                while (activeTabChangedEvent != handler2);
            }
        }

        /// <summary>
        /// Forwards the caller-supplied sender, which is the only information handlers receive; the
        /// second argument is always null.
        /// </summary>
        public static void OnActiveTabChanged(object sender)
        {
            if (ActiveTabChangedEvent != null)
            {
                ActiveTabChangedEvent(sender, null);
            }
        }

        /// <summary>
        /// Accessors for the active-zone notice, using the same lock-free pattern with the
        /// SharedDelegates.ActiveZonaChangedHandler type.
        /// </summary>
        public static event SharedDelegates.ActiveZonaChangedHandler ActiveZonaChanged
        {
            add
            {
                SharedDelegates.ActiveZonaChangedHandler activeZonaChangedEvent = ActiveZonaChangedEvent;
                SharedDelegates.ActiveZonaChangedHandler handler2;
                do
                {
                    handler2 = activeZonaChangedEvent;
                    SharedDelegates.ActiveZonaChangedHandler handler3 = (SharedDelegates.ActiveZonaChangedHandler) Delegate.Combine(handler2, value);
                    activeZonaChangedEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.ActiveZonaChangedHandler>(ref ActiveZonaChangedEvent, handler3, handler2);
                }
                while (activeZonaChangedEvent != handler2);
            }
            remove
            {
                SharedDelegates.ActiveZonaChangedHandler activeZonaChangedEvent = ActiveZonaChangedEvent;
                SharedDelegates.ActiveZonaChangedHandler handler2;
                do
                {
                    handler2 = activeZonaChangedEvent;
                    SharedDelegates.ActiveZonaChangedHandler handler3 = (SharedDelegates.ActiveZonaChangedHandler) Delegate.Remove(handler2, value);
                    activeZonaChangedEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.ActiveZonaChangedHandler>(ref ActiveZonaChangedEvent, handler3, handler2);
                }
                while (activeZonaChangedEvent != handler2);
            }
        }

        /// <summary>
        /// Takes no parameters and raises with null sender and null args, unlike
        /// OnActiveTabChanged, so the event does not tell handlers which zone became active.
        /// </summary>
        public static void OnActiveZonaChanged()
        {
            if (ActiveZonaChangedEvent != null)
            {
                ActiveZonaChangedEvent(null, null);
            }
        }

        /// <summary>
        /// Handler list for the notice raised by OnActiveTermotehnickiSustav_Changed, built on a
        /// plain EventHandler.
        /// </summary>
        public static event EventHandler ActiveTermotehnickiSustav_Changed
        {
            add
            {
                EventHandler activeTermotehnickiSustav_ChangedEvent = ActiveTermotehnickiSustav_ChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = activeTermotehnickiSustav_ChangedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    activeTermotehnickiSustav_ChangedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ActiveTermotehnickiSustav_ChangedEvent, handler3, handler2);
                }
                while (activeTermotehnickiSustav_ChangedEvent != handler2);
            }
            remove
            {
                EventHandler activeTermotehnickiSustav_ChangedEvent = ActiveTermotehnickiSustav_ChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = activeTermotehnickiSustav_ChangedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    activeTermotehnickiSustav_ChangedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ActiveTermotehnickiSustav_ChangedEvent, handler3, handler2);
                }
                while (activeTermotehnickiSustav_ChangedEvent != handler2);
            }
        }

        /// <summary>
        /// One of the raisers that forward both sender and e unchanged, so any EventArgs subclass
        /// the caller passes reaches the handlers as is.
        /// </summary>
        public static void OnActiveTermotehnickiSustav_Changed(object sender, EventArgs e)
        {
            if (ActiveTermotehnickiSustav_ChangedEvent != null)
            {
                ActiveTermotehnickiSustav_ChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Handler list for OnShowEtazeUc, one of the few events whose raise depends on global
        /// application state.
        /// </summary>
        public static event EventHandler ShowEtazeUc
        {
            add
            {
                EventHandler showEtazeUcEvent = ShowEtazeUcEvent;
                EventHandler handler2;
                do
                {
                    handler2 = showEtazeUcEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    showEtazeUcEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ShowEtazeUcEvent, handler3, handler2);
                }
                while (showEtazeUcEvent != handler2);
            }
            remove
            {
                EventHandler showEtazeUcEvent = ShowEtazeUcEvent;
                EventHandler handler2;
                do
                {
                    handler2 = showEtazeUcEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    showEtazeUcEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ShowEtazeUcEvent, handler3, handler2);
                }
                while (showEtazeUcEvent != handler2);
            }
        }

        /// <summary>
        /// The chosen zone travels as the sender. The raise is skipped, not deferred, in three
        /// cases: there are no subscribers, SharedGlobals.Instance.GlobalEventsFlag is false, or
        /// ApplicationState equals ProjectLoading. A request made while loading is therefore lost.
        /// </summary>
        public static void OnShowEtazeUc(object odabranaZona)
        {
            // The conditions short-circuit from left to right, so SharedGlobals.Instance is read
            // only when someone is listening, and the loading state only when the flag is true.
            if ((ShowEtazeUcEvent != null) && (SharedGlobals.Instance.GlobalEventsFlag && (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ProjectLoading)))
            {
                ShowEtazeUcEvent(odabranaZona, null);
            }
        }

        /// <summary>
        /// Handler list for OnUcZonaAShow. Its raise, unlike the ShowEtazeUc raise, is not gated by
        /// global state.
        /// </summary>
        public static event EventHandler UcZonaAShow
        {
            add
            {
                EventHandler ucZonaAShowEvent = UcZonaAShowEvent;
                EventHandler handler2;
                do
                {
                    handler2 = ucZonaAShowEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    ucZonaAShowEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref UcZonaAShowEvent, handler3, handler2);
                }
                while (ucZonaAShowEvent != handler2);
            }
            remove
            {
                EventHandler ucZonaAShowEvent = UcZonaAShowEvent;
                EventHandler handler2;
                do
                {
                    handler2 = ucZonaAShowEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    ucZonaAShowEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref UcZonaAShowEvent, handler3, handler2);
                }
                while (ucZonaAShowEvent != handler2);
            }
        }

        /// <summary>
        /// Checks neither GlobalEventsFlag nor the loading state, so unlike OnShowEtazeUc this
        /// raise also happens during project loading. The zone object is delivered as sender.
        /// </summary>
        public static void OnUcZonaAShow(object odabranaZona)
        {
            if (UcZonaAShowEvent != null)
            {
                UcZonaAShowEvent(odabranaZona, null);
            }
        }

        /// <summary>
        /// Handler list for OnUcGrijaniNegrijaniQI_Show, a plain EventHandler with the shared
        /// lock-free accessors.
        /// </summary>
        public static event EventHandler UcGrijaniNegrijaniQI_Show
        {
            add
            {
                EventHandler ucGrijaniNegrijaniQI_ShowEvent = UcGrijaniNegrijaniQI_ShowEvent;
                EventHandler handler2;
                do
                {
                    handler2 = ucGrijaniNegrijaniQI_ShowEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    ucGrijaniNegrijaniQI_ShowEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref UcGrijaniNegrijaniQI_ShowEvent, handler3, handler2);
                }
                while (ucGrijaniNegrijaniQI_ShowEvent != handler2);
            }
            remove
            {
                EventHandler ucGrijaniNegrijaniQI_ShowEvent = UcGrijaniNegrijaniQI_ShowEvent;
                EventHandler handler2;
                do
                {
                    handler2 = ucGrijaniNegrijaniQI_ShowEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    ucGrijaniNegrijaniQI_ShowEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref UcGrijaniNegrijaniQI_ShowEvent, handler3, handler2);
                }
                while (ucGrijaniNegrijaniQI_ShowEvent != handler2);
            }
        }

        /// <summary>
        /// The object passed in as negrijaniGubitak is delivered as sender, typed as object;
        /// handlers must cast it back to the type they expect.
        /// </summary>
        public static void OnUcGrijaniNegrijaniQI_Show(object negrijaniGubitak)
        {
            if (UcGrijaniNegrijaniQI_ShowEvent != null)
            {
                UcGrijaniNegrijaniQI_ShowEvent(negrijaniGubitak, null);
            }
        }

        /// <summary>
        /// A separate handler list from UcGrijaniNegrijaniQI_Show, although both raisers take an
        /// argument named negrijaniGubitak.
        /// </summary>
        public static event EventHandler UcNegrijaniVanjskiQI_Show
        {
            add
            {
                EventHandler ucNegrijaniVanjskiQI_ShowEvent = UcNegrijaniVanjskiQI_ShowEvent;
                EventHandler handler2;
                do
                {
                    handler2 = ucNegrijaniVanjskiQI_ShowEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    ucNegrijaniVanjskiQI_ShowEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref UcNegrijaniVanjskiQI_ShowEvent, handler3, handler2);
                }
                while (ucNegrijaniVanjskiQI_ShowEvent != handler2);
            }
            remove
            {
                EventHandler ucNegrijaniVanjskiQI_ShowEvent = UcNegrijaniVanjskiQI_ShowEvent;
                EventHandler handler2;
                do
                {
                    handler2 = ucNegrijaniVanjskiQI_ShowEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    ucNegrijaniVanjskiQI_ShowEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref UcNegrijaniVanjskiQI_ShowEvent, handler3, handler2);
                }
                while (ucNegrijaniVanjskiQI_ShowEvent != handler2);
            }
        }

        /// <summary>
        /// Same shape as OnUcGrijaniNegrijaniQI_Show but on its own list, so subscribers of one
        /// never see raises of the other.
        /// </summary>
        public static void OnUcNegrijaniVanjskiQI_Show(object negrijaniGubitak)
        {
            if (UcNegrijaniVanjskiQI_ShowEvent != null)
            {
                UcNegrijaniVanjskiQI_ShowEvent(negrijaniGubitak, null);
            }
        }

        /// <summary>
        /// Handler list for GradjevniDio collection notices, typed with
        /// SharedDelegates.GradjevniDioCollectionChangedHandler.
        /// </summary>
        public static event SharedDelegates.GradjevniDioCollectionChangedHandler GradjevniDioCollectionChanged
        {
            add
            {
                SharedDelegates.GradjevniDioCollectionChangedHandler gradjevniDioCollectionChangedEvent = GradjevniDioCollectionChangedEvent;
                SharedDelegates.GradjevniDioCollectionChangedHandler handler2;
                do
                {
                    handler2 = gradjevniDioCollectionChangedEvent;
                    SharedDelegates.GradjevniDioCollectionChangedHandler handler3 = (SharedDelegates.GradjevniDioCollectionChangedHandler) Delegate.Combine(handler2, value);
                    gradjevniDioCollectionChangedEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.GradjevniDioCollectionChangedHandler>(ref GradjevniDioCollectionChangedEvent, handler3, handler2);
                }
                while (gradjevniDioCollectionChangedEvent != handler2);
            }
            remove
            {
                SharedDelegates.GradjevniDioCollectionChangedHandler gradjevniDioCollectionChangedEvent = GradjevniDioCollectionChangedEvent;
                SharedDelegates.GradjevniDioCollectionChangedHandler handler2;
                do
                {
                    handler2 = gradjevniDioCollectionChangedEvent;
                    SharedDelegates.GradjevniDioCollectionChangedHandler handler3 = (SharedDelegates.GradjevniDioCollectionChangedHandler) Delegate.Remove(handler2, value);
                    gradjevniDioCollectionChangedEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.GradjevniDioCollectionChangedHandler>(ref GradjevniDioCollectionChangedEvent, handler3, handler2);
                }
                while (gradjevniDioCollectionChangedEvent != handler2);
            }
        }

        /// <summary>
        /// Reports a change to the GradjevniDio collection. The add flag, true by default, is
        /// carried in GradjevniDioCollectionChangeEventArgs.Add so handlers can branch on it, and
        /// the sender is always null.
        /// </summary>
        public static void OnGradjevniDioCollectionChanged(bool add = true)
        {
            // The args are created before the guard, so they are allocated even when the raise is
            // then suppressed.
            GradjevniDioCollectionChangeEventArgs e = new GradjevniDioCollectionChangeEventArgs {
                Add = add
            };
            // Gated like OnShowEtazeUc. Nothing is raised while GlobalEventsFlag is false or while
            // a project is loading, so collection changes made during loading produce no
            // notifications at all.
            if ((GradjevniDioCollectionChangedEvent != null) && (SharedGlobals.Instance.GlobalEventsFlag && (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ProjectLoading)))
            {
                GradjevniDioCollectionChangedEvent(null, e);
            }
        }

        /// <summary>
        /// Handler list for Sloj collection notices, typed with
        /// SharedDelegates.SlojCollectionChangedHandler.
        /// </summary>
        public static event SharedDelegates.SlojCollectionChangedHandler SlojCollectionChanged
        {
            add
            {
                SharedDelegates.SlojCollectionChangedHandler slojCollectionChangedEvent = SlojCollectionChangedEvent;
                SharedDelegates.SlojCollectionChangedHandler handler2;
                do
                {
                    handler2 = slojCollectionChangedEvent;
                    SharedDelegates.SlojCollectionChangedHandler handler3 = (SharedDelegates.SlojCollectionChangedHandler) Delegate.Combine(handler2, value);
                    slojCollectionChangedEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.SlojCollectionChangedHandler>(ref SlojCollectionChangedEvent, handler3, handler2);
                }
                while (slojCollectionChangedEvent != handler2);
            }
            remove
            {
                SharedDelegates.SlojCollectionChangedHandler slojCollectionChangedEvent = SlojCollectionChangedEvent;
                SharedDelegates.SlojCollectionChangedHandler handler2;
                do
                {
                    handler2 = slojCollectionChangedEvent;
                    SharedDelegates.SlojCollectionChangedHandler handler3 = (SharedDelegates.SlojCollectionChangedHandler) Delegate.Remove(handler2, value);
                    slojCollectionChangedEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.SlojCollectionChangedHandler>(ref SlojCollectionChangedEvent, handler3, handler2);
                }
                while (slojCollectionChangedEvent != handler2);
            }
        }

        /// <summary>
        /// No change details are sent: handlers get a null sender and null args, and the raise is
        /// not gated by the loading state.
        /// </summary>
        public static void OnSlojCollectionChanged()
        {
            if (SlojCollectionChangedEvent != null)
            {
                SlojCollectionChangedEvent(null, null);
            }
        }

        /// <summary>
        /// Handler list for KosaIzolacija collection notices, typed with
        /// SharedDelegates.KosaIzolacijaCollectionChangedHandler.
        /// </summary>
        public static event SharedDelegates.KosaIzolacijaCollectionChangedHandler KosaIzolacijaCollectionChanged
        {
            add
            {
                SharedDelegates.KosaIzolacijaCollectionChangedHandler kosaIzolacijaCollectionChangedEvent = KosaIzolacijaCollectionChangedEvent;
                SharedDelegates.KosaIzolacijaCollectionChangedHandler handler2;
                do
                {
                    handler2 = kosaIzolacijaCollectionChangedEvent;
                    SharedDelegates.KosaIzolacijaCollectionChangedHandler handler3 = (SharedDelegates.KosaIzolacijaCollectionChangedHandler) Delegate.Combine(handler2, value);
                    kosaIzolacijaCollectionChangedEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.KosaIzolacijaCollectionChangedHandler>(ref KosaIzolacijaCollectionChangedEvent, handler3, handler2);
                }
                while (kosaIzolacijaCollectionChangedEvent != handler2);
            }
            remove
            {
                SharedDelegates.KosaIzolacijaCollectionChangedHandler kosaIzolacijaCollectionChangedEvent = KosaIzolacijaCollectionChangedEvent;
                SharedDelegates.KosaIzolacijaCollectionChangedHandler handler2;
                do
                {
                    handler2 = kosaIzolacijaCollectionChangedEvent;
                    SharedDelegates.KosaIzolacijaCollectionChangedHandler handler3 = (SharedDelegates.KosaIzolacijaCollectionChangedHandler) Delegate.Remove(handler2, value);
                    kosaIzolacijaCollectionChangedEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.KosaIzolacijaCollectionChangedHandler>(ref KosaIzolacijaCollectionChangedEvent, handler3, handler2);
                }
                while (kosaIzolacijaCollectionChangedEvent != handler2);
            }
        }

        /// <summary>
        /// Raised with null sender and null args and no global-state check, so it fires at any
        /// point, including during project loading.
        /// </summary>
        public static void OnKosaIzolacijaCollectionChanged()
        {
            if (KosaIzolacijaCollectionChangedEvent != null)
            {
                KosaIzolacijaCollectionChangedEvent(null, null);
            }
        }

        /// <summary>
        /// Handler list for OnSelectedFormChaged; the misspelled name is what subscribers attach
        /// to.
        /// </summary>
        public static event EventHandler SelectedFormChaged
        {
            add
            {
                EventHandler selectedFormChagedEvent = SelectedFormChagedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = selectedFormChagedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    selectedFormChagedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref SelectedFormChagedEvent, handler3, handler2);
                }
                while (selectedFormChagedEvent != handler2);
            }
            remove
            {
                EventHandler selectedFormChagedEvent = SelectedFormChagedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = selectedFormChagedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    selectedFormChagedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref SelectedFormChagedEvent, handler3, handler2);
                }
                while (selectedFormChagedEvent != handler2);
            }
        }

        /// <summary>
        /// Passes sender and e through unchanged, so handlers see exactly what the caller supplied,
        /// including null.
        /// </summary>
        public static void OnSelectedFormChaged(object sender, EventArgs e)
        {
            if (SelectedFormChagedEvent != null)
            {
                SelectedFormChagedEvent(sender, e);
            }
        }

        /// <summary>
        /// Handler list for ProracunEnergenta collection notices, a plain EventHandler.
        /// </summary>
        public static event EventHandler ProracunEnergentaCollectionChanged
        {
            add
            {
                EventHandler proracunEnergentaCollectionChangedEvent = ProracunEnergentaCollectionChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = proracunEnergentaCollectionChangedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    proracunEnergentaCollectionChangedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ProracunEnergentaCollectionChangedEvent, handler3, handler2);
                }
                while (proracunEnergentaCollectionChangedEvent != handler2);
            }
            remove
            {
                EventHandler proracunEnergentaCollectionChangedEvent = ProracunEnergentaCollectionChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = proracunEnergentaCollectionChangedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    proracunEnergentaCollectionChangedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ProracunEnergentaCollectionChangedEvent, handler3, handler2);
                }
                while (proracunEnergentaCollectionChangedEvent != handler2);
            }
        }

        /// <summary>
        /// Carries no data; a handler learns only that the collection changed and not what changed.
        /// </summary>
        public static void OnProracunEnergentaCollectionChanged()
        {
            if (ProracunEnergentaCollectionChangedEvent != null)
            {
                ProracunEnergentaCollectionChangedEvent(null, null);
            }
        }

        /// <summary>
        /// Handler list for PrimarnaEnergija collection notices, a plain EventHandler with the
        /// usual accessors.
        /// </summary>
        public static event EventHandler PrimarnaEnergijaCollectionChanged
        {
            add
            {
                EventHandler primarnaEnergijaCollectionChangedEvent = PrimarnaEnergijaCollectionChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = primarnaEnergijaCollectionChangedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    primarnaEnergijaCollectionChangedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref PrimarnaEnergijaCollectionChangedEvent, handler3, handler2);
                }
                while (primarnaEnergijaCollectionChangedEvent != handler2);
            }
            remove
            {
                EventHandler primarnaEnergijaCollectionChangedEvent = PrimarnaEnergijaCollectionChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = primarnaEnergijaCollectionChangedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    primarnaEnergijaCollectionChangedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref PrimarnaEnergijaCollectionChangedEvent, handler3, handler2);
                }
                while (primarnaEnergijaCollectionChangedEvent != handler2);
            }
        }

        /// <summary>
        /// Null sender and null args, with no loading guard, like the other collection raisers
        /// apart from GradjevniDio.
        /// </summary>
        public static void OnPrimarnaEnergijaCollectionChanged()
        {
            if (PrimarnaEnergijaCollectionChangedEvent != null)
            {
                PrimarnaEnergijaCollectionChangedEvent(null, null);
            }
        }

        /// <summary>
        /// Handler list typed with SharedDelegates.ToplinskiMostCollectionChangedHandler.
        /// </summary>
        public static event SharedDelegates.ToplinskiMostCollectionChangedHandler ToplinskiMostCollectionChanged
        {
            add
            {
                SharedDelegates.ToplinskiMostCollectionChangedHandler toplinskiMostCollectionChangedEvent = ToplinskiMostCollectionChangedEvent;
                SharedDelegates.ToplinskiMostCollectionChangedHandler handler2;
                do
                {
                    handler2 = toplinskiMostCollectionChangedEvent;
                    SharedDelegates.ToplinskiMostCollectionChangedHandler handler3 = (SharedDelegates.ToplinskiMostCollectionChangedHandler) Delegate.Combine(handler2, value);
                    toplinskiMostCollectionChangedEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.ToplinskiMostCollectionChangedHandler>(ref ToplinskiMostCollectionChangedEvent, handler3, handler2);
                }
                while (toplinskiMostCollectionChangedEvent != handler2);
            }
            remove
            {
                SharedDelegates.ToplinskiMostCollectionChangedHandler toplinskiMostCollectionChangedEvent = ToplinskiMostCollectionChangedEvent;
                SharedDelegates.ToplinskiMostCollectionChangedHandler handler2;
                do
                {
                    handler2 = toplinskiMostCollectionChangedEvent;
                    SharedDelegates.ToplinskiMostCollectionChangedHandler handler3 = (SharedDelegates.ToplinskiMostCollectionChangedHandler) Delegate.Remove(handler2, value);
                    toplinskiMostCollectionChangedEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.ToplinskiMostCollectionChangedHandler>(ref ToplinskiMostCollectionChangedEvent, handler3, handler2);
                }
                while (toplinskiMostCollectionChangedEvent != handler2);
            }
        }

        /// <summary>
        /// Raised with null sender and null args; the handler signature comes from SharedDelegates,
        /// but this raiser never fills in the second argument.
        /// </summary>
        public static void OnToplinskiMostCollectionChanged()
        {
            if (ToplinskiMostCollectionChangedEvent != null)
            {
                ToplinskiMostCollectionChangedEvent(null, null);
            }
        }

        /// <summary>
        /// Handler list for the project-initializing notice, typed with
        /// SharedDelegates.ProjectInitializingHandler.
        /// </summary>
        public static event SharedDelegates.ProjectInitializingHandler ProjectInitializing
        {
            add
            {
                SharedDelegates.ProjectInitializingHandler projectInitializingEvent = ProjectInitializingEvent;
                SharedDelegates.ProjectInitializingHandler handler2;
                do
                {
                    handler2 = projectInitializingEvent;
                    // Same combine-and-swap step; subscribing while a raise is in progress affects
                    // only the next raise, not the one already running.
                    SharedDelegates.ProjectInitializingHandler handler3 = (SharedDelegates.ProjectInitializingHandler) Delegate.Combine(handler2, value);
                    projectInitializingEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.ProjectInitializingHandler>(ref ProjectInitializingEvent, handler3, handler2);
                }
                while (projectInitializingEvent != handler2);
            }
            remove
            {
                SharedDelegates.ProjectInitializingHandler projectInitializingEvent = ProjectInitializingEvent;
                SharedDelegates.ProjectInitializingHandler handler2;
                do
                {
                    handler2 = projectInitializingEvent;
                    SharedDelegates.ProjectInitializingHandler handler3 = (SharedDelegates.ProjectInitializingHandler) Delegate.Remove(handler2, value);
                    projectInitializingEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.ProjectInitializingHandler>(ref ProjectInitializingEvent, handler3, handler2);
                }
                while (projectInitializingEvent != handler2);
            }
        }

        /// <summary>
        /// Has no loading-state guard, so it fires whatever SharedGlobals.Instance.ApplicationState
        /// holds at the time; it passes nulls for both arguments.
        /// </summary>
        public static void OnProjectInitializing()
        {
            if (ProjectInitializingEvent != null)
            {
                ProjectInitializingEvent(null, null);
            }
        }

        /// <summary>
        /// Handler list for Otvor collection notices, typed with
        /// SharedDelegates.OtvorCollectionChangedHandler.
        /// </summary>
        public static event SharedDelegates.OtvorCollectionChangedHandler OtvorCollectionChanged
        {
            add
            {
                SharedDelegates.OtvorCollectionChangedHandler otvorCollectionChangedEvent = OtvorCollectionChangedEvent;
                SharedDelegates.OtvorCollectionChangedHandler handler2;
                do
                {
                    handler2 = otvorCollectionChangedEvent;
                    SharedDelegates.OtvorCollectionChangedHandler handler3 = (SharedDelegates.OtvorCollectionChangedHandler) Delegate.Combine(handler2, value);
                    otvorCollectionChangedEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.OtvorCollectionChangedHandler>(ref OtvorCollectionChangedEvent, handler3, handler2);
                }
                while (otvorCollectionChangedEvent != handler2);
            }
            remove
            {
                SharedDelegates.OtvorCollectionChangedHandler otvorCollectionChangedEvent = OtvorCollectionChangedEvent;
                SharedDelegates.OtvorCollectionChangedHandler handler2;
                do
                {
                    handler2 = otvorCollectionChangedEvent;
                    SharedDelegates.OtvorCollectionChangedHandler handler3 = (SharedDelegates.OtvorCollectionChangedHandler) Delegate.Remove(handler2, value);
                    otvorCollectionChangedEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.OtvorCollectionChangedHandler>(ref OtvorCollectionChangedEvent, handler3, handler2);
                }
                while (otvorCollectionChangedEvent != handler2);
            }
        }

        /// <summary>
        /// Mirrors OnGradjevniDioCollectionChanged in carrying an Add flag (default true) in
        /// OtvorCollectionChangeEventArgs, but it skips the GlobalEventsFlag and loading checks, so
        /// these changes are announced even while a project loads.
        /// </summary>
        public static void OnOtvorCollectionChanged(bool add = true)
        {
            // Built before the null check, so one args object is allocated on every call, whether
            // or not anyone is listening.
            OtvorCollectionChangeEventArgs e = new OtvorCollectionChangeEventArgs {
                Add = add
            };
            if (OtvorCollectionChangedEvent != null)
            {
                OtvorCollectionChangedEvent(null, e);
            }
        }

        /// <summary>
        /// Handler list for visibility changes of the GradjevniDijelovi forms.
        /// </summary>
        public static event EventHandler GradjevniDijeloviFormsVisibleChange
        {
            add
            {
                EventHandler gradjevniDijeloviFormsVisibleChangeEvent = GradjevniDijeloviFormsVisibleChangeEvent;
                EventHandler handler2;
                do
                {
                    handler2 = gradjevniDijeloviFormsVisibleChangeEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    gradjevniDijeloviFormsVisibleChangeEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref GradjevniDijeloviFormsVisibleChangeEvent, handler3, handler2);
                }
                while (gradjevniDijeloviFormsVisibleChangeEvent != handler2);
            }
            remove
            {
                EventHandler gradjevniDijeloviFormsVisibleChangeEvent = GradjevniDijeloviFormsVisibleChangeEvent;
                EventHandler handler2;
                do
                {
                    handler2 = gradjevniDijeloviFormsVisibleChangeEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    gradjevniDijeloviFormsVisibleChangeEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref GradjevniDijeloviFormsVisibleChangeEvent, handler3, handler2);
                }
                while (gradjevniDijeloviFormsVisibleChangeEvent != handler2);
            }
        }

        /// <summary>
        /// Forwards sender and e unchanged. The event name gives no visibility value, so handlers
        /// have to read it from the sender or from the args the caller chose to pass.
        /// </summary>
        public static void OnGradjevniDijeloviFormsVisibleChange(object sender, EventArgs e)
        {
            if (GradjevniDijeloviFormsVisibleChangeEvent != null)
            {
                GradjevniDijeloviFormsVisibleChangeEvent(sender, e);
            }
        }

        /// <summary>
        /// Handler list for PrijenosToplinePrekoTla form visibility. Its raise method,
        /// OnPrijenosToplinePrekoTlaFormsVisibleChange, is declared further down, after the
        /// ToplinskiDobici event.
        /// </summary>
        public static event EventHandler PrijenosToplinePrekoTlaFormsVisibleChange
        {
            add
            {
                EventHandler prijenosToplinePrekoTlaFormsVisibleChangeEvent = PrijenosToplinePrekoTlaFormsVisibleChangeEvent;
                EventHandler handler2;
                do
                {
                    handler2 = prijenosToplinePrekoTlaFormsVisibleChangeEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    prijenosToplinePrekoTlaFormsVisibleChangeEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref PrijenosToplinePrekoTlaFormsVisibleChangeEvent, handler3, handler2);
                }
                while (prijenosToplinePrekoTlaFormsVisibleChangeEvent != handler2);
            }
            remove
            {
                EventHandler prijenosToplinePrekoTlaFormsVisibleChangeEvent = PrijenosToplinePrekoTlaFormsVisibleChangeEvent;
                EventHandler handler2;
                do
                {
                    handler2 = prijenosToplinePrekoTlaFormsVisibleChangeEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    prijenosToplinePrekoTlaFormsVisibleChangeEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref PrijenosToplinePrekoTlaFormsVisibleChangeEvent, handler3, handler2);
                }
                while (prijenosToplinePrekoTlaFormsVisibleChangeEvent != handler2);
            }
        }

        /// <summary>
        /// Handler list for ToplinskiGubici form visibility. It is raised by
        /// OnToplinskiGubiciFormsVisibleChange, whose name drops the trailing d and which is
        /// declared after OnToplinskiDobiciFormsVisibleChanged.
        /// </summary>
        public static event EventHandler ToplinskiGubiciFormsVisibleChanged
        {
            add
            {
                EventHandler toplinskiGubiciFormsVisibleChangedEvent = ToplinskiGubiciFormsVisibleChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = toplinskiGubiciFormsVisibleChangedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    toplinskiGubiciFormsVisibleChangedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ToplinskiGubiciFormsVisibleChangedEvent, handler3, handler2);
                }
                while (toplinskiGubiciFormsVisibleChangedEvent != handler2);
            }
            remove
            {
                EventHandler toplinskiGubiciFormsVisibleChangedEvent = ToplinskiGubiciFormsVisibleChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = toplinskiGubiciFormsVisibleChangedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    toplinskiGubiciFormsVisibleChangedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ToplinskiGubiciFormsVisibleChangedEvent, handler3, handler2);
                }
                while (toplinskiGubiciFormsVisibleChangedEvent != handler2);
            }
        }

        /// <summary>
        /// Handler list for ToplinskiDobici form visibility; its raise is the only form-visibility
        /// raise that checks the loading state.
        /// </summary>
        public static event EventHandler ToplinskiDobiciFormsVisibleChanged
        {
            add
            {
                EventHandler toplinskiDobiciFormsVisibleChangedEvent = ToplinskiDobiciFormsVisibleChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = toplinskiDobiciFormsVisibleChangedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    toplinskiDobiciFormsVisibleChangedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ToplinskiDobiciFormsVisibleChangedEvent, handler3, handler2);
                }
                while (toplinskiDobiciFormsVisibleChangedEvent != handler2);
            }
            remove
            {
                EventHandler toplinskiDobiciFormsVisibleChangedEvent = ToplinskiDobiciFormsVisibleChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = toplinskiDobiciFormsVisibleChangedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    toplinskiDobiciFormsVisibleChangedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ToplinskiDobiciFormsVisibleChangedEvent, handler3, handler2);
                }
                while (toplinskiDobiciFormsVisibleChangedEvent != handler2);
            }
        }

        /// <summary>
        /// Skips the raise while ApplicationState is ProjectLoading, but unlike OnShowEtazeUc it
        /// does not look at GlobalEventsFlag. Handlers receive null for both sender and args; the
        /// sender and e given here are not forwarded.
        /// </summary>
        public static void OnToplinskiDobiciFormsVisibleChanged(object sender, EventArgs e)
        {
            if ((ToplinskiDobiciFormsVisibleChangedEvent != null) && (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ProjectLoading))
            {
                ToplinskiDobiciFormsVisibleChangedEvent(null, null);
            }
        }

        /// <summary>
        /// Forwards both arguments as received and has no state check, so it fires during loading
        /// too.
        /// </summary>
        public static void OnPrijenosToplinePrekoTlaFormsVisibleChange(object sender, EventArgs e)
        {
            if (PrijenosToplinePrekoTlaFormsVisibleChangeEvent != null)
            {
                PrijenosToplinePrekoTlaFormsVisibleChangeEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises ToplinskiGubiciFormsVisibleChanged despite the shorter method name; sender and e
        /// pass through unchanged.
        /// </summary>
        public static void OnToplinskiGubiciFormsVisibleChange(object sender, EventArgs e)
        {
            if (ToplinskiGubiciFormsVisibleChangedEvent != null)
            {
                ToplinskiGubiciFormsVisibleChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Handler list for TransmisijskiGubici form visibility, with the shared compare-and-swap
        /// accessors.
        /// </summary>
        public static event EventHandler TransmisijskiGubiciFormsVisibleChanged
        {
            add
            {
                EventHandler transmisijskiGubiciFormsVisibleChangedEvent = TransmisijskiGubiciFormsVisibleChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = transmisijskiGubiciFormsVisibleChangedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    transmisijskiGubiciFormsVisibleChangedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref TransmisijskiGubiciFormsVisibleChangedEvent, handler3, handler2);
                }
                while (transmisijskiGubiciFormsVisibleChangedEvent != handler2);
            }
            remove
            {
                EventHandler transmisijskiGubiciFormsVisibleChangedEvent = TransmisijskiGubiciFormsVisibleChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = transmisijskiGubiciFormsVisibleChangedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    transmisijskiGubiciFormsVisibleChangedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref TransmisijskiGubiciFormsVisibleChangedEvent, handler3, handler2);
                }
                while (transmisijskiGubiciFormsVisibleChangedEvent != handler2);
            }
        }

        /// <summary>
        /// A straight pass-through raise: sender and e go to handlers unchanged, with no
        /// global-state check.
        /// </summary>
        public static void OnTransmisijskiGubiciFormsVisibleChanged(object sender, EventArgs e)
        {
            if (TransmisijskiGubiciFormsVisibleChangedEvent != null)
            {
                TransmisijskiGubiciFormsVisibleChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Handler list for RezultatProracuna form visibility.
        /// </summary>
        public static event EventHandler RezultatProracunaFormsVisibleChanged
        {
            add
            {
                EventHandler rezultatProracunaFormsVisibleChangedEvent = RezultatProracunaFormsVisibleChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = rezultatProracunaFormsVisibleChangedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    rezultatProracunaFormsVisibleChangedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref RezultatProracunaFormsVisibleChangedEvent, handler3, handler2);
                }
                while (rezultatProracunaFormsVisibleChangedEvent != handler2);
            }
            remove
            {
                EventHandler rezultatProracunaFormsVisibleChangedEvent = RezultatProracunaFormsVisibleChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = rezultatProracunaFormsVisibleChangedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    rezultatProracunaFormsVisibleChangedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref RezultatProracunaFormsVisibleChangedEvent, handler3, handler2);
                }
                while (rezultatProracunaFormsVisibleChangedEvent != handler2);
            }
        }

        /// <summary>
        /// Forwards sender and e unchanged; with no subscriber the call does nothing.
        /// </summary>
        public static void OnRezultatProracunaFormsVisibleChanged(object sender, EventArgs e)
        {
            if (RezultatProracunaFormsVisibleChangedEvent != null)
            {
                RezultatProracunaFormsVisibleChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Handler list for NewProject form visibility.
        /// </summary>
        public static event EventHandler NewProjectFormsVisibleChanged
        {
            add
            {
                EventHandler newProjectFormsVisibleChangedEvent = NewProjectFormsVisibleChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = newProjectFormsVisibleChangedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    newProjectFormsVisibleChangedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref NewProjectFormsVisibleChangedEvent, handler3, handler2);
                }
                while (newProjectFormsVisibleChangedEvent != handler2);
            }
            remove
            {
                EventHandler newProjectFormsVisibleChangedEvent = NewProjectFormsVisibleChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = newProjectFormsVisibleChangedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    newProjectFormsVisibleChangedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref NewProjectFormsVisibleChangedEvent, handler3, handler2);
                }
                while (newProjectFormsVisibleChangedEvent != handler2);
            }
        }

        /// <summary>
        /// The method name spells Newproject with a lower-case p while the event spells NewProject;
        /// callers must use this exact method name. Arguments pass through unchanged.
        /// </summary>
        public static void OnNewprojectFormsVisibleChanged(object sender, EventArgs e)
        {
            if (NewProjectFormsVisibleChangedEvent != null)
            {
                NewProjectFormsVisibleChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Handler list for the interface-closing notice.
        /// </summary>
        public static event EventHandler InterfaceClosing
        {
            add
            {
                EventHandler interfaceClosingEvent = InterfaceClosingEvent;
                EventHandler handler2;
                do
                {
                    handler2 = interfaceClosingEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    interfaceClosingEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref InterfaceClosingEvent, handler3, handler2);
                }
                while (interfaceClosingEvent != handler2);
            }
            remove
            {
                EventHandler interfaceClosingEvent = InterfaceClosingEvent;
                EventHandler handler2;
                do
                {
                    handler2 = interfaceClosingEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    interfaceClosingEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref InterfaceClosingEvent, handler3, handler2);
                }
                while (interfaceClosingEvent != handler2);
            }
        }

        /// <summary>
        /// Forwards sender but replaces e with null, so any EventArgs the caller passes is dropped
        /// before reaching handlers.
        /// </summary>
        public static void OnInterfaceClosing(object sender, EventArgs e)
        {
            if (InterfaceClosingEvent != null)
            {
                InterfaceClosingEvent(sender, null);
            }
        }

        /// <summary>
        /// Handler list for the interface-opening notice, kept separate from InterfaceClosing.
        /// </summary>
        public static event EventHandler InterfaceOpening
        {
            add
            {
                EventHandler interfaceOpeningEvent = InterfaceOpeningEvent;
                EventHandler handler2;
                do
                {
                    handler2 = interfaceOpeningEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    interfaceOpeningEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref InterfaceOpeningEvent, handler3, handler2);
                }
                while (interfaceOpeningEvent != handler2);
            }
            remove
            {
                EventHandler interfaceOpeningEvent = InterfaceOpeningEvent;
                EventHandler handler2;
                do
                {
                    handler2 = interfaceOpeningEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    interfaceOpeningEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref InterfaceOpeningEvent, handler3, handler2);
                }
                while (interfaceOpeningEvent != handler2);
            }
        }

        /// <summary>
        /// Like OnInterfaceClosing, only sender reaches handlers; the e parameter is accepted but
        /// never used.
        /// </summary>
        public static void OnInterfaceOpening(object sender, EventArgs e)
        {
            if (InterfaceOpeningEvent != null)
            {
                InterfaceOpeningEvent(sender, null);
            }
        }

        /// <summary>
        /// Handler list for info-message changes, a plain EventHandler whose raise supplies a
        /// derived args type.
        /// </summary>
        public static event EventHandler ChangeInfo
        {
            add
            {
                EventHandler changeInfoEvent = ChangeInfoEvent;
                EventHandler handler2;
                do
                {
                    handler2 = changeInfoEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    changeInfoEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ChangeInfoEvent, handler3, handler2);
                }
                while (changeInfoEvent != handler2);
            }
            remove
            {
                EventHandler changeInfoEvent = ChangeInfoEvent;
                EventHandler handler2;
                do
                {
                    handler2 = changeInfoEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    changeInfoEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ChangeInfoEvent, handler3, handler2);
                }
                while (changeInfoEvent != handler2);
            }
        }

        /// <summary>
        /// Wraps the message and icon in a ChangeInfoEventArgs, which reaches handlers typed as the
        /// base EventArgs, so they must cast e to read them. The args are built only after the
        /// subscriber check.
        /// </summary>
        public static void OnChangeInfo(string infoMessage, DialogIcons icon)
        {
            if (ChangeInfoEvent != null)
            {
                ChangeInfoEventArgs e = new ChangeInfoEventArgs(infoMessage, icon);
                ChangeInfoEvent(null, e);
            }
        }

        /// <summary>
        /// Handler list for requests to expand a property grid section.
        /// </summary>
        public static event EventHandler ExpandPropertyGridNeeded
        {
            add
            {
                EventHandler expandPropertyGridNeededEvent = ExpandPropertyGridNeededEvent;
                EventHandler handler2;
                do
                {
                    handler2 = expandPropertyGridNeededEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    expandPropertyGridNeededEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ExpandPropertyGridNeededEvent, handler3, handler2);
                }
                while (expandPropertyGridNeededEvent != handler2);
            }
            remove
            {
                EventHandler expandPropertyGridNeededEvent = ExpandPropertyGridNeededEvent;
                EventHandler handler2;
                do
                {
                    handler2 = expandPropertyGridNeededEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    expandPropertyGridNeededEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ExpandPropertyGridNeededEvent, handler3, handler2);
                }
                while (expandPropertyGridNeededEvent != handler2);
            }
        }

        /// <summary>
        /// Sends catGroup inside an ExpandPropertyGridEvenArgs (the class name is spelled as
        /// declared) as e, with a null sender; handlers cast e to read catGroup.
        /// </summary>
        public static void OnExpandPropertyGridNeeded(string catGroup)
        {
            if (ExpandPropertyGridNeededEvent != null)
            {
                ExpandPropertyGridEvenArgs e = new ExpandPropertyGridEvenArgs {
                    catGroup = catGroup
                };
                ExpandPropertyGridNeededEvent(null, e);
            }
        }

        /// <summary>
        /// Handler list for the general interface-changed notice.
        /// </summary>
        public static event EventHandler InterfaceChanged
        {
            add
            {
                EventHandler interfaceChangedEvent = InterfaceChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = interfaceChangedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    interfaceChangedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref InterfaceChangedEvent, handler3, handler2);
                }
                while (interfaceChangedEvent != handler2);
            }
            remove
            {
                EventHandler interfaceChangedEvent = InterfaceChangedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = interfaceChangedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    interfaceChangedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref InterfaceChangedEvent, handler3, handler2);
                }
                while (interfaceChangedEvent != handler2);
            }
        }

        /// <summary>
        /// A parameterless raise with null sender and null args, not gated by the loading state.
        /// </summary>
        public static void OnInterfaceChanged()
        {
            if (InterfaceChangedEvent != null)
            {
                InterfaceChangedEvent(null, null);
            }
        }

        /// <summary>
        /// Handler list for OtvorDifuzija changes.
        /// </summary>
        public static event EventHandler OtvorDifuzijaChange
        {
            add
            {
                EventHandler otvorDifuzijaChangeEvent = OtvorDifuzijaChangeEvent;
                EventHandler handler2;
                do
                {
                    handler2 = otvorDifuzijaChangeEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    otvorDifuzijaChangeEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref OtvorDifuzijaChangeEvent, handler3, handler2);
                }
                while (otvorDifuzijaChangeEvent != handler2);
            }
            remove
            {
                EventHandler otvorDifuzijaChangeEvent = OtvorDifuzijaChangeEvent;
                EventHandler handler2;
                do
                {
                    handler2 = otvorDifuzijaChangeEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    otvorDifuzijaChangeEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref OtvorDifuzijaChangeEvent, handler3, handler2);
                }
                while (otvorDifuzijaChangeEvent != handler2);
            }
        }

        /// <summary>
        /// The gradjevniDio object is delivered as sender, typed as object, and the args are null.
        /// </summary>
        public static void OnOtvorDifuzijaChange(object gradjevniDio)
        {
            if (OtvorDifuzijaChangeEvent != null)
            {
                OtvorDifuzijaChangeEvent(gradjevniDio, null);
            }
        }

        /// <summary>
        /// Handler list typed with SharedDelegates.UpdateApplicationTitleHandler. Its raise differs
        /// from every other one here in how the handlers are called.
        /// </summary>
        public static event SharedDelegates.UpdateApplicationTitleHandler UpdateApplicationTitle
        {
            add
            {
                SharedDelegates.UpdateApplicationTitleHandler updateApplicationTitleEvent = UpdateApplicationTitleEvent;
                SharedDelegates.UpdateApplicationTitleHandler handler2;
                do
                {
                    handler2 = updateApplicationTitleEvent;
                    SharedDelegates.UpdateApplicationTitleHandler handler3 = (SharedDelegates.UpdateApplicationTitleHandler) Delegate.Combine(handler2, value);
                    updateApplicationTitleEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.UpdateApplicationTitleHandler>(ref UpdateApplicationTitleEvent, handler3, handler2);
                }
                while (updateApplicationTitleEvent != handler2);
            }
            remove
            {
                SharedDelegates.UpdateApplicationTitleHandler updateApplicationTitleEvent = UpdateApplicationTitleEvent;
                SharedDelegates.UpdateApplicationTitleHandler handler2;
                do
                {
                    handler2 = updateApplicationTitleEvent;
                    SharedDelegates.UpdateApplicationTitleHandler handler3 = (SharedDelegates.UpdateApplicationTitleHandler) Delegate.Remove(handler2, value);
                    updateApplicationTitleEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.UpdateApplicationTitleHandler>(ref UpdateApplicationTitleEvent, handler3, handler2);
                }
                while (updateApplicationTitleEvent != handler2);
            }
        }

        /// <summary>
        /// The one raiser that does not call handlers directly: it runs them through Control.Invoke
        /// on SharedGlobals.Instance.MainForm. They therefore execute on the thread that owns that
        /// form's window handle and may touch its controls, and Invoke blocks the calling thread
        /// until all handlers return.
        /// </summary>
        public static void OnUpdateApplicationTitle(object sender, string NewApplicationTitle)
        {
            if (UpdateApplicationTitleEvent != null)
            {
                // The args and sender are passed in an object array matching the delegate's two
                // parameters. MainForm is cast to Form, so it must be a Form, and Invoke throws if
                // that form's handle has not yet been created.
                UpdateApplicationTitleHandlerEventArgs e = new UpdateApplicationTitleHandlerEventArgs {
                    NewApplicationTitle = NewApplicationTitle
                };
                ((Form) SharedGlobals.Instance.MainForm).Invoke(UpdateApplicationTitleEvent, new object[] { sender, e });
            }
        }

        /// <summary>
        /// Handler list for object-data requests about GradjevniDijelovi.
        /// </summary>
        public static event EventHandler GradjevniDijeloviObjectDataRequested
        {
            add
            {
                EventHandler gradjevniDijeloviObjectDataRequestedEvent = GradjevniDijeloviObjectDataRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = gradjevniDijeloviObjectDataRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    gradjevniDijeloviObjectDataRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref GradjevniDijeloviObjectDataRequestedEvent, handler3, handler2);
                }
                while (gradjevniDijeloviObjectDataRequestedEvent != handler2);
            }
            remove
            {
                EventHandler gradjevniDijeloviObjectDataRequestedEvent = GradjevniDijeloviObjectDataRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = gradjevniDijeloviObjectDataRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    gradjevniDijeloviObjectDataRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref GradjevniDijeloviObjectDataRequestedEvent, handler3, handler2);
                }
                while (gradjevniDijeloviObjectDataRequestedEvent != handler2);
            }
        }

        /// <summary>
        /// The requester passes itself or a target as sender; the args are null, so any reply must
        /// go back through means outside this event.
        /// </summary>
        public static void OnGradjevniDijeloviObjectDataRequested(object sender)
        {
            if (GradjevniDijeloviObjectDataRequestedEvent != null)
            {
                GradjevniDijeloviObjectDataRequestedEvent(sender, null);
            }
        }

        /// <summary>
        /// Handler list for object-data requests about Otvori, separate from the GradjevniDijelovi
        /// one.
        /// </summary>
        public static event EventHandler OtvoriObjectDataRequested
        {
            add
            {
                EventHandler otvoriObjectDataRequestedEvent = OtvoriObjectDataRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = otvoriObjectDataRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    otvoriObjectDataRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref OtvoriObjectDataRequestedEvent, handler3, handler2);
                }
                while (otvoriObjectDataRequestedEvent != handler2);
            }
            remove
            {
                EventHandler otvoriObjectDataRequestedEvent = OtvoriObjectDataRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = otvoriObjectDataRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    otvoriObjectDataRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref OtvoriObjectDataRequestedEvent, handler3, handler2);
                }
                while (otvoriObjectDataRequestedEvent != handler2);
            }
        }

        /// <summary>
        /// Same shape as OnGradjevniDijeloviObjectDataRequested: the sender is forwarded and the
        /// args are null.
        /// </summary>
        public static void OnOtvoriObjectDataRequested(object sender)
        {
            if (OtvoriObjectDataRequestedEvent != null)
            {
                OtvoriObjectDataRequestedEvent(sender, null);
            }
        }

        /// <summary>
        /// Handler list for data requests about GradjevniDijelovi for a zone.
        /// </summary>
        public static event EventHandler GradjevniDijeloviDataRequested
        {
            add
            {
                EventHandler gradjevniDijeloviDataRequestedEvent = GradjevniDijeloviDataRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = gradjevniDijeloviDataRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    gradjevniDijeloviDataRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref GradjevniDijeloviDataRequestedEvent, handler3, handler2);
                }
                while (gradjevniDijeloviDataRequestedEvent != handler2);
            }
            remove
            {
                EventHandler gradjevniDijeloviDataRequestedEvent = GradjevniDijeloviDataRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = gradjevniDijeloviDataRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    gradjevniDijeloviDataRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref GradjevniDijeloviDataRequestedEvent, handler3, handler2);
                }
                while (gradjevniDijeloviDataRequestedEvent != handler2);
            }
        }

        /// <summary>
        /// The zone object is delivered as sender; handlers receive null args.
        /// </summary>
        public static void OnGradjevniDijeloviDataRequested(object zona)
        {
            if (GradjevniDijeloviDataRequestedEvent != null)
            {
                GradjevniDijeloviDataRequestedEvent(zona, null);
            }
        }

        /// <summary>
        /// Handler list for data requests about Otvori for a zone.
        /// </summary>
        public static event EventHandler OtvoriDataRequested
        {
            add
            {
                EventHandler otvoriDataRequestedEvent = OtvoriDataRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = otvoriDataRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    otvoriDataRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref OtvoriDataRequestedEvent, handler3, handler2);
                }
                while (otvoriDataRequestedEvent != handler2);
            }
            remove
            {
                EventHandler otvoriDataRequestedEvent = OtvoriDataRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = otvoriDataRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    otvoriDataRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref OtvoriDataRequestedEvent, handler3, handler2);
                }
                while (otvoriDataRequestedEvent != handler2);
            }
        }

        /// <summary>
        /// Forwards the zone as sender. With no subscriber the request goes unanswered and the
        /// caller is not told.
        /// </summary>
        public static void OnOtvoriDataRequested(object zona)
        {
            if (OtvoriDataRequestedEvent != null)
            {
                OtvoriDataRequestedEvent(zona, null);
            }
        }

        /// <summary>
        /// Public event ToplinaPrekoTlaRequested, backed by ToplinaPrekoTlaWindowRequestedEvent;
        /// the CompareExchange calls below target that field.
        /// </summary>
        public static event EventHandler ToplinaPrekoTlaRequested
        {
            add
            {
                EventHandler toplinaPrekoTlaWindowRequestedEvent = ToplinaPrekoTlaWindowRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = toplinaPrekoTlaWindowRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    toplinaPrekoTlaWindowRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ToplinaPrekoTlaWindowRequestedEvent, handler3, handler2);
                }
                while (toplinaPrekoTlaWindowRequestedEvent != handler2);
            }
            remove
            {
                EventHandler toplinaPrekoTlaWindowRequestedEvent = ToplinaPrekoTlaWindowRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = toplinaPrekoTlaWindowRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    toplinaPrekoTlaWindowRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ToplinaPrekoTlaWindowRequestedEvent, handler3, handler2);
                }
                while (toplinaPrekoTlaWindowRequestedEvent != handler2);
            }
        }

        /// <summary>
        /// The zone travels as sender and the args are null; there is no check on loading state.
        /// </summary>
        public static void OnToplinaPrekoTlaRequested(object zona)
        {
            if (ToplinaPrekoTlaWindowRequestedEvent != null)
            {
                ToplinaPrekoTlaWindowRequestedEvent(zona, null);
            }
        }

        /// <summary>
        /// Public event ToplinskiMostoviRequested, backed by ToplinskiMostoviWindowRequestedEvent.
        /// </summary>
        public static event EventHandler ToplinskiMostoviRequested
        {
            add
            {
                EventHandler toplinskiMostoviWindowRequestedEvent = ToplinskiMostoviWindowRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = toplinskiMostoviWindowRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    toplinskiMostoviWindowRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ToplinskiMostoviWindowRequestedEvent, handler3, handler2);
                }
                while (toplinskiMostoviWindowRequestedEvent != handler2);
            }
            remove
            {
                EventHandler toplinskiMostoviWindowRequestedEvent = ToplinskiMostoviWindowRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = toplinskiMostoviWindowRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    toplinskiMostoviWindowRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ToplinskiMostoviWindowRequestedEvent, handler3, handler2);
                }
                while (toplinskiMostoviWindowRequestedEvent != handler2);
            }
        }

        /// <summary>
        /// Delivers the zone as sender to every subscriber in attach order.
        /// </summary>
        public static void OnToplinskiMostoviRequested(object zona)
        {
            if (ToplinskiMostoviWindowRequestedEvent != null)
            {
                ToplinskiMostoviWindowRequestedEvent(zona, null);
            }
        }

        /// <summary>
        /// Public event ZastitaOdSuncevaZracenjaRequested, backed by
        /// ZastitaOdSuncevaZracenjaWindowRequestedEvent.
        /// </summary>
        public static event EventHandler ZastitaOdSuncevaZracenjaRequested
        {
            add
            {
                EventHandler zastitaOdSuncevaZracenjaWindowRequestedEvent = ZastitaOdSuncevaZracenjaWindowRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = zastitaOdSuncevaZracenjaWindowRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    zastitaOdSuncevaZracenjaWindowRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ZastitaOdSuncevaZracenjaWindowRequestedEvent, handler3, handler2);
                }
                while (zastitaOdSuncevaZracenjaWindowRequestedEvent != handler2);
            }
            remove
            {
                EventHandler zastitaOdSuncevaZracenjaWindowRequestedEvent = ZastitaOdSuncevaZracenjaWindowRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = zastitaOdSuncevaZracenjaWindowRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    zastitaOdSuncevaZracenjaWindowRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ZastitaOdSuncevaZracenjaWindowRequestedEvent, handler3, handler2);
                }
                while (zastitaOdSuncevaZracenjaWindowRequestedEvent != handler2);
            }
        }

        /// <summary>
        /// Null-guarded raise that forwards the zone as sender with null args.
        /// </summary>
        public static void OnZastitaOdSuncevaZracenjaRequested(object zona)
        {
            if (ZastitaOdSuncevaZracenjaWindowRequestedEvent != null)
            {
                ZastitaOdSuncevaZracenjaWindowRequestedEvent(zona, null);
            }
        }

        /// <summary>
        /// Public event TransmisijskiGubiciRequested, backed by
        /// TransmisijskiGubiciWindowRequestedEvent. It is distinct from
        /// TransmisijskiGubiciFormsVisibleChanged.
        /// </summary>
        public static event EventHandler TransmisijskiGubiciRequested
        {
            add
            {
                EventHandler transmisijskiGubiciWindowRequestedEvent = TransmisijskiGubiciWindowRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = transmisijskiGubiciWindowRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    transmisijskiGubiciWindowRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref TransmisijskiGubiciWindowRequestedEvent, handler3, handler2);
                }
                while (transmisijskiGubiciWindowRequestedEvent != handler2);
            }
            remove
            {
                EventHandler transmisijskiGubiciWindowRequestedEvent = TransmisijskiGubiciWindowRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = transmisijskiGubiciWindowRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    transmisijskiGubiciWindowRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref TransmisijskiGubiciWindowRequestedEvent, handler3, handler2);
                }
                while (transmisijskiGubiciWindowRequestedEvent != handler2);
            }
        }

        /// <summary>
        /// Forwards the zone as sender; subscribers to the form-visibility event of the same topic
        /// do not receive this.
        /// </summary>
        public static void OnTransmisijskiGubiciRequested(object zona)
        {
            if (TransmisijskiGubiciWindowRequestedEvent != null)
            {
                TransmisijskiGubiciWindowRequestedEvent(zona, null);
            }
        }

        /// <summary>
        /// Public event ToplinskiGubiciRequested, backed by ToplinskiGubiciWindowRequestedEvent.
        /// </summary>
        public static event EventHandler ToplinskiGubiciRequested
        {
            add
            {
                EventHandler toplinskiGubiciWindowRequestedEvent = ToplinskiGubiciWindowRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = toplinskiGubiciWindowRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    toplinskiGubiciWindowRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ToplinskiGubiciWindowRequestedEvent, handler3, handler2);
                }
                while (toplinskiGubiciWindowRequestedEvent != handler2);
            }
            remove
            {
                EventHandler toplinskiGubiciWindowRequestedEvent = ToplinskiGubiciWindowRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = toplinskiGubiciWindowRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    toplinskiGubiciWindowRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ToplinskiGubiciWindowRequestedEvent, handler3, handler2);
                }
                while (toplinskiGubiciWindowRequestedEvent != handler2);
            }
        }

        /// <summary>
        /// Zone as sender, null args, raised synchronously on the caller's thread.
        /// </summary>
        public static void OnToplinskiGubiciRequested(object zona)
        {
            if (ToplinskiGubiciWindowRequestedEvent != null)
            {
                ToplinskiGubiciWindowRequestedEvent(zona, null);
            }
        }

        /// <summary>
        /// Public event ToplinskiDobiciRequested, backed by ToplinskiDobiciWindowRequestedEvent.
        /// </summary>
        public static event EventHandler ToplinskiDobiciRequested
        {
            add
            {
                EventHandler toplinskiDobiciWindowRequestedEvent = ToplinskiDobiciWindowRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = toplinskiDobiciWindowRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    toplinskiDobiciWindowRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ToplinskiDobiciWindowRequestedEvent, handler3, handler2);
                }
                while (toplinskiDobiciWindowRequestedEvent != handler2);
            }
            remove
            {
                EventHandler toplinskiDobiciWindowRequestedEvent = ToplinskiDobiciWindowRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = toplinskiDobiciWindowRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    toplinskiDobiciWindowRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ToplinskiDobiciWindowRequestedEvent, handler3, handler2);
                }
                while (toplinskiDobiciWindowRequestedEvent != handler2);
            }
        }

        /// <summary>
        /// Unlike OnToplinskiDobiciFormsVisibleChanged, this raise is not blocked while a project
        /// is loading.
        /// </summary>
        public static void OnToplinskiDobiciRequested(object zona)
        {
            if (ToplinskiDobiciWindowRequestedEvent != null)
            {
                ToplinskiDobiciWindowRequestedEvent(zona, null);
            }
        }

        /// <summary>
        /// Public event PotrebnaEnergijaRequested, backed by PotrebnaEnergijaWindowRequestedEvent.
        /// </summary>
        public static event EventHandler PotrebnaEnergijaRequested
        {
            add
            {
                EventHandler potrebnaEnergijaWindowRequestedEvent = PotrebnaEnergijaWindowRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = potrebnaEnergijaWindowRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    potrebnaEnergijaWindowRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref PotrebnaEnergijaWindowRequestedEvent, handler3, handler2);
                }
                while (potrebnaEnergijaWindowRequestedEvent != handler2);
            }
            remove
            {
                EventHandler potrebnaEnergijaWindowRequestedEvent = PotrebnaEnergijaWindowRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = potrebnaEnergijaWindowRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    potrebnaEnergijaWindowRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref PotrebnaEnergijaWindowRequestedEvent, handler3, handler2);
                }
                while (potrebnaEnergijaWindowRequestedEvent != handler2);
            }
        }

        /// <summary>
        /// Forwards the zone as sender with null args.
        /// </summary>
        public static void OnPotrebnaEnergijaRequested(object zona)
        {
            if (PotrebnaEnergijaWindowRequestedEvent != null)
            {
                PotrebnaEnergijaWindowRequestedEvent(zona, null);
            }
        }

        /// <summary>
        /// Public event GraniceIzmedjuZonaRequested, backed by
        /// GraniceIzmedjuZonaWindowRequestedEvent.
        /// </summary>
        public static event EventHandler GraniceIzmedjuZonaRequested
        {
            add
            {
                EventHandler graniceIzmedjuZonaWindowRequestedEvent = GraniceIzmedjuZonaWindowRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = graniceIzmedjuZonaWindowRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    graniceIzmedjuZonaWindowRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref GraniceIzmedjuZonaWindowRequestedEvent, handler3, handler2);
                }
                while (graniceIzmedjuZonaWindowRequestedEvent != handler2);
            }
            remove
            {
                EventHandler graniceIzmedjuZonaWindowRequestedEvent = GraniceIzmedjuZonaWindowRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = graniceIzmedjuZonaWindowRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    graniceIzmedjuZonaWindowRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref GraniceIzmedjuZonaWindowRequestedEvent, handler3, handler2);
                }
                while (graniceIzmedjuZonaWindowRequestedEvent != handler2);
            }
        }

        /// <summary>
        /// The only …Requested raiser here without a zone parameter, so handlers receive a null
        /// sender as well as null args.
        /// </summary>
        public static void OnGraniceIzmedjuZonaRequested()
        {
            if (GraniceIzmedjuZonaWindowRequestedEvent != null)
            {
                GraniceIzmedjuZonaWindowRequestedEvent(null, null);
            }
        }

        /// <summary>
        /// Public event StakleniciRequested, backed by StakleniciWindowRequestedEvent.
        /// </summary>
        public static event EventHandler StakleniciRequested
        {
            add
            {
                EventHandler stakleniciWindowRequestedEvent = StakleniciWindowRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = stakleniciWindowRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    stakleniciWindowRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref StakleniciWindowRequestedEvent, handler3, handler2);
                }
                while (stakleniciWindowRequestedEvent != handler2);
            }
            remove
            {
                EventHandler stakleniciWindowRequestedEvent = StakleniciWindowRequestedEvent;
                EventHandler handler2;
                do
                {
                    handler2 = stakleniciWindowRequestedEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    stakleniciWindowRequestedEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref StakleniciWindowRequestedEvent, handler3, handler2);
                }
                while (stakleniciWindowRequestedEvent != handler2);
            }
        }

        /// <summary>
        /// Forwards the zone as sender; as with the other requests, nothing is returned to the
        /// caller.
        /// </summary>
        public static void OnStakleniciRequested(object zona)
        {
            if (StakleniciWindowRequestedEvent != null)
            {
                StakleniciWindowRequestedEvent(zona, null);
            }
        }

        /// <summary>
        /// Handler list typed with SharedDelegates.ActiveGradChangedHandler.
        /// </summary>
        public static event SharedDelegates.ActiveGradChangedHandler ActiveGradChanged
        {
            add
            {
                SharedDelegates.ActiveGradChangedHandler activeGradChangedEvent = ActiveGradChangedEvent;
                SharedDelegates.ActiveGradChangedHandler handler2;
                do
                {
                    handler2 = activeGradChangedEvent;
                    SharedDelegates.ActiveGradChangedHandler handler3 = (SharedDelegates.ActiveGradChangedHandler) Delegate.Combine(handler2, value);
                    activeGradChangedEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.ActiveGradChangedHandler>(ref ActiveGradChangedEvent, handler3, handler2);
                }
                while (activeGradChangedEvent != handler2);
            }
            remove
            {
                SharedDelegates.ActiveGradChangedHandler activeGradChangedEvent = ActiveGradChangedEvent;
                SharedDelegates.ActiveGradChangedHandler handler2;
                do
                {
                    handler2 = activeGradChangedEvent;
                    SharedDelegates.ActiveGradChangedHandler handler3 = (SharedDelegates.ActiveGradChangedHandler) Delegate.Remove(handler2, value);
                    activeGradChangedEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.ActiveGradChangedHandler>(ref ActiveGradChangedEvent, handler3, handler2);
                }
                while (activeGradChangedEvent != handler2);
            }
        }

        /// <summary>
        /// Wraps the grad object in ActiveGradChangedEventArgs and raises with a null sender. The
        /// args are built only when someone is subscribed.
        /// </summary>
        public static void OnActiveGradChanged(object grad)
        {
            if (ActiveGradChangedEvent != null)
            {
                ActiveGradChangedEventArgs e = new ActiveGradChangedEventArgs {
                    grad = grad
                };
                ActiveGradChangedEvent(null, e);
            }
        }

        /// <summary>
        /// Public event IspisEnergetskogCertifikata, backed by the field ReportPrimaryEnergyEvent;
        /// the local below carries the field's name.
        /// </summary>
        public static event EventHandler IspisEnergetskogCertifikata
        {
            add
            {
                EventHandler reportPrimaryEnergyEvent = ReportPrimaryEnergyEvent;
                EventHandler handler2;
                do
                {
                    handler2 = reportPrimaryEnergyEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    reportPrimaryEnergyEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ReportPrimaryEnergyEvent, handler3, handler2);
                }
                while (reportPrimaryEnergyEvent != handler2);
            }
            remove
            {
                EventHandler reportPrimaryEnergyEvent = ReportPrimaryEnergyEvent;
                EventHandler handler2;
                do
                {
                    handler2 = reportPrimaryEnergyEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    reportPrimaryEnergyEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ReportPrimaryEnergyEvent, handler3, handler2);
                }
                while (reportPrimaryEnergyEvent != handler2);
            }
        }

        /// <summary>
        /// A parameterless raise on ReportPrimaryEnergyEvent with null sender and null args.
        /// </summary>
        public static void OnIspisEnergetskogCertifikata()
        {
            if (ReportPrimaryEnergyEvent != null)
            {
                ReportPrimaryEnergyEvent(null, null);
            }
        }

        /// <summary>
        /// Handler list for keys reported through OnGlobalKeyPressed, typed as the Windows Forms
        /// KeyEventHandler.
        /// </summary>
        public static event KeyEventHandler GlobalKeyPressed
        {
            add
            {
                KeyEventHandler globalKeyPressedEvent = GlobalKeyPressedEvent;
                KeyEventHandler handler2;
                do
                {
                    handler2 = globalKeyPressedEvent;
                    // The cast back to KeyEventHandler is required because Delegate.Combine
                    // returns the base Delegate type.
                    KeyEventHandler handler3 = (KeyEventHandler) Delegate.Combine(handler2, value);
                    globalKeyPressedEvent = System.Threading.Interlocked.CompareExchange<KeyEventHandler>(ref GlobalKeyPressedEvent, handler3, handler2);
                }
                while (globalKeyPressedEvent != handler2);
            }
            remove
            {
                KeyEventHandler globalKeyPressedEvent = GlobalKeyPressedEvent;
                KeyEventHandler handler2;
                do
                {
                    handler2 = globalKeyPressedEvent;
                    KeyEventHandler handler3 = (KeyEventHandler) Delegate.Remove(handler2, value);
                    globalKeyPressedEvent = System.Threading.Interlocked.CompareExchange<KeyEventHandler>(ref GlobalKeyPressedEvent, handler3, handler2);
                }
                while (globalKeyPressedEvent != handler2);
            }
        }

        /// <summary>
        /// Builds a new KeyEventArgs from the given Keys value on each raise. Handled or
        /// SuppressKeyPress set by one handler is visible to later handlers but never reaches the
        /// caller, since the method returns nothing.
        /// </summary>
        public static void OnGlobalKeyPressed(Keys key)
        {
            if (GlobalKeyPressedEvent != null)
            {
                KeyEventArgs e = new KeyEventArgs(key);
                GlobalKeyPressedEvent(null, e);
            }
        }

        /// <summary>
        /// Handler list for form-editor clicks.
        /// </summary>
        public static event EventHandler FormEditorClick
        {
            add
            {
                EventHandler formEditorClickEvent = FormEditorClickEvent;
                EventHandler handler2;
                do
                {
                    handler2 = formEditorClickEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    formEditorClickEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref FormEditorClickEvent, handler3, handler2);
                }
                while (formEditorClickEvent != handler2);
            }
            remove
            {
                EventHandler formEditorClickEvent = FormEditorClickEvent;
                EventHandler handler2;
                do
                {
                    handler2 = formEditorClickEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    formEditorClickEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref FormEditorClickEvent, handler3, handler2);
                }
                while (formEditorClickEvent != handler2);
            }
        }

        /// <summary>
        /// Packs forma and the optional obj (default null) into FormEditorEventArgs before the
        /// subscriber check, and raises with a null sender; handlers cast e to read them.
        /// </summary>
        public static void OnFormEditorClick(FormeZaPrikaz forma, object obj = null)
        {
            FormEditorEventArgs e = new FormEditorEventArgs {
                forma = forma,
                obj = obj
            };
            if (FormEditorClickEvent != null)
            {
                FormEditorClickEvent(null, e);
            }
        }

        /// <summary>
        /// Handler list typed with SharedDelegates.ProgressDialogPerformStepHandler, whose delegate
        /// takes only an args object.
        /// </summary>
        public static event SharedDelegates.ProgressDialogPerformStepHandler ProgressBarPerformStep
        {
            add
            {
                SharedDelegates.ProgressDialogPerformStepHandler progressBarPerformStepEvent = ProgressBarPerformStepEvent;
                SharedDelegates.ProgressDialogPerformStepHandler handler2;
                do
                {
                    handler2 = progressBarPerformStepEvent;
                    SharedDelegates.ProgressDialogPerformStepHandler handler3 = (SharedDelegates.ProgressDialogPerformStepHandler) Delegate.Combine(handler2, value);
                    progressBarPerformStepEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.ProgressDialogPerformStepHandler>(ref ProgressBarPerformStepEvent, handler3, handler2);
                }
                while (progressBarPerformStepEvent != handler2);
            }
            remove
            {
                SharedDelegates.ProgressDialogPerformStepHandler progressBarPerformStepEvent = ProgressBarPerformStepEvent;
                SharedDelegates.ProgressDialogPerformStepHandler handler2;
                do
                {
                    handler2 = progressBarPerformStepEvent;
                    SharedDelegates.ProgressDialogPerformStepHandler handler3 = (SharedDelegates.ProgressDialogPerformStepHandler) Delegate.Remove(handler2, value);
                    progressBarPerformStepEvent = System.Threading.Interlocked.CompareExchange<SharedDelegates.ProgressDialogPerformStepHandler>(ref ProgressBarPerformStepEvent, handler3, handler2);
                }
                while (progressBarPerformStepEvent != handler2);
            }
        }

        /// <summary>
        /// Wraps progressStep in ProgressDialogPerformedStepHandlerEventArgs. Unlike
        /// OnUpdateApplicationTitle it does no marshalling, so handlers run on whichever thread
        /// calls this method.
        /// </summary>
        public static void OnProgressDialogPerformStep(int progressStep)
        {
            if (ProgressBarPerformStepEvent != null)
            {
                ProgressDialogPerformedStepHandlerEventArgs e = new ProgressDialogPerformedStepHandlerEventArgs {
                    progressStep = progressStep
                };
                ProgressBarPerformStepEvent(e);
            }
        }

        /// <summary>
        /// Handler list for the request to pause property grid refreshes.
        /// </summary>
        public static event EventHandler PropertyGrid_SuspendRefresh
        {
            add
            {
                EventHandler propertyGrid_SuspendRefreshEvent = PropertyGrid_SuspendRefreshEvent;
                EventHandler handler2;
                do
                {
                    handler2 = propertyGrid_SuspendRefreshEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    propertyGrid_SuspendRefreshEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref PropertyGrid_SuspendRefreshEvent, handler3, handler2);
                }
                while (propertyGrid_SuspendRefreshEvent != handler2);
            }
            remove
            {
                EventHandler propertyGrid_SuspendRefreshEvent = PropertyGrid_SuspendRefreshEvent;
                EventHandler handler2;
                do
                {
                    handler2 = propertyGrid_SuspendRefreshEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    propertyGrid_SuspendRefreshEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref PropertyGrid_SuspendRefreshEvent, handler3, handler2);
                }
                while (propertyGrid_SuspendRefreshEvent != handler2);
            }
        }

        /// <summary>
        /// Passes sender and e through; it is up to the caller to follow it later with
        /// OnPropertyGrid_ResumeRefresh.
        /// </summary>
        public static void OnPropertyGrid_SuspendRefresh(object sender, EventArgs e)
        {
            if (PropertyGrid_SuspendRefreshEvent != null)
            {
                PropertyGrid_SuspendRefreshEvent(sender, e);
            }
        }

        /// <summary>
        /// Handler list for the request to resume property grid refreshes, kept separate from the
        /// suspend event.
        /// </summary>
        public static event EventHandler PropertyGrid_ResumeRefresh
        {
            add
            {
                EventHandler propertyGrid_ResumeRefreshEvent = PropertyGrid_ResumeRefreshEvent;
                EventHandler handler2;
                do
                {
                    handler2 = propertyGrid_ResumeRefreshEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    propertyGrid_ResumeRefreshEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref PropertyGrid_ResumeRefreshEvent, handler3, handler2);
                }
                while (propertyGrid_ResumeRefreshEvent != handler2);
            }
            remove
            {
                EventHandler propertyGrid_ResumeRefreshEvent = PropertyGrid_ResumeRefreshEvent;
                EventHandler handler2;
                do
                {
                    handler2 = propertyGrid_ResumeRefreshEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    propertyGrid_ResumeRefreshEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref PropertyGrid_ResumeRefreshEvent, handler3, handler2);
                }
                while (propertyGrid_ResumeRefreshEvent != handler2);
            }
        }

        /// <summary>
        /// Forwards sender and e unchanged to resume listeners. With no subscriber the call does
        /// nothing, and no suspend count is tracked here.
        /// </summary>
        public static void OnPropertyGrid_ResumeRefresh(object sender, EventArgs e)
        {
            if (PropertyGrid_ResumeRefreshEvent != null)
            {
                PropertyGrid_ResumeRefreshEvent(sender, e);
            }
        }
    }
}
