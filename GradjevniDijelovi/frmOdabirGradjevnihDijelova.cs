/*
 * Shows a selector where the upper grid chooses between predefined and user-defined templates and
 * the lower grid lists the matching entries from the shared PredlozakGradjevniDioCollection
 * singleton. Selecting a row sets SelectedPredlozakGradjevniDio, which raises a static change
 * event whose handler recomputes which buttons are enabled. Odaberi applies the current template
 * and closes the form. Obrisi asks for confirmation, deletes the template inside a progress dialog
 * and removes it from the collection, whose ObjectRemoved event then refreshes the grid.
 * Subscriptions to the collection and the static event are made when the form loads and dropped in
 * FormClosing.
 */
using System;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using Proracuni.GradjevniDijelovi;
using SharedUI;
using static Basics.SharedDelegates;

namespace GradjevniDijelovi
{
    [EnergetskiCertifikatVisible(true)]
    [GlavniProjektVisible(true)]
    public partial class frmOdabirGradjevnihDijelova : CommonFormElements
    {
        /// <summary>
        /// Backing field for SelectedPredlozakGradjevniDio; it can be null when nothing is selected
        /// or the list is empty.
        /// </summary>
        private PredlozakGradjevniDio _selectedPredlozakGradjevniDio;

        #region Konstruktori

        /// <summary>
        /// Standalone use: after setup, HideCommonButtons is called.
        /// </summary>
        public frmOdabirGradjevnihDijelova(Object uiClass)
        {
            frmSetUp(uiClass);

            HideCommonButtons();
        }

        /// <summary>
        /// formIndex and formCount are stored before setup so they are already set while setup
        /// runs; HideCommonButtons is not called here.
        /// </summary>
        public frmOdabirGradjevnihDijelova(Object uiClass, int formIndex, int formCount)
        {
            this.formIndex = formIndex;
            this.formCount = formCount;

            frmSetUp(uiClass);
        }

        private void frmSetUp(Object uiClass)
        {
            InitializeComponent();

            // uiClass is cast with "as", so an object that does not implement Interface is passed
            // on as null.
            Set_BaseAndEvents(uiClass as Interface, this, null);

            dgvPredlozakGradjevniDijelovi.ClearSelection();

            // Form.OnLoad raises Load, so the Load handler fills both grids and subscribes events
            // during construction; when Load fires again on showing, SubscribeEvents unsubscribes
            // first, so handlers are not doubled.
            OnLoad(null);
            // Must follow InitializeComponent, because it indexes the columns created there.
            SetMaxWidth();
        }

        #endregion Konstruktori

        #region PRIVATE

        #region Properties

        public BindingSource PredlozakGradjevniDijeloviCollectionBindingSource => predlozakGradjevniDijeloviCollectionBindingSource;

        // Odabrani predložak građevnog dijela
        public PredlozakGradjevniDio SelectedPredlozakGradjevniDio
        {
            get => _selectedPredlozakGradjevniDio;
            // The setter raises the change notification on every assignment, even when the same
            // reference is assigned again; the ReferenceEquals test only skips the redundant
            // store.
            private set
            {
                if (!ReferenceEquals(_selectedPredlozakGradjevniDio, value))
                    _selectedPredlozakGradjevniDio = value;

                OnSelectedPredlozakGradjevniDioChange();
            }
        }

        #endregion Properties

        #region Metode

        // Postavljanje maksimalne širine stupca
        private void SetMaxWidth()
        {
            // Column indices follow the designer's AddRange order (0 Id, 1 Naziv, 2 Vrsta, 3 Ti, 4
            // Agd), so reordering the columns means updating these indices.
            dgvVrstaPredlozaka.Columns[0].Tag = 800;
            dgvPredlozakGradjevniDijelovi.Columns[0].Tag = 60;
            dgvPredlozakGradjevniDijelovi.Columns[1].Tag = 400;
            dgvPredlozakGradjevniDijelovi.Columns[2].Tag = 400;
            dgvPredlozakGradjevniDijelovi.Columns[3].Tag = 60;
            dgvPredlozakGradjevniDijelovi.Columns[4].Tag = 60;
        }

