/*
 * Holds a single, lazily created interface object laid out like uiPTV, but with five numbered form
 * pages and six property categories. LoadDataToInterface builds pages 0 to 4, adds them to
 * ChildForms in that order and builds the FormGroupManager from them. It also gives the menu item
 * a back-reference to this instance. Three more forms are not pages and are created only when
 * their property is first read. Every form property rebuilds its form if the stored one is null or
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BasicLibrary;
using Basics;
using Proracuni;

namespace TermotehnickiSustav
{
    [StambeneNestambeneVisible(true)]
    [SlobodnostojeceVisible(false)]
    [EnergetskiCertifikatVisible(true)]
    [GlavniProjektVisible(true)]
    [IdejniProjektVisible(false)]
    public class uiSustavHladjenja : Interface
    {
        /// <summary>
        /// Backing field of Instance, set back to null by DisposeSingleton.
        /// </summary>
        private static uiSustavHladjenja instance;

        private FrmSustavHladjenja _frmSustavHladjenja;
        private FrmPodsustavPredajeHladjenje _frmPodsustavPredajeHladjenje;
        private FrmPodsustavGViKHladjenje _frmPodsustavGViKHladjenje;
        private FrmPodsustavRazvodaHladjenje _frmPodsustavRazvodaHladjenje;
        private FrmPodsustaviProizvodnjeHladenja _frmPodsustaviProizvodnje;
        private FrmPodsustavSpremnikaHladjenje _frmPodsustavSpremnikaHladjenje;
        private FrmOdabirKonfiguracije _frmOdabirKonfiguracije;
        private FrmDefiniranjeKonfiguracijeHladenje _frmDefiniranjeKonfiguracijeHladenje;

        private uiSustavHladjenja()
            : base()
        {
            this.LoadDataToInterface();
        }

        /// <summary>
        /// Drops the static reference so the next Instance read runs the constructor and
        /// LoadDataToInterface again. The forced collection lets the old forms be reclaimed if
        /// nothing else holds them.
        /// </summary>
        public override void DisposeSingleton()
        {
            Instance = null;
            System.GC.Collect();
        }

        /// <summary>
        /// The first read builds the object, and later reads return it until DisposeSingleton
        /// clears it.
        /// </summary>
        public static uiSustavHladjenja Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new uiSustavHladjenja();
                }
                return uiSustavHladjenja.instance;
            }
            private set
            {
                uiSustavHladjenja.instance = value;
            }
        }

        private void LoadDataToInterface()
        {
            // Pages receive indices 0 to 4 with this total of 5. The ChildForms order below
            // follows the same indices, so all three must change together.
            int numFormPages = 5;

            this.FrmSustavHladjenja = new FrmSustavHladjenja(this, 0, numFormPages);
            this.FrmPodsustavPredajeHladjenje = new FrmPodsustavPredajeHladjenje(this, 1, numFormPages);
            this.FrmPodsustavGViKHladjenje = new FrmPodsustavGViKHladjenje(this, 2, numFormPages);
            this.FrmPodsustavRazvodaHladjenje = new FrmPodsustavRazvodaHladjenje(this, 3, numFormPages);
            this.FrmPodsustaviProizvodnjeHladenja = new FrmPodsustaviProizvodnjeHladenja(this, 4, numFormPages);

            // Six category names stored on the base Interface; this class does not read them
            // itself.
            this.CategoryAttributes = new List<string> { "Osnovni podaci", "Generatori", "Izlazne energije iz podsustava proizvodnje", "Proračun toplinskih gubitaka", "Proračun pomoćnih energija", "Ulazne energije u podsustav proizvodnje" };

            ChildForms.Add(FrmSustavHladjenja);
            ChildForms.Add(FrmPodsustavPredajeHladjenje);
            ChildForms.Add(FrmPodsustavGViKHladjenje);
            ChildForms.Add(FrmPodsustavRazvodaHladjenje);
            ChildForms.Add(FrmPodsustaviProizvodnjeHladenja);

            // Built only after all five pages are in ChildForms.
            FormGroup = new FormGroupManager(ChildForms);

            this.Properties = null;

            ucMenuItemSustavHladjenja tempMenuItem = new ucMenuItemSustavHladjenja();
            // Unlike uiPTV, the menu item receives a reference to this object before its MenuItem
            // is taken.
            tempMenuItem.UiSustavHladjenja = this;

            this.UserMenuItem = tempMenuItem.MenuItem;
            this.Help = @"Dio aplikacije za rad sa proračunom termotehničkih sustava";
        }

        public FrmSustavHladjenja FrmSustavHladjenja
        {
            get
            {
                if (_frmSustavHladjenja == null || _frmSustavHladjenja.IsDisposed)
                {
                    _frmSustavHladjenja = new FrmSustavHladjenja(this);
                }
                return _frmSustavHladjenja;
            }
            set
            {
                _frmSustavHladjenja = value;
            }
        }

        public FrmPodsustavPredajeHladjenje FrmPodsustavPredajeHladjenje
        {
            get
            {
                if (_frmPodsustavPredajeHladjenje == null || _frmPodsustavPredajeHladjenje.IsDisposed)
                {
                    _frmPodsustavPredajeHladjenje = new FrmPodsustavPredajeHladjenje(this);
                }
                return _frmPodsustavPredajeHladjenje;
            }
            set
            {
                _frmPodsustavPredajeHladjenje = value;
            }
        }

        public FrmPodsustavGViKHladjenje FrmPodsustavGViKHladjenje
        {
            get
            {
                if (_frmPodsustavGViKHladjenje == null || _frmPodsustavGViKHladjenje.IsDisposed)
                {
                    _frmPodsustavGViKHladjenje = new FrmPodsustavGViKHladjenje(this);
                }
                return _frmPodsustavGViKHladjenje;
            }
            set
            {
                _frmPodsustavGViKHladjenje = value;
            }
        }

        public FrmPodsustavRazvodaHladjenje FrmPodsustavRazvodaHladjenje
        {
            get
            {
                if (_frmPodsustavRazvodaHladjenje == null || _frmPodsustavRazvodaHladjenje.IsDisposed)
                {
                    _frmPodsustavRazvodaHladjenje = new FrmPodsustavRazvodaHladjenje(this);
                }
                return _frmPodsustavRazvodaHladjenje;
            }
            set
            {
                _frmPodsustavRazvodaHladjenje = value;
            }
        }

        /// <summary>
        /// Backed by the field _frmPodsustaviProizvodnje, whose name lacks the Hladenja suffix.
        /// </summary>
        public FrmPodsustaviProizvodnjeHladenja FrmPodsustaviProizvodnjeHladenja
        {
            get
            {
                if (_frmPodsustaviProizvodnje == null || _frmPodsustaviProizvodnje.IsDisposed)
                {
                    // A form rebuilt after disposal uses the one-argument constructor, so it has
                    // no page index or count and is not added to ChildForms.
                    _frmPodsustaviProizvodnje = new FrmPodsustaviProizvodnjeHladenja(this);
                }
                return _frmPodsustaviProizvodnje;
            }
            set
            {
                _frmPodsustaviProizvodnje = value;
            }
        }

        /// <summary>
        /// Not a numbered page, so it is built on first read and never added to ChildForms.
        /// </summary>
        public FrmPodsustavSpremnikaHladjenje FrmPodsustavSpremnikaHladjenje
        {
            get
            {
                if (_frmPodsustavSpremnikaHladjenje == null || _frmPodsustavSpremnikaHladjenje.IsDisposed)
                {
                    _frmPodsustavSpremnikaHladjenje = new FrmPodsustavSpremnikaHladjenje(this);
                }
                return _frmPodsustavSpremnikaHladjenje;
            }
            set
            {
                _frmPodsustavSpremnikaHladjenje = value;
            }
        }

        /// <summary>
        /// Built lazily with true as its second constructor argument, both on the first read and
        /// when the stored form is disposed.
        /// </summary>
        public FrmOdabirKonfiguracije FrmOdabirKonfiguracije
        {
            get
            {
                if (_frmOdabirKonfiguracije == null || _frmOdabirKonfiguracije.IsDisposed)
                {
                    _frmOdabirKonfiguracije = new FrmOdabirKonfiguracije(this, true);
                }
                return _frmOdabirKonfiguracije;
            }
            set
            {
                _frmOdabirKonfiguracije = value;
            }
        }

        /// <summary>
        /// This property has no setter, so the form is replaced only when it is disposed; the next
        /// read then builds a new one.
        /// </summary>
        public FrmDefiniranjeKonfiguracijeHladenje FrmDefiniranjeKonfiguracijeHladenje
        {
            get
            {
                if (_frmDefiniranjeKonfiguracijeHladenje == null || _frmDefiniranjeKonfiguracijeHladenje.IsDisposed)
                {
                    _frmDefiniranjeKonfiguracijeHladenje = new FrmDefiniranjeKonfiguracijeHladenje(this);
                }
                return _frmDefiniranjeKonfiguracijeHladenje;
            }
        }

        /// <summary>
        /// Unlike uiPTV, it does not check which interface is active. It needs only a
        /// PropertyGridUITypeEditorArgs sender with a non-null Tag.
        /// </summary>
        public override void PropertyGrid_ItemSelected(object sender, EventArgs e)
        {
            if (sender != null)
            {
                PropertyGridUITypeEditorArgs propGridUITypeEditorArgs = sender as PropertyGridUITypeEditorArgs;
                if (propGridUITypeEditorArgs != null && propGridUITypeEditorArgs.Tag != null)
                {

                    switch (propGridUITypeEditorArgs.Tag)
                    {
                        case "Unos karakteristika cjevovoda":
                            break;
                    }
                }
            }
        }
    }
}
