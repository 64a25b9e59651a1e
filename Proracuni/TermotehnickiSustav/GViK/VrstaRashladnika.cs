/*
 * Holds one VrstaRashladnika entry: an id, the name, a label, the two integer selectors
 * idKompresorIliSobni and nacinHladjenja, the CheckKonstantanDovod, CheckPromjenjivDovod and
 * CheckGViK flags, and a Default marker. The constructor fixes all of them, and getter-only
 * properties read them back. Default is the one exception, because it also has a setter.
 */
using Basics;
using Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije;

namespace Proracuni.TermotehnickiSustav.GViK
{
    public class VrstaRashladnika
    {
        private int _id;
        private string _naziv;
        private string _oznaka;
        private int _idKompresorIliSobni;
        private int _nacinHladjenja;
        private bool _checkKonstantanDovod;
        private bool _checkPromjenjivDovod;
        private bool _checkGViK;

        private bool _default;

        #region Constructors

        /// <summary>
        /// idKompresorIliSobni and nacinHladjenja are stored as plain integers with no range check,
        /// so the matching properties return whatever the caller passed, unchanged.
        /// </summary>
        public VrstaRashladnika(int id, string naziv, string oznaka, int idKompresorIliSobni, int nacinHladjenja, bool checkKonstantanDovod, bool checkPromjenjivDovod, bool checkGViK, bool __default = false)
        {
            _id = id;
            _naziv = naziv;
            _oznaka = oznaka;
            _idKompresorIliSobni = idKompresorIliSobni;
            _nacinHladjenja = nacinHladjenja;
            _checkKonstantanDovod = checkKonstantanDovod;
            _checkPromjenjivDovod = checkPromjenjivDovod;
            _checkGViK = checkGViK;
            _default = __default;
        }
        #endregion

        #region Get-Only Properties
        public int Id { get { return _id; } }

        public string Naziv { get { return _naziv; } }

        public string Oznaka { get { return _oznaka; } }

        public int IdKompresorIliSobni { get { return _idKompresorIliSobni; } }

        public int NacinHladjenja { get { return _nacinHladjenja; } }

        public bool CheckKonstantanDovod { get { return _checkKonstantanDovod; } }

        public bool CheckPromjenjivDovod { get { return _checkPromjenjivDovod; } }

        public bool CheckGViK { get { return _checkGViK; } }

        /// <summary>
        /// This is the only mutable property, so the default mark can be moved between entries
        /// after they are built; nothing here keeps it unique.
        /// </summary>
        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }
        #endregion


    }
}
