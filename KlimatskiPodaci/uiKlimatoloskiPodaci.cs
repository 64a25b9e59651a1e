/*
 * Singleton that groups the climate data forms for the host. Instance builds it lazily, and the
 * constructor at once runs LoadDataToInterface, which creates the hourly menu control and
 * publishes its top item as UserMenuItem. The climate forms themselves live in SharedGlobals and
 * are only cast here, while frmNoviGrad is owned here and recreated on demand. DisposeSingleton
 * clears the instance so that the next Instance access builds a new one.
 */
using System;
using System.Windows.Forms;

using Basics;
using KlimatskiPodaci;
using Gradovi;
using BasicLibrary;

namespace KlimatskiPodaci
{
    //singleton - form groups 
    public partial class uiKlimatoloskiPodaci: Interface
    {
        private static uiKlimatoloskiPodaci instance;

        private frmNoviGrad _frmNoviGrad;

        private ucKlimatskiPodaciSatniMenuItem _ucKlimatskiPodaciMenuItem;

        private uiKlimatoloskiPodaci()
            : base()
        {
            LoadDataToInterface();
        }


        public override void DisposeSingleton()
        {
          Instance = null;
          // Forces a full collection right after the static reference is dropped; anything else
          // still holding the old instance keeps it alive.
          GC.Collect();
        }


        public static uiKlimatoloskiPodaci Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new uiKlimatoloskiPodaci();
                }

                return instance;
            }

            private set
            {
                instance = value;
            }
        }

        
        
        //load menu with all forms used in this group
        private void LoadDataToInterface()
        {
            this.FormGroup = new FormGroupManager(ChildForms);
            this.Properties = null;

            //load menuitem
            this.UserMenuItem = this.UcKlimatskiPodaciMenuItem.MenuItem;
            Help = "Dio aplikacije za rad sa gradovima!";
        }




        public static void RefreshProracun()
        {        
        }


       
        //form shortcuts
        public frmNoviGrad FrmNoviGrad
        {
            get
            {
                // A disposed form cannot be shown again, so a closed frmNoviGrad is replaced by a
                // new one, and this group is passed to its constructor.
                if (_frmNoviGrad == null || _frmNoviGrad.IsDisposed)
                    _frmNoviGrad = new frmNoviGrad(this);
                return _frmNoviGrad;
            }
        }



        public frmKlimatskiPodaci FrmKlimatskiPodaci
        {
            get
            {   
                // The as cast yields null instead of throwing when the shared form is missing or
                // of another type, so callers get null in that case.
                return SharedGlobals.Instance.FrmKlimatskiPodaci as frmKlimatskiPodaci;
            }
        }


        public frmKlimatskiPodaciSatni FrmKlimatskiPodaciSatni
        {
            get
            {
                return SharedGlobals.Instance.FrmKlimatskiPodaciSatni as frmKlimatskiPodaciSatni;
            }
        }




        public ucKlimatskiPodaciSatniMenuItem UcKlimatskiPodaciMenuItem
        {
            get
            {
                // Created once and then reused, so UserMenuItem and later callers share the same
                // control.
                if (_ucKlimatskiPodaciMenuItem == null)
                    _ucKlimatskiPodaciMenuItem = new ucKlimatskiPodaciSatniMenuItem();
                return _ucKlimatskiPodaciMenuItem;
            }
        }



        public static event EventHandler KlimatskiPodaciFormsSelected;

        public static void OnKlimatskiPodaciFormsSelected(object sender, EventArgs e)
        {

            // Raised only when there are subscribers and the application state is anything other
            // than Running. While the state is Running, selections are dropped silently.
            if (KlimatskiPodaciFormsSelected != null && SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.Running)
            {
                KlimatskiPodaciFormsSelected(sender, e);
            }
        }




    }
}
