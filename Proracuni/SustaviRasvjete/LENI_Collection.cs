/*
 * Keeps one shared list of LENI objects, built on first access from the V3_LENI query. It offers
 * lookup by Id and a factory that attaches a new LENI to a Rasvjeta. Dispose empties the list and
 * clears the shared field, so the next access reloads from the database. The ProracunChanged event
 * is stored with a compare-and-swap loop and raised through OnProracunChanged, which stays silent
 * while global events are off or memory is being cleared on New.
 */
namespace Proracuni.SustaviRasvjete
{
    using System;
    using Basics;
    using DataBase;
    using System.Data.Common;

    public class LENI_Collection : Collection
    {
        private static LENI_Collection instance;
        private EventHandler proracunChanged;

        private LENI_Collection()
        {
            ChildObject = this;

            // Each row of V3_LENI becomes one LENI built from the reader's current row, and the
            // reader is closed once Read returns false.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_LENI");
            while (dr.Read())
            {
                LENI obj = null;
                obj = new LENI(dr);
                this.Add(obj);
            }
            dr.Close();
        }

        public static LENI_Collection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LENI_Collection();
                }

                return instance;
            }

            private set
            {
                instance = value;
            }
        }

        public override void Dispose()
        {
            UnsubscribeChildObjects();
            List.Clear();
            // Resetting the field through the private setter makes the next Instance get run the
            // constructor again, which rereads the database.
            Instance = null;
        }

        /// <summary>
        /// The parameterless Add does nothing here, so items enter only through Add(object) or
        /// CreateLENI.
        /// </summary>
        public override void Add()
        {
        }

        public override void Add(object obj)
        {
            base.Add(obj);
        }

        public override void Remove(object obj)
        {
            base.Remove(obj);
        }

        public LENI this[int index]
        {
            get { return base[index] as LENI; }
        }

        /// <summary>
        /// Linear scan that returns the first LENI whose Id matches, or null when none does.
        /// </summary>
        public LENI Find(int Id)
        {
            foreach (LENI obj in this)
            {
                if (obj.Id == Id) return obj;
            }

            return null;
        }

        public LENI CreateLENI(Rasvjeta rasvjeta)
        {
            LENI newLENI = new LENI();
            // The new LENI joins this collection before it is assigned to the given Rasvjeta, so
            // Find and the indexer can reach it as soon as the method returns.
            Add(newLENI);

            rasvjeta.LENI = newLENI;

            return newLENI;
        }

        private void LENI_Changed(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        public event EventHandler ProracunChanged
        {
            add
            {
                EventHandler previous = null;
                EventHandler current = this.proracunChanged;
                do
                {
                    previous = current;
                    EventHandler combined = (EventHandler)Delegate.Combine(previous, value);
                    // CompareExchange stores combined only if the field still holds previous; if
                    // another thread changed it in the meantime, the returned value differs and
                    // the loop retries with that newer delegate.
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.proracunChanged, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                EventHandler previous = null;
                EventHandler current = this.proracunChanged;
                do
                {
                    previous = current;
                    EventHandler reduced = (EventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.proracunChanged, reduced, previous);
                }
                while (current != previous);
            }
        }

        public void OnProracunChanged()
        {
            if (proracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ClearingMemoryOnNew)
            {
                proracunChanged(this, null);
            }
        }
    }
}
