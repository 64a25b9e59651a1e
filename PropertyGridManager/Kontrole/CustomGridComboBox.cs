/*
 * Owner-drawn ComboBox for the property grid that paints items from ComboboxItem colors, moves a
 * too-wide drop-down list back onto the screen and ties its mouse wheel to the grid's scrolling
 * panel. The constructor hooks the wheel of UcPropertyGrid.Instance's panel and its own wheel;
 * StopListeningScroll removes both. Until then the shared panel keeps a reference to this box.
 * Wheel turns over the box scroll the panel instead of the selection, and any panel wheel event
 * closes an open list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PropertyGridManager.Kontrole
{
    public class CustomGridComboBox :ComboBox
    {
        public delegate void Action();
        Color DisabledColor;
        SolidBrush DisabledBrush;
        SolidBrush FocusedBrush;
        public CustomGridComboBox()
        {
            InitializeComboBox();
        }

        private void InitializeComboBox()
        {
            // Owner-draw is what makes OnDrawItem below run for every list item and for the closed
            // box.
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DisabledColor = Color.FromArgb(235, 235, 235);
            this.DisabledBrush = new SolidBrush(DisabledColor);
            this.FocusedBrush = new SolidBrush(Color.FromArgb(204, 229, 255));
           
            // UcPropertyGrid.Instance and its panel must already exist when the box is
            // constructed.
            UcPropertyGrid.Instance.UcKolekcijaPrikaz.Panel.MouseWheel +=new MouseEventHandler(Panel_MouseScroll);
            this.MouseWheel+=new MouseEventHandler(CustomGridComboBox_MouseWheel);
        }

        public void StopListeningScroll() {
            // Removal works with fresh delegate instances because delegates compare equal by
            // target and method.
            UcPropertyGrid.Instance.UcKolekcijaPrikaz.Panel.MouseWheel  -= new MouseEventHandler(Panel_MouseScroll);
            this.MouseWheel -= new MouseEventHandler(CustomGridComboBox_MouseWheel);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Under Mono the base has already drawn the box with the chosen item (OnDrawItem), so
            // nothing is painted over it here; Windows never calls OnPaint for a combo box.
            base.OnPaint(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Index -1 draws nothing. Every item must be a ComboboxItem, or the cast throws.
            if (e.Index >= 0)
            {
                ComboboxItem item = (ComboboxItem)Items[e.Index];
                Color stringColor = item.ForeColor;

                Brush backgroundBrush = null;
                if (this.DroppedDown)
                {
                    // In the open list, a White-colored item gets no drawing here; others get
                    // LightGray when selected, White otherwise, and their own ForeColor for text.
                    if (item.ForeColor != Color.White)
                    {
                        base.OnDrawItem(e);
                        if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                        {
                            backgroundBrush = Brushes.LightGray;
                        }
                        else
                        {
                            backgroundBrush = Brushes.White;
                        }
                        e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
                        TextRenderer.DrawText(e.Graphics, item.Text, Font, e.Bounds.Location, item.ForeColor);
                        return;
                    }
                }
                else
                {
                    // The closed box ignores item.ForeColor: dark gray on the disabled brush or
                    // black on white, and while focused the focus brush replaces either
                    // background.
                    base.OnDrawItem(e);
                    if (!Enabled)
                    {
                        stringColor = Color.DarkGray;
                        backgroundBrush = this.DisabledBrush;
                    }
                    else
                    {
                        stringColor = Color.Black;
                        backgroundBrush = Brushes.White;
                    }
                    if (this.Focused)
                    {
                        backgroundBrush = FocusedBrush;
                    }

                    e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
                    TextRenderer.DrawText(e.Graphics, item.Text, this.Font, e.Bounds.Location, stringColor);
                }
            }
        }

        #region For ComboBox Width
        [DllImport("user32.dll", EntryPoint = "SendMessageW", CharSet = CharSet.Unicode)]
        static extern IntPtr SendMessageCb(IntPtr hWnd, int msg, IntPtr wp, out COMBOBOXINFO lp);

        [StructLayout(LayoutKind.Sequential)]
        struct COMBOBOXINFO
        {
            public int cbSize;
            public RECT rcItem;
            public RECT rcButton;
            public int buttonState;
            public IntPtr hwndCombo;
            public IntPtr hwndEdit;
            public IntPtr hwndList;
        }
        struct RECT { public int Left, Top, Right, Bottom; }

        [DllImport("user32.dll")]
        static extern bool SetWindowPos(IntPtr hWnd, IntPtr after, int x, int y, int cx, int cy, int flags);

        [DllImport("user32.dll")]
        static extern bool GetWindowRect(IntPtr hWnd, out RECT rc);

        protected override void OnDropDown(EventArgs e)
        {
            // Only lists more than 30 pixels wider than the box are checked: Width 100 with
            // DropDownWidth 131 gives 1 and proceeds, while 130 gives 0 and skips.
            int width = this.DropDownWidth - this.Width-30;
            if (width > 0)
            {
            
            Point pt = this.PointToScreen(this.Location);
            Screen scr = Screen.FromPoint(pt);
            // Acts only when the list's right edge would pass the working area of the screen
            // containing pt.
            if (scr.WorkingArea.Right < pt.X + this.DropDownWidth)
            {
                Action act =
                    delegate()
                    {
                        COMBOBOXINFO info = new COMBOBOXINFO();
                        info.cbSize = Marshal.SizeOf(info);
                        // Fills info, including the list window handle; cbSize is set first so the
                        // call gets the struct's size.
                        SendMessageCb(this.Handle, 0x164, IntPtr.Zero, out info);
                        RECT r;
                        GetWindowRect(info.hwndList, out r);
                        // Right-aligns the list to the working area while keeping its top: a right
                        // edge of 1920 and a 300-pixel list give x = 1620.
                        int x = scr.WorkingArea.Right - (r.Right - r.Left);
                        SetWindowPos(info.hwndList, IntPtr.Zero, x, r.Top, 0, 0, 0x0001 | 0x0004);
                    };
                // Queued rather than run now, so it runs after the base drop-down handling has
                // opened the list window.
                this.BeginInvoke(act);
            }
            }
            base.OnDropDown(e);
        }
        #endregion

        #region 17: Scroll_Handling
        private void Panel_MouseScroll(object sender,MouseEventArgs e) {
            // Closes an open drop-down on every wheel event of the panel.
            if (this.DroppedDown)
                this.DroppedDown = false;
        }
        private void CustomGridComboBox_MouseWheel(object sender, MouseEventArgs e)
        {
            Point dPoint = UcPropertyGrid.Instance.UcKolekcijaPrikaz.Panel.AutoScrollPosition;
            // AutoScrollPosition reads negative and is set positive. A read of -120 with Delta 120
            // gives 0, the top; with Delta -120 it gives 240.
            dPoint.Y = -dPoint.Y - e.Delta;
            // The event is then marked handled so the wheel does not also act on the box itself.
            UcPropertyGrid.Instance.UcKolekcijaPrikaz.Panel.AutoScrollPosition = dPoint;
            ((HandledMouseEventArgs)e).Handled = true;
        }
        #endregion
    }
}
