using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    /// <summary>
    /// Option record for where a storage tank stands, with three location flags and the factor b
    /// stored alongside them.
    /// </summary>
    public class SmjestajSpremnikaDGRecord : Logika
    {
        int _id;
        string _naziv;
        /// <summary>
        /// The three location flags are independent; the class does not enforce that exactly one of
        /// them is set.
        /// </summary>
        bool _chkSpremnikUGrijanojZoni;
        bool _chkSpremnikUNegrijanojZoni;
        bool _chkSpremnikIzvanZgrade;
        bool _default;
        /// <summary>
        /// Stored as float while the auxiliary device factor is double, so values passed here lose
        /// precision beyond float range.
        /// </summary>
        float _b;

        #region public override string ObjectName

        /// <summary>
        /// vraća ime objekta - stringa koji označava objekt kojem ovaj pripada
        /// </summary>
        public override string ObjectName
        {
            get
            {
                return "Smještaj spremnika";
            }
        }
        #endregion override ObjectName

        //----------------------------------------------

        #region Id

        /// <summary>
        /// svojstvo (property) u kojem se sprema i iz kojega se dohvaća vrijednost Id
        /// </summary>
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        #endregion Id

        #region Naziv

        /// <summary>
        /// svojstvo (property) u kojem se sprema i iz kojega se dohvaća vrijednost Naziv
        /// </summary>
        public string Naziv
        {
            get
            {
                return _naziv;
            }
            set
            {
                _naziv = value;
            }
        }

        #endregion Naziv

        #region public ChkSpremnikUGrijanojZoni

        /// <summary>
        /// svojstvo (property) u kojem se sprema i iz kojega se dohvaća vrijednost ChkSpremnikUGrijanojZoni
        /// </summary>
        public bool ChkSpremnikUGrijanojZoni
        {
            get
            {
                return _chkSpremnikUGrijanojZoni;
            }
            set
            {
                _chkSpremnikUGrijanojZoni = value;
            }
        }

        #endregion public ChkSpremnikUGrijanojZoni

        #region public ChkSpremnikUNegrijanojZoni

        /// <summary>
        /// svojstvo (property) u kojem se sprema i iz kojega se dohvaća vrijednost ChkSpremnikUNegrijanojZoni
        /// </summary>
        public bool ChkSpremnikUNegrijanojZoni
        {
            get
            {
                return _chkSpremnikUNegrijanojZoni;
            }
            set
            {
                _chkSpremnikUNegrijanojZoni = value;
            }
        }

        #endregion public ChkSpremnikUNegrijanojZoni

        #region public ChkSpremnikIzvanZgrade

        /// <summary>
        /// svojstvo (property) u kojem se sprema i iz kojega se dohvaća vrijednost ChkSpremnikIzvanZgrade
        /// </summary>
        public bool ChkSpremnikIzvanZgrade
        {
            get
            {
                return _chkSpremnikIzvanZgrade;
            }
            set
            {
                _chkSpremnikIzvanZgrade = value;
            }
        } // kraj ChkSpremnikIzvanZgrade

        #endregion public ChkSpremnikIzvanZgrade

        #region Default

        /// <summary>
        /// svojstvo (property) u kojem se sprema i iz kojega se dohvaća vrijednost Default
        /// </summary>
        public bool Default
        {
            get
            {
                return _default;
            }
            set
            {
                _default = value;
            }
        }

        #endregion Default

        #region public float b

        /// <summary>
        /// svojstvo (property) u kojem se sprema i iz kojega se dohvaća vrijednost b
        /// </summary>
        public float B
        {
            get
            {
                return _b;
            }
            set
            {
                _b = value;
            }
        }

        #endregion public float b

        //---------------------------------------------------

        #region public SmjestajSpremnika(int id, string naziv, bool chkSpremnikUGrijanojProstoriji, bool chkSpremnikUNegrijanojProstoriji, bool chkSpremnikIzvanZgrade, float b, bool Default = false)

        public SmjestajSpremnikaDGRecord(int id, string naziv, bool chkSpremnikUGrijanojProstoriji, bool chkSpremnikUNegrijanojProstoriji, bool chkSpremnikIzvanZgrade, float b, 
            bool _default = false)
        {
            this._id = id;
            this._naziv = naziv;
            // Assignment order does not matter here; each field is set once from its own argument
            // with no cross checks.
            this._chkSpremnikIzvanZgrade = chkSpremnikIzvanZgrade;
            this._chkSpremnikUGrijanojZoni = chkSpremnikUGrijanojProstoriji;
            this._chkSpremnikUNegrijanojZoni = chkSpremnikUNegrijanojProstoriji;
            this._default = _default;
            // b is taken as given; no range check is made, so a negative or out of range factor is
            // stored unchanged.
            this._b = b;
           
        } // kraj konstruktor SmjestajSpremnika

        #endregion constructor SmjestajSpremnika

        //--------------------------------------

        #region public void Dispose(object objectToDispose)

        public void Dispose(object objectToDispose)
        {
            // Only the local parameter becomes null; the caller's reference and this record are
            // unaffected.
            objectToDispose = null;

        } // kraj Dispose

        #endregion public void Dispose(object objectToDispose)
    } // class
}
