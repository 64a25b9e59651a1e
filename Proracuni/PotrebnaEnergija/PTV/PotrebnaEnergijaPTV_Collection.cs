using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Basics;
using DataBase;
using Proracuni.Zone;
using System.Data.Common;
using System.Drawing.Design;

namespace Proracuni.PotrebnaEnergija.PTV
{
    /// <summary>
    /// Kolekcija objekata koji opisuju godišnju potrebnu energiju za pripremu potrošne tople vode (PTV), jedan objekt po zoni.
    /// </summary>
    public class PotrebnaEnergijaPTV_Collection : Collection
    {
        /// <summary>
        /// Only instance of the collection; created on first read of Instance and set back to null
        /// by Dispose so the next read reloads from the database.
        /// </summary>
        static PotrebnaEnergijaPTV_Collection instance = null;

        private PotrebnaEnergijaPTV_Collection()
        { 
            ChildObject = this;
            TableName = "V3_PotrebneEnergijePTV";
            // Checks that the table matches the PotrebnaEnergijaPTV type before any row is read,
            // so the constructor below sees the expected columns.
            DataBase.ManageDB.ConsistencyCheck(typeof(PotrebnaEnergijaPTV), true, false);
            
            //ucitavanje objekata
            DbDataReader dbr = DataBase.ManageDB.GetDataReader("SELECT * FROM " + TableName);
            // Every stored row becomes one object; Add also hooks its ProracunChanged event, so
            // loaded objects report changes like new ones.
            while (dbr.Read())
            {
                PotrebnaEnergijaPTV Object = new PotrebnaEnergijaPTV(dbr);
                Add(Object);
            }
            dbr.Close();

            // Subscribing after loading means zones added while loading do not create a second
            // record for the same zone.
            SubscribeEvents();
        }

        /// <summary>
        /// <para>Svojstvo vraća instancu jedinog objekta klase <see cref="PotrebnaEnergijaPTV_Collection"></see>.</para>
        /// 
        /// <para>U slučaju da prije poziva ovog svojstva objekt ne postoji, 
        /// poziva se odgovarajući konstruktor koji učitava objekte iz baze podataka. Ako u bazi nema niti jednog objekta, 
        /// za svaku zonu se stvara novi objekt.</para>
        /// </summary>
        /// <value>Vraća jedinu instancu klase <see cref="PotrebnaEnergijaPTV_Collection"></see></value>
        public static PotrebnaEnergijaPTV_Collection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PotrebnaEnergijaPTV_Collection();

                    // An empty table means no record exists yet, so one record is built for every
                    // existing zone.
                    if (instance.Count == 0)
                    {
                        // The state is held at Loading while records are built, so
                        // OnProracunChanged raises no events in this phase; it raises them in
                        // every state except Loading.
                        SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Loading;
                        SharedGlobals.Instance.SpecialLoadingFlag = false;

                        foreach (Zona zona in ZonaCollection.Instance)
                        {
                            instance.Add(new PotrebnaEnergijaPTV(zona)); 
                        }
                        
                        // The flags go back in the reverse order they were set; if a constructor
                        // throws they stay at Loading and false.
                        SharedGlobals.Instance.SpecialLoadingFlag = true;
                        SharedGlobals.Instance.ApplicationState = SharedGlobals.AppState.Ready;
                    }
                }
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        /// <inheritdoc />
        /// <see cref="Basics.Collection.Dispose()"/>
        public override void Dispose()
        {
            // Unsubscribing from ZonaCollection first keeps zone changes from adding records to a
            // collection that is being cleared.
            UnsubscribeEvents();
            UnsubscribeChildObjects();
            List.Clear();
            // Setting Instance to null makes the next read of Instance build a fresh collection
            // from the database.
            Instance = null;
        }

        private void SubscribeEvents()
        {
            /*--------------------------------------------------------------*\
             * Pretplatnici događaja ZonaCollection..................
            \*--------------------------------------------------------------*/
            ZonaCollection.Instance.ObjectAdded += ZonaCollection_ObjectAdded;
            ZonaCollection.Instance.ObjectRemoved += ZonaCollection_ObjectRemoved;
        }

        private void UnsubscribeEvents()
        {
            /*--------------------------------------------------------------*\
             * Prestanak pretplate na događaje ZonaCollection..................
            \*--------------------------------------------------------------*/
            ZonaCollection.Instance.ObjectAdded -= ZonaCollection_ObjectAdded;
            ZonaCollection.Instance.ObjectRemoved -= ZonaCollection_ObjectRemoved;
        }

