/*
 * A user control whose only child is a borderless, white, read-only rich text box docked to fill
 * it, so the text area always takes the control's full size.
 */
using System.Windows.Forms;

namespace Materijali
{
    /// <summary>
    /// The panel that holds a material's description beside the list of building parts.
    /// </summary>
    public class UcMaterijalOpis : UserControl
    {
        private RichTextBox rtbOpis;

        public UcMaterijalOpis()
        {
            this.rtbOpis = new RichTextBox();
            // Layout stays suspended while the child is configured and added, and
            // ResumeLayout(false) later resumes it without forcing an immediate layout pass.
            this.SuspendLayout();
            this.rtbOpis.BackColor = System.Drawing.Color.White;
            this.rtbOpis.BorderStyle = BorderStyle.None;
            this.rtbOpis.Dock = DockStyle.Fill;
            this.rtbOpis.Name = "rtbOpis";
            this.rtbOpis.ReadOnly = true;
            this.Controls.Add(this.rtbOpis);
            this.Name = "UcMaterijalOpis";
            this.Size = new System.Drawing.Size(300, 200);
            this.ResumeLayout(false);
        }
    }
}
