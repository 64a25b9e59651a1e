/*
 * Links one NegrijaniGubitak to one GradjevniDio and tags the link with an int Tip, stored in
 * table GranicniGradjevniDijelovi. The object keeps references to both ends and exposes their keys
 * through IdNegrijaniGubici and IdGradjevniDio, the DataBase-flagged forms. Setting a key looks
 * the target up in its collection singleton and reassigns the reference, and that setter writes
 * the change. The constructor that takes a NegrijaniGubitak inserts the row immediately, while
 * GranicniGradjevniDioCollection creates new links and loads existing ones.
 */
using System;
using Basics;
using Proracuni.GradjevniDijelovi;
using DataBase;
using System.ComponentModel;
using System.Data.Common;

namespace Proracuni.TransmisijskiGubici
{
    public class GranicniGradjevniDio : Logika, IDatabaseObject
    {
        /// <summary>
        /// These are the two values the collection's IsGrijaniNegrijani and IsNegrijaniVanjski
        /// compare Tip against; the Tip setter itself accepts any int.
        /// </summary>
        public const int TIP_GRIJANI_NEGRIJANI = 0;
        public const int TIP_NEGRIJANI_VANJSKI = 1;
        public const string catOsnovniPodaci = "01. ";
        #region Atributi
        private int _id;
        private int _tip;
        private NegrijaniGubitak _negrijaniGubitak;
        private GradjevniDio _GradjevniDio;
        #endregion Atributi
        #region Konstruktori
        /// <summary>
        /// The owner goes into the field, not the property, before the insert. The property setter
        /// would send an update for a row that does not exist yet, and this order also means
        /// IdNegrijaniGubici already returns the owner's Id when CreateSQLInsert(this) is called.
        /// </summary>
        public GranicniGradjevniDio(NegrijaniGubitak negrijaniGubitak)
        {
            this._negrijaniGubitak = negrijaniGubitak;
            SetupFields();
            string sqlInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sqlInsert);
            this._id = ManageDB.GetLastInsertedId();
        }
        public GranicniGradjevniDio(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
        }
        private void SetupFields()
        {
            this.CorrespondingTable = "GranicniGradjevniDijelovi";
        }

        /// <summary>
        /// Sets the table name and then lets InitializeObject fill the fields; exceptions reach the
        /// caller unchanged.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            SetupFields();
            try
            {
                InitializeObject(this, dr);
            }
            catch (System.Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Deletes the row of the object passed in, which need not be this instance, then forces a
        /// garbage collection.
        /// </summary>
        public void Dispose(Object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
            System.GC.Collect();
        }

        #endregion Konstruktori
        #region geteri/seteri
        [GlavniProjektVisibleAttribute(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        [Browsable(false)]
        [IdejniProjektVisibleAttribute(false)]
        public override string ObjectName
        {
            get
            {
                return "Granični građevni dio";
            }
        }


        [Category(catOsnovniPodaci),
        Description("Identifikacijski broj."), DisplayName("ID"), ReadOnly(true), DataBase(true), PrimaryKey(true), AutoIncrement(true)]
        public int Id
        {
            get
            {
                return _id;
            }
            // Raises the notification only when the key really changes, and never writes SQL.
            private set
            {
                if (this._id != value)
                {
                    this._id = value;
                    OnPropertyValueChanged();
                }
            }
        }
        [Browsable(false)]
        public NegrijaniGubitak NegrijaniGubitak
        {
            get
            {
                return _negrijaniGubitak;
            }
            // Reassigning the owner writes column IdNegrijaniGubici, the key that the companion
            // property reports.
            set
            {
                if (this._negrijaniGubitak != value)
                {
                    this._negrijaniGubitak = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdNegrijaniGubici"));
                }
            }
        }

        [Browsable(false)]
        public GradjevniDio GradjevniDio
        {
            get
            {
                return this._GradjevniDio;
            }
            // Changing the part updates column IdGradjevniDio; whether the value changed is
            // decided by the != operator of GradjevniDio.
            set
            {
                if (this._GradjevniDio != value)
                {
                    this._GradjevniDio = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdGradjevniDio"));
                }
            }
        }

        /// <summary>
        /// Reports 0 when no owner is set. Assigning looks the key up in
        /// NegrijaniGubitakCollection.Instance and routes the result through NegrijaniGubitak, so
        /// the update is written there.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int IdNegrijaniGubici
        {
            get
            {
                if (this.NegrijaniGubitak != null)
                    return this.NegrijaniGubitak.Id;
                else
                    return 0;
            }
            set
            {
                this.NegrijaniGubitak = NegrijaniGubitakCollection.Instance.Find(value);
            }
        }

        /// <summary>
        /// Same lookup pattern against GradjevniDioCollection.Instance. If Find returns the part
        /// already held, the setter sees no change and writes nothing.
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int IdGradjevniDio
        {
            get
            {
                if (this.GradjevniDio != null)
                    return this.GradjevniDio.Id;
                else
                    return 0;
            }
            set
            {
                this.GradjevniDio = GradjevniDioCollection.Instance.Find(value);
            }
        }
        /// <summary>
        /// Defines if GranicniGradjevniDio is between neheated and heated space (Tip = TIP_GRIJANI_NEGRIJANI) or between neheated and external space (Tip = TIP_NEGRIJANI_VANJSKI).
        /// </summary>
        [DataBase(true), Browsable(false)]
        public int Tip
        {
            get
            {
                return this._tip;
            }
            // A new object starts with _tip at 0, so setting 0 on a fresh link writes nothing,
            // while setting 1 writes column Tip.
            set
            {
                if (this._tip != value)
                {
                    this._tip = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "Tip"));
                }
            }
        }

        #endregion geteri/seteri


    }
}
