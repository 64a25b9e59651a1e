using Basics;
using DataBase;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    /// <summary>
    /// Knjigovodstvena komponenta existira radi fizičkog preuzimanja dijelova zgrade (npr. prozor) iz baze pri učitavanju projekta.
    /// 
    /// </summary>

    #region Knjigovodstvena komponenta FaktorKorekcijePriPunomOpterecenju_Record

    public class FaktorKorekcijePriPunomOpterecenju_Record : Logika
    {
        #region Fields

        private int _id;
        private double _faktorKorekcije;
        private int _vrsteKotlova;
        private int _vrstaEnergenta;
        private bool _default;

        #endregion

        #region Properties
        /// <summary>
        /// Naziv objekta u bazi podataka
        /// </summary>
        public override string ObjectName
        {
            get { return "Faktor korekcije pri punom opterećenju"; }
        }

        /// <summary>
        /// ID of the record
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Faktor korekcije
        /// </summary>
        public double FaktorKorekcije
        {
            get { return _faktorKorekcije; }
            set { _faktorKorekcije = value; }
        }

        /// <summary>
        /// Vrsta kotla
        /// </summary>
        public int VrsteKotlova
        {
            get { return _vrsteKotlova; }
            set { _vrsteKotlova = value; }
        }

        /// <summary>
        /// Vrsta energenta
        /// </summary>
        public int VrstaEnergenta
        {
            get { return _vrstaEnergenta; }
            set { _vrstaEnergenta = value; }
        }

        /// <summary>
        /// Zadana vrijednost
        /// </summary>
        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of a new record. This constructor is used for adding new record to the DB.
        /// </summary>
        public FaktorKorekcijePriPunomOpterecenju_Record(int id, double faktorKorekcije, int vrsteKotlova, int vrstaEnergenta, bool _default = false)
        {
            _id = id;
            _vrsteKotlova = vrsteKotlova;
            _faktorKorekcije = faktorKorekcije;
            _vrstaEnergenta = vrstaEnergenta;
            // "this." is needed because the parameter hides the field of the same name.
            this._default = _default;
        }

        #endregion
        #region Methods

        public void Dispose(object objectToDispose)
        {
            // Assigning null clears only the local parameter, so the caller's reference is left
            // unchanged.
            objectToDispose = null;
        }

        #endregion
    }

    #endregion
}
