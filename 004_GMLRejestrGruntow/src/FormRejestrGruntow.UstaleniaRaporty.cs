/*
 * Menu and toolbar handlers of the main form start the boundary-settlement reports and the
 * land-register extracts, and shared helpers write the results to files and drive the status
 * strip. Each report handler checks the licence and ustaleniaGranic, shows a status text, calls
 * one Raport...DOCX or XLS method of ustaleniaGranic and then shows "OK" and 100 percent. Every
 * drop-down and toolbar button handler only forwards to the matching menu handler. The PDF extract
 * methods find a writable file name by appending underscores while the target is locked, copy a
 * MemoryStream from rf into it and open the file. Long work runs on a Task or Thread while the UI
 * thread spins on Application.DoEvents, and progress reaches toolStripStatusProgressBar through
 * Raport_Progress, Render_Progress or ProgressBar.
 */
using ExControls;
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using LicenseManager;
using MapRenderer;
using MigraDocCore.Rendering;
using ModelJakosci;
using NetTopologySuite.Geometries;
using OknoMapy;
using Raporty;
using Resources;
using System;
using Dictionaries = SytaVio.Dictionaries;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Wersjonowanie;
using WeifenLuo.WinFormsUI.Docking;
using GMLRejestrGruntow.Ustalenia;

namespace GMLRejestrGruntow
{
    public partial class FormRejestrGruntow : Form
    {
        #region Generowanie wszystkich ustaleń
        /// <summary>
        /// Acts only when CzyLicencjaZarejestrowana returns true and ustaleniaGranic exists;
        /// otherwise the handler does nothing further. The status text and bar are set before
        /// RaportListaObecnosciDOCX and switched to "OK" and 100 once the call returns.
        /// </summary>
        private void ListaObecnosciToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.CzyLicencjaZarejestrowana() && this.ustaleniaGranic != null)
            {
                if (this.ustaleniaGranic != null)
                {
                    this.toolStripStatusLabel.Text = "Generowanie listy obecności...";
                    // Resetting to 0 keeps a value left by an earlier report from showing while
                    // this one runs.
                    this.toolStripStatusProgressBar.Value = 0;
                    this.ustaleniaGranic.RaportListaObecnosciDOCX();
                    this.toolStripStatusLabel.Text = "OK";
                    this.toolStripStatusProgressBar.Value = 100;
                }

                else
                {
                    MessageBox.Show("Brak odcinków granic do wygenerowania protokołów ustaleń. " +
                        "Zaznacz w oknie mapy odcinki do ustalenia granic", "Brak odcinków do ustaleń granic",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                }
            }
        }

