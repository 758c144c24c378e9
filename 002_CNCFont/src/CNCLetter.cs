/*
 * Turns a character from an installed font into a single tool path that runs between the glyph's
 * opposing walls, and groups such letters into a font that can be saved, loaded and rendered as
 * text. CNCLetter traces the glyph outline into short straight segments and casts a perpendicular
 * from each one. The nearest wall it hits yields a midpoint path point whose width is half the
 * gap. FilterPath hides points whose width falls outside a band around the median, and
 * GenerateCNCPath then chains the visible points by nearest neighbour, following any connections a
 * caller added. CNCFont keys letters by string, serializes them with BinaryFormatter into a fixed
 * subfolder, and joins each letter's stored CNCPath, which GenerateCNCPath must already have
 * built, into vectors for a text string.
 */
using System;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Reflection;
using System.IO;
using System.Runtime.Serialization;

namespace CNCFont
{
[Serializable]
public class CNCLetter : ISerializable
{
    /// <summary>
    /// Upper bound on outline segment length in glyph units; addSegment splits longer edges and
    /// addBezierSegment picks its step count from it, so a smaller value gives more segments,
    /// perpendiculars and path points.
    /// </summary>
    private float _maxSegmentLen = 5;
    private List<Segment> _segments = new List<Segment>();
    private List<PerpendicularSegment> _perpends = new List<PerpendicularSegment>();
    /// <summary>
    /// Path points keyed by their own Id; findPath fills it, FilterPath and TogglePointVisible set
    /// visibility, and GenerateCNCPath walks a copy of the visible ones.
    /// </summary>
    private Dictionary<int, PathPoint> _pathPoints = new Dictionary<int, PathPoint>();
    /// <summary>
    /// Collects the 100-unit rays GenerateCNCPath builds while bridging a gap; the walk itself
    /// never reads them back.
    /// </summary>
    private List<Segment> _extraSegments = new List<Segment>();
    /// <summary>
    /// Caller-defined links keyed by the source point id, so a point has at most one outgoing
    /// connection; GenerateCNCPath tries these before nearest-neighbour search.
    /// </summary>
    private Dictionary<int, PathPointConnection> _extraConnections = new Dictionary<int, PathPointConnection>();
    /// <summary>
    /// -1 in either statistic means not computed yet; FilterPath computes both once and reuses them
    /// afterwards, including values restored by deserialization.
    /// </summary>
    private float _curMedian = -1;
    private float _curDeviation = -1;
    /// <summary>
    /// Divisors applied to the deviation when FilterPath builds its accepted width band; a value at
    /// or below float.Epsilon falls back to the plain deviation.
    /// </summary>
    private float _lowCutoffFactor = 1.0f;
    private float _hiCutoffFactor = 1.0f;

    private CNCPath _cncPath;
    private bool _saveAllInfo = false;
    private string _letter;

    /// <summary>
    /// -1 means unset; GenerateCNCPath replaces an unusable start id with the first visible point
    /// and stops as soon as it reaches the end id.
    /// </summary>
    private int _startPathPointId;
    private int _endPathPointId;

    private RectangleF _bounds;

    public List<Segment> LetterOutline
    {
        get { return _segments; }
    }

    public List<Segment> Extras
    {
        get { return _extraSegments; }
    }
    
    public List<PerpendicularSegment> Perpends
    {
        get { return _perpends; }
    }

    public Dictionary<int, PathPoint> PathPoints
    {
        get { return _pathPoints; }
    }

    public Dictionary<int, PathPointConnection> ExtraConnections
    {
        get { return _extraConnections; }
    }

    public CNCPath LetterCNCPath
    {
        get { return _cncPath; }
    }

    public RectangleF Bounds
    {
        get { return _bounds; }
    }

    public float Median
    {
        get { return _curMedian; }
    }

    public float StdDev
    {
        get { return _curDeviation; }
    }

    public string Letter
    {
        get { return _letter; }
    }

    public bool SaveAllInfo
    {
        get { return _saveAllInfo; }
        set { _saveAllInfo = value; }
    }

    public float HiCutoffFactor
    {
        get { return _hiCutoffFactor; }
        set { _hiCutoffFactor = value; }
    }

    public float LowCutoffFactor
    {
        get { return _lowCutoffFactor; }
        set { _lowCutoffFactor = value; }
    }

    public int StartPointId
    {
        get { return _startPathPointId; }
        set { _startPathPointId = value; }
    }

    public int EndPointId
    {
        get { return _endPathPointId; }
        set { _endPathPointId = value; }
    }

