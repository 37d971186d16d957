/*
 * Tests whether two axis-aligned rectangles overlap by comparing, on each axis, the distance
 * between their centres with the sum of their half sizes.
 */
using System;
using System.Drawing;

namespace _SemOpgave
{
    class SharedMethods
    {
        public static bool ColisionDetection(Point pointElement1, int widthElement1, int heightElement1, Point pointElement2, int widthElement2, int heightElement2)
        {
            bool HitMade = true;
            // Integer division drops the remainder, so an odd size of 31 gives a half of 15.
            int element1WidthCenter = widthElement1 / 2;
            int element1HeightCenter = heightElement1 / 2;
            int element2WidthCenter = widthElement2 / 2;
            int element2HeightCenter = heightElement2 / 2;

            int element1CenterPointX = pointElement1.X + element1WidthCenter;
            int element1CenterPointY = pointElement1.Y + element1HeightCenter;
            int element2CenterPointX = pointElement2.X + element2WidthCenter;
            int element2CenterPointY = pointElement2.Y + element2HeightCenter;

            int distanceBetweenElementsX = Math.Abs(element1CenterPointX - element2CenterPointX);
            int distanceBetweenElementsY = Math.Abs(element1CenterPointY - element2CenterPointY);

            // Adding 2 means edges that only touch, or overlap by one pixel, do not count; for two
            // 10-wide boxes the half widths sum to 10, so centres 8 apart hit (8+2 is not above
            // 10) while centres 9 apart miss.
            bool DistanceBetweenElementsXIsGreaterThenRadius = distanceBetweenElementsX + 2 > element1WidthCenter + element2WidthCenter;
            bool DistanceBetweenElementsYIsGreaterThenRadius = distanceBetweenElementsY + 2 > element1HeightCenter + element2HeightCenter;

            if (!DistanceBetweenElementsXIsGreaterThenRadius && !DistanceBetweenElementsYIsGreaterThenRadius)
                HitMade = true;
            else
                HitMade = false;

            return HitMade;
        }
    }
}
