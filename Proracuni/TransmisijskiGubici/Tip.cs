namespace Proracuni.TransmisijskiGubici
{
    /// <summary>
    /// Boundary type of a GranicniOtvor, the same values as GranicniGradjevniDio.TIP_GRIJANI_NEGRIJANI
    /// and TIP_NEGRIJANI_VANJSKI.
    /// </summary>
    public enum Tip
    {
        GrijaniNegrijani = GranicniGradjevniDio.TIP_GRIJANI_NEGRIJANI,
        NegrijaniVanjski = GranicniGradjevniDio.TIP_NEGRIJANI_VANJSKI
    }
}
