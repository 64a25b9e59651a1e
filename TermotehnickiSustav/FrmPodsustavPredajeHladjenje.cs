using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Basics;
using BasicLibrary;

using Proracuni.TermotehnickiSustav.PodsustaviPredaje;

namespace TermotehnickiSustav
{
    /// <summary>
    /// Emission subsystems of the active thermotechnical system's cooling system: one row a month per
    /// subsystem with the energy it emits and takes in, its losses and auxiliary energy, and a
    /// total row; the subsystem of the chosen row goes to the property grid.
    /// </summary>
    [EnergetskiCertifikatVisible(false), GlavniProjektVisible(true)]
    public partial class FrmPodsustavPredajeHladjenje : FrmMjesecniPregledPodsustava<PodsustavPredajeHladenja>
    {
        public PodsustavPredajeHladenja SelectedPodsustav
        {
            get { return Selected; }
            set { Selected = value; }
        }

        public DataGridView DGVPodsustaviPredaje { get { return DGV; } }

        public FrmPodsustavPredajeHladjenje(uiSustavHladjenja ui)
            : this(ui, 1, 1)
        {
        }

        public FrmPodsustavPredajeHladjenje(uiSustavHladjenja ui, int formIndex, int formCount)
            : base(ui, formIndex, formCount, "Podsustavi predaje", "dgvPodsustaviPredaje",
                new string[] { "Mjesec", "Podsustav", "QC,em,out [kWh]", "QC,em,ls [kWh]", "QC,em,ls,rbl [kWh]", "QC,em,in [kWh]", "WC,em,aux [kWh]" },
                "FrmPodsustavPredajeHladjenje", "Podsustavi predaje hlađenja")
        {
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            PodsustavPredajeHladenjaCollection.Instance.ObjectAdded += Osvjezi;
            PodsustavPredajeHladenjaCollection.Instance.ObjectRemoved += Osvjezi;
            PodsustavPredajeHladenjaCollection.ProracunChanged += Osvjezi;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            PodsustavPredajeHladenjaCollection.Instance.ObjectAdded -= Osvjezi;
            PodsustavPredajeHladenjaCollection.Instance.ObjectRemoved -= Osvjezi;
            PodsustavPredajeHladenjaCollection.ProracunChanged -= Osvjezi;
        }

        /// <summary>
        /// The emission subsystems whose system belongs to the active thermotechnical system.
        /// </summary>
        public List<PodsustavPredajeHladenja> DohvatiPodsustave()
        {
            Proracuni.TermotehnickiSustav.TermotehnickiSustav termotehnicki = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            return PodsustavPredajeHladenjaCollection.Instance.GetList<PodsustavPredajeHladenja>().FindAll(p => p.SustavHladenja != null && p.SustavHladenja.TermotehnickiSustav == termotehnicki);
        }

        protected override List<PodsustavPredajeHladenja> Podsustavi()
        {
            return DohvatiPodsustave();
        }

        protected override void PopuniMjesec(PodsustavPredajeHladenja p, int i, string[] cells)
        {
            cells[1] = p.Naziv;
            cells[2] = string.Format("{0:0.00}", p.Q_C_em_out_m[i]);
            cells[3] = string.Format("{0:0.00}", p.Q_C_em_ls_m[i]);
            cells[4] = string.Format("{0:0.00}", p.Q_C_em_ls_rbl_m[i]);
            cells[5] = string.Format("{0:0.00}", p.Q_C_em_in_m[i]);
            cells[6] = string.Format("{0:0.00}", p.W_C_em_aux_fan_m[i]);
        }

        protected override void PopuniUkupno(PodsustavPredajeHladenja p, string[] cells)
        {
            cells[1] = p.Naziv;
            cells[2] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(p.Q_C_em_out_m, true));
            cells[3] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(p.Q_C_em_ls_m, true));
            cells[4] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(p.Q_C_em_ls_rbl_m, true));
            cells[5] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(p.Q_C_em_in_m, true));
            cells[6] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(p.W_C_em_aux_fan_m, true));
        }

        protected override void HandlePropertiesVisibility(PodsustavPredajeHladenja p)
        {
            p.HandlePropertiesVisibility();
        }
    }
}
