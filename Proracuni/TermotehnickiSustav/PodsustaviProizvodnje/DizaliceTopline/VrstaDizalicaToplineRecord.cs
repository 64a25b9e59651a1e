/*
 * Holds one heat pump type: an id, a name, three flags for air-to-water, ground-to-water and
 * water-to-water, and a default marker. Id, Naziv and Default can be changed after construction.
 * The three flags are fixed by the constructor.
 */
using System.Data.Common;
using Basics;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline;
using TermotehnickiSustav.PodsustaviProizvodnje;
using TSSustav = Proracuni.TermotehnickiSustav;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class VrstaDizalicaToplineRecord : Logika
    {
        private int _id; 
        private string _naziv;
        private bool _chkZrakVoda;
        private bool _chkTloVoda;
        private bool _chkVodaVoda;
        private bool _default;

        #region properties

        public override string ObjectName
        {
            get { return "Vrsta dizalice topline"; }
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

        /// <summary>
        /// The three flags are independent booleans, and the constructor does not require exactly
        /// one of them to be true.
        /// </summary>
        public bool ChkZrakVoda
        {
            get { return _chkZrakVoda; }
        }

        public bool ChkTloVoda
        {
            get { return _chkTloVoda; }
        }

        public bool ChkVodaVoda
        {
            get { return _chkVodaVoda; }
        }
        public bool Default
        {
            get { return _default; }
            set { _default = value ;}
        }
        #endregion


        /// <summary>
        /// The optional _default parameter has the same name as the field, so the body uses
        /// this._default to reach the field. If the argument is omitted, it is false.
        /// </summary>
        public VrstaDizalicaToplineRecord(int id, string naziv, bool chkZrakVoda, bool chkTloVoda, bool chkVodaVoda, bool _default = false)
        {
            _id = id;
            _naziv = naziv;
            _chkZrakVoda = chkZrakVoda;
            _chkTloVoda = chkTloVoda;
            _chkVodaVoda = chkVodaVoda;
            this._default = _default;
        }

        #region - metode:
        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }

        #endregion - metode
    }
}
