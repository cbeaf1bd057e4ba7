/*
 * Builds PDF reports (error, statistics and register-unit reports) from the data held by a
 * Manager, either returning them as MemoryStreams or writing them to files. Generate*Object
 * methods create a report object and route its progress events through this factory's own events.
 * Create* methods call them, time the rendering and return the stream. Error reports first publish
 * a forecast from one of three TimeEstimators through NewTime, stop early if Break was called, and
 * feed the measured time back into that estimator. Raport* methods find a writable file name, call
 * a Create* method and copy the stream into the file. The manager, Filter, the cancel flag and
 * lastRenderTime are instance state that every run reads or writes.
 */
using SytaVio;
using SytaVio.EGiB;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.GML;
using Raporty;
using System;
using System.Diagnostics;
using System.IO;

namespace PeldaNex
{
    /// <summary>
    /// Every report built here uses the current GmlManager and, for the non-ZSIN error and
    /// statistics reports, the current Filter, so changing either between calls changes what later
    /// reports cover.
    /// </summary>
    public class RaportFactory
    {
        /// <summary>
        /// Each Generate and Create method checks this for null first, raises ResourceWarning and
        /// returns null instead of throwing.
        /// </summary>
        protected Manager gmlManager;
        public Manager GmlManager { get => gmlManager; set => gmlManager = value; }

        /// <summary>
        /// Raised synchronously with the forecast before an error report renders, so a handler that
        /// calls Break cancels that same run.
        /// </summary>
        public event TimeEstimatorEventHandler NewTime;
        public event RaportProgressEventHandler RaportProgress;
        public event RenderProgressEventHandler RenderProgress;
        /// <summary>
        /// Forwarded unchanged from whichever report object Podlacz wired up.
        /// </summary>
        public event RaportProgressEventHandler RaportPartialProgress;
        /// <summary>
        /// Raised through OnNullManager each time a method finds no manager; that method then
        /// returns null.
        /// </summary>
        public event ResourceErrorEventHandler ResourceWarning;

        protected virtual void OnNewTime(TimeEstArgs e)
        {
            NewTime?.Invoke(this, e);
        }
        protected virtual void OnRaportPartialProgress(RaportProgressArgs e)
        {
            RaportPartialProgress?.Invoke(this, e);
        }
        protected virtual void OnRaportProgress(RaportProgressArgs e)
        {
            RaportProgress?.Invoke(this, e);
        }
        protected virtual void OnRenderProgress(MigraDocCore.Rendering.DocumentRenderer.PrepareDocumentProgressEventArgs e)
        {
            RenderProgress?.Invoke(this, e);
        }
        protected virtual void OnNullManager(ResourceEventArgs e)
        {
            ResourceWarning?.Invoke(this,e);
        }

        /// <summary>
        /// A null filter is replaced by RaportFilter(true, false), the same default the
        /// parameterless constructor uses, so Filter is never null after construction.
        /// </summary>
        public RaportFactory(Manager gmlManager,RaportFilter filter = null)
        {
            this.gmlManager = gmlManager;
            // Each estimator gets its own history path built from the user's Personal folder path
            // plus a suffix, so detailed, simplified and per-object timings are kept apart.
            var _documentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            estDet = new TimeEstimator(_documentsFolder + " full.hist");
            estSimp = new TimeEstimator(_documentsFolder+" smp.hist");
            estObj = new TimeEstimator(_documentsFolder+" obj.hist");
            if (filter == null)
            {
                filter = new RaportFilter(true,false);
            }
            this.filter = filter;
        }
        /// <summary>
        /// Leaves the manager null, so every Generate and Create call only raises ResourceWarning
        /// and returns null until GmlManager is set.
        /// </summary>
        public RaportFactory()
        {
            gmlManager = null;
            var _documentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            estDet = new TimeEstimator(_documentsFolder + " full.hist");
            estSimp = new TimeEstimator(_documentsFolder + " smp.hist");
            estObj = new TimeEstimator(_documentsFolder + " obj.hist");
            filter = new RaportFilter(true, false);
        }