        /// <summary>
        /// Sending the drop-down button through the menu item's handler keeps the licence and null
        /// checks in one place.
        /// </summary>
        private void ListaObecnosciToolStripMenuItemDropDownButton_Click(object sender, EventArgs e)
        {
            this.ListaObecnosciToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Same sequence as the attendance list, with RaportParyDOCX as the report call.
        /// </summary>
        private void ParyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.CzyLicencjaZarejestrowana() && this.ustaleniaGranic != null)
            {
                if (this.ustaleniaGranic != null)
                {
                    this.toolStripStatusLabel.Text = "Generowanie raportu par...";
                    this.toolStripStatusProgressBar.Value = 0;
                    this.ustaleniaGranic.RaportParyDOCX();
                    this.toolStripStatusLabel.Text = "OK";
                    this.toolStripStatusProgressBar.Value = 100;
                }

                else
                {
                    MessageBox.Show("Brak odcinków granic do wygenerowania protokołów ustaleń. " +
                        "Zaznacz w oknie mapy odcinki do ustalenia granic", "Brak odcinków do ustaleń granic",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void ParyToolStripMenuItemDropDownButton_Click(object sender, EventArgs e)
        {
            this.ParyToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Same sequence as the other report handlers, with RaportSkorowidzProtokolowDOCX as the
        /// report call.
        /// </summary>
        private void SkorowidzProtokolowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.CzyLicencjaZarejestrowana() && this.ustaleniaGranic != null)
            {
                if (this.ustaleniaGranic != null)
                {
                    this.toolStripStatusLabel.Text = "Generowanie skorowidza protokołów...";
                    this.toolStripStatusProgressBar.Value = 0;
                    this.ustaleniaGranic.RaportSkorowidzProtokolowDOCX();
                    this.toolStripStatusLabel.Text = "OK";
                    this.toolStripStatusProgressBar.Value = 100;
                }
                else
                {
                    MessageBox.Show("Brak odcinków granic do wygenerowania protokołów ustaleń. " +
                        "Zaznacz w oknie mapy odcinki do ustalenia granic", "Brak odcinków do ustaleń granic",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void SkorowidzProtokolowToolStripMenuItemDropDown_Click(object sender, EventArgs e)
        {
            this.SkorowidzProtokolowToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Same sequence as the other report handlers, with
        /// RaportZawiadomienieBIPWszystkieDzialkiDOCX as the report call.
        /// </summary>
        private void ZawiadomienieBIPwszystkieDzialkiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.CzyLicencjaZarejestrowana() && this.ustaleniaGranic != null)
            {
                if (this.ustaleniaGranic != null)
                {
                    this.toolStripStatusLabel.Text = "Generowanie zawiadomień BIP dla wszystkich działek...";
                    this.toolStripStatusProgressBar.Value = 0;
                    this.ustaleniaGranic.RaportZawiadomienieBIPWszystkieDzialkiDOCX();
                    this.toolStripStatusLabel.Text = "OK";
                    this.toolStripStatusProgressBar.Value = 100;
                }

                else
                {
                    MessageBox.Show("Brak odcinków granic do wygenerowania protokołów ustaleń. " +
                        "Zaznacz w oknie mapy odcinki do ustalenia granic", "Brak odcinków do ustaleń granic",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void ZawiadomienieBIPwszystkieDzialkiToolStripMenuItemDropDown_Click(object sender, EventArgs e)
        {
            this.ZawiadomienieBIPwszystkieDzialkiToolStripMenuItem_Click(sender, e);

        }

        /// <summary>
        /// Same sequence as the other report handlers, with RaportSkorowidzDzialekDOCX as the
        /// report call.
        /// </summary>
        private void SkorowidzDzialekToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.CzyLicencjaZarejestrowana() && this.ustaleniaGranic != null)
            {
                if (this.ustaleniaGranic != null)
                {
                    this.toolStripStatusLabel.Text = "Generowanie skorowidza działek...";
                    this.toolStripStatusProgressBar.Value = 0;
                    this.ustaleniaGranic.RaportSkorowidzDzialekDOCX();
                    this.toolStripStatusLabel.Text = "OK";
                    this.toolStripStatusProgressBar.Value = 100;
                }
                else
                {
                    MessageBox.Show("Brak odcinków granic do wygenerowania protokołów ustaleń. " +
                        "Zaznacz w oknie mapy odcinki do ustalenia granic", "Brak odcinków do ustaleń granic",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void SkorowidzDzialekToolStripMenuItemDropDown_Click(object sender, EventArgs e)
        {
            this.SkorowidzDzialekToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Same sequence as the other report handlers, with RaportKsiazkaNadawczaDOCX as the report
        /// call.
        /// </summary>
        private void KsiazkaNadawczaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.CzyLicencjaZarejestrowana() && this.ustaleniaGranic != null)
            {
                if (this.ustaleniaGranic != null)
                {
                    this.toolStripStatusLabel.Text = "Generowanie książki nadawczej...";
                    this.toolStripStatusProgressBar.Value = 0;
                    this.ustaleniaGranic.RaportKsiazkaNadawczaDOCX();
                    this.toolStripStatusLabel.Text = "OK";
                    this.toolStripStatusProgressBar.Value = 100;
                }
                else
                {
                    MessageBox.Show("Brak odcinków granic do wygenerowania protokołów ustaleń. " +
                        "Zaznacz w oknie mapy odcinki do ustalenia granic", "Brak odcinków do ustaleń granic",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void KsiazkaNadawczaToolStripMenuItemDropDown_Click(object sender, EventArgs e)
        {
            this.KsiazkaNadawczaToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Same sequence as the other report handlers, with RaportZwrotkaDOCX as the report call.
        /// </summary>
        private void ZwrotkaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.CzyLicencjaZarejestrowana() && this.ustaleniaGranic != null)
            {
                if (this.ustaleniaGranic != null)
                {
                    this.toolStripStatusLabel.Text = "Generowanie zwrotek...";
                    this.toolStripStatusProgressBar.Value = 0;
                    this.ustaleniaGranic.RaportZwrotkaDOCX();
                    this.toolStripStatusLabel.Text = "OK";
                    this.toolStripStatusProgressBar.Value = 100;
                }

                else
                {
                    MessageBox.Show("Brak odcinków granic do wygenerowania protokołów ustaleń. " +
                        "Zaznacz w oknie mapy odcinki do ustalenia granic", "Brak odcinków do ustaleń granic",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void ZwrotkaToolStripMenuItemDropDown_Click(object sender, EventArgs e)
        {
            this.ZwrotkaToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Same sequence as the other report handlers, with RaportAdresyZbiorczoDOCX as the report
        /// call.
        /// </summary>
        private void AdresyZbiorczoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.CzyLicencjaZarejestrowana() && this.ustaleniaGranic != null)
            {
                if (this.ustaleniaGranic != null)
                {
                    this.toolStripStatusLabel.Text = "Generowanie adresów zbiorczo...";
                    this.toolStripStatusProgressBar.Value = 0;
                    this.ustaleniaGranic.RaportAdresyZbiorczoDOCX();
                    this.toolStripStatusLabel.Text = "OK";
                    this.toolStripStatusProgressBar.Value = 100;
                }
                else
                {
                    MessageBox.Show("Brak odcinków granic do wygenerowania protokołów ustaleń. " +
                        "Zaznacz w oknie mapy odcinki do ustalenia granic", "Brak odcinków do ustaleń granic",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void AdresyZbiorczoToolStripMenuItemDropDown_Click(object sender, EventArgs e)
        {
            this.AdresyZbiorczoToolStripMenuItem_Click(sender, e);
        }


        /// <summary>
        /// This handler performs no licence check and no status update of its own before delegating
        /// to PunktyGraniczne.
        /// </summary>
        private void PunktyGraniczneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.PunktyGraniczne();
        }
        private void ToolStripButtonPunktyGraniczne_Click(object sender, EventArgs e)
        {
            this.PunktyGraniczneToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Like the boundary points handler, it delegates straight to Kartoteka without a licence
        /// check here.
        /// </summary>
        private void KartotekaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Kartoteka();
        }
        private void toolStripButtonKartoteka_Click(object sender, EventArgs e)
        {
            this.KartotekaToolStripMenuItem_Click(sender, e);
        }

        private void ArkuszNadawczyToolStripMenuItemDropDown_Click(object sender, EventArgs e)
        {
            this.ArkuszNadawczyToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The only handler in this group whose report call is RaportArkuszNadawczyXLS rather than
        /// a DOCX method; the checks and status steps match the others.
        /// </summary>
        private void ArkuszNadawczyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.CzyLicencjaZarejestrowana() && this.ustaleniaGranic != null)
            {
                if (this.ustaleniaGranic != null)
                {
                    this.toolStripStatusLabel.Text = "Generowanie akrusza nadawczego...";
                    this.toolStripStatusProgressBar.Value = 0;
                    this.ustaleniaGranic.RaportArkuszNadawczyXLS();
                    this.toolStripStatusLabel.Text = "OK";
                    this.toolStripStatusProgressBar.Value = 100;
                }
                else
                {
                    MessageBox.Show("Brak odcinków granic do wygenerowania protokołów ustaleń. " +
                        "Zaznacz w oknie mapy odcinki do ustalenia granic", "Brak odcinków do ustaleń granic",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }


        #endregion


        #region Metody ogólne

        /// <summary>
        /// Returns an open stream, or null when File.Open throws an IOException, as it does for a
        /// file locked by another process. Exceptions outside IOException, such as
        /// UnauthorizedAccessException, reach the caller. The caller owns the returned stream and
        /// must close it.
        /// </summary>
        private FileStream TryFileAccess(string fileName, FileMode fileMode, FileAccess fileAccess)
        {
            try
            {
                return File.Open(fileName, fileMode, fileAccess);
            }
            catch (IOException ex)
            {
                string message = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Receives percentages relayed by RaportProgressSynchronizer and passes them to
        /// ProgressBar, which marshals the update to the UI thread when needed.
        /// </summary>
        private void Rps_RaportProgressEvent(object sender, RaportProviderProgresEventArgs e)
        {
            this.ProgressBar(e.Percentage);
        }

        /// <summary>
        /// Runs only while a unit is selected in comboBoxJednostkiRejestroweGruntowe. The file name
        /// is raportyFolder followed by the text of wypisToolStripMenuItem, so that menu text
        /// becomes part of the output path.
        /// </summary>
        private void RaportWypis()
        {
            if (this.comboBoxJednostkiRejestroweGruntowe.SelectedItem != null)
            {
                this.toolStripStatusLabel.Text = "Generowanie wypisu z JR...";
                this.statusStrip.Refresh();

                // dodanie literki żeby się nie nadpisywało, jeśli plik jest używany
                string outpath = this.raportyFolder + this.wypisToolStripMenuItem.Text;
                FileStream fs = null;
                // Retries with a new name while an existing file cannot be opened. If the file is locked by
                // another process, an underscore is added each time, e.g. "Wypis.pdf" fails, then
                // "Wypis_.pdf", then "Wypis__.pdf". FileMode.Create truncates a file that can be
                // opened.
                while (fs == null)
                {
                    fs = this.TryFileAccess(outpath + ".pdf", FileMode.Create, FileAccess.Write);
                    if (fs == null)
                    {
                        // When the open failed and no file exists at that path, no existing file
                        // is blocking the name, so adding underscores would not help; the method
                        // clears the status and gives up.
                        if (!File.Exists(outpath + ".pdf"))
                        {
                            this.ResetProgressBar();
                            return;
                        }
                        //zmiana nazwy, żeby nie nadpisywało
                        outpath += "_";
                    }
                }
                // The extension is appended only after the loop because each retry inserts its
                // underscore before ".pdf".
                outpath += ".pdf";

                // The selected item is cast to RejEGB_JednostkaRejestrowaGruntow, and the output
                // file has already been created by this point, before jrg is checked.
                EGB_JednostkaRejestrowaGruntow jrg = ((RejEGB_JednostkaRejestrowaGruntow)this.comboBoxJednostkiRejestroweGruntowe.SelectedItem).eGB_JednostkaRejestrowaGruntow;
                if (jrg != null)
                {
                    // MemoryStream.WriteTo copies the whole buffer regardless of the stream's
                    // Position, so the returned stream need not be rewound.
                    MemoryStream ms = rf.CreateJRGRaport(jrg);
                    ms.WriteTo(fs);
                    fs.Close();
                    // The file is started only after fs is closed, so the program that opens it
                    // can read the complete content.
                    System.Diagnostics.Process.Start(outpath);
                    this.toolStripStatusLabel.Text = "OK";
                }
            }
        }

        /// <summary>
        /// Uses the same underscore retry as RaportWypis, on a name of the menu text followed by "
        /// wszystkieJRG", for example "&lt;text&gt; wszystkieJRG.pdf", then "&lt;text&gt;
        /// wszystkieJRG_.pdf".
        /// </summary>
        private void RaportWypisAll()
        {
            this.toolStripStatusLabel.Text = "Generowanie wypisu z wszystkich JR...";
            this.statusStrip.Refresh();

            // dodanie literki żeby się nie nadpisywało, jeśli plik jest używany
            string outpath = this.raportyFolder + this.wypisToolStripMenuItem.Text + " wszystkieJRG";
            FileStream fs = null;
            while (fs == null)
            {
                fs = this.TryFileAccess(outpath + ".pdf", FileMode.Create, FileAccess.Write);
                if (fs == null)
                {
                    if (!File.Exists(outpath + ".pdf"))
                    {
                        this.ResetProgressBar();
                        return;
                    }
                    //zmiana nazwy, żeby nie nadpisywało
                    outpath += "_";
                }
            }
            outpath += ".pdf";

            // Both handlers are attached only around CreateFullJRGRaport and detached right after,
            // so repeated calls do not stack subscriptions. Removing with a new delegate instance
            // works because delegates compare equal by target and method.
            rf.RaportProgress += new PeldaNex.RaportProgressEventHandler(this.Raport_Progress);
            rf.RenderProgress += new PeldaNex.RenderProgressEventHandler(this.Render_Progress);
            MemoryStream ms = rf.CreateFullJRGRaport();
            rf.RaportProgress -= new PeldaNex.RaportProgressEventHandler(this.Raport_Progress);
            rf.RenderProgress -= new PeldaNex.RenderProgressEventHandler(this.Render_Progress);
            ms.WriteTo(fs);
            fs.Close();
            System.Diagnostics.Process.Start(outpath);
            this.toolStripStatusLabel.Text = "OK";
            
        }

        /// <summary>
        /// The random temp name has its ".tmp" ending replaced, so the statistics PDF lands next to
        /// other temp files with a readable suffix.
        /// </summary>
        private void RaportStatystyka()
        {
            string filename = Raporty.Tools.GenerateRandomTempFileName().Replace(".tmp", " statystyka.pdf");
            this.GenerujStatystyke(filename);
            System.Diagnostics.Process.Start(filename);
        }

        /// <summary>
        /// Restricts the report to the parcels returned by manager.GetFeatures for jrg, and passes
        /// fixed "DEFAULT" strings in the positions where GenerujZestawienieKlasouzytkow passes
        /// this.aplikacja and this.wersja.
        /// </summary>
        private void GenerujRaportKlasouzytkow(string filepath, EGB_JednostkaRejestrowaGruntow jrg)
        {
            this.toolStripStatusLabel.Text = "Generowanie raportu klasouzytkow dla JRG..";
            statusStrip.Refresh();
            var g = new AsyncRaportGenerator(this.manager);
            Task t = g.GenerujZestawienieKlasouzytkow(filepath, true,false, false, "DEFAULT", "DEFAULT", null, manager.GetFeatures<EGB_DzialkaEwidencyjna>(jrg, true));
            // Polling with Application.DoEvents keeps the form repainting while the task runs, but
            // it also lets other handlers run before this method returns.
            while (!t.IsCompleted)
                Application.DoEvents();
            this.toolStripStatusLabel.Text = "OK";
        }

        /// <summary>
        /// The wait is the same as in GenerujRaportKlasouzytkow; no progress handler is attached,
        /// so the bar does not move during this report.
        /// </summary>
        private void GenerujStatystyke(string filepath)
        {
            this.toolStripStatusLabel.Text = "Generowanie statystyki...";
            this.statusStrip.Refresh();
            var g = new AsyncRaportGenerator(this.manager);
            Task t = g.GenerujRaportStatystyczny(RaportModelJakosci.Wszystko, filepath, this.aplikacja, this.wersja, null, null, null, true, false, false, false);
            while (!t.IsCompleted)
                Application.DoEvents();
            this.toolStripStatusLabel.Text = "OK";
        }
        /// <summary>
        /// Progress flows from the generator through RaportProgressSynchronizer to
        /// Rps_RaportProgressEvent and then to ProgressBar.
        /// </summary>
        private void GenerujZestawienieKlasouzytkow(string filepath)
        {
            toolStripStatusLabel.Text = "Generowanie zestawienia porównania klasoużytków...";
            statusStrip.Refresh();
            AsyncRaportGenerator g = new AsyncRaportGenerator(this.manager);
            RaportProgressSynchronizer rps = new RaportProgressSynchronizer();
            g.RaportProgres += rps.OnRaportProgressEvent;
            rps.RaportProgressEvent += this.Rps_RaportProgressEvent;
            Task t = g.GenerujZestawienieKlasouzytkow(filepath, true, false, false, this.aplikacja, this.wersja, null, null);
            while (!t.IsCompleted)
                Application.DoEvents();
            // Both subscriptions are removed once the task completes, so the generator and
            // synchronizer keep no reference back to the form.
            g.RaportProgres -= rps.OnRaportProgressEvent;
            rps.RaportProgressEvent -= this.Rps_RaportProgressEvent;
            this.toolStripStatusLabel.Text = "OK";
        }

        /// <summary>
        /// Writes one semicolon-separated row per land-use class of each parcel, comparing the
        /// descriptive data with the graphic data computed by MJ.
        /// </summary>
        private void GenerujZestawienieKlasouzytkowCSV(string filepath)
        {
            this.toolStripStatusLabel.Text = "Generowanie zestawienia porównania klasoużytków CSV...";
            this.statusStrip.Refresh();

            MJ mj = new ModelJakosci.MJ(this.manager);

            FeatureCollection dzialki = manager.GetFeatures<EGB_DzialkaEwidencyjna>(true);

            //Dzialki graficzne z wyliczonymi polami 
            FeatureCollection cacheDzialkiGrafikaPorownanie = new FeatureCollection();

            // MJZSIN2_1 must run before cacheDzialkiGrafikaPorownanie is read, because the graphic
            // parcels are taken from mj afterwards; the empty collection created above is replaced
            // here.
            mj.MJZSIN2_1(false, null, null);
            cacheDzialkiGrafikaPorownanie = mj.cacheDzialkiGrafikaPorownanie;

            List<DzialkaOpisowaGraficzna> dzialkiGrafika = new List<DzialkaOpisowaGraficzna>();

            foreach (EGB_DzialkaEwidencyjna dzialkaOpisowa in dzialki.Values)
            {

                EGB_DzialkaEwidencyjna dzialkaGraficzna = null;
                // A descriptive parcel with no graphic entry under the same Id is paired with
                // null, so the GOZK and GPOWK columns of its rows stay empty.
                if (cacheDzialkiGrafikaPorownanie.ContainsKey(dzialkaOpisowa.Id))
                    dzialkaGraficzna = (EGB_DzialkaEwidencyjna)cacheDzialkiGrafikaPorownanie[dzialkaOpisowa.Id];

                dzialkiGrafika.Add(new DzialkaOpisowaGraficzna(dzialkaOpisowa, dzialkaGraficzna));
            }

            //sortowanie działek po zaokrąglonym numerze, gdyby występowały literki a nie cyfry
            dzialkiGrafika.Sort((x, y) => { if (x.NrDzialkiLicznik != y.NrDzialkiLicznik) return x.NrDzialkiLicznik - y.NrDzialkiLicznik; else return x.NrDzialkiMianownik - y.NrDzialkiMianownik; });

            // The StreamWriter(string) constructor overwrites an existing file and writes UTF-8.
            using (StreamWriter writer = new StreamWriter(filepath))
            {

                // Eleven columns: those starting with O come from the descriptive parcel and
                // class, those starting with G from the graphic ones.
                writer.WriteLine("IDD;OPOWD;OOFU;OOZU;OOZK;" +
                                           "OPOWK;GPOWD;GOFU;" +
                                           "GOZU;GOZK;GPOWK");

                foreach (DzialkaOpisowaGraficzna dzialka in dzialkiGrafika)
                {
                    // Classes are merged by Id, so a class present on both sides gives one entry
                    // with both halves set, and a class on one side only leaves the other half
                    // null.
                    Dictionary<string, KlasouzytekOpisowyGraficzny> klasouzytki = new Dictionary<string, KlasouzytekOpisowyGraficzny>();
                    List<EGB_Klasouzytek> klasouzytkiGraficzna = dzialka.DzialkaGraficzna?.KlasouzytekWGranicachDzialki ?? new List<EGB_Klasouzytek>();

                    foreach (EGB_Klasouzytek kopisowy in dzialka.DzialkaOpisowa.KlasouzytekWGranicachDzialki)
                    {
                        if (!klasouzytki.ContainsKey(kopisowy.Id))
                            klasouzytki.Add(kopisowy.Id, new KlasouzytekOpisowyGraficzny(null, null));
                        klasouzytki[kopisowy.Id].KlasouzytekOpisowy = kopisowy;
                    }
                    foreach (EGB_Klasouzytek kgraficzna in klasouzytkiGraficzna)
                    {
                        if (!klasouzytki.ContainsKey(kgraficzna.Id))
                            klasouzytki.Add(kgraficzna.Id, new KlasouzytekOpisowyGraficzny(null, null));
                        klasouzytki[kgraficzna.Id].KlasouzytekGrafika = kgraficzna;
                    }

                    List<KlasouzytekOpisowyGraficzny> klasouzytkiList = klasouzytki.Values.ToList();
                    // The parameterless Sort uses the default comparer of
                    // KlasouzytekOpisowyGraficzny, so the row order within a parcel is defined by
                    // that type.
                    klasouzytkiList.Sort();

                    // Each row repeats the parcel columns; a parcel with no class on either side
                    // produces no row at all.
                    foreach (KlasouzytekOpisowyGraficzny klgo in klasouzytkiList)
                    {
                        string IDD = dzialka.DzialkaOpisowa?.IdDzialki;
                        string OPOWD = GetAreaPowStr(dzialka.DzialkaOpisowa?.PowierzchniaEwidencyjna?.Value, dzialka.DzialkaOpisowa?.PowierzchniaEwidencyjna?.Uom);
                        string OOFU = Dictionaries.GetValue(klgo.KlasouzytekOpisowy?.OznaczenieKlasouzytku?.OFU);
                        string OOZU = Dictionaries.GetValue(klgo.KlasouzytekOpisowy?.OznaczenieKlasouzytku?.OZU);
                        string OOZK = klgo.KlasouzytekOpisowy?.OznaczenieKlasouzytku?.OZK?.ToString();
                        string OPOWK = GetAreaPowStr(klgo.KlasouzytekOpisowy?.PowierzchniaEwidencyjnaKlasouzytku?.Value, klgo.KlasouzytekOpisowy?.PowierzchniaEwidencyjnaKlasouzytku?.Uom);
                        // The corrected geometry area is divided by 10000, as GetAreaPowStr does
                        // for an M2 value, and rounded to four places, e.g. 12345.67 gives 1.2346.
                        string GPOWD = Math.Round(mj.PowierzchniaZPoprawka(mj.GetNTSGeometry<NetTopologySuite.Geometries.Geometry, GM_Object>(dzialka.DzialkaGraficzna?.Geometria)) / 10000, 4).ToString();
                        string GOFU = Dictionaries.GetValue(klgo.KlasouzytekGrafika?.OznaczenieKlasouzytku?.OFU);
                        string GOZU = Dictionaries.GetValue(klgo.KlasouzytekGrafika?.OznaczenieKlasouzytku?.OZU);
                        string GOZK = klgo.KlasouzytekGrafika?.OznaczenieKlasouzytku?.OZK?.ToString();
                        // UOM.HA is passed so the graphic class area is only rounded, never
                        // divided.
                        string GPOWK = GetAreaPowStr(klgo.KlasouzytekGrafika?.PowierzchniaEwidencyjnaKlasouzytku?.Value, UOM.HA);

                        // Numbers are formatted with the current culture, so the decimal separator
                        // in the file follows the system settings.
                        writer.WriteLine(IDD + ";" + OPOWD + ";" + OOFU + ";" + OOZU + ";" + OOZK + ";" +
                                         OPOWK + ";" + GPOWD + ";" + GOFU + ";" +
                                         GOZU + ";" + GOZK + ";" + GPOWK);
                    }
                }
            }

            this.toolStripStatusLabel.Text = "OK";
        }
        /// <summary>
        /// An absent value gives an empty cell. M2 values are converted to hectares and any other
        /// or null unit is taken as is, e.g. 12345 M2 gives 1.2345 and 1.23456 HA gives 1.2346.
        /// </summary>
        private string GetAreaPowStr(double? value, UOM? uom)
        {
            if (!value.HasValue)
                return "";
            double res = value.Value;
            if (uom != null && uom == UOM.M2)
                res /= 10000;
            res = Math.Round(res, 4);
            return res.ToString();
        }
        /// <summary>
        /// Builds a readable duration from milliseconds: 125000 gives "2 min 5 s " and 3720000
        /// gives "1 h 2 min 0 s ".
        /// </summary>
        private string CalculateTime(long miliseconds)
        {
            StringBuilder sb = new StringBuilder();
            double sek = miliseconds / 1000.0;
            // The tests are strict, so exactly 60000 ms stays "60 s " and exactly 60 minutes gives
            // no hour part. Below a minute seconds are not floored, e.g. 1500 ms gives "1.5 s ".
            if (sek / 60d > 1)
            {
                double min = Math.Floor(sek / 60d);
                sek = sek - (60 * min);
                sek = Math.Floor(sek);

                if (min / 60d > 1)
                {
                    double h = Math.Floor(min / 60d);
                    sb.Append(h.ToString() + " h ");
                    min -= (60 * h);
                }

                sb.Append(min.ToString() + " min ");
            }

            sb.Append(sek.ToString() + " s ");
            return sb.ToString();
        }


        /// <summary>
        /// Refresh forces the status strip to repaint at once, since the UI thread may stay busy
        /// with the report that follows.
        /// </summary>
        private void PrepareRaportProgress()
        {
            this.ResetProgressBar();
            this.toolStripStatusLabel.Text = "Generacja raportu.";
            this.statusStrip.Refresh();
        }



        private void ResetProgressBar()
        {
            this.toolStripStatusLabel.Text = "";
            this.toolStripStatusProgressBar.Value = 0;
        }


        #region Obsluga zdarzen postepu

        /// <summary>
        /// Maximum is set before Value because a Value above the current Maximum throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void Raport_Progress(object sender, PeldaNex.RaportProgressArgs e)
        {
            this.toolStripStatusProgressBar.Maximum = e.Max;
            this.toolStripStatusProgressBar.Value = e.Done;
            this.statusStrip.Refresh();
        }

        /// <summary>
        /// The percent is computed with integer arithmetic, e.g. Value 30 of Maximum 60 gives 50;
        /// Maximum is fixed at 100 first so that scale applies.
        /// </summary>
        private void Render_Progress(object sender, DocumentRenderer.PrepareDocumentProgressEventArgs e)
        {
            this.toolStripStatusProgressBar.Maximum = 100;

            int percent = e.Value * 100 / e.Maximum;

            if (percent != -1)
            {
                this.toolStripStatusProgressBar.Value = percent;
                this.statusStrip.Refresh();
            }
        }

        #endregion

        /// <summary>
        /// Changes the passed envelope in place and returns the same instance: each coordinate of
        /// UpperCorner is reduced and each of LowerCorner increased by zoomFactor, and a null bound
        /// is returned unchanged.
        /// </summary>
        private SytaVio.GML.Geometry.Envelope ExtendBound(SytaVio.GML.Geometry.Envelope bound, int zoomFactor = 10)
        {
            if (bound != null)
            {
                bound.UpperCorner.X -= zoomFactor;
                bound.UpperCorner.Y -= zoomFactor;
                bound.LowerCorner.X += zoomFactor;
                bound.LowerCorner.Y += zoomFactor;
            }
            return bound;
        }

        /// <summary>
        /// Can be reached from report progress events, so the update goes through InvokeIfRequired.
        /// Raport_Progress may have left another Maximum, so it is set back to 100 before the
        /// percentage, as Render_Progress does.
        /// </summary>
        public void ProgressBar(int percentage)
        {
            this.InvokeIfRequired(value =>
            {
                this.toolStripStatusProgressBar.Maximum = 100;
                this.toolStripStatusProgressBar.Value = value;
            }, percentage);
        }

        /// <summary>
        /// Counts pieces split on '\n', so "a\nb" gives 2 and "a\n" also gives 2; null and an empty
        /// string give 0.
        /// </summary>
        private int GetLinesCount(string s)
        {
            if (s == null || s == string.Empty)
                return 0;
            return s.Split(new char[] { '\n' }).Count();
        }

        /// <summary>
        /// Starts methodName on a new thread and blocks this method, while still pumping messages,
        /// until the thread ends. If a previous thread is still alive it shows a warning and
        /// returns false without starting anything.
        /// </summary>
        private bool ThreadStart(MethodName methodName)
        {
            if (this.thread == null || !this.thread.IsAlive)
            {
                this.thread = new Thread(new ThreadStart(methodName));
                this.thread.Start();

                while (this.thread.IsAlive)
                {
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            else
            {
                MessageBox.Show("Inna operacja jest aktualnie w toku. Poczekaj na jej zakończenie", "Operacja w toku",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }

            // Because DoEvents lets the form be closed while the thread runs, the result is false
            // when the form was disposed in the meantime, telling the caller not to touch it.
            return !IsDisposed;
        }

        #endregion

        /// <summary>
        /// Disposes the components container only on an explicit Dispose call, not from the
        /// finaliser, then lets Form release the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
