/*
 * Represents one row of the VrsteOkvira table describing a frame kind: a name, Uf and Ufo values,
 * a count BrojDebljina, an image string and a link to a TipOkvira. The link is kept in memory as
 * an object. It is stored as its id through IdTipoviOkvira, which turns ids back into objects
 * through TipOkviraCollection.Instance. A new instance inserts a row and joins
 * VrstaOkviraCollection.Instance. Existing rows load by id or from a reader already positioned on
 * a row.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing.Design;

using Basics;
using DataBase;
using DataBase.Shared;
using Proracuni;

namespace Proracuni.Otvori
{
    /// <summary>
    /// Lets a PropertyGrid expand this object to list its browsable properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class VrstaOkvira : Logika, IDatabaseObject
    {
        public const string category = "Osnovni podaci o okviru";
        public const string categoryDesc = "Omogućuje promjenu osnovnih podataka o okviru";
        public const string catOsnovniPodaci = "Osnovni podaci";

        #region Attributes
        private int _id;
        /// <summary>
        /// Holds the linked frame type object. Only its Id is stored, through IdTipoviOkvira.
        /// </summary>
        private TipOkvira _tipOkvira;
        private string _naziv = "", _slika = "";
        private float _uf, _ufo;
        private int _brojDebljina;
        #endregion

        #region Constructors
        /// <summary>
        /// New frame kind. The table name is set before the insert, and the id from that insert
        /// becomes Id before the object joins the collection.
        /// </summary>
        public VrstaOkvira()
            : base()
        {
            SetupFields();

            string ins = ManageDB.CreateSQLInsert(this);
            ManageDB.ExecuteNonQuery(ins);

            _id = ManageDB.GetLastInsertedId();

            VrstaOkviraCollection.Instance.Add(this);
        }

        /// <summary>
        /// Loads by id. If no row matches, the object keeps its defaults with Id 0 and no linked
        /// type, and it is not added to the collection.
        /// </summary>
        public VrstaOkvira(int Id)
            : base()
        {

            SetupFields();

            using (DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM VrsteOkvira WHERE Id = '" + Id + "'"))
            {
                if (dr.Read()) this.FillObject(dr);
            }
        }

        /// <summary>
        /// Expects a reader already advanced to a row by the caller.
        /// </summary>
        public VrstaOkvira(DbDataReader dr)
        {
            this.FillObject(dr);
        }

        /// <summary>
        /// Both loading paths pass through here, so SetupFields always runs before
        /// InitializeObject.
        /// </summary>
        private void FillObject(DbDataReader dr)
        {
            SetupFields();

            try
            {
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw ;
            }
        }

        /// <summary>
        /// Deletes the row of the object passed in, which need not be this instance.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            string del = ManageDB.CreateSQLDelete(objectToDispose);
            ManageDB.ExecuteNonQuery(del);
            objectToDispose = null;
            GC.Collect();
        }
        #endregion

        [Browsable(false)]
        [SlobodnostojeceVisible(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        public override string ObjectName { get { return "Vrsta okvira"; } }

        [DisplayName("#")]
        [Description("Identifikacijski broj okvira")]
        [Category(catOsnovniPodaci)]
        [ReadOnly(true)]
        [AutoIncrement(true)]
        [DataBase(true)]
        [PrimaryKey(true)]
        public int Id
        {
            get { return _id; }
            private set { if (_id != value) { _id = value; OnPropertyValueChanged(); } }
        }

        [DataBase(true)]
        [Category(category)]
        [DisplayName("Vrsta okvira")]
        [Description("Naziv vrste okvira")]
        [DefaultValue("")]
        public string Naziv
        {
            get { return _naziv; }
            set
            {
                if (_naziv != value)
                {
                    _naziv = value;

                }
            }
        }


        /// <summary>
        /// Hidden from the grid. The link is seen and changed as the id in IdTipoviOkvira.
        /// </summary>
        [Browsable(false)]
        public TipOkvira TipOkvira
        {
            get
            {
                return _tipOkvira;
            }

            set
            {
                if (_tipOkvira != value)
                {
                    _tipOkvira = value;
                }
            }
        }


        [DataBase(true)]
        [Category(category)]
        [DisplayName("IdTipoviOkvira")]
        [Description("IdTipoviOkvira")]
        [DefaultValue("")]
        public int IdTipoviOkvira
        {
            get
            {
                // With no linked type the stored id is 0. Otherwise it is the linked type's own
                // Id, so reading returns whatever the last Find produced.
                if (TipOkvira != null) return TipOkvira.Id;
                else return 0;
            }
            set
            {
                // The lookup uses whatever TipOkviraCollection.Instance holds when this runs, so
                // the linked object depends on that collection being filled first.
                TipOkvira = TipOkviraCollection.Instance.Find(value);
            }
        }

        [DataBase(true)]
        [Category(category)]
        [DisplayName("Uf")]
        [Description("Veličina Uf")]
        [DefaultValue("")]
        public float Uf
        {
            get { return _uf; }
            set
            {
                if (_uf != value)
                {
                    _uf = value;

                }
            }
        }

        [DataBase(true)]
        [Category(category)]
        [DisplayName("Ufo")]
        [Description("Veličin Ufo")]
        [DefaultValue("")]
        public float Ufo
        {
            get { return _ufo; }
            set
            {
                if (_ufo != value)
                {
                    _ufo = value;

                }
            }
        }

        [DataBase(true)]
        [Category(category)]
        [DisplayName("BrojDebljina")]
        [Description("Broj Debljina")]
        [DefaultValue("")]
        public int BrojDebljina
        {
            get { return _brojDebljina; }
            set
            {
                if (_brojDebljina != value)
                {
                    _brojDebljina = value;

                }
            }
        }

        /// <summary>
        /// Stored but hidden from the grid. It starts as an empty string.
        /// </summary>
        [DataBase(true)]
        [Category(category)]
        [Browsable(false)]
        public string Slika
        {
            get { return _slika; }
            set
            {
                if (_slika != value)
                {
                    _slika = value;
                }
            }
        }

        /// <summary>
        /// Runs first in every constructor path. It sets the table name and resets the name, Uf and
        /// BrojDebljina before any row is loaded.
        /// </summary>
        private void SetupFields()
        {
            CorrespondingTable = "VrsteOkvira";
            _naziv = "";
            _uf = 0.00F;
            _uf = 0.00F;
            _brojDebljina = 0;
        }
    }
}
