namespace TheArtOfDev.HtmlRenderer.Adapters.Entities
{
    /// <summary>
    /// A location on a control, where a context menu is shown.
    /// </summary>
    public struct RPoint
    {
    }
}
