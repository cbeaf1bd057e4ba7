/*
 * Tests for the SytaVio library. They check that WKT read into polygons and multisurfaces writes
 * back unchanged, and look up one entry of the error catalogue. They also exercise a Manager over
 * a small fixture of one unit, two precincts and a contour: type, precinct and envelope queries,
 * the error check, and the CSV export with its row limit. The last group covers the template
 * filler and constraint checks on an earthwork and a building. Classes whose code reads
 * Schema.StringTable set its cache in their constructor, which xUnit runs again before every test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SytaVio;
using SytaVio.BDOT500;
using SytaVio.BDOT500.Budowle;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.EksportDanych;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using Xunit;

namespace SytaVioTests
{
    public class WKTConverterTests
    {
        [Fact]
        public void PolygonWithHoleAndMultiSurfaceKeepTheirWkt()
        {
            // One outer ring and one hole; the hole must come back as exactly one interior ring.
            string polygon = "POLYGON ((0 0, 10 0, 10 10, 0 10, 0 0), (2 2, 4 2, 4 4, 2 2))";
            Assert.Equal(polygon, new Polygon(polygon).ToWKT());
            Assert.Single(new Polygon(polygon).Interiors);

            // Two surfaces, the second with a hole, and decimal coordinates such as 6.5, so
            // ToWKT's number formatting is checked as well as the structure.
            string multiSurface = "MULTIPOLYGON (((0 0, 1 0, 1 1, 0 0)), ((5 5, 6.5 5, 6.5 6, 5 5), (5.5 5.2, 6 5.2, 6 5.5, 5.5 5.2)))";
            // CreateFromWKT chooses the geometry type from the WKT tag, so a MULTIPOLYGON has to
            // come back as a MultiSurface.
            GM_Object read = GM_Object.CreateFromWKT(multiSurface);
            Assert.Equal(2, Assert.IsType<MultiSurface>(read).SurfaceMembers.Count);
            Assert.Equal(multiSurface, read.ToWKT());
        }
    }

    public class KatalogBledowTests
    {
        [Fact]
        public void ReadsTheShippedCatalogue()
        {
            // The static constructor loads the file beside SytaVio.dll (Initialize would clear
            // it while the Manager tests run in parallel).
            BladKatalogowy blad = KatalogBledow.BladKatalogowy(28002);
            // Entry 28002 is a critical missing attribute; it is the same number that the Manager
            // test expects for the unit built without a name.
            Assert.Equal(28002, blad.nrBledu);
            Assert.Equal(KategoriaBledu.brakAtrybutu, blad.kategoriaBledu);
            Assert.Equal(WagaBledu.krytyczny, blad.wagaBledu);
            // A number absent from the catalogue gives false rather than an exception.
            Assert.False(KatalogBledow.ContainsKey(-1));
        }
    }

    public class ManagerTests
    {
        readonly Manager manager;
        readonly EGB_JednostkaEwidencyjna jednostka;
        readonly EGB_ObrebEwidencyjny obreb1, obreb2;
        readonly EGB_KonturUzytkuGruntowego kontur;

        /// <summary>
        /// Fixture: unit J, precinct O1 on the square 0..10, precinct O2 on 100..110 (both pointing
        /// to J), and contour K inside O1 pointing to O1. Relations are written as "#" plus the
        /// target Id. ResolveRelations runs only after every feature has been added, so each target
        /// can be found.
        /// </summary>
        public ManagerTests()
        {
            // A Manager reads Schema.StringTable, whose texts are hidden; the
            // test fills its cache with neutral tokens "s0", "s1", ... through InternalsVisibleTo.
            Schema.StringTable.StringCache = Enumerable.Range(0, 4096).Select(i => "s" + i).ToArray();
            manager = new Manager();
            DateTime start = new DateTime(2020, 1, 1);
            jednostka = new EGB_JednostkaEwidencyjna("J", null, new BT_Identyfikator("J", "PL"), start, start, null, "0101", null, new List<EGB_PunktGraniczny>(), null);
            obreb1 = Obreb("O1", 0, start);
            obreb2 = Obreb("O2", 100, start);
            kontur = new EGB_KonturUzytkuGruntowego("K", null, new BT_Identyfikator("K", "PL"), start, start, new Polygon("POLYGON ((1 1, 2 1, 2 2, 1 1))"), "K", null, null);
            kontur.LokalizacjaUzytku_relation = new Relation("#" + obreb1.Id);
            manager.AddFeatures(jednostka, obreb1, obreb2, kontur);
            manager.ResolveRelations();
        }

        /// <summary>
        /// Builds a precinct on a square of side 10 starting at (x, x); x = 100 gives 100..110. Its
        /// number is "0101_1." plus id and its name is id, which is what the CSV test expects in
        /// the IdObrebu and NazwaWlasna columns.
        /// </summary>
        EGB_ObrebEwidencyjny Obreb(string id, double x, DateTime start)
        {
            var obreb = new EGB_ObrebEwidencyjny(id, null, new BT_Identyfikator(id, "PL"), start, start,
                new MultiSurface($"MULTIPOLYGON ((({x} {x}, {x + 10} {x}, {x + 10} {x + 10}, {x} {x})))"), "0101_1." + id, null, id, null, null);
            obreb.LokalizacjaObrebu_relation = new Relation("#" + jednostka.Id);
            return obreb;
        }

        [Fact]
        public void AnswersQueriesByTypePrecinctAndEnvelope()
        {
            // The order of GetFeatures is not fixed, so both sides are sorted by Id before
            // comparing.
            Assert.Equal(new[] { obreb1, obreb2 }.OrderBy(o => o.Id), manager.GetFeatures<EGB_ObrebEwidencyjny>().Enumerate<EGB_ObrebEwidencyjny>().OrderBy(o => o.Id));

            // A query by precinct Id must also bring in the contour located in it and the unit it
            // belongs to, but not the other precinct.
            FeatureCollection precinct = manager.GetFeatures(new List<string> { obreb1.Id });
            Assert.True(precinct.ContainsValue(kontur) && precinct.ContainsValue(jednostka));
            Assert.False(precinct.ContainsValue(obreb2));

            // On both axes the envelope spans 105..200. That overlaps O2 (100..110) but not O1
            // (0..10), so exactly one precinct comes back.
            FeatureCollection found = manager.GetFeatures<EGB_ObrebEwidencyjny>(new Envelope(105, 105, 200, 200));
            Assert.Same(obreb2, found.First(null));
            Assert.Equal(1, found.Count);

            Assert.Equal(BT_Baza.EGiB, manager.SprawdzTypBazy());
        }

        [Fact]
        public void CheckForErrorsReportsTheCatalogueNumberOfAMissingAttribute()
        {
            manager.CheckForErrors();

            // The unit was built without its name (nazwaWlasna).
            Assert.Contains(manager.Bledy, b => b.NrBledu == 28002 && b.BlednyObiekt == jednostka);
            // Only the unit lacks its name, so neither precinct nor the contour may carry error
            // 28002.
            Assert.DoesNotContain(manager.Bledy, b => b.NrBledu == 28002 && b.BlednyObiekt != jednostka);
        }

        [Fact]
        public void CsvExportFillsTheTemplateForEachFeatureOfTheKey()
        {
            // A random file name keeps runs from overwriting each other's template.
            string template = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
            // With the neutral tokens the first placeholder of a row is misread, so the row
            // starts with one that stays as written.
            File.WriteAllLines(template, new[] { "{EGB_ObrebEwidencyjny}", "{x}{IdObrebu};{NazwaWlasna}" });
            manager.FileName = "dane.gml";

            string result = new EksporterCSV(manager).Eksportuj(template);

            // The output's first line is the template row as written. The data rows follow in no
            // fixed order, so they are sorted. There is one row per precinct only, because the key
            // line names EGB_ObrebEwidencyjny.
            Assert.Equal(new[] { "{x}{IdObrebu};{NazwaWlasna}", "{x}0101_1.O1;O1", "{x}0101_1.O2;O2" },
                File.ReadAllLines(result).Take(1).Concat(File.ReadAllLines(result).Skip(1).OrderBy(l => l)));

            // Without a licence the export stops after 51 rows and says so in a message box, which
            // the timer closes.
            DateTime start = new DateTime(2020, 1, 1);
            // Adds 58 precincts (3 to 60), giving 60 in all, which is more than the 51 rows
            // allowed without a licence.
            for (int i = 3; i <= 60; i++)
            {
                manager.AddFeature(Obreb("O" + i, 1000 + i, start));
            }
            // A Windows Forms timer ticks only while a message loop runs, and the modal message
            // box supplies one. Every 300 ms the timer closes any open form whose type is nested
            // in MessageBox.
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (sender, e) => System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>()
                .Where(f => f.GetType().DeclaringType == typeof(System.Windows.Forms.MessageBox)).ToList().ForEach(f => f.Close());
            timer.Start();
            result = new EksporterCSV(manager).Eksportuj(template);
            timer.Stop();
            // One template row plus 51 data rows.
            Assert.Equal(1 + 51, File.ReadAllLines(result).Length);
        }
    }

    public class TemplateAndConstraintTests
    {
        public TemplateAndConstraintTests()
        {
            // The template filler and the checks read Schema.StringTable, whose texts are hidden
            //; the test fills its cache with neutral tokens "s0", "s1", ...
            // through InternalsVisibleTo.
            Schema.StringTable.StringCache = Enumerable.Range(0, 4096).Select(i => "s" + i).ToArray();
        }

        [Fact]
        public void TemplateFillsARepeatedCollectionOnceAndKeepsAStrayBrace()
        {
            // With the neutral tokens the first placeholder is misread and stays as written.
            var parcel = new { Ids = new[] { "1", "2" } };
            // A two-element collection yields two lines joined by \r\n. Both {Ids} in one line
            // take the same element, giving "1-1" rather than "1-2", and the trailing ";" is kept.
            Assert.Equal("{x}1-1;\r\n{x}2-2;", Hashing.TemplateFiller.FillTemplate("{x}{Ids}-{Ids};", parcel));
            // A "}" with no opening brace before it is copied as plain text on each line.
            Assert.Equal("{x} } 1\r\n{x} } 2", Hashing.TemplateFiller.FillTemplate("{x} } {Ids}", parcel));
        }

        [Fact]
        public void EarthworkWithoutLifecycleIsCurrentAndItsKindGuardsTheSlopeRule()
        {
            DateTime start = new DateTime(2020, 1, 1);
            // The end-of-lifecycle date is null, so the earthwork must count as current. It is of
            // kind nasyp and has one point for the top of the next slope.
            var nasyp = new BDZ_BudowlaZiemna("Z", null, new BT_Identyfikator("Z", "PL.PZGiK.1.BDOT500"), start, null, null,
                new MultiSurface("MULTIPOLYGON (((0 0, 10 0, 10 10, 0 0)))"), new DirectPosition(0, 0), new DirectPosition(10, 0),
                BDZ_RodzajBudZiemn.nasyp, koniecGoryKolejnejSkarpy: new List<DirectPosition> { new DirectPosition(5, 5) });

            Assert.False(nasyp.Archiwalny);
            Assert.DoesNotContain(nasyp.CheckConstraints(), b => b.NrBledu == 404010);
        }

        [Fact]
        public void BuildingTakesCenturiesOneToTenAndReportsANegativeApartmentCountOnce()
        {
            DateTime start = new DateTime(2020, 1, 1);
            var budynek = new EGB_Budynek("B", null, new BT_Identyfikator("B", "PL"), start, start, "0101_1.0001.12.1_BUD", null, null,
                null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, new List<EGB_DzialkaEwidencyjna>());
            // 5 lies within centuries 1 to 10 and passes; 11 lies outside and must raise 49039.
            budynek.WiekZakonczeniaBudowy = 5;
            budynek.WiekZakonczeniaPrzebudowy = 11;
            // A count of -1 one-room apartments must raise 10144.
            budynek.LiczbaLokaliOOkreslonejLiczbieIzb = new EGB_LiczbaLokali(liczbaMieszkan1izbowych: -1);

            // Calling the check twice must still list each error once, so results may not pile up
            // across calls.
            budynek.CheckConstraints();
            List<Blad> bledy = budynek.CheckConstraints();

            Assert.DoesNotContain(bledy, b => b.NrBledu == 49038);
            Assert.Single(bledy, b => b.NrBledu == 49039);
            Assert.Single(bledy, b => b.NrBledu == 10144);
        }
    }
}
