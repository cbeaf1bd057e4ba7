/*
 * Lets the user find a register object from many starting objects, export data through report
 * templates, and generate report files from the menus. Each register wrapper overload of Find (the
 * Rej… types) takes the underlying EGB object and passes it to the matching EGB overload. Those
 * overloads either open FormObiektyPowiazane on the related objects and hand the choice to
 * Wyszukaj, or step to the subject object and call Find again. Toolbar and drop-down handlers call
 * the matching menu handler. Several report handlers first check the licence, and the save-file
 * handlers swap the filter on the shared saveFileDialog for their own run. Boundary-setting
 * documents are produced through the ustaleniaGranic field.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SytaVio;
using SytaVio.GML;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.EGiB.PodstawaPrawna;
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.Dzierzawa;
using GMLRejestrGruntow.Ustalenia;
using LicenseManager;

namespace GMLRejestrGruntow
{
    public partial class FormRejestrGruntow : Form
    {
        /// <summary>
        /// The chooser lists the objects that point at the person (IncomingRelations), and the
        /// choice goes to Wyszukaj, whose result is not used here. SetDataGridViewUdzialy is
        /// evaluated first in the condition, so the shares grid is filled whatever znajdzWKartotece
        /// is. The method returns true only when that call succeeds and znajdzWKartotece is set,
        /// and only then is the card-index form asked to find the person. With znajdzWKartotece
        /// false the result is false even when the grid was filled.
        /// </summary>
        public bool Find(EGB_OsobaFizyczna eGB_OsobaFizyczna, bool selectTab = true, bool znajdzWKartotece = true)
        {
            Wyszukaj(new FormObiektyPowiazane(this, eGB_OsobaFizyczna?.IncomingRelations).Wybierz(), selectTab, znajdzWKartotece);
            if (SetDataGridViewUdzialy(eGB_OsobaFizyczna) && znajdzWKartotece)
            {
                formKartoteka?.Find(eGB_OsobaFizyczna);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The null-conditional passes null on when the wrapper is null, and the EGB overload then
        /// deals with a null argument.
        /// </summary>
        public bool Find(RejEGB_Malzenstwo rejEGB_Malzenstwo, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_Malzenstwo?.eGB_Malzenstwo, selectTab, znajdzWKartotece);
        }

        /// <summary>
        /// Follows the same pattern as the natural-person overload: the user picks from the
        /// incoming relations, the shares grid is filled, and the card-index form is searched only
        /// when both the grid call and znajdzWKartotece are true.
        /// </summary>
        public bool Find(EGB_Malzenstwo eGB_Malzenstwo, bool selectTab = true, bool znajdzWKartotece = true)
        {
            Wyszukaj(new FormObiektyPowiazane(this, eGB_Malzenstwo?.IncomingRelations).Wybierz(), selectTab, znajdzWKartotece);
            if (SetDataGridViewUdzialy(eGB_Malzenstwo) && znajdzWKartotece)
            {
                formKartoteka?.Find(eGB_Malzenstwo);
                return true;
            }
            else
                return false;
        }

        public bool Find(RejEGB_ZarzadSpolkiWspolnotyGruntowej rejEGB_ZarzadSpolkiWspolnotyGruntowej, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_ZarzadSpolkiWspolnotyGruntowej?.eGB_ZarzadSpolkiWspolnotyGruntowej, selectTab, znajdzWKartotece);
        }

        /// <summary>
        /// Unlike the person and marriage overloads, this one skips the shares grid and the
        /// card-index form and returns Wyszukaj's result directly.
        /// </summary>
        public bool Find(EGB_ZarzadSpolkiWspolnotyGruntowej eGB_ZarzadSpolkiWspolnotyGruntowej, bool selectTab = true, bool znajdzWKartotece = true)  
        {
            return Wyszukaj(new FormObiektyPowiazane(this, eGB_ZarzadSpolkiWspolnotyGruntowej?.IncomingRelations).Wybierz(), selectTab, znajdzWKartotece);
        }

        /// <summary>
        /// Works for any subject wrapped as a generic feature member, so subject types without
        /// their own overload can still be searched.
        /// </summary>
        public bool FindPodmiot(RejFeatureMember rejFeatureMember, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return FindPodmiot(rejFeatureMember?.FeatureMember, selectTab, znajdzWKartotece);
        }

        /// <summary>
        /// A null subject gives FormObiektyPowiazane a null relation list, and what follows depends
        /// on how that form handles it.
        /// </summary>
        bool FindPodmiot(FeatureMember podmiot, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Wyszukaj(new FormObiektyPowiazane(this, podmiot?.IncomingRelations).Wybierz(), selectTab, znajdzWKartotece);
        }

        public bool Find(RejEGB_UdzialWlasnosci rejEGB_UdzialWlasnosci, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_UdzialWlasnosci?.eGB_UdzialWlasnosci, selectTab, znajdzWKartotece);
        }

        /// <summary>
        /// An ownership share is found through its subject, not through its own relations. The
        /// subject's declared type picks which Find overload runs next.
        /// </summary>
        public bool Find(EGB_UdzialWlasnosci eGB_UdzialWlasnosci, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(eGB_UdzialWlasnosci?.PrzedmiotUdzialuWlasnosci, selectTab, znajdzWKartotece);
        }
        
        public bool Find(RejEGB_UdzialWeWladaniuNieruchomosciaSPLubJST rejEGB_UdzialWeWladaniuNieruchomosciaSPLubJST, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_UdzialWeWladaniuNieruchomosciaSPLubJST?.eGB_UdzialWeWladaniuNieruchomosciaSPLubJST, selectTab, znajdzWKartotece);
        }

        /// <summary>
        /// Same as the ownership share, but it steps to the subject of the share in holding by the
        /// State Treasury or a local government unit.
        /// </summary>
        public bool Find(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST eGB_UdzialWeWladaniuNieruchomosciaSPLubJST, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(eGB_UdzialWeWladaniuNieruchomosciaSPLubJST?.PrzedmiotUdzialuWladania, selectTab, znajdzWKartotece);
        }

        public bool Find(RejEGB_UdzialGospodarowaniaNieruchomosciaSPLubJST rejEGB_UdzialGospodarowaniaNieruchomosciaSPLubJST, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_UdzialGospodarowaniaNieruchomosciaSPLubJST?.eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST, selectTab, znajdzWKartotece);
        }

        /// <summary>
        /// Steps to PrzedmiotUdzialuGZ1, the subject of the management share, and lets the overload
        /// for that type do the search.
        /// </summary>
        public bool Find(EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(eGB_UdzialGospodarowaniaNieruchomosciaSPLubJST?.PrzedmiotUdzialuGZ1, selectTab, znajdzWKartotece);
        }

        public bool Find(RejEGB_UdzialDzierzawy rejEGB_UdzialDzierzawy, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_UdzialDzierzawy?.eGB_UdzialDzierzawy, selectTab, znajdzWKartotece);
        }

        /// <summary>
        /// A lease share is found through its leased subject, like the other share types.
        /// </summary>
        public bool Find(EGB_UdzialDzierzawy eGB_UdzialDzierzawy, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(eGB_UdzialDzierzawy?.PrzedmiotUdzialuDzierzawy, selectTab, znajdzWKartotece);
        }

        public bool Find(RejEGB_JednostkaRejestrowa rejEGB_JednostkaRejestrowa, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_JednostkaRejestrowa?.EGB_JednostkaRejestrowa, selectTab, znajdzWKartotece);
        }

        /// <summary>
        /// Only one of the three unit kinds is expected to be set. They are checked in the order
        /// Jrg, Jrb, Jrl, and the first one that is set is searched. The cast to object makes each
        /// test a plain reference check, so an overloaded == on those types is not used. A null
        /// unit, or one with none of the three set, returns false.
        /// </summary>
        public bool Find(EGB_JednostkaRejestrowa eGB_JednostkaRejestrowa, bool selectTab = true, bool znajdzWKartotece = true)
        {
            if ((object)eGB_JednostkaRejestrowa?.Jrg != null)
                return Find(eGB_JednostkaRejestrowa.Jrg, selectTab, znajdzWKartotece);
            else if ((object)eGB_JednostkaRejestrowa?.Jrb != null)
                return Find(eGB_JednostkaRejestrowa.Jrb, selectTab, znajdzWKartotece);
            else if ((object)eGB_JednostkaRejestrowa?.Jrl != null)
                return Find(eGB_JednostkaRejestrowa.Jrl, selectTab, znajdzWKartotece);
            else
                return false;
        }

        public bool Find(RejEGB_Adres rejEGB_Adres, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_Adres?.eGB_Adres, selectTab, znajdzWKartotece);
        }

        /// <summary>
        /// The preview window is first moved to the address geometry's bounds, widened by
        /// ExtendBound with a margin of 10, and the related-object search runs after that. The ?.
        /// on FormPodlgad skips the move when no preview window is open.
        /// </summary>
        public bool Find(EGB_Adres eGB_Adres, bool selectTab = true, bool znajdzWKartotece = true)
        {
            FormPodlgad?.Find(ExtendBound(eGB_Adres?.Geom?.Bound, 10));
            return Wyszukaj(new FormObiektyPowiazane(this, eGB_Adres?.IncomingRelations).Wybierz(), selectTab, znajdzWKartotece);
        }

        public bool Find(RejEGB_Dzierzawa rejEGB_Dzierzawa, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_Dzierzawa?.eGB_Dzierzawa, selectTab, znajdzWKartotece);
        }

        /// <summary>
        /// A lease may cover a parcel, part of a parcel, a building or a premises. They are tried
        /// in that order and only the first one set is used. Unlike the other overloads, the
        /// chooser is built from the leased object itself, not from IncomingRelations. A lease with
        /// no subject set returns false.
        /// </summary>
        public bool Find(EGB_Dzierzawa eGB_Dzierzawa, bool selectTab = true, bool znajdzWKartotece = true)
        {
            if (eGB_Dzierzawa?.DzialkaObjetaDzierzawa != null)
                return Wyszukaj(new FormObiektyPowiazane(this, eGB_Dzierzawa?.DzialkaObjetaDzierzawa).Wybierz(), selectTab, znajdzWKartotece);
            else if (eGB_Dzierzawa?.CzescDzialkiObjetaDzierzawa != null)
                return Wyszukaj(new FormObiektyPowiazane(this, eGB_Dzierzawa?.CzescDzialkiObjetaDzierzawa).Wybierz(), selectTab, znajdzWKartotece);
            else if (eGB_Dzierzawa?.BudynekObjetyDzierzawa != null)
                return Wyszukaj(new FormObiektyPowiazane(this, eGB_Dzierzawa?.BudynekObjetyDzierzawa).Wybierz(), selectTab, znajdzWKartotece);
            else if (eGB_Dzierzawa?.LokalObjetyDzierzawa != null)
                return Wyszukaj(new FormObiektyPowiazane(this, eGB_Dzierzawa?.LokalObjetyDzierzawa).Wybierz(), selectTab, znajdzWKartotece);
            else
                return false;
        }

        public bool Find(RejEGB_Klasouzytek rejEGB_Klasouzytek, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_Klasouzytek?.eGB_Klasouzytek, selectTab, znajdzWKartotece);
        }

        /// <summary>
        /// The first parcel that refers to the land-use contour is searched, with true passed for
        /// both flags whatever the caller gave. A null argument short-circuits the whole chain and
        /// passes null. When no parcel is among the incoming relations, First throws
        /// InvalidOperationException.
        /// </summary>
        public bool Find(EGB_Klasouzytek eGB_Klasouzytek, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(eGB_Klasouzytek?.IncomingRelations.OfType<EGB_DzialkaEwidencyjna>().First(), true, true);
        }

        public bool Find(RejEGB_Zmiana rejEGB_Zmiana, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_Zmiana?.eGB_Zmiana, selectTab, znajdzWKartotece);
        }

        /// <summary>
        /// Change records are found through the objects that refer to them, so the user picks from
        /// everything the change touches.
        /// </summary>
        public bool Find(EGB_Zmiana eGB_Zmiana, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Wyszukaj(new FormObiektyPowiazane(this, eGB_Zmiana?.IncomingRelations).Wybierz(), selectTab, znajdzWKartotece);
        }

        public bool Find(RejEGB_OperatTechniczny rejEGB_OperatTechniczny, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Find(rejEGB_OperatTechniczny?.eGB_OperatTechniczny, selectTab, znajdzWKartotece);
        }

        /// <summary>
        /// Same as the change overload. The user chooses among the objects that refer to the
        /// technical survey file.
        /// </summary>
        public bool Find(EGB_OperatTechniczny eGB_OperatTechniczny, bool selectTab = true, bool znajdzWKartotece = true)
        {
            return Wyszukaj(new FormObiektyPowiazane(this, eGB_OperatTechniczny?.IncomingRelations).Wybierz(), selectTab, znajdzWKartotece);
        }

        /// <summary>
        /// Runs the export on a worker thread and keeps the form responsive until it ends. The
        /// progress handler is attached before the thread starts, so progress from the first saved
        /// feature is already reported.
        /// </summary>
        void Eksportuj(string fileName)
        {
            ProgressBar(0);
            toolStripStatusLabel.Text = "Eksportowanie danych...";
            manager.FeatureSaved += FeatureExported;
            string newFileName = "";
            Exception blad = null;
            // The thread is kept in the form's thread field, so other code of the form can see it
            // while the export is running.
            thread =
                new Thread(
                    () =>
                    {
                        // newFileName is written on the worker thread and read only after IsAlive
                        // turns false, so the path is complete when it is read. If the worker
                        // throws, the exception is kept and reported on the UI thread.
                        try
                        {
                            newFileName = manager.Eksportuj(fileName);
                        }
                        catch (Exception ex)
                        {
                            blad = ex;
                        }
                    });
            thread.Start();
            // This busy loop pumps the message queue with DoEvents until the worker ends. That
            // lets FeatureExported update the progress bar and the form repaint while the caller
            // of Eksportuj stays blocked.
            while (thread.IsAlive)
            {
                Application.DoEvents();
            }
            // The handler is detached before the error check, so it comes off on both the success
            // and the failure path. Without this, each export would add one more subscription to
            // the manager.
            manager.FeatureSaved -= FeatureExported;
            // On failure the message is shown in the status bar, and the progress bar stays where
            // the export left it.
            if (blad != null)
            {
                toolStripStatusLabel.Text = "Błąd: " + blad.Message;
                return;
            }
            ProgressBar(100);
            toolStripStatusLabel.Text = "OK";
            // An empty or null result means the export produced no file to open. Otherwise the
            // path goes to Process.Start, which opens it with its associated program.
            if (string.IsNullOrEmpty(newFileName))
                return;
            Process.Start(newFileName);
        }

        /// <summary>
        /// The user picks a report template, which is passed as the input to the export; the output
        /// path comes back from manager.Eksportuj. Cancelling the dialog does nothing.
        /// </summary>
        void EksportujDialog(string filter)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Wskaż szablon raportu";
            openFileDialog.Filter = filter;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Eksportuj(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Offers CSV templates to the shared export path.
        /// </summary>
        void ExportToCSV()
        {
            EksportujDialog("*Pliki cvs (*.csv)|*.csv");
        }

        /// <summary>
        /// Offers Excel workbook templates to the shared export path.
        /// </summary>
        void ExportToExcell()
        {
            EksportujDialog("*Pliki xls i xlsx (*.xls; *xlsx)|*.xls;*xlsx");
        }

        private void StatystykaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RaportStatystyka();
        }

        private void ToolStripButtonStatystyka_Click(object sender, EventArgs e)
        {
            StatystykaToolStripMenuItem_Click(sender, e);
        }

        private void WypisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RaportWypis();
        }

        private void ToolStripButtonWypis_Click(object sender, EventArgs e)
        {
            WypisToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The report is written to a fixed file name in the user's temp folder and then opened.
        /// Nothing happens unless the selected land-unit combo item is a land register unit.
        /// </summary>
        private void PorownanieKlasouytkowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "raport klasoużytków.pdf");
            if (comboBoxJednostkiRejestroweGruntowe.SelectedItem is RejEGB_JednostkaRejestrowaGruntow jrg)
            {
                GenerujRaportKlasouzytkow(path, jrg.eGB_JednostkaRejestrowaGruntow);
                Process.Start(path);
            }
        }

        private void MicrosoftExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportToExcell();
        }

        private void PlikCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportToCSV();
        }

        private void MicrosoftExcelButtonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MicrosoftExcelToolStripMenuItem_Click(sender, e);
        }

        private void plikCSVButtonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PlikCSVToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The wyrys (map extract) is produced by the preview routine Podglad.
        /// </summary>
        private void WyrysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Podglad();
        }

        private void ToolStripButtonWyrys_Click(object sender, EventArgs e)
        {
            WyrysToolStripMenuItem_Click(sender, e);
        }

        private void ZamknijToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OProgramieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OProgramie();
        }

        private void ToolStripButtonInfo_Click(object sender, EventArgs e)
        {
            OProgramieToolStripMenuItem_Click(sender, e);
        }

        private void OtworzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Open();
        }

        private void ToolStripButtonOtworz_Click(object sender, EventArgs e)
        {
            OtworzToolStripMenuItem_Click(sender, e);
        }

        private void ToolStripButtonFind_Click(object sender, EventArgs e)
        {
            FindToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The search dialog gets this form so it can call back into the Find overloads; it is
        /// shown modally.
        /// </summary>
        private void FindToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormZnajdz formZnajdz = new FormZnajdz(this);
            formZnajdz.ShowDialog();
        }

        private void ToolStripButtonInstrukcjaObslugi_Click(object sender, EventArgs e)
        {
            InstrukcjaObslugiToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The manual is looked up in a Pomoc subfolder next to the running assembly, so it must be
        /// installed beside the executable.
        /// </summary>
        private void InstrukcjaObslugiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(
                System.IO.Path.Combine(
                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                    "Pomoc\\GML Rejestr Gruntów - instrukcja obsługi.pdf"));
        }

        private void WypisZJRButtonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WypisToolStripMenuItem_Click(sender, e);
        }

        private void PorownanieKlasouzytkowButtonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PorownanieKlasouytkowToolStripMenuItem_Click(sender, e);
        }

        private void ZestawienieJRButtonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WypisZWszystkichJRToolStripMenuItem_Click(sender, e);
        }


        /// <summary>
        /// The check is true when the licence is null, when Licencjobiorca is null, or when the
        /// licensee text contains the unregistered marker. For example, a null licence makes the ?.
        /// chain yield null, and null != false is true, so Reklama is shown. The all-units report
        /// runs only when the licensee text exists and lacks the marker.
        /// </summary>
        private void WypisZWszystkichJRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (license?.Licencjobiorca?.Contains("niezarejestrowana") != false)
            {
                Reklama();
                return;
            }
            RaportWypisAll();
        }

        private void ZestawieniePorownaniaKlasouzytkowButtonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZestawienieKlasouzytkowToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Uses the same licence check as the all-units extract, then writes the summary PDF to a
        /// fixed name in the temp folder and opens it.
        /// </summary>
        private void ZestawienieKlasouzytkowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (license?.Licencjobiorca?.Contains("niezarejestrowana") != false)
            {
                Reklama();
                return;
            }
            var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "zestawienie klasoużytków.pdf");
            GenerujZestawienieKlasouzytkow(path);
            Process.Start(path);
        }

        /// <summary>
        /// Protected by the same licence check. The shared dialog's filter is saved, replaced with
        /// a CSV filter, and put back afterwards, so other handlers that use the dialog keep their
        /// own filter. The OK status and full progress bar are set after the dialog whether or not
        /// a file was chosen.
        /// </summary>
        private void zestawienieKlasouzytkowCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (license?.Licencjobiorca?.Contains("niezarejestrowana") != false)
            {
                Reklama();
                return;
            }
            toolStripStatusProgressBar.Value = 0;
            var filter = saveFileDialog.Filter;
            saveFileDialog.Filter = "Plik csv (.csv)|*.csv";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                GenerujZestawienieKlasouzytkowCSV(saveFileDialog.FileName);
            }
            toolStripStatusLabel.Text = "OK: Zestawienie klasoużytków wygenerowano";
            saveFileDialog.Filter = filter;
            toolStripStatusProgressBar.Value = toolStripStatusProgressBar.Maximum;
        }

        private void zestawieniePorownaniaKlasouzytkowCSVButtonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zestawienieKlasouzytkowCSVToolStripMenuItem_Click(sender, e);
        }

        //PunktyGraniczne
        internal void ZestawieniePunktToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (comboBoxJednostkiRejestroweGruntowe.SelectedItem != null)
            {
                toolStripStatusProgressBar.Value = 0;
                var filter = saveFileDialog.Filter;
                saveFileDialog.Filter = "Plik Txt (.txt)|*.txt";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    RejEGB_JednostkaRejestrowaGruntow jednostka = (RejEGB_JednostkaRejestrowaGruntow)comboBoxJednostkiRejestroweGruntowe.SelectedItem;
                    if (jednostka == null)
                    {
                        toolStripStatusLabel.Text = "Błąd: Nie wybrano jednostki rejestrowej gruntów.";
                        return;
                    }
                    EGB_JednostkaRejestrowaGruntow jR = jednostka.eGB_JednostkaRejestrowaGruntow;
                    // Only parcels reached through the selected unit are passed to the writer; the
                    // two true arguments are used the same way as in the other point and building
                    // exports.
                    new Raporty.CSV.CSVZestawieniePunktowGranicznych().SaveFile(saveFileDialog.FileName, manager.GetFeatures<EGB_DzialkaEwidencyjna>(jR), true, true);
                }
                toolStripStatusLabel.Text = "OK: Zestawienie Punktów granicznych wygenerowano";
                saveFileDialog.Filter = filter;
                toolStripStatusProgressBar.Value = toolStripStatusProgressBar.Maximum;
            }
        }

        /// <summary>
        /// The licence-checked variant of the point export. It passes every parcel the manager
        /// holds, not just those of one unit.
        /// </summary>
        private void zestawieniePunktówGranicznychToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (license?.Licencjobiorca?.Contains("niezarejestrowana") != false)
            {
                Reklama();
                return;
            }
            toolStripStatusProgressBar.Value = 0;
            var filter = saveFileDialog.Filter;
            saveFileDialog.Filter = "Plik Tekstowy (.txt)|*.txt";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                new Raporty.CSV.CSVZestawieniePunktowGranicznych().SaveFile(saveFileDialog.FileName, manager.GetFeatures<EGB_DzialkaEwidencyjna>(), true, true);
            }
            saveFileDialog.Filter = filter;
            toolStripStatusLabel.Text = "OK: Zestawienie Punktów granicznych wygenerowano";
            toolStripStatusProgressBar.Value = toolStripStatusProgressBar.Maximum;
        }

        private void zestawieniePunktówGranicznychToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ZestawieniePunktToolStripMenuItem_Click(sender, e);
        }

        private void zestawieniePunktówGranicznychToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            zestawieniePunktówGranicznychToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The building-unit export has no licence check; it mirrors the per-unit boundary point
        /// export.
        /// </summary>
        private void arkuszBudynkowyDlaJRBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripStatusProgressBar.Value = 0;
            var filter = saveFileDialog.Filter;
            saveFileDialog.Filter = "Plik Tekstowy (.txt)|*.txt";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // A building unit must be selected; the buildings exported are those of that unit.
                // An early return here skips restoring the dialog filter, so the text filter stays
                // on the shared dialog.
                if ((RejEGB_JednostkaRejestrowaBudynkow)comboBoxJednostkiRejestroweBudynkowe.SelectedItem == null)
                {
                    toolStripStatusLabel.Text = "Błąd: Nie wybrano jednostki rejestrowej budynków.";
                    return;
                }

                RejEGB_JednostkaRejestrowaBudynkow jednostkaBudynkow = (RejEGB_JednostkaRejestrowaBudynkow)comboBoxJednostkiRejestroweBudynkowe.SelectedItem;
                if (jednostkaBudynkow == null)
                {
                    toolStripStatusLabel.Text = "Błąd: Brak budynkow w wybranej jednostce rejestrowej";
                    return;
                }
                EGB_JednostkaRejestrowaBudynkow jR = jednostkaBudynkow.eGB_JednostkaRejestrowaBudynkow;
                // Buildings are gathered through the selected building unit.
                FeatureCollection featureCollection = manager.GetFeatures<EGB_Budynek>(jR);
                new Raporty.CSV.CSVArkuszBudynkowy().SaveFile(saveFileDialog.FileName, featureCollection, true, true);

            }

            // Puts back the dialog filter saved at the start of the handler. The early error
            // returns above skip this line.
            saveFileDialog.Filter = filter;
            toolStripStatusLabel.Text = "OK: Dane do arkusza budynkowego wygenerowano";
            toolStripStatusProgressBar.Value = toolStripStatusProgressBar.Maximum;
            toolStripStatusProgressBar.Value = toolStripStatusProgressBar.Maximum;
        }

        /// <summary>
        /// Protected by the licence check, it exports every building the manager holds, without a
        /// unit filter.
        /// </summary>
        private void arkuszBudynkowyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (license?.Licencjobiorca?.Contains("niezarejestrowana") != false)
            {
                Reklama();
                return;
            }
            toolStripStatusProgressBar.Value = 0;
            var filter = saveFileDialog.Filter;
            saveFileDialog.Filter = "Plik Tekstowy (.txt)|*.txt";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                new Raporty.CSV.CSVArkuszBudynkowy().SaveFile(saveFileDialog.FileName, manager.GetFeatures<EGB_Budynek>(), true, true);
            }
            saveFileDialog.Filter = filter;
            toolStripStatusLabel.Text = "OK: Dane do arkusza budynkowego wygenerowano";
            toolStripStatusProgressBar.Value = toolStripStatusProgressBar.Maximum;
        }

        private void arkuszBudynkowyDlaJRBToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            arkuszBudynkowyDlaJRBToolStripMenuItem_Click(sender, e);
        }

        private void arkuszBudynkowyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            arkuszBudynkowyToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// CzyLicencjaZarejestrowana decides the licence check here. The protocols need the
        /// boundary-setting data in ustaleniaGranic, and while that is null the user is told to
        /// mark boundary sections on the map first. The report call runs on the UI thread, so the
        /// form is busy until it returns.
        /// </summary>
        private void ProtokolUstalenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CzyLicencjaZarejestrowana())
            {
                if(ustaleniaGranic != null)
                {
                    toolStripStatusLabel.Text = "Generowanie protokołów ustaleń...";
                    toolStripStatusProgressBar.Value = 0;
                    ustaleniaGranic.RaportProtokolUstalenDOCX();
                    toolStripStatusLabel.Text = "OK";
                    toolStripStatusProgressBar.Value = 100;

                }
                else
                    MessageBox.Show("Brak odcinków granic do wygenerowania protokołów ustaleń. Zaznacz w oknie mapy odcinki do ustalenia granic", "Brak odcinków do ustaleń granic", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

        }

        private void ProtokolUstalenToolStripMenuItemDropDownButton_Click(object sender, EventArgs e)
        {
            ProtokolUstalenToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Same flow as the standard protocol, but it calls the A3 layout of the report.
        /// </summary>
        private void ProtokołUstalenA3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CzyLicencjaZarejestrowana())
            {
                if (ustaleniaGranic != null)
                {
                    toolStripStatusLabel.Text = "Generowanie protokołów ustaleń...";
                    toolStripStatusProgressBar.Value = 0;
                    ustaleniaGranic.RaportProtokolUstalenA3DOCX();
                    toolStripStatusLabel.Text = "OK";
                    toolStripStatusProgressBar.Value = 100;

                }
                else
                    MessageBox.Show("Brak odcinków granic do wygenerowania protokołów ustaleń. Zaznacz w oknie mapy odcinki do ustalenia granic", "Brak odcinków do ustaleń granic", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        private void ProtokolUstalenA3ToolStripMenuItemDropDownButton_Click(object sender, EventArgs e)
        {
            ProtokołUstalenA3ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Notices need the same boundary-setting data as the protocols. When it is missing, the
        /// message shown is the protocol message.
        /// </summary>
        private void ZawiadomienieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CzyLicencjaZarejestrowana())
            {
                if (ustaleniaGranic != null)
                {
                    toolStripStatusLabel.Text = "Generowanie zawiadomień...";
                    toolStripStatusProgressBar.Value = 0;
                    ustaleniaGranic.RaportZawiadomienieDOCX();
                    toolStripStatusLabel.Text = "OK";
                    toolStripStatusProgressBar.Value = 100;

                }
                else
                    MessageBox.Show("Brak odcinków granic do wygenerowania protokołów ustaleń. Zaznacz w oknie mapy odcinki do ustalenia granic", "Brak odcinków do ustaleń granic", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        private void ZawiadomienieToolStripMenuItemDropDownButton_Click(object sender, EventArgs e)
        {
            ZawiadomienieToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The BIP variant of the notice follows the same licence and data checks as the other
        /// boundary documents.
        /// </summary>
        private void ZawiadomienieBIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CzyLicencjaZarejestrowana())
            {
                if (ustaleniaGranic != null)
                {
                    toolStripStatusLabel.Text = "Generowanie zawiadomień BIP...";
                    toolStripStatusProgressBar.Value = 0;
                    ustaleniaGranic.RaportZawiadomienieBIPDOCX();
                    toolStripStatusLabel.Text = "OK";
                    toolStripStatusProgressBar.Value = 100;

                }
                else
                    MessageBox.Show("Brak odcinków granic do wygenerowania protokołów ustaleń. Zaznacz w oknie mapy odcinki do ustalenia granic", "Brak odcinków do ustaleń granic", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        private void ZawiadomienieBIPToolStripMenuItemDropDownButton_Click(object sender, EventArgs e)
        {
            ZawiadomienieBIPToolStripMenuItem_Click(sender, e);
        }
    }
}
