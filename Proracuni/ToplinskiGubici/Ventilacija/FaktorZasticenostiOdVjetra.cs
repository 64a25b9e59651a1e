/*
 * Represents one row of the V2_FaktoriZasticenostiOdVjetra table, which pairs a shelter class and
 * an exposure class with the dimensionless f wind and e wind factors. The parameterless
 * constructor writes a new row and registers the object in the shared
 * FaktorZasticenostiOdVjetraCollection. The Id constructor reads one row by key. The reader
 * constructor fills the object from a row the caller has already read. Changing either class
 * reference writes that change to the database at once, while the two factors have private setters
 * and are never written back from this class.
 */
using System;
using System.ComponentModel;
using System.Data.Common;

namespace Proracuni.ToplinskiGubici.Ventilacija
{
    public class FaktorZasticenostiOdVjetra : Basics.Logika
    {
        /// <summary>
        /// Osnovni podaci o faktoru zaštićenosti od vjetra
        /// </summary>
        public const string catKlasa = "Osnovni podaci o faktoru zaštićenosti od vjetra";
        /// <summary>
        /// Prikazuje osnovne podatke o faktoru zaštićenosti od vjetra
        /// </summary>
        public const string catKlasaDesc = "Prikazuje osnovne podatke o faktoru zaštićenosti od vjetra";
       
        private int _id;
        private KlasaZaklonjenosti _klasaZaklonjenosti;
        private KlasaIzlozenosti _klasaIzlozenosti;
        private float _f_wind;
        private float _e_wind;   



        public FaktorZasticenostiOdVjetra()
        {
            // Sets the table name and zeroes both factors before the row is built from this
            // object's current values.
            SetupFields();
            // The shared collection is loaded before the insert, so the new row is not read into it.
            var kolekcija = FaktorZasticenostiOdVjetraCollection.Instance;
            // insert new into collection:
            string sql = DataBase.ManageDB.CreateSQLInsert(this);
            DataBase.ManageDB.ExecuteNonQuery(sql);
            // Keeps the database-assigned key, so later updates from the class setters address
            // this new row.
            this._id = DataBase.ManageDB.GetLastInsertedId();
            // The collection was loaded before the insert, so this object is its only copy of the row.
            kolekcija.Add(this);
        }

        public FaktorZasticenostiOdVjetra(int Id)
        {
            // Must run before the query, because the SELECT text is built from CorrespondingTable.
            this.SetupFields();
            // Ucitati objekt:
            DbDataReader dr = DataBase.ManageDB.GetDataReader
                ("SELECT * FROM " + this.CorrespondingTable + " WHERE Id = '" + Id + "'");
            try
            {
                // If no row has this Id, nothing is filled. The object keeps Id 0 and the zeroed
                // factors, and no exception is raised.
                if (dr.Read() == true)
                {
                    this.FillObject(dr);
                }
            }
            finally
            {
                // Runs even when filling throws, so the reader is always closed here.
                dr.Close();
            }
        }

        /// <summary>
        /// Does not call Read itself. The caller must already have moved the reader onto a row, as
        /// the collection's load loop does.
        /// </summary>
        public FaktorZasticenostiOdVjetra(DbDataReader dr)
        {
            FillObject(dr);
        }

        private void SetupFields()
        {
            this.CorrespondingTable = "V2_FaktoriZasticenostiOdVjetra";
            
            this._e_wind = 0;
            this._f_wind = 0;
        }

        private void FillObject(DbDataReader dr)
        {
            // Repeats SetupFields so that objects built straight from a reader also get the table
            // name and zeroed factors.
            this.SetupFields();
            try
            {
                Basics.Logika.InitializeObject(this, dr);
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged, keeping its stack trace.
                throw;
            }
        }

       
        /// <summary>
        /// Removes the given object from the database
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            // Deletes the row of the object passed in, which need not be this instance.
            string EXsql = DataBase.ManageDB.CreateSQLDelete(objectToDispose);
            DataBase.ManageDB.ExecuteNonQuery(EXsql);

