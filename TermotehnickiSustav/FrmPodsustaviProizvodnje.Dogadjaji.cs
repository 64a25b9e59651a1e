/*
 * Connects the production-subsystem form to its selection events and grid callbacks. The public
 * On...Change methods raise per-generator selection events, except while the application is in the
 * Izracun state. The grid handlers turn the chosen row into a model object, store it in the
 * matching Selected... field and hand it to Properties for the property grid. A change of the
 * active thermotechnical system clears every selection before the form is rebuilt. A selected heat
 * pump's own change events are wired so that they refresh the property grid.
 */
using System;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje;
using Proracuni.TermotehnickiSustav;
using SharedUI;
using PropertyGridManager;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DaljinskoGrijanje;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.DizaliceTopline;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kotlovi;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.DGASpremnik;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.Kogeneracija;
using Proracuni.TermotehnickiSustav.PodsustaviProizvodnje.Generatori.SolarniSustav;

namespace TermotehnickiSustav
{
    /// <summary>
    /// Form for the heat production subsystems and their generators
    /// </summary>
    public partial class FrmPodsustaviProizvodnje : CommonFormElements
    {
        /// <summary>
        /// Raised with null sender and null arguments, so subscribers must not rely on either
        /// parameter.
        /// </summary>
        public event EventHandler SelectedSolarniSustavChange;
        public void OnSelectedSolarniSustavChange()
        {
            // Checking for null skips the call when nothing is subscribed. Checking the state
            // keeps listeners from reacting while the Izracun state is active.
            if (SelectedSolarniSustavChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Izracun)
            {
                SelectedSolarniSustavChange(null, null);
            }
        }

        public event EventHandler SelectedDaljinskoGrijanjeChange;
        public void OnSelectedDaljinskoGrijanjeChange()
        {
            if (SelectedDaljinskoGrijanjeChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Izracun)
            {
                SelectedDaljinskoGrijanjeChange(null, null);
            }
        }

        public event EventHandler SelectedKogeneracijaChange;
        public void OnSelectedKogeneracijaChange()
        {
            if (SelectedKogeneracijaChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Izracun)
            {
                SelectedKogeneracijaChange(null, null);
            }
        }

        public event EventHandler SelectedDizalicaToplineChange;
        public void OnSelectedDizalicaToplineChange()
        {
            if (SelectedDizalicaToplineChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Izracun)
            {
                SelectedDizalicaToplineChange(null, null);
            }

            // The heat pump is wired up even in the Izracun state, because these subscriptions sit
            // outside the state check above. All six of its change events lead to the same
            // property-grid refresh.
            if (SelectedDizalicaTopline != null)
            {
                SelectedDizalicaTopline.GradChange += SelectedDizalicaTopline_SomeCollectionChanged;
                SelectedDizalicaTopline.RezimRadaDTChange += SelectedDizalicaTopline_SomeCollectionChanged;
                SelectedDizalicaTopline.VrstaDT_Change += SelectedDizalicaTopline_SomeCollectionChanged;
                SelectedDizalicaTopline.KorisnickiUnos_COP_ucinak_changed += SelectedDizalicaTopline_SomeCollectionChanged;
                SelectedDizalicaTopline.KorisnickiUnos_Binova_change += SelectedDizalicaTopline_SomeCollectionChanged;
                SelectedDizalicaTopline.BrojRazredaChange += SelectedDizalicaTopline_SomeCollectionChanged;
            }
        }

        public event EventHandler SelectedKotaoChange;
        public void OnSelectedKotaoChange()
        {
            if (SelectedKotaoChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Izracun)
            {
                SelectedKotaoChange(null, null);
            }
        }

        public event EventHandler SelectedElektricniZagrijacChange;
        public void OnSelectedElektricniZagrijacChange()
        {
            if (SelectedElektricniZagrijacChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Izracun)
            {
                SelectedElektricniZagrijacChange(null, null);
            }
        }

