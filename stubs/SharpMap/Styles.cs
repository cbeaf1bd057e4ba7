// Stand-in for SharpMap's styles (SharpMap is a renderer that no package registry serves): the
// pens, brushes and fonts that the layers draw with. Written from this project's callers.
using System.Drawing;

namespace SharpMap.Styles
{
    public class VectorStyle
    {
        public bool Enabled { get; set; } = true;

        public Brush Fill { get; set; } = new SolidBrush(Color.LightGray);

        public Pen Outline { get; set; } = new Pen(Color.Black);

        public bool EnableOutline { get; set; }

        public Pen Line { get; set; } = new Pen(Color.Black);

        public Brush PointColor { get; set; } = new SolidBrush(Color.Red);

        public float PointSize { get; set; } = 10;

        public Image Symbol { get; set; }

        // A copy with its own pens, brushes and symbol.
        public VectorStyle Clone()
        {
            VectorStyle copy = (VectorStyle)MemberwiseClone();
            copy.Fill = (Brush)Fill?.Clone();
            copy.Outline = (Pen)Outline?.Clone();
            copy.Line = (Pen)Line?.Clone();
            copy.PointColor = (Brush)PointColor?.Clone();
            copy.Symbol = (Image)Symbol?.Clone();
            return copy;
        }
    }

    public class LabelStyle
    {
        public enum HorizontalAlignmentEnum { Left, Center, Right }

        public enum VerticalAlignmentEnum { Top, Middle, Bottom }

        public bool Enabled { get; set; } = true;

        public Font Font { get; set; } = new Font("Arial", 12);

        public bool CollisionDetection { get; set; }

        public SizeF CollisionBuffer { get; set; }

        public Color ForeColor { get; set; } = Color.Black;

        public Brush BackColor { get; set; }

        public HorizontalAlignmentEnum HorizontalAlignment { get; set; } = HorizontalAlignmentEnum.Center;

        public VerticalAlignmentEnum VerticalAlignment { get; set; } = VerticalAlignmentEnum.Middle;

        public bool IgnoreLength { get; set; }

        // Labels show while the view is at most this wide, in world units.
        public double MaxVisible { get; set; } = double.MaxValue;

        // A copy with its own font and background brush.
        public LabelStyle Clone()
        {
            LabelStyle copy = (LabelStyle)MemberwiseClone();
            copy.Font = (Font)Font?.Clone();
            copy.BackColor = (Brush)BackColor?.Clone();
            return copy;
        }
    }
}
