namespace Proracuni.NSCertifikat
{
    /// <summary>
    /// Id, name and description of one building category; Default marks the entry chosen first,
    /// Stambena and Obiteljska the residential and family-house entries.
    /// </summary>
    public class VrstaZgrade
    {
        private int _id;
        private string _naziv;
        private string _opis;
        private bool _default;
        private bool _stambena;
        private bool _obiteljska;

        public VrstaZgrade(int id, string naziv, string opis, bool __default, bool stambena, bool obiteljska)
        {
            _id = id;
            _naziv = naziv;
            _opis = opis;
            _default = __default;
            _stambena = stambena;
            _obiteljska = obiteljska;
        }

        public int Id
        {
            get { return _id; }
        }

        public string Naziv
        {
            get { return _naziv; }
        }

        public string Opis
        {
            get { return _opis; }
        }

        public bool Default
        {
            get { return _default; }
        }

        public bool Stambena
        {
            get { return _stambena; }
        }

        public bool Obiteljska
        {
            get { return _obiteljska; }
        }
    }
}
