/*
 * Lookup record describing where a circulation is located. It holds an id, a display name, a
 * coefficient, three location flags and a default marker, all set through the constructor and
 * freely writable afterwards. The public ChkSpremnik properties read and write the _chkCirkulacija
 * fields.
 */
using System;

using System.Windows.Forms;
using System.Data.Common;
using System.Data.SqlClient;
using Basics;


namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    public class SmjestajCirkulacije_Record : Logika
    {
        #region Fields (7) 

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
        /// The optional last argument marks the default entry. Inside the body, the bare name
        /// _default refers to the parameter and this._default refers to the field.
        /// </summary>
        public SmjestajCirkulacije_Record(int id, string naziv, double koeficijent, bool chkCirkulacijaUGrijanojProstoriji, bool chkCirkulacijaUNegrijanojProstoriji, bool chkCirkulacijaIzvanZgrade, bool _default = false)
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
        /// A plain stored number; no range is enforced on it.
        /// </summary>
        public double Koeficijent
        {
            get { return _koeficijent; }
            set { _koeficijent = value; }
        }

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

        /// <summary>
        /// True only when the optional constructor argument was passed as true or the property was
        /// set later.
        /// </summary>
        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }

        #endregion Properties 

        #region Methods (2) 

        #region Public methods (2) 

        public override string ObjectName
        {
            get { return "Smještaj primarne cirkulacije spremnika"; }
        }

        /// <summary>
        /// Assigning to the parameter changes only the method's local copy. The caller's variable
        /// and this record stay as they were.
        /// </summary>
        public void Dispose(Object objectToDispose)
        {
            objectToDispose = null;
        }

        #endregion Public methods 

        #endregion Methods 
    }
}
