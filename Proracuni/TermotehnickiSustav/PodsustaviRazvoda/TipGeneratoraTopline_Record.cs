/*
 * Describes one selectable entry by an Id, a Naziv, three independent boolean flags and a Default
 * marker. The constructor sets every field. Only Id and Naziv have setters, so the flags cannot
 * change after construction. ObjectName gives a fixed label through the Logika override.
 */
using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class TipGeneratoraTopline_Record : Logika
    {
        private int _id;
        private string _naziv;
        /// <summary>
        /// The three flags are not tied to one another. The constructor accepts any combination, so
        /// callers that need exactly one to be true must ensure that themselves.
        /// </summary>
        private bool _veciOd_0_3;
        private bool _manjiOd_0_3_manjiOd_35;
        private bool _manjiOd_0_3_veciOd_35;
        private bool _default;

        /// <summary>
        /// Fixed label shared by all instances; it does not depend on Naziv or the flags.
        /// </summary>
        public override string ObjectName
        {
            get
            {
                return "Tip generatora topline";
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
        public bool VeciOd_0_3
        {
            get
            {
                return _veciOd_0_3;
            }
        }
        public bool ManjiOd_0_3_manjiOd_35
        {
            get
            {
                return _manjiOd_0_3_manjiOd_35;
            }
        }
        public bool ManjiOd_0_3_veciOd_35
        {
            get
            {
                return _manjiOd_0_3_veciOd_35;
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
        /// The trailing _default parameter is optional and defaults to false. It is written through
        /// this._default because the parameter hides the field of the same name.
        /// </summary>
        public TipGeneratoraTopline_Record(int id, string naziv, bool veciOd_0_3, bool manjiOd_0_3_manjiOd_35, bool manjiOd_0_3_veciOd_35, bool _default = false)
        {
            this._id = id;
            this._naziv = naziv;
            this._veciOd_0_3 = veciOd_0_3;
            this._manjiOd_0_3_manjiOd_35 = manjiOd_0_3_manjiOd_35;
            this._manjiOd_0_3_veciOd_35 = manjiOd_0_3_veciOd_35;
            this._default = _default;
        }
        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
    }
}
