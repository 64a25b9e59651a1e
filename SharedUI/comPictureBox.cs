using System;
using System.Windows.Forms;

namespace SharedUI
{
    /// <summary>
    /// A picture in a gallery that stands for one object (SelectedObject). Clicking it raises
    /// PictureSelected with the picture box as sender.
    /// </summary>
    public class comPictureBox : PictureBox
    {
        public comPictureBox(object selectedObject)
        {
            SelectedObject = selectedObject;
        }

        public object SelectedObject { get; private set; }

        public event EventHandler PictureSelected;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (PictureSelected != null)
            {
                PictureSelected(this, e);
            }
        }
    }
}