        /// <summary>
        /// estDet serves the detailed error reports, estSimp the simplified ones, and estObj the
        /// per-object reports, both whole and partial; ZSIN and non-ZSIN variants share the same
        /// estimator.
        /// </summary>
        protected TimeEstimator estObj;
        protected TimeEstimator estSimp;
        private TimeEstimator estDet;
        /// <summary>
        /// Milliseconds spent in the last run that reached rendering; cancelled or manager-less
        /// runs leave it unchanged, and it is 0 before any run.
        /// </summary>
        protected long lastRenderTime;
        /// <summary>
        /// Only sets the flag. It takes effect when an error-report method next checks it, right
        /// after NewTime. A Break that comes after that check does not stop the current run; it
        /// cancels the next error report instead.
        /// </summary>
        public void Break()
        {
            brk = true;
        }
        public long LastRenderTime
        {
            get
            {
                return lastRenderTime;
            }
        }
        /// <summary>
        /// Reset to false by the same check that consumes it, so one Break cancels at most one run.
        /// </summary>
        protected bool brk = false;

        /// <summary>
        /// Read by GenerateErrorRaportObject and GenerateStatisticReportObject; the ZSIN variants
        /// ignore it and build their own RaportFilter(true, true).
        /// </summary>
        protected RaportFilter filter;
        public RaportFilter Filter { get => filter; set => filter = value; }

        /// <summary>
        /// Default output folder for the single-argument overloads and the error reports, and the
        /// folder whose files are launched once written.
        /// </summary>
        private string documentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        /// <summary>
        /// Returns a fresh, event-wired ErrorsReport on every call; report objects are never cached
        /// or reused.
        /// </summary>
        public ErrorsReport GenerateErrorRaportObject()
        {
            if(gmlManager == null)
            {
                OnNullManager(new ResourceEventArgs());
                return null;
            }
            return Podlacz(new ErrorsReport(gmlManager,Filter));
        }
        
