/*
 * Maps one row of the UwVrijednostiD table onto an object holding an Id, a glazing type number,
 * one Ug value and nine Uf values. The parameterless constructor inserts a row at once, reads back
 * the generated key and registers the object in UwVrijednostDCollection.Instance. The other two
 * constructors only load an existing row through FillObject and Logika.InitializeObject, and they
 * do not touch the collection. Each public setter writes its single column straight back with
 * CreateSQLUpdate, so there is no separate save step. Dispose issues a DELETE for whatever object
 * it is given.
 */
using System;
using System.ComponentModel;
using System.Data.Common;

using Basics;

using DataBase;


namespace Proracuni.Otvori
{
    /// <summary>
    /// Objekt tipa Uw vrijednosti
    /// </summary>
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    public class UwVrijednostD : Logika, IDatabaseObject
    {

        #region Constants

        public const string catOsnovniPodaci = "Osnovni podaci";

        #endregion Constants


        #region Private Variables

        // Cjelokupni popis atributa u tablici baze podataka

        // Osnovni podaci
        private int _id;				// PK int NOT NULL
        private int _tipGlazinga;		// int NOT NULL
        private float _ug;				// float NOT NULL
        /// <summary>
        /// Uf1 to Uf9 are nine separate columns, each with its own property marked DataBase(true).
        /// Adding another one takes a field, a property and a matching column name in its
        /// CreateSQLUpdate call.
        /// </summary>
        private float _uf1;				// float NOT NULL
        private float _uf2;				// float NOT NULL
        private float _uf3;				// float NOT NULL
        private float _uf4;				// float NOT NULL
        private float _uf5;				// float NOT NULL
        private float _uf6;				// float NOT NULL
        private float _uf7;				// float NOT NULL
        private float _uf8;				// float NOT NULL
        private float _uf9;				// float NOT NULL

        #endregion Private Variables


        #region Constructors

        /// <summary>
        /// Kreira novi <code>UwVrijednostiD</code> objekt
        /// </summary>
        public UwVrijednostD()
            : base()
        {
            // Setup the object
            this.SetupFields();

            // Insert the object to the database
            string sql = DataBase.ManageDB.CreateSQLInsert( this );
            // The row is inserted before any value is set, so it holds the field defaults of 0.
            // The key is fetched right after this insert, and that fetch relies on no other insert
            // happening between the two calls.
            DataBase.ManageDB.ExecuteNonQuery( sql );

            // Update the Id field with the Id the db generated for this object
            _id = DataBase.ManageDB.GetLastInsertedId();

            // Add the object to the global collection
            UwVrijednostDCollection.Instance.Add( this );
        }

        /// <summary>
        /// Kreira novi <code>UwVrijednostiD</code> objekt
        /// </summary>
        /// <param name="Id"></param>
        public UwVrijednostD( int Id )
            : base()
        {
            // Prvo postavmo da ima sve svojstva TablesBase klase
            this.SetupFields();

            // The table name here must match the CorrespondingTable set in SetupFields, because
            // insert, update and delete build their SQL from that property.
            string sql = @"SELECT * FROM UwVrijednostiD WHERE Id = '" + Id + @"'";

            using (DbDataReader dr = DataBase.ManageDB.GetDataReader( sql ))
            {
                // If no row has this Id, nothing is filled and no error is raised. The object
                // keeps Id 0 and every value at 0, so callers must check Id to tell a miss from a
                // real row.
                if (dr.Read())
                {
                    // FillObject runs while the reader is still open, and the using block then
                    // closes the reader.
                    FillObject( dr );
                }
            }
        }

        /// <summary>
        /// Kreira novi <code>UwVrijednostiD</code> objekt
        /// </summary>
        /// <param name="dr">DbRow sa svim atributima</param>
        public UwVrijednostD( DbDataReader dr )
        {
            // The caller owns this reader and must already have called Read on it. This
            // constructor neither advances nor closes the reader, and it does not add the object
            // to UwVrijednostDCollection.
            this.FillObject( dr );
        }

        /// <summary>
        /// Inicijaliziranje novog objekta pomocu okvira za podatke
        /// </summary>
        /// <param name="dr">DbRow sa svim potrebnim atributima</param>
        private void FillObject( DbDataReader dr )
        {
            // Prvo postavmo da ima sve svojstva TablesBase klase
            this.SetupFields();

            try
            {
                // SetupFields runs first so that CorrespondingTable is set before InitializeObject
                // copies the current row into the properties.
                Logika.InitializeObject( this, dr );
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Izbrisi objekt iz baze
        /// </summary>
        public void Dispose( object objectToDispose )
        {
            // Dohvati SQL upit za brisanje
            string sqlDelete = DataBase.ManageDB.CreateSQLDelete( objectToDispose );

            // Izbrisi objekt iz baze 
            DataBase.ManageDB.ExecuteNonQuery( sqlDelete );

            // Izbrisi objekt kolekcije
            objectToDispose = null;
            // The DELETE targets objectToDispose, which need not be this instance. Nothing here
            // removes the object from UwVrijednostDCollection, so that has to happen separately if
            // it is wanted.
            GC.Collect();
        }

        #endregion Constructors


        #region Properties

        /// <summary>
        /// Entity name
        /// </summary>
        [Browsable( false )]
        [GlavniProjektVisible( false )]
        [IdejniProjektVisible( false )]
        [SlobodnostojeceVisible( false )]
        [EnergetskiCertifikatVisible( false )]
        [StambeneNestambeneVisible( false )]
        public override string ObjectName
        {
            get
            {
                // This text is only a display label for the entity. The attributes above hide it
                // from the property grid and from every project-type view.
                return "Koeficijent prolaska topline";
            }
        }


        [DataBase( true )]
        [PrimaryKey( true )]
        [ReadOnly( true )]
        [AutoIncrement( true )]
        [Category( UwVrijednostD.catOsnovniPodaci )]
        [DisplayName( "#" )]
        [Description( "Identifikacijski broj Uw vrijednosti" )]
        public int Id
        {
            get
            {
                return _id;
            }
            // The private setter only raises the change notification and never writes to the
            // database. This differs from the other setters, since the key comes from the database
            // on insert or load.
            private set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DataBase( true )]
        [Browsable(false)]
        public int TipGlazinga
        {
            get
            {
                return _tipGlazinga;
            }
            set
            {
                if (_tipGlazinga != value)
                {
                    // The field is assigned before the UPDATE is built, so the generated SQL
                    // carries the new value. The string "TipGlazinga" must match both the property
                    // name and the column name.
                    _tipGlazinga = value;
                    OnPropertyValueChanged();
                    // Update database
                    DataBase.ManageDB.ExecuteNonQuery( DataBase.ManageDB.CreateSQLUpdate( this, "TipGlazinga" ) );
                }
            }
        }

        [DataBase( true )]
        [Browsable(false)]
        public float Ug
        {
            get
            {
                return _ug;
            }
            set
            {
                // Floats are compared with exact inequality, so only a bit-for-bit equal value
                // skips the write. For example, setting 1.1f twice issues one UPDATE, while 1.1f
                // followed by 1.1000001f issues two.
                if (_ug != value)
                {
                    _ug = value;
                    OnPropertyValueChanged();
                    // Update database
                    DataBase.ManageDB.ExecuteNonQuery( DataBase.ManageDB.CreateSQLUpdate( this, "Ug" ) );
                }
            }
        }

        /// <summary>
        /// Every Uf property is hidden with Browsable(false), so these values are changed only from
        /// code. Each change costs one database round trip.
        /// </summary>
        [DataBase( true )]
        [Browsable(false)]
        public float Uf1
        {
            get
            {
                return _uf1;
            }
            set
            {
                if (_uf1 != value)
                {
                    _uf1 = value;
                    OnPropertyValueChanged();
                    // Update database
                    DataBase.ManageDB.ExecuteNonQuery( DataBase.ManageDB.CreateSQLUpdate( this, "Uf1" ) );
                }
            }
        }

        [DataBase( true )]
        [Browsable(false)]
        public float Uf2
        {
            get
            {
                return _uf2;
            }
            set
            {
                if (_uf2 != value)
                {
                    _uf2 = value;
                    OnPropertyValueChanged();
                    // Update database
                    DataBase.ManageDB.ExecuteNonQuery( DataBase.ManageDB.CreateSQLUpdate( this, "Uf2" ) );
                }
            }
        }

        [DataBase( true )]
        [Browsable(false)]
        public float Uf3
        {
            get
            {
                return _uf3;
            }
            set
            {
                if (_uf3 != value)
                {
                    _uf3 = value;
                    // Setting several Uf values one after another sends one UPDATE per changed
                    // value, not a single combined statement.
                    OnPropertyValueChanged();
                    // Update database
                    DataBase.ManageDB.ExecuteNonQuery( DataBase.ManageDB.CreateSQLUpdate( this, "Uf3" ) );
                }
            }
        }

        [DataBase( true )]
        [Browsable(false)]
        public float Uf4
        {
            get
            {
                return _uf4;
            }
            set
            {
                if (_uf4 != value)
                {
                    _uf4 = value;
                    OnPropertyValueChanged();
                    // Update database
                    DataBase.ManageDB.ExecuteNonQuery( DataBase.ManageDB.CreateSQLUpdate( this, "Uf4" ) );
                }
            }
        }

        [DataBase( true )]
        [Browsable(false)]
        public float Uf5
        {
            get
            {
                return _uf5;
            }
            set
            {
                if (_uf5 != value)
                {
                    _uf5 = value;
                    OnPropertyValueChanged();
                    // Update database
                    DataBase.ManageDB.ExecuteNonQuery( DataBase.ManageDB.CreateSQLUpdate( this, "Uf5" ) );
                }
            }
        }

        [DataBase( true )]
        [Browsable(false)]
        public float Uf6
        {
            get
            {
                return _uf6;
            }
            set
            {
                if (_uf6 != value)
                {
                    _uf6 = value;
                    OnPropertyValueChanged();
                    // Update database
                    DataBase.ManageDB.ExecuteNonQuery( DataBase.ManageDB.CreateSQLUpdate( this, "Uf6" ) );
                }
            }
        }

        [DataBase( true )]
        [Browsable(false)]
        public float Uf7
        {
            get
            {
                return _uf7;
            }
            set
            {
                if (_uf7 != value)
                {
                    _uf7 = value;
                    OnPropertyValueChanged();
                    // Update database
                    DataBase.ManageDB.ExecuteNonQuery( DataBase.ManageDB.CreateSQLUpdate( this, "Uf7" ) );
                }
            }
        }

        [DataBase( true )]
        [Browsable(false)]
        public float Uf8
        {
            get
            {
                return _uf8;
            }
            set
            {
                if (_uf8 != value)
                {
                    _uf8 = value;
                    OnPropertyValueChanged();
                    // Update database
                    DataBase.ManageDB.ExecuteNonQuery( DataBase.ManageDB.CreateSQLUpdate( this, "Uf8" ) );
                }
            }
        }

        [DataBase( true )]
        [Browsable(false)]
        public float Uf9
        {
            get
            {
                return _uf9;
            }
            set
            {
                if (_uf9 != value)
                {
                    _uf9 = value;
                    OnPropertyValueChanged();
                    // Update database
                    DataBase.ManageDB.ExecuteNonQuery( DataBase.ManageDB.CreateSQLUpdate( this, "Uf9" ) );
                }
            }
        }

        #endregion Properties


        #region Helper Methods

        /// <summary>
        /// Postavljanje svih atributa objekta
        /// </summary>
        private void SetupFields()
        {
            // Only the table name is set here; the value fields are left at their C# defaults of
            // 0. Both FillObject and the parameterless constructor depend on this call before they
            // read or write the row.
            this.CorrespondingTable = "UwVrijednostiD";
        }

        #endregion Helper Methods
    }
}
