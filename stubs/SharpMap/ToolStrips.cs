// Stand-in for SharpMap's map toolbars (SharpMap is a renderer that no package registry serves):
// buttons that drive a MapBox, at the item indices this project's code relies on. Written from
// this project's callers.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace SharpMap.Forms.ToolBar
{
    public abstract class MapToolStrip : ToolStrip
    {
        MapBox mapControl;

        protected MapToolStrip(IContainer container)
        {
            container?.Add(this);
        }

        // The toolbar works once it has a map control.
        public MapBox MapControl
        {
            get { return mapControl; }
            set
            {
                if (mapControl != null)
                    OnMapControlChanging(mapControl);
                mapControl = value;
                Enabled = value != null;
                if (value != null)
                    OnMapControlChanged(value);
            }
        }

        protected virtual void OnMapControlChanging(MapBox old)
        {
        }

        protected virtual void OnMapControlChanged(MapBox mapBox)
        {
        }

        protected ToolStripButton Button(string text, Action<MapBox> click)
        {
            // The buttons are set to show only an image and are given none, so they show no
            // picture, while SharpMap's toolbar buttons carry icons.
            ToolStripButton button = new ToolStripButton(text) { DisplayStyle = ToolStripItemDisplayStyle.Image };
            button.Click += (s, e) =>
            {
                if (MapControl != null)
                    click(MapControl);
            };
            return button;
        }
    }

    /// <summary>
    /// Items: 0 all, 1 in, 2 out, 3 -, 4 zoom box, 5 pan, 6 -, 7 previous view, 8 next view, 9 -, 10 scale.
    /// </summary>
    public class MapZoomToolStrip : MapToolStrip
    {
        readonly ToolStripButton zoomWindow, pan;
        readonly ToolStripTextBox scale;

        public MapZoomToolStrip(IContainer container) : base(container)
        {
            zoomWindow = Button("Zoom to box", m => m.ActiveTool = MapBox.Tools.ZoomWindow);
            pan = Button("Pan", m => m.ActiveTool = MapBox.Tools.Pan);
            scale = new ToolStripTextBox("Scale");
            scale.KeyDown += Scale_KeyDown;
            Items.AddRange(new ToolStripItem[] {
                Button("Zoom to extents", m => { m.Map.ZoomToExtents(); m.Refresh(); }),
                Button("Zoom in", m => { m.Map.Zoom /= 2; m.Refresh(); }),
                Button("Zoom out", m => { m.Map.Zoom *= 2; m.Refresh(); }),
                new ToolStripSeparator(),
                zoomWindow,
                pan,
                new ToolStripSeparator(),
                Button("Previous view", m => m.ShowView(-1)),
                Button("Next view", m => m.ShowView(1)),
                new ToolStripSeparator(),
                scale });
        }

        protected override void OnMapControlChanging(MapBox old)
        {
            old.ActiveToolChanged -= MapBox_ActiveToolChanged;
            old.Paint -= MapBox_Paint;
        }

        protected override void OnMapControlChanged(MapBox mapBox)
        {
            mapBox.ActiveToolChanged += MapBox_ActiveToolChanged;
            mapBox.Paint += MapBox_Paint;
            MapBox_ActiveToolChanged(mapBox, EventArgs.Empty);
        }

        void MapBox_ActiveToolChanged(object sender, EventArgs e)
        {
            zoomWindow.Checked = MapControl.ActiveTool == MapBox.Tools.ZoomWindow;
            pan.Checked = MapControl.ActiveTool == MapBox.Tools.Pan;
        }

        void MapBox_Paint(object sender, PaintEventArgs e)
        {
            if (MapControl.Map != null && !scale.Focused)
                scale.Text = "1:" + Math.Round(MapControl.Map.MapScale).ToString(CultureInfo.InvariantCulture);
        }

        // Enter in the scale box sets the typed scale, written as "1:500" or "500".
        void Scale_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || MapControl?.Map == null)
                return;
            string text = scale.Text.Trim();
            if (text.StartsWith("1:"))
                text = text.Substring(2);
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double value) && value > 0)
            {
                MapControl.Map.MapScale = value;
                MapControl.Refresh();
            }
        }
    }

    /// <summary>
    /// Items: 0 clear selection, 1 -, 2 query by box, 3 query by point, 4 -, 5 layer to query.
    /// </summary>
    public class MapQueryToolStrip : MapToolStrip
    {
        readonly ToolStripButton queryBox, queryPoint;
        readonly ToolStripComboBox layers;

        public MapQueryToolStrip(IContainer container) : base(container)
        {
            queryBox = Button("Query by box", m => m.ActiveTool = MapBox.Tools.QueryBox);
            queryPoint = Button("Query by point", m => m.ActiveTool = MapBox.Tools.QueryPoint);
            layers = new ToolStripComboBox("Layer") { DropDownStyle = ComboBoxStyle.DropDownList };
            layers.DropDown += Layers_DropDown;
            layers.SelectedIndexChanged += (s, e) =>
            {
                if (MapControl != null && layers.SelectedIndex >= 0)
                    MapControl.QueryLayerIndex = layers.SelectedIndex;
            };
            Items.AddRange(new ToolStripItem[] {
                Button("Clear selection", m => m.ClearQuery()),
                new ToolStripSeparator(),
                queryBox,
                queryPoint,
                new ToolStripSeparator(),
                layers });
        }

        protected override void OnMapControlChanging(MapBox old)
        {
            old.ActiveToolChanged -= MapBox_ActiveToolChanged;
        }

        protected override void OnMapControlChanged(MapBox mapBox)
        {
            mapBox.ActiveToolChanged += MapBox_ActiveToolChanged;
            MapBox_ActiveToolChanged(mapBox, EventArgs.Empty);
        }

        void MapBox_ActiveToolChanged(object sender, EventArgs e)
        {
            queryBox.Checked = MapControl.ActiveTool == MapBox.Tools.QueryBox;
            queryPoint.Checked = MapControl.ActiveTool == MapBox.Tools.QueryPoint;
        }

        // The list shows the map's layers as they are when it opens.
        void Layers_DropDown(object sender, EventArgs e)
        {
            layers.Items.Clear();
            if (MapControl?.Map == null)
                return;
            foreach (Layers.Layer layer in MapControl.Map.Layers)
                layers.Items.Add(layer.LayerName);
            if (MapControl.QueryLayerIndex < layers.Items.Count)
                layers.SelectedIndex = MapControl.QueryLayerIndex;
        }
    }
}
