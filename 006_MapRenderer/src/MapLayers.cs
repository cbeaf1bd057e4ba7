using SharpMap;
using SharpMap.Layers;
using SytaVio.GML;
using System.Collections.Generic;
using System.Linq;

namespace MapRenderer
{
    /// <summary>
    /// The layer pairs of a map, kept in the order they were first set, one pair per name.
    /// </summary>
    public class MapLayers
    {
        private readonly List<Layers> layers = new List<Layers>();

        public MapLayers()
        {
        }

        /// <summary>
        /// Setting a name again replaces its pair in place.
        /// </summary>
        public void SetLayer(string type, VectorLayer vectorLayer, LabelLayer labelLayer)
        {
            int index = layers.FindIndex(l => l.type == type);
            if (index < 0)
                layers.Add(new Layers(vectorLayer, labelLayer, type));
            else
                layers[index] = new Layers(vectorLayer, labelLayer, type);
        }

        public IEnumerable<Layers> GetAllLayers()
        {
            return layers;
        }

        public IEnumerable<string> GetAllLayerNames()
        {
            return layers.Select(l => l.type);
        }

        public Layers GetLayers(string type)
        {
            return layers.Find(l => l.type == type);
        }

        public VectorLayer GetVectorLayer(string type)
        {
            return GetLayers(type)?.vectorLayer;
        }

        /// <summary>
        /// Drops the pairs whose vector layer has no rows to draw.
        /// </summary>
        public void RemoveEmptyLayers()
        {
            layers.RemoveAll(l => l.vectorLayer.DataSource == null || l.vectorLayer.DataSource.Features.Count == 0);
        }

        public void AddMarkedLayer(FeatureCollection featureCollection, string layerName, int priority)
        {
            SytaVio2SharpMap.GenerateMarkedLayer(this, featureCollection, layerName, priority);
        }

        /// <summary>
        /// A map with every vector layer in order, then every label layer, so labels are drawn
        /// over all geometry.
        /// </summary>
        public Map GenerateMapObject()
        {
            Map map = new Map();
            foreach (Layers l in layers)
                map.Layers.Add(l.vectorLayer);
            foreach (Layers l in layers)
                map.Layers.Add(l.labelLayer);
            return map;
        }
    }
}