        public event EventHandler SelectedDGASpremnikChange;
        public void OnSelectedDGASpremnikChange()
        {
            if (SelectedDGASpremnikChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Izracun)
            {
                SelectedDGASpremnikChange(null, null);
            }
        }

        public event EventHandler SelectedPodsustavProizvodnjeChange;
        public void OnSelectedPodsustavProizvodnjeChange()
        {
            if (SelectedPodsustavProizvodnjeChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Izracun)
            {
                SelectedPodsustavProizvodnjeChange(null, null);
            }
        }

        /// <summary>
        /// Runs only when this form is the current one. The form picks up the new system the next
        /// time it becomes current through other paths.
        /// </summary>
        private void ActiveTermotehnickiSustav_Changed(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                // Every selection is cleared first, so that no object from the previous system is
                // still referenced or shown while the form is rebuilt.
                SelectedPodsustavProizvodnje = null;
                SelectedKotao = null;
                SelectedSolarniSustav = null;
                SelectedKogeneracija = null;
                SelectedDaljinskoGrijanje = null;
                SelectedDGASpremnik = null;
                SelectedDizalicaTopline = null;
                SelectedElektricniZagrijac = null;

                // PostaviPodsustavProizvodnje, ReloadData and PostaviSelektiraniTab are called in
                // this order after the selections have been reset.
                PostaviPodsustavProizvodnje();
                ReloadData();
                PostaviSelektiraniTab();
            }
        }

        /// <summary>
        /// Shared handler for all six heat pump change events. It only redraws the property grid,
        /// so the values shown follow the heat pump's current state.
        /// </summary>
        private void SelectedDizalicaTopline_SomeCollectionChanged(object sender, EventArgs e)
        {
            PropertyGridManager.UcPropertyGrid.Instance.RefreshPropertyGrid();
        }

        /// <summary>
        /// Reloads only when this form is current, so a calculation change does not refresh a form
        /// that is not on screen.
        /// </summary>
        private void SustavGrijanjaCollection_ProracunChanged(object sender, EventArgs e)
        {
            if (CurrentForm == this)
            {
                ReloadData();
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds WS_EX_COMPOSITED to the window's extended style. With this Win32 flag the
                // window and its child controls are painted double-buffered, which reduces flicker
                // when the grids redraw.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void dgvKogeneracije_SelectionChanged(object sender, EventArgs e)
        {
            // Each condition must hold. The form must be drawable, this form must be current, the
            // cogeneration tab must be open, the grid must be ready, and a row must be selected.
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.IzracunNeMozeCrtati
                && CurrentForm == this
                && TabCtrlGeneratori.SelectedIndex == TAB_KOGENERACIJE
                && _refreshDgv // for Mono, which selects a new row before its values are set
                && dgvKogeneracije.SelectedRows.Count > 0
            )
            {
                // The first cell holds the generator's id. A cell value of 3 becomes the string
                // "3" and then the integer 3. A value that cannot be parsed makes int.Parse throw.
                var id = dgvKogeneracije.SelectedRows[0].Cells[0].Value;
                var selectedId = int.Parse(id.ToString());

                // The id is looked up in the selected subsystem's cogeneration collection. The
                // result can be null, and the next line checks for that.
                SelectedKogeneracija = SelectedPodsustavProizvodnje.Kogeneracije.Find(selectedId);
                if (SelectedKogeneracija != null)
                {
                    // Field visibility is adjusted before the object reaches the property grid, so
                    // the grid shows only the fields that apply to this unit.
                    SelectedKogeneracija.HandlePropertiesVisibility();
                }
                // Properties is assigned even when the lookup returned null, which empties the
                // property grid.
                Properties = SelectedKogeneracija;
                // Tells the shared UI that the displayed object has changed.
                ui.OnPropertiesChanged();
            }
        }

        private void dgvElektricniZagrijaci_SelectionChanged(object sender, EventArgs e)
        {
            // Same guard as the cogeneration handler, but tied to the electric heater tab.
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.IzracunNeMozeCrtati
                && CurrentForm == this
                && TabCtrlGeneratori.SelectedIndex == TAB_ELEKTRICNI_ZAGRIJACI
                && _refreshDgv // for Mono, which selects a new row before its values are set
                && dgvElektricniZagrijaci.SelectedRows.Count > 0
            )
            {
                var id = dgvElektricniZagrijaci.SelectedRows[0].Cells[0].Value;
                var selectedId = int.Parse(id.ToString());

                // Looked up by id in the subsystem's ElektricniProtocniZagrijaciVode collection.
                SelectedElektricniZagrijac = SelectedPodsustavProizvodnje.ElektricniProtocniZagrijaciVode.Find(selectedId);
                if (SelectedElektricniZagrijac != null)
                {
                    SelectedElektricniZagrijac.HandlePropertiesVisibility();
                }

                Properties = SelectedElektricniZagrijac;
            }
        }