    /// <summary>
    /// Field initializers have already run here, so when the stream lacks the detailed collections
    /// the letter keeps empty segments, points and connections but still has its saved CNCPath and
    /// statistics.
    /// </summary>
    public CNCLetter(SerializationInfo info, StreamingContext context)
    {
        if (info == null)
            throw new System.ArgumentNullException("info");

        deserialize(info);
    }

    public CNCLetter(string letter, string fontname)
    {
        _letter = letter;

        // add one string to our graphics path, aligned at pt = 0,-100
        // with font size 800
        GraphicsPath path = new GraphicsPath();
        path.AddString(letter, new FontFamily(fontname), (int)FontStyle.Regular, 800,
            new Point(0, -100), StringFormat.GenericDefault);

        _bounds = path.GetBounds();
        byte[] Types = path.PathTypes;
        PointF[] Pts = path.PathPoints;

        // bezierBegin holds the index of the current figure's first point so the closing point can
        // be joined back to it; bezierCounter counts Bezier points since the last curve was
        // emitted.
        int bezierBegin = -1;
        int bezierCounter = 0;
        for (int i = 0; i < Pts.Length; i++)
        {
            // beginning of closed contour
            if(bezierBegin < 0)
                bezierBegin = i;

            byte pathType = Types[i];
            // The 0x80 flag marks the last point of a closed figure and 0x20 is a marker flag;
            // both are stripped so only the point kind is compared below.
            bool closed = ((pathType & 0x80) > 0);
            if (closed)
                pathType = (byte)(pathType & ~0x80);
            pathType = (byte)(pathType & ~0x20);

            // Bezier points come in threes after their start point: with a figure starting at
            // index 0 and Bezier points 1, 2, 3, one curve from Pts[0..3] is emitted when i is 3.
            // A start-type point matches neither branch and only opens a figure.
            if (pathType == (byte)System.Drawing.Drawing2D.PathPointType.Bezier3)
            {
                bezierCounter++;
                if (bezierCounter == 3)
                {
                    addBezierSegment(
                        new Vector2(Pts[i - 3].X, Pts[i - 3].Y),
                        new Vector2(Pts[i - 2].X, Pts[i - 2].Y),
                        new Vector2(Pts[i - 1].X, Pts[i - 1].Y),
                        new Vector2(Pts[i].X, Pts[i].Y));
                    bezierCounter = 0;
                }
            }
            else if (pathType == (byte)System.Drawing.Drawing2D.PathPointType.Line)
            {
                bezierCounter = 0;
                // A line point is joined to the point before it; the i > 0 check keeps Pts[-1]
                // from being read.
                if (i > 0)
                    addSegment(new Vector2(Pts[i - 1].X, Pts[i - 1].Y), new Vector2(Pts[i].X, Pts[i].Y));
            }

            if (closed)
            {
                 // close instead of going back to beginning
                addSegment(new Vector2(Pts[i].X, Pts[i].Y), new Vector2(Pts[bezierBegin].X, Pts[bezierBegin].Y));

                // mark new shape beginning
                bezierBegin = -1;
            }
        }

        path.Dispose();

        // The three calls must run in this order: perpendiculars need the finished segments, path
        // points need the perpendiculars, and filtering needs the points' widths.
        _startPathPointId = -1;
        _endPathPointId = -1;
        createPerpends();
        findPath();
        FilterPath();
    }

    private void addBezierSegment(Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4)
    {
        // The control-polygon length bounds the curve length from above; e.g. a polygon of length
        // 23 gives ceil(23/5) = 5 steps at t = 0, 0.2, … 1, and addSegment still splits any chord
        // longer than the limit.
        float length = (p2 - p1).Length + (p3 - p2).Length + (p4 - p3).Length;
        int steps = (int)Math.Ceiling(length / _maxSegmentLen);
        Vector2 prev = new Vector2();
        for (int i = 0; i <= steps; ++i)
        {
            float t = Math.Min((float)i / (float)steps, 1.0f);
            // Bernstein form of the cubic Bezier, which equals p1 at t = 0 and p4 at t = 1, so
            // consecutive curves and lines join without gaps.
            Vector2 v = (1 - t) * (1 - t) * (1 - t) * p1 + 3.0f * (1 - t) * (1 - t) * t * p2 + 3.0f * (1 - t) * t * t * p3 + t * t * t * p4;
            if(i > 0)
                addSegment(prev, v);
            prev = v;
        }
    }

