/*
 * Loads absorption chiller generator records from the V3_ApsorpcijskiGeneratoriHladenja view,
 * either all rows or only those of one cooling production subsystem, and holds one
 * ApsorpcijskiGeneratorHladenja per row. Every item added through Add, whether loaded or made by
 * CreateApsorpcijskiGeneratorHladenja, has its ProracunChanged handled by this collection. Each
 * item change is passed on as the collection's own ProracunChanged, so a listener subscribes once
 * here rather than to each item. Items can be looked up by Id, by Naziv or by subsystem Id.
 */
using Basics;
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji
{
    /// <summary>
    /// Class definition for apsorpcijski generator rashladnog uređaja Collection
    /// </summary>	

    public class ApsorpcijskiGeneratorHladenja_Collection : Collection
    {
        #region Attributes

        PodsustavProizvodnjeHladenja _podsustavProizvodnjeHladenja;

        #endregion

        #region Properties

        private PodsustavProizvodnjeHladenja PodsustavProizvodnjeHladenja
        {
            get
            {
                return _podsustavProizvodnjeHladenja;
            }

            set
            {
                if (_podsustavProizvodnjeHladenja != value)
                {
                    _podsustavProizvodnjeHladenja = value;
                }
            }
        }

        #endregion

        #region Constructors

        public ApsorpcijskiGeneratorHladenja_Collection()
        {
            ChildObject = this;
            // Each row read builds one item from the reader's current row, and Add attaches the
            // change handler, so loaded items report changes from the start.
            DbDataReader readerApsorpcijskiGeneratorHladenja = DataBase.ManageDB.GetDataReader("SELECT * FROM V3_ApsorpcijskiGeneratoriHladenja");

            while (readerApsorpcijskiGeneratorHladenja.Read())
            {
                ApsorpcijskiGeneratorHladenja apsorpcijskiGeneratorHladenja = null;

                apsorpcijskiGeneratorHladenja = new ApsorpcijskiGeneratorHladenja(readerApsorpcijskiGeneratorHladenja);
                Add(apsorpcijskiGeneratorHladenja);
            }

            readerApsorpcijskiGeneratorHladenja.Close();
        }

        /// <summary>
        /// Stores the subsystem and loads only its rows; the filter uses
        /// podsustavProizvodnjeHladenja.Id, so a null argument throws here.
        /// </summary>
        public ApsorpcijskiGeneratorHladenja_Collection(PodsustavProizvodnjeHladenja podsustavProizvodnjeHladenja)
        {
            ChildObject = this;
            _podsustavProizvodnjeHladenja = podsustavProizvodnjeHladenja;

            DbDataReader readerApsorpcijskiGeneratorHladenja = DataBase.ManageDB.GetDataReader("SELECT * FROM V3_ApsorpcijskiGeneratoriHladenja WHERE IdPodsustaviProizvodnjeHladenja = " + podsustavProizvodnjeHladenja.Id);

            while (readerApsorpcijskiGeneratorHladenja.Read())
            {
                ApsorpcijskiGeneratorHladenja apsorpcijskiGeneratorHladenja = null;

                apsorpcijskiGeneratorHladenja = new ApsorpcijskiGeneratorHladenja(readerApsorpcijskiGeneratorHladenja);
                Add(apsorpcijskiGeneratorHladenja);
            }

            readerApsorpcijskiGeneratorHladenja.Close();
        }

        #endregion

        #region Destructors

        public override void Dispose()
        {
            // The list is cleared after unsubscribing, without going through Remove for each item.
            UnsubscribeChildObjects();
            List.Clear();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The parameterless Add does nothing; new items are made with
        /// CreateApsorpcijskiGeneratorHladenja.
        /// </summary>
        public override void Add()
        {
        }

        /// <summary>
        /// obj must be an ApsorpcijskiGeneratorHladenja: otherwise the as-cast yields null and the
        /// subscription throws before anything is added.
        /// </summary>
        public override void Add(Object obj)
        {
            (obj as ApsorpcijskiGeneratorHladenja).ProracunChanged += ApsorpcijskiGeneratorHladenja_Changed;
            base.Add(obj);
        }

        /// <summary>
        /// Detaches the change handler first, so a removed item no longer raises the collection's
        /// ProracunChanged.
        /// </summary>
        public override void Remove(Object obj)
        {
            (obj as ApsorpcijskiGeneratorHladenja).ProracunChanged -= ApsorpcijskiGeneratorHladenja_Changed;
            base.Remove(obj);
        }

        public void Remove()
        {
            // Walks from the last index down so each removal does not shift the items still to be
            // visited; with three items it removes indexes 2, 1, then 0.
            for (int i = Count - 1; i >= 0; i--)
            {
                Remove(this[i]);
            }
        }

        #endregion

        #region Indexers

        public ApsorpcijskiGeneratorHladenja this[int index]
        {
            get
            {
                // Returns null if the stored object is not an ApsorpcijskiGeneratorHladenja.
                return (base[index] as ApsorpcijskiGeneratorHladenja);
            }
        }

        #endregion

        #region Finders

        /// <summary>
        /// Linear search that returns the first match or null when no item has this Id.
        /// </summary>
        public ApsorpcijskiGeneratorHladenja Find(int Id)
        {
            foreach (ApsorpcijskiGeneratorHladenja apsorpcijskiGeneratorHladenja in this)
            {
                if (apsorpcijskiGeneratorHladenja.Id == Id)
                {
                    return apsorpcijskiGeneratorHladenja;
                }
            }

            return null;
        }

        public ApsorpcijskiGeneratorHladenja Find(String Naziv)
        {
            foreach (ApsorpcijskiGeneratorHladenja apsorpcijskiGeneratorHladenja in this)
            {
                // Compares with string equality, which is ordinal and case-sensitive.
                if (apsorpcijskiGeneratorHladenja.Naziv == Naziv)
                {
                    return apsorpcijskiGeneratorHladenja;
                }
            }

            return null;
        }

        public ApsorpcijskiGeneratorHladenja Find(PodsustavProizvodnje podsustavProizvodnje)
        {
            foreach (ApsorpcijskiGeneratorHladenja apsorpcijskiGeneratorHladenja in this)
            {
                // Matches on the item's cooling subsystem Id against the given subsystem's Id,
                // returning only the first such item.
                if (apsorpcijskiGeneratorHladenja.PodsustavProizvodnjeHladenja.Id == podsustavProizvodnje.Id)
                {
                    return apsorpcijskiGeneratorHladenja;
                }
            }

            return null;
        }

        public ApsorpcijskiGeneratorHladenja CreateApsorpcijskiGeneratorHladenja(PodsustavProizvodnjeHladenja podsustavProizvodnjeHladenja)
        {
            ApsorpcijskiGeneratorHladenja apsorpcijskiGeneratorHladenja = new ApsorpcijskiGeneratorHladenja(podsustavProizvodnjeHladenja);
            Add(apsorpcijskiGeneratorHladenja);
            return apsorpcijskiGeneratorHladenja;
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when the ApsorpcijskiGeneratorHladenja changes.
        /// </summary>
        public event EventHandler ProracunChanged;

        void ApsorpcijskiGeneratorHladenja_Changed(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        public void OnProracunChanged()
        {
            // Raises the event only when it has subscribers, global events are enabled and the
            // application is not still initializing, so item changes during loading are not passed
            // on.
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initializing)
            {
                // The event arguments are passed as null, so handlers must not read them.
                ProracunChanged(this, null);
            }
        }

        #endregion
    }
}