        public ZsinErrorsReport GenerateZsinErrorRaportObject()
        {
            if (gmlManager == null)
            {
                OnNullManager(new ResourceEventArgs());
                return null;
            }
            // Uses a fixed RaportFilter(true, true) rather than Filter.
            return Podlacz(new ZsinErrorsReport(gmlManager,new RaportFilter(true,true)));
        }
        public StatsReport GenerateStatisticReportObject()
        {
            if (gmlManager == null)
            {
                OnNullManager(new ResourceEventArgs());
                return null;
            }
            return Podlacz(new StatsReport(gmlManager,Filter));
        }
        public ZsinStatsReport GenerateZsinStatisticReportObject()
        {
            if (gmlManager == null)
            {
                OnNullManager(new ResourceEventArgs());
                return null;
            }
            return Podlacz(new ZsinStatsReport(gmlManager, new RaportFilter(true,true)));
        }
        public JRGReport GenerateJRGReportObject()
        {
            if (gmlManager == null)
            {
                OnNullManager(new ResourceEventArgs());
                return null;
            }
            // No filter is passed; the JRG report takes only the manager.
            return Podlacz(new JRGReport(gmlManager));
        }
        public MemoryStream CreateJRGRaport(EGB_JednostkaRejestrowaGruntow JRG)
        {
            if (gmlManager == null)
            {
                OnNullManager(new ResourceEventArgs());
                return null;
            }
            // The stopwatch starts before the report object is built, so lastRenderTime here
            // includes construction. ElapsedMilliseconds is read while the stopwatch still runs,
            // which is valid.
            Stopwatch timeMeasure = Stopwatch.StartNew();
            var RaportObj = GenerateJRGReportObject();
            var retVal = RaportObj.CreateJRGReport(JRG);
            
            lastRenderTime = timeMeasure.ElapsedMilliseconds;
            return retVal;
        }
        public MemoryStream CreateFullJRGRaport()
        {
            if (gmlManager == null)
            {
                OnNullManager(new ResourceEventArgs());
                return null;
            }
            // Collects every EGB_JednostkaRejestrowaGruntow feature from the manager and renders
            // them all through CreateMultiJRGRaport.
            return CreateMultiJRGRaport(gmlManager.GetFeatures<EGB_JednostkaRejestrowaGruntow>(true));
            
        }
        public MemoryStream CreateMultiJRGRaport(FeatureCollection JRG)
        {
            if (gmlManager == null)
            {
                OnNullManager(new ResourceEventArgs());
                return null;
            }
            Stopwatch timeMeasure = Stopwatch.StartNew();
            var RaportObj = GenerateJRGReportObject();
            var retVal = RaportObj.CreateMultiJRGRaport(JRG);
            timeMeasure.Stop();
            lastRenderTime = timeMeasure.ElapsedMilliseconds;
            return retVal;
        }
        public MemoryStream CreateStatisticRaport(bool detailed = true)
        {
            if (gmlManager == null)
            {
                OnNullManager(new ResourceEventArgs());
                return null;
            }
            // The report object is built before the stopwatch starts, so construction time is left
            // out of lastRenderTime here, unlike the JRG methods.
            var RaportObj = GenerateStatisticReportObject();
            Stopwatch timeMeasure = Stopwatch.StartNew();
            var retVal = RaportObj.CreateStatsReport(detailed);
            timeMeasure.Stop();
            lastRenderTime = timeMeasure.ElapsedMilliseconds;

            return retVal;
        }
        public MemoryStream CreateZsinStatisticRaport(bool detailed = true)
        {
            if (gmlManager == null)
            {
                OnNullManager(new ResourceEventArgs());
                return null;
            }
            var RaportObj = GenerateZsinStatisticReportObject();
            Stopwatch timeMeasure = Stopwatch.StartNew();
            var retVal = RaportObj.CreateStatsReport(detailed);
            timeMeasure.Stop();
            lastRenderTime = timeMeasure.ElapsedMilliseconds;

            return retVal;
        }
        /// <summary>
        /// Counts map and mapless objects once and uses them both for the forecast and for the
        /// recorded history. For example, 1200 map and 300 mapless objects give EstimateTime(300,
        /// 1200) before rendering and AddHistoricalData(elapsed, 1200, 300) afterwards.
        /// </summary>
        public MemoryStream CreateDetailedErrorRaport()
        {
            if (gmlManager == null)
            {
                OnNullManager(new ResourceEventArgs());
                return null;
            }
            ErrorsReport errRep = GenerateErrorRaportObject();
            int mod = errRep.GetMapObjectCount();
            int bmod = errRep.GetMaplessObjectCount();

            OnNewTime(new TimeEstArgs(estDet.EstimateTime(bmod,mod)));
            // Checked only after every NewTime handler has returned, so a handler can cancel
            // before any rendering cost is paid. The cancelled run returns null and records no
            // history.
            if (brk is true)
            {
                brk = false;
                return null;
            }
            Stopwatch timeMeasure = Stopwatch.StartNew();
            var retVal = errRep.CreateDetailedErrorsReport(false);
            timeMeasure.Stop();
            estDet.AddHistoricalData(timeMeasure.ElapsedMilliseconds, mod, bmod);
             lastRenderTime = timeMeasure.ElapsedMilliseconds;
            
            return retVal;
        }
        public MemoryStream CreateDetailedZsinErrorRaport()
        {
            if (gmlManager == null)
            {
                OnNullManager(new ResourceEventArgs());
                return null;
            }
            ZsinErrorsReport errRep = GenerateZsinErrorRaportObject();
            int mod = errRep.GetMapObjectCount();
            int bmod = errRep.GetMaplessObjectCount();

            // Shares estDet with the non-ZSIN detailed report, so both kinds of run feed one
            // timing history.
            OnNewTime(new TimeEstArgs(estDet.EstimateTime(bmod, mod)));
            if (brk is true)
            {
                brk = false;
                return null;
            }
            Stopwatch timeMeasure = Stopwatch.StartNew();
            var retVal = errRep.CreateDetailedErrorsReport();
            timeMeasure.Stop();
            estDet.AddHistoricalData(timeMeasure.ElapsedMilliseconds, mod, bmod);
            lastRenderTime = timeMeasure.ElapsedMilliseconds;
            return retVal;
        }
        public MemoryStream CreateSimplifiedErrorRaport()
        {
            if (gmlManager == null)
            {
                OnNullManager(new ResourceEventArgs());
                return null;
            }
            ErrorsReport errRep = GenerateErrorRaportObject();
            int mod = errRep.GetMapObjectCount();
            int bmod = errRep.GetMaplessObjectCount();

            OnNewTime(new TimeEstArgs(estSimp.EstimateTime(bmod,mod)));
            if (brk is true)
            {
                brk = false;
                return null;
            }
            Stopwatch timeMeasure = Stopwatch.StartNew();
            var retVal = errRep.CreateSimplifiedErrorsReport();
            timeMeasure.Stop();
            estSimp.AddHistoricalData(timeMeasure.ElapsedMilliseconds, mod, bmod);
             lastRenderTime = timeMeasure.ElapsedMilliseconds;
            estSimp.SaveData();
            return retVal;
        }

