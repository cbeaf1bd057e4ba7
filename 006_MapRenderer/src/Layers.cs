using SharpMap.Layers;

namespace MapRenderer
{
    /// <summary>
    /// The pair of layers made for one kind of feature: its geometry and its labels, under the
    /// kind's name.
    /// </summary>
    public class Layers
    {
        public VectorLayer vectorLayer;
        public LabelLayer labelLayer;
        public string type;

        public Layers(VectorLayer vectorLayer, LabelLayer labelLayer, string type)
        {
            this.vectorLayer = vectorLayer;
            this.labelLayer = labelLayer;
            this.type = type;
        }
    }
}
