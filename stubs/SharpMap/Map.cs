// Stand-in for SharpMap's Map: SharpMap is a renderer that no package registry serves, so this
// plain replacement, written from this project's callers, keeps the view (centre, width, size),
// zooms to boxes and extents, and draws its layers into a bitmap with System.Drawing.
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using NetTopologySuite.Geometries;
using SharpMap.Layers;

[assembly: InternalsVisibleTo("Tests")]

namespace SharpMap
{
    public class Map : IDisposable
    {
        // Screen resolution assumed when a scale is turned into a view width.
        const double Dpi = 96;

        public Map()
        {
            Layers = new LayerCollection();
            Size = new System.Drawing.Size(640, 480);
            Center = new Coordinate(0, 0);
            Zoom = 1;
        }

        public LayerCollection Layers { get; }

        public System.Drawing.Size Size { get; set; }

        // Centre of the view in world units.
        internal Coordinate Center { get; set; }

        // Width of the view in world units; pixels are square.
        internal double Zoom { get; set; }

        internal double PixelSize => Zoom / Size.Width;

        internal Envelope Envelope
        {
            get
            {
                double halfWidth = Zoom / 2, halfHeight = PixelSize * Size.Height / 2;
                return new Envelope(Center.X - halfWidth, Center.X + halfWidth, Center.Y - halfHeight, Center.Y + halfHeight);
            }
        }

        // Scale 1:MapScale of the image shown at Dpi.
        public double MapScale
        {
            get { return Zoom / (Size.Width / Dpi * 0.0254); }
            set { Zoom = value * Size.Width / Dpi * 0.0254; }
        }

        public void ZoomToBox(Envelope box)
        {
            if (box == null || box.IsNull)
                return;
            Center = box.Centre;
            double width = Math.Max(box.Width, box.Height * Size.Width / Size.Height);
            Zoom = width > 0 ? width : 1;
        }

        public void ZoomToExtents()
        {
            Envelope extents = new Envelope();
            foreach (Layer layer in Layers)
            {
                Envelope e = layer.Envelope;
                if (e != null)
                    extents.ExpandToInclude(e);
            }
            ZoomToBox(extents);
        }

        internal PointF WorldToImage(Coordinate c)
        {
            Envelope view = Envelope;
            return new PointF((float)((c.X - view.MinX) / PixelSize), (float)((view.MaxY - c.Y) / PixelSize));
        }

        internal Coordinate ImageToWorld(PointF p)
        {
            Envelope view = Envelope;
            return new Coordinate(view.MinX + p.X * PixelSize, view.MaxY - p.Y * PixelSize);
        }

        public Image GetMap()
        {
            Bitmap bitmap = new Bitmap(Size.Width, Size.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                foreach (Layer layer in Layers)
                {
                    if (layer.Enabled)
                        layer.Render(g, this);
                }
            }
            return bitmap;
        }

        public void Dispose()
        {
            Layers.Clear();
        }
    }
}
