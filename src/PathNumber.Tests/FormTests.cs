/*
 * Drives the PathNumber window through its named child controls and checks the Folder rules behind
 * it. Each form test builds a fresh window, sets the server folder box and the name box, then
 * reads back the four path rows, their colours and their buttons. Server() builds a throwaway
 * server tree in the temp folder so the existence checks have real files to find. The explorer and
 * registry tests change process-wide state (PATH and the saved folder value) and put it back in
 * finally blocks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Quadaro;
using Xunit;

// The forms and Exclude.Exclusive are shared state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PathNumber.Tests
{
    public class FormTests
    {
        /// <summary>
        /// Full registry path in the form Registry.GetValue takes, hive name first; the registry
        /// test reads the saved value through it before overwriting anything.
        /// </summary>
        private const String Key = "HKEY_CURRENT_USER\\Software\\Quadaro\\PathNumber";

        private static TextBox Text(Form Window, String Name)
        {
            // Searches the whole control tree by Name; indexing [0] throws when no control has
            // that name, so a renamed control fails the test at once.
            return (TextBox)Window.Controls.Find(Name, true)[0];
        }

        private static Button Button(Form Window, String Name)
        {
            return (Button)Window.Controls.Find(Name, true)[0];
        }

        /// <summary>
        /// A server folder holding the character and warehouse files of "Alice" (folder 94).
        /// </summary>
        private static String Server()
        {
            // A fresh GUID in N format gives each call its own empty folder, so tests never see
            // each other's files.
            var Dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

            // Only userdata and warehouse are created, so the userinfo and postbox rows have
            // nothing to find and stay red.
            Directory.CreateDirectory(Path.Combine(Dir, "dataserver/userdata/94"));
            Directory.CreateDirectory(Path.Combine(Dir, "dataserver/warehouse/94"));
            // Empty content is enough, since only the file's existence is checked.
            File.WriteAllText(Path.Combine(Dir, "dataserver/userdata/94/Alice.dat"), "");
            File.WriteAllText(Path.Combine(Dir, "dataserver/warehouse/94/Alice.war"), "");
            return Dir;
        }

        [Fact]
        public void TypingANameFillsTheFourPaths()
        {
            using (var Window = new PathNumber())
            {
                // Folder.Number("Alice") is 65+76+73+67+69 = 350, and 350 % 256 = 94, hence folder
                // 94; the asserts right after the assignment rely on the form refreshing the rows
                // as the text changes.
                Text(Window, "StringBox").Text = "Alice";
                Assert.Equal("\\dataserver\\userdata\\94\\Alice.dat", Text(Window, "CharText").Text);
                Assert.Equal("\\dataserver\\userinfo\\94\\Alice.dat", Text(Window, "AccText").Text);
                Assert.Equal("\\dataserver\\warehouse\\94\\Alice.war", Text(Window, "WarText").Text);
                Assert.Equal("\\postbox\\94\\Alice.dat", Text(Window, "PostText").Text);

                // "Con" sums to 67+79+78 = 224, and Folder.Pound is true for it, so the account,
                // warehouse and post paths gain the ££ prefix while the character path does not.
                Text(Window, "StringBox").Text = "Con";
                Assert.Equal("\\dataserver\\userdata\\224\\Con.dat", Text(Window, "CharText").Text);
                Assert.Equal("\\dataserver\\userinfo\\224\\££Con.dat", Text(Window, "AccText").Text);
                Assert.Equal("\\dataserver\\warehouse\\224\\££Con.dat", Text(Window, "WarText").Text);
                Assert.Equal("\\postbox\\224\\££Con.dat", Text(Window, "PostText").Text);
            }
        }

        [Fact]
        public void ExistingFilesTurnGreenAndTheOthersRed()
        {
            using (var Window = new PathNumber())
            {
                // The folder goes in before the name, so it is already in place when the name's
                // rows are filled.
                Text(Window, "PathBox").Text = Server();
                Text(Window, "StringBox").Text = "Alice";

                Assert.Equal(Color.LimeGreen, Text(Window, "CharText").BackColor);
                Assert.True(Button(Window, "CharButton").Enabled);
                Assert.Equal(Color.LimeGreen, Text(Window, "WarText").BackColor);
                Assert.True(Button(Window, "WarButton").Enabled);
                Assert.Equal(Color.Red, Text(Window, "AccText").BackColor);
                Assert.False(Button(Window, "AccButton").Enabled);
                Assert.Equal(Color.Red, Text(Window, "PostText").BackColor);
                Assert.False(Button(Window, "PostButton").Enabled);
            }
        }

        [Fact]
        public void EmptyingTheBoxClearsAndDisablesTheRows()
        {
            using (var Window = new PathNumber())
            {
                Text(Window, "PathBox").Text = Server();
                Text(Window, "StringBox").Text = "Alice";
                // Clearing the name after the rows were coloured and enabled checks that they are
                // reset, not just left as they were.
                Text(Window, "StringBox").Text = "";

                foreach (var Row in new[] { "Char", "Acc", "War", "Post" })
                {
                    Assert.Equal("", Text(Window, Row + "Text").Text);
                    Assert.Equal(SystemColors.Control, Text(Window, Row + "Text").BackColor);
                    Assert.False(Button(Window, Row + "Button").Enabled);
                }
            }
        }

        [Fact]
        public void TheButtonShowsTheFileInExplorer()
        {
            // A recording explorer.exe first on PATH takes the place of Windows Explorer.
            var Bin = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var Said = Path.Combine(Bin, "said");
            var OldPath = Environment.GetEnvironmentVariable("PATH");

            Directory.CreateDirectory(Bin);
            // The script writes its arguments to a .part file and then renames it, so the polling
            // loop below never reads a half-written file.
            File.WriteAllText(Path.Combine(Bin, "explorer.exe"), "#!/bin/sh\necho \"$@\" > " + Said + ".part && mv " + Said + ".part " + Said + "\n");
            // chmod must finish before the click, or the script could not be run.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(Bin, "explorer.exe")).WaitForExit();
            // Prepending the folder with a colon, the Unix PATH separator, makes this explorer.exe
            // the one found first.
            Environment.SetEnvironmentVariable("PATH", Bin + ":" + OldPath);
            try
            {
                using (var Window = new PathNumber())
                {
                    var Dir = Server();

                    // Show makes the button visible; PerformClick does nothing for a button that
                    // cannot be selected.
                    Window.Show();
                    Text(Window, "PathBox").Text = Dir;
                    Text(Window, "StringBox").Text = "Alice";
                    Button(Window, "CharButton").PerformClick();

                    // Waits at most 100 × 50 ms, about five seconds, for the process started by
                    // the click to write its file.
                    for (var Wait = 0; Wait < 100 && !File.Exists(Said); Wait++)
                    {
                        Thread.Sleep(50);
                    }
                    // Mono hands the argument on as a shell would, so its backslashes are gone.
                    Assert.Equal("/select," + Dir + "dataserveruserdata94Alice.dat", File.ReadAllText(Said).Trim());
                }
            }
            finally
            {
                // PATH is process-wide, so it is restored even when an assertion fails.
                Environment.SetEnvironmentVariable("PATH", OldPath);
            }
        }

        [Fact]
        public void TheSavedFolderComesBackWhenTheFormIsCreated()
        {
            // Keeps whatever folder was already saved so the finally block can put it back.
            var Saved = Registry.GetValue(Key, "Path", null);
            // CreateSubKey opens the key for writing and creates it when it is absent.
            var User = Registry.CurrentUser.CreateSubKey("Software\\Quadaro\\PathNumber");

            try
            {
                // Passing false lets the delete succeed when no value exists, so the first window
                // shows its default prompt.
                User.DeleteValue("Path", false);
                using (var Window = new PathNumber())
                {
                    Assert.Equal("Select the server folder (optional)", Text(Window, "PathBox").Text);
                }

                User.SetValue("Path", "/srv/game");
                using (var Window = new PathNumber())
                {
                    Assert.Equal("/srv/game", Text(Window, "PathBox").Text);
                }
            }
            finally
            {
                User.DeleteValue("Path", false);
                // A value that was absent before the test stays absent afterwards.
                if (Saved != null)
                {
                    User.SetValue("Path", Saved);
                }
                User.Close();
            }
        }

        [Fact]
        public void NumberFoldsCaseAndWrapsPast255()
        {
            // A=65, L=76, I=73, C=67, E=69 sum to 350, which wraps to 350 − 256 = 94; lower-case
            // letters count as upper case, so the mixed-case name gives the same folder.
            Assert.Equal(94, Folder.Number("Alice"));
            Assert.Equal(94, Folder.Number("aLiCE"));
        }

        [Fact]
        public void PoundPicksTheReservedNames()
        {
            // Connor counts because any name starting with CON does; COM12 fails the
            // four-character rule, and AUX is not among the names Pound checks.
            foreach (var Name in new[] { "COM1", "lpt0", "prn", "Con", "Connor" })
            {
                Assert.True(Folder.Pound(Name), Name);
            }
            foreach (var Name in new[] { "Alice", "COM12", "COMA", "PRNT", "AUX", "ACON" })
            {
                Assert.False(Folder.Pound(Name), Name);
            }
        }
    }
}
