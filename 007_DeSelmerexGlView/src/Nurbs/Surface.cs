/*
 * Holds a NURBS surface as knot vectors, orders and a grid of homogeneous control points, and
 * turns it into drawable and exportable triangles. UpdateRefinement rebuilds the trimming
 * polylines and a rectangular default boundary, then calls Tessellate. Tessellate triangulates a
 * uniform (u,v) grid plus the trim polylines with Delaunay, drops triangles whose centroid lies
 * outside the trimmed region, and evaluates the surface at the remaining vertices. The results go
 * into two OpenGL display lists (mesh and edges) and a TriangularFace array. Drawing, bounds,
 * triangle count and STL export all read these, so a tessellation must run first.
 */
using System;
using System.Drawing;
using System.Collections;
using De.Selmerex.GlView.Standard;
using De.Selmerex.GlView.Geometry;

namespace De.Selmerex.GlView.Nurbs
{
	/// <summary>
	/// A standard NURBS surface. 
	/// </summary>
	[Serializable]
	internal class Surface : NurbsBase
	{
		/// <summary>
		/// These are the 3D triangles kept by the last Tessellate run. BoundingRect, BoundingBox,
		/// DrawForShadow, NumberOfTriangles and WriteBinarySTL iterate over this array.
		/// </summary>
		private TriangularFace[] triangles;

		/// <summary>
		/// trimmingCurves and trimmingLoops are created together and appended in step, so entry i
		/// of one belongs to entry i of the other; Inside relies on that pairing. Each loop is a
		/// float[,] polyline whose rows are (u, v).
		/// </summary>
		protected ArrayList trimmingCurves;
		protected ArrayList trimmingLoops;
		protected float[] uKnots;
		protected float[] vKnots;
		protected int uOrder;
		protected int vOrder;
		protected int uDegree;
		protected int vDegree;
		/// <summary>
		/// Indexed [u index, v index, component]. The components are x·w, y·w, z·w and w, as the
		/// divide and multiply by w in ApplyTransform show.
		/// </summary>
		protected float[,,] ctrlPoints;
		protected float uSpan;
		protected float vSpan;
		protected bool closedInU;
		protected bool closedInV;
		protected float uStart;
		protected float vStart;
		protected float uEnd;
		protected float vEnd;
		/// <summary>
		/// Number of uniform sample steps per parameter direction; a value of N yields N+1 samples
		/// along that direction.
		/// </summary>
		protected int uSubdivision;
		protected int vSubdivision;



		/// <summary>
		/// OpenGL display list names, where 0 means not yet generated. Tessellate allocates each
		/// list once and recompiles it on every later run.
		/// </summary>
		private uint drawList;
		private uint drawEdgeList;
		/// <summary>
		/// Rectangle over [uStart,uEnd]×[vStart,vEnd], rebuilt by UpdateRefinement. The edge list
		/// outlines it only when no trimming curve is Male.
		/// </summary>
		protected TrimCurve defaultBoundary;



		public Surface(Color color)
			: base(color)
		{
			this.uSpan = 100.0F;
			this.vSpan = 100.0F;
			this.uSubdivision = 10;
			this.vSubdivision = 10;
			this.uStart = 0.0F;
			this.vStart = 0.0F;
			this.uEnd = 1.0F;
			this.vEnd = 1.0F;
			this.closedInU = false;
			this.closedInV = false;
		}

		public Surface(float[] uKnots, float[] vKnots, int uOrder, int vOrder, float[,,] ctrlPoints, Color color)
			: base(color)
		{
			this.uKnots = uKnots;
			this.vKnots = vKnots;
			this.uOrder = uOrder;
			this.vOrder = vOrder;
			this.ctrlPoints = ctrlPoints;
			this.uStart = 0.0F;
			this.vStart = 0.0F;
			this.uEnd = 1.0F;
			this.vEnd = 1.0F;
			this.uSpan = 100.0F;
			this.vSpan = 100.0F;
			this.closedInU = false;
			this.closedInV = false;
			this.uSubdivision = 10;
			this.vSubdivision = 10;
		}

