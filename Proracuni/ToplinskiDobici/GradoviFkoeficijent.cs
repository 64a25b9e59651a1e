/*
 * Maps one row of the GradoviFkoeficijent table: a coefficient F_with for a city id, a month id
 * and a Strana string, plus two integer flags, Primorska and Kontinentalna, that are read back as
 * booleans. The parameterless constructor inserts a new row at once, stores the id the database
 * reports and adds the object to the shared GradoviFkoeficijentCollection. The reader constructor
 * only fills fields from an existing row. Both paths call SetupFields first, so CorrespondingTable
 * is set before any SQL is built or any column is read. The setters only raise change
 * notifications and write nothing to the database themselves.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;

using Basics;
using DataBase;


namespace Proracuni.ToplinskiDobici
{
    public class GradoviFkoeficijent : Logika, IDatabaseObject
    {
        /// <summary>
        /// Assigned only in the parameterless constructor, from GetLastInsertedId read straight
        /// after the insert; no member of this class reads it.
        /// </summary>
        private int _id;

        #region Constructors

        /// <summary>
        /// The order matters: the insert needs the table name that SetupFields sets, and the last
        /// inserted id is read right after the insert so it belongs to that row. The object joins
        /// the collection only once its row and id exist.
        /// </summary>
        public GradoviFkoeficijent()
        {
            SetupFields();
            string sql = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sql);
            _id = ManageDB.GetLastInsertedId();
            GradoviFkoeficijentCollection.Instance.Add(this);
        }

        /// <summary>
        /// Expects a reader already positioned on a row. Unlike the parameterless constructor, it
        /// neither inserts a row nor adds the object to GradoviFkoeficijentCollection.
        /// </summary>
        public GradoviFkoeficijent(DbDataReader dr)
        {
            FillObject(dr);
        }

        private void FillObject(DbDataReader dr)
        {
            SetupFields();

            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception e)
            {
                // Shows the inner exception's message when there is one, otherwise the exception's
                // own message. It then rethrows with the original stack, so construction still
                // fails.
                MessageBox.Show((e.InnerException ?? e).Message);
                throw;
            }
        }

        #endregion

        #region IDatabaseObject Members
        public void Dispose(object objectToDispose)
        {
            // Deletes the row built for objectToDispose, which need not be this instance, then
            // forces a full garbage collection.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            GC.Collect();
        }
        #endregion

        #region Properties
        [Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        [SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get { return "Koeficijent fwith"; }
        }

        private int _idGrad;
        [DataBase(true)]
        [Description("ID grada")]
        [DisplayName("ID Grad")]
        [ReadOnly(false)]
        public int IdGrad
        {
            get { return _idGrad; }
            set
            {
                // Setting the same id again does nothing, because the change event fires only when
                // the value differs.
                if (_idGrad != value)
                {
                    _idGrad = value;
                    OnPropertyValueChanged();
                }
            }
        }

        private int _idMjesec;
        [DisplayName("ID Mjesec")]
        [Description("ID Mjesec")]
        [DataBase(true)]
        [ReadOnly(false)]
        public int IdMjesec
        {
            get { return _idMjesec; }
            set
            {
                if (_idMjesec != value)
                {
                    _idMjesec = value;
                    OnPropertyValueChanged();
                }
            }
        }
        private string _strana = "";
        [DisplayName("Strana")]
        [Description("String strane svijeta")]
        [DataBase(true)]
        [ReadOnly(false)]
        public string Strana
        {
            get { return _strana; }
            set
            {
                // Uses plain string inequality, so null and the initial empty string count as
                // different and assigning null raises the change event.
                if (_strana != value)
                {
                    _strana = value;
                    OnPropertyValueChanged();
                }
            }
        }

        private float _f_with;
        [DisplayName("f with")]
        [Description("Koeficijent apsorpcije")]
        [DataBase(true)]
        [ReadOnly(false)]
        public float F_with
        {
            get { return _f_with; }
            set
            {
                // Exact float comparison: a value that differs only in its last bits still counts
                // as a change.
                if (_f_with != value)
                {
                    _f_with = value;
                    OnPropertyValueChanged();
                }
            }
        }

        private int _primorska;
        [Browsable(false)]
        [DataBase(true)]
        public int Primorska
        {
            get { return _primorska; }
            set
            {
                // Unlike the visible properties, this setter raises no change notification, and
                // Browsable(false) keeps the property out of the grid.
                if (_primorska != value)
                {
                    _primorska = value;
                }
            }
        }

        private int _kontinentalna;
        [DataBase(true)]
        [Browsable(false)]
        public int Kontinentalna
        {
            get { return _kontinentalna; }
            set
            {
                if (_kontinentalna != value)
                {
                    _kontinentalna = value;
                }
            }
        }

        [DataBase(false)]
        [Browsable(false)]
        public bool ChkPrimorska
        {
            get
            {
                // True only for exactly 1; values such as 0, 2 or -1 all read as false.
                if (Primorska == 1)
                {
                    return true;
                }
                return false;
            }
        }

        [DataBase(false)]
        [Browsable(false)]
        public bool ChkKontinentalna
        {
            get
            {
                // Same rule as ChkPrimorska, applied to Kontinentalna.
                if (Kontinentalna == 1)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region Methods

        protected virtual void SetupFields()
        {
            // Because this method is virtual, an override in a subclass changes the table for both
            // constructors. It runs first on every construction path.
            CorrespondingTable = "GradoviFkoeficijent";
        }

        #endregion
    }
}
