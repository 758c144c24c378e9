using System;
using System.Collections.Generic;

namespace CNCFont
{
    /// <summary>
    /// A segment square to one outline segment, from its middle into the letter. Where it first
    /// meets the outline again is the opposite edge of the stroke.
    /// </summary>
    [Serializable]
    public class PerpendicularSegment
    {
        // Longer than any stroke of a letter drawn at font size 800.
        private const float _length = 1000;
        // How far beside the outline the side that lies inside the letter is probed.
        private const float _probe = 0.5f;

        private Segment _segment;
        private Vector2 _normal;

        public PerpendicularSegment(Segment outline)
        {
            Vector2 dir = outline.End - outline.Begin;
            dir.Normalize();
            _normal = new Vector2(-dir.y, dir.x);
            Vector2 middle = 0.5f * (outline.Begin + outline.End);
            _segment = new Segment(middle, middle + _length * _normal);
        }

        public Segment Segment
        {
            get { return _segment; }
        }

        /// <summary>
        /// Fills intersections (cleared first) with the points where this segment crosses the
        /// outline, its own starting point left out. The segment is first turned to the side of
        /// the outline that lies inside the letter.
        /// </summary>
        public void FindPerpendicularIntersectionWith(List<Segment> outline, List<Vector2> intersections)
        {
            intersections.Clear();

            Vector2 begin = _segment.Begin;
            if (!isInside(begin + _probe * _normal, outline))
            {
                _normal = new Vector2(-_normal.x, -_normal.y);
                _segment = new Segment(begin, begin + _length * _normal);
            }

            foreach (Segment s in outline)
            {
                Vector2 p;
                if (_segment.Intersection(s, out p) && (p - begin).LengthSquared > _probe * _probe)
                    intersections.Add(p);
            }
        }

        /// <summary>
        /// Even-odd rule, as the letter's path is filled: a ray to the right of the point crosses
        /// the outline an odd number of times when the point lies inside.
        /// </summary>
        private static bool isInside(Vector2 pt, List<Segment> outline)
        {
            bool inside = false;
            foreach (Segment s in outline)
            {
                Vector2 a = s.Begin;
                Vector2 b = s.End;
                if ((a.y > pt.y) != (b.y > pt.y))
                {
                    float xCross = a.x + (pt.y - a.y) * (b.x - a.x) / (b.y - a.y);
                    if (xCross > pt.x)
                        inside = !inside;
                }
            }
            return inside;
        }
    }
}
