namespace Proracuni.SustaviRasvjete
{
    /// <summary>
    /// CTE option of the lighting system (with or without constant illuminance control).
    /// </summary>
    public class CTE
    {
        private int _id;
        private string _naziv;
        private bool _default;

        public CTE(int id, string naziv, bool __default = false)
        {
            _id = id;
            _naziv = naziv;
            _default = __default;
        }

        public int Id
        {
            get { return _id; }
        }
        public string Naziv
        {
            get { return _naziv; }
        }
        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }
    }
}
