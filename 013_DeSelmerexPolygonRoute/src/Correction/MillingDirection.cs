/*
 * Puts a point list into the turning direction the tool asks for. SetDirection asks PolyDirection
 * whether the points run clockwise, reverses the list in place when that disagrees with
 * ToolProperty.Clockwise, and then marks the new first point with Polygon.SetUp and the new last
 * point with SetDown.
 */
using System;
using System.Collections.Generic;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.PolygonRoute.Correction
{
    public class MillingDirection
    {
        public enum MDirection : byte { Clockwise = 0, CounterClockwise, Unknown };

        public void SetDirection(List<byte[]> aList, ToolProperty aToolProperty)
        {
            // A tool setting of 0 keeps the given order, and fewer than three points give no
            // direction to test.
            if (aToolProperty.Clockwise == 0 || aList.Count < 3)
                return;

            MDirection vDirection = MDirection.CounterClockwise;

            if (PolyDirection.IsPolyClockwise(aList)==true)
            {
                vDirection = MDirection.Clockwise;
            }

            switch (aToolProperty.Clockwise)
            {
                // Setting 1 wants clockwise order and setting 2 wants counterclockwise; any other
                // value leaves the list as it is.
                case 1: if (vDirection == MDirection.CounterClockwise)
                    {
                        // After reversing, the old last point comes first, so the up and down
                        // marks are set again on the new ends.
                        aList.Reverse();
                        Polygon.SetUp(aList[0]);
                        Polygon.SetDown(aList[aList.Count - 1]);
                    }
                    break;
                case 2: if (vDirection == MDirection.Clockwise)
                    {
                        aList.Reverse();
                        Polygon.SetUp(aList[0]);
                        Polygon.SetDown(aList[aList.Count - 1]);
                    }
                    break;
            }

        }


    }
}
