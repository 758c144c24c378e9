/*
 * Models a 2D segment between two Vector2 points and intersects it with another segment using the
 * parametric line-line formula, reporting a point only where both segments actually meet.
 */
using System;
using CNCFont;

namespace CalibrationCtrl
{
    [Serializable]
    public class Segment
    {
        private Vector2 _begin;
        public Vector2 Begin
        {
            get { return _begin;  }
            set { _begin = value;  }
        }

        private Vector2 _end;
        public Vector2 End
        {
            get { return _end; }
            set { _end = value; }
        }        

        public Segment(float x1, float y1, float x2, float y2)
            : this(new Vector2(x1, y1), new Vector2(x2, y2))
        {
        }

        public Segment(Vector2 b, Vector2 e)
        {
            _begin = b;
            _end = e;
        }

        public bool Intersection(Segment other, out Vector2 intersection)
        {            
            intersection = new Vector2();           
            float x0 = _begin.x;
            float y0 = _begin.y;
            float x1 = _end.x;
            float y1 = _end.y;
            float x2 = other.Begin.x;
            float y2 = other.Begin.y;
            float x3 = other.End.x;
            float y3 = other.End.y;
            // Cross product of both direction vectors; zero means the lines are parallel or
            // collinear.
            float den = (y3 - y2) * (x1 - x0) - (x3 - x2) * (y1 - y0);
            float eA = (x3 - x2) * (y0 - y2) - (y3 - y2) * (x0 - x2);
            float eB = (x1 - x0) * (y0 - y2) - (y1 - y0) * (x0 - x2);

            // parallel
            if ((Math.Abs(den) <= float.Epsilon) && (Math.Abs(eA) > float.Epsilon && Math.Abs(eB) > float.Epsilon))
            {
                return false;
            }

            // same lines
            if ((Math.Abs(den) <= float.Epsilon) && (Math.Abs(eA) <= float.Epsilon && Math.Abs(eB) <= float.Epsilon))
            {
                // Collinear lines are marked with NaN coordinates but still reported as no single
                // intersection.
                intersection.x = float.NaN;
                intersection.y = float.NaN;
                return false;
            }

            // Fractions along this segment and the other; for (0,0)-(2,0) against (1,-1)-(1,1),
            // den is 4 and eA, eB are 2, so ua and ub are 0.5.
            float ua = eA / den;
            float ub = eB / den;
            // Inclusive bounds, so touching endpoints count as intersecting.
            if ((0 <= ua && ua <= 1) && (0 <= ub && ub <= 1))
            {
                // In the example above, this yields the point (1,0).
                intersection.x = x0 + ua * (x1 - x0);
                intersection.y = y0 + ua * (y1 - y0);
                
                return true;
            }

            // The lines cross outside at least one segment, so the intersection keeps its default
            // value.
            return false;
        }        
    }
}
