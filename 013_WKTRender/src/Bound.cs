/*
 * Holds an axis-aligned box as two integer corners in the renderer's scaled point space, where the
 * renderer always puts the smallest X and Y in TopLeft and the largest in BottomRight.
 */
namespace WKTRender
{
	public class Bound
	{
		int topLeftX;
		int topLeftY;
		int bottomRightX;
		int bottomRightY;

		public int TopLeftX
		{
			get
			{
				return topLeftX;
			}
			set
			{
				topLeftX = value;
			}
		}

		public int TopLeftY
		{
			get
			{
				return topLeftY;
			}
			set
			{
				topLeftY = value;
			}
		}

		public int BottomRightX
		{
			get
			{
				return bottomRightX;
			}
			set
			{
				bottomRightX = value;
			}
		}

		public int BottomRightY
		{
			get
			{
				return bottomRightY;
			}
			set
			{
				bottomRightY = value;
			}
		}

        /// <summary>
        /// Stores the four values as given, with no check that the corners are ordered.
        /// </summary>
        public Bound(int topLeftX, int topLeftY, int bottomRightX, int bottomRightY)
        {
            this.topLeftX = topLeftX;
            this.topLeftY = topLeftY;
            this.bottomRightX = bottomRightX;
            this.bottomRightY = bottomRightY;
        }
	}
}
