/*
 * Button results of a message box; None is last, so a default value is Da.
 */
namespace Basics
{
    public enum MessageBoxResults
    {
        Da,
        Ne,
        Odustani,
        Uredu,
        None
    }
}
