/*
 * Defines small option types that each pair an integer Id with a Naziv and a Default flag, and two
 * of them also carry a Temperatura value. Id, Naziv and Temperatura are set only by the
 * constructor and exposed read-only, while Default has a setter so the marked option can change
 * after construction. The types share no base class or interface, so code that handles them
 * together cannot treat them as one type.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.RashladniUredaji.PomocneKolekcije
{ 
    public class DovodRashladneVode
    {
        private int _id;
        private string _naziv;
        private bool _default;

        /// <summary>
        /// The optional third argument lets a two-argument call create an option whose Default is
        /// false, for example new DovodRashladneVode(1, naziv).
        /// </summary>
        public DovodRashladneVode(int id, string naziv, bool __default = false)
        {
            _id = id;
            _naziv = naziv;
            _default = __default;
        }

        public int Id { get { return _id; } }
        public string Naziv { get { return _naziv; } }
        /// <summary>
        /// Setting Default on one instance changes only that instance; nothing here keeps at most
        /// one option marked as default.
        /// </summary>
        public bool Default { get { return _default; } set { _default = value; } }
    }

    public class EkspanzijaRadneTvari
    {
        private int _id;
        private string _naziv;
        private bool _default;

        public EkspanzijaRadneTvari(int id, string naziv, bool __default = false)
        {
            _id = id;
            _naziv = naziv;
            _default = __default;
        }

        public int Id { get { return _id; } }
        public string Naziv { get { return _naziv; } }
        public bool Default { get { return _default; } set { _default = value; } }
    }

    public class GViKIliSobni
    {
        private int _id;
        private string _naziv;
        private bool _default;

        /// <summary>
        /// The constructor stores its arguments without checks, so a null or empty naziv and a zero
        /// or negative id are kept as given.
        /// </summary>
        public GViKIliSobni(int id, string naziv, bool __default = false)
        {
            _id = id;
            _naziv = naziv;
            _default = __default;
        }

        public int Id { get { return _id; } }
        public string Naziv { get { return _naziv; } }
        public bool Default { get { return _default; } set { _default = value; } }
    }

    public class KompresorIliSobni
    {
        private int _id;
        private string _naziv;
        private bool _default;

        public KompresorIliSobni(int id, string naziv, bool __default = false)
        {
            _id = id;
            _naziv = naziv;
            _default = __default;
        }

        public int Id { get { return _id; } }
        public string Naziv { get { return _naziv; } }
        public bool Default { get { return _default; } set { _default = value; } }
    }

    public class PovratTopline
    {
        private int _id;
        private string _naziv;
        private bool _default;

        public PovratTopline(int id, string naziv, bool __default = false)
        {
            _id = id;
            _naziv = naziv;
            _default = __default;
        }

        public int Id { get { return _id; } }
        public string Naziv { get { return _naziv; } }
        public bool Default { get { return _default; } set { _default = value; } }
    }

    public class RadnaTvar
    {
        private int _id;
        private string _naziv;
        private bool _default;

        public RadnaTvar(int id, string naziv, bool __default = false)
        {
            _id = id;
            _naziv = naziv;
            _default = __default;
        }

        public int Id { get { return _id; } }
        public string Naziv { get { return _naziv; } }
        public bool Default { get { return _default; } set { _default = value; } }
    }

    public class RegulacijaTemperatureIVlage
    {
        private int _id;
        private string _naziv;
        private bool _default;

        /// <summary>
        /// The type does not override Equals, so two instances with the same Id are still different
        /// objects to collections and to the == operator.
        /// </summary>
        public RegulacijaTemperatureIVlage(int id, string naziv, bool __default = false)
        {
            _id = id;
            _naziv = naziv;
            _default = __default;
        }

        public int Id { get { return _id; } }
        public string Naziv { get { return _naziv; } }
        public bool Default { get { return _default; } set { _default = value; } }
    }

    public class SrednjaTemperaturaIsparavanja
    {
        private int _id;
        private string _naziv;
        private double _temperatura;
        private bool _default;

        /// <summary>
        /// Unlike most options here, this one also takes a temperature, placed before the optional
        /// default flag, so a call gives id, naziv and temperature in that order.
        /// </summary>
        public SrednjaTemperaturaIsparavanja(int id, string naziv, double temperatura,
                                             bool __default = false)
        {
            _id = id;
            _naziv = naziv;
            _temperatura = temperatura;
            _default = __default;
        }

        public int Id { get { return _id; } }
        public string Naziv { get { return _naziv; } }
        /// <summary>
        /// Temperatura is read-only and unchecked; any double the caller passes, including NaN or
        /// infinity, is returned as is.
        /// </summary>
        public double Temperatura { get { return _temperatura; } }
        public bool Default { get { return _default; } set { _default = value; } }
    }
    
    public class TemperaturaOgrjevnogMedija
    {
        private int _id;
        private string _naziv;
        private bool _default;

        public TemperaturaOgrjevnogMedija(int id, string naziv, bool __default = false)
        {
            _id = id;
            _naziv = naziv;
            _default = __default;
        }

        public int Id { get { return _id; } }
        public string Naziv { get { return _naziv; } }
        public bool Default { get { return _default; } set { _default = value; } }
    }

    public class TemperaturaRashladneVode
    {
        private int _id;
        private string _naziv;
        private double _temperatura;
        private bool _default;

        /// <summary>
        /// Takes the same parameter order as SrednjaTemperaturaIsparavanja: id, naziv, temperature,
        /// then the optional default flag, which is false when left out.
        /// </summary>
        public TemperaturaRashladneVode(int id, string naziv, double temperatura, 
                                        bool __default = false)
        {
            _id = id;
            _naziv = naziv;
            _temperatura = temperatura;
            _default = __default;
        }

        public int Id { get { return _id; } }
        public string Naziv { get { return _naziv; } }
        public double Temperatura { get { return _temperatura; } }
        /// <summary>
        /// Default is the only settable member, so an instance can have its flag set or cleared
        /// later while Id, Naziv and Temperatura stay as constructed.
        /// </summary>
        public bool Default { get { return _default; } set { _default = value; } }
    }

    /// <summary>
    /// Despite the similar name, this type carries no temperature value, only Id, Naziv and Default
    /// like the plain options.
    /// </summary>
    public class TemperaturaRashladneVodeNaKondenzatoru
    {
        private int _id;
        private string _naziv;
        private bool _default;

        public TemperaturaRashladneVodeNaKondenzatoru(int id, string naziv, bool __default = false)
        {
            _id = id;
            _naziv = naziv;
            _default = __default;
        }

        public int Id { get { return _id; } }
        public string Naziv { get { return _naziv; } }
        public bool Default { get { return _default; } set { _default = value; } }
    }
}
