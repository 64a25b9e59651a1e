/*
 * Represents one heating-type option as an id and an editable name shown in a property grid, plus
 * a default marker and two flags, for air heating and for heating by heat emitters, that are fixed
 * at construction. Id is shown read-only under the catKlasa category, and Browsable(false) hides
 * ObjectName and the flags from the grid.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    public class VrstaGrijanjaUcinkovitost_Record : Logika
	{
		public const string catKlasa = "Vrsta grijanja s obzirom na učinkovitost";
        
        int _id;
        string _naziv;

        [Browsable(false), GlavniProjektVisible(false), IdejniProjektVisible(false), StambeneNestambeneVisible(false), SlobodnostojeceVisible(false), EnergetskiCertifikatVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Vrsta grijanja";
            }
        }
        
        [Category(catKlasa), DisplayName("#"), Description("Identifikacijski broj."), DefaultValue(""), ReadOnly(true)]

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DisplayName("Naziv"), Description("Naziv vrste grijanja."), DefaultValue(""), Category(catKlasa)]
        public string Naziv
        {
            get { return _naziv; }
            set { _naziv = value; }
        }

        bool _default;
        [Browsable(false)]
        public bool Default
        {
            get { return _default; }
        }

        /// <summary>
        /// Both flags are read-only and are assigned only in the constructor, which stores them
        /// without comparing them, so both may be true or both false.
        /// </summary>
        bool _zracnoGrijanje;
        [Browsable(false)]
        public bool ZracnoGrijanje
        {
            get { return _zracnoGrijanje; }
        }

        bool _grijanjeOgrjevnimTijelima;
        [Browsable(false)]
        public bool GrijanjeOgrjevnimTijelima
        {
            get { return _grijanjeOgrjevnimTijelima; }
        }                


        public VrstaGrijanjaUcinkovitost_Record(int id, string naziv, bool zracnoGrijanje, bool grijanjeOgrjevnimTijelima, bool _default = false)
        {
           
            _id = id;
            _naziv = naziv;
            _zracnoGrijanje = zracnoGrijanje;
            _grijanjeOgrjevnimTijelima = grijanjeOgrjevnimTijelima;
            // this. selects the field because the optional parameter is also named _default.
            this._default = _default;
        }

		public void Dispose(object objectToDispose)
		{

            objectToDispose = null;

		}

	}
}
