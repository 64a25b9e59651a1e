namespace Proracuni.SustaviRasvjete
{
    /// <summary>
    /// How the absence factor F_A is determined: for the whole building or per room.
    /// </summary>
    public class Odredivanje_F_A_Faktora
    {
        private int _id;
        private string _naziv;
        private bool _default;

        public Odredivanje_F_A_Faktora(int id, string naziv, bool __default = false)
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
