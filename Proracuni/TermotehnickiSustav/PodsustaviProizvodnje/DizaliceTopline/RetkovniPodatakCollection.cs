/*
 * Keeps a list of RetkovniPodatak rows, each pairing a defining value with an amount, and presents
 * them to a property grid through ICustomTypeDescriptor as one expandable property per row. The
 * rows either come from the database, through the protected constructor that selects the rows of a
 * table matching a foreign key, or are added in memory to a read-only collection made by the
 * public constructor. Adding a row subscribes to its IznosChange event and removing it
 * unsubscribes, so a change to any row's amount is passed on as the collection's own IznosChange,
 * subject to global flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using DataBase;
using System.Data.Common;
using Basics;


namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RetkovniPodatakCollection : Collection, ICustomTypeDescriptor, GridSpecificCollection
    {
        public const double DEFAULT_IZNOS = 0;
        public const double OZNAKA_NEPOZNATOG_PODATKA = 0;

        /// <summary>
        /// This flag is passed to each row descriptor in GetProperties, and in
        /// DodajDefinirajucuVrijednost it decides whether a new row is created.
        /// </summary>
        bool _isReadOnly;
        public bool IsReadOnly
        {
            set { _isReadOnly = value; }
            get { return _isReadOnly; }
        }

        int _foreignKeyValue;
        string _foreignKeyName;
        string _correspondingTableName;
		
		public int ForeignKeyValue
		{
			get { return _foreignKeyValue; }
		}

        OpisTablicnogPodatka _opis;
        public OpisTablicnogPodatka TekstualniPodaci
        {
            get { return _opis; }
        }

        public string CorrespondingTableName
        {
            get { return _correspondingTableName; }
        }

        private System.Text.StringBuilder _sb;

        protected RetkovniPodatakCollection(int foreignKeyValue, string foreignKeyName, string correspondingTableName, OpisTablicnogPodatka opis)
        {
            _sb = new System.Text.StringBuilder();
            _isReadOnly = false;

            _correspondingTableName = correspondingTableName;
            _foreignKeyName = foreignKeyName;
            _foreignKeyValue = foreignKeyValue;
            _opis = opis;

            // Loads each row of the table whose foreign-key column equals the given value. Each
            // reader row becomes one RetkovniPodatak added through Add, so it is subscribed at
            // once.
            DbDataReader rdr = DataBase.ManageDB.GetDataReader("SELECT * FROM " + _correspondingTableName + " WHERE " + _foreignKeyName + " = '" + _foreignKeyValue + "'");
            while (rdr.Read())
            {
                RetkovniPodatak retPodatak = new RetkovniPodatak(rdr, _correspondingTableName);
                this.Add(retPodatak);
            }					
            rdr.Close();
        }

        public RetkovniPodatakCollection(OpisTablicnogPodatka opis)
        {
            _sb = new System.Text.StringBuilder();
            // This constructor reads nothing from the database and leaves the foreign key at 0 and
            // the table name null; it is the case in which DodajDefinirajucuVrijednost builds
            // rows.
            _isReadOnly = true;

            _opis = opis;
        }

        public override void Dispose()
        {
            this.UnsubscribeChildObjects();
            List.Clear();
        }


        #region ICustomTypeDescriptor methods

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Builds one descriptor per row by index, so the grid shows each row as a separate
            // property. The attributes filter is ignored, and an empty collection gives an empty
            // set.
            PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);

            for (int i = 0; i < List.Count; i++)
            {
                // Each descriptor gets the current IsReadOnly, so a change to IsReadOnly shows
                // only the next time the properties are requested.
                RetkovniPodatakCollectionPropertyDescriptor pd = new RetkovniPodatakCollectionPropertyDescriptor(this, i, IsReadOnly);
                pds.Add(pd);
            }

            return pds;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            // Delegates to the filtered overload with an empty array, which returns the same
            // per-row descriptors.
            return ((ICustomTypeDescriptor)this).GetProperties(new Attribute[0]);
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        #endregion

        public override string ToString()
        {
            // Example: rows with defining values 35 and 45 give "35, 45, ", the last two
            // characters are cut, and the suffix is appended, giving "35, 45 [suffix]". With no
            // rows the length is 0, nothing is cut, and the result is " [suffix]".
            _sb.Length = 0;
            _sb.Append("");
            foreach (RetkovniPodatak pod in this)
            {
                _sb.Append(pod.DefinirajucaVrijednost);
                _sb.Append(", ");
            }
            if (this._sb.Length != 0)
                _sb.Length = _sb.Length - 2;
            _sb.Append(" [");_sb.Append(TekstualniPodaci.Sufix);_sb.Append("]");
            return _sb.ToString();
        }

        /// <summary>
        /// Does nothing when no row has exactly this defining value.
        /// </summary>
        public void UrediIznos(double definirajucaVrijednost, double iznos)
        {
            RetkovniPodatak pod = FindByDefinirajucaVrijednost(definirajucaVrijednost);
            if (pod != null)
                pod.Iznos = iznos;
        }

        public void DodajDefinirajucuVrijednost(double definirajucaVrijednost)
        {
            RetkovniPodatak pod = FindByDefinirajucaVrijednost(definirajucaVrijednost);
            if (pod == null)
            {
                // A new zero-amount row is created only when the collection is read-only;
                // otherwise pod stays null and nothing is added. An existing match is never
                // duplicated.
                if (_isReadOnly)
                    pod = new RetkovniPodatak(definirajucaVrijednost,0);              
                if (pod != null)
                    this.Add(pod);
            }
        }

        public double DohvatiIznosRetkovnogPodatka(double definirajucaVrijednost)
        {
            RetkovniPodatak pod = FindByDefinirajucaVrijednost(definirajucaVrijednost);
            if (pod != null)
                return pod.Iznos;

            // A missing row returns 0, the same as a row whose amount is 0, so callers cannot tell
            // the two apart from this result.
            return 0;
        }

        public RetkovniPodatak FindByDefinirajucaVrijednost(double definirajucaVrijednost)
        {
            // A linear scan with exact double equality that returns the first match, so a value
            // computed a little differently, such as 0.1+0.2 compared with 0.3, will not be found.
            foreach (RetkovniPodatak pod in this)
            {
                if (pod.DefinirajucaVrijednost == definirajucaVrijednost)
                    return pod;
            }
            return null;
        }

        public RetkovniPodatak Find(object PrimaryKeyValue)
        {
            // The base lookup result is cast with as, so a found object that is not a
            // RetkovniPodatak comes back as null.
            return (base.Find(PrimaryKeyValue) as RetkovniPodatak);
        }

		/// <summary>
		/// The parameterless Add is overridden to do nothing, so rows are added only through
		/// Add(object).
		/// </summary>
		public override void Add()
		{
		}

        public override void Add(object o)
		{
            // Each added row is subscribed so that its amount changes reach this collection;
            // Remove undoes the subscription before removing the row.
            base.Add(o);
            (o as RetkovniPodatak).IznosChange+=new EventHandler(Podatak_IznosChange);
		}

        public override void Remove(object o)
        {
            (o as RetkovniPodatak).IznosChange -= new EventHandler(Podatak_IznosChange);
            base.Remove(o);
        }

        public RetkovniPodatak this[int index]
        {
            get
            {
                return (base[index] as RetkovniPodatak);
            }
        }

        private void Podatak_IznosChange(object sender, EventArgs e)
        {
            // Passes a row's change on as the collection's own event, with the collection as
            // sender.
            OnIznosChange();
        }

        #region IznosChange
        EventHandler _iznosChange;
        public event EventHandler IznosChange
        {
            // The add and remove accessors update the delegate without a lock: they build the
            // combined or reduced delegate and swap it in with CompareExchange, retrying if
            // another thread changed the field in the meantime.
            add
            {
                EventHandler eh = _iznosChange;
                EventHandler eh_old;
                do
                {
                    eh_old = eh;
                    EventHandler eh_new = (EventHandler)System.Delegate.Combine(eh_old, value);
                    eh = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _iznosChange, eh_new, eh_old);
                } while (eh != eh_old);
            }
            remove
            {
                EventHandler eh = _iznosChange;
                EventHandler eh_old;
                do
                {
                    eh_old = eh;
                    EventHandler eh_new = (EventHandler)System.Delegate.Remove(eh_old, value);
                    eh = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _iznosChange, eh_new, eh_old);
                } while (eh != eh_old);
            }
        }

        /// <summary>
        /// Raise the IznosChange event
        /// </summary>
        void OnIznosChange()
        {
            // The event fires only when it has a subscriber, the global events flag is on and the
            // application is not resuming. EventArgs is passed as null, so handlers must not rely
            // on it.
            if (_iznosChange != null && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Resuming)
            {
                _iznosChange(this, null);
            }
        }
        #endregion
    }
}
