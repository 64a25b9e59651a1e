/*
 * Keeps all rows of the ProracuniEnergenata table as a lazily created singleton collection of
 * energy-carrier calculation results and looks them up by zone or by zone and energy-carrier ids.
 * The constructor sets TableName, builds the query from it, and wraps each row in a
 * ProracunEnergenata. Dispose clears the list and the singleton so the next Instance access
 * reloads from the database. A static ProracunChanged event is raised through OnProracunChanged
 * unless the application is deleting the whole project.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;
using Basics;
using Proracuni.Zone;

namespace Proracuni.RezultatProracuna
{
    public class ProracunEnergenataCollection : Collection
    {
        private static ProracunEnergenataCollection instance;
        private ProracunEnergenataCollection()
        {
            this.ChildObject = this;
            // Must be set before the query below, which is built from it.
            this.TableName = "ProracuniEnergenata";

            //initial filling
            DbDataReader reader = DataBase.ManageDB.GetDataReader("SELECT * FROM " + this.TableName);
            while (reader.Read())
            {
                ProracunEnergenata proracunEnergenata = new ProracunEnergenata(reader);
                this.Add(proracunEnergenata);
            }
            // Closed only after every row has been read into the list.
            reader.Close(); // make sure you did it!


            this.SubscribeEvents();
        }

        #region Instance
        public static ProracunEnergenataCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ProracunEnergenataCollection();
                }
                return instance;
            }
            private set { instance = value; }
        }
        #endregion

        #region Dispose
        public override void Dispose()
        {
            this.UnsubscribeEvents();
            this.List.Clear();
            // A later Instance access builds a new collection and queries the table again.
            Instance = null;
        }
        #endregion

        #region Events
        private void SubscribeEvents()
        {

        }
        private void UnsubscribeEvents()
        {
        }
        #endregion


        #region Methods


        #region Add, Remove
        /// <summary>
        /// Adds nothing; new entries come only through Add(object).
        /// </summary>
        public override void Add()
        {
        }
        public override void Add(object o)
        {
            base.Add(o);
        }
        public override void Remove(object o)
        {
            base.Remove( o);
        }
        #endregion

        #region Get
        public ProracunEnergenata this[int index]
        {
            get
            {
                return base[index] as ProracunEnergenata;
            }
        }
        /// <summary>
        /// Scans the shared Instance and returns the first entry whose Zona compares equal to the
        /// argument, or null; GetObjectListByZone returns all such entries instead.
        /// </summary>
        public ProracunEnergenata GetObjectByZone(Proracuni.Zone.Zona zona)
        {
            foreach (ProracunEnergenata pe in Instance)
            {
                if (pe.Zona == zona)
                   return pe ;
            }
            return null;
        }
        public List<ProracunEnergenata> GetObjectListByZone(Proracuni.Zone.Zona zona)
        {
            List<ProracunEnergenata> listEnergenata = new List<ProracunEnergenata>();
            foreach (ProracunEnergenata pe in Instance)
            {
                if (pe.Zona == zona)
                    listEnergenata.Add(pe);
            }
            return listEnergenata;
        }
        public ProracunEnergenata Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as ProracunEnergenata;
        }
        public ProracunEnergenata Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as ProracunEnergenata;
        }
        public ProracunEnergenata Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as ProracunEnergenata;
        }
        /// <summary>
        /// Both ids must match; returns the first such entry in load order, or null.
        /// </summary>
        public ProracunEnergenata FindEnergent(int idZona, int idEnergent)
        {
            foreach (ProracunEnergenata pe in instance)
            {
                if (pe.IdZona == idZona && pe.IdEnergenti == idEnergent)
                    return pe;
            }
            return null;
        }
        #endregion

        #region ProracunChanged
        /// <summary>
        /// Static, so subscribers are notified no matter which collection object raises it.
        /// </summary>
        public static event System.EventHandler ProracunChanged;
        private void ProracunEnergenataCollection_ProracunChanged(object sender, System.EventArgs e)
        {
            OnProracunChanged();
        }
        /// <summary>
        /// Fires only when there are subscribers and the application state is not
        /// DeleteWholeProject, and it passes null as the event arguments.
        /// </summary>
        private void OnProracunChanged()
        {
            if (ProracunChanged != null)
            {
                if (Basics.SharedGlobals.Instance.ApplicationState != 
                    Basics.SharedGlobals.AppState.DeleteWholeProject)
                {
                    ProracunChanged(this, null);
                }
            }
        }
        #endregion ProracunChanged
        #endregion
    }
}
