/*
 * Button sets for a question dialog; Yes alone is 0, the default value.
 */
namespace Basics
{
    public enum DialogQuestionButtons
    {
        Yes,
        YesNo,
        YesNoCancel
    }
}
