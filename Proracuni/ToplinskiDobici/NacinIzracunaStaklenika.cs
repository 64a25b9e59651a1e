namespace Proracuni.ToplinskiDobici
{
    /// <summary>
    /// Values of ToplinskiDobitak.NacinIzracunaStaklenika: Da (1) means the sunspace gains are
    /// entered by hand.
    /// </summary>
    public enum NacinIzracunaStaklenika
    {
        Da = 1
    }
}
