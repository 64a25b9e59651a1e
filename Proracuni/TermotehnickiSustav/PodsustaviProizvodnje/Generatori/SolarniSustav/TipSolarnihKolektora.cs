/*
 * Holds one solar collector type: an Id, a name, the coefficient a1, the IAM factor and a flag
 * that marks the default type. Its setters only assign, with no change events and no database
 * writes, so edits stay in memory.
 */
using DataBase;
using Basics;


namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav
{
    public class TipSolarnihKolektora : Logika
    {
        #region Privatne varijable
        private int _id;
        private string _naziv;
        private double _a1;
        private double _IAM_faktor;
        private bool _default;
        #endregion

        #region Constructors

        /// <summary>
        /// Leaves Id at 0, Naziv null, both coefficients 0 and Default false.
        /// </summary>
        public TipSolarnihKolektora()
        {
            
        }

        /// <summary>
        /// The parameter _default hides the field of the same name, so this.Default = _default
        /// assigns the argument, which is false when it is omitted.
        /// </summary>
        public TipSolarnihKolektora(int id, string Naziv, double a1, double IAM_faktor, bool _default=false)
        {
            // Values go through the properties, which here only store them.
            this.Id = id;
            this.Naziv = Naziv;
            this.a1 = a1;
            this.IAM_faktor = IAM_faktor;
            this.Default = _default;
        }
        #endregion

        #region IDatabaseObject override

        public override string ObjectName
        {
            // The same fixed display name for every instance.
            get { return "Tip solarnih kolektora"; }
        }
        #endregion

        #region Svojstva

        /// <summary>
        /// Dohvat id-a
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        public string Naziv
        {
            get { return _naziv; }
            set
            {
                _naziv = value;
            }
        }
        

        /// <summary>
        /// Koeficijent toplinskih gubitaka proporcionalnih temperaturnoj razlici između apsorbera i okoline
        /// </summary>
        public double a1
        {
            get { return _a1; }
            set
            {
                _a1 = value;
            }
        }
        /// <summary>
        /// IAM faktor - faktor korekcije prema kutu upada
        /// </summary>
        public double IAM_faktor
        {
            get { return _IAM_faktor; }
            set
            {
                _IAM_faktor = value;
            }
        }

        /// <summary>
        /// Zadani tip kolektora
        /// </summary>
        public bool Default
        {
            get { return _default; }
            set            
            {
                _default = value;
            }
        }
        #endregion


    }
}
