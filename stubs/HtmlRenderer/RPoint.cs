// Stand-in for a type of the HTML Renderer library (not served here), which RContextMenu, the
// library adapter copied into TheArtOfDev/, names; empty, as nothing in the program uses them.
namespace TheArtOfDev.HtmlRenderer.Adapters.Entities
{
    /// <summary>
    /// A location on a control, where a context menu is shown.
    /// </summary>
    public struct RPoint
    {
    }
}
