/*
 * Holds PregradniZidOtvor objects loaded from the PregradniZidOtvori table, either every row or
 * only the rows of one wall. It forwards each item's ProracunChanged as the collection's own
 * ProracunChanged, so one listener on the collection learns of any item's recomputed Hp. Add
 * subscribes and Remove unsubscribes, so items should enter and leave through these overrides.
 */
using Basics;
using DataBase;
using Proracuni.Otvori;
using Proracuni.Zone;
using System;
using System.Collections.Generic;
using System.Drawing.Design;

namespace Proracuni.ToplinskiDobici.ProracunStaklenika
{
    public class PregradniZidOtvorCollection : Collection
    {
        private PregradniZidGradjevniDio _pregradniZidGradjevniDio;

        /// <summary>
        /// Builds each item from the open reader row by row and closes the reader after the loop.
        /// </summary>
        public PregradniZidOtvorCollection()
        {
            base.ChildObject = this;

            System.Data.Common.DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM PregradniZidOtvori");

            while (dr.Read())
            {
                PregradniZidOtvor obj = new PregradniZidOtvor(dr);
                Add(obj);
            }

            dr.Close();

            SubscribeEvents();

        }
        /// <summary>
        /// Loads only rows whose IdPregradniZidGradjevniDijelovi matches the given wall's Id. The
        /// wall argument must not be null, because its Id is read here.
        /// </summary>
        public PregradniZidOtvorCollection(PregradniZidGradjevniDio pregradniZidGradjevniDio)
        {
            base.ChildObject = this;
            _pregradniZidGradjevniDio = pregradniZidGradjevniDio;

            System.Data.Common.DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM PregradniZidOtvori WHERE IdPregradniZidGradjevniDijelovi='" + pregradniZidGradjevniDio.Id + "'");

            while (dr.Read())
            {
                PregradniZidOtvor obj = new PregradniZidOtvor(dr);
                Add(obj);
            }

            dr.Close();

            SubscribeEvents();
        }

        /// <summary>
        /// Clears base.List directly instead of calling Remove for each item, and deletes no
        /// database rows.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeEvents();

            base.UnsubscribeChildObjects();
            base.List.Clear();
        }

        private void SubscribeEvents()
        {

        }

        private void UnsubscribeEvents()
        {
            foreach (var o in this)
            {
                PregradniZidOtvor obj = (PregradniZidOtvor)o;
            }
        }

        public override void Add()
        {
        }

        /// <summary>
        /// The item is added to the base list before its handler is attached. The argument is
        /// expected to be a PregradniZidOtvor, since obj is used without a check.
        /// </summary>
        public override void Add(object o)
        {
            base.Add(o);
            PregradniZidOtvor obj = o as PregradniZidOtvor;

            obj.ProracunChanged += PregradniZidOtvorCollection_ProracunChanged;
        }

        public override void Remove(object o)
        {
            PregradniZidOtvor obj = o as PregradniZidOtvor;

            obj.ProracunChanged -= PregradniZidOtvorCollection_ProracunChanged;

            base.Remove(o);
        }

        /// <summary>
        /// Walks from the last index down so that each removal does not shift the indices still to
        /// be visited. With 3 items it removes indices 2, 1 and 0, each through Remove so its
        /// handler is detached.
        /// </summary>
        public void RemoveAll()
        {
            int Count = this.Count;
            for (int i = Count - 1; i >= 0; i--)
            {
                this.Remove(this[i]);
            }
        }

        public new PregradniZidOtvor this[int index]
        {
            get
            {
                return base[index] as PregradniZidOtvor;
            }
        }

        public new PregradniZidOtvor Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as PregradniZidOtvor;
        }

        public new PregradniZidOtvor Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as PregradniZidOtvor;
        }

        public new PregradniZidOtvor Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as PregradniZidOtvor;
        }

        /// <summary>
        /// Linear search that returns the first item with a matching Id, or null when none matches.
        /// </summary>
        public PregradniZidOtvor Find(int Id)
        {
            foreach (PregradniZidOtvor obj in this)
            {
                if (obj.Id == Id)
                {
                    return obj;
                }
            }
            return null;
        }

        #region Change event

        /// <summary>
        /// Forwards an item's notification with the collection itself as sender.
        /// </summary>
        private void PregradniZidOtvorCollection_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChanged();
        }

        public new event EventHandler ProracunChanged;

        private void OnProracunChanged()
        {
            if (ProracunChanged != null)
            {

                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ConsturctionState)
                {
                    ProracunChanged(this, null); // notify subscribers
                }
            }
        }

        #endregion // Change event

    }
}
