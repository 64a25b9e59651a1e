/*
 * Holds one template record (a name, a float Ug, a type id, a period name and id, and a default
 * flag) and keeps it tied to a row of the PredlozakVrstaOstakljenja table through ManageDB. The
 * parameterless constructor inserts a new row, reads back its generated id and registers the
 * object in PredlozakVrstaOstakljenjaCollection.Instance. The other two constructors load an
 * existing row, either by querying it by id or from a reader the caller has already positioned.
 * The ordinary setters change only memory, while Default writes its column at once and ChkDefault
 * maps onto Default as 0 or 1.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.Otvori
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PredlozakVrstaOstakljenja : Logika, IDatabaseObject
    {
        #region Constants

        /// <summary>
        /// These constants feed the Category attributes below, so the property grid groups the
        /// editable fields under category and Id under catOsnovniPodaci.
        /// </summary>
        public const string category = "Osnovni podaci o vrsti ostakljenja";
        public const string categoryDesc = "Omogućuje promjenu osnovnih podataka vrste ostakljenja";

        public const string catOsnovniPodaci = "Osnovni podaci";
        #endregion

        #region Fields

        int _id;
        string _ostakljenje = "";
        float _Ug;
        int _idTipOstakljenja;
        string _razdoblje = "";
        int _idRazdoblja;

        #endregion
        #region Fields which are not visualized and saved in database

        /// <summary>
        /// Kept as an int where 0 means false and any other value means true, as read through
        /// ChkDefault.
        /// </summary>
        int _default;

        #endregion
        #region Constructors

        public PredlozakVrstaOstakljenja()
        {
            // SetupFields must run first so CorrespondingTable is set before CreateSQLInsert
            // builds the statement from the current default values.
            SetupFields();
            string sqlInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sqlInsert);
            // Reads the id the auto-increment column assigned, so it has to follow the insert
            // directly.
            this._id = ManageDB.GetLastInsertedId();
            // Only this constructor adds the object to the shared collection; loading by id or
            // from a reader does not.
            PredlozakVrstaOstakljenjaCollection.Instance.Add(this);
        }

        public PredlozakVrstaOstakljenja(int Id)
        {
            SetupFields();
            // If no row has this id, nothing is filled and the object keeps its SetupFields
            // defaults with Id left at 0.
            string sqlData = "SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'";
            DbDataReader dr = ManageDB.GetDataReader(sqlData);
            if (dr.Read())
            {
                FillObject(dr);
            }
            // The reader is closed whether or not a row was found.
            dr.Close();
        }

        public PredlozakVrstaOstakljenja(DbDataReader dr)
        {
            // The caller must already have moved the reader to a row and remains responsible for
            // closing it.
            FillObject(dr);
        }

        void FillObject(DbDataReader dr)
        {
            SetupFields();
            try
            {
                // Any exception from InitializeObject is rethrown unchanged to the constructor's
                // caller.
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Interface Implementation

        /// <summary>
        /// Builds the delete from objectToDispose, which need not be this instance, and does not
        /// remove it from PredlozakVrstaOstakljenjaCollection.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            // delete the object from database
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));

            // Assigning null here changes only the local parameter, not the caller's reference.
            objectToDispose = null;
            GC.Collect();
        }

        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [Browsable(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        public override string ObjectName
        {
            get { return "Vrsta ostakljenja"; }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// ID Property.
        /// </summary>
        [DisplayName("#")]
        [Description("Identifikacijski broj vrste ostakljenja")]
        [Category(catOsnovniPodaci)]
        [PrimaryKey(true)]
        [DataBase(true)]
        [AutoIncrement(true)]
        [ReadOnly(true)]
        public int Id
        {
            get { return _id; }
            set
            {
                if (this._id != value)
                {
                    this._id = value;
                }
            }
        }

        /// <summary>
        /// Ostakljenje Property
        /// </summary>
        [Description("Naziv vrste ostakljenja")]
        [DisplayName("Vrsta ostakljenja")]
        [DefaultValue("")]
        [DataBase(true)]
        [Category(category)]
        public string Ostakljenje
        {
            get { return _ostakljenje; }
            // Unlike Default, this setter only updates the field; the change reaches the database
            // only through other ManageDB calls.
            set
            {
                if (this._ostakljenje != value)
                {
                    this._ostakljenje = value;
                }
            }
        }

        /// <summary>
        /// Ug Property
        /// </summary>
        [Description("vrijednost Ug")]
        [DisplayName("Ug")]
        [DefaultValue("")]
        [DataBase(true)]
        [Category(category)]
        public float Ug
        {
            get { return _Ug; }
            set
            {
                if (this._Ug != value)
                {
                    this._Ug = value;
                }
            }
        }

        [PropertyOrder(113)]
        [ReadOnly(true)]
        [Description("Koeficijent toplinske provodljivosti ostakljenja [W/m² K]")]
        [DisplayName("Ug")]
        [DefaultValue("0,00")]
        public string strUg
        {
            // Always shows two decimals, and the separator follows the current culture, so 1.4f
            // gives "1.40" or "1,40".
            get { return string.Format("{0:0.00}", Ug); }
            set
            {
                // Text is parsed as a whole number: "3" sets Ug to 3, while "1,40" fails to parse
                // and sets Ug to 0.
                int x = 0;
                Int32.TryParse(value, out x);
                Ug = x;
            }
        }

        /// <summary>
        /// IdTipOstakljenja Property
        /// </summary>
        [Category(category)]
        [Description("Id tipa ostakljenja")]
        [DisplayName("Id tipa ostakljenja")]
        [DefaultValue("")]
        [DataBase(true)]
        public int idTipOstakljenja
        {
            get { return _idTipOstakljenja; }
            set
            {
                if (this._idTipOstakljenja != value)
                {
                    this._idTipOstakljenja = value;
                }
            }
        }

        /// <summary>
        /// Razdoblje Property
        /// </summary>
        [Description("Razdoblje nastanka ostakljenja")]
        [DisplayName("Razdoblje")]
        [DefaultValue("")]
        [DataBase(true)]
        [Category(category)]
        public string Razdoblje
        {
            get { return _razdoblje; }
            set
            {
                if (this._razdoblje != value)
                {
                    this._razdoblje = value;
                }
            }
        }

        /// <summary>
        /// idRazdoblje Property
        /// </summary>
        [Category(category)]
        [Description("Id Razdoblja proizvodnje ostakljenja")]
        [DisplayName("ID razdoblja")]
        [DefaultValue("")]
        [DataBase(true)]
        public int idRazdoblje
        {
            get { return _idRazdoblja; }
            set
            {
                if (this._idRazdoblja != value)
                {
                    this._idRazdoblja = value;
                }
            }
        }

        #endregion

        #region Public Properties which are not visualized and saved in database

        /// <summary>
        /// Oznacava da se koristi standardna vrsta ostakljenja u predlosku, int formatom
        /// </summary>
        [Browsable(false)]
        [DataBase(true)]
        public int Default
        {
            get { return _default; }
            set
            {
                if (this._default != value)
                {
                    this._default = value;
                    // The change notification is raised before the database update is run.
                    OnPropertyValueChanged();
                    // Default is a reserved word in SQLite, so the column is named in quotes.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Default").Replace(" SET Default =", " SET \"Default\" ="));
                }
            }
        }

        /// <summary>
        /// Oznacava da se koristi standardna vrsta ostakljenja u predlosku, bool formatom za checkbox
        /// </summary>
        [Browsable(false)]
        public bool ChkDefault
        {
            get
            {
                // Any nonzero stored value, not just 1, reads as checked.
                if (this.Default == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                int x;
                if (value == false)
                {
                    x = 0;
                }
                else
                {
                    x = 1;
                }
                // Skips the write when the box state already matches, e.g. Default 5 stays 5 when
                // set to true.
                if (this.Default != x)
                {
                    // Going through Default means the notification and the immediate column update
                    // both happen.
                    this.Default = x;
                }
            }
        }

        #endregion
        #region Private Methods

        void SetupFields()
        {
            //initialize all default values for plain property datatypes
            CorrespondingTable = "PredlozakVrstaOstakljenja";
            // Only the name is reset here; the numeric fields keep their zero defaults.
            _ostakljenje = "";
        }

        #endregion
    }
}
