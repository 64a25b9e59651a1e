/*
 * Holds an Id and Naziv that are fixed at construction, plus a Default flag that is the only
 * member a caller can change later; Default is false unless the optional third constructor
 * argument sets it.
 */
namespace Proracuni.SustaviRasvjete
{
    public class Opremljenost
    {
        private int _id;
        private string _naziv;
        private bool _default;

        public Opremljenost(int id, string naziv, bool __default = false)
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
