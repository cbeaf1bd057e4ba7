/*
 * Builds PDF reports with MigraDoc from the data and errors held by a GML manager. Callers queue
 * section definitions with the Dodaj* and Ustaw* methods, then call SaveDocument. It creates a new
 * document and styles, counts the expected progress steps, and generates every definition's
 * sections on parallel tasks through one shared SectionGenerator copy. It appends the results in
 * queue order and renders the file. Section generation and page rendering both report through
 * RaportProgressEvent, and RaportFinishedEvent fires after the save. SaveComparasionResult and
 * SaveModelDefinition reuse the same document, style and render steps for other kinds of section.
 */
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;
using ModelJakosci;
using Resources;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

namespace Raporty
{
    /// <summary>
    /// Receives progress from two phases: section generation, counted by ProgressCounter, and
    /// MigraDoc page preparation, forwarded from the renderer.
    /// </summary>
    public delegate void RaportProgresEventHandler(object sender, RaportProviderProgresEventArgs e);

    public delegate void RaportFinishedEventHandler(object sender, RaportFinishedEventArgs e);

    /// <summary>
    /// Holds one MigraDoc document at a time; InitializeDocument replaces it, and each Save* method
    /// calls that first.
    /// </summary>
    public class RaportProvider
    {
        /********************************* FIELDS **********************************************/
        protected List<RaportSectionDefinition> requestedRaportItems;
        /// <summary>
        /// Map names collected from the section generator after every assembly; the shown code
        /// appends to it and never clears it, so it grows across repeated saves.
        /// </summary>
        List<string> generatedMapList = new List<string>();
        private SectionGenerator sg;
        private ModelJakosci.MJ mj;
        protected SytaVio.Manager gmlManager;
        protected Document pdfDocument;
        /// <summary>
        /// True overwrites the target file; false makes every Save* method pick a free name through
        /// CheckIfPathExists before rendering.
        /// </summary>
        private bool czyNadpisywacPlik = true;

        /// <summary>
        /// Progress tracking
        /// </summary>
        private ProgressCounter progressCounter;
        /// <summary>
        /// Path of the report being assembled, copied into render progress events; only
        /// AssembleDocument sets it, so the other Save* methods report the last SaveDocument path,
        /// or null.
        /// </summary>
        private String raportrenderpath;

        /********************************** EVENT HANDLERS ********************************/
        public event RaportProgresEventHandler RaportProgressEvent;

        public event RaportFinishedEventHandler RaportFinishedEvent;

        /// <summary>
        /// Plain running total for section progress: MaximumItems is fixed when built, and
        /// FinishedItems only goes up through Increment.
        /// </summary>
        private class ProgressCounter
        {
            private int maximumItems;
            private int finishedItems;

            public ProgressCounter(int maxItems)
            {
                maximumItems = maxItems;
                finishedItems = 0;
            }

            public int MaximumItems => maximumItems;

            public int FinishedItems => finishedItems;

            public void Increment()
            {
                Increment(1);
            }

            public void Increment(int n)
            {
                finishedItems += n;
            }
        }

        /********************************** CONSTRUCTORS *************************************/
        public RaportProvider(Manager gmlManager)
        {
            // This overload builds its own quality model and section generator, both bound to the
            // same manager.
            this.gmlManager = gmlManager;
            this.mj = new MJ(gmlManager);
            this.sg = new SectionGenerator(gmlManager, mj);
        }

        /// <summary>
        /// Konstruktor obiektu dostarczajacego raporty
        /// </summary>
        /// <param name="gmlManager">Menadzer plikow GML</param>
        /// <param name="mj">Model Jakosci</param>
        public RaportProvider(Manager gmlManager, MJ mj)
        {
            // The section generator stays unset here; it can be supplied later through the Sg
            // setter.
            this.gmlManager = gmlManager;
            this.mj = mj;
        }

        public RaportProvider(Manager gmlManager, SectionGenerator sg)
        {
            this.gmlManager = gmlManager;
            this.mj = new MJ(gmlManager);
            this.sg = sg;
        }

        /// <summary>
        /// Konstruktor obiektu dostarczajacego raporty
        /// </summary>
        /// <param name="gmlManager">Menadzer plikow GML</param>
        /// <param name="mj">Model Jakosci</param>
        /// <param name="sg">Generator rozdzialow</param>
        public RaportProvider(Manager gmlManager, MJ mj, SectionGenerator sg)
        {
            this.gmlManager = gmlManager;
            this.mj = mj;
            this.sg = sg;
        }

