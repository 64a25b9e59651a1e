/*
 * Keys that name forms to show, each keeping its own implicit number, 0 upward, in declaration
 * order. Most names pair a group prefix with a form name. The last four are written in lower camel
 * case and are used for moving back between forms. Inserting or reordering members shifts the
 * numbers of those after them, which matters anywhere the values are stored or compared as
 * integers.
 */
namespace Basics
{
    public enum FormeZaPrikaz
    {
        GradjevniDijelovi_FrmProracunU,
        GradjevniDijelovi_FrmProracunDifuzije,
        GradjevniDijelovi_FrmDinamickeKarakteristike,
        GradjevniDijelovi_FrmMaterijali,
        GradjevniDijelovi_FrmKoseIzolacije,
        GradjevniDijelovi_FrmHeterogeniSlojevi,
        KlimatskiPodaci_FrmKlimatskiPodaci,
        KlimatskiPodaci_FrmKlimatskiPodaciSatni,
        Project_FrmZone,
        Project_FrmKlimatskiPodaci,
        Project_FrmKlimatskiPodaciSatni,
        Project_FrmNewProject,
        Project_FrmOpciPodaci,
        Project_FrmOpciPodaciGrijanje,
        RezultatProracuna_FrmPrimarnaEnergija,
        RezultatProracuna_FrmCO2,
        TranmisijskiGubici_FrmTransmisijskiHd,
        TranmisijskiGubici_FrmTransmisijskiHa,
        TranmisijskiGubici_FrmTransmisijskiHg,
        TranmisijskiGubici_FrmTransmisijskiHu,
        TranmisijskiGubici_FrmTransmisijskiGubici,
        // Going back through the new project's forms (uiNewProject shows the form named first).
        frmKlimatskiPodaci_NazadNovaZona,
        frmKlimatskiPodaciSatni_NazadNaKlimatskiPodaci,
        frmNewProject_NazadNaGEO3001,
        frmNewProject_NazadNaTSOP
    }
}
