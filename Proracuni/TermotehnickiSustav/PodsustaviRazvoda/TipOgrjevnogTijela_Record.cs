/*
 * Pairs an Id and a Naziv with a single double N and a Default marker. All of them come in through
 * the constructor. Id and Naziv stay settable, while N and Default are getter-only. ObjectName
 * returns a fixed label through the Logika override.
 */
using Proracuni.RezultatProracuna;
using Basics;
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class TipOgrjevnogTijela_Record : Logika
    {
        private int _id;
        private string _naziv;


        /// <summary>
        /// Set only by the constructor and never changed afterwards; no range check is done on it.
        /// </summary>
        private double _n;
        private bool _default;

        public override string ObjectName
        {
            get
            {
                return "Tip ogrjevnog tijela";
            }
        }

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public string Naziv
        {
            get
            {
                return _naziv;
            }
            set
            {
                _naziv = value;
            }
        }


        public double N
        {
            get
            {
                return _n;
            }
        }
        public bool Default
        {
            get
            {
                return _default;
            }
        }
        /// <summary>
        /// _default is optional and falls back to false. Because the parameter shadows the field,
        /// the this. qualifier is what makes the assignment reach the field.
        /// </summary>
        public TipOgrjevnogTijela_Record(int id, string naziv, double n, bool _default = false)
        {
            this._id = id;
            this._naziv = naziv;
            this._n = n;
            this._default = _default;
        }
        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
