/*
 * Loads every row of the Materijali table into one shared collection of Materijal objects the
 * first time Instance is read, ordered by material group and then by RedniBroj. Adding or removing
 * a material whose Id is at or above Settings.Instance.MinKorisnickiMaterijalId raises an added or
 * removed event and then a collection-changed event, but only while the application is not
 * Loading. Query helpers scan the shared list to filter by group, edge flag or Annex C flag.
 * Dispose clears the list and drops the instance, so the next read of Instance reloads from the
 * database.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.Materijali
{
    public class MaterijalCollection : Collection
    {
        #region FIELDS

        /// <summary>
        /// Shared instance; null until Instance is first read and again after Dispose.
        /// </summary>
        private static MaterijalCollection instance;

        #endregion

        #region CONSTRUCTORS


        /// <summary> Privatni konstruktor. </summary>
        private MaterijalCollection()
        {
            this.ChildObject = this;
        }

        #endregion

        #region PROPERTIES

        public static MaterijalCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    // The instance is stored before rows are read, so any read of Instance during
                    // the loop gets this partly filled collection instead of starting a second
                    // load.
                    instance = new MaterijalCollection();
                    // The ORDER BY fixes list order: all materials of group 1 come before group 2,
                    // and within a group they are sorted by RedniBroj.
                    var dr = ManageDB.GetDataReader("SELECT * FROM Materijali ORDER BY IdGrupeMaterijala, RedniBroj ASC");
                    while (dr.Read())
                    {
                        var m = new Materijal(dr);
                        // This goes through the Add override, so user materials loaded here reach
                        // the On* methods, which raise nothing while the state is Loading.
                        instance.Add(m);
                    }
                    dr.Close();
                }
                return instance;
            }
            private set { instance = value; }
        }

        #endregion

        #region METHODS

        public override void Dispose()
        {
            List.Clear();
            // The private setter nulls the field, so the next Instance get builds and fills a new
            // collection.
            Instance = null;
        }

        public override void Add()
        {
            new Materijal(false, true);
        }

        public override void Add(object o)
        {
            base.Add(o);
            // o must be a Materijal. If MinKorisnickiMaterijalId were 1000, Id 1000 would raise
            // the events and Id 999 would not.
            if ((((Materijal) o).Id >= Settings.Instance.MinKorisnickiMaterijalId))
            {
                // Subscribers get the added event first and the collection-changed event second.
                OnKorisnickiMaterijalAdded();
                OnKorisnickiMaterijalCollectionChanged();
            }
        }

        public override void Remove(object o)
        {
            base.Remove(o);
            if (((Materijal) o).Id >= Settings.Instance.MinKorisnickiMaterijalId)
            {
                OnKorisnickiMaterijalRemoved();
                OnKorisnickiMaterijalCollectionChanged();
            }
        }
        
        /// <summary>
        /// Returns null through the as cast when the element at that index is not a Materijal.
        /// </summary>
        public Materijal this[int index]{
            get { return base[index] as Materijal; }
        }
        public Materijal Find(object PrimaryKeyValue)
        {
            return (Materijal)base.Find(PrimaryKeyValue);
        }

        public Materijal Find(string ColumnName, object ColumnValue)
        {
            return (Materijal)base.Find(ColumnName, ColumnValue);
        }

        public Materijal Find(string[] ColumnNames, object[] ColumnValues)
        {
            return (Materijal)base.Find(ColumnNames, ColumnValues);
        }
        /// <summary>
        /// Linear scan that returns the first material with a matching Id, or null when none
        /// matches.
        /// </summary>
        public Materijal Find(int Id)
        {
            foreach (Materijal grupa in this)
            {
                if (grupa.Id == Id)
                    return grupa;
            }
            return null;
        }
        /// <summary>
        /// Skips materials flagged as deleted through ObrisanBool and matches the group by
        /// equality, so materials without a group are only returned for a null argument.
        /// </summary>
        public List<Materijal> GetMaterijalByGrupaMaterijala(GrupaMaterijala grupa)
        {
            List<Materijal> materijali = new List<Materijal>();
            foreach (Materijal m in Instance)
            {
                if (m.GrupaMaterijala == grupa && !m.ObrisanBool)
                {
                    materijali.Add(m);
                }
            }
            return materijali;
        }

        /// <summary>
        /// Unlike the group lookup, this keeps materials flagged as deleted.
        /// </summary>
        public List<Materijal> GetEdgeMaterijali()
        {
            List<Materijal> materijali = new List<Materijal>();
            foreach (Materijal m in Instance)
            {
                if (m.EdgeBool)
                {
                    materijali.Add(m);
                }
            }
            return materijali;
        }
        public List<Materijal> GetAnnexCMaterijali()
        {
            List<Materijal> materijali = new List<Materijal>();
            foreach (Materijal m in Instance)
            {
                if (m.AnnexCBool)
                {
                    materijali.Add(m);
                }
            }
            return materijali;
        }
        public event EventHandler KorisnickiMaterijalAdded;

        /// <summary>
        /// Raised only when there is a subscriber and the application is not Loading, with null
        /// event arguments.
        /// </summary>
        private void OnKorisnickiMaterijalAdded()
        {
            if (KorisnickiMaterijalAdded != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                KorisnickiMaterijalAdded(this, null);
            }
        }

        public event EventHandler KorisnickiMaterijalRemoved;

        private void OnKorisnickiMaterijalRemoved()
        {
            if (KorisnickiMaterijalRemoved != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                KorisnickiMaterijalRemoved(this, null);
            }
        }

        public event EventHandler KorisnickiMaterijalCollectionChanged;

        private void OnKorisnickiMaterijalCollectionChanged()
        {
            if (KorisnickiMaterijalCollectionChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                KorisnickiMaterijalCollectionChanged(this, null);
            }
        }
        #endregion
    }
}
