/*
 * Builds and owns the building-parts section of the application as a lazily created singleton
 * derived from BasicLibrary.Interface. Construction creates the menu control and takes its
 * top-level item, adds the parts list form to the child forms, and subscribes to project-type
 * changes and form-editor requests. DisposeSingleton undoes those subscriptions and clears the
 * instance, so the next Instance read starts over. Dialog forms are created on first use and
 * reused until disposed; they are opened from the menu, the shared FormEditorClick event or
 * property grid selections. Static members decide whether calculations are required and sum U·A
 * over the parts of a zone.
 */
namespace GradjevniDijelovi
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;

    using Proracuni;
    using Basics;
    using Materijali;

    [StambeneNestambeneVisible(true)]
    [SlobodnostojeceVisible(true)]
    [EnergetskiCertifikatVisible(true)]
    [GlavniProjektVisible(true)]
    [IdejniProjektVisible(true)]

    public class uiGradjevniDijelovi : BasicLibrary.Interface
    {
        /// <summary>
        /// Backing field of Instance; null until the first read and again after DisposeSingleton.
        /// </summary>
        private static uiGradjevniDijelovi instance;
        private ucMaterijaliMenuItem _menuItemMaterijali;

        #region Forms

        /// <summary>
        /// Each form field below is filled by its property on first read and replaced once that
        /// form has been disposed.
        /// </summary>
        private frmPopisGradjevnihDijelova _frmPopisGradjevnihDijelova;
        private frmProracunU _frmProracunU;
        private frmDinamickeKarakteristike _frmDinamickeKarakteristike;
        private frmProracunDifuzije _frmProracunDifuzije;
        private frmOdabirGradjevnihDijelova _frmOdabirGradjevnihDijelova;
        private FrmMaterijali _frmMaterijali;
        private frmHeterogeniSlojevi _frmHeterogeniSlojevi;
        private frmKoseIzolacije _frmKoseIzolacije;
        #endregion

        #region Controls

        private  ucZracnaSupljina _ucZracnaSupljina;

        #endregion
       
        /// <summary>
        /// Private, so the only way to get an object is through Instance. Removing the
        /// FormEditorClick handler before adding it keeps at most one subscription of this object's
        /// handler on the static event.
        /// </summary>
        private uiGradjevniDijelovi()
            :base()
        {             
            LoadDataToInterface();
            Proracuni.ProjectNew.logNewProject.VrstaProjektaChanged += new EventHandler(logNewProject_VrstaProjektaChanged);

            SharedEvents.FormEditorClick -= new EventHandler(Events_FormEditorClick);
            SharedEvents.FormEditorClick += new EventHandler(Events_FormEditorClick);
        }

        /// <summary>
        /// Mirrors the constructor by removing the static event handlers again, which works because
        /// delegates built from the same object and method compare equal. The two calculation forms
        /// release their own subscriptions only if they were ever created. Clearing Instance lets
        /// the next read build a fresh interface with new forms.
        /// </summary>
        public override void DisposeSingleton()
        {
            SharedEvents.FormEditorClick -= new EventHandler(Events_FormEditorClick);
            Proracuni.ProjectNew.logNewProject.VrstaProjektaChanged -= new EventHandler(logNewProject_VrstaProjektaChanged);
            // The dialogs let go of the list's static selection event with the interface.
            _frmProracunU?.OdjaviDogadjaje();
            _frmDinamickeKarakteristike?.OdjaviDogadjaje();

            if (this.UcZracnaSupljina != null)
            {
                UcZracnaSupljina.DisposeUserControl();
            }          

            Instance = null;
            GC.Collect();
        }

        /// <summary>
        /// The first read runs the constructor, which loads the menu and list form and subscribes
        /// to the events.
        /// </summary>
        public static uiGradjevniDijelovi Instance
        {
            get
            {
                if (instance == null)
                     instance = new uiGradjevniDijelovi();
                return instance;
            }
            private set { instance = value; }
        }

        /// <summary>
        /// The menu control is created only to supply its top-level item to UserMenuItem. The list
        /// form is built with the three-argument constructor, assigned through the property setter
        /// and added to ChildForms before the FormGroupManager is built from that collection.
        /// </summary>
        private void LoadDataToInterface()
        {
            ucGradjevniDijeloviMenu ucMenu = new ucGradjevniDijeloviMenu();
            this.UserMenuItem = ucMenu.MenuItem;
            int formCount = 1;
            FrmPopisGradjevnihDijelova = new frmPopisGradjevnihDijelova(this, 0, formCount);
            this.ChildForms.Add(FrmPopisGradjevnihDijelova);

            this.FormGroup = new FormGroupManager(this.ChildForms);
            this.Properties = null;
            this.Help = "Dio aplikacije za rad sa građevnim dijelovima!";        
        }

        /// <summary>
        /// Created on first read; FrmMaterijali passes its MenuItem to each materials form it
        /// creates.
        /// </summary>
        public ucMaterijaliMenuItem menuItemMaterijali
        {
            get
            {
                if (_menuItemMaterijali == null)
                {
                    _menuItemMaterijali = new ucMaterijaliMenuItem();
                }
                return _menuItemMaterijali;
            }
        }

        #region Static Methods

        /// <summary>
        /// Each of the three flags is the negation of the project's ChkCertifikat setting, so all
        /// three are true whenever that option is off and false when it is on.
        /// </summary>
        public static bool PotrebnoRacunatiProracunU
        {
            get
            {
                return !Proracuni.ProjectNew.logNewProject.Instance.VrstaProjekta.ChkCertifikat;

            }
        }

        public static bool PotrebnoRacunatiProracunDifuzije
        {
            get
            {
                return !Proracuni.ProjectNew.logNewProject.Instance.VrstaProjekta.ChkCertifikat;

            }
        }

        public static bool PotrebnoRacunatiProracunDinK
        {
            get
            {
                return !Proracuni.ProjectNew.logNewProject.Instance.VrstaProjekta.ChkCertifikat;

            }
        }

        /// <summary>
        /// Sums U times Agd over the parts in listSelected whose Zona equals the given zone; parts
        /// of other zones are ignored and an empty list gives 0. When the zone's thermal bridge
        /// correction has ChkProracun set, U is used as is; otherwise the zone's Koeficijent is
        /// added to U first. For example, U 0.30, Koeficijent 0.05 and Agd 10 give 3.5 without
        /// ChkProracun and 3.0 with it.
        /// </summary>
        public static float TransmisijskiSumaUA(Proracuni.Zone.Zona zona, List<Proracuni.GradjevniDijelovi.GradjevniDio> listSelected)
        {
            float sumaUA = 0;
            float nadoknada = zona.KorekcijaToplinskihMostova.Koeficijent;

            foreach (Proracuni.GradjevniDijelovi.GradjevniDio gradDio in listSelected)
            {
                if (gradDio.Zona == zona)
                {
                    if (zona.KorekcijaToplinskihMostova.ChkProracun)
                    {
                        sumaUA += gradDio.LogProracunU.U * gradDio.Agd;
                    }
                    else
                    {
                        sumaUA += (gradDio.LogProracunU.U + nadoknada) * gradDio.Agd;
                    }

                }
            }

            return sumaUA;
        }

        #endregion

        /// <summary>
        /// The sender, not e, carries the PropertyGridUITypeEditorArgs. Its Tag names the grid
        /// entry whose editor was opened and picks which control is shown in a dialog. Unknown
        /// tags, a null sender or a sender of another type do nothing.
        /// </summary>
        public override void PropertyGrid_ItemSelected(object sender, EventArgs e)
        {
            if (sender != null)
            {
                BasicLibrary.PropertyGridUITypeEditorArgs args = sender as BasicLibrary.PropertyGridUITypeEditorArgs;
                
                if (args != null && (args.Tag!=null))
                {
                    switch (args.Tag)
                    {
                        // Both tags open the same air cavity control.
                        case "Zračna šupljina":
                        case "Delta U":
                            this.ShowUcInFormDialog(UcZracnaSupljina, "Zračne šupljine");
                            break;
                        case "Heterogeni sloj":
                            FrmPopisGradjevnihDijelova.UcHeterogeniSloj = null;
                            // The control is populated from the list form's currently selected
                            // layer before the dialog opens; the sloped insulation case below
                            // follows the same steps.
                            FrmPopisGradjevnihDijelova.UcHeterogeniSloj.PopulateData(FrmPopisGradjevnihDijelova.SelectedSloj);
                            this.ShowUcInFormDialog(FrmPopisGradjevnihDijelova.UcHeterogeniSloj, "Heterogeni sloj");
                            break;
                        case "Kosa izolacija":
                            FrmPopisGradjevnihDijelova.UcKosaIzolacija = null;
                            FrmPopisGradjevnihDijelova.UcKosaIzolacija.PopulateData(FrmPopisGradjevnihDijelova.SelectedSloj);
                            this.ShowUcInFormDialog(FrmPopisGradjevnihDijelova.UcKosaIzolacija, "Kosa izolacija");
                            break;
                        case "pgVrstaGradDijela":
                            // The part type editor is pointed at the currently selected part
                            // before it is shown.
                            FrmPopisGradjevnihDijelova.UcVrstaGradjevnogDijela.SelectedGradjevniDio = FrmPopisGradjevnihDijelova.SelectedGradjevniDio;
                            this.ShowUcInFormDialog(FrmPopisGradjevnihDijelova.UcVrstaGradjevnogDijela, "Vrsta građevnog dijela");                            
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        #region Events Methods

        /// <summary>
        /// Any change of project type reruns the building-part calculation through ProracunManager.
        /// </summary>
        private void logNewProject_VrstaProjektaChanged(object sender, EventArgs e)
        {
            ProracunManager.Instance.ProracunGradjevniDijelovi.RefreshProracun();
        }

        /// <summary>
        /// Maps the requested FormeZaPrikaz value to one of this section's forms and ignores other
        /// values. The materials form takes its layer from the list selection, while the sloped
        /// insulation and heterogeneous layer forms take it from args.obj, which becomes null if
        /// that object is not a Sloj. Those two go through OnNewFormShowed instead of a dialog.
        /// </summary>
        private void Events_FormEditorClick(object sender, EventArgs e)
        {
            FormEditorEventArgs args = e as FormEditorEventArgs;

            switch (args.forma)
            {
                case FormeZaPrikaz.GradjevniDijelovi_FrmProracunU:
                    this.ShowFormDialog(FrmProracunU);
                    break;
                case FormeZaPrikaz.GradjevniDijelovi_FrmProracunDifuzije:
                    this.ShowFormDialog(FrmProracunDifuzije);
                    break;
                case FormeZaPrikaz.GradjevniDijelovi_FrmDinamickeKarakteristike:
                    this.ShowFormDialog(FrmDinamickeKarakteristike);
                    break;
                case FormeZaPrikaz.GradjevniDijelovi_FrmMaterijali:
                    FrmMaterijali.SelectedSloj = FrmPopisGradjevnihDijelova.SelectedSloj;
                    this.ShowFormDialog(FrmMaterijali);
                    break;
                case FormeZaPrikaz.GradjevniDijelovi_FrmKoseIzolacije:
                    FrmKoseIzolacije.SelectedSloj = args.obj as Proracuni.GradjevniDijelovi.Sloj;
                    this.OnNewFormShowed(FrmKoseIzolacije);
                    break;
                case FormeZaPrikaz.GradjevniDijelovi_FrmHeterogeniSlojevi:
                    FrmHeterogeniSlojevi.SelectedSloj = args.obj as Proracuni.GradjevniDijelovi.Sloj;
                    this.OnNewFormShowed(FrmHeterogeniSlojevi);
                    break;
                default:
                    break;
                    
            }
        }

        #endregion 

        /// <summary>
        /// Recreates the list form with the one-argument constructor when it is missing or
        /// disposed; the setter is how LoadDataToInterface installs its own instance.
        /// </summary>
        public frmPopisGradjevnihDijelova FrmPopisGradjevnihDijelova
        {
            get
            {
                if (_frmPopisGradjevnihDijelova == null || _frmPopisGradjevnihDijelova.IsDisposed)
                {
                    _frmPopisGradjevnihDijelova = null;
                    _frmPopisGradjevnihDijelova = new frmPopisGradjevnihDijelova(this);
                }

                return _frmPopisGradjevnihDijelova;
            }
            set { _frmPopisGradjevnihDijelova = value; }
        }

        /// <summary>
        /// As in the other form getters below, a live form is reused and so keeps its state between
        /// openings, while a disposed one is replaced by a new form bound to this interface.
        /// </summary>
        public frmProracunU FrmProracunU
        {
            get
            {
                if(_frmProracunU==null || _frmProracunU.IsDisposed)
                { 
                    _frmProracunU = new frmProracunU(this);
                }
                return _frmProracunU;
            }
        }

        public frmDinamickeKarakteristike FrmDinamickeKarakteristike
        {
            get
            {
                if(_frmDinamickeKarakteristike ==null || _frmDinamickeKarakteristike.IsDisposed)
                { 
                    _frmDinamickeKarakteristike = new frmDinamickeKarakteristike(this);
                }
                return _frmDinamickeKarakteristike;
            }
        }

        public frmProracunDifuzije FrmProracunDifuzije
        {
            get
            {
                if(_frmProracunDifuzije == null || _frmProracunDifuzije.IsDisposed)
                {
                    _frmProracunDifuzije = new frmProracunDifuzije(this);
                }
                return _frmProracunDifuzije;
            }

        }

        public frmOdabirGradjevnihDijelova FrmOdabirGradjevnihDijelova
        {
            get
            {
                if(_frmOdabirGradjevnihDijelova == null || _frmOdabirGradjevnihDijelova.IsDisposed )
                { 
                    _frmOdabirGradjevnihDijelova = new frmOdabirGradjevnihDijelova(this);
                }
                return _frmOdabirGradjevnihDijelova;
            }
        }

        public FrmMaterijali FrmMaterijali
        {
            get
            {
                // The materials form is built with the menu item of the materials menu control,
                // which is itself created on demand.
                if(_frmMaterijali == null || _frmMaterijali.IsDisposed)
                { 
                    _frmMaterijali = new FrmMaterijali(this, menuItemMaterijali.MenuItem);
                }
                return _frmMaterijali;
            }
        }

        public frmHeterogeniSlojevi FrmHeterogeniSlojevi
        {
            get
            {
                if (_frmHeterogeniSlojevi == null || _frmHeterogeniSlojevi.IsDisposed)
                {
                    _frmHeterogeniSlojevi = new frmHeterogeniSlojevi(this);
                }

                return _frmHeterogeniSlojevi; 
            }
        }

        public frmKoseIzolacije FrmKoseIzolacije
        {
            get
            {
                if (_frmKoseIzolacije == null || _frmKoseIzolacije.IsDisposed)
                {
                    _frmKoseIzolacije = new frmKoseIzolacije(this);
                }

                return _frmKoseIzolacije; 
            }
        }

        /// <summary>
        /// Contains UserControl Zračna šupljina
        /// </summary>
        public ucZracnaSupljina UcZracnaSupljina
        {
            get
            {
                // Only null is checked here, unlike the form getters, so the same control is
                // returned on every later read.
                if (_ucZracnaSupljina == null)
                {
                    _ucZracnaSupljina = new ucZracnaSupljina();
                }

                return _ucZracnaSupljina; 
            }
        }
    }
}
