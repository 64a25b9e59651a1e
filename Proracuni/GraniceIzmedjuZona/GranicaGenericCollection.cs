/*
 * Loads interface-boundary objects from the GraniceSucelja table into a list and relays their
 * change events. One constructor loads every row and picks the concrete type by which foreign-key
 * column is null. The other loads only the rows of one zone boundary, in Id order, and picks the
 * type from that boundary's interface type id. Add and Remove attach and detach handlers for four
 * item events, and each handler re-raises the same-named event from the collection, skipped during
 * initialization. Lookups search the list by key, by columns, or by the linked building element or
 * opening.
 */
using System;
using Basics;
using System.Data;
using System.Data.Common;
using System.Collections;
namespace Proracuni.GraniceIzmedjuZona
{
    public class GranicaGenericCollection : Collection
    {
        #region Fields
        private GranicaIzmedjuZona _granicaIzmedjuZona;
        #endregion

        #region Constructors and destructors
        public GranicaGenericCollection()
        {
            ChildObject = this;
            DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM GraniceSucelja");
            while (dr.Read())
            {
                GranicaGeneric objectToAdd = null;
                // A null column 3 means a building-element boundary; otherwise a null column 2
                // means an opening boundary. These are ordinal positions, so the column order of
                // SELECT * matters.
                if (dr.IsDBNull(3))
                {
                    objectToAdd = new GranicaGradjevniDio(dr);
                }
                else if (dr.IsDBNull(2))
                {
                    objectToAdd = new GranicaOtvor(dr);
                }
                Add(objectToAdd);
            }
            dr.Close();
            SubscribeEvents();
        }


        public GranicaGenericCollection(GranicaIzmedjuZona g)
        {
            ChildObject = this;
            _granicaIzmedjuZona = g;
            // Only rows linked to the given boundary are read, oldest Id first.
            DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM GraniceSucelja WHERE IdGraniceIzmedjuZona='" + g.Id + "' ORDER BY Id ASC");
            while (dr.Read())
            {
                GranicaGeneric objectToAdd = null;
                // Type id 1 builds GranicaGradjevniDio and 2 builds GranicaOtvor, for every row,
                // since all rows share this one boundary.
                switch (g.IdTipoviSucelja.ToString())
                {
                    case "1":
                        objectToAdd = new GranicaGradjevniDio(dr);
                        break;
                    case "2":
                        objectToAdd = new GranicaOtvor(dr);
                        break;
                    default:
                        objectToAdd = null;
                        break;
                }
                Add(objectToAdd);
            }
            // Each item was filled from the reader inside the loop, so the reader can only be
            // closed afterwards.
            dr.Close();
            SubscribeEvents();
        }


        /// <summary>
        /// Only empties the list; it deletes no database rows.
        /// </summary>
        public override void Dispose()
        {
            List.Clear();
        }
        #endregion
        #region Functions
        void SubscribeEvents()
        {
        }
        public override void Add()
        {
        }

        /// <summary>
        /// Adding object to underlying list
        /// </summary>
        /// <param name="o"></param>
        public override void Add(object o)
        {
            // Subscribes after adding, using the same four handlers that Remove detaches; the
            // as-casts require every item to be a GranicaGeneric.
            base.Add(o);
            (o as GranicaGeneric).ToplinskiDobitakChanged += new EventHandler(GranicaGenericCollection_ToplinskiDobitakChanged);
            (o as GranicaGeneric).ChkOplosjeChanged += new EventHandler(GranicaGenericCollection_ChkOplosjeChanged);
            (o as GranicaGeneric).OtvorGradjevniDioChanged += new EventHandler(GranicaGenericCollection_OtvorGradjevniDioChanged);
            (o as GranicaGeneric).ErrorsListChanged += new EventHandler(GranicaGenericCollection_ErrorsListChanged);
        }

        /// <summary>
        /// Removing object from underlying list and unsubscribing  events.
        /// </summary>
        /// <param name="o"></param>
        public override void Remove(object o)
        {
            (o as GranicaGeneric).ToplinskiDobitakChanged -= GranicaGenericCollection_ToplinskiDobitakChanged;
            (o as GranicaGeneric).ChkOplosjeChanged -= GranicaGenericCollection_ChkOplosjeChanged;
            (o as GranicaGeneric).OtvorGradjevniDioChanged -= GranicaGenericCollection_OtvorGradjevniDioChanged;
            (o as GranicaGeneric).ErrorsListChanged -= GranicaGenericCollection_ErrorsListChanged;
            // Handlers are detached first so that the removed item no longer raises events through
            // this collection.
            base.Remove(o);
        }
        #endregion