        /// <summary>
        /// Konstruktor obiektu dostarczajacego raporty
        /// </summary>
        /// <param name="gmlManager">Menadzer plikow GML</param>
        public RaportProvider(Manager gmlManager, List<RaportSectionDefinition> requestedRaportItems)
        {
            // Quality model and section generator stay unset with this overload; the list is kept
            // by reference, so later Dodaj* calls add to the caller's own list.
            this.gmlManager = gmlManager;
            this.requestedRaportItems = requestedRaportItems;
        }

        /// <summary>
        /// Write-only: replaces the queue wholesale, and a null value leaves SaveDocument producing
        /// an empty document.
        /// </summary>
        public List<RaportSectionDefinition> RequestedRaportItems
        {
            set
            {
                requestedRaportItems = value;
            }
        }

        public bool CzyNadpisywacPlik { get => czyNadpisywacPlik; set => czyNadpisywacPlik = value; }

        /// <summary>
        /// Write-only way to supply or swap the generator that AssembleDocument and the other Save*
        /// methods copy.
        /// </summary>
        public SectionGenerator Sg { set => sg = value; }

        /// <summary>
        /// Sums the progress events expected from all queued sections, so each event can report
        /// "finished of total". Table of contents, simple report and error statistics count 1 each.
        /// Other types count 1 per reported part, plus one per parcel for a land-use summary.
        /// Example: an object report with 3 parts gives 3, and a land-use summary over 5 distinct
        /// erroneous parcels with 2 parts gives 7.
        /// </summary>
        private void InitializeProgressCounter()
        {
            int totalObjects = 0;
            foreach (RaportSectionDefinition rsd in requestedRaportItems)
            {
                if (rsd.SectionType == RaportSectionType.SpisTresci || (rsd.SectionType == RaportSectionType.RaportProsty) ||
                    (rsd.SectionType == RaportSectionType.StatystykaBledow))
                {
                    totalObjects += 1;
                }
                else
                {
                    if (rsd.SectionType == RaportSectionType.ZestawienieKlasouzytkow)
                    {
                        // In errors-only mode the count is the number of distinct parcels that
                        // carry errors 1010 to 1012. The check runs first if its cached result is
                        // still null, using the explicit collection, else the selector's result,
                        // else every parcel.
                        if (rsd.CzyRaportowacTylkoBledyKlasouzytkow)
                        {
                            HashSet<string> bledneIdDzialek = new HashSet<string>();
                            if (this.mj.cacheBledyMJzsin2_1 == null)
                                this.mj.MJZSIN2_1(false, null, rsd.KolekcjaRaportowana ?? (rsd.SelektorKolekcjiRaportowanej != null ? rsd.SelektorKolekcjiRaportowanej(this.gmlManager) : this.gmlManager.GetFeatures<EGB_DzialkaEwidencyjna>(true)));
                            foreach (SytaVio.Blad err in this.gmlManager.Bledy)
                            {
                                if (err.NrBledu != 1010 && err.NrBledu != 1011 && err.NrBledu != 1012)// bledy ZSIN
                                    continue;

                                EGB_DzialkaEwidencyjna dzialka = err.BlednyObiekt as EGB_DzialkaEwidencyjna;
                                if (dzialka == null)
                                    continue;

                                // The set makes a parcel with several matching errors count once;
                                // errors whose object is not a parcel are skipped.
                                if (!bledneIdDzialek.Contains(dzialka.Id))
                                    bledneIdDzialek.Add(dzialka.Id);
                            }
                            totalObjects += bledneIdDzialek.Count;
                        }
                        else
                        {
                            // Without the errors-only flag every parcel in the manager is counted,
                            // fetched with the same argument used above.
                            totalObjects += this.gmlManager.GetFeatures<EGB_DzialkaEwidencyjna>(true).Count;
                        }
                    }
                    // Runs for every non-simple type, land-use summaries included, adding one per
                    // reported part on top of any parcel count.
                    foreach (RaportPart t in rsd.ObiektyRaportowane)
                    {
                        totalObjects += 1;
                    }
                }
            }
            this.progressCounter = new ProgressCounter(totalObjects);
        }

