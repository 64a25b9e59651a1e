using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.ProjectNew
{
    /// <summary>
    /// Lets the property grid expand this object into its own properties.
    /// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class VrstaObjekta : Logika
    {
        /// <summary>
        /// Category of the Id property in the grid; Vrsta uses the description text as its category
        /// instead, so the two appear under separate headings.
        /// </summary>
        public const string category = "Osnovni podaci o vrsti objekta";
        public const string categoryDesc = "Prikazuje osnovne podatke o vrsti objekta";

        #region Private members

        //*********************************************************
        //*
        //* Property private members
        //*
        //*********************************************************
        
        private int id;
        /// <summary>
        /// SetupFields starts this at an empty string so ToString never returns null for a new
        /// object.
        /// </summary>
        private string vrsta;
        private string skraceno;
        /// <summary>
        /// The four flags are stored as integers; any non-zero value counts as set.
        /// </summary>
        private int _slobodnostojece;
        private int _stambene;
        private int _nestambene;
        private int _mjesovite;      

        #endregion

        #region Constructors

        //*********************************************************
        //*
        //* Default constructor
        //*
        //*********************************************************
        /// <summary>
        /// Default constructor for class VrstaObjekta. Calls method to initialize variables 
        /// and sets default values.
        /// </summary>
        public VrstaObjekta()
        {
            // Setting up class properties
            SetupFields();

            // Saving object to database
            string insert_query = ManageDB.CreateSQLInsert(this);
            // Creating an object with no arguments always inserts a row first, so even a temporary
            // object leaves a row in VrsteObjekta.
            ManageDB.ExecuteNonQuery(insert_query);
            // The id is taken from the last insert right after it; another insert on the same
            // connection in between would give the wrong id.
            id = ManageDB.GetLastInsertedId();

            // Adding object to collection
            VrstaObjektaCollection.Instance.Add(this);
        }
        //*********************************************************
        //*
        //* Constructor. Creates object and initializes it with data
        //* in database, for object that coresponds to ID sent as argument.
        //*
        //*********************************************************
        /// <summary>
        /// Constructor. Creates object and loads data from database for row that coresponds
        /// with ID sent as argument.
        /// </summary>
        /// <param name="Id">ID of a row in database table</param>
        public VrstaObjekta(int Id)
        {
            // Setting up class properties
            SetupFields();

            // Executing SELECT command that is requesting row in table that corresponds with ID column.
            // Row that has value id, is the row we are going to use to initialize object.
            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM VrsteObjekta WHERE Id = '" + Id + "'");

            // LOading data to object via DataReader object
            if (dr.Read())
            {
                // If no row matches, the object stays with empty fields and id 0 rather than
                // failing.
                FillObject(dr);
            }
            // The id is put into quotes in the SQL text; it is an int so no other text can reach
            // the query.
            dr.Close();

        }
        //*********************************************************
        //*
        //* Constructor. Inicializes object with DataReader object
        //*   sent as argument.
        //*
        //*********************************************************
        /// <summary>
        /// Constructor. Initializes object with data from DbDataReader object sent as 
        /// method arument.
        /// </summary>
        /// <param name="dr">Object that is used to load data from database</param>
        public VrstaObjekta(DbDataReader dr)
        {
            // In client state the columns are read by name through the setters; otherwise the
            // shared reflection-based loader is used. Both paths need the reader already
            // positioned on a row.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Client)
                LoadData(dr);
            else
                FillObject(dr);
        }

        #endregion

        #region Methods

        //*********************************************************
        //*
        //* Method that sets up class properties
        //*
        //*********************************************************
        private void SetupFields()
        {
            // The table name is what the shared insert, delete and load helpers use to build SQL
            // for this object.
            CorrespondingTable = "VrsteObjekta";
            vrsta = "";
        }
        //*********************************************************
        //*
        //* Method that loads data to object. 
        //*
        //* NOTE: use only when object being initialized is allready 
        //*   preset, and just need to have it's data updated, 
        //*   or if column names have been changed, 
        //*   or if order of columns has been altered. 
        //*   All in cases when SELECT* is used,
        //*   because constructor that sets up the object with index
        //*   - > VrstaObjekta(int Index), uses SelectAtIndex method,
        //*   and this one is preset.
        //*********************************************************
        /// <summary>
        /// Method that loads data to object. NOTE: use only when object being initialized is allready 
        /// preset, and just need to have it's data updated, or if column names have been changed, 
        /// or if order of columns has been altered. All in cases when SELECT* is used,
        /// because constructor that sets up the object with index - > VrstaObjekta(Index), uses SelectAtIndex method,
        /// and this one is preset.
        /// </summary>
        /// <param name="dr">Object that is used to load data from database</param>
        private void FillObject(DbDataReader dr)
        {
            SetupFields();

            try
            {
                // The catch only rethrows, so any load error reaches the caller unchanged.
                InitializeObject(this, dr);
            }
            catch
            {
                throw;
            }
        }

        //*********************************************************
        //*
        //* Dispose method
        //*
        //*********************************************************
        /// <summary>
        /// Deletes the row of the object sent as argument from database.
        /// </summary>
        /// <param name="objectToDispose">Object whose row is deleted</param>
        public void Dispose(object objectToDispose)
        {
            // Prepares SQL DELETE statement, and executes it
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            // Setting the parameter to null affects only this method's copy; the caller's
            // reference and the collection entry are untouched.
            objectToDispose = null;
        }
        //*********************************************************
        //*
        //* Method that loads data to object. 
        //*
        //* NOTE: use only when object being initialized is allready 
        //*   preset, and just need to have it's data updated, 
        //*   or if column names have been changed, 
        //*   or if order of columns has been altered. 
        //*   All in cases when SELECT* is used,
        //*   because constructor that sets up the object with index
        //*   - > VrstaObjekta(int Index), uses SelectAtIndex method,
        //*   and this one is preset.
        //*********************************************************
        /// <summary>
        /// Method that loads data to object. NOTE: use only when object being initialized is allready 
        /// preset, and just need to have it's data updated, or if column names have been changed, 
        /// or if order of columns has been altered. All in cases when SELECT* is used,
        /// because constructor that sets up the object with index - > VrstaObjekta(Index), uses SelectAtIndex method,
        /// and this one is preset.
        /// </summary>
        /// <param name="dr">Object that is used to load data from database</param>
        public void LoadData(DbDataReader dr)
        {
            // Every numeric column is parsed from text, so a NULL or empty value throws
            // FormatException and stops the load.
            Id = int.Parse(dr["Id"].ToString());
            Vrsta = dr["Vrsta"].ToString();
            Skraceno = dr["Skraceno"].ToString();
            // Set before Slobodnostojece even though the fields are declared in another order;
            // order does not matter because these setters raise no event.
            Stambene = int.Parse(dr["Stambene"].ToString());
            Slobodnostojece = int.Parse(dr["Slobodnostojece"].ToString());
            Nestambene = int.Parse(dr["Nestambene"].ToString());
            Mjesovite = int.Parse(dr["Mjesovite"].ToString());
        }
        //*********************************************************
        //*
        //* Some meta data to control object visibillity on front end
        //*
        //*********************************************************
        /// <summary>
        /// Some meta data to control object visibillity on front end
        /// </summary>
        [IdejniProjektVisibleAttribute(false),
         EnergetskiCertifikatVisibleAttribute(false),
         StambeneNestambeneVisibleAttribute(false),
         GlavniProjektVisibleAttribute(false),
         SlobodnostojeceVisibleAttribute(false),
         Browsable(false)]
        public override string ObjectName
        {
            // Constant display name; the visibility attributes hide it in every project mode.
            get { return "Vrsta objekta"; }
        }

        #endregion

        #region Public properties

        //*********************************************************
        //*
        //* Properties that are connected to columns in database table
        //*   and that correspond to object that represents them.
        //*
        //*********************************************************
        [ReadOnly(true),
         AutoIncrement(true),
         Category(category),
         Description("Identifikacijski broj vrste objekta"),
         DataBase(true),
         PrimaryKey(true),
         DefaultValue(""),
         DisplayName("ID")]
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                // The change event fires on every set, even when the value is the same.
                id = value;
                OnVrstaObjektaPropertiesChanged();
            }
        }
        [Category(categoryDesc),
         DataBase(true),
         Description("Vrsta objekta"),
         DefaultValue(""),
         DisplayName("Vrsta objekta")]
        public string Vrsta
        {
            get
            {
                return vrsta;
            }
            set
            {
                // Setting null is allowed here; ToString would then return null.
                vrsta = value;
                OnVrstaObjektaPropertiesChanged();
            }
        }

        #endregion

        #region Hidden properties

        // Hidden properties are used to save data to database but are not displayed
        // in PropertyGrid object.

        [DataBase(true),
         Browsable(false)]
        public string Skraceno
        {
            get
            {
                return skraceno;
            }

            set
            {
                // Unlike Id and Vrsta, the hidden setters raise no change event, so the collection
                // is not told when flags change.
                skraceno = value;
            }
        }

        [DataBase(true),
         Browsable(false)]
        public int Slobodnostojece
        {
            get
            {
                return _slobodnostojece;
            }

            set
            {
                _slobodnostojece = value;
            }
        }

        [DataBase(true),
         Browsable(false)]
        public int Stambene
        {
            get
            {
                return _stambene;
            }

            set
            {
                _stambene = value;
            }
        }

        [DataBase(true),
         Browsable(false)]
        public int Nestambene
        {
            get
            {
                return _nestambene;
            }

            set
            {
                _nestambene = value;
            }
        }

        [DataBase(true),
         Browsable(false)]
        public int Mjesovite
        {
            get
            {
                return _mjesovite;
            }

            set
            {
                _mjesovite = value;
            }
        }

        [Browsable(false)]
        public bool ChkSlobodnostojece
        {
            get
            {
                // Any non-zero value, including negative, reads as true.
                if (this.Slobodnostojece == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        [Browsable(false)]
        public bool ChkStambene
        {
            get
            {
                if (this.Stambene == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        [Browsable(false)]
        public bool ChkNestambene
        {
            get
            {
                if (this.Nestambene == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        [Browsable(false)]
        public bool ChkMjesovite
        {
            get
            {
                if (this.Mjesovite == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        #endregion

        #region Override methods

        //*********************************************************
        //*
        //* Overriden "toString" method
        //*
        //*********************************************************
        public override string ToString()
        {
            // The grid and any list showing this object display the type name text.
            return Vrsta;
        }
        #endregion

        #region Event

        //*********************************************************
        //*
        //* Event that will let us know when VrstaObjekta object has been altered
        //*
        //*********************************************************
        /// <summary>
        /// Event that will let us know when VrstaObjekta object has been altered.
        /// Basically event is used to inform VrstaObjektaCollection object that
        /// some property has been altered in VrstaObjekta object that exists in 
        /// VrstaObjektaCollection object.
        /// When event is raised, collection gives loged information to all objects that have
        /// subscribed to
        /// get info on changes in collection, having in mind that it may happen to be
        /// used as part of
        /// global object (VrstaObjektaCollection.Instance).
        /// </summary>
        public event EventHandler VrstaObjektaPropertiesChanged;

        //*********************************************************
        //*
        //* Method that invokes event. Before doing so, it checks if
        //* anyone has subscribed to event. 
        //* If event has been subscribed to, checks for global flags.
        //*
        //*********************************************************
        /// <summary>
        /// Method that invokes event. Before doing so, it checks if
        /// anyone has subscribed to event. 
        /// If event has been subscribed to, checks for global flags.
        /// </summary>
        private void OnVrstaObjektaPropertiesChanged()
        {
            if (VrstaObjektaPropertiesChanged != null)
            {
                // Events are raised only with the global events flag on and outside client state,
                // so bulk loads in client state stay silent.
                if (SharedGlobals.Instance.GlobalEventsFlag
                    && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Client)
                {
                    // Sender is this object and the event arguments are null; handlers must not
                    // read the args.
                    VrstaObjektaPropertiesChanged(this, null);
                }
            }

        }

        #endregion                
    }
}