        public MemoryStream CreateSimplifiedZsinErrorRaport()
        {
            if (gmlManager == null)
            {
                OnNullManager(new ResourceEventArgs());
                return null;
            }
            ZsinErrorsReport errRep = GenerateZsinErrorRaportObject();
            int mod = errRep.GetMapObjectCount();
            int bmod = errRep.GetMaplessObjectCount();

            // Uses estSimp, the same estimator as CreateSimplifiedErrorRaport.
            OnNewTime(new TimeEstArgs(estSimp.EstimateTime(bmod, mod)));
            if (brk is true)
            {
                brk = false;
                return null;
            }
            Stopwatch timeMeasure = Stopwatch.StartNew();
            var retVal = errRep.CreateSimplifiedErrorsReport();
            timeMeasure.Stop();
            estSimp.AddHistoricalData(timeMeasure.ElapsedMilliseconds, mod, bmod);
            lastRenderTime = timeMeasure.ElapsedMilliseconds;
            estSimp.SaveData();
            return retVal;
        }
        public MemoryStream CreateErrorRaportByObject()
        {
            if (gmlManager == null)
            {
                OnNullManager(new ResourceEventArgs());
                return null;
            }
            ErrorsReport errRep = GenerateErrorRaportObject();
            int mod = errRep.GetMapObjectCount();
            int bmod = errRep.GetMaplessObjectCount();

            OnNewTime(new TimeEstArgs(estObj.EstimateTime(bmod, mod)));
            if (brk is true)
            {
                brk = false;
                return null;
            }
            Stopwatch timeMeasure = Stopwatch.StartNew();
            var retVal = errRep.CreateErrorsReportByObjects();
            timeMeasure.Stop();
            estObj.AddHistoricalData(timeMeasure.ElapsedMilliseconds, mod, bmod);
             lastRenderTime = timeMeasure.ElapsedMilliseconds;
            estObj.SaveData();
            return retVal;
        }
        public MemoryStream CreateZsinErrorRaportByObject()
        {
            if (gmlManager == null)
            {
                OnNullManager(new ResourceEventArgs());
                return null;
            }

            ZsinErrorsReport errRep = GenerateZsinErrorRaportObject();
            int mod = errRep.GetMapObjectCount();
            int bmod = errRep.GetMaplessObjectCount();

            OnNewTime(new TimeEstArgs(estObj.EstimateTime(bmod, mod)));
            if (brk is true)
            {
                brk = false;
                return null;
            }
            Stopwatch timeMeasure = Stopwatch.StartNew();
            var retVal = errRep.CreateErrorsReportByObjects();
            timeMeasure.Stop();
            estObj.AddHistoricalData(timeMeasure.ElapsedMilliseconds, mod, bmod);
            lastRenderTime = timeMeasure.ElapsedMilliseconds;
            estObj.SaveData();
            return retVal;
        }

