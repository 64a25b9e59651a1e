/*
 * Represents one row of table Mjeseci: a month with its name, short name, day count and two
 * integer flags for winter and summer, plus hour and second counts derived from the day count. A
 * Mjesec can be built in three ways: by Id with its own query, from a reader positioned by
 * MjesecCollection, or through the parameterless constructor, which does not call SetupFields and
 * runs no query of its own. Reader rows are filled through Logika.InitializeObject, or through
 * LoadData when the application is in Repository state.
 */
using Basics;
using System;
using System.ComponentModel;
using System.Data.Common;

using DataBase;


namespace Proracuni.KlimatskiPodaci
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Mjesec : Logika, IDatabaseObject
    {

        #region Constructors

        //Konstruktor
        public Mjesec()
            : base()
        {
        }

        /// <summary>
        /// The Id is put into the WHERE clause as a quoted value. When no row matches, the object
        /// keeps the SetupFields values: empty names, zero days, and flags at their default 0.
        /// </summary>
        public Mjesec(int Id)
            : base()
        {
            SetupFields();

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM Mjeseci" +
                " WHERE Id = '" + Id + "'");

            if (dr.Read())
            {
                FillObject(dr);
            }

            dr.Close();
        }

        //Class constructor, fills the fields from the DbDataReader.
        public Mjesec(DbDataReader dr)
        {
            // In Repository state the row is copied column by column through LoadData instead of
            // through Logika.InitializeObject.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Repository)
            {
                LoadData(dr);
                return;
            }

            FillObject(dr);
        }

        #endregion

        #region Methods

        //Sets the fields to their standard values.
        private void SetupFields()
        {
            // category is "Mjeseci", the same table the queries read, so changing that constant
            // also changes the table this object is tied to.
            CorrespondingTable = category;
            naziv = "";
            skraceni = "";
            brojDana = 0;
        }

        //Fills the object with data from the database.
        private void FillObject(DbDataReader dr)
        {
            SetupFields();
            try
            {
                Logika.InitializeObject(this, dr);
            }
            catch (Exception)
            {
                // Any exception from InitializeObject reaches the caller with its original stack
                // trace.
                throw;
            }
        }

        //Deletes the object from the database.
        public void Dispose(Object objectToDispose)
        {
            // Deletes the row of whatever object is passed, not necessarily this one, and then
            // forces a garbage collection. The object is not removed from MjesecCollection.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            System.GC.Collect();
        }

        //Loads the data from the data reader.
        public void LoadData(DbDataReader dr)
        {
            // Every column goes through ToString, so the integer columns are parsed from text. A
            // NULL column gives an empty string, and int.Parse then throws FormatException.
            Id = int.Parse(dr["Id"].ToString());
            Naziv = dr["Naziv"].ToString();
            Skraceni = dr["Skraceni"].ToString();
            BrojDana = int.Parse(dr["BrojDana"].ToString());
            Zimski = int.Parse(dr["Zimski"].ToString());
            Ljetni = int.Parse(dr["Ljetni"].ToString());
        }

        #endregion

        #region Properties

        [Browsable(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]       
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public override string ObjectName
        {
            get { return "Mjesec"; }
        }



        public const string category = "Mjeseci";
        public const string categoryDesc = "Osnovni podaci o kalendarskom mjesecu";
      
        private int id;

        //Returns the primary key of the object.
        [Category(category), ReadOnly(true)]
        [Description("Identifikacijski broj mjeseca")]
        [PrimaryKey(true), AutoIncrement(true), DataBase(true)]
        [DisplayName ("ID")]
        [DefaultValue("")]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string naziv;

        //Returns the name of the month
        [DataBase(true)]
        [Category(categoryDesc)]
        [Description("Naziv mjeseca")]
        [DisplayName("Naziv")]
        [DefaultValue("")]
        public string Naziv
        {
            get { return naziv; }
            set { naziv = value; }
        }

        private string skraceni;

        //Returns the short name of the month
        [DataBase(true)]
        [Category(categoryDesc)]
        [Description("Skraćeni naziv mjeseca")]
        [DisplayName("Skraćeni naziv")]
        [DefaultValue("")]
        public string Skraceni
        {
            get { return skraceni; }
            set { skraceni = value; }
        }

        private int brojDana;

        //Broj dana u mjesecu
        [DataBase(true)]
        [Category(categoryDesc)]
        [Description("Broj dana u mjesecu.")]
        [DisplayName("Broj dana")]
        [DefaultValue("")]
        public int BrojDana
        {
            get { return brojDana; }
            set { brojDana = value; }
        }

        //Broj sekundi u mjesecu
        [DataBase(false)]
        [Category(categoryDesc)]
        [Description("Broj sekundi u mjesecu [s].")]
        [DisplayName("Broj sekundi.")]
        [DefaultValue("")]
        public int BrojSekundi
        {
            // Derived from BrojDana and not stored (DataBase(false)), at 86400 seconds per day: a
            // 31-day month gives 2,678,400 s.
            get { return 86400 * BrojDana; }
        }

        //Broj sati u mjesecu
        [DataBase(false)]
        [Category(categoryDesc)]
        [Description("Broj sati u mjesecu [h].")]
        [DisplayName("Broj sati.")]
        [DefaultValue("")]
        public int BrojSati
        {
            // Also derived, at 24 hours per day: 30 days give 720 h.
            get { return 24 *  BrojDana; }
        }

        private int _zimski;

        //Oznaka zimskog mjeseca
        [DataBase(true)]
        public int Zimski
        {
            get { return _zimski; }
            set
            {
                if (_zimski != value)
                    _zimski = value;
            }
        }

        //Boolean property for zimski
        public bool ChkZimski
        {
            get
            {
                // Any non-zero value counts as a winter month, so 1, 2 or -1 all give true.
                if (Zimski == 0)
                    return false;
                else
                    return true;
            }
        }

        private int _ljetni;

        //Oznaka ljetnog mjeseca
        [DataBase(true)]
        public int Ljetni
        {
            get { return _ljetni; }
            set
            {
                if (_ljetni != value)
                    _ljetni = value;
            }
        }

        //Boolean property for ljetni
        public bool ChkLjetni
        {
            get
            {
                // Same rule as ChkZimski: only 0 means the month is not a summer month.
                if (Ljetni == 0)
                    return false;
                else
                    return true;
            }
        }

        #endregion

        #region Overrriden Methods

        /// <summary>
        /// The month appears as its name wherever it is turned into text. For an object from the
        /// parameterless constructor, this is null.
        /// </summary>
        public override string ToString()
        {
            return Naziv;
        }

        #endregion
    }
}
