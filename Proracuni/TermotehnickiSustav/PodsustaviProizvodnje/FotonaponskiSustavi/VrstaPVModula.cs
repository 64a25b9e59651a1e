/*
 * Describes one option with a Naziv, two floats DonjaPredlozena and GornjaPredlozena, a factor
 * K_pk and a Default flag. It only stores what the constructor or setters give it.
 */
using System.Data.Common;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi
{
    public class VrstaPVModula : Basics.Logika
    {
        int _id;
        string _naziv;
        float _donjaPredlozena;
        float _gornjaPredlozena;
        float _K_pk;
        /// <summary>
        /// Initialised to false, so the parameterless constructor yields a non-default item.
        /// </summary>
        bool _default = false;

        public VrstaPVModula() { }
        /// <summary>
        /// Values are taken as passed. Nothing checks that DonjaPredlozena is at most
        /// GornjaPredlozena, and Default is false unless passed.
        /// </summary>
        public VrstaPVModula(int id, string naziv, float donjaPredlozena, float gornjaPredlozena, float k_pk, bool _default = false)
        {
            _id = id;
            _naziv = naziv;
            _donjaPredlozena = donjaPredlozena;
            _gornjaPredlozena = gornjaPredlozena;
            // this. is needed because the parameter _default hides the field. No assignment
            // depends on another, so their order has no effect.
            this._default = _default;
            _K_pk = k_pk;
        }

        public override string ObjectName
        {
            get
            {
                return "Vrsta PV modula";

            }
        }
        #region Properties
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Naziv
        {
            get { return _naziv; }
            set { _naziv = value; }
        }
        public float DonjaPredlozena
        {
            get { return _donjaPredlozena; }
            set { _donjaPredlozena = value; }
        }
        public float GornjaPredlozena
        {
            get { return _gornjaPredlozena; }
            set { _gornjaPredlozena = value; }
        }
        public float K_pk
        {
            get { return _K_pk; }
            set { _K_pk = value; }
        }
        public bool Default
        {
            get { return _default; }
            set { _default = value; }
        }
        #endregion
    }
}
