/*
 * Describes one selectable room-height entry: an id and a name that the user can see and edit in a
 * property grid, plus three flags and a default marker that are fixed at construction. The
 * Category, DisplayName, Description and ReadOnly attributes control how Id and Naziv appear in
 * the grid, while Browsable(false) keeps ObjectName and the flags out of it.
 */
using System.Windows.Forms;
using System.ComponentModel;

using Basics;
namespace Proracuni.TermotehnickiSustav.PodsustaviPredaje
{
    public class VisinaProstora_Record : Logika
    {
       
        public const string catKlasa = "Osnovni podaci o visini prostora";

        int _id;
        string _naziv;

        [Browsable(false), StambeneNestambeneVisible(false), IdejniProjektVisible(false), EnergetskiCertifikatVisible(false), GlavniProjektVisible(false), SlobodnostojeceVisible(false)]
        public override string ObjectName
        {
            get
            {
                return "Visina prostora";
            }
        }

        [Category(catKlasa), DisplayName("#"), Description("Identifikacijski broj visine prostora."), ReadOnly(true), DefaultValue("")]
		public int Id
		{
			get { return _id; }
            set { _id = value; }
		}

        [Category(catKlasa), DefaultValue(""), DisplayName("Naziv"), Description("Naziv kategorije visine prostora.")]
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
        /// The three flags have getters only, so the constructor is the one place they are set, and
        /// nothing checks that exactly one of them is true.
        /// </summary>
        bool _do_4m;
        [Browsable(false)]
        public bool Do_4m
        {
            get { return _do_4m; }
        }

        bool _od_4m_do_10m;
        [Browsable(false)]
        public bool Od_4m_do_10m
        {
            get { return _od_4m_do_10m; }
        }

        bool _vise_od_10m;
        [Browsable(false)]
        public bool Vise_od_10m
        {
            get { return _vise_od_10m; }
        }



        public VisinaProstora_Record(int id, string naziv, bool do_4m, bool od_4m_do_10m, bool vise_od_10m, bool _default = false)
        {

            _id = id;
            _naziv = naziv;
            _do_4m = do_4m;
            _od_4m_do_10m = od_4m_do_10m;
            _vise_od_10m = vise_od_10m;
            // The optional parameter has the same name as the field, so this. is needed to reach
            // the field; without it the parameter would be assigned to itself and Default would
            // stay false.
            this._default = _default;
        }

		public void Dispose(object objectToDispose)
		{

            objectToDispose = null;

		}

    }
    
}
