using System;
using System.Collections.Generic;

namespace CNCFont
{
    [Serializable]
    public enum CNCMoveType
    {
        MoveNormal,     // tool down: cut to the point
        MoveSafe        // tool up: travel to the point
    }

    /// <summary>
    /// The tool path of a letter or a text, in font units (y pointing down). GetVectors places it
    /// on the material: its top left corner at TopLeftX/TopLeftY and OutMaterialHeight high, with
    /// y pointing up.
    /// </summary>
    [Serializable]
    public class CNCPath
    {
        private List<Vector2> _points = new List<Vector2>();
        private List<CNCMoveType> _moves = new List<CNCMoveType>();
        private float _outMaterialHeight;
        private float _topLeftX;
        private float _topLeftY;

        public float OutMaterialHeight
        {
            get { return _outMaterialHeight; }
            set { _outMaterialHeight = value; }
        }

        public float TopLeftX
        {
            get { return _topLeftX; }
            set { _topLeftX = value; }
        }

        public float TopLeftY
        {
            get { return _topLeftY; }
            set { _topLeftY = value; }
        }

        public void AddPoint(Vector2 point, CNCMoveType moveType)
        {
            AddPoint(point, moveType, true);
        }

        /// <summary>
        /// With skipRepeat a point equal to the last one, with the same move, is not added again.
        /// </summary>
        public void AddPoint(Vector2 point, CNCMoveType moveType, bool skipRepeat)
        {
            int last = _points.Count - 1;
            if (skipRepeat && last >= 0 && _moves[last] == moveType
                && _points[last].x == point.x && _points[last].y == point.y)
                return;

            _points.Add(point);
            _moves.Add(moveType);
        }

        public void AddSafePoint(Vector2 point)
        {
            AddPoint(point, CNCMoveType.MoveSafe);
        }

        /// <summary>
        /// Appends another path shifted by offset. bearing is the advance to the next letter: the
        /// path's right edge plus its left margin (the space before its left edge).
        /// </summary>
        public void AddPath(CNCPath path, Vector2 offset, out float bearing)
        {
            float minX = float.MaxValue;
            float maxX = float.MinValue;
            for (int i = 0; i < path._points.Count; i++)
            {
                AddPoint(path._points[i] + offset, path._moves[i], false);
                minX = Math.Min(minX, path._points[i].x);
                maxX = Math.Max(maxX, path._points[i].x);
            }

            bearing = path._points.Count > 0 ? maxX + Math.Max(0, minX) : 0;
        }

        public void Clear()
        {
            _points.Clear();
            _moves.Clear();
        }

        public IList<HPGLVector> GetVectors()
        {
            List<HPGLVector> res = new List<HPGLVector>();
            if (_points.Count == 0)
                return res;

            float minX = float.MaxValue, minY = float.MaxValue, maxY = float.MinValue;
            foreach (Vector2 p in _points)
            {
                minX = Math.Min(minX, p.x);
                minY = Math.Min(minY, p.y);
                maxY = Math.Max(maxY, p.y);
            }

            // A path without height (a single horizontal stroke) keeps the font's size.
            float height = maxY - minY;
            float scale = height > 0 ? _outMaterialHeight / height : 1.0f;

            for (int i = 0; i < _points.Count; i++)
            {
                res.Add(new HPGLVector(_topLeftX + (_points[i].x - minX) * scale,
                                       _topLeftY - (_points[i].y - minY) * scale,
                                       _moves[i] == CNCMoveType.MoveSafe));
            }
            return res;
        }
    }
}