		public float horSpan
		{
			get
			{
				return uSpan;
			}
			set
			{
				uSpan = value;
			}
		}
		public float verSpan
		{
			get
			{
				return vSpan;
			}
			set
			{
				vSpan = value;
			}
		}
		public int horSubdivision
		{
			get
			{
				return uSubdivision;
			}
			set
			{
				uSubdivision = value;
			}
		}
		public int verSubdivision
		{
			get
			{
				return vSubdivision;
			}
			set
			{
				vSubdivision = value;
			}
		}

		/// <summary>
		/// The curve is scaled with Span before its polyline is taken. The first polyline uses
		/// chordal error 1.0, and UpdateTrimmingLoops later replaces it at the requested tolerance.
		/// </summary>
		public void AddTrimmingCurve(TrimCurve tc)
		{
			if (trimmingCurves == null)
			{
				trimmingCurves = new ArrayList();
				trimmingLoops = new ArrayList();
			}
			tc.Span(this.uSpan, this.vSpan);
			trimmingCurves.Add(tc);
			trimmingLoops.Add(tc.GetPolyline(1.0F));
		}

		/// <summary>
		/// Only stores the new parameter bounds; the sampling grid and default boundary pick them
		/// up on the next UpdateRefinement.
		/// </summary>
		public virtual void Resize(float uStart, float vStart, float uEnd, float vEnd)
		{
			this.uStart = uStart;
			this.vStart = vStart;
			this.uEnd = uEnd;
			this.vEnd = vEnd;
		}

		/// <summary>
		/// The copy gets cloned knots and control points plus the orders, spans and subdivisions.
		/// Trimming curves, parameter bounds, display lists and triangles are not carried over, so
		/// the copy needs its own refinement before it is drawn.
		/// </summary>
		public override EntityStandard Duplicate()
		{
			float[,,] ctrlPointCopy = (float[, ,])ctrlPoints.Clone();
			float[] uknotsCopy = (float[])uKnots.Clone();
			float[] vknotsCopy = (float[])vKnots.Clone();
			Surface sf = new Surface(uknotsCopy, vknotsCopy, uOrder, vOrder, ctrlPointCopy, color);
			sf.uSubdivision = this.uSubdivision;
			sf.vSubdivision = this.vSubdivision;
			sf.uSpan = this.uSpan;
			sf.vSpan = this.vSpan;
			return sf;
		}

		public override void ApplyTransform(Geometry.Transformation t)
		{
			for (int j = 0; j < ctrlPoints.GetLength(1); j++)
			{
				for (int i = 0; i < ctrlPoints.GetLength(0); i++)
				{
					// Dividing by w turns the stored point into a Cartesian one, so the transform
					// acts on the real position; multiplying back restores the weighting. Example:
					// (2,4,6,2) becomes (1,2,3); a shift of +1 in x gives (2,2,3), stored as
					// (4,4,6,2).
					float w = ctrlPoints[i, j, 3];
					ctrlPoints[i, j, 0] /= w;
					ctrlPoints[i, j, 1] /= w;
					ctrlPoints[i, j, 2] /= w;
					t.Apply(ref ctrlPoints[i, j, 0], ref ctrlPoints[i, j, 1], ref ctrlPoints[i, j, 2]);
					ctrlPoints[i, j, 0] *= w;
					ctrlPoints[i, j, 1] *= w;
					ctrlPoints[i, j, 2] *= w;
				}
			}
		}

		protected void UpdateTrimmingLoops(float chordalErr)
		{
			int i = 0;
			if (trimmingCurves != null)
			{
				foreach (TrimCurve tc in trimmingCurves)
				{
					// Assigns by position, so trimmingLoops must already hold one entry per curve,
					// as AddTrimmingCurve ensures.
					trimmingLoops[i++] = tc.GetPolyline(chordalErr);
				}
			}
		}

