/*
 * Appends a timestamped line to error.log in the startup folder, and opens and closes the file on
 * each call.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Quadaro
{
    internal static class Error
    {
        public static void Log(String Error)
        {
            var File = new StreamWriter(Application.StartupPath + "\\error.log", true);
            
            File.WriteLine("[" + DateTime.Now.ToString() + "] " + Error);
            File.Close();
        }
    }
}
