/*
 * Builds a PDF of error counts from the Manager. CreateStatsReport passes each error in Bledy
 * through CzyRaportowac, a hook that subclasses narrow, and through WFiltrze. It then groups the
 * kept errors by Obiekt and writes a summary table with one row per object name and a closing
 * total row. When detailed, a second table splits each group by error number. NowaTabela and
 * Wiersz build both tables, UpdateProgress fires once per group, and the base CreateDocument
 * renders the document; the filter is set once in the constructor and is never null afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SytaVio;
using Raporty;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;

namespace PeldaNex
{
    /// <summary>
    /// PDF statistics of the Manager's errors: the number of errors of each object type by weight
    /// and, when detailed, the number of each error. Types and weights follow the RaportFilter;
    /// schema errors (number 0) are counted under "Schemat XSD".
    /// </summary>
    public class StatsReport : ReportProperties
    {
        protected RaportFilter filter;

        public StatsReport(Manager gmlManager, RaportFilter filter)
        {
            this.gmlManager = gmlManager;
            // A null filter is replaced here by a default RaportFilter, so WFiltrze never has to
            // check for null.
            this.filter = filter ?? new RaportFilter(true, false);
        }

        /// <summary>
        /// Printed as the report heading; subclasses override it with their own name.
        /// </summary>
        protected virtual string Tytul { get { return nameof(StatsReport); } }

        /// <summary>
        /// By default every error is eligible and only WFiltrze narrows the set; ZsinStatsReport
        /// overrides this to keep a range of numbers.
        /// </summary>
        protected virtual bool CzyRaportowac(Blad b)
        {
            return true;
        }

        /// <summary>
        /// Gives the group key for an error: the runtime class name of its object, or "Schemat XSD"
        /// or "Inne błędy" when there is no object. For example, an error with no object and
        /// NrBledu 0 goes under "Schemat XSD", while one numbered 1010 with no object goes under
        /// "Inne błędy".
        /// </summary>
        private static string Obiekt(Blad b)
        {
            if (b.BlednyObiekt != null)
                return b.BlednyObiekt.GetType().Name;
            return b.NrBledu == 0 ? "Schemat XSD" : "Inne błędy";
        }

        private bool WFiltrze(Blad b)
        {
            string obiekt = Obiekt(b);
            // Because && binds tighter than ||, an object name passes when the filter enables it,
            // or when the filter's dictionary does not know the name and it is not "Schemat XSD".
            // Schema errors therefore appear only if the filter enables them explicitly. An error
            // with no weight always passes the weight test.
            return (filter.DoGenerateObject(obiekt) || !filter.GetObjectDict().ContainsKey(obiekt) && obiekt != "Schemat XSD")
                && (b.WagaBledu == null || filter.DoGenerateType(b.WagaBledu.ToString()));
        }

        public MemoryStream CreateStatsReport(bool detailed = true)
        {
            Document pdfDocument = DocumentParameters(new Document(), 9, 14);
            Section section = pdfDocument.AddSection();
            Margin margin;
            margin.topMargin = "2cm";
            margin.leftMargin = "2cm";
            margin.rightMargin = "1.5cm";
            margin.botMargin = "1.5cm";
            SetSectionMargins(section, PageFormat.A4, margin);
            section.AddParagraph(Tytul, "TYTUL");
            // A null FileName becomes "", so the line still appears with an empty name instead of
            // throwing.
            section.AddParagraph("Plik GML: " + Path.GetFileName(gmlManager.FileName ?? ""));

            // Filtered once into a list, so the group rows, the total row and the detailed table
            // all count the same errors.
            List<Blad> bledy = gmlManager.Bledy.Where(b => CzyRaportowac(b) && WFiltrze(b)).ToList();
            var grupy = bledy.GroupBy(Obiekt).OrderBy(g => g.Key).ToList();

            // NowaTabela takes one header per column; the third header is the literal text of
            // nameof, "WagaBledu".
            Table table = NowaTabela(section, "Obiekt", "Liczba błędów", nameof(Blad.WagaBledu));
            int done = 0;
            foreach (var grupa in grupy)
            {
                Wiersz(table, grupa.Key, grupa.Count().ToString(), Wagi(grupa));
                // Reports one step per group, out of the number of groups. With 3 groups the
                // events carry 1/3, 2/3 and 3/3.
                UpdateProgress(new RaportProgressArgs(++done, grupy.Count, grupa.Key));
            }
            // The total row is labelled with nameof(bledy), the text "bledy", and summarises the
            // weights of all kept errors together.
            Wiersz(table, nameof(bledy), bledy.Count.ToString(), Wagi(bledy));

            if (detailed)
            {
                section.AddParagraph(nameof(Blad.NrBledu), "TYTUL").Format.SpaceBefore = "1cm";
                table = NowaTabela(section, "Obiekt", "Nr błędu", "Waga", "Opis", "Liczba");
                foreach (var grupa in grupy)
                {
                    // Inside one object group, errors are sub-grouped by number in ascending
                    // order, so each number gets one row.
                    foreach (var nr in grupa.GroupBy(b => b.NrBledu).OrderBy(g => g.Key))
                    {
                        // The weight and description on the row are taken from the first error
                        // with that number; the other errors with the same number only add to the
                        // count.
                        Blad b = nr.First();
                        Wiersz(table, grupa.Key, nr.Key.ToString(), b.WagaBledu.ToString(), b.Opis, nr.Count().ToString());
                    }
                }
            }
            return CreateDocument(pdfDocument);
        }

        /// <summary>
        /// Joins "weight: count" pairs in the order in which each weight first appears. For
        /// example, weights X, X, Y give "X: 2, Y: 1".
        /// </summary>
        private static string Wagi(IEnumerable<Blad> bledy)
        {
            return string.Join(", ", bledy.GroupBy(b => b.WagaBledu).Select(w => w.Key + ": " + w.Count()));
        }

        private static Table NowaTabela(Section section, params string[] naglowki)
        {
            Table table = section.AddTable();
            table.Borders.Width = 0.5;
            // 17 cm is split into one share per column plus one extra share, and the first column
            // gets two shares. With 3 headers each share is 17/4 = 4.25 cm, so the first column is
            // 8.5 cm and the others are 4.25 cm, which totals 17 cm.
            double szerokosc = 17.0 / (naglowki.Length + 1);
            for (int i = 0; i < naglowki.Length; i++)
            {
                table.AddColumn(Unit.FromCentimeter(i == 0 ? 2 * szerokosc : szerokosc));
            }
            Row row = table.AddRow();
            // A heading row is repeated at the top of each page the table spans.
            row.HeadingFormat = true;
            row.Format.Font.Bold = true;
            row.Shading.Color = Colors.LightGray;
            Wiersz(row, naglowki);
            return table;
        }

        private static void Wiersz(Table table, params string[] wartosci)
        {
            Wiersz(table.AddRow(), wartosci);
        }

        /// <summary>
        /// Each value goes into the cell with the same index, so there must be no more values than
        /// columns. A null value becomes an empty paragraph.
        /// </summary>
        private static void Wiersz(Row row, string[] wartosci)
        {
            for (int i = 0; i < wartosci.Length; i++)
            {
                row.Cells[i].AddParagraph(wartosci[i] ?? "");
            }
        }
    }

    /// <summary>
    /// Statistics of the ZSIN2 errors: numbers between 1000 and 2000, as in ZsinErrorsReport.
    /// </summary>
    public class ZsinStatsReport : StatsReport
    {
        public ZsinStatsReport(Manager gmlManager, RaportFilter filter) : base(gmlManager, filter)
        {
        }

        protected override string Tytul { get { return nameof(ZsinStatsReport); } }

        protected override bool CzyRaportowac(Blad b)
        {
            // Both bounds are exclusive: 1010 is kept, while 1000 and 2000 are not.
            return b.NrBledu > 1000 && b.NrBledu < 2000;
        }
    }
}