		public override void UpdateRefinement(float chordalErr)
		{
			if (trimmingCurves != null)
			{
				UpdateTrimmingLoops(chordalErr);
			}

			// Traversed (uStart,vStart) → (uEnd,vStart) → (uEnd,vEnd) → (uStart,vEnd), with each
			// edge split into the step count the grid uses in that direction.
			defaultBoundary = new TrimCurve(4, TrimCurve.genderType.Male);
			defaultBoundary.Add(new TrimLine(uStart, vStart, uEnd, vStart, uSubdivision));
			defaultBoundary.Add(new TrimLine(uEnd, vStart, uEnd, vEnd, vSubdivision));
			defaultBoundary.Add(new TrimLine(uEnd, vEnd, uStart, vEnd, uSubdivision));
			defaultBoundary.Add(new TrimLine(uStart, vEnd, uStart, vStart, vSubdivision));
			// Each run rebuilds the display lists and allocates a new triangle array.
			Tessellate();
		}

		public override void BoundingRect(ref float left, ref float bottom, ref float right, ref float top)
		{
			// Widens the caller's running extremes: the caller supplies the starting values, and
			// each triangle can only push them outward.
			foreach (TriangularFace tf in triangles)
			{
				tf.BoundingRect(ref left, ref bottom, ref right, ref top);
			}
		}

		public override void BoundingBox(ref float xMin, ref float yMin, ref float zMin, ref float xMax, ref float yMax, ref float zMax)
		{
			foreach (TriangularFace tf in triangles)
			{
				tf.BoundingBox(ref xMin, ref yMin, ref zMin, ref xMax, ref yMax, ref zMax);
			}
		}

		public override void DrawForShadow()
		{
			foreach (TriangularFace tf in triangles)
			{
				tf.QuickDraw();
			}
		}

		public override void DrawForSelection(Color indexMappedColor)
		{
			// Replays the mesh list in a flat index colour, so a colour read back from the frame
			// identifies this entity.
			gl.Color3ub(indexMappedColor.R, indexMappedColor.G, indexMappedColor.B);
			gl.CallList(drawList);
		}

		public override void Draw()
		{
			this.SetOpenGLColor();
			gl.CallList(drawList);
		}

		public override void DrawEdges()
		{
			gl.Color3ub(0, 0, 0);
			gl.CallList(drawEdgeList);
		}

		public override void DrawWireframe()
		{
			this.SetOpenGLColor();
			gl.CallList(drawList);
		}

		public override void DrawNodes()
		{
		}

		protected virtual void UniformSampling(Geometry.Delaunay del)
		{
			// Adds an (uSubdivision+1)×(vSubdivision+1) grid of parameter points that includes
			// both ends. Example: uStart 0, uEnd 1 and uSubdivision 2 give u = 0, 0.5, 1.
			for (int j = 0; j < vSubdivision + 1; j++)
			{
				for (int i = 0; i < uSubdivision + 1; i++)
				{
					float umn = (float)uStart + (float)i * (float)(uEnd - uStart) / (float)uSubdivision;
					float vmn = (float)vStart + (float)j * (float)(vEnd - vStart) / (float)vSubdivision;
					del.AddPoint(umn, vmn);
				}
			}
		}

		private void TrimmingPoints(Geometry.Delaunay del)
		{
			if (trimmingLoops != null)
			{
				float x;
				float y;
				foreach (float[,] pl in trimmingLoops)
				{
					// Every row of each loop except the last is added, so the trim boundaries are
					// sampled as triangulation vertices.
					for (int i = 0; i < pl.GetLength(0) - 1; i++)
					{
						x = (float)pl[i, 0];
						y = (float)pl[i, 1];
						del.AddPoint(x, y);
					}
				}
			}
		}