    // defines line segments
    private void addSegment(Vector2 begin, Vector2 end)
    {
        // check with max length
        Vector2 diff = end - begin;
        float length = diff.Length;
        if (length <= _maxSegmentLen)
        {
            _segments.Add(new Segment(begin, end));
            return;
        }
        
        // slice to some segments
        int segmentsCount = (int)Math.Ceiling((double)(length / _maxSegmentLen));

        float sumLength = 0.0f;
        diff.Normalize();
        Vector2 b = begin;
        for (int i = 0; i < segmentsCount; i++)
        {
            // Only the final piece is shortened, to whatever length remains.
            float thisLen = Math.Min(_maxSegmentLen, (length - sumLength));

            Vector2 e = b + thisLen * diff;

            _segments.Add(new Segment(b, e));

            b = e;
            sumLength += thisLen;
        }
    }

    private void createPerpends()
    {
        for (int i = 0; i < _segments.Count; i++)
        {
            // One perpendicular per segment, in the same order as _segments.
            _perpends.Add(new PerpendicularSegment(_segments[i]));
        }
    }

    /// <summary>
    /// For each perpendicular, the crossing nearest its segment's begin point is paired with that
    /// point; their midpoint becomes a path point and half their distance its DistToParents.
    /// Example: begin (0,0) and nearest hit (0,40) give a point at (0,20) with width 20. Segments
    /// whose perpendicular finds no crossing produce no point.
    /// </summary>
    private void findPath()
    {
        List<Vector2> intersections = new List<Vector2>();

        foreach (PerpendicularSegment ps in _perpends)
        {
            ps.FindPerpendicularIntersectionWith(_segments, intersections);

            Vector2 p = ps.Segment.Begin;

            if (intersections.Count > 0)
            {
                // find closest intersection
                Vector2 nearest = intersections[0];
                // Squared lengths keep the same ordering as lengths, so the comparison needs no
                // square root.
                float lLen = (nearest - p).LengthSquared; // avoid sqrt

                foreach (Vector2 q in intersections)
                {
                    Vector2 v = q - p;
                    if (v.LengthSquared < lLen)
                    {
                        lLen = v.LengthSquared;
                        nearest = q;
                    }
                }

                PathPoint p1 = new PathPoint(0.5f * (nearest + p), (nearest - p).Length / 2.0f);
                _pathPoints.Add(p1.Id, p1);
            }
        }
    }

    public void FilterPath()
    {
        if (_pathPoints.Count == 0)
            return;

        // Statistics use every point, hidden or not: the mean, the population standard deviation
        // (dividing by n) and the median of DistToParents.
        if (_curMedian < 0 || _curDeviation < 0)
        {
            // First calculate avg width...
            // Then limit unwanted widths
            float avgWidth = 0;
            float varWidth = 0;

            foreach (KeyValuePair<int, PathPoint> pp in _pathPoints)
            {
                avgWidth += pp.Value.DistToParents;
            }

            // There is at least one path point here, so the division and calcMedian are safe.
            avgWidth /= _pathPoints.Count;

            foreach (KeyValuePair<int, PathPoint> pp in _pathPoints)
            {
                varWidth += (pp.Value.DistToParents - avgWidth) * (pp.Value.DistToParents - avgWidth);
            }

            _curDeviation = (float)Math.Sqrt(varWidth / _pathPoints.Count);
            _curMedian = calcMedian();
        }

        // Example: median 10, deviation 4 and both factors 1 keep widths 6..14; a hi factor of 2
        // lowers the top to 12, a factor of 0 keeps 14.
        float falloffMax = _curMedian + _curDeviation;
        float falloffMin = _curMedian - _curDeviation;

        if (_hiCutoffFactor > float.Epsilon)
            falloffMax = _curMedian + _curDeviation / _hiCutoffFactor;

        if (_lowCutoffFactor > float.Epsilon)
            falloffMin = _curMedian - _curDeviation / _lowCutoffFactor;

        // Every point is reassigned, so a later call also shows points hidden earlier and
        // overwrites visibility set by TogglePointVisible.
        foreach (KeyValuePair<int, PathPoint> pp in _pathPoints)
        {
            if (pp.Value.DistToParents > falloffMax)
                pp.Value.Visible = false;
            else if (pp.Value.DistToParents < falloffMin)
                pp.Value.Visible = false;
            else
                pp.Value.Visible = true;
        }
    }

