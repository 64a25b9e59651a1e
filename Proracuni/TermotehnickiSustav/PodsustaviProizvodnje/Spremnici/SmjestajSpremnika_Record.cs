/*
 * Plain data holder for one tank placement option. It holds an id, a name, a coefficient, three
 * location flags (heated zone, unheated zone, outside the building) and a marker for the default
 * entry. Values are set through the constructor or the plain setters, and nothing here checks that
 * only one location flag is true.
 */
using Basics;
using DataBase;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici
{
    public class SmjestajSpremnika_Record : Logika
    {
        #region Atributi

        int _id;
        string _naziv;
        double _koeficijent;
        bool _chkSpremnikUGrijanojZoni;
        bool _chkSpremnikUNegrijanojZoni;
        bool _chkSpremnikIzvanZgrade;
        bool _default;

        #endregion

        #region Properties

        public override string ObjectName
        {
            get { return "Smještaj spremnika"; }
        }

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

        public double Koeficijent
        {
            get { return _koeficijent; }
            set { _koeficijent = value; }
        }

        public bool ChkSpremnikUGrijanojZoni
        {
            get { return _chkSpremnikUGrijanojZoni; }
            set { _chkSpremnikUGrijanojZoni = value; }
        }

        public bool ChkSpremnikUNegrijanojZoni
        {
            get { return _chkSpremnikUNegrijanojZoni; }
            set { _chkSpremnikUNegrijanojZoni = value; }
        }

        public bool ChkSpremnikIzvanZgrade
        {
            get { return _chkSpremnikIzvanZgrade; }
            set { _chkSpremnikIzvanZgrade = value; }
        }

        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }

        #endregion

        #region Kontruktori

        /// <summary>
        /// Parameters named with Prostoriji fill the fields named with Zoni. The last parameter has
        /// the same name as the field, so this._default is needed to reach the field. Records are
        /// non-default unless stated otherwise.
        /// </summary>
        public SmjestajSpremnika_Record(int id, string naziv, double koeficijent, bool chkSpremnikUGrijanojProstoriji, bool chkSpremnikUNegrijanojProstoriji, bool chkSpremnikIzvanZgrade, bool _default = false)
        {
            this._id = id;
            this._naziv = naziv;
            this._chkSpremnikIzvanZgrade = chkSpremnikIzvanZgrade;
            this._chkSpremnikUGrijanojZoni = chkSpremnikUGrijanojProstoriji;
            this._chkSpremnikUNegrijanojZoni = chkSpremnikUNegrijanojProstoriji;
            this._koeficijent = koeficijent;
            this._default = _default;
        }

        #endregion

        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
