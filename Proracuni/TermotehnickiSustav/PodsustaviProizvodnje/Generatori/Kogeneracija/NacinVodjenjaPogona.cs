/*
 * Holds one operating-mode option for cogeneration, given as an id, a name and a default flag.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija
{
    public class NacinVodjenjaPogona
    {
        private int _id;
        private string _naziv;
        private bool _default;

        /// <summary>
        /// When the last argument is omitted, the option is marked as default.
        /// </summary>
        public NacinVodjenjaPogona(int id, string naziv, bool _default = true)
        {
            this.Id = id;
            this.Naziv = naziv;
            this.Default = _default;
        }

        public int Id { get => _id; set => _id = value; }
        public string Naziv { get => _naziv; set => _naziv = value; }
        public bool Default { get => _default; set => _default = value; }
    }
}
