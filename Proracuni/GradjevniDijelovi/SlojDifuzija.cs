/*
 * Holds one diffusion sublayer built by SlojCollection.ConvertToSlojDifuzija: copied flags, the
 * material, a share of the thickness and R, and a reference back to the source Sloj. Sd is not
 * stored; it is computed on every read from the source layer's Mi, corrected through
 * Materijal.KorekcijaMi.
 */
using System;
using System.ComponentModel;
using Math = System.Math;

namespace Proracuni.GradjevniDijelovi
{
    public class SlojDifuzija
    {
        private bool _chkHidro;
        private bool _chkZrak;
        private Materijali.Materijal _materijal;
        private float _debljina;
        private float _r;
        private int _zrakV;

        /// <summary>
        /// SlojReference must be set before Sd is read, because IzracunSd takes Mi from it.
        /// </summary>
        private Sloj _sloj;
        private HeterogeniSlojCollection _heterogeniSlojevi;

        public HeterogeniSlojCollection HeterogeniSlojevi
        {
            get
            {
                return _heterogeniSlojevi;
            }
            set
            {
                _heterogeniSlojevi = value;
            }
        }
        [Browsable(false)]
        public Materijali.Materijal Materijal
        {
            get { return _materijal; }
            set
            {
                if (_materijal != value)
                {
                    _materijal = value;
                }
            }
        }
        public float Debljina
        {
            get { return _debljina; }
            set
            {
                _debljina = value;
            }
        }
        public float R
        {
            get { return _r; }
            set
            {
                _r = value;
            }
        }
        public float Sd
        {
            get
            {
                return IzracunSd();
            }
        }
        public bool ChkZrakBool
        {
            get { return _chkZrak; }
            set
            {
                _chkZrak = value;
            }
        }
        public bool ChkHidroBool
        {
            get { return _chkHidro; }
            set
            {
                _chkHidro = value;
            }
        }
        public int ZrakV
        {
            get { return _zrakV; }
            set
            {
                _zrakV = value;
            }
        }

        public Sloj SlojReference
        {
            get
            {
                return _sloj;
            }
            set
            {
                _sloj = value;
            }
        }

        #region Funkcionalnost
        /// <summary>
        /// Metoda koja izračunava Sd za određeni sloj difuzije
        /// </summary>
        /// <returns></returns>
        private float IzracunSd()
        {
            // The air flag is checked first and gives a fixed 0.01 whatever the thickness; every
            // other case multiplies the corrected Mi by Debljina divided by 100, so a corrected Mi
            // of 20 and Debljina 5 give 20 × 0.05 = 1.0.
            float sd = 0.0F;
            float mi = Materijali.Materijal.KorekcijaMi(SlojReference.Mi);
            float debljinaSloja = Debljina / 100F;
            if (ChkZrakBool)
            {
                sd = 0.01F;
            }
            else if (Materijal.KosiBool)//kosi slojevi
            {
                sd = mi * debljinaSloja;//debljina mjesto da bude u stepenima
            }
            else if (Materijal.HeteroBool)//heterogeni slojevi
            {
                // A heterogeneous layer adds 0.01 on top when
                // HeterogeniSlojevi.PostojiVisokoVentiliraniPodslojZraka returns true, so
                // HeterogeniSlojevi must be non-null on this path.
                sd = mi * debljinaSloja;
                if (HeterogeniSlojevi.PostojiVisokoVentiliraniPodslojZraka())
                {
                    sd += 0.01F;
                }
            }
            else
            {
                sd = mi * debljinaSloja;
            }
            return sd;
        }
        #endregion
    }
}