        #region Indexers
        public GranicaGeneric this[int index]
        {
            get
            {
                return base[index] as GranicaGeneric;
            }
        }
        public GranicaGeneric Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as GranicaGeneric;
        }

        public GranicaGeneric Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as GranicaGeneric;
        }

        public GranicaGeneric Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as GranicaGeneric;
        }

        /// <summary>
        /// Scans the items in list order and returns the first one whose Id matches, or null.
        /// </summary>
        public GranicaGeneric Find(int Id)
        {
            foreach (GranicaGeneric g in this)
            {
                if (g.Id == Id)
                {
                    return g;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first GranicaGradjevniDio whose GradjevniDio equals the argument under ==,
        /// or null when none does.
        /// </summary>
        public GranicaGradjevniDio GetGranicaByGradjevniDio(Proracuni.GradjevniDijelovi.GradjevniDio gradjevniDio)
        {
            GranicaGradjevniDio granica = null;
            foreach (GranicaGeneric g in this)
            {
                if (g is GranicaGradjevniDio && (g as GranicaGradjevniDio).GradjevniDio == gradjevniDio)
                {
                    granica = g as GranicaGradjevniDio;
                    break;
                }
            }
            return granica;
        }

        /// <summary>
        /// Same search as GetGranicaByGradjevniDio, but over GranicaOtvor items and their Otvor.
        /// </summary>
        public GranicaOtvor GetGranicaByOtvor(Proracuni.Otvori.Otvor otvor)
        {
            GranicaOtvor granica = null;
            foreach (GranicaGeneric g in this)
            {
                if (g is GranicaOtvor && (g as GranicaOtvor).Otvor == otvor)
                {
                    granica = g as GranicaOtvor;
                    break;
                }
            }
            return granica;
        }
        #endregion
        /// <summary>
        /// Stops at the first item whose error list has errors; an empty collection gives false.
        /// </summary>
        public bool CheckIfErrorsExist()
        {
            bool pogreska = false;

            foreach (GranicaGeneric g in this)
            {
                if (g.ErrorList.HasErrors)
                {
                    pogreska = true;
                    break;
                }
            }
            return pogreska;
        }
        #region Event handling
       
        /// <summary>
        /// Each relay drops the item as sender and re-raises the event with the collection as
        /// sender.
        /// </summary>
        void GranicaGenericCollection_ToplinskiDobitakChanged(object sender, EventArgs e)
        {
            OnToplinskiDobitakChanged();
        }
        void GranicaGenericCollection_ChkOplosjeChanged(object sender, EventArgs e)
        {
            OnChkOplosjeChanged();
        }
        public void GranicaGenericCollection_OtvorGradjevniDioChanged(object sender, EventArgs e)
        {
            OnOtvorGradjevniDioChanged();
        }

        void GranicaGenericCollection_ErrorsListChanged(object sender, EventArgs e)
        {
            OnErrorsListChanged();
        }
       


        public event EventHandler ToplinskiDobitakChanged;

        private void OnToplinskiDobitakChanged()
        {
            if (ToplinskiDobitakChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initializing)
                ToplinskiDobitakChanged(this, null);
        }

        public event EventHandler ChkOplosjeChanged;

        private void OnChkOplosjeChanged()
        {
            if (ChkOplosjeChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initializing)
                ChkOplosjeChanged(this, null);
        }

        public event EventHandler OtvorGradjevniDioChanged;

        protected void OnOtvorGradjevniDioChanged()
        {
            if (OtvorGradjevniDioChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initializing)
                OtvorGradjevniDioChanged(this, null);
        }

        public event EventHandler ErrorsListChanged;

        /// <summary>
        /// Uses the same Initializing guard as the item events, so a change made during
        /// initialization is stopped at both levels.
        /// </summary>
        private void OnErrorsListChanged()
        {
            if (ErrorsListChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Initializing)
                ErrorsListChanged(this, null);
        }
        #endregion
    }
}
