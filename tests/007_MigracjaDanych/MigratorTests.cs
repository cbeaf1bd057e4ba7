/*
 * Round-trips an in-memory Manager's features through PostgreSQL/PostGIS and Spatialite via
 * Migrator, and drives FormMigrateData's private controls and handlers by reflection. Each test
 * gets a fresh temp directory, and a per-process schema is rebuilt from the SQL script in the
 * constructor; Dispose removes both. NewManager, NewLinkedManager and Feature build the data,
 * AssertSameFeatures checks what an import brings back, NewSpatialite copies the bundled empty
 * database, and Member and Batch reach into the form. The xUnit collection attribute keeps these
 * tests from running in parallel with others in the same collection, because they all share the
 * one schema name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ExControls;
using MigracjaDanych;
using Npgsql;
using Resources.Properties;
using SytaVio;
using SytaVio.EGiB.DanePodmiotowe;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PrawaDoNieruchomosci;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using Xunit;

namespace MigracjaDanychTests
{
    /// <summary>
    /// Against the PostgreSQL/PostGIS server of .ci/run (GML_TEST_PGHOST, GML_TEST_PGDATABASE; role
    /// gml/gml) and the system's mod_spatialite. The schema comes from 007's sql/gml_postgis.sql.
    /// </summary>
    [Collection("PostgreSQL")]
    public class MigratorTests : IDisposable
    {
        // A schema of this run's own, so that runs side by side do not share tables.
        readonly ConnectionParams connectionParams = new ConnectionParams(
            server: Environment.GetEnvironmentVariable("GML_TEST_PGHOST") ?? "127.0.0.1",
            database: Environment.GetEnvironmentVariable("GML_TEST_PGDATABASE") ?? "gml_test",
            schema: "gml" + System.Diagnostics.Process.GetCurrentProcess().Id);
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own directory; the
        /// "N" format gives 32 hex digits with no hyphens.
        /// </summary>
        readonly string directory = Path.Combine(Path.GetTempPath(), "007_" + Guid.NewGuid().ToString("N"));

        public MigratorTests()
        {
            // Test-only: neutral tokens in the hidden table's cache, so that the
            // code behind it runs; the program never fills it.
            Schema.StringTable.StringCache = Enumerable.Range(0, 4096).Select(i => "s" + i).ToArray();

            // The directory must exist before NewSpatialite or any GML writer puts files in it.
            Directory.CreateDirectory(directory);
            // The Migrator is built with no Manager only to borrow its connection factory; the
            // connection is disposed when the using block ends.
            using (var connection = new Migrator(null).GetNpgsqlConnection(connectionParams))
            {
                connection.Open();
                // The script is read from a sql folder beside the test assembly, so it must be
                // present in the output directory.
                string ddl = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", "gml_postgis.sql"));
                // Dropping first clears a schema left by an earlier test of the same process. The
                // script's schema name is then rewritten: with process 1234, "EXISTS gml;" becomes
                // "EXISTS gml1234;" and " gml.egb_budynek" becomes " gml1234.egb_budynek", so the
                // DDL creates its tables in this run's schema.
                Sql(connection, "DROP SCHEMA IF EXISTS " + connectionParams.Schema + " CASCADE; "
                    + ddl.Replace("EXISTS gml;", "EXISTS " + connectionParams.Schema + ";").Replace(" gml.", " " + connectionParams.Schema + "."));
            }
        }

        /// <summary>
        /// Runs the text as one command with no result, which is how the whole multi-statement
        /// script goes through in a single call.
        /// </summary>
        static void Sql(NpgsqlConnection connection, string sql)
        {
            using (var command = new NpgsqlCommand(sql, connection))
            {
                // An SQL error surfaces here as an exception and fails the constructor, and with
                // it the test.
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs after each test. If the directory cannot be deleted the schema drop is skipped, but
        /// the next constructor drops any leftover schema anyway.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(directory, true);
            using (var connection = new Migrator(null).GetNpgsqlConnection(connectionParams))
            {
                connection.Open();
                // CASCADE takes every table, view and sequence in the schema with it.
                Sql(connection, "DROP SCHEMA " + connectionParams.Schema + " CASCADE");
            }
        }

        /// <summary>
        /// A 10 by 10 square whose lower-left corner is (x, y), as one polygon with no holes. For
        /// Square(1, 1) the ring is (1,1), (11,1), (11,11), (1,11), and back to (1,1), which closes
        /// it.
        /// </summary>
        static MultiSurface Square(double x, double y)
        {
            // Five positions, the first repeated at the end, because a linear ring must be closed.
            var ring = new LinearRing(new PosList(new List<Pos> { new Pos(x, y), new Pos(x + 10, y), new Pos(x + 10, y + 10), new Pos(x, y + 10), new Pos(x, y) }));
            return new MultiSurface(new List<SurfaceMember> { new SurfaceMember(new Polygon(ring, new List<LinearRing>())) });
        }

        /// <summary>A unit, a precinct inside it and a boundary point, built in code.</summary>
        static Manager NewManager()
        {
            // The unit's start date carries a time of day, so the round trip checks that time
            // survives and is not cut to a date.
            var jednostka = new EGB_JednostkaEwidencyjna("JE1", new Identifier("PL.PZGiK", "JE1"), new BT_Identyfikator("141201_1", "PL.PZGiK.1", null),
                new DateTime(2020, 1, 2, 3, 4, 5), null, Square(0, 0), "141201_1", "Jednostka", new List<EGB_PunktGraniczny>(), null);
            // The precinct links to the unit object itself; its square starts at (1,1), just
            // inside the unit's square at (0,0).
            var obreb = new EGB_ObrebEwidencyjny("OB1", null, new BT_Identyfikator("141201_1.0003", "PL.PZGiK.1", null),
                new DateTime(2020, 1, 2), null, Square(1, 1), "141201_1.0003", jednostka, "Obręb 3", new List<EGB_PunktGraniczny>(), null);
            // Both coordinates have fractional parts of .25 and .5, which are exact in binary, so
            // AssertSameFeatures can compare the read-back doubles with plain equality.
            var punkt = new EGB_PunktGraniczny("PG1", null, new BT_Identyfikator("PG1", "PL.PZGiK.1", null), null, null,
                new Point(new Pos(5500000.25, 7500000.5)), "141201_1.0003.1", null, true, null, null, "1/2020", null);
            // The three features go into a new Manager in the order unit, precinct, point.
            var manager = new Manager();
            manager.FeatureCollection.Add(jednostka);
            manager.FeatureCollection.Add(obreb);
            manager.FeatureCollection.Add(punkt);
            return manager;
        }

        /// <summary>A feature of the given table with the least it takes: an id (and a parcel its number).</summary>
        static FeatureMember Feature(string table, string id)
        {
            // Supplies column values by name: the id for lokalnyid, gmlid and iddzialki, "PL" for
            // przestrzennazw, and null for every other column.
            object Value(string column) => column == "lokalnyid" || column == "gmlid" || column == "iddzialki" ? id : column == "przestrzennazw" ? "PL" : null;
            // Single throws unless exactly one table has the given name. The second delegate
            // returns null for every column as well, so the feature gets nothing beyond what Value
            // gives it.
            return FeatureTable.Get((List<string>)null).Single(t => t.TableName == table).Create(new Importer(), Value, column => null);
        }

        /// <summary>
        /// NewManager's objects with a second precinct, a land unit, a parcel in each precinct (the
        /// first in the land unit, bounded by the point), a building on the first parcel and a share
        /// of an institution in the land unit, and a share of a person.
        /// </summary>
        static Manager NewLinkedManager()
        {
            // Starts from NewManager's unit, precinct and point, so the linked set includes
            // everything AssertSameFeatures expects.
            var manager = NewManager();
            var jednostka = manager.FeatureCollection.Values.OfType<EGB_JednostkaEwidencyjna>().Single();
            // The second precinct's square at (20,20) does not overlap the first precinct's, and
            // it holds only the second parcel.
            var obreb2 = new EGB_ObrebEwidencyjny("OB2", null, new BT_Identyfikator("141201_1.0004", "PL.PZGiK.1", null),
                new DateTime(2020, 1, 2), null, Square(20, 20), "141201_1.0004", jednostka, "Obręb 4", new List<EGB_PunktGraniczny>(), null);
            // Each cast throws InvalidCastException if the table's Create builds some other class.
            var jrg = (EGB_JednostkaRejestrowaGruntow)Feature("egb_jednostkarejgru", "JRG1");
            var dzialka = (EGB_DzialkaEwidencyjna)Feature("egb_dzialkaewid", "DZ1");
            // The first parcel lies in precinct OB1, belongs to the land unit, and is bounded by
            // PG1, the only point.
            dzialka.LokalizacjaDzialki2 = manager.FeatureCollection.Values.OfType<EGB_ObrebEwidencyjny>().Single();
            dzialka.Jrg2 = jrg;
            dzialka.PunktGranicyDzialki = manager.FeatureCollection.Values.OfType<EGB_PunktGraniczny>().ToList();
            var dzialka2 = (EGB_DzialkaEwidencyjna)Feature("egb_dzialkaewid", "DZ2");
            // The second parcel is linked only to OB2, which lets the test select by OB2 and
            // expect DZ2 alone.
            dzialka2.LokalizacjaDzialki2 = obreb2;
            var budynek = (EGB_Budynek)Feature("egb_budynek", "BU1");
            budynek.DzialkaZabudowanaBudynkiem = new List<EGB_DzialkaEwidencyjna> { dzialka };
            var instytucja = (EGB_Instytucja)Feature("egb_instytucja", "IN1");
            var udzial = (EGB_UdzialWlasnosci)Feature("egb_udzialwlasnosci", "UW1");
            // One share's subject is the institution, given through the named constructor
            // argument; its object is the land unit wrapped in EGB_JednostkaRejestrowa.
            udzial.PodmiotUdzialuWlasnosci = new EGB_Podmiot(instytucja3: instytucja);
            udzial.PrzedmiotUdzialuWlasnosci = new EGB_JednostkaRejestrowa(jrg);
            var osoba = new EGB_OsobaFizyczna("OS1", null, new BT_Identyfikator("OS1", "PL", null), null, null, "Anna", "Kowalska", null, null,
                null, null, null, null, null, null, "80010112345", null, EGB_Plec._1_Kobieta, null, null, null, null);
            // The second share names a person and no object, so an import must rebuild the person
            // from the person's own table.
            var udzial2 = (EGB_UdzialWlasnosci)Feature("egb_udzialwlasnosci", "UW2");
            udzial2.PodmiotUdzialuWlasnosci = new EGB_Podmiot(osobaFizyczna5: osoba);
            // The unit, the first precinct and the point are already in the collection, so only
            // the new features are added here.
            foreach (var feature in new FeatureMember[] { obreb2, jrg, dzialka, dzialka2, budynek, instytucja, udzial, osoba, udzial2 })
            {
                manager.FeatureCollection.Add(feature);
            }
            return manager;
        }

        static void AssertSameFeatures(FeatureCollection expected, FeatureCollection actual)
        {
            // Both key sets are sorted before comparing, so the order in which a store returns
            // features does not matter.
            Assert.Equal(expected.Keys.Cast<string>().OrderBy(k => k), actual.Keys.Cast<string>().OrderBy(k => k));
            // The precinct is looked up in the imported collection by the Id of the expected one,
            // so an import must keep Ids unchanged.
            var obreb = (EGB_ObrebEwidencyjny)actual[((FeatureMember)expected.Values.OfType<EGB_ObrebEwidencyjny>().Single()).Id];
            Assert.Equal("OB1", obreb.GmlId);
            Assert.Equal("141201_1.0003", obreb.IdObrebu);
            Assert.Equal("Obręb 3", obreb.NazwaWlasna);
            Assert.Equal(new DateTime(2020, 1, 2), obreb.StartObiekt);
            // Geometries are compared as WKT text, so any difference in coordinates, ring order or
            // closing point shows up.
            Assert.Equal(expected.Values.OfType<EGB_ObrebEwidencyjny>().Single().Geometria.ToWKT(), obreb.Geometria.ToWKT());
            // The precinct's link must resolve to a unit with the original unit's Id, not stay
            // empty.
            Assert.Equal(expected.Values.OfType<EGB_JednostkaEwidencyjna>().Single().Id, obreb.LokalizacjaObrebu.Id);
            var jednostka = actual.Values.OfType<EGB_JednostkaEwidencyjna>().Single();
            Assert.Equal("PL.PZGiK", jednostka.Identifier.CodeSpace);
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), jednostka.StartObiekt);
            var punkt = actual.Values.OfType<EGB_PunktGraniczny>().Single();
            Assert.Equal(5500000.25, punkt.Geometria.Pos.X);
            Assert.Equal(7500000.5, punkt.Geometria.Pos.Y);
            // The boolean and the source-material reference are the optional point attributes set
            // in NewManager.
            Assert.Equal(true, punkt.CzyPunktNalezyDoSpornejGranicy);
            Assert.Equal("1/2020", punkt.OznWMaterialeZrodlowym);
        }

        /// <summary>
        /// Copies the empty database kept as a resource into the test directory. A second call with
        /// the same name overwrites the file, so each copy starts empty.
        /// </summary>
        string NewSpatialite(string name)
        {
            string fileName = Path.Combine(directory, name);
            File.WriteAllBytes(fileName, ResourceMigrator.gmlSpatialite);
            return fileName;
        }

        [Fact]
        public void ExportsToPostgisAndImportsBack()
        {
            // Expected comes from a separate NewManager call, so the assertions never compare the
            // exported objects with themselves.
            var expected = NewManager().FeatureCollection;
            var migrator = new Migrator(NewManager());
            migrator.EksportPostgreSQL(null, connectionParams, true);

            // The import goes through the same migrator, and the assertions read its Manager's
            // collection afterwards.
            migrator.ImportPostgreSQL(null, connectionParams, true, null);

            AssertSameFeatures(expected, migrator.Manager.FeatureCollection);
        }

        [Fact]
        public void ExportWithRenumberingWritesNewIds()
        {
            string fileName = NewSpatialite("a.sqlite");
            // Export and import are paired for each store; the extra final true on each export is
            // the variant this test covers.
            var stores = new (Action<Migrator> eksport, Action<Migrator> import)[]
            {
                (m => m.EksportPostgreSQL(null, connectionParams, true, null, true), m => m.ImportPostgreSQL(null, connectionParams, true, null)),
                (m => m.EksportSpatialite(null, fileName, true, null, true), m => m.ImportSpatialite(null, fileName, true, null)),
            };
            foreach (var (eksport, import) in stores)
            {
                var migrator = new Migrator(NewManager());
                eksport(migrator);
                // Snapshot of Id to GmlId right after export and before import. The import must
                // give back the same map, so the new GmlIds were both written to the store and set
                // on the objects in memory.
                var renumbered = migrator.Manager.FeatureCollection.Values.Cast<FeatureMember>().ToDictionary(f => f.Id, f => f.GmlId);

                import(migrator);

                // OB1 must be gone, which shows the export really changed the ids.
                Assert.DoesNotContain("OB1", renumbered.Values);
                Assert.Equal(renumbered, migrator.Manager.FeatureCollection.Values.Cast<FeatureMember>().ToDictionary(f => f.Id, f => f.GmlId));
            }
        }

        [Fact]
        public void MigrationFromGmlWithRenumberingLeavesTheDataInMemory()
        {
            string gml = Path.Combine(directory, "a.gml");
            // A GML collection with no members, so the migrations read nothing from the file.
            File.WriteAllText(gml, "<?xml version=\"1.0\"?><gml:FeatureCollection xmlns:gml=\"http://www.opengis.net/gml/3.2\"/>");
            var migrator = new Migrator(NewManager());

            // The PostgreSQL migration runs to the end with the same file.
            migrator.MigrateFromGMLToPostgreSQL(null, connectionParams, gml, true, false, true);
            // This one reads the schemas, which stops behind the hidden table.
            Assert.ThrowsAny<Exception>(() => migrator.MigrateFromGMLToSpatialite(null, gml, NewSpatialite("a.sqlite"), true, true));

            // After both migrations the Manager still holds the three original features under
            // their original GmlIds, so renumbering did not touch the data already in memory.
            Assert.Equal(new[] { "JE1", "OB1", "PG1" }, migrator.Manager.FeatureCollection.Values.Cast<FeatureMember>().Select(f => f.GmlId).OrderBy(id => id));

            // A feature read from the file is the one that gets a new id.
            var read = NewManager().FeatureCollection.Values.OfType<EGB_ObrebEwidencyjny>().Single();
            // Calls the form-less private handler directly with a null sender and progress
            // arguments wrapping a freshly built precinct; afterwards that object's GmlId has
            // changed.
            Member(migrator, "PrzenumerujWczytany", null, new ProgressEventArgs(read, 1, 1, null));
            Assert.NotEqual("OB1", read.GmlId);
        }

        [Fact]
        public void ExportsToSpatialiteAndImportsBack()
        {
            var expected = NewManager().FeatureCollection;
            string fileName = NewSpatialite("a.sqlite");
            var migrator = new Migrator(NewManager());
            // The same round trip as the PostGIS test, through a fresh copy of the Spatialite
            // database.
            migrator.EksportSpatialite(null, fileName, true);

            migrator.ImportSpatialite(null, fileName, true, null);

            AssertSameFeatures(expected, migrator.Manager.FeatureCollection);
        }

        [Fact]
        public void LinksGoToTheirTablesAndBack()
        {
            string fileName = NewSpatialite("a.sqlite");
            var migrator = new Migrator(NewLinkedManager());
            // Each export returns a result whose Text is asserted empty; any message written there
            // fails the test.
            Assert.Equal("", migrator.EksportPostgreSQL(null, connectionParams, true).Text);
            Assert.Equal("", migrator.EksportSpatialite(null, fileName, true).Text);

            // Both stores were filled from the same data. Each import in turn must rebuild every
            // link, and the loop checks them the same way for each store.
            foreach (Action import in new Action[] { () => migrator.ImportPostgreSQL(null, connectionParams, true, null), () => migrator.ImportSpatialite(null, fileName, true, null) })
            {
                import();
                var features = migrator.Manager.FeatureCollection.Values.Cast<FeatureMember>().ToList();
                var dzialka = features.OfType<EGB_DzialkaEwidencyjna>().Single(d => d.IdDzialki == "DZ1");
                Assert.Equal("141201_1.0003", dzialka.LokalizacjaDzialki2.IdObrebu);
                // Assert.Same requires the link to point to the imported land-unit object itself,
                // not to a separate copy.
                Assert.Same(features.OfType<EGB_JednostkaRejestrowaGruntow>().Single(), dzialka.Jrg2);
                Assert.Equal(5500000.25, dzialka.PunktGranicyDzialki.Single().Geometria.Pos.X);
                // The building's parcel list must hold the same parcel instance that was looked up
                // by DZ1.
                Assert.Same(dzialka, features.OfType<EGB_Budynek>().Single().DzialkaZabudowanaBudynkiem.Single());
                var udzial = features.OfType<EGB_UdzialWlasnosci>().Single(u => u.PodmiotUdzialuWlasnosci.Instytucja3 != null);
                Assert.Same(features.OfType<EGB_Instytucja>().Single(), udzial.PodmiotUdzialuWlasnosci.Instytucja3);
                // The other share is the one naming the person, whose attributes must come back
                // from the person's table.
                var osoba = features.OfType<EGB_UdzialWlasnosci>().Single(u => u != udzial).PodmiotUdzialuWlasnosci.OsobaFizyczna5;
                Assert.Equal(("Anna", "Kowalska", "80010112345"), (osoba.PierwszeImie, osoba.PierwszyCzlonNazwiska, osoba.Pesel));
                // None of the imported features may carry an error numbered 11003.
                Assert.DoesNotContain(features.SelectMany(f => f.Bledy), b => b.NrBledu == 11003);
                // The share's land unit and the parcel's land unit must be one object.
                Assert.Same(dzialka.Jrg2, udzial.PrzedmiotUdzialuWlasnosci.Jrg);

                var obreb4 = features.OfType<EGB_ObrebEwidencyjny>().Single(o => o.IdObrebu == "141201_1.0004");
                // Selecting by the OB2 precinct's Id must bring in its parcel DZ2 and no other
                // parcel.
                var selected = migrator.Manager.GetFeatures(new List<string> { obreb4.Id });
                Assert.Equal(new[] { "DZ2" }, selected.Values.OfType<EGB_DzialkaEwidencyjna>().Select(d => d.IdDzialki));
            }
        }

        [Fact]
        public void EveryFeatureClassGoesToItsTableAndBack()
        {
            var manager = new Manager();
            // One feature per table from the full table list, each identified by its own table
            // name, so every feature class is exported once.
            foreach (var table in FeatureTable.Get((List<string>)null))
            {
                manager.FeatureCollection.Add(Feature(table.TableName, table.TableName));
            }
            // The expected keys are taken before export, so a class that fails to write or read
            // shows up as a missing key.
            var expected = manager.FeatureCollection.Keys.Cast<string>().OrderBy(k => k).ToList();
            var migrator = new Migrator(manager);
            string fileName = NewSpatialite("a.sqlite");
            Assert.Equal("", migrator.EksportPostgreSQL(null, connectionParams, true).Text);
            Assert.Equal("", migrator.EksportSpatialite(null, fileName, true).Text);

            // The two imports run one after the other on the same migrator, and each must bring
            // back the full key set on its own.
            migrator.ImportPostgreSQL(null, connectionParams, true, null);
            Assert.Equal(expected, migrator.Manager.FeatureCollection.Keys.Cast<string>().OrderBy(k => k));
            migrator.ImportSpatialite(null, fileName, true, null);
            Assert.Equal(expected, migrator.Manager.FeatureCollection.Keys.Cast<string>().OrderBy(k => k));
        }

        [Fact]
        public void FeatureMembersWithoutWhitespaceBetweenThemAreAllCounted()
        {
            string gml = Path.Combine(directory, "a.gml");
            // The featureMember elements follow each other with no whitespace between them, and
            // only two of the three are buildings.
            File.WriteAllText(gml, "<?xml version=\"1.0\"?><gml:FeatureCollection xmlns:gml=\"http://www.opengis.net/gml/3.2\" xmlns:egb=\"urn:egb\">"
                + "<gml:featureMember><egb:EGB_Budynek/></gml:featureMember><gml:featureMember><egb:EGB_Budynek/></gml:featureMember>"
                + "<gml:featureMember><egb:EGB_DzialkaEwidencyjna/></gml:featureMember></gml:FeatureCollection>");

            // Counting by element name must find both buildings and skip the parcel.
            Assert.Equal(2, new Exporter().GetFeatureCount(gml, new List<string> { "egb:EGB_Budynek" }));
        }

        [Fact]
        public void ClearDbEmptiesTheTables()
        {
            // Both stores are filled first, so the empty imports below show that ClearDb actually
            // emptied them.
            var migrator = new Migrator(NewManager());
            migrator.EksportPostgreSQL(null, connectionParams, true);
            string fileName = NewSpatialite("a.sqlite");
            migrator.EksportSpatialite(null, fileName, true);

            using (var connection = migrator.GetNpgsqlConnection(connectionParams))
            {
                connection.Open();
                // The PostGIS cleaner needs the schema name; the Spatialite one works on the whole
                // file.
                new ExporterPostgis().ClearDb(connection, connectionParams.Schema);
            }
            using (var connection = migrator.GetSQLiteConnection(fileName))
            {
                connection.Open();
                new ExporterSpatialite().ClearDb(connection);
            }

            // Importing from a cleared store leaves zero features.
            migrator.ImportPostgreSQL(null, connectionParams, true, null);
            Assert.Equal(0, migrator.Manager.FeatureCollection.Count);
            migrator.ImportSpatialite(null, fileName, true, null);
            Assert.Equal(0, migrator.Manager.FeatureCollection.Count);
        }

        [Fact]
        public void ListsThePrecinctsOfEachStore()
        {
            // Both stores hold NewManager's data, with the precinct and its unit.
            var migrator = new Migrator(NewManager());
            string fileName = NewSpatialite("a.sqlite");
            migrator.EksportSpatialite(null, fileName, true);
            migrator.EksportPostgreSQL(null, connectionParams, true);

            // Each load empties the Manager, whose collection the load before returned, so each store
            // is loaded only when its turn comes.
            foreach (var obreby in new Func<FeatureCollection>[] { () => migrator.WczytajObreby(connectionParams), () => migrator.WczytajObreby(fileName) }.Select(wczytaj => wczytaj()))
            {
                // Each store lists one precinct, and its unit link is filled, since the unit's
                // name is read through it.
                var obreb = obreby.Values.OfType<EGB_ObrebEwidencyjny>().Single();
                Assert.Equal("141201_1.0003", obreb.IdObrebu);
                Assert.Equal("Obręb 3", obreb.NazwaWlasna);
                Assert.Equal("Jednostka", obreb.LokalizacjaObrebu.NazwaWlasna);
            }
        }

        /// <summary>
        /// Reads a private instance field if one has the name; otherwise invokes the private
        /// instance method of that name with the given arguments. Only members declared on the
        /// object's own class are searched, so a missing name throws NullReferenceException, and an
        /// overloaded name throws AmbiguousMatchException.
        /// </summary>
        static object Member(object target, string name, params object[] args)
        {
            const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            var field = target.GetType().GetField(name, flags);
            return field != null ? field.GetValue(target) : target.GetType().GetMethod(name, flags).Invoke(target, args);
        }

        [Fact]
        public void FormMigratesToOneGmlFilePerPrecinct()
        {
            // The Spatialite file holds the linked data with two precincts, which the form should
            // split into two GML files.
            string fileName = NewSpatialite("a.sqlite");
            var migrator = new Migrator(NewLinkedManager());
            migrator.EksportSpatialite(null, fileName, true);
            using (var form = new FormMigrateData(migrator))
            {
                ((System.Windows.Forms.RadioButton)Member(form, "radioButtonMigrateToGML")).Checked = true;
                ((System.Windows.Forms.CheckBox)Member(form, "checkBoxPlikiObrebowe")).Checked = true;
                ((System.Windows.Forms.RadioButton)Member(form, "radioButtonSpatialite")).Checked = true;
                ((System.Windows.Forms.TextBox)Member(form, "textBoxFileNameSpatialite")).Text = fileName;
                ((System.Windows.Forms.TextBox)Member(form, "textBoxFileNameGML")).Text = Path.Combine(directory, "o.gml");
                // Loads the precinct list into the form before migrating, with a null sender and
                // empty event arguments, as a click would.
                Member(form, "ButtonWczytajObreby_Click", null, EventArgs.Empty);

                Member(form, "Migruj");
            }

            // The output name gets "_" and the precinct id before its extension: o.gml becomes
            // o_141201_1.0003.gml, and the same for 141201_1.0004.
            Assert.True(File.Exists(Path.Combine(directory, "o_141201_1.0003.gml")));
            Assert.True(File.Exists(Path.Combine(directory, "o_141201_1.0004.gml")));
        }

        [Fact]
        public void FormMigratesFromGmlIntoANewSpatialiteFile()
        {
            // The GML file is a bare root element, and new.sqlite does not exist before the run.
            string gml = Path.Combine(directory, "a.gml"), fileName = Path.Combine(directory, "new.sqlite");
            File.WriteAllText(gml, "<?xml version=\"1.0\"?><root/>");
            using (var form = new FormMigrateData(new Migrator(new Manager())))
            {
                ((System.Windows.Forms.RadioButton)Member(form, "radioButtonMigrateFromGML")).Checked = true;
                ((System.Windows.Forms.RadioButton)Member(form, "radioButtonSpatialite")).Checked = true;
                ((System.Windows.Forms.TextBox)Member(form, "textBoxFileNameGML")).Text = gml;
                ((System.Windows.Forms.TextBox)Member(form, "textBoxFileNameSpatialite")).Text = fileName;

                // Reading the GML stops later at the schema path behind the hidden table; the file's
                // tables are in place by then.
                Assert.ThrowsAny<Exception>(() => Member(form, "Migruj"));
            }

            // A fresh migrator reads the newly created file and finds its tables present and
            // empty.
            var imported = new Migrator(new Manager());
            imported.ImportSpatialite(null, fileName, true, null);
            Assert.Equal(0, imported.Manager.FeatureCollection.Count);
        }

        [Fact]
        public void StartShowsTheLogOnce()
        {
            // Three option sets: Access alone, GML then Access, and export then Spatialite. The
            // file names are set up front so that every set has the paths it may need.
            foreach (var options in new[] { new[] { "radioButtonMSAccess" }, new[] { "radioButtonMigrateFromGML", "radioButtonMSAccess" }, new[] { "radioButtonExport", "radioButtonSpatialite" } })
            {
                // The log windows already open are recorded, so only the ones this run opens are
                // counted.
                var shown = System.Windows.Forms.Application.OpenForms.OfType<FormLog>().ToList();
                using (var form = new FormMigrateData(new Migrator(NewManager())))
                {
                    ((System.Windows.Forms.TextBox)Member(form, "textBoxFileNameMDB")).Text = Path.Combine(directory, "a.mdb");
                    ((System.Windows.Forms.TextBox)Member(form, "textBoxFileNameSpatialite")).Text = Path.Combine(directory, "new.sqlite");
                    ((System.Windows.Forms.TextBox)Member(form, "textBoxFileNameGML")).Text = Path.Combine(directory, "a.gml");
                    foreach (string option in options)
                    {
                        ((System.Windows.Forms.RadioButton)Member(form, option)).Checked = true;
                    }

                    Member(form, "StartMigrate");
                }

                // The new logs are closed before the assert, so a failure does not leave windows
                // open for later tests.
                var logs = System.Windows.Forms.Application.OpenForms.OfType<FormLog>().Except(shown).ToList();
                logs.ForEach(formLog => formLog.Close());
                // Exactly one log window must open per start, whatever the options.
                Assert.Single(logs);
            }
        }

        [Fact]
        public void StartWritesAFailedRunToTheLog()
        {
            // The server is the real one, but "_missing" is added to the database name, so
            // connecting fails.
            using (var form = new FormMigrateData(new Migrator(new Manager())))
            {
                ((System.Windows.Forms.RadioButton)Member(form, "radioButtonPostgreSQL")).Checked = true;
                ((System.Windows.Forms.TextBox)Member(form, "textBoxPostgreSQLServer")).Text = connectionParams.Server;
                ((System.Windows.Forms.TextBox)Member(form, "textBoxPostgreSQLDatabase")).Text = connectionParams.Database + "_missing";

                // The failure must not escape StartMigrate.
                Member(form, "StartMigrate");

                // Instead it is written to the form's private log, and that text names the
                // database that could not be opened.
                Assert.Contains(connectionParams.Database + "_missing", ((Log)Member(form, "log")).Text);
            }
        }

        [Fact]
        public void BatchModeKeepsTheChosenStore()
        {
            using (var form = new FormMigrateData(new Migrator(new Manager())))
            {
                // The GML store is expected to be the selected choice when the form opens.
                var gml = (System.Windows.Forms.RadioButton)Member(form, "radioButtonGML");
                var batch = (System.Windows.Forms.CheckBox)Member(form, "checkBoxPrzetwarzajWsadowo");

                // Turning batch mode on and then off again must leave GML selected.
                batch.Checked = true;
                batch.Checked = false;
                Assert.True(gml.Checked);

                ((System.Windows.Forms.RadioButton)Member(form, "radioButtonSpatialite")).Checked = true;
                // With Spatialite chosen, turning batch on must not bring GML back.
                batch.Checked = true;
                Assert.False(gml.Checked);
            }
        }

        [Fact]
        public void BatchMigratesEachAccessFileToGml()
        {
            string fileName = Path.Combine(directory, "a.mdb");
            // A one-byte file only has to exist; it is never opened as a real database here.
            File.WriteAllBytes(fileName, new byte[1]);
            using (var form = new FormMigrateData(new Migrator(new Manager())))
            {
                ((System.Windows.Forms.RadioButton)Member(form, "radioButtonMigrateToGML")).Checked = true;
                ((System.Windows.Forms.RadioButton)Member(form, "radioButtonMSAccess")).Checked = true;
                var textBoxFileNameMDB = (System.Windows.Forms.TextBox)Member(form, "textBoxFileNameMDB");
                // A different earlier path is set first, so the assert shows that the batch step
                // overwrote it.
                textBoxFileNameMDB.Text = Path.Combine(directory, "earlier.mdb");
                ((BatchFile)Member(form, "batchFile")).ListaPlikow.Add(new Plik(fileName));

                // Runs one batch step for the file directly.
                Member(form, "MigrujWsadowo", new Plik(fileName));

                Assert.Equal(fileName, textBoxFileNameMDB.Text);
                // The GML target is the source path with ".gml" added: a.mdb becomes a.mdb.gml.
                Assert.Equal(fileName + ".gml", ((System.Windows.Forms.TextBox)Member(form, "textBoxFileNameGML")).Text);
            }
        }

        [Fact]
        public void BatchRunsTheMigrationOncePerFile()
        {
            // Two separate copies, each filled with NewManager's data by its own migrator.
            var files = new[] { NewSpatialite("1.sqlite"), NewSpatialite("2.sqlite") };
            foreach (string fileName in files)
            {
                new Migrator(NewManager()).EksportSpatialite(null, fileName, true);
            }
            // Checks migrate-to-GML, then the Spatialite store, then batch mode, in that order.
            Batch(new Migrator(new Manager()), files, "radioButtonMigrateToGML", "radioButtonSpatialite", "checkBoxPrzetwarzajWsadowo");

            foreach (string fileName in files)
            {
                // Each input gets its own output, named with ".gml" added to the input's path.
                Assert.True(File.Exists(fileName + ".gml"));
            }
        }

        [Fact]
        public void BatchImportKeepsEveryFile()
        {
            var files = new[] { NewSpatialite("1.sqlite"), NewSpatialite("2.sqlite") };
            // The first file gets NewManager's three features, the second only building BU9.
            new Migrator(NewManager()).EksportSpatialite(null, files[0], true);
            var manager = new Manager();
            manager.FeatureCollection.Add(Feature("egb_budynek", "BU9"));
            new Migrator(manager).EksportSpatialite(null, files[1], true);
            var migrator = new Migrator(new Manager());

            // Import is the form's first choice.
            Batch(migrator, files, "checkBoxPrzetwarzajWsadowo", "radioButtonSpatialite");

            // The migrator must end with the keys of both files together, so importing the second
            // file did not drop what the first brought in.
            Assert.Equal(NewManager().FeatureCollection.Keys.Cast<string>().Concat(manager.FeatureCollection.Keys.Cast<string>()).OrderBy(k => k),
                migrator.Manager.FeatureCollection.Keys.Cast<string>().OrderBy(k => k));
        }

        /// <summary>Runs the form's batch over the Spatialite files, the given options ticked in turn.</summary>
        static void Batch(Migrator migrator, string[] files, params string[] options)
        {
            // The form works on the caller's migrator, so the caller can inspect its Manager
            // afterwards.
            using (var form = new FormMigrateData(migrator))
            {
                var batchFile = (BatchFile)Member(form, "batchFile");
                foreach (string fileName in files)
                {
                    // The files are added to the form's private batch list before any option is
                    // ticked.
                    batchFile.ListaPlikow.Add(new Plik(fileName));
                }
                foreach (string option in options)
                {
                    // Checked is set through reflection, so the same line works for radio buttons
                    // and check boxes. The order matters: ticking a radio button unticks its
                    // group, and batch mode affects the store choice.
                    Member(form, option).GetType().GetProperty("Checked").SetValue(Member(form, option), true);
                }

                // StartMigrate runs the batch over the whole list.
                Member(form, "StartMigrate");

                // Every file must be marked OK once the run has finished.
                Assert.All(batchFile.ListaPlikow, plik => Assert.True(plik.OK));
            }
        }
    }
}
