/*
 * Fills an Excel workbook template using ClosedXML. Each worksheet whose name holds a placeholder
 * is a template block. Its used range is copied below itself once per feature of the key named in
 * the sheet name, and each copied cell's text is filled from that feature. The filled workbook is
 * saved under a new file name.
 */
using System;
using System.Security.Policy;
using System.Windows.Forms;
using Hashing;
using ClosedXML.Excel;
using SytaVio.GML;
using Schema;

namespace SytaVio.EksportDanych
{
    public class EksporterXLS : Eksporter
    {
        /// <summary>Post-processing wykonywany po eksporcie kolejnego obiektu.</summary>
        public override event EventHandler<ProgressEventArgs> FeatureProcessed;

        public EksporterXLS(Manager manager) : base(manager)
        {
        }

        private enum ColumnLetter
        {
            UpperA, LowerA, UpperB, LowerB, UpperC, LowerC, UpperD, LowerD, UpperE, LowerE, UpperF, LowerF, UpperG, LowerG, UpperH, LowerH,
            UpperI, LowerI, UpperJ, LowerJ, UpperK, LowerK, UpperL, LowerL, UpperM, LowerM, UpperN, LowerN, UpperO, LowerO, UpperP, LowerP
        }

        /// <summary>
        /// Returns the first ColumnLetter name, in declaration order, that starts with columnName.
        /// For example, "Lower" gives "LowerA" and an empty name gives "UpperA". A name that
        /// matches nothing is returned unchanged.
        /// </summary>
        private string MatchExportColumn(string columnName)
        {
            foreach (var availableColumnName in Enum.GetNames(typeof(ColumnLetter)))
                if (availableColumnName.StartsWith(columnName))
                    return availableColumnName;
            return columnName;
        }

        public override string Eksportuj(string fileName, string fileNameNew = null) => Eksportuj_int(fileName, fileNameNew);

        private string Eksportuj_int(string fileName, string fileNameNew = null)
        {
            // The template is loaded, filled in memory and saved as fileNameNew, so fileName is
            // unchanged unless both paths are the same.
            var excelWorkbook = new XLWorkbook(fileName);
            Eksportuj(excelWorkbook);
            if (fileNameNew == null) fileNameNew = GetNewFileName(fileName, "_Wyniki");
            excelWorkbook.SaveAs(fileNameNew);
            return fileNameNew;
        }

        private void Eksportuj(XLWorkbook excelWorkbook)
        {
            foreach (var excelWorkbookWorksheet in excelWorkbook.Worksheets)
            {
                //{zmienna}
                if (TemplateFiller.HasPlaceholders(excelWorkbookWorksheet.Name)) Eksportuj(excelWorkbookWorksheet);
            }
        }

        private void Eksportuj(IXLWorksheet excelWorkbookWorksheet)
        {
            var key = MatchExportColumn(TemplateFiller.GetPlaceholderName(excelWorkbookWorksheet.Name));
            var lastRowUsed = excelWorkbookWorksheet.LastRowUsed().RowNumber();
            var lastColumnNumberUsed = excelWorkbookWorksheet.LastColumnUsed().ColumnNumber();
            var features = manager.GetFeatures(key, StringComparison.OrdinalIgnoreCase);
            var featuresCount = features.Count;
            var fired = 0;
            var offset = 0;
            var licenseIsValid = manager.License.IsValid(StringTable.hp(), null, null, null);
            foreach (var value in features.Values)
            {
                // The offset grows before copying, so the template block stays at the top,
                // unfilled. With a 3-row template, the first feature fills rows 4–6 and the second
                // fills rows 7–9.
                offset += lastRowUsed;
                for (var row = 1; row <= lastRowUsed; row++)
                    for (var col = 1; col <= lastColumnNumberUsed; col++)
                    {
                        var v = excelWorkbookWorksheet.Cell(row, col).Value.ToString();
                        // Copying the cell keeps its formatting, and SetValue then replaces its
                        // content with the filled text. v is always read from a template row, and
                        // those rows are never written.
                        excelWorkbookWorksheet.Cell(row + offset, col).CopyFrom(excelWorkbookWorksheet.Cell(row, col));
                        excelWorkbookWorksheet.Cell(row + offset, col).SetValue(TemplateFiller.FillTemplate(v, value, StringTable.hQ()));
                    }
                FeatureProcessed.Fire(this, new ProgressEventArgs(value, featuresCount, ++fired, excelWorkbookWorksheet.Name));
                if (fired > 50 && !licenseIsValid)
                {
                    MessageBox.Show(StringTable.hq(),
                        "Exer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Returning ends this worksheet only; the workbook loop continues with the
                    // next sheet whose name has a placeholder.
                    return;
                }
            }
        }
    }
}
