using System;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje
{
    /// <summary>
    /// Kolekcija mjesecnih vrijednosti tezinskih faktora f_H i f_W.
    /// </summary>
    public class TezinskiFaktori_Record
    {       
        /// <summary>
        /// Id.
        /// </summary>
        private int _id;
        public int Id { get { return _id; } }

        /// <summary>
        /// Mjesec.
        /// </summary>
        private int _mjesec;
        public int Mjesec { get { return _mjesec; } }

        /// <summary>
        /// Specificni tezinski faktori grijanja.
        /// </summary>
        private double _f_H;
        public double F_H { get { return _f_H; } }

        /// <summary>
        /// Specificni tezinski faktori pripreme PTV-a.
        /// </summary>
        private double _f_W;
        public double F_W { get { return _f_W; } }

        /// <summary>
        /// Regija.
        /// </summary>
        private int _regija;
        public int Regija { get { return _regija; } }

        /// <summary>
        /// Je li korisnički unos ili default
        /// </summary>
        private bool _default;
        public bool Default { get { return _default; } }
        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="id">Id.</param>
        /// <param name="mjesec">Mjesec.</param>
        /// <param name="f_H">Specificni tezinski faktori grijanja.</param>
        /// <param name="f_W">Specificni tezinski faktori pripreme PTV-a.</param>
        public TezinskiFaktori_Record(int id, int mjesec, double f_H, double f_W, int regija, bool _default = false)
        {
            // These fields are assigned only here, so a record cannot be changed after it is
            // built.
            _id = id;
            _mjesec = mjesec;
            _f_H = f_H;
            _f_W = f_W;
            _regija = regija;
            // The parameter has the same name as the field, so "this." is needed to assign the
            // field rather than the parameter itself.
            this._default = _default;
        }



        public void Dispose(Object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
