/*
 * A mutable pair of doubles, which the renderer returns when it maps a pixel back to input
 * coordinate units.
 */
namespace WKTRender
{
    public class XY
    {
        double x;
        double y;

    public double X {
        get { return x; }
        set { x = value; }
    }

    public double Y {
        get { return y; }
        set { y = value; }
    }

    public XY()
        {
            
        }

    public XY(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
