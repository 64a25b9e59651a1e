/*
 * Stores one numeric coefficient, Vrijednost, for a specific pairing of a substation type and an
 * insulation class, together with its own Id. Unlike the other types here, it has no base class
 * and no ObjectName. It holds data only, with no logic beyond guarded setters. The two references
 * are kept exactly as given.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje
{
    public class Koef_B_dh_gen
    {
        #region Fields

        private int _id;
        private TipToplinskePodstanice _tipToplinskePodstanice;
        private KlasaIzolacijeToplinskePodstanice _klasaIzolacijeToplinskePodstanice;
        private double _vrijednost;

        #endregion // Fields

        #region Proprties

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                if (this._id != value)
                {
                    this._id = value;
                }
            }
        }

        public TipToplinskePodstanice TipToplinskePodstanice
        {
            get
            {
                return this._tipToplinskePodstanice;
            }
            set
            {
                // The setter assigns only when the new reference differs from the current one;
                // nothing else happens either way.
                if (this._tipToplinskePodstanice != value)
                {
                    this._tipToplinskePodstanice = value;
                }
            }
        }

        public KlasaIzolacijeToplinskePodstanice KlasaIzolacijeToplinskePodstanice
        {
            get
            {
                return this._klasaIzolacijeToplinskePodstanice;
            }
            set
            {
                if (this._klasaIzolacijeToplinskePodstanice != value)
                {
                    this._klasaIzolacijeToplinskePodstanice = value;
                }
            }
        }

        public double Vrijednost
        {
            get
            {
                return this._vrijednost;
            }
            set
            {
                if (this._vrijednost != value)
                {
                    this._vrijednost = value;
                }
            }
        }

        #endregion // Properties

        #region Constructors

        /// <summary>
        /// Every value passes through the property setters. Null for the type or the class is
        /// accepted without a check.
        /// </summary>
        public Koef_B_dh_gen(int id, TipToplinskePodstanice tipToplinskePodstanice, KlasaIzolacijeToplinskePodstanice klasaIzolacijeToplinskePodstanice, double vrijednost)
        {
            this.Id = id;
            this.TipToplinskePodstanice = tipToplinskePodstanice;
            this.KlasaIzolacijeToplinskePodstanice = klasaIzolacijeToplinskePodstanice;
            this.Vrijednost = vrijednost;
        }

        #endregion // Constructors
    }
}