		public void Tessellate()
		{
			Geometry.Delaunay del = new Geometry.Delaunay();
			int time1 = Environment.TickCount;

			UniformSampling(del);

			int time2 = Environment.TickCount - time1;
			time1 = Environment.TickCount;

			TrimmingPoints(del);

			time2 = Environment.TickCount - time1;
			time1 = Environment.TickCount;
			// Delaunay triangles are numbered 1 to n, which is why every loop over them starts at
			// 1.
			int n = del.GenTriangles();
			int noShow = n;
			for (int i = 1; i <= n; i++)
			{
				Geometry.Delaunay.dTriangle t = del.Triangle[i];

				float x1 = del.Vertex[t.vv0].x;
				float y1 = del.Vertex[t.vv0].y;
				float x2 = del.Vertex[t.vv1].x;
				float y2 = del.Vertex[t.vv1].y;
				float x3 = del.Vertex[t.vv2].x;
				float y3 = del.Vertex[t.vv2].y;
				// The centroid decides: a triangle is flagged when its centre in (u,v) lies
				// outside the trimmed region. noShow counts the survivors so the triangle array
				// can be sized exactly.
				float xc = (x1 + x2 + x3) / 3.0F;
				float yc = (y1 + y2 + y3) / 3.0F;

				if (trimmingLoops != null && !Inside(xc, yc))
				{
					del.Triangle[i].toBeRemoved = true;
					noShow -= 1;
				}
			}
			time2 = Environment.TickCount - time1;
			time1 = Environment.TickCount;

			if (this.drawList == 0)
			{
				this.drawList = gl.GenLists(1);
			}
			gl.NewList(this.drawList, (uint)gl.COMPILE);

			gl.Begin(gl.TRIANGLES);
			int ind = 0;
			// Degree is derived as knot count minus control-point count minus 1. For
			// PlaneSurface's 4 knots and 2 points per direction this gives 1.
			int uDeg = uKnots.Length - ctrlPoints.GetLength(0) - 1;
			int vDeg = vKnots.Length - ctrlPoints.GetLength(1) - 1;
			this.triangles = new TriangularFace[noShow];
			for (int i = 1; i <= n; i++)
			{
				if (!del.Triangle[i].toBeRemoved)
				{
					float[] p1 = new float[4];
					// Triangle vertices are (u,v) parameters: SurfacePoint4D maps each one to 3D,
					// while the normal is taken from the Delaunay vertex.
					this.SurfacePoint4D(ctrlPoints.GetLength(0) - 1, ctrlPoints.GetLength(1) - 1, uDeg, vDeg, uKnots, vKnots, ctrlPoints, del.Vertex[del.Triangle[i].vv0].x, del.Vertex[del.Triangle[i].vv0].y, ref p1);
					gl.Normal3f(del.Vertex[del.Triangle[i].vv0].nx, del.Vertex[del.Triangle[i].vv0].ny, del.Vertex[del.Triangle[i].vv0].nz);
					gl.Vertex3fv(p1);
					float[] p2 = new float[4];
					this.SurfacePoint4D(ctrlPoints.GetLength(0) - 1, ctrlPoints.GetLength(1) - 1, uDeg, vDeg, uKnots, vKnots, ctrlPoints, del.Vertex[del.Triangle[i].vv1].x, del.Vertex[del.Triangle[i].vv1].y, ref p2);
					gl.Normal3f(del.Vertex[del.Triangle[i].vv1].nx, del.Vertex[del.Triangle[i].vv1].ny, del.Vertex[del.Triangle[i].vv1].nz);
					gl.Vertex3fv(p2);
					float[] p3 = new float[4];
					this.SurfacePoint4D(ctrlPoints.GetLength(0) - 1, ctrlPoints.GetLength(1) - 1, uDeg, vDeg, uKnots, vKnots, ctrlPoints, del.Vertex[del.Triangle[i].vv2].x, del.Vertex[del.Triangle[i].vv2].y, ref p3);
					gl.Normal3f(del.Vertex[del.Triangle[i].vv2].nx, del.Vertex[del.Triangle[i].vv2].ny, del.Vertex[del.Triangle[i].vv2].nz);
					gl.Vertex3fv(p3);
					this.triangles[ind] = new TriangularFace(p1, p2, p3, Color.Black);
					ind += 1;
				}
			}
			gl.End();

			gl.Color3ub(255, 255, 255);
			// This second pass is compiled into the same list. At each kept triangle's first
			// vertex it draws both partial derivatives scaled by 1/100 and a normal 10 units long,
			// so Draw shows these lines together with the mesh.
			gl.Begin(gl.LINES);
			ind = 0;
			for (int i = 1; i <= n; i++)
			{
				if (!del.Triangle[i].toBeRemoved)
				{
					float[] p = new float[4];
					float[,] dst = new float[3, 3];
					this.SurfacePoint4D(ctrlPoints.GetLength(0) - 1, ctrlPoints.GetLength(1) - 1, uDeg, vDeg, uKnots, vKnots, ctrlPoints, del.Vertex[del.Triangle[i].vv0].x, del.Vertex[del.Triangle[i].vv0].y, ref p);
					this.ComputeFirstDerSurf4D(ctrlPoints.GetLength(0) - 1, ctrlPoints.GetLength(1) - 1, uDeg, vDeg, uKnots, vKnots, ctrlPoints, del.Vertex[del.Triangle[i].vv0].x, del.Vertex[del.Triangle[i].vv0].y, ref dst);

					gl.Vertex3fv(p);
					// dst entry 1 is the derivative in v and entry 2 the derivative in u,
					// following the k*2+l indexing of ComputeFirstDerSurf4D.
					gl.Vertex3f(p[0] + dst[1, 0] / 100.0F, p[1] + dst[1, 1] / 100.0F, p[2] + dst[1, 2] / 100.0F);

					gl.Vertex3fv(p);
					gl.Vertex3f(p[0] + dst[2, 0] / 100.0F, p[1] + dst[2, 1] / 100.0F, p[2] + dst[2, 2] / 100.0F);

					float[] p1 = new float[] { p[0], p[1], p[2] };
					float[] p2 = new float[] { p[0] + dst[1, 0], p[1] + dst[1, 1], p[2] + dst[1, 2] };
					float[] p3 = new float[] { p[0] + dst[2, 0], p[1] + dst[2, 1], p[2] + dst[2, 2] };
					// Normal of the triangle formed by the point and the tips of the two unscaled
					// derivatives.
					float[] nor = Vector.Normal(p1, p2, p3);
					Vector.Normalize(ref nor);

					gl.Vertex3fv(p);
					gl.Vertex3f(p[0] + nor[0] * 10.0F, p[1] + nor[1] * 10.0F, p[2] + nor[2] * 10.0F);

					ind += 1;
				}
			}
			gl.End();

			gl.EndList();

			time2 = Environment.TickCount - time1;
			time1 = Environment.TickCount;

			if (this.drawEdgeList == 0)
			{
				this.drawEdgeList = gl.GenLists(1);
			}
			// The edge list outlines each trimming loop, mapped onto the surface.
			gl.NewList(this.drawEdgeList, (uint)gl.COMPILE);
			if(this.trimmingLoops != null)
			{
				foreach (float[,] polyline in trimmingLoops)
				{
					gl.Begin(gl.LINE_LOOP);
					EmitPolyline(polyline, uDeg, vDeg);
					gl.End();
				}
			}
			// defaultBoundary is null if Tessellate runs before any UpdateRefinement, in which
			// case no rectangle is outlined.
			bool noOtherBoundaryTrimming = true;
			if (this.trimmingCurves != null)
			{
				foreach (TrimCurve tc in trimmingCurves)
				{
					if (tc.Male)
					{
						noOtherBoundaryTrimming = false;
					}
				}
			}
			if (noOtherBoundaryTrimming && defaultBoundary != null)
			{
				float[,] polyline = defaultBoundary.GetPolyline(1.0F);
				gl.Begin(gl.LINE_LOOP);
				EmitPolyline(polyline, uDeg, vDeg);
				gl.End();
			}
			gl.EndList();

			time2 = Environment.TickCount - time1;
		}

