/*
 * Holds a straight 2D segment as a begin and end point, and tests it against another segment for a
 * crossing point using the parametric form of both lines. Intersection returns whether they cross
 * and passes the point out through its out parameter.
 */
using System;

namespace CNCFont
{
    /// <summary>
    /// 线段，终点与起点，必须是直线
    /// </summary>
    [Serializable]
    public class Segment
    {
        /// <summary>
        /// 起点，二维
        /// </summary>
        Vector2 _begin;

        /// <summary>
        /// 终点，二维
        /// </summary>
        Vector2 _end;
        /// <summary>
        /// 起点，二维
        /// </summary>
        public Vector2 Begin
        {
            get { return _begin; }
            set { _begin = value; }
        }
        /// <summary>
        /// 终点，二维
        /// </summary>
        public Vector2 End
        {
            get { return _end; }
            set { _end = value; }
        }
        /// <summary>
        /// 构造函数，传入坐标
        /// </summary>
        /// <param name="x1">起点X坐标</param>
        /// <param name="y1">起点Y坐标</param>
        /// <param name="x2">终点X坐标</param>
        /// <param name="y2">终点Y坐标</param>
        public Segment(float x1, float y1, float x2, float y2)
            : this(new Vector2(x1, y1), new Vector2(x2, y2))
        {
        }
        /// <summary>
        /// 构造函数，二维
        /// </summary>
        /// <param name="b">起点</param>
        /// <param name="e">终点</param>
        public Segment(Vector2 b, Vector2 e)
        {
            _begin = b;
            _end = e;
        }
        /// <summary>
        /// 判断是否相交，本线条与传入的线条，计算交集坐标
        /// </summary>
        /// <param name="other">另一条线段</param>
        /// <param name="intersection">交点坐标</param>
        public bool Intersection(Segment other, out Vector2 intersection)
        {
            // Set first so the out value is assigned on every return. The parallel non-collinear
            // case and the out-of-range case leave it at this default.
            intersection = new Vector2();
            float x1 = _begin.x; float y1 = _begin.y; float x2 = _end.x; float y2 = _end.y;
            float x3 = other.Begin.x; float y3 = other.Begin.y; float x4 = other.End.x; float y4 = other.End.y;

            // Cross product of the two direction vectors, which is zero for parallel lines. The
            // two numerators give the parameter along this segment (rAB) and along the other one
            // (rCD).
            var denominatorAB = (y4 - y3) * (x2 - x1) - (x4 - x3) * (y2 - y1);
            var numeratorAB = (x4 - x3) * (y1 - y3) - (y4 - y3) * (x1 - x3);
            var numeratorCD = (x2 - x1) * (y1 - y3) - (y2 - y1) * (x1 - x3);
            // float.Epsilon is the smallest positive float, so these checks only pass when a term
            // is zero or nearly so.
            if (Math.Abs(denominatorAB) <= float.Epsilon && Math.Abs(numeratorAB) > float.Epsilon && Math.Abs(numeratorCD) > float.Epsilon)
            {
                return false;
            }
            // Collinear lines make all three terms vanish, so no single point exists and the
            // result is marked NaN.
            if (Math.Abs(denominatorAB) <= float.Epsilon && Math.Abs(numeratorAB) <= float.Epsilon && Math.Abs(numeratorCD) <= float.Epsilon)
            {
                intersection.x = float.NaN; intersection.y = float.NaN;
                return false;
            }
            var rAB = numeratorAB / denominatorAB;
            var rCD = numeratorCD / denominatorAB;
            // Both parameters must lie in [0,1], ends included, for the point to sit on both
            // segments. Example: (0,0)-(2,2) against (0,2)-(2,0) gives a denominator of -8 and
            // numerators of -4, so rAB = rCD = 0.5 and the point is (1,1).
            if (0.0 <= rAB && rAB <= 1.0 && 0.0 <= rCD && rCD <= 1.0)
            {
                intersection.x = x1 + rAB * (x2 - x1);
                intersection.y = y1 + rAB * (y2 - y1);
                return true;
            }
            return false;
        }
    }
}
