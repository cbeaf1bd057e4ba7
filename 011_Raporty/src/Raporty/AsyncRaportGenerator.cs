/*
 * Runs the PDF report builds of a validation run on thread-pool tasks and passes their progress
 * and completion on to subscribers. Most builders create a fresh RaportProvider over the shared
 * manager, quality model and section generator. They raise the synchronizer's expected item count,
 * connect the provider's progress and finish events to that synchronizer while it builds, save the
 * document and then raise RaportFinished with the path written. The synchronizer's progress event
 * is re-raised as RaportProgres. Each builder has a blocking IPoczekaj twin that pumps Windows
 * Forms messages until its work ends and then rethrows a failure.
 */
using System;
using System.Threading.Tasks;
using SytaVio.GML;
using SytaVio;
using MigraDocCore.Rendering;
using MigraDocCore.DocumentObjectModel;
using System.Collections.Generic;
using System.Linq;
using SytaVio.EGiB.DanePrzedmiotowe;
using System.IO;

namespace Raporty
{
    public class AsyncRaportGenerator
    {
        /// <summary>
        /// Source of the GML features, handed to every RaportProvider and to the SectionGenerator.
        /// GenerujZestawienieKlasouzytkowNaCzesci also queries it for parcels when it is given
        /// neither a collection nor a selector.
        /// </summary>
        SytaVio.Manager gmlManager;
        /// <summary>
        /// Quality model shared by all providers built here. GenerujZestawienieKlasouzytkowNaCzesci
        /// also reads its cached parcel comparison results directly.
        /// </summary>
        ModelJakosci.MJ MJ;
        /// <summary>
        /// One section generator, built in the constructor and shared by every provider, including
        /// providers running at the same time on different tasks.
        /// </summary>
        SectionGenerator sg;
        /// <summary>
        /// Public, settable quality-model name copied into section definitions. It is read inside
        /// the background work, so the value used is the one held when that work runs, not when the
        /// method was called.
        /// </summary>
        public string NazwaModeluJakosci;
        int rpMax;
        //tryb asynchroniczny
        RaportProgressSynchronizer rps;
        /// <summary>
        /// Builds its own quality model over gmlManager. The progress synchronizer is created here
        /// and its event is relayed, so every later build reports through this one synchronizer and
        /// the one RaportProgres event.
        /// </summary>
        public AsyncRaportGenerator(Manager gmlManager)
        {
            this.gmlManager = gmlManager;
            rpMax = Enum.GetValues(typeof(RaportPart)).Length;
            rps = new RaportProgressSynchronizer();
            rps.RaportProgressEvent += Rps_RaportProgressEvent;
            MJ = new ModelJakosci.MJ(gmlManager);
            sg = new SectionGenerator(gmlManager, MJ);
        }
        /// <summary>
        /// Same as the other constructor, but reuses a quality model supplied by the caller, so the
        /// caches on that object are shared with whoever else holds it.
        /// </summary>
        public AsyncRaportGenerator(Manager gmlManager, ModelJakosci.MJ MJ)
        {
            this.gmlManager = gmlManager;
            rpMax = Enum.GetValues(typeof(RaportPart)).Length;
            rps = new RaportProgressSynchronizer();
            rps.RaportProgressEvent += Rps_RaportProgressEvent;
            this.MJ = MJ;
            sg = new SectionGenerator(gmlManager, MJ);
        }
        /// <summary>
        /// Passes on every progress report of the synchronizer, which collects the progress of all
        /// builds, with this generator as sender.
        /// </summary>
        private void Rps_RaportProgressEvent(object sender, RaportProviderProgresEventArgs e)
        {
            RaportProgres?.Invoke(this, e);
        }
        /// <summary>
        /// Raised after a document is saved, from inside the background task, so handlers run on a
        /// thread-pool thread and must marshal to a UI themselves. It is not raised when the build
        /// throws, for a skipped XSD part, or for any GenerujRaportWgSchematu file.
        /// </summary>
        public event AsyncRaportFinishedEventHandler RaportFinished;
        public event AsyncRaportProgressEventHandler RaportProgres;
        /// <summary>
        /// Statistical report written to filePath exactly as given, because no .pdf is appended
        /// here. The provider is created and the item count raised on the caller's thread, and the
        /// rest runs on the pool. If filling or saving throws, the handlers stay attached,
        /// RaportFinished is not raised, and the exception comes out of the returned task. rpl is
        /// passed to the provider unchanged, null included.
        /// </summary>
        public async Task GenerujRaportStatystyczny(RaportModelJakosci mj, string filePath, string aplikacja = "DEFAULT", string wersja = "DEFAULT", List<RaportPart> rpl = null, Func<Manager, FeatureCollection> selektor = null, FeatureCollection kolekcja = null, bool czyEGIB=true, bool czyBDOT=false, bool czyGESUT=false, bool czyOsnowy=false)
        {
            string tmpPath = filePath;
            RaportProvider rp = new RaportProvider(gmlManager, MJ, sg);
            // Raised before the background work is queued, so the synchronizer already counts this
            // document when its first progress arrives.
            rps.IncrementItemCount(1);
            await Task.Run(() =>
            {
                // Attached before the provider is filled, so progress from both building and
                // saving reaches the shared synchronizer.
                rp.RaportProgressEvent += rps.OnRaportProgressEvent;
                rp.RaportFinishedEvent += rps.OnRaportFinished;
                rp.UstawRaporStatystyczny(mj, rpl, selektor: selektor, kolekcja: kolekcja, nazwamj: NazwaModeluJakosci, czyEGIB:czyEGIB, czyGESUT:czyGESUT,czyBDOT: czyBDOT,czyOsnowy:czyOsnowy, aplikacja: aplikacja, wersja: wersja);
                rp.SaveDocument(tmpPath);
                // Detached after saving so this provider, which is not reused, stops feeding the
                // shared synchronizer.
                rp.RaportProgressEvent -= rps.OnRaportProgressEvent;
                rp.RaportFinishedEvent -= rps.OnRaportFinished;
                OnRaportFinished(tmpPath);
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Blocks while pumping Windows Forms messages, so a UI thread stays responsive and can
        /// still run handlers posted to it. GetResult then rethrows the task's own exception rather
        /// than an AggregateException, and the finished task is disposed.
        /// </summary>
        public void GenerujRaportStatystycznyIPoczekaj(RaportModelJakosci mj, string filePath, string aplikacja = "DEFAULT", string wersja = "DEFAULT", List<RaportPart> rpl = null, Func<Manager, FeatureCollection> selektor = null, FeatureCollection kolekcja = null, bool czyEGIB = true, bool czyBDOT = false, bool czyGESUT = false, bool czyOsnowy = false)
        {
            var tmp = GenerujRaportStatystyczny(mj, filePath, aplikacja, wersja, rpl, selektor, kolekcja, czyEGIB, czyBDOT, czyGESUT, czyOsnowy);
            while (!tmp.IsCompleted)
            {
                System.Windows.Forms.Application.DoEvents();
            }
            tmp.GetAwaiter().GetResult();
            tmp.Dispose();
        }
        void OnRaportProgress(RaportProviderProgresEventArgs e)
        {
            RaportProgres?.Invoke(this, e);
        }
        //w momencie wywoalania tego zdarzenia wszyscy subskrybenci dostana informacje ze zadanie zakonczylo prace i mozna je gdzies wyswietlic
        void OnRaportFinished(string filePath)
        {
            RaportFinished?.Invoke(this, new RaportFinishedEventArgs(filePath));
        }
        /// <summary>
        /// Detailed statistical report. Unlike the other builders, RaportFinished is raised before
        /// the provider's handlers are detached, so subscribers run while the provider is still
        /// connected to the synchronizer.
        /// </summary>
        public async Task GenerujRaportStatystycznySzczegolowy(RaportModelJakosci mj, string filePath, string aplikacja = "DEFAULT", string wersja = "DEFAULT", Func<Manager, FeatureCollection> selektor = null, FeatureCollection kolekcja = null, bool czyEGIB=true, bool czyBDOT = false, bool czyGESUT = false, bool czyOsnowy = false)
        {
            string tmpPath = filePath;
            RaportProvider rp = new RaportProvider(gmlManager, MJ, sg);
            rps.IncrementItemCount(1);
            await Task.Run(() =>
            {
                rp.RaportProgressEvent += rps.OnRaportProgressEvent;
                rp.RaportFinishedEvent += rps.OnRaportFinished;
                rp.UstawRaportStatystycznyPelny(mj, selektor: selektor, kolekcja: kolekcja, nazwamj: NazwaModeluJakosci, czyEGIB: czyEGIB, czyGESUT: czyGESUT, czyBDOT: czyBDOT, czyOsnowy: czyOsnowy, aplikacja:aplikacja, wersja:wersja );
                rp.SaveDocument(tmpPath);
                OnRaportFinished(tmpPath);
                rp.RaportProgressEvent -= rps.OnRaportProgressEvent;
                rp.RaportFinishedEvent -= rps.OnRaportFinished;
            }).ConfigureAwait(false);
        }
        /// <summary>
        /// Waits through Wait, which pumps messages and rethrows a failure, then disposes the
        /// finished task.
        /// </summary>
        public void GenerujRaportSTatystycznySzczegolowyIPoczekaj(RaportModelJakosci mj, string filePath, string aplikacja = "DEFAULT", string wersja = "DEFAULT", Func<Manager, FeatureCollection> selektor = null, FeatureCollection kolekcja = null, bool czyEGIB = true, bool czyBDOT = false, bool czyGESUT = false, bool czyOsnowy = false)
        {
            var tmp = GenerujRaportStatystycznySzczegolowy(mj, filePath, aplikacja, wersja, selektor, kolekcja, czyEGIB, czyBDOT, czyGESUT, czyOsnowy);
            Wait(tmp);
            tmp.Dispose();
        }
        /// <summary>
        /// Simple report, with the same sequence as GenerujRaportStatystyczny but filled by
        /// UstawRaportProsty. The path is used as given.
        /// </summary>
        public async Task GenerujRaportProsty(RaportModelJakosci mj, string filePath, string aplikacja = "DEFAULT", string wersja = "DEFAULT", Func<Manager, FeatureCollection> selektor = null, FeatureCollection kolekcja = null, bool czyEGIB=true, bool czyBDOT=false, bool czyGESUT=false,bool czyOsnowy=false)
        {
            string tmpPath = filePath;
            RaportProvider rp = new RaportProvider(gmlManager, MJ, sg);
            rps.IncrementItemCount(1);
            await Task.Run(() =>
            {
                rp.RaportProgressEvent += rps.OnRaportProgressEvent;
                rp.RaportFinishedEvent += rps.OnRaportFinished;
                rp.UstawRaportProsty(mj, selektor: selektor, kolekcja: kolekcja, nazwamj: NazwaModeluJakosci, czyEGIB: czyEGIB, czyGESUT: czyGESUT, czyBDOT: czyBDOT, czyOsnowy: czyOsnowy, aplikacja: aplikacja, wersja: wersja);
                rp.SaveDocument(tmpPath);
                rp.RaportProgressEvent -= rps.OnRaportProgressEvent;
                rp.RaportFinishedEvent -= rps.OnRaportFinished;
                OnRaportFinished(tmpPath);
            }).ConfigureAwait(false);
        }
        public void GenerujRaportProstyIPoczekaj(RaportModelJakosci mj, string filePath, string aplikacja = "DEFAULT", string wersja = "DEFAULT", Func<Manager, FeatureCollection> selektor = null, FeatureCollection kolekcja = null, bool czyEGIB = true, bool czyBDOT = false, bool czyGESUT = false, bool czyOsnowy = false)
        {
            var tmp = GenerujRaportProsty(mj, filePath, aplikacja, wersja, selektor, kolekcja, czyEGIB, czyBDOT, czyGESUT, czyOsnowy);
            Wait(tmp);
            tmp.Dispose();
        }
        private void Rp_RaportProgressEvent(object sender, RaportProviderProgresEventArgs e)
        {
            OnRaportProgress(e);
        }
        /// <summary>
        /// Object report. The item count is raised before the path check, and unlike the
        /// statistical builders the provider is created on the pool thread, not the caller's.
        /// </summary>
        public async Task GenerujRaportObiektowy(RaportModelJakosci mj, string filePath, string aplikacja = "DEFAULT", string wersja = "DEFAULT", Func<Manager, FeatureCollection> selektor = null, FeatureCollection kolekcja = null, bool czyEGIB=true, bool czyBDOT=false, bool czyGESUT=false, bool czyOsnowy=false)
        {
            rps.IncrementItemCount(1);
            // The check looks for .pdf anywhere in the path, so "raport" becomes "raport.pdf"
            // while "dane.pdf.old" stays as it is.
            if (!filePath.Contains(".pdf"))
                filePath += ".pdf";

            string tmpPath = filePath;
            await Task.Run(() =>
            {

                RaportProvider rp = new RaportProvider(gmlManager, MJ, sg);
                rp.RaportProgressEvent += rps.OnRaportProgressEvent;
                rp.RaportFinishedEvent += rps.OnRaportFinished;
                rp.UstawRaportObiektowy(mj, selektor: selektor, kolekcja: kolekcja, nazwamj: NazwaModeluJakosci, czyEGIB: czyEGIB, czyGESUT: czyGESUT, czyBDOT: czyBDOT, czyOsnowy: czyOsnowy, aplikacja: aplikacja, wersja: wersja);
                rp.SaveDocument(tmpPath);
                rp.RaportProgressEvent -= rps.OnRaportProgressEvent;
                rp.RaportFinishedEvent -= rps.OnRaportFinished;
                OnRaportFinished(tmpPath);
            }).ConfigureAwait(false);
        }
        /// <summary>
        /// Blocking twin of GenerujRaportObiektowy; a failure is rethrown after the message-pumping
        /// wait.
        /// </summary>
        public void GenerujRaportObiektowyIPoczekaj(RaportModelJakosci mj, string filePath, string aplikacja = "DEFAULT", string wersja = "DEFAULT", Func<Manager, FeatureCollection> selektor = null, FeatureCollection kolekcja = null, bool czyEGIB = true, bool czyBDOT = false, bool czyGESUT = false, bool czyOsnowy = false)
        {
            var tmp = GenerujRaportObiektowy(mj, filePath, aplikacja, wersja, selektor, kolekcja, czyEGIB, czyBDOT, czyGESUT, czyOsnowy);
            Wait(tmp);
            tmp.Dispose();
        }
        /// <summary>
        /// ten raport generuje odzielny plik dla poszczególnych części raportu szczegółowego plus opcjonalnie plik zawierajacy statystykę
        /// </summary>
        /// <param name="mj"></param>
        /// <param name="filepath"></param>
        /// <param name="czyDodacStatystyke"></param>
        /// <param name="limitMap"></param>
        /// <param name="limitObiektow"></param>
        public Task[] GenerujRaportNaCzesci(RaportModelJakosci mj, string filepath, bool czyDodacStatystyke = true, int limitMap = -1, int limitObiektow = -1, string aplikacja = "DEFAULT", string wersja = "DEFAULT", Func<Manager, FeatureCollection> selektor = null, FeatureCollection kolekcja = null, bool czyEGIB=true, bool czyBDOT=false, bool czyGESUT=false, bool czyOsnowy=false, bool asynchroniczny = true)
        {
            if (!filepath.Contains(".pdf"))
                filepath += ".pdf";

          
            Task[] tasks;
            // Slot count: 3 for the basic parts, plus a fixed size for each enabled group (29
            // EGiB, 16 GESUT, 28 BDOT, 17 control points), plus one for statistics. With the
            // defaults this is 3 + 29 + 1 = 33 slots. Slots beyond the parts actually listed stay
            // null.
            int taskCounter = 3;
            if (czyEGIB)
                taskCounter += 29;
            if (czyGESUT)
                taskCounter += 16;

            if (czyBDOT)
                taskCounter += 28;

            if (czyOsnowy)
                taskCounter += 17;

            if (czyDodacStatystyke)
                taskCounter++;
            tasks = new Task[taskCounter];
            int ti = 0;
            rps.IncrementItemCount(taskCounter);
            if (czyDodacStatystyke)
                rps.IncrementItemCount(1);
            // The part list decides which files are written: the basic parts always, then the
            // parts of each enabled group in the order EGiB, GESUT, BDOT, control points. Each
            // part fills the next slot ti with its own task.
            var rpList = EnumMethods.GetBasicRaportParts();
            if(czyEGIB)
                rpList.AddRange(EnumMethods.GetEGiBParts());
            if (czyGESUT)
                rpList.AddRange(EnumMethods.GetAllGESUTParts());
            if (czyBDOT)
                rpList.AddRange(EnumMethods.GetAllBDOTParts());
            if (czyOsnowy)
                rpList.AddRange(EnumMethods.GetOsParts());
            foreach (var item in rpList)
            {
                // Replace acts on every ".pdf" in the path: "C:\r.pdf" with part EGB_Budynek gives
                // "C:\r EGB_Budynek.pdf".
                string localscopePath = filepath.Replace(".pdf", " " + item.ToString() + ".pdf");
                // Copy for this iteration, captured by the task lambda, so each task renders its
                // own part.
                RaportPart localscopeItem = item;
                
                // Buildings and boundary points are rendered as an object report limited to
                // limitMap maps. Every other part is a simple report limited to limitObiektow
                // example objects. The default -1 is passed through unchanged.
                if (item == RaportPart.EGB_Budynek || item == RaportPart.EGB_PunktGraniczny)   
                    tasks[ti] = Task.Run(() =>
                    {
                    RaportProvider rp2 = new RaportProvider(gmlManager, MJ, sg);
                    rp2.RaportProgressEvent += rps.OnRaportProgressEvent;
                    rp2.RaportFinishedEvent += rps.OnRaportFinished;
                    // Each part gets a fresh provider holding a single section definition, so
                    // tasks running at once share only the manager, MJ and section generator. The
                    // fixed application and version strings given here are then replaced by
                    // aplikacja and wersja.
                    RaportSectionDefinition raportSectionDefinition = new RaportSectionDefinition(RaportSectionType.RaportObiektowy, mj, "GML Walidator", "2.3.11");
                    raportSectionDefinition.MaximumMaps = limitMap;
                    raportSectionDefinition.AddRaportPart(localscopeItem);
                    raportSectionDefinition.Aplikacja = aplikacja;
                    raportSectionDefinition.Wersja = wersja;
                    raportSectionDefinition.SelektorKolekcjiRaportowanej = selektor;
                    raportSectionDefinition.KolekcjaRaportowana = kolekcja;
                    raportSectionDefinition.NazwaModeluJakosci = NazwaModeluJakosci;
                    rp2.RequestedRaportItems = new List<RaportSectionDefinition>() { raportSectionDefinition };
                    rp2.SaveDocument(localscopePath);
                    rp2.RaportProgressEvent -= rps.OnRaportProgressEvent;
                    rp2.RaportFinishedEvent -= rps.OnRaportFinished;
                    OnRaportFinished(localscopePath);
                    });
                else
                    tasks[ti] = Task.Run(() =>
                    {
                        // The XSD part is rendered only when bit 0 of mj is set. Otherwise the
                        // task ends at once, with no file and no RaportFinished.
                        if (localscopeItem != RaportPart.XSD || (localscopeItem == RaportPart.XSD && Tools.IsbitSet<RaportModelJakosci>(mj, 0)))
                        {
                            RaportProvider rp2 = new RaportProvider(gmlManager, MJ, sg);
                            rp2.RaportProgressEvent += rps.OnRaportProgressEvent;
                            rp2.RaportFinishedEvent += rps.OnRaportFinished;
                            RaportSectionDefinition raportSectionDefinition = new RaportSectionDefinition(RaportSectionType.RaportProsty, mj, "GML Walidator", "2.3.11");
                            raportSectionDefinition.MaximumExamplesOfObjects = limitObiektow;
                            raportSectionDefinition.AddRaportPart(localscopeItem);
                            raportSectionDefinition.Aplikacja = aplikacja;
                            raportSectionDefinition.Wersja = wersja;
                            raportSectionDefinition.SelektorKolekcjiRaportowanej = selektor;
                            raportSectionDefinition.KolekcjaRaportowana = kolekcja;
                            raportSectionDefinition.NazwaModeluJakosci = NazwaModeluJakosci;
                            rp2.RequestedRaportItems = new List<RaportSectionDefinition>() { raportSectionDefinition };
                            rp2.SaveDocument(localscopePath);
                            rp2.RaportProgressEvent -= rps.OnRaportProgressEvent;
                            rp2.RaportFinishedEvent -= rps.OnRaportFinished;
                            OnRaportFinished(localscopePath);
                        }
                    });
                // In synchronous mode each part finishes before the next starts. The statistics
                // task below is still returned unstarted-for-waiting. A failed part does not stop
                // the next one; its task, returned below, still carries the failure.
                if (!asynchroniczny)
                    Wait(tasks[ti], false);
                ti++;
            }
            if(czyDodacStatystyke)
            {
                // Statistics go to one extra file, " statystyka.pdf" beside the part files. It
                // holds error statistics followed by object statistics, both over all parts, and
                // it always runs on its own task, even in synchronous mode.
                string localscopePath = filepath.Replace(".pdf", " statystyka.pdf");
                tasks[ti] = Task.Run(() =>
                {
                    RaportProvider rp2 = new RaportProvider(gmlManager, MJ, sg);
                    rp2.RaportProgressEvent += rps.OnRaportProgressEvent;
                    rp2.RaportFinishedEvent += rps.OnRaportFinished;
                    //statystyka błedów
                    RaportSectionDefinition raportSectionDefinition = new RaportSectionDefinition(RaportSectionType.StatystykaBledow, mj, "GML Walidator", "2.3.11");
                    raportSectionDefinition.AddAllRaportParts();
                    raportSectionDefinition.Aplikacja = aplikacja;
                    raportSectionDefinition.Wersja = wersja;
                    raportSectionDefinition.SelektorKolekcjiRaportowanej = selektor;
                    raportSectionDefinition.KolekcjaRaportowana = kolekcja;
                    raportSectionDefinition.NazwaModeluJakosci = NazwaModeluJakosci;
                    //statystyka obiketowa
                    RaportSectionDefinition raportSectionDefinitionSO = new RaportSectionDefinition(RaportSectionType.StatystykaObiektowa, mj, "GML Walidator", "2.3.11");
                    raportSectionDefinitionSO.AddAllRaportParts();
                    raportSectionDefinitionSO.Aplikacja = aplikacja;
                    raportSectionDefinitionSO.Wersja = wersja;
                    raportSectionDefinitionSO.KolekcjaRaportowana = kolekcja;
                    raportSectionDefinitionSO.SelektorKolekcjiRaportowanej = selektor;
                    rp2.RequestedRaportItems = new List<RaportSectionDefinition>() { raportSectionDefinition,raportSectionDefinitionSO };
                    rp2.SaveDocument(localscopePath);
                    rp2.RaportProgressEvent -= rps.OnRaportProgressEvent;
                    rp2.RaportFinishedEvent -= rps.OnRaportFinished;
                    OnRaportFinished(localscopePath);
                });
            }
            // The returned tasks may already be finished, in synchronous mode, or still running.
            // Callers must wait on them and skip null slots.
            return tasks;
        }
        /// <summary>
        /// Always runs the parts concurrently, since asynchroniczny keeps its default. It then
        /// waits for all of them, rethrows the first failure only after every task has ended, and
        /// disposes each task.
        /// </summary>
        public void GenerujRaportNaCzesciIPoczekaj(RaportModelJakosci mj, string filepath, bool czyDodacStatystyke = true, int limitMap = -1, int limitObiektow = -1, string aplikacja = "DEFAULT", string wersja = "DEFAULT", Func<Manager, FeatureCollection> selektor = null, FeatureCollection kolekcja = null, bool czyEGIB = true, bool czyBDOT = false, bool czyGESUT = false, bool czyOsnowy = false)
        {
            var tasks = GenerujRaportNaCzesci(mj, filepath, czyDodacStatystyke, limitMap, limitObiektow, aplikacja, wersja, selektor, kolekcja, czyEGIB, czyBDOT, czyGESUT, czyOsnowy);
            WaitAll(tasks);
            foreach (var tk in tasks)
            {
                tk.Dispose();
            }
        }
        /// <summary>
        /// generuje pdfa z zestawieniem klasouzytkow
        /// </summary>
        /// <param name="czyWyrozniacBledy">Wyrozniajac bledy oznacza, ze zmienia kolor wierza jesli ten nie zgadza sie z poprawna wartoscia</param>
        /// <returns></returns>
        public async Task GenerujZestawienieKlasouzytkow(string filepath, bool czyMapa=false , bool czyTylkoBledy = false, bool czyWyrozniacBledy = true, string aplikacja = "DEFAULT", string wersja = "DEFAULT", Func<Manager, FeatureCollection> selektor = null, FeatureCollection kolekcja = null)
        {
            if (!filepath.Contains(".pdf"))
                filepath += ".pdf";
            string localsopePath = filepath;
            rps.IncrementItemCount(1);
            await Task.Run(() =>
            {
                RaportProvider rp = new RaportProvider(gmlManager, MJ, sg);
                rp.RaportProgressEvent += rps.OnRaportProgressEvent;
                rp.RaportFinishedEvent += rps.OnRaportFinished;
                // Built with RaportModelJakosci.BRAK instead of a caller's quality model, and
                // NazwaModeluJakosci is not set on it.
                RaportSectionDefinition raportSectionDefinition = new RaportSectionDefinition(RaportSectionType.ZestawienieKlasouzytkow, RaportModelJakosci.BRAK, "GML Walidator", "2.3.11");
                // czyMapa true gives -1 and false gives 0; -1 is also the default map limit of the
                // part-wise report.
                raportSectionDefinition.MaximumMaps = czyMapa?-1:0;
                raportSectionDefinition.CzyRaportowacTylkoBledyKlasouzytkow = czyTylkoBledy;
                raportSectionDefinition.CzyWyrozniacBledyKlasouzytkow = czyWyrozniacBledy;
                raportSectionDefinition.Aplikacja = aplikacja;
                raportSectionDefinition.Wersja = wersja;
                raportSectionDefinition.SelektorKolekcjiRaportowanej = selektor;
                raportSectionDefinition.KolekcjaRaportowana = kolekcja;
                
                rp.RequestedRaportItems = new List<RaportSectionDefinition>() { raportSectionDefinition };
                rp.SaveDocument(localsopePath);
                rp.RaportProgressEvent -= rps.OnRaportProgressEvent;
                rp.RaportFinishedEvent -= rps.OnRaportFinished;
                OnRaportFinished(localsopePath);
            }).ConfigureAwait(false);
           
        }
        public void GenerujZestawienieKlasouzytkowIPoczekaj(string filepath, bool czyMapa = false, bool czyTylkoBledy = false, bool czyWyrozniacBledy = true, string aplikacja = "DEFAULT", string wersja = "DEFAULT", Func<Manager, FeatureCollection> selektor = null, FeatureCollection kolekcja = null)
        {
            var tmp=GenerujZestawienieKlasouzytkow(filepath, czyMapa, czyTylkoBledy, czyWyrozniacBledy, aplikacja, wersja, selektor, kolekcja);
            Wait(tmp);
            tmp.Dispose();
        }
        /// <summary>
        /// generuje zestawienieklasouzytkow w paczce po 50 dzialek - jakby pliki zbyt sie rozrastaly
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="czyMapa"></param>
        /// <returns></returns>
        public Task[] GenerujZestawienieKlasouzytkowNaCzesci(string filepath, bool czyMapa = false, bool czyTylkoBledy = true, bool czyWyrozniacBledy = true, Func<Manager, FeatureCollection> selektor = null, FeatureCollection kolekcja = null)
        {
            if (!filepath.Contains(".pdf"))
                filepath += ".pdf";
            List<Task> tasks = new List<Task>();

            FeatureCollection dzialkiDoZestawienia;
            // Parcels come from the first source available: a non-empty kolekcja, then the
            // selector's result, then every parcel in the manager. An empty kolekcja with no
            // selector falls through to all parcels.
            if (kolekcja != null && kolekcja.Count > 0)
                dzialkiDoZestawienia = kolekcja;
            else if (selektor != null)
                dzialkiDoZestawienia = selektor(gmlManager);
            else
                dzialkiDoZestawienia = gmlManager.GetFeatures<EGB_DzialkaEwidencyjna>(true);

            FeatureCollection zestawZWolnymi = new FeatureCollection();
            List<Blad> errors = new List<Blad>();
            // The comparison errors are recomputed only when either cache on MJ is missing, with
            // an empty zestawZWolnymi passed in. Otherwise a new list is built from the cached
            // errors.
            if (MJ.cacheDzialkiGrafikaPorownanie == null || MJ.cacheBledyMJzsin2_1 == null)
                errors = MJ.MJZSIN2_1(false, zestawZWolnymi, dzialkiDoZestawienia.GetFeatures<EGB_DzialkaEwidencyjna>());
            else
                errors = new List<Blad>(MJ.cacheBledyMJzsin2_1);

            //wyrozniam tylko dzialki, których dotyczy tego bledy
            int podzielPo = 50;
            int counter = 0;
            int counterPdf = 0;
            FeatureCollection dzialkiBledneHelper = new FeatureCollection();
            // Only errors 1010, 1011 and 1012 whose object is a parcel are kept, each parcel once
            // by Id. The batches therefore hold just those parcels, never the whole source set.
            foreach (var err in errors)
            {
                if (err.NrBledu == 1010 || err.NrBledu == 1011 || err.NrBledu == 1012)
                {
                    if(err.BlednyObiekt is EGB_DzialkaEwidencyjna d)
                    {
                        //jakby ktos nie pomyslal i zapisal dwie dzialki na podstawie jednej grafiki
                        if(!dzialkiBledneHelper.ContainsKey(d.Id))
                        {
                            dzialkiBledneHelper.Add(d);
                        }
                    }
                }
            }
            FeatureCollection zpo = new FeatureCollection();
            var dzialkiDoPorozrzadkowania=dzialkiBledneHelper.ToList<EGB_DzialkaEwidencyjna>();
            // Orders by numerator, then by denominator: 12/3, 7/2 and 12/1 become 7/2, 12/1, 12/3.
            dzialkiDoPorozrzadkowania.Sort((x, y) => x.NrDzialkiLicznik == y.NrDzialkiLicznik ? x.NrDzialkiMianownik - y.NrDzialkiMianownik : x.NrDzialkiLicznik - y.NrDzialkiLicznik);
            dzialkiBledneHelper = null;
            var rozbieznosci = errors.Where(x => x.NrBledu == 1010 || x.NrBledu == 1011 || x.NrBledu == 1012);
            // The text file lists every matching error as one line of Id, IdDzialki and Uwagi
            // separated by tabs, so a parcel with several errors appears several times. It is
            // written before any PDF, even when there are no such errors, in which case it is
            // empty.
            File.WriteAllLines(filepath.Replace(".pdf", " rozbieznosci.txt"), rozbieznosci.Select(x => ((EGB_DzialkaEwidencyjna)x.BlednyObiekt).Id + "\t" + ((EGB_DzialkaEwidencyjna)x.BlednyObiekt).IdDzialki + "\t" + x.Uwagi));

            foreach (var item in dzialkiDoPorozrzadkowania)
            {

                zpo.Add(item);
                counter++;
                // Each full batch of 50 is rendered and waited for here, one after another, and
                // returned already finished, so a failed batch does not stop the next one but still
                // reaches the caller. Only the last, partial batch is returned as a running task.
                // For example, 120 parcels give files " 1.pdf" and " 2.pdf" at once and " 3.pdf"
                // (20 parcels) as the running task.
                if (counter == podzielPo)
                {
                    // The batch is copied because zpo is cleared and refilled after this call. The
                    // final partial batch below passes zpo itself, since it is not reused.
                    var zpo2 = new FeatureCollection();
                    zpo2.AddRange(zpo);
                    counter = 0;
                    counterPdf++;
                    // Batch files are numbered from 1 with a space before the number, so "z.pdf"
                    // gives "z 1.pdf", "z 2.pdf" and so on. Only the batch collection is passed
                    // on, not the selector.
                    var task = GenerujZestawienieKlasouzytkow(filepath.Replace(".pdf", " "+counterPdf+".pdf"), czyMapa,czyTylkoBledy,czyWyrozniacBledy, kolekcja: zpo2);
                    Wait(task, false);
                    tasks.Add(task);
                    zpo.Clear();
                }
            }
            if (counter != 0)
            {
                counterPdf++;
                tasks.Add(GenerujZestawienieKlasouzytkow(filepath.Replace(".pdf", " " + counterPdf + ".pdf"), czyMapa,czyTylkoBledy,czyWyrozniacBledy,kolekcja:zpo));
            }
            // An empty array results when no parcel has those errors; only the text file is then
            // written.
            return tasks.ToArray();
        }
        /// <summary>
        /// Waits for every batch with WaitAll, rethrowing the first failure only after all have
        /// ended, then disposes them.
        /// </summary>
        public void GenerujZestawienieKlasouzytkowNaCzesciIPoczekaj(string filepath, bool czyMapa = false,bool czyTylkoBledy = true, bool czyWyrozniacBledy = true, Func<Manager, FeatureCollection> selektor = null, FeatureCollection kolekcja = null)
        {
            var tmp = GenerujZestawienieKlasouzytkowNaCzesci(filepath, czyMapa,czyTylkoBledy,czyWyrozniacBledy,selektor,kolekcja);
            WaitAll(tmp);
            foreach (var tm in tmp)
            {
                tm.Dispose();
            }
        }
        /// <summary>
        /// Model-definition document, written by SaveModelDefinition instead of SaveDocument.
        /// Unlike the report builders, it does not raise the synchronizer's item count.
        /// </summary>
        public async Task GenerujRaportDefinicjiModelu(string filepath, RaportModelDefinition rmd)
        {
            if (!filepath.Contains(".pdf"))
                filepath += ".pdf";
            string localscopePath = filepath;
            await Task.Run(() =>
            {
                RaportProvider rp2 = new RaportProvider(gmlManager, MJ, sg);
                rp2.RaportProgressEvent += rps.OnRaportProgressEvent;
                rp2.RaportFinishedEvent += rps.OnRaportFinished;
                rp2.SaveModelDefinition(localscopePath,rmd);
                rp2.RaportProgressEvent -= rps.OnRaportProgressEvent;
                rp2.RaportFinishedEvent -= rps.OnRaportFinished;
                OnRaportFinished(localscopePath);
            }).ConfigureAwait(false);
        }
        /// <summary>
        /// Waits and rethrows a failure; the task is not disposed here.
        /// </summary>
        public void GenerujRaportDefinicjiModeluIPoczekaj(string filepath, RaportModelDefinition rmd)
        {
            var tmp = GenerujRaportDefinicjiModelu(filepath, rmd);
            Wait(tmp);
        }
        //INNE
        public Task [] GenerujRaportWgSchematu(string path, RaportSchema schema)
        {
            // Schema items either share one document at path or get a file of their own. The
            // shared ones keep the schema's order.
            List<RaportSectionDefinition> renderTogetherList = new List<RaportSectionDefinition>();
            List<RaportSectionItem> toRenderDedicated = new List<RaportSectionItem>();
            foreach (var item in schema.GetItems())
            {
                if (item.CzyGenerowacOsobnyPlik)
                    toRenderDedicated.Add(item);
                else
                    renderTogetherList.Add(item.RSD);
            }
            List<Task> tasks = new List<Task>();

            // The shared document is rendered by one provider on a single task. These builds
            // neither raise the item count nor attach to the synchronizer, so they report no
            // progress and raise no RaportFinished.
            if (renderTogetherList != null && renderTogetherList.Count > 0)
            {
                string temppath = path;
                Task task = Task.Run(() =>
                {
                    RaportProvider rp = new RaportProvider(gmlManager, MJ, sg);
                    rp.RequestedRaportItems = renderTogetherList;
                    rp.SaveDocument(temppath);
                });
                task.ConfigureAwait(false);
                tasks.Add(task);
            }

            foreach (var item in toRenderDedicated)
            {
                string temppath = (string)path.Clone();
                RaportSectionItem tmpItem = item;

                Task task = Task.Run(() =>
                {
                    RaportProvider rp = new RaportProvider(gmlManager, MJ, sg);
                    rp.RequestedRaportItems = new List<RaportSectionDefinition>() { tmpItem.RSD };
                    // The section name goes directly before .pdf, without a space: "r.pdf" with
                    // section "Mapy" gives "rMapy.pdf".
                    rp.SaveDocument(temppath.Replace(".pdf", tmpItem.SectionName + ".pdf"));
                });
                task.ConfigureAwait(false);
                tasks.Add(task);
            }
            return tasks.ToArray();
        }

        /// <summary>
        /// Waits for every schema task and rethrows the first failure after all have ended.
        /// </summary>
        public void GenerujRaportWgSchematuIPoczekaj(string path, RaportSchema schema)
        {
            WaitAll(GenerujRaportWgSchematu(path, schema));
        }
        /// <summary>
        /// A null task counts as already finished. The failure of a failed task is rethrown unless
        /// czyZglosicBlad is false.
        /// </summary>
        private void Wait(Task task, bool czyZglosicBlad = true)
        {
            if (task != null)
            {
                // Spins on DoEvents without sleeping, keeping the Windows Forms message loop
                // running on the calling thread while the task works on the pool.
                while (!task.IsCompleted)
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                if (czyZglosicBlad)
                    task.GetAwaiter().GetResult();
            }
        }
        /// <summary>
        /// List overload, converted to an array for the same two-pass wait.
        /// </summary>
        private void WaitAll(List<Task> taskList)
        {
            WaitAll(taskList.ToArray());
        }
        /// <summary>
        /// Waits for each task in turn, and only then rethrows the first failure. Null entries,
        /// such as unused slots from GenerujRaportNaCzesci, are skipped.
        /// </summary>
        private void WaitAll(Task[] taskArray)
        {
            foreach (var item in taskArray)
            {
                if (item != null)
                    Wait(item, false);
            }
            // Second pass: every task has ended by now, so this only rethrows, and the earliest
            // failed task in array order is the one reported.
            foreach (var item in taskArray)
            {
                if (item != null)
                    Wait(item);
            }
        }
    }
}
