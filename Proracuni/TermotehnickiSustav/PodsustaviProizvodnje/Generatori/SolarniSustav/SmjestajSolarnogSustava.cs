/*
 * Holds one named placement option with an Id, a Default flag and a float K, set through the
 * constructor or the properties.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav
{
    public class SmjestajSolarnogSustava : Logika
    {
        int _id;
        string _naziv;
        float _k;
        bool _default;

        public SmjestajSolarnogSustava()
        { }
        /// <summary>
        /// K is stored as given. The collection supplies 1, 0.5 and 0 for its three placements.
        /// </summary>
        public SmjestajSolarnogSustava(int id, string Naziv, float k, bool _default=false)
        {
            Id = id;
            this.Naziv = Naziv;
            K = k;
            Default = _default;
        }
        public override string ObjectName => "Namjena solarnog sustava";

        public int Id { get => _id; set => _id = value; }
        public string Naziv { get => _naziv; set => _naziv = value; }
        public float K { get => _k; set => _k = value; }
        public bool Default { get => _default; set => _default = value; }
    }
}
