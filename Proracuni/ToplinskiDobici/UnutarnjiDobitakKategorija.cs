/*
 * Describes one catalogue category of internal heat gains as a row of UnutarnjiDobiciKategorija.
 * The parameterless constructor inserts a fresh row at once and takes its generated Id. The reader
 * constructor fills an instance from an existing row. Both run SetupFields first, so the table
 * name and defaults are in place. Properties marked DataBase(true) are the stored columns, and
 * Dispose(object) deletes the row of the object it is given.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.ToplinskiDobici
{
    /// <summary>
    /// Kategorija objekta za unutarnje dobitke: specifični metabolički dobitak (KoefM) i dobitak od
    /// uređaja (KoefU) po m² korisne površine; Metabolicki i Uredjaji (1/0) kažu u kojem se izboru
    /// kategorija nudi.
    /// </summary>
    public class UnutarnjiDobitakKategorija : Logika, IDatabaseObject
    {
        #region Fields

        private int _id;
        private string _naziv;
        private float _koefM;
        private float _koefU;
        private int _metabolicki;
        private int _uredjaji;

        #endregion

        #region Constructors

        /// <summary>
        /// New catalogue row; the collection's Add puts it in the collection.
        /// </summary>
        public UnutarnjiDobitakKategorija()
        {
            // SetupFields must come first. The insert is built from this object, so the table name
            // and the empty defaults have to be set before it.
            SetupFields();
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLInsert(this));
            // The Id is read back right after the insert, so it is the key of the row just added.
            _id = ManageDB.GetLastInsertedId();
        }

        public UnutarnjiDobitakKategorija(DbDataReader dr)
        {
            SetupFields();
            // The reader must already be positioned on a row when this constructor is called.
            Logika.InitializeObject(this, dr);
        }

        private void SetupFields()
        {
            CorrespondingTable = "UnutarnjiDobiciKategorija";
            _naziv = "";
            _koefM = 0;
            _koefU = 0;
            _metabolicki = 0;
            _uredjaji = 0;
        }

        #endregion

        #region IDatabaseObject Members

        /// <summary>
        /// Deletes the row of the object passed in, which need not be this one. Nothing in memory
        /// is cleared.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
        }

        #endregion

        #region Properties

        [Browsable(false)]
        public override string ObjectName
        {
            get { return "Kategorija unutarnjih dobitaka"; }
        }

        [DataBase(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        [ReadOnly(true)]
        public int Id
        {
            get { return _id; }
            // Private setter: from outside the class the Id can only be read.
            private set { _id = value; }
        }

        [DataBase(true)]
        [DisplayName("Naziv")]
        public string Naziv
        {
            get { return _naziv; }
            set { _naziv = value; }
        }

        /// <summary>
        /// Metabolički dobitak [W/m²].
        /// </summary>
        [DataBase(true)]
        public float KoefM
        {
            get { return _koefM; }
            set { _koefM = value; }
        }

        /// <summary>
        /// Dobitak od uređaja [W/m²].
        /// </summary>
        [DataBase(true)]
        public float KoefU
        {
            get { return _koefU; }
            set { _koefU = value; }
        }

        [DataBase(true)]
        public int Metabolicki
        {
            get { return _metabolicki; }
            set { _metabolicki = value; }
        }

        [DataBase(true)]
        public int Uredjaji
        {
            get { return _uredjaji; }
            set { _uredjaji = value; }
        }

        #endregion
    }
}
