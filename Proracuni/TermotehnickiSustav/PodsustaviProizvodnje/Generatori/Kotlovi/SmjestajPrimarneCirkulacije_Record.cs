/*
 * Lookup record for the location of a tank's primary circulation: id, display name, coefficient,
 * three location flags and a default marker, set through the constructor and writable afterwards.
 * PrimarnaCirkulacijaPTV keeps one in SmjestajPrimarneCirkulacije_Record and reads its Koeficijent
 * in Azuriraj_Q_st_aux_pu_rbl, multiplying it into each month's pump auxiliary energy.
 */
using System;

using System.Windows.Forms;
using System.Data.Common;
using System.Data.SqlClient;
using Basics;


namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    public class SmjestajPrimarneCirkulacije_Record : Logika
    {
        #region Fields (8) 

        private int _id;
        private string _naziv;
        private double _koeficijent;
        private bool _chkCirkulacijaUGrijanojProstoriji;
        private bool _chkCirkulacijaUNegrijanaProstoriji;
        private bool _chkCirkulacijaIzvanZgrade;
        private bool _default;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// The optional last argument marks the default entry. The bare name _default is the
        /// parameter and this._default is the field.
        /// </summary>
        public SmjestajPrimarneCirkulacije_Record(int id, string naziv, double koeficijent, bool chkCirkulacijaUGrijanojProstoriji, bool chkCirkulacijaUNegrijanojProstoriji, bool chkCirkulacijaIzvanZgrade, bool _default = false)
        {
            this._id = id;
            this._naziv = naziv;
            this._chkCirkulacijaIzvanZgrade = chkCirkulacijaIzvanZgrade;
            this._chkCirkulacijaUGrijanojProstoriji = chkCirkulacijaUGrijanojProstoriji;
            this._chkCirkulacijaUNegrijanaProstoriji = chkCirkulacijaUNegrijanojProstoriji;
            this._koeficijent = koeficijent;
            this._default = _default;
        }
        #endregion Constructors 

        #region Properties (7) 

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Naziv
        {
            get { return _naziv; }
            set { _naziv = value; }
        }

        /// <summary>
        /// Passed to Izracunaj_Q_st_aux_pu_rbl for every month; no range is enforced.
        /// </summary>
        public double Koeficijent
        {
            get { return _koeficijent; }
            set { _koeficijent = value; }
        }

        /// <summary>
        /// The public ChkSpremnik names expose the _chkCirkulacija fields set in the constructor.
        /// </summary>
        public bool ChkSpremnikUGrijanojProstoriji
        {
            get { return _chkCirkulacijaUGrijanojProstoriji; }
            set { _chkCirkulacijaUGrijanojProstoriji = value; }
        }

        public bool ChkSpremnikUNegrijanaProstoriji
        {
            get { return _chkCirkulacijaUNegrijanaProstoriji; }
            set { _chkCirkulacijaUNegrijanaProstoriji = value; }
        }

        public bool ChkSpremnikIzvanZgrade
        {
            get { return _chkCirkulacijaIzvanZgrade; }
            set { _chkCirkulacijaIzvanZgrade = value; }
        }

        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }

        #endregion Properties 

        #region Methods (3) 

        #region Public methods (2) 

        public override string ObjectName
        {
            get { return "Smještaj primarne cirkulacije spremnika"; }
        }


        #endregion Public methods 

        #region Public Methods (2) 

        /// <summary>
        /// Setting the parameter to null affects only the local copy, not the caller's variable or
        /// this record.
        /// </summary>
        public void Dispose(Object objectToDispose)
        {
            objectToDispose = null;
        }

        #endregion Public Methods 

        #endregion Methods 
    }
}
