/*
 * Two plain holders with no database access. EnergetskiRazred_QHnd pairs an id with a Naziv string
 * and a settable Default flag. EnergetskiRazredGranice_QHnd ties an IdEnergetskiRazredQHnd value
 * to a lower and an upper integer bound. All of these values except the Default flag are fixed at
 * construction.
 */
using DataBase;
using System.Data.Common;

namespace Proracuni.NSCertifikat
{
    public class EnergetskiRazred_QHnd
    {
        private int _id;
        private string _naziv;
        private bool _default;

        public EnergetskiRazred_QHnd(int id, string naziv, bool __default = false)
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

    public class EnergetskiRazredGranice_QHnd
    {
        private int _id;
        private int _idEnergetskiRazredQHnd;
        private int _dG;
        private int _gG;

        /// <summary>
        /// Stores the bounds as given; nothing checks that donjaGranica is below gornjaGranica, and
        /// this class does not decide whether either end is inclusive.
        /// </summary>
        public EnergetskiRazredGranice_QHnd(int id, int idEnergetskiRazredQHnd, int donjaGranica, int gornjaGranica)
        {
            _id = id;
            _idEnergetskiRazredQHnd = idEnergetskiRazredQHnd;
            _dG = donjaGranica;
            _gG = gornjaGranica;
        }

        public int Id
        {
            get { return _id; }
        }
        public int IdEnergetskiRazredQHnd
        {
            get { return _idEnergetskiRazredQHnd; }
        }
        public int DonjaGranica
        {
            get { return _dG; }
        }
        public int GornjaGranica
        {
            get { return _gG; }
        }
    }
}
