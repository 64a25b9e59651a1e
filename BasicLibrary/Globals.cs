/*
 * Keeps one process-wide object that records which MenuStrip and which menu item belong to the
 * active form. It notifies subscribers when the menu strip reference changes. The static field
 * initializer creates the instance eagerly, so Instance never returns null.
 */
using System;
using System.Windows.Forms;

namespace BasicLibrary
{
    public sealed class Globals
    {
        // Singleton pattern implementation
        private static readonly Globals instance = new Globals();

        private MenuStrip activeMenuStrip;
        private ToolStripMenuItem activeFormMenuItem;
        private EventHandler _activeMenuStripChanged;



        // Disabling default public constructor
        private Globals()
        {
        }


        /// <summary>
        /// Singleton instance, initialized inline
        /// </summary>
        public static Globals Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Reference to MenuStrip which contains Menu of the Main For.
        /// </summary>
        public MenuStrip ActiveMenuStrip
        {
            get { return activeMenuStrip; }
            set
            {

                // Compares references, so setting the same strip again raises nothing. Any
                // different value, including null, is stored first and then ActiveMenuStripChanged
                // is raised, so handlers read the new strip from the instance.
                if (activeMenuStrip != value)
                {
                    activeMenuStrip = value;
                    OnActiveMenuStripChanged();
                }
            }
        }

        public ToolStripMenuItem ActiveFormMenuItem
        {
            get { return activeFormMenuItem; }
            set
            {

                // Only stores the item; unlike ActiveMenuStrip, no event follows a change.
                if (activeFormMenuItem != value)
                {
                    activeFormMenuItem = value;
                }
            }
        }

        #region ActiveMenuStripChanged

        public event EventHandler ActiveMenuStripChanged
        {
            add
            {
                // Uses the same compare-and-swap retry as the static events: it loops until the
                // field still holds the snapshot that the new list was built from.
                EventHandler current = _activeMenuStripChanged;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref
                        _activeMenuStripChanged, updated, expected);
                } while (current != expected);
            }
            remove
            {
                EventHandler current = _activeMenuStripChanged;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler updated = (EventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref
                        _activeMenuStripChanged, updated, expected);
                } while (current != expected);
            }
        }


        /// <summary>
        /// This method is public, so callers can also raise the event without a change; it sends
        /// this instance as sender and null event args.
        /// </summary>
        public void OnActiveMenuStripChanged()
        {
            if (_activeMenuStripChanged != null)

            {
                _activeMenuStripChanged(this, null);
            }
        }

        #endregion
    }
}
