/*
 * Two plain lookup records, each holding an integer id, a text label and a default flag, with
 * public setters and no validation or persistence. They have the same shape and differ only in the
 * name of the text property.
 */
namespace Proracuni.TermotehnickiSustav.GViK.PomocneKolekcije
{
    using Basics;
    using DataBase;
    using System.ComponentModel;
    using System.Data.Common;
    using System.Drawing.Design;
    using TypeConverter = System.ComponentModel.TypeConverter;

    /// <summary>
    /// Record pairing an id with a text stored in NacinRegulacije; Default marks the entry that
    /// counts as the preselected one in a list of such records.
    /// </summary>
    public class RegulacijaVodenihOvlazivaca_Record
    {

        #region Fields

        private int _id;
        private string _nacinRegulacije;
        private bool _default;

        #endregion //Fields

        #region Constructors

        /// <summary>
        /// The default flag is optional and false when omitted. The constructor stores all
        /// arguments as given, including a null text.
        /// </summary>
        public RegulacijaVodenihOvlazivaca_Record(int id, string nacinRegulacije, bool __default = false)
        {
            _id = id;
            _nacinRegulacije = nacinRegulacije;
            _default = __default;
        }

        #endregion //Constructors

        #region Properties

        public int Id
        {
            get
            {
                return (_id);
            }
            set
            {
                _id = value;
            }
        }

        public string NacinRegulacije
        {
            get
            {
                return (_nacinRegulacije);

            }
            set
            {
                _nacinRegulacije = value;
            }
        }

        public bool Default
        {
            get
            {
                return (_default);

            }
            set
            {
                _default = value;
            }
        }

        #endregion //Properties

    }

    /// <summary>
    /// Same structure as RegulacijaVodenihOvlazivaca_Record, with the text held in TipOvlazivaca.
    /// </summary>
    public class TipOvlazivaca_Record
    {

        #region Fields

        private int _id;
        private string _tipOvlazivaca;
        private bool _default;

        #endregion //Fields

        #region Constructors

        /// <summary>
        /// The default flag is false unless passed. Nothing checks that only one record in a list
        /// is marked default.
        /// </summary>
        public TipOvlazivaca_Record(int id, string tipOvlazivaca, bool __default = false)
        {
            _id = id;
            _tipOvlazivaca = tipOvlazivaca;
            _default = __default;
        }

        #endregion // Constructors

        #region Properties

        public int Id
        {
            get
            {
                return (_id);
            }
            set
            {
                _id = value;
            }
        }

        public string TipOvlazivaca
        {
            get
            {
                return (_tipOvlazivaca);

            }
            set
            {
                _tipOvlazivaca = value;
            }
        }

        public bool Default
        {
            get
            {
                return (_default);

            }
            set
            {
                _default = value;
            }
        }

        #endregion //Properties

    }
}
