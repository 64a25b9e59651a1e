// Stand-in for a type of the HTML Renderer library (not served here), which RContextMenu, the
// library adapter copied into TheArtOfDev/, names; empty, as nothing in the program uses them.
namespace TheArtOfDev.HtmlRenderer.Adapters
{
    /// <summary>
    /// Adapter for platform specific control object, the parent a context menu is shown on.
    /// </summary>
    public abstract class RControl
    {
    }
}
