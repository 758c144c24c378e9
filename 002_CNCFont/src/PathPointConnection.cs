using System;
using System.Collections.Generic;

namespace CNCFont
{
    /// <summary>
    /// How the tool gets from one path point to the next along a manual connection.
    /// </summary>
    [Serializable]
    public enum PathPointConnectionType
    {
        Normal,         // cut straight from point to point
        Safe,           // travel raised to the first point, then cut to the second
        Interpolation   // cut along points interpolated between the two
    }

    /// <summary>
    /// A manual connection of a letter's path, set from outside, that the path generation
    /// follows in place of its nearest-neighbour step.
    /// </summary>
    [Serializable]
    public class PathPointConnection
    {
        private int _fromId;
        private int _toId;
        private PathPointConnectionType _connectionType;

        public PathPointConnection(int fromId, int toId, PathPointConnectionType connectionType)
        {
            _fromId = fromId;
            _toId = toId;
            _connectionType = connectionType;
        }

        public int FromId
        {
            get { return _fromId; }
        }

        public int ToId
        {
            get { return _toId; }
        }

        public PathPointConnectionType ConnectionType
        {
            get { return _connectionType; }
        }
    }

    /// <summary>
    /// A connection cut along a straight line from one path point to the other, with points at
    /// most _step apart, in place of the path points between them.
    /// </summary>
    [Serializable]
    public class PathPointInterpolationConnection : PathPointConnection
    {
        private const float _step = 5;

        public PathPointInterpolationConnection(int fromId, int toId)
            : base(fromId, toId, PathPointConnectionType.Interpolation)
        {
        }

        /// <summary>
        /// The points from the start point to the end point, both included.
        /// </summary>
        public List<Vector2> GetCurve(Dictionary<int, PathPoint> pathPoints)
        {
            Vector2 from = pathPoints[FromId].Point;
            Vector2 to = pathPoints[ToId].Point;
            int steps = Math.Max(1, (int)Math.Ceiling((to - from).Length / _step));

            List<Vector2> curve = new List<Vector2>();
            for (int i = 0; i <= steps; i++)
            {
                float t = (float)i / steps;
                curve.Add(from + t * (to - from));
            }
            return curve;
        }
    }
}