        /// <summary>
        /// Metoda montujaca raport wedlug schematu zadanego przez RaportDefinition
        /// </summary>
        private void AssembleDocument(String path)
        {
            // Stored before anything else so render progress events carry this path.
            this.raportrenderpath = path;

            // With nothing queued the document is still created and styled, so rendering produces
            // an empty report instead of failing on a null document.
            if (requestedRaportItems == null || requestedRaportItems.Count == 0)
            {
                InitializeDocument();
                SetDocumentStyle(9, 14);
                return;
            }

            InitializeDocument();
            SetDocumentStyle(9, 14);
            
            // wykonuj wszystkie sekcje raportu "równolegle"
            List<Section>[] sekcje = new List<Section>[requestedRaportItems.Count];
            // One task and one result slot per definition; each task writes only its own slot, so
            // results stay in queue order whatever order the tasks finish in.
            Task[] sekcje_tasks = new Task[requestedRaportItems.Count];


            // Must run before the tasks start, because the progress handler increments this
            // counter from their events.
            InitializeProgressCounter();


            int index = 0;
            // A single generator copy is shared by all tasks and disposed once they are done; its
            // progress event is wired before any task starts.
            using (SectionGenerator sgen = new SectionGenerator(this.sg, true))
            {
                sgen.SectionProgress += SectionGenerator_SectionProgress;
                sgen.RaportSavePath = path;
                foreach (RaportSectionDefinition item in requestedRaportItems)
                {
                    // Copy of the loop index taken per iteration; capturing index itself would let
                    // tasks see a later value after index++.
                    int indexPtr = index;
                    sekcje_tasks[index] = Task.Run(() =>
                    {
                        return sekcje[indexPtr] = sgen.GenerateSections(item);
                    });
                    index++;
                }

                // Blocks until every section finishes; an exception in any task surfaces here
                // wrapped in an AggregateException and leaves SaveDocument without rendering.
                Task.WaitAll(sekcje_tasks);
                foreach (Task tsk in sekcje_tasks)
                {
                    tsk.Dispose();
                }
                // Unhooked before the counter is nulled below, so no late event reaches a null
                // counter.
                sgen.SectionProgress -= SectionGenerator_SectionProgress;
                generatedMapList.AddRange(sgen.GeneratedMapList);
            }
            this.progressCounter = null;

            // Appends in queue order, so a table-of-contents definition queued first ends up at
            // the front of the PDF.
            foreach (List<Section> sekcja in sekcje)
            {
                AddSections(sekcja);
            }
        }

        /// <summary>
        /// Null lists and null entries are skipped, so a generator returning nothing for a
        /// definition leaves no gap.
        /// </summary>
        private void AddSections(List<Section> sekcjeLista)
        {
            if (sekcjeLista == null)
                return;

            foreach (Section sekcja in sekcjeLista)
            {
                if (sekcja != null)
                {
                    pdfDocument.Sections.Add(sekcja);
                }
            }
        }

        /// <summary>
        /// Renders a clone, so the held document stays unbound to any renderer and can be rendered
        /// again. Render progress is forwarded while pages are prepared. Only
        /// IndexOutOfRangeException triggers a full retry with a new renderer and a new clone.
        /// Other exceptions go to the caller; SaveDocument catches only IOException.
        /// </summary>
        private void RenderDocument(string filepath)
        {
            try
            {
                PdfDocumentRenderer pdfDocumentRenderer = new PdfDocumentRenderer(true);
                pdfDocumentRenderer.Document = this.pdfDocument.Clone();
                pdfDocumentRenderer.DocumentRenderer.PrepareDocumentProgress += DocumentRenderer_PrepareDocumentProgress;
                pdfDocumentRenderer.PrepareRenderPages();
                pdfDocumentRenderer.RenderDocument();
                pdfDocumentRenderer.DocumentRenderer.PrepareDocumentProgress -= DocumentRenderer_PrepareDocumentProgress;
                pdfDocumentRenderer.Save(filepath);
            }
            catch (System.IndexOutOfRangeException)
            {
                RenderDocument(filepath);
            }
        }

