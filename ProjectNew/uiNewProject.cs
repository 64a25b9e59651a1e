/*
 * Builds and hosts the project-creation UI as a lazily created singleton. On construction it
 * creates the child forms and a FormGroupManager over them: either the full set (new project,
 * zones, and both climate forms) or only the two climate forms, depending on
 * SharedGlobals.UsingOnlyGradovi, with the property-grid object and help text set to match. After
 * SubscribeUiEvents, shared events drive the rest: FormEditorClick picks the child form to show,
 * and property-grid selections tagged "A" or "Etaže" raise events whose handlers here fill a zone
 * user control and show it in a dialog. DisposeSingleton clears the instance, so the next Instance
 * read rebuilds everything.
 */
using System;
using Basics;
using Proracuni;
using BasicLibrary;
using KlimatskiPodaci;
using ProjectZone;
using System.Windows.Forms;
using Proracuni.ProjectNew;
using Proracuni.Zone;

namespace ProjectNew
{
    public class uiNewProject:Interface
    {
        #region Singleton
        /// <summary>
        /// Null until the first Instance read and again after DisposeSingleton.
        /// </summary>
        private static uiNewProject instance;
        public static uiNewProject Instance
        {
            get
            {
                // Created on first read; the constructor calls LoadDataToInterface, so this first
                // read builds every child form.
                if (instance == null)
                    instance = new uiNewProject();

                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Private, so Instance is the only way to get an object.
        /// </summary>
        private uiNewProject()
        {
            LoadDataToInterface();
        }

        public override void DisposeSingleton()
        {
            // Checks the field rather than the property, because reading UcEtaze would create a
            // new control just to dispose it.
            if (_ucEtaze != null)
                UcEtaze.DisposeUserControl();
            // Clearing the instance makes the next Instance read construct a fresh object with new
            // forms.
            Instance = null;
            GC.Collect();
        }
        #endregion

        #region Properties

        #region Idem li preko Basic klase ili ne!
        //proracuni
        proNewProject proNewProject
        {
            // Not cached here; each read returns the calculation-side singleton, which becomes the
            // grid's Properties in full project mode.
            get 
            {
                return Proracuni.ProjectNew.proNewProject.Instance;
            }

        }

        proKlimatoloski proKlimatoloski
        {
            get
            {
                return Proracuni.ProjectNew.proKlimatoloski.Instance;
            }
        }

        #endregion

        #region UserControls
        private ucZonaA _ucZonaA;
        public ucZonaA UcZonaA
        {
            get
            {
                // Created once and reused by every Events_UcZonaAShow call, which re-initializes
                // it with the selected zone.
                if (_ucZonaA == null)
                    _ucZonaA = new ucZonaA();
                return _ucZonaA;
            }
        }

        #endregion

        #region Forms

        private frmNewProject _frmNewProject;
        public frmNewProject FrmNewProject
        {
            get
            {
                // In full mode LoadDataToInterface assigns this up front; in climate-only mode it
                // is never assigned, so the first read creates it here.
                if (_frmNewProject == null)
                    _frmNewProject = new frmNewProject(this);
                return _frmNewProject;
            }
            set
            {
                _frmNewProject = value;
            }
        }

        private frmKlimatskiPodaci _frmKlimatskiPodaci;
        public frmKlimatskiPodaci FrmKlimatskiPodaci
        {
            get
            {
                if (_frmKlimatskiPodaci == null)
                    _frmKlimatskiPodaci = new frmKlimatskiPodaci(this);                
                return _frmKlimatskiPodaci;
            }
            set
            {   if(_frmKlimatskiPodaci != value)
                {
                    _frmKlimatskiPodaci = value;
                    SharedGlobals.Instance.FrmKlimatskiPodaci = _frmKlimatskiPodaci;
                }                
            }
        }

        private frmKlimatskiPodaciSatni _frmKlimatskiPodaciSatni;
        public frmKlimatskiPodaciSatni FrmKlimatskiPodaciSatni
        {
            get
            {
                if (_frmKlimatskiPodaciSatni == null)
                    _frmKlimatskiPodaciSatni = new frmKlimatskiPodaciSatni(this);                
                return _frmKlimatskiPodaciSatni;
            }
            set
            {
                // Same rule as FrmKlimatskiPodaci: only a changed form is stored and published to
                // SharedGlobals.
                if (_frmKlimatskiPodaciSatni != value)
                {
                    _frmKlimatskiPodaciSatni = value;
                    SharedGlobals.Instance.FrmKlimatskiPodaciSatni = _frmKlimatskiPodaciSatni;
                }
            }
        }

        private frmZone _frmZone;
        public frmZone FrmZone
        {
            get
            {
                if (_frmZone == null)
                {
                    _frmZone = new frmZone(this);
                    
                } 
                return _frmZone;
            }
            set
            {
                _frmZone = value;
            }
        }
        private UcEtaze _ucEtaze;
        public UcEtaze UcEtaze
        {
            get
            {
                // Created on first read; DisposeSingleton relies on this field staying null until
                // then.
                if (_ucEtaze == null)
                    _ucEtaze = new UcEtaze();
                return _ucEtaze;
            }
        }
        #endregion

        #endregion

        #region Interface Members

        #region Data
        private void LoadDataToInterface()
        {
            // Full mode creates all four forms; climate-only mode handles just the two climate
            // forms.
            if (!Basics.SharedGlobals.Instance.UsingOnlyGradovi)
            {
                
                FrmNewProject = new frmNewProject(this);
                FrmZone = new frmZone(this);  
                FrmKlimatskiPodaci = new frmKlimatskiPodaci(this);
                FrmKlimatskiPodaciSatni = new frmKlimatskiPodaciSatni(this);

                // ChildForms is filled before the FormGroupManager is built over it.
                ChildForms.Add(FrmNewProject);
                ChildForms.Add(FrmKlimatskiPodaci);
                ChildForms.Add(FrmKlimatskiPodaciSatni);
                ChildForms.Add(FrmZone);
                
                FormGroup = new FormGroupManager(ChildForms);
                Properties = proNewProject;
                Help = "Unesite potrebne podatke za kreiranje projekta!";
            }            
            else
            {
                // FrmNewProject and FrmZone are left unassigned here; their getters would create
                // them only if something reads them.
                FrmKlimatskiPodaci = new frmKlimatskiPodaci(this);
                ChildForms.Add(FrmKlimatskiPodaci);
                FrmKlimatskiPodaciSatni = new frmKlimatskiPodaciSatni(this);
                ChildForms.Add(FrmKlimatskiPodaciSatni);
                
                FormGroup = new FormGroupManager(ChildForms);
                Properties = proKlimatoloski;
                Help = "Pregled postojećih i unos novih gradova!";
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Handlers go onto the shared static events, so each call adds another copy; pair every
        /// call with one UnSubscribeUiEvents.
        /// </summary>
        public override void SubscribeUiEvents()
        {
            SharedEvents.FormEditorClick += new EventHandler(Events_FormEditorClick);
            SharedEvents.UcZonaAShow += new EventHandler(Events_UcZonaAShow);
            SharedEvents.ShowEtazeUc += new EventHandler(Events_ShowEtazeUc);
        }

        public override void UnSubscribeUiEvents()
        {
            // A new delegate for the same method on the same object compares equal to the one
            // added, so this removes it.
            SharedEvents.FormEditorClick -= new EventHandler(Events_FormEditorClick);
            SharedEvents.UcZonaAShow -= new EventHandler(Events_UcZonaAShow);
            SharedEvents.ShowEtazeUc -= new EventHandler(Events_ShowEtazeUc);
        }

        //ModuleManager
        public override void PropertyGrid_ItemSelected(object sender, EventArgs e)
        {
            // Only PropertyGridUITypeEditorArgs with a non-null Tag are handled; any other sender
            // or an unknown tag does nothing.
            if (sender != null)
            {
                PropertyGridUITypeEditorArgs arg = sender as PropertyGridUITypeEditorArgs;
                if (arg != null)
                    if (arg.Tag != null)
                    {
                        switch (arg.Tag)
                        {
                            // GridObject becomes the sender of the raised event, and the handlers
                            // cast it to Zona.
                            case "A": SharedEvents.OnUcZonaAShow(arg.GridObject);
                                break;
                            case "Etaže": SharedEvents.OnShowEtazeUc(arg.GridObject);
                                break;
                            default:
                                break;
                        }
                    }
            } 
        }

        void Events_FormEditorClick(object sender, EventArgs e)
        {
            // Several "back" values show the same form as the direct ones, for example
            // frmNewProject_NazadNaTSOP and Project_FrmNewProject both show FrmNewProject;
            // unlisted values are ignored.
            FormEditorEventArgs arg = e as FormEditorEventArgs;
            switch (arg.forma)
            {
                // Reading the form property creates the form if it was never assigned.
                case FormeZaPrikaz.Project_FrmKlimatskiPodaci: OnNewFormShowed(FrmKlimatskiPodaci);
                    break;
                case FormeZaPrikaz.Project_FrmKlimatskiPodaciSatni: OnNewFormShowed(FrmKlimatskiPodaciSatni);
                    break;
                case FormeZaPrikaz.Project_FrmZone: OnNewFormShowed(FrmZone);
                    break;
                case FormeZaPrikaz.frmKlimatskiPodaci_NazadNovaZona:
                    OnNewFormShowed(FrmKlimatskiPodaci);
                    break;
                case FormeZaPrikaz.frmKlimatskiPodaciSatni_NazadNaKlimatskiPodaci:
                    OnNewFormShowed(FrmKlimatskiPodaciSatni);
                    break;
                case FormeZaPrikaz.Project_FrmNewProject:
                case FormeZaPrikaz.frmNewProject_NazadNaGEO3001:
                    OnNewFormShowed(FrmNewProject);
                    break;
                case FormeZaPrikaz.frmNewProject_NazadNaTSOP:
                    OnNewFormShowed(FrmNewProject);
                    break;                
                default:
                    break;
            }
        }
        
        void Events_UcZonaAShow(object sender, EventArgs e)
        {
            // UcZonaA_checkedFlag is false only while InitializeData runs and is true again before
            // the dialog opens.
            SharedGlobals.Instance.UcZonaA_checkedFlag = false;

            // A sender that is not a Zona arrives as null.
            UcZonaA.InitializeData(sender as Zona);

            SharedGlobals.Instance.UcZonaA_checkedFlag = true;
            ShowUcInFormDialog(UcZonaA, "Oplošje grijanog prostora");
        }

        void Events_ShowEtazeUc(object sender, EventArgs e)
        {
            // Refills the reused floors control with the selected zone before showing it; a
            // non-Zona sender arrives as null.
            UcEtaze.PopulateData(sender as Zona);
            ShowUcInFormDialog(UcEtaze, "Etaže zone");
        }
        #endregion

        #endregion  
    }
}
