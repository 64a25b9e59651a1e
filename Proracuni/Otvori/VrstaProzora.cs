/*
 * Maps one row of the VrsteProzora table to an object shown in a property grid. The parameterless
 * constructor inserts a new row and registers the object in VrstaProzoraCollection.Instance. The
 * other two constructors fill the object from an existing row, either by looking it up by Id or
 * from a reader the caller has already positioned. Every path runs SetupFields first, so
 * CorrespondingTable is set and the name is reset before any database work or column copy.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

namespace Proracuni.Otvori
{
    /// <summary>
    /// ExpandableObjectConverter lets a PropertyGrid show this object as an expandable node with
    /// its own properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class VrstaProzora : Basics.Logika, Basics.IDatabaseObject
    {
        public const string category = "Osnovni podaci o prozoru";
        public const string categoryDesc = "Omogućuje promjenu osnovnih podataka o prozoru";

        // Constructor to insert new instance into database
        public VrstaProzora()
        {
            // CorrespondingTable must be set before CreateSQLInsert builds the statement for this
            // object.
            SetupFields();

            string query = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(query);

            // The insert has to run before GetLastInsertedId so the new row's key is read back.
            // The key is written to the field directly, so OnPropertyValueChanged is not raised,
            // and the object joins the shared collection only once it has its key.
            this._id = DataBase.ManageDB.GetLastInsertedId();
            Proracuni.Otvori.VrstaProzoraCollection.Instance.Add(this);

        }

        // Constructor to read existing data from database
        public VrstaProzora(int Id)
        {
            SetupFields();
            System.Data.Common.DbDataReader reader = DataBase.ManageDB.GetDataReader(
                "SELECT * FROM VrsteProzora WHERE Id = '" + Id + "'");
            // If no row matches, the object keeps the values from SetupFields and _id stays 0.
            // With Id 7 the query is SELECT * FROM VrsteProzora WHERE Id = '7'.
            if (reader.Read())
            {
                FillObject(reader);
            }
            reader.Close();
        }

        /// <summary>
        /// Expects dr to be on a row already; this constructor neither advances nor closes the
        /// reader.
        /// </summary>
        public VrstaProzora(System.Data.Common.DbDataReader dr)
        {
            FillObject(dr);
        }

        private void FillObject(System.Data.Common.DbDataReader dr)
        {
            SetupFields();
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Deletes the database row of the object passed in, which need not be this instance.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            System.GC.Collect();
        }

        #region Public Properties

        [Basics.GlavniProjektVisibleAttribute(false)]
        [Basics.SlobodnostojeceVisibleAttribute(false)]
        [Browsable(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [Basics.IdejniProjektVisibleAttribute(false)]
        [Basics.StambeneNestambeneVisibleAttribute(false)]
        public override string ObjectName
        { get { return "Vrsta prozora"; } }

        public const string catOsnovniPodaci = "Osnovni podaci";

        private int _id;

        [Basics.PrimaryKey(true), Basics.AutoIncrement(true)]
        [DisplayName("#")]
        [Description("Identifikacijski broj prozora")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        [Basics.DataBase(true)]
        public int Id
        {
            get
            {
                return this._id;
            }
            private set
            {
                // The event fires only when the key actually changes.
                if (this._id != value)
                {
                    this._id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        private string _tipProzora = "";

        [Category(category)]
        [DisplayName("Vrsta prozora")]
        [Description("Naziv vrste prozora")]
        [DefaultValue("")]
        [Basics.DataBase(true)]
        public string TipProzora
        {
            get
            {
                return this._tipProzora;
            }
            set
            {
                if (this._tipProzora != value)
                {
                    this._tipProzora = value;
                }
            }
        }

        #endregion Public Properties

        /// <summary>
        /// Also runs inside FillObject, so an object built from a reader starts from the same empty
        /// name before columns are copied.
        /// </summary>
        private void SetupFields()
        {
            this.CorrespondingTable = "VrsteProzora";

            this._tipProzora = "";
        }
    }
}
