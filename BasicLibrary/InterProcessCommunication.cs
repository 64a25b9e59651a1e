/*
 * Declares a delegate type taking a count and a ProgressBarStyle.
 */
using System.Windows.Forms;

namespace BasicLibrary
{
    public delegate void ThreadedDialogProgressShow(int count, ProgressBarStyle style);

}
