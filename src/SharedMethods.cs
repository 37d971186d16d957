using System;
using System.Drawing;

namespace _SemOpgave
{
    class SharedMethods
    {
        /// <summary>
        /// Treats both elements as boxes given by their top-left corners. They hit when their
        /// centres are closer on both axes than the sum of the half-sizes minus 2.
        /// </summary>
        public static bool ColisionDetection(Point pointElement1, int widthElement1, int heightElement1, Point pointElement2, int widthElement2, int heightElement2)
        {
            bool HitMade = true;
            // Integer halves: odd sizes round down, e.g. a width of 11 gives 5.
            int MadWidthCenter = widthElement1 / 2;
            int MadHeightCenter = heightElement1 / 2;
            int scrollElementWidthCenter = widthElement2 / 2;
            int scrollElementHeightCenter = heightElement2 / 2;

            int MadCenterPointX = pointElement1.X + MadWidthCenter;
            int MadCenterPointY = pointElement1.Y + MadHeightCenter;
            int scrollCenterPointX = pointElement2.X + scrollElementWidthCenter;
            int scrollCenterPointY = pointElement2.Y + scrollElementHeightCenter;

            int distanceBetweenElementsX = Math.Abs(MadCenterPointX - scrollCenterPointX);
            int distanceBetweenElementsY = Math.Abs(MadCenterPointY - scrollCenterPointY);

            // The +2 demands about 2 px of overlap. For two 10x10 boxes a centre gap of 8 hits,
            // but 9 does not (9 + 2 > 10).
            bool DistanceBetweenElementsXIsGreaterThenRadius = distanceBetweenElementsX + 2 > MadWidthCenter + scrollElementWidthCenter;
            bool DistanceBetweenElementsYIsGreaterThenRadius = distanceBetweenElementsY + 2 > MadHeightCenter + scrollElementHeightCenter;

            if (!DistanceBetweenElementsXIsGreaterThenRadius && !DistanceBetweenElementsYIsGreaterThenRadius)
                HitMade = true;
            else
                HitMade = false;

            return HitMade;
        }
    }
}