    private void hideNearestTo(Dictionary<int, PathPoint> points, Vector2 pt, int excludeId, float maxDist)
    {
        float minLen = float.MaxValue;

        foreach (KeyValuePair<int, PathPoint> kvp in _pathPoints)
        {
            PathPoint p = kvp.Value;
            if (kvp.Key == excludeId)
                continue;

            float len = (p.Point - pt).Length;
            if (len <= maxDist)
            {
                p.Visible = false;
                minLen = len;
            }
        }
    }

    /// <summary>
    /// Sorts a copy using PathPoint's own ordering and reads DistToParents from the middle: with 5
    /// points id = 6/2 - 1 = 2; with 4 points id = 2 and the result averages entries 1 and 2.
    /// FilterPath guarantees at least one point.
    /// </summary>
    private float calcMedian()
    {
        List<PathPoint> sortedValues = new List<PathPoint>(_pathPoints.Values);
        
        sortedValues.Sort();

        int id;
        if (sortedValues.Count % 2 > 0)
        {
            id = (sortedValues.Count + 1) / 2 - 1;
            return sortedValues[id].DistToParents;
        }
        else
        {
            id = sortedValues.Count / 2;
            return (sortedValues[id].DistToParents + sortedValues[id - 1].DistToParents) / 2;
        }
    }

    /// <summary>
    /// Rebuilds the letter's CNCPath as one walk over the visible path points, removing each point
    /// from a working copy once it is used. From the current point it first follows an extra
    /// connection if both ends are visible and the target is still unvisited, otherwise it moves to
    /// the nearest unvisited visible point. The walk ends at the end id or when no points remain.
    /// </summary>
    public void GenerateCNCPath()
    {
        if (_cncPath != null)
            _cncPath.Clear();

        _cncPath = new CNCPath();

        // first find all visible points
        int firstVisibleId = -1;
        // A fresh dictionary, so removals during the walk leave _pathPoints intact.
        Dictionary<int, PathPoint> visiblePoints = getVisiblePoints(out firstVisibleId);

        if (visiblePoints == null || visiblePoints.Count == 0 || firstVisibleId < 0)
            return;

        // An id of 0 or below, or one that is hidden, is replaced by the first visible key in
        // dictionary enumeration order.
        if (_startPathPointId <= 0 || !visiblePoints.ContainsKey(_startPathPointId))
        {
            _startPathPointId = firstVisibleId;
        }

        // move to first point & lower
        PathPoint pt = visiblePoints[_startPathPointId];
        _cncPath.AddPoint(pt.Point, CNCMoveType.MoveSafe);
        _cncPath.AddPoint(pt.Point, CNCMoveType.MoveNormal);

        PathPoint prev = pt;
        // Recent points feed the average step length; an entry is dropped as soon as the count
        // reaches 5, so at most 4 remain, giving up to 3 distances.
        int lastPointsCount = 5;
        List<PathPoint> lastPoints = new List<PathPoint>();
        Vector2 prevDiff = new Vector2();
        float extraCosAngle = (float)(1.0f - Math.Cos((10 * Math.PI / 180)));

        pt = visiblePoints[_startPathPointId];

        visiblePoints.Remove(_startPathPointId);

        while (true)
        {
            PathPointConnection cnn = getConnection(pt.Id);
            if (cnn != null)
            {
                PathPoint p1 = _pathPoints[cnn.FromId];
                PathPoint p2 = _pathPoints[cnn.ToId];

                // draw normal or safe, but let extra properties calculate target point
                if (p1.Visible && p2.Visible && visiblePoints.ContainsKey(p2.Id))
                {
                    if (cnn.ConnectionType == PathPointConnectionType.Normal)
                    {
                        _cncPath.AddPoint(p1.Point, CNCMoveType.MoveNormal);
                        _cncPath.AddPoint(p2.Point, CNCMoveType.MoveNormal);
                    }
                    else if (cnn.ConnectionType == PathPointConnectionType.Safe)
                    {
                        _cncPath.AddSafePoint(p1.Point);
                        _cncPath.AddPoint(p2.Point, CNCMoveType.MoveNormal);
                    }
                    else if (cnn.ConnectionType == PathPointConnectionType.Interpolation)
                    {
                        // p1 must be a safepoint, and this must be added manually from outside
                        addInterpolationPath((PathPointInterpolationConnection)cnn, visiblePoints);
                    }

                    // Whatever the connection type, p2 becomes current and leaves the working set.
                    prev = p1;
                    pt = p2;
                    visiblePoints.Remove(p2.Id);
                    prevDiff = new Vector2();

                    if (pt.Id == _endPathPointId)
                        return;

                    continue;
                }
            }

            if (pt.Id == _endPathPointId)
                return;

            // -1 here means no visible point is left, which ends the walk.
            int nextId = getNearestTo(visiblePoints, pt);
            if (nextId < 0)
                return; // last point

            PathPoint next = visiblePoints[nextId];
            float avgDist = getAvgPointsDist(lastPoints);
            Vector2 currDiff = next.Point - pt.Point;
            float diffLen = currDiff.Length;
            bool lowerNeeded = true;
            // avgDist is -1 until two recent points exist, so the check is skipped at first.
            // Example: recent steps averaging 5 and a next point 16 away (over 15) trigger the
            // corner search.
            if (avgDist > 0 && diffLen > avgDist * 3)
            {
                // if next distance is much than average length
                // search for intersection between next-1, next and prev,pt
                int prv2Id = getNearestTo(visiblePoints, next, nextId);
                if (prv2Id >= 0)
                {
                    Vector2 difp = next.Point - visiblePoints[prv2Id].Point;
                    difp.Normalize();

                    Vector2 difc = pt.Point - prev.Point;
                    difc.Normalize();

                    // Two 100-unit rays: one continues the current direction from pt, the other
                    // leaves next pointing away from its neighbour. When Intersection reports a
                    // crossing, that point is added as a corner and lastPoints is cleared so the
                    // average starts over.
                    Segment s0 = new Segment(pt.Point, pt.Point + 100 * difc);
                    Segment s1 = new Segment(next.Point, next.Point + 100 * difp);

                    _extraSegments.Add(s0);
                    _extraSegments.Add(s1);

                    Vector2 intersect;
                    if (s0.Intersection(s1, out intersect))
                    {
                        _cncPath.AddPoint(intersect, CNCMoveType.MoveNormal);
                        lastPoints.Clear();
                        lowerNeeded = false;
                    }
                    else
                    {
                        // non-intersecting & too far away, lower
                    }
                }
            }

            // Only steps without an added corner feed the running average.
            if (lowerNeeded)
            {
                lastPoints.Add(pt);
                if (lastPoints.Count >= lastPointsCount)
                    lastPoints.RemoveAt(0);
            }

            // The move to next is added in every case, after the corner point if there is one.
            _cncPath.AddPoint(next.Point, CNCMoveType.MoveNormal);

            visiblePoints.Remove(nextId);

            prev = pt;
            pt = next;
            prevDiff = currDiff;
        } // endwhile

        // draw one-by-one from nearest neighbour point
    }

