using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Quadaro
{
    /// <summary>
    /// Works out where the server keeps a name's files, and remembers the chosen server folder.
    /// </summary>
    internal static class Folder
    {
        /// <summary>
        /// Sum of the name's character codes, a-z counted as A-Z, kept to one byte: "Alice" and
        /// "ALICE" both give 94.
        /// </summary>
        public static int Number(String Name)
        {
            var Sum = 0;

            foreach (var Letter in Name)
            {
                Sum += (Letter >= 'a' && Letter <= 'z') ? Letter - 32 : Letter;
            }
            return Sum % 256;
        }

        /// <summary>
        /// True for the names Windows reserves, which the server stores with a "££" prefix:
        /// COM or LPT and one digit, PRN, and every name that begins with CON, ignoring case.
        /// </summary>
        public static bool Pound(String Name)
        {
            var Upper = Name.ToUpper();

            if (Upper.Length == 4 && (Upper.StartsWith("COM") || Upper.StartsWith("LPT")) && Upper[3] >= '0' && Upper[3] <= '9')
            {
                return true;
            }
            return Upper == "PRN" || Upper.StartsWith("CON");
        }

        /// <summary>
        /// Asks for the server folder; on OK puts it in the box and saves it for the next start.
        /// </summary>
        public static void Select(ref TextBox Box)
        {
            var Dialog = new FolderBrowserDialog();

            if (Dialog.ShowDialog() == DialogResult.OK)
            {
                Box.Text = Dialog.SelectedPath;
                Registry.SetValue("HKEY_CURRENT_USER\\Software\\Quadaro\\PathNumber", "Path", Box.Text);
            }
        }

        /// <summary>
        /// Puts the saved server folder in the box, when one was saved.
        /// </summary>
        public static void RegistryOpen(ref TextBox Box)
        {
            var Saved = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Quadaro\\PathNumber", "Path", null);

            if (Saved != null)
            {
                Box.Text = Saved.ToString();
            }
        }
    }
}
