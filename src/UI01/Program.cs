/*
 * Entry point: enables visual styles, then runs FormMain on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace UI01
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
