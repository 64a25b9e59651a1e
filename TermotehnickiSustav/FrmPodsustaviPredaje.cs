using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Basics;
using BasicLibrary;

using Proracuni.TermotehnickiSustav.PodsustaviPredaje;

namespace TermotehnickiSustav
{
    /// <summary>
    /// Emission subsystems of the active thermotechnical system's heating system: one row a month per
    /// subsystem with the energy it emits and takes in, its losses and auxiliary energy, and a
    /// total row; the subsystem of the chosen row goes to the property grid.
    /// </summary>
    [EnergetskiCertifikatVisible(false), GlavniProjektVisible(true)]
    public partial class FrmPodsustaviPredaje : FrmMjesecniPregledPodsustava<PodsustavPredaje>
    {
        public PodsustavPredaje SelectedPodsustav
        {
            get { return Selected; }
            set { Selected = value; }
        }

        public DataGridView DGVPodsustaviPredaje { get { return DGV; } }

        public FrmPodsustaviPredaje(uiSustavGrijanja ui)
            : this(ui, 1, 1)
        {
        }

        public FrmPodsustaviPredaje(uiSustavGrijanja ui, int formIndex, int formCount)
            : base(ui, formIndex, formCount, "Podsustavi predaje", "dgvPodsustaviPredaje",
                new string[] { "Mjesec", "Podsustav", "QH,em,out [kWh]", "QH,em,ls [kWh]", "QH,em,ls,rbl [kWh]", "QH,em,in [kWh]", "WH,em,aux [kWh]" },
                "FrmPodsustaviPredaje", "Podsustavi predaje grijanja")
        {
        }

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            PodsustavPredajeCollection.Instance.ObjectAdded += Osvjezi;
            PodsustavPredajeCollection.Instance.ObjectRemoved += Osvjezi;
            PodsustavPredajeCollection.ProracunChanged += Osvjezi;
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            PodsustavPredajeCollection.Instance.ObjectAdded -= Osvjezi;
            PodsustavPredajeCollection.Instance.ObjectRemoved -= Osvjezi;
            PodsustavPredajeCollection.ProracunChanged -= Osvjezi;
        }

        /// <summary>
        /// The emission subsystems whose system belongs to the active thermotechnical system.
        /// </summary>
        public List<PodsustavPredaje> DohvatiPodsustave()
        {
            Proracuni.TermotehnickiSustav.TermotehnickiSustav termotehnicki = SharedGlobals.Instance.ActiveTermotehnickiSustav as Proracuni.TermotehnickiSustav.TermotehnickiSustav;
            return PodsustavPredajeCollection.Instance.GetList<PodsustavPredaje>().FindAll(p => p.SustavGrijanja != null && p.SustavGrijanja.TermotehnickiSustav == termotehnicki);
        }

        protected override List<PodsustavPredaje> Podsustavi()
        {
            return DohvatiPodsustave();
        }

        protected override void PopuniMjesec(PodsustavPredaje p, int i, string[] cells)
        {
            cells[1] = p.Naziv;
            cells[2] = string.Format("{0:0.00}", p.Q_H_em_out_m[i]);
            cells[3] = string.Format("{0:0.00}", p.Q_H_em_ls_m[i]);
            cells[4] = string.Format("{0:0.00}", p.Q_H_em_ls_rbl_m[i]);
            cells[5] = string.Format("{0:0.00}", p.Q_H_em_in_m[i]);
            cells[6] = string.Format("{0:0.00}", p.W_H_em_aux_m[i]);
        }

        protected override void PopuniUkupno(PodsustavPredaje p, string[] cells)
        {
            cells[1] = p.Naziv;
            cells[2] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(p.Q_H_em_out_m, true));
            cells[3] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(p.Q_H_em_ls_m, true));
            cells[4] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(p.Q_H_em_ls_rbl_m, true));
            cells[5] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(p.Q_H_em_in_m, true));
            cells[6] = string.Format("{0:0.00}", SharedGlobals.IzracunajUkupnuVrijednost(p.W_H_em_aux_m, true));
        }

        protected override void HandlePropertiesVisibility(PodsustavPredaje p)
        {
            p.HandlePropertiesVisibility();
        }
    }
}
