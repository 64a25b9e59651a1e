/*
 * Defines two plain data classes derived from Logika, neither with database access. FaktorFTilt
 * holds a single F_tilt factor for one pairing of integer KutNagiba and string Orijentacija, so a
 * full table needs one object per pair. KutFTilt_Staro instead keeps one row per KutNagiba, with a
 * separate factor field for each of five named orientations, and is the element type of
 * KutFTilt_Collection_Staro. Both carry a Default flag that is false unless passed to the
 * constructor.
 */
using System.Data.Common;

using Basics;




namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi
{
    #region FaktorFTilt
    public class FaktorFTilt : Logika
    {
        int _id;
        string _naziv;
        int _kutNagiba;
        /// <summary>
        /// A plain string with no fixed set of values in this class.
        /// </summary>
        string _orijentacija;
        float _f_tilt;
        bool _default = false;

        public FaktorFTilt() { }
        /// <summary>
        /// Values are stored as passed, with no range check on KutNagiba or F_tilt.
        /// </summary>
        public FaktorFTilt(int id, string naziv, int kutNagiba, string orijentacija, float f_tilt, bool _default = false)
        {
            _id = id;
            _naziv = naziv;
            _kutNagiba = kutNagiba;
            _orijentacija = orijentacija;
            _f_tilt = f_tilt;
            // this. is needed because the parameter _default hides the field of the same name.
            this._default = _default;
        }

        public override string ObjectName
        {
            get
            {
                return "Faktor F tilt";
            }
        }
        #region Properties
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
        public int KutNagiba
        {
            get { return _kutNagiba; }
            set { _kutNagiba = value; }
        }
        public string Orijentacija
        {
            get { return _orijentacija; }
            set { _orijentacija = value; }
        }
        public float F_tilt
        {
            get { return _f_tilt; }
            set { _f_tilt = value; }
        }
        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }
        #endregion
    }
    #endregion

    #region Kut vs F tilt
    public class KutFTilt_Staro : Logika
    {
        int _id;
        string _naziv;
        int _kutNagiba;
        float _zapad;
        float _jugozapad;
        float _jug;
        float _jugoistok;
        float _istok;
        bool _default = false;

        public KutFTilt_Staro() { }
        /// <summary>
        /// The five factors come in the order Zapad, Jugozapad, Jug, Jugoistok, Istok. The Setup
        /// methods of KutFTilt_Collection_Staro pass them mirrored, e.g. 0.87, 1.05, 1.11, 1.05,
        /// 0.87 at 45°.
        /// </summary>
        public KutFTilt_Staro(int id, string naziv, int kutNagiba, float zapad, float jugozapad, float jug, float jugoistok,float istok, bool _default = false)
        {
            _id = id;
            _naziv = naziv;
            _kutNagiba = kutNagiba;
            _zapad = zapad;
            _jugozapad = jugozapad;
            _jug = jug;
            _jugoistok = jugoistok;
            _istok = istok;
            // Without this. the parameter would be assigned to itself and the field would keep
            // false.
            this._default = _default;
        }

        public override string ObjectName
        {
            get
            {
                return "Tip toplinske podstanice";
            }
        }
        #region Properties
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
        /// Integer degrees, matched exactly by KutFTilt_Collection_Staro.FindByKut.
        /// </summary>
        public int KutNagiba
        {
            get { return _kutNagiba; }
            set { _kutNagiba = value; }
        }
        public float Zapad
        {
            get { return _zapad; }
            set { _zapad = value; }
        }
        public float Jugozapad
        {
            get { return _jugozapad; }
            set { _jugozapad = value; }
        }
        public float Jug
        {
            get { return _jug; }
            set { _jug = value; }
        }
        public float Jugoistok
        {
            get { return _jugoistok; }
            set { _jugoistok = value; }
        }
        public float Istok
        {
            get { return _istok; }
            set { _istok = value; }
        }

        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }
        #endregion
    }
    #endregion
}
