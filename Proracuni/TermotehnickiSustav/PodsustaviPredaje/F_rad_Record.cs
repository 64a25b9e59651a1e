/*
 * Represents one radiation factor row of V3_FaktoriUtjecajaZracenja, holding an Id, a description,
 * the factor F_rad and a default flag. It follows the same three construction paths as the other
 * factor records. The parameterless constructor inserts a row and adds the record to
 * F_rad_Collection.Instance. The Id constructor loads one row. The reader constructor fills from
 * the current reader row, parsing columns by name in the Rezercijski state and otherwise through
 * the base InitializeObject. SetupFields must run before any query because it sets
 * CorrespondingTable.
 */
using DataBase;
using System;
using System.ComponentModel;
using System.Data.Common;
namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    public class F_rad_Record : Basics.Logika
    {
        #region Fields
        /// <summary>
        /// Kategorija koja sadrži osnovne podatke o faktoru utjecaja zračenja
        /// </summary>
        public const string catKlasa = "Osnovni podaci o faktoru utjecaja zračenja";

        int _id;
        string _opis;
        float _f_rad;
        int _default;
        #endregion //Fields

        #region Properties

        [Basics.SlobodnostojeceVisible(false)]
        [Basics.EnergetskiCertifikatVisible(false)]
        [Basics.StambeneNestambeneVisible(false)]
        [Basics.GlavniProjektVisible(false)]
        [Browsable(false)]
        [Basics.IdejniProjektVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Faktor intermitentnog rada";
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
        [DefaultValue("")]
        [DisplayName("Opis")]
        [Description("Opis faktora utjecaja zračenja.")]
        [Basics.DataBase(true)]
        public string Opis { get { return _opis; } set { _opis = value; } }

        [Category(catKlasa)]
        [Description("Faktor utjecaja zračenja [-].")]
        [DisplayName("f im")]
        [DefaultValue("0,00")]
        [Basics.DataBase(true)]
        public float F_rad
        {
            get
            {
                return _f_rad;
            }
            private set
            {
                // Writes only a changed value; being private, the setter leaves F_rad read-only to
                // other classes, while LoadData assigns it here.
                if (_f_rad != value)
                {
                    _f_rad = value;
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
                // True for every nonzero Default; for example Default 1 gives true and Default 0
                // gives false.
                return !(Default == 0);
            }
        }

        #endregion //Properties

        #region Constructors
        public F_rad_Record()
        {
            //------------------------------------------ DataBase initialization
            SetupFields();
            // The insert uses the SetupFields defaults (empty description, factor 0, Default 0);
            // the Id is fetched right after so the object matches its new row.
            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            //insert into base = get record id

            _id = ManageDB.GetLastInsertedId();

            //------------------------------------------ Collection initialization
            F_rad_Collection.Instance.Add(this);
        }

        public F_rad_Record(int Id)
        {
            SetupFields();

            // When no row matches, FillObject is never called and the record keeps its defaults
            // with _id still 0.
            using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'"))
            {
                if (dr.Read()) FillObject(dr);
            }
        }

        public F_rad_Record(DbDataReader dr)
        {
            // Only the Rezercijski state reads columns by name through LoadData; any other state
            // uses FillObject.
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
        /// Sets the table name the queries here rely on and resets every field except _id.
        /// </summary>
        private void SetupFields()
        {
            //------------------------------------------ Koji zapisi pripadaju na koju tabelu u DataBase
            CorrespondingTable = "V3_FaktoriUtjecajaZracenja";

            _opis = "";
            _f_rad = 0F;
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

        #region public functions
        /// <summary>
        /// Deletes the given record from the database
        /// </summary>
        /// <param name="objectToDispose">record instance we want to dispose</param>
        public void Dispose(object objectToDispose)
        {
            // Executes the delete SQL built for the given object; the record is not taken out of
            // F_rad_Collection here.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }

        /// <summary>
        /// Values are parsed from their text form, so a non-numeric column throws FormatException,
        /// and float.Parse follows the current culture's decimal separator.
        /// </summary>
        public void LoadData(DbDataReader dr)
        {
            Id = int.Parse(dr["Id"].ToString());
            Opis = dr["Opis"].ToString();
            F_rad = float.Parse(dr["F_rad"].ToString());
            Default = int.Parse(dr["Default"].ToString());
        }
        #endregion
    }
}
