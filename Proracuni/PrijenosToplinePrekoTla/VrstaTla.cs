/*
 * Represents one soil type stored as a row of the VrsteTla table, holding Lambda, Delta, Roc and a
 * default flag. The parameterless constructor creates a new row and registers the object in
 * VrstaTlaCollection. The Id constructor loads a single row, and the reader constructor fills the
 * object from a row already read. Only Default persists itself and notifies on change; the other
 * setters just store the value. ChkDefault exposes Default as a bool for check-box editing.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;
using Basics;
using DataBase;

namespace Proracuni.PrijenosToplinePrekoTla
{
    public class VrstaTla : Logika
    {
        #region Fields

        private int _id;
        private string _vrsta;
        private float _lambda;
        private float _roc;
        private float _delta;
        /// <summary>
        /// Stored as an int flag; ChkDefault reads any nonzero value as true.
        /// </summary>
        private int _default;

        #endregion

        #region Constructors

        public VrstaTla()
        {
            SetupFields();
            // The collection is fetched before the insert on purpose. If its first load ran after
            // the insert, that load would already read the new row, and the Add below would list
            // the object twice.
            var collection = VrstaTlaCollection.Instance;
            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            // The new object's Id is taken from the last inserted row, so no other insert may run
            // between these two calls.
            _id = ManageDB.GetLastInsertedId();
            collection.Add(this);
        }

        public VrstaTla(int Id)
        {
            SetupFields();

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM VrsteTla WHERE Id = '" + Id + "'");

            // If no row matches, the object keeps the defaults from SetupFields and an Id of 0.
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }

        public VrstaTla(DbDataReader dr)
        {
            // The reader must already sit on a row. FillObject resets the defaults before copying,
            // so columns absent from the row keep them.
            FillObject(dr);
        }

        #endregion

        #region Setups and Subscriptions

        private void SetupFields()
        {
            CorrespondingTable = "VrsteTla";
            _vrsta = "";
            _lambda = 0;
            _roc = 0;
            _delta = 0;
        }

        #endregion

        #region Methods

        private void FillObject(DbDataReader dr)
        {
            SetupFields();
            try
            {
                Logika.InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Dispose(object objectToDispose)
        {
            string sql = ManageDB.CreateSQLDelete(objectToDispose);
            ManageDB.ExecuteNonQuery(sql);
            objectToDispose = null;
            GC.Collect();
        }

        #endregion

        #region Properties

        [EnergetskiCertifikatVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        [StambeneNestambeneVisibleAttribute(false), Browsable(false)]
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        public override string ObjectName
        {
            get { return "Vrsta tla"; }
        }

        [DataBaseAttribute(true)]
        [DisplayName("#")]
        [Description("Identifikacijski broj vrste tla.")]
        [DefaultValue("")]
        [ReadOnly(true)]
        [PrimaryKeyAttribute(true), AutoIncrementAttribute(true)]
        public int Id
        {
            get { return _id; }
            private set { _id = value; }
        }

        [DisplayName("Vrsta tla")]
        [DataBaseAttribute(true)]
        [DefaultValue("")]
        [Description("Vrsta tla.")]
        public string Vrsta
        {
            get { return _vrsta; }
            // Vrsta, Lambda, Roc and Delta only store the value; none of them writes to the
            // database or raises a notification.
            set
            {
                if (_vrsta != value)
                {
                    _vrsta = value;
                }
            }
        }

        [Browsable(false), DataBaseAttribute(true)]
        public float Lambda
        {
            get { return _lambda; }
            set
            {
                if (_lambda != value)
                {
                    _lambda = value;
                }
            }
        }

        [Browsable(false), DataBaseAttribute(true)]
        public float Roc
        {
            get { return _roc; }
            set
            {
                if (_roc != value)
                {
                    _roc = value;
                }
            }
        }

        [Browsable(false), DataBaseAttribute(true)]
        public float Delta
        {
            get { return _delta; }
            set
            {
                if (_delta != value)
                {
                    _delta = value;
                }
            }
        }

        [Browsable(false), DataBaseAttribute(true)]
        public int Default
        {
            get { return _default; }
            set
            {
                if (_default != value)
                {
                    _default = value;
                    OnPropertyValueChanged();
                    // The notification is raised before the Default column is written.
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Default"));
                }
            }
        }
        [Browsable(false)]
        public bool ChkDefault
        {
            get
            {
                // Any nonzero value reads as true, so Default = 2 shows as checked.
                if (Default == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                int iValue;

                if (value == false)
                    iValue = 0;
                else
                    iValue = 1;

                // The setter writes only 0 or 1. Checking a row whose Default is 2 therefore
                // rewrites it as 1, while an unchanged 0 or 1 causes no write.
                if (Default != iValue)
                    Default = iValue;
            }
        }

        #endregion
    }
}