            objectToDispose = null;
        }



        /// <summary>
        /// Hides the display name from the property grid and from every project-type view.
        /// </summary>
        [Browsable(false)]
        [Basics.SlobodnostojeceVisible(false)]        
        [Basics.EnergetskiCertifikatVisible(false)]
        [Basics.GlavniProjektVisible(false)]
        [Basics.IdejniProjektVisible(false)]       
        [Basics.StambeneNestambeneVisible(false)]
        public override string ObjectName
        {
            get { return "Faktor zaštićenosti od vjetra"; }
        }



        /// <summary>
        /// The key is stored in the database and shown read-only. It comes from the database's
        /// auto-increment, not from the user.
        /// </summary>
        [Basics.DataBase(true)]
        [Category(catKlasaDesc)]
        [ReadOnly(true)]
        [Description("Identifikacijski broj faktora zaštićenosti od vjetra.")]
        [Basics.AutoIncrement(true)]
        [Basics.PrimaryKey(true)]
        [DisplayName("#")]
        [DefaultValue("")]
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        [Browsable(false)]
        public KlasaZaklonjenosti KlasaZaklonjenosti
        {
            get { return _klasaZaklonjenosti; }
            set
            {
                // Acts only when the reference actually changes. A change raises the shared change
                // notice and updates only the IdKlaseZaklonjenosti column, so assigning the same
                // object again runs no query.
                if (_klasaZaklonjenosti != value)
                {
                    _klasaZaklonjenosti = value;
                    Basics.Logika.OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdKlaseZaklonjenosti"));
                }
            }
        }

        [Browsable(false)]
        [Basics.DataBase(true)]
        public int IdKlaseZaklonjenosti
        {
            // 0 is the stored value when no shelter class is set.
            get { return KlasaZaklonjenosti != null ? KlasaZaklonjenosti.Id : 0; }
            // Resolves the key through the shared class collection and goes through the setter
            // above, so it also writes an update whenever the resulting reference differs.
            set { KlasaZaklonjenosti = KlasaZaklonjenostiCollection.Instance.Find(value); }
        }

        [Browsable(false)]
        public KlasaIzlozenosti KlasaIzlozenosti
        {
            get { return _klasaIzlozenosti; }
            set
            {
                // Same rule as the shelter class: only a real change notifies and updates the
                // IdKlaseIzlozenosti column.
                if (_klasaIzlozenosti != value)
                {
                    _klasaIzlozenosti = value;
                    Basics.Logika.OnPropertyValueChanged();
                    DataBase.ManageDB.ExecuteNonQuery(DataBase.ManageDB.CreateSQLUpdate(this, "IdKlaseIzlozenosti"));
                }
            }
        }

        [Browsable(false)]
        [Basics.DataBase(true)]
        public int IdKlaseIzlozenosti
        {
            get { return KlasaIzlozenosti != null ? KlasaIzlozenosti.Id : 0; }
            set { KlasaIzlozenosti = KlasaIzlozenostiCollection.Instance.Find(value); }
        }


        [Basics.DataBase(true)]
        [Category(catKlasaDesc)]
        [Description("Faktor zaštićenosti zgrade od vjetra. f<sub> wind</sub> [-].")]
        [DisplayName("f wind")]
        [DefaultValue("")]
        public float F_wind
        {
            get { return _f_wind; }
            // Only code inside this class can set the value. Unlike the class setters, it sends
            // nothing to the database.
            private set
            {
                if (_f_wind != value)
                {
                    _f_wind = value;
                }
            }
        }

        [Basics.DataBase(true)]
        [Category(catKlasaDesc)]
        [Description("Faktor zaštićenosti zgrade od vjetra. e<sub> wind</sub> [-].")]
        [DisplayName("e wind")]
        [DefaultValue("")]
        public float E_wind
        {
            get { return _e_wind; }
            // Same as F_wind: a private setter with no database write.
            private set
            {
                if (_e_wind != value)
                {
                    _e_wind = value;
                }
            }
        }


        
    }
}