        /// <inheritdoc />
        /// <see cref="Basics.Collection.Add"/>
        public override void Add()
        {
        }

        /// <inheritdoc />
        /// <see cref="Basics.Collection.Add(object)"/>
        public override void Add(object o)
        {
            // Each added record is hooked so its ProracunChanged goes on to the static
            // ProracunChanged of the collection; Remove unhooks it the same way.
            base.Add(o);
            (o as PotrebnaEnergijaPTV).ProracunChanged += PotrebnaEnergijaPTV_Collection_ProracunChanged; ;
        }

        /// <inheritdoc />
        /// <see cref="Basics.Collection.Remove"/>
        public override void Remove(object o)
        {
            base.Remove(o);
            (o as PotrebnaEnergijaPTV).ProracunChanged -= PotrebnaEnergijaPTV_Collection_ProracunChanged;
        }

        #region Članske metode
        /// <summary>
        /// Indeksator koji vraća objekt sa indeksom <i>index</i>.
        /// </summary>
        /// <param name="index">Indeks tražene vrijednosti objekta</param>
        /// <returns>Objekt za traženi indeks</returns>
        public new PotrebnaEnergijaPTV this[int index]
        {
            get { return base[index] as PotrebnaEnergijaPTV; }
        }

        /// <inheritdoc />
        /// <see cref="Basics.Collection.Find(object)"/>
        public new PotrebnaEnergijaPTV Find(object PrimaryKeyValue)
        {
            return base.Find(PrimaryKeyValue) as PotrebnaEnergijaPTV;
        }

        public PotrebnaEnergijaPTV Find(string ColumnName, object ColumnValue)
        {
            return base.Find(ColumnName, ColumnValue) as PotrebnaEnergijaPTV;
        }

        public PotrebnaEnergijaPTV Find(string[] ColumnNames, object[] ColumnValues)
        {
            return base.Find(ColumnNames, ColumnValues) as PotrebnaEnergijaPTV;
        }

        /// <inheritdoc />
        /// <see cref="Basics.Collection.Find(int)"/>
        public new PotrebnaEnergijaPTV Find(int Id)
        {
            // Linear search by Id; returns the first match or null when no record has that Id.
            foreach (PotrebnaEnergijaPTV Object in this)
            {
                if (Object.Id == Id) return Object;
            }
            return null;
        }

        /// <summary>
        /// Pronalazi objekt prema predanim parametrima.
        /// </summary>
        /// <param name="zona">objekt tipa Zona za pronaći</param>
        /// <returns><see cref="PotrebnaEnergijaPTV"/> - Objekt koji posjeduje tražene parametre</returns>
        public PotrebnaEnergijaPTV GetObjectByZone(Zona zona)
        {
            // Searches the singleton Instance rather than this, which is the same object once
            // Instance has been set. The zone is compared by reference, so only the same Zona
            // object matches; returns null when none does.
            foreach (PotrebnaEnergijaPTV opt in Instance)
            {
                if (opt.Zona == zona) return opt;
            }
            return null;
        }      
        #endregion

        #region event para Metode
        public static event EventHandler ProracunChanged;

        private static void OnProracunChanged(object sender)
        {
            // Raises the event only when the state is not Loading, for example while Ready, and
            // only when someone is subscribed.
            if (ProracunChanged != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
                ProracunChanged(sender, null);
        }
        #endregion

        #region event para Sudionici
        private void PotrebnaEnergijaPTV_Collection_ProracunChanged(object sender, EventArgs e)
        {
            OnProracunChanged(sender);
        }
        #endregion

        #region event Sudionici
        private void ZonaCollection_ObjectAdded(object sender, EventArgs e)
        {
            // One new record for each zone added, which keeps one record per zone.
            PotrebnaEnergijaPTV Object = new PotrebnaEnergijaPTV((e as CollectionEventArgs).o as Zona);
            Add(Object);           
        }

        private void ZonaCollection_ObjectRemoved(object sender, EventArgs e)
        {
            // A zone with no record gives null here, and that case is skipped.
            PotrebnaEnergijaPTV Object = GetObjectByZone((e as CollectionEventArgs).o as Zona);
            if (Object != null)
            {
                Remove(Object);
            }
        }
        #endregion
    }

}