        /// <summary>
        /// The forecast and history use the object counts of the whole report even though only one
        /// part is rendered, and they go into the same estObj history as full per-object reports.
        /// </summary>
        public MemoryStream CreateZsinErrorRaportByObjectPartial(RaportPart part)
        {
            if (gmlManager == null)
            {
                OnNullManager(new ResourceEventArgs());
                return null;
            }
            ZsinErrorsReport errRep = GenerateZsinErrorRaportObject();
            int mod = errRep.GetMapObjectCount();
            int bmod = errRep.GetMaplessObjectCount();
            OnNewTime(new TimeEstArgs(estObj.EstimateTime(bmod, mod)));
            if (brk is true)
            {
                brk = false;
                return null;
            }
            Stopwatch timeMeasure = Stopwatch.StartNew();
            var retVal = errRep.CreateErrorsReportByObjectsSplitToParts(part);
            timeMeasure.Stop();
            estObj.AddHistoricalData(timeMeasure.ElapsedMilliseconds, mod, bmod);
            lastRenderTime = timeMeasure.ElapsedMilliseconds;
            estObj.SaveData();
            return retVal;
        }

        /// <summary>
        /// czyZsin is passed on to the report unchanged, while the report itself is still an
        /// ErrorsReport built with Filter.
        /// </summary>
        public MemoryStream CreateErrorRaportByObjectPartial(RaportPart part,bool czyZsin = false)
        {
            if (gmlManager == null)
            {
                OnNullManager(new ResourceEventArgs());
                return null;
            }
            ErrorsReport errRep = GenerateErrorRaportObject();
            int mod = errRep.GetMapObjectCount();
            int bmod = errRep.GetMaplessObjectCount();

            OnNewTime(new TimeEstArgs(estObj.EstimateTime(bmod, mod)));
            if (brk is true)
            {
                brk = false;
                return null;
            }
            Stopwatch timeMeasure = Stopwatch.StartNew();
            var retVal = errRep.CreateErrorsReportByObjectsSplitToParts(part, czyZsin);
            timeMeasure.Stop();
            estObj.AddHistoricalData(timeMeasure.ElapsedMilliseconds, mod, bmod);
            lastRenderTime = timeMeasure.ElapsedMilliseconds;
            estObj.SaveData();
            return retVal;
        }

        /// <summary>
        /// Hands the report's progress events on to this factory's events.
        /// </summary>
        private T Podlacz<T>(T raport) where T : ReportProperties
        {
            // Subscribes this factory to each new report object, so every report's progress
            // reaches the factory's listeners without them subscribing per report.
            raport.RaportProgress += Raport_Progress;
            raport.RaportPartialProgress += Rap_RaportPartialProgress;
            raport.RenderProgress += Render_Progress;
            return raport;
        }

        private void Rap_RaportPartialProgress(object sender, RaportProgressArgs e)
        {
            OnRaportPartialProgress(e);
        }

        /// <summary>
        /// Converts renderer steps into RaportProgress with the label "Renderowanie", so listeners
        /// see rendering progress in the same event as report progress.
        /// </summary>
        protected void Render_Progress(object sender, MigraDocCore.Rendering.DocumentRenderer.PrepareDocumentProgressEventArgs e)
        {
            OnRaportProgress(new RaportProgressArgs(e.Value,e.Maximum,"Renderowanie"));
        }
        protected void Raport_Progress(object sender, RaportProgressArgs e)
        {
            OnRaportProgress(e);
        }

