/*
 * Tests for the map renderer. The first test draws a parcel and a building with RenderWrapper into
 * a bitmap and checks pixel colours where the shapes should fall. The second checks the boxes
 * built around small, large and point geometries. The third checks that SytaVio2SharpMap groups
 * features into one vector and label layer pair per class present, each with its shared style.
 * Test features carry only ids, numbers and geometry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using MapRenderer;
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using SytaVio.ModelPodstawowy;
using Xunit;

namespace MapRendererTests
{
    public class MapRendererTests
    {
        static readonly DateTime Start = new DateTime(2020, 1, 1);

        public MapRendererTests()
        {
            // Features read Schema.StringTable, whose texts are hidden; the
            // test fills its cache with neutral tokens "s0", "s1", ... through InternalsVisibleTo.
            Schema.StringTable.StringCache = Enumerable.Range(0, 4096).Select(i => "s" + i).ToArray();
        }

        /// <summary>
        /// Parcel with only its ids, number and the given polygon set.
        /// </summary>
        static EGB_DzialkaEwidencyjna Dzialka(string wkt)
        {
            return new EGB_DzialkaEwidencyjna("D", null, new BT_Identyfikator("D", "PL"), Start, Start, "0101_1.0001.12", null,
                null, null, null, null, new Polygon(wkt), null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, new List<EGB_Klasouzytek>(), new List<EGB_PunktGraniczny>(), new List<NilReason?>());
        }

        /// <summary>
        /// Building whose outline is the given multipolygon.
        /// </summary>
        static EGB_Budynek Budynek(string wkt)
        {
            return new EGB_Budynek("B", null, new BT_Identyfikator("B", "PL"), Start, Start, "0101_1.0001.12.1_BUD", null, null,
                null, null, null, null, null, null, null, null, new MultiSurface(wkt), null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, new List<EGB_DzialkaEwidencyjna>());
        }

        // Whether a pixel within 2 of (x, y) has the given channel clearly above the other two.
        static bool Near(Bitmap bitmap, int x, int y, Func<Color, bool> colour)
        {
            // Scans a 5×5 block so that anti-aliasing and rounding of the transform do not fail a
            // test. Callers keep (x, y) at least 2 pixels from every edge, because GetPixel throws
            // outside the bitmap.
            for (int dx = -2; dx <= 2; dx++)
                for (int dy = -2; dy <= 2; dy++)
                    if (colour(bitmap.GetPixel(x + dx, y + dy)))
                        return true;
            return false;
        }

        /// <summary>
        /// Green needs G more than 30 above both other channels, red needs R 80 above them, and
        /// white needs all three channels above 240.
        /// </summary>
        static bool Green(Color c) => c.G > c.R + 30 && c.G > c.B + 30;
        static bool Red(Color c) => c.R > c.G + 80 && c.R > c.B + 80;
        static bool White(Color c) => c.R > 240 && c.G > 240 && c.B > 240;

        [Fact]
        public void RenderObjectsDrawsParcelGreenAndBuildingRedWhereTheyLie()
        {
            var dzialka = Dzialka("POLYGON ((0 0, 100 0, 100 100, 0 100, 0 0))");
            var budynek = Budynek("MULTIPOLYGON (((40 40, 60 40, 60 60, 40 60, 40 40)))");
            // The list is built from the parcel alone, so the building does not change the view
            // extent.
            List<string> wktList = RenderWrapper.GenerateWktList(new FeatureCollection { { dzialka, false } });

            // The parcel's extent, shrunk by zoom 0.8, is centred in the image: the first WKT
            // coordinate runs up from y 180 to 20, the second right from x 70 to 230.
            using (var bitmap = (Bitmap)RenderWrapper.RenderObjects(new List<IGeom> { dzialka, budynek }, wktList, new List<IGeom>(),
                300, 200, showLabels: false, scaleLabels: false, zoom: 0.8, markObjects: false))
            {
                // 100 units over 160 pixels gives 1.6 pixels per unit around the centre (150,
                // 100). So the parcel spans x 70..230 and y 20..180, and the building's 40..60
                // maps to x 134..166 and y 84..116.
                Assert.Equal(new Size(300, 200), bitmap.Size);
                Assert.True(Near(bitmap, 70, 100, Green));
                Assert.True(Near(bitmap, 230, 100, Green));
                Assert.True(Near(bitmap, 150, 20, Green));
                // Left edge of the building at x 134, and its top at y 84 on the next line.
                Assert.True(Near(bitmap, 134, 100, Red));
                Assert.True(Near(bitmap, 150, 84, Red));
                // The building's centre and (100, 50) inside the parcel must stay white, so no
                // fill is painted there; (20, 100) lies left of the parcel at x 70.
                Assert.False(Near(bitmap, 150, 100, c => !White(c)));
                Assert.False(Near(bitmap, 100, 50, c => !White(c)));
                Assert.False(Near(bitmap, 20, 100, c => !White(c)));
            }
        }

        /// <summary>
        /// The triangle spans 10..14 by 20..23, so its diagonal is √(16 + 9) = 5. The ring starts
        /// at the top-left corner (2, 31.5).
        /// </summary>
        [Fact]
        public void WktBoundsSquareSmallGeometryAndKeepLargeOnesBox()
        {
            // Diagonal 5 is under 20: a square of side 20 around the centre (12, 21.5).
            Assert.Equal("POLYGON ((2 31.5, 2 11.5, 22 11.5, 22 31.5, 2 31.5))",
                RenderWrapper.GenerateWktBound(new Polygon("POLYGON ((10 20, 14 20, 14 23, 10 20))"), 20, 20));

            // The diagonal is about 112, above 20, so the result is just the geometry's own bound.
            var large = new Polygon("POLYGON ((0 0, 100 0, 100 50, 0 0))");
            Assert.Equal(large.Bound.ToWKT(), RenderWrapper.GenerateWktBound(large, 20, 20));

            // A boundary point's box grows by the offset on every side.
            Assert.Equal("POLYGON ((-25 37, -25 -23, 35 -23, 35 37, -25 37))",
                RenderWrapper.ExtendBound(new Envelope(new Pos(5, 7), new Pos(5, 7)), 30));
        }

        [Fact]
        public void AllMapLayersHaveOneStyledPairPerClassPresent()
        {
            var dzialka = Dzialka("POLYGON ((0 0, 100 0, 100 100, 0 100, 0 0))");
            var budynek = Budynek("MULTIPOLYGON (((40 40, 60 40, 60 60, 40 60, 40 40)))");

            MapLayers mapLayers = SytaVio2SharpMap.GenerateAllMapLayers(new FeatureCollection { { dzialka, false }, { budynek, false } });

            // Layer names come in the order of the classes in the collection.
            Assert.Equal(new[] { "EGB_DzialkaEwidencyjna", "EGB_Budynek" }, mapLayers.GetAllLayerNames());
            Layers dzialki = mapLayers.GetLayers("EGB_DzialkaEwidencyjna");
            Assert.Same(LayerStyles.VS_DzialkaEwidencyjna, dzialki.vectorLayer.Style);
            Assert.Same(LayerStyles.LS_DzialkaEwidencyjna, dzialki.labelLayer.Style);
            Assert.Equal(5000, dzialki.labelLayer.Priority);
            // Each row keeps its source feature under the "object" column.
            Assert.Same(dzialka, Assert.Single(dzialki.vectorLayer.DataSource.Features.Rows.Cast<SharpMap.Data.FeatureDataRow>())["object"]);
            Layers budynki = mapLayers.GetLayers("EGB_Budynek");
            Assert.Same(LayerStyles.VS_Budynek, budynki.vectorLayer.Style);
            Assert.Same(budynek, Assert.Single(budynki.vectorLayer.DataSource.Features.Rows.Cast<SharpMap.Data.FeatureDataRow>())["object"]);
            // Classes absent from the collection get no layers, and GetLayers returns null for
            // them.
            Assert.Null(mapLayers.GetLayers("EGB_Adres"));
            Assert.Null(mapLayers.GetLayers("GES_PrzewodGazowy"));

            // A building whose only outline is invalid (it crosses itself) gives an empty layer,
            // dropped unless empty layers are asked for.
            var bowTie = new FeatureCollection { { Budynek("MULTIPOLYGON (((0 0, 10 10, 10 0, 0 10, 0 0)))"), false } };
            // By default the empty layer is left out; passing false keeps it with 0 features.
            Assert.Empty(SytaVio2SharpMap.GenerateAllMapLayers(bowTie).GetAllLayerNames());
            Assert.Equal(0, SytaVio2SharpMap.GenerateAllMapLayers(bowTie, false).GetLayers("EGB_Budynek").vectorLayer.DataSource.Features.Count);
        }
    }
}
