using System;

using Basics;
using BasicLibrary;

using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici;

namespace TermotehnickiSustav
{
    /// <summary>
    /// Storage subsystems of the active thermotechnical system's hot water system: one row a month per
    /// tank with its ambient and storage temperatures and its losses, and a total row; the tank of
    /// the chosen row goes to the property grid.
    /// </summary>
    [EnergetskiCertifikatVisible(false), GlavniProjektVisible(true)]
    public partial class FrmPodsustaviSpremnikaPTV : FrmMjesecniPregledSpremnika
    {
        public FrmPodsustaviSpremnikaPTV(uiPTV ui)
            : this(ui, 1, 1)
        {
        }

        public FrmPodsustaviSpremnikaPTV(uiPTV ui, int formIndex, int formCount)
            : base(ui, formIndex, formCount, "FrmPodsustaviSpremnikaPTV", "Podsustavi spremnika PTV")
        {
        }

        /// <summary>
        /// The tanks of hot water system that belong to the active thermotechnical system.
        /// </summary>
        protected override bool PripadaSustavu(AkumulacijskiSpremnikToplineGeneric spremnik, Proracuni.TermotehnickiSustav.TermotehnickiSustav termotehnicki)
        {
            return spremnik.SustavPripremePTV != null && spremnik.SustavPripremePTV.TermotehnickiSustav == termotehnicki;
        }
    }
}
