/*
 * Holds one option as a plain record with an id, a VrstaRegulacije text, a float factor F and a
 * default flag, all taken from the constructor. Unlike the insulation record it has no base class.
 * Id, VrstaRegulacije and Default can be changed afterwards, but F cannot.
 */
namespace Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije
{
    public class RegulacijaVrtnjePumpe_Record
    {
        private int _id;
        private string _vrstaRegulacije;
        private float _f;

        private bool _default;

        /// <summary>
        /// The double underscore keeps the parameter name apart from the field, so the plain
        /// assignment reaches _default; it is false when omitted.
        /// </summary>
        public RegulacijaVrtnjePumpe_Record(int id, string vrstaRegulacije, float f, bool __default = false)
        {
            _id = id;
            _vrstaRegulacije = vrstaRegulacije;
            _f = f;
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
        public string VrstaRegulacije
        {
            get
            {
                return _vrstaRegulacije;
            }
            set
            {
                _vrstaRegulacije = value;
            }
        }
        /// <summary>
        /// There is no setter, so the constructor's f is the only value F ever holds.
        /// </summary>
        public float F
        {
            get
            {
                return _f;
            }
        }

        /// <summary>
        /// Default is settable, and nothing here ensures that only one record in a set is marked.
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
