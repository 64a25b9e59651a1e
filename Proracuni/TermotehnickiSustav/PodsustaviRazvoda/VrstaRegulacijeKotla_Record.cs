/*
 * Holds one entry with an Id, a Naziv, two boolean flags (KonstantnaTemperatura,
 * PromjenjivaTemperatura) and a Default marker. The constructor sets all of them. Afterwards only
 * Id and Naziv can change. ObjectName overrides the Logika base with a fixed label.
 */
using Proracuni.RezultatProracuna;
using Basics;
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class VrstaRegulacijeKotla_Record : Logika
    {
        private int _id;
        private string _naziv;


        /// <summary>
        /// The two flags are independent. Both can be true or both false, because the constructor
        /// copies them without any check.
        /// </summary>
        private bool _konstantnaTemperatura;
        private bool _promjenjivaTemperatura;

        private bool _default;

        /// <summary>
        /// Constant label; it does not reflect Naziv or the flags.
        /// </summary>
        public override string ObjectName
        {
            get
            {
                return "Vrsta regulacije kotla";
            }
        }

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public string Naziv
        {
            get
            {
                return _naziv;
            }
            set
            {
                _naziv = value;
            }
        }


        public bool KonstantnaTemperatura
        {
            get
            {
                return _konstantnaTemperatura;
            }
        }
        public bool PromjenjivaTemperatura
        {
            get
            {
                return _promjenjivaTemperatura;
            }
        }
        public bool Default
        {
            get
            {
                return _default;
            }
        }
        /// <summary>
        /// _default is optional and false unless passed. The this. prefix is needed because the
        /// parameter shadows the field.
        /// </summary>
        public VrstaRegulacijeKotla_Record(int id, string naziv, bool konstantnaTemperatura, bool promjenjivaTemperatura, bool _default = false)
        {
            this._id = id;
            this._naziv = naziv;
            this._konstantnaTemperatura = konstantnaTemperatura;
            this._promjenjivaTemperatura = promjenjivaTemperatura;
            this._default = _default;
        }
        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
