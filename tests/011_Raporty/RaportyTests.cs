/*
 * Tests the Raporty assembly: PDF error reports from RaportFactory, ZsinErrorsReport and
 * RaportProvider, CSV listings, GMLComparer and TimeEstimator. The PDFs are checked by running the
 * pdftotext and pdfimages command-line tools through Run and searching their output, so those
 * tools must be on the PATH. Each test gets its own temporary folder, created in the constructor
 * and deleted with all its contents in Dispose. Features are built with named-argument factories,
 * all in one IIP namespace and with one start date. Comparison tests fill two Managers with
 * matching local ids and inspect ComparasionResult and the CSV and JSON written from it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using PeldaNex;
using Raporty;
using PorownanieGML;
using Xunit;

namespace Tests.Raporty
{
    public class RaportyTests : IDisposable
    {
        /// <summary>
        /// A GUID in "N" form gives each test instance a folder of its own.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "raporty011_" + Guid.NewGuid().ToString("N"));

        public RaportyTests()
        {
            // Behind the hidden table: the test fills SytaVio's StringCache with
            // neutral tokens "s0", "s1", ... so that a Manager can be created. The program never does this.
            Schema.StringTable.StringCache = Enumerable.Range(0, 4096).Select(i => "s" + i).ToArray();
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // Recursive, so every file a test wrote goes with the folder.
            Directory.Delete(dir, true);
        }

        #region Dane zbudowane w kodzie

        private static readonly DateTime start = new DateTime(2020, 1, 1);

        private static BT_Identyfikator Iip(string lokalnyId)
        {
            // Every identifier shares one namespace and the same version start, so objects in two
            // Managers match on local id alone.
            return new BT_Identyfikator(lokalnyId, "PL.TEST.EGIB", start);
        }

        private static Polygon Kwadrat(double x, double y)
        {
            // Builds the ring directly from positions rather than WKT; the side is fixed at 10 and
            // the first vertex is repeated to close it.
            var pos = new List<Pos> { new Pos(x, y), new Pos(x + 10, y), new Pos(x + 10, y + 10), new Pos(x, y + 10), new Pos(x, y) };
            return new Polygon(new LinearRing(new PosList(pos), null, null, null), null, null, null, null);
        }

        private static EGB_JednostkaRejestrowaGruntow Jrg(string id)
        {
            // The gml id and the IIP local id are "jrg" plus id, while the unit's own number is
            // the plain id.
            return new EGB_JednostkaRejestrowaGruntow(gmlId: "jrg" + id, identifier: null, idIIP: Iip("jrg" + id), startObiekt: start, startWersjaObiekt: start,
                idJednostkiRejestrowej: id, wyroznienieGospodarstwRolnychLesnych: null, lokalizacjaJrg: null, koniecObiekt: null, koniecWersjaObiekt: null,
                podstawaPrawnaUtworzeniaWersjiObiektu: null, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason: null, podstawaPrawnaUsunieciaObiektu: null, dokument2: null);
        }

        private static EGB_PunktGraniczny Punkt(string id, double x, double y)
        {
            // The gml id and the IIP local id carry the "p" prefix; idPunktu is the plain id.
            return new EGB_PunktGraniczny(gmlId: "p" + id, identifier: null, idIIP: Iip("p" + id), startObiekt: start, startWersjaObiekt: start,
                geometria: new Point(new Pos(x, y), null, null, null), idPunktu: id, bladPolozeniaWzgledemOsnowy: null, czyPunktNalezyDoSpornejGranicy: null,
                kodRzeduGranicy: null, kodStabilizacji: null, oznWMaterialeZrodlowym: null, zrodloDanychZRD: null, bladPolozeniaWzgledemOsnowy_nilReason: null,
                czyPunktNalezyDoSpornejGranicy_nilReason: null, kodRzeduGranicy_nilReason: null, kodStabilizacji_nilReason: null, oznWMaterialeZrodlowym_nilReason: null,
                zrodloDanychZRD_nilReason: null, koniecObiekt: null, koniecWersjaObiekt: null, podstawaPrawnaUtworzeniaWersjiObiektu: null,
                podstawaPrawnaUtworzeniaWersjiObiektu_nilReason: null, podstawaPrawnaUsunieciaObiektu: null, dokument2: null, dodatkoweInformacje: null);
        }

        private static EGB_DzialkaEwidencyjna Dzialka(string lokalnyId, string idDzialki, EGB_JednostkaRejestrowaGruntow jrg, double x, double y,
            List<EGB_PunktGraniczny> punkty = null, string dodatkoweInformacje = null)
        {
            // The gml id is "d" plus lokalnyId but the IIP local id has no prefix; a null point
            // list becomes an empty list and jrg may stay null.
            return new EGB_DzialkaEwidencyjna(gmlId: "d" + lokalnyId, identifier: null, idIIP: Iip(lokalnyId), startObiekt: start, startWersjaObiekt: start,
                idDzialki: idDzialki, powierzchniaEwidencyjna: null, dataWyceny: null, dataWyceny_nilReason: null, dzialkaObjetaFormaOchronyPrzyrody: null,
                dzialkaObjetaFormaOchronyPrzyrody_nilReason: null, geometria: Kwadrat(x, y), geometria_nilReason: null, idRejonuStatystycznego: null,
                idRejonuStatystycznego_nilReason: null, informacjaODokladnReprezentacjiPola: null, informacjaODokladnReprezentacjiPola_nilReason: null,
                nrRejestruZabytkow: null, nrRejestruZabytkow_nilReason: null, wartoscGruntu: null, wartoscGruntu_nilReason: null, waznoscOd: null,
                waznoscOd_nilReason: null, waznoscDo: null, waznoscDo_nilReason: null, jrg2: jrg, klasouzytekWGranicachDzialki: new List<EGB_Klasouzytek>(),
                punktGranicyDzialki: punkty ?? new List<EGB_PunktGraniczny>(), punktGranicyDzialki_nilReason: null, lokalizacjaDzialki1: null,
                lokalizacjaDzialki2: null, adresDzialki: null, dodatkoweInformacje: dodatkoweInformacje, georeferencja: null, numerElektronicznejKW: null,
                numerKW: null, koniecObiekt: null, koniecWersjaObiekt: null, podstawaPrawnaUtworzeniaWersjiObiektu: null,
                podstawaPrawnaUtworzeniaWersjiObiektu_nilReason: null, podstawaPrawnaUsunieciaObiektu: null, dokument2: null);
        }

        private static EGB_Budynek Budynek(string lokalnyId, EGB_LiczbaLokali liczbaLokali, EGB_DzialkaEwidencyjna dzialka)
        {
            // Positional nulls as in tests/006: the building-part list is passed as null.
            return new EGB_Budynek("b" + lokalnyId, null, Iip(lokalnyId), start, start, "146101_1.0001.12.1_BUD", null, null,
                null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, liczbaLokali, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, new List<EGB_DzialkaEwidencyjna> { dzialka });
        }

        /// <summary>
        /// Fails with an exception from Process.Start when the program is not found.
        /// </summary>
        internal static string Run(string program, string args)
        {
            var psi = new ProcessStartInfo(program, args) { RedirectStandardOutput = true, UseShellExecute = false };
            using (var p = Process.Start(psi))
            {
                // Standard output is read to the end before waiting, so a process whose output
                // fills the pipe cannot block while the test waits for it.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        #endregion

        [Fact]
        public void RaportZsin2_ZapisujePdfWKataloguZNumeramiBledowIMapa()
        {
            var manager = new Manager { FileName = Path.Combine(dir, "plik.gml") };
            var punkt = Punkt("P.1", 5000, 6000);
            manager.AddFeatures(punkt, Dzialka("1", "146101_1.0001.12/1", null, 4995, 5995, new List<EGB_PunktGraniczny> { punkt }));
            manager.Bledy.Add(new Blad(1234, punkt, "geometria", "x", KategoriaBledu.brakAtrybutu, WagaBledu.Krytyczny, "szczegoly A", "opis", "uwagi"));
            manager.Bledy.Add(new Blad(1567, punkt, "idPunktu", "y", KategoriaBledu.brakAtrybutu, WagaBledu.Istotny, "szczegoly B", "opis", "uwagi"));

            // The report is written into dir, named after manager.FileName.
            new RaportFactory(manager).RaportZSIN2(dir, manager.FileName);

            // The file lands in the folder the caller gave, named after the GML file and the part.
            string pdf = Path.Combine(dir, "plik ZSIN2 EGB_PunktGraniczny.pdf");
            Assert.True(File.Exists(pdf));
            // The path is quoted and "-" sends the extracted text to standard output, which Run
            // returns.
            string text = Run("pdftotext", "\"" + pdf + "\" -");
            Assert.Contains("1234", text);
            Assert.Contains("1567", text);
            // The object's map is drawn at 300 x 300 pixels; the logo and background are 16 x 16.
            string images = Run("pdfimages", "-list \"" + pdf + "\"");
            // A line from pdfimages -list that has the word "image" followed by width 300 and
            // height 300.
            Assert.Contains(images.Split('\n'), l => System.Text.RegularExpressions.Regex.IsMatch(l, @"\bimage\s+300\s+300\b"));
        }

        [Fact]
        public void RaportZsinWgObiektu_MapaObiektuIStopkaNaDoleStrony()
        {
            var manager = new Manager { FileName = Path.Combine(dir, "plik.gml") };
            var punkt = Punkt("P.1", 5000, 6000);
            manager.AddFeatures(punkt, Dzialka("1", "146101_1.0001.12/1", null, 4995, 5995, new List<EGB_PunktGraniczny> { punkt }));
            manager.Bledy.Add(new Blad(1234, punkt, "geometria", "x", KategoriaBledu.brakAtrybutu, WagaBledu.Krytyczny, "szczegoly A", "opis", "uwagi"));

            string pdf = Path.Combine(dir, "zsin.pdf");
            // The report comes back as a MemoryStream and is written out only so the tools can
            // read it.
            File.WriteAllBytes(pdf, new RaportFactory(manager).CreateZsinErrorRaportByObject().ToArray());

            string images = Run("pdfimages", "-list \"" + pdf + "\"");
            Assert.Contains(images.Split('\n'), l => System.Text.RegularExpressions.Regex.IsMatch(l, @"\bimage\s+300\s+300\b"));
            // The page number stays at the foot of the A4 page (842 pt), below the body.
            var stopka = System.Text.RegularExpressions.Regex.Match(Run("pdftotext", "-bbox \"" + pdf + "\" -"), "yMin=\"([0-9.]+)\"[^>]*>Strona:");
            // yMin counts from the top of the page, so a value above 780 places the footer in the
            // lowest part of the 842 pt page.
            Assert.True(double.Parse(stopka.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture) > 780);
        }

        [Fact]
        public void RaportZsinSzczegolowy_BezMapyBudynkuIJedenWierszNaBladObrebu()
        {
            var manager = new Manager { FileName = Path.Combine(dir, "plik.gml") };
            var dzialka = Dzialka("1", "146101_1.0001.12/1", null, 4995, 5995);
            var budynek = Budynek("B1", null, dzialka);
            budynek.Geometria = new MultiSurface("MULTIPOLYGON (((5000 6000, 5008 6000, 5008 6008, 5000 6008, 5000 6000)))");
            var obreb = new EGB_ObrebEwidencyjny("o1", null, Iip("o1"), start, start, null, "146101_1.0001", null, "Obreb", null, null);
            manager.AddFeatures(dzialka, budynek, obreb);
            manager.Bledy.Add(new Blad(1234, budynek, "geometria", "x", KategoriaBledu.brakAtrybutu, WagaBledu.Krytyczny, "szczegoly B", "opis", "uwagi"));
            manager.Bledy.Add(new Blad(1345, obreb, "nazwaWlasna", "x", KategoriaBledu.brakAtrybutu, WagaBledu.Krytyczny, "szczegoly O", "opis", "uwagi"));
            // The user turns the building maps off and leaves the buildings in the report.
            var filter = new RaportFilter(true, true);
            // Disables only the building map in the generation filter.
            filter.UpdateGenerationFilter("Mapa: EGB_Budynek", false);

            string pdf = Path.Combine(dir, "szczegolowy.pdf");
            File.WriteAllBytes(pdf, new ZsinErrorsReport(manager, filter).CreateDetailedErrorsReport().ToArray());

            string text = Run("pdftotext", "\"" + pdf + "\" -");
            Assert.Contains("szczegoly B", text);
            // The district's error must appear exactly once.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(text, "szczegoly O"));
            // Only the 16 x 16 logo and background images: no object map is drawn.
            string images = Run("pdfimages", "-list \"" + pdf + "\"");
            // Fails on any image line whose size is not 16 x 16.
            Assert.DoesNotContain(images.Split('\n'), l => System.Text.RegularExpressions.Regex.IsMatch(l, @"\bimage\s+(?!16\s+16\b)\d+"));
        }

        [Fact]
        public void RaportZsinUproszczony_WymieniaBledneObiekty()
        {
            var manager = new Manager { FileName = Path.Combine(dir, "plik.gml") };
            var punkt = Punkt("P.1", 5000, 6000);
            manager.AddFeatures(punkt, Dzialka("1", "146101_1.0001.12/1", null, 4995, 5995, new List<EGB_PunktGraniczny> { punkt }));
            manager.Bledy.Add(new Blad(1234, punkt, "geometria", "x", KategoriaBledu.brakAtrybutu, WagaBledu.Krytyczny, "szczegoly A", "opis", "uwagi P"));

            string pdf = Path.Combine(dir, "uproszczony.pdf");
            File.WriteAllBytes(pdf, new RaportFactory(manager).CreateSimplifiedZsinErrorRaport().ToArray());

            // The remarks of the error appear in parentheses.
            Assert.Contains("(uwagi P)", Run("pdftotext", "\"" + pdf + "\" -"));
        }

        [Fact]
        public void RaportBledowWgObiektuCzesc_ZapisujeKazdaCzesc()
        {
            var manager = new Manager { FileName = Path.Combine(dir, "plik.gml") };
            var dzialka = Dzialka("1", "146101_1.0001.12/1", null, 0, 0);
            manager.AddFeature(dzialka);
            manager.Bledy.Add(new Blad(2501, dzialka, "idDzialki", "x", KategoriaBledu.brakAtrybutu, WagaBledu.Istotny, "szczegoly", "opis", "uwagi"));

            // Writes one file per part, named "plik EGiB <part>.pdf".
            new RaportFactory(manager).RaportBledowProstyWgObiektuCzesc(dir, manager.FileName, new RaportFilter(true, false));

            // A part without a section of its own (BT_OperatTech, the first) keeps the header page.
            Assert.True(new FileInfo(Path.Combine(dir, "plik EGiB BT_OperatTech.pdf")).Length > 0);
            // The parcel part lists the parcel's error 2501.
            Assert.Contains("2501", Run("pdftotext", "\"" + Path.Combine(dir, "plik EGiB EGB_DzialkaEwidencyjna.pdf") + "\" -"));
        }

        [Fact]
        public void RaportyCzesciowe_JedenObiektRaportuBezPowtorzenBledow()
        {
            var manager = new Manager { FileName = Path.Combine(dir, "plik.gml") };
            var dzialka = Dzialka("1", "146101_1.0001.12/1", null, 0, 0);
            manager.AddFeature(dzialka);
            manager.Bledy.Add(new Blad(2501, dzialka, "idDzialki", "x", KategoriaBledu.brakAtrybutu, WagaBledu.Istotny, "szczegoly", "opis", "uwagi"));
            manager.Bledy.Add(new Blad(1543, dzialka, "idDzialki", "x", KategoriaBledu.brakAtrybutu, WagaBledu.Istotny, "szczegoly Z", "opis", "uwagi"));
            var factory = new RaportFactory(manager);
            ErrorsReport raport = factory.GenerateErrorRaportObject();
            ZsinErrorsReport zsin = factory.GenerateZsinErrorRaportObject();

            // One report object asked for one part after another: the parcel part still lists its one error once.
            foreach (Func<RaportPart, MemoryStream> czesc in new Func<RaportPart, MemoryStream>[] { p => raport.CreateErrorsReportByObjectsSplitToParts(p, true), zsin.CreateErrorsReportByObjectsSplitToParts })
            {
                // A different part is requested first and its result discarded, so that the parcel
                // part is produced by an object that has already been used.
                czesc(RaportPart.EGB_Adres);
                string pdf = Path.Combine(dir, "czesc.pdf");
                File.WriteAllBytes(pdf, czesc(RaportPart.EGB_DzialkaEwidencyjna).ToArray());
                string text = Run("pdftotext", "\"" + pdf + "\" -");
                // The count must read 1 and never 2.
                Assert.Contains("Liczba błędów: 1", text);
                Assert.DoesNotContain("Liczba błędów: 2", text);
            }
        }

        [Fact]
        public void RaportJRG_WymieniaDzialkiJednostki()
        {
            var manager = new Manager { FileName = Path.Combine(dir, "plik.gml") };
            var jrg = Jrg("G1");
            var inna = Jrg("G2");
            // G1 holds parcels 12/1 and 12/2, G2 holds 99/7, which must not appear in G1's report.
            manager.AddFeatures(jrg, inna, Dzialka("1", "146101_1.0001.12/1", jrg, 0, 0), Dzialka("2", "146101_1.0001.12/2", jrg, 10, 0),
                Dzialka("3", "146101_1.0001.99/7", inna, 20, 0));

            MemoryStream ms = new RaportFactory(manager).CreateJRGRaport(jrg);

            string pdf = Path.Combine(dir, "jrg.pdf");
            File.WriteAllBytes(pdf, ms.ToArray());
            string text = Run("pdftotext", "\"" + pdf + "\" -");
            Assert.Contains("146101_1.0001.12/1", text);
            Assert.Contains("146101_1.0001.12/2", text);
            Assert.DoesNotContain("99/7", text);
            // A file without land registration units still gives a document.
            Assert.True(new RaportFactory(new Manager()).CreateFullJRGRaport().Length > 0);
        }

        [Fact]
        public void ZestawieniePunktowGranicznych_JedenWierszNaPunkt()
        {
            var manager = new Manager();
            var punkty = new List<EGB_PunktGraniczny> { Punkt("P.1", 1, 2), Punkt("P.2", 3, 4), Punkt("P.3", 5, 6) };
            manager.AddFeature(Dzialka("1", "146101_1.0001.5", null, 0, 0, punkty));
            string csv = Path.Combine(dir, "punkty.txt");

            // Rows are read back from the file; the header starts "ID Dzialki", and each row holds
            // the parcel id followed by the point id.
            new global::Raporty.CSV.CSVZestawieniePunktowGranicznych().SaveFile(csv, manager.GetFeatures<EGB_DzialkaEwidencyjna>(), true, true);

            string[] lines = File.ReadAllLines(csv);
            // One header line plus one line for each of the three points.
            Assert.Equal(4, lines.Length);
            Assert.StartsWith("ID Dzialki\t", lines[0]);
            Assert.Equal(new[] { "P.1", "P.2", "P.3" }, lines.Skip(1).Select(l => l.Split('\t')[1]));
            Assert.All(lines.Skip(1), l => Assert.StartsWith("146101_1.0001.5\t", l));
        }

        [Fact]
        public void GMLComparer_ZmienionyAtrybutIDodanyObiekt_DoCsvIJson()
        {
            var pierwszy = new Manager { FileName = "a.gml" };
            var drugi = new Manager { FileName = "b.gml" };
            // Both Managers are set to EGiB.
            pierwszy.Baza = drugi.Baza = BT_Baza.EGiB;
            pierwszy.AddFeature(Dzialka("1", "146101_1.0001.12/1", null, 0, 0, null, "stara"));
            // The shared parcel differs only in dodatkoweInformacje; parcel 2 exists only in the
            // second set.
            drugi.AddFeatures(Dzialka("1", "146101_1.0001.12/1", null, 0, 0, null, "nowa"), Dzialka("2", "146101_1.0001.12/2", null, 10, 0));

            var comparer = new GMLComparer(pierwszy, drugi);
            comparer.DeepCompare();

            ComparasionStatistic stat = comparer.GetStatisticalInfo();
            Assert.Equal(1, stat.CommonObjectCount);
            Assert.Equal(1, stat.SecondSetExcluisiveItemsCount);
            var zmienione = comparer.ComparasionResult.Values.SelectMany(i => i.ValuesComparasion).Where(v => v.Value.IsEqual == false).ToList();
            Assert.Single(zmienione);
            // SecondValue is indexed, and its first entry holds the new text.
            Assert.Equal("nowa", zmienione[0].Value.SecondValue[0]);

            // A differences file with only the changed attribute first; the full result after it keeps the equal ones.
            string roznice = Path.Combine(dir, "roznice.csv");
            comparer.SaveToCSV(roznice, true, true, true);
            // The differences file with these three flags has exactly two lines.
            Assert.Equal(2, File.ReadAllLines(roznice).Length);
            string csv = Path.Combine(dir, "porownanie.csv");
            string json = Path.Combine(dir, "porownanie.json");
            comparer.SaveToCSV(csv, true);
            // Each line of the full result ends with the equality flag, and equal attributes
            // appear as ";True".
            Assert.Contains(File.ReadAllLines(csv), l => l.EndsWith(";True"));
            comparer.SaveToJSON(json);
            Assert.Contains(File.ReadAllLines(csv), l => l.Contains(zmienione[0].Key) && l.Contains("\"stara\"") && l.EndsWith(";False"));
            // The added object is the only entry with no item from the first set.
            string dodany = comparer.ComparasionResult.Single(i => i.Value.FirstSetItem.Count == 0).Key;
            string tekst = File.ReadAllText(json);
            Assert.Contains(dodany, tekst);
            Assert.Contains("nowa", tekst);
        }

        [Fact]
        public void Bazowe_GetProperEnum_RozneWartosciToKonflikt()
        {
            // Bazowe is internal to the Raporty assembly, so the test reaches it through reflection.
            var metoda = typeof(GMLComparer).Assembly.GetType("PorownanieGML.KontroleObiektow.Bazowe").GetMethod("GetProperEnum").MakeGenericMethod(typeof(WagaBledu));
            Func<WagaBledu?, WagaBledu?, int?> wartosc = (a, b) => (int?)metoda.Invoke(null, new object[] { a, b });
            // Equal values give that value, and null with a value gives the value.
            Assert.Equal((int)WagaBledu.Istotny, wartosc(WagaBledu.Istotny, WagaBledu.Istotny));
            Assert.Equal((int)WagaBledu.Istotny, wartosc(null, WagaBledu.Istotny));
            // Two different values give int.MaxValue.
            Assert.Equal(int.MaxValue, wartosc(WagaBledu.Krytyczny, WagaBledu.Istotny));
        }

        [Fact]
        public void GMLComparer_BrakiWartosciDzialek()
        {
            var pierwszy = new Manager { FileName = "a.gml" };
            var drugi = new Manager { FileName = "b.gml" };
            pierwszy.Baza = drugi.Baza = BT_Baza.EGiB;
            // Valuation date missing on both sides, for different reasons.
            var a1 = Dzialka("1", "146101_1.0001.1", null, 0, 0);
            var b1 = Dzialka("1", "146101_1.0001.1", null, 0, 0);
            // The date is null on both sides and only the reason differs, which must still count
            // as a difference.
            a1.DataWyceny_nilReason = NilReason.unknown;
            b1.DataWyceny_nilReason = NilReason.other;
            // Registered area on one side only.
            var a2 = Dzialka("2", "146101_1.0001.2", null, 10, 0);
            var b2 = Dzialka("2", "146101_1.0001.2", null, 10, 0);
            a2.PowierzchniaEwidencyjna = new Area(100);
            // No start of the object, so the lifecycle has no version start.
            var a3 = Dzialka("3", "146101_1.0001.3", null, 20, 0);
            var b3 = Dzialka("3", "146101_1.0001.3", null, 20, 0);
            // Start is null on both sides, and that must not count as a difference.
            a3.StartObiekt = b3.StartObiekt = null;
            pierwszy.AddFeatures(a1, a2, a3);
            drugi.AddFeatures(b1, b2, b3);

            var comparer = new GMLComparer(pierwszy, drugi);
            comparer.DeepCompare();

            var rozne = comparer.ComparasionResult.Values.SelectMany(i => i.ValuesComparasion).Where(v => v.Value.IsEqual == false).Select(v => v.Key);
            // Sorted, so the order in which the comparer reports the keys does not matter.
            Assert.Equal(new[] { "dataWyceny", "powierzchniaEwidencyjna" }, rozne.OrderBy(k => k));
        }

        [Fact]
        public void GMLComparer_PonownePorownanieBezPowtorzenWersji()
        {
            var pierwszy = new Manager { FileName = "a.gml" };
            var drugi = new Manager { FileName = "b.gml" };
            pierwszy.Baza = drugi.Baza = BT_Baza.EGiB;
            pierwszy.AddFeature(Dzialka("1", "146101_1.0001.12/1", null, 0, 0));
            drugi.AddFeatures(Dzialka("1", "146101_1.0001.12/1", null, 0, 0), Dzialka("2", "146101_1.0001.12/2", null, 10, 0));

            var comparer = new GMLComparer(pierwszy, drugi);
            // Compare followed by two DeepCompare calls must not add items or versions a second
            // time.
            comparer.Compare();
            comparer.DeepCompare();
            comparer.DeepCompare();

            Assert.Equal(2, comparer.ComparasionResult.Count);
            // Each entry holds at most one item from the first set and exactly one from the
            // second.
            Assert.All(comparer.ComparasionResult.Values, i => Assert.True(i.FirstSetItem.Count <= 1 && i.SecondSetItem.Count == 1));
            Assert.Equal(1, comparer.GetStatisticalInfo().CommonObjectCount);
        }

        [Fact]
        public void Budynki_LiczbyLokaliBezCzesciDoPorownaniaIArkusza()
        {
            var pierwszy = new Manager { FileName = "a.gml" };
            var drugi = new Manager { FileName = "b.gml" };
            pierwszy.Baza = drugi.Baza = BT_Baza.EGiB;
            var dzialka = Dzialka("1", "146101_1.0001.12", null, 0, 0);
            var bezIip = Dzialka("1", "146101_1.0001.12", null, 0, 0);
            bezIip.IdIIP = null;
            // 1 and 23 one-room and two-room flats against 12 and 3: the same digits in a row.
            var a = Budynek("B1", new EGB_LiczbaLokali(1, 23), dzialka);
            // Read as a string of digits, the counts (1, 23) and (12, 3) look alike, yet they must
            // compare as different.
            var b = Budynek("B1", new EGB_LiczbaLokali(12, 3), dzialka);
            // The same counts, but the parcel on one side lacks an IIP identifier.
            var c = Budynek("B2", new EGB_LiczbaLokali(1), dzialka);
            // Only the parcel behind the building differs, because it lacks an IIP identifier.
            var d = Budynek("B2", new EGB_LiczbaLokali(1), bezIip);
            pierwszy.AddFeatures(a, c);
            drugi.AddFeatures(b, d);

            var comparer = new GMLComparer(pierwszy, drugi);
            comparer.DeepCompare();

            var rozne = comparer.ComparasionResult.Values.Where(i => i.ValuesComparasion.Any(v => v.Value.IsEqual == false)).ToList();
            Assert.Equal(2, rozne.Count);
            // Each differing pair differs in exactly one value.
            Assert.All(rozne, i => Assert.Single(i.ValuesComparasion, v => v.Value.IsEqual == false));

            string csv = Path.Combine(dir, "budynki.txt");
            new global::Raporty.CSV.CSVArkuszBudynkowy().SaveFile(csv, pierwszy.GetFeatures<EGB_Budynek>(), true, true);
            // Three lines for the two buildings of the first set.
            Assert.Equal(3, File.ReadAllLines(csv).Length);
        }

        [Fact]
        public void RaportPorownania_BezNadpisywaniaDodajePodkreslenie()
        {
            var manager = new Manager { FileName = "a.gml" };
            manager.Baza = BT_Baza.EGiB;
            manager.AddFeature(Dzialka("1", "146101_1.0001.12/1", null, 0, 0));
            // The Manager is compared with itself, so the result has no differences.
            var comparer = new GMLComparer(manager, manager);
            comparer.DeepCompare();
            // An existing report with an upper-case extension gets a new name beside it.
            string pdf = Path.Combine(dir, "porownanie.PDF");
            // An empty file already stands at the target path.
            File.WriteAllText(pdf, "");

            // With overwriting off, the report goes to a new name with an underscore before the
            // extension, and the extension keeps its upper case.
            new RaportProvider(manager) { CzyNadpisywacPlik = false }.SaveComparasionResult(pdf, comparer.GetResultWithMetadata());

            // The existing file stays empty.
            Assert.Equal(0, new FileInfo(pdf).Length);
            Assert.True(new FileInfo(Path.Combine(dir, "porownanie_.PDF")).Length > 0);
        }

        [Fact]
        public void RaportProvider_BezSekcjiNieZapisujeZadnegoDokumentu()
        {
            var manager = new Manager { FileName = "a.gml" };
            manager.Baza = BT_Baza.EGiB;
            var comparer = new GMLComparer(manager, manager);
            comparer.DeepCompare();
            var nowy = new RaportProvider(manager);
            var poPorownaniu = new RaportProvider(manager);
            // This provider writes a comparison report first, so it is tested in a used state.
            poPorownaniu.SaveComparasionResult(Path.Combine(dir, "porownanie.pdf"), comparer.GetResultWithMetadata());

            // No section requested: an empty document has no page to save, on a new provider and
            // on one that has written another report before, whose pages are not written again.
            foreach (var provider in new[] { nowy, poPorownaniu })
            {
                string pdf = Path.Combine(dir, "pusty.pdf");
                // SaveDocument throws InvalidOperationException when there is no page to save.
                Assert.Throws<InvalidOperationException>(() => provider.SaveDocument(pdf));
                // Either no file is created or the file is left empty.
                Assert.True(!File.Exists(pdf) || new FileInfo(pdf).Length == 0);
            }
        }

        [Fact]
        public void TimeEstimator_NieudanyZapisHistoriiWFinalizatorze()
        {
            // The history file's folder does not exist, so saving it fails; the finalizer runs on the
            // finalizer thread, where an exception would end the process.
            var estymator = new TimeEstimator(Path.Combine(dir, "brak", "obj.hist"));
            // Stops the garbage collector from running the finalizer again later on its own
            // thread.
            GC.SuppressFinalize(estymator);
            // The test passes if the call returns without an exception; one thrown inside Finalize
            // would come back wrapped in TargetInvocationException.
            typeof(TimeEstimator).GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(estymator, null);
        }
    }
}
