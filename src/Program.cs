/*
 * Stores the command-line arguments, loads the saved language's translations before any form
 * exists, then runs the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace ConvertWordToEXE4dots
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Module.args = args;
            frmLanguage.SetLanguage();
            Application.EnableVisualStyles();
            Application.Run(new frmMain());
        }
    }
}
