/*
 * Base class for exporters that fill a template file with features held by the given Manager and
 * write the result to a new file.
 */
using System;
using System.IO;

namespace SytaVio.EksportDanych
{
    public abstract class Eksporter : IEksporter
    {
        /// <summary>
        /// The manager's FileName also feeds GetNewFileName. For the template dir\szablon.csv, the
        /// separator "_Wyniki" and the data file dane.gml, the new name is
        /// dir\szablon_Wynikidane.csv.
        /// </summary>
        protected readonly Manager manager;

        /// <summary>Post-processing wykonywany po eksporcie kolejnego obiektu.</summary>
        public abstract event EventHandler<ProgressEventArgs> FeatureProcessed;

        public abstract string Eksportuj(string fileName, string fileNameNew = null);

        public Eksporter(Manager manager)
        {
            this.manager = manager;
        }

        /// <summary>Zwraca nowy fileName na podstawie istniejącego fileName.</summary>
        /// <param name="fileName">Plik źródłowy.</param>
        /// <param name="separator">Separator.</param>
        protected string GetNewFileName(string fileName, string separator = "_") => Path.Combine(Path.GetDirectoryName(fileName),
            Path.GetFileNameWithoutExtension(fileName) + separator + Path.GetFileNameWithoutExtension(manager.FileName) + Path.GetExtension(fileName));
    }
}
