/*
 * Holds one pump control option for a PTV circulation loop: an id, a display name, the factor
 * C_pmp and a default flag. All four values come in through the constructor. Id and Naziv can be
 * changed afterwards, while C_pmp and Default are read-only. ObjectName supplies a fixed label for
 * this kind of object.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV
{
    /// <summary>
    /// opisuje regulaciju pumpe za PTV cirkulacijsku petlju
    /// </summary>
    public class FaktorRegulacijePumpe_Record : Basics.Logika
    {
        private int _id;
        private string _naziv;
        private double _c_pmp;
        private bool _default;


        /// <summary>
        /// naziv vrste objekta
        /// </summary>
        public override string ObjectName
        {
            get
            {
                return "Regulacija pumpe";
            }
        }

        // __________________________________________________________________________
        // C# GETERI-SETER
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
                return this._naziv;
            }
            set
            {
                this._naziv = value;
            }
        }

        /// <summary>
        /// Set only by the constructor, so the factor cannot change for the lifetime of the record.
        /// </summary>
        public double C_pmp
        {
            get { return _c_pmp; }
        }

        public bool Default
        {
            get
            {
                return _default;
            }
        }

        // _______________________________________________________

        public FaktorRegulacijePumpe_Record(int id, string naziv, double c_pmp, bool _default = false)
        {
            this._id = id;
            this._naziv = naziv;
            this._c_pmp = c_pmp;
            // The parameter _default shares the field's name, so this. is needed to write the
            // field; callers that omit the argument get false.
            this._default = _default;
        }

        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
