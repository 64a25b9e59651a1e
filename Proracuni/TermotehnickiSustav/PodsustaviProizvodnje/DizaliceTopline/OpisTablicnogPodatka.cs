/*
 * Holds the three pieces of text used to label a table of row values: a prefix and a suffix placed
 * around each row's defining value, plus one shared description. The properties are plain
 * read/write wrappers over the fields.
 */
namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline
{
    public class OpisTablicnogPodatka
    {
        #region Attributes

        private string _sufix;
        private string _prefix;
        private string _description;

        #endregion

        #region Properties

        public string Sufix
        {
            get { return _sufix; }
            set { _sufix = value; }
        }

        public string Prefix
        {
            get { return _prefix; }
            set { _prefix = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        #endregion Accessor methods

        #region Construction

        /// <summary>
        /// Arguments come in the order prefix, sufix, description, which differs from the order of
        /// the Sufix and Prefix properties.
        /// </summary>
        public OpisTablicnogPodatka(string prefix, string sufix, string description)
        {
            _sufix = sufix;
            _prefix = prefix;
            _description = description;
        }

        #endregion
    }
}
