/*
 * Lists outcomes of a file backup; OK is 0, the enum's default value.
 */
namespace Basics
{
    public enum BackupFilesResults
    {
        OK,
        UnauthorizedAccessException,
        NotEnoughSpaceException,
        IOException,
        OtherException
    }
}
