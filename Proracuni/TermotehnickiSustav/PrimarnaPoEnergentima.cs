/*
 * Describes one energy carrier's share of a result, optionally tied to a zone through IdZone. It
 * stores only the delivered amount Isporucena and a reference to a PrimarnaEnergijaEnergent.
 * Naziv, Faktor and FaktorCO2 are read straight from that reference, and Primarna and CO2 are
 * computed from Isporucena on every read. Energent must therefore be set before any of these
 * derived members or their string forms are used. The four IsEnergent flags are plain settable
 * values.
 */
using System;
using Proracuni.RezultatProracuna;
namespace Proracuni.TermotehnickiSustav
{
    public class PrimarnaPoEnergentima
    {
        private int _id;  // Id u bazi
        private PrimarnaEnergijaEnergent _energent;
        private double _isporucena;

        private int _idZone;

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
        public PrimarnaEnergijaEnergent Energent
        {
            get
            {
                return _energent;
            }
            set
            {
                _energent = value;
            }
        }
        /// <summary>
        /// Reads through Energent, so it throws a NullReferenceException when Energent is null. The
        /// same applies to Faktor and FaktorCO2.
        /// </summary>
        public string Naziv
        {
            get
            {
                return Energent.Naziv;
            }
        }
        public double Faktor
        {
            get
            {
                return Energent.Faktor;
            }
        }
        public double FaktorCO2
        {
            get
            {
                return Energent.FaktorCO2;
            }
        }
        public double Isporucena
        {
            get
            {
                return _isporucena;
            }
            set
            {
                _isporucena = value;
            }
        }
        /// <summary>
        /// Recomputed on every read rather than stored, so it follows later changes to Isporucena
        /// or Energent. For example, Isporucena 1000 with Faktor 1.1 gives 1100.
        /// </summary>
        public double Primarna
        {
            get
            {
                return Isporucena * Faktor;
            }
        }
        /// <summary>
        /// Computed like Primarna, using FaktorCO2 instead. For example, 1000 × 0.2 gives 200.
        /// </summary>
        public double CO2
        {
            get
            {
                return Isporucena * FaktorCO2;
            }
        }
        public int IdZone
        {
            get
            {
                return _idZone;
            }
            set
            {
                _idZone = value;
            }
        }
        /// <summary>
        /// The factors use five decimals while the amounts use two, so small factors stay visible:
        /// 0.000123 becomes "0.00012". Output follows the current culture's decimal separator.
        /// </summary>
        public string strFaktor
        {
            get
            {
                return String.Format("{0:0.00000}", this.Faktor);
            }
        }
        /// <summary>
        /// Two decimals under the current culture, with no grouping.
        /// </summary>
        public string strIsporucena
        {
            get
            {
                return String.Format("{0:0.00}", this.Isporucena);
            }
        }
        public string strPrimarna
        {
            get
            {
                return String.Format("{0:0.00}", this.Primarna);
            }
        }
        public string strFaktorCO2
        {
            get
            {
                return String.Format("{0:0.00000}", this.FaktorCO2);
            }
        }
        public string strCO2
        {
            get
            {
                return String.Format("{0:0.00}", this.CO2);
            }
        }
        /// <summary>
        /// Defaults to false and is not derived from Energent; callers set these flags explicitly.
        /// </summary>
        public bool IsEnergentGrijanje
        {
            get;
            set;
        }
        public bool IsEnergentHladjenje
        {
            get;
            set;
        }
        public bool IsEnergentGrijanjePTV
        {
            get;
            set;
        }
        public bool IsEnergentGrijanjeProstora
        {
            get;
            set;
        }
    }
}
