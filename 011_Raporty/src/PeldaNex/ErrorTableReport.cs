/*
 * Builds a PDF-ready MigraDoc document listing the manager's errors as a table, one row per entry
 * in gmlManager.Bledy after a header row. The page is an A3 landscape section with set margins and
 * a background image, and the table holds ten columns of fixed width.
 */
using SytaVio;
using Raporty;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;

namespace PeldaNex
{
	class ErrorTableReport : ReportProperties
	{
		private ErrorTableReport(Manager gmlManager)
		{
			this.gmlManager = gmlManager;
		}

		/// <summary>
		/// Returns the document with the section and the filled table attached; an empty error list
		/// yields only the header row.
		/// </summary>
		private Document GenerateErrorTableRaport()
		{
			Document document = new Document();
			document = DocumentParameters(document, 9, 14);

			// --- Sekcja ---
			Section section = document.AddSection();
			// These margins also fix the usable width the table columns must fit in.
			Margin sectionMargin = new Margin(); sectionMargin.topMargin = "3cm"; sectionMargin.leftMargin = "2cm"; sectionMargin.rightMargin = "1cm"; sectionMargin.botMargin = "1.5cm";
			section = SetSectionMargins(section, PageFormat.A3, sectionMargin);
			section.PageSetup.Orientation = Orientation.Landscape;

			// Tło
			section = AddBackgroundImage(section, "tło.bmp");

			// --- Tabela ---

			Table table = new Table();

			// Kolumny
			table.AddColumn(Unit.FromCentimeter(1));
			// Widths total 37 cm, which fits the 39 cm between margins on a 42 cm A3 landscape
			// page; any added column needs matching header and row cells.
			table.AddColumn(Unit.FromCentimeter(2));
			table.AddColumn(Unit.FromCentimeter(2));
			table.AddColumn(Unit.FromCentimeter(6));
			table.AddColumn(Unit.FromCentimeter(6));
			table.AddColumn(Unit.FromCentimeter(8));
			table.AddColumn(Unit.FromCentimeter(1));
			table.AddColumn(Unit.FromCentimeter(4));
			table.AddColumn(Unit.FromCentimeter(4));
			table.AddColumn(Unit.FromCentimeter(3));

			// title row
			Row titleRow = table.AddRow();
			// Marks this row as a MigraDoc heading row, so it repeats at the top of each page the
			// table spans.
			titleRow.HeadingFormat = true;
			titleRow.Cells[0].AddParagraph("Nr");
			titleRow.Cells[1].AddParagraph("Kategoria");
			titleRow.Cells[2].AddParagraph("Wag");
			titleRow.Cells[3].AddParagraph("Opis");
			titleRow.Cells[4].AddParagraph("szczegoly");
			titleRow.Cells[5].AddParagraph("uwagi");
			titleRow.Cells[6].AddParagraph("obiekt");
			titleRow.Cells[7].AddParagraph("nazwa");
			titleRow.Cells[8].AddParagraph("artybuty");
			titleRow.Cells[9].AddParagraph("wartosci");
			// Cell indices 0 to 9 must stay aligned with the header cells above.
			foreach (Blad blad in gmlManager.Bledy)
			{
				Row row = table.AddRow();
				row.Cells[0].AddParagraph(blad.NrBledu.ToString());
				row.Cells[1].AddParagraph(blad.KategoriaBledu.ToString());
				row.Cells[2].AddParagraph(blad.WagaBledu.ToString());
				row.Cells[3].AddParagraph(blad.Opis);
				row.Cells[4].AddParagraph(blad.SzczegolyBledu);
				row.Cells[5].AddParagraph(blad.Uwagi);
				row.Cells[6].AddParagraph(blad.BlednyObiekt.ToString());
				row.Cells[7].AddParagraph(blad.KlasaObiektu.ToString());
				row.Cells[8].AddParagraph(blad.BledneAtrybuty);
				row.Cells[9].AddParagraph(blad.BledneWartosci);
			}

			section.Add(table);

			return document;


		}
	}
}
