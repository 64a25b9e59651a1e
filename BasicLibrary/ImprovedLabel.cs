using System.Drawing;
using System.Windows.Forms;
using SharedUI;

namespace BasicLibrary
{
    /// <summary>
    /// Label that draws the &lt;sub&gt;/&lt;sup&gt; tags of its text as sub- and superscripts
    /// (ControlTextEnricher), so the text keeps its tags and the label its size. Text without tags
    /// is drawn as by a plain Label.
    /// </summary>
    public class ImprovedLabel : Label
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            string text = Text == null ? "" : Text.ToLower();
            if (text.IndexOf("<sub>") == -1 && text.IndexOf("<sup>") == -1)
            {
                base.OnPaint(e);
                return;
            }
            using (Image image = ControlTextEnricher.Instance.CreateImage(Text, ClientRectangle, Font, ForeColor))
            {
                e.Graphics.DrawImage(image, ClientRectangle.Location);
            }
        }
    }
}
