namespace Proracuni.PrijenosToplinePrekoTla
{
    /// <summary>
    /// Kind of a ground loss, the value of GubitakTloGeneric.Tip (0 - PodNaTlu, 1 - UzdignutiPod,
    /// 2 - Podrum).
    /// </summary>
    public enum TipoviGubitkaTlo
    {
        PodNaTlu = 0,
        UzdignutiPod = 1,
        Podrum = 2
    }

    public abstract partial class GubitakTloGeneric
    {
        /// <summary>
        /// The Tip values by the thermal bridge catalogue's names: slab on ground, suspended floor
        /// and the basement (crawl space), which uses the slab details.
        /// </summary>
        public static class TipGubitka
        {
            public const int Slab = (int)TipoviGubitkaTlo.PodNaTlu;
            public const int Suspended = (int)TipoviGubitkaTlo.UzdignutiPod;
            public const int Crawl = (int)TipoviGubitkaTlo.Podrum;
        }
    }
}

namespace Proracuni.PrijenosToplinePrekoTla
{
    /// <summary>
    /// Kind of a basement, the value of Podrum.VrstaPodruma.
    /// </summary>
    public enum VrsteGubitakaTloPodrum
    {
        GrijaniPodrum = 0,
        NegrijaniPodrum = 1
    }
}
