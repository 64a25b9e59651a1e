/*
 * Holds one cooling-method option, made of a fixed id and name plus a Default flag that can be
 * changed after construction, unlike the other two values.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.PomocneKolekcije
{
    public class NacinHladenja 
    {
        private int _id;
        private string _naziv;
        private bool _default;

        public NacinHladenja(
                int id,
                string naziv,
                bool _default = false)
        {
            this._id = id;
            this._naziv = naziv;
            this._default = _default;
        }

        public int Id { get => _id; }
        public string Naziv { get => _naziv; }
        public bool Default { get => _default; set => _default = value; }
    }
}
