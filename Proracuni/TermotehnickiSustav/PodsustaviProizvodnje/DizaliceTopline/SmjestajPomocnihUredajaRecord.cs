using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    /// <summary>
    /// Option record for where the heat pump's auxiliary devices are placed, carrying the factor
    /// b_gen_aux used with that placement.
    /// </summary>
    public class SmjestajPomocnihUredajaRecord : Logika
    {
        /// <summary>
        /// Placement ids as plain ints; the class does not check Id or the zone flag against them.
        /// </summary>
        public const int UNUTAR_GRIJANOG_PROSTORA = 1;
        public const int IZVAN_GRIJANOG_PROSTORA = 2;

        int _id;
        string _naziv;
        double _b_gen_aux;
        bool _chkPomocniUredajiUGrijanojZoni;
        bool _default;

        #region override ObjectName

        public override string ObjectName
        {
            get
            {
                return "Smještaj pomoćnih uređaja";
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

        #region public ChkPomocniUredajiUGrijanojZoni

        /// <summary>
        /// svojstvo (property) u kojem se sprema i iz kojega se dohvaća vrijednost ChkPomocniUredajiUGrijanojZoni
        /// </summary>
        public bool ChkPomocniUredajiUGrijanojZoni
        {
            get
            {
                return _chkPomocniUredajiUGrijanojZoni;
            }
            set
            {
                _chkPomocniUredajiUGrijanojZoni = value;
            }
        }

        #endregion public ChkPomocniUredajiUGrijanojZoni

        #region public double B_gen_aux

        /// <summary>
        /// svojstvo (property) iz kojega se dohvaća vrijednost b_gen_aux
        /// </summary>
        public double B_gen_aux
        {
            // Read only after construction: the factor can be set only through the constructor,
            // unlike the other members.
            get
            {
                return _b_gen_aux;
            }
        } // kraj B_gen_aux

        #endregion B_gen_aux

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

        //---------------------------------------------------

        #region public SmjestajPomocnihUredajaRecord(int id, string naziv, double b_gen_aux, bool chkPomUredUGrijanojProstoriji, bool Default = false)

        public SmjestajPomocnihUredajaRecord(int id, string naziv, double b_gen_aux, bool chkPomUredUGrijanojProstoriji, bool _default = false)
        {
            this._id = id;
            this._naziv = naziv;
            this._b_gen_aux = b_gen_aux;
            // The constructor argument is named for a heated room but fills the heated zone flag.
            this._chkPomocniUredajiUGrijanojZoni = chkPomUredUGrijanojProstoriji;
            this._default = _default;

        } // kraj konstruktora SmjestajPomocnihUredajaRecord

        #endregion constructor

        //----------------------------------------

        #region public void Dispose(object objectToDispose)

        public void Dispose(object objectToDispose)
        {
            // Nulling the parameter changes only the local copy; the object passed in is not
            // released.
            objectToDispose = null;

        } // kraj Dispose

        #endregion public void Dispose(object objectToDispose)
    } // kraj klase SmjestajPomocnihUredajaRecord
}
