/*
 * Holds the state of one zone in a calculation: the zone itself as an untyped object and two
 * flags. Both flags start false, and nothing here checks or links them.
 */
namespace Basics
{
    public class ProracunZoneData
    {
        private object _zona;
        private bool _definiran;
        private bool _validan;

        public object Zona
        {
            get { return _zona; }
            set { _zona = value; }
        }
        public bool Definiran
        {
            get { return _definiran; }
            set { _definiran = value; }
        }
        public bool Validan
        {
            get { return _validan; }
            set { _validan = value; }
        }
    }
}
