/*
 * Keeps the main window's state and loads a GML file. Open runs Manager.Load through ThreadStart
 * and takes the progress from FeatureReaded. When ThreadStart succeeds and no exception is kept,
 * the result goes to UstawManager, which replaces manager, licence and report factory, clears the
 * six grids and fills the unit combo box. The combo box handlers pass the item the user committed
 * to the matching Refresh method. CzyLicencjaZarejestrowana gates licensed functions and shows the
 * about box with its advert when it fails.
 */
using ExControls;
using GMLRejestrGruntow.PunktyGraniczne;
using GMLRejestrGruntow.Ustalenia;
using LicenseManager;
using OknoMapy;
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.GML;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace GMLRejestrGruntow
{
    /// <summary>
    /// The constructor, fields and members that the other parts of the form call. The window opens
    /// without data; a Manager is made when a file is opened.
    /// </summary>
    public partial class FormRejestrGruntow : Form
    {
        /// <summary>
        /// Container for the components that InitializeComponent creates.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Replaced only by UstawManager, after a load that raised no exception; a failed load
        /// leaves the previous file's data in place.
        /// </summary>
        private Manager manager;
        /// <summary>
        /// Taken from the loaded Manager, so it stays null until a file has been opened, and the
        /// licence check fails until then.
        /// </summary>
        private License license;
        /// <summary>
        /// Rebuilt for each new Manager, so reports always read the file that is currently shown.
        /// </summary>
        private PeldaNex.RaportFactory rf;
        private Thread thread;
        /// <summary>
        /// Set to the system temporary folder in the constructor; internal, so other classes of the
        /// assembly can read it.
        /// </summary>
        internal string raportyFolder;
        /// <summary>
        /// The window title as InitializeComponent left it, captured once in the constructor.
        /// </summary>
        private string aplikacja;
        private string wersja;
        /// <summary>
        /// The map preview; it can be disposed while this field still refers to it, which is why
        /// callers go through FormPodlgad.
        /// </summary>
        private FormOknoMapy formPodglad;
        private FormKartoteka formKartoteka;
        private FormPunktyGraniczne formPunktyGraniczne;
        private UstaleniaGranic ustaleniaGranic;

        /// <summary>
        /// Data of the opened file; null until a file has been opened.
        /// </summary>
        public Manager Manager => manager;

        /// <summary>
        /// The map preview while it is open, otherwise null.
        /// </summary>
        public FormOknoMapy FormPodlgad => (formPodglad != null && !formPodglad.IsDisposed) ? formPodglad : null;

        /// <summary>
        /// The land unit chosen in its combo box, whose boundaries are settled.
        /// </summary>
        internal EGB_JednostkaRejestrowaGruntow WybranaJednostkaRejestrowaGruntow => (comboBoxJednostkiRejestroweGruntowe.SelectedItem as RejEGB_JednostkaRejestrowaGruntow)?.eGB_JednostkaRejestrowaGruntow;

        /// <summary>
        /// InitializeComponent must run first, since aplikacja reads the title that it sets.
        /// </summary>
        public FormRejestrGruntow()
        {
            InitializeComponent();
            aplikacja = Text;
            wersja = Application.ProductVersion;
            raportyFolder = Path.GetTempPath();
        }

        /// <summary>
        /// Loads the chosen GML file on a worker thread and shows its data.
        /// </summary>
        private void Open()
        {
            // On cancel the method ends before touching the status bar or the current data.
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string fileName = openFileDialog.FileName;
            // The new data is built in a local, so manager keeps the old file until the load
            // succeeds.
            Manager wczytany = null;
            Exception blad = null;
            ResetProgressBar();
            toolStripStatusLabel.Text = fileName;
            // Repaints the status strip now, so the file name shows before the load starts.
            statusStrip.Refresh();
            try
            {
                wczytany = new Manager();
                // Progress of reading is sent to the progress bar through FeatureExported.
                wczytany.FeatureReaded += FeatureExported;
                // When ThreadStart returns false, the method ends here with no message and with
                // the previous data still shown.
                if (!ThreadStart(() =>
                {
                    // The load's exception is caught inside the lambda and kept in blad, because
                    // an exception raised on another thread would not reach the outer catch.
                    try
                    {
                        wczytany.Load(fileName);
                    }
                    catch (Exception ex)
                    {
                        blad = ex;
                    }
                }))
                {
                    return;
                }
                // Unsubscribed after the load, so this Manager no longer drives the progress bar.
                wczytany.FeatureReaded -= FeatureExported;
            }
            catch (Exception ex)
            {
                blad = ex;
            }

            // On error the status shows the message and a message box names the file, and the
            // previous Manager stays in use.
            if (blad != null)
            {
                toolStripStatusLabel.Text = "Błąd: " + blad.Message;
                MessageBox.Show(blad.Message, fileName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            UstawManager(wczytany);
            // Percentage divides integers and truncates, so the bar may end short (Counter 2 of
            // Count 3 gives 200 / 3 = 66); this sets it to full.
            ProgressBar(100);
            toolStripStatusLabel.Text = "OK: " + fileName;
        }

        /// <summary>
        /// Shows the data of a loaded file: its licence, the units in the first combo box and the
        /// first unit's precincts, and the open record and map windows.
        /// </summary>
        private void UstawManager(Manager wczytany)
        {
            // The caller has checked wczytany for errors; every following step reads this field or
            // its licence.
            manager = wczytany;
            license = manager.License;
            rf = new PeldaNex.RaportFactory(manager);
            // Cleared before new data is shown, so no rows from the previous file stay in the
            // grids.
            ClearDataGridViews();

            // The units are read from the Manager's feature dictionary and wrapped as
            // RejEGB_JednostkaEwidencyjna for display in the combo box.
            List<RejEGB_JednostkaEwidencyjna> jednostki = manager.GetFeatures<EGB_JednostkaEwidencyjna>().Values.Cast<EGB_JednostkaEwidencyjna>().ToList().ConvertAll(x => (RejEGB_JednostkaEwidencyjna)x);
            // List.Sort uses the wrapper's default comparison, so the combo box lists the units in
            // that order.
            jednostki.Sort();
            comboBoxJednostkiEwidencyjne.DataSource = new BindingSource(new ExBindingList<RejEGB_JednostkaEwidencyjna>(jednostki), null);
            // Binding a non-empty list makes the first item current; SelectedItem is null only
            // when the file has no units, and then no precincts are loaded.
            if (comboBoxJednostkiEwidencyjne.SelectedItem != null)
            {
                // Called directly because SelectionChangeCommitted is raised only by user choices,
                // not by setting DataSource.
                RefreshJEW((RejEGB_JednostkaEwidencyjna)comboBoxJednostkiEwidencyjne.SelectedItem);
            }

            RefreshKartoteka();
            // FormPodlgad is null when the preview was never opened or has been disposed, so only
            // a live preview gets the new feature collection.
            if (FormPodlgad != null)
            {
                formPodglad.FeatureCollection = manager.FeatureCollection;
            }
        }

        /// <summary>
        /// Tells that the function needs a registered licence.
        /// </summary>
        private void Reklama()
        {
            // With true, the about box also shows the advert label.
            new FormOProgramie(license, true).ShowDialog();
        }

        /// <summary>
        /// True for a valid licence with a registered licensee; otherwise the advert is shown.
        /// </summary>
        internal bool CzyLicencjaZarejestrowana()
        {
            // A null licence makes the left side null, and null == false is false, so the advert
            // shows; a licensee text containing "niezarejestrowana" gives true == false, also
            // false. IsValid runs only when both checks pass, so license is non-null there.
            if (license?.Licencjobiorca?.Contains("niezarejestrowana") == false && license.IsValid())
            {
                return true;
            }

            Reklama();
            return false;
        }

        private void ClearDataGridView(ExDataGridView exDataGridView)
        {
            exDataGridView.DataSource = null;
        }

        /// <summary>
        /// Unbinds all six grids; the combo boxes keep their lists.
        /// </summary>
        private void ClearDataGridViews()
        {
            ClearDataGridView(exDataGridViewDzialki);
            ClearDataGridView(exDataGridViewBudynki);
            ClearDataGridView(exDataGridViewLokale);
            ClearDataGridView(exDataGridViewUdzialyDoGruntu);
            ClearDataGridView(exDataGridViewUdzialyDoBudynku);
            ClearDataGridView(exDataGridViewUdzialyDoLokalu);
        }

        /// <summary>
        /// An object picked on the map is shown in the register.
        /// </summary>
        private void MapFeatureSelected(object sender, OknoMapyEventArgs e)
        {
            // Only the first FeatureMember in the map's collection is used, and a selection with
            // none of them does nothing.
            FeatureMember featureMember = e.FeatureCollection.Values.OfType<FeatureMember>().FirstOrDefault();
            if (featureMember != null)
            {
                Wyszukaj(featureMember, true, true);
            }
        }

        /// <summary>
        /// Subscribed to FeatureReaded during Open; it turns each progress event into a bar
        /// position through Percentage, which is 0 while Count is 0.
        /// </summary>
        private void FeatureExported(object sender, ProgressEventArgs e)
        {
            ProgressBar(e.Percentage);
        }

        /// <summary>
        /// Prepares an empty bar and a status line asking for a file, since the window opens with
        /// no data.
        /// </summary>
        private void FormRejestrGruntow_Load(object sender, EventArgs e)
        {
            ResetProgressBar();
            toolStripStatusLabel.Text = "Otwórz plik GML";
        }

        private void FormRejestrGruntow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The null-conditional calls skip windows that were never created.
            formPodglad?.Close();
            formKartoteka?.Close();
            formPunktyGraniczne?.Close();
        }

        /// <summary>
        /// Because SelectionChangeCommitted fires only on a user's choice, this and the handlers
        /// below are not run by data binding.
        /// </summary>
        private void ComboBoxJednostkiEwidencyjne_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBoxJednostkiEwidencyjne.SelectedItem != null)
            {
                RefreshJEW((RejEGB_JednostkaEwidencyjna)comboBoxJednostkiEwidencyjne.SelectedItem);
            }
        }

        private void ComboBoxObrebyEwidencyjne_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBoxObrebyEwidencyjne.SelectedItem != null)
            {
                RefreshOBR((RejEGB_ObrebEwidencyjny)comboBoxObrebyEwidencyjne.SelectedItem);
            }
        }

        private void ComboBoxJednostkiRejestroweGruntowe_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBoxJednostkiRejestroweGruntowe.SelectedItem != null)
            {
                RefreshJRG((RejEGB_JednostkaRejestrowaGruntow)comboBoxJednostkiRejestroweGruntowe.SelectedItem);
            }
        }

        private void ComboBoxJednostkiRejestroweBudynkowe_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBoxJednostkiRejestroweBudynkowe.SelectedItem != null)
            {
                RefreshJRB((RejEGB_JednostkaRejestrowaBudynkow)comboBoxJednostkiRejestroweBudynkowe.SelectedItem);
            }
        }

        private void ComboBoxJednostkiRejestroweLokalowe_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboBoxJednostkiRejestroweLokalowe.SelectedItem != null)
            {
                RefreshJRL((RejEGB_JednostkaRejestrowaLokali)comboBoxJednostkiRejestroweLokalowe.SelectedItem);
            }
        }

        /// <summary>
        /// Controls created by InitializeComponent; the combo boxes among them drive the Refresh
        /// methods through the handlers above.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxJednostkiRejestroweGruntowe;
        private System.Windows.Forms.TabControl tabControlPrzedmioty;
        private System.Windows.Forms.TabPage tabPageDzialki;
        private ExControls.ExDataGridView exDataGridViewDzialki;
        private System.Windows.Forms.TabPage tabPageBudynki;
        private ExControls.ExDataGridView exDataGridViewBudynki;
        private System.Windows.Forms.TabPage tabPageLokale;
        private ExControls.ExDataGridView exDataGridViewLokale;
        private System.Windows.Forms.ComboBox comboBoxJednostkiEwidencyjne;
        private System.Windows.Forms.Label labelJE;
        private System.Windows.Forms.Label labelOBR;
        private System.Windows.Forms.ComboBox comboBoxObrebyEwidencyjne;
        private System.Windows.Forms.Label labelJRG;
        private System.Windows.Forms.Label labelKw;
        private System.Windows.Forms.TextBox textBoxKw;
        private System.Windows.Forms.TextBox textBoxGsp;
        private System.Windows.Forms.Label labelGsp;
        private System.Windows.Forms.TabControl tabControlPodmioty;
        private System.Windows.Forms.TabPage tabPageUdzialyDoGruntu;
        private ExControls.ExDataGridView exDataGridViewUdzialyDoGruntu;
        private System.Windows.Forms.TabPage tabPageUdzialyDoBudynku;
        private ExControls.ExDataGridView exDataGridViewUdzialyDoBudynku;
        private System.Windows.Forms.TabPage tabPageUdzialyDoLokalu;
        private ExControls.ExDataGridView exDataGridViewUdzialyDoLokalu;
        private System.Windows.Forms.Label labelSumaUdzialowWl;
        private System.Windows.Forms.TextBox textBoxSumaUdzialowWl;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonOtworz;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonEksportDanych;
        /// <summary>
        /// Many commands appear twice, once as an item of a toolbar drop-down and once on the menu
        /// strip, as separate objects with separate fields.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem MicrosoftExcelButtonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plikCSVButtonToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonWyrys;
        private System.Windows.Forms.ToolStripButton ToolStripButtonPunktyGraniczne;
        private System.Windows.Forms.ToolStripButton toolStripButtonKartoteka;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonStatystyka;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem protokolUstalenToolStripMenuItemDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem protokolUstalenA3ToolStripMenuItemDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem skorowidzProtokolowToolStripMenuItemDropDown;
        private System.Windows.Forms.ToolStripMenuItem skorowidzDzialekToolStripMenuItemDropDown;
        private System.Windows.Forms.ToolStripMenuItem zawiadomienieToolStripMenuItemDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem zawiadomienieBIPToolStripMenuItemDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem zawiadomienieBIPwszystkieDzialkiToolStripMenuItemDropDown;
        private System.Windows.Forms.ToolStripMenuItem listaObecnosciToolStripMenuItemDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem paryToolStripMenuItemDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem ksiazkaNadawczaToolStripMenuItemDropDown;
        private System.Windows.Forms.ToolStripMenuItem arkuszNadawczyToolStripMenuItemDropDown;
        private System.Windows.Forms.ToolStripMenuItem zwrotkaToolStripMenuItemDropDown;
        private System.Windows.Forms.ToolStripMenuItem adresyZbiorczoToolStripMenuItemDropDown;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonWypisy;
        private System.Windows.Forms.ToolStripMenuItem wypisZJRButtonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem porownanieKlasouzytkowButtonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zestawieniePunktówGranicznychToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem arkuszBudynkowyDlaJRBToolStripMenuItem1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonZestawienia;
        private System.Windows.Forms.ToolStripMenuItem zestawienieJRButtonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zestawieniePorownaniaKlasouzytkowButtonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zestawieniePorownaniaKlasouzytkowCSVButtonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zestawieniePunktówGranicznychToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem arkuszBudynkowyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem zestawienieKonturowKlasyfikacyjnychCSVToolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem zestawienieKonturowUzytkowGruntowychCSVToolStripDropDownButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonFind;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonInfo;
        private System.Windows.Forms.ToolStripButton toolStripButtonInstrukcjaObslugi;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem plikToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem otworzToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eksportujToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem microsoftExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plikCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zamknijToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oknoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wyrysToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem punktyGraniczneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kartotekaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nArzędziaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem raportyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statystykaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ustaleniaGranicToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem protokolUstalenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem protokołUstalenA3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem skorowidzProtokolowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem skorowidzDzialekToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zawiadomienieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zawiadomienieBIPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zawiadomienieBIPwszystkieDzialkiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listaObecnosciToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem paryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ksiazkaNadawczaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arkuszNadawczyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zwrotkaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adresyZbiorczoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wypisyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wypisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem porownanieKlasouytkowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zestawieniePunktToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arkuszBudynkowyDlaJRBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zestawieniaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wypisZWszystkichJRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zestawienieKlasoużytkówToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zestawienieKlasoużytkówCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zestawieniePunktówGranicznychToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arkuszBudynkowyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zestawienieKonturowKlasyfikacyjncyhCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zestawienieKonturowUzytkowGruntowychCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pomocToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oProgramieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem instrukcjaObslugiToolStripMenuItem;
        /// <summary>
        /// Open reads FileName from this dialog once it returns OK.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.StatusStrip statusStrip;
        /// <summary>
        /// Set to 0 through ResetProgressBar before loading and moved by ProgressBar during and
        /// after the load.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar toolStripStatusProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ComboBox comboBoxJednostkiRejestroweLokalowe;
        private System.Windows.Forms.ComboBox comboBoxJednostkiRejestroweBudynkowe;
        private System.Windows.Forms.Label labelJRB;
        private System.Windows.Forms.Label labelJRL;
    }
}
