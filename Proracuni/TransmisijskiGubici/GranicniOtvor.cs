/*
 * Links one NegrijaniGubitak to one Otvor with an int Tip, stored in table GranicniOtvori; it
 * follows the same pattern as GranicniGradjevniDio, but for openings instead of building parts.
 * References to both ends are kept in fields and exposed as keys through IdNegrijaniGubici and
 * IdOtvori. Assigning a key resolves it through the matching collection singleton, and the
 * reference setter writes the change at once. Constructing an object with an owner inserts its row
 * immediately.
 */
using System;
using Basics;
using Proracuni.Otvori;
using DataBase;
using System.ComponentModel;
using System.Data.Common;

namespace Proracuni.TransmisijskiGubici
{
    public class GranicniOtvor : Logika, IDatabaseObject
    {
       public const string catOsnovniPodaci = "01. ";
        #region Atributi
        private int _id;
        private int _tip;
        private NegrijaniGubitak _negrijaniGubitak;
        private Otvor _otvor;
        #endregion Atributi
        #region Konstruktori
        /// <summary>
        /// The owner is stored in the field before the insert, so no update goes out for a row that
        /// does not exist yet, and IdNegrijaniGubici already returns the owner's Id when
        /// CreateSQLInsert(this) is called.
        /// </summary>
        public GranicniOtvor(NegrijaniGubitak negrijaniGubitak)
        {
            this._negrijaniGubitak = negrijaniGubitak;
            SetupFields();
            string sqlInsert = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(sqlInsert);
            this._id = ManageDB.GetLastInsertedId();
        }
        public GranicniOtvor(DbDataReader dr)
        {
            SetupFields();
            FillObject(dr);
        }
        private void SetupFields()
        {
            this.CorrespondingTable = "GranicniOtvori";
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
        /// Deletes the row of the object passed in, which may differ from this one, then forces a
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
        [IdejniProjektVisibleAttribute(false)]
        [StambeneNestambeneVisibleAttribute(false)]
        [Browsable(false)]
        [EnergetskiCertifikatVisibleAttribute(false)]
        [GlavniProjektVisibleAttribute(false)]
        [SlobodnostojeceVisibleAttribute(false)]
        public override string ObjectName
        {
            get
            {
                return "Granični otvor";
            }
        }
        [DataBase(true),
        ReadOnly(true),
        Category(catOsnovniPodaci),
        Description("Identifikacijski broj."),
        AutoIncrement(true),
        PrimaryKey(true),
        DisplayName("ID")]
        public int Id
        {
            get
            {
                return _id;
            }
            // Raises the notification only when the key changes, and never writes SQL.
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
            // Reassigning the owner writes column IdNegrijaniGubici.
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
        public Otvor Otvor
        {
            get
            {
                return this._otvor;
            }
            // Changing the opening writes column IdOtvori; whether the value changed is decided by
            // the != operator of Otvor.
            set
            {
                if (this._otvor != value)
                {
                    this._otvor = value;
                    OnPropertyValueChanged();
                    ManageDB.ExecuteNonQuery(ManageDB.CreateSQLUpdate(this, "IdOtvori"));
                }
            }
        }

        /// <summary>
        /// Reports 0 when no owner is set. Assignment looks the key up in
        /// NegrijaniGubitakCollection.Instance, and the NegrijaniGubitak setter writes the update.
        /// </summary>
        [Browsable(false), DataBase(true)]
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
        /// Reports 0 when no opening is set. Assignment looks the key up in
        /// OtvorCollection.Instance, and if Find returns the opening already held, nothing is
        /// written.
        /// </summary>
        [Browsable(false), DataBase(true)]
        public int IdOtvori
        {
            get
            {
                if (this.Otvor != null)
                    return this.Otvor.Id;
                else
                    return 0;
            }
            set
            {
                this.Otvor = OtvorCollection.Instance.Find(value);
            }
        }
        [Browsable(false), DataBase(true)]
        public int Tip
        {
            get
            {
                return this._tip;
            }
            // Any int is accepted. A fresh object holds 0, so setting 0 writes nothing, while any
            // other value writes column Tip.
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
