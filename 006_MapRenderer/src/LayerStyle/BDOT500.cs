/*
 * Builds SharpMap vector and label style pairs for named map layers, one static property per
 * layer, and memoizes them in a shared dictionary keyed by the layer's name. Each getter follows
 * the same path: it looks up its own key, returns Clone() results of the cached pair on a hit, and
 * otherwise constructs the pair, stores the originals and returns their clones. Callers therefore
 * get Clone() results rather than the cached instances, and only the first read of a property runs
 * its construction code.
 */
using System.Collections.Generic;
using System.Drawing;

namespace MapRenderer.LayerStyle
{
    static class BDOT500
    {
        // Cache for storing layer styles based on layerName
        private static Dictionary<string, (SharpMap.Styles.VectorStyle, SharpMap.Styles.LabelStyle)> layerCache = new Dictionary<string, (SharpMap.Styles.VectorStyle, SharpMap.Styles.LabelStyle)>();
        /// <summary>
        /// Font family name shared by every label font created in this class.
        /// </summary>
        private readonly static string czcionkaOpisow = "Arial";

        public static (SharpMap.Styles.VectorStyle, SharpMap.Styles.LabelStyle) KryzSiatkiKwadratow
        {
            get
            {
                string layerName = "KryzSiatkiKwadratow";

                // The lookup comes before construction, so the Add call further down runs only
                // when this check misses.
                if (layerCache.ContainsKey(layerName))
                {
                    return (layerCache[layerName].Item1.Clone(), layerCache[layerName].Item2.Clone());
                }

                // Labels use a 1.5 mm font and are right-aligned; the vector style only sets
                // Symbol to null and leaves everything else at the VectorStyle defaults.
                SharpMap.Styles.LabelStyle styleLabel = new SharpMap.Styles.LabelStyle()
                {
                    Font = new Font(czcionkaOpisow, 1.5f, FontStyle.Regular, GraphicsUnit.Millimeter),
                    HorizontalAlignment = SharpMap.Styles.LabelStyle.HorizontalAlignmentEnum.Right
                };

                SharpMap.Styles.VectorStyle style = new SharpMap.Styles.VectorStyle()
                {
                    Symbol = null
                };

                layerCache.Add(layerName, (style, styleLabel));

                return (style.Clone(), styleLabel.Clone());
            }
        }
        public static (SharpMap.Styles.VectorStyle, SharpMap.Styles.LabelStyle) KorytazPrzesylowy
        {
            get
            {
                string layerName = "KorytazPrzesylowy";

                if (layerCache.ContainsKey(layerName))
                {
                    return (layerCache[layerName].Item1.Clone(), layerCache[layerName].Item2.Clone());
                }

                SharpMap.Styles.LabelStyle styleLabel = new SharpMap.Styles.LabelStyle()
                {
                    Enabled = false
                };

                SharpMap.Styles.VectorStyle style = new SharpMap.Styles.VectorStyle()
                {
                    EnableOutline = true,
                    Outline =  new Pen(Color.FromArgb(225, 215, 200))
                    {
                        DashPattern = new float[] { 12, 6 },
                        Width = 1f
                    }
                };

                layerCache.Add(layerName, (style, styleLabel));

                return (style.Clone(), styleLabel.Clone());
            }
        }
        public static (SharpMap.Styles.VectorStyle, SharpMap.Styles.LabelStyle) SlupMasztProjektowanyLubWBudowie
        {
            get
            {
                string layerName = "SlupMasztProjektowanyLubWBudowie";

                if (layerCache.ContainsKey(layerName))
                {
                    return (layerCache[layerName].Item1.Clone(), layerCache[layerName].Item2.Clone());
                }
                // Labels stay enabled here, unlike KorytazPrzesylowy and both InnyMaszt layers,
                // and use the same 1.5 mm font.
                SharpMap.Styles.LabelStyle styleLabel = new SharpMap.Styles.LabelStyle()
                {
                    Enabled = true,
                    Font = new Font(czcionkaOpisow, 1.5f, FontStyle.Regular, GraphicsUnit.Millimeter)
                };

                // One Pen object serves as both Outline and Line, so both strokes use the same
                // 4.5/4.5 dash at width 1.
                Pen outline = new Pen(Color.Black)
                {
                    DashPattern = new float[] { 4.5f, 4.5f },
                    Width = 1f
                };

                SharpMap.Styles.VectorStyle style = new SharpMap.Styles.VectorStyle()
                {
                    EnableOutline = true,
                    Outline = outline,
                    PointSize = 0.5f,
                    Line = outline,

                };

                layerCache.Add(layerName, (style, styleLabel));

                return (style.Clone(), styleLabel.Clone());
            }
        }
        public static (SharpMap.Styles.VectorStyle, SharpMap.Styles.LabelStyle) InnyMasztPow
        {
            get
            {
                string layerName = "InnyMasztPow";

                if (layerCache.ContainsKey(layerName))
                {
                    return (layerCache[layerName].Item1.Clone(), layerCache[layerName].Item2.Clone());
                }
                SharpMap.Styles.LabelStyle styleLabel = new SharpMap.Styles.LabelStyle() 
                { Enabled = false 
                };

                // Solid black fill with no symbol, and labels switched off.
                SharpMap.Styles.VectorStyle style = new SharpMap.Styles.VectorStyle()
                {
                    Fill = new SolidBrush(Color.Black),
                    Symbol = null
                };

                layerCache.Add(layerName, (style, styleLabel));

                return (style.Clone(), styleLabel.Clone());
            }
        }
        public static (SharpMap.Styles.VectorStyle, SharpMap.Styles.LabelStyle) InnyMasztPunkt
        {
            get
            {
                string layerName = "InnyMasztPunkt";

                if (layerCache.ContainsKey(layerName))
                {
                    return (layerCache[layerName].Item1.Clone(), layerCache[layerName].Item2.Clone());
                }

                SharpMap.Styles.LabelStyle styleLabel = new SharpMap.Styles.LabelStyle()
                {
                    Enabled = false}
                ;
                // Only Symbol is set, so every other vector property keeps its constructor
                // default; labels are disabled.
                SharpMap.Styles.VectorStyle style = new SharpMap.Styles.VectorStyle()
                {
                    Symbol = null
                };

                layerCache.Add(layerName, (style, styleLabel));

                return (style.Clone(), styleLabel.Clone());
            }
        }


    }
}
