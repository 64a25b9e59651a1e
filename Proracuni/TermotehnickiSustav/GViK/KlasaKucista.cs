/*
 * Holds one housing class row, made of an id, a name, a U coefficient and a default flag. The
 * constructor sets all four, and each stays editable afterwards through its public property.
 */
using Basics;
namespace Proracuni.TermotehnickiSustav.GViK
{
    /// <summary>
    /// A housing class with its U coefficient.
    /// </summary>
    public class KlasaKucista
    {
        private int _id;
        private string _naziv;
        private double _U_koeficijent;
        private bool _default;
        /// <summary>
        /// A row is non-default unless true is passed for __default, and nothing here keeps that
        /// flag unique across rows.
        /// </summary>
        public KlasaKucista(int id, string naziv, double u_koeficijent, bool __default = false)
        {
            _id = id;
            _naziv = naziv;
            _U_koeficijent = u_koeficijent;
            _default = __default;
        }

        public int Id { get { return _id; } set { _id = value; } }
        public string Naziv { get { return _naziv; } set { _naziv = value; } }
        public double U { get { return _U_koeficijent; } set { _U_koeficijent = value; } }
        public bool Default { get { return _default; } set { _default = value; } }
    }
}
