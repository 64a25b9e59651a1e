using System;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using Proracuni.KlimatskiPodaci;

namespace KlimatskiPodaci
{
    /// <summary>
    /// The city list the climate data screens share: the list selects the city whose data the
    /// screen shows (PrikaziGrad), "Postavi aktivni grad" makes it the project's city and the label
    /// shows the active city. The screen lays out the list and its own pages.
    /// </summary>
    public abstract class frmKlimatskiPodaciGradovi : CommonFormElements
    {
        private Grad _selectedGrad;

        public TabControl tabKlimatskiPodaci;
        protected BindingSource gradCollectionBindingSource;
        protected Label lblAktivniGrad;
        protected System.ComponentModel.IContainer components;

        protected override void SubscribeEvents()
        {
            base.SubscribeEvents();
            SharedEvents.ActiveGradChanged += new SharedDelegates.ActiveGradChangedHandler(Events_ActiveGradChanged);
        }

        protected override void UnSubscribeEvents()
        {
            base.UnSubscribeEvents();
            SharedEvents.ActiveGradChanged -= new SharedDelegates.ActiveGradChangedHandler(Events_ActiveGradChanged);
        }

        public Grad SelectedGrad
        {
            get { return _selectedGrad; }
            set
            {
                if (!ReferenceEquals(_selectedGrad, value))
                {
                    _selectedGrad = value;
                    PrikaziGrad();
                }
            }
        }

        #region Methods

        /// <summary>
        /// Fills the city list and selects the active city (the first city when none is active).
        /// </summary>
        public void LoadGradovi()
        {
            gradCollectionBindingSource.DataSource = GradCollection.Instance;
            gradCollectionBindingSource.ResetBindings(false);

            Grad grad = SharedGlobals.Instance.ActiveGrad as Grad;
            if (grad == null && GradCollection.Instance.Count > 0)
                grad = GradCollection.Instance[0];
            OdaberiGrad(grad);
            PrikaziAktivniGrad();
        }

        protected void OdaberiGrad(Grad grad)
        {
            int index = grad != null ? gradCollectionBindingSource.IndexOf(grad) : -1;
            if (index >= 0)
                gradCollectionBindingSource.Position = index;
            SelectedGrad = grad;
        }

        /// <summary>
        /// Shows the data of SelectedGrad (null clears it).
        /// </summary>
        protected abstract void PrikaziGrad();

        private void PrikaziAktivniGrad()
        {
            Grad aktivni = SharedGlobals.Instance.ActiveGrad as Grad;
            lblAktivniGrad.Text = "Aktivni grad: " + (aktivni != null ? aktivni.NazivGrada : "");
        }

        #endregion

        #region Events

        /// <summary>
        /// Makes the selected city the project's city. The menu calls this with null sender and
        /// args, so neither is read.
        /// </summary>
        public void btnPostaviAktivanGrad_Click(object sender, EventArgs e)
        {
            if (SelectedGrad == null)
            {
                SharedEvents.OnChangeInfo("Odaberite grad!", DialogIcons.Warning);
                return;
            }

            SharedEvents.OnActiveGradChanged(SelectedGrad);
            PrikaziAktivniGrad();
            SharedEvents.OnChangeInfo("Aktivni grad: " + SelectedGrad.NazivGrada, DialogIcons.OK);
        }

        protected void dgvGradovi_SelectionChanged(object sender, EventArgs e)
        {
            SelectedGrad = gradCollectionBindingSource.Current as Grad;
        }

        private void Events_ActiveGradChanged(object sender, ActiveGradChangedEventArgs e)
        {
            PrikaziAktivniGrad();
        }

        protected void frmKlimatskiPodaciGradovi_Load(object sender, EventArgs e)
        {
            LoadGradovi();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