        /// <summary>
        /// Metoda przygotowujaca strumien wejsciowy pliku raportu z obiektu Document (Migradocu)
        /// </summary>
        /// <returns>Strumien wejsciowy wygenerowanego pliku pdf</returns>
        private MemoryStream RenderDocument()
        {
            // Unlike the file overload, this renders pdfDocument itself rather than a clone, and
            // returns null when the document is missing or has no sections.
            MemoryStream memoryStream = new MemoryStream();

            if (this.pdfDocument == null || this.pdfDocument.Sections == null || this.pdfDocument.Sections.Count <= 0)
                return null;

            PdfDocumentRenderer pdfDocumentRenderer = new PdfDocumentRenderer(true);
            pdfDocumentRenderer.Document = this.pdfDocument;
            pdfDocumentRenderer.DocumentRenderer.PrepareDocumentProgress += DocumentRenderer_PrepareDocumentProgress;
            pdfDocumentRenderer.PrepareRenderPages();
            pdfDocumentRenderer.RenderDocument();
            try
            {
                // false keeps the memory stream open after saving so it can be returned to the
                // caller.
                pdfDocumentRenderer.Save(memoryStream, false);
            }
            catch (Exception ex)
            {
                // On a save failure an error text is appended to the stream before the exception
                // is rethrown, so the caller gets the exception, not the stream.
                byte[] bytes = Encoding.ASCII.GetBytes("Błąd zapisu danych: " + ex.Message);
                memoryStream.Write(bytes, 0, bytes.Length);
                throw;
            }

            pdfDocumentRenderer.DocumentRenderer.PrepareDocumentProgress -= DocumentRenderer_PrepareDocumentProgress;
            return memoryStream;
        }

        /// <summary>
        /// Requires a document from InitializeDocument. It resizes the Normal style and adds TYTUL
        /// and TOC on top of it, so both inherit the chosen font. Example: (9, 14) gives 9 pt body
        /// text and 14 pt bold titles.
        /// </summary>
        private void SetDocumentStyle(int textSize, int titleSize, string fontName = "Calibri")
        {
            Style style = this.pdfDocument.Styles["Normal"];
            style.Font.Name = fontName;
            style.Font.Size = textSize;

            Style styl2 = this.pdfDocument.Styles.AddStyle("TYTUL", "Normal");
            styl2.Font.Size = titleSize;
            styl2.Font.Bold = true;

            Style styl3 = this.pdfDocument.Styles.AddStyle("TOC", "Normal");
            // Right-aligned dotted tab at 16 cm, so table-of-contents page numbers line up at the
            // right edge with dot leaders.
            styl3.ParagraphFormat.AddTabStop("16cm", TabAlignment.Right, TabLeader.Dots);
            styl3.ParagraphFormat.Font.Color = Colors.Blue;
        }

        /// <summary>
        /// Replaces any current document, so sections added earlier through AddSection are dropped;
        /// every Save* method calls this first.
        /// </summary>
        public void InitializeDocument()
        {
            this.pdfDocument = new Document();
            // The author is read from the product name in the running assembly's file version
            // info.
            string title = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductName;
            this.pdfDocument.Info.Author = title;
        }

        private void RemoveGeneratedMapImages()
        {
        }

