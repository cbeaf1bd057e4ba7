/*
 * Tests the quality-model checks (class MJ), a full MJManager run, saving and reading error
 * templates, two Windows Forms and reading errors from PostgreSQL. Most tests build a few features
 * in code through the small factories below, give them to a Manager from the Manager helper and
 * run one check. They then assert on the returned Blad list: the error number and which object it
 * points at. Checks are mostly called with false; the one test that omits the argument compares
 * the result with manager.Bledy and the object's own Bledy. Form tests reach non-public members
 * through Call, which uses reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MigracjaDanych;
using ModelJakosci;
using Npgsql;
using SytaVio;
using SytaVio.BDOT500;
using SytaVio.BDOT500.Komunikacja;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GESUT;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using Xunit;

namespace ModelJakosciTests
{
    /// <summary>
    /// A GESUT object built in code: the concrete GESUT classes are read only from GML.
    /// </summary>
    class ObiektGESUT : GES_ObiektGESUT
    {
        /// <summary>
        /// The id serves as both the gml id and the local IIP id, and only the namespace varies
        /// between instances, which is the value MJGESUT_1 inspects; start and lifecycle dates are
        /// fixed at 2020-01-01.
        /// </summary>
        public ObiektGESUT(string id, string przestrzenNazw)
            : base(id, null, new BT_Identyfikator(id, przestrzenNazw), new DateTime(2020, 1, 1), new BT_CyklZyciaInfo(new DateTime(2020, 1, 1)), null, null, null, null, null)
        {
        }
    }

    /// <summary>
    /// In the PostgreSQL collection: WczytajBledy uses the server of .ci/run (GML_TEST_PGHOST,
    /// GML_TEST_PGDATABASE; role gml/gml) in a schema of its own, and KontrolaModeluJakosci reloads
    /// the shared error catalogue (Szablon.Zastosuj), so these tests run one after another.
    /// </summary>
    [Collection("PostgreSQL")]
    public class ModelJakosciTests
    {
        /// <summary>
        /// Shared start date for every feature; version tests shift it with AddDays to give each
        /// version its own start and end.
        /// </summary>
        static readonly DateTime start = new DateTime(2020, 1, 1);

        /// <summary>
        /// A Manager holding the features; the licence refuses (no file), which the checks do not consult.
        /// </summary>
        static Manager Manager(params FeatureMember[] features)
        {
            // Test-only: neutral tokens in the hidden table's cache, so that the
            // code behind it runs; the program never fills it.
            Schema.StringTable.StringCache = Enumerable.Range(0, 4096).Select(i => "s" + i).ToArray();
            // With no arguments this yields an empty Manager that a test fills afterwards, as the
            // default-recording and database tests do.
            Manager manager = new Manager();
            manager.AddFeatures(features);
            return manager;
        }

        static string Kwadrat(double x, double y, double bok = 10)
        {
            // Builds a closed ring going round from (x, y) with side bok, repeating the first
            // vertex at the end; Invariant keeps a dot as the decimal separator in any culture,
            // e.g. Kwadrat(9.95, 0.03) gives "POLYGON ((9.95 0.03, 19.95 0.03, 19.95 10.03, 9.95
            // 10.03, 9.95 0.03))".
            return FormattableString.Invariant($"POLYGON (({x} {y}, {x + bok} {y}, {x + bok} {y + bok}, {x} {y + bok}, {x} {y}))");
        }

        static BDZ_Plac Plac(string id, string wkt, DateTime dataPomiaru)
        {
            // The measurement date is the only value besides id and shape that callers choose, so
            // the segmentation test can make two squares differ in it alone.
            return new BDZ_Plac(id, null, new BT_Identyfikator(id, "PL.PZGiK.1.BDOT500"), start, new BT_CyklZyciaInfo(start), null, new Polygon(wkt), dataPomiaru: dataPomiaru);
        }

        static BDZ_Jezdnia Jezdnia(string id, string wkt)
        {
            return new BDZ_Jezdnia(id, null, new BT_Identyfikator(id, "PL.PZGiK.1.BDOT500"), start, new BT_CyklZyciaInfo(start), null, new Polygon(wkt), null);
        }

        static EGB_KonturUzytkuGruntowego Uzytek(string id, string idUzytku)
        {
            // Every land-use contour gets the same 10 x 10 square at the origin, so only idUzytku
            // separates a good one from a bad one.
            return new EGB_KonturUzytkuGruntowego(id, null, new BT_Identyfikator(id, "PL.PZGiK.1.EGIB"), start, start, new Polygon(Kwadrat(0, 0)), idUzytku, null, null);
        }

        static MultiSurface Multi(string wkt)
        {
            // Drops the leading "POLYGON " and wraps the remaining "((...))" once more, e.g.
            // "POLYGON ((0 0, ...))" becomes "MULTIPOLYGON (((0 0, ...)))"; the input must start
            // with exactly that prefix or Substring cuts the wrong characters.
            return new MultiSurface("MULTIPOLYGON (" + wkt.Substring("POLYGON ".Length) + ")");
        }

        /// <summary>
        /// A concrete GESUT object from an empty element, its values then set in code.
        /// </summary>
        static T Gesut<T>(Func<System.Xml.XmlElement, T> create, string id) where T : GES_ObiektGESUT
        {
            // The element comes from a throwaway XmlDocument and is named after the id; the
            // object's values are then set in the create lambda.
            T obiekt = create(new System.Xml.XmlDocument().CreateElement(id));
            // Set after construction because the empty element carries no IIP identifier.
            obiekt.IdIIP = new BT_Identyfikator(id, "PL.PZGiK.1.GESUT");
            return obiekt;
        }

        static EGB_ArkuszEwidencyjny Arkusz(string id, string wkt)
        {
            // Performs the same POLYGON to MULTIPOLYGON conversion as Multi, inline; the id is
            // passed a second time in a later position.
            return new EGB_ArkuszEwidencyjny(id, null, new BT_Identyfikator(id, "PL.PZGiK.1.EGIB"), start, start, new MultiSurface("MULTIPOLYGON (" + wkt.Substring("POLYGON ".Length) + ")"), null, id, null, null, null);
        }

        [Fact]
        public void EGiBCheckFindsALandUseIdWithoutItsSymbol()
        {
            // The bad id ends in a bare number after the last dot, while the good one has letters
            // before the number ("UG3").
            var zly = Uzytek("U1", "0101_1.0001.3");
            var dobry = Uzytek("U2", "0101_1.0001.UG3");
            List<Blad> bledy = new MJ(Manager(zly, dobry)).MJEGiB_144(false);

            Assert.Equal(144, Assert.Single(bledy).NrBledu);
            Assert.Same(zly, bledy[0].BlednyObiekt);
        }

        [Fact]
        public void DocumentVersionCheckPassesDistinctEndDatesAndFindsARepeatedOne()
        {
            // Each version shares the local id "dokument" but gets its own gml id (document plus
            // day offset), a version start of start+od and a lifecycle from day od to day @do.
            Func<string, int, int, BT_Dokument> wersja = (dokument, od, @do) => new BT_Dokument(dokument + od, null,
                new BT_Identyfikator(dokument, "PL.PZGiK.1.EGIB", start.AddDays(od)), start, new BT_CyklZyciaInfo(start.AddDays(od), start.AddDays(@do)));
            // Both D2 versions end on day 2, while D1's three versions end on days 1, 2 and 3.
            var powtorzona = new[] { wersja("D2", 0, 2), wersja("D2", 1, 2) };
            List<Blad> bledy = new MJ(Manager(wersja("D1", 0, 1), wersja("D1", 1, 2), wersja("D1", 2, 3),
                powtorzona[0], powtorzona[1])).MJEGiB_449(false);

            Assert.Equal(449, Assert.Single(bledy).NrBledu);
            // Either version of the repeated pair may be the one reported, so membership is
            // asserted rather than identity.
            Assert.Contains(bledy[0].BlednyObiekt, powtorzona.Cast<object>());
        }

        [Fact]
        public void SheetCheckFindsVerticesTooCloseAlongOneAxis()
        {
            // The vertices (5500010, 6500010) and (5500010, 6500010.1) differ only by 0.1 in y,
            // which is the fault expected to be found; the other sheet is a plain 10 m square.
            var zly = Arkusz("A1", "POLYGON ((5500000 6500000, 5500010 6500000, 5500010 6500010, 5500010 6500010.1, 5500000 6500010.1, 5500000 6500000))");
            var dobry = Arkusz("A2", Kwadrat(5500020, 6500000));
            List<Blad> bledy = new MJ(Manager(zly, dobry)).MJEGiB_61(false);

            Assert.Equal(61, Assert.Single(bledy).NrBledu);
            Assert.Same(zly, bledy[0].BlednyObiekt);
        }

        [Fact]
        public void SheetCheckFindsASheetReachingPastTheGrid()
        {
            // The bad square spans x 6119995 to 6120005, the good one x 5500000 to 5500010; they
            // differ only in position.
            var zly = Arkusz("A1", Kwadrat(6119995, 6500000));
            var dobry = Arkusz("A2", Kwadrat(5500000, 6500000));
            List<Blad> bledy = new MJ(Manager(zly, dobry)).MJEGiB_64(false);

            Assert.Equal(64, Assert.Single(bledy).NrBledu);
            Assert.Same(zly, bledy[0].BlednyObiekt);
        }

        [Fact]
        public void SheetCheckFindsBothSheetsOfADuplicatePair()
        {
            var a = Arkusz("A1", Kwadrat(5500000, 6500000));
            var b = Arkusz("A2", Kwadrat(5500000, 6500000));
            // c shares the edge x = 5500010 with a and b but is not identical to them, so only the
            // identical pair a and b is reported, once each.
            var c = Arkusz("A3", Kwadrat(5500010, 6500000));
            List<Blad> bledy = new MJ(Manager(a, b, c)).MJEGiB_55(false);

            Assert.Equal(2, bledy.Count);
            Assert.All(bledy, x => Assert.Equal(55, x.NrBledu));
            Assert.DoesNotContain(bledy, x => x.BlednyObiekt == c);
        }

        [Fact]
        public void SheetVersionCheckPassesAClosedHistoryAndFindsTwoOpenVersions()
        {
            // Each sheet version has its own gml id and version start; @do null leaves the version
            // open, and koniec sets the object's end.
            Func<string, int, int?, DateTime?, EGB_ArkuszEwidencyjny> wersja = (arkusz, od, @do, koniec) => new EGB_ArkuszEwidencyjny(arkusz + od, null,
                new BT_Identyfikator(arkusz, "PL.PZGiK.1.EGIB", start.AddDays(od)), start, start.AddDays(od), new MultiSurface("MULTIPOLYGON (((0 0, 10 0, 10 10, 0 0)))"), null, arkusz, null, null, null,
                koniecObiekt: koniec, koniecWersjaObiekt: @do.HasValue ? start.AddDays(@do.Value) : (DateTime?)null);
            // S2 ends as an object on day 9 yet leaves two of its three versions open, whereas S1
            // has no object end and only its last version is open.
            var otwarte = new[] { wersja("S2", 0, 1, start.AddDays(9)), wersja("S2", 1, null, start.AddDays(9)), wersja("S2", 2, null, start.AddDays(9)) };
            List<Blad> bledy = new MJ(Manager(wersja("S1", 0, 1, null), wersja("S1", 1, 2, null), wersja("S1", 2, null, null),
                otwarte[0], otwarte[1], otwarte[2])).MJEGiB_oo11(false);

            Assert.NotEmpty(bledy);
            // The check named oo11 reports its errors under number 491; NotEmpty plus All allow
            // more than one report, all of them on S2 versions.
            Assert.All(bledy, x => Assert.Equal(491, x.NrBledu));
            Assert.All(bledy, x => Assert.Contains(x.BlednyObiekt, otwarte.Cast<object>()));
        }

        [Fact]
        public void GESUTCheckFindsAForeignNamespace()
        {
            // Both objects are of the same class and differ only in namespace.
            var zly = new ObiektGESUT("G1", "PL.PZGiK.1.EGIB");
            var dobry = new ObiektGESUT("G2", "PL.PZGiK.1.GESUT");
            List<Blad> bledy = new MJ(Manager(zly, dobry)).MJGESUT_1(false);

            Assert.Equal(3001, Assert.Single(bledy).NrBledu);
            Assert.Same(zly, bledy[0].BlednyObiekt);
        }

        [Fact]
        public void SewerDiameterCheckPassesAPipeGivenByItsDimensions()
        {
            // The first pipe has no diameter but does have vertical and horizontal dimensions,
            // which must be enough; the second has a diameter of 5 and is the only one reported,
            // as 3091.
            var wymiary = Gesut(x => new GES_PrzewodKanalizacyjny(x) { WymiarPionowy = 300, WymiarPoziomy = 500 }, "K1");
            var zly = Gesut(x => new GES_PrzewodKanalizacyjny(x) { Srednica = 5 }, "K2");
            List<Blad> bledy = new MJ(Manager(wymiary, zly)).MJGESUT_91(false);

            Assert.Equal(3091, Assert.Single(bledy).NrBledu);
            Assert.Same(zly, bledy[0].BlednyObiekt);
        }

        [Fact]
        public void DeviceContradictionsHoldEachErrorOnce()
        {
            // A benchmark device with line geometry; the check may report other errors too, but
            // 3197 must occur exactly once.
            var reper = Gesut(x => new GES_UrzadzenieTechniczneZwiazaneZSiecia(x)
                { Geometria = new SytaVio.GML.Geometry.LineString("LINESTRING (0 0, 10 0)"), RodzajUrzadzenia = GES_Urzadz.Reper }, "D1");
            List<Blad> bledy = new MJ(Manager(reper)).MJStrateg_SprzeczneWartosciUrzadzenTechnicznych(false);

            Assert.Same(reper, Assert.Single(bledy, x => x.NrBledu == 3197).BlednyObiekt);
        }

        [Fact]
        public void ContradictionChecksRecordTheirErrorsOnceByDefault()
        {
            // The feature is added after the Manager is created, so the check runs against the
            // same Manager whose Bledy is inspected.
            Manager manager = Manager();
            var reper = Gesut(x => new GES_UrzadzenieTechniczneZwiazaneZSiecia(x)
                { Geometria = new SytaVio.GML.Geometry.LineString("LINESTRING (0 0, 10 0)"), RodzajUrzadzenia = GES_Urzadz.Reper }, "D1");
            manager.AddFeatures(new FeatureMember[] { reper });
            List<Blad> bledy = new MJ(manager).MJStrateg_SprzeczneWartosciUrzadzenTechnicznych();

            // Called without the false argument, the check returns the same sequence of errors
            // that it records in manager.Bledy; the object's own Bledy must also hold 3197 exactly
            // once.
            Assert.Equal(bledy, manager.Bledy);
            Assert.Same(reper, Assert.Single(reper.Bledy, x => x.NrBledu == 3197).BlednyObiekt);
        }

        [Fact]
        public void UnitCheckPassesDistrictsThatMakeUpTheUnitAndFindsAMissingOne()
        {
            Func<string, string, EGB_ObrebEwidencyjny> obreb = (id, wkt) =>
                new EGB_ObrebEwidencyjny(id, null, new BT_Identyfikator(id, "PL.PZGiK.1.EGIB"), start, start, Multi(wkt), id, null, null, null, null);
            Func<string, string, EGB_ObrebEwidencyjny[], EGB_JednostkaEwidencyjna> jednostka = (id, wkt, obreby) =>
            {
                var j = new EGB_JednostkaEwidencyjna(id, null, new BT_Identyfikator(id, "PL.PZGiK.1.EGIB"), start, start, Multi(wkt), id, null, null, null);
                // The districts are attached as incoming relations, which is how the check finds
                // the districts that belong to a unit.
                j.IncomingRelations.AddRange(obreby);
                return j;
            };
            // The districts cover x 0–10, 10–20, 100–110 and 110–120, each 10 high.
            var o = new[] { obreb("O1", Kwadrat(0, 0)), obreb("O2", Kwadrat(10, 0)), obreb("O3", Kwadrat(100, 0)), obreb("O4", Kwadrat(110, 0)) };
            var dobra = jednostka("J1", "POLYGON ((0 0, 20 0, 20 10, 0 10, 0 0))", new[] { o[0], o[1] });
            // J1 (x 0–20) is exactly O1 plus O2, while J2 (x 100–130) leaves x 120–130 uncovered
            // by O3 and O4, so only J2 gets error 27.
            var zla = jednostka("J2", "POLYGON ((100 0, 130 0, 130 10, 100 10, 100 0))", new[] { o[2], o[3] });
            List<Blad> bledy = new MJ(Manager(o[0], o[1], o[2], o[3], dobra, zla)).MJEGiB_27(false);

            Assert.Equal(27, Assert.Single(bledy).NrBledu);
            Assert.Same(zla, bledy[0].BlednyObiekt);
        }

        [Fact]
        public void SheetCheckPassesASheetItsParcelsCoverAndFindsOneWithAGap()
        {
            // Strips between the given x, whose union sums the area in another order than the sheet.
            Func<string, string, string, string> pas = (x1, x2, ys) => "POLYGON ((" + x1 + " " + ys.Split(' ')[0] + ", " + x2 + " " + ys.Split(' ')[0] + ", "
                + x2 + " " + ys.Split(' ')[1] + ", " + x1 + " " + ys.Split(' ')[1] + ", " + x1 + " " + ys.Split(' ')[0] + "))";
            // Every parcel is one strip of the same height, 6500001.37 to 6500052.18, with its x
            // range given by the caller.
            Func<string, string, string, EGB_DzialkaEwidencyjna> dzialka = (id, x1, x2) => new EGB_DzialkaEwidencyjna(id, null, new BT_Identyfikator(id, "PL.PZGiK.1.EGIB"), start, start,
                "0101_1.0001." + id, null, null, null, null, null, new Polygon(pas(x1, x2, "6500001.37 6500052.18")), null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, new List<EGB_Klasouzytek>(), new List<EGB_PunktGraniczny>(), new List<NilReason?>());
            // Three strips 33.84 wide that meet end to end and together span x 5500003.83 to
            // 5500105.35, the same range as both sheets.
            var d = new[] { dzialka("1", "5500003.83", "5500037.67"), dzialka("2", "5500037.67", "5500071.51"), dzialka("3", "5500071.51", "5500105.35") };
            var dobry = Arkusz("A1", pas("5500003.83", "5500105.35", "6500001.37 6500052.18"));
            var zly = Arkusz("A2", pas("5500003.83", "5500105.35", "6500001.37 6500052.18"));
            dobry.IncomingRelations.AddRange(d);
            // The bad sheet gets only the first and third parcels, leaving the strip
            // 5500037.67–5500071.51 uncovered.
            zly.IncomingRelations.AddRange(new[] { d[0], d[2] });
            List<Blad> bledy = new MJ(Manager(d[0], d[1], d[2], dobry, zly)).MJEGiB_76(false);

            Assert.Equal(76, Assert.Single(bledy).NrBledu);
            Assert.Same(zly, bledy[0].BlednyObiekt);
        }

        [Fact]
        public void BDOT500SegmentationFindsAdjacentSquaresThatCouldBeOne()
        {
            // Two touching squares measured together are one square cut in two.
            var a = Plac("P1", Kwadrat(0, 0), start);
            // P1 spans x 0–10 and P2 x 10–20, both measured on the start date, so both are
            // reported as 4001.
            var b = Plac("P2", Kwadrat(10, 0), start);
            List<Blad> bledy = new MJ(Manager(a, b)).MJBDOT500_NadmiernaSegmentacja_Plac(false);
            Assert.Equal(2, bledy.Count);
            Assert.All(bledy, x => Assert.Equal(4001, x.NrBledu));

            var c = Plac("P3", Kwadrat(0, 0), start);
            // The same shapes, but P4 is measured a day later, which must be enough to yield no
            // error.
            var d = Plac("P4", Kwadrat(10, 0), start.AddDays(1));
            Assert.Empty(new MJ(Manager(c, d)).MJBDOT500_NadmiernaSegmentacja_Plac(false));
        }

        [Fact]
        public void TopologyCheckFindsABorderWhoseVerticesDoNotMeet()
        {
            var a = Jezdnia("J1", Kwadrat(0, 0));
            // J2 starts at x 9.95 and is shifted 0.03 up, so it overlaps J1 by 0.05 and none of
            // the vertices on the shared border coincide; both roadways get 4010.
            var b = Jezdnia("J2", Kwadrat(9.95, 0.03));
            List<Blad> bledy = new MJ(Manager(a, b)).MJBDOT500_CiagloscTopologiczna_Jezdnie(false);
            Assert.Equal(2, bledy.Count);
            Assert.All(bledy, x => Assert.Equal(4010, x.NrBledu));

            var c = Jezdnia("J3", Kwadrat(0, 0));
            // J4 starts exactly at x 10, so the shared border's vertices coincide and no error is
            // reported.
            var d = Jezdnia("J4", Kwadrat(10, 0));
            Assert.Empty(new MJ(Manager(c, d)).MJBDOT500_CiagloscTopologiczna_Jezdnie(false));
        }

        [Fact]
        public void KontrolaRunsOnlyTheEnabledChecksAndReportsProgressToTheEnd()
        {
            // The two touching squares would trigger 4001 and the foreign-namespace GESUT object
            // would trigger 3001, so the template decides which of these appear.
            Manager manager = Manager(Plac("P1", Kwadrat(0, 0), start), Plac("P2", Kwadrat(10, 0), start),
                new ObiektGESUT("G1", "PL.PZGiK.1.EGIB"));
            MJManager mjManager = new MJManager(manager);
            // Only 4001 is enabled; 4002 and 3001 are present but switched off.
            mjManager.MJParams.Szablon = new Szablon
            {
                { 4001, new SzablonPoz(4001, true, WagaBledu.krytyczny) },
                { 4002, new SzablonPoz(4002, false, WagaBledu.krytyczny) },
                { 3001, new SzablonPoz(3001, false, WagaBledu.krytyczny) },
            };
            var notices = new List<MJEventArgs>();
            // The handler locks the list because it may be invoked concurrently.
            mjManager.MJMNotice += (s, e) => { lock (notices) notices.Add(e); };

            Assert.True(mjManager.KontrolaModeluJakosci(SchematMJ.Inny, true));

            // The enabled check posts exactly one notice under its title, at 100 percent.
            Assert.Equal(100, Assert.Single(notices, e => e.Message == "Nadmierna segmentacja placu").Percentage);
            // Disabled checks post no notices at all, neither the one for 4002 nor any beginning
            // "Obiekt GESUT".
            Assert.DoesNotContain(notices, e => e.Message == "Nadmierna segmentacja chodnika" || e.Message?.StartsWith("Obiekt GESUT") == true);
            Assert.Equal(100, notices.Last().Percentage);
            Assert.Contains(manager.Bledy, b => b.NrBledu == 4001);
            Assert.DoesNotContain(manager.Bledy, b => b.NrBledu == 3001);
        }

        [Fact]
        public void TemplateSavedEncryptedOrPlainReadsBackEqual()
        {
            // A random name in the temp folder keeps separate runs from sharing a file.
            string plik = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".mjs");
            var szablon = new Szablon
            {
                { 1, new SzablonPoz(1, true, WagaBledu.Bardzo_Istotny) },
                { 168, new SzablonPoz(168, false, WagaBledu.krytyczny) },
                { 3001, new SzablonPoz(3001, true, WagaBledu.KontrolaManualna) },
            };
            szablon.FileName = plik;
            try
            {
                szablon.Zapisz(Szablon.defaultKey, true);
                Assert.Equal(szablon.ToString(), new Szablon(plik, Szablon.defaultKey, true).ToString());
                // After the encrypted save, the severity name present in the template does not
                // appear as text in the file.
                Assert.DoesNotContain("Bardzo_Istotny", File.ReadAllText(plik));

                // The plain save overwrites the same file and must read back to the same template
                // text.
                szablon.Zapisz(Szablon.defaultKey, false);
                Assert.Equal(szablon.ToString(), new Szablon(plik, Szablon.defaultKey, false).ToString());
            }
            finally
            {
                File.Delete(plik);
            }
        }

        [Fact]
        public void EditorOpensATemplateAfterNew()
        {
            string plik = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".mjs");
            // The editor asks before New and tells after Save; a timer answers Yes and closes the note.
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            using (var form = new FormEdytorSzablonow(null))
            {
                // Every 50 ms the timer finds open forms whose type is nested inside MessageBox
                // and answers them Yes, so the editor's prompts do not block the test.
                timer.Tick += (sender, e) => System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>()
                    .Where(f => f.GetType().DeclaringType == typeof(System.Windows.Forms.MessageBox)).ToList()
                    .ForEach(f => f.DialogResult = System.Windows.Forms.DialogResult.Yes);
                timer.Start();
                form.Show();
                // A new editor saves an empty template.
                Call(form, "SaveAs", plik);
                Assert.Empty(new Szablon(plik, Szablon.defaultKey));
                // After New, the grid holds the full catalogue, which the next save writes out.
                Call(form, "ToolStripButtonNowy_Click", null, EventArgs.Empty);
                Call(form, "SaveAs", plik);
                int rows = ((System.Windows.Forms.DataGridView)form.Controls.Find("exDataGridView", true)[0]).Rows.Count;
                Call(form, "Open", plik);
                // Opening the same file twice must leave the row count unchanged, so rows are not
                // added on top of the previous ones.
                Call(form, "Open", plik);
                Assert.True(rows > 1000);
                Assert.Equal(rows, ((System.Windows.Forms.DataGridView)form.Controls.Find("exDataGridView", true)[0]).Rows.Count);
            }
            // Deleted after the form is disposed; the file is not removed if an assertion fails.
            File.Delete(plik);
        }

        [Fact]
        public void NoticeFromTheWorkerSetsTheStatusOnTheFormsThread()
        {
            // The global flag is saved here and restored below so that later tests see it
            // unchanged.
            bool check = System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls;
            Exception error = null;
            using (var form = new FormModelJakosci(new MJManager(Manager())))
            {
                form.Show();
                // With the check on, touching a control directly from the worker thread throws, so
                // the test fails unless the notice is passed to the form's thread.
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
                var thread = new System.Threading.Thread(() =>
                {
                    // The exception is captured, since one thrown on the worker thread would not
                    // reach xUnit.
                    try { Call(form, "MJMNotice", null, new MJEventArgs("Kontrola")); }
                    catch (Exception e) { error = e; }
                });
                // The loop below pumps window messages so that a call passed to the form's thread
                // can run while the worker waits for it.
                thread.Start();
                while (thread.IsAlive) System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = check;

                Assert.Null(error);
                Assert.Equal("Kontrola", form.toolStripStatusLabel.Text);
            }
        }

        [Fact]
        public void LoadButtonStaysOffWhileARunGoesOnWithADatabaseScheme()
        {
            using (var form = new FormModelJakosci(new MJManager(Manager())))
            {
                form.Show();
                // Both controls are found by name, including in child containers.
                var schemat = (System.Windows.Forms.ComboBox)form.Controls.Find("comboBoxSchematMJ", true)[0];
                var wczytaj = form.Controls.Find("buttonWczytajBledy", true)[0];
                schemat.SelectedItem = SchematMJ.EGiB_db;
                // Interface(false) stands for a run in progress: the load button must stay off
                // even after the database scheme is changed.
                Call(form, "Interface", false);
                Assert.False(wczytaj.Enabled);
                schemat.SelectedItem = SchematMJ.ZSIN2_db;
                Assert.False(wczytaj.Enabled);
                // Only Interface(true) turns the button back on.
                Call(form, "Interface", true);
                Assert.True(wczytaj.Enabled);
            }
        }

        /// <summary>
        /// GetMethod returns null for an unknown name, so Invoke then fails with
        /// NullReferenceException; for a non-public instance method it resolves by name only, and
        /// overloads of that name make it throw AmbiguousMatchException.
        /// </summary>
        static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(target, args);
        }

        [Fact]
        public void WczytajBledyReadsTheRowsOfTheSchemasRange()
        {
            // Both environment variables fall back to a local server and database when unset.
            var connectionParams = new ConnectionParams(
                server: Environment.GetEnvironmentVariable("GML_TEST_PGHOST") ?? "127.0.0.1",
                database: Environment.GetEnvironmentVariable("GML_TEST_PGDATABASE") ?? "gml_test",
                schema: "mj008");
            Manager manager = Manager();
            using (NpgsqlConnection connection = new Migrator(manager).GetNpgsqlConnection(connectionParams))
            {
                connection.Open();
                // The schema is dropped and re-created on each run, so rows from an earlier run
                // cannot remain.
                using (var command = new NpgsqlCommand("DROP SCHEMA IF EXISTS mj008 CASCADE; CREATE SCHEMA mj008; " +
                    "CREATE TABLE mj008.bledy (id integer, nrbledu integer, idobiektu text, idobiektupow text, klasaobiektu text, wagabledu text, " +
                    "kategoriabledu text, blednyatrybut text, blednawartosc text, szczegoly text, opis text)", connection))
                {
                    command.ExecuteNonQuery();
                }
                // One error number inside the EGiB range and one GESUT number; each row uses the
                // number as its id, and its value is "w" plus the number.
                foreach (int nr in new[] { 407, 3001 })
                {
                    using (var command = new NpgsqlCommand("INSERT INTO mj008.bledy (id, nrbledu, idobiektu, wagabledu, kategoriabledu, blednyatrybut, blednawartosc, szczegoly) " +
                        "VALUES (@nr, @nr, 'X', 'krytyczny', 'brakAtrybutu', 'Geometria', @wartosc, 'uwaga')", connection))
                    {
                        command.Parameters.AddWithValue("nr", nr);
                        command.Parameters.AddWithValue("wartosc", "w" + nr);
                        command.ExecuteNonQuery();
                    }
                }
            }
            var mjManager = new MJManager(manager) { ConnectionParams = connectionParams };

            // Reading with the EGiB scheme must keep 407 and skip 3001.
            Assert.True(mjManager.WczytajBledy(SchematMJ.EGiB_db));

            Assert.Equal(407, Assert.Single(manager.FeatureCollection.bledy).NrBledu);
            // The log line holds number, attribute, value and details, separated by tabs.
            Assert.Contains("407\tGeometria\tw407\tuwaga", mjManager.NpgsqlNoticeLog.Text);
            Assert.DoesNotContain("3001", mjManager.NpgsqlNoticeLog.Text);
        }
    }
}
