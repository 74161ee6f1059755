/*
 * Starts the Windows Forms application with visual styles, running the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace FantasyFootball
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new frmMain());
        }
    }
}
