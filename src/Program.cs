/*
 * Turns on visual styles and GDI text rendering for all controls, which must happen before any
 * window is created, then runs MainForm's message loop until that form closes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("DalroTix.Tests")]

namespace DalroTix
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
