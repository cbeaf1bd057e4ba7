/*
 * Draws WKT-style coordinate text onto a System.Drawing image as lines and dots, with optional
 * labels. Each string is parsed by collecting every parenthesised run of comma-separated number
 * pairs and scaling them by 100 into integer points. Those points give per-geometry extents, which
 * combine into a Bound. Render fits that Bound into the image, applies Zoom and the MoveX/MoveY
 * pixel offset, and keeps the resulting scale and centring in fields. GetXY reads those fields to
 * turn a pixel back into input units, so it reflects the last Render call that got past its scale
 * check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Globalization;
using System.Linq;

namespace WKTRender
{
	public class Renderer : IDisposable
	{
		/// <summary>
		/// The default font, brush and pen are used whenever a Render overload gets null for them;
		/// the pen's base width is 4.
		/// </summary>
		Font font = new Font(FontFamily.GenericSansSerif, 10);
		Brush brush = Brushes.Black;
		Pen pen = new Pen(Color.Black, 4);
		Color backgroundColor = Color.White;
		List<string> wktList = new List<string>();
		/// <summary>
		/// The image is not disposed here; Dispose only drops the reference, so the caller keeps
		/// ownership.
		/// </summary>
		Image image;
		/// <summary>
		/// Multiplies the scale that fits the bound to the image, so 1 fits exactly and 2 doubles
		/// the size around the centre.
		/// </summary>
		double zoom = 1;
		/// <summary>
		/// Pixel offsets added after scaling and centring, in both Render and GetXY.
		/// </summary>
		int moveX;
		int moveY;
		bool showLabels = true;
		bool scaleLabels = true;
		Bound bound;
		/// <summary>
		/// Each Render(string) call rewrites these fields and GetXY reads them; maxX and maxY take
		/// the bound's top-left corner and minX and minY its bottom-right.
		/// </summary>
		int maxX;
		int maxY;
		int minX;
		int minY;
		double scaleX;
		double scaleY;
		double scale;
		int centerX;
		int centerY;

		public Color BackgroundColor{
			get {
				return backgroundColor;
			}
			set{
				backgroundColor = value;
			}
		}

		public Image Image
		{
			get
			{
				return image;
			}
			set
			{
				image = value;
			}

		}
		public List<string> WKTList
		{
			get
			{
				return wktList;
			}
			set{
				wktList = value;
			}
		}

		public Bound Bound
		{
			get
			{
				return bound;
			}

			set
			{
				bound = value;
			}
		}

		public double Zoom
		{
			get
			{
				return zoom;
			}
			set
			{
				zoom = value;
			}
		}

		public int MoveX
		{
			get
			{
				return moveX;
			}
			set
			{
				moveX = value;
			}
		}

		public int MoveY
		{
			get
			{
				return moveY;
			}
			set
			{
				moveY = value;
			}
		}

		public bool ShowLabels
		{
			get
			{
				return showLabels;
			}
			set
			{
				showLabels = value;
			}
		}

		public bool ScaleLabels
		{
			get
			{
				return scaleLabels;
			}
			set
			{
				scaleLabels = value;
			}
		}

		public Renderer()
		{
		}

		/// <summary>
		/// The entries are copied into the internal list, and when no bound is given it is computed
		/// from all of them.
		/// </summary>
		public Renderer(Image image, List<string> wktList, double zoom = 1, int moveX = 0, int moveY = 0, bool showLabels = true, bool scaleLabels = true, Bound bound = null)
		{
			this.image = image;
			this.wktList.AddRange(wktList);

			if (bound == null)
			{
				bound = GetBound(wktList);
			}
			this.bound = bound;
			this.zoom = zoom;
			this.moveX = moveX;
			this.moveY = moveY;
			this.showLabels = showLabels;
			this.scaleLabels = scaleLabels;
		}

		public Renderer(Image image, string wkt, double zoom = 1, int moveX = 0, int moveY = 0, bool showLabels = true, bool scaleLabels = true, Bound bound = null)
		{
			this.image = image;
			this.wktList.Add(wkt);
			if (bound == null)
			{
				bound = GetBound(wkt);
			}
			this.bound = bound;
			this.zoom = zoom;
			this.moveX = moveX;
			this.moveY = moveY;
			this.showLabels = showLabels;
			this.scaleLabels = scaleLabels;
		}

        /// <summary>
        /// Folds the per-string bounds into one; an empty list yields TopLeft at int.MaxValue and
        /// BottomRight at int.MinValue.
        /// </summary>
        public Bound GetBound(List<string> wktList)
        {
			var maxX = int.MinValue;
			var maxY = int.MinValue;
			var minX = int.MaxValue;
			var minY = int.MaxValue;

            foreach (var wkt in wktList)
            {
				var bound = GetBound(wkt);
				
				maxX = Math.Max(maxX, bound.BottomRightX);
				maxY = Math.Max(maxY, bound.BottomRightY);
				minX = Math.Min(minX, bound.TopLeftX);
				minY = Math.Min(minY, bound.TopLeftY);
            }

			return new Bound(minX, minY, maxX, maxY);
        }

		/// <summary>
		/// A null or empty string has no points, so this gives the same int.MaxValue/int.MinValue
		/// corners.
		/// </summary>
		public Bound GetBound(string wkt) {
			var lines = GetLines(wkt);
			var mx = MaxX(lines);
			var my = MaxY(lines);
			var ix = MinX(lines);
			var iy = MinY(lines);

			return new Bound(ix, iy, mx, my);
		}

		/// <summary>
		/// Returns one point list per parenthesised group, with X from the second number of each
		/// pair and Y from the negated first.
		/// </summary>
		List<List<Point>> GetLines(string wkt)
		{
			if (wkt == null)
				wkt = "";
				
			List<List<Point>> lines = new List<List<Point>>();

            //region extract

			List<string> matches = new List<string>();
			// Each '(' starts a run that collects characters up to the next ')', skipping inner
			// '(' characters, so "((0 0, 1 1), (2 2, 3 3))" gives the runs "0 0, 1 1" and "2 2, 3
			// 3".
			for (int i = 0; i < wkt.Length; )
			{
				string m = "";

				if (wkt[i++] == '(')
				{
					for (; wkt[i] != ')'; i++)
					{
				
						if (wkt[i] != '(')
						{
							m += wkt[i].ToString();
						}
					}
				}

				if (m != "")
					matches.Add(m);
			}

            //region save
			foreach (string match in matches)
			{
				List<Point> points = new List<Point>();

				string[] coords = match.Split(',');
				double latitude;
				double longitude;

				for (int i = 0; i < coords.Count(); i++)
				{
					string[] c = coords[i].Trim().Split(' ');

					latitude = double.Parse(c[1].Trim(), CultureInfo.InvariantCulture);
					longitude = double.Parse(c[0].Trim(), CultureInfo.InvariantCulture);
					// For example, the pair "1.5 2.25" becomes Point(225, -150): scaled by 100,
					// truncated to int, and with the first number negated.
					points.Add(new Point((int)(latitude * 100), -(int)(longitude * 100)));
				}
				lines.Add(points);
			}
			return lines;
		}

        /// <summary>
        /// Replaces the stored bound, so later Render calls fit this geometry instead of the
        /// computed extent.
        /// </summary>
        public void Find(string wkt)
        {
			bound = GetBound(wkt);
        }

		public void Find(List<string> wktList)
        {
			bound = GetBound(wktList);
        }

		/// <summary>
		/// Draws every stored string with the default pen, font and brush and no label.
		/// </summary>
		public void Render()
		{
			foreach (var wkt in wktList)
			{
				Render(wkt);
			}
		}

		public void FillWithBackgroundColor()
		{
			FillWithColor(backgroundColor);
		}

		public void FillWithColor(Color color)
		{
			using (Graphics g = Graphics.FromImage(image))
			{
				g.CompositingQuality = CompositingQuality.HighSpeed;
				g.InterpolationMode = InterpolationMode.HighQualityBilinear;
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
				g.PixelOffsetMode = PixelOffsetMode.HighSpeed;

				g.Clear(color);
			}
		}

		/// <summary>
		/// Each entry is drawn separately but against the same bound, so all entries share one
		/// scale.
		/// </summary>
		public void Render(List<string> wktList, Pen pen = null, string label = null, Font font = null, Brush brush = null)
		{
			foreach (var wkt in wktList)
			{
				Render(wkt, pen, label, font, brush);	
			}
		}

        public void Render(string wkt, Pen pen = null, string label = null, Font font = null, Brush brush = null)
        {
			if (font == null)
			{
				font = this.font;
			}

			if (brush == null)
			{
				brush = this.brush;
			}

			if (pen == null)
			{
				pen = this.pen;
			}

			List<List<Point>> lines = GetLines(wkt);

			// A bound set earlier by Find or a constructor takes precedence over the stored
			// geometries' extent, or this geometry's own extent when none are stored.
			if (bound == null)
                bound = wktList.Count > 0 ? GetBound(wktList) : GetBound(wkt);
      
			// Worked case: bound (0,0)-(200,100) on a 400x400 image gives scaleX 2 and scaleY 4,
			// so scale is 2, centerX is 400 and centerY is 300; X 0..200 maps to pixels 0..400 and
			// Y 0..100 maps to 100..300.
			maxX = bound.TopLeftX;
			maxY = bound.TopLeftY;
			minX = bound.BottomRightX;
			minY = bound.BottomRightY;

			scaleX = Math.Abs((double)image.Width / (double)(maxX - minX));
			scaleY = Math.Abs((double)image.Height / (double)(maxY - minY));
			scale = Math.Min(scaleX, scaleY);

			// A zero-width or zero-height bound divides by zero, which gives infinity, so such
			// input returns here and draws nothing.
			if( scale > double.MaxValue  || scaleY > double.MaxValue || scaleX > double.MaxValue) {
				return;
			}

			scale *= zoom;

			centerX = (int)((image.Width - (maxX - minX) * scale) / 2);
			centerY = (int)((image.Height - (maxY - minY) * scale) / 2);

			scaleX = scale;
			scaleY = scale;

			// The pen width is multiplied in place for this call and put back after it.
			float width = pen.Width;
			// The width scaling depends on scaleLabels, not on showLabels.
			if (scaleLabels)
				pen.Width = (float)(width * scale * 10);
			
			using (Graphics g = Graphics.FromImage(image))
			{
				g.CompositingQuality = CompositingQuality.HighSpeed;
				g.InterpolationMode = InterpolationMode.HighQualityBilinear;
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
				g.PixelOffsetMode = PixelOffsetMode.HighSpeed;
				
				Rectangle rect = new Rectangle();
				Size size = new Size();

				foreach (List<Point> line in lines)
				{
					
                    try
                    {
						// A single point is drawn as a circle whose diameter is the pen width,
						// offset by half that width so it is centred on the mapped point.
						if (line.Count == 1) {
							Point p = new Point((int)((line[0].X - minX) * scaleX) + centerX + moveX, (int)((line[0].Y - minY) * scaleY) + centerY + moveY);

							p.X -= (int)(pen.Width/2);
							p.Y -= (int)(pen.Width/2);

							rect.X = p.X;
							rect.Y = p.Y;

							size.Width = (int)pen.Width;
							size.Height = size.Width;

							rect.Size = size;
							g.DrawEllipse(pen, rect);

						} else {
							// Consecutive points are joined segment by segment, so a line with n
							// points draws n-1 segments.
							for (int i = 0; i < line.Count - 1; i++)
							{

								Point p1 = new Point((int)((line[i].X - minX) * scaleX) + centerX + moveX, (int)((line[i].Y - minY) * scaleY) + centerY + moveY);
								Point p2 = new Point((int)((line[i + 1].X - minX) * scaleX) + centerX + moveX, (int)((line[i + 1].Y - minY) * scaleY) + centerY + moveY);

								g.DrawLine(pen, p1, p2);
							}
						}
                    }
                    catch
                    {
						// A drawing failure skips this part's label and moves on to the next part.
						continue;
                    }

                    try
                    {
						// Labels need showLabels, a label and scaleLabels all set. The label is
						// drawn once per part, each time at the same point.
						if( showLabels && label != null && scaleLabels)
						{
							// The label font grows with the same scale as the geometry.
							using (Font scaledFont = new Font(font.Name, (float)(font.Size * 10f * scale), font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont ))
							{
								var mx = MaxX(lines);
								var my = MaxY(lines);
								var ix = MinX(lines);
								var iy = MinY(lines);

								// Integer midpoint of the whole geometry's extent; for example,
								// 10..15 gives 12.
								var ax = ix + ((mx - ix) / 2);
								var ay = iy + ((my - iy) / 2);

								Point p = new Point((int)((ax - minX) * scaleX) + centerX + moveX, (int)((ay - minY) * scaleY) + centerY + moveY);

								// This text hint stays set on the Graphics for the rest of this
								// call.
								g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
								g.DrawString(label, scaledFont, brush, p);
							}
						}
                    }
                    catch
                    {
                    }
                }
			}
			pen.Width = width;
		}

        /// <summary>
        /// Returns int.MaxValue for an empty list; the matching Max helpers return int.MinValue.
        /// </summary>
        int MinX(List<List<Point>> lines)
		{
			var i = int.MaxValue;

			foreach (var line in lines)
			{
				i = Math.Min(i, MinX(line));
			}

			return i;
		}

		int MinY(List<List<Point>> lines)
		{
			var i = int.MaxValue;

			foreach (var line in lines)
			{
				i = Math.Min(i, MinY(line));
			}

			return i;
		}

		int MaxX(List<List<Point>> lines)
		{
			var i = int.MinValue;

			foreach (var line in lines)
			{
				i = Math.Max(i, MaxX(line));
			}

			return i;
		}

		int MaxY(List<List<Point>> lines)
		{
			var i = int.MinValue;

			foreach (var line in lines)
			{
				i = Math.Max(i, MaxY(line));
			}

			return i;
		}

		int MinX(List<Point> line)
		{
			if (line.Count == 1) {
				return line[0].X;
			}

			var i = int.MaxValue;

			foreach (var point in line)
			{
				i = Math.Min(i, point.X);
			}

			return i;
		}

		int MinY(List<Point> line)
		{
			if (line.Count == 1) {
				return line[0].Y;
			}

			var i = int.MaxValue;

			foreach (var point in line)
			{
				i = Math.Min(i, point.Y);
			}

			return i;
		}

		int MaxX(List<Point> line)
		{
			if (line.Count == 1) {
				return line[0].X;
			}
			var i = int.MinValue;

			foreach (var point in line)
			{
				i = Math.Max(i, point.X);
			}

			return i;
		}

		int MaxY(List<Point> line)
		{
			if (line.Count == 1) {
				return line[0].Y;
			}

			var i = int.MinValue;

			foreach (var point in line)
			{
				i = Math.Max(i, point.Y);
			}

			return i;
		}

		/// <summary>
		/// Inverts Render's mapping with the stored fields, then divides by 100 and negates Y. The
		/// result's X is therefore the second WKT number and its Y the first, up to the truncation
		/// done when drawing.
		/// </summary>
		public XY GetXY(Image image, int x, int y)
        {
			var x_final = minX + ((x - centerX - moveX) / scaleX);
			var y_final = minY + ((y - centerY - moveY) / scaleY);

			return new XY(x_final / 100, -y_final / 100);
        }

		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// The pen and font are disposed, but brush, pen and font stay non-null after this runs.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
                if (wktList != null)
                {
					wktList = null;
                }

				if (image != null)
				{
					image = null;
				}

				if (bound != null)
				{
					bound = null;
				}

				if (pen != null)
				{
					pen.Dispose();
				}

				// Brushes.Black is a shared system brush, so it is never disposed; by default,
				// therefore, no brush is disposed.
				if (brush != null && brush != Brushes.Black)
				{
					brush.Dispose();
				}

				if (font != null)
				{
					font.Dispose();
				}
			}
		}

	}
}
