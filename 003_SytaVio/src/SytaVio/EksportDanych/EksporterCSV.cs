/*
 * Writes a CSV export from a text template. The first template line names the feature key in
 * braces, and the second line is a row mask. The mask is written once unchanged as the header,
 * then once per feature that the manager returns for the key, filled by TemplateFiller. A progress
 * event follows each row.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Hashing;
using Schema;

namespace SytaVio.EksportDanych
{
    public class EksporterCSV : Eksporter
    {
        /// <summary>Post-processing wykonywany po eksporcie kolejnego obiektu.</summary>
        public override event EventHandler<ProgressEventArgs> FeatureProcessed;

        public EksporterCSV(Manager manager) : base(manager)
        {
        }
        /// <summary>Eksportuje wynik przetwarzania pliku formatu CSV.</summary>
        /// <param name="fileName">Ścieżka do pliku eksportu.</param>
        public override string Eksportuj(string fileName, string fileNameNew = null)
        {
            // Without an explicit target, the result goes next to the template under the name
            // built by GetNewFileName.
            if (fileNameNew == null) fileNameNew = GetNewFileName(fileName, "_Wyniki");
            string key = "";
            string mask = "";
            using (var reader = new StreamReader(fileName))
            {
                // Only the placeholder name is kept from the first line; a first line without
                // braces gives a null key.
                key = TemplateFiller.GetPlaceholderName(reader.ReadLine());
                mask = reader.ReadLine();
            }
            var features = manager.GetFeatures(key, StringComparison.OrdinalIgnoreCase);
            using (var writer = new StreamWriter(fileNameNew))
            {
                writer.WriteLine(mask);
                var featuresCount = features.Count;
                var fired = 0;
                var licenseIsValid = manager.License.IsValid(StringTable.hp(), null, null, null);
                foreach (var value in features.Values)
                {
                    var s = TemplateFiller.FillTemplate(mask, value, StringTable.hQ());
                    writer.WriteLine(s);
                    FeatureProcessed.Fire(this,
                        new ProgressEventArgs(value, featuresCount, ++fired, key));
                    // If the license check failed, the export stops after the 51st row. At that
                    // point fired is 51, the row has been written and its event raised, and then
                    // the message is shown.
                    if (fired > 50 && !licenseIsValid)
                    {
                        MessageBox.Show(StringTable.hq(),
                            "Exer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    }
                }
            }
            return fileNameNew;
        }
    }
}
