/*
 * Lazily created single settings object: Instance builds it on the first read and returns the same
 * one afterwards. The private constructor blocks any other creation, and
 * HideAdditionalImplementation stays false until it is set.
 */
using Basics;

namespace BasicLibrary
{
    public class SettingsEC
    {
        private SettingsEC()
        {

        }

        private static SettingsEC instance;
        public static SettingsEC Instance
        {
            get
            {
                if (instance == null && instance == null)
                {
                    instance = new SettingsEC();

                }
                return instance;
            }
        }

        #region HideAdditionalImplementation

        private bool hideAdditionalImplementation;
        public bool HideAdditionalImplementation
        {
            get { return hideAdditionalImplementation; }
            set { hideAdditionalImplementation = value; }
        }

        #endregion
    }
}
