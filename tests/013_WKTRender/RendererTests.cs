using System.Collections.Generic;
using System.Drawing;
using WKTRender;
using Xunit;

namespace WKTRenderTests
{
    public class RendererTests
    {
        // Coordinates as in the GML files: the first number grows northwards, the second eastwards.
        const string Square = "POLYGON ((0 0, 0 10, 10 10, 10 0, 0 0))";
        const string Road = "LINESTRING (12 0, 12 10)";

        static bool Is(Color pixel, Color colour)
        {
            return pixel.R == colour.R && pixel.G == colour.G && pixel.B == colour.B;
        }

        static int Count(Bitmap bmp, Color colour)
        {
            int count = 0;
            for (int x = 0; x < bmp.Width; x++)
            {
                for (int y = 0; y < bmp.Height; y++)
                {
                    if (Is(bmp.GetPixel(x, y), colour))
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        [Fact]
        public void DrawsAPolygonAndALabelledLineAndReturnsTheirBound()
        {
            using (Bitmap bmp = new Bitmap(240, 240))
            using (Renderer renderer = new Renderer(bmp, new List<string> { Square, Road }, 0.5))
            {
                // Scaled units: 100 a unit, X from the second number, Y from the first negated.
                Bound bound = renderer.Bound;
                Assert.Equal(new[] { 0, -1200, 1000, 0 }, new[] { bound.TopLeftX, bound.TopLeftY, bound.BottomRightX, bound.BottomRightY });

                renderer.FillWithBackgroundColor();
                renderer.Render(Square, new Pen(Color.Red, 3));
                renderer.Render(Road, new Pen(Color.Blue, 3), "DK1", null, Brushes.Lime);

                // Half zoom: the extent takes the middle 100 x 120 pixels, 0.1 pixel a unit.
                Assert.True(Is(bmp.GetPixel(70, 130), Color.Red));    // west edge of the square
                Assert.True(Is(bmp.GetPixel(120, 180), Color.Red));   // south edge
                Assert.True(Is(bmp.GetPixel(120, 130), Color.White)); // inside
                Assert.True(Is(bmp.GetPixel(100, 60), Color.Blue));   // the road, north of it
                Assert.True(Is(bmp.GetPixel(5, 5), Color.White));
                // The label starts at the middle of the road.
                int label = 0;
                for (int x = 120; x < 170; x++)
                {
                    for (int y = 62; y < 78; y++)
                    {
                        label += Is(bmp.GetPixel(x, y), Color.Lime) ? 1 : 0;
                    }
                }
                Assert.True(label > 10, "label pixels: " + label);
                Assert.Equal(0, Count(bmp, Color.Lime) - label);

                // A pixel maps back to the coordinates under it.
                XY xy = renderer.GetXY(bmp, 120, 130);
                Assert.Equal(5, xy.X, 6);
                Assert.Equal(5, xy.Y, 6);
            }
        }

        [Fact]
        public void FindFitsOneGeometryAndALineWithNoHeightDrawsNothing()
        {
            using (Bitmap bmp = new Bitmap(100, 100))
            using (Renderer renderer = new Renderer(bmp, new List<string> { Square, Road }, 0.8))
            {
                renderer.FillWithBackgroundColor();
                renderer.Find(Square);
                renderer.Render(Square, new Pen(Color.Red, 3));
                Assert.True(Is(bmp.GetPixel(10, 50), Color.Red));
                Assert.True(Is(bmp.GetPixel(90, 50), Color.Red));
                Assert.True(Is(bmp.GetPixel(50, 50), Color.White));

                renderer.Find(Road);
                Assert.Equal(renderer.Bound.TopLeftY, renderer.Bound.BottomRightY);
                renderer.Render(Road, new Pen(Color.Blue, 3), "DK1");
                Assert.Equal(0, Count(bmp, Color.Blue));
            }
        }

        [Fact]
        public void ARendererMadeWithoutGeometriesFitsTheOneItDraws()
        {
            using (Bitmap bmp = new Bitmap(100, 100))
            using (Renderer renderer = new Renderer { Image = bmp, Zoom = 0.8 })
            {
                renderer.FillWithBackgroundColor();
                renderer.Render(Square, new Pen(Color.Red, 3));
                Assert.True(Is(bmp.GetPixel(10, 50), Color.Red));
                Assert.True(Is(bmp.GetPixel(90, 50), Color.Red));
                Assert.True(Is(bmp.GetPixel(50, 50), Color.White));
            }
        }

        [Fact]
        public void RepeatedRendersKeepThePenAndLabelSizes()
        {
            // Half zoom on a 400-pixel image: 0.2 pixel a unit, so pens and labels are scaled by 2.
            using (Bitmap bmp = new Bitmap(400, 400))
            using (Renderer renderer = new Renderer(bmp, new List<string> { Square, Square }, 0.5))
            {
                renderer.Find(Square);
                renderer.FillWithBackgroundColor();
                renderer.Render(Square);
                int once = Count(bmp, Color.White);
                renderer.FillWithBackgroundColor();
                renderer.Render();
                Assert.Equal(once, Count(bmp, Color.White));

                Pen pen = new Pen(Color.Red, 3);
                renderer.Render(Square, pen);
                renderer.Render(Square, pen);
                Assert.Equal(3f, pen.Width);

                // A white pen leaves only the label; a hole draws it once more, the same size.
                renderer.FillWithBackgroundColor();
                renderer.Render(Square, new Pen(Color.White, 1), "DK1");
                int label = Count(bmp, Color.White);
                renderer.FillWithBackgroundColor();
                renderer.Render("POLYGON ((0 0, 0 10, 10 10, 10 0, 0 0), (4 4, 4 6, 6 6, 6 4, 4 4))", new Pen(Color.White, 1), "DK1");
                Assert.True(label < 400 * 400, "label pixels: " + (400 * 400 - label));
                Assert.Equal(label, Count(bmp, Color.White));
            }
        }
    }
}