        // Punjenje datagridview-a na formi
        private void PopulateDgvVrstaPredlozaka()
        {
            // Row Tag 0 means predefined and Tag 1 means user-defined;
            // PopulateDgvPredlozakGradjevniDijelovi reads this Tag to choose which list to load.
            dgvVrstaPredlozaka.Rows.Clear();
            dgvVrstaPredlozaka.Rows.Add("Predefinirani predlošci građevnih dijelova");
            dgvVrstaPredlozaka.Rows.Add("Korisnički definirani predlošci građevnih dijelova");
            dgvVrstaPredlozaka.Rows[0].Tag = 0;
            dgvVrstaPredlozaka.Rows[1].Tag = 1;
        }

        // Punjenje datagridview-a na formi
        private void PopulateDgvPredlozakGradjevniDijelovi()
        {
            // With no row selected in the upper grid, the binding source keeps whatever list it
            // had before.
            if (dgvVrstaPredlozaka.SelectedRows.Count > 0)
            {
                System.Collections.Generic.List<PredlozakGradjevniDio> list = null;
                // Tag 0 loads the predefined list; any other value loads the user-defined list.
                int vrstaPredlozaka = Convert.ToInt32(dgvVrstaPredlozaka.SelectedRows[0].Tag);

                if (vrstaPredlozaka == 0)
                    list = PredlozakGradjevniDioCollection.Instance.GetListPredefiniraniPredlosci();
                else
                    list = PredlozakGradjevniDioCollection.Instance.GetListKorisnickiPredlosci();

                predlozakGradjevniDijeloviCollectionBindingSource.DataSource = list;
            }
        }

        // Akcija enable/disable gumba za brisanje i očitavanje
        private void HandleButtonsState()
        {
            // The count is taken over the whole collection, not the filtered list shown. For
            // example, with a predefined template selected, Odaberi is enabled and Obrisi stays
            // disabled.
            int listCount = PredlozakGradjevniDioCollection.Instance.GetList().Count;

            btnObrisi.Enabled = SelectedPredlozakGradjevniDio != null && listCount > 0 && !SelectedPredlozakGradjevniDio.ChkPredefiniran;
            btnOdaberi.Enabled = SelectedPredlozakGradjevniDio != null && listCount > 0;
        }

        // Postavljanje odabranog predloška
        private void dgvPredlozakGradjevniDijelovi_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks are ignored while FormState is Reset; a click on the already selected row
            // still raises the change notification through the setter.
            if (SharedGlobals.Instance.FormState != SharedGlobals.FormStates.Reset && dgvPredlozakGradjevniDijelovi.SelectedRows.Count > 0)
                SelectedPredlozakGradjevniDio = dgvPredlozakGradjevniDijelovi.SelectedRows[0].DataBoundItem as PredlozakGradjevniDio;
        }

        // Postavljanje odabranog predloška
        private void dgvPredlozakGradjevniDijelovi_SelectionChanged(object sender, EventArgs e)
        {
            // Assigns only when Current differs from the stored selection, which avoids a
            // notification on every selection event; button state is refreshed either way.
            if (dgvPredlozakGradjevniDijelovi.SelectedRows.Count > 0 && !ReferenceEquals(SelectedPredlozakGradjevniDio, PredlozakGradjevniDijeloviCollectionBindingSource.Current as PredlozakGradjevniDio))
                SelectedPredlozakGradjevniDio = PredlozakGradjevniDijeloviCollectionBindingSource.Current as PredlozakGradjevniDio;

            HandleButtonsState();
        }

        // Dodatne akcije na loadu forme
        private void frmOdabirGradjevnihDijelova_Load(object sender, EventArgs e)
        {
            PopulateDgvVrstaPredlozaka();
            PopulateDgvPredlozakGradjevniDijelovi();

            SubscribeEvents();

            TopLevel = true;

            HandleButtonsState();
        }

