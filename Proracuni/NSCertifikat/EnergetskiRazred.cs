/*
 * Plain holder that pairs an id with a Naziv string, both fixed at construction, plus a Default
 * flag that is false unless passed and can be changed later.
 */
using DataBase;
using System.Data.Common;

namespace Proracuni.NSCertifikat
{
    public class EnergetskiRazred
    {
        private int _id;
        private string _naziv;
        private bool _default;

        public EnergetskiRazred(int id, string naziv, bool __default = false)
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
