/*
 * Maps one row of the VrsteStakla table, holding a glass type's name and its lambda value, to an
 * object shown in a property grid. The parameterless constructor inserts a new row, reads back its
 * key and registers the object in VrstaStaklaCollection.Instance. The other constructors load an
 * existing row, either by querying on Id or from a reader the caller has already positioned. Each
 * path calls SetupFields before touching the database, so CorrespondingTable names the table and
 * both fields start at their empty values.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace Proracuni.Otvori
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class VrstaStakla : Basics.Logika, Basics.IDatabaseObject
    {
        public const string category = "Osnovni podaci o staklu";
        public const string categoryDesc = "Omogućuje promjenu osnovnih podataka o staklu";

        // Constructor to insert new instance into database
        public VrstaStakla()
        {
            // CorrespondingTable must be set before CreateSQLInsert builds the statement for this
            // object.
            SetupFields();

            string query = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(query);

            // The insert has to run before GetLastInsertedId. The key goes straight into the
            // field, bypassing the private setter and its OnPropertyValueChanged call. Only then
            // is the object added to the shared collection.
            this._id = DataBase.ManageDB.GetLastInsertedId();
            Proracuni.Otvori.VrstaStaklaCollection.Instance.Add(this);
        }

        // Constructor to read existing data from database
        public VrstaStakla(int Id)
        {
            SetupFields();
            System.Data.Common.DbDataReader reader = DataBase.ManageDB.GetDataReader(
                "SELECT * FROM VrsteStakla WHERE Id = '" + Id + "'");
            // The finally block closes the reader even if Read or FillObject throws.
            try
            {
                // With Id 12 the query is SELECT * FROM VrsteStakla WHERE Id = '12'. When no row
                // matches, the object keeps the SetupFields values and _id stays 0.
                if (reader.Read())
                {
                    FillObject(reader);
                }
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Expects dr to be on a row already; this constructor neither advances nor closes it.
        /// </summary>
        public VrstaStakla(System.Data.Common.DbDataReader dr)
        {
            FillObject(dr);
        }

        private void FillObject(System.Data.Common.DbDataReader dr)
        {
            SetupFields();
            try
            {
                // Any exception is rethrown unchanged, with its stack trace kept.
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

        [Basics.SlobodnostojeceVisibleAttribute(false)]
        [Browsable(false)]
        [Basics.EnergetskiCertifikatVisibleAttribute(false)]
        [Basics.GlavniProjektVisibleAttribute(false)]
        [Basics.IdejniProjektVisibleAttribute(false)]
        [Basics.StambeneNestambeneVisibleAttribute(false)]
        public override string ObjectName
        { get { return "Vrsta stakla"; } }

        public const string catOsnovniPodaci = "Osnovni podaci";

        private int _id;

        [Category(catOsnovniPodaci)]
        [DisplayName("#")]
        [Description("Identifikacijski broj stakla")]
        [ReadOnly(true)]
        [Basics.DataBase(true)]
        [Basics.PrimaryKey(true), Basics.AutoIncrement(true)]
        public int Id
        {
            get
            {
                return this._id;
            }
            private set
            {
                // OnPropertyValueChanged fires only on a real change of key.
                if (this._id != value)
                {
                    this._id = value;
                    OnPropertyValueChanged();
                }
            }
        }

        private string _tipStakla = "";

        [DisplayName("Vrsta stakla")]
        [Basics.DataBase(true)]
        [Description("Naziv vrste stakla")]
        [DefaultValue("")]
        [Category(category)]
        public string TipStakla
        {
            get
            {
                return this._tipStakla;
            }
            set
            {
                if (this._tipStakla != value)
                {
                    this._tipStakla = value;
                }
            }
        }

        private float _lambda;

        [Basics.DataBase(true)]
        [DisplayName("λ")]
        [Description("Lambda")]
        [DefaultValue("")]
        [Category(category)]
        public float Lambda
        {
            get
            {
                return this._lambda;
            }
            // Stored as a float, so values are compared and kept at single precision.
            set
            {
                if (this._lambda != value)
                {
                    this._lambda = value;
                }
            }
        }

        #endregion Public Properties

        /// <summary>
        /// Also runs inside FillObject, so Lambda is reset to 0 before columns from the reader are
        /// copied.
        /// </summary>
        private void SetupFields()
        {
            this.CorrespondingTable = "VrsteStakla";

            this._tipStakla = "";
            this._lambda = 0.0f;
        }
    }
}
