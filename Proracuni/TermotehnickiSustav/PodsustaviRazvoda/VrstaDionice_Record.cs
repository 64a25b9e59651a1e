/*
 * Describes one entry by an Id, a Naziv, three boolean flags (UnutrasnjiZid, IzoliraniVanjskiZid,
 * NeizoliraniVanjskiZid) and a Default marker. All values come from the constructor. Only Id and
 * Naziv have setters; the flags and Default are exposed read-only. ObjectName supplies a fixed
 * label through the Logika override.
 */
using Proracuni.RezultatProracuna;
using Basics;
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class VrstaDionice_Record : Logika
    {
        private int _id;        // Id u bazi
        private string _naziv;  // Naziv dionice

        /// <summary>
        /// Set only through the optional constructor argument, which defaults to false.
        /// </summary>
        private bool _default;

        /// <summary>
        /// Each flag is stored on its own. The constructor does not reject combinations such as all
        /// three true or all three false.
        /// </summary>
        private bool _unutrasnjiZid;
        private bool _izoliraniVanjskiZid;
        private bool _neizoliraniVanjskiZid;

        /// <summary>
        /// Returns the same constant label for every instance.
        /// </summary>
        public override string ObjectName
        {
            get
            {
                return "Dionica cjevovoda";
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

        public bool UnutrasnjiZid
        {
            get
            {
                return _unutrasnjiZid;
            }
        }
        public bool IzoliraniVanjskiZid
        {
            get
            {
                return _izoliraniVanjskiZid;
            }
        }
        public bool NeizoliraniVanjskiZid
        {
            get
            {
                return _neizoliraniVanjskiZid;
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
        /// The three flags are copied in argument order. The last line uses this._default because
        /// the optional parameter _default hides the field of the same name.
        /// </summary>
        public VrstaDionice_Record(int id, string naziv, bool unutrasnjiZid, bool izoliraniVanjskiZid, bool neizoliraniVanjskiZid, bool _default = false)
        {
            this._id = id;
            this._naziv = naziv;

            this._unutrasnjiZid = unutrasnjiZid;
            this._izoliraniVanjskiZid = izoliraniVanjskiZid;
            this._neizoliraniVanjskiZid = neizoliraniVanjskiZid;

            this._default = _default;
        }
        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
