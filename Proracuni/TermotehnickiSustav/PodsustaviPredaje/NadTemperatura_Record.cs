/*
 * Holds one in-memory overtemperature option whose Id, name, Eta_str1 value and default flag all
 * come from the constructor; nothing here reads from or writes to the database.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    public class NadTemperatura_Record : Basics.Logika
    {
        int _id;
        string _naziv;
        float _eta_str1;
        bool _default;

        public override string ObjectName
        {
            get
            {
                return "Nad temperatura";
            }
        }

        public int Id { get { return _id; } set { _id = value; } }
        public string Naziv { get { return _naziv; } set { _naziv = value; } }
        public float Eta_str1 
        { 
            get { return _eta_str1; } 
            // Assigns only when the new value differs from the stored one.
            set { if (_eta_str1 != value) _eta_str1 = value; } 
        }

        public bool Default { get { return _default; } }

        public NadTemperatura_Record(int id, string naziv, float eta_str1, bool _default = false)
        {
            _id = id;
            _naziv = naziv;
            _eta_str1 = eta_str1;           //Eta-str1
            // The parameter shares the field's name, so this. is needed to reach the field;
            // Default has no setter, so this is the only place it is set.
            this._default = _default;
        }

        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
