/*
 * Represents one hydraulic balance factor row of V3_FaktoriHidraulickeRavnoteze, with attributes
 * that set how each property is displayed and which ones map to database columns. A record is made
 * in one of three ways. The parameterless constructor inserts a new row and registers itself in
 * F_hydr_Collection.Instance. The Id constructor reads a single row, and the reader constructor
 * fills itself from the current row of a reader that the collection is iterating. SetupFields runs
 * first on each path because it sets CorrespondingTable and the field defaults.
 */
using DataBase;
using System;
using System.ComponentModel;
using System.Data.Common;
namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    public class F_hydr_Record : Basics.Logika
    {
        #region Fields
        /// <summary>
        /// Kategorija koja sadrži osnovne podatke o faktoru hidrauličke ravnoteže
        /// </summary>
        public const string catKlasa = "Osnovni podaci o faktoru hidrauličke ravnoteže";

        int _id;
        string _naziv;
        string _opis;
        float _f_hydr;
        int _default;
        #endregion //Fields

        #region Properties

        [Basics.EnergetskiCertifikatVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.SlobodnostojeceVisible(false)]
        [Browsable(false)]
        [Basics.IdejniProjektVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Faktor hidrauličke ravnoteže";
            }
        }

        [ReadOnly(true)]
        [Category(catKlasa)]
        [DisplayName("#")]
        [Description("Identifikacijski broj faktora hidrauličke ravnoteže.")]
        [Basics.DataBase(true)]
        [Basics.PrimaryKey(true)]
        [DefaultValue("")]
        [Basics.AutoIncrement(true)]
        public int Id { get { return _id; } set { _id = value; } }

        [Category(catKlasa)]
        [DisplayName("Naziv")]
        [Description("Naziv faktora hidrauličke ravnoteže.")]
        [Basics.DataBase(true)]
        [DefaultValue("")]
        public string Naziv { get { return _naziv; } set { _naziv = value; } }

        [Category(catKlasa)]
        [DefaultValue("")]
        [DisplayName("Opis")]
        [Description("Opis faktora hidrauličke ravnoteže.")]
        [Basics.DataBase(true)]
        public string Opis { get { return _opis; } set { _opis = value; } }

        [Category(catKlasa)]
        [Description("Faktor hidrauličke ravnoteže razvoda radnog medija [-].")]
        [DisplayName("f hydr")]
        [Basics.DataBase(true)]
        [DefaultValue("0,00")]
        public float F_hydr
        {
            get
            {
                return _f_hydr;
            }
            private set
            {
                // Assigns only when the value differs; the setter is private, so outside this
                // class F_hydr is read-only and LoadData sets it here.
                if (_f_hydr != value)
                {
                    _f_hydr = value;
                }
            }
        }

        [Basics.DataBase(true)]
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
                // Any nonzero Default counts as default: 1 or 2 both give true, and only 0 gives
                // false.
                return !(Default == 0);
            }
        }

        #endregion //Properties

        #region Constructors
        public F_hydr_Record()
        {
            //------------------------------------------ DataBase initialization
            SetupFields();
            // The row is inserted with the SetupFields defaults (empty name and description,
            // factor 0, Default 0), and the new Id is read back right after the insert.
            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            //insert into base = get record id

            _id = ManageDB.GetLastInsertedId();

            //------------------------------------------ Collection initialization
            F_hydr_Collection.Instance.Add(this);
        }

        /// <summary>
        /// If no row has this Id, Read returns false and the object keeps the SetupFields defaults
        /// with _id left at 0.
        /// </summary>
        public F_hydr_Record(int Id)
        {
            SetupFields();

            using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'"))
            {
                if (dr.Read()) FillObject(dr);
            }
        }

        public F_hydr_Record(DbDataReader dr)
        {
            // In the Rezercijski state the columns are read by name through LoadData; in any other
            // state FillObject lets the base InitializeObject fill the properties from the reader.
            if (Basics.SharedGlobals.Instance.ApplicationState == Basics.SharedGlobals.AppState.Rezercijski)
            {
                SetupFields();
                LoadData(dr);
            }
            else
            {
                FillObject(dr);
            }
        }
        #endregion //Constructors

        #region private functions
        /// <summary>
        /// Sets the table name used by this class's queries and resets every field except _id to
        /// its default.
        /// </summary>
        private void SetupFields()
        {
            //------------------------------------------ Koji zapisi pripadaju na koju tabelu u DataBase
            CorrespondingTable = "V3_FaktoriHidraulickeRavnoteze";

            _naziv = "";
            _opis = "";
            _f_hydr = 0F;
            _default = 0;
        }

        private void FillObject(DbDataReader dr)
        {
            SetupFields();
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region public fiunctions
        /// <summary>
        /// Deletes the given record from the database
        /// </summary>
        /// <param name="objectToDispose">record instance we want to dispose</param>
        public void Dispose(object objectToDispose)
        {
            // Runs the delete statement ManageDB builds for the given object; nothing here removes
            // the record from F_hydr_Collection.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        /// <summary>
        /// Each column is read as text and parsed, so a value that is not a valid number throws
        /// FormatException; float.Parse uses the current culture, so 0,85 parses only where the
        /// comma is the decimal separator.
        /// </summary>
        public void LoadData(DbDataReader dr)
        {
            Id = int.Parse(dr["Id"].ToString());
            Naziv = dr["Naziv"].ToString();
            Opis = dr["Opis"].ToString();
            F_hydr = float.Parse(dr["F_hydr"].ToString());
            Default = int.Parse(dr["Default"].ToString());
        }
        #endregion

    }
}
