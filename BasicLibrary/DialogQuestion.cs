/*
 * Builds a Yes/No(/Cancel) question on top of DialogOk and maps each dialog icon to its picture
 * file.
 */
using System.Windows.Forms;
using Basics;

namespace BasicLibrary
{
    /// <summary>
    /// Question dialog: the message with Yes/No(/Cancel) buttons; returns the button pressed.
    /// </summary>
    public class DialogQuestion : DialogOk
    {
        public DialogResult ShowDialog(string title, string message, DialogIcons icon, bool preserveNecessaryHeight = true, int necessaryHeight = 0, DialogQuestionButtons questionButtons = DialogQuestionButtons.YesNoCancel)
        {
            if (questionButtons == DialogQuestionButtons.YesNoCancel)
            {
                DodajGumb("Odustani", DialogResult.Cancel);
            }
            // Any value other than Yes adds "Ne", so YesNoCancel gets three buttons and Yes gets
            // only "Da".
            if (questionButtons != DialogQuestionButtons.Yes)
            {
                DodajGumb("Ne", DialogResult.No);
            }
            DodajGumb("Da", DialogResult.Yes);
            Postavi(title, message, icon, preserveNecessaryHeight, necessaryHeight);
            return ShowDialog();
        }

        /// <summary>
        /// The picture of a dialog icon: Resources\Pics\DialogIcons\&lt;icon&gt;.png (Settings.PathDialogIcons).
        /// </summary>
        public static string GetDialogIconPath(DialogIcons icon)
        {
            // With the default PathDialogIcons, an icon named Info gives
            // "Resources\Pics\DialogIcons\Info.png", a path relative to the working directory.
            return Settings.Instance.PathDialogIcons + "\\" + icon.ToString() + ".png";
        }
    }
}
