/*
 * Loads cogeneration records from the V3_Kogeneracije view into a collection, either all rows or
 * only the rows belonging to one production subsystem, and builds one Kogeneracija per row. Every
 * item that goes through Add(object) has its ProracunChanged event wired to this collection, so a
 * change in any item is re-raised as the collection's own ProracunChanged. Remove unhooks an item,
 * and Dispose unsubscribes the children and empties the list.
 */
using Basics;
using DataBase;
using System;
using System.Data.Common;
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija
{
    public class Kogeneracija_Collection : Collection
    {
        private PodsustavProizvodnje _podsustavProizvodnje;
        private PodsustavProizvodnje PodsustavProizvodnje { get => _podsustavProizvodnje; set { if (_podsustavProizvodnje != value) _podsustavProizvodnje = value; } }

        public Kogeneracija_Collection()
        {
            this.ChildObject = this;
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_Kogeneracije");
            while (dr.Read())
            {
                Kogeneracija o = null;
                o = new Kogeneracija(dr);
                // Going through the Add override subscribes each loaded item, so items read from
                // the database relay their changes just like items added later.
                this.Add(o);
            }
            dr.Close();
        }

        public Kogeneracija_Collection(PodsustavProizvodnje podsustavProizvodnje)
        {
            this.ChildObject = this;
            // Only rows whose IdPodsustaviProizvodnje equals the given subsystem's Id are loaded.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_Kogeneracije WHERE IdPodsustaviProizvodnje = " + podsustavProizvodnje.Id);
            while (dr.Read())
            {
                Kogeneracija o = null;
                o = new Kogeneracija(dr);
                this.Add(o);
            }
            dr.Close();
        }

        public override void Dispose()
        {
            UnsubscribeChildObjects();
            List.Clear();
        }

        /// <summary>
        /// The parameterless Add does nothing.
        /// </summary>
        public override void Add()
        {
        }

        public override void Add(object obj)
        {
            Kogeneracija kogMjerenja = obj as Kogeneracija;
            // Remove detaches the handler with an equal delegate (same target and method), which
            // is why no stored reference to it is needed.
            kogMjerenja.ProracunChanged += new EventHandler(Kogeneracija_Changed);
            base.Add(obj);
        }

        public override void Remove(object obj)
        {
            Kogeneracija kogMjerenja = obj as Kogeneracija;
            kogMjerenja.ProracunChanged -= new EventHandler(Kogeneracija_Changed);
            base.Remove(obj);
        }

        public Kogeneracija this[int index]
        {
            get { return (base[index] as Kogeneracija); }
        }

        /// <summary>
        /// Returns the first item with a matching Id, or null when none matches.
        /// </summary>
        public Kogeneracija Find(int Id)
        {
            foreach (Kogeneracija kog in this)
            {
                if (kog.Id == Id)
                {
                    return kog;
                }
            }
            return null;
        }

        /// <summary>
        /// Names are compared with ordinal string equality, so case must match exactly; returns the
        /// first match, or null.
        /// </summary>
        public Kogeneracija Find(string Naziv)
        {
            foreach (Kogeneracija kog in this)
            {
                if (kog.Naziv == Naziv)
                {
                    return kog;
                }
            }
            return null;
        }

        /// <summary>
        /// Stvara novu Kogeneraciju za zadani podsustav proizvodnje
        /// </summary>
        /// <returns> Novu instancu objek klase Kogeneracija</returns>
        public Kogeneracija CreateKogeneracija(PodsustavProizvodnje podsustavProizvodnje)
        {
            // The new instance is not added to this collection, so its changes are not relayed
            // until the caller passes it to Add.
            return new Kogeneracija(podsustavProizvodnje);
        }

        #region Events

        private void Kogeneracija_Changed(object sender, EventArgs e)
        {
            OnProracunChanged();

        }

        public event EventHandler ProracunChanged;
        public void OnProracunChanged()
        {
            // The event fires only when there are subscribers, the global events flag is set and
            // no bulk operation is active; a change that arrives otherwise is dropped, not queued,
            // and the arguments are always null.
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.BulkOperationActive)
            {
                ProracunChanged(this, null);
            }
        }

        #endregion Events
    }
}
