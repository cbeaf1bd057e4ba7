// Stand-in for SharpMap's map control (SharpMap is a renderer that no package registry serves):
// shows its Map, pans, zooms to a dragged box or by the wheel, queries one layer by a point or a
// box, keeps the views shown for previous/next, and reports the cursor in world coordinates.
// Written from this project's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NetTopologySuite.Geometries;
using SharpMap.Data;
using SharpMap.Layers;

namespace SharpMap.Forms
{
    public class MapBox : Control
    {
        /// <summary>
        /// SharpMap's MapBox has more tools than these four, such as None, ZoomIn, ZoomOut and
        /// Query. Here a new control starts at Pan, the first member.
        /// </summary>
        public enum Tools { Pan, ZoomWindow, QueryBox, QueryPoint }

        public enum MapQueryType { LayerByIndex }

        public delegate void MouseEventHandler(Coordinate worldPos, System.Windows.Forms.MouseEventArgs imagePos);

        public delegate void MapQueryHandler(FeatureDataTable data);

        public new event MouseEventHandler MouseMove;

        public event MapQueryHandler MapQueried;

        internal event EventHandler ActiveToolChanged;

        Map map = new Map();
        Tools activeTool;
        System.Drawing.Point? dragStart;
        System.Drawing.Point dragEnd;
        readonly List<(Coordinate Center, double Zoom)> views = new List<(Coordinate, double)>();
        int view = -1;

        public MapBox()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public Map Map
        {
            get { return map; }
            set
            {
                map = value;
                FitMapToControl();
                views.Clear();
                view = -1;
                Invalidate();
            }
        }

        public Tools ActiveTool
        {
            get { return activeTool; }
            set
            {
                activeTool = value;
                ActiveToolChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// This is stored but never read: every query goes to the layer at QueryLayerIndex.
        /// SharpMap also has modes that query the top-most, the visible or all layers.
        /// </summary>
        public MapQueryType MapQueryMode { get; set; }

        /// <summary>
        /// This is never read here, so the wheel zooms by the same step with or without Ctrl.
        /// SharpMap makes the wheel step finer by this factor while Ctrl is held.
        /// </summary>
        public double FineZoomFactor { get; set; }

        // Half the side, in pixels, of the box that a point query searches.
        public float QueryGrowFactor { get; set; } = 5;

        public int QueryLayerIndex { get; set; }

        public Color SelectionBackColor { get; set; }

        public Color SelectionForeColor { get; set; }

        public bool ShowProgressUpdate { get; set; }

        // Each wheel notch multiplies the view width by 1.2 to this power.
        public double WheelZoomMagnitude { get; set; } = -2;

        // Queries the layer at QueryLayerIndex and hands its rows within the box to MapQueried.
        internal void Query(Envelope box)
        {
            if (map == null || QueryLayerIndex < 0 || QueryLayerIndex >= map.Layers.Count)
                return;
            if (map.Layers[QueryLayerIndex] is VectorLayer layer && layer.DataSource != null)
                MapQueried?.Invoke(layer.DataSource.Query(box));
        }

        internal void ClearQuery()
        {
            MapQueried?.Invoke(new FeatureDataTable());
        }

        internal void ShowView(int step)
        {
            int i = view + step;
            if (map == null || i < 0 || i >= views.Count)
                return;
            view = i;
            map.Center = views[i].Center;
            map.Zoom = views[i].Zoom;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (map == null || ClientSize.Width <= 0 || ClientSize.Height <= 0)
                return;
            // Every new view shown is remembered after the current one, for previous/next.
            if (view < 0 || !views[view].Center.Equals2D(map.Center) || views[view].Zoom != map.Zoom)
            {
                views.RemoveRange(view + 1, views.Count - view - 1);
                views.Add((map.Center.Copy(), map.Zoom));
                view = views.Count - 1;
            }
            using (Image image = map.GetMap())
                e.Graphics.DrawImage(image, 0, 0);
            if (dragStart.HasValue && activeTool != Tools.Pan)
            {
                Rectangle box = Box(dragStart.Value, dragEnd);
                using (Brush brush = new SolidBrush(SelectionBackColor))
                    e.Graphics.FillRectangle(brush, box);
                using (Pen pen = new Pen(SelectionForeColor))
                    e.Graphics.DrawRectangle(pen, box);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitMapToControl();
        }

        // The map draws at the control's size, so its zooms fit the control.
        void FitMapToControl()
        {
            if (map != null && ClientSize.Width > 0 && ClientSize.Height > 0)
                map.Size = ClientSize;
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                dragStart = e.Location;
                dragEnd = e.Location;
            }
        }

        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (map == null)
                return;
            MouseMove?.Invoke(map.ImageToWorld(e.Location), e);
            if (dragStart.HasValue)
            {
                dragEnd = e.Location;
                Invalidate();
            }
        }

        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (map == null || !dragStart.HasValue)
                return;
            System.Drawing.Point start = dragStart.Value;
            dragStart = null;
            Rectangle box = Box(start, e.Location);
            bool dragged = box.Width > 2 || box.Height > 2;
            switch (activeTool)
            {
                case Tools.Pan:
                    Coordinate from = map.ImageToWorld(start), to = map.ImageToWorld(e.Location);
                    map.Center = new Coordinate(map.Center.X + from.X - to.X, map.Center.Y + from.Y - to.Y);
                    break;
                case Tools.ZoomWindow:
                    if (dragged)
                        map.ZoomToBox(ToWorld(box));
                    break;
                case Tools.QueryBox:
                    if (dragged)
                    {
                        Query(ToWorld(box));
                        break;
                    }
                    goto case Tools.QueryPoint;
                case Tools.QueryPoint:
                    int grow = (int)Math.Ceiling(QueryGrowFactor);
                    Query(ToWorld(new Rectangle(e.X - grow, e.Y - grow, 2 * grow, 2 * grow)));
                    break;
            }
            Invalidate();
        }

        protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (map == null)
                return;
            map.Zoom *= Math.Pow(1.2, e.Delta / 120.0 * WheelZoomMagnitude);
            Invalidate();
        }

        Envelope ToWorld(Rectangle box)
        {
            Coordinate a = map.ImageToWorld(new PointF(box.Left, box.Top)), b = map.ImageToWorld(new PointF(box.Right, box.Bottom));
            return new Envelope(a, b);
        }

        static Rectangle Box(System.Drawing.Point a, System.Drawing.Point b)
        {
            return Rectangle.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
        }
    }
}
