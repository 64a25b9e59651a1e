/*
 * Loads every row of the V3_ToplinskePodstanice view into ToplinskaPodstanica objects the first
 * time Instance is read, and keeps them in one shared list. Find scans that list by Id or by
 * Naziv, and CreateToplinskaPodstanica appends new in-memory items. Dispose empties the list and
 * drops the shared instance, so the next Instance read queries the view again. OnProracunChanged
 * raises ProracunChanged only under the global event conditions.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using Basics;
using DataBase;


namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje {
    public class ToplinskaPodstanicaCollection : Collection {

        #region Fields

        private PodsustavProizvodnje _podsustavProizvodnje;
        private static ToplinskaPodstanicaCollection _instance;

        #endregion
        #region Properties

        private PodsustavProizvodnje PodsustavProizvodnje {
            get {
                return _podsustavProizvodnje;
            }
            set {
                if(_podsustavProizvodnje != value) {
                    _podsustavProizvodnje = value;
                }
            }
        }

        #endregion

        private ToplinskaPodstanicaCollection() {
            ChildObject = this;
            // Each row is passed as the whole reader to ToplinskaPodstanica's constructor, which
            // reads its own columns before the loop advances to the next row.
            DbDataReader dbreader = ManageDB.GetDataReader("SELECT * FROM V3_ToplinskePodstanice");
            while(dbreader.Read()) {
                ToplinskaPodstanica _toplinskaPodstanica = null;
                _toplinskaPodstanica = new ToplinskaPodstanica(dbreader);
                Add(_toplinskaPodstanica);
            }
            dbreader.Close();
        }

        #region Instance
        public static ToplinskaPodstanicaCollection Instance {
            get {
                // The database load in the constructor runs on the first read. Later reads return
                // the same object until Dispose resets it.
                if(_instance == null) {
                    _instance = new ToplinskaPodstanicaCollection();
                }
                return _instance;
            }
            private set {
                _instance = value;
            }
        }
        #endregion

        public override void Dispose() {
            List.Clear();
            // With the field null again, the next Instance read builds a new collection and
            // repeats the query.
            Instance = null;
        }

        public override void Add() { }

        #region Indexer
        public new ToplinskaPodstanica this[int index] {
            get {
                // The as cast returns null instead of throwing when the stored item is not a
                // ToplinskaPodstanica.
                return base[index] as ToplinskaPodstanica;
            }
        }
        #endregion

        /// <summary>
        /// Linear scan that returns the first match, or null when no item has this Id.
        /// </summary>
        public ToplinskaPodstanica Find(int Id) {
            foreach(ToplinskaPodstanica _toplinskaPodstanica in this) {
                if(_toplinskaPodstanica.Id == Id) {
                    return _toplinskaPodstanica;
                }
            }
            return null;
        }

        public ToplinskaPodstanica Find(string Naziv) {
            foreach(ToplinskaPodstanica _toplinskaPodstanica in this) {
                // C# string equality is ordinal and case-sensitive, so a Naziv that differs only
                // in letter case does not match.
                if(_toplinskaPodstanica.Naziv == Naziv) {
                    return _toplinskaPodstanica;
                }
            }
            return null;
        }


        /// <summary>
        /// The new object is only added to the in-memory list. Nothing in this method writes to the
        /// database.
        /// </summary>
        public ToplinskaPodstanica CreateToplinskaPodstanica(PodsustavProizvodnje podsustavProizvodnje) {
            ToplinskaPodstanica _toplinskaPodstanica = new ToplinskaPodstanica(podsustavProizvodnje);
            Add(_toplinskaPodstanica);
            return _toplinskaPodstanica;
        }

        public event EventHandler ProracunChanged;

        void ToplinskaPodstanica_Changed(object sender, EventArgs e) {
            OnProracunChanged();
        }

        public void OnProracunChanged() {
            // The event is raised only when there are subscribers, the global events flag is set
            // and the application is not in StartupInitializing.
            if(ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.StartupInitializing)
                ProracunChanged(this, null);
        }
    }
}
