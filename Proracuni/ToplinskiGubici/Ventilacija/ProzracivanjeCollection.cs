/*
 * Keeps one shared, lazily built list of Prozracivanje objects, each tied to a Ventilacija, loaded
 * from the V2_Prozracivanja table. On first access the constructor reads every stored row. If the
 * table is empty, the Instance getter instead creates one object for each entry in
 * VentilacijaCollection. From then on it follows that collection's ObjectAdded and ObjectRemoved
 * events so the two lists stay paired. Each item's ErrorsListChanged is passed on as the
 * collection's own event, which stays silent while the application state is LoadingData.
 */
using System;
using System.Data.Common;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    public class ProzracivanjeCollection : Basics.Collection
    {
        /// <summary>
        /// Backing field for Instance: null until the first access and again after Dispose, so the
        /// next access rebuilds the list from the database.
        /// </summary>
        private static ProzracivanjeCollection instance;
        public event EventHandler ProracunChanged;
        public event EventHandler ErrorsListChanged;

        private ProzracivanjeCollection()
        {
            ChildObject = this;
            TableName = "V2_Prozracivanja";
            DataBase.ManageDB.ConsistencyCheck(typeof(Prozracivanje), true, false);

            // Each row becomes one Prozracivanje, and going through Add also hooks its
            // ErrorsListChanged; the reader is closed once all rows have been read.
            DbDataReader dr = DataBase.ManageDB.GetDataReader("SELECT * FROM " + TableName);

            while (dr.Read())
            {
                Prozracivanje prozracivanje = new Prozracivanje(dr);
                this.Add(prozracivanje);
            }
            dr.Close();
            // This touches VentilacijaCollection.Instance; Ventilacija objects added or removed
            // later reach this list only through these two handlers.
            SubscribeEvents();
        }
        private void SubscribeEvents()
        {
            VentilacijaCollection.Instance.ObjectAdded += VentilacijaCollection_ObjectAdded;
            VentilacijaCollection.Instance.ObjectRemoved += VentilacijaCollection_ObjectRemoved;
        }
        private void UnsubscribeEvents()
        {
            VentilacijaCollection.Instance.ObjectAdded -= VentilacijaCollection_ObjectAdded;
            VentilacijaCollection.Instance.ObjectRemoved -= VentilacijaCollection_ObjectRemoved;
        }
        public static ProzracivanjeCollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ProzracivanjeCollection();

                    // An empty table means nothing was saved, so one Prozracivanje is made per
                    // existing Ventilacija while the state is switched to Initialization, and the
                    // previous state is restored afterwards.
                    if (instance.Count == 0)
                    {
                        Basics.SharedGlobals.Instance.ApplicationState = Basics.SharedGlobals.AppState.Initialization;
                        Basics.SharedGlobals.Instance.SpecialLoadingFlag = false;
                        foreach (Ventilacija vent in VentilacijaCollection.Instance)
                        {
                            instance.Add(new Prozracivanje(vent));
                        }
                        Basics.SharedGlobals.Instance.SpecialLoadingFlag = false;
                        Basics.SharedGlobals.Instance.SetPreviousApplicationState();
                    }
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
            UnsubscribeEvents();
            UnsubscribeChildObjects();
            this.List.Clear();
            // Clearing the static reference makes the next Instance access construct and reload a
            // fresh collection.
            Instance = null;
        }
        /// <summary>
        /// The parameterless overload does nothing, so calling it adds no item.
        /// </summary>
        public override void Add()
        {
        }
        public override void Add(object o)
        {
            // Every added item's error changes are relayed through ErrorsListChanged; Remove
            // detaches the same handler before the item leaves the list.
            base.Add(o);
            (o as Prozracivanje).ErrorsListChanged += new EventHandler(ProzracivanjeCollection_ErrorsListChanged);
        }
        public override void Remove(object o)
        {
            (o as Prozracivanje).ErrorsListChanged -= new EventHandler(ProzracivanjeCollection_ErrorsListChanged);
            base.Remove(o);
        }
        public Prozracivanje this[int index]
        {
            get { return base[index] as Prozracivanje; }
        }
        public Prozracivanje Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as Prozracivanje;
        }
        public Prozracivanje Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as Prozracivanje;
        }
        public Prozracivanje Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as Prozracivanje;
        }
        /// <summary>
        /// Linear scan by Id that returns the first match, or null when no item matches.
        /// </summary>
        public Prozracivanje Find(int Id)
        {
            foreach (Prozracivanje prozracivanje in this)
            {
                if (prozracivanje.Id == Id)
                {
                    return prozracivanje;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns true at the first item whose Ventilacija equals the argument, otherwise false;
        /// it searches the shared Instance.
        /// </summary>
        public bool ProvjeriPostojanjeProzracivanja(Ventilacija ventilacija)
        {
            bool postoji = false;
            foreach (Prozracivanje prozracivanje in Instance)
            {
                if (prozracivanje.Ventilacija == ventilacija)
                {
                    postoji = true;
                    return postoji;
                }
            }
            return postoji;
        }
        /// <summary>
        /// Same search as above, but returns the first matching item, or null.
        /// </summary>
        public Prozracivanje GetProzracivanje(Ventilacija ventilacija)
        {
            Prozracivanje objekt = null;
            foreach (Prozracivanje prozracivanje in Instance)
            {
                if (prozracivanje.Ventilacija == ventilacija)
                {
                    objekt = prozracivanje;
                    break;
                }
            }
            return objekt;
        }
        private void ProzracivanjeCollection_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChanged();
        }
        private void VentilacijaCollection_ObjectAdded(object sender, EventArgs e)
        {
            // Each Ventilacija added to the other collection gets a matching Prozracivanje, built
            // from the object carried in the CollectionEventArgs.
            this.Add(new Prozracivanje((e as Basics.CollectionEventArgs).o as Ventilacija));
        }
        private void VentilacijaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            Prozracivanje prozracivanje = Instance.GetProzracivanje((e as Basics.CollectionEventArgs).o as Ventilacija);
            // A removed Ventilacija with no paired item is ignored.
            if (prozracivanje != null)
                this.Remove(prozracivanje);
        }
        private void ProzracivanjeCollection_ErrorsListChanged(object sender, EventArgs e)
        {
            OnErrorsListChanged();
        }
        private void OnProracunChanged()
        {
            // Raised with null event args, and only when a handler is attached and the state is
            // not LoadingData, so bulk loading raises nothing.
            if (ProracunChanged != null && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.LoadingData)
            {
                ProracunChanged(this, null);
            }
        }
        private void OnErrorsListChanged()
        {
            if (ErrorsListChanged != null && Basics.SharedGlobals.Instance.ApplicationState != Basics.SharedGlobals.AppState.LoadingData)
            {
                ErrorsListChanged(this, null);
            }
        }
    }
}