    /// <summary>
    /// Adds the connection's curve points, then drains visible points by nearest neighbour starting
    /// from FromId until ToId would come next or none remain, so points along that chain are not
    /// visited again by the main walk. ToId itself is removed by the caller.
    /// </summary>
    private void addInterpolationPath(PathPointInterpolationConnection ppic, Dictionary<int, PathPoint> vps)
    {
        List<Vector2> curve = ppic.GetCurve(_pathPoints);
        for (int i = 0; i < curve.Count; i++)
        {
            _cncPath.AddPoint(curve[i], CNCMoveType.MoveNormal, false);
        }

        PathPoint pt = _pathPoints[ppic.FromId];
        while (vps.Count > 0)
        {
            int nextId = getNearestTo(vps, pt);
            if (nextId < 0 || nextId == ppic.ToId)
                return; // last point

            pt = vps[nextId];
            vps.Remove(nextId);
        }
    }

    /// <summary>
    /// Mean distance between consecutive entries; e.g. points at x = 0, 4, 10 give (4 + 6) / 2 = 5.
    /// Fewer than two points return -1, which the caller treats as no average.
    /// </summary>
    private float getAvgPointsDist(List<PathPoint> points)
    {
        if (points.Count < 2)
            return -1;

        float dist = 0;
        for (int i = 1; i < points.Count; i++)
        {
            dist += (points[i - 1].Point - points[i].Point).Length;
        }

        dist /= points.Count - 1;

        return dist;
    }

    private PathPointConnection getConnection(int fromId)
    {
        if(_extraConnections.ContainsKey(fromId))
            return _extraConnections[fromId];

        return null;
    }

    /// <summary>
    /// firstVisibleId is the first visible key met in dictionary order, or -1 when none is visible.
    /// </summary>
    private Dictionary<int, PathPoint> getVisiblePoints(out int firstVisibleId)
    {
        Dictionary<int, PathPoint> res = new Dictionary<int, PathPoint>();
        firstVisibleId = -1;

        foreach (KeyValuePair<int, PathPoint> kvp in _pathPoints)
        {
            PathPoint p = kvp.Value;
            if (p.Visible)
            {
                res.Add(p.Id, p);
                if (firstVisibleId < 0)
                    firstVisibleId = p.Id;
            }
        }

        return res;
    }

