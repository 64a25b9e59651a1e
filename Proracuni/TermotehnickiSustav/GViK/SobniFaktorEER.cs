/*
 * Holds one EER entry: an id, the system kind, the EER value, the impulse and frequency flags, a
 * compressor label, the under-12 flag and a Default marker. Unlike the getter-only efficiency
 * records, every property here has a public setter, so any field can be changed after
 * construction.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.GViK
{
    public class SobniFaktorEER
    {
        private int _id;
        private string _vrstaSustava;
        private double _EER;
        private bool _snagaManjaOd12;
        private bool _checkImpulsna;
        private bool _checkFrekventna;
        private string _oznakaKompresora;

        private bool _default;

        /// <summary>
        /// snagaManjaOd12 is the second-to-last parameter although its field is declared third, so
        /// callers passing arguments by position must follow this signature.
        /// </summary>
        public SobniFaktorEER(int id, string vrstaSustava, double eER, bool checkImpulsna, bool checkFrekventna, string oznakaKompresora, bool snagaManjaOd12, bool __default = false)
        {
            _id = id;
            _vrstaSustava = vrstaSustava;
            _EER = eER;
            _checkImpulsna = checkImpulsna;
            _checkFrekventna = checkFrekventna;
            _oznakaKompresora = oznakaKompresora;
            _snagaManjaOd12 = snagaManjaOd12;
            _default = __default;
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string VrstaSustava
        {
            get { return _vrstaSustava; }
            set { _vrstaSustava = value; }
        }

        public double EER
        {
            get { return _EER; }
            set { _EER = value; }
        }

        public bool CheckImpulsna
        {
            get { return _checkImpulsna; }
            set { _checkImpulsna = value; }
        }

        public bool CheckFrekventna
        {
            get { return _checkFrekventna; }
            set { _checkFrekventna = value; }
        }

        public string OznakaKompresora
        {
            get { return _oznakaKompresora; }
            set { _oznakaKompresora = value; }
        }

        public bool SnagaManjaOd12
        {
            get { return _snagaManjaOd12; }
            set { _snagaManjaOd12 = value; }
        }

        /// <summary>
        /// Default can be set on each instance and nothing here clears it on other instances, so
        /// several entries can carry true at once.
        /// </summary>
        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }
    }
}
