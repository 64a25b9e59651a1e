using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    /// <summary>
    /// Option record for one heat pump operating mode; instances are built by calling code and
    /// carry no validation of the id or name.
    /// </summary>
    public class RezimRadaDTRecord : Logika
    {
        /// <summary>
        /// Mode ids kept as plain ints; nothing in this class ties Id or ChkParalelniRad to these
        /// values, so callers must keep them consistent.
        /// </summary>
        public const int PARALELNI_RAD = 1;
        public const int ALTERNATIVNI_RAD = 2;

        int _id;
        string _naziv;
        bool _chkParalelniRad;

        bool _default;

        #region public override string ObjectName

        public override string ObjectName
        {
            get
            {
                return "Režim rada dizalice topline";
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
        }

        #endregion public string Naziv

        #region public bool ChkParalelniRad

        /// <summary>
        /// svojstvo (property) u kojem se sprema i iz kojega se dohvaća vrijednost ChkParalelniRad
        /// </summary>
        public bool ChkParalelniRad
        {
            get
            {
                return _chkParalelniRad;
            }
            set
            {
                _chkParalelniRad = value;
            }
        }

        #endregion public bool ChkParalelniRad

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

        #region public RezimRadaDT(int id, string naziv, bool chkParalelniRad, bool Default = false)

        public RezimRadaDTRecord(int id, string naziv, bool chkParalelniRad, bool _default = false)
        {
            // The constructor copies arguments as given, so a null name is stored unchanged.
            this._id = id;
            this._naziv = naziv;
            this._chkParalelniRad = chkParalelniRad;
            // The parameter named _default shadows the field, which is why the field is reached
            // through this.
            this._default = _default;

        } // kraj konstruktora RezimRadaDT

        #endregion constructor RezimRadaDT

        //-----------------------------------------

        #region public void Dispose(object objectToDispose)

        public void Dispose(object objectToDispose)
        {
            // Assigning null to the parameter only changes the local copy of the reference; the
            // caller's variable and the object itself are left untouched.
            objectToDispose = null;

        } // kraj Dispose

        #endregion public void Dispose(object objectToDispose)
    } // kraj RezimRadaDT
}
