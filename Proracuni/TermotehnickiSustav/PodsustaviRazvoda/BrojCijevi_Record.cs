/*
 * A record for one heating-system pipe-count option. It holds an id, a name, two flags for the
 * single-pipe and two-pipe variants, and a default flag. Id and Naziv can be changed after
 * construction. The two variant flags and the default flag can only be set through the
 * constructor. ObjectName returns a fixed display name for every instance, whatever its data.
 */
using System;
using System.Data.Common;
using System.Drawing.Design;
using System.Windows.Forms.Design;

using Basics;

namespace Proracuni.TermotehnickiSustav.PodsustaviRazvoda
{
    public class BrojCijevi_Record:Logika
    {
        #region Fields
        /// <summary>
        /// Id zapisa.
        /// </summary>
        private int _id;

        /// <summary>
        /// Naziv
        /// </summary>
        private string _naziv;

        /// <summary>
        /// Je li sustav jednocijevni
        /// </summary>
        private bool _jednocijevniSustav;

        /// <summary>
        /// je li sustav dvocijevni
        /// </summary>
        private bool _dvocijevniSustav;

        /// <summary>
        /// Marks the record as a built-in default; false unless the constructor is given true.
        /// </summary>
        private bool _default;
        #endregion

        #region Propeties
        /// <summary>
        /// Naziv objekta.
        /// </summary>
        public override string ObjectName
        {
            get
            {
                return "Broj cijevi u sustavu grijanja";
            }
        }

        /// <summary>
        /// Id.
        /// </summary>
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
        public bool JednocijevniSustav { get { return _jednocijevniSustav; } }
        public bool DvocijevniSustav { get { return _dvocijevniSustav; } }

        public bool Default { get { return _default; } }
        #endregion

        #region Constructors - Initialization - Dispose
        /// <summary>
        /// The last parameter has the same name as the field, so the body assigns it through
        /// this._default.
        /// </summary>
        public BrojCijevi_Record(int id, string naziv, bool jednocijevniSustav, bool dvocijevniSustav, bool _default = false)
        {
            _id = id;
            _naziv = naziv;
            _jednocijevniSustav = jednocijevniSustav;
            _dvocijevniSustav = dvocijevniSustav;
            this._default = _default;
        }
        #endregion

        #region Public and Protected Methods
        public void Dispose(Object objectToDispose)
        {
            objectToDispose = null;
        }

        #endregion
    }
}
