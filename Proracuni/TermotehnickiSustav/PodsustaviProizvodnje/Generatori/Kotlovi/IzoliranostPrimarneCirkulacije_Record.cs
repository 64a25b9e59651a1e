/*
 * Holds an id, a name, a numeric value K and a default flag, all given to the constructor. Id and
 * Naziv can be changed later, while K and Default have only getters and so stay fixed for the life
 * of the object.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    public class IzoliranostPrimarneCirkulacije_Record : Logika
    {
        int _id;
        string _naziv;
        double _k;
        bool _default;
        //---------------------------------------------------------------
        public override string ObjectName
        {
            get { return "Izolacija cjevovoda primarne cirkulacije"; }
        }
        //---------------------------------------------------------------
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        //---------------------------------------------------------------
        public string Naziv
        {
            get { return _naziv; }
            set { _naziv = value; }
        }
        //---------------------------------------------------------------
        public double K
        {
            get { return _k; }
        }
        //---------------------------------------------------------------
        public bool Default
        {
            get { return _default; }
        }
        //---------------------------------------------------------------
        public IzoliranostPrimarneCirkulacije_Record( int id,string naziv, double k, bool _default = false)
        {
            _id = id;
            // No checks are made here, so a null or empty naziv is stored as given.
            _naziv = naziv;
            _k = k;
            // this. separates the field from the same-named parameter; the flag is false when the
            // argument is omitted.
            this._default = _default;
        }
        //---------------------------------------------------------------
        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