        private void dgvDGA_SelectionChanged(object sender, EventArgs e)
        {
            // Here the row's Tag holds the storage tank object itself rather than an id. The guard
            // requires the Tag to be a DirektnoGrijaniSpremnikGeneric, and _refreshDgv is not
            // checked.
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.IzracunNeMozeCrtati
                && CurrentForm == this
                && TabCtrlGeneratori.SelectedIndex == TAB_DGA_SPREMNICI
                && dgvDGA.SelectedRows.Count > 0
                && dgvDGA.SelectedRows[0].Tag is DirektnoGrijaniSpremnikGeneric
            )
            {
                SelectedDGASpremnik = dgvDGA.SelectedRows[0].Tag as DirektnoGrijaniSpremnikGeneric;

                if (SelectedDGASpremnik != null)
                {
                    SelectedDGASpremnik.HandlePropertiesVisibility();
                }
                Properties = SelectedDGASpremnik;
            }

        }

        /// <summary>
        /// A cell click selects the tank without checking the current form or the open tab, so
        /// clicking a row that is already selected still updates the property grid.
        /// </summary>
        private void dgvDGA_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.IzracunNeMozeCrtati
                && _refreshDgv
                && dgvDGA.SelectedRows.Count > 0
            )
            {
                // The "as" cast yields null when the Tag is not a DirektnoGrijaniSpremnikGeneric.
                // The null check below then skips the visibility call, and Properties becomes
                // null.
                SelectedDGASpremnik = dgvDGA.SelectedRows[0].Tag as DirektnoGrijaniSpremnikGeneric;

                if (SelectedDGASpremnik != null)
                {
                    SelectedDGASpremnik.HandlePropertiesVisibility();
                }
                Properties = SelectedDGASpremnik;
                ui.OnPropertiesChanged();
                // Row colouring is updated after the property grid has been told about the new
                // object.
                HandleSelectedRowColor(false);
            }
        }

        #region ON DATA ERROR
        /// <summary>
        /// error handler, preventing to cause Exception if wrong data format is provided
        /// </summary>
        private void dgvGeneratori_DataError(object sender, DataGridViewDataErrorEventArgs e) { }
        /// <summary>
        /// Empty DataError handlers stop DataGridView from showing its default error dialog when a
        /// cell value cannot be converted. The invalid value is then silently ignored.
        /// </summary>
        private void dgvKotlovi_DataError(object sender, DataGridViewDataErrorEventArgs e) { }
        private void dgvDizaliceTopline_DataError(object sender, DataGridViewDataErrorEventArgs e) { }
        private void dgvSolarniSustavi_DataError(object sender, DataGridViewDataErrorEventArgs e) { }
        private void dgvDaljinskaGrijanja_DataError(object sender, DataGridViewDataErrorEventArgs e) { }
        private void dgvKogeneracije_DataError(object sender, DataGridViewDataErrorEventArgs e) { }
        private void dgvPodsustavProizvodnje_DataError(object sender, DataGridViewDataErrorEventArgs e) { }
        private void dgvDGA_DataError(object sender, DataGridViewDataErrorEventArgs e) { }
        private void dgvElektricniZagrijaci_DataError(object sender, DataGridViewDataErrorEventArgs e) { }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only during explicit disposal. The base
            // class then releases the form itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
