/*
 * Loads district-heating records from the database view V3_DaljinskaGrijanja into this list,
 * building one DaljinskoGrijanje per row, either for all rows or only for one production
 * subsystem. Each item added through Add(object) gets DaljinskoGrijanje_Changed attached to its
 * ProracunChanged event, and Remove detaches it again. A change in any item therefore comes back
 * out as the collection's own ProracunChanged event. That forwarding is held back while the global
 * events flag is off or the application state is Busy. Items can be looked up by Id or by Naziv.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

using DataBase;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje
{
    public class DaljinskoGrijanje_Collection : Basics.Collection
    {
        #region Fields

        private PodsustavProizvodnje _podsustavProizvodnje;

        #endregion //Fields

        #region Dependency Properties

        private PodsustavProizvodnje PodsustavProizvodnje
        {
            get
            {
                return this._podsustavProizvodnje;
            }
            set
            {
                if (this._podsustavProizvodnje != value)
                {
                    this._podsustavProizvodnje = value;
                }
            }
        }

        #endregion //Dependency Properties

        #region Constructors

        // Default - no limit condition
        public DaljinskoGrijanje_Collection()
        {
            ChildObject = this;
            // Reads every row of the view with no filter; each row becomes one item, in the order
            // the reader returns them.
            DbDataReader r = ManageDB.GetDataReader("SELECT * FROM V3_DaljinskaGrijanja");
            while (r.Read())
            {
                DaljinskoGrijanje newDaljinskoGrijanje = null;
                newDaljinskoGrijanje = new DaljinskoGrijanje(r);
                this.Add(newDaljinskoGrijanje);

            }
            // The reader is closed only after the last row has been read.
            r.Close();
        }

        // Izlazi ovisni o podsustavu proizvodnje
        public DaljinskoGrijanje_Collection(PodsustavProizvodnje podsustavProizvodnje)
        {
            ChildObject = this;
            // Keeps only rows whose IdPodsustaviProizvodnje equals the given subsystem's Id, so
            // podsustavProizvodnje must not be null.
            DbDataReader r = ManageDB.GetDataReader("SELECT * FROM V3_DaljinskaGrijanja WHERE IdPodsustaviProizvodnje = " + podsustavProizvodnje.Id);
            while (r.Read())
            {
                DaljinskoGrijanje newDaljinskoGrijanje = null;
                newDaljinskoGrijanje = new DaljinskoGrijanje(r);
                this.Add(newDaljinskoGrijanje);

            }
            r.Close();
        }

        #endregion //Constructors

        #region Destructors

        /// <summary>
        /// Clears the underlying List directly, so the Remove override is not called for each item.
        /// </summary>
        public override void Dispose()
        {
            this.UnsubscribeChildObjects();

            this.List.Clear();
        }

        #endregion // Destructors

        #region List overrides

        /// <summary>
        /// The parameterless Add does nothing.
        /// </summary>
        public override void Add()
        {
        }

        /// <summary>
        /// The handler is attached before the item enters the list. Because of the `as` cast, an
        /// object that is not a DaljinskoGrijanje becomes null, and the event access then throws
        /// NullReferenceException.
        /// </summary>
        public override void Add(object obj)
        {
            (obj as DaljinskoGrijanje).ProracunChanged += DaljinskoGrijanje_Changed;

            base.Add(obj);
        }
        /// <summary>
        /// Mirrors Add: the handler is detached first, then the item is removed from the base list.
        /// </summary>
        public override void Remove(object obj)
        {
            (obj as DaljinskoGrijanje).ProracunChanged -= DaljinskoGrijanje_Changed;

            base.Remove(obj);
        }

        #endregion // List overrides

        #region Indexer

        /// <summary>
        /// Read-only typed indexer; the `as` cast yields null for an element that is not a
        /// DaljinskoGrijanje.
        /// </summary>
        public DaljinskoGrijanje this[int index]
        {
            get
            {
                return base[index] as DaljinskoGrijanje;
            }
        }

        #endregion //Indexer

        #region Methods

        /// <summary>
        /// Linear scan that returns the first match or null. With duplicate Ids, the earliest added
        /// item wins.
        /// </summary>
        public DaljinskoGrijanje Find(int Id)
        {
            foreach (DaljinskoGrijanje daljinskoGrijanje in this)
            {
                if (daljinskoGrijanje.Id == Id)
                    return daljinskoGrijanje;
            }
            return null;
        }

        /// <summary>
        /// String == compares ordinally and case-sensitively, so "Mreza" does not match "mreza";
        /// returns null when no item matches.
        /// </summary>
        public DaljinskoGrijanje Find(string Naziv)
        {
            foreach (DaljinskoGrijanje daljinskoGrijanje in this)
            {
                if (daljinskoGrijanje.Naziv == Naziv)
                    return daljinskoGrijanje;
            }
            return null;
        }

        /// <summary>
        /// The new object is only returned and is not added to this collection, so it raises no
        /// collection events until Add is called.
        /// </summary>
        public DaljinskoGrijanje CreateDaljinskoGrijanje(PodsustavProizvodnje podsustavProizvodnje)
        {
            DaljinskoGrijanje daljinskoGrijanje = new DaljinskoGrijanje(podsustavProizvodnje);

            return daljinskoGrijanje;
        }

        #endregion // Methods

        private void DaljinskoGrijanje_Changed(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        public event EventHandler ProracunChanged;
        /// <summary>
        /// Raises only when there is at least one subscriber, GlobalEventsFlag is true and the
        /// state is not Busy; the EventArgs passed are null.
        /// </summary>
        public void OnProracunChanged()
        {
            if (ProracunChanged != null && Basics.SharedGlobals.Instance.GlobalEventsFlag && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.Busy)
            {
                ProracunChanged(this, null);
            }
        }
    }
}
