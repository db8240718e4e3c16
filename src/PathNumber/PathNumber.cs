/*
 * Turns the name typed into StringBox into four relative data paths and, when a server folder is
 * set, checks each one on disk. OnType runs on every edit. It asks Folder for the folder number,
 * builds the paths, colours each box green or red by whether the file exists under PathBox, and
 * enables the matching button. Each button opens Explorer on its file. Minimising hides the window
 * and leaves the tray icon, and double-clicking the icon brings the window back.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Quadaro;

namespace PathNumber
{
    public partial class PathNumber : Form
    {
        public PathNumber()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because PathBox only exists once that has
            // run. PathBox is passed by ref so Folder can work on the box itself.
            Folder.RegistryOpen(ref PathBox);
        }

        private void SelectFolder(object sender, EventArgs e)
        {
            Folder.Select(ref PathBox);
        }

        private void TrayRestore(object sender, MouseEventArgs e)
        {
            this.Show();
            WindowState = FormWindowState.Normal;
        }

        private void TrayMinimize(object sender, EventArgs e)
        {
            // Hiding on minimise takes the window off the taskbar. TrayRestore shows it again and
            // sets the state back to Normal.
            if (FormWindowState.Minimized == this.WindowState)
            {
                this.Hide();
            }
        }

        private void OnType(object sender, EventArgs e)
        {
            var CharName = StringBox.Text;

            // An empty name resets all four rows to blank text, the default colour and disabled
            // buttons.
            if (CharName == "")
            {
                CharText.Text = "";
                CharText.BackColor = SystemColors.Control;
                CharButton.Enabled = false;

                AccText.Text = "";
                AccText.BackColor = SystemColors.Control;
                AccButton.Enabled = false;

                WarText.Text = "";
                WarText.BackColor = SystemColors.Control;
                WarButton.Enabled = false;

                PostText.Text = "";
                PostText.BackColor = SystemColors.Control;
                PostButton.Enabled = false;
            }
            else
            {
                // One number is computed and shared by all four paths.
                var Number = Folder.Number(CharName);

                CharText.Text = String.Format("\\dataserver\\userdata\\{0:d}\\{1}.dat", Number, CharName);

                // When Folder.Pound is true, every file except the character file gets a "££"
                // prefix, and the warehouse file ends in .dat instead of .war.
                if (Folder.Pound(CharName))
                {
                    AccText.Text = String.Format("\\dataserver\\userinfo\\{0:d}\\££{1}.dat", Number, CharName);
                    WarText.Text = String.Format("\\dataserver\\warehouse\\{0:d}\\££{1}.dat", Number, CharName);
                    PostText.Text = String.Format("\\postbox\\{0:d}\\££{1}.dat", Number, CharName);
                }
                else
                {
                    AccText.Text = String.Format("\\dataserver\\userinfo\\{0:d}\\{1}.dat", Number, CharName);
                    WarText.Text = String.Format("\\dataserver\\warehouse\\{0:d}\\{1}.war", Number, CharName);
                    PostText.Text = String.Format("\\postbox\\{0:d}\\{1}.dat", Number, CharName);
                }

                // The disk checks run only when PathBox holds something other than its placeholder
                // text and that folder exists. Otherwise the colours and buttons keep whatever
                // they last held.
                if(PathBox.Text != "Select the server folder (optional)" && Directory.Exists(PathBox.Text)){
                    if (File.Exists(PathBox.Text + CharText.Text))
                    {
                        CharText.BackColor = Color.LimeGreen;
                        CharButton.Enabled = true;
                    }
                    else
                    {
                        CharText.BackColor = Color.Red;
                        CharButton.Enabled = false;
                    }

                    if (File.Exists(PathBox.Text + AccText.Text))
                    {
                        AccText.BackColor = Color.LimeGreen;
                        AccButton.Enabled = true;
                    }
                    else
                    {
                        AccText.BackColor = Color.Red;
                        AccButton.Enabled = false;
                    }

                    if (File.Exists(PathBox.Text + WarText.Text))
                    {
                        WarText.BackColor = Color.LimeGreen;
                        WarButton.Enabled = true;
                    }
                    else
                    {
                        WarText.BackColor = Color.Red;
                        WarButton.Enabled = false;
                    }

                    if (File.Exists(PathBox.Text + PostText.Text))
                    {
                        PostText.BackColor = Color.LimeGreen;
                        PostButton.Enabled = true;
                    }
                    else
                    {
                        PostText.BackColor = Color.Red;
                        PostButton.Enabled = false;
                    }
                }
            }
        }

        private void ShowCharacter(object sender, EventArgs e)
        {
            // The "/select," argument makes Explorer open the containing folder with this file
            // highlighted. The button is only enabled when the last check found the file.
            Process.Start("explorer.exe", "/select," + PathBox.Text + CharText.Text);
        }

        private void ShowAccount(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", "/select," + PathBox.Text + AccText.Text);
        }

        private void ShowWarehouse(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", "/select," + PathBox.Text + WarText.Text);
        }

        private void ShowPostbox(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", "/select," + PathBox.Text + PostText.Text);
        }
    }
}
