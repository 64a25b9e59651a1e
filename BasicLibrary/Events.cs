/*
 * Holds process-wide static events that let separate parts of the program signal each other about
 * menu items being added or removed, property-grid selection, expand and refresh requests, help
 * text changes, control adjustment and main-form change requests. Each event has its own private
 * static delegate field. Subscribers attach through custom add and remove accessors, and
 * publishers call the matching public On... method, which runs every attached handler
 * synchronously on the caller's thread. The accessors update the field with a compare-and-swap
 * retry loop instead of a lock, so concurrent subscriptions do not lose each other's handlers.
 */
using System;
using System.Windows.Forms;

namespace BasicLibrary
{
    /// <summary>
    /// Every member is static and shared across the whole process, so a subscription lasts until it
    /// is removed, and a handler keeps its target object reachable for as long as it stays
    /// attached.
    /// </summary>
    public class Events : Basics.SharedEvents
    {
        /// <summary>
        /// Invocation list for MenuItemAdding; it is null while nobody is subscribed.
        /// </summary>
        private static EventHandler menuItemAdding;
        public static event EventHandler MenuItemAdding
        {
            add
            {
                // Takes a snapshot of the list; the loop builds a new delegate from it and
                // publishes that delegate only if the field still holds this snapshot.
                EventHandler current = menuItemAdding;
                EventHandler expected;
                do
                {
                    expected = current;
                    // Delegates are immutable, so Combine returns a new list and leaves the
                    // snapshot untouched; with a null snapshot it returns just value.
                    EventHandler updated = (EventHandler)System.Delegate.Combine(expected, value);
                    // CompareExchange writes updated only if the field still equals expected, and
                    // it returns whatever it found there. Example: thread A reads list L, then
                    // thread B swaps in L+h2. A's exchange returns L+h2, which differs from L, so
                    // A loops and combines onto L+h2 instead of overwriting it.
                    current = System.Threading.Interlocked.CompareExchange(ref
                        menuItemAdding, updated, expected);
                } while (current != expected);
            }
            remove
            {
                // Removal uses the same snapshot-and-retry loop as add.
                EventHandler current = menuItemAdding;
                EventHandler expected;
                do
                {
                    expected = current;
                    // Remove drops the last occurrence of value. If value is not subscribed, the
                    // list comes back unchanged; removing the only handler yields null, which
                    // restores the no-subscriber state.
                    EventHandler updated = (EventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref
                        menuItemAdding, updated, expected);
                } while (current != expected);
            }
        }

        /// <summary>
        /// Passes the menu item as sender and null instead of EventArgs, so handlers must cast
        /// sender and must not dereference e.
        /// </summary>
        public static void OnMenuItemAdding(ToolStripMenuItem menuItem)
        {
            // Raising is skipped when no handler is attached; handlers run in subscription order,
            // and an exception from one stops the rest.
            if (menuItemAdding != null)
            {
                menuItemAdding(menuItem, null);
            }
        }