		private void EmitPolyline(float[,] polyline, int uDeg, int vDeg)
		{
			// Maps each (u,v) row onto the surface and emits it as a vertex; the caller supplies
			// the Begin and End calls.
			for (int k = 0; k < polyline.GetLength(0); k++)
			{
				float[] pt = new float[4];
				this.SurfacePoint4D(ctrlPoints.GetLength(0) - 1, ctrlPoints.GetLength(1) - 1, uDeg, vDeg, uKnots, vKnots, ctrlPoints, polyline[k, 0], polyline[k, 1], ref pt);
				gl.Vertex3fv(pt);
			}
		}

		public virtual TrimCurve DefaultOuterLoop()
		{
			// Builds the same rectangle that UpdateRefinement builds, returned as a new curve on
			// each call.
			TrimCurve tc = new TrimCurve(4,TrimCurve.genderType.Male);
			tc.Add(new TrimLine(uStart, vStart, uEnd, vStart,uSubdivision));
			tc.Add(new TrimLine(uEnd, vStart, uEnd, vEnd, vSubdivision));
			tc.Add(new TrimLine(uEnd, vEnd, uStart, vEnd,uSubdivision));
			tc.Add(new TrimLine(uStart, vEnd, uStart, vStart,vSubdivision));
			return tc;
		}

