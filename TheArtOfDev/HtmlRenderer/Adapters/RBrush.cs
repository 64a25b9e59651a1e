namespace TheArtOfDev.HtmlRenderer.Adapters
{
    /// <summary>
    /// Adapter for native brushes resources.
    /// </summary>
    public abstract class RBrush : System.IDisposable
    {
        /// <summary>
        /// Each platform adapter releases its own native brush here.
        /// </summary>
        public abstract void Dispose();
    }
}
