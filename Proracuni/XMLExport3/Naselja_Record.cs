/*
 * Holds one settlement as an id, a name and a default flag, and gives the Logika base a fixed
 * object name.
 */
namespace Proracuni.XMLExport3
{
    public class Naselja_Record: Basics.Logika
    {
        private int _id;
        private string _naziv;
        private bool _default;

        public override string ObjectName
        {
            get { return "Naselje"; }
        }

        public int Id { get => _id; set => _id = value; }
        public string Naziv { get => _naziv; set => _naziv = value; }
        /// <summary>
        /// Only the constructor sets this flag, and it is false unless a value is passed.
        /// </summary>
        public bool Default { get => _default; }

        public Naselja_Record(int id, string naziv, bool _default = false)
        {
            _id = id;
            _naziv = naziv;
            this._default = _default;
        }

        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
