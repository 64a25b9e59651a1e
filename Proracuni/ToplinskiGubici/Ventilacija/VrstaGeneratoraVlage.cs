/*
 * Represents one kind of moisture generator as a row of V2_VrsteGeneratoraVlage, holding a name,
 * the f_steam factor and a default flag. There are three ways to create an object. The
 * parameterless constructor inserts a new row and registers the object in
 * VrstaGeneratoraVlageCollection. The Id constructor reads one row by key. The reader constructor
 * fills the object from a row the collection is already positioned on. SetupFields sets
 * CorrespondingTable and the empty defaults, so it has to run before the object's own SQL is
 * built.
 */
using System;
using System.Data.Common;

using Basics;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    public class VrstaGeneratoraVlage : Basics.Logika
    {
        public const string catVrsta = "Osnovni podaci o vrsti generatora vlage";
        public const string catVrstaDesc = "Prikazuje osnovne podatke o vrsti generatora vlage";

        private int _id;
        private string _naziv;
        private float _f_steam;
        private int _default;

        /// <summary>
        /// Inserts a row built from the empty defaults (Naziv "", F_steam 0, Default 0), then reads
        /// the generated key back so that Id matches that row. Until GetLastInsertedId returns, Id
        /// is still 0.
        /// </summary>
        public VrstaGeneratoraVlage()
        {
            SetupFields();

            string queryStringVrsta = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(queryStringVrsta);
            _id = DataBase.ManageDB.GetLastInsertedId();

            // Touching Instance here can first load the whole table, and this object is then added
            // on top of it, so it can end up listed twice.
            VrstaGeneratoraVlageCollection.Instance.Add(this);
        }

        /// <summary>
        /// If no row matches, Read returns false and the object keeps its empty defaults with Id 0.
        /// </summary>
        public VrstaGeneratoraVlage(int Id)
        {
            SetupFields();

            DbDataReader reader = DataBase.ManageDB.GetDataReader("SELECT * FROM " +
                CorrespondingTable + " WHERE Id = '" + Id + "'");

            if (reader.Read())
            {
                FillObject(reader);
            }
            reader.Close();
        }

        /// <summary>
        /// In the Analyzer state, LoadData reads the four columns directly and does not call
        /// SetupFields. Otherwise FillObject resets the defaults and lets Logika.InitializeObject
        /// fill the properties. Either way the reader must already be on a row, as after a Read
        /// that returned true.
        /// </summary>
        public VrstaGeneratoraVlage(DbDataReader dr)
        {
            if (SharedGlobals.Instance.ApplicationState == SharedGlobals.AppState.Analyzer)
            {
                this.LoadData(dr);
            } else
            {
                this.FillObject(dr);
            }
        }

        /// <summary>
        /// FillObject calls this again, so the reader constructor, which has no call of its own,
        /// also gets the table name and defaults before the row is applied.
        /// </summary>
        private void SetupFields()
        {
            this.CorrespondingTable = "V2_VrsteGeneratoraVlage";

            this._naziv = "";
            this._f_steam = 0;
        }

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

        /// <summary>
        /// Deletes the row for the given object through CreateSQLDelete. It does not touch
        /// VrstaGeneratoraVlageCollection, so the cached list keeps the item until the collection
        /// is disposed and loaded again.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            string queryString = DataBase.ManageDB.CreateSQLDelete(objectToDispose);
            DataBase.ManageDB.ExecuteNonQuery(queryString);
            objectToDispose = null;
        }

        /// <summary>
        /// Each value passes through ToString and then Parse, so a null column becomes an empty
        /// string and throws a FormatException. float.Parse follows the current culture, so a
        /// stored "0.9" reads as 0.9 only where the decimal separator is a point.
        /// </summary>
        public void LoadData(DbDataReader dr)
        {
            this.Id = Int32.Parse(dr["Id"].ToString());
            this.Naziv = dr["Naziv"].ToString();
            this.F_steam = float.Parse(dr["F_steam"].ToString());
            this.Default = Int32.Parse(dr["Default"].ToString());
        }

        #region Accessors

        [SlobodnostojeceVisible(false)]
        [System.ComponentModel.Browsable(false)]
        [EnergetskiCertifikatVisible(false)]
        [GlavniProjektVisible(false)]
        [IdejniProjektVisible(false)]
        [StambeneNestambeneVisible(false)]
        public override string ObjectName { get { return "Vrsta generatora vlage"; } }

        [System.ComponentModel.Category(catVrsta)]
        [AutoIncrement(true)]
        [System.ComponentModel.DisplayName("#")]
        [System.ComponentModel.Description("Identifikacijski broj vrste generatora vlage.")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.ReadOnly(true)]
        [DataBase(true)]
        [PrimaryKey(true)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [System.ComponentModel.Description("Naziv vrste generatora vlage.")]
        [DataBase(true)]
        [System.ComponentModel.DisplayName("Naziv")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Category(catVrsta)]
        public string Naziv
        {
            get
            {
                return this._naziv;
            }

            set
            {
                _naziv = value;
            }
        }

        [System.ComponentModel.DisplayName("f steam")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Category(catVrsta)]
        [System.ComponentModel.Description("Faktor učinkovitosti parnog ovlaživača f<sub>steam</sub> [-].")]
        [DataBase(true)]
        public float F_steam
        {
            get
            {
                return this._f_steam;
            }

            // Private, so code outside this class can only read the factor.
            private set
            {
                if (this._f_steam != value)
                {
                    this._f_steam = value;
                }
            }
        }

        [DataBase(true)]
        public int Default
        {
            get
            {
                return _default;
            }

            set
            {
                if(_default != value)
                {
                    _default = value;
                }
            }
        }

        /// <summary>
        /// Any nonzero Default counts as set: 0 gives false, while 1 and 2 both give true.
        /// GetDefault in the collection picks its result by this flag.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool ChkDefault
        {
            get
            {
                if (Default == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }

            }
        }

        #endregion Accessors
    }
}
