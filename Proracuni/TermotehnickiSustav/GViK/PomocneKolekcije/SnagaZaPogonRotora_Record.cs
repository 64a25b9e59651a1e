/*
 * Holds one option as a plain record with an id, an Opis text, a float P_el_av_rot and a default
 * flag, all set through the constructor. Id, Opis and Default can be changed later, while
 * P_el_av_rot stays as constructed. It has the same shape as the other options record.
 */
namespace Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije
{
    public class SnagaZaPogonRotora_Record
    {
        private int _id;
        private string _opis;
        private float _p_el_av_rot;

        private bool _default;

        /// <summary>
        /// __default is spelled differently from the field so the assignment below needs no this;
        /// callers that omit it get false.
        /// </summary>
        public SnagaZaPogonRotora_Record(int id, string opis, float p_el_av_rot, bool __default = false)
        {
            _id = id;
            _opis = opis;
            _p_el_av_rot = p_el_av_rot;
            _default = __default;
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
        public string Opis
        {
            get
            {
                return _opis;
            }
            set
            {
                _opis = value;
            }
        }
        /// <summary>
        /// Read-only: the value passed as p_el_av_rot at construction is the one returned for the
        /// record's whole life.
        /// </summary>
        public float P_el_av_rot
        {
            get
            {
                return _p_el_av_rot;
            }
        }
        /// <summary>
        /// Writable after construction; uniqueness of the default mark among records is not
        /// enforced here.
        /// </summary>
        public bool Default
        {
            get
            {
                return _default;
            }
            set
            {
                _default = value;
            }
        }
    }
}
