/*
 * Holds an Id, a name and a default flag for a record that DionicaCjevovodaPTV refers to by Id; Id
 * and Naziv can change later, while Default is fixed by the constructor.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda.RazvodPTV
{
    public class CirkulacijskaPetlja_Record
    {
        private int _id;
        private string _naziv;
        private bool _default;


        public CirkulacijskaPetlja_Record(int id, string naziv, bool _default = false)
        {
            this._id = id;
            this._naziv = naziv;
            this._default = _default;
        }
        public int Id { get { return _id; } set { _id = value; } }
        public string Naziv { get { return _naziv; } set { _naziv = value; } }
        public bool Default { get { return _default; } }
    }
}
