/*
 * Names the kinds of custom dialog; DialogOk is 0, the default value.
 */
namespace Basics
{
    public enum CustomDialogTypes
    {
        DialogOk,
        DialogQuestion,
        DialogSelfClose
    }
}
