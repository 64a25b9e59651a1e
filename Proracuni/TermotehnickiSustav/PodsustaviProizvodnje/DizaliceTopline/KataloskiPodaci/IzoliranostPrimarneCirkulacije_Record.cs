/*
 * IzoliranostPrimarneCirkulacije_Record is a catalogue entry with an Id, a Naziv, a coefficient K
 * and a Default flag. Id and Naziv can be changed later, while K and Default are set only by the
 * constructor.
 */
using System.Data.Common;

using Basics;
using DataBase;

namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline.KataloskiPodaci
{
    public class IzoliranostPrimarneCirkulacije_Record : Logika
    {
        #region fields

        int _id;
        string _naziv;

        double _k;

        bool _default;
        #endregion

        #region properties

        /// <summary>
        /// ObjectName is a fixed label, the same for every instance.
        /// </summary>
        public override string ObjectName
        {
            get { return "Izolacija cjevovoda primarne cirkulacije"; }
        }


        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Naziv
        {
            get { return _naziv; }
            set { _naziv = value; }
        }

        public double K
        {
            get { return _k; }
        }

        public bool Default
        {
            get { return _default; }
        }


        #endregion

        #region Constructors

        public IzoliranostPrimarneCirkulacije_Record(int id, string naziv, double k, bool _default = false)
        {
            this._id = id;
            this._naziv = naziv;

            this._k = k;

            // The parameter named _default hides the field, so this. is needed to assign the
            // field.
            this._default = _default;
        }
        #endregion

        #region Destructors

        /// <summary>
        /// Setting the parameter to null affects only the local copy of the reference, not the
        /// caller's variable.
        /// </summary>
        public void Dispose(object objectToDispose)
        {
            objectToDispose = null;
        }
        #endregion

    }
}
