using DataBase;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    /// <summary>
    /// Option record for the mode a heat pump runs in within one temperature bin, with separate
    /// flags for heating, hot water, and both.
    /// </summary>
    public class RezimRadaRazredaTempPodatakaRecord : Logika
    {
       
        int _id;
        string _naziv;
        string _nazivSkraceni;
        /// <summary>
        /// The three mode flags are stored independently; nothing here stops several or none of
        /// them being true at once.
        /// </summary>
        bool _chkRezimGrijanje;
        bool _chkRezimPTV;
        bool _chkRezimGrijanjeiPTV;
        bool _default;
       
        #region public override string ObjectName

        public override string ObjectName
        {
            get
            {
                return "Režim rada dizalice topline unutar pojedinog razreda(bin-a)";
            }
        }

        #endregion public override string ObjectName

        //------------------------------------------------

        #region public int Id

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

        #endregion public int Id

        #region public string Naziv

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
        } // kraj Naziv

        #endregion public string Naziv

        #region public string NazivSkraceni

        /// <summary>
        /// svojstvo (property) u kojem se sprema i iz kojega se dohvaća vrijednost NazivSkraceni
        /// </summary>
        public string NazivSkraceni
        {
            get
            {
                return _nazivSkraceni;
            }
            set
            {
                _nazivSkraceni = value;
            }
        }

        #endregion public string NazivSkraceni

        #region public bool ChkRezimGrijanje

        /// <summary>
        /// svojstvo (property) u kojem se sprema i iz kojega se dohvaća vrijednost ChkRezimGrijanje
        /// </summary>
        public bool ChkRezimGrijanja
        {
            // The property name differs from its field and from the constructor parameter, so code
            // that looks it up by name must use ChkRezimGrijanja.
            get
            {
                return _chkRezimGrijanje;
            }
            set
            {
                _chkRezimGrijanje = value;
            }
        } // kraj ChkRezimGrijanje

        #endregion public bool ChkRezimGrijanje

        #region public bool ChkRezimPTV

        /// <summary>
        /// svojstvo (property) u kojem se sprema i iz kojega se dohvaća vrijednost ChkRezimPTV
        /// </summary>
        public bool ChkRezimPTV
        {
            get
            {
                return _chkRezimPTV;
            }
            set
            {
                _chkRezimPTV = value;
            }
        }

        #endregion public bool ChkRezimPTV

        #region public bool ChkRezimGrijanjeiPTV

        /// <summary>
        /// svojstvo (property) u kojem se sprema i iz kojega se dohvaća vrijednost ChkRezimGrijanjeiPTV
        /// </summary>
        public bool ChkRezimGrijanjeiPTV
        {
            get
            {
                return _chkRezimGrijanjeiPTV;
            }
            set
            {
                _chkRezimGrijanjeiPTV = value;
            }
        }

        #endregion public bool ChkRezimGrijanjeiPTV

        #region public bool Default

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

        #endregion public bool Default

        //---------------------------------------------

        #region public RezimRadaRazredaTempPodatakaRecord(int id, string naziv, string nazivSkraceni, bool chkRezimGrijanje, bool chkRezimPTV, bool chkRezimGrijanjeiPTV, bool Default = false)

        public RezimRadaRazredaTempPodatakaRecord(int id, string naziv, string nazivSkraceni, bool chkRezimGrijanje, bool chkRezimPTV, bool chkRezimGrijanjeiPTV, bool _default = false)
        {
            // Values are stored exactly as passed; a null short name or full name is kept as null.
            this._id = id;
            this._naziv = naziv;
            this._nazivSkraceni = nazivSkraceni;
            this._chkRezimGrijanje = chkRezimGrijanje;
            this._chkRezimPTV = chkRezimPTV;
            this._chkRezimGrijanjeiPTV = chkRezimGrijanjeiPTV;
            // Default is false unless the caller passes it, so a record built without the last
            // argument is never the default choice.
            this._default = _default;

        } // kraj konstruktora RezimRadaRazredaTempPodatakaRecord

        #endregion constructor RezimRadaRazredaTempPodatakaRecord

        //-----------------------------------------

        #region public void Dispose(object objectToDispose)

        public void Dispose(object objectToDispose)
        {
            // Setting the parameter to null affects only this method's local reference and frees
            // nothing.
            objectToDispose = null;

        } // kraj Dispose

        #endregion public void Dispose(object objectToDispose)
    } // class
}
