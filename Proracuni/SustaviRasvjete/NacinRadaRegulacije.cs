/*
 * Holds one lighting control mode: a fixed id and name, plus a Default flag that can be changed
 * after construction.
 */
namespace Proracuni.SustaviRasvjete
{
    /// <summary>
    /// Control mode of the lighting (on/off, on/off with automatic switch-off, on/dimmed).
    /// </summary>
    public class NacinRadaRegulacije
    {
        private int _id;
        private string _naziv;
        private bool _default;

        /// <summary>
        /// If __default is left out, the mode starts as not the default.
        /// </summary>
        public NacinRadaRegulacije(int id, string naziv, bool __default = false)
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
