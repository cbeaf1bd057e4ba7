/*
 * Builds boundary-settlement findings from the main window's chosen land unit and loaded data,
 * then turns them into a map layer, Word documents and an Excel sheet. Ustalenia() is the single
 * source of findings, and every report calls it again, directly or through Adresaci(), so each
 * output reflects the selection at the moment it is made. Adresaci() groups the single owners of
 * both parcels of each finding with their parcel numbers, and Wysylka() turns that into rows.
 * Docx() and its helpers Akapit, Tabela and NowaStrona assemble OpenXML content. The public Raport
 * methods then pass the written file's path to Process.Start.
 */
using ClosedXML.Excel;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.GML;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace GMLRejestrGruntow.Ustalenia
{
    /// <summary>
    /// Boundary settlement for the land unit chosen in the main window. Each parcel of the unit and
    /// each parcel sharing at least two boundary points with it make one finding (Ustalenie); the
    /// shared points, in the order of the unit's parcel, give the boundary segment. The documents are
    /// written to the main window's report folder under their menu items' names and opened.
    /// </summary>
    public class UstaleniaGranic
    {
        /// <summary>
        /// The name given to the vector layer that DodajDoPodgladuWarstwyDoUstalenGranic adds to
        /// the map preview.
        /// </summary>
        internal const string NazwaWarstwy = "Ustalenia granic";

        /// <summary>
        /// The only state held here: the chosen unit, the data manager, the report folder and the
        /// preview window are all read from it on each call, not cached.
        /// </summary>
        private readonly FormRejestrGruntow formRejestrGruntow;

        public UstaleniaGranic(FormRejestrGruntow formRejestrGruntow)
        {
            this.formRejestrGruntow = formRejestrGruntow;
        }

        /// <summary>
        /// Findings for the parcels of the chosen land unit, numbered from 1.
        /// </summary>
        internal List<Ustalenie> Ustalenia()
        {
            List<Ustalenie> ustalenia = new List<Ustalenie>();
            EGB_JednostkaRejestrowaGruntow jrg = formRejestrGruntow.WybranaJednostkaRejestrowaGruntow;
            // With no unit chosen or no data loaded the list is empty, and every report is then
            // written without any findings.
            if (jrg == null || formRejestrGruntow.Manager == null)
            {
                return ustalenia;
            }

            // Candidates for the second parcel come from the whole data set, while the outer loop
            // takes only the unit's parcels. Both are sorted by number numerator, then
            // denominator, so findings are numbered in that order of parcel A, then parcel B.
            List<EGB_DzialkaEwidencyjna> wszystkie = Posortowane(formRejestrGruntow.Manager.GetFeatures<EGB_DzialkaEwidencyjna>()).ToList();
            foreach (EGB_DzialkaEwidencyjna dzialkaA in Posortowane(formRejestrGruntow.Manager.GetFeatures<EGB_DzialkaEwidencyjna>(jrg)))
            {
                foreach (EGB_DzialkaEwidencyjna dzialkaB in wszystkie)
                {
                    // A pair of two parcels of the unit is settled once.
                    if (dzialkaB == dzialkaA || ustalenia.Any(u => u.DzialkaA == dzialkaB && u.DzialkaB == dzialkaA))
                    {
                        continue;
                    }

                    // Boundary points are matched by Id, and the result keeps the order of parcel
                    // A's point list. Parcels touching at a single point give no finding.
                    var wspolne = dzialkaA.PunktGranicyDzialki.Where(p => dzialkaB.PunktGranicyDzialki.Any(q => q.Id == p.Id)).ToList();
                    if (wspolne.Count < 2)
                    {
                        continue;
                    }

                    // One more than the findings so far, so numbers run 1, 2, 3 without gaps.
                    int lp = ustalenia.Count + 1;
                    var geometria = new List<NetTopologySuite.Geometries.Geometry>();
                    // Points without geometry are dropped. A line is made only when at least two
                    // coordinates remain, so a finding may carry no geometry at all.
                    var wspolrzedne = wspolne.Where(p => p.Geometria != null).Select(p => new NetTopologySuite.Geometries.Coordinate(p.Geometria.X, p.Geometria.Y)).ToArray();
                    if (wspolrzedne.Length > 1)
                    {
                        geometria.Add(new NetTopologySuite.Geometries.LineString(wspolrzedne));
                    }

                    ustalenia.Add(new Ustalenie(geometria, new List<int> { lp }, lp, null, dzialkaA, dzialkaB));
                }
            }
            return ustalenia;
        }

        /// <summary>
        /// Adds the boundary segments of the findings to the map preview as one layer.
        /// </summary>
        public void DodajDoPodgladuWarstwyDoUstalenGranic()
        {
            // One row per line of each finding, holding parcel A in the "object" column. Findings
            // with no geometry add no rows.
            FeatureDataTable tabela = new FeatureDataTable();
            tabela.Columns.Add("object", typeof(object));
            foreach (Ustalenie ustalenie in Ustalenia())
            {
                foreach (var geometria in ustalenie.Geometry)
                {
                    FeatureDataRow wiersz = tabela.NewRow();
                    wiersz.Geometry = geometria;
                    wiersz["object"] = ustalenie.DzialkaA;
                    tabela.AddRow(wiersz);
                }
            }

            VectorLayer warstwa = new VectorLayer(NazwaWarstwy);
            warstwa.DataSource = new GeometryFeatureProvider(tabela);
            warstwa.Style.Line = new System.Drawing.Pen(System.Drawing.Color.Red, 3);
            // When the preview window is not open, the layer is built but never added. Each call
            // adds another layer under the same name.
            formRejestrGruntow.FormPodlgad?.MapBox.Map.Layers.Add(warstwa);
        }

        /// <summary>
        /// Each Raport method joins the report folder with a fixed file name, writes the document
        /// there and opens it.
        /// </summary>
        public void RaportProtokolUstalenDOCX() => Otworz(ProtokolUstalen(Plik("Protokół ustaleń.docx"), false));

        public void RaportProtokolUstalenA3DOCX() => Otworz(ProtokolUstalen(Plik("Protokół ustaleń A3.docx"), true));

        public void RaportSkorowidzProtokolowDOCX() => Otworz(SkorowidzProtokolow(Plik("Skorowidz protokołów.docx")));

        public void RaportSkorowidzDzialekDOCX() => Otworz(SkorowidzDzialek(Plik("Skorowidz działek.docx")));

        public void RaportZawiadomienieDOCX() => Otworz(Zawiadomienie(Plik("Zawiadomienie.docx")));

        public void RaportZawiadomienieBIPDOCX() => Otworz(ZawiadomienieBIP(Plik("Zawiadomienie BIP.docx"), false));

        public void RaportZawiadomienieBIPWszystkieDzialkiDOCX() => Otworz(ZawiadomienieBIP(Plik("Zawiadomienie BIP (wszystkie działki).docx"), true));

        public void RaportListaObecnosciDOCX() => Otworz(ListaObecnosci(Plik("Lista obecności.docx")));

        public void RaportParyDOCX() => Otworz(Pary(Plik("Pary.docx")));

        public void RaportKsiazkaNadawczaDOCX() => Otworz(KsiazkaNadawcza(Plik("Książka nadawcza.docx")));

        public void RaportZwrotkaDOCX() => Otworz(Zwrotka(Plik("Zwrotka.docx")));

        public void RaportAdresyZbiorczoDOCX() => Otworz(AdresyZbiorczo(Plik("Adresy zbiorczo.docx")));

        public void RaportArkuszNadawczyXLS() => Otworz(ArkuszNadawczy(Plik("Arkusz nadawczy.xlsx")));

        /// <summary>
        /// Each finding gets a bold title with its number, a paragraph whose two lines Akapit
        /// splits at Environment.NewLine, a two-row table and a page break. The a3 flag changes
        /// both the title and the page size.
        /// </summary>
        internal string ProtokolUstalen(string sciezka, bool a3)
        {
            List<OpenXmlElement> tresc = new List<OpenXmlElement>();
            foreach (Ustalenie u in Ustalenia())
            {
                tresc.Add(Akapit((a3 ? "Protokół ustaleń A3 " : "Protokół ustaleń ") + u.Lp, true));
                tresc.Add(Akapit("Jednostka ewidencyjna: " + u.JEW + Environment.NewLine + "Obręb ewidencyjny: " + u.Obreb));
                tresc.Add(Tabela(new[]
                {
                    new[] { "DzialkaAnr", "DzialkaAkw", "DzialkaAwl", "DzialkaBnr", "DzialkaBkw", "DzialkaBwl", "Id" },
                    new[] { u.DzialkaAnr, u.DzialkaAkw, u.DzialkaAwl, u.DzialkaBnr, u.DzialkaBkw, u.DzialkaBwl, u.Id },
                }));
                tresc.Add(NowaStrona());
            }
            return Docx(sciezka, tresc, a3);
        }

        internal string SkorowidzProtokolow(string sciezka)
        {
            var wiersze = new List<string[]> { new[] { "Lp", "DzialkaAnr", "DzialkaBnr", "Id" } };
            wiersze.AddRange(Ustalenia().Select(u => new[] { u.Lp.ToString(), u.DzialkaAnr, u.DzialkaBnr, u.Id }));
            return Docx(sciezka, new OpenXmlElement[] { Akapit("Skorowidz protokołów", true), Tabela(wiersze) });
        }

        internal string SkorowidzDzialek(string sciezka)
        {
            List<Ustalenie> ustalenia = Ustalenia();
            var wiersze = new List<string[]> { new[] { "DzialkaAnr", "DzialkaAkw", "DzialkaAwl", "Lp" } };
            // Grouping the findings together with their Zamien() results by DzialkaA gives one row
            // per distinct parcel, ordered by numerator, then denominator. The row's fields come
            // from the group's first element, and its last column lists the group's numbers in
            // ascending order. For example, findings 3 and 1 give "1, 3".
            foreach (var u in ustalenia.Concat(ustalenia.Select(x => x.Zamien())).GroupBy(x => x.DzialkaA).OrderBy(g => g.Key.NrDzialkiLicznik).ThenBy(g => g.Key.NrDzialkiMianownik))
            {
                wiersze.Add(new[] { u.First().DzialkaAnr, u.First().DzialkaAkw, u.First().DzialkaAwl, string.Join(", ", u.Select(x => x.Lp).OrderBy(x => x)) });
            }
            return Docx(sciezka, new OpenXmlElement[] { Akapit("Skorowidz działek", true), Tabela(wiersze) });
        }

        internal string Zawiadomienie(string sciezka)
        {
            List<OpenXmlElement> tresc = new List<OpenXmlElement>();
            // One page per addressee: name and address on two lines, the bold title, then that
            // addressee's parcel numbers joined by commas.
            foreach (var adresat in Adresaci())
            {
                tresc.Add(Akapit(Ustalenie.WlascicielPojedynczo(adresat.Key) + Environment.NewLine + Ustalenie.AdresPojedynczo(adresat.Key)));
                tresc.Add(Akapit("Zawiadomienie", true));
                tresc.Add(Akapit(string.Join(", ", adresat.Value)));
                tresc.Add(NowaStrona());
            }
            return Docx(sciezka, tresc);
        }

        internal string ZawiadomienieBIP(string sciezka, bool wszystkieDzialki)
        {
            List<Ustalenie> ustalenia = Ustalenia();
            // By default only the A parcels are listed; with wszystkieDzialki the B parcels are
            // added too. Numery lists a parcel that appears in several findings only once.
            IEnumerable<EGB_DzialkaEwidencyjna> dzialki = ustalenia.Select(u => u.DzialkaA);
            if (wszystkieDzialki)
            {
                dzialki = dzialki.Concat(ustalenia.Select(u => u.DzialkaB));
            }
            return Docx(sciezka, new OpenXmlElement[]
            {
                Akapit(wszystkieDzialki ? "Zawiadomienie BIP (wszystkie działki)" : "Zawiadomienie BIP", true),
                Akapit(string.Join(", ", Numery(dzialki))),
            });
        }

        internal string ListaObecnosci(string sciezka)
        {
            var wiersze = new List<string[]> { new[] { "Lp", "WlascicielPojedynczo", "NrDzialki" } };
            int lp = 1;
            // The attendance number follows the order in which Adresaci() first met each owner.
            foreach (var adresat in Adresaci())
            {
                wiersze.Add(new[] { (lp++).ToString(), Ustalenie.WlascicielPojedynczo(adresat.Key), string.Join(", ", adresat.Value) });
            }
            return Docx(sciezka, new OpenXmlElement[] { Akapit("Lista obecności", true), Tabela(wiersze) });
        }

        internal string Pary(string sciezka)
        {
            var wiersze = new List<string[]> { new[] { "Lp", "DzialkaAnr", "DzialkaAwl", "DzialkaBnr", "DzialkaBwl" } };
            wiersze.AddRange(Ustalenia().Select(u => new[] { u.Lp.ToString(), u.DzialkaAnr, u.DzialkaAwl, u.DzialkaBnr, u.DzialkaBwl }));
            return Docx(sciezka, new OpenXmlElement[] { Akapit("Pary", true), Tabela(wiersze) });
        }

        internal string KsiazkaNadawcza(string sciezka)
        {
            // Wysylka() feeds both this table and ArkuszNadawczy, so both list the same addressees
            // in the same order.
            return Docx(sciezka, new OpenXmlElement[] { Akapit("Książka nadawcza", true), Tabela(Wysylka()) });
        }

        internal string Zwrotka(string sciezka)
        {
            List<OpenXmlElement> tresc = new List<OpenXmlElement>();
            foreach (var adresat in Adresaci())
            {
                tresc.Add(Akapit("Zwrotka", true));
                tresc.Add(Akapit(Ustalenie.WlascicielPojedynczo(adresat.Key) + Environment.NewLine + Ustalenie.AdresPojedynczo(adresat.Key)));
                tresc.Add(Akapit(string.Join(", ", adresat.Value)));
                tresc.Add(NowaStrona());
            }
            return Docx(sciezka, tresc);
        }

        internal string AdresyZbiorczo(string sciezka)
        {
            List<OpenXmlElement> tresc = new List<OpenXmlElement> { Akapit("Adresy zbiorczo", true) };
            foreach (var adresat in Adresaci())
            {
                tresc.Add(Akapit(Ustalenie.WlascicielPojedynczo(adresat.Key) + Environment.NewLine + Ustalenie.AdresPojedynczo(adresat.Key)));
            }
            return Docx(sciezka, tresc);
        }

        internal string ArkuszNadawczy(string sciezka)
        {
            using (XLWorkbook workbook = new XLWorkbook())
            {
                IXLWorksheet arkusz = workbook.Worksheets.Add("Arkusz nadawczy");
                List<string[]> wiersze = Wysylka();
                for (int i = 0; i < wiersze.Count; i++)
                {
                    for (int j = 0; j < wiersze[i].Length; j++)
                    {
                        // ClosedXML cells are numbered from 1, so list row i and column j go to
                        // cell (i + 1, j + 1), and the header lands in row 1.
                        arkusz.Cell(i + 1, j + 1).Value = wiersze[i][j];
                    }
                }
                workbook.SaveAs(sciezka);
            }
            return sciezka;
        }

        /// <summary>
        /// Every single owner (person or institution) of a parcel of a finding, with the numbers of
        /// that owner's parcels, in the order of the findings.
        /// </summary>
        private List<KeyValuePair<FeatureMember, List<string>>> Adresaci()
        {
            var adresaci = new List<KeyValuePair<FeatureMember, List<string>>>();
            foreach (Ustalenie u in Ustalenia())
            {
                // Parcel A's owners with A's number come first, then parcel B's owners with B's
                // number.
                foreach (var (wlasciciele, nr) in new[] { (u.DzialkaAWlascicielePojedynczo, u.DzialkaAnr), (u.DzialkaBWlascicielePojedynczo, u.DzialkaBnr) })
                {
                    foreach (FeatureMember wlasciciel in wlasciciele)
                    {
                        // KeyValuePair is a struct, so a missing owner yields a default pair whose
                        // Key is null. That null is what the next check detects. Matching uses ==
                        // and a linear search, keeping the order of first appearance.
                        var adresat = adresaci.FirstOrDefault(a => a.Key == wlasciciel);
                        if (adresat.Key == null)
                        {
                            adresat = new KeyValuePair<FeatureMember, List<string>>(wlasciciel, new List<string>());
                            adresaci.Add(adresat);
                        }
                        // The pair is a copy, but its Value is the same List stored in adresaci,
                        // so adding here updates it. The Contains check keeps a number from
                        // repeating when an owner's parcel appears in several findings.
                        if (!adresat.Value.Contains(nr))
                        {
                            adresat.Value.Add(nr);
                        }
                    }
                }
            }
            return adresaci;
        }

        private List<string[]> Wysylka()
        {
            var wiersze = new List<string[]> { new[] { "Lp", "WlascicielPojedynczo", "AdresPojedynczo" } };
            int lp = 1;
            foreach (var adresat in Adresaci())
            {
                wiersze.Add(new[] { (lp++).ToString(), Ustalenie.WlascicielPojedynczo(adresat.Key), Ustalenie.AdresPojedynczo(adresat.Key) });
            }
            return wiersze;
        }

        private static IEnumerable<string> Numery(IEnumerable<EGB_DzialkaEwidencyjna> dzialki)
        {
            // Distinct uses the parcels' default equality before sorting by numerator, then
            // denominator, and only NrDzialki is returned.
            return dzialki.Distinct().OrderBy(d => d.NrDzialkiLicznik).ThenBy(d => d.NrDzialkiMianownik).Select(d => d.NrDzialki);
        }

        private static IEnumerable<EGB_DzialkaEwidencyjna> Posortowane(FeatureCollection dzialki)
        {
            // Cast throws InvalidCastException if the collection holds anything that is not a
            // parcel.
            return dzialki.Values.Cast<EGB_DzialkaEwidencyjna>().OrderBy(d => d.NrDzialkiLicznik).ThenBy(d => d.NrDzialkiMianownik);
        }

        /// <summary>
        /// Plain concatenation, so raportyFolder must already end with a path separator.
        /// </summary>
        private string Plik(string nazwa) => formRejestrGruntow.raportyFolder + nazwa;

        private static void Otworz(string sciezka) => Process.Start(sciezka);

        private static string Docx(string sciezka, IEnumerable<OpenXmlElement> tresc, bool a3 = false)
        {
            using (WordprocessingDocument dokument = WordprocessingDocument.Create(sciezka, WordprocessingDocumentType.Document))
            {
                // The SectionProperties goes after the content, as the body's last child, where it
                // sets the page of the final section. For example, 11906 / 20 ≈ 595 pt, about 210
                // mm wide, and the A3 width of 23811 is about 420 mm.
                Body body = new Body(tresc);
                // A4 portrait, or A3 landscape, in twentieths of a point.
                body.Append(new SectionProperties(a3
                    ? new PageSize { Width = 23811, Height = 16838, Orient = PageOrientationValues.Landscape }
                    : new PageSize { Width = 11906, Height = 16838 }));
                // The package is saved when the using block disposes it. The path is then returned
                // so the caller can open it.
                dokument.AddMainDocumentPart().Document = new Document(body);
            }
            return sciezka;
        }

        private static Paragraph Akapit(string tekst, bool tytul = false)
        {
            Run run = new Run();
            if (tytul)
            {
                // RunProperties is appended before any text, since run formatting must precede the
                // run's content.
                run.Append(new RunProperties(new Bold()));
            }
            // Null becomes one empty line. StringSplitOptions.None keeps empty lines, and each
            // line after the first is preceded by a Break, so "a" + NewLine + "b" becomes Text a,
            // Break, Text b in one run. Preserve keeps leading and trailing spaces.
            string[] linie = (tekst ?? "").Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            for (int i = 0; i < linie.Length; i++)
            {
                if (i > 0)
                {
                    run.Append(new Break());
                }
                run.Append(new Text(linie[i]) { Space = SpaceProcessingModeValues.Preserve });
            }
            return new Paragraph(run);
        }

        /// <summary>
        /// A paragraph holding only a page break. Every per-addressee or per-finding loop ends with
        /// one, including after the last item.
        /// </summary>
        private static Paragraph NowaStrona() => new Paragraph(new Run(new Break { Type = BreakValues.Page }));

        private static Table Tabela(IEnumerable<string[]> wiersze)
        {
            TableBorders ramki = new TableBorders(new TopBorder(), new LeftBorder(), new BottomBorder(), new RightBorder(), new InsideHorizontalBorder(), new InsideVerticalBorder());
            foreach (BorderType ramka in ramki.Elements<BorderType>())
            {
                ramka.Val = BorderValues.Single;
                // Border size is in eighths of a point, so 4 gives a single half-point line on the
                // outer edges and between all cells.
                ramka.Size = 4;
            }
            Table tabela = new Table(new TableProperties(ramki));
            foreach (string[] wiersz in wiersze)
            {
                // Each string becomes a cell holding one unbolded paragraph. No column widths are
                // set, so the layout is left to the word processor.
                tabela.Append(new TableRow(wiersz.Select(komorka => new TableCell(Akapit(komorka)))));
            }
            return tabela;
        }
    }
}
