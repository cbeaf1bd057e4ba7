/*
 * Tests for the map window. Find must zoom to a feature, the legend's ticks must switch layers and
 * labels, and a rectangle drag must raise MapFeatureSelected with just the features it touches.
 * Mouse input is simulated by calling the map box's protected handlers through reflection, and
 * positions are read back from the features' rows in their vector layers.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NetTopologySuite.Geometries;
using OknoMapy;
using SharpMap.Data;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.GML;
using SytaVio.ModelPodstawowy;
using Xunit;

namespace OknoMapyTests
{
    /// <summary>
    /// Classes in the same xUnit collection, here this one and BatchWorkerTests, never run in
    /// parallel with each other.
    /// </summary>
    [Collection("WinForms")]
    public class FormOknoMapyTests
    {
        // Three parcels in a row along Y (GML order: X first) and a land-use contour over them.
        static readonly string[] Parcels = {
            "POLYGON ((5000 7000, 5000 7100, 5050 7100, 5050 7000, 5000 7000))",
            "POLYGON ((5000 7100, 5000 7200, 5050 7200, 5050 7100, 5000 7100))",
            "POLYGON ((5000 7200, 5000 7400, 5050 7400, 5050 7200, 5000 7200))" };

        /// <summary>
        /// Parcel i has id "dz" plus i, number "141201_1.0001." plus i, geometry Parcels[i], and no
        /// lifecycle dates.
        /// </summary>
        static EGB_DzialkaEwidencyjna Parcel(int i)
        {
            return new EGB_DzialkaEwidencyjna("dz" + i, null, new BT_Identyfikator("dz" + i, "PL.TEST"), null, null,
                "141201_1.0001." + i, null, null, null, null, null, new SytaVio.GML.Geometry.Polygon(Parcels[i]), null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null);
        }

        /// <summary>
        /// The contour spans 5010..5040 by 7010..7390, so it lies over all three parcels.
        /// </summary>
        static EGB_KonturUzytkuGruntowego LandUse()
        {
            return new EGB_KonturUzytkuGruntowego("ku", null, new BT_Identyfikator("ku", "PL.TEST"), null, null,
                new SytaVio.GML.Geometry.Polygon("POLYGON ((5010 7010, 5010 7390, 5040 7390, 5040 7010, 5010 7010))"), "R", null, null);
        }

        static FeatureCollection Collection(params FeatureMember[] features)
        {
            FeatureCollection fc = new FeatureCollection();
            foreach (FeatureMember fm in features)
                fc.Add(fm);
            return fc;
        }

        // Where the map draws a feature: the envelope of its rows in its layer.
        static Envelope Drawn(FormOknoMapy form, FeatureMember fm)
        {
            // A new NetTopologySuite Envelope is null, so a feature with no rows in its layer
            // yields a null envelope.
            Envelope envelope = new Envelope();
            foreach (FeatureDataRow row in form.MapLayers.GetVectorLayer(fm.GetType().Name).DataSource.Features)
            {
                // row["object"] is typed object, so == compares by reference.
                if (row["object"] == fm)
                    envelope.ExpandToInclude(row.Geometry.EnvelopeInternal);
            }
            return envelope;
        }

        static void Mouse(Control control, string method, PointF p)
        {
            // The handlers are protected, so they are called through reflection. The left-button
            // event takes the point truncated to whole pixels.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)p.X, (int)p.Y, 0) });
        }

        [Fact]
        public void FindZoomsTheMapToTheFeaturesEnvelope()
        {
            var p0 = Parcel(0);
            var p2 = Parcel(2);
            using (var form = new FormOknoMapy(Collection(p0, Parcel(1), p2)))
            {
                form.Find(p2);

                Envelope view = form.MapBox.Map.Envelope, target = Drawn(form, p2);
                // The view must contain parcel 2 and match its height and centre to 6 decimal
                // places. Parcel 1, 100 units tall, lies between parcel 2 and parcel 0, so a tight
                // fit cannot reach parcel 0.
                Assert.True(view.Contains(target));
                Assert.Equal(target.Height, view.Height, 6);
                Assert.Equal(target.Centre.X, view.Centre.X, 6);
                Assert.Equal(target.Centre.Y, view.Centre.Y, 6);
                Assert.False(view.Intersects(Drawn(form, p0)));
            }
        }

        [Fact]
        public void UntickingALayerInTheLegendDisablesItAndTheLabelsButtonHidesAllLabels()
        {
            using (var form = new FormOknoMapy(Collection(Parcel(0), Parcel(1), LandUse())))
            {
                // The legend has one menu item per layer, titled with the class name; clicking it
                // toggles the tick.
                var item = form.toolStripDropDownButtonLegenda.DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == "EGB_KonturUzytkuGruntowego");
                item.PerformClick();

                var landUse = form.MapLayers.GetLayers("EGB_KonturUzytkuGruntowego");
                var parcels = form.MapLayers.GetLayers("EGB_DzialkaEwidencyjna");
                Assert.False(item.Checked);
                Assert.False(landUse.vectorLayer.Enabled);
                Assert.False(landUse.labelLayer.Enabled);
                // A disabled layer stays in the map's layer list under its name.
                Assert.Same(landUse.vectorLayer, form.MapBox.Map.Layers["EGB_KonturUzytkuGruntowego"]);
                Assert.True(parcels.vectorLayer.Enabled);
                Assert.True(parcels.labelLayer.Enabled);

                // Labels off: every label layer goes, the geometry stays; ticking the layer again
                // brings back its geometry only.
                form.toolStripLegenda.Items[1].PerformClick();
                // Ticking the layer again while labels are off re-enables its vector layer but not
                // its label layer.
                item.PerformClick();
                Assert.False(parcels.labelLayer.Enabled);
                Assert.False(landUse.labelLayer.Enabled);
                Assert.True(parcels.vectorLayer.Enabled);
                Assert.True(landUse.vectorLayer.Enabled);
            }
        }

        [Fact]
        public void RectangleQueryOverTwoFeaturesRaisesMapFeatureSelectedWithExactlyThoseTwo()
        {
            var p0 = Parcel(0);
            var p1 = Parcel(1);
            using (var form = new FormOknoMapy(Collection(p0, p1, Parcel(2))))
            {
                FeatureCollection selected = null;
                int raised = 0;
                // The counter checks that one drag raises the event only once.
                form.MapFeatureSelected += (s, e) => { raised++; selected = e.FeatureCollection; };

                // The rectangle tool, then a drag over the first two parcels only.
                form.mapQueryToolStrip.Items.Cast<ToolStripItem>().Single(i => i.ToolTipText == "Zaznacz prostokątem").PerformClick();
                var map = form.MapBox.Map;
                // The drag runs from (5010, 7010) to (5040, 7190). It covers all of parcel 0
                // (7000..7100) and part of parcel 1 (7100..7200), and none of parcel 2 (from
                // 7200), so a partly covered feature is selected too.
                Mouse(form.MapBox, "OnMouseDown", map.WorldToImage(new Coordinate(5010, 7010)));
                Mouse(form.MapBox, "OnMouseUp", map.WorldToImage(new Coordinate(5040, 7190)));

                Assert.Equal(1, raised);
                Assert.Equal(new[] { p0.Id, p1.Id }.OrderBy(k => k), selected.Keys.Cast<string>().OrderBy(k => k));
                Assert.Same(p0, selected[p0.Id]);
                Assert.Same(p1, selected[p1.Id]);
            }
        }
    }
}
