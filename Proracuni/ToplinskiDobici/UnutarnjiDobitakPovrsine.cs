using System;
using System.ComponentModel;
using System.Data.Common;
using Basics;
using DataBase;

namespace Proracuni.ToplinskiDobici
{
    /// <summary>
    /// Metabolički dobitak prema ploštini korisne površine po korisniku: PlostinaKorisnePovrsine
    /// [m²/korisniku] i pripadni specifični dobitak Koeficijent [W/m²].
    /// </summary>
    public class UnutarnjiDobitakPovrsine : Logika, IDatabaseObject
    {
        #region Fields

        private int _id;
        private float _plostinaKorisnePovrsine;
        private float _koeficijent;

        #endregion

        #region Constructors

        /// <summary>
        /// New catalogue row; the collection's Add puts it in the collection.
        /// </summary>
        public UnutarnjiDobitakPovrsine()
        {
            SetupFields();
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLInsert(this));
            _id = ManageDB.GetLastInsertedId();
        }

        public UnutarnjiDobitakPovrsine(DbDataReader dr)
        {
            SetupFields();
            Logika.InitializeObject(this, dr);
        }

        private void SetupFields()
        {
            CorrespondingTable = "UnutarnjiDobiciPovrsina";
            _plostinaKorisnePovrsine = 0;
            _koeficijent = 0;
        }

        #endregion

        #region IDatabaseObject Members

        public void Dispose(object objectToDispose)
        {
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
        }

        #endregion

        #region Properties

        [Browsable(false)]
        public override string ObjectName
        {
            get { return "Unutarnji dobici po površini"; }
        }

        [DataBase(true)]
        [PrimaryKey(true)]
        [AutoIncrement(true)]
        [ReadOnly(true)]
        public int Id
        {
            get { return _id; }
            private set { _id = value; }
        }

        /// <summary>
        /// Ploština korisne površine po korisniku [m²].
        /// </summary>
        [DataBase(true)]
        public float PlostinaKorisnePovrsine
        {
            get { return _plostinaKorisnePovrsine; }
            set { _plostinaKorisnePovrsine = value; }
        }

        /// <summary>
        /// Specifični metabolički dobitak [W/m²].
        /// </summary>
        [DataBase(true)]
        public float Koeficijent
        {
            get { return _koeficijent; }
            set { _koeficijent = value; }
        }

        #endregion
    }
}
