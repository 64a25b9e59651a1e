namespace TheArtOfDev.HtmlRenderer.Adapters
{
    /// <summary>
    /// Adapter for platform specific control object, the parent a context menu is shown on.
    /// </summary>
    public abstract class RControl
    {
    }
}
