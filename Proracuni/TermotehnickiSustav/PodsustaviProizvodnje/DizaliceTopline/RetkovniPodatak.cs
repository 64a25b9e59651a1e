/*
 * A single row value, a DefinirajucaVrijednost key with its Iznos, held only in memory or mirrored
 * to a database table. The protected constructor inserts a new row at once and takes the generated
 * Id. The reader constructor fills an existing row through reflection, and the two-argument
 * constructor makes a memory-only value. For database-backed rows, each real change to
 * DefinirajucaVrijednost or Iznos raises its event when allowed and writes that one column back
 * with an SQL update. Memory-only rows just store the value. GridValue is the text form shown and
 * edited in a property grid.
 */
using System;
using System.Linq;
using System.ComponentModel;
using Basics;
using DataBase;
using System.Drawing.Design;
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    [TypeConverter(typeof(RetkovniPodatakConverter))]
    public class RetkovniPodatak : Logika, IDatabaseObject
    {
        #region Attributes

        private int _id;
        private int _foreignKeyValue;
        private double _definirajucaVrijednost;
        private double _iznos;

        /// <summary>
        /// True after SetupFields and false only for the two-argument constructor; it gates every
        /// SQL write and change event of the setters.
        /// </summary>
        private bool _isDatabaseAttribute;

        /// <summary>
        /// True only while GridValue is being written, so the change events separate grid edits
        /// from values written by calculations.
        /// </summary>
        private bool _chkUnutarnjePostavljanje;

        #endregion //Attributes

        #region Constructors

        /// <summary>
        /// New object
        /// </summary>
        /// <param name="foreignKeyValue"></param>
        /// <param name="definirajuciPodatak"></param>
        /// <param name="iznos"></param>
        /// <param name="correspondingTableName"></param>
        protected RetkovniPodatak(int foreignKeyValue, double definirajuciPodatak, double iznos, string correspondingTableName)
        {
            //set up fields
            SetupFields();

            //set parameters
            _definirajucaVrijednost = definirajuciPodatak;
            _iznos = iznos;
            _foreignKeyValue = foreignKeyValue;
            // Fields and table are set before the insert because the statement is built from this
            // object's current values.
            CorrespondingTable = correspondingTableName;

            //execute db insert statement
            string SQLInsertStatement = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(SQLInsertStatement);
            //set Id
            _id = ManageDB.GetLastInsertedId();

            SubscribeEvents();

            //initiate the list of errors
            InitializeErrorList();

            //check the validity of the object and set the object validity flag in the base class
            CheckObjectValidity();
        }

        /// <summary>
        /// New object default constructor
        /// </summary>
        /// <param name="definirajuciPodatak"></param>
        /// <param name="iznos"></param>
        public RetkovniPodatak(double definirajuciPodatak, double iznos)
        {
            //set up fields
            SetupFields();
            //set parameters
            _definirajucaVrijednost = definirajuciPodatak;
            _iznos = iznos;

            //create default attribute
            _isDatabaseAttribute = false;
            // Overrides the true that SetupFields set, so this instance's setters never write to
            // the database or raise change events.
            _id = 0;

            SubscribeEvents();

            //initiate the list of errors
            InitializeErrorList();

            //check the validity of the object and set the object validity flag in the base class
            CheckObjectValidity();
        }

        /// <summary>
        /// Priprema objekta za učitavanje podataka
        /// </summary>
        public RetkovniPodatak(DbDataReader dr, string correspondingTable)
        {
            // SetupFields resets the fields and marks the object database-backed, then FillObject
            // overwrites them from the reader's current row.
            CorrespondingTable = correspondingTable;

            //set up fields
            SetupFields();

            //fill object from selected row data
            FillObject(dr);

            SubscribeEvents();

            //initiate the list of errors
            InitializeErrorList();
        }
        #endregion //Constructors

        #region Methods

        #region Initialization

        private void FillObject(DbDataReader dr)
        {
            try
            {
                //initialize object through reflection
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Defaults shared by all constructors; marking the object database-backed is undone only
        /// by the two-argument constructor.
        /// </summary>
        protected virtual void SetupFields()
        {
            _foreignKeyValue = 0;
            _definirajucaVrijednost = 0.0;
            _iznos = 0.0;

            _isDatabaseAttribute = true;

            _chkUnutarnjePostavljanje = false;
        }

        protected virtual void SubscribeEvents()
        {
        }

        public virtual void UnsubscribeEvents()
        {
        }

        /// <summary>
        /// Unsubscribes first, then deletes the database row for objectToDispose only when this
        /// object is database-backed; memory-only rows have nothing to delete.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            this.UnsubscribeEvents();
            
            if (IsDatabaseAttribute)
            {
                //delete
                string SQLCommand = ManageDB.CreateSQLDelete(objectToDispose);

                ManageDB.ExecuteNonQuery(SQLCommand);
            }
            objectToDispose = null;
        }

        #endregion //Initialization

        #region Properties

        [Browsable(false)]
        public override string ObjectName
        {
            get { return "Retkovni podatak."; }
        }

        [Browsable(false)]
        public bool ChkUnutarnjePostavljanje
        {
            get { return _chkUnutarnjePostavljanje; }
            set { _chkUnutarnjePostavljanje = value; }
        }

        [Browsable(false)]
        public bool IsDatabaseAttribute
        {
            get { return _isDatabaseAttribute; }
        }


        /// <summary>
        /// Id u bazi podataka
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Not a database column itself; a derived type such as COP exposes the key under its own
        /// name with DataBase(true).
        /// </summary>
        [Browsable(false)]
        [DataBase(false)]       
        public int ForeignKeyValue
        {
            get { return _foreignKeyValue; }
            set { _foreignKeyValue = value; }
        }

        [Browsable(false)]
        [DataBase(true)]
        public double DefinirajucaVrijednost
        {
            get 
            {
                return _definirajucaVrijednost;
            }
            set 
            {
                // Writing an equal value does nothing, so no event or SQL update runs when the
                // same key is set again.
                if (_definirajucaVrijednost != value)
                {
                    _definirajucaVrijednost = value;
                    if(IsDatabaseAttribute)
                    {
                        // The event fires before the SQL update, so handlers see the new value in
                        // memory before it is stored.
                        OnDefinirajucaVrijednostChange();

                        string SQLCommand = ManageDB.CreateSQLUpdate(this, "DefinirajucaVrijednost");

                        //update
                        ManageDB.ExecuteNonQuery(SQLCommand);
                    }
                }
            }
        }

        [Browsable(false)]
        [DataBase(true)]
        public double Iznos
        {
            get 
            {
                return _iznos;
            }
            set 
            {
                if (_iznos != value)
                {
                    _iznos = value;
                    if (IsDatabaseAttribute)
                    {
                        // OnPropertyValueChanged is called whether or not ChkUnutarnjePostavljanje
                        // is set, so values written by calculations still report a change before
                        // the update.
                        OnIznosChange();

                        //raise event that object has beed changed
                        OnPropertyValueChanged();

                        string SQLCommand = ManageDB.CreateSQLUpdate(this, "Iznos");

                        //update
                        ManageDB.ExecuteNonQuery(SQLCommand);
                    }
                }
            }
        }

        [Browsable(true)]
        [ReadOnly(true)]
        public string GridValue
        {
            get 
            {
                // Two decimals in the current culture, e.g. 4.26667 shows as 4.27 with a point
                // separator.
                return string.Format("{0:0.00}", this.Iznos);
            }
            set 
            {
                // The flag is raised around the write so that IznosChange fires for this edit;
                // text that does not parse in the current culture leaves Iznos unchanged.
                ChkUnutarnjePostavljanje = true;
                double result = 0.0;
                if(double.TryParse(value, out result))
                {
                    this.Iznos = result;
                }
                ChkUnutarnjePostavljanje = false;
            }
        }

        #endregion //Properties

        #region Events

        public event EventHandler DefinirajucaVrijednostChangeChange;

        private void OnDefinirajucaVrijednostChange()
        {
            // Raised only with listeners, for writes made through GridValue, with global events on
            // and the application not loading.
            if(DefinirajucaVrijednostChangeChange != null  && ChkUnutarnjePostavljanje == true && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                DefinirajucaVrijednostChangeChange(this, null);
            }
        }

        public event EventHandler IznosChange;

        private void OnIznosChange()
        {
            if (IznosChange != null && ChkUnutarnjePostavljanje == true && SharedGlobals.Instance.GlobalEventsFlag && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Loading)
            {
                IznosChange(this, null);
            }
        }

        #endregion //Events

        #endregion //Methods

        #region Help classes

        internal class RetkovniPodatakConverter : ExpandableObjectConverter
        {
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
            {
                // An empty string keeps the grid's collapsed entry blank while the row stays
                // expandable.
                if (destType == typeof(string) && value is RetkovniPodatak)
                {
                    return ""; //this is the text that will be displayed in the normal property grid
                }
                return base.ConvertTo(context, culture, value, destType);
            }
        }

        #endregion
    }
}