		private bool Inside(float x, float y)
		{
			// Counts nesting: each Male ring containing the point adds one, each Female ring
			// subtracts one, and any nonzero total means inside. If the first curve is not Male
			// the count starts at 1, so area outside every ring is kept. Example: a Male outer
			// ring with a Female hole gives 1 − 1 = 0 for a point in the hole, which is dropped.
			int nringsInside = 0;
			TrimCurve first = (TrimCurve)trimmingCurves[0];
			bool start = first.Male;

			if (!start) { nringsInside = 1; }

			if (this.trimmingCurves != null)
			{
				for (int i = 0; i < trimmingCurves.Count; i++)
				{
					TrimCurve tc = (TrimCurve)trimmingCurves[i];
					float[,] ring = (float[,])trimmingLoops[i];
					bool isInside = InsidePolygon(ring, x, y);
					if (isInside && tc.Male) { ++nringsInside; }
					if (isInside && tc.Female) { --nringsInside; }
				}
			}

			return !(nringsInside == 0);
		}

		private bool InsidePolygon(float[,] polygon, float x, float y)
		{
			/* test is ray through (x,y) intersects odd number of edges of Polygon
				 returns TRUE when point is inside polygon; works only for simple polygons. */
			int I, J;
			bool inside = false;
			J = polygon.GetLength(0);

			J -= 1;

			for (I = 0; I < polygon.GetLength(0); I++)
			{
				// The half-open test on y counts a vertex that lies exactly at y for only one of
				// its two edges.
				if (((polygon[I, 1] <= y) && (y < polygon[J, 1])) ||
						((polygon[J, 1] <= y) && (y < polygon[I, 1])))
				{
					if (x < (polygon[J, 0] - polygon[I, 0]) * (y - polygon[I, 1]) / (polygon[J, 1] - polygon[I, 1]) + polygon[I, 0])
					{
						inside = !inside;
					}
				}
				J = I;
			}

			return inside;
		}

		public override int NumberOfTriangles()
		{
			// Count of triangles kept by the last tessellation.
			return this.triangles.Length;
		}

		public override void WriteBinarySTL(System.IO.BinaryWriter bw)
		{
			// Writes one record per stored triangle through TriangularFace; nothing else is
			// written here.
			foreach (TriangularFace tf in triangles)
			{
				tf.WriteBinarySTL(bw);
			}
		}



		/// <summary>
		/// Sets each order to degree + 1. Colour, bounds, spans and subdivisions are not assigned
		/// here.
		/// </summary>
		public Surface(int uDegree, int vDegree, float[,,] ctrlPoints, float[] uKnots, float[] vKnots)
		{
			this.uKnots = uKnots;
			this.vKnots = vKnots;
			this.ctrlPoints = ctrlPoints;
			this.uDegree = uDegree;
			this.vDegree = vDegree;
			this.uOrder = uDegree + 1;
			this.vOrder = vDegree + 1;
		}

