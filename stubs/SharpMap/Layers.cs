// Stand-in for SharpMap's layers (SharpMap is a renderer that no package registry serves): a
// vector layer draws the geometries of its provider with a VectorStyle, a label layer writes one
// column of the same rows beside them with a LabelStyle. Written from this project's callers.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using NetTopologySuite.Geometries;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Styles;

namespace SharpMap.Layers
{
    public abstract class Layer
    {
        protected Layer(string layerName)
        {
            LayerName = layerName;
            Enabled = true;
        }

        internal string LayerName { get; }

        public bool Enabled { get; set; }

        internal abstract Envelope Envelope { get; }

        internal abstract void Render(Graphics g, Map map);
    }

    /// <summary>Layers in drawing order; a name finds the first layer of that name.</summary>
    public class LayerCollection : Collection<Layer>
    {
        public Layer this[string layerName]
        {
            get
            {
                int i = IndexOf(layerName);
                return i < 0 ? null : this[i];
            }
            set
            {
                int i = IndexOf(layerName);
                if (i < 0)
                    Add(value);
                else
                    this[i] = value;
            }
        }

        int IndexOf(string layerName)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].LayerName == layerName)
                    return i;
            }
            return -1;
        }
    }

    public class VectorLayer : Layer
    {
        public VectorLayer(string layerName) : base(layerName)
        {
            Style = new VectorStyle();
        }

        public VectorStyle Style { get; set; }

        public GeometryFeatureProvider DataSource { get; set; }

        /// <summary>
        /// Without a data source this gives null, which Map.ZoomToExtents skips. SharpMap's vector
        /// layer throws here instead.
        /// </summary>
        internal override Envelope Envelope => DataSource?.GetExtents();

        internal override void Render(Graphics g, Map map)
        {
            if (DataSource == null || !Style.Enabled)
                return;
            Envelope view = map.Envelope;
            foreach (FeatureDataRow row in DataSource.Features)
            {
                if (row.Geometry != null && view.Intersects(row.Geometry.EnvelopeInternal))
                    Draw(g, map, row.Geometry);
            }
        }

        void Draw(Graphics g, Map map, Geometry geometry)
        {
            switch (geometry)
            {
                case Polygon polygon:
                    using (GraphicsPath path = new GraphicsPath(FillMode.Alternate))
                    {
                        AddRing(path, map, polygon.ExteriorRing);
                        foreach (LineString hole in polygon.InteriorRings)
                            AddRing(path, map, hole);
                        if (Style.Fill != null)
                            g.FillPath(Style.Fill, path);
                        if (Style.EnableOutline && Style.Outline != null)
                            g.DrawPath(Style.Outline, path);
                    }
                    break;
                case LineString line:
                    if (Style.Line != null && line.NumPoints > 1)
                        g.DrawLines(Style.Line, ToImage(map, line.Coordinates));
                    break;
                case NetTopologySuite.Geometries.Point point:
                    PointF p = map.WorldToImage(point.Coordinate);
                    if (Style.Symbol != null)
                        g.DrawImage(Style.Symbol, p.X - Style.Symbol.Width / 2f, p.Y - Style.Symbol.Height / 2f);
                    else if (Style.PointColor != null)
                        g.FillEllipse(Style.PointColor, p.X - Style.PointSize / 2, p.Y - Style.PointSize / 2, Style.PointSize, Style.PointSize);
                    break;
                case GeometryCollection collection:
                    foreach (Geometry part in collection.Geometries)
                        Draw(g, map, part);
                    break;
            }
        }

        static void AddRing(GraphicsPath path, Map map, LineString ring)
        {
            if (ring.NumPoints > 2)
                path.AddPolygon(ToImage(map, ring.Coordinates));
        }

        static PointF[] ToImage(Map map, Coordinate[] coordinates)
        {
            return Array.ConvertAll(coordinates, map.WorldToImage);
        }
    }

    public class LabelLayer : Layer
    {
        public LabelLayer(string layerName) : base(layerName)
        {
            Style = new LabelStyle();
        }

        public LabelStyle Style { get; set; }

        public GeometryFeatureProvider DataSource { get; set; }

        public string LabelColumn { get; set; }

        public int Priority { get; set; }

        internal override Envelope Envelope => DataSource?.GetExtents();

        // Each label is written at an interior point of its geometry; no collision detection.
        internal override void Render(Graphics g, Map map)
        {
            if (DataSource == null || LabelColumn == null || !Style.Enabled || map.Zoom > Style.MaxVisible)
                return;
            Envelope view = map.Envelope;
            using (Brush brush = new SolidBrush(Style.ForeColor))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = Style.HorizontalAlignment == LabelStyle.HorizontalAlignmentEnum.Left ? StringAlignment.Near
                    : Style.HorizontalAlignment == LabelStyle.HorizontalAlignmentEnum.Right ? StringAlignment.Far : StringAlignment.Center;
                format.LineAlignment = Style.VerticalAlignment == LabelStyle.VerticalAlignmentEnum.Top ? StringAlignment.Near
                    : Style.VerticalAlignment == LabelStyle.VerticalAlignmentEnum.Bottom ? StringAlignment.Far : StringAlignment.Center;
                foreach (FeatureDataRow row in DataSource.Features)
                {
                    // A column value that is not a string, such as a number, gives no label here,
                    // whereas SharpMap writes the value's text.
                    string text = row[LabelColumn] as string;
                    if (string.IsNullOrWhiteSpace(text) || row.Geometry == null || row.Geometry.IsEmpty || !view.Intersects(row.Geometry.EnvelopeInternal))
                        continue;
                    PointF p = map.WorldToImage(row.Geometry.InteriorPoint.Coordinate);
                    if (Style.BackColor != null)
                    {
                        SizeF size = g.MeasureString(text, Style.Font);
                        float x = format.Alignment == StringAlignment.Near ? p.X : format.Alignment == StringAlignment.Far ? p.X - size.Width : p.X - size.Width / 2;
                        float y = format.LineAlignment == StringAlignment.Near ? p.Y : format.LineAlignment == StringAlignment.Far ? p.Y - size.Height : p.Y - size.Height / 2;
                        g.FillRectangle(Style.BackColor, x, y, size.Width, size.Height);
                    }
                    g.DrawString(text, Style.Font, brush, p, format);
                }
            }
        }
    }
}
