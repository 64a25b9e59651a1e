namespace Basics
{
    /// <summary>
    /// Energy units: MJ is 0 and the default, kWh is 1.
    /// </summary>
    public enum PotrebnaEnergijaUnits
    {
        MJ,
        kWh
    }
}
