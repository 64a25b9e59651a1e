/*
 * Represents one row of V2_KlaseRazvodnihKanala: a class with a name, a C_ductleak factor and a
 * Default flag. The parameterless constructor inserts a new row, stores the generated Id and hands
 * itself to KlasaRazvodnihKanalaCollection.Instance. The Id constructor reads a single row by key.
 * The DbDataReader constructor fills the object through LoadData while a project is loading, and
 * through the base InitializeObject otherwise.
 */
using System;
using System.ComponentModel;
using System.Data.Common;

using Basics;
using DataBase;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    /// <summary>
    /// Naziv klase:  KlasaRazvodnihKanala
    /// Poddrteno za: KlasaRazvodnihKanalaCollection
    /// </summary>
    public class KlasaRazvodnihKanala : Logika
    {
        #region Constants

        public const string catKlasa = "Osnovni podaci o klasi razvodnih kanala";
        public const string catKlasaDesc = "Prikazuje osnovne podatke o klasi razvodnih kanala";
        #endregion Constants

        #region Fields

        /// <summary>
        /// _id stays 0 until a constructor or LoadData assigns the database key.
        /// </summary>
        private int _id;
        private string _naziv;
        private float _c_ductleak;
        private int _default;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructor for KlasaRazvodnihKanala class, Add new element to table V2_KlaseRazvodnihKanala
        /// </summary>
        public KlasaRazvodnihKanala()
        {
            // SetupFields runs first so that CorrespondingTable, the empty name and a zero
            // C_ductleak are in place when CreateSQLInsert reads this object.
            SetupFields();

            string sqlInsert = ManageDB.CreateSQLInsert(this);

            ManageDB.ExecuteNonQuery(sqlInsert);

            // The generated key of the new row becomes _id.
            _id = ManageDB.GetLastInsertedId();

            KlasaRazvodnihKanalaCollection.Instance.Add(this);
        }

        /// <summary>
        /// Constructor for KlasaRazvodnihKanala class
        /// </summary>
        public KlasaRazvodnihKanala(int Id)
        {
            SetupFields();

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");

            // If no row has this Id, the object keeps the SetupFields defaults and _id remains 0.
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }

        /// <summary>
        /// Constructor for KlasaRazvodnihKanala class
        /// </summary>
        public KlasaRazvodnihKanala(DbDataReader dr)
        {
            // While a project is loading, columns are parsed by name in LoadData. In any other
            // state FillObject hands the row to the base InitializeObject.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.LoadingProject)
            {
                SetupFields();

                LoadData(dr);

                return;
            }

            FillObject(dr);
        }

        /// <summary>
        /// Initializing values and setting corresponding table.
        /// </summary>
        private void SetupFields()
        {
            // Resets the name to an empty string and C_ductleak to 0. _id and _default are left
            // unchanged.
            CorrespondingTable = "V2_KlaseRazvodnihKanala";

            _naziv = "";
            _c_ductleak = 0.0f;
        }

        /// <summary>
        /// Sift through row and set values.
        /// DbDataReader initialized in constructor, one in a time. Purpuse: one row = one object.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            // SetupFields runs again, so every reader-based object starts from the same defaults
            // before InitializeObject copies the row in.
            SetupFields();

            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                // Rethrows unchanged, so a failure in InitializeObject reaches the constructor's
                // caller with its original stack trace.
                throw;
            }
        }

        #endregion Constructors

        #region InterfaceImplementation

        /// <summary>
        /// Dispose instance.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            // Executes the DELETE that CreateSQLDelete builds for objectToDispose. No collection
            // is updated here.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        /// <summary>
        /// Load data from data base
        /// </summary>
        /// <param name="dr"></param>
        public void LoadData(DbDataReader dr)
        {
            // Each column goes through ToString and then Parse. A NULL column turns into an empty
            // string, on which the parse throws FormatException.
            this.Id = Int32.Parse(dr["Id"].ToString());

            this.Naziv = dr["Naziv"].ToString();

            // float.Parse without a culture argument reads the C_ductleak text using the current
            // culture's decimal separator.
            this.C_ductleak = float.Parse(dr["C_ductleak"].ToString());

            this.Default = Int32.Parse(dr["Default"].ToString());
        }
        #endregion InterfaceImplementation

        #region Getters_and_Setters

        /// <summary>
        /// Naziv objekta.
        /// </summary>
        [Browsable(false),
        EnergetskiCertifikatVisibleAttribute(false),
        GlavniProjektVisibleAttribute(false),
        IdejniProjektVisibleAttribute(false),
        StambeneNestambeneVisibleAttribute(false),
        SlobodnostojeceVisibleAttribute(false)]
        public override string ObjectName
        {
            get
            {
                // A fixed name shared by every instance. Its attributes hide it from the property
                // grid and set each of the visibility flags to false.
                return "Klasa razvodnih kanala";
            }
        }

        /// <summary>
        /// ID.
        /// </summary>
        [Category(catKlasaDesc),
        Description("Identifikacijski broj klase razvodnih kanala."),
        DefaultValue(""),
        DisplayName("#"),
        ReadOnly(true),
        DataBaseAttribute(true),
        PrimaryKeyAttribute(true),
        AutoIncrementAttribute(true)]
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Naziv klase razvodnih kanala.
        /// </summary>
        [Category(catKlasaDesc),
        Description("Naziv klase razvodnih kanala."),
        DefaultValue(""),
        DisplayName("Naziv"),
        DataBaseAttribute(true)]
        public string Naziv
        {
            get
            {
                return _naziv;
            }
            set
            {
                _naziv = value;
            }
        }

        /// <summary>
        /// Faktor prozupštanja razvodnih kanala.
        /// </summary>
        [Category(catKlasaDesc),
        Description("Faktor propuštanja razvodnih kanala C<sub>ductleak</sub>."),
        DefaultValue(""),
        DisplayName("C ductleak"),
        DataBaseAttribute(true)]
        public float C_ductleak
        {
            get
            {
                return _c_ductleak;
            }
            // The setter is private, so C_ductleak can be changed only inside this class, as
            // LoadData does.
            private set
            {
                if (_c_ductleak != value)
                {
                    _c_ductleak = value;
                }
            }
        }

        /// <summary>
        /// Default kategorija.
        /// </summary>
        [DataBaseAttribute(true)]
        public int Default
        {
            get
            {
                return _default;
            }
            set
            {
                if (_default != value)
                {
                    _default = value;
                }
            }
        }

        [Browsable(false)]
        public bool ChkDefault
        {
            get
            {
                // Any nonzero Default counts as default: 1 gives true, and only 0 gives false.
                if (Default == 0)
                    return false;
                else
                    return true;
            }
        }
        #endregion Getters_and_Setters
    }
}
