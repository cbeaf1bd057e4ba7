/*
 * Gives a single property the same cache-then-clone style lookup used by the BDOT500 class, but
 * builds its vector and label styles with no properties set, so both carry only their constructor
 * defaults.
 */
using SharpMap.Styles;
using System.Collections.Generic;

namespace MapRenderer.LayerStyle
{
    static class Gesut
    {
        // Cache for storing layer styles based on layerName
        private static Dictionary<string, (VectorStyle, LabelStyle)> layerCache = new Dictionary<string, (VectorStyle, LabelStyle)>();
        public static (VectorStyle, LabelStyle) KryzSiatkiKwadratow
        {
            get
            {
                string layerName = "";

                if (layerCache.ContainsKey(layerName))
                {
                    return (layerCache[layerName].Item1.Clone(), layerCache[layerName].Item2.Clone());
                }
                var styleLabel = new LabelStyle()
                {
                };

                var style = new SharpMap.Styles.VectorStyle()
                {
                };

                // The pair is stored once, and later reads return clones of it.
                layerCache.Add(layerName, (style, styleLabel));

                return (style.Clone(), styleLabel.Clone());
            }
        }
    }
}
