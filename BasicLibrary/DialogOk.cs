/*
 * Builds a fixed, centred message dialog in code: an icon at the top left, a word-wrapped message
 * beside it and a strip of buttons docked at the bottom. ShowDialog(title, message, icon, ...)
 * adds the single OK button, lets Postavi fill in the title, message and icon and size the window
 * to the message, then shows it modally. DodajGumb and Postavi are protected, so a derived dialog
 * can add its own buttons and reuse the same sizing.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Basics;

namespace BasicLibrary
{
    /// <summary>
    /// Message dialog with an icon and a single OK button.
    /// </summary>
    public class DialogOk : Form
    {
        protected readonly PictureBox pictureIcon = new PictureBox();
        protected readonly Label lblPoruka = new Label();
        /// <summary>
        /// Flows right to left, so the first button added sits at the right edge and later ones
        /// line up to its left.
        /// </summary>
        protected readonly FlowLayoutPanel panelGumbi = new FlowLayoutPanel();

        /// <summary>
        /// Only lays out the controls. There is no button until DodajGumb runs, normally from
        /// ShowDialog(title, ...).
        /// </summary>
        public DialogOk()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 120);

            pictureIcon.Location = new Point(12, 12);
            pictureIcon.Size = new Size(32, 32);
            pictureIcon.SizeMode = PictureBoxSizeMode.Zoom;

            lblPoruka.Location = new Point(56, 12);
            // Height 0 leaves the height unlimited. The width of 350 caps wrapping, and starting
            // at 56 the label ends at 406, inside the 420-pixel client width.
            lblPoruka.MaximumSize = new Size(350, 0);

            panelGumbi.FlowDirection = FlowDirection.RightToLeft;
            panelGumbi.Dock = DockStyle.Bottom;
            panelGumbi.Height = 40;

            Controls.Add(pictureIcon);
            Controls.Add(lblPoruka);
            Controls.Add(panelGumbi);
        }

        public DialogResult ShowDialog(string title, string message, DialogIcons icon, bool preserveNecessaryHeight = true, int necessaryHeight = 0)
        {
            // With result OK this button becomes both AcceptButton and CancelButton, so Enter and
            // Esc both close the dialog with DialogResult.OK.
            DodajGumb("U redu", DialogResult.OK);
            Postavi(title, message, icon, preserveNecessaryHeight, necessaryHeight);
            return ShowDialog();
        }

        protected void DodajGumb(string text, DialogResult result)
        {
            Button button = new Button { Text = text, DialogResult = result, Width = 90 };
            panelGumbi.Controls.Add(button);
            if (result == DialogResult.OK || result == DialogResult.Yes)
            {
                AcceptButton = button;
            }
            // && binds tighter than ||, so the CancelButton == null test limits only No. OK and
            // Cancel always take CancelButton, even over one set before.
            if (result == DialogResult.OK || result == DialogResult.Cancel || result == DialogResult.No && CancelButton == null)
            {
                CancelButton = button;
            }
        }

        /// <summary>
        /// With preserveNecessaryHeight the dialog grows to show the whole message, and never gets
        /// lower than necessaryHeight.
        /// </summary>
        protected void Postavi(string title, string message, DialogIcons icon, bool preserveNecessaryHeight, int necessaryHeight)
        {
            Text = title;
            lblPoruka.Text = message;
            // Measured rather than AutoSize: Mono's Label does not wrap to its MaximumSize width.
            lblPoruka.Size = TextRenderer.MeasureText(message, lblPoruka.Font, lblPoruka.MaximumSize, TextFormatFlags.WordBreak);
            string iconPath = DialogQuestion.GetDialogIconPath(icon);
            // No image is loaded for DialogIcons.None or a missing file, which leaves the picture
            // box empty.
            if (icon != DialogIcons.None && File.Exists(iconPath))
            {
                pictureIcon.Image = Image.FromFile(iconPath);
            }
            if (preserveNecessaryHeight)
            {
                // Message height plus its top, a 12-pixel gap and the button strip. Example: a
                // 60-pixel message gives 60 + 12 + 12 + 40 = 124, so with necessaryHeight 0 the
                // height becomes max(124, 0, 120) = 124. The dialog never shrinks here.
                int height = lblPoruka.Height + lblPoruka.Top + 12 + panelGumbi.Height;
                ClientSize = new Size(ClientSize.Width, System.Math.Max(System.Math.Max(height, necessaryHeight), ClientSize.Height));
            }
        }
    }
}
