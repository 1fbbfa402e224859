/*
 * Starts the Windows Forms program with visual styles on and runs FrmMain until that window
 * closes.
 */
using System;
using System.Windows.Forms;

namespace RC_4H
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
