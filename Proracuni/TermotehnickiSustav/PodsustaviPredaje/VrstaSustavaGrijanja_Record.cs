/*
 * Describes one heating-system option with an id, a name, flags for direct and indirect heating,
 * and a default marker. Every property carries Browsable(false), so none of them is listed in a
 * property grid and code reads them directly. Only the constructor sets the flags and Default,
 * while Id and Naziv can also be set later.
 */
using System.Windows.Forms;
using Basics;
using System.ComponentModel;



namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    public class VrstaSustavaGrijanja_Record : Logika
	{
		
		public const string catKlasa = "Osnovni podaci o visini prostora";

        int _id;
        string _naziv;
        /// <summary>
        /// Backing fields for the getter-only flags, written only by the constructor.
        /// </summary>
        bool _direktnoGrijanje;
        bool _indirektnoGrijanje;
        bool _default;
        
        [Browsable(false)]
        public override string ObjectName
        {
            get
            {
                return "Visina prostora";
            }
        }

        [Browsable(false)]
        public int Id
		{
			get { return _id; }
            set { _id = value; }
		}
        [Browsable(false)]

        public string Naziv
        {
            get { return _naziv; }
            set { _naziv = value; }
        }

        [Browsable(false)]
        public bool DirektnoGrijanje
        {
            get { return _direktnoGrijanje; }
        }

        [Browsable(false)]
        public bool IndirektnoGrijanje
        {
            get { return _indirektnoGrijanje; }
        }

        [Browsable(false)]
        public bool Default
        {
            get { return _default; }
        }



        public VrstaSustavaGrijanja_Record(int id, string naziv, bool direktnoGrijanje, bool indirektnoGrijanje, bool _default = false)
        {
           
            _id = id;
            _naziv = naziv;
            _direktnoGrijanje = direktnoGrijanje;
            _indirektnoGrijanje = indirektnoGrijanje;
            // The optional parameter has the same name as the field, so this. is what makes the
            // assignment reach the field.
            this._default = _default;
        }

        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;

        }

    }
}
