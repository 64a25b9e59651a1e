/*
 * Holds a named operating mode for the extra heater, made of one float coefficient, an Id and a
 * Default flag.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav
{
    public class NacinRadaDodatnogGrijaca : Logika
    {
        int _id;
        string _naziv;
        bool _default;
        float _regul_koef_x;

        public NacinRadaDodatnogGrijaca()
        {
        }

        /// <summary>
        /// Default stays false unless it is passed in. The collection passes true only for its
        /// first mode.
        /// </summary>
        public NacinRadaDodatnogGrijaca(int id, string Naziv, float RegulacijskiKoeficijent_X, bool _default=false)
        {
            Id = id;
            this.Naziv = Naziv;
            RegulacijskiKoeficijentX = RegulacijskiKoeficijent_X;
            Default = _default;
        }
        public override string ObjectName => "Nacin rada dodatnog grijaca";

        public int Id { get => _id; set => _id = value; }
        public string Naziv { get => _naziv; set => _naziv = value; }
        public float RegulacijskiKoeficijentX { get => _regul_koef_x; set => _regul_koef_x = value; }
        public bool Default { get => _default; set => _default = value; }
    }
}
