using System;

namespace CNCFont
{
    /// <summary>
    /// A point of a letter's centre line: halfway between an outline point and the opposite
    /// edge. DistToParents is its distance to both edges, i.e. half the stroke width there.
    /// Points compare by that width, so a sorted list gives the median width.
    /// </summary>
    [Serializable]
    public class PathPoint : IComparable<PathPoint>
    {
        /// <summary>
        /// The id the next new point gets. Ids start at 1, since an id of 0 or below means "none"
        /// to CNCLetter; after loading a font it is set above every id in the file.
        /// </summary>
        public static int _curId = 1;

        private int _id;
        private Vector2 _point;
        private float _distToParents;
        private bool _visible = true;

        public PathPoint(Vector2 point, float distToParents)
        {
            _id = _curId++;
            _point = point;
            _distToParents = distToParents;
        }

        public int Id
        {
            get { return _id; }
        }

        public Vector2 Point
        {
            get { return _point; }
        }

        public float DistToParents
        {
            get { return _distToParents; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public int CompareTo(PathPoint other)
        {
            return _distToParents.CompareTo(other._distToParents);
        }
    }
}
