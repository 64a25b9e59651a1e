/*
 * Supplies the tank-specific parts of the generic monthly overview. The base constructor receives
 * the seven column headers. Podsustavi supplies the tanks. PopuniMjesec and PopuniUkupno fill
 * cells 1 to 6 of each month row and of the total row. Which tanks appear is decided by the
 * abstract PripadaSustavu, so each subclass narrows the list to one system. Adding, removing or
 * recalculating any tank in the shared collection calls Osvjezi, and UnSubscribeEvents detaches
 * the same three handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Basics;
using BasicLibrary;

using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici;

namespace TermotehnickiSustav
{
    /// <summary>
    /// Storage subsystems of one system of the active thermotechnical system: one row a month per
    /// tank with its ambient and storage temperatures and its losses, and a total row; the tank of
    /// the chosen row goes to the property grid. The screen hands in which system's tanks it lists.
    /// </summary>
    public abstract class FrmMjesecniPregledSpremnika : FrmMjesecniPregledPodsustava<AkumulacijskiSpremnikToplineGeneric>
    {
        /// <summary>
        /// Reads and writes the base class's Selected, so both names always refer to the same tank.
        /// </summary>
        public AkumulacijskiSpremnikToplineGeneric SelectedSpremnik
        {
            get { return Selected; }
            set { Selected = value; }
        }

        public DataGridView DGVPodsustavSpremnika { get { return DGV; } }

        protected FrmMjesecniPregledSpremnika(InterfaceBasic ui, int formIndex, int formCount, string ime, string tekst)
            : base(ui, formIndex, formCount, "Podsustavi spremnika", "dgvPodsustaviSpremnika",
                new string[] { "Mjesec", "Spremnik", "θe,avg [°C]", "θamb,avg [°C]", "θst,avg [°C]", "Qst,ls [kWh]", "Qst,rbl [kWh]" },
                ime, tekst)
        {
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            // These are static or singleton events that hold a reference to this form, so the same
            // three handlers must be removed in UnSubscribeEvents. Otherwise a closed form keeps
            // receiving them.
            AkumulacijskiSpremnikToplineGeneric_Collection.Instance.ObjectAdded += Osvjezi;
            AkumulacijskiSpremnikToplineGeneric_Collection.Instance.ObjectRemoved += Osvjezi;
            // ProracunChanged is raised on the collection type itself, not on Instance.
            AkumulacijskiSpremnikToplineGeneric_Collection.ProracunChanged += Osvjezi;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            AkumulacijskiSpremnikToplineGeneric_Collection.Instance.ObjectAdded -= Osvjezi;
            AkumulacijskiSpremnikToplineGeneric_Collection.Instance.ObjectRemoved -= Osvjezi;
            AkumulacijskiSpremnikToplineGeneric_Collection.ProracunChanged -= Osvjezi;
        }

        /// <summary>
        /// Whether the tank belongs to the screen's system of the given thermotechnical system.
        /// </summary>
        protected abstract bool PripadaSustavu(AkumulacijskiSpremnikToplineGeneric spremnik, Proracuni.TermotehnickiSustav.TermotehnickiSustav termotehnicki);

        /// <summary>
        /// The tanks of the screen's system that belong to the active thermotechnical system.
        /// </summary>
        public List<AkumulacijskiSpremnikToplineGeneric> DohvatiSpremnike()
        {
            // The as cast gives null when there is no active system or it is of another type, and
            // PripadaSustavu then receives null.
            Proracuni.TermotehnickiSustav.TermotehnickiSustav termotehnicki = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            // FindAll builds a new list in collection order, so callers can keep or change it
            // without touching the collection.
            return AkumulacijskiSpremnikToplineGeneric_Collection.Instance.GetList<AkumulacijskiSpremnikToplineGeneric>().FindAll(spremnik => PripadaSustavu(spremnik, termotehnicki));
        }

        protected override List<AkumulacijskiSpremnikToplineGeneric> Podsustavi()
        {
            return DohvatiSpremnike();
        }

        private static double Theta_st(AkumulacijskiSpremnikToplineGeneric spremnik)
        {
            // Only PTV tanks carry a storage temperature, and it is a single value, not a monthly
            // array. A PTV tank at 55.0 shows 55.00 in every month row and in the total row, while
            // any other tank type shows 0.00.
            return spremnik is AkumulacijskiSpremnikToplinePTV ? (spremnik as AkumulacijskiSpremnikToplinePTV).Theta_W_st_avg : 0;
        }

        protected override void PopuniMjesec(AkumulacijskiSpremnikToplineGeneric spremnik, int i, string[] cells)
        {
            cells[1] = spremnik.strTip;
            // i indexes every monthly array of the tank, so it must stay within their length.
            cells[2] = string.Format("{0:0.00}", spremnik.Theta_e_avg_m[i]);
            cells[3] = string.Format("{0:0.00}", spremnik.Theta_amb_avg_m[i]);
            cells[4] = string.Format("{0:0.00}", Theta_st(spremnik));
            cells[5] = string.Format("{0:0.00}", spremnik.Q_st_ls_m[i]);
            cells[6] = string.Format("{0:0.00}", spremnik.Q_st_rbl_m[i]);
        }

        protected override void PopuniUkupno(AkumulacijskiSpremnikToplineGeneric spremnik, string[] cells)
        {
            cells[1] = "";
            // Temperatures are averaged with the flag false, while the losses below are summed
            // with the flag true. For two months, losses of 10 and 20 kWh give 30.00, but
            // temperatures of 10 and 20 °C give 15.00.
            cells[2] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(spremnik.Theta_e_avg_m, false));
            cells[3] = string.Format("{0:0.00}", SharedGlobals.IzracunajProsjecnuVrijednost(spremnik.Theta_amb_avg_m, false));
            cells[4] = string.Format("{0:0.00}", Theta_st(spremnik));
            cells[5] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(spremnik.Q_st_ls_m, true));
            cells[6] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(spremnik.Q_st_rbl_m, true));
        }

        protected override void HandlePropertiesVisibility(AkumulacijskiSpremnikToplineGeneric spremnik)
        {
            spremnik.HandlePropertiesVisibility();
        }
    }
}
