/*
 * Runs one PathNumber window as the application's main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace PathNumber
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new PathNumber());
        }
    }
}
