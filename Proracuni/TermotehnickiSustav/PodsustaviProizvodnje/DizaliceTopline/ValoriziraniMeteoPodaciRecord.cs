/*
 * Represents one row of the V3_ValoriziraniMeteoPodaci view: a city id, a lower and an upper
 * outdoor temperature bound, and four integer values N_j, N_k, DH_H_j and DH_H_k. A record can be
 * filled from the database by Id, or from a reader already positioned on a row; both paths run
 * SetupFields and then FillObject. The third constructor builds a record in memory only. The
 * collection class loads every row through the reader constructor and groups the rows by city.
 */
using System;
using System.Data.Common;
using System.ComponentModel;
using Basics;
using DataBase;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class ValoriziraniMeteoPodaciRecord : Basics.Logika
    {
        #region - členske varijable:

        private int _id;
        private int _idGradoviValorMeteo;
        private double _donjaGranicaTempOkoline;
        private double _gornjaGranicaTempOkoline;
        private int _N_j;
        private int _N_k;
        private int _DH_H_j;
        private int _DH_H_k;

        #endregion - članske varijable

        public override string ObjectName
        {
            get { return "Valorizirani meteorološki podaci o satnoj okolišnjoj temperaturi zraka"; }
        }


        #region - svojstva:

        /// <summary>
        /// Browsable(false) hides this property, and each property below with the same attribute,
        /// from a PropertyGrid.
        /// </summary>
        [Browsable(false), DataBaseAttribute(true)]
        public int Id
        {
            get { return _id; }
            private set
            {
                if (_id != value)
                {
                    _id = value;
                }
            }
        }


        [Browsable(false), DataBaseAttribute(true)]
        public int IdGradoviValorMeteo
        {
            get { return _idGradoviValorMeteo; }
            set
            {
                if (_idGradoviValorMeteo != value)
                {
                    _idGradoviValorMeteo = value;
                }
            }
        }


        [Browsable(false), DataBaseAttribute(true)]
        public double DonjaGranicaTempOkoline
        {
            get { return _donjaGranicaTempOkoline; }
            set
            {
                if (_donjaGranicaTempOkoline != value)
                {
                    _donjaGranicaTempOkoline = value;
                }
            }
        }


        [Browsable(false), DataBaseAttribute(true)]
        public double GornjaGranicaTempOkoline
        {
            get { return _gornjaGranicaTempOkoline; }
            set
            {
                if (_gornjaGranicaTempOkoline != value)
                {
                    _gornjaGranicaTempOkoline = value;
                }
            }
        }


        [Browsable(false), DataBaseAttribute(true)]
        public int N_j
        {
            get { return _N_j; }
            set
            {
                if (_N_j != value)
                {
                    _N_j = value;
                }
            }
        }


        [Browsable(false), DataBaseAttribute(true)]
        public int N_k
        {
            get { return _N_k; }
            set
            {
                if (_N_k != value)
                {
                    _N_k = value;
                }
            }
        }


        [Browsable(false), DataBaseAttribute(true)]
        public int DH_H_j
        {
            get { return _DH_H_j; }
            set
            {
                if (_DH_H_j != value)
                {
                    _DH_H_j = value;
                }
            }
        }

        [Browsable(false), DataBaseAttribute(true)]
        public int DH_H_k
        {
            get { return _DH_H_k; }
            set
            {
                if (_DH_H_k != value)
                {
                    _DH_H_k = value;
                }
            }
        }

        #endregion - svojstva

        #region - konstruktori:

        /// <summary>
        /// Dohvacanje zadanog zapisa iz baze podataka
        /// </summary>
        /// <param name="Id"></param>
        public ValoriziraniMeteoPodaciRecord(int Id)
        {
            // SetupFields must run first, because the query below reads CorrespondingTable to name
            // the view.
            SetupFields();

            DbDataReader dr = ManageDB.GetDataReader("SELECT * FROM " + CorrespondingTable + " WHERE Id = '" + Id + "'");

            // If no row has that Id, the record keeps default values, for example Id 0 and both
            // bounds 0, and no error is raised.
            if (dr.Read())
            {
                FillObject(dr);
            }

            dr.Close();
        }


        /// <summary>
        /// Konstruktor sa data readerom
        /// </summary>
        /// <param name="dr"></param>
        public ValoriziraniMeteoPodaciRecord(DbDataReader dr)
        {
            // The caller owns the reader. It must already be on a row, after Read has returned
            // true. This constructor neither advances nor closes the reader, as in the
            // collection's load loop.
            SetupFields();

            FillObject(dr);
        }

        /// <summary>
        /// Konstruktor za slučaj kad treba uzeti default varijante... 
        /// </summary>
        public ValoriziraniMeteoPodaciRecord(int idGrad, double donjaGranicaTempOkoline, double gornjaGranicaTempOkoline)
        {
            // Only in-memory fields are set here: CorrespondingTable is left unset and Id stays 0.
            // All four counts are zero, so the collection's GetPodatkeZaGrad would leave such a
            // record out of its result.
            _idGradoviValorMeteo = idGrad;
            _donjaGranicaTempOkoline = donjaGranicaTempOkoline;
            _gornjaGranicaTempOkoline = gornjaGranicaTempOkoline;
            _DH_H_j = 0;
            _DH_H_k = 0;
            _N_j = 0;            
            _N_k = 0;
        }
        #endregion - konstruktori


        #region - metode:

        // punjenje objekta iz baze
        private void FillObject(DbDataReader dr)
        {
            try
            {
                // Filling the record from the reader row is handed to the base class's
                // InitializeObject. Any exception it throws reaches the constructor's caller
                // unchanged.
                InitializeObject(this, dr);
            }
            catch (Exception)
            {
                throw;
            }
        }


        public void Dispose(object objectToDispose)
        {
            // Runs, through ExecuteNonQuery, the delete statement that CreateSQLDelete builds for
            // the passed object. That object need not be this record.
            ManageDB.ExecuteNonQuery(ManageDB.CreateSQLDelete(objectToDispose));
            objectToDispose = null;
        }


        private void SetupFields()
        {
            // Names the view used by the Id constructor's query. The collection reads the same
            // view directly.
            CorrespondingTable = "V3_ValoriziraniMeteoPodaci";
        }

        #endregion - metode
    }
}
