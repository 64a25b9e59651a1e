/*
 * Loads electric flow water heaters from the V3_ElektricniProtocniZagrijaciVode table, either
 * every row or only rows whose IdPodsustaviProizvodnje matches a given production subsystem, and
 * builds one heater object from each row. Every heater enters through the Add override, which
 * subscribes the collection to that heater's ProracunChanged. A heater's change is then re-raised
 * as the collection's own ProracunChanged, under the same global event flag and application-state
 * checks the heater uses. Heaters can be found by Id or by Naziv, and a converter shows the
 * collection as empty text.
 */
using System;
using System.Data.Common;
using System.ComponentModel;

using Basics;
using DataBase;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    public class ElektricniProtocniZagrijacVode_Collection : Basics.Collection
    {
        #region Fields
        private PodsustavProizvodnje _podsustavProizvodnje;
        #endregion


        #region Properties
        private PodsustavProizvodnje PodsustavProizvodnje
        {
            get{return _podsustavProizvodnje;}
            set
            {
                if (_podsustavProizvodnje != value)
                {
                    _podsustavProizvodnje = value;
                }
            }
        }
        #endregion

        #region Constructors
        public ElektricniProtocniZagrijacVode_Collection()
        {
            base.ChildObject = this;
            // No WHERE clause, so heaters of every production subsystem land in this one
            // collection.
            DbDataReader ElektricniProtocniZagrijaci = ManageDB.GetDataReader(String.Format("SELECT * FROM V3_ElektricniProtocniZagrijaciVode"));

            while (ElektricniProtocniZagrijaci.Read())
            {
                ElektricniProtocniZagrijacVode elektricniProtocniZagrijac = null;
                // The DbDataReader constructor fills the heater from the reader's current row and
                // writes nothing to the database. The subsystem constructor would instead insert a
                // new row.
                elektricniProtocniZagrijac = new ElektricniProtocniZagrijacVode(ElektricniProtocniZagrijaci);
                // Adding through the Add override, not the base list, is what subscribes the
                // collection to this heater's ProracunChanged.
                Add(elektricniProtocniZagrijac);
            }
            ElektricniProtocniZagrijaci.Close();
        }

        /// <summary>
        /// Custom constructor
        /// </summary>
        public ElektricniProtocniZagrijacVode_Collection(PodsustavProizvodnje podsustavProizvodnje)
        {
            base.ChildObject = this;
            // The subsystem must not be null, because its Id is read here. For Id 7 the query ends
            // with WHERE IdPodsustaviProizvodnje = 7.
            DbDataReader ElektricniProtocniZagrijaci = ManageDB.GetDataReader(String.Format("SELECT * FROM V3_ElektricniProtocniZagrijaciVode WHERE IdPodsustaviProizvodnje = {0}",podsustavProizvodnje.Id));

            while (ElektricniProtocniZagrijaci.Read())
            {
                ElektricniProtocniZagrijacVode elektricniProtocniZagrijac = null;
                elektricniProtocniZagrijac = new ElektricniProtocniZagrijacVode(ElektricniProtocniZagrijaci);
                Add(elektricniProtocniZagrijac);
            }
            ElektricniProtocniZagrijaci.Close();
        }

         /// <summary>
         /// Unsubscribes from the children before dropping them, so cleared heaters no longer raise
         /// into this collection. Database rows are left untouched.
         /// </summary>
         public override void Dispose()
        {
            // Unsubscribe collection from events sent by child objects
            base.UnsubscribeChildObjects();

            // Remove all objects in the list
            base.List.Clear();
        }
        #endregion


        #region Methods

        /// <summary>
        /// Add
        /// </summary>
        public override void Add()
        {
            // Bez korištenja
        }

        /// <summary>
        /// Add. 
        /// </summary>
        /// <param name="obj">"RCObject"/>.</param>
        public override void Add(object obj)
        {
            ElektricniProtocniZagrijacVode elektricniProtocniZagrijac = (obj as ElektricniProtocniZagrijacVode);
            // Remove detaches with a new delegate to the same method. Delegates to the same
            // instance method compare equal, so that detach cancels this subscription.
            elektricniProtocniZagrijac.ProracunChanged += new EventHandler(ElektricniProtocniZagrijacVode_Collection_ProracunChanged);
            base.Add(obj);
        }
        /// <summary>
        /// Remove
        /// </summary>
        public override void Remove(object obj)
        {
            ElektricniProtocniZagrijacVode elektricniProtocniZagrijac = (obj as ElektricniProtocniZagrijacVode);
            elektricniProtocniZagrijac.ProracunChanged -= new EventHandler(ElektricniProtocniZagrijacVode_Collection_ProracunChanged);
            base.Remove(obj);
        }


        /// <summary>
        /// Indexer
        /// </summary>
        public ElektricniProtocniZagrijacVode this[int index]
        {
            get { return base[index] as ElektricniProtocniZagrijacVode; }
        }

        /// <summary>
        /// Find. 
        /// </summary>
        /// <param name="Id">Int.</param>
        /// <returns>ElektricniProtocniZagrijacVode</returns>
        public ElektricniProtocniZagrijacVode Find(int Id)
        {
            // Linear scan that returns the first heater with a matching Id, or null when none
            // matches.
            foreach (ElektricniProtocniZagrijacVode elektricniProtocniZagrijac in this)
            {
                if (elektricniProtocniZagrijac.Id == Id)
                {
                    return elektricniProtocniZagrijac;
                }
            }
            return null;
        }

        public ElektricniProtocniZagrijacVode Find(string Naziv)
        {
            foreach (ElektricniProtocniZagrijacVode elektricniProtocniZagrijac in this)
            {
                // Uses case-sensitive string equality, so "Zagrijac" and "zagrijac" do not match.
                // If names are duplicated, the earliest added heater wins.
                if (elektricniProtocniZagrijac.Naziv == Naziv)
                {
                    return elektricniProtocniZagrijac;
                }
            }
            return null;
        }
        #endregion


        #region Eventhandling
        // ##################### EVENT-HANDLING METHODS ########################//
        /// <summary>
        /// Odgovara na promjene u objektima kolekcije. 
        /// </summary>
        private void ElektricniProtocniZagrijacVode_Collection_ProracunChanged(object sender, EventArgs e)
        {
            // Relays any child heater's change upward. The raised event carries the collection as
            // sender, not the heater that changed.
            OnProracunChanged();
        }
        #endregion


        #region Object Events
        // Event deklaration
        public new event System.EventHandler ProracunChanged;

        /// <summary>
        /// Defines the object invoking the event.
        /// </summary>
        public new void OnProracunChanged()
        {
            // Only raise the event if "somebody" is listening...and not if only the logic part is refreshed.
            if (ProracunChanged != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.LogicRefreshing)
            {
                // Event arguments are passed as null, so handlers must not read them.
                ProracunChanged(this, null);
            }
        }
        #endregion
    }
    #region TypeConverter for the collection of "ElektricniProtocniZagrijacVode"
    
    class ElektricniProtocniZagrijacVodeCollectionConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {
            // Returns empty text whatever the destination type or value.
            return "";
        }
    }
    #endregion
}