    private int getNearestTo(Dictionary<int, PathPoint> points, PathPoint pt)
    {
        return getNearestTo(points, pt, -1);
    }

    /// <summary>
    /// Linear scan that skips the excluded id and hidden points; on a tie the first point met wins,
    /// and -1 means nothing qualified.
    /// </summary>
    private int getNearestTo(Dictionary<int, PathPoint> points, PathPoint pt, int excludeId)
    {
        float minLen = float.MaxValue;
        int res = -1;

        foreach (KeyValuePair<int, PathPoint> kvp in points)
        {
            PathPoint p = kvp.Value;

            if (p.Id == excludeId || !p.Visible)
                continue;

            float len = (p.Point - pt.Point).Length;
            if (len < minLen)
            {
                minLen = len;
                res = p.Id;
            }
        }

        return res;
    }

    /// <summary>
    /// Scans every path point, visible or not, keeping squared distances; returns the nearest id
    /// when minLen is within radius, otherwise -1, which is also the result when there are no
    /// points.
    /// </summary>
    public int GetPathPointIdFromPos(Point point, float radius)
    {
        Vector2 pos = new Vector2(point.X, point.Y);

        float minLen = float.MaxValue;
        int minId = -1;
        
        foreach(KeyValuePair<int, PathPoint> kvp in _pathPoints)
        {
            float len = (kvp.Value.Point - pos).LengthSquared;
            if (len < minLen)
            {
                minLen = len;
                minId = kvp.Key;
            }
        }

        if (minLen <= radius)
            return minId;

        return -1;
    }

    /// <summary>
    /// Keyed by source id, so an existing connection from the same point is kept and the new one is
    /// dropped without notice.
    /// </summary>
    public void AddOneWayConnection(int from, int to, PathPointConnectionType type)
    {
        if (_extraConnections.ContainsKey(from))
            return;

        PathPointConnection cnn = new PathPointConnection(from, to, type);
        _extraConnections.Add(from, cnn);
    }

    /// <summary>
    /// Each direction is checked on its own, so if one side already has a connection only the other
    /// is added.
    /// </summary>
    public void AddTwoWayConnection(int from, int to, PathPointConnectionType type)
    {
        AddOneWayConnection(from, to, type);
        AddOneWayConnection(to, from, type);
    }

    public void RemoveConnection(int endpoint)
    {
        // Removes only the connection that starts at this id; a connection ending here stays.
        _extraConnections.Remove(endpoint);
    }

    public void RemoveAllConnections()
    {
        _extraConnections.Clear();
    }

    public void TogglePointVisible(int ptId, bool visible)
    {
        // Throws KeyNotFoundException for an unknown id, and the next FilterPath call overwrites
        // the value.
        _pathPoints[ptId].Visible = visible;
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        if (info == null)
            throw new System.ArgumentNullException("info");

        // The flag is written first and read first by deserialize, because it decides whether the
        // geometry keys below exist.
        info.AddValue("_saveAllInfo", _saveAllInfo);

        info.AddValue("_cncPath", _cncPath);
        info.AddValue("_bounds", _bounds);
        info.AddValue("_letter", _letter);
        info.AddValue("_startPathPointId", _startPathPointId);
        info.AddValue("_endPathPointId", _endPathPointId);
        info.AddValue("_curMedian", _curMedian);
        info.AddValue("_curDeviation", _curDeviation);
        info.AddValue("_lowCutoffFactor", _lowCutoffFactor);
        info.AddValue("_hiCutoffFactor", _hiCutoffFactor);

        if (_saveAllInfo)
        {
            info.AddValue("_segments", _segments);
            info.AddValue("_perpends", _perpends);
            info.AddValue("_pathPoints", _pathPoints);

            info.AddValue("_extraSegments", _extraSegments);
            info.AddValue("_extraConnections", _extraConnections);
        }
    }

