/*
 * Represents one row of the SlojeviZraka table: a thickness and three R values (StropR, ZidR,
 * PodR), persisted through the properties marked with DataBaseAttribute. The parameterless
 * constructor inserts a zeroed row, reads back the new Id and registers the object in the
 * SlojZrakaCollection singleton. The Id constructor loads one row by key, and the reader
 * constructor fills the object from the reader's current row.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using Basics;
using DataBase;

namespace Proracuni.GradjevniDijelovi
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SlojZraka : Logika
    {
        #region Kategorija
        public const string category = "Osnovni podaci o sloju zraka";
        public const string categoryDesc = "Osnovni podaci o sloju zraka";
        #endregion

        #region Fields

        private int _id;
        private float _debljina;

        private float _stropR;
        private float _zidR;
        private float _podR;
        #endregion

        public SlojZraka()
        {
            SetupFields();
            // The insert is built after SetupFields has zeroed the values and set
            // CorrespondingTable.
            string insert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(insert);
            // The Id is read right after the insert and before the object joins the collection, so
            // Find(int) on the collection can locate it.
            _id = ManageDB.GetLastInsertedId();
            SlojZrakaCollection.Instance.Add(this);
        }
        public SlojZraka(int Id)
        {
            SetupFields();
            // When no row matches, Read returns false and the object keeps the zero values from
            // SetupFields, with Id 0.
            System.Data.Common.DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM SlojeviZraka WHERE Id = '" + Id + "'");
            if (dr.Read())
            {
                FillObject(dr);
            }
            dr.Close();
        }
        /// <summary>
        /// This constructor does not add the object to any collection; the singleton loader adds
        /// each object it builds.
        /// </summary>
        public SlojZraka(System.Data.Common.DbDataReader dr)
        {
            // In the Testing state, columns are parsed directly by LoadData, which does not call
            // SetupFields, so CorrespondingTable is not set on that path; otherwise the base
            // InitializeObject fills the object.
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Testing)
            {
                LoadData(dr);
            }
            else
            {
                FillObject(dr);
            }
        }

        #region Private functions

        private void SetupFields()
        {
            CorrespondingTable = "SlojeviZraka";
            _debljina = 0.0F;
            _podR = 0.0F;
            _stropR = 0.0F;
            _zidR = 0.0F;
        }
        /// <summary>
        /// SetupFields runs before InitializeObject, so any value InitializeObject does not set
        /// keeps its zero default.
        /// </summary>
        private void FillObject(System.Data.Common.DbDataReader dr)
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
        /// <summary>
        /// Brisanje objekta iz kolekcije i baze
        /// </summary>
        /// <param name="objectToDispose"></param>
        public void Dispose(object objectToDispose)
        {
            // Only deletes the database row of the given object; the object is not removed from
            // SlojZrakaCollection.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }
        private void LoadData(System.Data.Common.DbDataReader dr)
        {
            // Values go through ToString and Parse, so float parsing follows the decimal separator
            // of the current culture.
            _id = int.Parse(dr["Id"].ToString());
            _debljina = float.Parse(dr["Debljina"].ToString());

            _stropR = float.Parse(dr["StropR"].ToString());
            _zidR = float.Parse(dr["ZidR"].ToString());
            _podR = float.Parse(dr["PodR"].ToString());
        }

        #endregion

        #region Properties

        [EnergetskiCertifikatVisibleAttribute(false)]
        [Browsable(false)]
        [GlavniProjektVisibleAttribute(false)]
        [IdejniProjektVisibleAttribute(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        public override string ObjectName
        {
            get
            {
                return "Sloj zraka";
            }
        }

        /// <summary>
        /// Marked as an auto-increment primary key, which is why the parameterless constructor
        /// reads it back from the database after inserting.
        /// </summary>
        [Category(category)]
        [Description("Identifikacijski broj sloja zraka..")]
        [DefaultValue("")]
        [DisplayName("ID")]
        [ReadOnly(true)]
        [DataBaseAttribute(true)]
        [PrimaryKeyAttribute(true)]
        [AutoIncrementAttribute(true)]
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

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float Debljina
        {
            get
            {
                return _debljina;
            }
            private set
            {
                if (_debljina != value)
                {
                    _debljina = value;
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float StropR
        {
            get
            {
                return _stropR;
            }
            private set
            {
                if (_stropR != value)
                {
                    _stropR = value;
                }
            }
        }

        [Browsable(false)]
        [DataBaseAttribute(true)]
        public float ZidR
        {
            get
            {
                return _zidR;
            }
            private set
            {
                if (_zidR != value)
                {
                    _zidR = value;
                }
            }
        }

        [DataBaseAttribute(true)]
        [Browsable(false)]
        public float PodR
        {
            get
            {
                return _podR;
            }
            private set
            {
                if (_podR != value)
                {
                    _podR = value;
                }
            }
        }

        #endregion//Properties
        public override string ToString()
        {
            return base.ToString();
        }
    }
}
