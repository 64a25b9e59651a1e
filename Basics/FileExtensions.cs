/*
 * Names the file kinds handled by the program, numbered 0 to 6.
 */
namespace Basics
{
    public enum FileExtensions
    {
        KIExpertRecoveryFile,
        KIExpertProject,
        KIExpertExportFile,
        KIExportSettingsFile,
        KILayoutFile,
        ECProjectFile,
        ECSettingsFile
    }
}
