#region Using Directives

using System;

#endregion

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// A segment between two points.
	/// </summary>
	public class Segment
	{
		private VSegment _begin;
		private VSegment _end;
		#region Properties

		/// <summary>
		/// The <b>begin</b> point.
		/// </summary>
		public VSegment Begin
		{
			get { return _begin; }
			set { _begin = value; }
		}
		/// <summary>
		/// The <b>end</b> point.
		/// </summary>
		public VSegment End
		{
			get { return _end; }
			set { _end = value; }
		}

		#endregion Properties

		#region Constructors

		/// <summary>
		/// Default ctor.
		/// </summary>
		public Segment() { }

		/// <summary>
		/// Ctor.
		/// </summary>
		/// <param name="x1">The X coordinate for the <b>begin</b> point.</param>
		/// <param name="y1">The Y coordinate for the <b>begin</b> point.</param>
		/// <param name="x2">The X coordinate for the <b>end</b> point.</param>
		/// <param name="y2">The Y coordinate for the <b>end</b> point.</param>
		public Segment(double x1, double y1, double x2, double y2) : this(new VSegment(x1, y1), new VSegment(x2, y2)) { }

		/// <summary>
		/// Ctor.
		/// </summary>
		/// <param name="b">The <b>begin</b> point.</param>
		/// <param name="e">The <b>end</b> point.</param>
		public Segment(VSegment b, VSegment e)
		{
			_begin = b;
			_end = e;
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Intersection between <code>this</code> and <code>other</code> <see cref="Segment"/>
		/// </summary>
		/// <param name="other">The other <see cref="Segment"/></param>
		/// <param name="intersection">If the function returns true, the method sets the intersection point in this parameter</param>
		/// <returns>True if the two <see cref="Segment"/> are intersecting</returns>
		public bool Intersection(Segment other, out VSegment intersection)
		{
			intersection = new VSegment();

			double ax = _begin.x, ay = _begin.y;
			double bx = _end.x, by = _end.y;

			double cx = other.Begin.x, cy = other.Begin.y;
			double dx = other.End.x, dy = other.End.y;

			double denominator = (dy - cy) * (bx - ax) - (dx - cx) * (by - ay);
			double ta = (dx - cx) * (ay - cy) - (dy - cy) * (ax - cx);
			double tb = (bx - ax) * (ay - cy) - (by - ay) * (ax - cx);

			// Parallel and distinct lines have no intersection point.
			if (Math.Abs(denominator) <= double.Epsilon && Math.Abs(ta) > double.Epsilon && Math.Abs(tb) > double.Epsilon)
				return false;

			// Collinear segments give NaN coordinates, and the result is false even when the
			// segments overlap.
			if (Math.Abs(denominator) <= double.Epsilon && Math.Abs(ta) <= double.Epsilon && Math.Abs(tb) <= double.Epsilon)
			{
				intersection.x = double.NaN;
				intersection.y = double.NaN;
				return false;
			}

			double ua = ta / denominator;
			double ub = tb / denominator;

			if (0 <= ua & ua <= 1 && 0 <= ub && ub <= 1)
			{
				intersection.x = ax + ua * (bx - ax);
				intersection.y = ay + ua * (by - ay);
				return true;
			}
			return false;
		}

		/// <summary>
		/// The closest point to the segment
		/// </summary>
		/// <param name="point"><see cref="VSegment"/> point</param>
		/// <returns>The closest point to this segment or <see cref="VSegment.Invalid"/> if the ClosestPoint method failed</returns>
		public VSegment ClosestTo(VSegment point)
		{
			VSegment vec = this.End - this.Begin;
			double sq = vec.LengthSquare;
			if (sq <= double.Epsilon)
				return VSegment.Invalid;

			double x1 = _begin.x, y1 = _begin.y;
			double x2 = _end.x, y2 = _end.y;
			double px = point.x, py = point.y;

			double nom = (px - x1) * (x2 - x1) + (py - y1) * (y2 - y1);
			double u = nom / sq;

			VSegment result = new VSegment();
			if (0 <= u && u <= 1)
			{
				result.x = x1 + u * (x2 - x1);
				result.y = y1 + u * (y2 - y1);
				return result;
			}
			VSegment curRatio = point - this.Begin;
			double dist1 = curRatio.Length;
			double dist2 = (point - this.End).Length;
			return dist1 < dist2 ? this.Begin : this.End;
		}
		#endregion Methods
	}

}
