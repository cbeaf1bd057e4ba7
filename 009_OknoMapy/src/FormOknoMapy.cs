/*
 * Shows a feature collection as a dockable map window. The constructor stores the collection,
 * builds the designer controls, relabels the SharpMap toolbars, then builds layers, a legend and
 * the map from the collection; assigning FeatureCollection later rebuilds them. Checks in the
 * legend dropdown and the labels button decide which vector and label layers Render enables. Map
 * queries are converted back into a FeatureCollection and raised through MapFeatureSelected, and
 * the Find overloads reduce a feature, a collection or an envelope to one box and zoom to it.
 */
using SytaVio;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using MapRenderer;
using SharpMap.Data;
using SharpMap.Forms;
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace OknoMapy
{
    /// <summary>
    /// Carries the features found by a map query to MapFeatureSelected subscribers.
    /// </summary>
    public class OknoMapyEventArgs : EventArgs
    {
        public FeatureCollection FeatureCollection { get { return featureCollection; } }

        private FeatureCollection featureCollection = new FeatureCollection();

        public OknoMapyEventArgs(FeatureCollection featureCollection)
        {
            this.featureCollection = featureCollection;
        }
    }

    public partial class FormOknoMapy : DockContent
    {
        #region Właściwości

        private FeatureCollection featureCollection;
        public FeatureCollection FeatureCollection
        {
            get
            {
                return featureCollection;
            }
            set
            {
                // Every assignment rebuilds the layers, the legend and the map from the new
                // collection.
                featureCollection = value;

                InitializeMap();
            }
        }

        /// <summary>
        /// Render looks up each legend item's text in whatever set is stored here, so the stored
        /// set must contain every name listed in the legend.
        /// </summary>
        private MapLayers mapLayers;
        public MapLayers MapLayers
        {
            get
            {
                return mapLayers;
            }
            set
            {
                mapLayers = value;
            }
        }

        public MapBox MapBox
        {
            get
            {
                return mapBox;
            }
            set
            {
                mapBox = value;
            }
        }
        #endregion

        #region Zdarzenia

        public event EventHandler<OknoMapyEventArgs> MapFeatureSelected;
        #endregion

        /// <summary>
        /// InitializeMap needs mapBox and the legend dropdown, so it has to run after
        /// InitializeComponent has created them.
        /// </summary>
        public FormOknoMapy(FeatureCollection featureCollection)
        {
            this.featureCollection = featureCollection;

            InitializeComponent();
            InitializeInterface();
            InitializeMap();

            // Podczepianie eventów MapBox'a

            mapBox.MapQueried += new MapBox.MapQueryHandler(MapBox_MapQueried);
        }

        private void InitializeInterface()
        {
            // Dodawanie kontrolek toolbarów

            mapZoomToolStrip.Items.Insert(10, toolStripLabelSkala);
            // Indexes follow the built-in item order of the SharpMap toolbars; if that order
            // changes, these lines label the wrong buttons.
            mapZoomToolStrip.Items[0].ToolTipText = "Cała mapa";
            mapZoomToolStrip.Items[1].ToolTipText = "Przybliż";
            mapZoomToolStrip.Items[2].ToolTipText = "Oddal";
            mapZoomToolStrip.Items[4].ToolTipText = "Przybliż do zakresu";
            mapZoomToolStrip.Items[5].ToolTipText = "Przesuń";
            mapZoomToolStrip.Items[7].ToolTipText = "Poprzedni widok";
            mapZoomToolStrip.Items[8].ToolTipText = "Ostatni widok";

            // Mono's ToolStripPanel shows a single row, so the query toolbar joins the first one.
            mapQueryToolStrip.Location = new System.Drawing.Point(mapZoomToolStrip.Right, 0);

            mapQueryToolStrip.Items.Insert(5, toolStripLabelAktywnaWarstwa);
            mapQueryToolStrip.Items[0].ToolTipText = "Usuń zaznaczenie";
            mapQueryToolStrip.Items[2].ToolTipText = "Zaznacz prostokątem";
            mapQueryToolStrip.Items[3].ToolTipText = "Wskaż obiekt";

            // Ustawianie ikon toolbarów

            mapZoomToolStrip.Items[0].Image = Resources.Properties.ResourceOknoMapy.zoomall;
            mapZoomToolStrip.Items[1].Image = Resources.Properties.ResourceOknoMapy.zoomin;
            mapZoomToolStrip.Items[2].Image = Resources.Properties.ResourceOknoMapy.zoomout;
            mapZoomToolStrip.Items[4].Image = Resources.Properties.ResourceOknoMapy.zoomrectangle;
            mapZoomToolStrip.Items[5].Image = Resources.Properties.ResourceOknoMapy.move;
            mapZoomToolStrip.Items[7].Image = Resources.Properties.ResourceOknoMapy.zoomprevious;
            mapZoomToolStrip.Items[8].Image = Resources.Properties.ResourceOknoMapy.zoomlast;

            mapQueryToolStrip.Items[0].Image = Resources.Properties.ResourceOknoMapy.selectdelete;
            mapQueryToolStrip.Items[2].Image = Resources.Properties.ResourceOknoMapy.selectrectangle;
            mapQueryToolStrip.Items[3].Image = Resources.Properties.ResourceOknoMapy.select;

            // Removing index 1 shifts every later item down by one, so the indexes used below
            // count from the shortened list.
            mapQueryToolStrip.Items.Remove(mapQueryToolStrip.Items[1]);

            mapZoomToolStrip.Items[11].AutoSize = false;
            mapZoomToolStrip.Items[11].Width = 80;

            mapQueryToolStrip.Items[5].AutoSize = false;
            mapQueryToolStrip.Items[5].Width = 200;

            // The first query item gets an icon and tooltip above but stays hidden.
            mapQueryToolStrip.Items[0].Visible = false;
        }

        private void InitializeMap()
        {
            // Czyszczenie dropdown'u z legendami

            toolStripDropDownButtonLegenda.DropDown.Closing += new ToolStripDropDownClosingEventHandler(ToolStripDropDownButtonLegendaDropDown_Closing);
            // Clearing drops the legend items of a previous build before items are added for the
            // new layer set.
            toolStripDropDownButtonLegenda.DropDownItems.Clear();

            // Tworzenie warstw mapy

            mapLayers = SytaVio2SharpMap.GenerateAllMapLayers(featureCollection, true);

            // Dodawanie warstw do dropdown'u z legendami

            foreach (string s in mapLayers.GetAllLayerNames())
            {
                // Each item's text is the layer name, which is how Render finds the layers again.
                toolStripDropDownButtonLegenda.DropDownItems.Add(s);
            }

            // Checked is set before the handler is attached, so building the legend does not call
            // Render for every item.
            foreach (ToolStripMenuItem i in toolStripDropDownButtonLegenda.DropDownItems)
            {
                i.CheckOnClick = true;
                i.Checked = true;
                i.CheckStateChanged += new EventHandler(ToolStripMenuItemLegenda_CheckedChanged);
            }

            // Rysowanie wszystkich warstw na mapie

            mapBox.Map = mapLayers.GenerateMapObject();

            // With an empty collection no layers are generated, so a placeholder layer keeps the
            // map from having zero layers when ZoomToExtents runs.
            if (mapBox.Map.Layers.Count == 0)
                mapBox.Map.Layers.Add(new SharpMap.Layers.VectorLayer("temp"));

            mapBox.Map.ZoomToExtents();
            mapBox.Refresh();
        }

        /// <summary>
        /// Labels appear only when both the layer's legend item and the labels button are checked:
        /// an unchecked item hides both layers, and a checked item with the button off shows only
        /// the vector layer.
        /// </summary>
        private void Render()
        {
            // Włączenie lub wyłączenie widoczności wszystkich warstw mapy, zależnie od tego, co zostało zaznaczone w dropdown'ie z legendami

            foreach (ToolStripMenuItem i in toolStripDropDownButtonLegenda.DropDownItems)
            {
                Layers layers = mapLayers.GetLayers(i.Text);

                layers.labelLayer.Enabled = (i.Checked && toolStripButtonShowLabels.Checked);
                layers.vectorLayer.Enabled = i.Checked;
            }

            mapBox.Refresh();
        }

        /// <summary>
        /// Only the first row is tested for a FeatureMember; when it passes, every row is cast to
        /// FeatureMember. An empty result raises no event.
        /// </summary>
        private void MapBox_MapQueried(FeatureDataTable data)
        {
            // Konwersja wyniku pytania na FeatureCollection

            if (data.Count > 0 && data[0]["object"] is FeatureMember)
            {
                FeatureCollection featureCollection = new FeatureCollection();

                foreach (FeatureDataRow row in data)
                {
                    featureCollection.Add((FeatureMember)row["object"], false);
                }

                // Emisja zdarzenia FeatureCollection

                MapFeatureSelected.Fire(this, new OknoMapyEventArgs(featureCollection));
            }
        }
        /// <summary>
        /// For example, "A" gives the title "Mapa (A)".
        /// </summary>
        public void SetTitle(string title)
        {
            this.Text = "Mapa (" + title + ")";
        }

        /// <summary>
        /// Commas are replaced so the output uses a dot as the decimal separator whatever the
        /// current culture is; X=12.5, Y=3 displays as "12.50,3.00".
        /// </summary>
        private void MapBox_MouseMove(NetTopologySuite.Geometries.Coordinate worldPos, MouseEventArgs imagePos)
        {
            // Wyświetlanie współrzędnych myszy na pasku statusu

            toolStripStatusLabelCoordinates.Text = worldPos.X.ToString("0.00").Replace(",", ".") + "," + worldPos.Y.ToString("0.00").Replace(",", ".");
        }

        /// <summary>
        /// The button's Checked state is toggled here, then Render applies it to every label layer.
        /// </summary>
        private void ToolStripButtonShowLabels_Click(object sender, EventArgs e)
        {
            toolStripButtonShowLabels.Checked = !toolStripButtonShowLabels.Checked;

            Render();
        }

        private void ToolStripMenuItemLegenda_CheckedChanged(object sender, EventArgs e)
        {
            Render();
        }

        /// <summary>
        /// Keeps the legend open after an item is clicked or when the application loses focus, so
        /// several layers can be toggled in one go; other close reasons still close it.
        /// </summary>
        private void ToolStripDropDownButtonLegendaDropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked || e.CloseReason == ToolStripDropDownCloseReason.AppFocusChange)
                e.Cancel = true;
        }

        /// <summary>
        /// Frees the map and its control once the window has closed.
        /// </summary>
        private void FormOknoMapy_FormClosed(object sender, FormClosedEventArgs e)
        {
            mapBox.Map.Dispose();
            mapBox.Dispose();
        }

        /// <summary>
        /// A feature with no geometry leaves the view unchanged.
        /// </summary>
        public void Find(FeatureMember featureMember)
        {
            if (featureMember is IGeom && ((IGeom)featureMember).Geom != null)
            {
                Find(((IGeom)featureMember).Geom.Bound);
            }
        }

        /// <summary>
        /// Every value is cast to FeatureMember; the geometries of all features that have one are
        /// merged so the zoom covers their combined bound.
        /// </summary>
        public void Find(FeatureCollection featureCollection)
        {
            GeometryCollection geometryCollection = new GeometryCollection();

            foreach (object o in featureCollection.Values)
            {
                FeatureMember featureMember = (FeatureMember)o;

                if (featureMember is IGeom && ((IGeom)featureMember).Geom != null)
                {
                    geometryCollection.AddRange(((IGeom)featureMember).Geom);
                }
            }

            Find(geometryCollection.Bound);
        }

        /// <summary>
        /// NetTopologySuite's Envelope takes (minX, maxX, minY, maxY), hence the order of corners
        /// here; a null bound does nothing.
        /// </summary>
        public void Find(SytaVio.GML.Geometry.Envelope bound)
        {
            if (bound != null)
            {
                NetTopologySuite.Geometries.Envelope envelope = new NetTopologySuite.Geometries.Envelope(bound.LowerCorner.X, bound.UpperCorner.X, bound.LowerCorner.Y, bound.UpperCorner.Y);
                
                mapBox.Map.ZoomToBox(envelope);
                mapBox.Refresh();
            }
        }

        private void FormOknoMapy_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
