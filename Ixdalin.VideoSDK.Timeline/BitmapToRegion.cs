using System;
using System.Linq;
using System.Drawing;
namespace Ixdalin.VideoSDK.Timeline
{
    /// <summary>
    /// Creates Region object from Bitmap.
    /// </summary>
    class BitmapToRegion
    {
        /// <summary>
        /// Prevent auto public constructor
        /// </summary>
        private BitmapToRegion()
        {
        }

        /// <summary>
        /// Create Region from Bitmap.
        /// </summary>
        /// <param name="bitmap">Bitmap to create Regions from</param>
        /// <param name="bounds">Area of the bitmap to scan</param>
        /// <param name="transparencyColor">Color that represents transparency</param>
        public static System.Drawing.Region Convert(System.Drawing.Bitmap bitmap, System.Drawing.Rectangle bounds, System.Drawing.Color transparencyColor)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("Bitmap", "Bitmap cannot be null!");
            }

            // read all bounds
            int boundsLeft = bounds.Left;
            // Bounds outside the bitmap make GetPixel throw, so callers must keep them inside it.
            int boundsRight = bounds.Right;
            int boundsTop = bounds.Top;
            int boundsBottom = bounds.Bottom;

            // create Graphics path for rectangles.
            System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();

            // go through all bitmap pixels
            for (int j = boundsTop; j < boundsBottom; j++)
            {
                for (int i = boundsLeft; i < boundsRight; i++)
                {
                    // get pixel color
                    int color = bitmap.GetPixel(i, j).ToArgb();
                    // Compares full ARGB, so a pixel differing only in alpha from the transparency
                    // colour still counts as opaque.
                    if (color != transparencyColor.ToArgb())
                    {
                        // calculate width of rectangle
                        int leftPoint = i;
                        // Extends the run across consecutive opaque pixels so each horizontal run
                        // adds one rectangle, not one per pixel. Leaving i on the transparent
                        // pixel is fine because the for loop's i++ skips it.
                        while (i < boundsRight &&
                                bitmap.GetPixel(i, j).ToArgb() != transparencyColor.ToArgb())
                        {
                            i++;
                        }

                        // create rectangle for region
                        System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(leftPoint - boundsLeft, j - boundsTop, i - leftPoint, 1);

                        // add rectangle to compound region
                        graphicsPath.AddRectangle(rectangle);
                    }
                }
            }
            // Region copies the path, so the path can be disposed before returning; the caller
            // owns the region.
            System.Drawing.Region returnRegion = new System.Drawing.Region(graphicsPath);
            graphicsPath.Dispose();
            return returnRegion;
        }
    }
}