		/// <summary>
		/// Evaluates the rational surface at (u,v): n and m are the last control-point indices, and
		/// p and q are the degrees. The basis values weight a (p+1)×(q+1) block of homogeneous
		/// points, summed along u for each v row and then along v. Dividing by the summed weight
		/// projects the result to 3D; for example, a sum of (2,4,6,2) gives S = (1,2,3,1).
		/// </summary>
		private void SurfacePoint4D(int n, int m, int p, int q, float[] U, float[] V, float[,,] Pw, float u, float v, ref float[] S)
		{
			float[] Nu = new float[p + 1];
			float[] Nv = new float[q + 1];
			float[] temp = new float[4];
			float[] sw = new float[4];

			int uspan = FindSpan(n, p, u, U);
			BasisFuns(uspan, u, p, U, Nu);
			int vspan = FindSpan(m, q, v, V);
			BasisFuns(vspan, v, q, V, Nv);

			for (int l = 0; l <= q; l++)
			{
				sw[0] = 0.0F;
				sw[1] = 0.0F;
				sw[2] = 0.0F;
				sw[3] = 0.0F;
				for (int k = 0; k <= p; k++)
				{
					sw[0] += Nu[k] * Pw[uspan - p + k, vspan - q + l, 0];
					sw[1] += Nu[k] * Pw[uspan - p + k, vspan - q + l, 1];
					sw[2] += Nu[k] * Pw[uspan - p + k, vspan - q + l, 2];
					sw[3] += Nu[k] * Pw[uspan - p + k, vspan - q + l, 3];
				}
				// temp starts at zero from its allocation and accumulates over all q+1 rows.
				temp[0] += Nv[l] * sw[0];
				temp[1] += Nv[l] * sw[1];
				temp[2] += Nv[l] * sw[2];
				temp[3] += Nv[l] * sw[3];
			}

			for (int i = 0; i < 4; i++)
			{
				S[i] = temp[i] / temp[3];
			}
		}

