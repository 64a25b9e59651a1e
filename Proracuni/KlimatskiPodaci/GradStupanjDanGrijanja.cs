/*
 * Holds one Grad's M12 value, stored in the GradoviStupanjDanGrijanja table under the key
 * IdGradovi. Creating an object from a Grad inserts a new row into the main and template databases
 * and adds the object to the GradStupanjDanGrijanjaCollection singleton; the other constructors
 * read an existing row. Setting M12 writes an UPDATE at once. The static _updateTemplate flag
 * decides whether that update also reaches ManageDB.TemplateDB and marks a user change. The
 * reading constructors switch the flag off while loading, so loaded values are not written to the
 * template database.
 */
using Basics;
using DataBase;
using System;
using System.ComponentModel;
using System.Data.Common;

namespace Proracuni.KlimatskiPodaci
{
    public class GradStupanjDanGrijanja : Logika, IDatabaseObject
    {

        #region fields

        public const string category = "Grad - Stupanj dan grijanja";
        public const string categoryDesc = "Prikazuje podatke o stupnju dana grijanja";

        int idGradovi;

        float m12;

        #endregion fields

        #region constructors

        public GradStupanjDanGrijanja(Grad grad)
        {
            idGradovi = grad.Id;

            SetupFields();
            // Instance is fetched before the INSERT. If this call first loads the singleton, the
            // table is read without the new row, and this object is added only once, below.
            GradStupanjDanGrijanjaCollection collection = GradStupanjDanGrijanjaCollection.Instance;

            // The same INSERT goes to the main database and to ManageDB.TemplateDB.
            string insert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(insert);
            ManageDB.ExecuteNonQuery(insert, ManageDB.TemplateDB, false);

            collection.Add(this);
        }

        public GradStupanjDanGrijanja(int id)
        {
            _updateTemplate = false;
            SetupFields();

            // Only the first row with this IdGradovi is read. With no row, the fields keep their
            // defaults: idGradovi 0 and m12 0.
            using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM GradoviStupanjDanGrijanja WHERE IdGradovi = '" + id + "'"))
            {
                if (dr.Read())
                    FillObject(dr);
            }

            _updateTemplate = true;
        }
        public GradStupanjDanGrijanja(DbDataReader dr)
        {
            _updateTemplate = false;
            SetupFields();

            // In Edit state the values go through LoadData and the property setters; otherwise
            // InitializeObject fills the object.
            if(SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Edit)
                LoadData(dr);
            else
                FillObject(dr);

            _updateTemplate = true;
        }
        #endregion constructors

        #region methods
        private void FillObject(DbDataReader dr)
        {
            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                // The rethrow passes any error from InitializeObject to the caller unchanged.
                throw;
            }
        }

        public void Dispose(object objectToDispose)
        {
            // The DELETE is built from the object passed in, not from this instance, and it runs
            // on both databases.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose), ManageDB.TemplateDB, false);
            // Nulling the parameter clears only this method's copy of the reference.
            objectToDispose = null;
            GC.Collect();
        }

        private void LoadData(DbDataReader dr)
        {
            // IdGradovi is set before M12 because the M12 setter builds its UPDATE from this
            // object. Any M12 that differs from the current m12 is written to the main database
            // even while loading. Both values are parsed with the current culture.
            IdGradovi = int.Parse(dr["IdGradovi"].ToString());
            M12 = float.Parse(dr["M12"].ToString());
        }
        #endregion methods

        #region properties

        [StambeneNestambeneVisibleAttribute(false)]
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        [Browsable(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]

        public override string ObjectName
        {
            get { return "Stupanj dan grijanja"; }
        }


        [DataBaseAttribute(true)]
        [PrimaryKeyAttribute(true)]
        [DisplayName("#")]
        [Description("Identifikacijski broj grada")]
        [Category(category)]
        [ReadOnly(true)]
        public int IdGradovi
        {
            get { return idGradovi; }
            private set
            {
                if (idGradovi != value)
                {
                    idGradovi = value;
                    OnPropertyValueChanged();
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float M12
        {
            get { return m12; }
            set
            {
                // Nothing happens when the value is unchanged. Otherwise the main database is
                // updated, and the template database and the user-change flag are updated only
                // when _updateTemplate is true.
                if (m12 != value)
                {
                    m12 = value;
                    OnPropertyValueChanged();
                    string update = ManageDB.CreateSQLUpdate(this, "M12");
                    ManageDB.ExecuteNonQuery(update);
                    if (_updateTemplate)
                    {
                        ManageDB.ExecuteNonQuery(update, ManageDB.TemplateDB, false);
                        ManageDB.SetKorisnickaPromjena(true);
                    }
                }
            }
        }

        [Browsable(false)]
        public string strM12
        {
            get
            {
                // The value is shown with one decimal place in the current culture, for example
                // 3.14 gives "3.1".
                return string.Format("{0:0.0}", m12);
            }

            // Text that fails to parse leaves the value as it was.
            set
            {
                float temp;
                // A parsed value goes through M12, so it is saved to the database as that setter
                // describes.
                if (float.TryParse(value, out temp)) M12 = temp;
            }
        }
        #endregion properties

        #region Setup
        private void SetupFields()
        {
            CorrespondingTable = "GradoviStupanjDanGrijanja";
        }
        #endregion Setup

        /// <summary>
        /// The flag is public and static. While any object is loading it is false for every
        /// instance, and it goes back to true only at the end of that constructor.
        /// </summary>
        public static bool _updateTemplate = true;
    }
}
