namespace Proracuni.GraniceIzmedjuZona
{
    /// <summary>
    /// Ids of the TipoviSucelja catalogue rows: a border made of building parts or of openings.
    /// </summary>
    public static class SharedEnumsList
    {
        public enum TipSucelja
        {
            GradjevniDio = 1,
            Otvor = 2
        }
    }
}