        /// <summary>
        /// Appends an underscore before each ".pdf" until the name is free. Example: report.pdf,
        /// then report_.pdf, then report__.pdf. Replace acts on every ".pdf" in the path, including
        /// any in directory names. A path without ".pdf", such as report.PDF, gets the underscore
        /// before its own extension.
        /// </summary>
        private string CheckIfPathExists(string path)
        {
            if (File.Exists(path))
            {
                string nowaSciezka = path.Replace(".pdf", "_.pdf");
                if (nowaSciezka == path)
                {
                    // GetExtension returns an empty string for a path with no extension, so
                    // "report" becomes "report_".
                    string rozszerzenie = Path.GetExtension(path) ?? "";
                    nowaSciezka = path.Substring(0, path.Length - rozszerzenie.Length) + "_" + rozszerzenie;
                }
                return CheckIfPathExists(nowaSciezka);
            }
            else
                return path;
        }
        /// <summary>
        /// Returns true when the file can be opened for reading. FileNotFoundException derives from
        /// IOException, so a missing file also returns false. Other exceptions, such as
        /// UnauthorizedAccessException, are not caught.
        /// </summary>
        private bool CzyNiezablokowany(string filepath)
        {
            bool ret = true;
            try
            {
                using (FileStream fs = File.Open(filepath, FileMode.Open, FileAccess.Read))
                {
                    ret = true;
                }
            }
            catch (IOException)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Needs a current document; sections added before a Save* call are lost, because that call
        /// rebuilds the document.
        /// </summary>
        public void AddSection(Section pdfSection)
        {
            pdfDocument.Sections.Add(pdfSection);
        }

        /// <summary>
        /// Inserts at the given position in the section list, shifting later sections back.
        /// </summary>
        public void AddSection(Section pdfSection, int index)
        {
            pdfDocument.Sections.InsertObject(index, pdfSection);
        }

        /// <summary>
        /// Returns true only when rendering and saving finished without an IOException. Other
        /// exceptions, including ones from section generation, propagate without the finished
        /// event.
        /// </summary>
        public bool SaveDocument(string path)
        {
            // Assembly runs before any renaming, so generation progress still reports the
            // requested path, not the final one.
            AssembleDocument(path);
            bool completed = false;
            try
            {
                if (!czyNadpisywacPlik) path = CheckIfPathExists(path);
                RenderDocument(path);
                completed = true;
            }
            catch (IOException)
            {
                // An IOException turns into false, yet the finished event below still fires,
                // carrying the path that was attempted.
                completed = false;
            }
            finally
            {
                RemoveGeneratedMapImages();
            }
            this.OnRaportFinished(path);
            return completed;
        }

        /// <summary>
        /// Builds a report from comparison metadata alone, without the queued definitions or the
        /// progress counter. An IOException during saving is swallowed, with no return value and no
        /// finished event.
        /// </summary>
        public void SaveComparasionResult(string filepath, PorownanieGML.ComparasionResultMetadataContainer crmd)
        {
            InitializeDocument();
            Style styl2 = this.pdfDocument.Styles.AddStyle("TYTUL", "Normal");
            styl2.Font.Size = 14;
            styl2.Font.Bold = true;

            SetDocumentStyle(9, 14, "Calibri");

            List<Section> s = new List<Section>();
            using (SectionGenerator sg = new SectionGenerator(this.sg, false))
            {
                s = sg.GenerateComparasionSections(crmd);
            }
            this.AddSections(s);

            try
            {
                // The generator copy is made with false here, unlike the true used in
                // AssembleDocument.
                if(!czyNadpisywacPlik)
                    filepath = CheckIfPathExists(filepath);
                RenderDocument(filepath);
            }
            catch (IOException) { }
        }

        /// <summary>
        /// Same flow as SaveComparasionResult, but the sections describe the given model
        /// definition; an IOException is swallowed the same way.
        /// </summary>
        public void SaveModelDefinition(string path, RaportModelDefinition rmd)
        {
            InitializeDocument();
            Style styl2 = this.pdfDocument.Styles.AddStyle("TYTUL", "Normal");
            styl2.Font.Size = 14;
            styl2.Font.Bold = true;

            SetDocumentStyle(9, 14, "Calibri");

            List<Section> s = new List<Section>();
            using (SectionGenerator sg = new SectionGenerator(this.sg, false))
            {
                s = sg.GenerateModelDefinitionSections(rmd);
            }
            this.AddSections(s);

            try
            {
                if (!czyNadpisywacPlik)
                    path = CheckIfPathExists(path);
                RenderDocument(path);
            }
            catch (IOException) { }
        }

        /// <summary>
        /// Swaps in a new list, so a list the caller passed in earlier is left untouched.
        /// </summary>
        private void ClearRequestedRaportItems()
        {
            requestedRaportItems = new List<RaportSectionDefinition>();
        }

        /// <summary>
        /// The Dodaj* methods append one definition to the queue, which must already exist through
        /// a constructor, the setter or an Ustaw* call. When rpl is null the parts come from the
        /// domain flags, which by default select only the first domain. Otherwise the given parts
        /// are copied in.
        /// </summary>
        public void DodajRaportStatystyczny(RaportModelJakosci mj, List<RaportPart> rpl = null, string aplikacja = "", string wersja = "", Func<SytaVio.Manager, SytaVio.GML.FeatureCollection> selektor = null, SytaVio.GML.FeatureCollection kolekcja = null, string nazwamj = null, bool czyEGIB = true, bool czyGESUT = false, bool czyBDOT = false, bool czyOsnowy = false)
        {
            RaportSectionDefinition rsd = new RaportSectionDefinition(RaportSectionType.StatystykaBledow, mj, "GML Walidator", "2.3.11")
            { Aplikacja = aplikacja, Wersja = wersja, SelektorKolekcjiRaportowanej = selektor, KolekcjaRaportowana = kolekcja, NazwaModeluJakosci = nazwamj };
            if (rpl == null)
                rsd.AddRaportParts(czyEGIB, czyGESUT, czyBDOT,czyOsnowy);
            else
                rsd.ObiektyRaportowane.AddRange(rpl);
            this.requestedRaportItems.Add(rsd);
        }

        /// <summary>
        /// Same pattern as DodajRaportStatystyczny, but queues a StatystykaObiektowa section.
        /// </summary>
        public void DodajRaportStatystycznySzczegolowy(RaportModelJakosci mj, List<RaportPart> rpl = null, string aplikacja = "", string wersja = "", Func<SytaVio.Manager, SytaVio.GML.FeatureCollection> selektor = null, SytaVio.GML.FeatureCollection kolekcja = null, string nazwamj = null, bool czyEGIB = true, bool czyGESUT = false, bool czyBDOT = false, bool czyOsnowy = false)
        {
            RaportSectionDefinition rsd = new RaportSectionDefinition(RaportSectionType.StatystykaObiektowa, mj, "GML Walidator", "2.3.11");
            rsd.Aplikacja = aplikacja;
            rsd.Wersja = wersja;
            rsd.SelektorKolekcjiRaportowanej = selektor;
            rsd.KolekcjaRaportowana = kolekcja;
            rsd.NazwaModeluJakosci = nazwamj;
            if (rpl == null)
                rsd.AddRaportParts(czyEGIB, czyGESUT, czyBDOT, czyOsnowy);
            else
                rsd.ObiektyRaportowane.AddRange(rpl);
            this.requestedRaportItems.Add(rsd);
        }

        /// <summary>
        /// Queues a RaportProsty section, which InitializeProgressCounter counts as a single
        /// progress step.
        /// </summary>
        public void DodajRaportProsty(RaportModelJakosci mj, int limitObiektow = -1, List<RaportPart> rpl = null, string aplikacja = "", string wersja = "", Func<SytaVio.Manager, SytaVio.GML.FeatureCollection> selektor = null, SytaVio.GML.FeatureCollection kolekcja = null, string nazwamj = null, bool czyEGIB = true, bool czyGESUT = false, bool czyBDOT = false, bool czyOsnowy = false)
        {
            RaportSectionDefinition rsd = new RaportSectionDefinition(RaportSectionType.RaportProsty, mj, "GML Walidator", "2.3.11");
            rsd.MaximumExamplesOfObjects = -1;
            rsd.Aplikacja = aplikacja;
            rsd.Wersja = wersja;
            rsd.SelektorKolekcjiRaportowanej = selektor;
            rsd.KolekcjaRaportowana = kolekcja;
            rsd.NazwaModeluJakosci = nazwamj;
            if (rpl == null)
                rsd.AddRaportParts(czyEGIB,czyGESUT,czyBDOT, czyOsnowy);
            else
                rsd.ObiektyRaportowane.AddRange(rpl);
            this.requestedRaportItems.Add(rsd);
        }

        /// <summary>
        /// limitMap goes into MaximumMaps; one progress step is counted per reported part.
        /// </summary>
        public void DodajRaportObiektowy(RaportModelJakosci mj, int limitMap = -1, List<RaportPart> rpl = null, string aplikacja = "", string wersja = "", Func<SytaVio.Manager, SytaVio.GML.FeatureCollection> selektor = null, SytaVio.GML.FeatureCollection kolekcja = null, string nazwamj = null, bool czyEGIB = true, bool czyGESUT = false, bool czyBDOT = false, bool czyOsnowy = false)
        {
            RaportSectionDefinition rsd = new RaportSectionDefinition(RaportSectionType.RaportObiektowy, mj, "GML Walidator", "2.3.11");
            rsd.MaximumMaps = limitMap;
            rsd.Aplikacja = aplikacja;
            rsd.Wersja = wersja;
            rsd.SelektorKolekcjiRaportowanej = selektor;
            rsd.KolekcjaRaportowana = kolekcja;
            rsd.NazwaModeluJakosci = nazwamj;
            if (rpl == null)
                rsd.AddRaportParts(czyEGIB,czyGESUT,czyBDOT, czyOsnowy);
            else
                rsd.ObiektyRaportowane.AddRange(rpl);
            this.requestedRaportItems.Add(rsd);
        }

        /// <summary>
        /// Queues a table of contents with the given title; it counts as one progress step and its
        /// place in the queue is its place in the PDF.
        /// </summary>
        public void DodajSpisTresci(RaportModelJakosci mj, string title, List<RaportPart> rpl = null, string aplikacja = "", string wersja = "", Func<SytaVio.Manager, SytaVio.GML.FeatureCollection> selektor = null, SytaVio.GML.FeatureCollection kolekcja = null, string nazwamj = null, bool czyEGIB = true, bool czyGESUT = false, bool czyBDOT = false, bool czyOsnowy = false)
        {
            RaportSectionDefinition rsd = new RaportSectionDefinition(RaportSectionType.SpisTresci, mj, "GML Walidator", "2.3.11");
            rsd.RaportTitle = title;
            rsd.Aplikacja = aplikacja;
            rsd.Wersja = wersja;
            rsd.SelektorKolekcjiRaportowanej = selektor;
            rsd.KolekcjaRaportowana = kolekcja;
            rsd.NazwaModeluJakosci = nazwamj;
            if (rpl == null)
                rsd.AddRaportParts(czyEGIB, czyGESUT, czyBDOT, czyOsnowy);
            else
                rsd.ObiektyRaportowane.AddRange(rpl);
            this.requestedRaportItems.Add(rsd);
        }

        /// <summary>
        /// The Ustaw* methods discard whatever was queued and start a new list, so they work even
        /// when no list was set before.
        /// </summary>
        public void UstawRaporStatystyczny(RaportModelJakosci mj, List<RaportPart> rpl = null, string aplikacja = "", string wersja = "", Func<SytaVio.Manager, SytaVio.GML.FeatureCollection> selektor = null, SytaVio.GML.FeatureCollection kolekcja = null, string nazwamj = null, bool czyEGIB = true, bool czyGESUT = false, bool czyBDOT = false, bool czyOsnowy = false)
        {
            this.requestedRaportItems = new List<RaportSectionDefinition>();
            this.DodajRaportStatystyczny(mj, rpl, aplikacja, wersja, selektor, kolekcja, nazwamj,czyEGIB,czyGESUT,czyBDOT, czyOsnowy);
        }

        /// <summary>
        /// Queues the summary first and the detailed statistics second. Only the first carries
        /// aplikacja, wersja and nazwamj; the second gets empty strings and null.
        /// </summary>
        public void UstawRaportStatystycznyPelny(RaportModelJakosci mj, List<RaportPart> rpl = null, string aplikacja = "", string wersja = "", Func<SytaVio.Manager, SytaVio.GML.FeatureCollection> selektor = null, SytaVio.GML.FeatureCollection kolekcja = null, string nazwamj = null, bool czyEGIB = true, bool czyGESUT = false, bool czyBDOT = false,bool czyOsnowy = false)
        {
            this.requestedRaportItems = new List<RaportSectionDefinition>();
            this.DodajRaportStatystyczny(mj, rpl, aplikacja, wersja, selektor, kolekcja, nazwamj, czyEGIB, czyGESUT, czyBDOT, czyOsnowy);
            this.DodajRaportStatystycznySzczegolowy(mj, rpl, "", "", selektor, kolekcja, null, czyEGIB, czyGESUT, czyBDOT, czyOsnowy);
        }

        /// <summary>
        /// Table of contents first, then the simple report, so the contents lead the PDF; only the
        /// contents definition gets aplikacja, wersja and nazwamj.
        /// </summary>
        public void UstawRaportProsty(RaportModelJakosci mj, int limitObiektow = -1, List<RaportPart> rpl = null
            , string aplikacja = "", string wersja = "", Func<SytaVio.Manager, SytaVio.GML.FeatureCollection> selektor = null, SytaVio.GML.FeatureCollection kolekcja = null, string nazwamj = null
            , bool czyEGIB = true, bool czyGESUT = false, bool czyBDOT = false, bool czyOsnowy = false)
        {
            this.requestedRaportItems = new List<RaportSectionDefinition>();
            this.DodajSpisTresci(mj, "Raport błędów walidacji pliku GML", rpl, aplikacja, wersja, selektor, kolekcja, nazwamj, czyEGIB, czyGESUT, czyBDOT, czyOsnowy);
            this.DodajRaportProsty(mj, limitObiektow, rpl, "", "", selektor, kolekcja, null, czyEGIB, czyGESUT, czyBDOT, czyOsnowy);
        }

        /// <summary>
        /// Same pairing as UstawRaportProsty, with the object report and limitMap in place of the
        /// simple report.
        /// </summary>
        public void UstawRaportObiektowy(RaportModelJakosci mj, int limitMap = -1, List<RaportPart> rpl = null
            , string aplikacja = "", string wersja = "", Func<SytaVio.Manager, SytaVio.GML.FeatureCollection> selektor = null, SytaVio.GML.FeatureCollection kolekcja = null, string nazwamj = null
            , bool czyEGIB = true, bool czyGESUT = false, bool czyBDOT = false, bool czyOsnowy = false)
        {
            this.requestedRaportItems = new List<RaportSectionDefinition>();
            this.DodajSpisTresci(mj, "Raport błednych obiektow pliku GML", rpl, aplikacja, wersja, selektor, kolekcja, nazwamj, czyEGIB, czyGESUT, czyBDOT, czyOsnowy);
            this.DodajRaportObiektowy(mj, limitMap, rpl, "", "", selektor, kolekcja, null, czyEGIB, czyGESUT, czyBDOT, czyOsnowy);
        }

        /// <summary>
        /// Wyzwala zdarzenie RaportFinishedEvent
        /// </summary>
        /// <param name="raportPath">Sciezka zapisanego raportu</param>
        private void OnRaportFinished(string raportPath)
        {
            this.RaportFinishedEvent?.Invoke(this, new RaportFinishedEventArgs(raportPath));
        }

        private void OnRaportProgress(RaportProviderProgresEventArgs e)
        {
            // The null-conditional call raises the event only when a handler is subscribed.
            this.RaportProgressEvent?.Invoke(this, e);
        }

        private void DocumentRenderer_PrepareDocumentProgress(object sender, MigraDocCore.Rendering.DocumentRenderer.PrepareDocumentProgressEventArgs e)
        {
            // true marks render-phase progress, with MigraDoc's own Maximum and Value; section
            // progress uses false.
            RaportProviderProgresEventArgs eventArgs = new RaportProviderProgresEventArgs(e.Maximum, e.Value, true, raportrenderpath);
            this.OnRaportProgress(eventArgs);
        }

        private void SectionGenerator_SectionProgress(object sender, SectionProgressEventArgs e)
        {
            // One increment per section event. Example: with a total of 7, the third event reports
            // 3 of 7. The counter exists only while AssembleDocument runs its tasks.
            this.progressCounter.Increment();
            this.OnRaportProgress(new RaportProviderProgresEventArgs(this.progressCounter.MaximumItems, this.progressCounter.FinishedItems, false, e.RaportPath));
        }
        /// <summary>
        /// Field-by-field equality, leaving the quality model and generator out. The lists and the
        /// private ProgressCounter compare by reference, because neither overrides Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is RaportProvider provider &&
                   EqualityComparer<List<string>>.Default.Equals(generatedMapList, provider.generatedMapList) &&
                   EqualityComparer<List<RaportSectionDefinition>>.Default.Equals(requestedRaportItems, provider.requestedRaportItems) &&
                   EqualityComparer<SytaVio.Manager>.Default.Equals(gmlManager, provider.gmlManager) &&
                   EqualityComparer<Document>.Default.Equals(pdfDocument, provider.pdfDocument) &&
                   czyNadpisywacPlik == provider.czyNadpisywacPlik &&
                   EqualityComparer<ProgressCounter>.Default.Equals(progressCounter, provider.progressCounter);
        }

        int hashCode;

        /// <summary>
        /// Combines the same fields Equals compares. The result changes whenever a compared field
        /// is replaced, for example by InitializeDocument, an Ustaw* call or the counter's
        /// set-and-clear in AssembleDocument.
        /// </summary>
        public override int GetHashCode()
        {
            return ((((((unchecked(-1652870995 * -1521134295) + EqualityComparer<List<string>>.Default.GetHashCode(generatedMapList)) * -1521134295 + EqualityComparer<List<RaportSectionDefinition>>.Default.GetHashCode(requestedRaportItems)) * -1521134295 + EqualityComparer<SytaVio.Manager>.Default.GetHashCode(gmlManager)) * -1521134295 + EqualityComparer<Document>.Default.GetHashCode(pdfDocument)) * -1521134295 + czyNadpisywacPlik.GetHashCode()) * -1521134295 + EqualityComparer<ProgressCounter>.Default.GetHashCode(progressCounter));
        }
    }
}