		/// <summary>
		/// Fills Skl using the flat index k*2+l, where k counts u derivatives and l counts v
		/// derivatives. Entry 0 is the point, entry 1 is ∂/∂v and entry 2 is ∂/∂u; entry 3 is not
		/// written.
		/// </summary>
		private void ComputeFirstDerSurf4D(int n, int m, int p, int q, float[] U, float[] V, float[,,] Pw, float u, float v, ref float[,] Skl)
		{
			float[] dNdu = new float[(p + 1) * (p + 1)];
			float[] dNdv = new float[(q + 1) * (q + 1)];
			float[,] temp = new float[(q + 1), 4];
			float[,] SKL = new float[4, 4];
			float[] bin = new float[4]; // order only up to 4.
			float[] v1 = new float[3];
			float[] v2 = new float[3];

			this.Bin(2, 2, bin);
			int uspan = FindSpan(n, p, u, U);
			// dNdu holds the DersBasisFuns output row by row, p+1 values per derivative order,
			// hence the k*(p+1)+r lookups.
			this.DersBasisFuns(uspan, u, p, 1, U, ref dNdu);
			int vspan = FindSpan(m, q, v, V);
			this.DersBasisFuns(vspan, v, q, 1, V, ref dNdv);
			SKL[0, 0] = 0.0F;
			SKL[0, 1] = 0.0F;
			SKL[0, 2] = 0.0F;
			SKL[0, 3] = 0.0F;

			// First builds the homogeneous derivatives in SKL, with the weight derivative in
			// component 3. It contracts the u-basis derivatives against the control points, then
			// the v-basis derivatives.
			for (int k = 0; k <= 1; k++)
			{
				for (int s = 0; s <= q; s++)
				{
					temp[s, 0] = 0.0F;
					temp[s, 1] = 0.0F;
					temp[s, 2] = 0.0F;
					temp[s, 3] = 0.0F;
					for (int r = 0; r <= p; r++)
					{
						temp[s, 0] += dNdu[k * (p + 1) + r] * Pw[uspan - p + r, vspan - q + s, 0];
						temp[s, 1] += dNdu[k * (p + 1) + r] * Pw[uspan - p + r, vspan - q + s, 1];
						temp[s, 2] += dNdu[k * (p + 1) + r] * Pw[uspan - p + r, vspan - q + s, 2];
						temp[s, 3] += dNdu[k * (p + 1) + r] * Pw[uspan - p + r, vspan - q + s, 3];
					}
				}

				for (int l = 0; l <= 1; l++)
				{
					SKL[k * 2 + l, 0] = 0.0F;
					SKL[k * 2 + l, 1] = 0.0F;
					SKL[k * 2 + l, 2] = 0.0F;
					SKL[k * 2 + l, 3] = 0.0F;
					for (int s = 0; s <= q; s++)
					{
						SKL[k * 2 + l, 0] += dNdv[l * (q + 1) + s] * temp[s, 0];
						SKL[k * 2 + l, 1] += dNdv[l * (q + 1) + s] * temp[s, 1];
						SKL[k * 2 + l, 2] += dNdv[l * (q + 1) + s] * temp[s, 2];
						SKL[k * 2 + l, 3] += dNdv[l * (q + 1) + s] * temp[s, 3];
					}
				}
			}

			// Applies the quotient rule: subtract binomial-weighted products of weight derivatives
			// and already-computed Skl entries, then divide by the weight. Entry 0 is finished
			// before entries 1 and 2 read it. Example: Skl[1] = (SKL[1] − 1·SKL[1,3]·Skl[0]) /
			// SKL[0,3].
			for (int k = 0; k <= 1; k++)
			{
				for (int l = 0; l <= 1 - k; l++)
				{
					v1[0] = SKL[k * 2 + l, 0];
					v1[1] = SKL[k * 2 + l, 1];
					v1[2] = SKL[k * 2 + l, 2];

					for (int j = 1; j <= l; j++)
					{
						v1[0] -= bin[l * 2 + j] * SKL[j, 3] * Skl[k * 2 + (l - j), 0];
						v1[1] -= bin[l * 2 + j] * SKL[j, 3] * Skl[k * 2 + (l - j), 1];
						v1[2] -= bin[l * 2 + j] * SKL[j, 3] * Skl[k * 2 + (l - j), 2];
					}

					for (int i = 1; i <= k; i++)
					{
						v1[0] -= bin[k * 2 + i] * SKL[i * 2, 3] * Skl[(k - i) * 2 + l, 0];
						v1[1] -= bin[k * 2 + i] * SKL[i * 2, 3] * Skl[(k - i) * 2 + l, 1];
						v1[2] -= bin[k * 2 + i] * SKL[i * 2, 3] * Skl[(k - i) * 2 + l, 2];

						v2[0] = 0.0F;
						v2[1] = 0.0F;
						v2[2] = 0.0F;

						for (int j = 1; j <= l; j++)
						{
							v2[0] += bin[l * 2 + j] * SKL[i * 2 + j, 3] * Skl[(k - i) * 2 + (l - j), 0];
							v2[1] += bin[l * 2 + j] * SKL[i * 2 + j, 3] * Skl[(k - i) * 2 + (l - j), 1];
							v2[2] += bin[l * 2 + j] * SKL[i * 2 + j, 3] * Skl[(k - i) * 2 + (l - j), 2];
						}
						v1[0] -= bin[k * 2 + i] * v2[0];
						v1[1] -= bin[k * 2 + i] * v2[1];
						v1[2] -= bin[k * 2 + i] * v2[2];
					}

					Skl[k * 2 + l, 0] = v1[0] / SKL[0, 3];
					Skl[k * 2 + l, 1] = v1[1] / SKL[0, 3];
					Skl[k * 2 + l, 2] = v1[2] / SKL[0, 3];
				}
			}
		}

		/// <summary>
		/// Fills Pascal's triangle into a flat array with row stride maxk, using zeros past the
		/// diagonal. For Bin(2,2) the result is {1,0,1,1}, so bin[l*2+j] with l=j=1 is 1.
		/// </summary>
		private void Bin(int maxn, int maxk, float[] bin)
		{
			bin[0] = 1.0F;
			int n;
			int k;
			for (k = maxk - 1; k > 0; k--)
			{
				bin[k] = 0.0F;
			}
			for (n = 0; n < maxn - 1; n++)
			{
				int a, b, c;
				c = (n + 1) * maxk;
				bin[c] = 1.0F;
				for (k = 1; k < maxk; k++)
				{
					if (n + 1 < k)
					{
						c = n * maxk + k;
						bin[c] = 0.0F;
					}
					else
					{
						c = (n + 1) * maxk + k;
						a = n * maxk + k;
						b = n * maxk + (k - 1);
						bin[c] = bin[a] + bin[b];
					}
				}
			}

		}
	}

}
