/*
 * Drives the main FormRejestrGruntow window, its search, the records window, related dialogs and
 * several reports, reaching private fields and handlers by reflection. The constructor builds the
 * features, resolves relations and hands the Manager to the form through UstawManager before any
 * fact runs; tests that add features repeat ResolveRelations and UstawManager. Modal dialogs are
 * answered by WinForms timers, which fire inside the dialog's own message loop. Reports are
 * written to temporary files and checked as text, through pdftotext for PDFs and the Open XML SDK
 * for docx.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using ExControls;
using GMLRejestrGruntow;
using GMLRejestrGruntow.Ustalenia;
using SytaVio;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.Dzierzawa;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;
using SytaVio.ModelPodstawowy;
using Tests.Raporty;
using Xunit;

// Open forms and message boxes are one list for the whole process, which tests read and close:
// the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GMLRejestrGruntowTests
{
    /// <summary>
    /// The main window over a Manager whose features are built in code: unit J, precinct O1, land
    /// units G1 (parcels 101/1 and 102, two ownership shares of 1/2) and G2 (parcels 205/3 and
    /// 300). 101/1 shares two boundary points with 102 and two with 205/3; 300 touches none.
    /// </summary>
    [Collection("WinForms")]
    public class FormRejestrGruntowTests : IDisposable
    {
        /// <summary>
        /// A new window is created for every fact and closed in Dispose.
        /// </summary>
        readonly FormRejestrGruntow form = new FormRejestrGruntow();
        readonly Manager manager;
        /// <summary>
        /// The four parcels that the assertions compare by reference.
        /// </summary>
        readonly EGB_DzialkaEwidencyjna d1011, d102, d2053, d300;

        public FormRejestrGruntowTests()
        {
            // A Manager reads Schema.StringTable, whose texts are hidden; the
            // test fills its cache with neutral tokens "s0", "s1", ... through InternalsVisibleTo.
            Schema.StringTable.StringCache = Enumerable.Range(0, 4096).Select(i => "s" + i).ToArray();
            manager = new Manager();
            DateTime start = new DateTime(2020, 1, 1);
            // The unit gets an empty boundary-point list; each feature's Id also serves as its
            // identifier under "PL".
            var jednostka = new EGB_JednostkaEwidencyjna("J", null, Id("J"), start, start, null, "0101_1", "Gmina", new List<EGB_PunktGraniczny>(), null);
            var obreb = new EGB_ObrebEwidencyjny("O1", null, Id("O1"), start, start, null, "0101_1.0001", null, "Obręb", null, null);
            obreb.LokalizacjaObrebu_relation = Rel(jednostka);
            var g1 = Jrg("G1", obreb, start);
            var g2 = Jrg("G2", obreb, start);
            // Six boundary points P1 to P6; the index into punkty is one less than the number in
            // the name.
            var punkty = Enumerable.Range(1, 6).Select(i => new EGB_PunktGraniczny("P" + i, null, Id("P" + i), start, start, null, "0101_1.0001." + i, null, null, null, null, null, null)).ToArray();
            // 101/1 shares P3 and P4 with 102, and P1 and P2 with 205/3, which gives the two
            // boundary pairs the docx test expects.
            d1011 = Dzialka("101/1", g1, obreb, start, punkty[0], punkty[1], punkty[2], punkty[3]);
            d102 = Dzialka("102", g1, obreb, start, punkty[2], punkty[3], punkty[4]);
            d2053 = Dzialka("205/3", g2, obreb, start, punkty[0], punkty[1], punkty[5]);
            d300 = Dzialka("300", g2, obreb, start, punkty[5]);
            // The institution is the owner named in both shares.
            var instytucja = new EGB_Instytucja("I", null, Id("I"), start, start, "Instytucja", null, null, null, "Urząd", null, null, null, null, null, null, null);
            manager.AddFeatures(jednostka, obreb, g1, g2, d1011, d102, d2053, d300, instytucja);
            manager.AddFeatures(punkty);
            // Both ownership shares belong to G1; G2 gets none.
            manager.AddFeatures(Udzial("U1", g1, instytucja, start), Udzial("U2", g1, instytucja, start));
            manager.ResolveRelations();

            // UstawManager is called only after ResolveRelations, so the form fills its combo
            // boxes from features that are already linked.
            Invoke(form, "UstawManager", manager);
        }

        public void Dispose()
        {
            form.Close();
        }

        static BT_Identyfikator Id(string id) => new BT_Identyfikator(id, "PL");

        static Relation Rel(FeatureMember featureMember) => new Relation("#" + featureMember.Id);

        /// <summary>
        /// Builds a land unit with Id nr, linked to its precinct; ChooseLandUnit finds it again by
        /// comparing its wrapper's ToString with nr.
        /// </summary>
        static EGB_JednostkaRejestrowaGruntow Jrg(string nr, EGB_ObrebEwidencyjny obreb, DateTime start)
        {
            var jrg = new EGB_JednostkaRejestrowaGruntow(nr, null, Id(nr), start, start, "0101_1.0001." + nr, null, null);
            jrg.LokalizacjaJRG_relation = Rel(obreb);
            return jrg;
        }

        /// <summary>
        /// Builds a parcel with Id "D" plus nr and identifier "0101_1.0001." plus nr, linked to its
        /// land unit, its precinct and the given boundary points; the trailing nulls leave every
        /// other attribute unset.
        /// </summary>
        static EGB_DzialkaEwidencyjna Dzialka(string nr, EGB_JednostkaRejestrowaGruntow jrg, EGB_ObrebEwidencyjny obreb, DateTime start, params EGB_PunktGraniczny[] punkty)
        {
            var dzialka = new EGB_DzialkaEwidencyjna("D" + nr, null, Id("D" + nr), start, start, "0101_1.0001." + nr, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
            dzialka.Jrg2_relation = Rel(jrg);
            dzialka.LokalizacjaDzialki2_relation = Rel(obreb);
            dzialka.PunktGranicyDzialki_relation = punkty.Select(Rel).ToList();
            return dzialka;
        }

        /// <summary>
        /// Builds an ownership share with the arguments 1 and 2, held by the institution through an
        /// EGB_Podmiot and covering the land unit through an EGB_JednostkaRejestrowa.
        /// </summary>
        static EGB_UdzialWlasnosci Udzial(string id, EGB_JednostkaRejestrowaGruntow jrg, EGB_Instytucja instytucja, DateTime start)
        {
            var podmiot = new EGB_Podmiot { Instytucja3_relation = Rel(instytucja) };
            var przedmiot = new EGB_JednostkaRejestrowa { Jrg_relation = Rel(jrg) };
            return new EGB_UdzialWlasnosci(id, null, Id(id), start, start, 1, 2, null, null, null, podmiot, przedmiot, null, null, null, null);
        }

        static object Invoke(object target, string method, params object[] args)
        {
            // Methods of any access are found by name, so the name must not be overloaded on the
            // target's type; an exception thrown inside arrives wrapped in
            // TargetInvocationException.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        static T Field<T>(object target, string name)
        {
            // Reads a private instance field by name; this is how the tests reach the controls of
            // forms and dialogs.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        static List<string> Parcels(ExDataGridView grid)
        {
            // Skips the new-row placeholder and maps each remaining row's bound item to its parcel
            // number, in grid order.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => ((RejEGB_DzialkaEwidencyjna)r.DataBoundItem).eGB_DzialkaEwidencyjna.NrDzialki).ToList();
        }

        void ChooseLandUnit(string nr)
        {
            ComboBox combo = Field<ComboBox>(form, "comboBoxJednostkiRejestroweGruntowe");
            // Setting SelectedItem in code does not raise SelectionChangeCommitted, so the handler
            // is then called by hand, as a user's choice would trigger it.
            combo.SelectedItem = combo.Items.Cast<RejEGB_JednostkaRejestrowaGruntow>().Single(j => j.ToString() == nr);
            Invoke(form, "ComboBoxJednostkiRejestroweGruntowe_SelectionChangeCommitted", combo, EventArgs.Empty);
        }

        [Fact]
        public void ChoosingALandUnitFillsItsParcelsSharesAndTheShareSum()
        {
            form.Show();
            ChooseLandUnit("G2");
            // G2 has parcels but no ownership shares, so its share grid stays empty.
            Assert.Equal(new[] { "205/3", "300" }, Parcels(Field<ExDataGridView>(form, "exDataGridViewDzialki")));
            Assert.Empty(Field<ExDataGridView>(form, "exDataGridViewUdzialyDoGruntu").Rows);

            ChooseLandUnit("G1");
            Assert.Equal(new[] { "101/1", "102" }, Parcels(Field<ExDataGridView>(form, "exDataGridViewDzialki")));
            // G1's two shares give two rows, and their sum text must equal 1.0 formatted in the
            // current culture.
            Assert.Equal(2, Field<ExDataGridView>(form, "exDataGridViewUdzialyDoGruntu").Rows.Count);
            Assert.Equal(1.0.ToString(), Field<TextBox>(form, "textBoxSumaUdzialowWl").Text);
        }

        [Fact]
        public void WyszukajOnAParcelSelectsItsRowInItsLandUnit()
        {
            form.Show();
            ChooseLandUnit("G1");

            // d300 lies in G2 while G1 is selected; Wyszukaj must report success, switch the combo
            // box to G2 and make 300 the current row.
            Assert.True(form.Wyszukaj(d300));

            ExDataGridView grid = Field<ExDataGridView>(form, "exDataGridViewDzialki");
            Assert.Same(d300, ((RejEGB_DzialkaEwidencyjna)grid.CurrentRow.DataBoundItem).eGB_DzialkaEwidencyjna);
            Assert.Equal("G2", Field<ComboBox>(form, "comboBoxJednostkiRejestroweGruntowe").SelectedItem.ToString());
        }

        [Fact]
        public void WyszukajOnAPrecinctNotSelectedSelectsIt()
        {
            // A second precinct under the same unit, with null dates, is added after the window
            // was set up, so the Manager is resolved again and handed over again.
            var obreb2 = new EGB_ObrebEwidencyjny("O2", null, Id("O2"), null, null, null, "0101_1.0002", null, "Obręb 2", null, null);
            obreb2.LokalizacjaObrebu_relation = Rel(manager.GetFeatures<EGB_JednostkaEwidencyjna>().Values.Cast<EGB_JednostkaEwidencyjna>().Single());
            manager.AddFeatures(obreb2);
            manager.ResolveRelations();
            Invoke(form, "UstawManager", manager);
            form.Show();
            ComboBox combo = Field<ComboBox>(form, "comboBoxObrebyEwidencyjne");
            // The window starts on the first precinct, so the search has to change the selection.
            Assert.Equal("0101_1.0001", ((RejEGB_ObrebEwidencyjny)combo.SelectedItem).eGB_ObrebEwidencyjny.IdObrebu);

            Assert.True(form.Wyszukaj(obreb2));

            Assert.Same(obreb2, ((RejEGB_ObrebEwidencyjny)combo.SelectedItem).eGB_ObrebEwidencyjny);
        }

        [Fact]
        public void BuildingSheetForABuildingUnitHoldsTheBuildingsOfThatUnit()
        {
            DateTime start = new DateTime(2020, 1, 1);
            var jrb = new EGB_JednostkaRejestrowaBudynkow("JRB", null, Id("JRB"), start, start, "0101_1.0001.B1", null, null);
            jrb.LokalizacjaJRB_relation = Rel(manager.GetFeatures<EGB_ObrebEwidencyjny>().Values.Cast<EGB_ObrebEwidencyjny>().Single());
            // Building BW stands on 101/1 and is linked to the building unit JRB, while BN stands
            // on 102 and has no unit link; the sheet must name only BW.
            var wJednostce = Budynek("BW", d1011);
            wJednostce.JRdlaBudynku_relation = Rel(jrb);
            manager.AddFeatures(jrb, wJednostce, Budynek("BN", d102));
            manager.ResolveRelations();
            Invoke(form, "UstawManager", manager);
            form.Show();
            ChooseLandUnit("G1");
            ComboBox combo = Field<ComboBox>(form, "comboBoxJednostkiRejestroweBudynkowe");
            // Selects the only building unit in the combo box.
            combo.SelectedItem = combo.Items[0];
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
            SaveFileDialog dialog = Field<SaveFileDialog>(form, "saveFileDialog");
            // Mono's file dialog is a form of its own: a timer types the path and presses Save.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Stopping first means the path is entered only once, even if the dialog takes
                    // longer than one interval to close.
                    timer.Stop();
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = path;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
                };
                timer.Start();
                // The click handler shows the save dialog modally; the timer ticks inside that
                // dialog's loop, and the file is read only after the call returns.
                Invoke(form, "arkuszBudynkowyDlaJRBToolStripMenuItem_Click", null, EventArgs.Empty);
            }

            // The sheet lists building identifiers of the form "0101_1.0001." plus Id: BW's must
            // appear and BN's must not.
            string sheet = File.ReadAllText(path);
            Assert.Contains("0101_1.0001.BW", sheet);
            Assert.DoesNotContain("0101_1.0001.BN", sheet);
        }

        static EGB_Budynek Budynek(string id, EGB_DzialkaEwidencyjna dzialka)
        {
            DateTime start = new DateTime(2020, 1, 1);
            // Builds a building with identifier "0101_1.0001." plus id and an empty parcel list;
            // the initializer then sets one link to the parcel it stands on.
            return new EGB_Budynek(id, null, Id(id), start, start, "0101_1.0001." + id, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, new List<EGB_DzialkaEwidencyjna>())
            { DzialkaZabudowanaBudynkiem_relation = new List<Relation> { Rel(dzialka) } };
        }

        [Fact]
        public void KartotekaFindsAnObjectByTextAndShowsItInTheMainWindow()
        {
            form.Show();
            // The records window is opened over the main window, and its search must act on that
            // window.
            using (FormKartoteka kartoteka = new FormKartoteka(form))
            {
                kartoteka.Show();
                // The fourth object type in the list is selected and 205/3 is typed as the search
                // text; the find handler must make that parcel the current row in the main
                // window's parcel grid.
                Field<ToolStripComboBox>(kartoteka, "toolStripComboBoxObiekty").SelectedIndex = 3;
                Field<ToolStripTextBox>(kartoteka, "toolStripTextBoxFind").Text = "205/3";

                Invoke(kartoteka, "ToolStripButtonFind_Click", null, EventArgs.Empty);

                ExDataGridView grid = Field<ExDataGridView>(form, "exDataGridViewDzialki");
                Assert.Same(d2053, ((RejEGB_DzialkaEwidencyjna)grid.CurrentRow.DataBoundItem).eGB_DzialkaEwidencyjna);
            }
        }

        [Fact]
        public void LicenceGatedItemsShowTheAdvertWithoutALicence()
        {
            // One entry per dialog the timer closes, true when that dialog has a labelReklama
            // control.
            var adverts = new List<bool>();
            // The advert is a modal dialog; a timer closes it and notes that it was the advert.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // ToList copies the open forms first, because Close changes
                    // Application.OpenForms while the loop runs.
                    foreach (FormOProgramie dialog in Application.OpenForms.OfType<FormOProgramie>().ToList())
                    {
                        adverts.Add(dialog.Controls.ContainsKey("labelReklama"));
                        dialog.Close();
                    }
                };
                timer.Start();
                // Each of the four handlers is expected to raise one dialog, so the assertion
                // requires exactly four entries, all true.
                foreach (string item in new[] { "WypisZWszystkichJRToolStripMenuItem_Click", "arkuszBudynkowyToolStripMenuItem_Click", "ProtokolUstalenToolStripMenuItem_Click", "ArkuszNadawczyToolStripMenuItem_Click" })
                {
                    Invoke(form, item, null, EventArgs.Empty);
                }
            }

            Assert.Equal(new[] { true, true, true, true }, adverts);
        }

        [Fact]
        public void StatisticsCountTheErrorsTheRegisterHolds()
        {
            // Three errors on two parcels, two Krytyczny and one Istotny; the statistics line for
            // EGB_DzialkaEwidencyjna must show 3 followed by that split.
            manager.Bledy.Add(new Blad(28002, d102, "idDzialki", "x", KategoriaBledu.brakAtrybutu, WagaBledu.Krytyczny, "s"));
            manager.Bledy.Add(new Blad(1234, d102, "geometria", "x", KategoriaBledu.brakAtrybutu, WagaBledu.Krytyczny, "s"));
            manager.Bledy.Add(new Blad(1567, d300, "geometria", "x", KategoriaBledu.brakAtrybutu, WagaBledu.Istotny, "s"));
            string pdf = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + " statystyka.pdf");

            Invoke(form, "GenerujStatystyke", pdf);

            // -layout keeps each table line together so the regular expression can match across
            // its columns; the final "-" sends the text to standard output.
            string text = RaportyTests.Run("pdftotext", "-layout \"" + pdf + "\" -");
            Assert.Matches(@"EGB_DzialkaEwidencyjna\s+3\s+Krytyczny: 2, Istotny: 1", text);
        }

        [Fact]
        public void LandUseSummaryOfAllUnitsAfterTheStatementOfAllUnitsNamesTheParcels()
        {
            form.Show();
            // The statement leaves the progress bar at its own Maximum (Raport_Progress), below
            // the summary's percentages. It then opens its PDF, which has no viewer here.
            try
            {
                // Only a Win32Exception inside the invoked method is caught; any other failure of
                // the statement still fails the test.
                Invoke(form, "RaportWypisAll");
            }
            catch (TargetInvocationException e) when (e.InnerException is Win32Exception)
            {
            }
            string pdf = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + " klasoużytki.pdf");

            // The summary runs after the statement has moved the progress bar, and it must still
            // name the identifier of each of the four parcels.
            Invoke(form, "GenerujZestawienieKlasouzytkow", pdf);

            string text = RaportyTests.Run("pdftotext", "\"" + pdf + "\" -");
            Assert.All(new[] { "101/1", "102", "205/3", "300" }, nr => Assert.Contains("0101_1.0001." + nr, text));
        }

        [Fact]
        public void BoundarySettlementPairsAreWrittenToADocx()
        {
            ChooseLandUnit("G1");
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".docx");

            // With G1 chosen, the pairs are written to a docx, which is then reopened read-only
            // with the Open XML SDK.
            new UstaleniaGranic(form).Pary(path);

            using (WordprocessingDocument document = WordprocessingDocument.Open(path, false))
            {
                // Each table row becomes an array of its cell texts; in a pair row, cells 0, 1 and
                // 3 hold its number and the two parcel numbers.
                var rows = document.MainDocumentPart.Document.Body.Descendants<TableRow>()
                    .Select(r => r.Elements<TableCell>().Select(c => c.InnerText).ToArray()).ToList();
                // Header, then 101/1 with each neighbour; 300 shares no boundary point.
                Assert.Equal(3, rows.Count);
                Assert.Equal(new[] { "1", "101/1", "102" }, new[] { rows[1][0], rows[1][1], rows[1][3] });
                Assert.Equal(new[] { "2", "101/1", "205/3" }, new[] { rows[2][0], rows[2][1], rows[2][3] });
            }
        }

        [Fact]
        public void RelatedObjectsDialogIgnoresAHeaderClickAndPicksTheClickedRow()
        {
            // The dialog lists d102 and d300; Wybierz shows it modally and returns the chosen
            // entry, or null if the dialog closes without a choice.
            using (var dialog = new FormObiektyPowiazane(form, new FeatureMember[] { d102, d300 }))
            using (Timer timer = new Timer { Interval = 50 })
            {
                ExDataGridView grid = Field<ExDataGridView>(dialog, "exDataGridView");
                int column = grid.Columns["FeatureMember"].Index, ticks = 0;
                // First a click on the column header, then, if the dialog is still open, one on
                // the second row.
                timer.Tick += (sender, e) =>
                {
                    // A header click has row index -1 and must leave the dialog open. The second
                    // tick makes row 1, holding d300, current and clicks it, and any later tick
                    // closes a dialog that is still open.
                    if (++ticks == 1)
                    {
                        Invoke(dialog, "ExDataGridView_CellClick", grid, new DataGridViewCellEventArgs(column, -1));
                    }
                    else if (ticks == 2)
                    {
                        grid.CurrentCell = grid[column, 1];
                        Invoke(dialog, "ExDataGridView_CellClick", grid, new DataGridViewCellEventArgs(column, 1));
                    }
                    else
                    {
                        dialog.Close();
                    }
                };
                timer.Start();

                // The null-conditional lets a null result fail the Same assertion instead of
                // throwing.
                Assert.Same(d300, dialog.Wybierz()?.FeatureMember);
            }
        }

        [Fact]
        public void ALeaseWithAWholeShareAndNoAreaIsShownWithTheLandUnitsShares()
        {
            // A lease over parcel 300 with one share given as "1" and no area. It reaches G2 only
            // through the parcel, so relations are resolved before G2 is chosen.
            var dzierzawa = new EGB_Dzierzawa("DZ", null, Id("DZ"), null, null, "DZ1", null, null, null, null) { DzialkaObjetaDzierzawa_relation = new List<Relation> { Rel(d300) } };
            var udzial = new EGB_UdzialDzierzawy("UD", null, Id("UD"), null, null, "1", null, null) { PrzedmiotUdzialuDzierzawy_relation = Rel(dzierzawa) };
            manager.AddFeatures(dzierzawa, udzial);
            manager.ResolveRelations();

            ChooseLandUnit("G2");

            // G2 has no ownership share, so the lease share is the single row; it must read 1/1,
            // and its Inne cell must start with the lease identifier and empty area brackets.
            DataGridViewRow row = Assert.Single(Field<ExDataGridView>(form, "exDataGridViewUdzialyDoGruntu").Rows.Cast<DataGridViewRow>());
            Assert.Equal("1/1", row.DataBoundItem.ToString());
            Assert.StartsWith("Id dzierżawy: DZ1; pow. gruntów dzierżawy:  [];", (string)row.Cells["Inne"].Value);
        }
    }
}
