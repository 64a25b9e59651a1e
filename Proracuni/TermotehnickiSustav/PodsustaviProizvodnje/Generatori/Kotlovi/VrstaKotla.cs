namespace Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi
{
    /// <summary>
    /// Kinds of boiler of the correction factor tables (their VrsteKotlova column); the kinds that
    /// EnumsPodsProiz.VrsteKotlova also knows keep its numbers.
    /// </summary>
    public enum VrstaKotla
    {
        ElektricniKotao = 2,
        NiskotemperaturniKotao = 6,
        Kondenzacijski = 7,
        PlaminiKotao = 9,
        HomogeniKotao = 10,
        VruciKotao = 11,
        Parni = 12
    }

    /// <summary>
    /// Energy carriers of the boiler tables, numbered as EnumsPodsProiz.Energent (the oils of the
    /// tables share its light and heavy oil numbers, both natural gas groups its natural gas).
    /// </summary>
    public enum Energenti
    {
        LakoUlje = 2,
        ELU = 2,
        TeskoUlje = 3,
        PlinPrirodniNiz_1 = 7,
        PlinPrirodniVisi_2 = 7,
        Drvosa = 8,
        ElektricnaEnergija = 9,
        UkapljeniPlin = 10,
        Drugi = 11
    }
}
