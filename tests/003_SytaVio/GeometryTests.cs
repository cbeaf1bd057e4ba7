/*
 * Exercises the SytaVio GML geometry classes by building them from WKT text, from position
 * objects, or from XML snippets parsed by the Element helper. It then checks what each object
 * keeps and which Blad entries it records. Readers that take XML get a ref NilReason and a ref
 * List<Blad> that each test creates empty, so any error number asserted afterwards comes from that
 * test's calls alone. Tests that build names from Schema.StringTable first replace its
 * StringCache, so the element and attribute names they write match the ones the readers look up.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SytaVio;
using SytaVio.GESUT;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using Xunit;

namespace SytaVioTests
{
    /// <summary>
    /// Each fact builds its own inputs; the only shared helper is Element, which
    /// ModelReadWriteTests also calls.
    /// </summary>
    public class GeometryTests
    {
        // Element names are the code's own constants, whatever text they stand for.
        internal static XmlElement Element(string xml)
        {
            // The whole snippet is parsed and only its root is returned, so the constructor under
            // test sees the outer element as the feature or property it reads; LoadXml throws on
            // malformed text.
            var document = new XmlDocument();
            document.LoadXml(xml);
            return document.DocumentElement;
        }

        [Fact]
        public void ATelecomCableKeepsTheNilReasonOfItsWireCount()
        {
            // The hidden table's cache holds neutral tokens, test only.
            Schema.StringTable.StringCache = Enumerable.Range(0, 4096).Select(i => "s" + i).ToArray();
            // The LiczbaPrzewodow element is empty and carries only the attribute named by
            // CachedString33, set to unknown. The asserts expect that value to become
            // NilReason.unknown and expect no 315002 entry for the absent count.
            var przewod = new GES_PrzewodTelekomunikacyjny(Element(
                $"<x><{EGESUT.Wiazka}>true</{EGESUT.Wiazka}><{EGESUT.LiczbaPrzewodow} {Schema.StringTable.CachedString33()}=\"unknown\"/></x>"));

            Assert.Equal(NilReason.unknown, przewod.LiczbaPrzewodow_nilReason);
            Assert.DoesNotContain(przewod.CheckConstraints(), b => b.NrBledu == 315002);
        }

        [Fact]
        public void MultiSurfaceKeepsTheSurfacesItIsGivenOrReads()
        {
            // Built from a list, the surface keeps its one polygon, and ToWKT wraps the same ring
            // in one more level of parentheses for the MULTIPOLYGON form.
            Assert.Equal("MULTIPOLYGON (((0 0, 1 0, 1 1, 0 0)))",
                new MultiSurface(new SurfaceMembers { new Polygon("POLYGON ((0 0, 1 0, 1 1, 0 0))") }).ToWKT());

            var bledy = new List<Blad>();
            NilReason? nilReason = null;
            string members = RRGMLLib.LibnameSpace_gml_surfaceMembers;
            // Two empty polygon elements under the members element still give two entries, so the
            // count follows the number of elements, not whether each polygon has coordinates.
            var read = new MultiSurface(Element($"<m><{members}><{GMLResStrings.LocalGMLNamesPolygon}/><{GMLResStrings.LocalGMLNamesPolygon}/></{members}></m>"), ref nilReason, ref bledy);
            Assert.Equal(2, read.SurfaceMembers.Count);
        }

        [Fact]
        public void CoordinatesAreReadOrReportedAsErrors()
        {
            var bledy = new List<Blad>();
            NilReason? nilReason = null;
            // From a pos of "1 2", Y is taken as the second value, 2, and nothing is added to
            // bledy.
            var point = new Point(Element($"<p><{RRGMLLib.GML_pos}>1 2</{RRGMLLib.GML_pos}></p>"), ref nilReason, ref bledy);
            Assert.Equal(2, point.Y);
            Assert.Empty(bledy);

            // One value in a pos, an odd count in coordinates.
            new DirectPosition(Element($"<{GmlGeometryPrimitives_Tags.pos}>5</{GmlGeometryPrimitives_Tags.pos}>"), ref bledy);
            // A single value in a pos gives 10906, and three values in coordinates give 10907
            // while the list keeps one position. Both calls share bledy, so the asserted sequence
            // is the order of the calls.
            var list = new DirectPositionList(Element($"<{GmlGeometryPrimitives_Tags.coordinates}>1 2 3</{GmlGeometryPrimitives_Tags.coordinates}>"), ref bledy);
            Assert.Single(list);
            Assert.Equal(new int?[] { 10906, 10907 }, bledy.Select(b => b.NrBledu));
        }

        [Fact]
        public void ASegmentKeepsThePositionListItIsGiven()
        {
            var posList = new PosList(new List<Pos> { new Pos(0, 0), new Pos(1, 1) });
            // Assert.Same checks reference identity: the Segment must hold the very PosList object
            // it was given.
            Assert.Same(posList, new Segment(posList).PosList);
        }

        [Fact]
        public void ACurveMemberReadsBackTheLineStringItWrote()
        {
            // The hidden table's cache holds neutral tokens, test only.
            Schema.StringTable.StringCache = Enumerable.Range(0, 4096).Select(i => "s" + i).ToArray();
            var member = new CurveMember(new LineString(new PosList(new List<Pos> { new Pos(0, 0), new Pos(1, 1) })));
            var bledy = new List<Blad>();
            NilReason? nilReason = null;
            // The member is written with ToXml into a fresh document, and that element is read
            // back through the XML constructor; the round trip must not record 10914.
            new CurveMember(member.ToXml(new XmlDocument()), ref nilReason, ref bledy);
            Assert.DoesNotContain(bledy, b => b.NrBledu == 10914);
        }

        [Fact]
        public void EqualPositionsAreOneKey()
        {
            // Two Pos values with equal coordinates must count as one key in a HashSet, which
            // needs Equals and GetHashCode to agree by value.
            Assert.Single(new HashSet<Pos> { new Pos(1, 2), new Pos(1, 2) });
        }

        [Fact]
        public void AnEmptyGmlIdIsReportedForEveryGeometry()
        {
            var ring = new LinearRing("LINESTRING (0 0, 1 0, 1 1, 0 0)");
            // Each geometry is given an empty string as its last constructor argument, and each
            // CheckConstraints result must contain 10045. The Ring and MultiSurface have empty
            // member lists, so the entry is expected even then.
            var geometries = new GM_Object[]
            {
                new Ring(new List<CurveMember>(), ""),
                new PolygonPatch(ring, null, ""),
                new Surface(new PolygonPatch(ring), ""),
                new Point(new Pos(1, 2), ""),
                new MultiSurface(new List<SurfaceMember>(), ""),
                new Polygon(ring, null, ""),
                new LineString(new PosList(new List<Pos> { new Pos(0, 0), new Pos(1, 1) }), ""),
            };
            Assert.All(geometries, g => Assert.Contains(g.CheckConstraints(), b => b.NrBledu == 10045));
        }
    }
}