        // Akcija na promjenu vidljivosti forme
        private void frmOdabirGradjevnihDijelova_VisibleChanged(object sender, EventArgs e)
        {
            // On showing, the lower grid is reloaded for the chosen kind and the selection follows
            // Current, which is null for an empty list; the visibility notice is sent whether the
            // form is shown or hidden.
            if (Visible)
            {
                PopulateDgvPredlozakGradjevniDijelovi();

                SelectedPredlozakGradjevniDio = predlozakGradjevniDijeloviCollectionBindingSource.Current as PredlozakGradjevniDio;
            }

            SharedEvents.OnGradjevniDijeloviFormsVisibleChange(this, null);
        }

        // Refresh datagridview-a
        private void PredlozakGradjevniDioCollection_ObjectAdded(object sender, EventArgs e)
        {
            // A hidden form skips the reload and only updates buttons; MoveLast leaves the binding
            // position on the last row of the reloaded list.
            if (Visible)
            {
                dgvPredlozakGradjevniDijelovi.SuspendLayout();

                PopulateDgvPredlozakGradjevniDijelovi();

                predlozakGradjevniDijeloviCollectionBindingSource.MoveLast();

                dgvPredlozakGradjevniDijelovi.ResumeLayout();
            }
            HandleButtonsState();
        }

        // Refresh datagridview-a
        private void PredlozakGradjevniDioCollection_ObjectRemoved(object sender, EventArgs e)
        {
            if (Visible)
            {
                dgvPredlozakGradjevniDijelovi.SuspendLayout();

                PopulateDgvPredlozakGradjevniDijelovi();

                // Only an emptied list clears the selection here; in other cases the selection is
                // left to the grid's own selection events.
                if (predlozakGradjevniDijeloviCollectionBindingSource.Count == 0)
                    SelectedPredlozakGradjevniDio = null;

                dgvPredlozakGradjevniDijelovi.ResumeLayout();
            }
            HandleButtonsState();
        }

        // Akcija na forme selected event
        private void frmOdabirGradjevnihDijelova_FormSelected(object sender, EventArgs e)
        {
            // A null selection leaves Properties unchanged.
            if (SelectedPredlozakGradjevniDio != null)
                Properties = SelectedPredlozakGradjevniDio;
        }

        // Akcija na resize forme
        private void frmOdabirGradjevnihDijelova_Resize(object sender, EventArgs e)
        {
            // Resizing is applied only while this form is CommonFormElementsAbstract.CurrentForm.
            if (CommonFormElementsAbstract.CurrentForm is frmOdabirGradjevnihDijelova)
            {
                ResizeComponents.ResizeDataGridView(dgvVrstaPredlozaka);
                ResizeComponents.ResizeDataGridView(dgvPredlozakGradjevniDijelovi);
            }
        }

        // Akcija selection changed na datagridview-u dgvVrstaPredlozaka
        private void dgvVrstaPredlozaka_SelectionChanged(object sender, EventArgs e)
        {
            // Switching kind reloads the lower grid and resets the selection to Current, so the
            // change notification fires even when the new list is empty and Current is null.
            PopulateDgvPredlozakGradjevniDijelovi();
            SelectedPredlozakGradjevniDio = PredlozakGradjevniDijeloviCollectionBindingSource.Current as PredlozakGradjevniDio;
            HandleButtonsState();
        }

        #region Buttons

        // Akcija kod odabira predloška građevnog dijela
        private void btnOdaberi_Click(object sender, EventArgs e)
        {
            // Acts on the binding source's Current rather than SelectedPredlozakGradjevniDio, and
            // the form closes even when there is no current item.
            PredlozakGradjevniDio currentItem = predlozakGradjevniDijeloviCollectionBindingSource.Current as PredlozakGradjevniDio;

            if (currentItem != null)
                currentItem.OdaberiPredlozakGradjevnogDijela();

            Close();
        }

        // Akcija kod zatvaranja forme
        private void btnZatvori_Click(object sender, EventArgs e) => Close();

