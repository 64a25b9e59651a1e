namespace BasicLibrary
{
    /// <summary>
    /// Progress window for work that changes controls: the work runs on the UI thread, and the
    /// window keeps being drawn through the progress steps (comProgressBar.PerformStep).
    /// </summary>
    public class ThreadedDialogProgress : DialogProgress
    {
    }
}