    /// <summary>
    /// Key names and types must match GetObjectData; reading a key that was never written throws
    /// SerializationException.
    /// </summary>
    private void deserialize(SerializationInfo info)
    {
        if (info == null)
            throw new System.ArgumentNullException("info");

        _saveAllInfo = (bool)info.GetValue("_saveAllInfo", typeof(bool));

        _cncPath = (CNCPath)info.GetValue("_cncPath", typeof(CNCPath));
        _bounds = (RectangleF)info.GetValue("_bounds", typeof(RectangleF));
        _letter = (string)info.GetValue("_letter", typeof(string));
        _startPathPointId = (int)info.GetValue("_startPathPointId", typeof(int));
        _endPathPointId = (int)info.GetValue("_endPathPointId", typeof(int));
        _curMedian = (float)info.GetValue("_curMedian", typeof(float));
        _curDeviation = (float)info.GetValue("_curDeviation", typeof(float));
        _lowCutoffFactor = (float)info.GetValue("_lowCutoffFactor", typeof(float));
        _hiCutoffFactor = (float)info.GetValue("_hiCutoffFactor", typeof(float));

        if (_saveAllInfo)
        {            
            _segments = (List<Segment>)info.GetValue("_segments", typeof(List<Segment>));
            _perpends = (List<PerpendicularSegment>)info.GetValue("_perpends", typeof(List<PerpendicularSegment>));
            _pathPoints = (Dictionary<int, PathPoint>)info.GetValue("_pathPoints", typeof(Dictionary<int, PathPoint>));

            _extraSegments = (List<Segment>)info.GetValue("_extraSegments", typeof(List<Segment>));
            _extraConnections = (Dictionary<int, PathPointConnection>)info.GetValue("_extraConnections", typeof(Dictionary<int, PathPointConnection>));
        }
    }

    public void AddInterpolationConnection(int id1, int id2)
    {
        PathPointInterpolationConnection cnn = new PathPointInterpolationConnection(id1, id2);
        // Unlike AddOneWayConnection, Dictionary.Add throws ArgumentException when id1 already has
        // a connection.
        _extraConnections.Add(id1, cnn);
    }

    public PathPointConnection GetConnection(int startId)
    {
        // Public twin of getConnection; null when the point has no outgoing connection.
        if (_extraConnections.ContainsKey(startId))
            return _extraConnections[startId];

        return null;
    }
} // CNCLetter

/// <summary>
/// Value record of x, y and the up flag; GetPath returns a list of these.
/// </summary>
[Serializable]
public struct HPGLVector
{
    public float x;
    public float y;
    public bool up;

    public HPGLVector(float __x, float __y, bool __up)
    {
        x = __x;
        y = __y;
        up = __up;
    }
}

/// <summary>
/// Maps a string key, a single character when looked up by GetPath, to its CNCLetter.
/// </summary>
[Serializable]
public class CNCFont
{
    #region Data Members

    private const string _fileExt = ".cncfont";
    private const string _subDirName = "CNCFonts\\";
    private const string _debugSubDirName = "CNCFonts_debug\\";

    private string _fontName;

    private Dictionary<string, CNCLetter> _elements;
    #endregion

    #region Properties

    public string FontName
    {
        get { return _fontName; }
    }

    public List<CNCLetter> Letters
    {
        get
        {
            // A new list on each call, so adding to or removing from it does not change the font.
            List<CNCLetter> res = new List<CNCLetter>();
            foreach (KeyValuePair<string, CNCLetter> kvp in _elements)
            {
                res.Add(kvp.Value);
            }
            return res;
        }
    }

    #endregion

    #region Constructors and Destructors

    public CNCFont()
    {
        _elements = new Dictionary<string, CNCLetter>();
    }

	public CNCFont(string fontName)
	{
		_elements = new Dictionary<string,CNCLetter>();
        _fontName = fontName;
	}

	#endregion

    #region Save/Load

    // dir -> common dir, mutiple fonts
    // dir\FontName -> single font
    public static void SaveToFile(string dir, CNCFont font, bool saveAllInfo)
    {
        // Writes dir\CNCFonts\<FontName>.cncfont, or the CNCFonts_debug folder when saveAllInfo is
        // set, replacing any existing file.
        if (!Directory.Exists(dir))
            Directory.CreateDirectory(dir);

        if (!dir.EndsWith("\\"))
            dir += "\\";

        if (saveAllInfo)
            dir += _debugSubDirName;
        else
            dir += _subDirName;

        if (!Directory.Exists(dir))
            Directory.CreateDirectory(dir);

        foreach (KeyValuePair<string, CNCLetter> kvp in font._elements)
        {
            // Each letter's GetObjectData reads its own flag, so it must be set on every letter
            // before Serialize runs.
            kvp.Value.SaveAllInfo = saveAllInfo;
        }

        string fileName = dir + font.FontName + _fileExt;

        Stream stream = File.Open(fileName, FileMode.Create);
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter =
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

        formatter.Serialize(stream, font);
        stream.Close();
    }

