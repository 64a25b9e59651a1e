/*
 * Holds one heat-emitter type as an id, a name, flags for free-standing and built-in units, and a
 * default marker. Unlike the neighbouring records, none of its properties carries a property-grid
 * attribute, so each is shown with the grid's default settings.
 */
using System.Windows.Forms;

using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
	public class VrstaOgrjevnihTijela_Record : Logika
	{
		
		public const string catKlasa = "Osnovni podaci o vrsti ogrjevnog tijela";

		int _id;
		string _naziv;

        public override string ObjectName
        {
            get
            {
                return "Vrsta ogrjevnog tijela";
            }
        }

		public int Id
		{
			get { return _id; }
            set { _id = value; }
		}

        public string Naziv
        {
            get { return _naziv; }
            set { _naziv = value; }
        }

        /// <summary>
        /// Slobodnostojeca, Ugradbena and Default have only getters, so they keep the values given
        /// to the constructor.
        /// </summary>
        bool _slobodnostojeca;
        public bool Slobodnostojeca
        {
            get { return _slobodnostojeca; }
        }

        bool _ugradbena;
        public bool Ugradbena
        {
            get { return _ugradbena; }
        }

        bool _default;
        public bool Default
        {
            get { return _default; }
        }

        public VrstaOgrjevnihTijela_Record(int id, string naziv, bool slobodnostojeca, bool ugradbena, bool _default = false)
        {
           
            _id = id;
            _naziv = naziv;
            _slobodnostojeca = slobodnostojeca;
            _ugradbena = ugradbena;
            // this. is needed because the optional parameter hides the field of the same name.
            this._default = _default;
        }

		public void Dispose(object objectToDispose)
		{
            objectToDispose = null;

		}

	}
}
