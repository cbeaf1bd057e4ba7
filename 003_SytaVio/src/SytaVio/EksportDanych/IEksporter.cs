using System;

namespace SytaVio.EksportDanych
{
    /// <summary>
    /// Exports the manager's features through a template file.
    /// </summary>
    public interface IEksporter
    {
        event EventHandler<ProgressEventArgs> FeatureProcessed;

        string Eksportuj(string fileName, string fileNameNew = null);
    }
}
