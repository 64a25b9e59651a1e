/*
 * Represents one result row that links an energy carrier (Energent) to the element that consumes
 * it. That element is a TermotehnickiSustav, a Rasvjeta or a FotonaponskiSustav. The row holds
 * settable totals (Isporucena, Primarna, Pomocna, Q_gen_in), each with a two-decimal string form,
 * plus four independent IsEnergent flags. Zona and NazivSustava are resolved from whichever linked
 * element is present, checked in a fixed priority order. The Zona setter follows the same order,
 * so what a read returns depends on which elements are attached at the time.
 */
using System;
using Proracuni.RezultatProracuna;
using Proracuni.SustaviRasvjete;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.FotonaponskiSustavi;
namespace Proracuni.TermotehnickiSustav
{
    public class PrimarnaPoElementima
    {
        private int _id;  // Id u bazi
        private string _naziv;  // Naziv TS-a
        private PrimarnaEnergijaEnergent _energent;
        private double _isporucena;
        private double _primarna;
        private double _pomocna;
        private double _Q_gen_in;

        /// <summary>
        /// At most one of the three element references is consulted: Zona and NazivSustava use the
        /// first non-null one in the order Termotehnicki, Rasvjeta, Fotonapon.
        /// </summary>
        private TermotehnickiSustav _termotehnicki;
        private Rasvjeta _rasvjeta;
        private FotonaponskiSustav _fotonapon;
        private int _idSustav;

        /// <summary>
        /// Backing store used only while no element is attached. Once an element is set, both reads
        /// and writes go to that element's Zona instead.
        /// </summary>
        private Zone.Zona _zona;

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
        /// Formats with "0.00" under the current culture: 1234.567 becomes "1234.57", or "1234,57"
        /// where the culture uses a comma. No thousands separator is added.
        /// </summary>
        public string strIsporucena
        {
            get
            {
                return String.Format("{0:0.00}", this.Isporucena);
            }
        }
        public double Primarna
        {
            get
            {
                return _primarna;
            }
            set
            {
                _primarna = value;
            }
        }
        public string strPrimarna
        {
            get
            {
                return String.Format("{0:0.00}", this.Primarna);
            }
        }
        public double Pomocna
        {
            get
            {
                return _pomocna;
            }
            set
            {
                _pomocna = value;
            }
        }
        public string strPomocna
        {
            get
            {
                return String.Format("{0:0.00}", this.Pomocna);
            }
        }
        public double Q_gen_in
        {
            get
            {
                return _Q_gen_in;
            }
            set
            {
                _Q_gen_in = value;
            }
        }
        public string strQ_gen_in
        {
            get
            {
                return String.Format("{0:0.00}", this.Q_gen_in);
            }
        }
        /// <summary>
        /// Auto-properties default to false. This class sets none of them and does not derive them
        /// from Energent, so the caller must set them.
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

        /// <summary>
        /// When several elements are attached, only the first one in priority order matters. For
        /// example, with both Termotehnicki and Rasvjeta set, the getter returns Termotehnicki.Zona
        /// and the setter changes only Termotehnicki.Zona.
        /// </summary>
        public Zone.Zona Zona
        {
            get
            {
                // The local _zona is returned only when all three element references are null.
                if (this.Termotehnicki == null && this.Rasvjeta == null && this.Fotonapon == null)
                    return _zona;

                if (this.Termotehnicki != null)
                    return this.Termotehnicki.Zona;
                if (this.Rasvjeta != null)
                    return this.Rasvjeta.Zona;
                if (this.Fotonapon != null)
                    return this.Fotonapon.Zona;

                return null;
            }
            set
            {
                // Each branch returns right after writing, so exactly one target is updated. A
                // value written to _zona while no element was attached is hidden once an element
                // is assigned later.
                if (this.Termotehnicki != null)
                {
                    this.Termotehnicki.Zona = value;
                    return;
                }
                if (this.Rasvjeta != null)
                {
                    this.Rasvjeta.Zona = value;
                    return;
                }
                if (this.Fotonapon != null)
                {
                    this.Fotonapon.Zona = value;
                    return;
                }
                _zona = value;
            }
        }

        public TermotehnickiSustav Termotehnicki
        {
            get
            {
                return _termotehnicki;
            }
            set
            {
                _termotehnicki = value;
            }
        }

        /// <summary>
        /// Uses the same priority as Zona, so the name always comes from the element whose zone is
        /// reported.
        /// </summary>
        public string NazivSustava
        {
            get
            {
                if (Termotehnicki != null)
                    return Termotehnicki.Naziv;
                if (Rasvjeta != null)
                    return Rasvjeta.Naziv;
                if (Fotonapon != null)
                    return Fotonapon.Naziv;
                // Fallback label returned when no element is attached.
                return "Nepoznato";
            }
        }
        public Rasvjeta Rasvjeta
        {
            get
            {
                return _rasvjeta;
            }
            set
            {
                _rasvjeta = value;
            }
        }
        public FotonaponskiSustav Fotonapon
        {
            get
            {
                return _fotonapon;
            }
            set
            {
                _fotonapon = value;
            }
        }
        public int IdSustav
        {
            get
            {
                return _idSustav;
            }
            set
            {
                _idSustav = value;
            }
        }
    }
}
