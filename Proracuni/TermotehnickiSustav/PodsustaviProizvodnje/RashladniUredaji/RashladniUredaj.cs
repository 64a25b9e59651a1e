/*
 * Defines catalogue entries that give each kind of chiller a part-load value (PLV_AV) and
 * pressure-drop factors, with one class per cooling variant and each class derived from
 * HladeniRashladnikPLV. Each constructor copies its arguments into private fields, and the
 * properties only read them back, so no property can change an entry after it is created,
 * including its Default flag. The two water-cooled variants give one stored pressure-drop value to
 * both fR_VK and fR_TK. The air-cooled variant stores no such value and reports zero for both.
 */
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji
{
    #region PLV
    /// <summary>
    /// Water-cooled variant that also records a temperature and humidity control code and a heat
    /// recovery code. Like the water supply codes, these are plain integers stored without any
    /// range check.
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
        /// <summary>
        /// Holds the single pressure-drop value passed in as PadTlaka, and backs both fR_VK and
        /// fR_TK.
        /// </summary>
        private double _fr;
        private bool _default;

        public VodomHladeniRashladnikGViKPLV(
            int Id ,
            string OznakaKompresora,
            int RegulacijaTemperatureIVlage,
            int PovratTopline,
            int NacinDovodaVode,
            int VrstaDovodaVode,
            double Efikasnost,
            double PadTlaka,
            bool Default = false)
        {
            _id = Id;
            _oznakaKompresora = OznakaKompresora;
            _regulacijaTemperatureIVlage = RegulacijaTemperatureIVlage;
            _povratTopline = PovratTopline;
            _nacinDovodaVode = NacinDovodaVode;
            _vrstaDovodaVode = VrstaDovodaVode;
            // The Efikasnost argument is stored as the part-load value, so the catalogue's
            // efficiency figure is what PLV_AV later returns.
            _PLV_AV = Efikasnost;
            _fr = PadTlaka;
            this._default = Default;
        }

        public int Id { get => _id; }
        public string OznakaKompresora { get => _oznakaKompresora; }
        public int RegulacijaTemperatureIVlage { get => _regulacijaTemperatureIVlage; }
        public int PovratTopline { get => _povratTopline; }
        public int NacinDovodaVode { get => _nacinDovodaVode; }
        public int VrstaDovodaVode { get => _vrstaDovodaVode; }
        public double PLV_AV { get => _PLV_AV; }
        /// <summary>
        /// Both factors read the same field, so PadTlaka 0.05, for example, gives fR_VK = fR_TK =
        /// 0.05.
        /// </summary>
        public double fR_VK { get => _fr; }
        public double fR_TK { get => _fr; }
        public bool Default { get => _default; }
    }

    /// <summary>
    /// Like the variant above but without the temperature/humidity control and heat recovery codes;
    /// it keeps the water supply codes and the shared pressure-drop value.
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
            int Id,
            string OznakaKompresora,
            int NacinDovodaVode,
            int VrstaDovodaVode,
            double Efikasnost,
            double PadTlaka,
            bool Default = false)
        {
            _id = Id;
            _oznakaKompresora = OznakaKompresora;
            _nacinDovodaVode = NacinDovodaVode;
            _vrstaDovodaVode = VrstaDovodaVode;
            _PLV_AV = Efikasnost;
            _fr = PadTlaka;
            this._default = Default;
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
    /// Air-cooled variant, declared public unlike the two water-cooled classes, with a system type
    /// code in place of the water supply codes and no pressure-drop argument.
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
        /// The parameters carry the names the catalogue rows pass them by (named arguments).
        /// </summary>
        public ZrakomHladeniRashladnikPLV(
            int Id, 
            string OznakaKompresora,
            int VrstaSustava,
            int RegulacijaTemperatureIVlage,
            int PovratTopline,
            double Efikasnost,
            bool Default = false) 
        {
            _id = Id;
            _oznakaKompresora = OznakaKompresora;
            _vrstaSustava = VrstaSustava;
            _regulacijaTemperatureIVlage = RegulacijaTemperatureIVlage;
            _povratTopline = PovratTopline;
            _PLV_AV = Efikasnost;
            this._default = Default;
        }

        public int Id { get => _id; }
        public string OznakaKompresora { get => _oznakaKompresora; }
        public int VrstaSustava { get => _vrstaSustava; }
        public int RegulacijaTemperatureIVlage { get => _regulacijaTemperatureIVlage; }
        public int PovratTopline { get => _povratTopline; }
        public double PLV_AV { get => _PLV_AV; }
        /// <summary>
        /// No pressure-drop value is stored, so both factors are fixed at 0 for every air-cooled
        /// entry.
        /// </summary>
        public double fR_VK { get => 0 ; }
        public double fR_TK { get => 0; }
        public bool Default { get => _default; }
    }
    #endregion
}
