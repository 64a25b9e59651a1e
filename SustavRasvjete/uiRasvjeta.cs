using System;
using BasicLibrary;
using System.Windows.Forms;
using Basics;

/// <summary>
/// Klasa za predstavljanje grupe forms
/// </summary>
namespace SustavRasvjete
{
    [StambeneNestambeneVisible(true)]
    [SlobodnostojeceVisible(false)]
    [GlavniProjektVisible(true)]
    [IdejniProjektVisible(false)]
    [EnergetskiCertifikatVisible(true)]
    public class uiRasvjeta : Interface
    {
        private static uiRasvjeta instance;
        /// <summary>
        /// The first read creates the single instance, and its constructor builds both step forms,
        /// so the forms exist once any caller has reached Instance.
        /// </summary>
        public static uiRasvjeta Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new uiRasvjeta();
                }

                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Objekti klase childForms
        /// </summary>
        private FrmSustavRasvjete _frmSustavRasvjete;
        private FrmFotonaponski _frmFotonaponski;


        /// <summary>
        /// Kod prvog kreiranja objekta klase u konstruktoru se zovu metode za inicijalizaciju varijabli i kreiranje ovisnih objekata.
        /// </summary>
        private uiRasvjeta()
        {
            LoadDataToInterface();
        }

        /// <summary>
        /// Potrebna metoda za brisanje instance od uiRasvjeta.
        /// </summary>
        public override void DisposeSingleton()
        {
            // After this, the next read of Instance builds a fresh object with new forms instead
            // of reusing the old ones.
            Instance = null;
            GC.Collect(); // Force garbage collect so we free up any other refs to this object
        }

        /// <summary>
        /// Metoda za inicijalizaciju interface-a.
        /// </summary>
        private void LoadDataToInterface()
        {
            // Each step form is told the total step count, so this must match the number of forms
            // added below.
            int brojKoraka = 2;
            //Inicijalizacija gui objekta i childform objekta
            this.FrmSustavRasvjete = new FrmSustavRasvjete(this, 0, brojKoraka);
            this.FrmFotonaponski = new FrmFotonaponski(this, 1, brojKoraka);

            //Postavljanje childform objekta na podlogu
            ChildForms.Add(FrmSustavRasvjete);
            // Both forms are added before the group manager is built from ChildForms.
            ChildForms.Add(FrmFotonaponski);

            //Inicijalizacija formgroup objekta.
            FormGroup = new FormGroupManager(ChildForms);

            //Postavljanje Help stringa i ostalih properties-a
            Properties = null;
            UserMenuItem = null;
            Help = "Dio aplikacije za rad sa proračunom sustava rasvjete";
        }

        /// <summary>
        /// Getter i setter za FrmSustavRasvjete objekt.
        /// </summary>
        public FrmSustavRasvjete FrmSustavRasvjete
        {
            get
            {
                // A closed form is disposed, so a new one is built here; the replacement gets only
                // the owner, not the step count.
                if (_frmSustavRasvjete == null || _frmSustavRasvjete.IsDisposed)
                {
                    _frmSustavRasvjete = new FrmSustavRasvjete(this);
                }
                return _frmSustavRasvjete;
            }
            set
            {
                _frmSustavRasvjete = value;
            }
        }

        public FrmFotonaponski FrmFotonaponski
        {
            get
            {
                if (_frmFotonaponski == null || _frmFotonaponski.IsDisposed)
                {
                    _frmFotonaponski = new FrmFotonaponski(this);
                }
                return _frmFotonaponski;
            }
            set
            {
                _frmFotonaponski = value;
            }
        }
    }
}
