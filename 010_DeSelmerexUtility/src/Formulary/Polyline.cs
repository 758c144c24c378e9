using System;
using System.Collections.Generic;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Utility.Formulary
{
    /// <summary>
    /// Eine Linie bestehend aus einem Zentrum und zwei Punkten. Das Zentrum istein Bezug zur Richtung der Linie.  
    /// </summary>    
    public class PolyDirection
    {
        /// <summary>
        /// Signed shoelace area over the closed ring, with the sign reversed from the usual
        /// counter-clockwise-positive form. Example: (0,0), (1,0), (1,1) gives 0 + (-2) + 1 = -1,
        /// halved to -0.5. Fewer than three points return 0.
        /// </summary>
        private static double Area(IList<Byte[]> poly)
        {
            int count = poly.Count - 1;

            if (count < 2)
            {
                return 0;
            }
            double area = 0;
            for (int i = 0; i < count; i++)
            {
                area += (Polygon.GetX(poly[i]) + Polygon.GetX(poly[i + 1])) * (Polygon.GetY(poly[i]) - Polygon.GetY(poly[i + 1]));
            }

            // Closing edge from the last point back to the first. If the list already repeats the
            // first point, this term is 0.
            area += (Polygon.GetX(poly[count]) + Polygon.GetX(poly[0])) * (Polygon.GetY(poly[count]) - Polygon.GetY(poly[0]));
            area /= 2;
            return area;
        }

        /// <summary>
        /// Gibt the Fläche eines geschlossen Objektes an.
        /// </summary>
        /// <param name="poly"></param>
        /// <returns></returns>
        public static double PolyArea(IList<Byte[]> poly)
        {           
            double myArea = Area(poly);
            
            // Screen covertion.
            return Math.Abs(myArea);             
        }

        /// <summary>
        /// Gibt an ob das Polygon im Uhrzeigersinn (links herum) oder gegen dem Uhrzeigersinn (rechts herum) läüft.
        /// </summary>
        /// <param name="poly"></param>
        /// <returns>True Das Polygon geht im Uhrzeigersinn. Dieses ist der inneren beriech danach kommt der äußere.</returns>
        public static bool IsPolyClockwise(IList<Byte[]> poly)
        {
            double area = Area(poly);

            // Zero area, from fewer than three points or from collinear points, counts as not
            // clockwise.
            return area > 0;
        }
    }

    public class Fang
    {
        private Distance myDistance = new Distance();

        public Fang()
        {
        }

        public bool IsFang(Polygon aPolygonFirst, Polygon aPolygonNext, double aFangArea) 
        {
            double myLenght = myDistance.Get(aPolygonFirst,aPolygonNext);

            // Inclusive: a distance exactly equal to aFangArea still counts.
            if (myLenght <= aFangArea)
            {
                return true;
            }
            return false;
        }
    }
}
