/*
 * Holds one in-memory contact-surface option whose Id, name, Eta_emb2 value and default flag are
 * fixed by the constructor, since every property is read-only.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    public class NalijeznaPovrsina_Record : Basics.Logika
    {
        int _id;
        string _naziv;
        float _eta_emb2;
        bool _default;

        public override string ObjectName
        {
            get
            {
                return "Naliježne površine";
            }
        }

        public int Id { get { return _id; } }
        public string Naziv { get { return _naziv; } }
        public float Eta_emb2 
        {
            get { return _eta_emb2; }            
        }

        public bool Default { get { return _default; } }


        public NalijeznaPovrsina_Record(int id, string naziv, float eta_emb2, bool _default = false)
        {
            _id = id;
            _naziv = naziv;
            _eta_emb2 = eta_emb2;
            // this. picks the field over the same-named parameter, which is false when the caller
            // leaves it out.
            this._default = _default;
        }

        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
