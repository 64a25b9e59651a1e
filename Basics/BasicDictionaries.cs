/*
 * Maps seven FileExtensions values to their extension strings, such as KILayoutFile to ".kilf",
 * for lookup by enum value. The dictionary is built on the first read of FileExtensionValues, and
 * the same instance is returned on every later read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Basics
{
    /// <summary>
    /// Kolekcija korisnih dictionary kolekcija
    /// </summary>
    public static class BasicDictionaries
    {
        private static Dictionary<FileExtensions, String> _FileExtensionValues;

        /// <summary>
        /// File extenzionsi kao dictionary
        /// </summary>
        public static Dictionary<FileExtensions, String> FileExtensionValues
        {
            get
            {
                // Null only before the first read. After that the filled dictionary is reused, so
                // the Add calls run once and never meet a duplicate key.
                if (_FileExtensionValues == null)
                {
                    _FileExtensionValues = new Dictionary<FileExtensions, string>();
                    _FileExtensionValues.Add(FileExtensions.KIExpertProject, ".kipf");
                    _FileExtensionValues.Add(FileExtensions.KIExpertExportFile, ".kief");
                    _FileExtensionValues.Add(FileExtensions.KIExpertRecoveryFile, ".kirf");
                    _FileExtensionValues.Add(FileExtensions.KIExportSettingsFile, ".kisf");
                    _FileExtensionValues.Add(FileExtensions.KILayoutFile, ".kilf");
                    _FileExtensionValues.Add(FileExtensions.ECProjectFile, ".ecp");
                    _FileExtensionValues.Add(FileExtensions.ECSettingsFile, ".ecs");
                }
                return _FileExtensionValues;
            }
        }
    }
}
