/*
 * Holds one named purpose option with an Id, a name and a Default flag that is false unless it is
 * passed in.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav
{
    public class NamjenaSolarnogSustava : Logika
    {
        int _id;
        string _naziv;
        bool _default;

        public NamjenaSolarnogSustava()
        { }
        /// <summary>
        /// The collection assigns these Ids from its Namjena enum values.
        /// </summary>
        public NamjenaSolarnogSustava(int id, string Naziv, bool _default=false)
        {
            Id = id;
            this.Naziv = Naziv;
            Default = _default;
        }
        public override string ObjectName => "Namjena solarnog sustava";

        public int Id { get => _id; set => _id = value; }
        public string Naziv { get => _naziv; set => _naziv = value; }
        public bool Default { get => _default; set => _default = value; }
    }
}
