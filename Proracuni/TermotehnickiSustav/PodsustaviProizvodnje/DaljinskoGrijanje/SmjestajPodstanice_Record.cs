/*
 * Holds one placement record: an id, a name, three boolean location flags and a default marker.
 * All state lives in private fields filled by the constructor and exposed through plain get/set
 * properties. The class derives from Basics.Logika, whose ObjectName it overrides with a fixed
 * label.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje
{
    public class SmjestajPodstanice_Record : Basics.Logika
    {
        
        private int _id;
        private string _naziv;
        private bool _chkPodstanicaUGrijanojProstoriji;
        private bool _chkPodstanicaUNegrijanaProstoriji;
        private bool _chkPodstanicaIzvanZgrade;
        private bool _default;

        #region Properties
        /// <summary>
        /// Returns the same fixed display label for every instance, whatever its Id or Naziv.
        /// </summary>
        public override string ObjectName
        {
            get { return ("Smještaj toplinske podstanice"); }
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
        /// The three location flags are independent fields; nothing here keeps exactly one of them
        /// true, so a record may have none, one or several set.
        /// </summary>
        public bool ChkPodstanicaUGrijanojProstoriji
        {
            get { return _chkPodstanicaUGrijanojProstoriji; }
            set { _chkPodstanicaUGrijanojProstoriji = value; }
        }

        public bool ChkPodstanicaUNegrijanaProstoriji
        {
            get { return _chkPodstanicaUNegrijanaProstoriji; }
            set { _chkPodstanicaUNegrijanaProstoriji = value; }
        }

        public bool ChkPodstanicaIzvanZgrade
        {
            get { return _chkPodstanicaIzvanZgrade; }
            set { _chkPodstanicaIzvanZgrade = value; }
        }

        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }
        #endregion Properties

        /// <summary>
        /// Creates a new instance of <c>SmjestajPodstanice_Record</c>.
        /// </summary>
        public SmjestajPodstanice_Record(int id, string naziv,
            bool chkPodstanicaUGrijanojProstoriji ,
            bool chkPodstanicaUNegrijanojProstoriji,
            bool chkPodstanicaIzvanZgrade,
            bool _default = false)
        {
            this._id = id;
            this._naziv = naziv;
            this._chkPodstanicaIzvanZgrade = chkPodstanicaIzvanZgrade;
            this._chkPodstanicaUGrijanojProstoriji = chkPodstanicaUGrijanojProstoriji;
            this._chkPodstanicaUNegrijanaProstoriji = chkPodstanicaUNegrijanojProstoriji;
            // The parameter has the same name as the field, so the this. prefix is what makes the
            // value reach the field; without it the parameter would be assigned to itself and
            // Default would stay false.
            this._default = _default;
        }

        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
