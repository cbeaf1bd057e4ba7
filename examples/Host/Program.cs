using System;
using System.IO;
using System.Windows.Forms;
using MigracjaDanych;
using ModelJakosci;
using PeldaNex;
using PorownanieGML;
using Raporty;
using SytaVio;

namespace Host
{
    /// <summary>
    /// Does the host program's part for the dialogs and reports: makes a Manager (from a GML file
    /// when one is given) and opens the migration dialog ("migracja") or the quality-model dialog
    /// ("mj"), writes the error report by object with the filter chosen in FormRaport ("raport"), or
    /// compares two files to CSV, JSON and PDF ("porownanie").
    /// Usage: Host.exe migracja|mj [file.gml] | raport file.gml out.pdf | porownanie a.gml b.gml out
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
            else if (args.Length > 2 && args[0] == "raport")
            {
                // The dialog writes the chosen filter into the one it is given.
                RaportFilter filter = new RaportFilter();
                new FormRaport(filter).ShowDialog();
                File.WriteAllBytes(args[2], new RaportFactory(manager, filter).CreateErrorRaportByObject().ToArray());
            }
            else if (args.Length > 3 && args[0] == "porownanie")
            {
                GMLComparer comparer = new GMLComparer(manager, new Manager(args[2]));
                comparer.DeepCompare();
                comparer.SaveToCSV(args[3] + ".csv", true);
                comparer.SaveToJSON(args[3] + ".json", true);
                new RaportProvider(manager).SaveComparasionResult(args[3] + ".pdf", comparer.GetResultWithMetadata());
            }
            else
            {
                new Migrator(manager).ShowDialog();
            }
        }
    }
}
