using System;

using Basics;
using BasicLibrary;

using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Spremnici;

namespace TermotehnickiSustav
{
    /// <summary>
    /// Storage subsystems of the active thermotechnical system's heating system: one row a month per
    /// tank with its ambient and storage temperatures and its losses, and a total row; the tank of
    /// the chosen row goes to the property grid.
    /// </summary>
    [EnergetskiCertifikatVisible(false), GlavniProjektVisible(true)]
    public partial class FrmPodsustaviSpremnikaGrijanje : FrmMjesecniPregledSpremnika
    {
        public FrmPodsustaviSpremnikaGrijanje(uiSustavGrijanja ui)
            : this(ui, 1, 1)
        {
        }

        public FrmPodsustaviSpremnikaGrijanje(uiSustavGrijanja ui, int formIndex, int formCount)
            : base(ui, formIndex, formCount, "FrmPodsustaviSpremnikaGrijanje", "Podsustavi spremnika grijanja")
        {
        }

        /// <summary>
        /// The tanks of heating system that belong to the active thermotechnical system.
        /// </summary>
        protected override bool PripadaSustavu(AkumulacijskiSpremnikToplineGeneric spremnik, Proracuni.TermotehnickiSustav.TermotehnickiSustav termotehnicki)
        {
            return spremnik.SustavGrijanja != null && spremnik.SustavGrijanja.TermotehnickiSustav == termotehnicki;
        }
    }
}
