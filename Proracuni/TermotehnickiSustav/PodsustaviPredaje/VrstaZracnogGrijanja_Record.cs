/*
 * Stores one air-heating system option: an id, a name, a default marker, and flags for heating
 * supply air and for heating recirculated air. Unlike the other records, Id and Naziv have no
 * setters, so every value is fixed once the constructor runs.
 */
using System.Windows.Forms;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
	public class VrstaZracnogGrijanja_Record : Logika
	{
		
		int _id;
		string _naziv;

        public override string ObjectName
        {
            get
            {
                return "Sustav zračnog grijanja";
            }
        }

		public int Id
		{
			get { return _id; }
		}
		
        public string Naziv
        {
            get { return _naziv; }
        }
		
        bool _default;
        public bool Default
        {
            get { return _default; }
        }

        bool _grijanjeUbacivanogZraka;
        public bool GrijanjeUbacivanogZraka
        {
            get { return _grijanjeUbacivanogZraka; }
        }

        /// <summary>
        /// Both flags can be passed as true, because the constructor stores them without checking
        /// how they combine.
        /// </summary>
        bool _grijanjeOptocnogZraka;
        public bool GrijanjeOptocnogZraka
        {
            get { return _grijanjeOptocnogZraka; }
        }


        public VrstaZracnogGrijanja_Record(int id, string naziv, bool grijanjeUbacivanogZraka, bool grijanjeOptocnogZraka, bool _default = false)
        {
           
            _id = id;
            _naziv = naziv;
            _grijanjeUbacivanogZraka = grijanjeUbacivanogZraka;
            _grijanjeOptocnogZraka = grijanjeOptocnogZraka;
            // this. picks the field rather than the optional parameter of the same name.
            this._default = _default;
        }

        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;

        }

    }

}
