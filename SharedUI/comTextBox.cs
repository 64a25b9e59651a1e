using System.Windows.Forms;

namespace SharedUI
{
    /// <summary>
    /// The program's common text box.
    /// </summary>
    public class comTextBox : TextBox
    {
    }
}
