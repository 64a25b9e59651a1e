/*
 * Holds one heat generator pressure drop option for PTV distribution: an id, a display name, the
 * Delta_P_W_gen value and a default flag. Values are passed once to the constructor. Id and Naziv
 * have setters, while Delta_P_W_gen and Default do not. ObjectName gives the fixed label used for
 * this record type.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV
{
    /// <summary>
    /// klasa koja opisuje pad tlaka generatora topline
    /// </summary>
    public class PadTlakaGeneratora_Record : Basics.Logika
    {
        private int _id;
        private string _naziv;
        private double _delta_P_W_gen;
        private bool _default;


        /// <summary>
        /// naziv vrste objekta
        /// </summary>
        public override string ObjectName
        {
            get
            {
                return "Pad tlaka generatora topline";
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

        public double Delta_P_W_gen
        {
            // Read-only and assigned only in the constructor, so the pressure drop stays as given
            // when the record was built.
            get { return _delta_P_W_gen; }
        }

        public bool Default
        {
            get
            {
                return _default;
            }
        }

        // _______________________________________________________

        public PadTlakaGeneratora_Record(int id, string naziv, double delta_P_W_gen, bool _default = false)
        {
            this._id = id;
            this._naziv = naziv;
            this._delta_P_W_gen = delta_P_W_gen;
            // The parameter _default has the field's name, so this. selects the field; callers
            // passing only three arguments get a non-default record.
            this._default = _default;
        }

        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
