using System;
using System.IO;
using System.Linq;
using SytaVio;
using SytaVio.GML;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using Raporty;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;

namespace PeldaNex
{
    /// <summary>
    /// Extract (wypis) of land registration units: for each unit its identifier and precinct, and
    /// the parcels that belong to it with their area, land and mortgage register numbers and
    /// land-use classes.
    /// </summary>
    public class JRGReport : ReportProperties
    {
        public JRGReport(Manager gmlManager)
        {
            this.gmlManager = gmlManager;
        }

        /// <summary>
        /// Builds a PDF for a single land registration unit, using the same layout as one unit of
        /// the multi-unit report.
        /// </summary>
        public MemoryStream CreateJRGReport(EGB_JednostkaRejestrowaGruntow jrg)
        {
            Document pdfDocument = DocumentParameters(new Document(), 9, 14);
            AddJRG(pdfDocument, jrg);
            return CreateDocument(pdfDocument);
        }

        public MemoryStream CreateMultiJRGRaport(FeatureCollection jrgs)
        {
            Document pdfDocument = DocumentParameters(new Document(), 9, 14);
            // Progress is reported after each unit is added, as i + 1 of Count, so the last event
            // gives Count of Count.
            var lista = jrgs.ToList<EGB_JednostkaRejestrowaGruntow>();
            for (int i = 0; i < lista.Count; i++)
            {
                AddJRG(pdfDocument, lista[i]);
                UpdateProgress(new RaportProgressArgs(i + 1, lista.Count, lista[i].IdJednostkiRejestrowej));
            }
            // A file with no land registration units gets the title page alone (a PDF needs a page).
            if (lista.Count == 0)
                pdfDocument.AddSection().AddParagraph(nameof(JRGReport), "TYTUL");
            return CreateDocument(pdfDocument);
        }

        /// <summary>
        /// Each unit gets its own section, so each unit starts on a new page.
        /// </summary>
        private void AddJRG(Document pdfDocument, EGB_JednostkaRejestrowaGruntow jrg)
        {
            Section section = pdfDocument.AddSection();
            Margin margin;
            margin.topMargin = "2cm";
            margin.leftMargin = "2cm";
            margin.rightMargin = "1.5cm";
            margin.botMargin = "1.5cm";
            SetSectionMargins(section, PageFormat.A4, margin);
            section.AddParagraph(nameof(JRGReport), "TYTUL");
            section.AddParagraph("Jednostka rejestrowa: " + jrg.IdJednostkiRejestrowej);
            // The precinct line is left out when the unit has no location.
            if (jrg.LokalizacjaJRG != null)
            {
                section.AddParagraph("Obręb: " + jrg.LokalizacjaJRG.IdObrebu + " " + jrg.LokalizacjaJRG.NazwaWlasna);
            }
            // A missing file name prints as an empty name.
            section.AddParagraph("Plik GML: " + Path.GetFileName(gmlManager.FileName ?? "")).Format.SpaceAfter = "0.5cm";

            Table table = section.AddTable();
            table.Borders.Width = 0.5;
            // The column widths add up to 17 cm (4.5 + 2.5 + 4 + 6). That fits the 17.5 cm between
            // the 2 cm and 1.5 cm margins of a 21 cm A4 page.
            table.AddColumn("4.5cm");
            table.AddColumn("2.5cm");
            table.AddColumn("4cm");
            table.AddColumn("6cm");
            Row head = table.AddRow();
            // A heading row is repeated at the top of every page the table spans.
            head.HeadingFormat = true;
            head.Format.Font.Bold = true;
            head.Shading.Color = Colors.LightGray;
            head.Cells[0].AddParagraph("Działka");
            head.Cells[1].AddParagraph("Powierzchnia");
            head.Cells[2].AddParagraph("Księga wieczysta");
            head.Cells[3].AddParagraph("Klasoużytki");

            // Every parcel is scanned for every unit. In the multi-unit report the work therefore
            // grows as units × parcels. Parcels are ordered by numerator, then by denominator.
            var dzialki = gmlManager.GetFeatures<EGB_DzialkaEwidencyjna>(true).ToList<EGB_DzialkaEwidencyjna>()
                .Where(d => d.Jrg2 == jrg)
                .OrderBy(d => d.NrDzialkiLicznik).ThenBy(d => d.NrDzialkiMianownik);
            foreach (EGB_DzialkaEwidencyjna d in dzialki)
            {
                Row row = table.AddRow();
                row.Cells[0].AddParagraph(d.IdDzialki ?? "");
                row.Cells[1].AddParagraph(Convert.ToString(d.PowierzchniaEwidencyjna));
                row.Cells[2].AddParagraph(string.Join(", ", d.NumerKW));
                // Land-use classes go one per line within the cell, each followed by its area.
                row.Cells[3].AddParagraph(string.Join("\n", d.KlasouzytekWGranicachDzialki.Select(k => k + " " + k.PowierzchniaEwidencyjnaKlasouzytku)));
            }
        }
    }
}
