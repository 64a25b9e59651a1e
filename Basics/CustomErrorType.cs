/*
 * Error levels numbered 0 to 3 in order, from NoError to FatalError.
 */
namespace Basics
{
    public enum CustomErrorType
    {
        NoError,
        Warning,
        Error,
        FatalError
    }
}
