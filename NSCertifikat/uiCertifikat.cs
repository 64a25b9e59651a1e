/*
 * Lazily created singleton that owns the certificate form. Its private constructor builds the form
 * as index 0 of a one-form group and registers it before the FormGroupManager is made from
 * ChildForms. DisposeSingleton drops the instance, so the next Instance read builds a new ui and a
 * new form.
 */
using System;
using BasicLibrary;
using Basics;

namespace NSCertifikat
{
    [GlavniProjektVisible(true)]
    [IdejniProjektVisible(false)]
    [StambeneNestambeneVisible(true)]
    [SlobodnostojeceVisible(true)]
    [EnergetskiCertifikatVisible(true)]
    public class uiCertifikat : Interface
    {
        static uiCertifikat instance;

        FrmCertifikat _frmCertifikat;

        uiCertifikat()
        {
            LoadDataToInterface();
        }

        public override void DisposeSingleton()
        {
            Instance = null;
            GC.Collect();
        }

        public static uiCertifikat Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new uiCertifikat();
                }
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        private void LoadDataToInterface()
        {
            FrmCertifikat = new FrmCertifikat(this, 0, 1);
            ChildForms.Add(FrmCertifikat);

            FormGroup = new FormGroupManager(ChildForms);

            Properties = null;

            Help = "Dio aplikacije za pregled energetskog certifikata!";
        }

        public FrmCertifikat FrmCertifikat
        {
            get
            {
                // A missing or disposed form is replaced by one made with the short constructor,
                // which sets neither formIndex nor formCount.
                if (_frmCertifikat == null || _frmCertifikat.IsDisposed)
                {
                    _frmCertifikat = null;
                    _frmCertifikat = new FrmCertifikat(this);
                }
                return _frmCertifikat;
            }
            set
            {
                _frmCertifikat = value;
            }
        }
    }
}
