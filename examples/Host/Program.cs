using System;
using System.Windows.Forms;
using MigracjaDanych;
using ModelJakosci;
using SytaVio;

namespace Host
{
    /// <summary>
    /// Does the host program's part for the two dialogs: makes a Manager (from a GML file when one
    /// is given) and opens the migration dialog ("migracja") or the quality-model dialog ("mj").
    /// Usage: Host.exe migracja|mj [file.gml]
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Manager manager = args.Length > 1 ? new Manager(args[1]) : new Manager();
            if (args.Length > 0 && args[0] == "mj")
            {
                Application.Run(new FormModelJakosci(new MJManager(manager)));
            }
            else
            {
                new Migrator(manager).ShowDialog();
            }
        }
    }
}
