/*
 * Turns cadastral objects into a raster map image by passing each object's geometry, converted to
 * WKT, to a Renderer that draws on a Bitmap. RenderObjects fixes the drawing order: background
 * fill, then outlines styled per object type, then a thick yellow highlight over the marked
 * objects, then labels, so that later passes paint over earlier ones. RenderObjectsNoLabels
 * follows the same order without the label pass. Helper methods build WKT for parcel lists and for
 * square bounds around small geometries, produce temporary file names, and flatten transparent
 * images onto white.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using SytaVio;
using SytaVio.EGiB.DanePrzedmiotowe;
using SytaVio.EGiB.Adres;
using SytaVio.EGiB.PunktGraniczny;
using SytaVio.GML;
using SytaVio.GML.Geometry;
using WKTRender;

namespace MapRenderer
{
    /// <summary>
    /// Stateless helpers. Each call builds its own Renderer and drawing objects, so nothing is
    /// shared between calls.
    /// </summary>
    public static class RenderWrapper
    {
        /// <summary>
        /// Draws only outlines: every Render call here passes a null label. The pen, font and brush
        /// are chosen by the runtime type of the object, one branch per supported type. Objects of
        /// any other type, null objects, null geometry lists and null geometry entries are skipped
        /// without drawing.
        /// </summary>
        internal static void RenderMap(Renderer renderer, List<IGeom> objects)
        {
            foreach (var obj in objects)
            {
                // The list is typed as IGeom, so only the null checks here can actually filter
                // anything out.
                if (obj != null && obj is IGeom && obj.Geom != null)
                {
                    foreach (var geom in obj.Geom)
                    {
                        if (geom != null)
                        {
                            // Each branch ends in continue, so the first type test that matches
                            // decides the style. Reordering the tests changes the result only if
                            // an object matches more than one of them.
                            if (obj is EGB_KonturKlasyfikacyjny)
                            {
                                // The font, brush and pen are created per geometry and disposed as
                                // soon as Render returns, so Renderer must not keep references to
                                // them after the call.
                                using (Font font = new Font("Arial", 14, FontStyle.Regular, GraphicsUnit.Pixel))
                                {
                                    using (Brush fBrush = new SolidBrush(Color.GreenYellow))
                                    {
                                        using (Pen pen = new Pen(Color.GreenYellow))
                                        {
                                            // A dash pattern of {8, 8} gives 8-unit dashes
                                            // separated by 8-unit gaps. Each boundary type uses
                                            // its own period (5, 8, 12, 16) to tell them apart.
                                            pen.DashPattern = new float[] { 8, 8 };
                                            pen.Width = 1f;
                                            renderer.Render(geom.ToWKT(), pen, null, font, fBrush);
                                        }
                                    }
                                }
                                // Skips the remaining type tests for this geometry. The next
                                // geometry of the same object goes through the same chain again.
                                continue;
                            }
                            if (obj is EGB_KonturUzytkuGruntowego)
                            {
                                using (Font font = new Font("Arial", 14, FontStyle.Regular, GraphicsUnit.Pixel))
                                {
                                    using (Brush fBrush = new SolidBrush(Color.LightGreen))
                                    {
                                        using (Pen pen = new Pen(Color.LightGreen))
                                        {
                                            pen.DashPattern = new float[] { 5, 5 };
                                            pen.Width = 1f;
                                            renderer.Render(geom.ToWKT(), pen, null,font, fBrush);
                                        }
                                    }
                                }
                                continue;
                            }

                            if (obj is EGB_DzialkaEwidencyjna)
                            {
                                using (Font font = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel))
                                {
                                    using (Brush fBrush = new SolidBrush(Color.Green))
                                    {
                                        using (Pen pen = new Pen(Color.Green))
                                        {                                           
                                            pen.Width = 1f;
                                            renderer.Render(geom.ToWKT(), pen, null,font, fBrush);
                                        }
                                    }
                                }
                                continue;
                            }

                            if (obj is EGB_Budynek)
                            {
                                using (Font font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel))
                                {
                                    using (Brush fBrush = new SolidBrush(Color.Black))
                                    {
                                        // Buildings are the one case where the outline colour
                                        // (red) differs from the text brush colour (black).
                                        using (Pen pen = new Pen(Color.Red))
                                        {
                                            // Buildings, addresses and boundary points use a
                                            // 3-pixel pen, so they stand out against the 1-pixel
                                            // parcel and boundary lines.
                                            pen.Width = 3f;
                                            renderer.Render(geom.ToWKT(), pen, null,font, fBrush);
                                        }
                                    }
                                }
                                continue;
                            }

                            if (obj is EGB_ArkuszEwidencyjny)
                            {
                                using (Font font = new Font("Arial", 20, FontStyle.Regular, GraphicsUnit.Pixel))
                                {
                                    using (Brush fBrush = new SolidBrush(Color.Black))
                                    {
                                        using (Pen pen = new Pen(Color.Black))
                                        {
                                            pen.DashPattern = new float[] { 8, 8 };
                                            pen.Width = 1f;
                                            renderer.Render(geom.ToWKT(), pen, null,font, fBrush);
                                        }
                                    }
                                }
                                continue;
                            }

                            if (obj is EGB_ObrebEwidencyjny)
                            {
                                using (Font font = new Font("Arial", 20, FontStyle.Regular, GraphicsUnit.Pixel))
                                {
                                    using (Brush fBrush = new SolidBrush(Color.Black))
                                    {
                                        using (Pen pen = new Pen(Color.Black))
                                        {                                           
                                            pen.DashPattern = new float[] { 12, 12 };
                                            pen.Width = 1f;
                                            renderer.Render(geom.ToWKT(), pen, null,font, fBrush);
                                        }
                                    }
                                }                                
                                continue;
                            }

                            if (obj is EGB_JednostkaEwidencyjna)
                            {
                                using (Font font = new Font("Arial", 20, FontStyle.Regular, GraphicsUnit.Pixel))
                                {
                                    using (Brush fBrush = new SolidBrush(Color.Black))
                                    {                                        
                                        using (Pen pen = new Pen(Color.Black))
                                        {                                            
                                            pen.DashPattern = new float[] { 16, 16 };
                                            pen.Width = 1f;
                                            renderer.Render(geom.ToWKT(), pen, null,font, fBrush);
                                        }
                                    }
                                }
                                continue;
                            }

                            if (obj is EGB_Adres)
                            {
                                using (Font font = new Font("Arial", 14, FontStyle.Regular, GraphicsUnit.Pixel))
                                {
                                    using (Brush fBrush = new SolidBrush(Color.Gray))
                                    {
                                        using (Pen pen = new Pen(Color.Gray))
                                        {
                                            pen.Width = 3f;
                                            renderer.Render(geom.ToWKT(), pen, null,font, fBrush);
                                        }
                                    }
                                }
                                continue;
                            }

                            if (obj is EGB_PunktGraniczny)
                            {
                                using (Font font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel))
                                {
                                    using (Brush fBrush = new SolidBrush(Color.DarkGreen))
                                    {
                                        using (Pen pen = new Pen(Color.DarkGreen))
                                        {
                                            pen.Width = 3f;
                                            renderer.Render(geom.ToWKT(), pen, null,font, fBrush);
                                        }
                                    }
                                }
                                continue;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Second pass over the same objects, with the same type-to-colour mapping and dash
        /// patterns as RenderMap, but now with label text. It runs after RenderMap and
        /// RenderMarked, so labels end up drawn over outlines and highlights.
        /// </summary>
        internal static void RenderLabels(Renderer renderer, List<IGeom> objects)
        {
            foreach (var obj in objects)
            {
                if (obj != null && obj is IGeom && obj.Geom != null)
                {
                    foreach (var geom in obj.Geom)
                    {
                        if (geom != null)
                        {
                            if (obj is EGB_KonturKlasyfikacyjny)
                            {
                                using (Font font = new Font("Arial", 14, FontStyle.Regular, GraphicsUnit.Pixel))
                                {
                                    using (Brush fBrush = new SolidBrush(Color.GreenYellow))
                                    {
                                        using (Pen pen = new Pen(Color.GreenYellow))
                                        {
                                            pen.DashPattern = new float[] { 8, 8 };
                                            // In this pass every pen has width 0, unlike the
                                            // widths of 1 to 3 used in RenderMap.
                                            pen.Width = 0f;
                                            renderer.Render(geom.ToWKT(), pen, obj.Label, font, fBrush);
                                        }
                                    }
                                }
                                continue;
                            }
                            if (obj is EGB_KonturUzytkuGruntowego)
                            {
                                using (Font font = new Font("Arial", 14, FontStyle.Regular, GraphicsUnit.Pixel))
                                {
                                    using (Brush fBrush = new SolidBrush(Color.LightGreen))
                                    {
                                        using (Pen pen = new Pen(Color.LightGreen))
                                        {
                                            pen.DashPattern = new float[] { 5, 5 };
                                            pen.Width = 0f;
                                            renderer.Render(geom.ToWKT(), pen, obj.Label,font, fBrush);
                                        }
                                    }
                                }
                                continue;
                            }

                            if (obj is EGB_DzialkaEwidencyjna)
                            {
                                using (Font font = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel))
                                {
                                    using (Brush fBrush = new SolidBrush(Color.Green))
                                    {
                                        using (Pen pen = new Pen(Color.Green))
                                        {
                                            pen.Width = 0f;
                                            // Parcel labels are shortened to the text after the
                                            // first dot, for example "0001.123/4" becomes "123/4".
                                            renderer.Render(geom.ToWKT(), pen, GenShortLabel(obj.Label), font, fBrush);
                                        }
                                    }
                                }
                                continue;
                            }
                        
                            if (obj is EGB_Budynek buld)
                            {
                                using (Font font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel))
                                {
                                    using (Brush fBrush = new SolidBrush(Color.Black))
                                    {
                                        using (Pen pen = new Pen(Color.Red))
                                        {
                                            pen.Width = 0f;
                                            // A building gets a two-line label: its shortened
                                            // label, a newline, then the shortened text that
                                            // Dictionaries.GetValue returns for the building's
                                            // main function code.
                                            renderer.Render(geom.ToWKT(), pen, GenShortLabel(obj.Label)+"\n"+GenShortLabel(Dictionaries.GetValue(buld.GlownaFunkcjaBudynku)), font, fBrush);
                                        }
                                    }
                                }                             
                                continue;
                            }

                            if (obj is EGB_ArkuszEwidencyjny)
                            {
                                using (Font font = new Font("Arial", 20, FontStyle.Regular, GraphicsUnit.Pixel))
                                {
                                    using (Brush fBrush = new SolidBrush(Color.Black))
                                    {                                        
                                        using (Pen pen = new Pen(Color.Black))
                                        {                                            
                                            pen.DashPattern = new float[] { 8, 8 };
                                            pen.Width = 0f;
                                            renderer.Render(geom.ToWKT(), pen, obj.Label,font, fBrush);
                                        }
                                    }
                                }                                
                                continue;
                            }

                            if (obj is EGB_ObrebEwidencyjny)
                            {
                                using (Font font = new Font("Arial", 20, FontStyle.Regular, GraphicsUnit.Pixel))
                                {
                                    using (Brush fBrush = new SolidBrush(Color.Black))
                                    {                                        
                                        using (Pen pen = new Pen(Color.Black))
                                        {                                           
                                            pen.DashPattern = new float[] { 12, 12 };
                                            pen.Width = 0f;
                                            renderer.Render(geom.ToWKT(), pen, obj.Label,font, fBrush);
                                        }
                                    }
                                }                                    
                                continue;
                            }

                            if (obj is EGB_JednostkaEwidencyjna)

                            {
                                using (Font font = new Font("Arial", 20, FontStyle.Regular, GraphicsUnit.Pixel))
                                {
                                    using (Brush fBrush = new SolidBrush(Color.Black))
                                    {                                        
                                        using (Pen pen = new Pen(Color.Black))
                                        {                                            
                                            pen.DashPattern = new float[] { 16, 16 };
                                            pen.Width = 0f;
                                            renderer.Render(geom.ToWKT(), pen, obj.Label,font, fBrush);
                                        }
                                    }
                                }                                
                                continue;
                            }

                            if (obj is EGB_Adres)
                            {
                                using (Font font = new Font("Arial", 14, FontStyle.Regular, GraphicsUnit.Pixel))
                                {
                                    using (Brush fBrush = new SolidBrush(Color.Gray))
                                    {
                                        using (Pen pen = new Pen(Color.Gray))
                                        {
                                            pen.Width = 0f;
                                            renderer.Render(geom.ToWKT(), pen, obj.Label, font, fBrush);                                            
                                        }
                                    }
                                }                                  
                                continue;
                            }

                            if (obj is EGB_PunktGraniczny)
                            {
                                using (Font font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel))
                                {
                                    using (Brush fBrush = new SolidBrush(Color.DarkGreen))
                                    {
                                        using (Pen pen = new Pen(Color.DarkGreen))
                                        {
                                            pen.Width = 0f;
                                            // Boundary points, like parcels and buildings, are
                                            // labelled with the shortened form of their label.
                                            renderer.Render(geom.ToWKT(), pen, GenShortLabel(obj.Label), font, fBrush);
                                        }
                                    }
                                }                               
                                continue;
                            }
                        }
                    }

                }

            }

        }

        /// <summary>
        /// Draws every geometry of each marked item with a 5-pixel yellow pen and no label, font or
        /// brush. Because the method is generic, any list type can be passed. Items that are null,
        /// do not implement IGeom, or have no geometry are skipped.
        /// </summary>
        internal static void RenderMarked<T>(Renderer renderer, List<IGeom> objects, List<T> markedObjects)
        {
            foreach (var markedObject in markedObjects)
            {
                // The is-test comes first, so the later cast to IGeom cannot fail for a non-null
                // item.
                if (markedObject != null && markedObject is IGeom && ((IGeom)markedObject).Geom != null)
                    foreach (var geom in ((IGeom)markedObject).Geom)
                    {
                        if (geom == null)
                            continue;
                        using (Pen pen = new Pen(Color.Yellow))
                        {
                            pen.Width = 5f;
                            // Called after RenderMap, so the yellow line is painted over the
                            // normal outline of the same object.
                            renderer.Render(geom.ToWKT(), pen, null, null, null);
                        }
                    }
            }

        }

        /// <summary>
        /// Returns the finished bitmap. The caller owns it and must dispose it, while the Renderer
        /// is disposed before the method returns. zoom, moveX, moveY, showLabels, scaleLabels and
        /// wktList are passed straight to the Renderer constructor.
        /// </summary>
        public static System.Drawing.Image RenderObjects<T>(List<IGeom> objects, List<string> wktList, List<T> markedObjects,
            int width, int height, bool showLabels = true, bool scaleLabels = true, double zoom = 0.3, bool markObjects = true, int moveX = 0, int moveY = 0)
        {
            // A new Bitmap throws ArgumentException when width or height is zero or negative. Its
            // pixels start fully transparent, which is why the fill below is needed.
            Bitmap bmp = new Bitmap(width, height);

            using (Renderer renderer = new Renderer(bmp, wktList, zoom, moveX, moveY, showLabels, scaleLabels,null))
            {
                // The background must be filled first, because every later pass draws on top of
                // what is already there.
                renderer.FillWithBackgroundColor();

                RenderMap(renderer, objects);

                // Marking comes between outlines and labels, so highlights cover outlines but
                // never hide label text.
                if (markObjects)
                    RenderMarked(renderer, objects, markedObjects);

                // showLabels controls both whether this pass runs and the value given to the
                // Renderer.
                if (showLabels) 
                    RenderLabels(renderer, objects);

            }
            // The bitmap is returned after the using block has ended, so only the Renderer has
            // been disposed by this point.
            return bmp;
        }

        /// <summary>
        /// Same sequence as RenderObjects minus the label pass. showLabels and scaleLabels still
        /// reach the Renderer constructor.
        /// </summary>
        public static System.Drawing.Image RenderObjectsNoLabels<T>(List<IGeom> objects, List<string> wktList, List<T> markedObjects,
            int w, int h, bool showLabels = true, bool scaleLabels = true, double zoom = 0.3, bool markObjects = true, int moveX = 0, int moveY = 0)
        {
            Bitmap bmp = new Bitmap(w, h);

            using (Renderer renderer = new Renderer(bmp, wktList, zoom, moveX, moveY, showLabels, scaleLabels,null))
            {
                renderer.FillWithBackgroundColor();

                RenderMap(renderer, objects);

                if (markObjects)
                    RenderMarked(renderer, objects, markedObjects);
            }
            return bmp;
        }

        /// <summary>
        /// Returns "" rather than null for a missing label, so callers can concatenate the result
        /// safely. A label with no dot is returned unchanged.
        /// </summary>
        static string GenShortLabel(string label) {
            if (string.IsNullOrEmpty(label))
                return "";
            if (!label.Contains("."))
                return label;

            // Cuts at the first dot only. For example, "a.b.c" becomes "b.c", and "abc." becomes
            // "".
            return label.Substring(label.IndexOf('.') + 1);
        }

        /// <summary>
        /// Collects the WKT of every non-null geometry of every parcel. Null parcels and parcels
        /// without geometry add nothing, and an empty collection gives an empty list.
        /// </summary>
        public static List<string> GenerateWktList(FeatureCollection dzialki)
        {
            List<string> wktList = new List<string>();
            // The explicit loop variable type makes foreach cast each value, so any non-null value
            // that is not EGB_DzialkaEwidencyjna throws InvalidCastException.
            foreach (EGB_DzialkaEwidencyjna dzialka in dzialki.Values)
            {
                if (dzialka != null && dzialka.Geom != null)
                {
                    foreach (var geom in dzialka.Geom)
                    {
                        if (geom != null)
                            wktList.Add(geom.ToWKT());
                    }
                }
            }
            return wktList;
        }

        /// <summary>
        /// Returns a square WKT polygon centred on the geometry's envelope when the envelope
        /// diagonal is shorter than geomDiagDistance. Otherwise it returns the envelope's own WKT.
        /// For a point at (100, 200) with the defaults, the diagonal is 0 &lt; 20, the offset is
        /// 10, and the square runs from 90 to 110 in X and from 190 to 210 in Y.
        /// </summary>
        public static string GenerateWktBound(GM_Object geom, double geomDiagDistance = 20, double geomBoundSideSize = 20)
        {
            // ExtendBound adds its offset on both sides of the centre, so halving here makes the
            // square's full side equal geomBoundSideSize.
            geomBoundSideSize /= 2;
            //ograniczniejsza ramka geometrii
            if(Distance(geom.Bound.LowerCorner, geom.Bound.UpperCorner) < geomDiagDistance)
            {
                //centralny punkt
                Pos mid = new Pos((geom.Bound.LowerCorner.X + geom.Bound.UpperCorner.X) / 2, (geom.Bound.LowerCorner.Y + geom.Bound.UpperCorner.Y) / 2);
                //okragajlo do geomBoundSideSize wymiarowego kwadratu
                return ExtendBound(new Envelope(mid, mid), geomBoundSideSize);
            }
            // Geometries whose envelope diagonal is at least the threshold keep their own bounding
            // box unchanged.
            return geom.Bound.ToWKT();             
           
        }
        /// <summary>
        /// Derives the square side from the diagonal so that the square's diagonal equals the
        /// threshold. For example, a diagonal of 20 gives a side of about 14.14.
        /// </summary>
        public static string GenerateWktBoundParamDiag(GM_Object geom, double geomDiagDistance)
        {
            return GenerateWktBound(geom,geomDiagDistance, geomDiagDistance/Math.Sqrt(2));
        }
        /// <summary>
        /// The inverse of GenerateWktBoundParamDiag. For example, a side of 10 gives a diagonal
        /// threshold of about 14.14.
        /// </summary>
        public static string GenerateWktBoundParamSide(GM_Object geom, double geomBoundSideSize)
        {
            return GenerateWktBound(geom, Math.Sqrt(2)*geomBoundSideSize, geomBoundSideSize);
        }
             
        /// <summary>
        /// Builds a closed five-point WKT polygon from the envelope corners, moved outward in X by
        /// offset. For Y, the offset is added to the lower corner and subtracted from the upper
        /// one. For a degenerate envelope at (100, 200) with offset 10, this gives (90 210, 90 190,
        /// 110 190, 110 210, 90 210).
        /// </summary>
        public static string ExtendBound(Envelope bound, double offset = 10)
        {            
            // double.ToString uses the current culture, so a decimal comma is swapped for the dot
            // that WKT requires.
            string lcX = (bound.LowerCorner.X - offset).ToString().Replace(",", ".");
            string lcY = (bound.LowerCorner.Y + offset).ToString().Replace(",", ".");
            string rcX = (bound.UpperCorner.X + offset).ToString().Replace(",", ".");
            string rcY = (bound.UpperCorner.Y - offset).ToString().Replace(",", ".");

            // The first point is repeated at the end, because a WKT polygon ring must be closed.
            return "POLYGON ((" + lcX + " " + lcY + ", " +
                                 lcX + " " + rcY + ", " +
                                 rcX + " " + rcY + ", " +
                                 rcX + " " + lcY + ", " +
                                 lcX + " " + lcY + "))";
        }

        /// <summary>
        /// Euclidean distance in the plane; for example, (0,0) to (3,4) gives 5. The overload below
        /// does the same for DirectPosition.
        /// </summary>
        public static double Distance(Pos A, Pos B)
        {
            return Math.Sqrt(Math.Pow(A.X - B.X, 2) + Math.Pow(A.Y - B.Y, 2));
        }
        public static double Distance(DirectPosition A, DirectPosition B)
        {
            return Math.Sqrt(Math.Pow(A.X - B.X, 2) + Math.Pow(A.Y - B.Y, 2));
        }

        /// <summary>
        /// Prefers Path.GetTempFileName, which creates an empty file and returns its full path.
        /// Only if that call throws does the method fall back to building a name from the temp
        /// directory and a new GUID.
        /// </summary>
        public static string GenerateRandomTempFileName()
        {

            StringBuilder builder = new StringBuilder();

            try
            {
                // On success, the returned path names a file that already exists on disk.
                builder.Append(Path.GetTempFileName());
                return builder.ToString();
            }
            catch
            {

                // The builder is cleared because the fallback builds the name from scratch.
                builder.Clear();

                builder.Append(Path.GetTempPath());
                builder.Append("\\");
                builder.Append(Convert.ToBase64String(Guid.NewGuid().ToByteArray()).Substring(0, 32));

                return builder.ToString();
            }
        }
        /*
         * Creates a new image with white background (replaces transparent pixels with white)
         */
        public static System.Drawing.Image RemoveTransparency<T>(T image, string filepath) where T : System.Drawing.Image
        {
            // The new bitmap has the same size as the source, and the caller owns it and must
            // dispose it. filepath is not used by this method.
            Bitmap newBitmap = new Bitmap(image.Width, image.Height);
            using (Graphics g = Graphics.FromImage(newBitmap))
            {                    
                // White is the base colour, so any transparent or partly transparent source pixel
                // ends up white or blended with white.
                g.Clear(Color.White);
                // SourceOver alpha-blends the source image onto the white base instead of copying
                // its alpha channel.
                g.CompositingMode = CompositingMode.SourceOver;
                g.DrawImage(image, 0, 0);
                // Returning inside the using block disposes only the Graphics object; the bitmap
                // survives for the caller.
                return newBitmap;
            }

        }
        /*
         * Removes transparency from image
         */
        public static void RemoveTransparencyAndSave<T>(T image, string filepath) where T : System.Drawing.Image
        {
            // Flattens the image onto white in a temporary bitmap, saves it, and then disposes the
            // temporary bitmap. The source image is left unchanged.
            using (Bitmap newBitmap = new Bitmap(image.Width, image.Height))
            {
                using (Graphics g = Graphics.FromImage(newBitmap))
                {
                    g.Clear(Color.White);
                    g.CompositingMode = CompositingMode.SourceOver;
                    g.DrawImage(image, 0, 0);
                    // JPEG has no alpha channel, which is why the image is blended onto white
                    // before saving. The file is written while the Graphics object is still open.
                    newBitmap.Save(filepath, ImageFormat.Jpeg);
                }

            }

        }

    }
}
