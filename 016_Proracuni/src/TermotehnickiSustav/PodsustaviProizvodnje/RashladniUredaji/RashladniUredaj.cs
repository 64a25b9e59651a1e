
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji
{
    #region PLV
    /// <summary>
    /// A part-load record for a water-cooled chiller. Every value comes from the constructor and is
    /// read-only afterwards, and the integer fields are stored as given with no range check.
    /// </summary>
    class VodomHladeniRashladnikGViKPLV : HladeniRashladnikPLV
    {
        private int _id;
        private string _oznakaKompresora;
        private int _regulacijaTemperatureIVlage;
        private int _povratTopline;
        private int _nacinDovodaVode;
        private int _vrstaDovodaVode;
        private double _PLV_AV;
        private double _fr;
        private bool _default;

        public VodomHladeniRashladnikGViKPLV(
            int id ,
            string oznakaKompresora,
            int regulacijaTemperatureIVlage,
            int povratTopline,
            int nacinDovodaVode,
            int vrstaDovodaVode,
            double plv_AV,
            double fr,
            bool _default = false)
        {
            _id = id;
            _oznakaKompresora = oznakaKompresora;
            _regulacijaTemperatureIVlage = regulacijaTemperatureIVlage;
            _povratTopline = povratTopline;
            _nacinDovodaVode = nacinDovodaVode;
            _vrstaDovodaVode = vrstaDovodaVode;
            _PLV_AV = plv_AV;
            _fr = fr;
            this._default = _default;
        }

        public int Id { get => _id; }
        public string OznakaKompresora { get => _oznakaKompresora; }
        public int RegulacijaTemperatureIVlage { get => _regulacijaTemperatureIVlage; }
        public int PovratTopline { get => _povratTopline; }
        public int NacinDovodaVode { get => _nacinDovodaVode; }
        public int VrstaDovodaVode { get => _vrstaDovodaVode; }
        public double PLV_AV { get => _PLV_AV; }
        /// <summary>
        /// fR_VK and fR_TK both return the one correction factor passed in as fr, so a water-cooled
        /// entry always has equal values for the two.
        /// </summary>
        public double fR_VK { get => _fr; }
        public double fR_TK { get => _fr; }
        public bool Default { get => _default; }
    }

    /// <summary>
    /// Unlike the other water-cooled entry, this one carries no temperature and humidity control or
    /// heat recovery, only the compressor label, water supply fields, PLV_AV and fr.
    /// </summary>
    class VodomHladeniRashladnikSobniPLV : HladeniRashladnikPLV
    {
        private int _id;
        private string _oznakaKompresora;
        private int _nacinDovodaVode;
        private int _vrstaDovodaVode;
        private double _PLV_AV;
        private double _fr;
        private bool _default;

        public VodomHladeniRashladnikSobniPLV(
            int id,
            string oznakaKompresora,
            int nacinDovodaVode,
            int vrstaDovodaVode,
            double plv_AV,
            double fr,
            bool _default = false)
        {
            _id = id;
            _oznakaKompresora = oznakaKompresora;
            _nacinDovodaVode = nacinDovodaVode;
            _vrstaDovodaVode = vrstaDovodaVode;
            _PLV_AV = plv_AV;
            _fr = fr;
            this._default = _default;
        }


        public int Id { get => _id; }
        public string OznakaKompresora { get => _oznakaKompresora; }
        public int NacinDovodaVode { get => _nacinDovodaVode; }
        public int VrstaDovodaVode { get => _vrstaDovodaVode; }
        public double PLV_AV { get => _PLV_AV; }
        public bool Default { get => _default; }
        public double fR_VK { get => _fr; }
        public double fR_TK { get => _fr; }
    }

    /// <summary>
    /// A part-load record for an air-cooled chiller. It adds a system type and has no water supply
    /// fields.
    /// </summary>
    public class ZrakomHladeniRashladnikPLV : HladeniRashladnikPLV
    {
        private int _id;
        private string _oznakaKompresora;
        private int _vrstaSustava;
        private int _regulacijaTemperatureIVlage;
        private int _povratTopline;
        private double _PLV_AV;
        private bool _default;

        /// <summary>
        /// The parameter is spelled regulacijaTemperatureIVlade, but it fills
        /// _regulacijaTemperatureIVlage, so callers that use named arguments must use this
        /// spelling.
        /// </summary>
        public ZrakomHladeniRashladnikPLV(
            int id, 
            string oznakaKompresora,
            int vrstaSustava,
            int regulacijaTemperatureIVlade,
            int povratTopline,
            double plv_AV,
            bool _default = false) 
        {
            _id = id;
            _oznakaKompresora = oznakaKompresora;
            _vrstaSustava = vrstaSustava;
            _regulacijaTemperatureIVlage = regulacijaTemperatureIVlade;
            _povratTopline = povratTopline;
            _PLV_AV = plv_AV;
            this._default = _default;
        }

        public int Id { get => _id; }
        public string OznakaKompresora { get => _oznakaKompresora; }
        public int VrstaSustava { get => _vrstaSustava; }
        public int RegulacijaTemperatureIVlage { get => _regulacijaTemperatureIVlage; }
        public int PovratTopline { get => _povratTopline; }
        public double PLV_AV { get => _PLV_AV; }
        /// <summary>
        /// Air-cooled entries take no correction factor, so both fR_VK and fR_TK are fixed at 0
        /// here.
        /// </summary>
        public double fR_VK { get => 0 ; }
        public double fR_TK { get => 0; }
        public bool Default { get => _default; }
    }
    #endregion
}
