/*
 * Covers Manager queries and the reading, writing and constraint checks of several SytaVio
 * features. ManagerArchiveTests builds linked features in code and adds them to a Manager, calling
 * ResolveRelations before querying because relations are given only as "#id" links; it also
 * reaches a private feature counter by reflection. ModelReadWriteTests refills
 * Schema.StringTable.StringCache in its constructor, which xUnit runs before each fact. Its tests
 * build features from XML or from arguments, then check the values read back and the Blad numbers
 * that CheckConstraints returns. Element and attribute names are taken from StringTable methods so
 * they match what the readers look for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using Schema;
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using SytaVio.OS;
using SytaVio.OS.Obserwacje;
using SytaVio.OS.Osnowy;
using SytaVio.PRG;
using Xunit;

namespace SytaVioTests
{
    /// <summary>
    /// Each fact builds its own Manager and features, so nothing carries over between facts.
    /// </summary>
    public class ManagerArchiveTests
    {
        [Fact]
        public void CurrentOnlyQueriesLeaveArchivedFeaturesOutAndEnd()
        {
            // Schema.StringTable hides its texts; the cache is filled with
            // neutral tokens "s0", "s1", ... as in ManagerTests.
            StringTable.StringCache = Enumerable.Range(0, 4096).Select(i => "s" + i).ToArray();
            var manager = new Manager();
            // The features given koniec as their end value are the ones the assertions treat as
            // archived; the others get null.
            DateTime start = new DateTime(2020, 1, 1), koniec = new DateTime(2021, 1, 1);
            var jednostka = new EGB_JednostkaEwidencyjna("J", null, new BT_Identyfikator("J", "PL"), start, start, null, "0101", null, new List<EGB_PunktGraniczny>(), null);
            var obreb = Obreb("O1", jednostka, start, null);
            var obrebArchiwalny = Obreb("O2", jednostka, start, koniec);
            var kontur = Kontur("K1", obreb, start, null);
            var konturArchiwalny = Kontur("K2", obreb, start, koniec);
            var konturNaArchiwalnym = Kontur("K3", obrebArchiwalny, start, null);
            manager.AddFeatures(jednostka, obreb, obrebArchiwalny, kontur, konturArchiwalny, konturNaArchiwalnym);
            // ResolveRelations turns the "#Id" links set by Obreb and Kontur into references. The
            // queries below rely on it running after every feature has been added.
            manager.ResolveRelations();

            // From the current precinct, only K1 comes back: K2 has an end value and K3 belongs to
            // the other precinct.
            Assert.Equal(new[] { kontur }, manager.GetFeatures<EGB_KonturUzytkuGruntowego>(obreb).Enumerate<EGB_KonturUzytkuGruntowego>());
            // Starting from K3, whose precinct has ended, the query runs on a worker task with a
            // 30-second limit. A query that never returns fails the Wait assertion instead of
            // hanging the run, and the result must leave out the ended precinct.
            Task<FeatureCollection> odKonturu = Task.Run(() => manager.GetFeatures<FeatureMember>(konturNaArchiwalnym));
            Assert.True(odKonturu.Wait(TimeSpan.FromSeconds(30)));
            Assert.False(odKonturu.Result.ContainsValue(obrebArchiwalny));
            // Starting from the ended precinct itself, the query must also finish within the same
            // limit.
            Assert.True(Task.Run(() => manager.GetFeatures<FeatureMember>(obrebArchiwalny)).Wait(TimeSpan.FromSeconds(30)));
        }

        [Fact]
        public void MembersThatFollowEachOtherDirectlyAreAllCounted()
        {
            // Tokens for the hidden table: the member element is the token of slot 283.
            StringTable.StringCache = Enumerable.Range(0, 4096).Select(i => "s" + i).ToArray();
            string gml = System.IO.Path.GetTempFileName();
            // Three s283 members follow one another with no text between them; two wrap an a
            // element and one wraps a b element. With the list {"a"}, the expected count is 2.
            System.IO.File.WriteAllText(gml, "<c><s283><a/></s283><s283><a/></s283><s283><b/></s283></c>");
            // GetFeatureCount is private, so it is found by name and by its (string, List<string>)
            // parameter list, then invoked on a fresh Manager; Invoke returns the boxed int that
            // is compared with 2.
            var count = typeof(Manager).GetMethod("GetFeatureCount", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                null, new[] { typeof(string), typeof(List<string>) }, null);

            Assert.Equal(2, count.Invoke(new Manager(), new object[] { gml, new List<string> { "a" } }));
        }

        /// <summary>
        /// Builds a precinct with a triangular multi-surface and the identifier "0101_1." plus id,
        /// linked to its unit; koniec is passed as koniecObiekt and is null for a current precinct.
        /// </summary>
        static EGB_ObrebEwidencyjny Obreb(string id, EGB_JednostkaEwidencyjna jednostka, DateTime start, DateTime? koniec)
        {
            var obreb = new EGB_ObrebEwidencyjny(id, null, new BT_Identyfikator(id, "PL"), start, start,
                new MultiSurface("MULTIPOLYGON (((0 0, 10 0, 10 10, 0 0)))"), "0101_1." + id, null, id, null, null, koniecObiekt: koniec);
            // Every relation in these tests uses the form "#" plus the target's Id.
            obreb.LokalizacjaObrebu_relation = new Relation("#" + jednostka.Id);
            return obreb;
        }

        /// <summary>
        /// Builds a land-use contour whose small triangle lies inside the precinct area, tied to
        /// its precinct; koniec is passed the same way as in Obreb.
        /// </summary>
        static EGB_KonturUzytkuGruntowego Kontur(string id, EGB_ObrebEwidencyjny obreb, DateTime start, DateTime? koniec)
        {
            var kontur = new EGB_KonturUzytkuGruntowego(id, null, new BT_Identyfikator(id, "PL"), start, start,
                new Polygon("POLYGON ((1 1, 2 1, 2 2, 1 1))"), id, null, null, koniecObiekt: koniec);
            kontur.LokalizacjaUzytku_relation = new Relation("#" + obreb.Id);
            return kontur;
        }
    }

    public class ModelReadWriteTests
    {
        /// <summary>
        /// xUnit creates a new instance for every fact, so the cache is reset before each test in
        /// this class.
        /// </summary>
        public ModelReadWriteTests()
        {
            // Neutral tokens for the hidden texts, as in ManagerTests.
            StringTable.StringCache = Enumerable.Range(0, 4096).Select(i => "s" + i).ToArray();
        }

        [Fact]
        public void DatasetKeepsANilMetadataReason()
        {
            var xml = new XmlDocument();
            // The root carries a gml:id and an iip Identyfikator; the metadane element is empty
            // and has only the CachedString33 attribute, set to unknown.
            xml.LoadXml("<z xmlns:gml='http://www.opengis.net/gml/3.2' xmlns:iip='urn:iip' gml:id='Z'><iip:Identyfikator>Z</iip:Identyfikator>"
                + $"<metadane {StringTable.CachedString33()}='unknown'/></z>");

            var zbior = new BT_ZbiorDanychPrzestrzennych(xml.DocumentElement);

            // The dataset must keep unknown as Metadane_nilReason and must not report 23001 for
            // the absent metadata. When ToXml rebuilds the metadane element, it must write the
            // same attribute value back.
            Assert.Equal(NilReason.unknown, zbior.Metadane_nilReason);
            Assert.DoesNotContain(zbior.CheckConstraints(), b => b.NrBledu == 23001);
            XmlElement metadane = (XmlElement)zbior.ToXml(xml).GetElementsByTagName("metadane")[0];
            Assert.Equal("unknown", metadane.GetAttribute(StringTable.CachedString33()));
        }

        [Fact]
        public void GravimetricSpanWithoutDifferencesReportsItsOwnCatalogueEntry()
        {
            // Every optional argument is null; the check must report 512001 in category
            // brakAtrybutu.
            var przeslo = new OS_ObserwacjaGrawimetrycznaPrzeslo("P", null, null, null, null, null, null, null);
            Assert.Contains(przeslo.CheckConstraints(), b => b.NrBledu == 512001 && b.KategoriaBledu == KategoriaBledu.brakAtrybutu);
        }

        [Fact]
        public void DistanceObservationWithoutDistancesReportsThem()
        {
            // Built with null values, the observation reports 517003. Setting Odleglosc and MOdl
            // to null again through the setters must still report it, so both paths are covered.
            var odleglosc = new OS_ObserwacjaOdleglosci("D", null, null, null, null, null);
            Assert.Contains(odleglosc.CheckConstraints(), b => b.NrBledu == 517003);
            odleglosc.Odleglosc = null;
            odleglosc.MOdl = null;
            Assert.Contains(odleglosc.CheckConstraints(), b => b.NrBledu == 517003);
        }

        [Fact]
        public void GnssVectorKeepsHeightAndHorizontalPointLinksApart()
        {
            var xml = new XmlDocument();
            XmlElement wektor = xml.CreateElement("w");
            // Two link elements are added, one named by gX and one by gx, each with the
            // CachedString52 attribute that is read back as Href.
            foreach (var (name, href) in new[] { (StringTable.gX(), "#W"), (StringTable.gx(), "#P") })
            {
                XmlElement link = xml.CreateElement(name);
                link.SetAttribute(StringTable.CachedString52(), href);
                wektor.AppendChild(link);
            }

            var read = new OS_WektorGNSS(wektor);

            // The gX link must fill only PktOsnWys2_relation and the gx link only
            // PktOsnPoz1_relation, each with exactly one entry.
            Assert.Equal("#W", Assert.Single(read.PktOsnWys2_relation).Href);
            Assert.Equal("#P", Assert.Single(read.PktOsnPoz1_relation).Href);
        }

        [Fact]
        public void UnitReportsAMissingAddressAndNotAMissingBuilding()
        {
            // Lokal builds a unit with a single linked child element. With CheckConstraints(true),
            // 51003 is expected when only the building link is present and absent when only the
            // address link is.
            Assert.Contains(Lokal("egb_lokalSamodz.budynekZWyodrebnionymLokalem").CheckConstraints(true), b => b.NrBledu == 51003);
            Assert.DoesNotContain(Lokal("egb_lokalSamodz.adresLokalu").CheckConstraints(true), b => b.NrBledu == 51003);
        }

        [Fact]
        public void UnitChecksItsIdPatternAndCountsRoomLinksReadFromXml()
        {
            string link = $"<egb_lokalSamodz.pomieszczeniePrzynalezne2 {StringTable.CachedString52()}='#P'/>";
            // Read nests the given id, a land register number, the given room count and one room
            // link into a unit element, then builds the unit from it.
            EGB_LokalSamodzielny Read(string id, int rooms) => new EGB_LokalSamodzielny(GeometryTests.Element("<l><egb_lokalSamodz.idLokaluDaneEw>" + id
                + "</egb_lokalSamodz.idLokaluDaneEw><egb_lokalSamodz.numerElektronicznejKW>AB1C/00012345/6</egb_lokalSamodz.numerElektronicznejKW>"
                + $"<egb_lokalSamodz.liczbaPomieszczenPrzynaleznych>{rooms}</egb_lokalSamodz.liczbaPomieszczenPrzynaleznych>{link}</l>"));

            // A well-formed id with one room and one link gives neither 51024 nor 51016.
            List<Blad> dobry = Read("20200101.1234.2.5", 1).CheckConstraints(true);
            Assert.DoesNotContain(dobry, b => b.NrBledu == 51024 || b.NrBledu == 51016);
            // "X.5" must give one 51024 whose BlednaWartosc holds exactly that text; two rooms
            // against one link must give one 51016.
            List<Blad> zly = Read("X.5", 2).CheckConstraints(true);
            Assert.Equal(new[] { "X.5" }, Assert.Single(zly, b => b.NrBledu == 51024).BlednaWartosc);
            Assert.Single(zly, b => b.NrBledu == 51016);
        }

        [Fact]
        public void ControlNetworkReportIsReadAsOneByAFreshManager()
        {
            var xml = new XmlDocument();
            // The element is named by CachedString104 and holds one hR child. CreateBT on a
            // Manager that has read nothing else must return true and set read to an
            // OS_OperatTech.
            XmlElement operat = xml.CreateElement(StringTable.CachedString104());
            operat.AppendChild(xml.CreateElement(StringTable.hR()));
            FeatureMember read = null;

            Assert.True(new Manager().CreateBT(operat, ref read));
            Assert.IsType<OS_OperatTech>(read);
        }

        static EGB_LokalSamodzielny Lokal(string link)
        {
            var xml = new XmlDocument();
            XmlElement lokal = xml.CreateElement("l");
            // AppendChild returns the new child, so the chained call adds the CachedString52
            // attribute to that child and sets its value to "#X".
            lokal.AppendChild(xml.CreateElement(link)).Attributes.Append(xml.CreateAttribute(StringTable.CachedString52())).Value = "#X";
            return new EGB_LokalSamodzielny(lokal);
        }

        [Fact]
        public void DirectionPointTakesItsLengthInMetres()
        {
            var xml = new XmlDocument();
            XmlElement element = xml.CreateElement("d");
            element.InnerText = "5";
            NilReason? nilReason = null;
            var bledy = new List<Blad>();
            // The distance is read from the text "5", with its Uom set to metres in the
            // initializer, and the direction point built from it gives no 504005.
            var dlugosc = new Distance(element, ref nilReason, ref bledy) { Uom = UOM.m };
            var punkt = new OS_PunktKierunkowy("K", null, dlugosc, "1", null);

            Assert.DoesNotContain(punkt.CheckConstraints(), b => b.NrBledu == 504005);
            // Changing the same object's Uom to g afterwards makes 504005 appear, so the check
            // reads the unit when it runs, not when the point is built.
            dlugosc.Uom = UOM.g;
            Assert.Contains(punkt.CheckConstraints(), b => b.NrBledu == 504005);
        }

        [Fact]
        public void AddressPointIsWrittenAndReadBack()
        {
            var xml = new XmlDocument();
            var punkt = new PRG_PunktAdresowy("P", null, null, miejscowosc: "M");
            // ToXml returns an enclosing node; the feature element is found under the name
            // CachedString950 and read back with the ref bledy constructor, which must restore
            // Miejscowosc.
            var obiekt = (XmlElement)punkt.ToXml(xml).GetElementsByTagName(StringTable.CachedString950())[0];
            var bledy = new List<Blad>();

            Assert.Equal("M", new PRG_PunktAdresowy(obiekt, ref bledy).Miejscowosc);
        }

        [Fact]
        public void DataSetDescriptionIsReadBackFromItsOwnXml()
        {
            var xml = new XmlDocument();
            XmlElement wlasciwosc = xml.CreateElement("p");
            // The written dataset description is placed under a property element p and read back
            // from p; Tytul and Opis must survive the round trip.
            wlasciwosc.AppendChild(new BT_Zbior(null, null, null, null, "T", opis: "O").ToXml(xml));
            var bledy = new List<Blad>();
            var read = new BT_Zbior(wlasciwosc, ref bledy);

            Assert.Equal("T", read.Tytul);
            Assert.Equal("O", read.Opis);
        }
    }
}
