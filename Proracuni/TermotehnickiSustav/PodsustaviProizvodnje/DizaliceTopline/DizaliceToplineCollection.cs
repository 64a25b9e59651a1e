/*
 * Holds the heat pumps of one production subsystem, loads them from the database when it is built,
 * and turns a calculation change in any member into a single collection-level event. Items are
 * hooked to DizaliceTopline_ProracunChanged in Add and unhooked in Remove, so a member is observed
 * only if it goes through these overrides. The collection event uses the same gate as the heat
 * pump events.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    #region "using's"
    using System;
    using System.Data.Common;
    using System.Collections.Generic;
    using DataBase;
    using Basics;
    #endregion

    public class DizaliceToplineCollection : Collection
    {
        //outgoing
        public event EventHandler DizaliceToplineCollection_Changed;
        protected void OnDizaliceToplineCollection_Changed()
        {
            if (DizaliceToplineCollection_Changed != null)
                if ((SharedGlobals.Instance.GlobalEventsFlag &&
                    SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.AppClosing) && !TermotehnickiSustav.PokrenutIterativniProracun)
                    DizaliceToplineCollection_Changed(this, null);
        }

        /// <summary>
        /// Loads every V3_DizaliceTopline row whose IdPodsustavProizvodnje matches the given
        /// subsystem. Each row becomes a DizalicaTopline built from the reader, and adding it
        /// through Add subscribes to its calculation changes.
        /// </summary>
        public DizaliceToplineCollection(PodsustavProizvodnje podsustavProizvodnje)
        {
            ChildObject = this;

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM V3_DizaliceTopline WHERE IdPodsustavProizvodnje = " + podsustavProizvodnje.Id);

            while (dr.Read())
            {
                DizalicaTopline kotao = new DizalicaTopline(dr);
                Add(kotao);
            }
            dr.Close();

            SubscribeEvents();
        }

        public override void Dispose()
        {
            // Event unhooking runs before List.Clear, while the items can still be reached through
            // the list.
            UnsubscribeEvents();
            UnsubscribeChildObjects();
            List.Clear();
        }


        private void SubscribeEvents()
        {
        }

        private void UnsubscribeEvents()
        {
        }
        public override void Add()
        {
        }

        /// <summary>
        /// Requires a DizalicaTopline. Any other object makes the as cast null, and the
        /// subscription throws before base.Add runs.
        /// </summary>
        public override void Add(object o)
        {
            (o as DizalicaTopline).ProracunChanged += new EventHandler(DizaliceTopline_ProracunChanged);
            base.Add(o);
        }
        public override void Remove(object o)
        {
            (o as DizalicaTopline).ProracunChanged -= new EventHandler(DizaliceTopline_ProracunChanged);
            base.Remove(o);
        }

        public DizalicaTopline this[int index]
        {
            get { return base[index] as DizalicaTopline; }
        }

        public DizalicaTopline Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as DizalicaTopline;
        }
        public DizalicaTopline Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as DizalicaTopline;
        }
        public DizalicaTopline Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as DizalicaTopline;
        }

        /// <summary>
        /// Provjerava zadanu dizalicu topline i vraca je ukoliko je u ucitanoj listi.
        /// </summary>
        /// <param name="Id">Id dizalice topline koja se trazi.</param>
        /// <returns>Pronadena dizalica topline</returns>
        public DizalicaTopline Find(int Id)
        {
            // Linear scan that returns the first item with a matching Id, or null when there is
            // none.
            foreach (DizalicaTopline o in this)
            {
                if (o.Id == Id)
                    return o;
            }
            return null;
        }

        public DizalicaTopline Find(PodsustavProizvodnje podsustavProizvodnje)
        {
            // A null subsystem returns null instead of throwing. The match uses each item's stored
            // IdPodsustavProizvodnje.
            if (podsustavProizvodnje != null)
            {
                foreach (DizalicaTopline o in this)
                {
                    if (o.IdPodsustavProizvodnje == podsustavProizvodnje.Id)
                        return o;
                }
            }
            return null;
        }

        public DizalicaTopline GetObjectByPodsustavProizvodnje(PodsustavProizvodnje podsustavProizvodnje)
        {
            // Unlike Find(PodsustavProizvodnje), this compares through each item's
            // PodsustavProizvodnje object and does not check the argument for null.
            foreach (DizalicaTopline dizalicaTopline in this)
            {
                if (dizalicaTopline.PodsustavProizvodnje.Id == podsustavProizvodnje.Id)
                    return dizalicaTopline;
            }

            return null;
        }

        /// <summary>
        /// Creates a heat pump for the subsystem but adds it to no collection, so its changes are
        /// not observed until it is passed to Add.
        /// </summary>
        public static DizalicaTopline CreateDizalicaTopline(PodsustavProizvodnje podsustavProizvodnje)
        {
            return new DizalicaTopline(podsustavProizvodnje);
        }

        private void DizaliceTopline_ProracunChanged(object sender, EventArgs e)
        {
            OnDizaliceToplineCollection_Changed();
        }
    }
}