    // dir -> common dir, mutiple fonts
    // dir\FontName -> single font
    public static CNCFont LoadFromFile(string dir, string fontName, bool loadAllInfo)
    {
        // Mirrors SaveToFile's folder choice; returns null when the base folder, subfolder or file
        // is missing, while errors raised during deserialization propagate.
        if (!Directory.Exists(dir))
            return null;

        if (!dir.EndsWith("\\"))
            dir += "\\";

        if (loadAllInfo)
            dir += _debugSubDirName;
        else
            dir += _subDirName;

        if (!Directory.Exists(dir))
            return null;

        string fileName = dir + fontName + _fileExt;
        if (!File.Exists(fileName))
            return null;

        CNCFont font = null;

        Stream stream = File.Open(fileName, FileMode.Open);
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter =
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        // Each type named in the stream goes through the binder, which ends the load with a
        // SerializationException for any type it rejects.
        formatter.Binder = new FontSerializationBinder();

        font = (CNCFont)formatter.Deserialize(stream);
        stream.Close();

        // set init id
        foreach (CNCLetter letter in font.Letters)
        {
            // Raises PathPoint._curId past every loaded key: per letter it takes the maximum with
            // each key, then adds one. Starting from 0 with letters whose largest keys are 40 and
            // 12, it ends at 42. Letters loaded without full info have no points and are skipped.
            if (letter.PathPoints != null && letter.PathPoints.Count > 0)
            {
                foreach (KeyValuePair<int, PathPoint> kvp in letter.PathPoints)
                {
                    PathPoint._curId = Math.Max(PathPoint._curId, kvp.Key);
                }

                PathPoint._curId++;
            }
        }

        return font;
    }

    public void AddLetter(string l, CNCLetter letter)
    {
        // A letter under an existing key replaces the old one.
        if (_elements.ContainsKey(l))
            _elements.Remove(l);

        _elements.Add(l, letter);
    }

    // only lets font data types be created when reading a font file
    private sealed class FontSerializationBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Passing false makes GetType return null instead of throwing, so an unknown type
            // reaches the same SerializationException as a disallowed one.
            Type type = Type.GetType(typeName + ", " + assemblyName, false);
            if (type == null || !isAllowed(type))
                throw new SerializationException("Unexpected type in font file: " + typeName);
            return type;
        }

        /// <summary>
        /// Arrays are judged by their element type, and generics need every type argument allowed
        /// before their definition is checked. Accepted: types from this font's assembly,
        /// primitives, enums, string, decimal, DateTime, generic collections from the core library,
        /// and value types in System.Drawing.
        /// </summary>
        private static bool isAllowed(Type type)
        {
            if (type.IsArray)
                return isAllowed(type.GetElementType());

            if (type.IsGenericType)
            {
                foreach (Type arg in type.GetGenericArguments())
                {
                    if (!isAllowed(arg))
                        return false;
                }
                type = type.GetGenericTypeDefinition();
            }

            if (type.Assembly == typeof(CNCFont).Assembly)
                return true;
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime))
                return true;
            if (type.Namespace == "System.Collections.Generic" && type.Assembly == typeof(object).Assembly)
                return true;
            if (type.Namespace == "System.Drawing" && type.IsValueType)
                return true;

            return false;
        }
    }

    #endregion

    public IList<HPGLVector> GetPath(string inputText, float outMaterialHeight, float topLeftX, float topLeftY)
    {
        // Combines the letters' paths into one CNCPath, using the given origin and material
        // height.
        CNCPath cnc = new CNCPath();
        cnc.TopLeftX = topLeftX;
        cnc.TopLeftY = topLeftY;
        cnc.OutMaterialHeight = outMaterialHeight;

        CNCLetter prev = null;

        Vector2 lastPos = new Vector2();
        float lastBearing = 0;
        
        // Characters with no letter, or whose letter has no generated CNCPath, are skipped and do
        // not move the position. Each AddPath returns a bearing that is added to lastPos.x before
        // the next letter, so spacing comes from the letter just placed.
        foreach (char c in inputText)
        {
            string l = c.ToString();

            CNCLetter curr = null;
            if (!_elements.TryGetValue(l, out curr))
                continue;

            CNCPath path = curr.LetterCNCPath;
            if (path == null)
                continue;

            lastPos.x += lastBearing;

            cnc.AddPath(path, lastPos, out lastBearing);

            prev = curr;
        }

        return cnc.GetVectors();
    }
}
}
