/*
 * Hosts a menu whose items drive the shared FrmVentilacija held by uiToplinskiGubici.Instance.
 * Each item selects a fixed tab of that form: 0 for results, 1 for infiltration, 2 for airing and
 * 3 for mechanical ventilation. It then reports the form through OnNewFormShowed only if the form
 * is not already CommonFormElementsAbstract.CurrentForm, so re-clicking while the form is shown
 * just switches tabs. The "Provedi proračun" item reruns the hourly calculation on the same form.
 * MenuItem lets a host take the top-level "Ventilacija" item with its drop-down.
 */
using System;
using System.Windows.Forms;
using ToplinskiGubici.Ventilacija;
using Basics;
using SharedUI;

namespace ToplinskiGubici.Ventilacija
{
    public partial class ucVentilacijaMenu : UserControl
    {
        #region 10 CONSTRUCTORS @1 ucVentilacijaMenu
        public ucVentilacijaMenu()
        {
            InitializeComponent();
        }
        #endregion

        #region 19 FUNCTIONS @1 S U B S C R I B E   E V E N T S
        private void SubscribeEvents()
        {
            
        }
        #endregion

        #region 25 PUBLIC FUNCTIONS @1 U N U B S C R I B E    E V E N T S
        private void UnSubscribeEvents()
        {
            
        }
        #endregion

        #region 25 PUBLIC FUNCTIONS @3 D I S P O S E   S E L E K T O R   
        public void DisposeUserControl()
        {
            UnSubscribeEvents();
        }
        #endregion

        #region 16A PUBLIC PROPERTIES @1 M E N U   I T E M
        /// <summary>
        /// The setter only replaces the field. The item already placed in menuStrip1 stays where it
        /// is.
        /// </summary>
        public ToolStripMenuItem MenuItem
        {
            get { return this.ventilacijaToolStripMenuItem; }
            set { this.ventilacijaToolStripMenuItem = value; }
        }
        #endregion

        #region 16B PUBLIC PROPERTIES @2 P A R E N T   M E N U   I T E M
        /// <summary>
        /// Parent menu item
        /// </summary>
        public System.Windows.Forms.MenuItem ParentMenuItem
        {
            get;
            set;
        }
        #endregion

        #region 12 EVENT HANDLERS @8 R B T N   I N F I L T R A C I J A    _ C L I C K
        /// <summary>
        /// The tab is set before the current-form check, so the tab switch happens even when no
        /// new-form notification follows.
        /// </summary>
        private void rbtnInfiltracija_Click(object sender, System.EventArgs e)
        {
            FrmVentilacija f = uiToplinskiGubici.Instance.FrmVentilacija;
            f.TabVentilacija.SelectedIndex = 1;
            if (CommonFormElementsAbstract.CurrentForm != f)
            {
                uiToplinskiGubici.Instance.OnNewFormShowed(f);
            }
        }
        #endregion
        #region 12 EVENT HANDLERS @9 R B T N   P R O Z R A C I V A N J A    _ C L I C K
        private void rbtnProzracivanje_Click(object sender, System.EventArgs e)
        {
            FrmVentilacija f = uiToplinskiGubici.Instance.FrmVentilacija;
            f.TabVentilacija.SelectedIndex = 2;
            if (CommonFormElementsAbstract.CurrentForm != f)
            {
                uiToplinskiGubici.Instance.OnNewFormShowed(f);
            }
        }
        #endregion
        #region 12 EVENT HANDLERS @1 R B T N  Z A T V O R I   _ C L I C K
        /// <summary>
        /// Reports the current form as closed only when one exists and is visible, so a hidden or
        /// missing form causes no notification.
        /// </summary>
        private void rbtnZatvori_Click(object sender, EventArgs e)
        {
            if (CommonFormElementsAbstract.CurrentForm != null)
            {
                if (CommonFormElementsAbstract.CurrentForm.Visible)
                {
                    uiToplinskiGubici.Instance.OnNewFormClosed(CommonFormElementsAbstract.CurrentForm);
                }
            }
        }
        #endregion
        #region 12 EVENT HANDLERS @10 R B T N   M E H A N I C K A   V E N T I L A C I J A    _ C L I C K
        /// <summary>
        /// This item also opens a submenu holding "Provedi proračun", and clicking it selects tab
        /// 3.
        /// </summary>
        private void rbtnMehanickaVentilacija_Click(object sender, System.EventArgs e)
        {
            FrmVentilacija f = uiToplinskiGubici.Instance.FrmVentilacija;
            f.TabVentilacija.SelectedIndex = 3;
            if (CommonFormElementsAbstract.CurrentForm != f)
            {
                uiToplinskiGubici.Instance.OnNewFormShowed(f);
            }
        }
        #endregion
        #region 12 EVENT HANDLERS @11 R B T N   V E N T I L A C I J A    _ C L I C K
        private void rbtnVentilacija_Click(object sender, System.EventArgs e)
        {
            FrmVentilacija f = uiToplinskiGubici.Instance.FrmVentilacija;
            f.TabVentilacija.SelectedIndex = 0;
            if (CommonFormElementsAbstract.CurrentForm != f)
            {
                uiToplinskiGubici.Instance.OnNewFormShowed(f);
            }
        }
        #endregion

        /// <summary>
        /// Runs the calculation on the shared form without selecting a tab or reporting the form as
        /// shown.
        /// </summary>
        private void provediProracunToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            uiToplinskiGubici.Instance.FrmVentilacija.AzurirajSatniProracun();
        }

    }
}
