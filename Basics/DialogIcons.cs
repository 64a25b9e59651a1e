/*
 * Dialog icon choices; None is last, so a default value is Delete.
 */
namespace Basics
{
    public enum DialogIcons
    {
        Delete,
        Help,
        Warning,
        Question,
        Save,
        Info,
        OK,
        Error,
        None
    }
}