        // Akcija kod brisanja predloška građevnog dijela
        private void btnObrisi_Click(object sender, EventArgs e)
        {
            DialogQuestion question = new DialogQuestion();
            DialogResult result = question.ShowDialog("Brisanje predloška!",
                "Ako nastavite predložak će biti nepovratno obrisan!\nDa li ste sigurni?",
                DialogIcons.Question, true);

            // Any answer other than Yes leaves everything unchanged.
            if (result == DialogResult.Yes)
            {
                PredlozakGradjevniDio currentItem = predlozakGradjevniDijeloviCollectionBindingSource.Current as PredlozakGradjevniDio;

                if (currentItem != null)
                {
                    // The predefined check is repeated here, so predefined templates get a warning
                    // instead of being deleted.
                    if (!currentItem.ChkPredefiniran)
                    {
                        //Prikaz progres forme za brisanje predloška
                        var dialogProgress = new DialogProgress();
                        dialogProgress.Naslov = "Brisanje predloška...";

                        // ObrisiTemplatePredlozak runs through the progress dialog; the collection
                        // removal comes after the dialog returns, and it raises ObjectRemoved,
                        // which refreshes this grid.
                        dialogProgress.ShowDialog(new DoWorkMethod(currentItem.ObrisiTemplatePredlozak), 100);

                        PredlozakGradjevniDioCollection.Instance.Remove(currentItem);
                    }
                    else
                        new DialogOk().ShowDialog("Brisanje predloška...", "Predefinirane predloške nije moguće obrisati!", DialogIcons.Warning, true);
                }
            }
        }

        #endregion Buttons

        #region UnSubscribe

        ///Odjavljivanje event-ova forme - pozvati pri zatvaranju forme
        private void frmOdabirGradjevnihDijelova_FormClosing(object sender, FormClosingEventArgs e) => UnSubscribeEvents();

        #endregion UnSubscribe

        #endregion Metode

        #endregion PRIVATE

        #region PUBLIC

        /// <summary>
        /// Event kod promjene odabranog predloška
        /// </summary>
        public static event EventHandler SelectedPredlozakGradjevniDioChange;

        public void OnSelectedPredlozakGradjevniDioChange()
        {
            // The event is static, so every subscribed instance reacts; it is raised with null
            // sender and args and suppressed while ApplicationState is ReadXml.
            if (SelectedPredlozakGradjevniDioChange != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ReadXml)
                SelectedPredlozakGradjevniDioChange(null, null);
        }

        #endregion PUBLIC

        #region Evente

        protected override void SubscribeEvents()
        {
            // Unsubscribing first makes repeated calls idempotent, so each handler is attached
            // once.
            UnSubscribeEvents();

            SelectedPredlozakGradjevniDioChange += new EventHandler(frmOdabirGradjevnihDijelova_SelectedPredlozakGradjevniDioChange);

            PredlozakGradjevniDioCollection.Instance.ObjectAdded += PredlozakGradjevniDioCollection_ObjectAdded;
            PredlozakGradjevniDioCollection.Instance.ObjectRemoved += PredlozakGradjevniDioCollection_ObjectRemoved;
        }

        protected override void UnSubscribeEvents()
        {
            // A new delegate for the same method and target compares equal to the one that was
            // added, so this removes the earlier subscription.
            SelectedPredlozakGradjevniDioChange -= new EventHandler(frmOdabirGradjevnihDijelova_SelectedPredlozakGradjevniDioChange);

            PredlozakGradjevniDioCollection.Instance.ObjectAdded -= PredlozakGradjevniDioCollection_ObjectAdded;
            PredlozakGradjevniDioCollection.Instance.ObjectRemoved -= PredlozakGradjevniDioCollection_ObjectRemoved;
        }

        ///Akcija kod promjene odabranog predloška
        private void frmOdabirGradjevnihDijelova_SelectedPredlozakGradjevniDioChange(object sender, EventArgs e) => HandleButtonsState();

        #endregion Evente
    }
}