        /// <summary>
        /// Only an IOException on an existing file, such as one locked by a PDF viewer, yields null
        /// and makes the caller try another name. Other exceptions, such as UnauthorizedAccessException
        /// or a missing folder, propagate to the caller.
        /// </summary>
        private FileStream TryFileAccess(string fileName, FileMode fileMode, FileAccess fileAccess)
        {
            try
            {
                return File.Open(fileName, fileMode, fileAccess);
            }
            catch(IOException) when (File.Exists(fileName))
            {
                return null;
            }
        }
        public void RaportZSIN2(string dir,string gmlFileName)
        {
            // Counts only parts whose report was written, and is sent as the current value in
            // progress.
            int count = 0;
            foreach (RaportPart part in Enum.GetValues(typeof(RaportPart)))
            {
                // A listed part hits break, which only leaves the switch, so that part is built.
                // Any other enum value hits continue and is skipped without creating a file.
                switch (part)
                {
                    case RaportPart.EGB_Adres:
                    case RaportPart.EGB_Budynek:
                    case RaportPart.EGB_DzialkaEwidencyjna:
                    case RaportPart.EGB_Instytucja:
                    case RaportPart.EGB_JednostkaRejestrowaGruntow:
                    case RaportPart.EGB_KonturKlasyfikacyjny:
                    case RaportPart.EGB_LokalSamodzielny:
                    case RaportPart.EGB_OsobaFizyczna:
                    case RaportPart.EGB_PodmiotGrupowy:
                    case RaportPart.EGB_PunktGraniczny:
                        break;
                    default:
                        continue;
                }
                    
                    // For example, dir "C:\out", gmlFileName "data.gml" and part EGB_Adres give
                    // "C:\out\data ZSIN2 EGB_Adres" before the extension.
                    string fileName = dir + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(gmlFileName) +" ZSIN2 "+ part.ToString();

                FileStream fileStreamO = null;
                    // Retries with an underscore appended until a file can be created. For
                    // example, if "data ZSIN2 EGB_Adres.pdf" is open elsewhere, the next try is
                    // "data ZSIN2 EGB_Adres_.pdf". A name that cannot be created, as in a missing
                    // folder, ends the loop with its exception.
                    while(fileStreamO == null)
                    {
                        fileStreamO = TryFileAccess(fileName + ".pdf", FileMode.Create, FileAccess.Write);
                        if (fileStreamO == null)
                        {
                            fileName += "_";
                        }
                    }
                    // Appended after the loop, so fileName now names the file that was actually
                    // opened, including any underscores.
                    fileName += ".pdf";
                
                // Null when the manager is missing or the run was cancelled through Break.
                var ms = CreateZsinErrorRaportByObjectPartial(part);
                if (ms != null)
                {
                    ms.WriteTo(fileStreamO);
                    fileStreamO.Close();
                    ++count;
                    OnRaportProgress(new RaportProgressArgs(count, 10, part.ToString()));
                }
            }
        }
        /// <summary>
        /// Writes into documentsFolder, which also makes the dir check below launch the finished
        /// file.
        /// </summary>
        public void RaportStatystyka(string gmlFileName)
        {
            RaportStatystyka(documentsFolder, gmlFileName);
        }
        /// <summary>
        /// Stwórz raport statystyczny
        /// </summary>
        public void RaportStatystyka(string dir, string gmlFileName)
        {
            // For example, "C:\out" and "data.gml" give "C:\out\data Statystyka.pdf", or
            // "C:\out\data Statystyka_.pdf" if the first name is locked.
            string fileName = dir + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(gmlFileName) + " Statystyka";
            FileStream fileStreamO = null;
            try
            {
                while (fileStreamO == null)
                {
                    fileStreamO = TryFileAccess(fileName + ".pdf", FileMode.Create, FileAccess.Write);
                    if (fileStreamO == null)
                    {
                        fileName += "_";
                    }
                }
                fileName += ".pdf";
                // Uses the default detailed = true.
                var rep = CreateStatisticRaport();
                if (rep != null)
                {
                    rep.WriteTo(fileStreamO);
                }
            }
            finally
            {
                // Runs even if building the report throws, closing the file before it is launched.
                // Launch happens only when dir is exactly the string documentsFolder, so output
                // sent to any other folder is not opened.
                fileStreamO.Close();
                if (dir == documentsFolder)
                {
                    Process.Start(fileName);
                }
            }
        }
        public void RaportStatystykaZsin2(string gmlFileName)
        {
            RaportStatystykaZsin2(documentsFolder, gmlFileName);
        }
        /// <summary>
        /// Stwórz raport statystyczny
        /// </summary>
        public void RaportStatystykaZsin2(string dir, string gmlFileName)
        {
            FileStream fileStreamO = null;
            // For example, "C:\out" and "data.gml" give "C:\out\data Statystyka ZSIN2.pdf".
            string fileName = dir + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(gmlFileName) + " Statystyka ZSIN2";

            try
            {
                while (fileStreamO == null)
                {
                    fileStreamO = TryFileAccess(fileName + ".pdf", FileMode.Create, FileAccess.Write);
                    if (fileStreamO == null)
                    {
                        fileName += "_";
                    }
                }
                fileName += ".pdf";
                var rep = CreateZsinStatisticRaport();
                if (rep != null)
                {
                    rep.WriteTo(fileStreamO);
                }
            }
            finally
            {
                fileStreamO.Close();
                if (dir == documentsFolder)
                {
                    Process.Start(fileName);
                }
            }
        }
        /// <summary>
        /// Stores the given filter in Filter, where GenerateErrorRaportObject picks it up, so it
        /// also applies to later reports from this factory. Output always goes to documentsFolder,
        /// for example "Raport błędów data.pdf".
        /// </summary>
        public void RaportBledow(string gmlFileName, RaportFilter filter)
        {
            Filter = filter;
            string fileName = documentsFolder + Path.DirectorySeparatorChar + "Raport błędów " + Path.GetFileNameWithoutExtension(gmlFileName);
            FileStream fileStreamO = null;
            while (fileStreamO == null)
            {
                fileStreamO = TryFileAccess(fileName + ".pdf", FileMode.Create, FileAccess.Write);
                if (fileStreamO == null)
                {
                    fileName += "_";
                }
            }
            fileName += ".pdf";
            // A null result, from a missing manager or a Break during NewTime, returns at once and
            // skips the launch.
            var rep = CreateDetailedErrorRaport();
            if (rep != null)
            {
                rep.WriteTo(fileStreamO);
            }
            else
            {
                return;
            }
            // Closing first flushes the FileStream's buffer, so the launched program reads the
            // complete PDF.
            fileStreamO.Close();
            Process.Start(fileName);
        }
        public void RaportBledowProsty(string gmlFileName,RaportFilter filter)
        {
            Filter = filter;
            string fileName = documentsFolder + Path.DirectorySeparatorChar + "Raport błędów prosty " + Path.GetFileNameWithoutExtension(gmlFileName);
            FileStream fileStreamO = null;
            while (fileStreamO == null)
            {
                fileStreamO = TryFileAccess(fileName + ".pdf", FileMode.Create, FileAccess.Write);
                if (fileStreamO == null)
                {
                    fileName += "_";
                }
            }
            fileName += ".pdf";
            // Same flow as RaportBledow, but with the simplified report and estSimp timings.
            var rep = CreateSimplifiedErrorRaport();
            if (rep != null)
            {
                rep.WriteTo(fileStreamO);
            }
            else
            {
                return;
            }
            fileStreamO.Close();
            Process.Start(fileName);
        }
        public void RaportBledowProstyZsin2(string gmlFileName, RaportFilter filter)
        {
            Filter = filter;
            string fileName = documentsFolder + Path.DirectorySeparatorChar + "Raport błędów prosty ZSIN2"+Path.GetFileNameWithoutExtension(gmlFileName);
            FileStream fileStreamO = null;
            while (fileStreamO == null)
            {
                fileStreamO = TryFileAccess(fileName + ".pdf", FileMode.Create, FileAccess.Write);
                if (fileStreamO == null)
                {
                    fileName += "_";
                }
            }
            fileName += ".pdf";
            // Builds a ZsinErrorsReport, which uses its own fixed filter instead of Filter.
            var rep = CreateSimplifiedZsinErrorRaport();
            if (rep != null)
            {
                rep.WriteTo(fileStreamO);
            }
            else
            {
                return;
            }
            fileStreamO.Close();
            Process.Start(fileName);
        }
        public void RaportBledowProstyWgObiektu(string gmlFileName, RaportFilter filter)
        {
            Filter = filter;
            string fileName = documentsFolder + Path.DirectorySeparatorChar + "Raport prosty wg obiektu " + Path.GetFileNameWithoutExtension(gmlFileName);
            FileStream fileStreamO = null;
            while (fileStreamO == null)
            {
                fileStreamO = TryFileAccess(fileName + ".pdf", FileMode.Create, FileAccess.Write);
                if (fileStreamO == null)
                {
                    fileName += "_";
                }
            }
            fileName += ".pdf";
            // Builds the whole per-object report in one file and feeds its time into estObj.
            var rep = CreateErrorRaportByObject();
            if (rep != null)
            {
                rep.WriteTo(fileStreamO);
            }
            else
            {
                return;
            }
            fileStreamO.Close();
            Process.Start(fileName);
        }

