/*
 * Turns each RaportSectionDefinition into MigraDoc sections: GenerateSections dispatches on the
 * section type to one builder, and each builder returns sections that are not yet attached to any
 * document. Builders share NewSection for page set-up and the footer, Title for a bookmarked
 * heading, Errors for choosing errors, and NewTable and AddRow for tables. Title bookmarks are
 * named after the part, which is also the target of the table-of-contents hyperlinks. Map images
 * go to temporary files whose paths collect in GeneratedMapList, and sync serialises additions to
 * that list and the call into the quality model. SectionProgress events carry RaportSavePath.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SytaVio;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.EGiB.DanePrzedmiotowe;
using ModelJakosci;
using MapRenderer;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;

namespace Raporty
{
    /// <summary>
    /// Builds the MigraDoc sections of a report from a RaportSectionDefinition: title page, table
    /// of contents, error statistics, object statistics, simple report, object report and the
    /// land-use summary; also the sections of a GML comparison and of a quality-model definition.
    /// Errors come from the Manager's Bledy, kept when their number belongs to the section's
    /// quality model, their weight is reported and their object is of the part's type.
    /// </summary>
    public class SectionGenerator : IDisposable
    {
        private Manager gmlManager;
        /// <summary>
        /// Used only by LandUseSummary, which reads its land-use error cache or runs the check.
        /// </summary>
        private MJ mj;
        /// <summary>
        /// When false, Mapa returns null at once, so no map rows are added and no image files are
        /// written.
        /// </summary>
        private bool czyMapy;
        /// <summary>
        /// Paths of the temporary map images made by this generator. GeneratedMapList returns this
        /// same list object, not a copy.
        /// </summary>
        private List<string> generatedMapList = new List<string>();
        private readonly object sync = new object();

        /// <summary>
        /// Raised once after a table of contents, an error-statistics section or a simple report.
        /// It is raised once per part in the object statistics and the object report, and once per
        /// listed parcel in the land-use summary. A title page raises none.
        /// </summary>
        public event SectionProgressEventHandler SectionProgress;

        public string RaportSavePath { get; set; }

        public List<string> GeneratedMapList { get { return generatedMapList; } }

        /// <summary>
        /// Runs before the first instance is created, so the image source and font resolver are set
        /// before any image or text is laid out.
        /// </summary>
        static SectionGenerator()
        {
            PdfSetup.Init();
        }

        public SectionGenerator(Manager gmlManager, MJ mj)
        {
            this.gmlManager = gmlManager;
            this.mj = mj;
            // The primary constructor always enables maps; only the copying constructor can turn
            // them off.
            this.czyMapy = true;
        }

        /// <summary>
        /// A generator for one document, on the Manager and MJ of sg (which may be null).
        /// </summary>
        public SectionGenerator(SectionGenerator sg, bool czyMapy)
        {
            // With a null sg there is no Manager or MJ, so Errors returns an empty list and
            // sections come out without errors. The new generator starts with its own empty map
            // list and has no event subscribers.
            if (sg != null)
            {
                this.gmlManager = sg.gmlManager;
                this.mj = sg.mj;
                this.RaportSavePath = sg.RaportSavePath;
            }
            this.czyMapy = czyMapy;
        }

        public void Dispose()
        {
            // Only detaches subscribers; the map files listed in GeneratedMapList stay on disk.
            SectionProgress = null;
        }

        private void OnSectionProgress()
        {
            SectionProgress?.Invoke(this, new SectionProgressEventArgs(RaportSavePath));
        }

        public List<Section> GenerateSections(RaportSectionDefinition rsd)
        {
            List<Section> sections = new List<Section>();
            // Domyslny produces the same title page as StronaTytulowa. Any section type not listed
            // here returns an empty list.
            switch (rsd.SectionType)
            {
                case RaportSectionType.StronaTytulowa:
                case RaportSectionType.Domyslny:
                    sections.Add(TitlePage(rsd));
                    break;
                case RaportSectionType.SpisTresci:
                    sections.Add(TableOfContents(rsd));
                    OnSectionProgress();
                    break;
                case RaportSectionType.StatystykaBledow:
                    sections.Add(ErrorStatistics(rsd));
                    OnSectionProgress();
                    break;
                case RaportSectionType.StatystykaObiektowa:
                    sections.Add(ObjectStatistics(rsd));
                    break;
                case RaportSectionType.RaportProsty:
                    sections.AddRange(SimpleReport(rsd));
                    OnSectionProgress();
                    break;
                case RaportSectionType.RaportObiektowy:
                    sections.AddRange(ObjectReport(rsd));
                    break;
                case RaportSectionType.ZestawienieKlasouzytkow:
                    sections.Add(LandUseSummary(rsd));
                    break;
            }
            return sections;
        }

        #region Wybór błędów

        private HashSet<FeatureMember> ReportedCollection(RaportSectionDefinition rsd)
        {
            // The explicit collection takes precedence over the selector; when neither is set the
            // result is null, which Errors treats as no restriction by collection.
            FeatureCollection fc = rsd.KolekcjaRaportowana ?? (rsd.SelektorKolekcjiRaportowanej != null ? rsd.SelektorKolekcjiRaportowanej(gmlManager) : null);
            // Held as a HashSet so that each error's object is checked for membership in constant
            // time.
            return fc == null ? null : new HashSet<FeatureMember>(fc.ToList());
        }

        private static bool IsPartOf(Blad b, RaportPart part)
        {
            switch (part)
            {
                case RaportPart.XSD:
                    // Only error number 0 belongs to the XSD part. A null NrBledu therefore falls
                    // under Bledy_Inne when its object matches no part.
                    return b.NrBledu == 0;
                case RaportPart.Bledy_Inne:
                    return b.NrBledu != 0 && PartOf(b.BlednyObiekt) == null;
                default:
                    // This branch does not check the number, so an error numbered 0 whose object
                    // has a part matches both XSD and that part.
                    return b.BlednyObiekt != null && PartOf(b.BlednyObiekt) == part;
            }
        }

        /// <summary>
        /// The part of an object: the one whose type (GetGMLType) or name matches the object's class.
        /// </summary>
        private static RaportPart? PartOf(object o)
        {
            if (o == null)
                return null;
            Type t = o.GetType();
            // Enum.GetValues lists the parts in ascending order of their underlying values, and
            // the first match wins. IsAssignableFrom also lets subclasses of a part's type match.
            foreach (RaportPart p in Enum.GetValues(typeof(RaportPart)))
            {
                Type pt = p.GetGMLType();
                if ((pt != null && pt.IsAssignableFrom(t)) || p.ToString() == t.Name)
                    return p;
            }
            return null;
        }

        private List<Blad> Errors(RaportSectionDefinition rsd, RaportPart part, HashSet<FeatureMember> kolekcja)
        {
            List<Blad> ret = new List<Blad>();
            // A generator built without a Manager yields no errors for any part.
            if (gmlManager == null)
                return ret;
            // The loop runs over a copy of Bledy, not the Manager's list itself.
            foreach (Blad b in gmlManager.Bledy.ToList())
            {
                if (!rsd.ModelJakosci.IsErrorInMJ(b.NrBledu))
                    continue;
                // An error with no weight is kept whatever the reported weights are.
                if (b.WagaBledu != null && !rsd.WagiRaportowane.Contains(b.WagaBledu.Value))
                    continue;
                if (!IsPartOf(b, part))
                    continue;
                // When a collection is given, errors without a FeatureMember object are dropped,
                // as are those whose object is outside the collection.
                if (kolekcja != null && !(b.BlednyObiekt is FeatureMember fm && kolekcja.Contains(fm)))
                    continue;
                ret.Add(b);
            }
            // Errors with no number sort last, through int.MaxValue. OrderBy is stable, so errors
            // with equal numbers keep the Manager's order. For example, numbers 5, null, 2 come
            // out as 2, 5, null.
            return ret.OrderBy(b => b.NrBledu ?? int.MaxValue).ToList();
        }

        private static string ObjectId(Blad b)
        {
            // Objects that are not FeatureMembers give "", so ObjectReport groups all of them
            // under one empty heading.
            return b.BlednyObiekt is FeatureMember fm ? fm.Id : "";
        }

        /// <summary>
        /// Draws the object (and the given neighbours) to a temporary image, listed in
        /// GeneratedMapList; null when this generator makes no maps or the object has no geometry.
        /// </summary>
        private string Mapa(IGeom obiekt, List<IGeom> sasiedzi = null)
        {
            if (!czyMapy || obiekt.Geom == null || obiekt.Geom.Count == 0)
                return null;
            List<IGeom> objects = new List<IGeom> { obiekt };
            if (sasiedzi != null)
                objects.AddRange(sasiedzi);
            // Each of the object's geometries contributes one bound, made by GenerateWktBound with
            // 20 and 20 as its two numeric arguments. The object is also passed alone as the last
            // list, apart from the neighbours.
            List<string> wktList = obiekt.Geom.Select(g => RenderWrapper.GenerateWktBound(g, 20, 20)).ToList();
            string path = RenderWrapper.GenerateRandomTempFileName();
            // The rendered 600 × 600 image is disposed once it has been saved without
            // transparency.
            using (System.Drawing.Image img = RenderWrapper.RenderObjects(objects, wktList, new List<IGeom> { obiekt }, 600, 600, true, true, 1, true))
            {
                RenderWrapper.RemoveTransparencyAndSave(img, path);
            }
            // The lock keeps concurrent Mapa calls on one generator from adding to the list at the
            // same time.
            lock (sync)
            {
                generatedMapList.Add(path);
            }
            return path;
        }

        private static void AddMapRow(Table table, string path)
        {
            Row row = table.AddRow();
            // The image cell is merged across all the table's columns; the width is fixed at 8 cm
            // and the height follows the aspect ratio.
            row.Cells[0].MergeRight = table.Columns.Count - 1;
            MigraDocCore.DocumentObjectModel.Shapes.Image image = row.Cells[0].AddImage(path);
            image.Width = "8cm";
            image.LockAspectRatio = true;
        }

        #endregion

        #region Sekcje

        private Section NewSection(RaportSectionDefinition rsd)
        {
            // The section is not added to any document here; the caller inserts it.
            Section section = new Section();
            Unit width, height;
            PageSetup.GetPageSize(rsd.pageFormat, out width, out height);
            section.PageSetup.PageFormat = rsd.pageFormat;
            section.PageSetup.PageWidth = width;
            section.PageSetup.PageHeight = height;
            section.PageSetup.TopMargin = rsd.margin.topMargin;
            section.PageSetup.BottomMargin = rsd.margin.botMargin;
            section.PageSetup.LeftMargin = rsd.margin.leftMargin;
            section.PageSetup.RightMargin = rsd.margin.rightMargin;
            Paragraph footer = section.Footers.Primary.AddParagraph();
            // The footer reads the application and its version, three spaces, then the page
            // number, all right-aligned at 8 pt.
            footer.AddText(rsd.Aplikacja + " " + rsd.Wersja + "   ");
            footer.AddPageField();
            footer.Format.Alignment = ParagraphAlignment.Right;
            footer.Format.Font.Size = 8;
            return section;
        }

        private static Paragraph Title(Section section, string text)
        {
            Paragraph p = section.AddParagraph(text, "TYTUL");
            // Outline level 1 gives each title an entry in the PDF outline. The bookmark named
            // after the text is what the table-of-contents hyperlinks and page references point
            // to.
            p.Format.OutlineLevel = OutlineLevel.Level1;
            p.Format.SpaceAfter = Unit.FromCentimeter(0.5);
            p.AddBookmark(text);
            return p;
        }

        private static Table NewTable(params string[] columns)
        {
            Table table = new Table();
            table.Borders.Width = 0.5;
            foreach (string c in columns)
            {
                // Each column is specified as "header|width". For example, "Nr|1.5cm" gives the
                // header "Nr" and a 1.5 cm column, while a spec without '|' throws at index 1.
                table.AddColumn(c.Split('|')[1]);
            }
            Row head = table.AddRow();
            head.HeadingFormat = true;
            head.Format.Font.Bold = true;
            head.Shading.Color = Colors.LightGray;
            for (int i = 0; i < columns.Length; i++)
            {
                head.Cells[i].AddParagraph(columns[i].Split('|')[0]);
            }
            return table;
        }

        private static void AddRow(Table table, params object[] values)
        {
            Row row = table.AddRow();
            for (int i = 0; i < values.Length; i++)
            {
                // Each value is written with ToString and null becomes ""; there must be no more
                // values than the table has columns.
                row.Cells[i].AddParagraph(values[i]?.ToString() ?? "");
            }
        }

        private Section TitlePage(RaportSectionDefinition rsd)
        {
            Section section = NewSection(rsd);
            Paragraph p = section.AddParagraph(rsd.RaportTitle ?? "", "TYTUL");
            p.Format.SpaceBefore = Unit.FromCentimeter(6);
            p.Format.Alignment = ParagraphAlignment.Center;
            section.AddParagraph("Plik GML: " + Path.GetFileName(gmlManager?.FileName ?? "")).Format.Alignment = ParagraphAlignment.Center;
            // One centred line is added for each name that the quality model returns for
            // NazwaModeluJakosci.
            foreach (string name in rsd.ModelJakosci.GetMJName(rsd.NazwaModeluJakosci))
            {
                section.AddParagraph(name).Format.Alignment = ParagraphAlignment.Center;
            }
            // The local time at which the section is built, to the minute.
            section.AddParagraph(DateTime.Now.ToString("yyyy-MM-dd HH:mm")).Format.Alignment = ParagraphAlignment.Center;
            return section;
        }

        private Section TableOfContents(RaportSectionDefinition rsd)
        {
            // The contents start with a full title page, then a page break.
            Section section = TitlePage(rsd);
            section.AddPageBreak();
            section.AddParagraph("Spis treści", "TYTUL");
            foreach (RaportPart part in rsd.ObiektyRaportowane)
            {
                // The TOC style's dotted right tab at 16 cm pushes the page reference after the
                // tab to the right edge, and the entry's text matches the bookmark set by Title
                // for that part.
                Paragraph p = section.AddParagraph("", "TOC");
                Hyperlink link = p.AddHyperlink(part.ToString());
                link.AddText(part.ToString() + "\t");
                link.AddPageRefField(part.ToString());
            }
            return section;
        }

        private Section ErrorStatistics(RaportSectionDefinition rsd)
        {
            HashSet<FeatureMember> kolekcja = ReportedCollection(rsd);
            Section section = NewSection(rsd);
            Title(section, nameof(RaportSectionType.StatystykaBledow));
            Table table = NewTable("Obiekt|6cm", "Liczba błędów|3cm", nameof(Blad.WagaBledu) + "|8cm");
            foreach (RaportPart part in rsd.ObiektyRaportowane)
            {
                List<Blad> bledy = Errors(rsd, part, kolekcja);
                // A part with no errors gets no row unless CzyZalaczacPusteSekcje is set, in which
                // case it shows a count of 0 and an empty weight list.
                if (bledy.Count == 0 && !rsd.CzyZalaczacPusteSekcje)
                    continue;
                AddRow(table, part, bledy.Count, string.Join(", ", bledy.GroupBy(b => b.WagaBledu).Select(w => w.Key + ": " + w.Count())));
            }
            section.Add(table);
            return section;
        }

        private Section ObjectStatistics(RaportSectionDefinition rsd)
        {
            HashSet<FeatureMember> kolekcja = ReportedCollection(rsd);
            Section section = NewSection(rsd);
            Title(section, nameof(RaportSectionType.StatystykaObiektowa));
            Table table = NewTable("Obiekt|6cm", nameof(FeatureMember) + "|3cm", nameof(Blad.BlednyObiekt) + "|3cm", "Liczba błędów|3cm");
            // The feature list is built once: the reported collection if there is one, otherwise
            // all of the Manager's features.
            List<FeatureMember> features = gmlManager == null ? new List<FeatureMember>() : (kolekcja != null ? kolekcja.ToList() : gmlManager.GetFeatures().ToList());
            foreach (RaportPart part in rsd.ObiektyRaportowane)
            {
                List<Blad> bledy = Errors(rsd, part, kolekcja);
                // The object count covers every feature of the part, with or without errors; it is
                // worked out again for each part by PartOf.
                int count = features.Count(f => PartOf(f) == part);
                if (bledy.Count != 0 || rsd.CzyZalaczacPusteSekcje)
                {
                    // Row values are the part, its feature count, the number of distinct erroneous
                    // objects and the number of errors. For example, 10 features with 4 errors
                    // spread over 3 objects give the row part, 10, 3, 4.
                    AddRow(table, part, count, bledy.Select(b => b.BlednyObiekt).Where(o => o != null).Distinct().Count(), bledy.Count);
                }
                OnSectionProgress();
            }
            section.Add(table);
            return section;
        }

        private List<Section> SimpleReport(RaportSectionDefinition rsd)
        {
            HashSet<FeatureMember> kolekcja = ReportedCollection(rsd);
            List<Section> sections = new List<Section>();
            foreach (RaportPart part in rsd.ObiektyRaportowane)
            {
                List<Blad> bledy = Errors(rsd, part, kolekcja);
                if (bledy.Count == 0 && !rsd.CzyZalaczacPusteSekcje)
                    continue;
                Section section = NewSection(rsd);
                Title(section, part.ToString());
                Table table = NewTable("Nr|1.5cm", "Waga|2cm", "Opis błędu|8cm", "Liczba|2cm", nameof(Blad.BlednyObiekt) + "|4cm");
                // Errors arrive sorted by number and GroupBy keeps the order of first appearance,
                // so rows run in ascending number order.
                foreach (var grupa in bledy.GroupBy(b => b.NrBledu))
                {
                    Blad pierwszy = grupa.First();
                    IEnumerable<string> ids = grupa.Select(ObjectId).Distinct();
                    // A negative MaximumExamplesOfObjects lists every id, and 0 leaves the column
                    // empty. For example, 5 errors on objects a, a, b, c, d with a limit of 2 give
                    // a count of 5 and the ids "a, b".
                    if (rsd.MaximumExamplesOfObjects >= 0)
                        ids = ids.Take(rsd.MaximumExamplesOfObjects);
                    AddRow(table, grupa.Key, pierwszy.WagaBledu, pierwszy.Opis, grupa.Count(), string.Join(", ", ids));
                }
                section.Add(table);
                sections.Add(section);
            }
            return sections;
        }

        private List<Section> ObjectReport(RaportSectionDefinition rsd)
        {
            HashSet<FeatureMember> kolekcja = ReportedCollection(rsd);
            List<Section> sections = new List<Section>();
            foreach (RaportPart part in rsd.ObiektyRaportowane)
            {
                List<Blad> bledy = Errors(rsd, part, kolekcja);
                if (bledy.Count != 0 || rsd.CzyZalaczacPusteSekcje)
                {
                    Section section = NewSection(rsd);
                    Title(section, part.ToString());
                    int mapy = 0;
                    // Each object gets a bold heading with its id and its own table of errors;
                    // objects appear in the order of their lowest error number.
                    foreach (var grupa in bledy.GroupBy(ObjectId))
                    {
                        Paragraph p = section.AddParagraph(grupa.Key);
                        p.Format.Font.Bold = true;
                        p.Format.SpaceBefore = Unit.FromCentimeter(0.3);
                        Table table = NewTable("Nr|1.5cm", "Waga|2cm", "Opis błędu|8cm", "Uwagi|5cm");
                        foreach (Blad b in grupa)
                        {
                            AddRow(table, b.NrBledu, b.WagaBledu, b.Opis, b.Uwagi);
                        }
                        // A map is drawn only for mapable parts whose first error's object has
                        // geometry, and a negative MaximumMaps means no limit. The counter
                        // restarts for each part's section.
                        if (part.IsMapable() && grupa.First().BlednyObiekt is IGeom obiekt && (rsd.MaximumMaps < 0 || mapy < rsd.MaximumMaps))
                        {
                            string path = Mapa(obiekt);
                            if (path != null)
                            {
                                AddMapRow(table, path);
                                // Counted only when an image was produced, so objects without
                                // geometry do not use up the limit.
                                mapy++;
                            }
                        }
                        section.Add(table);
                    }
                    sections.Add(section);
                }
                // Raised for every part, including parts skipped for having no errors.
                OnSectionProgress();
            }
            return sections;
        }

        /// <summary>
        /// Parcels with their land-use classes (designation and area). The parcels named by errors
        /// 1010, 1011 and 1012 of the land-use check (MJZSIN2_1) are marked, or are the only ones
        /// listed when CzyRaportowacTylkoBledyKlasouzytkow is set.
        /// </summary>
        private Section LandUseSummary(RaportSectionDefinition rsd)
        {
            // Without an explicit collection or selector, the parcels are taken from the Manager's
            // own EGB_DzialkaEwidencyjna features.
            FeatureCollection dzialki = rsd.KolekcjaRaportowana ?? (rsd.SelektorKolekcjiRaportowanej != null ? rsd.SelektorKolekcjiRaportowanej(gmlManager) : gmlManager.GetFeatures<EGB_DzialkaEwidencyjna>(true));
            List<Blad> bledy;
            lock (sync)
            {
                // A cached result in mj is reused when present; otherwise the check runs on these
                // parcels. The lock keeps concurrent calls on this generator from entering that
                // step at the same time.
                bledy = mj.cacheBledyMJzsin2_1 ?? mj.MJZSIN2_1(false, null, dzialki);
            }
            Dictionary<EGB_DzialkaEwidencyjna, List<Blad>> bledneDzialki = new Dictionary<EGB_DzialkaEwidencyjna, List<Blad>>();
            foreach (Blad b in bledy)
            {
                // Only errors whose object is a parcel are kept, and one parcel can collect
                // several errors.
                if ((b.NrBledu == 1010 || b.NrBledu == 1011 || b.NrBledu == 1012) && b.BlednyObiekt is EGB_DzialkaEwidencyjna d)
                {
                    if (!bledneDzialki.ContainsKey(d))
                        bledneDzialki[d] = new List<Blad>();
                    bledneDzialki[d].Add(b);
                }
            }

            Section section = NewSection(rsd);
            Title(section, "Zestawienie klasoużytków");
            Table table = NewTable("Działka|4cm", "Powierzchnia|3cm", "Klasoużytki|6cm", "Uwagi|4cm");
            int mapy = 0;
            foreach (EGB_DzialkaEwidencyjna d in dzialki.ToList<EGB_DzialkaEwidencyjna>())
            {
                bool bledna = bledneDzialki.ContainsKey(d);
                if (rsd.CzyRaportowacTylkoBledyKlasouzytkow && !bledna)
                    continue;
                // Each land-use class goes on its own line, written as the class followed by its
                // area.
                string klasouzytki = string.Join("\n", d.KlasouzytekWGranicachDzialki.Select(k => k + " " + k.PowierzchniaEwidencyjnaKlasouzytku));
                // The notes column lists the Uwagi of each error on that parcel, one per line;
                // parcels without errors get "".
                AddRow(table, d.IdDzialki, d.PowierzchniaEwidencyjna, klasouzytki, bledna ? string.Join("\n", bledneDzialki[d].Select(b => b.Uwagi)) : "");
                if (bledna && rsd.CzyWyrozniacBledyKlasouzytkow)
                    table.Rows[table.Rows.Count - 1].Format.Font.Color = Colors.Red;
                if (rsd.MaximumMaps < 0 || mapy < rsd.MaximumMaps)
                {
                    // The neighbours drawn are the land-use contours and classification contours
                    // found through the bound of each of the parcel's geometries.
                    List<IGeom> kontury = d.Geom.SelectMany(g => gmlManager.GetFeatures<EGB_KonturUzytkuGruntowego>(g.Bound).Values.Cast<IGeom>()
                        .Concat(gmlManager.GetFeatures<EGB_KonturKlasyfikacyjny>(g.Bound).Values.Cast<IGeom>())).ToList();
                    string path = Mapa(d, kontury);
                    if (path != null)
                    {
                        AddMapRow(table, path);
                        mapy++;
                    }
                }
                // Raised once per listed parcel; parcels skipped by the errors-only option raise
                // nothing.
                OnSectionProgress();
            }
            section.Add(table);
            return section;
        }

        #endregion

        /// <summary>
        /// Summary of a GML comparison: the two files, then each object that differs, with the
        /// attributes whose values differ, and the objects found in one file only.
        /// </summary>
        public List<Section> GenerateComparasionSections(PorownanieGML.ComparasionResultMetadataContainer crmd)
        {
            // Built directly rather than through NewSection, so the section keeps its default page
            // set-up and gets no footer.
            Section section = new Section();
            Title(section, nameof(PorownanieGML));
            section.AddParagraph(nameof(crmd.FirstGmlName) + ": " + crmd.FirstGmlName);
            section.AddParagraph(nameof(crmd.SecondGmlName) + ": " + crmd.SecondGmlName);
            section.AddParagraph(nameof(crmd.AnalysisDate) + ": " + crmd.AnalysisDate + ", " + nameof(crmd.AnalyzerVersion) + ": " + crmd.AnalyzerVersion);
            Table table = NewTable("Obiekt|5cm", nameof(PorownanieGML.ComparasionItem.ValuesComparasion) + "|3.5cm", nameof(PorownanieGML.DeepCompareItem.FirstValue) + "|4cm", nameof(PorownanieGML.DeepCompareItem.SecondValue) + "|4cm");
            foreach (var kvp in crmd.ComparasionResult)
            {
                PorownanieGML.ComparasionItem item = kvp.Value;
                // An object missing from one side is given a single row naming the set that holds
                // it: "SecondSetItem" when the first set is empty.
                if (item.FirstSetItem.Count == 0 || item.SecondSetItem.Count == 0)
                {
                    AddRow(table, kvp.Key, item.FirstSetItem.Count == 0 ? nameof(item.SecondSetItem) : nameof(item.FirstSetItem), "", "");
                    continue;
                }
                // IsEqual values of false and null both count as differences.
                foreach (var value in item.ValuesComparasion.Where(v => v.Value.IsEqual != true))
                {
                    // Multi-valued attributes are joined with ", ", and a null value array is
                    // shown as "".
                    AddRow(table, kvp.Key, value.Key, string.Join(", ", value.Value.FirstValue ?? new string[0]), string.Join(", ", value.Value.SecondValue ?? new string[0]));
                }
            }
            section.Add(table);
            return new List<Section> { section };
        }

        public List<Section> GenerateModelDefinitionSections(RaportModelDefinition rmd)
        {
            // Model-definition sections are built entirely by ModelParamsRaport from the
            // definition and this generator's Manager.
            return ModelParamsRaport.GenerateSections(rmd, gmlManager);
        }
    }
}
