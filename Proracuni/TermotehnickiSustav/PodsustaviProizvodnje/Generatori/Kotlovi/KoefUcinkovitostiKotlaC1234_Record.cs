/*
 * Holds one set of four double coefficients together with integer values for boiler type, boiler
 * and production year, plus a default flag. Every value comes in through the constructor, and
 * every property also has a setter, so a record can be changed after it is created. The class
 * itself never computes with the coefficients; it only carries them, unchanged, for whatever code
 * reads the properties.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    public class KoefUcinkovitostiKotlaC1234_Record : Logika
    {
        int _id;
        double _koeficijentC1;
        double _koeficijentC2;
        double _koeficijentC3;
        double _koeficijentC4;
        int _vrsteKotlova;
        int _kotao;
        /// <summary>
        /// Stored as a plain int with no range check, so zero or negative values are accepted just
        /// like any other.
        /// </summary>
        int _godinaProizvodnje;
        bool _default;
        //---------------------------------------------------------------
        public override string ObjectName
        {
            // The label is fixed and does not depend on any field of the record.
            get { return "Koeficijenti za proračun učinkovitosti kotla"; }
        }
        //---------------------------------------------------------------
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        //---------------------------------------------------------------
        public double KoeficijentC1
        {
            get { return _koeficijentC1; }
            set { _koeficijentC1 = value; }
        }
        //---------------------------------------------------------------
        public double KoeficijentC2
        {
            get { return _koeficijentC2; }
            set { _koeficijentC2 = value; }
        }
        //---------------------------------------------------------------
        public double KoeficijentC3
        {
            get { return _koeficijentC3; }
            set { _koeficijentC3 = value; }
        }
        //---------------------------------------------------------------                
        public double KoeficijentC4
        {
            get { return _koeficijentC4; }
            set { _koeficijentC4 = value; }
        }
        //---------------------------------------------------------------
        public int VrsteKotlova
        {
            get { return _vrsteKotlova; }
            set { _vrsteKotlova = value; }
        }
        //---------------------------------------------------------------
        public int Kotao
        {
            get { return _kotao; }
            set { _kotao = value; }
        }
        //---------------------------------------------------------------
        public int GodinaProizvodnje
        {
            get { return _godinaProizvodnje; }
            set { _godinaProizvodnje = value; }
        }
        //---------------------------------------------------------------
        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }
        //---------------------------------------------------------------
        public KoefUcinkovitostiKotlaC1234_Record(int id, double koeficijentC1, double koeficijentC2, double koeficijentC3, double koeficijentC4, int vrsteKotlova, int kotao, int godinaProizvodnje, bool _default = false)
        {
            // The last three int parameters come as vrsteKotlova, kotao, godinaProizvodnje; since
            // they share a type, a positional call that swaps them still compiles, so callers must
            // match this order exactly.
            _id = id;
            _koeficijentC1 = koeficijentC1;
            _koeficijentC2 = koeficijentC2;
            _koeficijentC3 = koeficijentC3;
            _koeficijentC4 = koeficijentC4;
            // Each field is assigned independently, so assigning kotao before vrsteKotlova, unlike
            // the parameter order, has no effect on the result.
            _kotao = kotao;
            _vrsteKotlova = vrsteKotlova;
            _godinaProizvodnje = godinaProizvodnje;
            // this. is needed because the parameter _default hides the field; the flag stays false
            // unless the caller passes true.
            this._default = _default;
        }
        //---------------------------------------------------------------
        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
