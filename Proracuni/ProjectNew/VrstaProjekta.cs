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
    public class VrstaProjekta : Logika
    {
        public const string catVrstaProjekta = "Osnovni podaci o vrsti projekta";
        public const string catVrstaProjektaDesc = "Prikazuje osnovne podatke o vrsti projekta";

        #region Private members

        //*********************************************************
        //*
        //* Property private members
        //*
        //*********************************************************
        
        private int id;
        private string vrsta;
        /// <summary>
        /// The three flags are stored as integers; any non-zero value counts as set.
        /// </summary>
        private int _glavni;        
        private int _idejni;
        private int _certifikat;      

        #endregion

        #region Constructors

        //*********************************************************
        //*
        //* Default constructor
        //*
        //*********************************************************
        /// <summary>
        /// Default constructor for class VrstaProjekta. Calls method to initialize variables 
        /// and sets default values.
        /// </summary>
        public VrstaProjekta()
        {
            // Setting up class properties
            SetupFields();

            // Saving object to database
            string insert_query = ManageDB.CreateSQLInsert(this);
            // The default constructor always inserts a new row in VrsteProjekta before the id is
            // known.
            ManageDB.ExecuteNonQuery(insert_query);
            // The id comes from the last insert; another insert on the connection in between would
            // give a wrong id.
            id = ManageDB.GetLastInsertedId();

            // Adding object to collection
            VrstaProjektaCollection.Instance.Add(this);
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
        public VrstaProjekta(int Id)
        {
            // Setting up class properties
            SetupFields();

            // Executing SELECT command that is requesting row in table that corresponds with ID column.
            // Row that has value id, is the row we are going to use to initialize object.
            using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM VrsteProjekta WHERE Id = '" + Id + "'"))
            {
                // LOading data to object via DataReader object
                if (dr.Read())
                {
                    // This reader is closed when the using block ends.
                    FillObject(dr);
                }
            }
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
        public VrstaProjekta(DbDataReader dr)
        {
            // Client state reads columns by name; other states use the shared reflection loader.
            // The reader must already be on a row.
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
            // The table name used by the shared SQL helpers for insert, delete and load.
            CorrespondingTable = "VrsteProjekta";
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
        //*   - > VrstaProjekta(int Index), uses SelectAtIndex method,
        //*   and this one is preset.
        //*********************************************************
        /// <summary>
        /// Method that loads data to object. NOTE: use only when object being initialized is allready 
        /// preset, and just need to have it's data updated, or if column names have been changed, 
        /// or if order of columns has been altered. All in cases when SELECT* is used,
        /// because constructor that sets up the object with index - > VrstaProjekta(Index), uses SelectAtIndex method,
        /// and this one is preset.
        /// </summary>
        /// <param name="dr">Object that is used to load data from database</param>
        private void FillObject(DbDataReader dr)
        {
            SetupFields();

            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                // Rethrows unchanged; the catch adds no handling.
                throw;
            }
        }
        //*********************************************************
        //*
        //* Dispose method
        //*
        //*********************************************************
        public void Dispose(object objectToDispose)
        {
            // Prepares SQL DELETE statement, and executes it
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            // Clears only the local parameter; the caller's reference and the collection entry
            // remain.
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
        //*   - > VrstaProjekta(int Index), uses SelectAtIndex method,
        //*   and this one is preset.
        //*********************************************************
        /// <summary>
        /// Method that loads data to object. NOTE: use only when object being initialized is allready 
        /// preset, and just need to have it's data updated, or if column names have been changed, 
        /// or if order of columns has been altered. All in cases when SELECT* is used,
        /// because constructor that sets up the object with index - > VrstaProjekta(Index), uses SelectAtIndex method,
        /// and this one is preset.
        /// </summary>
        /// <param name="dr">Object that is used to load data from database</param>
        public void LoadData(DbDataReader dr)
        {
            // A NULL or non-numeric column throws FormatException here.
            Id = int.Parse(dr["Id"].ToString());
            Vrsta = dr["Vrsta"].ToString();
            // Glavni raises the change event, so in client state this line fires it only if the
            // global checks pass.
            Glavni = int.Parse(dr["Glavni"].ToString());
            Idejni = int.Parse(dr["Idejni"].ToString());
            Certifikat = int.Parse(dr["Certifikat"].ToString());
        }

        //*********************************************************
        //*
        //* Some meta data to control object visibillity on front end
        //*
        //*********************************************************
        /// <summary>
        /// Some meta data to control object visibillity on front end
        /// </summary>
        [GlavniProjektVisibleAttribute(false),
         SlobodnostojeceVisibleAttribute(false),
         EnergetskiCertifikatVisibleAttribute(false),
         StambeneNestambeneVisibleAttribute(false),
         IdejniProjektVisibleAttribute(false),
         Browsable(false)]
        public override string ObjectName
        {
            get 
            {
                return "Vrsta projekta"; 
            }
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
            Category(catVrstaProjektaDesc),
            Description("Identifikacijski broj vrste projekta"),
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
                // Raised on every set, even with the same value.
                id = value;
                OnVrstaProjektaPropertiesChanged();
            }
        }
        [DataBase(true),
            DefaultValue(""),
            Description("Vrsta projekta"),
            Category(catVrstaProjektaDesc),
            DisplayName("Vrsta projekta")]
        public string Vrsta
        {
            get
            {
                return vrsta;
            }
            set
            {
                vrsta = value;
                OnVrstaProjektaPropertiesChanged();
            }
        }

        [DataBase(true),
         Browsable(false)]
        public int Glavni
        {
            get
            {
                return _glavni;
            }

            set
            {
                // Only Glavni raises the change event of the three flags; Idejni and Certifikat
                // change silently.
                if (_glavni != value)
                {
                    _glavni = value;
                    OnVrstaProjektaPropertiesChanged();
                }
            }
        }

        [Browsable(false)]
        public bool ChkGlavni
        {
            get
            {
                // Any non-zero value, including negative, reads as true.
                if (this.Glavni == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        [DataBase(true),
         Browsable(false)]
        public int Idejni
        {
            get
            {
                return _idejni;
            }

            set
            {
                // No event is raised, so a listening collection does not hear about changes to
                // this flag.
                if (_idejni != value)
                {
                    _idejni = value;
                }
            }
        }

        [Browsable(false)]
        public bool ChkIdejni
        {
            get
            {
                if (this.Idejni == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        [DataBase(true),
         Browsable(false)]
        public int Certifikat
        {
            get
            {
                return _certifikat;
            }

            set
            {
                if (_certifikat != value)
                {
                    _certifikat = value;
                }
            }
        }

        [Browsable(false)]
        public bool ChkCertifikat
        {
            get
            {
                if (this.Certifikat == 0)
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

        public override string ToString()
        {
            // Shown text in the grid and in lists.
            return Vrsta;
        }
        #endregion

        #region Event

        //*********************************************************
        //*
        //* Event that will let us know when VrstaProjekta object has been altered
        //*
        //*********************************************************
        /// <summary>
        /// Event that will let us know when VrstaProjekta object has been altered.
        /// Basically event for the class is used to inform VrstaProjektaCollection that
        /// some property here has been changed. It has additional purpose to parent class 
        /// to log all changed made to collection and to inform all the other objects that 
        /// are using that collection, having in mind that it may happen to be
        /// used as part of
        /// global object (VrstaProjektaCollection.Instance).
        /// </summary>
        public event EventHandler VrstaProjektaPropertiesChanged;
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
        private void OnVrstaProjektaPropertiesChanged()
        {
            if (VrstaProjektaPropertiesChanged != null)
            {
                // Raised only with the global events flag on and outside client state.
                if (SharedGlobals.Instance.GlobalEventsFlag
                    && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Client)
                {
                    // Event arguments are null; handlers must not use them.
                    VrstaProjektaPropertiesChanged(this, null);
                }
            }
        }

        #endregion                
    }
}