        /// <summary>
        /// Backing list for MenuItemRemoving, kept separate from the adding list so each event has
        /// its own subscribers.
        /// </summary>
        private static EventHandler menuItemRemoving;
        /// <summary>
        /// Uses the same lock-free add and remove as MenuItemAdding, on its own field.
        /// </summary>
        public static event EventHandler MenuItemRemoving
        {
            add
            {
                EventHandler current = menuItemRemoving;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref
                        menuItemRemoving, updated, expected);
                } while (current != expected);
            }
            remove
            {
                EventHandler current = menuItemRemoving;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref
                        menuItemRemoving, updated, expected);
                } while (current != expected);
            }
        }

        /// <summary>
        /// Raises the event like OnMenuItemAdding does: the menu item is the sender and the event
        /// args are null.
        /// </summary>
        public static void OnMenuItemRemoving(ToolStripMenuItem menuItem)
        {
            if (menuItemRemoving != null)
            {
                menuItemRemoving(menuItem, null);
            }
        }

        /// <summary>
        /// Backing list for property-grid selection notifications.
        /// </summary>
        private static EventHandler propertyGrid_itemSelected;
        public static event EventHandler PropertyGrid_ItemSelected
        {
            add
            {
                EventHandler current = propertyGrid_itemSelected;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref
                        propertyGrid_itemSelected, updated, expected);
                } while (current != expected);
            }
            remove
            {
                EventHandler current = propertyGrid_itemSelected;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref
                        propertyGrid_itemSelected, updated, expected);
                } while (current != expected);
            }
        }

        /// <summary>
        /// Forwards sender and e unchanged, so whatever the publisher passes, including null,
        /// reaches the subscribers.
        /// </summary>
        public static void OnPropertyGrid_ItemSelected(object sender, EventArgs e)
        {
            if (propertyGrid_itemSelected != null)
            {
                propertyGrid_itemSelected(sender, e);
            }
        }

        /// <summary>
        /// Backing list for main-form change requests.
        /// </summary>
        private static EventHandler frmMain_FormChangeRequested;
        public static event EventHandler FrmMain_FormChangeRequested
        {
            add
            {
                EventHandler current = frmMain_FormChangeRequested;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref
                        frmMain_FormChangeRequested, updated, expected);
                } while (current != expected);
            }
            remove
            {
                EventHandler current = frmMain_FormChangeRequested;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref
                        frmMain_FormChangeRequested, updated, expected);
                } while (current != expected);
            }
        }

        /// <summary>
        /// Unlike the menu, selection and refresh events, this one is dropped silently when sender
        /// is null, even if handlers are attached; e may still be null.
        /// </summary>
        public static void OnFrmMain_FormChangeRequested(object sender, EventArgs e)
        {
            if (frmMain_FormChangeRequested != null && sender != null)
            {
                frmMain_FormChangeRequested(sender, e);
            }
        }

        /// <summary>
        /// Backing list for expand-object requests.
        /// </summary>
        private static EventHandler propertyGrid_ExpandObjectRequested;
        public static event EventHandler PropertyGrid_ExpandObjectRequested
        {
            add
            {
                EventHandler current = propertyGrid_ExpandObjectRequested;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref
                        propertyGrid_ExpandObjectRequested, updated, expected);
                } while (current != expected);
            }
            remove
            {
                EventHandler current = propertyGrid_ExpandObjectRequested;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref
                        propertyGrid_ExpandObjectRequested, updated, expected);
                } while (current != expected);
            }
        }

        /// <summary>
        /// Also requires a non-null sender, so a request without a source object reaches no
        /// handler.
        /// </summary>
        public static void OnPropertyGrid_ExpandObjectRequested(object sender, EventArgs e)
        {
            if (propertyGrid_ExpandObjectRequested != null && sender != null)
            {
                propertyGrid_ExpandObjectRequested(sender, e);
            }
        }

        /// <summary>
        /// Backing list for expand-category requests.
        /// </summary>
        private static EventHandler propertyGrid_ExpandCategoryRequested;
        public static event EventHandler PropertyGrid_ExpandCategoryRequested
        {
            add
            {
                EventHandler current = propertyGrid_ExpandCategoryRequested;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref
                        propertyGrid_ExpandCategoryRequested, updated, expected);
                } while (current != expected);
            }
            remove
            {
                EventHandler current = propertyGrid_ExpandCategoryRequested;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref
                        propertyGrid_ExpandCategoryRequested, updated, expected);
                } while (current != expected);
            }
        }

        /// <summary>
        /// Has the same non-null sender guard as the other expand request.
        /// </summary>
        public static void OnPropertyGrid_ExpandCategoryRequested(object sender, EventArgs e)
        {
            if (propertyGrid_ExpandCategoryRequested != null && sender != null)
            {
                propertyGrid_ExpandCategoryRequested(sender, e);
            }
        }

        /// <summary>
        /// Backing list for refresh requests.
        /// </summary>
        private static EventHandler propertyGrid_RefreshPropertyGridObject;
        public static event EventHandler PropertyGrid_RefreshPropertyGridObject
        {
            add
            {
                EventHandler current = propertyGrid_RefreshPropertyGridObject;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref
                        propertyGrid_RefreshPropertyGridObject, updated, expected);
                } while (current != expected);
            }
            remove
            {
                EventHandler current = propertyGrid_RefreshPropertyGridObject;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref
                        propertyGrid_RefreshPropertyGridObject, updated, expected);
                } while (current != expected);
            }
        }

        /// <summary>
        /// There is no sender check here, so a null sender is handed to the handlers.
        /// </summary>
        public static void OnPropertyGrid_RefreshPropertyGridObject(object sender, EventArgs e)
        {
            if (propertyGrid_RefreshPropertyGridObject != null)
            {
                propertyGrid_RefreshPropertyGridObject(sender, e);
            }
        }

        /// <summary>
        /// Backing list for help-text change notifications.
        /// </summary>
        private static EventHandler help_ChangedString;
        public static event EventHandler Help_ChangedString
        {
            add
            {
                EventHandler current = help_ChangedString;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref
                        help_ChangedString, updated, expected);
                } while (current != expected);
            }
            remove
            {
                EventHandler current = help_ChangedString;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref
                        help_ChangedString, updated, expected);
                } while (current != expected);
            }
        }

        /// <summary>
        /// Passes the caller's sender and e through without checking either.
        /// </summary>
        public static void OnHelp_ChangedString(object sender, EventArgs e)
        {
            if (help_ChangedString != null)
            {
                help_ChangedString(sender, e);
            }
        }

        /// <summary>
        /// Backing list for control-adjustment requests.
        /// </summary>
        private static EventHandler propertyGrid_AdjustControls;
        public static event EventHandler PropertyGrid_AdjustControls
        {
            add
            {
                EventHandler current = propertyGrid_AdjustControls;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref
                        propertyGrid_AdjustControls, updated, expected);
                } while (current != expected);
            }
            remove
            {
                EventHandler current = propertyGrid_AdjustControls;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref
                        propertyGrid_AdjustControls, updated, expected);
                } while (current != expected);
            }
        }

        /// <summary>
        /// Raises the event with the same pass-through as the help and refresh events.
        /// </summary>
        public static void OnPropertyGrid_AdjustControls(object sender, EventArgs e)
        {
            if (propertyGrid_AdjustControls != null)
            {
                propertyGrid_AdjustControls(sender, e);
            }
        }
    }
}