        /// <summary>
        /// Writes one file per RaportPartZsin2 value into dir, sends progress after each one, and
        /// never launches the files.
        /// </summary>
        public void RaportBledowProstyWgObiektuZsin2(string dir,string gmlFileName, RaportFilter filter)
        {
            Filter = filter;
            int part = 0;
            // Each RaportPartZsin2 value is passed on as the RaportPart of the same name.
            foreach (RaportPartZsin2 zpart in Enum.GetValues(typeof(RaportPartZsin2)))
            {
                // Enum.Parse throws ArgumentException if a RaportPartZsin2 name has no RaportPart
                // member of the same name.
                RaportPart rpart = (RaportPart)Enum.Parse(typeof(RaportPart), zpart.ToString());
                FileStream fileStreamO = null;
                try
                {
                    string fileName = dir + Path.DirectorySeparatorChar + "Raport błędów wg obiektu ZSIN2 " + rpart.ToString() + Path.GetFileNameWithoutExtension(gmlFileName);
                    while (fileStreamO == null)
                    {
                        fileStreamO = TryFileAccess(fileName + ".pdf", FileMode.Create, FileAccess.Write);
                        if (fileStreamO == null)
                        {
                            fileName += "_";
                        }
                    }
                    fileName += ".pdf";
                    var rep = CreateZsinErrorRaportByObjectPartial(rpart);
                    if (rep != null)
                    {
                        rep.WriteTo(fileStreamO);
                    }
                }
                finally
                {
                    // Runs for every part, including one that threw. It closes the file, forces a
                    // collection so the previous part's report memory can be reclaimed before the
                    // next is built, and advances progress.
                    fileStreamO.Close();
                    GC.Collect();
                    ++part;
                    OnRaportProgress(new RaportProgressArgs(part, 32, rpart.ToString()));
                }
            }
        }
        /// <summary>
        /// Goes through every RaportPart value with czyZsin = true and writes names such as
        /// "C:\out\data EGiB EGB_Budynek.pdf" into dir.
        /// </summary>
        public void RaportBledowProstyWgObiektuCzesc(string dir, string gmlFileName, RaportFilter filter)
        {
            Filter = filter;
            int part = 0;
            foreach(RaportPart rpart in Enum.GetValues(typeof(RaportPart)))
            {
                FileStream fileStreamO = null;
                try
                {
                    string fileName = dir + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(gmlFileName) + " EGiB " + rpart.ToString();
                    while (fileStreamO == null)
                    {
                        fileStreamO = TryFileAccess(fileName + ".pdf", FileMode.Create, FileAccess.Write);
                        if (fileStreamO == null)
                        {
                            fileName += "_";
                        }
                    }
                    fileName += ".pdf";
                    var rep = CreateErrorRaportByObjectPartial(rpart,true);
                    if (rep != null)
                    {
                        rep.WriteTo(fileStreamO);
                    }
                    else
                    {
                        // continue inside try still runs the finally block, so a skipped part
                        // closes its empty file and still advances the progress counter.
                        continue;
                    }
                    // Clearing the references lets the GC.Collect in finally reclaim this part's
                    // stream.
                    rep = null;
                    fileName = null;
                }
                finally
                {
                    fileStreamO.Close();
                    GC.Collect();
                    ++part;
                    OnRaportProgress(new RaportProgressArgs(part, 32, rpart.ToString()));
                }
            }
        }
    }
}
