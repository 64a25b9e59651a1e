/*
 * Registers the heating-system part of the application as a lazily created singleton Interface. On
 * construction, LoadDataToInterface builds six tab forms, each told its tab index and the total of
 * six. It also collects the forms into ChildForms for a FormGroupManager, sets category names, a
 * menu item and help text. Each form property recreates its form on demand if the stored one is
 * null or disposed. PropertyGrid_ItemSelected responds to two tagged property-grid editor requests
 * by filling and showing a pipe-data control from the distribution-subsystem form in a dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BasicLibrary;
using Proracuni.TermotehnickiSustav;
using Basics;

namespace TermotehnickiSustav
{
    [GlavniProjektVisible]
    [SlobodnostojeceVisible(false)]
    [StambeneNestambeneVisible]
    [EnergetskiCertifikatVisible]
    [IdejniProjektVisible(false)]
    public class uiSustavGrijanja : Interface
    {
        #region singleton properties
        /// <summary>
        /// Holds the single instance. It stays null until Instance is first read, and becomes null
        /// again after DisposeSingleton.
        /// </summary>
        private static uiSustavGrijanja instance;

        #endregion

        /// <summary>
        /// Private, so instances come only through Instance. All forms and the menu wiring are
        /// built here, once per instance.
        /// </summary>
        private uiSustavGrijanja()
        {
            LoadDataToInterface();
        }

        /// <summary>
        /// Once Instance is cleared, the next read of Instance constructs a new object and runs
        /// LoadDataToInterface again. GC.Collect then forces a collection right away.
        /// </summary>
        public override void DisposeSingleton()
        {
            Instance = null;
            GC.Collect();
        }

        #region singleton properties

        public static uiSustavGrijanja Instance
        {
            get
            {
                // Created on first read, so the forms are not built until something asks for the
                // interface.
                if (instance == null) instance = new uiSustavGrijanja();
                return instance;
            }
            private set { instance = value; }
        }

        #endregion
        #region Private Task methods

        private void LoadDataToInterface()
        {
            // Six tabs. Each form below gets its own tab index from 0 to 5, together with this
            // total.
            Int32 countTab = 6;

            // Assigned through the property setters, so the backing fields hold these indexed
            // forms, and the getters return them until they are disposed.
            FrmSustavGrijanja = new FrmSustavGrijanja(this, 0, countTab);
            FrmPodsustaviPredaje = new FrmPodsustaviPredaje(this, 1, countTab);
            FrmPodsustaviRazvoda = new FrmPodsustaviRazvoda(this, 2, countTab);
            FrmPodsustavGViKGrijanje = new FrmPodsustavGViKGrijanje(this, 3, countTab);
            FrmPodsustaviSpremnika = new FrmPodsustaviSpremnikaGrijanje(this, 4, countTab);
            FrmPodsustaviProizvodnje = new FrmPodsustaviProizvodnje(this, 5, countTab);

            // A new list replaces any earlier one, and its six names are kept in the order added
            // here.
            CategoryAttributes = new List<string>();
            CategoryAttributes.Add("Osnovni podaci");
            CategoryAttributes.Add("Generatori");
            CategoryAttributes.Add("Izlazne energije iz podsustava proizvodnje");
            CategoryAttributes.Add("Proračun toplinskih gubitaka");
            CategoryAttributes.Add("Proračun pomoćnih energija");
            CategoryAttributes.Add("Ulazne energije u podsustav proizvodnje");

            // The order in ChildForms differs from the tab indexes: the form with index 3 is added
            // third, and the form with index 2 is added fourth.
            ChildForms.Add(FrmSustavGrijanja);
            ChildForms.Add(FrmPodsustaviPredaje);
            ChildForms.Add(FrmPodsustavGViKGrijanje);
            ChildForms.Add(FrmPodsustaviRazvoda);
            ChildForms.Add(FrmPodsustaviSpremnika);
            ChildForms.Add(FrmPodsustaviProizvodnje);
            // Built only after all six forms are in ChildForms, because it receives that list.
            FormGroup = new FormGroupManager(ChildForms);
            Properties = null;
            // The menu item gets a reference back to this interface before its MenuItem is exposed
            // as UserMenuItem.
            var ucMenuItem = new ucMenuItemSustavGrijanja();
            ucMenuItem.UiSustavGrijanja = this;
            UserMenuItem = ucMenuItem.MenuItem;
            Help =
                "Dio aplikacije za rad sa proračunom termotehničkih sustava";
        }
        #endregion

        #region private properties
        private FrmSustavGrijanja _frmSustavGrijanja;
        private FrmPodsustaviPredaje _frmPodsustaviPredaje;
        private FrmPodsustavGViKGrijanje _frmPodsustavGViKGrijanje;
        private FrmPodsustaviRazvoda _frmPodsustaviRazvoda;
        private FrmPodsustaviProizvodnje _frmPodsustaviProizvodnje;
        private FrmPodsustaviSpremnikaGrijanje _frmPodsustaviSpremnika;
        private FrmOdabirKonfiguracije _frmOdabirKonfiguracije;
        private FrmDefiniranjeKonfiguracijeGrijanje _frmDefiniranjeKonfiguracije;
        #endregion

        #region public form propertys
        public FrmSustavGrijanja FrmSustavGrijanja
        {
            get
            {
                // A missing or disposed form is replaced by one built with the one-argument
                // constructor, which omits the tab index and count passed in LoadDataToInterface.
                // The getters below follow the same pattern.
                if (_frmSustavGrijanja == null || _frmSustavGrijanja.IsDisposed)
                {
                    _frmSustavGrijanja = new FrmSustavGrijanja(this);
                }

                return _frmSustavGrijanja;
            }
            set { _frmSustavGrijanja = value; }
        }

        public FrmPodsustaviPredaje FrmPodsustaviPredaje
        {
            get
            {
                if (_frmPodsustaviPredaje == null || _frmPodsustaviPredaje.IsDisposed)
                {
                    _frmPodsustaviPredaje = new FrmPodsustaviPredaje(this);
                }

                return _frmPodsustaviPredaje;
            }
            set { _frmPodsustaviPredaje = value; }
        }

        public FrmPodsustavGViKGrijanje FrmPodsustavGViKGrijanje
        {
            get
            {
                if (_frmPodsustavGViKGrijanje == null || _frmPodsustavGViKGrijanje.IsDisposed)
                {
                    _frmPodsustavGViKGrijanje = new FrmPodsustavGViKGrijanje(this);
                }

                return _frmPodsustavGViKGrijanje;
            }
            set { _frmPodsustavGViKGrijanje = value; }
        }

        public FrmPodsustaviRazvoda FrmPodsustaviRazvoda
        {
            get
            {
                if (_frmPodsustaviRazvoda == null || _frmPodsustaviRazvoda.IsDisposed)
                {
                    _frmPodsustaviRazvoda = new FrmPodsustaviRazvoda(this);
                }

                return _frmPodsustaviRazvoda;
            }
            set { _frmPodsustaviRazvoda = value; }
        }

        public FrmPodsustaviProizvodnje FrmPodsustaviProizvodnje
        {
            get
            {
                if (_frmPodsustaviProizvodnje == null || _frmPodsustaviProizvodnje.IsDisposed)
                {
                    _frmPodsustaviProizvodnje = new FrmPodsustaviProizvodnje(this);
                }

                return _frmPodsustaviProizvodnje;
            }
            set { _frmPodsustaviProizvodnje = value; }
        }

        public FrmPodsustaviSpremnikaGrijanje FrmPodsustaviSpremnika
        {
            get
            {
                if (_frmPodsustaviSpremnika == null || _frmPodsustaviSpremnika.IsDisposed)
                {
                    _frmPodsustaviSpremnika = new FrmPodsustaviSpremnikaGrijanje(this);
                }

                return _frmPodsustaviSpremnika;
            }
            set { _frmPodsustaviSpremnika = value; }
        }

        public FrmOdabirKonfiguracije FrmOdabirKonfiguracije
        {
            get
            {
                // Built with an extra true argument, unlike the other forms.
                if (_frmOdabirKonfiguracije == null || _frmOdabirKonfiguracije.IsDisposed)
                    _frmOdabirKonfiguracije = new FrmOdabirKonfiguracije(this, true);

                return _frmOdabirKonfiguracije;
            }
            set { _frmOdabirKonfiguracije = value; }
        }

        /// <summary>
        /// Has no setter, so this form is only ever created here, on demand.
        /// </summary>
        public FrmDefiniranjeKonfiguracijeGrijanje FrmDefiniranjeKonfiguracije
        {
            get
            {
                if (_frmDefiniranjeKonfiguracije == null || _frmDefiniranjeKonfiguracije.IsDisposed)
                    _frmDefiniranjeKonfiguracije = new FrmDefiniranjeKonfiguracijeGrijanje(this);

                return _frmDefiniranjeKonfiguracije;
            }
        }

        #endregion

        /// <summary>
        /// Acts only when this interface is the active one and the sender is a
        /// PropertyGridUITypeEditorArgs with a non-null Tag. Any other call is ignored.
        /// </summary>
        public override void PropertyGrid_ItemSelected(object sender, EventArgs e)
        {
            if (SharedGlobals.Instance.ActiveInterface is uiSustavGrijanja && sender != null)
            {
                var pgUITypeEditorArgs = sender as PropertyGridUITypeEditorArgs;

                if (pgUITypeEditorArgs != null && pgUITypeEditorArgs.Tag != null)
                {
                    // The Tag is compared against two fixed texts. Any other value does nothing.
                    switch (pgUITypeEditorArgs.Tag)
                    {
                        case "Unos karakteristika cjevovoda":
                            // The as cast gives null when the selected subsystem is not a
                            // PodsustavRazvoda. The control gets the subsystem before PopulateData
                            // runs. Reading FrmPodsustaviRazvoda here recreates that form if it
                            // has been disposed.
                            FrmPodsustaviRazvoda.UcDuljineCjevovoda.GrijanjePodsustavRazvoda =
                                FrmPodsustaviRazvoda.SelectedPodsustavRazvoda as
                                    Proracuni.TermotehnickiSustav.PodsustaviRazvoda.PodsustavRazvoda;

                            FrmPodsustaviRazvoda.UcDuljineCjevovoda.PopulateData();

                            ShowUcInFormDialog(FrmPodsustaviRazvoda.UcDuljineCjevovoda,
                                               "Unos duljina i koef. toplinskih gubitaka cjevovoda", -1, -1);
                            break;

                        case "Unos karakteristika cjevovoda PTV":

                            // Same sequence as the case above, but using the PTV control and the
                            // PodsustavRazvodaPTV type.
                            FrmPodsustaviRazvoda.UcDuljineCjevovodaPTV.PodsustavRazvodaPTV =
                                FrmPodsustaviRazvoda.SelectedPodsustavRazvoda as
                                    Proracuni.TermotehnickiSustav.PodsustaviRazvodaPTV.PodsustavRazvodaPTV;

                            FrmPodsustaviRazvoda.UcDuljineCjevovodaPTV.PopulateData();

                            ShowUcInFormDialog(FrmPodsustaviRazvoda.UcDuljineCjevovodaPTV,
                                               "Unos duljina i koef. toplinskih gubitaka cjevovoda", -1, -1);
                            break;
                    }
                }
            }
        }

    }
}
